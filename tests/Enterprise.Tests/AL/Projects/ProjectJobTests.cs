/*
 * Drives the project screen and the Record tab's project commands: each test does its screen steps
 * inside _program.Run, on the program's UI thread, and checks the user database's rows with
 * SQLFunctions after Run returns the texts of the message boxes shown. Static helpers open and
 * close ModifyProject tabs in the dock, select a Project Manager row and fire the copy command by
 * reflection. Tests of this class share one database, so each finds its own copy or import by name
 * prefix and newest ProjectID. Answer and FileToPick are set just before the Run they serve, since
 * Run clears both when it ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.CPQ;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The project screen (quote header) in the main window's dock: a new project created and
    /// saved as the Save command saves it, opened again and edited, revised from the Revision
    /// Manager, and a project without a customer refused; and the Record tab's project jobs:
    /// copied, exported to a file and imported back, and deleted (not while it is open).
    /// </summary>
    [Collection("SqlServer")]
    public class ProjectJobTests : IDisposable
    {
        private readonly ProgramSession _program;

        public ProjectJobTests(SqlServerFixture server)
        {
            // xUnit builds the class once per test, and Open gets this file's path. It reseeds
            // only when another test class used the session last, so rows written by earlier tests
            // here stay for later ones.
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Each job leaves the main window taking input again, as its user finds it afterwards.
        /// </summary>
        public void Dispose()
        {
            // Runs after each test. DisabledWindows lists each visible window other than the
            // hidden host that is disabled or modal, so a dialog or disabled window left by the
            // job fails the test here.
            Assert.Empty(_program.DisabledWindows());
        }

        #region the main window's steps
        /// <summary>
        /// Opens a new project in the main window's dock, as Record > New > Project does.
        /// </summary>
        public static ModifyProject OpenNewProject()
        {
            // The zeros and empty string sit where OpenProject passes a saved row's ProjectID,
            // ProjectRevNo and ProjectGUID; the user signed in by SignIn owns the new project.
            ModifyProject project = new ModifyProject(new ProjectBL(CommonShared.FormMode.New, CommonShared.LoginUserId, 0, 0, ""));
            project.Text = "New Project";
            // Docking, showing and EnsureVisible make the project the visible document tab. This
            // touches the main window's controls, so every caller here runs it inside
            // _program.Run, on the program's thread.
            HostWindow window = CommonAL.MainForm.radDock1.DockControl(project, DockPosition.Right, DockType.Document);
            project.Show();
            window.EnsureVisible();
            return project;
        }

        /// <summary>
        /// Opens a saved project in the dock, as a double click in the Project Manager does.
        /// </summary>
        public static ModifyProject OpenProject(DataRow row)
        {
            // The row must carry UserID, ProjectID, ProjectRevNo and ProjectGUID, as the SELECT *
            // rows of SavedProject and NewestProject do. A null ID or revision throws in
            // Convert.ToInt32. The row's own user is passed, not the signed-in one.
            ModifyProject project = new ModifyProject(new ProjectBL(CommonShared.FormMode.Edit, Convert.ToInt32(row["UserID"]), Convert.ToInt32(row["ProjectID"]), Convert.ToInt32(row["ProjectRevNo"]), Convert.ToString(row["ProjectGUID"])));
            project.Text = "Project";
            HostWindow window = CommonAL.MainForm.radDock1.DockControl(project, DockPosition.Fill, DockType.Document);
            project.Show();
            window.EnsureVisible();
            return project;
        }

        /// <summary>
        /// Takes the project out of the dock without saving it, as its tab's close button does
        /// once the project needs no saving.
        /// </summary>
        public static void CloseWithoutSaving(ModifyProject project)
        {
            // Cleared before the close, so the tab goes as one with nothing to save, whatever
            // fields the test changed.
            project.NeedSaving = false;
            // Activates, then closes, the first document window hosting this project. When none
            // hosts it nothing is closed, yet the form is still disposed and the check below still
            // holds.
            foreach (DockWindow window in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows)
            {
                if (window is HostWindow && ((HostWindow)window).Content == project)
                {
                    CommonAL.MainForm.radDock1.ActiveWindow = window;
                    CommonAL.MainForm.radDock1.CloseWindow(window, true);
                    break;
                }
            }
            project.Dispose();
            Assert.DoesNotContain(CommonAL.MainForm.radDock1.DockWindows.DocumentWindows, w => w is HostWindow && ((HostWindow)w).Content == project);
        }

        /// <summary>
        /// Returns the latest revision of the project with this name, or null. A revision keeps the
        /// name, so after a copy at revision r is revised, this returns the row at r + 1.
        /// </summary>
        private static DataRow SavedProject(string name)
        {
            DataTable rows = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", name));
            return rows.Rows.Count > 0 ? rows.Rows[0] : null;
        }

        /// <summary>
        /// A new project of the first customer, saved from the project screen as a user saves it,
        /// and its saved row; pick, when given, fills further fields of the screen before the save.
        /// </summary>
        internal static DataRow SaveNewProject(ProgramSession program, string name, Action<ModifyProject> pick = null)
        {
            // Read before Run, on the test thread; the name is then typed into the customer
            // drop-down as its text.
            string customer = FirstCustomer();
            program.Run(() =>
            {
                ModifyProject project = OpenNewProject();
                try
                {
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = name;
                    ProgramSession.Field<RadDropDownList>(project, "radddlCustName").Text = customer;
                    pick?.Invoke(project);
                    // Save runs the screen's own checks; IsProjectSave false means they refused
                    // the project, as in Project_WithoutCustomerIsRefused.
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    // Closed in finally, so a failed assertion doesn't leave the tab open for
                    // Dispose's check and the next test.
                    CloseWithoutSaving(project);
                }
            });
            // Read only after Run has returned, so the save on the program's thread is finished. A
            // missing row fails here rather than in the caller.
            DataRow saved = SavedProject(name);
            Assert.NotNull(saved);
            return saved;
        }

        /// <summary>
        /// Makes the project the current row of the Project Manager, with the Project Manager the
        /// active tab and its project grid the active grid, as a click on the row leaves them.
        /// </summary>
        public static void SelectProject(int projectId)
        {
            // Brings the Project Manager's tab forward, then refreshes its grid so that projects
            // saved or copied since it last loaded are listed.
            ProjectManager manager = CommonAL.ProjectManager;
            foreach (DockWindow window in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows)
            {
                if (window is HostWindow && ((HostWindow)window).Content == manager)
                {
                    CommonAL.MainForm.radDock1.ActiveWindow = window;
                }
            }
            manager.Refreshgrid();
            // Every row with the ID becomes current in turn, so the last match wins.
            foreach (GridViewRowInfo row in manager.radGridProjects.Rows)
            {
                if (Convert.ToInt32(row.Cells["ProjectID"].Value) == projectId)
                {
                    manager.radGridProjects.CurrentRow = row;
                }
            }
            // Fails when the ID is not in the refreshed grid, before the click handlers can act on
            // another project.
            Assert.Equal(projectId, Convert.ToInt32(manager.radGridProjects.CurrentRow.Cells["ProjectID"].Value));
            // Two explicit nulls make Invoke pick a handler with exactly two parameters and pass
            // them as sender and arguments.
            ProgramSession.Invoke(manager, "radGridProjects_CellClick", null, null);
            // Last, as the line item grid that the click fills may take the focus meanwhile.
            ProgramSession.Invoke(manager, "radGridProjects_Enter", null, EventArgs.Empty);
        }

        /// <summary>
        /// Record > Copy > Copy Project on the current project, as the menu closes on that item.
        /// </summary>
        public static void CopyCurrentProject()
        {
            // Sets the drop-down menu's ClickedItem to the Copy Project item by reflection, then
            // calls the main window's closing handler with a mouse close reason, which acts on
            // that item. The copy applies to the current row, so SelectProject must run first.
            RadDropDownButtonElement copy = ProgramSession.Field<RadDropDownButtonElement>(CommonAL.MainForm, "radDropDownButtonElement3");
            typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(copy.DropDownMenu, ProgramSession.Field<RadMenuItem>(CommonAL.MainForm, "radMenuItemCopyProject"));
            ProgramSession.Invoke(CommonAL.MainForm, "radDropDownButtonElement3_DropDownClosing", copy, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse));
        }

        /// <summary>The latest project whose name starts so, or null.</summary>
        private static DataRow NewestProject(string nameStart)
        {
            // Picks the highest ProjectID among names that begin with nameStart. Several tests of
            // this class copy or import the same seeded project into one database, so the newest
            // ID is this test's. With "K" it is the latest project whose name starts with K.
            DataTable rows = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName LIKE @Name ORDER BY ProjectID DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", nameStart + "%"));
            return rows.Rows.Count > 0 ? rows.Rows[0] : null;
        }

        /// <summary>
        /// Counts every revision row of the GUID; 0 once the project is deleted.
        /// </summary>
        private static int ProjectRows(object projectGuid)
        {
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM Project WHERE ProjectGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(projectGuid))));
        }

        /// <summary>
        /// Counts line items over all revisions of the GUID, so a revision that copies n items
        /// makes this 2n.
        /// </summary>
        private static int LineItemCount(object projectGuid)
        {
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE ProjectGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(projectGuid))));
        }

        private static string FirstCustomer()
        {
            // The customer with the lowest CustomerID. SaveNewProject gives new projects this
            // customer, and the tests compare against it.
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT Customer FROM CustomerInfo WHERE CustomerID = (SELECT MIN(CustomerID) FROM CustomerInfo)", CommonShared.ConnectionType.User));
        }
        #endregion

        /// <summary>
        /// A saved project reopened from its row shows the saved name. Saving the renamed screen
        /// keeps the ProjectID: the row found by the new name must carry the first save's ID.
        /// </summary>
        [Fact]
        public void Project_CreatedSavedAndEdited()
        {
            // A maximum ambient temperature left as a lone minus saves as 0.
            DataRow saved = SaveNewProject(_program, "Harbour Pump Station",
                project => ProgramSession.Field<global::AL.Common.DraviNo.CsUnitValueInput1>(project, "csUnitValueAmbientMax").TextBoxComponent.Text = "-");
            Assert.Equal(FirstCustomer(), Convert.ToString(saved["Customer"]));

            _program.Run(() =>
            {
                ModifyProject project = OpenProject(saved);
                try
                {
                    Assert.Equal("Harbour Pump Station", ProgramSession.Field<Control>(project, "radTxtproject").Text);
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = "Harbour Pump Station East";
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            DataRow edited = SavedProject("Harbour Pump Station East");
            Assert.NotNull(edited);
            Assert.Equal(Convert.ToInt32(saved["ProjectID"]), Convert.ToInt32(edited["ProjectID"]));
        }

        /// <summary>
        /// Changing a saved project's customer and delivery time writes the delivery time to the
        /// newly chosen customer's CustomerInfo row. The first customer, which the project was
        /// created with, is expected to keep 8-10 weeks.
        /// </summary>
        [Fact]
        public void Project_SavedWithAnotherCustomer_WritesTheTermsToThatCustomer()
        {
            DataRow saved = SaveNewProject(_program, "Quay Terminal");
            _program.Run(() =>
            {
                ModifyProject project = OpenProject(saved);
                try
                {
                    ProgramSession.Field<RadDropDownList>(project, "radddlCustName").Text = "Delta Utilities";
                    ProgramSession.Field<RadDropDownList>(project, "radddlDeliveryTime").Text = "12-14 weeks";
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            Func<string, string> deliveryTime = customer => Convert.ToString(SQLFunctions.ExecuteScalar("SELECT DeliveryTime FROM CustomerInfo WHERE Customer = @Customer",
                CommonShared.ConnectionType.User, new SqlParameter("@Customer", customer)));
            Assert.Equal("12-14 weeks", deliveryTime("Delta Utilities"));
            Assert.Equal("8-10 weeks", deliveryTime(FirstCustomer()));
        }

        [Fact]
        public void Project_VelocityLimitPastedWithItsUnit_IsRefused()
        {
            string limit = null;
            // The second text, the number with its unit appended, is expected to be rejected by
            // the box, leaving the 4.5 typed before. The text is read inside Run, before the tab
            // closes.
            _program.Run(() =>
            {
                ModifyProject project = OpenNewProject();
                try
                {
                    Control box = ProgramSession.Field<Control>(project, "txtLiquidVelocityLimit");
                    box.Text = "4.5";
                    box.Text = "4.5 m/s";
                    limit = box.Text;
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            Assert.Equal("4.5", limit);
        }

        [Fact]
        public void Project_WithoutCustomerIsRefused()
        {
            // Only the name is filled in. Save is expected to refuse, to show the required-fields
            // box that Run collects, and to write no row.
            List<string> messages = _program.Run(() =>
            {
                ModifyProject project = OpenNewProject();
                try
                {
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = "Orphan Quote";
                    project.Save();
                    Assert.False(CommonShared.IsProjectSave);
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });

            Assert.Contains("* Required fields are mandatory. ", messages);
            Assert.Null(SavedProject("Orphan Quote"));
        }

        /// <summary>
        /// A row of the project's adder grid filled in as a user types it: name, position,
        /// quantity, then price. The grid's open editor is closed first, so that its empty text
        /// is not written back over the values set here.
        /// </summary>
        private static GridViewRowInfo AddAdder(RadGridView adders, string name, int price)
        {
            adders.CancelEdit();
            GridViewRowInfo row = adders.Rows.AddNew();
            row.Cells["Adder"].Value = name;
            row.Cells["Position"].Value = 1;
            row.Cells["Quantity"].Value = 1;
            row.Cells["UnitPrice"].Value = price;
            return row;
        }

        [Fact]
        public void Project_AddersEditedAddedAndADeleteDeclined_AreSavedOnceEach()
        {
            // The Answer set on the next line lasts only for SaveNewProject's Run, which clears it
            // when done. Any box other than Yes/No gets OK.
            int rowsAfterDecline = 0;
            // No to the adder's delete question.
            _program.Answer = (text, buttons) => buttons == MessageBoxButtons.YesNo ? DialogResult.No : DialogResult.OK;
            DataRow saved = SaveNewProject(_program, "Adder Quote", project =>
            {
                RadGridView adders = ProgramSession.Field<RadGridView>(project, "rgvProjectAdder");
                // Two rows are added, the first is edited after that, and a third is added and its
                // price changed. This covers edits both of earlier rows and of a just-added row
                // before the save.
                GridViewRowInfo first = AddAdder(adders, "Painting", 10);
                AddAdder(adders, "Tagging", 20);
                first.Cells["Quantity"].Value = 2;
                GridViewRowInfo third = AddAdder(adders, "Testing", 30);
                third.Cells["UnitPrice"].Value = 35;
                adders.CurrentRow = first;
                // With the first row current, the command cell click asks to delete it; declined,
                // the grid keeps 3 rows.
                ProgramSession.Invoke(project, "rgvProjectAdder_CommandCellClick", adders, EventArgs.Empty);
                rowsAfterDecline = adders.Rows.Count;
            });

            Assert.Equal(3, rowsAfterDecline);
            // Ordered by screen sequence, each adder appears once with its last values, e.g.
            // Painting with the quantity 2 set after Tagging was added.
            DataTable rows = SQLFunctions.GetDataTable("SELECT Adder, Quantity, UnitPrice FROM ProjectAdderDetails WHERE ProjectGUID = @Guid ORDER BY AdderScreenSeq",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(saved["ProjectGUID"])));
            Assert.Equal(new[] { "Painting 2 10", "Tagging 1 20", "Testing 1 35" },
                rows.Rows.Cast<DataRow>().Select(r => r["Adder"] + " " + Convert.ToInt32(r["Quantity"]) + " " + Convert.ToInt32(r["UnitPrice"])).ToArray());
        }

        [Fact]
        public void Project_NewWithNoActiveProfile_OpensOnTheProfilePlaceholder()
        {
            // The active profiles are kept before every preference of the user is made inactive,
            // so that the finally below can reactivate just those.
            SqlParameter user = new SqlParameter("@User", CommonShared.LoginUserId);
            DataTable active = SQLFunctions.GetDataTable("SELECT ProfileID FROM UserPreference WHERE UserID = @User AND ActiveProfile = 1",
                CommonShared.ConnectionType.User, user);
            SQLFunctions.ExecuteNonQuery("UPDATE UserPreference SET ActiveProfile = 0 WHERE UserID = @User",
                CommonShared.ConnectionType.User, new SqlParameter("@User", CommonShared.LoginUserId));
            // -1 is no valid index, so a value never read fails the final assertion.
            int shown = -1;
            try
            {
                _program.Run(() =>
                {
                    ModifyProject project = OpenNewProject();
                    try
                    {
                        shown = ProgramSession.Field<RadDropDownList>(project, "ddlProfileName").SelectedIndex;
                    }
                    finally
                    {
                        CloseWithoutSaving(project);
                    }
                });
            }
            finally
            {
                // Restored even when Run throws, since the next tests of this class run on this
                // same database.
                foreach (DataRow row in active.Rows)
                {
                    SQLFunctions.ExecuteNonQuery("UPDATE UserPreference SET ActiveProfile = 1 WHERE ProfileID = @Profile",
                        CommonShared.ConnectionType.User, new SqlParameter("@Profile", Convert.ToInt32(row["ProfileID"])));
                }
            }

            // Index 0 is the entry the profile list shows when the user has no active profile.
            Assert.Equal(0, shown);
        }

        [Fact]
        public void Project_RevisedFromTheRevisionManager()
        {
            // A copy of the seeded project, so that its line items are revised with it.
            DataRow source = SavedProject("Crude Unit Revamp");
            // items counts the source over all its revisions; the copy is expected to hold the
            // same number.
            int items = LineItemCount(source["ProjectGUID"]);
            _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(source["ProjectID"]));
                CopyCurrentProject();
            });
            DataRow saved = NewestProject("Crude Unit Revamp - Copy");
            // The copy's revision before the Revision Manager creates the next one.
            int revision = Convert.ToInt32(saved["ProjectRevNo"]);

            _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(saved["ProjectID"]));
                // The form opens on the project made current by SelectProject; using disposes it
                // once the checks inside end.
                using (RevisionManager form = new RevisionManager(CommonAL.RevisionFor.Project))
                {
                    form.Show();
                    // Create asks for a log message, and OK on it saves the new revision; after
                    // that the grid lists the copy's two revisions.
                    ProgramSession.Click(form, "rbtnCreateRev_Click");
                    ProgramSession.Field<Control>(form, "radtxtboxLogmsg").Text = "Flow raised to 120 m3/h";
                    ProgramSession.Click(form, "radbtnLogmsgOk_Click");
                    Assert.Equal(2, form.rgvProjectRevision.Rows.Count);
                }
            });

            // The latest revision by name, expected one past the copy's, under the same GUID and
            // with the log message as its comment.
            DataRow revised = SavedProject(Convert.ToString(saved["ProjectName"]));
            Assert.Equal(revision + 1, Convert.ToInt32(revised["ProjectRevNo"]));
            Assert.Equal(Convert.ToString(saved["ProjectGUID"]), Convert.ToString(revised["ProjectGUID"]));
            Assert.Equal("Flow raised to 120 m3/h", Convert.ToString(revised["RevisionComment"]));
            Assert.Equal(items, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE ProjectGUID = @Guid AND ProjectRevNo = @Rev",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(saved["ProjectGUID"])), new SqlParameter("@Rev", revision + 1))));
            // The new revision carries its own copy of the items, so the GUID counts double across
            // both revisions.
            Assert.Equal(2 * items, LineItemCount(saved["ProjectGUID"]));
        }

        [Fact]
        public void Project_CopiedWithItsLineItems()
        {
            DataRow source = SavedProject("Crude Unit Revamp");
            int items = LineItemCount(source["ProjectGUID"]);
            // With no items, the equal counts below would prove nothing.
            Assert.True(items > 0);

            _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(source["ProjectID"]));
                CopyCurrentProject();
                // The status label is read on the program's thread right after the copy.
                Assert.Equal("Record(s) Copied", CommonAL.MainForm.radLabelStatus.Text);
            });

            DataRow copy = NewestProject("Crude Unit Revamp - Copy");
            Assert.NotNull(copy);
            // The copy is a new project with its own GUID and ID; the items are copied and the
            // source's are left in place.
            Assert.NotEqual(Convert.ToString(source["ProjectGUID"]), Convert.ToString(copy["ProjectGUID"]));
            Assert.NotEqual(Convert.ToInt32(source["ProjectID"]), Convert.ToInt32(copy["ProjectID"]));
            Assert.Equal(items, LineItemCount(copy["ProjectGUID"]));
            Assert.Equal(items, LineItemCount(source["ProjectGUID"]));
        }

        [Fact]
        public void Project_ExportedToAFileAndImportedBack()
        {
            DataRow source = SavedProject("Crude Unit Revamp");
            int items = LineItemCount(source["ProjectGUID"]);
            // Written in the session's own data folder, which is where the file dialogs open.
            string file = System.IO.Path.Combine(_program.Server.DataFolder, "Crude Unit Revamp.pxp");
            System.IO.File.WriteAllBytes(file, new byte[4 << 20]); // a larger earlier file of that name is replaced

            // FileToPick is typed into the save dialog and Save is clicked. Any prompt that
            // follows is answered with the default, Yes or OK, since Answer is unset.
            _program.FileToPick = file;
            List<string> messages = _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(source["ProjectID"]));
                ProgramSession.Click(CommonAL.MainForm, "rbtnExport_Click_1");
            });
            Assert.Equal("Project exported successfully. ", messages.Last()); // after the dialog's replace prompt
            // 4 << 20 is the 4,194,304 zero bytes written above. A shorter file shows the export
            // replaced the old file instead of writing over its start.
            Assert.True(new System.IO.FileInfo(file).Length < 4 << 20, "the earlier file's tail is left after the export");

            // Set again, because the last Run cleared it.
            _program.FileToPick = file;
            messages = _program.Run(() => ProgramSession.Click(CommonAL.MainForm, "rbtnImport_Click_2"));

            // The import saves the project under an Import suffix and a new GUID, with the
            // source's customer and all its line items.
            Assert.Equal(new[] { "Project imported successfully. " }, messages.ToArray());
            DataRow imported = NewestProject("Crude Unit Revamp - Import");
            Assert.NotNull(imported);
            Assert.NotEqual(Convert.ToString(source["ProjectGUID"]), Convert.ToString(imported["ProjectGUID"]));
            Assert.Equal(Convert.ToString(source["Customer"]), Convert.ToString(imported["Customer"]));
            Assert.Equal(items, LineItemCount(imported["ProjectGUID"]));
        }

        [Fact]
        public void Project_WithAccentedName_ExportedAndImportedBack_KeepsTheName()
        {
            DataRow source = SavedProject("Crude Unit Revamp");
            _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(source["ProjectID"]));
                CopyCurrentProject();
            });
            DataRow copy = NewestProject("Crude Unit Revamp - Copy");
            // The accented name is written straight into the copy's row while the file name stays
            // plain, so the import must carry the name through the file.
            SQLFunctions.ExecuteNonQuery("UPDATE Project SET ProjectName = @Name WHERE ProjectGUID = @Guid", CommonShared.ConnectionType.User,
                new SqlParameter("@Name", "Kläranlage Süd"), new SqlParameter("@Guid", Convert.ToString(copy["ProjectGUID"])));
            string file = System.IO.Path.Combine(_program.Server.DataFolder, "Klaeranlage.pxp");

            _program.FileToPick = file;
            _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(copy["ProjectID"]));
                ProgramSession.Click(CommonAL.MainForm, "rbtnExport_Click_1");
            });
            _program.FileToPick = file;
            List<string> messages = _program.Run(() => ProgramSession.Click(CommonAL.MainForm, "rbtnImport_Click_2"));

            Assert.Equal(new[] { "Project imported successfully. " }, messages.ToArray());
            // The import is the latest project inserted, so the newest name starting with K is the
            // import.
            DataRow imported = NewestProject("K");
            Assert.NotEqual(Convert.ToString(copy["ProjectGUID"]), Convert.ToString(imported["ProjectGUID"]));
            Assert.StartsWith("Kläranlage Süd - Import", Convert.ToString(imported["ProjectName"]));
        }

        [Fact]
        public void Project_DeletedButNotWhileItIsOpen()
        {
            DataRow source = SavedProject("Crude Unit Revamp");
            int items = LineItemCount(source["ProjectGUID"]);
            _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(source["ProjectID"]));
                CopyCurrentProject();
            });
            DataRow copy = NewestProject("Crude Unit Revamp - Copy");
            Assert.NotNull(copy);
            Assert.Equal(items, LineItemCount(copy["ProjectGUID"]));

            // While the project is open in a tab it is not deleted.
            List<string> messages = _program.Run(() =>
            {
                ModifyProject project = OpenProject(copy);
                try
                {
                    // Selected after the tab opens, so the delete targets the open project's row.
                    SelectProject(Convert.ToInt32(copy["ProjectID"]));
                    ProgramSession.Click(CommonAL.MainForm, "rbtnDelete_Click");
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            // Exactly this one box is shown, and no project row is removed.
            Assert.Equal(new[] { "The action can't be completed because project is already open." }, messages.ToArray());
            Assert.Equal(1, ProjectRows(copy["ProjectGUID"]));

            // With the tab closed, any confirmation box gets the default Yes; the copy's rows and
            // items go, and the source's items stay.
            messages = _program.Run(() =>
            {
                SelectProject(Convert.ToInt32(copy["ProjectID"]));
                ProgramSession.Click(CommonAL.MainForm, "rbtnDelete_Click");
            });
            Assert.DoesNotContain(messages, m => m.StartsWith("The action can't be completed"));
            Assert.Equal(0, ProjectRows(copy["ProjectGUID"]));
            Assert.Equal(0, LineItemCount(copy["ProjectGUID"]));
            Assert.Equal(items, LineItemCount(source["ProjectGUID"]));
        }

        [Fact]
        public void Project_DeletedWithoutConfirming_TakesItsProposalRevisionAlong()
        {
            DataRow project = SaveNewProject(_program, "Deleted Without Confirming");
            string guid = Convert.ToString(project["ProjectGUID"]);
            // Queried again on each call, before and after the delete.
            Func<int> proposalRevisions = () => Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM PROPOSAL_REV WHERE ProjectGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid)));
            // The first proposal of the project records its revision "0", as the proposal screen does.
            CommonBL.SaveProposalRevision("0", Convert.ToInt32(project["ProjectID"]), Convert.ToInt32(project["ProjectRevNo"]), guid, CommonShared.LoginUserId);
            Assert.Equal(1, proposalRevisions());

            List<string> messages = _program.Run(() =>
            {
                // ConfirmOnDeletion is switched off on the program's thread for this delete only
                // and restored in finally, so later tests of this class still confirm.
                bool confirm = CommonBL.ActiveProfile.ConfirmOnDeletion;
                CommonBL.ActiveProfile.ConfirmOnDeletion = false;
                try
                {
                    SelectProject(Convert.ToInt32(project["ProjectID"]));
                    ProgramSession.Click(CommonAL.MainForm, "rbtnDelete_Click");
                }
                finally
                {
                    CommonBL.ActiveProfile.ConfirmOnDeletion = confirm;
                }
            });
            // With no confirmation asked, the delete shows no box at all, and both the project's
            // rows and its proposal revision row are gone.
            Assert.Empty(messages);
            Assert.Equal(0, ProjectRows(guid));
            Assert.Equal(0, proposalRevisions());
        }
    }
}
