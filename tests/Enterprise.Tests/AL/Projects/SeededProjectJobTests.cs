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
using Telerik.WinControls.UI.Docking;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The seeded projects as a user finds them in the Project Manager, and a project made on the
    /// project screen with the profile's defaults: opened with a double click and saved, and given
    /// a new line item of the globe valve from Record > New > Line Item, calculated and saved; a
    /// tag that a seeded line item of the project holds is refused.
    /// </summary>
    [Collection("SqlServer")]
    public class SeededProjectJobTests
    {
        private readonly ProgramSession _program;

        public SeededProjectJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region the main window's steps
        /// <summary>
        /// Opens the project with a double click on its row, checks the inquiry number the project
        /// screen shows, saves and closes it; then adds a line item of the globe valve to it from
        /// Record > New > Line Item, calculates a liquid service and saves it under the tag. Returns
        /// the line item's GUID and whether it was saved.
        /// </summary>
        private static Tuple<string, bool> NewLineItemOfSeededProject(DataRow project, string tag)
        {
            int projectId = Convert.ToInt32(project["ProjectID"]);
            ModifyProject opened = OpenFromProjectManager(projectId);
            Assert.Equal(Convert.ToString(project["InquiryNo"]), ProgramSession.Field<Control>(opened, "csTxtboxInquiryNo").Text);
            opened.Save();
            Assert.True(CommonShared.IsProjectSave);
            ProjectJobTests.CloseWithoutSaving(opened);

            UseSeededProfile();
            ProjectJobTests.SelectProject(projectId);
            ClickMenu("radDropDownButtonElement1", "radMenuLineItem");
            Lineitems lineItem = Documents<Lineitems>().Single();
            try
            {
                ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveType").SelectedValue = ValveType;
                ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveSeries").SelectedValue = GlobeValve;
                ChooseFluid(lineItem, Water);
                CalculateLiquidService(lineItem);
                Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > 0);
                ProgramSession.Field<Control>(lineItem, "txtTag").Text = tag;
                CommonAL.MainForm.radDock1.ActiveWindow = CommonAL.MainForm.radDock1.DockWindows.DocumentWindows
                    .First(w => w is HostWindow && ((HostWindow)w).Content == lineItem);
                ClickMenu("radDropDownButtonElement2", "radMenuItemSave");
                return Tuple.Create(lineItem.LineItemBL.LineItemGUID, CommonAL.MainForm.IsLISaved);
            }
            finally
            {
                Close(lineItem);
            }
        }

        /// <summary>The documents of the given kind open in the main window's dock.</summary>
        private static IEnumerable<T> Documents<T>()
        {
            return CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>().Select(w => w.Content).OfType<T>();
        }

        /// <summary>The project opened with a double click on its row in the Project Manager.</summary>
        internal static ModifyProject OpenFromProjectManager(int projectId)
        {
            ProjectJobTests.SelectProject(projectId);
            ProgramSession.Invoke(CommonAL.ProjectManager, "radGridProjects_CellDoubleClick", CommonAL.ProjectManager.radGridProjects,
                new GridViewCellEventArgs(CommonAL.ProjectManager.radGridProjects.CurrentRow, null, null));
            return Documents<ModifyProject>().Single();
        }

        /// <summary>A drop-down button of the ribbon, as its menu closes on the item.</summary>
        internal static void ClickMenu(string button, string item)
        {
            RadDropDownButtonElement menu = ProgramSession.Field<RadDropDownButtonElement>(CommonAL.MainForm, button);
            typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(menu.DropDownMenu, ProgramSession.Field<RadMenuItem>(CommonAL.MainForm, item));
            ProgramSession.Invoke(CommonAL.MainForm, button + "_DropDownClosing", menu, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse));
        }

        private static DataRow SeededProject(string name)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name", CommonShared.ConnectionType.User,
                new SqlParameter("@Name", name)).Rows[0];
        }

        /// <summary>The first value that the query gives for the line item.</summary>
        private static string OfLineItem(string query, string guid)
        {
            return Convert.ToString(SQLFunctions.ExecuteScalar(query, CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid)));
        }

        private static DataTable SavedLineItem(string guid)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM LineItem WHERE LineItemGUID = @Guid", CommonShared.ConnectionType.User,
                new SqlParameter("@Guid", guid));
        }
        #endregion

        [Fact]
        public void SeededProject_OpensAndTakesANewLineItemOfTheGlobeValve()
        {
            DataRow made = ProjectJobTests.SaveNewProject(_program, "Profile Defaults Quote");
            foreach (DataRow project in new[] { SeededProject("Crude Unit Revamp"), SeededProject("Boiler Feed Water"), made })
            {
                string name = Convert.ToString(project["ProjectName"]);
                Tuple<string, bool> saved = null;
                // No warning: the valve's default rating holds the project's design data.
                Assert.Empty(_program.Run(() => saved = NewLineItemOfSeededProject(project, "FV-301")));

                // The project screen kept the flow units of the project.
                Assert.Equal(new[] { project["GasFlowRateUnit"], project["LiquidFlowRateUnit"] },
                    new[] { SeededProject(name)["GasFlowRateUnit"], SeededProject(name)["LiquidFlowRateUnit"] });
                Assert.True(saved.Item2, name);
                DataRow row = SavedLineItem(saved.Item1).Rows[0];
                // The manufacturing site and the company of the project, picked on the line item.
                Assert.Equal(1, Convert.ToInt32(row["LocationID"]));
                Assert.Equal((int)CommonShared.CompanyName.JALRIVAN, Convert.ToInt32(row["CompanyName"]));
                // A project without an industry (-1) gives its line item none (0).
                Assert.Equal(Math.Max(0, Convert.ToInt32(project["Industry"])), Convert.ToInt32(row["Industry"]));
                // Each of the line items saved one after another holds its body material, the valve's
                // part number and its lead time: a 2 in valve within the seeded projects' liquid
                // velocity tolerance of 33 ft/s, a 3 in one within the profile's 10 ft/s.
                Assert.Equal("70008", OfLineItem("SELECT VALUE_ID FROM SPEC WHERE LineItemGUID = @Guid AND ATT_ID = 30166", saved.Item1));
                Assert.Equal(project == made ? "GV-3C-BA" : "GV-2C-BA", OfLineItem("SELECT PartNumber FROM PartNumbers WHERE LineItemGUID = @Guid", saved.Item1));
                Assert.Equal("10", OfLineItem("SELECT LeadTime FROM SavedLeadTime WHERE LineItemGUID = @Guid", saved.Item1));
            }

            // The seeded line item FV-101 of the Crude Unit Revamp keeps its tag.
            Tuple<string, bool> refused = null;
            List<string> messages = _program.Run(() => refused = NewLineItemOfSeededProject(SeededProject("Crude Unit Revamp"), "FV-101"));
            Assert.False(refused.Item2);
            Assert.Contains("Tag Name already exists. ", messages);
            Assert.Equal(0, SavedLineItem(refused.Item1).Rows.Count);
        }
    }
}
