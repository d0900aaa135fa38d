/*
 * Maps the ITP_HDR plan header table through BaseDL and prepares or loads header rows by form mode
 * for the ITP screens. EstablishView declares the columns by tblITP_HDR enum names plus four
 * version columns, and stores the mode the constructor branches on. Add creates a new row with
 * defaults and reads nothing. Edit and Copy load one header revision by its key. View and List
 * load the latest revision of each plan, for one project revision or for general plans. Each
 * loading branch sets its where clause before calling GetData.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Shared;
using DL.Common;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class ITPManagementDL : BaseDL
    {
        public override void EstablishView(FormMode pFormMode)
        {
            PrimaryTable = "ITP_HDR";
            formMode = pFormMode;
            fields.Add(new Field(CommonShared.tblITP_HDR.Project_GUID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_GUID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Project_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Project_RevisionNo.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_For.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_ID.ToString(), FieldType.NUMBER, true, true));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_RevisionNo.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITPDescription.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITPNo.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_Status.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_ApprovalStatus.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_ApprovalCount.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITPRevisionReason.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.IsCurrent.ToString(), FieldType.BOOLEAN, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Created_By.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Modified_By.ToString(), FieldType.NUMBER, false, false));
            // The header columns that ITPManagementBL and CreateITP set.
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_Name.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_Description.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_For_ID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_Applicable_To_ID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Is_Locked.ToString(), FieldType.BOOLEAN, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.TypeID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.RegionID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.CustomerID.ToString(), FieldType.NUMBER, false, false));
            // The header columns that the line item's ITP page lists (LineItems.BindITPList).
            fields.Add(new Field(CommonShared.tblITP_HDR.ITP_Title.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Created_Date_Time.ToString(), FieldType.DateTime, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Modified_Date_Time.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Is_Used_in_Purcahse.ToString(), FieldType.BOOLEAN, false, false));
            fields.Add(new Field(CommonShared.tblITP_HDR.Is_Used_in_Proposal.ToString(), FieldType.BOOLEAN, false, false));
            fields.Add(new Field("CreatedAppVersion", FieldType.CHARACTER, false, false));
            fields.Add(new Field("CreatedDBVersion", FieldType.NUMBER, false, false));
            fields.Add(new Field("ModifiedAppVersion", FieldType.CHARACTER, false, false));
            fields.Add(new Field("ModifiedDBVersion", FieldType.NUMBER, false, false));
            
        }
        public ITPManagementDL(ITP_Parameter ITP_Parameter)
        {
            EstablishView(ITP_Parameter.FormMode);
            // Add makes one new row in memory; the where clause 1=1 matches every row, and no
            // query runs here.
            if (ITP_Parameter.FormMode == FormMode.Add)
            {
                AddNew();
                // A new plan is in no purchase or proposal yet; the line item's ITP page reads these
                // (and Modified_Date_Time) as numbers.
                this[CommonShared.tblITP_HDR.Is_Used_in_Purcahse.ToString()] = false;
                this[CommonShared.tblITP_HDR.Is_Used_in_Proposal.ToString()] = false;
                this[CommonShared.tblITP_HDR.Modified_Date_Time.ToString()] = 0;
                WhereClause = "1=1";
            }
            else if (ITP_Parameter.FormMode == FormMode.Edit)
            {
                // Edit needs all five key parts: project, project revision, plan kind (taken from
                // ITP_For_ID), ITP_ID and ITP revision. With one left out, every header sharing
                // the other four would load.
                WhereClause = Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=" + ITP_Parameter.Project_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + "=" + ITP_Parameter.Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + ITP_Parameter.ITP_For_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + "=" + ITP_Parameter.ITP_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo) + "=" + ITP_Parameter.ITP_RevisionNo + "";
                GetData(false);
            }
            else if (ITP_Parameter.FormMode == FormMode.View || ITP_Parameter.FormMode == FormMode.List)
            {
                // View is one mode with Edit, so the Edit branch above takes it; the plan list is
                // asked for in List mode, as the line item's ITP page asks for it.
                WhereClause = string.Empty;
                // A Project list is held to one project revision, and a General list to rows
                // stored with Project_ID and Project_RevisionNo of 0. Any other kind adds no
                // project filter and matches on ITP_For alone. Each clause ends in " and " because
                // the ITP_For condition is appended after it.
                if (ITP_Parameter.ITP_For_ID == Convert.ToInt32(CommonShared.ITPFor.Project))
                {
                    WhereClause += Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=" + ITP_Parameter.Project_ID + " and ";
                    WhereClause += Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + "=" + ITP_Parameter.Project_RevisionNo + " and ";
                }
                else if (ITP_Parameter.ITP_For_ID == Convert.ToInt32(CommonShared.ITPFor.General)) {
                    WhereClause += Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=0 and ";
                    WhereClause += Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + "=0 and ";
                }
                WhereClause += Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + ITP_Parameter.ITP_For_ID;
               
                // Keeps only the newest revision of each plan. The subquery groups every header by
                // creator, project, project revision and ITP_ID, and builds a
                // Created_By-Project_ID-Project_RevisionNo-ITP_ID-maxRevision key; a row stays
                // only if its own key matches. For example, user 7's plan 4 in project 12 revision
                // 1, with ITP revisions 0, 1 and 2, gives 7-12-1-4-2, so only revision 2 is
                // listed. The same ITP_ID under two creators yields two rows.
                WhereClause += " and cast(ITP_HDR.Created_By as varchar) + '-' + cast(ITP_HDR.Project_ID as varchar) +'-'+ cast(ITP_HDR.Project_RevisionNo as varchar) +'-'  + cast(ITP_HDR.ITP_ID as varchar)+'-'+ cast(ITP_HDR.ITP_RevisionNo as varchar) IN  (SELECT cast(ITPHeader.Created_By as varchar) + '-' + cast(ITPHeader.Project_ID as varchar) +'-'+ cast(ITPHeader.Project_RevisionNo as varchar) +'-'  + cast(ITPHeader.ITP_ID as varchar) +'-'+ cast(max(ITPHeader.ITP_RevisionNo) as varchar)  FROM ITP_HDR as ITPHeader  GROUP BY ITPHeader.Created_By,ITPHeader.Project_ID,ITPHeader.Project_RevisionNo,ITPHeader.ITP_ID)";
                // With one revision left per plan, the descending revision order only decides the
                // order when one ITP_ID is listed more than once, such as under two creators.
                OrderByClause = Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " ASC, " + Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo) + " DESC";
                GetData(false);
            }
            else if (ITP_Parameter.FormMode == FormMode.Copy) {
                // Copy reads the source header by project, project revision, ITP_ID and ITP
                // revision. It lacks the plan-kind filter that Edit uses, so a row of any kind
                // with that key is loaded.
                WhereClause = string.Empty;
                WhereClause += Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=" + ITP_Parameter.Project_ID + " and ";
                WhereClause += Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + "=" + ITP_Parameter.Project_RevisionNo + " and ";
                WhereClause += Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + "=" + ITP_Parameter.ITP_ID + " and ";
                WhereClause += Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo) + "=" + ITP_Parameter.ITP_RevisionNo + "";
                GetData(false);
            }
        }
    }
}
