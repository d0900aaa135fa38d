/*
 * Opens the main window's Compare Revision for the line item checked in the Project Manager and
 * inspects the comparison form's grid. Each test saves a priced line item through the ribbon, then
 * creates a second revision: either a revision of the whole project via
 * ProjectRevisionJobTests.Revise, or a new revision of the line item alone via Save as Revision. A
 * callback registered with WhenOpen before the button click unticks Show Changes, copies the
 * grid's table and closes the form. Assertions then run on that copy once Run has returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Documents;
using Enterprise.Tests.AL.LineItems;
using Enterprise.Tests.Database;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// A priced line item of a revised project compared with its earlier revision, as the main
    /// window's Compare Revision opens the comparison for the line item checked in the Project Manager.
    /// </summary>
    [Collection("SqlServer")]
    public class RevisionComparisonJobTests
    {
        /// <summary>
        /// Opened per test instance from the collection's server fixture.
        /// </summary>
        private readonly ProgramSession _program;

        public RevisionComparisonJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void CompareRevision_ShowsThePricesOfBothRevisions()
        {
            DataRow project = LineItemJobTests.Project(_program);
            DataTable shown = null;
            _program.Run(() =>
            {
                Lineitems lineItem = PricingAndSaveJobTests.CalculatedLineItem(project);
                try
                {
                    // The price is recalculated before the tag and item number are set and the
                    // item is saved.
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "CR-1";
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "1";
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    Assert.True(CommonAL.MainForm.IsLISaved);
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
                // Revised after the line item window is closed, so the new project revision takes
                // the saved line item.
                ProjectRevisionJobTests.Revise(project);

                ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
                // The grid's Enter handler is run before its rows are read.
                ProgramSession.Invoke(CommonAL.ProjectManager, "radGridLineitems_Enter", null, EventArgs.Empty);
                RadGridView grid = CommonAL.ProjectManager.radGridLineitems;
                // Single throws if no row, or more than one row, carries the tag CR-1.
                grid.Rows.Single(r => Convert.ToString(r.Cells["Tag"].Value) == "CR-1").Cells["chkboxlineitem"].Value = true;
                // Registered before the click that opens the comparison form, so the callback acts
                // on that form.
                DocumentJobTests.WhenOpen<LineItemRevision>(comparison =>
                {
                    // Show Changes, ticked as it opens, lists only the rows that differ; unticked, every row.
                    ProgramSession.Field<RadCheckBox>(comparison, "chkShowChanges").Checked = false;
                    // Copied so the table can still be read after the form is closed.
                    shown = ((DataTable)comparison.rgvLineItemRevPrevious.DataSource).Copy();
                    ProgramSession.Click(comparison, "rbtnCloseRev_Click");
                });
                ProgramSession.Click(CommonAL.MainForm, "btnCompareRevision_Click");
                // Rethrows any error a dialog raised during the click.
                DocumentJobTests.ThrowDialogError();
            });

            foreach (string price in new[] { "CNPrice", "NetPrice" })
            {
                // Rows are keyed by the Attributes column; LineItem0 and LineItem1 hold the two
                // revisions, and the price is unchanged between them.
                DataRow row = shown.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["Attributes"]) == price);
                Assert.Equal(new[] { "3900 (USD)", "3900 (USD)" }, new[] { row["LineItem0"], row["LineItem1"] });
            }
            // Neither the comparison nor a dialog may leave a window disabled.
            Assert.Empty(_program.DisabledWindows());
        }

        [Fact]
        public void CompareRevision_LineItemSavedAsNewRevisionOfTheSameProjectRevision_OpensWithItsItemInformation()
        {
            DataRow project = LineItemJobTests.Project(_program);
            DataTable shown = null;
            _program.Run(() =>
            {
                Lineitems lineItem = PricingAndSaveJobTests.CalculatedLineItem(project);
                // Kept so the saved line item can be reopened after its window closes.
                string guid;
                try
                {
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "CR-2";
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "2";
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
                // The seeded profile is set before Reopen, as in the other reopen tests.
                LineItemJobTests.UseSeededProfile();
                lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    // Saves through the Save as Revision menu item, so the line item gets a new
                    // revision within the same project revision.
                    PricingAndSaveJobTests.SaveFromTheRibbon("radMenuItemSaveasRevision");
                    Assert.True(CommonAL.MainForm.IsLISaved);
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }

                ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
                ProgramSession.Invoke(CommonAL.ProjectManager, "radGridLineitems_Enter", null, EventArgs.Empty);
                foreach (GridViewRowInfo row in CommonAL.ProjectManager.radGridLineitems.Rows)
                {
                    // Every row is set, not just CR-2, so that CR-2 is the only checked line item
                    // on the shared project.
                    row.Cells["chkboxlineitem"].Value = Convert.ToString(row.Cells["Tag"].Value) == "CR-2";
                }
                DocumentJobTests.WhenOpen<LineItemRevision>(comparison =>
                {
                    ProgramSession.Field<RadCheckBox>(comparison, "chkShowChanges").Checked = false;
                    shown = ((DataTable)comparison.rgvLineItemRevPrevious.DataSource).Copy();
                    ProgramSession.Click(comparison, "rbtnCloseRev_Click");
                });
                ProgramSession.Click(CommonAL.MainForm, "btnCompareRevision_Click");
                DocumentJobTests.ThrowDialogError();
            });

            // The Tag row's LineItem0 column must show CR-2.
            Assert.Equal("CR-2", shown.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["Attributes"]) == "Tag")["LineItem0"]);
        }
    }
}
