/*
 * Maps one end-user row from a data-layer object onto typed properties for name, contact, address,
 * country and tax columns. Save and Delete begin a transaction on the user connection, commit on
 * success, and roll back and rethrow on any exception. The constructor's form mode drives Save:
 * Add saves the last buffered row with the where clause set to the largest EndUserId, Modify saves
 * without changing the clause, and other modes only commit.
 */
using System;
using DL.CPQ;
using Shared;
using BL.Common;
using System.Data.SqlClient;
namespace BL.CPQ
{
    public class EndUserBL:BaseBL
    {
        public CommonShared.FormMode FormMode;

        public EndUserBL(CommonShared.FormMode formMode, int EnduserID)
        {
            BaseDL = new EndUserDL(formMode, EnduserID);
            FormMode = formMode;
        }

        /// <summary>
        /// The ID is read and written as a string even though the constructor takes an integer;
        /// Convert.ToString turns a numeric 7 into "7", and an empty string if the column holds
        /// DBNull.
        /// </summary>
        public string EndUserID
        {
            get { return Convert.ToString(BaseDL["EndUserId"]); }
            set { BaseDL["EndUserId"] = value; }
        }

        public string EndUserName
        {
            get { return Convert.ToString(BaseDL["EndUserName"]); }
            set { BaseDL["EndUserName"] = value; }
        }

        public string EndUserEmail
        {
            get { return Convert.ToString(BaseDL["EndUserEmail"]); }
            set { BaseDL["EndUserEmail"] = value; }
        }

        public string EndUserPhone
        {
            get { return Convert.ToString(BaseDL["EndUserPhone"]); }
            set { BaseDL["EndUserPhone"] = value; }
        }

        /// <summary>
        /// Country is the only integer property besides the key, and a DBNull value makes
        /// Convert.ToInt32 throw on read.
        /// </summary>
        public int  Country
        {
            get { return Convert.ToInt32(BaseDL["Country"]); }
            set { BaseDL["Country"] = value; }
        }

        public string  VATNo
        {
            get { return Convert.ToString(BaseDL["VATNo"]); }
            set { BaseDL["VATNo"] = value; }
        }

        public string  EndUserAddress
        {
            get { return Convert.ToString(BaseDL["EndUserAddress"]); }
            set { BaseDL["EndUserAddress"] = value; }
        }

        public string  City
        {
            get { return Convert.ToString(BaseDL["City"]); }
            set { BaseDL["City"] = value; }
        }

        public string  Pincode
        {
            get { return Convert.ToString(BaseDL["Pincode"]); }
            set { BaseDL["Pincode"] = value; }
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

        public bool isActiveEndUser
        {
            // DBNull reads as active, so only a stored false makes this return false.
            get { return BaseDL["Active"] == System.DBNull.Value || Convert.ToBoolean(BaseDL["Active"]); }
            set { BaseDL["Active"] = value; }
        }

        

        public override void Save()
        {
            SqlTransaction = UserSqlConnection.BeginTransaction();
            try
            {
            if (FormMode == CommonShared.FormMode.Add)
            {
                // Add mode treats the last buffered row as the new end user; with five rows
                // CurrentRow becomes 4.
                BaseDL.CurrentRow = BaseDL.RowCount - 1;

                // The clause targets the largest EndUserId in the primary table, the row Add mode
                // saves against.
                BaseDL.WhereClause = "EndUserId = (select max(EndUserId) from " + BaseDL.PrimaryTable + ")";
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
