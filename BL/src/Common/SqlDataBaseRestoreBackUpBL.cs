/*
 * Passes restore, database-name checks and backups to the data layer, and reopens the connection
 * after a restore has run. Exceptions from the data-layer backup are passed on to the caller.
 */
using System;
using System.Data.SqlClient;
using DL.Common;
using System.Windows.Forms;
using Shared;

namespace BL.Common
{
    public class SqlDataBaseRestoreBackUpBL
    {
        private SqlDataBaseRestoreBackUpDL restoreDL = new SqlDataBaseRestoreBackUpDL();
        public void Restore(string FileName)
        {
            restoreDL.Restore(FileName);
            // The connection is reopened only after Restore returns; if Restore throws, this line
            // is skipped.
            SQLFunctions.OpenConnectionDbBakup();
        }

        public Boolean CheckDBName(string FileName)
        {
            return restoreDL.CheckDBName(FileName);
        }

        public void backup(String fileName, string dbname)
            {
                try
                {
                    restoreDL.Backup(fileName, dbname);   
                }

                catch (Exception ex)
                {
                    throw ex;
                }
            }

        
    }
}
