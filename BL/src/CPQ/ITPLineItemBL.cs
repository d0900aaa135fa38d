/*
 * Represents the line items of a project and their assignment to an ITP. Each ITPLineItemBL wraps
 * an ITPLineItemDL built from a LineItem_Parameter, and its properties read and write the matching
 * columns through the BaseDL string indexer. SaveAssignments takes the list in
 * LineItem_Parameters, builds one ITPLineItemBL per entry carrying its ITP keys, and saves them
 * all in one transaction, rethrowing on failure. ITPCommonOperation uses the same class to clear
 * the ITP keys on line items when ITPs are deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BL.Common;
using DL.CPQ;
using Shared;

namespace BL.CPQ
{
    public class ITPLineItemBLSet : List<ITPLineItemBL>
    {

        public ITPLineItemBLSet() { }
    }
    public class ITPLineItemBL : BaseBL
    {
        /// <summary>
        /// FormMode is a plain field; nothing here stores it in BaseDL.
        /// </summary>
        public CommonShared.FormMode FormMode;

        public ITPLineItemBL(LineItem_Parameter pLineItem_Parameter)
        {
            // All column properties below go through this BaseDL, so they read or write whichever
            // row it currently exposes.
            BaseDL = new ITPLineItemDL(pLineItem_Parameter);

        }

        List<LineItem_Parameter> _LineItem_Parameters;
        /// <summary>
        /// Must be set before SaveAssignments is called, because that method enumerates this list.
        /// </summary>
        public List<LineItem_Parameter> LineItem_Parameters
        {
            get { return _LineItem_Parameters; }
            set { _LineItem_Parameters = value; }
        }
     

        public string ProjectGUID
        {
            get { return Convert.ToString(BaseDL["ProjectGUID"]); }
            set { BaseDL["ProjectGUID"] = value; }
        }
        public int ProjectID
        {
            // Convert.ToInt32 throws on DBNull, so reading a null column through this getter, or
            // any getter without a DBNull check, raises an exception.
            get { return Convert.ToInt32(BaseDL["ProjectID"]); }
            set { BaseDL["ProjectID"] = value; }
        }
        public int ProjectRevNo
        {
            get { return Convert.ToInt32(BaseDL["ProjectRevNo"]); }
            set { BaseDL["ProjectRevNo"] = value; }
        }
        public string LineItemGUID
        {
            get { return Convert.ToString(BaseDL["LineItemGUID"]); }
            set { BaseDL["LineItemGUID"] = value; }
        }
        public int LineItemID
        {
            get { return Convert.ToInt32(BaseDL["LineItemID"]); }
            set { BaseDL["LineItemID"] = value; }
        }
        public int RevNo
        {
            get { return Convert.ToInt32(BaseDL["RevNo"]); }
            set { BaseDL["RevNo"] = value; }
        }
        public int UserID
        {
            get { return Convert.ToInt32(BaseDL["UserID"]); }
            set { BaseDL["UserID"] = value; }
        }
        public string Item
        {
            get { return Convert.ToString(BaseDL["Item"]); }
            set { BaseDL["Item"] = value; }
        }
        public string LineitemDescription
        {
            get { return Convert.ToString(BaseDL["LineitemDescription"]); }
            set { BaseDL["LineitemDescription"] = value; }
        }
        public int Application
        {
            get { return Convert.ToInt32(BaseDL["Application"]); }
            set { BaseDL["Application"] = value; }
        }
        public string OtherApplication
        {
            get { return Convert.ToString(BaseDL["OtherApplication"]); }
            set { BaseDL["OtherApplication"] = value; }
        }
        public int Quantity
        {
            get { return Convert.ToInt32(BaseDL["Quantity"]); }
            set { BaseDL["Quantity"] = value; }
        }
        public string ITP_GUID
        {
            get { return Convert.ToString(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)]); }
            set { BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = value; }
        }
        public int ITP_ID
        {
            get {
                // A null ITP_ID reads as 0, so a line item with no ITP and one explicitly cleared
                // to 0 look the same.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] is DBNull) {
                    return 0;
                }
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]); }
            set { BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = value; }
        }
        public int ITP_RevisionNo
        {
            get
            {
                // A null revision reads as 0, the same as ITP_ID.
                if (BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] is DBNull) {
                    return 0;
                }
                return Convert.ToInt32(BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]); }
            set { BaseDL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = value; }
        }
        public int LineItemStatus
        {
            get { return Convert.ToInt32(BaseDL["LineItemStatus"]); }
            set { BaseDL["LineItemStatus"] = value; }
        }
        public string ITP_Name {
            // Not stored: each read looks up the name for the current ITP_ID through RefDataDL.
            get { return RefDataDL.GetITPName(ITP_ID); }
        }
        public string LineitemApplication
        {
            get
            {
                //Included OtherApplication
                string ApplicationName = string.Empty;
                // Application 9999 with non-blank OtherApplication returns the OtherApplication
                // text; blank is judged after trimming. In every other case the text comes from
                // CommonShared.GetString(Application). For example, 9999 with "  " falls through
                // to GetString(9999), and 5 gives GetString(5).
                if (Convert.ToInt32(Application) == 9999 && Convert.ToString(OtherApplication).Trim() != string.Empty)
                {
                    ApplicationName = OtherApplication.ToString();
                }
                else if (Convert.ToInt32(Application) == 9999 && Convert.ToString(OtherApplication).Trim() == string.Empty)
                {
                    ApplicationName = CommonShared.GetString(Convert.ToInt32(Application));
                }
                else
                {
                    ApplicationName = CommonShared.GetString(Convert.ToInt32(Application));
                }

                return ApplicationName;

            }


        }
        bool _ChkLineItem;
        /// <summary>
        /// Kept in this object only, not in BaseDL, so it is never saved.
        /// </summary>
        public bool ChkLineItem
        {
            get { return _ChkLineItem; }
            set { _ChkLineItem = value; }
        }
        public string GetLineitemApplication()
        {
            return LineitemApplication;
        }

        /// <summary>
        /// Saves every entry of LineItem_Parameters as a line item with its ITP keys. A missing
        /// ITP_ID or ITP_RevisionNo is saved as 0. All saves share one transaction begun on this
        /// instance's UserSqlConnection and held in this instance's BaseDL. On failure that
        /// transaction is rolled back and the exception is rethrown. An empty list opens no
        /// transaction.
        /// </summary>
        public void SaveAssignments()
        {
            List<ITPLineItemBL> AlliTemsBL = new List<ITPLineItemBL>();
            foreach (LineItem_Parameter LineItem_Parameter in LineItem_Parameters)
            {
                ITPLineItemBL ITPLineItemBL = new ITPLineItemBL(LineItem_Parameter);

                ITPLineItemBL.ITP_ID = !LineItem_Parameter.ITP_ID.HasValue ? 0 : Convert.ToInt32(LineItem_Parameter.ITP_ID);
                ITPLineItemBL.ITP_RevisionNo = !LineItem_Parameter.ITP_RevisionNo.HasValue ? 0 : Convert.ToInt32(LineItem_Parameter.ITP_RevisionNo);
                ITPLineItemBL.ITP_GUID = LineItem_Parameter.ITP_GUID;

                AlliTemsBL.Add(ITPLineItemBL);
            }
            if (AlliTemsBL.Count > 0)
            {

                try
                {
                    BaseDL.SqlTransaction = base.UserSqlConnection.BeginTransaction();
                    foreach (ITPLineItemBL loop in AlliTemsBL)
                    {

                        // Each item's BaseDL must get the shared transaction before its Save, or
                        // that write would not be covered by the rollback.
                        loop.BaseDL.SqlTransaction = BaseDL.SqlTransaction;

                        loop.Save();
                    }
                    BaseDL.SqlTransaction.Commit();
                }
                catch (Exception ex)
                {
                    BaseDL.SqlTransaction.Rollback();
                    BaseDL.SqlTransaction.Dispose();
                    throw;
                }
                finally
                {
                    BaseDL.SqlTransaction.Dispose();
                }
            }




        }
        /// <summary>
        /// Writes through BaseDL.SaveData only; the caller sets any transaction beforehand on
        /// BaseDL.
        /// </summary>
        public override void Save()
        {
            BaseDL.SaveData();
        }
    }
}
