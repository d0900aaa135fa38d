/*
 * Reads, copies and deletes the ITP header records assigned to a project, along with their related
 * child rows. The first three public methods read header rows and return one new ITPManagementBL
 * per row, with its project, revision and ITP keys set from that row or from the arguments.
 * DeleteITPCollection and CopyITPCollection write such a list under a transaction the caller owns:
 * they handle each header first, then every related child table. DeleteITPAllRevisionsInProject
 * and CopyITPFromToProjectUserLibrary open their own transaction on
 * DL.Common.SQLFunctions.Userconnection, commit it or roll it back, and report the outcome as a
 * bool instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DL.Common;
using DL.CPQ;
using Shared;

namespace BL.CPQ
{ 
    public class ITPCommonOperation
    {
        /// <summary>
        /// Builds one ADDNEW ITPManagementBL for each ITP row assigned to the source project; -1 is
        /// passed as the revision, the same value DeleteITPInProject uses as its default.
        /// Project_ID, Project_RevisionNo and Created_By come from each row, not from the
        /// arguments. RegionID, CustomerID and Modified_By are zeroed. Each object gets a fresh
        /// GUID. An empty table gives an empty list.
        /// </summary>
        public List<ITPManagementBL> CopyITPToAnotherProject(string old_Project_GUID, int old_Project_ID, int old_UserID)
        {
            List<ITPManagementBL> assignedITPs = new List<ITPManagementBL>();
            DataTable dtAssignedITPs = CommonBL.GetITPInProject(old_Project_GUID, old_Project_ID, old_UserID, -1);
            if (dtAssignedITPs.Rows.Count > 0)
            {
                for (int i = 0; i < dtAssignedITPs.Rows.Count; i++)
                {
                    ITP_Parameter ITP_Parameter = new ITP_Parameter
                    {
                        FormMode = CommonShared.FormMode.ADDNEW,
                        Project_ID = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.Project_ID)]),
                        Project_RevisionNo = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)]),
                        RegionID = 0,
                        CustomerID = 0,
                        ITP_For_ID = (int)CommonShared.ITPFor.PROJECT,
                        ITP_ID = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]),
                        ITP_RevisionNo = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]),
                        Created_By = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.Created_By)]),
                        Modified_By = 0,
                    };

                    ITPManagementBL ITPManagementBL = new ITPManagementBL(ITP_Parameter);
                    // A new GUID per object, so two ITPs copied from the same source never share
                    // an ITP_GUID.
                    ITPManagementBL.ITP_GUID = Guid.NewGuid().ToString();
                    // ITP_ID and Project_RevisionNo are set again on the object after
                    // construction, from the parameter values read out of the row.
                    ITPManagementBL.ITP_ID = ITP_Parameter.ITP_ID;
                    ITPManagementBL.Project_RevisionNo = ITP_Parameter.Project_RevisionNo;
                    assignedITPs.Add(ITPManagementBL);


                }
            }
            return assignedITPs;
        }
        /// <summary>
        /// Loads the project's ITPs at old_Project_RevisionNo through an EDIT-mode ITPManagementBL.
        /// It then builds an ADDNEW copy of each row and moves that copy to new_Project_RevisionNo
        /// under new_UserID. For example, with old revision 2 and new revision 3, every returned
        /// object carries Project_RevisionNo 3, the given Project_GUID and Project_ID, and its
        /// original ITP_ID.
        /// </summary>
        public List<ITPManagementBL> CopyITPToProjectRevision(string Project_GUID, int Project_ID, int UserID, int old_Project_RevisionNo, int new_Project_RevisionNo, int new_UserID)
        {
            ITP_Parameter ITP_Parameter = new ITP_Parameter
            {
                FormMode = CommonShared.FormMode.EDIT,
                Project_GUID = Project_GUID,
                Project_ID = Project_ID,
                Project_RevisionNo = old_Project_RevisionNo,
                Created_By = UserID,
                ITP_For_ID = (int)CommonShared.ITPFor.PROJECT,
            };

            // BaseBL is used only as a cursor over the loaded rows: CurrentRow selects the row
            // that its string indexer reads.
            ITPManagementBL BaseBL = new ITPManagementBL(ITP_Parameter);
            List<ITPManagementBL> assignedITPs = new List<ITPManagementBL>();
            if (BaseBL.RowCount > 0)
            {
                for (int i = 0; i < BaseBL.RowCount; i++)
                {
                    BaseBL.CurrentRow = i;

                    ITP_Parameter assingedITP_Parameter = new ITP_Parameter
                    {
                        FormMode = CommonShared.FormMode.ADDNEW,
                        Project_ID = Convert.ToInt32(BaseBL[Convert.ToString(CommonShared.tblITP_HDR.Project_ID)]),
                        Project_RevisionNo = Convert.ToInt32(BaseBL[Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)]),
                        RegionID = 0,
                        CustomerID = 0,
                        ITP_For_ID = (int)CommonShared.ITPFor.PROJECT,
                        ITP_ID = Convert.ToInt32(BaseBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]),
                        ITP_RevisionNo = Convert.ToInt32(BaseBL[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]),
                        Created_By = Convert.ToInt32(BaseBL[Convert.ToString(CommonShared.tblITP_HDR.Created_By)]),
                        Modified_By = 0,
                    };

                    ITPManagementBL ITPManagementBL = new ITPManagementBL(assingedITP_Parameter);
                    ITPManagementBL.ITP_GUID = Guid.NewGuid().ToString();
                    ITPManagementBL.ITP_ID = assingedITP_Parameter.ITP_ID;

                    // These assignments come after construction and override the values read from
                    // the old row. Only ITP_ID and ITP_RevisionNo are kept from the source.
                    ITPManagementBL.Project_GUID = Project_GUID;
                    ITPManagementBL.Project_ID = Project_ID;
                    ITPManagementBL.Project_RevisionNo = new_Project_RevisionNo;
                    ITPManagementBL.Created_By = new_UserID;
                    assignedITPs.Add(ITPManagementBL);


                }
            }
            return assignedITPs;
        }

        /// <summary>
        /// Only builds the list; nothing is deleted here. Each ITP row for the project becomes an
        /// ITPManagementBL stamped with Created_By = UserID and Modified_By = the logged-in user.
        /// The result is the kind of list DeleteITPCollection takes. With the default
        /// Project_RevisionNo of -1, the same value is passed on to CommonBL.GetITPInProject.
        /// </summary>
        public List<ITPManagementBL> DeleteITPInProject(string Project_GUID, int Project_ID, int UserID, int Project_RevisionNo = -1)
        {
            DataTable dtAssignedITPs = null;
            List<ITPManagementBL> assignedITPs = new List<ITPManagementBL>();
            dtAssignedITPs = CommonBL.GetITPInProject(Project_GUID, Project_ID, UserID, Project_RevisionNo);

            if (dtAssignedITPs.Rows.Count > 0)
            {
                for (int i = 0; i < dtAssignedITPs.Rows.Count; i++)
                {
                    ITP_Parameter ITP_Parameter = new ITP_Parameter
                    {
                        FormMode = CommonShared.FormMode.ADDNEW,
                        Project_ID = Project_ID,
                        Project_RevisionNo = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)]),
                        RegionID = 0,
                        CustomerID = 0,
                        ITP_For_ID = (int)CommonShared.ITPFor.PROJECT,
                        ITP_ID = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]),
                        ITP_RevisionNo = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]),
                        Created_By = UserID,
                        Modified_By = CommonShared.LoginUserId
                    };

                    ITPManagementBL ITPManagementBL = new ITPManagementBL(ITP_Parameter);
                    ITPManagementBL.ITP_ID = ITP_Parameter.ITP_ID;
                    assignedITPs.Add(ITPManagementBL);
                }

            }


            return assignedITPs;
        }

        /// <summary>
        /// Removes the ITP rows returned by CommonBL.GetITPAllRevisionsInProject and detaches their
        /// line items, all in one transaction. All reads happen before the transaction begins. Then
        /// the headers and their relation rows are deleted, and each assigned line item is saved
        /// with its ITP_ID and ITP_RevisionNo set to 0 and its ITP_GUID set to empty. Returns true
        /// on commit. On any exception it returns false after rolling back, and the exception is
        /// not rethrown.
        /// </summary>
        public bool DeleteITPAllRevisionsInProject(string Project_GUID, int Project_ID, int Project_RevisionNo, string ITP_GUID, int ITP_ID, int UserID, int ITP_For)
        {
            System.Data.SqlClient.SqlTransaction transaction = null;
            bool TransactionSuccess = true;
            System.Data.DataTable dtAssignedITPs = null;
            List<ITPManagementBL> assignedITPs = new List<ITPManagementBL>();
            dtAssignedITPs = CommonBL.GetITPAllRevisionsInProject(Project_GUID, Project_ID, Project_RevisionNo, ITP_GUID, ITP_ID, UserID, ITP_For);
            List<ITPLineItemBL> AlliTemsBL = new List<ITPLineItemBL>();

            if (dtAssignedITPs.Rows.Count > 0)
            {
                for (int i = 0; i < dtAssignedITPs.Rows.Count; i++)
                {
                    ITP_Parameter ITP_Parameter = new ITP_Parameter
                    {
                        FormMode = CommonShared.FormMode.ADDNEW,
                        Project_GUID = Project_GUID,
                        Project_ID = Project_ID,
                        Project_RevisionNo = Project_RevisionNo,
                        RegionID = 0,
                        CustomerID = 0,
                        ITP_For_ID = ITP_For,
                        ITP_GUID = Convert.ToString(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)]),
                        ITP_ID = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)]),
                        ITP_RevisionNo = Convert.ToInt32(dtAssignedITPs.Rows[i][Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)]),
                        Created_By = UserID,
                        Modified_By = CommonShared.LoginUserId
                    };

                    ITPManagementBL ITPManagementBL = new ITPManagementBL(ITP_Parameter);
                    ITPManagementBL.ITP_ID = ITP_Parameter.ITP_ID;
                    assignedITPs.Add(ITPManagementBL);
                    // One LineItem_Parameter per ITP carries the keys of that ITP for the
                    // line-item query. The inner loop then reuses and mutates the same object for
                    // every line item.
                    LineItem_Parameter LineItem_Parameter = new LineItem_Parameter
                    {
                        FormMode = CommonShared.FormMode.ADDNEW,
                        Project_GUID = Project_GUID,
                        ProjectID = Project_ID,
                        Project_RevisionNo = Project_RevisionNo,
                        UserId = CommonShared.LoginUserId,
                        ITP_GUID = ITP_Parameter.ITP_GUID,
                        ITP_ID = ITP_Parameter.ITP_ID,
                        ITP_RevisionNo = ITP_Parameter.ITP_RevisionNo,
                    };


                    DataTable dtLineItems = CommonBL.GetITPAssignedLineItems(LineItem_Parameter);

                    for (int j = 0; j < dtLineItems.Rows.Count; j++)
                    {
                        // The line-item keys are overwritten row by row just before each
                        // ITPLineItemBL is constructed from this shared parameter object.
                        LineItem_Parameter.LineItemGUID = Convert.ToString(dtLineItems.Rows[j]["LineItemGUID"]);
                        LineItem_Parameter.LineItemID = Convert.ToInt32(dtLineItems.Rows[j]["LineItemID"]);
                        LineItem_Parameter.RevNo = Convert.ToInt32(dtLineItems.Rows[j]["RevNo"]);

                        ITPLineItemBL ITPLineItemBL = new ITPLineItemBL(LineItem_Parameter);
                        // Clearing the three ITP fields is what unassigns the line item from the
                        // ITP when it is saved below.
                        ITPLineItemBL.ITP_ID = 0;
                        ITPLineItemBL.ITP_RevisionNo = 0;
                        ITPLineItemBL.ITP_GUID = string.Empty;


                        AlliTemsBL.Add(ITPLineItemBL);
                    }
                }

            }

            try
            {

                // Work starts only after every ITP and line item has been collected, so a failure
                // while reading leaves nothing half written.
                transaction = DL.Common.SQLFunctions.Userconnection.BeginTransaction();
                // Headers are deleted before the line items are saved, and both use the same
                // transaction. A failure at either step therefore rolls back both.
                DeleteITPCollection(assignedITPs, ref transaction);
                foreach (ITPLineItemBL ITPLineItemBL in AlliTemsBL)
                {
                    // Each line item's BaseDL must get the shared transaction before Save, or its
                    // write would not be part of the rollback.
                    ITPLineItemBL.BaseDL.SqlTransaction = transaction;
                    ITPLineItemBL.Save();
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                TransactionSuccess = false;
                if (transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }


            return TransactionSuccess;
        }

        /// <summary>
        /// Deletes each ITP's header row and saves it, then for every relation marks all child rows
        /// deleted and saves them. Each child table is saved on the parent's connection and
        /// transaction. The caller owns the transaction: this method neither commits nor rolls
        /// back. An empty list does nothing.
        /// </summary>
        public void DeleteITPCollection(List<ITPManagementBL> ITPs, ref System.Data.SqlClient.SqlTransaction pSqlTransaction)
        {
            if (ITPs.Count > 0)
            {
                for (int i = 0; i < ITPs.Count; i++)
                {
                    // The transaction is set on the ITP first, because each relation below reads
                    // it back from ITPs[i].SqlTransaction.
                    ITPs[i].SqlTransaction = pSqlTransaction;
                    ITPs[i].BaseDL.DeleteRow();
                    ITPs[i].BaseDL.SaveData();
                    foreach (Relation item in ITPs[i].BaseDL.relations)
                    {
                        for (int j = 0; j < item.BaseDL.RowCount; j++)
                        {
                            DataRow row = item.BaseDL.GetRow(j);
                            row.Delete();
                        }
                        item.BaseDL.SqlConnection = ITPs[i].UserSqlConnection;
                        item.BaseDL.SqlTransaction = ITPs[i].SqlTransaction;
                        item.BaseDL.SaveData();

                    }

                }
            }
        }

        /// <summary>
        /// Saves each ITP as a copy under the caller's transaction, then re-keys and copies its
        /// child rows. Every child row is stamped with the parent's project GUID, ID and revision
        /// and its ITP GUID, ID and revision before CopyData. This way the copied children point at
        /// the new header values set by the builder methods. Nothing is committed here.
        /// </summary>
        public void CopyITPCollection(List<ITPManagementBL> ITPs, ref System.Data.SqlClient.SqlTransaction pSqlTransaction)
        {
            if (ITPs.Count > 0)
            {
                for (int i = 0; i < ITPs.Count; i++)
                {
                    ITPs[i].SqlTransaction = pSqlTransaction;

                    // The last loaded row is made current before CopyData(true) runs.
                    ITPs[i].BaseDL.CurrentRow = ITPs[i].BaseDL.RowCount - 1;
                    ITPs[i].BaseDL.CopyData(true);


                    foreach (Relation item in ITPs[i].BaseDL.relations)
                    {
                        for (int j = 0; j < item.BaseDL.RowCount; j++)
                        {
                            item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)] = ITPs[i].Project_GUID;
                            item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.Project_ID)] = ITPs[i].Project_ID;
                            item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)] = ITPs[i].Project_RevisionNo;
                            item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = ITPs[i].ITP_GUID;
                            item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = ITPs[i].ITP_ID;
                            item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = ITPs[i].ITP_RevisionNo;
                        }
                        // Child tables take both the connection and the transaction from
                        // pSqlTransaction so they join the caller's transaction.
                        item.BaseDL.SqlConnection = pSqlTransaction.Connection;
                        item.BaseDL.SqlTransaction = pSqlTransaction;
                        item.BaseDL.CopyData(true);
                    }
                }

            }

        }
        /// <summary>
        /// Copies one ITP header and its child rows inside a transaction this method opens and
        /// commits. The copy gets a new GUID and Modified_By 0, and RestrictKeyIncrement is turned
        /// off. The key produced by the header copy, read from LastKeyGenerated, becomes the ITP_ID
        /// of every child row. Returns false, after a rollback, if any step throws.
        /// </summary>
        public bool CopyITPFromToProjectUserLibrary(ITPManagementBL ITP)
        {
            System.Data.SqlClient.SqlTransaction transaction = null;
            bool TransactionSuccess = true;

            try
            {
                transaction = DL.Common.SQLFunctions.Userconnection.BeginTransaction();
                // RestrictKeyIncrement is set to false here and then passed to both CopyData
                // calls, so the header copy and the child copies use the same setting.
                ITP.RestrictKeyIncrement = false;
                ITP.BaseDL.CurrentRow = ITP.BaseDL.RowCount - 1;
                ITP.SqlConnection = transaction.Connection;
                ITP.SqlTransaction = transaction;
                ITP.ITP_GUID = Guid.NewGuid().ToString();
                ITP.Modified_By = 0;
                // Limits the header copy to rows with this project GUID, ID, revision and
                // ITP_For_ID. Single quotes in the GUID are doubled so it stays one SQL string
                // literal; for example, ab'c becomes 'ab''c'. The numeric keys are put into the
                // text without quotes.
                ITP.BaseDL.WhereClause = Convert.ToString(CommonShared.tblITP_HDR.Project_GUID) + "='" + Convert.ToString(ITP.Project_GUID).Replace("'", "''") +
                     "' AND " + Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=" + ITP.Project_ID
                    + " AND " + Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + "=" + ITP.Project_RevisionNo
                    + " AND " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For_ID) + "=" + ITP.ITP_For_ID;
                ITP.BaseDL.CopyData(ITP.RestrictKeyIncrement);
                // The key must be read right after the header CopyData, before any child copy
                // runs, because the children are keyed to it.
                ITP.MaxITP_ID = ITP.BaseDL.LastKeyGenerated;
                foreach (Relation item in ITP.BaseDL.relations)
                {
                    for (int j = 0; j < item.BaseDL.RowCount; j++)
                    {
                        item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)] = ITP.Project_GUID;
                        item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.Project_ID)] = ITP.Project_ID;
                        item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)] = ITP.Project_RevisionNo;
                        item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)] = ITP.ITP_GUID;
                        item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)] = ITP.MaxITP_ID;
                        item.BaseDL[j, Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)] = ITP.ITP_RevisionNo;
                    }
                    item.BaseDL.SqlConnection = ITP.UserSqlConnection;
                    item.BaseDL.SqlTransaction = ITP.SqlTransaction;
                    item.BaseDL.CopyData(ITP.RestrictKeyIncrement);


                }
                // ITP.SqlTransaction was set to the transaction opened above, so this commits the
                // header and all child copies together.
                ITP.SqlTransaction.Commit();
            }
            catch (Exception ex)
            {
                TransactionSuccess = false;
                if (transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }

            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }



            return TransactionSuccess;


        }
    }


}
