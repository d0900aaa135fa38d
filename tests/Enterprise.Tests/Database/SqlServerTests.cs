/*
 * Checks SQLFunctions and the backup and restore class SqlDataBaseRestoreBackUpBL against the
 * local server from SqlServerFixture. As in the data layer tests, each test's constructor repoints
 * the static CommonShared connection strings and connections and opens them. The tests cover
 * opening both databases, typed reads, transactions rolled back through the ref-transaction
 * overloads, parameter binding, backing up and restoring the user database, and how a failing
 * statement surfaces.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using BL.Common;
using DL.Common;
using Shared;
using Xunit;

namespace Enterprise.Tests.Database
{
    /// <summary>
    /// The program's data access (SQLFunctions and the database backup / restore) on the SQL Server stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public class SqlServerTests
    {
        private readonly SqlServerFixture _server;

        public SqlServerTests(SqlServerFixture server)
        {
            _server = server;
            // Set again for each test, because another class in the collection may have replaced
            // the static connections.
            CommonShared.ConnectionString = server.ReferenceConnectionString;
            CommonShared.UserConnectionString = server.UserConnectionString;
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            SQLFunctions.OpenConnection();
        }

        [Fact]
        public void OpenConnection_OpensBothDatabasesAndReadsTypedRows()
        {
            // Each shared connection reports the catalog named in its connection string.
            Assert.Equal(SqlServerFixture.ReferenceDatabase, CommonShared.AppConnection.Database);
            Assert.Equal(SqlServerFixture.UserDatabase, CommonShared.UserConnection.Database);

            DataTable strings = SQLFunctions.GetDataTable("Select * from String", CommonShared.ConnectionType.Master);

            Assert.NotEqual(0, strings.Rows.Count);
            // The value must come back boxed as int, not as text.
            Assert.IsType<int>(strings.Rows[0]["StringID"]);
        }

        [Fact]
        public void Transaction_RollbackUndoesInsertUpdateAndDelete()
        {
            // This row is committed outside the transaction and is the state the rollback must
            // bring back.
            SQLFunctions.ExecuteNonQuery("INSERT INTO AppSettings (ParamName,ParamValue)VALUES( 'Kept','1');", CommonShared.ConnectionType.User);
            using (SqlConnection connection = new SqlConnection(CommonShared.UserConnectionString))
            {
                connection.Open();
                SqlTransaction tran = connection.BeginTransaction();
                SQLFunctions.ExecuteNonQuery("INSERT INTO AppSettings (ParamName,ParamValue)VALUES( 'Added','2');", ref tran);
                // The where clause uses lower-case kept and must still hit the Kept row, so the
                // comparison ignores case.
                Assert.Equal(1, SQLFunctions.ExecuteNonQuery("UPDATE AppSettings SET ParamValue='3' WHERE ParamName='kept'", ref tran));
                SQLFunctions.ExecuteNonQuery("DELETE FROM AppSettings WHERE ParamName='Kept'", ref tran);
                // Inside the transaction Kept has been deleted and Added inserted, so the count is
                // 1 (Added).
                Assert.Equal(1, Convert.ToInt32(SQLFunctions.ExecuteScalar("Select count(*) from AppSettings where ParamName in ('Kept','Added')", ref tran)));
                // The rollback must undo all three statements: Added gone, and Kept back with its
                // original value 1.
                tran.Rollback();
            }

            DataTable rows = SQLFunctions.GetDataTable("Select ParamName, ParamValue from AppSettings where ParamName in ('Kept','Added')", CommonShared.ConnectionType.User);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("1", rows.Rows[0]["ParamValue"]);
        }

        [Fact]
        public void ParameterisedCommand_StoresAndReadsTypedValues()
        {
            // The apostrophe in O'Neil travels as a parameter value, with no quoting in the SQL
            // text.
            SQLFunctions.ExecuteNonQuery("INSERT INTO RepresentativeInfo (RepresentativeID, RepresentativeName, IsActive) VALUES (@Id, @Name, @Active)", CommonShared.ConnectionType.User,
                                         new SqlParameter("@Id", 4711), new SqlParameter("@Name", "O'Neil"), new SqlParameter("@Active", true));

            // Looking up o'neil in lower case still finds the row, so the name comparison ignores
            // case.
            DataTable rows = SQLFunctions.GetDataTable("SELECT RepresentativeID, RepresentativeName, IsActive FROM RepresentativeInfo WHERE RepresentativeName = @Name", CommonShared.ConnectionType.User,
                                                       new SqlParameter("@Name", "o'neil"));

            // The direct casts fail unless the columns come back as int and bool.
            Assert.Equal(4711, (int)rows.Rows[0]["RepresentativeID"]);
            Assert.True((bool)rows.Rows[0]["IsActive"]);
        }

        [Fact]
        public void BackupAndRestore_BringBackTheBackedUpData()
        {
            // The path as the program builds it under Mono: a Unix folder, then a name joined with a backslash.
            string file = _server.DataFolder + @"\AlneRenDB_test.bak";
            SqlDataBaseRestoreBackUpBL restore = new SqlDataBaseRestoreBackUpBL();
            // This row is the marker to look for after the restore.
            SQLFunctions.ExecuteNonQuery("INSERT INTO AppSettings (ParamName,ParamValue)VALUES( 'BeforeBackup','1');", CommonShared.ConnectionType.User);
            restore.backup(file, SqlServerFixture.UserDatabase);
            // The marker is deleted after the backup, so only a restore that works can bring it
            // back.
            SQLFunctions.ExecuteNonQuery("Delete from AppSettings where ParamName='BeforeBackup'", CommonShared.ConnectionType.User);
            // A connection that stays open, which the restore ends, and one back in the pool, which the program takes again after it.
            SqlConnection kept = new SqlConnection(CommonShared.UserConnectionString);
            kept.Open();
            // A connection taken from the pool is reset to its database at its first command.
            new SqlCommand("Select 1", kept).ExecuteScalar();
            using (SqlConnection pooled = new SqlConnection(CommonShared.UserConnectionString))
            {
                pooled.Open();
            }

            // CheckDBName must accept the file that backup wrote before Restore is called.
            Assert.True(restore.CheckDBName(file));
            restore.Restore(file);

            // After the restore, the program's user connection is on the user database again.
            Assert.Equal(SqlServerFixture.UserDatabase, SQLFunctions.Userconnection.Database);
            // A count of 1 shows the marker row came back with the backed-up data.
            Assert.Equal(1, Convert.ToInt32(SQLFunctions.ExecuteScalar("Select count(*) from AppSettings where ParamName='BeforeBackup'", CommonShared.ConnectionType.User)));
            // The connection kept open across the restore is expected to fail on its next command.
            Assert.Throws<SqlException>(() => new SqlCommand("Select count(*) from AppSettings", kept).ExecuteScalar());
        }

        [Fact]
        public void FailingStatement_ComesBackAsSqlException()
        {
            SqlException error = Assert.Throws<SqlException>(() => SQLFunctions.GetDataTable("Select * from NoSuchTable", CommonShared.ConnectionType.Master));

            // GetDataTable lets the server error through as a SqlException carrying the server's
            // own error number for the missing table.
            Assert.Equal(208, error.Number);
        }
    }
}
