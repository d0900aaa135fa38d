/*
 * Exercises the representative table layer and the project and line item locks of CommonDL against
 * the user database of the local server that SqlServerFixture starts. xUnit builds a new class
 * instance per test, and its constructor repoints the static CommonShared connection settings and
 * opens them, so seeding and direct reads go through SQLFunctions on those shared connections.
 * Every save follows one order: set fields, open a separate connection, begin a transaction,
 * assign it to the layer object, call SaveData, then commit. Read-back always uses a new
 * RepresentativeDL in Edit mode, so assertions see the row as loaded again by key rather than the
 * object that saved it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DL.Common;
using DL.CPQ;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.DL
{
    /// <summary>
    /// The generic table layer (BaseDL through RepresentativeDL) and the project and line item
    /// locks of CommonDL, on the seeded user database of the stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public class DataLayerTests
    {
        /// <summary>
        /// Kept so the helper can open extra connections with the same user database string.
        /// </summary>
        private readonly SqlServerFixture _server;

        /// <summary>
        /// Points the program's connections at the stand-in and opens them, as the splash screen does.
        /// </summary>
        public DataLayerTests(SqlServerFixture server)
        {
            _server = server;
            // These static settings are shared by every class in the collection, so each test sets
            // them again instead of relying on what an earlier test left there.
            CommonShared.ConnectionString = server.ReferenceConnectionString;
            CommonShared.UserConnectionString = server.UserConnectionString;
            // New SqlConnection objects replace any left by an earlier test before
            // SQLFunctions.OpenConnection is called on them.
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            SQLFunctions.OpenConnection();
        }

        /// <summary>
        /// A connection of its own for a save transaction, as the BL opens one per save.
        /// </summary>
        private SqlConnection OpenUserConnection()
        {
            // A separate connection keeps the save's transaction apart from the shared static
            // connections used for seeding and reading.
            SqlConnection connection = new SqlConnection(_server.UserConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Saves a new representative in its own transaction, as RepresentativeBL does, and
        /// returns the key that BaseDL numbered.
        /// </summary>
        private int SaveNewRepresentative(string name, string phone, string email)
        {
            // New mode with key 0: SaveData numbers the key, and it is read from LastKeyGenerated
            // afterwards.
            RepresentativeDL representative = new RepresentativeDL(CommonShared.FormMode.New, 0);
            // The where clause names the row with the highest RepresentativeID, which is the row a
            // new save creates under the max-plus-one numbering the first test asserts.
            representative.WhereClause = "RepresentativeID = (select max(RepresentativeID) from RepresentativeInfo)";
            representative["RepresentativeName"] = name;
            representative["RepresentativePhone"] = phone;
            representative["RepresentativeEmail"] = email;
            representative["RepresentativeAddress"] = "Main Street 1";
            representative["IsActive"] = true;
            // The commit has to come before the using block ends, because closing a connection
            // with an open transaction rolls that transaction back.
            using (SqlConnection connection = OpenUserConnection())
            {
                // The transaction is assigned before SaveData so that the save's statements run
                // inside it.
                representative.SqlTransaction = connection.BeginTransaction();
                representative.SaveData();
                representative.SqlTransaction.Commit();
            }
            // Read only after the commit, so callers get the key of a row that was kept.
            return representative.LastKeyGenerated;
        }

        [Fact]
        public void SaveData_NumbersTheNewKeyAndTheRowReadsBack()
        {
            object before = SQLFunctions.ExecuteScalar("SELECT MAX(RepresentativeID) FROM RepresentativeInfo", CommonShared.ConnectionType.OfflineGlobalDB);
            // Worked example: if the highest key is 41, the save must yield 42; on an empty table
            // MAX returns NULL, which arrives here as null or DBNull, and the expected key is 1.
            int expected = (before == null || before == DBNull.Value) ? 1 : Convert.ToInt32(before) + 1;

            int id = SaveNewRepresentative("Ada Rep", "555-0100", "ada@example.com");

            Assert.Equal(expected, id);
            // A new object in Edit mode loads the row by key; RowCount 1 shows that exactly one
            // row carries the new key.
            RepresentativeDL saved = new RepresentativeDL(CommonShared.FormMode.Edit, id);
            Assert.Equal(1, saved.RowCount);
            Assert.Equal("Ada Rep", Convert.ToString(saved["RepresentativeName"]));
            Assert.Equal("555-0100", Convert.ToString(saved["RepresentativePhone"]));
            Assert.True(Convert.ToBoolean(saved["IsActive"]));
        }

        [Fact]
        public void SaveData_UpdatesOnlyTheChangedFields()
        {
            int id = SaveNewRepresentative("Bo Rep", "555-0200", "bo@example.com");
            RepresentativeDL representative = new RepresentativeDL(CommonShared.FormMode.Edit, id);

            // Another user changes the e-mail after this copy was read; saving the phone must not
            // write the stale e-mail back.
            SQLFunctions.ExecuteNonQuery("UPDATE RepresentativeInfo SET RepresentativeEmail = @Email WHERE RepresentativeID = @Id", CommonShared.ConnectionType.OfflineGlobalDB,
                                         new SqlParameter("@Email", "bo.new@example.com"), new SqlParameter("@Id", id));
            // Only the phone changes on this copy; its name and e-mail are still the values read
            // before the other update.
            representative["RepresentativePhone"] = "555-0299";
            using (SqlConnection connection = OpenUserConnection())
            {
                representative.SqlTransaction = connection.BeginTransaction();
                representative.SaveData();
                representative.SqlTransaction.Commit();
            }

            RepresentativeDL saved = new RepresentativeDL(CommonShared.FormMode.Edit, id);
            Assert.Equal("555-0299", Convert.ToString(saved["RepresentativePhone"]));
            // The newer e-mail surviving shows that the save wrote only the changed phone column
            // and not the whole row as it was read.
            Assert.Equal("bo.new@example.com", Convert.ToString(saved["RepresentativeEmail"]));
            Assert.Equal("Bo Rep", Convert.ToString(saved["RepresentativeName"]));
        }

        [Fact]
        public void SaveData_ANewRowChangedAndSavedAgainIsUpdated()
        {
            // Built by hand rather than with SaveNewRepresentative because the second save has to
            // run inside the same open transaction.
            RepresentativeDL representative = new RepresentativeDL(CommonShared.FormMode.New, 0);
            representative.WhereClause = "RepresentativeID = (select max(RepresentativeID) from RepresentativeInfo)";
            representative["RepresentativeName"] = "Di Rep";
            representative["IsActive"] = true;
            using (SqlConnection connection = OpenUserConnection())
            {
                representative.SqlTransaction = connection.BeginTransaction();
                representative.SaveData();
                representative["RepresentativePhone"] = "555-0400";
                // This second SaveData after the insert is expected to update the row that now
                // exists instead of inserting it again; the read-back by LastKeyGenerated checks
                // that the phone landed on that row.
                representative.SaveData();
                representative.SqlTransaction.Commit();
            }

            RepresentativeDL saved = new RepresentativeDL(CommonShared.FormMode.Edit, representative.LastKeyGenerated);
            Assert.Equal("555-0400", Convert.ToString(saved["RepresentativePhone"]));
        }

        [Fact]
        public void SaveData_AFieldClearedIsSavedEmpty()
        {
            int id = SaveNewRepresentative("Ed Rep", "555-0500", "ed@example.com");
            RepresentativeDL representative = new RepresentativeDL(CommonShared.FormMode.Edit, id);

            // The column is cleared with DBNull.Value, and the read-back expects DBNull.Value
            // rather than an empty string.
            representative["RepresentativeEmail"] = DBNull.Value;
            using (SqlConnection connection = OpenUserConnection())
            {
                representative.SqlTransaction = connection.BeginTransaction();
                representative.SaveData();
                representative.SqlTransaction.Commit();
            }

            Assert.Equal(DBNull.Value, new RepresentativeDL(CommonShared.FormMode.Edit, id)["RepresentativeEmail"]);
        }

        [Fact]
        public void SaveData_DeletesARemovedRow()
        {
            int id = SaveNewRepresentative("Cy Rep", "555-0300", "cy@example.com");
            RepresentativeDL representative = new RepresentativeDL(CommonShared.FormMode.Edit, id);

            // The removal reaches the database through the SaveData that follows; RowCount 0 on a
            // fresh read shows the row is gone.
            representative.DeleteRow();
            using (SqlConnection connection = OpenUserConnection())
            {
                representative.SqlTransaction = connection.BeginTransaction();
                representative.SaveData();
                representative.SqlTransaction.Commit();
            }

            Assert.Equal(0, new RepresentativeDL(CommonShared.FormMode.Edit, id).RowCount);
        }

        [Fact]
        public void FailingStatement_RollsBackTheWholeTransaction()
        {
            // The insert is made inside a transaction that is never committed.
            RepresentativeDL representative = new RepresentativeDL(CommonShared.FormMode.New, 0);
            representative.WhereClause = "RepresentativeID = (select max(RepresentativeID) from RepresentativeInfo)";
            representative["RepresentativeName"] = "Rolled Back Rep";
            representative["IsActive"] = true;
            using (SqlConnection connection = OpenUserConnection())
            {
                SqlTransaction transaction = connection.BeginTransaction();
                representative.SqlTransaction = transaction;
                // The insert from SaveData is still pending here; the count below checks that it
                // is undone together with the failing statement.
                representative.SaveData();

                // The next statement of the same save fails; SQLFunctions rolls back and rethrows.
                Assert.ThrowsAny<Exception>(() => SQLFunctions.ExecuteNonQuery("UPDATE NoSuchTable SET NoSuchColumn = 1", ref transaction));
            }

            // A count of 0 for this name shows the earlier insert did not survive; no other test
            // uses this name, so their rows cannot affect the count.
            object count = SQLFunctions.ExecuteScalar("SELECT COUNT(1) FROM RepresentativeInfo WHERE RepresentativeName = @Name", CommonShared.ConnectionType.OfflineGlobalDB,
                                                      new SqlParameter("@Name", "Rolled Back Rep"));
            Assert.Equal(0, Convert.ToInt32(count));
        }

        [Fact]
        public void ProjectLock_IsTakenReadAndReleased()
        {
            // A new GUID keeps this project apart from every other row; the fixed ProjectID 90001
            // cannot clash with an earlier run because each fixture loads a fresh data folder.
            string projectGuid = Guid.NewGuid().ToString();
            SQLFunctions.ExecuteNonQuery("INSERT INTO Project (ProjectID, UserID, ProjectGUID, ProjectRevNo, ProjectName) VALUES (@Id, 1, @Guid, 0, 'Lock test')", CommonShared.ConnectionType.OfflineGlobalDB,
                                         new SqlParameter("@Id", 90001), new SqlParameter("@Guid", projectGuid));

            // User 7 takes the lock; the read-back expects the flag to be set, the holder to be 7
            // and an open date to be filled in.
            CommonDL.UpdateProjectLock(projectGuid, 7, true, 0);
            DataTable locked = CommonDL.GetProjLockedStatus(projectGuid, 0);
            // ProjectLocked is compared as text, because Convert.ToString of a bool gives True or
            // False.
            Assert.Equal("True", Convert.ToString(locked.Rows[0]["ProjectLocked"]));
            Assert.Equal(7, Convert.ToInt32(locked.Rows[0]["ProjectLockedBy"]));
            Assert.NotEqual(string.Empty, Convert.ToString(locked.Rows[0]["LastProjectOpenDate"]));

            // Another user's locks are left alone; the user's own are freed.
            CommonDL.ReleaseProjectLock(8);
            Assert.Equal(7, Convert.ToInt32(CommonDL.GetProjLockedStatus(projectGuid, 0).Rows[0]["ProjectLockedBy"]));
            // Releasing with the holder's own id clears the flag and resets the holder to 0.
            CommonDL.ReleaseProjectLock(7);
            DataTable released = CommonDL.GetProjLockedStatus(projectGuid, 0);
            Assert.Equal("False", Convert.ToString(released.Rows[0]["ProjectLocked"]));
            Assert.Equal(0, Convert.ToInt32(released.Rows[0]["ProjectLockedBy"]));
        }

        [Fact]
        public void ReleaseLocks_FreesTheLineItemsOfTheUser()
        {
            string projectGuid = Guid.NewGuid().ToString();
            string lineItemGuid = Guid.NewGuid().ToString();
            // The line item row is seeded already locked by user 7, so only the lock calls under
            // test change it.
            SQLFunctions.ExecuteNonQuery("INSERT INTO LineItem (ProjectID, UserID, ProjectGUID, ProjectRevNo, LineItemID, LineItemGUID, RevNo, Tag, LILocked, LILockedBy, LastLIOpenDate)" +
                                         " VALUES (90002, 1, @ProjectGuid, 0, 1, @LineItemGuid, 0, 'TV-1', @Locked, 7, GETDATE())", CommonShared.ConnectionType.OfflineGlobalDB,
                                         new SqlParameter("@ProjectGuid", projectGuid), new SqlParameter("@LineItemGuid", lineItemGuid), new SqlParameter("@Locked", true));

            // The logged-in user is 8, not the holder, and IsLineItemLocked is expected to report
            // the item as locked while user 7 holds it.
            CommonShared.LoginUserId = 8;
            Assert.True(CommonDL.IsLineItemLocked(lineItemGuid));
            Assert.True(Convert.ToBoolean(CommonDL.GetLineItemLockedStatus(lineItemGuid, 0, 0).Rows[0]["LILocked"]));

            // ReleaseLocks(7) is expected to free line items as well as projects: the flag goes
            // false and the holder goes back to 0.
            CommonDL.ReleaseLocks(7);

            DataTable status = CommonDL.GetLineItemLockedStatus(lineItemGuid, 0, 0);
            Assert.False(Convert.ToBoolean(status.Rows[0]["LILocked"]));
            Assert.Equal(0, Convert.ToInt32(status.Rows[0]["LILockedBy"]));
            Assert.False(CommonDL.IsLineItemLocked(lineItemGuid));
        }
    }
}
