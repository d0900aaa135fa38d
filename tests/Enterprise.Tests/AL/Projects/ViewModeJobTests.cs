/*
 * Runs two Project Manager jobs through the program's forms and checks the results against the
 * database. One job saves a project with a picked customer and contact, then reopens it to read
 * its commercial options. The other ticks line items, copies them to another project through the
 * Copy dialog, and reads them from the LineItem table. `Dispose` runs after each test and checks
 * that no window is left disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The jobs that read a record in View mode: a customer picked on the project screen fills its
    /// details and contacts, and the project keeps the contact and shows its commercial options
    /// when opened again; line items copied from the Project Manager into another project.
    /// </summary>
    [Collection("SqlServer")]
    public class ViewModeJobTests : IDisposable
    {
        private readonly ProgramSession _program;

        public ViewModeJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Each job leaves the main window taking input again, as its user finds it afterwards.
        /// </summary>
        public void Dispose()
        {
            Assert.Empty(_program.DisabledWindows());
        }

        private static string Text(ModifyProject project, string control)
        {
            return ProgramSession.Field<Control>(project, control).Text;
        }

        [Fact]
        public void CustomerPicked_FillsItsDetailsAndContacts_AndTheProjectKeepsThem()
        {
            DataRow saved = ProjectJobTests.SaveNewProject(_program, "Quay Pumping Station", project =>
            {
                // Setting the customer's Text selects it. The address, phone, delivery terms and
                // contact list asserted next must already be filled by then.
                ProgramSession.Field<RadDropDownList>(project, "radddlCustName").Text = "Delta Utilities";
                Assert.Equal("7 Quay Street", Text(project, "radtxtboxcustaddress"));
                Assert.Equal("+1 555 0104", Text(project, "radtxtphone"));
                Assert.Equal("FOB", Text(project, "radddlDeliveryTerms"));
                RadDropDownList contacts = ProgramSession.Field<RadDropDownList>(project, "csDropDownContactPerson");
                Assert.Equal(new[] { "Planner, Lee", "Engineer, Sam" }, contacts.Items.Select(i => i.Text).ToArray());
                // The contact is picked by its ID, 3, and the saved CustContactID is compared to
                // the same 3.
                contacts.SelectedValue = 3;
                Assert.Equal("engineering@example.com", Text(project, "csTextboxContEmail"));
                // A term of this project other than the customer's.
                ProgramSession.Field<RadDropDownList>(project, "radddlDeliveryTerms").Text = "CIF";
            });
            Assert.Equal(3, Convert.ToInt32(saved["CustContactID"]));

            string[] shown = null;
            _program.Run(() =>
            {
                ModifyProject project = ProjectJobTests.OpenProject(saved);
                try
                {
                    shown = new[] { "radddlDeliveryTerms", "radddlPaymentCond", "radddlDeliveryTime", "radddlWarranty", "radddlBidValidity" }.Select(c => Text(project, c)).ToArray();
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });
            // Seeing CIF here rather than FOB shows the reopened project kept its own term.
            Assert.Equal(new[] { "CIF", "60 days net", "4-6 weeks", "18 months from delivery", "90 days" }, shown);
        }

        [Fact]
        public void LineItemsCopiedToAnotherProject_AreReadBackThere()
        {
            int target = ProjectId("Boiler Feed Water");
            List<string> messages = _program.Run(() =>
            {
                ProjectJobTests.SelectProject(ProjectId("Crude Unit Revamp"));
                // Both line items ticked in the line-item grid, the active one once clicked.
                RadGridView lineItems = CommonAL.ProjectManager.radGridLineitems;
                ProgramSession.Invoke(CommonAL.ProjectManager, "radGridLineitems_Enter", null, EventArgs.Empty);
                // The source project must hold exactly two line items, and both are ticked for the
                // copy.
                Assert.Equal(2, lineItems.Rows.Count);
                foreach (GridViewRowInfo row in lineItems.Rows)
                {
                    row.Cells["chkboxlineitem"].Value = true;
                }
                lineItems.CurrentRow = lineItems.Rows[0];

                // The dialog that the command opens: the target project ticked, then Copy.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    CopyData dialog = Application.OpenForms.OfType<CopyData>().FirstOrDefault(f => f.Visible);
                    if (dialog != null)
                    {
                        // The timer is disposed as soon as the dialog is found, so later ticks
                        // cannot handle it twice.
                        timer.Dispose();
                        try
                        {
                            RadGridView projects = ProgramSession.Field<RadGridView>(dialog, "radGridViewCopyProjectsList");
                            projects.CurrentRow = projects.Rows.First(r => Convert.ToInt32(r.Cells["ProjectID"].Value) == target);
                            projects.CurrentRow.Cells["Select"].Value = true;
                            ProgramSession.Click(dialog, "radbtnCopy_Click");
                        }
                        finally
                        {
                            // The dialog is closed even if picking the target or Copy fails, so
                            // the menu command can return.
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                // Record > Copy > Copy LI to other Project, as the menu closes on that item.
                RadDropDownButtonElement copy = ProgramSession.Field<RadDropDownButtonElement>(CommonAL.MainForm, "radDropDownButtonElement3");
                // The menu's ClickedItem is set by reflection so the DropDownClosing handler sees
                // Copy LI to other Project as the item clicked.
                typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(copy.DropDownMenu, ProgramSession.Field<RadMenuItem>(CommonAL.MainForm, "radMenuItemCopyto"));
                ProgramSession.Invoke(CommonAL.MainForm, "radDropDownButtonElement3_DropDownClosing", copy, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse));
            });

            Assert.Contains("Line Item copied successfully.", messages);
            DataTable copied = SQLFunctions.GetDataTable("SELECT LineitemDescription FROM LineItem WHERE ProjectID = @ID ORDER BY Tag",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", target));
            // Ordered by Tag, the copies must read back with these two descriptions in this order.
            Assert.Equal(new[] { "Feed flow control", "Column pressure control" }, copied.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToArray());
        }

        private static int ProjectId(string name)
        {
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT ProjectID FROM Project WHERE ProjectName = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", name)));
        }
    }
}
