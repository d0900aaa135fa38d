/*
 * Maps the ITP_DTL table onto BaseDL and loads the activity lines of one ITP revision in Sort_ID
 * order. The constructor calls EstablishView first to set PrimaryTable, formMode and the field
 * list. formMode then selects a branch that sets WhereClause and OrderByClause before GetData
 * reads the rows. Edit and View build the same filter and ordering, and View also clears
 * JoinClause. Add, and any other mode, reads nothing.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Shared;
using DL.Common;
using static Shared.CommonShared;

namespace DL.CPQ
{
    /// <summary>
    /// Data access for ITP detail lines, keyed by project, project revision, ITP, ITP revision
    /// and ITP link.
    /// </summary>
    public class ITP_DTLDL : BaseDL
    {
        public override void EstablishView(FormMode pFormMode)
        {
            PrimaryTable= "ITP_DTL";
            // The constructor branches test the formMode stored here, so EstablishView has to run
            // before them.
            formMode = pFormMode;
            // ITP_DTLID and ITPDTLGUID carry no key flag. A line is identified by the five fields
            // flagged in the third position: Project_ID, Project_RevisionNo, ITP_ID,
            // ITP_RevisionNo and ITP_Link_ID.
            fields.Add(new Field(CommonShared.tblITP_DTL.ITP_DTLID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.ITPDTLGUID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Project_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Project_RevisionNo.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.ITP_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.ITP_RevisionNo.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Activity_ID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Status.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.StatusBy.ToString(), FieldType.CHARACTER, false, false));
            // StatusAt, NotifiedAt and InspectionAt are registered as numbers rather than dates.
            fields.Add(new Field(CommonShared.tblITP_DTL.StatusAt.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.NotifiedAt.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.InspectionAt.ToString(), FieldType.NUMBER, false, false));

            fields.Add(new Field(CommonShared.tblITP_DTL.ActualQuantity.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.IsCurrent.ToString(), FieldType.BOOLEAN, false, false));

            fields.Add(new Field(CommonShared.tblITP_DTL.Sort_ID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.ActivityDescription.ToString(), FieldType.CHARACTER, false, false));

            // Created_On and Modified_On are registered as character fields, not dates.
            fields.Add(new Field(CommonShared.tblITP_DTL.Created_On.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Modified_On.ToString(), FieldType.CHARACTER, false, false));
            // The columns that ITP_DTL sets on a plan's lines.
            fields.Add(new Field(CommonShared.tblITP_DTL.Project_GUID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.ITP_GUID.ToString(), FieldType.CHARACTER, false, false));
            // ITP_Link_ID is the only key column among those added here, so the lines of one ITP
            // revision are told apart by their link ID.
            fields.Add(new Field(CommonShared.tblITP_DTL.ITP_Link_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.CheckUnCheck.ToString(), FieldType.BOOLEAN, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Acceptance_Criterias.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Verifying_Documents.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Additional_Notes.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Procedure_Reference.ToString(), FieldType.CHARACTER, false, false));
            // Extent_Of_Inspection and the four agency columns are registered as numbers. Each
            // line holds its agency slots in four fixed columns rather than in separate rows.
            fields.Add(new Field(CommonShared.tblITP_DTL.Extent_Of_Inspection.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Agency1.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Agency2.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Agency3.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_DTL.Agency4.ToString(), FieldType.NUMBER, false, false));
            // ScrSeq is registered as a number but is not used in either ordering below; only
            // Sort_ID orders the rows.
            fields.Add(new Field(CommonShared.tblITP_DTL.ScrSeq.ToString(), FieldType.NUMBER, false, false));
        }
        /// <summary>
        /// Add loads nothing and leaves the table empty for new rows; Edit and View both load one
        /// ITP revision's activities.
        /// </summary>
        public ITP_DTLDL(ITP_Parameter pITP_Parameter)
        {
            EstablishView(pITP_Parameter.FormMode);
            if (formMode == FormMode.Add)
            {
                
            }
            else if (formMode == FormMode.Edit)
            {
                // The project column name comes from the header enum; this relies on it matching
                // the ITP_DTL column name.
                WhereClause = Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "="+ pITP_Parameter.Project_ID + " and " + Convert.ToString(CommonShared.tblITP_DTL.Project_RevisionNo) + "=" + pITP_Parameter.Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_DTL.ITP_ID) + " = " + pITP_Parameter.ITP_ID + " and " + Convert.ToString(CommonShared.tblITP_DTL.ITP_RevisionNo) + "="+ pITP_Parameter.ITP_RevisionNo;
                // Sort_ID sets the display order of the activities, so edits and views list them
                // the same way.
                OrderByClause = Convert.ToString(CommonShared.tblITP_DTL.Sort_ID) + " ASC";
                // GetData is called only after both clauses are set, so the query it runs uses
                // this filter and this order.
                GetData(false);
            }
            else if (formMode == FormMode.View)
            {
                // View sets JoinClause to empty before reading, which Edit does not do; otherwise
                // its filter and order are the same as Edit's.
                JoinClause = "";
                // The values are concatenated unquoted; for example, project 7, project revision
                // 1, ITP 12 and ITP revision 3 give "Project_ID=7 and Project_RevisionNo=1 and
                // ITP_ID = 12 and ITP_RevisionNo=3".
                WhereClause = Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=" + pITP_Parameter.Project_ID + " and " + Convert.ToString(CommonShared.tblITP_DTL.Project_RevisionNo) + "=" + pITP_Parameter.Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_DTL.ITP_ID) + " = " + pITP_Parameter.ITP_ID + " and " + Convert.ToString(CommonShared.tblITP_DTL.ITP_RevisionNo) + "=" + pITP_Parameter.ITP_RevisionNo;
                // Lines with equal Sort_ID values come back in whatever order the database returns
                // them.
                OrderByClause = Convert.ToString(CommonShared.tblITP_DTL.Sort_ID) + " ASC";
                GetData(false);
            }
            
        }
    }
}
