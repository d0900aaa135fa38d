using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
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
    /// The restore utility (008_UtilityBak) on the SQL Server stand-in, with backups made by the program's DB Backup.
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
            RestoreSettings.TimeOut = 120;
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

            Assert.True(restore.Join(TimeSpan.FromMinutes(3)), "The restore stopped on an error message.");
            Assert.True(RestoreSettings.success);
            Assert.False(RestoreSettings.Exception);
            SqlConnection.ClearAllPools();
            OpenProgramConnections();
            DataTable added = SQLFunctions.GetDataTable("Select * from AppSettings where ParamName = 'AfterBackup'", CommonShared.ConnectionType.User);
            Assert.Equal(0, added.Rows.Count);
            Assert.Equal(strings, Convert.ToInt32(SQLFunctions.ExecuteScalar("Select count(*) from String", CommonShared.ConnectionType.Master)));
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
