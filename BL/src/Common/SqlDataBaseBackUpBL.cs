/*
 * Lists databases through the data layer and writes a full backup of a named database to a file by
 * building a BACKUP DATABASE statement. The statement runs on the master connection type; any
 * failure reopens the connection before the exception is thrown again. Two private helpers make
 * the database name and file path safe to embed in the SQL text.
 */
using System;
using System.Data.SqlClient;
using DL.Common;
using System.Data;
using Shared;

namespace BL.Common
{
    public class SqlDataBaseBackUpBL
    {
        private SqlDataBaseBackUpDL backupDL = new SqlDataBaseBackUpDL();

        #region getDatabase Name
        public DataTable GetDataBaseName()
        {
            return backupDL.GetDataBaseName();
        }
        #endregion
        public void backup(string fileName, string dbname)
        {
            try
            {
                DateTime date = System.DateTime.Now;
                var d1 = date.ToString("dd/MMM/yyyy_hhmm");

                String connstr = CommonShared.ConnectionString.ToString();
                SqlConnectionStringBuilder sq = new SqlConnectionStringBuilder(connstr);

                String connUserstr = CommonShared.UserConnectionString.ToString();
                SqlConnectionStringBuilder sqUser = new SqlConnectionStringBuilder(connUserstr);

                String servername = sq.DataSource;
                String login = sq.InitialCatalog;
                String password = sqUser.InitialCatalog;
                // The name is bracket-quoted and the path and backup name are quote-escaped, so a
                // database named a]b becomes [a]]b] and a path with O'Neil becomes O''Neil inside
                // the literal. WITH FORMAT writes a new media header on the target file.
                string backup = "BACKUP DATABASE " + QuoteName(dbname) + " TO DISK='" + EscapeLiteral(fileName) + "'" + " WITH FORMAT," + "MEDIANAME='Z_SQLServerBackups',NAME='Full Backup of " + EscapeLiteral(dbname) + "';";


                SQLFunctions.ExecuteNonQuery(backup, CommonShared.ConnectionType.Master);
            }

            catch (Exception ex)
            {
                // The connection is reopened before rethrowing so the application can keep using
                // the database after a failed backup.
                SQLFunctions.OpenConnectionDbBakup();
                throw ex;
            }
        }

        private static string QuoteName(string name)
        {
            // Closing brackets are doubled so the name cannot end the identifier early; null
            // becomes the empty name [].
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        private static string EscapeLiteral(string value)
        {
            // Single quotes are doubled for use inside a T-SQL string literal, and null becomes an
            // empty string.
            return (value ?? string.Empty).Replace("'", "''");
        }


    }
}
