// Stand-in for Sync Framework's SQL Server provisioning, deprovisioning and provider classes.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data;

namespace Microsoft.Synchronization.Data.SqlServer
{
    /// <summary>
    /// What a provisioning creates.
    /// </summary>
    public enum SqlSyncScopeProvisioningType
    {
        Template,
        Scope
    }

    /// <summary>
    /// Builds table descriptions for a scope.
    /// </summary>
    public static class SqlSyncDescriptionBuilder
    {
        /// <summary>
        /// Describes the named table; the connection is not used.
        /// </summary>
        public static DbSyncTableDescription GetDescriptionForTable(string tableName, SqlConnection connection)
        {
            return new DbSyncTableDescription(tableName);
        }
    }

    /// <summary>
    /// Filter settings of one table of a scope being provisioned.
    /// </summary>
    public class SqlSyncTableProvisioning
    {
        /// <summary>
        /// Starts the settings of the named table.
        /// </summary>
        public SqlSyncTableProvisioning(string tableName)
        {
            TableName = tableName;
            FilterColumns = new List<string>();
        }

        /// <summary>
        /// Name of the table.
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// Columns that the filter clause uses.
        /// </summary>
        public List<string> FilterColumns { get; private set; }

        /// <summary>
        /// WHERE clause that picks the rows taking part.
        /// </summary>
        public string FilterClause { get; set; }

        /// <summary>
        /// Adds a column to the filter columns.
        /// </summary>
        public void AddFilterColumn(string columnName)
        {
            FilterColumns.Add(columnName);
        }
    }

    /// <summary>
    /// Provisions a scope in a database. The synchronisation engine is not available here:
    /// no scope exists, and Apply throws.
    /// </summary>
    public class SqlSyncScopeProvisioning
    {
        #region Variables
        private readonly Dictionary<string, SqlSyncTableProvisioning> tables = new Dictionary<string, SqlSyncTableProvisioning>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Constructors
        /// <summary>
        /// Provisions the scope's tables and scope in the database of connection.
        /// </summary>
        public SqlSyncScopeProvisioning(SqlConnection connection, DbSyncScopeDescription scopeDescription)
            : this(connection, scopeDescription, SqlSyncScopeProvisioningType.Scope)
        {
        }

        /// <summary>
        /// Provisions the scope in the database of connection, as provisioningType says.
        /// </summary>
        public SqlSyncScopeProvisioning(SqlConnection connection, DbSyncScopeDescription scopeDescription, SqlSyncScopeProvisioningType provisioningType)
        {
            Connection = connection;
            ScopeDescription = scopeDescription;
            ProvisioningType = provisioningType;
            foreach (DbSyncTableDescription table in scopeDescription.Tables)
            {
                tables[table.GlobalName] = new SqlSyncTableProvisioning(table.GlobalName);
            }
        }
        #endregion

        #region Properties
        public SqlConnection Connection { get; private set; }

        public DbSyncScopeDescription ScopeDescription { get; private set; }

        public SqlSyncScopeProvisioningType ProvisioningType { get; private set; }

        /// <summary>
        /// Filter settings of the scope's tables, by table name.
        /// </summary>
        public IDictionary<string, SqlSyncTableProvisioning> Tables
        {
            get { return tables; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// No scope is ever provisioned here: always false.
        /// </summary>
        public bool ScopeExists(string scopeName)
        {
            return false;
        }

        /// <summary>
        /// Always throws NotSupportedException: there is no synchronisation engine.
        /// </summary>
        public void Apply()
        {
            throw new NotSupportedException("Database synchronisation is not available.");
        }
        #endregion
    }

    /// <summary>
    /// Removes a scope from a database. The synchronisation engine is not available here, so
    /// DeprovisionScope throws.
    /// </summary>
    public class SqlSyncScopeDeprovisioning
    {
        /// <summary>
        /// Works on the database of connection.
        /// </summary>
        public SqlSyncScopeDeprovisioning(SqlConnection connection)
        {
            Connection = connection;
        }

        public SqlConnection Connection { get; private set; }

        /// <summary>
        /// Always throws NotSupportedException: there is no synchronisation engine.
        /// </summary>
        public void DeprovisionScope(string scopeName)
        {
            throw new NotSupportedException("Database synchronisation is not available.");
        }
    }

    /// <summary>
    /// One side of a synchronisation: a scope in the database of a connection.
    /// </summary>
    public class SqlSyncProvider
    {
        /// <summary>
        /// The named scope in the database of connection.
        /// </summary>
        public SqlSyncProvider(string scopeName, SqlConnection connection)
        {
            ScopeName = scopeName;
            Connection = connection;
        }

        public string ScopeName { get; private set; }

        public SqlConnection Connection { get; private set; }
    }
}
