using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BL.Common;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using UtilityBak;
using Xunit;
using RestoreSettings = UtilityBak.Shared;

namespace Enterprise.Tests.UtilityBak
{
    /// <summary>
    /// The restore utility (UtilityBak) on the SQL Server stand-in, with backups made by the program's DB Backup.
    /// </summary>
    [Collection("SqlServer")]
    public class RestoreSQLDatabaseTests
    {
        private readonly SqlServerFixture _server;

        public RestoreSQLDatabaseTests(SqlServerFixture server)
        {
            _server = server;
            OpenProgramConnections();
        }

        [Fact]
        public void SQLDBRestore_RestoresBothDatabasesFromTheProgramsBackups()
        {
            string folder = Path.Combine(_server.DataFolder, "AlneRen BACKUP");
            Directory.CreateDirectory(folder);
            string tranFile = Path.Combine(folder, "AlneRen.bak");
            string refFile = Path.Combine(folder, "AlneRenRef.bak");
            SqlDataBaseBackUpBL backup = new SqlDataBaseBackUpBL();
            backup.backup(tranFile, SqlServerFixture.UserDatabase);
            backup.backup(refFile, SqlServerFixture.ReferenceDatabase);
            int strings = Convert.ToInt32(SQLFunctions.ExecuteScalar("Select count(*) from String", CommonShared.ConnectionType.Master));
            int stringId = Convert.ToInt32(SQLFunctions.ExecuteScalar("Select min(StringID) from String", CommonShared.ConnectionType.Master));
            SQLFunctions.ExecuteNonQuery("INSERT INTO AppSettings (ParamName,ParamValue)VALUES( 'AfterBackup','1');", CommonShared.ConnectionType.User);
            SQLFunctions.ExecuteNonQuery("DELETE FROM String WHERE StringID = @StringID", CommonShared.ConnectionType.Master, new SqlParameter("@StringID", stringId));
            // The program is closed while the utility runs.
            CommonShared.AppConnection.Close();
            CommonShared.UserConnection.Close();
            SqlConnection.ClearAllPools();

            RestoreSettings.connectionstring = _server.ConnectionString("master");
            RestoreSettings.sqlusername = "sa";
            RestoreSettings.sqlpassword = "sa";
            RestoreSettings.sqldbausername = "AlneRenDBA";
            RestoreSettings.sqldbapasword = "AlneRenDBA";
            RestoreSettings.TranDatabase = SqlServerFixture.UserDatabase;
            RestoreSettings.RefDatabase = SqlServerFixture.ReferenceDatabase;
            RestoreSettings.TranFilepath = tranFile;
            RestoreSettings.RefFilepath = refFile;
            RestoreSettings.IsTranDatabaseOvveride = true;
            RestoreSettings.TimeOut = 30;
            RestoreSettings.success = false;
            RestoreSettings.Exception = false;
            // A failing step shows a message box and waits, so the restore runs beside the test.
            Thread restore = new Thread(() =>
            {
                using (RestoreSQLDatabase form = new RestoreSQLDatabase())
                {
                    form.SQLDBRestore();
                }
            });
            restore.IsBackground = true;
            restore.Start();

            string shown = WaitForRestore(restore, TimeSpan.FromSeconds(60));
            Assert.True(shown == null, "The restore stopped on an error message: " + shown);
            Assert.True(RestoreSettings.success);
            Assert.False(RestoreSettings.Exception);
            SqlConnection.ClearAllPools();
            OpenProgramConnections();
            DataTable added = SQLFunctions.GetDataTable("Select * from AppSettings where ParamName = 'AfterBackup'", CommonShared.ConnectionType.User);
            Assert.Equal(0, added.Rows.Count);
            Assert.Equal(strings, Convert.ToInt32(SQLFunctions.ExecuteScalar("Select count(*) from String", CommonShared.ConnectionType.Master)));
        }

        /// <summary>
        /// Waits until the restore ends; returns null then, or the text of the message box that the form shows
        /// instead (the box is closed so that the restore can end), or a note when it runs past <paramref name="limit"/>.
        /// </summary>
        private static string WaitForRestore(Thread restore, TimeSpan limit)
        {
            DateTime until = DateTime.UtcNow + limit;
            while (!restore.Join(100))
            {
                Form box = MessageBoxShown();
                if (box != null)
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string message = text != null ? Convert.ToString(text.GetValue(box)) : box.Text;
                    box.BeginInvoke(new Action(box.Close));
                    restore.Join(TimeSpan.FromSeconds(10));
                    return message;
                }
                if (DateTime.UtcNow > until)
                {
                    return "(none shown, but the restore had not ended after " + limit.TotalSeconds + " s)";
                }
            }
            return null;
        }

        /// <summary>
        /// The message box that is open, or null (Mono lists its message boxes among the open forms).
        /// </summary>
        private static Form MessageBoxShown()
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name.Contains("MessageBox") && form.IsHandleCreated)
                    {
                        return form;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The list changed while it was read: it is read again on the next round.
            }
            return null;
        }

        /// <summary>
        /// Opens the program's connections to the stand-in as its start does.
        /// </summary>
        private void OpenProgramConnections()
        {
            CommonShared.ConnectionString = _server.ReferenceConnectionString;
            CommonShared.UserConnectionString = _server.UserConnectionString;
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            SQLFunctions.OpenConnection();
        }
    }
}
