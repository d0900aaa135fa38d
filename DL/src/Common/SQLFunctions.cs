/*
 * Runs SQL text over two shared static connections: the application connection for the Master
 * connection type and the user connection for every other type. Unparameterised calls go through
 * static command objects that each call rewrites. OpenConnection or OpenConnectionDbBakup must run
 * first to open the connections and bind those commands, and OpenConnection may try to start the
 * local database service and retry when opening fails. Optional caches keyed by group name and
 * exact query text keep DataTables and scalar values until a group fills or ClearCache runs.
 * Transaction overloads run on the transaction's own connection, and parameterised overloads build
 * a new command for each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Shared;
using System.ServiceProcess;
using System.Security.Principal;
using System.Collections.Generic;

namespace DL.Common
{
    /// <summary>
    /// Contains useful SQL functions
    /// </summary>
    public static class SQLFunctions
    {
        #region fields
        /// <summary>
        /// Taken from CommonShared when the type initialises and refreshed by both open methods;
        /// the query methods read these fields, not CommonShared.
        /// </summary>
        public static SqlConnection connection = CommonShared.AppConnection;
        public static SqlConnection Userconnection = CommonShared.UserConnection;
        public static SqlConnection DBAconnection = CommonShared.DBAConnection;
        /// <summary>
        /// Shared by every unparameterised Master call, each of which overwrites CommandText. Once
        /// a Master GetDataTable has set CommandTimeout to 100 seconds, it stays at that value.
        /// </summary>
        static SqlCommand command = new SqlCommand();
        /// <summary>
        /// Shared by unparameterised calls on the user connection; its CommandTimeout is never set
        /// here.
        /// </summary>
        static SqlCommand usercommand = new SqlCommand();
        static SqlCommand DBAcommand = new SqlCommand();
        /// <summary>
        /// StartSQLService matches a service on this name or on a display name built from Instance.
        /// </summary>
        private const string SQLService = "MSSQL$TORTAZA12EXPSP1";
        private static string Instance = "TORTAZA12EXPSP1";
        /// <summary>
        /// Written only by StartSQLService and read by OpenConnection; only the value
        /// SQL_Status_Updated triggers a retry.
        /// </summary>
        private static string ConnectionStatus = "";
        /// <summary>
        /// Maps a group name, then the exact query text, to the cached result; the connection type
        /// is not part of the key.
        /// </summary>
        private static Dictionary<string, Dictionary<string, DataTable>> _cachedDateTableGroups = new Dictionary<string, Dictionary<string, DataTable>>();
        private static Dictionary<string, Dictionary<string, object>> _cachedExecuteScalarObjectGroups = new Dictionary<string, Dictionary<string, object>>();
        #endregion

        #region methods
        /// <summary>
        /// Open the SQL connection
        /// </summary>
        public static void OpenConnection()
        {
            try
            {
                // Refreshes the static fields from CommonShared, then opens the application and
                // user connections and binds the two shared commands to them. The DBA connection
                // is copied but not opened.
                connection = CommonShared.AppConnection;
                Userconnection = CommonShared.UserConnection;
                DBAconnection = CommonShared.DBAConnection;

                connection.Open();
                command.Connection = connection;
                Userconnection.Open();
                usercommand.Connection = Userconnection;
            }
            catch (Exception)
            {
                // On any failure, tries to start or resume the database service. OpenConnection
                // recurses only if that reported SQL_Status_Updated; otherwise the original
                // exception is rethrown unchanged.
                StartSQLService();
                if (ConnectionStatus == "SQL_Status_Updated")
                {
                    OpenConnection();
                }
                else
                {
                    throw;
                }
            }
        }

        public static void OpenConnectionDbBakup()
        {
            // Errors are caught and dropped, so a failed open shows up only when a later query
            // runs on the unopened connection.
            try
            {
                // Builds new connection objects from the connection strings and stores them in
                // CommonShared too, so later OpenConnection calls use these objects.
                CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
                CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
                connection = CommonShared.AppConnection;
                Userconnection = CommonShared.UserConnection;
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                command.Connection = connection;
                if (Userconnection.State == ConnectionState.Closed)
                {
                    Userconnection.Open();
                }
                usercommand.Connection = Userconnection;
                
            }
            catch (Exception)
            {
              

            }

        }

        /// <summary>
        /// Close the SQL connection
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                // Only the application connection is closed; the user connection stays open.
                if (connection.State != System.Data.ConnectionState.Closed)
                {
                    connection.Dispose();
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // The rethrown exception carries only the message of the original.
                throw new Exception(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Gets datatable from the specified Sql query
        /// </summary>
        public static DataTable GetDataTable(string Query, CommonShared.ConnectionType connectionType = CommonShared.ConnectionType.Master)
        {
            DataTable dt = new DataTable();
            // Any connection type other than Master runs on the user command.
            if (connectionType == CommonShared.ConnectionType.Master)
            {
                // CommandTimeout is in seconds, and the value 100 applies to this and every later
                // use of the shared Master command.
                command.CommandTimeout = 100;
                command.CommandText = Query;
                dt.Load(command.ExecuteReader());
            }
            else
            {
                usercommand.CommandText = Query;
                dt.Load(usercommand.ExecuteReader());
            }

            return dt;

        }

        public static DataTable GetDataTable(string Query, bool enableCaching, string CacheGroupName, int maxGroupInstances = 1000, CommonShared.ConnectionType connectionType = CommonShared.ConnectionType.Master)
        {
            // With caching off this is the plain overload, and CacheGroupName and
            // maxGroupInstances go unused.
            if (!enableCaching)
                return GetDataTable(Query, connectionType);
            else
            {
                if (_cachedDateTableGroups.ContainsKey(CacheGroupName))
                {
                    if (_cachedDateTableGroups[CacheGroupName].ContainsKey(Query))
                    {
                        // Every caller gets the same DataTable instance, so changes one caller
                        // makes to it are seen by later cache hits.
                        return _cachedDateTableGroups[CacheGroupName][Query];

                    }
                    else
                    {
                        // A full group is emptied whole, not trimmed. With maxGroupInstances 2 and
                        // queries A and B cached, query C clears the group and leaves only C.
                        if (_cachedDateTableGroups[CacheGroupName].Count >= maxGroupInstances)
                        {
                            _cachedDateTableGroups[CacheGroupName].Clear();
                        }
                        // If the query throws, nothing is added, so the next call goes to the
                        // database again.
                        DataTable dt = GetDataTable(Query, connectionType);
                        _cachedDateTableGroups[CacheGroupName].Add(Query, dt);
                        return dt;

                    }
                }
                else
                {
                    // The group is created before the query runs, so a failed first query still
                    // leaves an empty group.
                    _cachedDateTableGroups.Add(CacheGroupName, new Dictionary<string, DataTable>());
                    DataTable dt = GetDataTable(Query, connectionType);
                    _cachedDateTableGroups[CacheGroupName].Add(Query, dt);
                    return dt;
                }
            }

        }


        /// <summary>
        /// Caches scalar results per group unless debug mode is on, when every call goes to the
        /// database, as does every call with enableCaching off; queries always run on the Master connection.
        /// </summary>
        public static object ExecuteScalar(string Query, bool enableCaching, string CacheGroupName, int maxGroupInstances = 1000)
        {
            command.CommandText = Query;
            // Debug mode bypasses the cache for both reads and writes and leaves stored values
            // untouched.
            if (CommonShared.IsDebugMode || !enableCaching)
            {
                return SQLFunctions.ExecuteScalar(Query, CommonShared.ConnectionType.Master);
            }
            else
            {
                if (_cachedExecuteScalarObjectGroups.ContainsKey(CacheGroupName))
                {
                    if (_cachedExecuteScalarObjectGroups[CacheGroupName].ContainsKey(Query))
                    {
                        return _cachedExecuteScalarObjectGroups[CacheGroupName][Query];

                    }
                    else
                    {
                        if (_cachedExecuteScalarObjectGroups[CacheGroupName].Count >= maxGroupInstances)
                        {
                            _cachedExecuteScalarObjectGroups[CacheGroupName].Clear();
                        }
                        // A null result, returned when the query yields no rows, is cached and
                        // returned like any other value.
                        object dt = SQLFunctions.ExecuteScalar(Query, CommonShared.ConnectionType.Master);
                        _cachedExecuteScalarObjectGroups[CacheGroupName].Add(Query, dt);
                        return dt;

                    }
                }
                else
                {
                    _cachedExecuteScalarObjectGroups.Add(CacheGroupName, new Dictionary<string, object>());
                    object dt = SQLFunctions.ExecuteScalar(Query, CommonShared.ConnectionType.Master);
                    _cachedExecuteScalarObjectGroups[CacheGroupName].Add(Query, dt);
                    return dt;
                }
            }
        }

        /// <summary>
        /// Empties every group of both caches. Otherwise cached entries are dropped only when their
        /// group fills.
        /// </summary>
        public static void ClearCache()
        {
            _cachedDateTableGroups.Clear();
            _cachedExecuteScalarObjectGroups.Clear();
        }


        /// <summary>
        /// Executes the non query sql command that is passed in the textbox
        /// </summary>
        public static int ExecuteNonQuery(string Query, CommonShared.ConnectionType connectionType = CommonShared.ConnectionType.User)
        {
            // Defaults to the user connection, unlike GetDataTable and ExecuteScalar, which
            // default to Master. The command is rebound to the current static connection on every
            // call.
            try
            {
                if (connectionType == CommonShared.ConnectionType.Master)
                {
                    command.Connection = connection;
                    command.CommandText = Query;
                    return command.ExecuteNonQuery();
                }
                else
                {
                    usercommand.Connection = Userconnection;
                    usercommand.CommandText = Query;
                    return usercommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // After a failure, closes and disposes the shared connection of the requested
                // type if it is open; later calls need OpenConnection again.
                if (connectionType == CommonShared.ConnectionType.Master && command.Connection.State == ConnectionState.Open)
                {
                    command.Connection.Close();
                    command.Connection.Dispose();
                }
                else if (connectionType != CommonShared.ConnectionType.Master && usercommand.Connection.State == ConnectionState.Open)
                {
                    usercommand.Connection.Close();
                    usercommand.Connection.Dispose();
                }

                throw ex;
            }
        }

        /// <summary>
        ///  Executes the sql query in the specified transaction (used when condition based scenario is there for conversion)
        /// </summary>
        public static int ExecuteNonQuery(string Query, ref SqlTransaction tran)
        {
            // Runs on a new command enlisted in the caller's transaction. On failure the
            // transaction is rolled back and, if its connection is still open, the connection and
            // the transaction are closed and disposed, so the caller must not commit or roll it
            // back again.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = tran.Connection;
                cmd.Transaction = tran;
                cmd.CommandText = Query;
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                tran.Rollback();

                if (tran.Connection.State == ConnectionState.Open)
                {
                    tran.Connection.Close();
                    tran.Connection.Dispose();
                    tran.Dispose();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Executes the SqlCommand that is passed as a parameter
        /// </summary>
        public static DataTable ExecuteSPAndGetDataTable(SqlCommand commandPara)
        {
            try
            {
                // The caller's command is rebound to the application connection and forced to
                // StoredProcedure, so its CommandText must be a procedure name.
                commandPara.Connection = connection;
                DataTable dt = new DataTable();
                using (SqlDataAdapter adapt = new SqlDataAdapter())
                {
                    adapt.SelectCommand = commandPara;
                    adapt.SelectCommand.CommandType = CommandType.StoredProcedure;
                    DataSet dataSet = new DataSet();
                    // Fill opens the connection itself only if it is closed and then closes it
                    // again. The first result set lands in the table named result_name, which is
                    // the one returned.
                    adapt.Fill(dataSet, "result_name");

                    dt = dataSet.Tables["result_name"];
                    return dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the scalar of the sql command that is passed as parameter
        /// </summary>
        public static object ExecuteScalar(string Query, CommonShared.ConnectionType connectionType = CommonShared.ConnectionType.Master)
        {
            // Returns the first column of the first row, or null when there are no rows, using the
            // shared command with whatever timeout it currently has.
            if (connectionType == CommonShared.ConnectionType.Master)
            {
                command.CommandText = Query;
                return command.ExecuteScalar();
            }
            else
            {
                usercommand.CommandText = Query;
                return usercommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// Get the scalar of the sql query that is passed as parameter in the specified transaction
        /// </summary>
        public static object ExecuteScalar(string Query, ref SqlTransaction tran)
        {
            // On failure this does the same rollback and disposal as the transactional
            // ExecuteNonQuery.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = tran.Connection;
                cmd.Transaction = tran;
                cmd.CommandText = Query;
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                tran.Rollback();

                if (tran.Connection.State == ConnectionState.Open)
                {
                    tran.Connection.Close();
                    tran.Connection.Dispose();
                    tran.Dispose();
                }

                throw ex;
            }
        }

        /// <summary>
        /// Builds a command for a parameterised query on the connection that the connection type
        /// selects: Master runs on the application connection, every other type on the user one.
        /// </summary>
        private static SqlCommand GetParameterisedCommand(string Query, CommonShared.ConnectionType connectionType, SqlParameter[] parameters)
        {
            // Each call gets its own command, so it shares no CommandText with the static
            // commands. Only Master gets the 100-second timeout; the user connection keeps the
            // SqlCommand default.
            SqlCommand cmd = new SqlCommand(Query);
            if (connectionType == CommonShared.ConnectionType.Master)
            {
                cmd.Connection = connection;
                cmd.CommandTimeout = 100;
            }
            else
            {
                cmd.Connection = Userconnection;
            }
            // A null array is allowed. Parameters are added by reference, so each call needs its
            // own SqlParameter objects.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        /// <summary>
        /// Gets datatable from the specified Sql query, with its values passed as parameters
        /// </summary>
        public static DataTable GetDataTable(string Query, CommonShared.ConnectionType connectionType, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            // Disposing the command does not close the shared connection.
            using (SqlCommand cmd = GetParameterisedCommand(Query, connectionType, parameters))
            {
                dt.Load(cmd.ExecuteReader());
            }
            return dt;
        }

        /// <summary>
        /// Executes the non query sql command, with its values passed as parameters
        /// </summary>
        public static int ExecuteNonQuery(string Query, CommonShared.ConnectionType connectionType, params SqlParameter[] parameters)
        {
            // Unlike the unparameterised overload, a failure here leaves the shared connection
            // open.
            using (SqlCommand cmd = GetParameterisedCommand(Query, connectionType, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Gets the scalar of the sql query, with its values passed as parameters
        /// </summary>
        public static object ExecuteScalar(string Query, CommonShared.ConnectionType connectionType, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = GetParameterisedCommand(Query, connectionType, parameters))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Gets the scalar of the sql query in the specified transaction, with its values passed as parameters
        /// </summary>
        public static object ExecuteScalar(string Query, ref SqlTransaction tran, params SqlParameter[] parameters)
        {
            // Builds the command on the transaction's connection. Unlike the unparameterised
            // transactional overload, a failure here neither rolls back nor disposes anything,
            // leaving that to the caller.
            using (SqlCommand cmd = new SqlCommand(Query, tran.Connection, tran))
            {
                if (parameters != null)
                {
                    cmd.Parameters.AddRange(parameters);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Executes the SqlCommand type parameter which is passed to the function
        /// </summary>
        public static int ExecuteSP(SqlCommand commandPara)
        {
            // Keeps the caller's CommandType, unlike ExecuteSPAndGetDataTable, and overwrites the
            // command's connection with the application one.
            commandPara.Connection = connection;
            return commandPara.ExecuteNonQuery();
        }
        /// <summary>
        /// Sets ConnectionStatus to NotAdmin when the process lacks the Administrators role;
        /// otherwise it sets Admin. Admin is upgraded to SQL_Status_Updated only if a matching
        /// service was start-pending, stopped or paused. A service that is already running leaves
        /// Admin, so OpenConnection rethrows.
        /// </summary>
        private static void StartSQLService()
        {
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsPrincipal win = new WindowsPrincipal(identity);
                if (win.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    ConnectionStatus = "Admin";
                    foreach (ServiceController service in ServiceController.GetServices())
                    {
                        if ((service.ServiceName == SQLService) || (service.DisplayName == "SQL Server (" + Instance + ")"))
                        {
                            service.Refresh();
                            if (service.Status == ServiceControllerStatus.StartPending)
                            {
                                // new TimeSpan(0, 10, 10) is ten minutes and ten seconds.
                                // WaitForStatus throws a TimeoutException if the service is not
                                // running by then, and that exception escapes to OpenConnection's
                                // caller.
                                service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 10));
                                ConnectionStatus = "SQL_Status_Updated";
                            }
                            else if (service.Status == ServiceControllerStatus.Stopped)
                            {
                                service.Start();
                                service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 10, 10));
                                ConnectionStatus = "SQL_Status_Updated";
                                // Only this branch stops the scan; the other branches keep
                                // checking the remaining services.
                                break;
                            }
                            else if (service.Status == ServiceControllerStatus.Paused)
                            {
                                // Continue is requested, and the status is reported as updated
                                // without waiting for the Running state.
                                service.Continue();
                                ConnectionStatus = "SQL_Status_Updated";
                            }
                        }
                    }
                }
                else
                {
                    ConnectionStatus = "NotAdmin";
                }
            }
            #endregion
        }
    }
}
