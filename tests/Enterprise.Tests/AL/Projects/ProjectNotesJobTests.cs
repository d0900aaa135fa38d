/*
 * Drives the running program through its own forms to check that a note typed on each seeded
 * project survives a save. The constructor opens a session on the shared SQL Server fixture before
 * any job runs. The test first reads the seeded Project rows straight from the database. It then
 * saves each project inside its own `_program.Run`. A second `Run` refreshes the Project Manager
 * and reopens every project. Assertions on what was gathered come after that `Run` returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.AL.Documents;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// Each seeded project, given a note on the project screen and saved from Record > Save, stays
    /// in the Project Manager with the notes icon, is listed again by Refresh, and reopens with
    /// its note.
    /// </summary>
    [Collection("SqlServer")]
    public class ProjectNotesJobTests
    {
        private readonly ProgramSession _program;

        public ProjectNotesJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
            ProgramFolder.Prepare();
        }

        [Fact]
        public void SeededProject_SavedWithANoteStaysInTheProjectManager()
        {
            DataTable seeded = SQLFunctions.GetDataTable("SELECT * FROM Project ORDER BY ProjectID", CommonShared.ConnectionType.User);
            // The test is built on exactly two seeded projects, and any other count fails before
            // the UI is touched.
            Assert.Equal(2, seeded.Rows.Count);
            foreach (DataRow project in seeded.Rows)
            {
                // `Run` returns the messages collected while the job ran, as the copy job reads
                // them. An empty list means saving this project raised none.
                Assert.Empty(_program.Run(() =>
                {
                    ModifyProject opened = SeededProjectJobTests.OpenFromProjectManager(Convert.ToInt32(project["ProjectID"]));
                    ProgramSession.Field<RadTextBoxControl>(opened, "radTextBoxNotes").Text = "Note on " + project["ProjectName"];
                    // The host window holding this form is made the active document before the
                    // menu click, so the Save acts on this project. `First` throws if the form is
                    // not docked.
                    CommonAL.MainForm.radDock1.ActiveWindow = CommonAL.MainForm.radDock1.DockWindows.DocumentWindows
                        .First(w => w is HostWindow && ((HostWindow)w).Content == opened);
                    SeededProjectJobTests.ClickMenu("radDropDownButtonElement2", "radMenuItemSave");
                    Assert.True(CommonShared.IsProjectSave);
                    // The form is closed without a second save, so what Refresh and the reopen
                    // show is only what Record > Save stored.
                    ProjectJobTests.CloseWithoutSaving(opened);
                }));
            }

            // Refresh lists both projects, each with the notes icon, and each reopens with its note.
            Dictionary<int, bool> listed = null;
            List<string> notes = new List<string>();
            _program.Run(() =>
            {
                ProgramSession.Invoke(CommonAL.MainForm, "radbtnRefresh_Click");
                // Each grid row maps its ProjectID to whether the NotesImg cell holds a value. A
                // duplicate ID would make `ToDictionary` throw.
                listed = CommonAL.ProjectManager.radGridProjects.Rows
                    .ToDictionary(row => Convert.ToInt32(row.Cells["ProjectID"].Value), row => row.Cells["NotesImg"].Value != null);
                foreach (DataRow project in seeded.Rows)
                {
                    ModifyProject opened = SeededProjectJobTests.OpenFromProjectManager(Convert.ToInt32(project["ProjectID"]));
                    notes.Add(ProgramSession.Field<RadTextBoxControl>(opened, "radTextBoxNotes").Text);
                    ProjectJobTests.CloseWithoutSaving(opened);
                }
            });
            // Seeded IDs 1 and 2 give {1: true, 2: true}. Equality therefore needs the grid to
            // list exactly the seeded projects, each with the icon.
            Assert.Equal(seeded.Rows.Cast<DataRow>().ToDictionary(project => Convert.ToInt32(project["ProjectID"]), project => true), listed);
            // The notes are compared in seeded ProjectID order, the same order the reopen loop
            // used.
            Assert.Equal(seeded.Rows.Cast<DataRow>().Select(project => "Note on " + project["ProjectName"]), notes);
        }
    }
}
