/*
 * The Manage tab's database jobs. A backup is written to a dated file, a marker row is inserted
 * afterwards, and a restore from the file must remove that row. A backup of the reference database
 * is made through the DB Backup dialog, and the restore must refuse it. A project is locked for
 * the login user and then freed through the Release Locks form. FileToPick supplies the path
 * whenever the program asks for a file, and Dispose checks that no window was left disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using AL.CPQ.Forms;
using BL.CPQ;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The Manage tab's database jobs: the user database backed up to a file and restored from
    /// it, a backup of another database refused, and the locks of a user released.
    /// </summary>
    [Collection("SqlServer")]
    public class DatabaseJobTests : IDisposable
    {
        private readonly ProgramSession _program;

        public DatabaseJobTests(SqlServerFixture server)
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

        /// <summary>
        /// Builds the path where the backup is expected: a subfolder of the user's Personal folder,
        /// with a file name holding the current day, month and two-digit year.
        /// </summary>
        private static string BackupFile()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AlneRen BACKUP", "AlneRenDB_" + DateTime.Now.ToString("dd_MM_yy") + ".bak");
        }

        /// <summary>
        /// Counts the marker rows written after the backup; the restore should bring the count back
        /// to zero.
        /// </summary>
        private static int Markers()
        {
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM AppSettings WHERE ParamName = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "AfterTheBackup")));
        }

        [Fact]
        public void Database_BackedUpToAFileAndRestoredFromIt()
        {
            string file = BackupFile();
            // Constructing the form with true makes a backup; with false, below, it restores.
            List<string> messages = _program.Run(() => new SqlDataBaseRestoreBackUp(true));
            // The messages are joined because the expected text is matched as part of a longer
            // text.
            Assert.Contains("AlneRen database backup created successfully on below path", string.Join(" ", messages));
            Assert.True(File.Exists(file), file);

            // Inserted after the backup, so the backup file does not contain it.
            SQLFunctions.ExecuteNonQuery("INSERT INTO AppSettings (ParamName, ParamValue) VALUES (@Name, '1')",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "AfterTheBackup"));
            Assert.Equal(1, Markers());

            // The restore's file prompt receives the backup just written.
            _program.FileToPick = file;
            messages = _program.Run(() => new SqlDataBaseRestoreBackUp(false));

            Assert.Contains("Restore database successfully !", messages);
            // Clears pooled connections opened before the restore, so that Markers reads through a
            // new connection.
            SqlConnection.ClearAllPools();
            // Zero markers shows that the database now holds what the file held.
            Assert.Equal(0, Markers());
            File.Delete(file);
        }

        [Fact]
        public void Restore_RefusesABackupOfAnotherDatabase()
        {
            // The reference database backed up from the DB Backup dialog.
            string file = Path.Combine(_program.Server.DataFolder, "Reference.bak");
            // The backup dialog's file prompt receives this path, so the backup is written where
            // the restore will look for it.
            _program.FileToPick = file;
            List<string> messages = _program.Run(() =>
            {
                using (SqlDataBaseBackUp form = new SqlDataBaseBackUp())
                {
                    form.Show();
                    // Chooses the reference database instead of the user database.
                    ProgramSession.Field<RadDropDownList>(form, "ddldbname").SelectedValue = SqlServerFixture.ReferenceDatabase;
                    ProgramSession.Click(form, "btnbackup_Click");
                }
            });
            Assert.Equal(new[] { "Backup done Successfully !" }, messages.ToArray());
            Assert.True(File.Exists(file), file);

            _program.FileToPick = file;
            messages = _program.Run(() => new SqlDataBaseRestoreBackUp(false));

            // The only message is the refusal; nothing is restored.
            Assert.Equal(new[] { "Please select correct database file !" }, messages.ToArray());
        }

        [Fact]
        public void ReleaseLocks_FreesTheProjectsOfTheChosenUser()
        {
            // Any project will do; its GUID and revision identify the row to lock.
            DataRow project = SQLFunctions.GetDataTable("SELECT ProjectGUID, ProjectRevNo FROM Project", CommonShared.ConnectionType.User).Rows[0];
            string guid = Convert.ToString(project["ProjectGUID"]);
            int revision = Convert.ToInt32(project["ProjectRevNo"]);
            // The lock is set through the business layer for the login user at that revision,
            // without any window.
            CommonBL.UpdateProjectLock(guid, CommonShared.LoginUserId, true, revision);
            // Reads the lock flag back from the same GUID and revision each time it is called.
            Func<bool> locked = () => Convert.ToBoolean(SQLFunctions.ExecuteScalar("SELECT ProjectLocked FROM Project WHERE ProjectGUID = @Guid AND ProjectRevNo = @Rev",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid), new SqlParameter("@Rev", revision)));
            Assert.True(locked());

            List<string> messages = _program.Run(() =>
            {
                using (ReleaseLocks form = new ReleaseLocks())
                {
                    form.Show();
                    // Choosing the login user selects the projects whose locks are released.
                    ProgramSession.Field<RadDropDownList>(form, "radDrpAllUsers").SelectedValue = CommonShared.LoginUserId;
                    ProgramSession.Click(form, "btnReleaseLock_Click");
                }
            });

            Assert.Equal(new[] { "Locks are released successfully !" }, messages.ToArray());
            // The flag read back after release must now be false.
            Assert.False(locked());
        }
    }
}
