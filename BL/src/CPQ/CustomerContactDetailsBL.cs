/*
 * Maps one customer-contact row from a data-layer object, built from a customer ID and a contact
 * ID, onto typed properties. Save and Delete run in a transaction on the user connection that
 * commits on success and rolls back and rethrows on error. In Add mode Save targets the contact
 * with the largest CustContactId; in Modify mode it targets the current row's own CustContactId.
 */
using System;
using BL.Common;
using DL.CPQ;
using DL.Common;
using Shared;
using System.Data.SqlClient;

namespace BL.CPQ
{
    public class CustomerContactDetailsBL : BaseBL
    {
        public CommonShared.FormMode FormMode;
        /// <summary>
        /// These are static, so every instance shares them, and the constructor does not set them.
        /// </summary>
        public static int CustmID, CustmContactId;

        public CustomerContactDetailsBL(CommonShared.FormMode formMode, int CustID, int CustContactId)
        {
            BaseDL = new CustomerContactDetailsDL(formMode, CustID, CustContactId);
            FormMode = formMode;
        }

        public int CustContactId
        {
            get { return Convert.ToInt32(BaseDL["CustContactId"]); }
            set { BaseDL["CustContactId"] = value; }
        }

        public int CustomerId
        {
            get { return Convert.ToInt32(BaseDL["CustomerId"]); }
            set { BaseDL["CustomerId"] = value; }
        }

        public Boolean isActive
        {
            // Unlike the customer and end-user flags, DBNull is not treated as active here:
            // Convert.ToBoolean throws InvalidCastException on it.
            get { return Convert.ToBoolean(BaseDL["Active"]); }
            set { BaseDL["Active"] = value; }
        }

        public string ContactPersonName
        {
            get { return Convert.ToString(BaseDL["ContactPersonName"]); }
            set { BaseDL["ContactPersonName"] = value; }
        }

        public string ContactLastName
        {
            get { return Convert.ToString(BaseDL["ContactLastName"]); }
            set { BaseDL["ContactLastName"] = value; }
        }

        public string ContactEmail
        {
            get { return Convert.ToString(BaseDL["ContactEmail"]); }
            set { BaseDL["ContactEmail"] = value; }
        }

        public string ContactPhone
        {
            get { return Convert.ToString(BaseDL["ContactPhone"]); }
            set { BaseDL["ContactPhone"] = value; }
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
                // The new contact is taken to be the last buffered row, so with two rows
                // CurrentRow becomes 1.
                BaseDL.CurrentRow = BaseDL.RowCount - 1;

                BaseDL.WhereClause = "CustContactId = (select max(CustContactId) from " + BaseDL.PrimaryTable + ")";
                BaseDL.SaveData();
            }
            else if (FormMode == CommonShared.FormMode.Modify)
            {
                // The key is read from the current row through the property, so a contact with ID
                // 42 gives the clause "CustContactId = 42".
                BaseDL.WhereClause = "CustContactId = " + CustContactId;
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
