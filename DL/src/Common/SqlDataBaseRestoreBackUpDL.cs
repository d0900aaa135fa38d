/*
 * Backs up, restores and checks database backup files by sending BACKUP and RESTORE statements
 * through SQLFunctions. File paths go into the SQL as escaped string literals, and the backup's
 * database name goes in as a bracketed identifier. Restore targets the database of the user
 * connection and tries to return it to multi-user mode if any step fails.
 */
using System;
using System.Data;
using Shared;
using DL.Common;

namespace DL.Common
{
    public class SqlDataBaseRestoreBackUpDL
    {
        public void Backup(string fileName, string dbname)
        {
            try
            {
                // backing up database 

                string commandText = "BACKUP DATABASE " + QuoteIdentifier(dbname) + " TO DISK='" + EscapeSqlLiteral(fileName) + "' WITH FORMAT,MEDIANAME='Z_SQLServerBackups',NAME='Full Backup of" + EscapeSqlLiteral(dbname) + "';";

                // WITH FORMAT writes a new media header, overwriting any backup sets already in
                // the file. A failure is only logged to a text file in the user's personal folder
                // and is not rethrown, and by then ExecuteNonQuery has already closed and disposed
                // the user connection.
                SQLFunctions.ExecuteNonQuery(commandText, CommonShared.ConnectionType.User);
            }
            catch (Exception ex)
            {
                System.IO.TextWriter tw = new System.IO.StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlneRen_LOG.txt", true);
                tw.WriteLine("DL:Line No:43******************** " + Convert.ToString(DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss:ms tt")) + " ********************");
                tw.WriteLine(ex.ToString());
                tw.WriteLine();
                tw.Close();
            }
        }

        public void Restore(string fileName)
        {
            // database name  
            string dbname = SQLFunctions.Userconnection.Database;

            try
            {
                string commandText = string.Empty;

                // SINGLE_USER WITH ROLLBACK IMMEDIATE disconnects other sessions and rolls back
                // their open transactions, so the restore can get exclusive use of the database.
                commandText = "ALTER DATABASE ["+ SQLFunctions.Userconnection.Database + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE ";
                SQLFunctions.ExecuteNonQuery(commandText, CommonShared.ConnectionType.User);


                // USE MASTER first moves this session off the target database, which cannot be
                // restored while in use, and WITH REPLACE overwrites the existing database.
                commandText = "USE MASTER RESTORE DATABASE [" + SQLFunctions.Userconnection.Database + "] FROM DISK='" + EscapeSqlLiteral(fileName) + "' WITH REPLACE";
                SQLFunctions.ExecuteNonQuery(commandText, CommonShared.ConnectionType.User);

                // Switches the session to a database named in the text rather than one taken from
                // the connection.
                commandText = "USE AlneRen";
                SQLFunctions.ExecuteNonQuery(commandText, CommonShared.ConnectionType.User);


                commandText = "ALTER DATABASE [" + SQLFunctions.Userconnection.Database + "] SET MULTI_USER";
                SQLFunctions.ExecuteNonQuery(commandText, CommonShared.ConnectionType.User);
            }
            catch (Exception ex)
            {
                try
                {
                    string commandText = string.Empty;

                    // Uses the name captured before the try and swallows its own error, so the
                    // exception rethrown is the original one.
                    commandText = "ALTER DATABASE [" + dbname + "] SET MULTI_USER";
                    SQLFunctions.ExecuteNonQuery(commandText, CommonShared.ConnectionType.User);
                }
                catch (Exception)
                {

                }
                throw ex;
            }
        }

        /// <summary>
        /// True only when the backup's first logical file is named AlneRen, compared
        /// case-insensitively; an empty file list gives false.
        /// </summary>
        public Boolean CheckDBName(String FileName)
        {
            try
            {
                // RESTORE FILELISTONLY returns one row per file in the backup, and only the first
                // row is checked.
                string commandText = "RESTORE FILELISTONLY FROM DISK ='" + EscapeSqlLiteral(FileName) + "'";
                DataTable csvDB = SQLFunctions.GetDataTable(commandText, CommonShared.ConnectionType.Master);
                if (csvDB != null && csvDB.Rows.Count > 0)
                {
                    if (csvDB.Rows[0]["LogicalName"].ToString().ToUpper() == "ALNEREN")
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles single quotes so that a path such as it's.bak stays one literal, it''s.bak;
            // null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string QuoteIdentifier(string value)
        {
            // Doubles closing brackets inside the name, so a]b becomes [a]]b], and null gives [].
            return "[" + (value ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
