/*
 * Opens fresh connections through OpenConnectionDbBakup, then returns the names of all databases
 * except the four system ones, read on the application connection.
 */
using System.Data;
using Shared;

namespace DL.Common
{
    public class SqlDataBaseBackUpDL
    {
        public DataTable GetDataBaseName()
        {
            DL.Common.SQLFunctions.OpenConnectionDbBakup();

            string query = "SELECT name FROM dbo.sysdatabases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb')";
            DataTable table = DL.Common.SQLFunctions.GetDataTable(query, CommonShared.ConnectionType.Master);
            return table;

        }
    }
}
