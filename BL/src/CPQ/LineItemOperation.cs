/*
 * Builds the LineItemBL object for a new revision of one line item, and copies or deletes lists of
 * line items inside a SqlTransaction. The collection methods only bind each item to the
 * transaction they are given and never commit or roll back, so the caller owns that transaction.
 * DeleteLineItemOperation is the self-contained form: it opens a transaction on
 * SQLFunctions.Userconnection, deletes the whole list, and then either commits or rolls back as
 * one unit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Shared;
using BL.CPQ;
using DL.Common;

namespace BL.CPQ
{
    /// <summary>
    /// Business Logic of LineItem
    /// </summary>
    public class LineItemOperation
    {
        /// <summary>
        /// Revision of LineItem
        /// </summary>
        /// <param name="Project_GUID"></param>
        /// <param name="Project_ID"></param>
        /// <param name="ProjectRevisionNo"></param>
        /// <param name="LineItem_GUID"></param>
        /// <param name="LineItem_ID"></param>
        /// <param name="LineItem_RevisionNo"></param>
        /// <param name="UserID"></param>
        /// <param name="RevisionComment"></param>
        /// <returns></returns>
        public bool ReviseLineItem(string Project_GUID, int Project_ID,
            int ProjectRevisionNo, string LineItem_GUID, int LineItem_ID,
            int LineItem_RevisionNo, int UserID, string RevisionComment)
        {
            // Stays true unless a step inside the try throws; any exception is caught and reported
            // only as false.
            bool _retVal = true;

            try
            {
                #region NewWay

                // Creates the line item object in Copy mode from the given project and line item
                // keys, both the numeric IDs and the GUIDs.
                LineItemBL _lineItemBL = new LineItemBL(CommonShared.FormMode.Copy,
                      Project_ID,
                      UserID,
                      LineItem_ID,
                      LineItem_RevisionNo,
                      ProjectRevisionNo,
                      Project_GUID,
                      LineItem_GUID
                      );                
                int _rev = CommonBL.GetMaxRevFromLineitem(Project_GUID, UserID, LineItem_GUID);
                // Flags the object as a revision copy of a line item, while the attached project
                // is not marked for copying.
                _lineItemBL.IsForCopyRevision = true;
                _lineItemBL.IsForCopyLineitem = true;
                _lineItemBL.ProjectBL.IsForCopyProject = false;
                _lineItemBL.RevNo = ++_lineItemBL.RevNo;
                // Only the text before the first dot of the display revision is kept, and the new
                // suffix is the raised RevNo plus one; with display "2.3" and RevNo 3 on entry,
                // RevNo becomes 4 and the display becomes "2.5".
                string[] splitDisplayRevisionNo = _lineItemBL.LineItemDisplayRevNo.Split('.');
                _lineItemBL.LineItemDisplayRevNo = splitDisplayRevisionNo[0] + "." + (_lineItemBL.RevNo + 1);
                _lineItemBL.RevisionComments = RevisionComment;
                _lineItemBL.CreationDate = DateTime.Now;
                _lineItemBL.SetFlag = 1;
                _lineItemBL.LineItemStatus = 0;

                #endregion

            }
            catch (Exception x)
            {
                _retVal = false;
            }

            return _retVal;
        }

        /// <summary>
        /// Delete LineItems in the list 
        /// </summary>
        /// <param name="LineItemBLCollection"></param>
        /// <returns></returns>
        public bool DeleteLineItemOperation(List<LineItemBL> LineItemBLCollection)
        {
            // Null until BeginTransaction succeeds, so the rollback and dispose steps skip it when
            // opening the transaction itself fails.
            SqlTransaction pSqlTransaction = null;
            bool retVal = true;
            try
            {
                pSqlTransaction = SQLFunctions.Userconnection.BeginTransaction();
                // All deletes run in this one transaction, so a failure on any item also undoes
                // the deletes of the items before it.
                DeleteLineItemCollection(LineItemBLCollection, ref pSqlTransaction);
                pSqlTransaction.Commit();
            }
            catch (Exception)
            {
                // An exception from opening the transaction, from a delete or from the commit ends
                // as a rollback and a false result.
                retVal = false;
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Rollback();
                    pSqlTransaction.Dispose();
                }
            }
            finally
            {
                if (pSqlTransaction != null)
                    pSqlTransaction.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Copy LineItems in the list to server
        /// </summary>
        /// <param name="LineItemBLCollection"></param>
        /// <param name="pSqlTransaction"></param>
        public void CopyLineItemCollection(List<LineItemBL> LineItemBLCollection, ref SqlTransaction pSqlTransaction)
        {
            // Each item gets the transaction before its own copy runs, so its commands join the
            // caller's transaction. An exception stops the loop and reaches the caller, who
            // decides whether to roll back.
            for (int i = 0; i < LineItemBLCollection.Count; i++)
            {
                LineItemBLCollection[i].SqlTransaction = pSqlTransaction;
                LineItemBLCollection[i].CopyDetails(ref pSqlTransaction);
            }
        }

        /// <summary>
        /// Delete LineItems in the list
        /// </summary>
        /// <param name="LineItemBLCollection"></param>
        /// <param name="pSqlTransaction"></param>
        public void DeleteLineItemCollection(List<LineItemBL> LineItemBLCollection, ref SqlTransaction pSqlTransaction)
        {
            // Same binding for deletes: the list is handled in order inside the caller's
            // transaction, and nothing is committed here.
            for (int i = 0; i < LineItemBLCollection.Count; i++)
            {
                LineItemBLCollection[i].SqlTransaction = pSqlTransaction;
                LineItemBLCollection[i].DeleteDetails(ref pSqlTransaction);
            }
        }
    }
}
