/*
 * Reads ITP_HDR plan headers and LineItem assignments for the CPQ screens, and declares a Product
 * view through BaseDL. Each static method builds its SQL text from its arguments and runs it on
 * the read-only connection through SQLFunctions. Column names come from the tblITP_HDR enum names,
 * and the plan kind is the ITPFor enum's integer value. The instance side only declares fields; it
 * sets no where clause and loads nothing by itself.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Shared;
using DL.Common;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class ComponentDL : BaseDL
    {
        /// <summary>
        /// ProductID is the only field given true for both flags.
        /// </summary>
        public override void EstablishView(FormMode FormMode)
        {
            PrimaryTable = "Product";
            fields.Add(new Field("ProductID", FieldType.NUMBER,true,true ));
            fields.Add(new Field("Description", FieldType.CHARACTER, false, false));
            fields.Add(new Field("IsUIProduct", FieldType.BOOLEAN, false, false));
            fields.Add(new Field("ParentProductID", FieldType.NUMBER, false, false));
            fields.Add(new Field("MaxQuantity", FieldType.NUMBER, false, false));
            fields.Add(new Field("IsSelectable", FieldType.BOOLEAN, false, false));
        }
        public ComponentDL(FormMode FormMode)
        {
            EstablishView(FormMode);

        }
        public static DataTable GetITPInProject(string Project_GUID, int Project_ID, int UserID, int Project_RevisionNo)
        {
            DataTable dt = null;
            // A revision of -1 drops the revision filter, so every revision of the project's
            // project-kind plans comes back; any other value keeps only plans made for that
            // project revision.
            if (Project_RevisionNo == -1)
            {            
                // Each single quote in the GUID is doubled, so a value such as a'b stays one SQL
                // literal, 'a''b'.
                dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where "+ Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)+" = '" + (Project_GUID ?? string.Empty).Replace("'", "''") + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + " =" + Project_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + Convert.ToInt32(CommonShared.ITPFor.Project), CommonShared.ConnectionType.ReadOnly);
            }
            else {
                dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where "+ Convert.ToString(CommonShared.tblITP_HDR.Project_GUID)+" = '" + (Project_GUID ?? string.Empty).Replace("'", "''") + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + " =" + Project_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + " =" + Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + Convert.ToInt32(CommonShared.ITPFor.Project), CommonShared.ConnectionType.ReadOnly);
               
            }
            return dt;
        }
        public static DataTable GetITPAllRevisionsInProject(string Project_GUID, int Project_ID, int Project_RevisionNo, string ITP_GUID, int ITP_ID, int UserID,int ITP_For)
        {
            DataTable dt = null;
            // Only the Project and General kinds are handled; any other ITP_For leaves dt null,
            // and null is returned. The Project branch fixes the project revision, ITP_ID and
            // creator, so it yields every ITP revision of that plan. The General branch ignores
            // the project and matches on ITP_ID and creator alone.
            if (ITP_For == Convert.ToInt32(CommonShared.ITPFor.Project)) { 
                 dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where "+Convert.ToString(CommonShared.tblITP_HDR.Project_ID)+ " =" + Project_ID + " and "+ Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo)+" =" + Project_RevisionNo + " and "+ Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + Convert.ToInt32(CommonShared.ITPFor.Project) +" and "+Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)+" =" + ITP_ID + " and "+Convert.ToString(CommonShared.tblITP_HDR.Created_By)+" =" + UserID, CommonShared.ConnectionType.ReadOnly);
            } else if (ITP_For == Convert.ToInt32(CommonShared.ITPFor.General)) { 
                dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + Convert.ToInt32(CommonShared.ITPFor.General) + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " =" + ITP_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.Created_By) + " =" + UserID, CommonShared.ConnectionType.ReadOnly);
            }
           return dt;
        }
        public static DataTable GetITPAssignedLineItems(LineItem_Parameter LineItem_Parameter)
        {
            // Returns only the key columns (GUID, ID, revision) of a user's line items in a
            // project that point at one plan revision.
            DataTable dt =  SQLFunctions.GetDataTable("SELECT LineItemGUID, LineItemID, RevNo from LineItem where  ProjectID =" + LineItem_Parameter.ProjectID + " and UserID =" + LineItem_Parameter.UserId + " and ITP_ID =" + LineItem_Parameter.ITP_ID + " and ITP_RevisionNo =" + LineItem_Parameter.ITP_RevisionNo, CommonShared.ConnectionType.ReadOnly);
            
            return dt;
        }
        public static DataTable GetITPIDAssigned(LineItem_Parameter LineItem_Parameter)
        {
            // Fetches the ITP_ID carried by one line item revision, keyed by project, project
            // revision, user, line item and revision; an empty table means no such row.
            DataTable dt = SQLFunctions.GetDataTable("SELECT LineItemGUID, LineItemID, RevNo,ITP_ID from LineItem where  ProjectID =" + LineItem_Parameter.ProjectID + " and UserID =" + LineItem_Parameter.UserId + " and RevNo =" + LineItem_Parameter.RevNo + " and LineItemID =" + LineItem_Parameter.LineItemID+ " and ProjectRevNo =" + LineItem_Parameter.Project_RevisionNo , CommonShared.ConnectionType.ReadOnly);

            return dt;
        }
        public static int GetMaxITPID()
        {
            // MAX over an empty ITP_HDR is NULL, which comes back as DBNull.Value, so the result
            // is 0. Otherwise the query runs again and that value is returned; for example, IDs 3
            // and 7 give 7, counted across all plan kinds and projects.
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("select max(ITP_ID) " + (" from ITP_HDR"), CommonShared.ConnectionType.ReadOnly) == DBNull.Value ? 0 : Convert.ToInt32(SQLFunctions.ExecuteScalar("select max(ITP_ID) " + (" from ITP_HDR"), CommonShared.ConnectionType.ReadOnly)));
        }
        public static DataTable GetSelectedITP(string Project_GUID, int Project_ID, int UserID, int Itpid, int Project_RevisionNo)
        {
            DataTable dt = null;
            // Same -1 rule as GetITPInProject, narrowed to one ITP_ID, so at -1 the table holds
            // all of that plan's revisions in the project.
            if (Project_RevisionNo == -1)
            {
                dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " = '" + Itpid + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_GUID) + " = '" + (Project_GUID ?? string.Empty).Replace("'", "''") + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + " =" + Project_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + Convert.ToInt32(CommonShared.ITPFor.Project), CommonShared.ConnectionType.ReadOnly);
            }
            else
            {
                dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " = '" + Itpid + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_GUID) + " = '" + (Project_GUID ?? string.Empty).Replace("'", "''") + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + " =" + Project_ID + " and " + Convert.ToString(CommonShared.tblITP_HDR.Project_RevisionNo) + " =" + Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_HDR.ITP_For) + "=" + Convert.ToInt32(CommonShared.ITPFor.Project), CommonShared.ConnectionType.ReadOnly);

            }
            return dt;
        }
        public static DataTable GetExitITP(int Project_ID, int Itpid)
        {
            DataTable dt = null;
            // Matches on ITP_ID and Project_ID only, with no kind, creator or revision filter, so
            // any row means that ID exists in the project in some revision.
            dt = SQLFunctions.GetDataTable("SELECT * from ITP_HDR where " + Convert.ToString(CommonShared.tblITP_HDR.ITP_ID) + " = '" + Itpid + "' and " + Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + " = '" + Project_ID + "' ", CommonShared.ConnectionType.ReadOnly);

            return dt;
        }
    }
}
