/*
 * Wraps one commercial-option row held by a data-layer object, exposing its ID, Details and
 * Sequence columns as typed properties. Save and Delete run inside a transaction begun on the user
 * connection, which commits on success and rolls back and rethrows on any exception. The form mode
 * given to the constructor chooses the Save path, and a mode other than Add or Modify commits
 * without saving.
 */
using System;
using DL.CPQ;
using Shared;
using BL.Common;
using System.Data.SqlClient;

namespace BL.CPQ
{
    public class CommercialOptionManagerBL : BaseBL
    {
        public CommonShared.FormMode FormMode;

        public CommercialOptionManagerBL(CommonShared.FormMode formMode, int ID, string TableName)
        {
            BaseDL = new CommercialOptionManagerDL(formMode, ID, TableName);
            FormMode = formMode;
        }

        public int ID
        {
            // Convert.ToInt32 throws InvalidCastException if the column holds DBNull, whereas
            // Convert.ToString in Details returns an empty string for it.
            get { return Convert.ToInt32(BaseDL["ID"]); }
            set { BaseDL["ID"] = value; }
        }

        public string Details
        {
            get { return Convert.ToString(BaseDL["Details"]); }
            set { BaseDL["Details"] = value; }
        }

        public int Sequence
        {
            get { return Convert.ToInt32(BaseDL["Sequence"]); }
            set { BaseDL["Sequence"] = value; }
        }

        public override void Delete()
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
                BaseDL.DeleteRow();
                BaseDL.SaveData();
                SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                throw;
            }
        }

        public override void Save()
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            if (FormMode == CommonShared.FormMode.Add)
            {
                // In Add mode the new row is taken to be the last one held, so with three rows
                // CurrentRow becomes 2; the where clause is then pointed at the largest ID in the
                // primary table before saving.
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
                
                BaseDL.WhereClause = "ID = (select max(ID) from " + BaseDL.PrimaryTable + ")";
                BaseDL.SaveData();
            }
            else if (FormMode == CommonShared.FormMode.Modify)
            {
                BaseDL.SaveData();
            }

            SqlTransaction.Commit();
            }
            catch
            {
                SqlTransaction.Rollback();
                throw;
            }
        }
    }
}
