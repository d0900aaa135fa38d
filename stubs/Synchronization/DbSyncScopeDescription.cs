// Stand-in for Sync Framework's DbSyncScopeDescription and DbSyncTableDescription.
using System.Collections.Generic;

namespace Microsoft.Synchronization.Data
{
    /// <summary>
    /// Describes one table taking part in a synchronisation scope.
    /// </summary>
    public class DbSyncTableDescription
    {
        /// <summary>
        /// Describes the named table.
        /// </summary>
        public DbSyncTableDescription(string tableName)
        {
            GlobalName = tableName;
        }

        /// <summary>
        /// Name of the table.
        /// </summary>
        public string GlobalName { get; set; }
    }

    /// <summary>
    /// A named synchronisation scope and its tables.
    /// </summary>
    public class DbSyncScopeDescription
    {
        /// <summary>
        /// Starts an empty scope of the given name.
        /// </summary>
        public DbSyncScopeDescription(string scopeName)
        {
            ScopeName = scopeName;
            Tables = new List<DbSyncTableDescription>();
        }

        /// <summary>
        /// Name of the scope.
        /// </summary>
        public string ScopeName { get; set; }

        /// <summary>
        /// Tables of the scope.
        /// </summary>
        public List<DbSyncTableDescription> Tables { get; private set; }
    }
}
