/*
 * Drives the ITP windows of the program against the SQL Server test database, reaching their
 * private fields and handlers through ProgramSession, then checks the messages, the grids and the
 * rows saved in ITP_HDR, ITP_DTL and ITP_Surveillance_Agency_Ref. Each test selects a seeded
 * project inside _program.Run and works the windows as nested callbacks. Each WhenOpen callback is
 * registered before the click that opens its window, so the steps run in the order the windows
 * open. Values caught inside the callbacks are stored in locals and asserted only after Run
 * returns, together with the messages that Run collects. The tests share the seeded projects, so a
 * plan left behind would change what the next test on that project finds.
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
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Documents
{
    /// <summary>
    /// Record > ITP on the seeded projects: a new plan of the globe valve with a line ticked on
    /// its category page, the agency Customer picked in its Agency 1 cell, saved, and shown ticked
    /// there again on Modify; a plan changed on Modify keeps each line's own values and each
    /// agency's own details; one of two plans deleted.
    /// </summary>
    [Collection("SqlServer")]
    public class ITPCategoryJobTests
    {
        #region fields
        /// <summary>
        /// Tag of the category page used by the first test; it is also the middle entry of
        /// Categories.
        /// </summary>
        private const string MaterialTesting = "18002";
        /// <summary>
        /// Page tags in the order the second test pairs with its agency lists: index i is ticked
        /// with agencies[i]. The asserts show the first visible lines of these pages as ITP_Link_ID
        /// 1, 2 and 3.
        /// </summary>
        private static readonly string[] Categories = { "18001", MaterialTesting, "18003" };
        private readonly ProgramSession _program;
        #endregion

        public ITPCategoryJobTests(SqlServerFixture server)
        {
            // xUnit hands in the shared fixture of the "SqlServer" collection, and a session of
            // the program is opened on it for each test instance.
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Opens the category page of the tag, as a click on it does, and returns the lines it
        /// shows (link id and tick).
        /// </summary>
        private static List<string> OpenPage(CreateITPMain main, string tag)
        {
            // The page is chosen by comparing its Tag as text, and Single throws when no page or
            // more than one page has that tag.
            RadPageView pages = ProgramSession.Field<RadPageView>(main, "pvITPCategory");
            pages.SelectedPage = pages.Pages.Cast<RadPageViewPage>().Single(p => Convert.ToString(p.Tag) == tag);
            // One details grid serves every page, so only its visible rows belong to the page just
            // selected. Each row becomes "link/tick", for example "2/False" before the line is
            // ticked.
            return ProgramSession.Field<RadGridView>(main, "rgvITPCategoryDetails").Rows.Where(r => r.IsVisible)
                .Select(r => r.Cells["ITP_Link_ID"].Value + "/" + r.Cells["CheckUnCheck"].Value).ToList();
        }

        /// <summary>The text that the current line's agency cell shows.</summary>
        private static string ShownAgency(RadGridView grid, string column = "Agency1")
        {
            // FormattedValue of the inner grid gives the agency's shown name, not the stored id.
            // In the first test the cell shows "Customer" while ITP_DTL.Agency1 holds 2.
            return Convert.ToString(ProgramSession.Field<DataGridView>(grid, "view").Rows[grid.CurrentRow.Index].Cells[column].FormattedValue);
        }

        /// <summary>Clicks the current line's cell of the column.</summary>
        private static void ClickCell(CreateITPMain main, RadGridView grid, string column)
        {
            // The form's click handler is called directly with the current row and the chosen
            // column, standing in for a mouse click on that cell.
            ProgramSession.Invoke(main, "rgvITPCategoryDetails_CellClick", grid, new GridViewCellEventArgs(grid.CurrentRow, grid.Columns[column], null));
        }

        /// <summary>
        /// The current line's agency cell clicked, its editor opened (the F2 that the click sends)
        /// and the agency picked in the drop-down; returns the text the cell then shows.
        /// </summary>
        private static string PickAgency(CreateITPMain main, RadGridView grid, string column, string agency)
        {
            // The column is made current first, so the click and BeginEdit both act on that cell
            // rather than on whichever cell was current before.
            grid.CurrentColumn = grid.Columns[column];
            ClickCell(main, grid, column);
            grid.BeginEdit();
            // While the cell is in edit, the inner grid's editing control is the agency drop-down,
            // so the cast expects a ComboBox.
            ComboBox box = (ComboBox)ProgramSession.Field<DataGridView>(grid, "view").EditingControl;
            // FindStringExact matches the whole item text; the index it returns is set as the
            // selection, as a pick in the list would be.
            box.SelectedIndex = box.FindStringExact(agency);
            // EndEdit commits the picked item to the cell before its shown text is read back.
            grid.EndEdit();
            return ShownAgency(grid, column);
        }

        /// <summary>The line of the category page opened, made the current row of its grid.</summary>
        private static RadGridView OpenLine(CreateITPMain main, string tag)
        {
            // Selecting the page is what makes its lines the visible rows, so it has to come
            // before the row is chosen.
            OpenPage(main, tag);
            RadGridView grid = ProgramSession.Field<RadGridView>(main, "rgvITPCategoryDetails");
            // Only the first visible line of each page is ever worked on.
            grid.CurrentRow = grid.Rows.First(r => r.IsVisible);
            return grid;
        }

        /// <summary>The id of the seeded project of that name.</summary>
        private static int ProjectId(string name)
        {
            // Convert.ToInt32 turns a null scalar into 0, so a project name that is not seeded
            // gives id 0 rather than an exception here.
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT ProjectID FROM Project WHERE ProjectName = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", name)));
        }

        /// <summary>
        /// ITP > New: the plan named and added, the line of the category page ticked, and Save.
        /// </summary>
        private static void NewPlan(ITPManagement management, string name, string tag)
        {
            // Both callbacks are registered before btnNew is clicked: New opens CreateITP, and Add
            // there opens CreateITPMain.
            DocumentJobTests.WhenOpen<CreateITP>(create =>
            {
                ProgramSession.Field<RadTextBox>(create, "txtITPName").Text = name;
                DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                {
                    // The line is ticked through the tick column's click, then saved and the
                    // window left, all before control returns to CreateITP.
                    ClickCell(main, OpenLine(main, tag), "CheckUnCheck");
                    ProgramSession.Click(main, "btnSave_Click_1");
                    ProgramSession.Click(main, "btnExit_Click_1");
                });
                ProgramSession.Click(create, "btnAdd_Click");
            });
            ProgramSession.Click(management, "btnNew_Click");
        }

        /// <summary>The plan of that name made the current row of the list.</summary>
        private static void SelectPlan(ITPManagement management, string name)
        {
            // First throws when no listed plan has that name, so the plan must already be in the
            // list.
            RadGridView list = ProgramSession.Field<RadGridView>(management, "rgvITPList");
            list.CurrentRow = list.Rows.First(r => Convert.ToString(r.Cells["ITP_Name"].Value) == name);
        }

        /// <summary>The id of the project's plan of that name; null when there is none.</summary>
        private static object PlanId(int project, string name)
        {
            // The plan is found by project and name together, so plans of the same name in other
            // projects are not matched.
            return SQLFunctions.ExecuteScalar("SELECT ITP_ID FROM ITP_HDR WHERE Project_ID = @Project AND ITP_Name = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Project", project), new SqlParameter("@Name", name));
        }

        /// <summary>The saved lines and agencies of the project's plan ("lines/agencies"), or "none".</summary>
        private static string Saved(int project, string name)
        {
            object id = PlanId(project, name);
            // The table names come only from the fixed pair, and the counts are joined with "/". A
            // saved plan with one line and four agencies gives "1/4".
            return id == null ? "none" : string.Join("/", new[] { "ITP_DTL", "ITP_Surveillance_Agency_Ref" }.Select(table => SQLFunctions.ExecuteScalar(
                "SELECT COUNT(*) FROM " + table + " WHERE ITP_ID = @ID", CommonShared.ConnectionType.User, new SqlParameter("@ID", id))));
        }

        [Fact]
        public void ITPCategoryPage_LineTickedAndSaved_IsTickedOnModify()
        {
            // The captured locals stay null unless their callback runs, so a window that never
            // opens shows up as a failed assert on null.
            int project = ProjectId("Boiler Feed Water");
            string product = null;
            string title = null;
            object item = null;
            List<string> created = null;
            List<string> modified = null;
            string agencyBefore = null;
            string agencyPicked = null;
            List<string> messages = _program.Run(() =>
            {
                // The project is selected first because the plan list and the new plan belong to
                // the selected project.
                ProjectJobTests.SelectProject(project);
                // New: the plan named and added; on its category page the line clicked in its
                // tick column, then Save. Modify on the plan: the same page.
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    DocumentJobTests.WhenOpen<CreateITP>(create =>
                    {
                        // The product type is read as CreateITP shows it by default; the test
                        // never sets it.
                        product = ProgramSession.Field<RadDropDownList>(create, "ddlProductType").Text;
                        ProgramSession.Field<RadTextBox>(create, "txtITPName").Text = "Inspection Plan";
                        DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                        {
                            title = main.Text;
                            // Read before the tick, so it records the saved state of the line,
                            // "2/False".
                            created = OpenPage(main, MaterialTesting);
                            RadGridView grid = OpenLine(main, MaterialTesting);
                            // Null when the Item_Desc column is hidden, which would fail the
                            // "Valve shell" assert.
                            item = grid.Columns["Item_Desc"].IsVisible ? grid.CurrentRow.Cells["Item_Desc"].Value : null;
                            ClickCell(main, grid, "CheckUnCheck");
                            // Read before the pick, so an empty cell proves the agency came from
                            // the drop-down and not from a default.
                            agencyBefore = ShownAgency(grid);
                            agencyPicked = PickAgency(main, grid, "Agency1", "Customer");
                            ProgramSession.Click(main, "btnSave_Click_1");
                            ProgramSession.Click(main, "btnExit_Click_1");
                        });
                        ProgramSession.Click(create, "btnAdd_Click");
                    });
                    ProgramSession.Click(management, "btnNew_Click");
                    // Registered only after New has fully returned, so this callback serves the
                    // Modify click rather than the New one.
                    DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                    {
                        modified = OpenPage(main, MaterialTesting);
                        ProgramSession.Click(main, "btnExit_Click_1");
                    });
                    // No plan is selected before Modify, so this relies on the new plan being the
                    // current row of the list.
                    ProgramSession.Click(management, "btnModify_Click");
                    ProgramSession.Click(management, "btnClose_Click");
                });
                // Runs the main window's handler after ITPManagement is closed, then
                // ThrowDialogError is called.
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();
            });

            Assert.Equal("Globe Control Valve", product);
            Assert.Contains("/ Type:Standard  / Applicable To:Globe Control Valve GV /", title);
            // A single message shows the save went through without the "not checked any ITP"
            // warning.
            Assert.Equal(new[] { "ITP saved successfully." }, messages);
            Assert.Equal(new[] { "2/False" }, created);
            Assert.Equal("Valve shell", item);
            Assert.Equal(new[] { "2/True" }, modified);
            Assert.Equal(string.Empty, agencyBefore);
            Assert.Equal("Customer", agencyPicked);
            Assert.Equal(2, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT Agency1 FROM ITP_DTL WHERE ITP_Link_ID = 2 AND CheckUnCheck = 1",
                CommonShared.ConnectionType.User)));
        }

        [Fact]
        public void ITPModify_AgencyAndTickChangedOnOneLineEach_OtherLinesKeepTheirs()
        {
            int project = ProjectId("Crude Unit Revamp");
            // Row i lists the agencies for Agency1, Agency2 and so on of the line on
            // Categories[i]. The third line's two agencies are expected to read empty and 0 once
            // that line is unticked.
            string[][] agencies = { new[] { "Manufacturer" }, new[] { "Customer", "Manufacturer" }, new[] { "Third Party Inspector", "Customer" } };
            List<string> shown = new List<string>();
            List<string> messages = _program.Run(() =>
            {
                ProjectJobTests.SelectProject(project);
                // New: Save with no line ticked, then the line of each of three category pages
                // ticked with agencies of its own, and Save. Modify: Agency 3 of the first line
                // set to Manufacturer and the third line unticked, then Save. Modify again shows
                // each page's line.
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    DocumentJobTests.WhenOpen<CreateITP>(create =>
                    {
                        ProgramSession.Field<RadTextBox>(create, "txtITPName").Text = "Revamp Plan";
                        DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                        {
                            // Saving with nothing ticked gives the first expected message, "You
                            // have not checked any ITP…", and the window stays open for the ticks
                            // that follow.
                            ProgramSession.Click(main, "btnSave_Click_1");
                            for (int line = 0; line < Categories.Length; line++)
                            {
                                RadGridView grid = OpenLine(main, Categories[line]);
                                ClickCell(main, grid, "CheckUnCheck");
                                for (int agency = 0; agency < agencies[line].Length; agency++)
                                {
                                    // Index 0 maps to the column Agency1, so the first line gets
                                    // only Agency1 = Manufacturer.
                                    PickAgency(main, grid, "Agency" + (agency + 1), agencies[line][agency]);
                                }
                            }
                            ProgramSession.Click(main, "btnSave_Click_1");
                            ProgramSession.Click(main, "btnExit_Click_1");
                        });
                        ProgramSession.Click(create, "btnAdd_Click");
                    });
                    ProgramSession.Click(management, "btnNew_Click");
                    DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                    {
                        // Agency3 of the first line is set on Modify while its Agency1 is left as
                        // it was, giving "Manufacturer,,Manufacturer,".
                        PickAgency(main, OpenLine(main, Categories[0]), "Agency3", "Manufacturer");
                        // Clicking the tick column again unticks the third line.
                        ClickCell(main, OpenLine(main, Categories[2]), "CheckUnCheck");
                        ProgramSession.Click(main, "btnSave_Click_1");
                        ProgramSession.Click(main, "btnExit_Click_1");
                    });
                    ProgramSession.Click(management, "btnModify_Click");
                    // Registered for the second Modify below; it records each page's first line
                    // after the changes were saved.
                    DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                    {
                        foreach (string tag in Categories)
                        {
                            RadGridView grid = OpenLine(main, tag);
                            // Builds "link/tick/a1,a2,a3,a4" from the shown names, for example
                            // "2/True/Customer,Manufacturer,,".
                            shown.Add(grid.CurrentRow.Cells["ITP_Link_ID"].Value + "/" + grid.CurrentRow.Cells["CheckUnCheck"].Value + "/"
                                + string.Join(",", new[] { "Agency1", "Agency2", "Agency3", "Agency4" }.Select(c => ShownAgency(grid, c))));
                        }
                        ProgramSession.Click(main, "btnExit_Click_1");
                    });
                    ProgramSession.Click(management, "btnModify_Click");
                    ProgramSession.Click(management, "btnClose_Click");
                });
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();
            });

            // Two saves are expected after the warning, one from New and one from the first
            // Modify; the second Modify saves nothing.
            Assert.Equal(new[] { "You have not checked any ITP. This ITP will not be saved.", "ITP saved successfully.", "ITP saved successfully." }, messages);
            Assert.Equal(new[] { "1/True/Manufacturer,,Manufacturer,", "2/True/Customer,Manufacturer,,", "3/False/,,," }, shown);
            // The same three lines read from ITP_DTL as stored ids, Manufacturer = 1 and Customer
            // = 2, with 0 where no agency is set.
            Assert.Equal(new[] { "1/True/1,0,1,0", "2/True/2,1,0,0", "3/False/0,0,0,0" }, SQLFunctions.GetDataTable(
                "SELECT ITP_Link_ID, CheckUnCheck, Agency1, Agency2, Agency3, Agency4 FROM ITP_DTL WHERE Project_ID = @Project ORDER BY ITP_Link_ID",
                CommonShared.ConnectionType.User, new SqlParameter("@Project", project)).Rows.Cast<DataRow>().Select(r => string.Join("/", r[0], r[1], string.Join(",", r[2], r[3], r[4], r[5]))));
        }

        [Fact]
        public void ITPModify_GeneralInfoOfOneAgencyChanged_OtherAgenciesKeepTheirs()
        {
            int project = ProjectId("Boiler Feed Water");
            List<string> messages = _program.Run(() =>
            {
                ProjectJobTests.SelectProject(project);
                // New: a plan with a line ticked, saved. Modify: the organisation of Agency 2
                // typed on the General Info page, then Save.
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    // NewPlan returns with the plan saved and CreateITPMain closed, so the next
                    // callback serves the Modify click below.
                    NewPlan(management, "Agency Plan", Categories[0]);
                    DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                    {
                        // Tag "0" selects the General Info page, whose grid holds one row per
                        // agency.
                        OpenPage(main, "0");
                        RadGridView info = ProgramSession.Field<RadGridView>(main, "rgvITPGeneralInfo");
                        // Row index 1 is the second agency, which the assert expects as
                        // Surveillance_Agency_ID 2.
                        info.CurrentRow = info.Rows[1];
                        info.CurrentColumn = info.Columns["Surveillance_Organization"];
                        info.BeginEdit();
                        // The text is typed into the cell's editor, and EndEdit then commits it to
                        // the row.
                        ProgramSession.Field<DataGridView>(info, "view").EditingControl.Text = "Acme Inspection";
                        info.EndEdit();
                        ProgramSession.Click(main, "btnSave_Click_1");
                        ProgramSession.Click(main, "btnExit_Click_1");
                    });
                    SelectPlan(management, "Agency Plan");
                    ProgramSession.Click(management, "btnModify_Click");
                    ProgramSession.Click(management, "btnClose_Click");
                });
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();
            });

            Assert.Equal(new[] { "ITP saved successfully.", "ITP saved successfully." }, messages);
            // Only Agency 2 holds the organisation, and agencies 1, 3 and 4 keep empty values.
            Assert.Equal(new[] { "1/", "2/Acme Inspection", "3/", "4/" }, SQLFunctions.GetDataTable(
                "SELECT Surveillance_Agency_ID, Surveillance_Organization FROM ITP_Surveillance_Agency_Ref WHERE ITP_ID = @ID ORDER BY Surveillance_Agency_ID",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", PlanId(project, "Agency Plan"))).Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1]));
            // The plan deleted again, so that the project's other jobs find it without plans.
            _program.Run(() =>
            {
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    SelectPlan(management, "Agency Plan");
                    // Delete acts on the plan made current just before; its confirmation text is
                    // among the messages, as the last test shows.
                    ProgramSession.Click(management, "btnDelete_Click");
                    ProgramSession.Click(management, "btnClose_Click");
                });
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();
            });
        }

        [Fact]
        public void ITPDelete_OneOfTwoPlans_TheOtherKeepsItsLinesAndAgencies()
        {
            int project = ProjectId("Crude Unit Revamp");
            string before = null;
            string[] afterFirst = null;
            List<string> listed = null;
            List<string> messages = _program.Run(() =>
            {
                ProjectJobTests.SelectProject(project);
                // New: two plans, each with a line ticked and saved. Delete on the first, then on
                // the second.
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    // Two plans on different category pages of the same project, so deleting one
                    // can be checked against the other's rows.
                    NewPlan(management, "Plan A", Categories[0]);
                    NewPlan(management, "Plan B", Categories[2]);
                    // Plan B's counts are taken before any delete, for comparison after Plan A is
                    // gone.
                    before = Saved(project, "Plan B");
                    SelectPlan(management, "Plan A");
                    ProgramSession.Click(management, "btnDelete_Click");
                    // ITPList is the form's own table of plans, read right after the delete to see
                    // which names remain.
                    listed = management.ITPList.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ITP_Name"])).ToList();
                    // Plan A should read "none", while Plan B still shows the counts taken before
                    // the delete.
                    afterFirst = new[] { Saved(project, "Plan A"), Saved(project, "Plan B") };
                    SelectPlan(management, "Plan B");
                    ProgramSession.Click(management, "btnDelete_Click");
                    ProgramSession.Click(management, "btnClose_Click");
                });
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();
            });

            // Each delete adds its confirmation question to the messages, after the two save
            // messages.
            Assert.Equal(new[] { "ITP saved successfully.", "ITP saved successfully.", "Do you want to delete the selected ITP?", "Do you want to delete the selected ITP?" }, messages);
            // Four agency rows are saved with the plan, as in the General Info test.
            Assert.EndsWith("/4", before);
            Assert.Equal(new[] { "none", before }, afterFirst);
            Assert.DoesNotContain("Plan A", listed);
            Assert.Contains("Plan B", listed);
            // Checked after Run, once Plan B has also been deleted, so the project ends with no
            // plans.
            Assert.Equal("none", Saved(project, "Plan B"));
        }
    }
}
