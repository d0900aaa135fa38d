/*
 * Maps one customer row from a data-layer object onto typed properties for address, contact, tax
 * and commercial-terms columns. Integer columns go through Convert.ToInt32 and text columns
 * through Convert.ToString, so DBNull text reads back as an empty string. Delete and Save each
 * begin a transaction on the user connection, commit on success, and roll back and rethrow on
 * failure. The constructor's form mode decides what Save does: Add saves the last row keyed to the
 * largest CustomerID, Modify saves as is, and any other mode commits without saving.
 */
using System;
using DL.CPQ;
using Shared;
using BL.Common;
using System.Data.SqlClient;
namespace BL.CPQ
{
    public class CustomerBL:BaseBL
    {
        public CommonShared.FormMode FormMode;

        /// <summary>
        /// The data-layer object is built from the form mode and customer ID; the same form mode is
        /// kept in FormMode for Save to branch on.
        /// </summary>
        public CustomerBL(CommonShared.FormMode formMode, int CustID)
        {
            BaseDL = new CustomerDL(formMode, CustID);
            FormMode = formMode;
        }

        /// <summary>
        /// Country is held as an integer, so a DBNull value here throws InvalidCastException on
        /// read.
        /// </summary>
        public int Country
        {
            get { return Convert.ToInt32(BaseDL["Country"]); }
            set { BaseDL["Country"] = value; }
        }

        public string CustomerAddress
        {
            get { return Convert.ToString(BaseDL["CustomerAddress"]); }
            set { BaseDL["CustomerAddress"] = value; }
        }

        public string CustomerEmail
        {
            get { return Convert.ToString(BaseDL["CustomerEmail"]); }
            set { BaseDL["CustomerEmail"] = value; }
        }

        public string VATNo
        {
            get { return Convert.ToString(BaseDL["VATNo"]); }
            set { BaseDL["VATNo"] = value; }
        }

        public string CustomerPhone
        {
            get { return Convert.ToString(BaseDL["CustomerPhone"]); }
            set { BaseDL["CustomerPhone"] = value; }
        }

        public string City
        {
            get { return Convert.ToString(BaseDL["City"]); }
            set { BaseDL["City"] = value; }
        }

        public string Pincode
        {
            get { return Convert.ToString(BaseDL["Pincode"]); }
            set { BaseDL["Pincode"] = value; }
        }

        public string Customer
        {
            get { return Convert.ToString(BaseDL["Customer"]); }
            set { BaseDL["Customer"] = value; }
        }

        public string ShortName
        {
            get { return Convert.ToString(BaseDL["ShortName"]); }
            set { BaseDL["ShortName"] = value; }
        }

        public int CustomerID
        {
            get { return Convert.ToInt32(BaseDL["CustomerID"]); }
            set { BaseDL["CustomerID"] = value; }
        }

        public bool isActiveCustomer
        {
            // A DBNull Active value counts as active, so a row whose flag was never set reads
            // true; only a stored false reads false.
            get { return BaseDL["Active"] == System.DBNull.Value || Convert.ToBoolean(BaseDL["Active"]); }
            set { BaseDL["Active"] = value; }
        }
        public string DeliveryTerms
        {
            get { return Convert.ToString(BaseDL["DeliveryTerms"]); }
            set { BaseDL["DeliveryTerms"] = value; }
        }

        public string PaymentConditions
        {
            get { return Convert.ToString(BaseDL["PaymentConditions"]); }
            set { BaseDL["PaymentConditions"] = value; }
        }

        public string DeliveryTime
        {
            get { return Convert.ToString(BaseDL["DeliveryTime"]); }
            set { BaseDL["DeliveryTime"] = value; }
        }

        public string Warranty
        {
            get { return Convert.ToString(BaseDL["Warranty"]); }
            set { BaseDL["Warranty"] = value; }
        }

        public string BidValidity
        {
            get { return Convert.ToString(BaseDL["BidValidity"]); }
            set { BaseDL["BidValidity"] = value; }
        }

        /// <summary>
        /// DeleteRow marks the current row and SaveData writes the change, both inside the one
        /// transaction so a failed write leaves the table unchanged.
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
                // A newly added customer is taken to be the last buffered row, so with four rows
                // CurrentRow becomes 3.
                BaseDL.CurrentRow = BaseDL.RowCount - 1;
                

                // The where clause picks the row with the highest CustomerID in the primary table,
                // which is the row Add mode saves against.
                BaseDL.WhereClause = "CustomerID = (select max(CustomerID) from " + BaseDL.PrimaryTable + ")";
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
