/*
 * Copies, revises and deletes projects together with their line items. Each public operation first
 * builds ProjectBL and LineItemBL objects, either from CommonBL queries or from a caller-supplied
 * LineItem_Parameter list. It then opens one transaction on SQLFunctions.Userconnection, runs the
 * project and line-item writes or deletes in it, and commits once. Failures inside that
 * transaction are rolled back and reported as false, while exceptions thrown while the objects are
 * being built occur before the try and reach the caller. CopyProjectCollection and
 * DeleteProjectCollection bind each project object to the caller's transaction and never commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Shared;
using BL.CPQ;
using DL.Common;

namespace BL.CPQ
{
    /// <summary>
    /// Business Logic of Copy Project
    /// </summary>
    public class ProjectCommonOperation
    {
        /// <summary>
        /// Copy Project Details From Server
        /// </summary>
        /// <param name="Project_GUID"></param>
        /// <param name="Project_ID"></param>
        /// <param name="ProjectRevisionNo"></param>
        /// <param name="ProjectName"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public bool CopyProject(string Project_GUID, int Project_ID,
            int ProjectRevisionNo, string ProjectName, int UserID)
        {
            // Null until BeginTransaction succeeds. The catch and finally blocks below skip it
            // while it is still null.
            SqlTransaction pSqlTransaction = null;
            // Turns false only when the transactional block fails.
            bool _retVal = true;

            // NewprojectId and NewprojectGUID are not reassigned before the line items are built.
            // Those items carry these initial values until the copied project's ID and GUID are
            // known inside the transaction.
            int NewprojectId = 0; string NewprojectGUID = string.Empty; string projectBLGUID = string.Empty;

            //To get the ProjectList
            List<ProjectBL> _projectBLCollection = new List<ProjectBL>();
            // One row per stored revision of the source project, each with its ProjectRevNo.
            DataTable _ProjectDT = CommonBL.GetSelectedProject(Project_GUID, UserID);
            // Rows are added last-to-first. CopyProjectCollection gives the rows that come after
            // the one matching ProjectRevisionNo the ID, GUID and name that row received, so this
            // order decides which revisions end up under the copied project.
            for (int i = _ProjectDT.Rows.Count - 1; i >= 0; i--)
            {
                ProjectBL _projectBL = new ProjectBL(CommonShared.FormMode.Insert,
                     Convert.ToInt32(_ProjectDT.Rows[i]["UserID"]),
                     Convert.ToInt32(_ProjectDT.Rows[i]["ProjectID"]),
                     Convert.ToInt32(_ProjectDT.Rows[i]["ProjectRevNo"]),
                     Convert.ToString(_ProjectDT.Rows[i]["ProjectGUID"]));
                
                // The copy gets a freshly generated inquiry code instead of the source one.
                _projectBL.InquiryNo = CommonBL.GenerateEnqCode();
                // An offer number containing 'F' or 'D' is cleared; any other offer number is
                // carried over unchanged.
                if (_projectBL.OfferNo.Contains('F'))
                {
                    _projectBL.OfferNo = "";
                }
                else if (_projectBL.OfferNo.Contains('D'))
                {
                    _projectBL.OfferNo = "";
                }

                // Dates are passed through ConverttoEnglishdateformat. The create and modify
                // stamps use the current time and the logged-in user's full name, not the UserID
                // argument.
                _projectBL.InquiryDate = CommonBL.ConverttoEnglishdateformat(_projectBL.InquiryDate);
                _projectBL.CreateDate = CommonBL.ConverttoEnglishdateformat(System.DateTime.Now);
                _projectBL.CreatedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                _projectBL.ModifiedDate = CommonBL.ConverttoEnglishdateformat(System.DateTime.Now);
                _projectBL.ModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                // DateTime.MinValue marks an unset date and is left as it is rather than
                // converted.
                if (_projectBL.SubmissionDate != DateTime.MinValue)
                {
                    _projectBL.SubmissionDate = CommonBL.ConverttoEnglishdateformat(_projectBL.SubmissionDate);
                }
                if (_projectBL.OfferRevDate != DateTime.MinValue)
                {
                    _projectBL.OfferRevDate = CommonBL.ConverttoEnglishdateformat(_projectBL.OfferRevDate);
                }
                if (_projectBL.ChangeStatusDate != DateTime.MinValue)
                {
                    _projectBL.ChangeStatusDate = CommonBL.ConverttoEnglishdateformat(_projectBL.ChangeStatusDate);
                }
                if (_projectBL.ProjectDate != DateTime.MinValue)
                {
                    _projectBL.ProjectDate = CommonBL.ConverttoEnglishdateformat(_projectBL.ProjectDate);
                }
                // if project rev no is same then only incremennt the project count
                if (Convert.ToInt32(_ProjectDT.Rows[i]["ProjectRevNo"])== ProjectRevisionNo)
                {
                    // Only the revision being copied gets a fresh ProjectCount for this project
                    // name; other revisions keep the value set by the constructor.
                    _projectBL.ProjectCount = CommonBL.GetProjectCount(ProjectName, UserID);
                }                
                _projectBLCollection.Add(_projectBL);
            }

            //To get the Line Item List
            LineItemOperation _lineItemOperation = new LineItemOperation();
            string oldlineitemGUID = string.Empty;
            List<LineItemBL> _lineItemBLCollection = new List<LineItemBL>();

            // Line items are read one distinct LineItemGUID at a time, and each group holds all
            // rows for that GUID.
            DataTable _distinctLineItemDT = CommonBL.GetDistinctLineItemGUID(Project_GUID);
            for (int k = 0; k < _distinctLineItemDT.Rows.Count; k++)
            {

                DataTable _lineItemDT = CommonBL.GetSelectedLineitemForCopy(Project_GUID, UserID, Convert.ToString(_distinctLineItemDT.Rows[k]["LineItemGUID"]));
                for (int lin = 0; lin < _lineItemDT.Rows.Count; lin++)
                {
                    LineItemBL _lineItemBL = new LineItemBL(CommonShared.FormMode.Copy,
                    Convert.ToInt32(_lineItemDT.Rows[lin]["ProjectID"]),
                    Convert.ToInt32(_lineItemDT.Rows[lin]["UserID"]),
                    Convert.ToInt32(_lineItemDT.Rows[lin]["LineItemID"]),
                    Convert.ToInt32(_lineItemDT.Rows[lin]["RevNo"]),
                    Convert.ToInt32(_lineItemDT.Rows[lin]["ProjectRevNo"]),
                    Convert.ToString(_lineItemDT.Rows[lin]["ProjectGUID"]),
                     Convert.ToString(_lineItemDT.Rows[lin]["LineItemGUID"])
                    );
                    // A row with a nonzero RevNo or ProjectRevNo takes the GUID of the last RevNo
                    // 0 row handled before it, which keeps revisions grouped under their base
                    // item. This relies on base rows coming first. oldlineitemGUID is not reset
                    // between groups, so a group that starts with a revision row takes the
                    // previous group's GUID, or the initial value if there was none.
                    if (Convert.ToInt32(_lineItemDT.Rows[lin]["RevNo"]) != 0 || Convert.ToInt32(_lineItemDT.Rows[lin]["ProjectRevNo"]) != 0)
                    {
                        _lineItemBL.LineItemGUID = oldlineitemGUID;                        
                    }

                    // Marked as a line item copy, not as a revision copy.
                    _lineItemBL.IsForCopyLineitem = true;
                    _lineItemBL.IsForCopyRevision = false;
                    _lineItemBL.ProjectID = NewprojectId;
                    _lineItemBL.ProjectBL.ProjectGUID = NewprojectGUID;
                    _lineItemBL.PreparedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                    _lineItemBL.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                    // The copy starts unlocked and owned by the logged-in user.
                    _lineItemBL.Islocked = false;
                    _lineItemBL.lockedby = 0;
                    _lineItemBL.UserID = CommonShared.LoginUserId;
                    _lineItemBL.ProjectBL.MaxId = NewprojectId;
                    // Source dates are reformatted, and CreationDate is reset to the current time.
                    _lineItemBL.RevisionDate = CommonBL.ConverttoEnglishdateformat(_lineItemBL.RevisionDate);
                    _lineItemBL.CreationDate = CommonBL.ConverttoEnglishdateformat(System.DateTime.Now);
                    _lineItemBL.RequiredDate = CommonBL.ConverttoEnglishdateformat(_lineItemBL.RequiredDate);
                    _lineItemBL.ModifiedDate = CommonBL.ConverttoEnglishdateformat(_lineItemBL.ModifiedDate);
                    _lineItemBLCollection.Add(_lineItemBL);
                    // A base row (RevNo 0) sets the GUID that the revision rows after it adopt.
                    if (Convert.ToInt32(_lineItemDT.Rows[lin]["RevNo"]) == 0)
                    {
                        oldlineitemGUID = _lineItemBL.LineItemGUID;                        
                    }
                }
                
            }

            //To Copy the project and the lineitems to Server
            try
            {
                // Nothing is written before this point; everything from here to the commit is one
                // unit.
                pSqlTransaction = SQLFunctions.Userconnection.BeginTransaction();

                // Writes the project rows and returns the ID, GUID and name recorded for the copy
                // of ProjectRevisionNo.
                MaxProjectInfo projectInfo = CopyProjectCollection(_projectBLCollection, ProjectRevisionNo, ref pSqlTransaction);

                // Every line item, whatever its revision, is put under that one copied project,
                // which replaces the placeholder values set while the list was being built.
                foreach (LineItemBL lineitemBL in _lineItemBLCollection)
                {
                    lineitemBL.ProjectID = projectInfo.Project_ID;
                    lineitemBL.ProjectBL.ProjectGUID = projectInfo.Project_GUID;
                    lineitemBL.ProjectBL.MaxId = projectInfo.Project_ID;
                }
                // Line items are copied only after the project, because they need its new ID and
                // GUID.
                _lineItemOperation.CopyLineItemCollection(_lineItemBLCollection,ref pSqlTransaction);
                pSqlTransaction.Commit();

            }
            catch (Exception)
            {
                // Any failure, including one during the commit, rolls back the project rows and
                // every line item copied so far.
                _retVal = false;
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Rollback();
                    pSqlTransaction.Dispose();
                }
            }
            finally
            {
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Dispose();
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Revision of project
        /// </summary>
        /// <param name="Project_GUID"></param>
        /// <param name="Project_ID"></param>
        /// <param name="ProjectRevisionNo"></param>
        /// <param name="UserID"></param>
        /// <param name="RevisionComment"></param>
        /// <param name="LineItems"></param>
        /// <returns></returns>
        public bool ReviseProject(string Project_GUID, int Project_ID,
          int ProjectRevisionNo, int UserID, string RevisionComment, List<LineItem_Parameter> LineItems)
        {
            SqlTransaction pSqlTransaction = null;
            bool _retVal = true;
            #region New way of creating BusinessLogic from Server side database

            // Builds the project object for the given revision, which becomes the base of the new
            // revision.
            ProjectBL _projectBL = new ProjectBL(CommonShared.FormMode.Insert, UserID, Project_ID, ProjectRevisionNo, Project_GUID);
            //user detailes are overridden by the user detailes in the ProjectBL constructor hence these are below to the constructor 

            _projectBL.IsForCopyProject = true;
            _projectBL.IsForCopyProject = true;
            _projectBL.RevisionComment = RevisionComment;
            // The new revision is the highest stored revision plus one; with a stored maximum of
            // 2, ProjectRevNo becomes 3.
            int _RevNO = CommonBL.GetMaxRevFromProject(UserID, Project_GUID);
            // ProjectCount is looked up by the project's own name as set on the object.
            _projectBL.ProjectCount = CommonBL.GetProjectCount(_projectBL.ProjectName, UserID);
            _projectBL.ProjectRevNo = ++_RevNO;
            _projectBL.OfferRevDate = DateTime.Now;

            //To Revision of LineItem
            LineItemOperation _LineItemOperation = new LineItemOperation();
            List<LineItemBL> _LineItemBLCollection = new List<LineItemBL>();
            // A null or empty list means only the project revision is copied.
            if (LineItems != null && LineItems.Count > 0)
            {
                for (int i = 0; i < LineItems.Count; i++)
                {
                    // load the line item business logic.
                    LineItemBL _LineItemBL = new LineItemBL(CommonShared.FormMode.Copy,
                        LineItems[i].ProjectID,
                        LineItems[i].UserId,
                        LineItems[i].LineItemID,
                        LineItems[i].RevNo,
                        LineItems[i].Project_RevisionNo,
                        LineItems[i].Project_GUID,
                        LineItems[i].LineItemGUID
                        );
                    _LineItemBL.IsForCopyLineitem = true;
                    _LineItemBL.IsForCopyRevision = true;
                    _LineItemBL.RevNo = _LineItemBL.RevNo + 1; //Revision of the LineItem increases
                    _LineItemBL.PreparedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                    _LineItemBL.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                    // The display revision restarts at the new project revision with suffix 0, for
                    // example "3.0" for revision 3.
                    _LineItemBL.LineItemDisplayRevNo = _projectBL.ProjectRevNo + "." + 0;
                    _LineItemBL.ProjectRevNo = _projectBL.ProjectRevNo; //new project revision number is given to the revised Line Item 
                    _LineItemBL.UserID = CommonShared.LoginUserId;                 
                    // All revised line items share this one ProjectBL instance and so point at the
                    // new project revision.
                    _LineItemBL.ProjectBL = _projectBL;
                    _LineItemBLCollection.Add(_LineItemBL);
                }
            }
            #endregion

            //To Copy the project and the lineitems to Server DB
            try
            {
                pSqlTransaction = SQLFunctions.Userconnection.BeginTransaction();
                // The project revision is written before its line items, and both are written
                // inside the same transaction.
                _projectBL.CopyDetails(ref pSqlTransaction);
                _LineItemOperation.CopyLineItemCollection(_LineItemBLCollection,ref pSqlTransaction);
                pSqlTransaction.Commit();

            }
            catch (Exception)
            {
                // The rollback also removes the new project revision, so no partial revision is
                // left behind.
                _retVal = false;
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Rollback();
                    pSqlTransaction.Dispose();
                }
            }
            finally
            {
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Dispose();
                }
            }


            return _retVal;
        }

        /// <summary>
        /// Save Revision of project
        /// </summary>
        /// <param name="Project_GUID"></param>
        /// <param name="Project_ID"></param>
        /// <param name="ProjectRevisionNo"></param>
        /// <param name="UserID"></param>
        /// <param name="RevisionComment"></param>
        /// <param name="LineItems"></param>
        /// <returns></returns>
        public bool SaveReviseProject(string Project_GUID, int Project_ID,
          int ProjectRevisionNo, int UserID, string RevisionComment, List<LineItem_Parameter> LineItems)
        {
            SqlTransaction pSqlTransaction = null;
            bool _retVal = true;

            // Follows the same steps as ReviseProject, except that the line items keep their
            // RevNo, are explicitly unlocked, and do not get PreparedBy or LastModifiedBy reset.
            ProjectBL _projectBL = new ProjectBL(CommonShared.FormMode.Insert, UserID, Project_ID, ProjectRevisionNo, Project_GUID);
            _projectBL.IsForCopyProject = true;
            _projectBL.IsForCopyProject = true;
            _projectBL.RevisionComment = RevisionComment;

            // With a stored maximum of 4, the saved revision becomes 5.
            int _RevNO = CommonBL.GetMaxRevFromProject(UserID, Project_GUID);

            _projectBL.ProjectCount = CommonBL.GetProjectCount(_projectBL.ProjectName, UserID);

            _projectBL.ProjectRevNo = ++_RevNO;
            _projectBL.OfferRevDate = DateTime.Now;
            LineItemOperation _LineItemOperation = new LineItemOperation();
            List<LineItemBL> _LineItemBLCollection = new List<LineItemBL>();
            if (LineItems != null && LineItems.Count > 0)
            {
                for (int i = 0; i < LineItems.Count; i++)
                {
                    LineItemBL _LineItemBL = new LineItemBL(CommonShared.FormMode.Copy,
                            LineItems[i].ProjectID,
                            LineItems[i].UserId,
                            LineItems[i].LineItemID,
                            LineItems[i].RevNo,
                            LineItems[i].Project_RevisionNo,
                            LineItems[i].Project_GUID,
                            LineItems[i].LineItemGUID
                            );
                    _LineItemBL.IsForCopyLineitem = true;
                    // Clears any lock so the line items of the saved revision start unlocked and
                    // owned by the logged-in user.
                    _LineItemBL.Islocked = false;
                    _LineItemBL.lockedby = 0;
                    _LineItemBL.UserID = CommonShared.LoginUserId;
                    _LineItemBL.IsForCopyRevision = true;
                    _LineItemBL.RevNo = _LineItemBL.RevNo;
                    // The display revision becomes "N.0", where N is the new project revision.
                    _LineItemBL.LineItemDisplayRevNo = _projectBL.ProjectRevNo + "." + 0;
                    _LineItemBL.ProjectRevNo = _projectBL.ProjectRevNo;
                    _LineItemBL.ProjectBL = _projectBL;
                    _LineItemBLCollection.Add(_LineItemBL);
                }
            }

            try
            {
                pSqlTransaction = SQLFunctions.Userconnection.BeginTransaction();
                // The project is written first and its line items after it, and both are committed
                // together.
                _projectBL.CopyDetails(ref pSqlTransaction);
                _LineItemOperation.CopyLineItemCollection(_LineItemBLCollection, ref pSqlTransaction);
                pSqlTransaction.Commit();

            }
            catch (Exception)
            {
                _retVal = false;
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Rollback();
                    pSqlTransaction.Dispose();
                }
            }
            finally
            {
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Dispose();
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Delete Revision of project
        /// </summary>
        /// <param name="Project_GUID"></param>
        /// <param name="Project_ID"></param>
        /// <param name="Project_RevisionNo"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public bool RevertProjectRevision(string Project_GUID, int Project_ID, int Project_RevisionNo, int UserID)
        {
            SqlTransaction pSqlTransaction = null;
            bool _retVal = true;

            LineItemOperation _LineItemOperation = new LineItemOperation();
            List<LineItemBL> _LineItemBLCollection = new List<LineItemBL>();
            // Reads only the line items that belong to the given project revision.
            DataTable _LineItemDT = CommonBL.Getlineitem(Project_GUID, UserID, Project_RevisionNo);
            for (int lin = 0; lin < _LineItemDT.Rows.Count; lin++)
            {
                // Revision 0 is never deleted here. With Project_RevisionNo 0 neither list gets an
                // entry, so the transaction commits with no deletes and the method returns true.
                if (Project_RevisionNo != 0)
                {
                    LineItemBL _LineItemBL = new LineItemBL(CommonShared.FormMode.Copy,
                        Convert.ToInt32(_LineItemDT.Rows[lin]["ProjectID"]),
                        Convert.ToInt32(_LineItemDT.Rows[lin]["UserID"]),
                        Convert.ToInt32(_LineItemDT.Rows[lin]["LineItemID"]),
                        Convert.ToInt32(_LineItemDT.Rows[lin]["RevNo"]),
                        Convert.ToInt32(_LineItemDT.Rows[lin]["ProjectRevNo"]),
                        Convert.ToString(_LineItemDT.Rows[lin]["ProjectGUID"]),
                        Convert.ToString(_LineItemDT.Rows[lin]["LineItemGUID"])
                        );
                    _LineItemBLCollection.Add(_LineItemBL);
                }
            }

            List<ProjectBL> _projectBLCollection = new List<ProjectBL>();
            ProjectBL _projectBL = null;
            // Only the single project row for this revision is removed.
            if (Project_RevisionNo != 0)
            {
                _projectBL = new ProjectBL(CommonShared.FormMode.Insert, UserID, Project_ID, Project_RevisionNo, Project_GUID);
                _projectBLCollection.Add(_projectBL);
            }


            try
            {
                pSqlTransaction = SQLFunctions.Userconnection.BeginTransaction();
                // Line items are deleted before their project row.
                _LineItemOperation.DeleteLineItemCollection(_LineItemBLCollection, ref pSqlTransaction);
                DeleteProjectCollection(_projectBLCollection, ref pSqlTransaction);
                pSqlTransaction.Commit();

            }
            catch (Exception)
            {
                _retVal = false;
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Rollback();
                    pSqlTransaction.Dispose();
                }
            }
            finally
            {
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Dispose();
                }
            }

            return _retVal;
        }

        /// <summary>
        /// Delete Project It Removes Both Project And LineItems
        /// </summary>
        /// <param name="Project_GUID"></param>
        /// <param name="Project_ID"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public bool DeleteProject(string Project_GUID, int Project_ID, int UserID)
        {
            SqlTransaction pSqlTransaction = null;
            bool _retVal = true;

            LineItemOperation _LineItemOperation = new LineItemOperation();
            List<LineItemBL> _LineItemBLCollection = new List<LineItemBL>();
            // Collects line items from every revision of the project, not just one revision.
            DataTable _LineItemDT = CommonBL.GetlineitemSelectedProject(Project_GUID, UserID);
            for (int lin = 0; lin < _LineItemDT.Rows.Count; lin++)
            {
                LineItemBL _LineItemBL = new LineItemBL(CommonShared.FormMode.Copy,
                    Convert.ToInt32(_LineItemDT.Rows[lin]["ProjectID"]),
                    Convert.ToInt32(_LineItemDT.Rows[lin]["UserID"]),
                    Convert.ToInt32(_LineItemDT.Rows[lin]["LineItemID"]),
                    Convert.ToInt32(_LineItemDT.Rows[lin]["RevNo"]),
                    Convert.ToInt32(_LineItemDT.Rows[lin]["ProjectRevNo"]),
                    Convert.ToString(_LineItemDT.Rows[lin]["ProjectGUID"]),
                    Convert.ToString(_LineItemDT.Rows[lin]["LineItemGUID"])
                    );
                _LineItemBLCollection.Add(_LineItemBL);
            }

            List<ProjectBL> _projectBLCollection = new List<ProjectBL>();
            // Likewise collects every stored revision row of the project.
            DataTable _ProjectDT = CommonBL.GetSelectedProject(Project_GUID, UserID);
            for (int proj = 0; proj < _ProjectDT.Rows.Count; proj++)
            {
                ProjectBL _projectBL = new ProjectBL(CommonShared.FormMode.Insert,
                    Convert.ToInt32(_ProjectDT.Rows[proj]["UserID"]),
                    Convert.ToInt32(_ProjectDT.Rows[proj]["ProjectID"]),
                    Convert.ToInt32(_ProjectDT.Rows[proj]["ProjectRevNo"]),
                    Convert.ToString(_ProjectDT.Rows[proj]["ProjectGUID"]));
                _projectBLCollection.Add(_projectBL);
            }

            try
            {
                pSqlTransaction = SQLFunctions.Userconnection.BeginTransaction();
                // Line items are deleted first and project rows after them, inside one
                // transaction.
                _LineItemOperation.DeleteLineItemCollection(_LineItemBLCollection, ref pSqlTransaction);
                DeleteProjectCollection(_projectBLCollection, ref pSqlTransaction);
                pSqlTransaction.Commit();

            }
            catch (Exception x)
            {
                _retVal = false;
                if (pSqlTransaction != null)
                {
                    // If the rollback itself throws, that exception leaves the method instead of a
                    // false result, after the finally block disposes the transaction.
                    try
                    {
                        pSqlTransaction.Rollback();
                    }
                    catch (Exception _rollex)
                    {
                        throw _rollex;
                    }
                }
            }
            finally
            {
                if (pSqlTransaction != null)
                {
                    pSqlTransaction.Dispose();
                }
            }
            return _retVal;
        }

        /// <summary>
        /// Writes each project object in list order inside the caller's transaction and returns the
        /// identity recorded for the row whose ProjectRevNo equals ProjectRevisionNo. That row is
        /// written with IsForCopyProject false, and its MaxId, ProjectGUID and ProjectName are read
        /// after CopyDetails. Any row after it is written with IsForCopyProject true, under that
        /// ID, GUID and name. For revisions [0, 1] with ProjectRevisionNo 0, revision 1 is stored
        /// under revision 0's new identity. In the order [1, 0], revision 1 would take the values
        /// of an unfilled MaxProjectInfo. If no row matches, that unfilled object is returned.
        /// </summary>
        public MaxProjectInfo CopyProjectCollection(List<ProjectBL> ProjectBLCollection, int ProjectRevisionNo, ref SqlTransaction pSqlTransaction)
        {
            MaxProjectInfo _projectInfo = new MaxProjectInfo();

            #region Copying and continuing the Revision and accounting the ProjectCount

            for (int i = 0; i < ProjectBLCollection.Count; i++)
            {
                // The transaction is bound first so that CopyDetails runs its commands inside it.
                ProjectBLCollection[i].SqlTransaction = pSqlTransaction;

                /* if the project rev no is same with the Given project rev no then only
                 * the copy happened and not the revision.
                 * In revision mode the Project Revision No is incremented by revision function*/
                if (ProjectBLCollection[i].ProjectRevNo == ProjectRevisionNo)
                {
                    ProjectBLCollection[i].IsForCopyProject = false;
                }
                else
                {
                    ProjectBLCollection[i].IsForCopyProject = true;
                    ProjectBLCollection[i].ProjectID = _projectInfo.Project_ID;
                    ProjectBLCollection[i].ProjectGUID = _projectInfo.Project_GUID;
                    ProjectBLCollection[i].ProjectName = _projectInfo.Project_Name;
                }
                ProjectBLCollection[i].CopyDetails(ref pSqlTransaction);
                if (ProjectBLCollection[i].ProjectRevNo == ProjectRevisionNo)
                {
                    // Read after CopyDetails so that the values reflect what the write produced.
                    _projectInfo.Project_ID = ProjectBLCollection[i].MaxId;
                    _projectInfo.Project_GUID = ProjectBLCollection[i].ProjectGUID;
                    _projectInfo.Project_Name = ProjectBLCollection[i].ProjectName;
                }
            }

            #endregion

            return _projectInfo;
        }

        /// <summary>
        /// Deletes each project object in order inside the caller's transaction. An exception stops
        /// the loop and leaves the rollback to the caller.
        /// </summary>
        public void DeleteProjectCollection(List<ProjectBL> ProjectBLCollection, ref SqlTransaction pSqlTransaction)
        {
            for (int i = 0; i < ProjectBLCollection.Count; i++)
            {
                ProjectBLCollection[i].SqlTransaction = pSqlTransaction;
                ProjectBLCollection[i].DeleteDetails(ref pSqlTransaction);
            }
        }

    }


}
