/*
 * Opens a new line item from the ribbon's New menu on the seeded profile, sizes it, and closes it
 * either with Save and Close or by closing its dock window. It then checks that the Project
 * Manager is the one document left and is still shown once the project is picked again. A second
 * test checks that a new line item opened while a project is open for editing is the only visible
 * document. Each test undoes its setup at the end, the first with RestoreProfile and the second by
 * closing the line item and then the project.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;
using static Enterprise.Tests.AL.LineItems.PricingAndSaveJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// A new line item opened from Record > New > Line Item and closed again, with Record > Save >
    /// Save and Close or with its tab's close button: the Project Manager, the document left,
    /// shows its projects again; a new line item opened while the Project Manager is picked over an
    /// open project is the one document shown.
    /// </summary>
    [Collection("SqlServer")]
    public class ProjectManagerAfterCloseJobTests
    {
        private readonly ProgramSession _program;

        public ProjectManagerAfterCloseJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Each case has its own tag, so a saved row can be found by tag among the project's line
        /// items.
        /// </summary>
        [Theory]
        [InlineData("FV-401", true)]
        [InlineData("FV-402", false)]
        public void ClosedLineItem_LeavesTheProjectManagerShown(string tag, bool saveAndClose)
        {
            int projectId = Convert.ToInt32(Project(_program)["ProjectID"]);
            _program.Run(() =>
            {
                UseSeededProfile();
                ProjectJobTests.SelectProject(projectId);
                SeededProjectJobTests.ClickMenu("radDropDownButtonElement1", "radMenuLineItem");
                // The new line item is taken from the dock's active window, which the menu click
                // just opened.
                DockWindow window = CommonAL.MainForm.radDock1.ActiveWindow;
                Lineitems lineItem = (Lineitems)((HostWindow)window).Content;
                // Opening the line item must hide the Project Manager.
                Assert.False(CommonAL.ProjectManager.Visible);

                // The valve type and the globe series are chosen by SelectedValue before the fluid
                // and the sizing.
                ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveType").SelectedValue = ValveType;
                ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveSeries").SelectedValue = GlobeValve;
                ChooseFluid(lineItem, Water);
                CalculateLiquidService(lineItem);
                ProgramSession.Field<Control>(lineItem, "txtTag").Text = tag;
                if (saveAndClose)
                {
                    SaveFromTheRibbon("radMenuItemSaveandClose");
                }
                else
                {
                    window.Close();
                }
                RestoreProfile();

                // Single fails unless exactly one document window remains, and that window must
                // host the Project Manager.
                DockWindow manager = CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.Single();
                Assert.Same(CommonAL.ProjectManager, ((HostWindow)manager).Content);
                Assert.True(manager.Visible && CommonAL.ProjectManager.Visible, "The Project Manager is not shown.");
                // Picking the project again must not hide the manager.
                ProjectJobTests.SelectProject(projectId);
                Assert.True(manager.Visible && CommonAL.ProjectManager.Visible, "The Project Manager is not shown once a project is picked.");
                Assert.Contains(CommonAL.ProjectManager.radGridProjects.Rows, r => Convert.ToInt32(r.Cells["ProjectID"].Value) == projectId);
                // Only the Save and Close case is checked for its tag among the project's line
                // items.
                if (saveAndClose)
                {
                    Assert.Contains(CommonAL.ProjectManager.radGridLineitems.Rows, r => Convert.ToString(r.Cells["Tag"].Value) == tag);
                }
            });
        }

        [Fact]
        public void NewLineItemOverAnOpenProject_IsTheOnlyDocumentShown()
        {
            int projectId = Convert.ToInt32(SignInUnitIdsJobTests.BoilerFeedWater()["ProjectID"]);
            _program.Run(() =>
            {
                // The project is opened for editing from the Project Manager before the line item
                // is created.
                ModifyProject project = SeededProjectJobTests.OpenFromProjectManager(projectId);
                UseSeededProfile();
                ProjectJobTests.SelectProject(projectId);
                SeededProjectJobTests.ClickMenu("radDropDownButtonElement1", "radMenuLineItem");
                DockWindow window = CommonAL.MainForm.radDock1.ActiveWindow;
                try
                {
                    // Among the document windows, only the new line item's window may be visible.
                    Assert.Equal(new[] { window }, CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.Where(w => w.Visible));
                }
                finally
                {
                    // Closed in reverse order of opening: the line item first, then the project,
                    // without saving.
                    Close((Lineitems)((HostWindow)window).Content);
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });
        }
    }
}
