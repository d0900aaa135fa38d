/*
 * Exposes one representative record as typed properties over a data layer object. The constructor
 * stores a RepresentativeDL in the inherited BaseDL, and each Representative property reads or
 * writes the same-named column through BaseDL's string indexer, while CustomerName lives only in
 * this object. Delete and Save each begin a transaction on UserSqlConnection, write through
 * BaseDL, then commit, or roll back and rethrow on an exception.
 */
using BL.Common;
using DL.CPQ;
using Shared;
using System;

namespace BL.CPQ
{
    public class RepresentativeBL : BaseBL
    {
        public CommonShared.FormMode FormMode;
        private string customerName;

        /// <summary>
        /// formMode and RepID both go to RepresentativeDL, and formMode is kept in FormMode so Save
        /// can choose between its Add and Edit paths.
        /// </summary>
        public RepresentativeBL(CommonShared.FormMode formMode,int RepID)
        {
            BaseDL = new DL.CPQ.RepresentativeDL(formMode, RepID);
            FormMode = formMode;
        }

		public string CustomerName
		{
			get
			{
				return customerName;
			}

			set
			{
				customerName = value;
			}
		}

		public string RepresentativeName
        {
            get
            {
                // Convert.ToString yields an empty string for a null or DBNull column value, so
                // these getters do not return null.
                return Convert.ToString(BaseDL["RepresentativeName"]);
            }
            set
            {
                BaseDL["RepresentativeName"] = value;
            }
        }

        public string RepresentativePhone
        {
            get
            {
                return Convert.ToString(BaseDL["RepresentativePhone"]);
            }
            set
            {
                BaseDL["RepresentativePhone"] = value;
            }
        }

        public string RepresentativeEmail
        {
            get
            {
                return Convert.ToString(BaseDL["RepresentativeEmail"]);
            }
            set
            {
                BaseDL["RepresentativeEmail"] = value;
            }
        }

        public string RepresentativeAddress
        {
            get
            {
				return Convert.ToString(BaseDL["RepresentativeAddress"]);
            }
            set
            {
                BaseDL["RepresentativeAddress"] = value;
            }
        }

        public string RepresentativeID
        {
            get
            {
                return Convert.ToString(BaseDL["RepresentativeID"]);
            }
            set
            {
                BaseDL["RepresentativeID"] = value;
            }
        }

		public bool IsActive
		{
			get
			{
				// A DBNull column reads as true, so a row whose IsActive was never filled counts
				// as active.
				return  BaseDL["IsActive"] != System.DBNull.Value ? Convert.ToBoolean(BaseDL["IsActive"]) : true;
			}
			set
			{
				BaseDL["IsActive"] = value ;
			}
		}
		/// <summary>
		/// Marks the row deleted and writes it inside one transaction. An exception before Commit
		/// rolls the transaction back.
		/// </summary>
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
                // The bare throw rethrows the original exception with its stack trace after
                // rollback, so callers still see the failure.
                throw;
            }
        }

        public override void Save()
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            // Only Add and Edit write; in any other mode the transaction is committed with nothing
            // saved.
            if (FormMode == CommonShared.FormMode.Add)
            {
                // Points CurrentRow at the last row, the one appended for a new record: with 3
                // rows, CurrentRow becomes 2.
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
				// The filter names the row with the largest RepresentativeID in PrimaryTable,
				// which is the newly inserted row when IDs only increase.
				BaseDL.WhereClause = "RepresentativeID = (select max(RepresentativeID) from " + BaseDL.PrimaryTable + ")";
				BaseDL.SaveData();
            }
            else if (FormMode == CommonShared.FormMode.Edit)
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
