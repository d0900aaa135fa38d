/*
 * Maps the ITP_Surveillance_Agency_Ref table onto BaseDL and loads the agency rows attached to one
 * ITP revision. The constructor calls EstablishView first, so PrimaryTable, formMode and the field
 * list exist before any filter is set. It then builds a WhereClause from the parameter's project,
 * project revision, ITP and ITP revision numbers and calls GetData. Add, and any mode other than
 * Edit or View, leaves the object with no rows loaded.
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
    /// Data access for links between one ITP revision and its surveillance agencies.
    /// </summary>
    public class ITPSurveillanceAgencyRefDL : BaseDL
    {
        public override void EstablishView(FormMode pFormMode)
        {
            PrimaryTable = "ITP_Surveillance_Agency_Ref";
            // The constructor tests formMode rather than the parameter, so the mode stored here
            // decides which rows get loaded.
            formMode = pFormMode;
            // ITPAgencyID and IsCurrent are registered as character fields even though other
            // tables treat similar columns as numbers or booleans.
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.ITPAgencyID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_Surveillance_Agency_Ref_GUID.ToString(), FieldType.CHARACTER, false, false));
            // Project_ID, Project_RevisionNo, ITP_ID, ITP_RevisionNo and, further down,
            // Surveillance_Agency_ID carry the third flag that marks key columns, so a row stands
            // for one agency within one ITP revision.
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Project_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Project_RevisionNo.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_RevisionNo.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Agency_ID.ToString(), FieldType.NUMBER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.IsCurrent.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Created_By.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Modified_By.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Created_On.ToString(), FieldType.CHARACTER, false, false));
            // The columns that ITP_SurveillanceAgency sets on a new plan's agencies.
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Project_GUID.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_GUID.ToString(), FieldType.CHARACTER, false, false));
            // Surveillance_Agency_ID is the only one of the added columns flagged as a key, so it
            // is part of the row's identity while Agency_ID above is not.
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency_ID.ToString(), FieldType.NUMBER, true, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Name.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Organization.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_ContactDetails.ToString(), FieldType.CHARACTER, false, false));
            fields.Add(new Field(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Notification.ToString(), FieldType.CHARACTER, false, false));
        }
        /// <summary>
        /// Add loads nothing; Edit and View load the agency links of one ITP revision.
        /// </summary>
        public ITPSurveillanceAgencyRefDL(ITP_Parameter pITP_Parameter)
        {
            EstablishView(pITP_Parameter.FormMode);
            // Add sets no WhereClause and makes no GetData call, so nothing is read from the
            // database and the object holds no rows until some are added.
            if (formMode == FormMode.Add)
            {
                
            }
            else if (formMode == FormMode.Edit)
            {
                // The four numbers are concatenated unquoted after the enum member names; for
                // example, project 7, project revision 0, ITP 12 and ITP revision 2 give
                // "Project_ID=7 and Project_RevisionNo=0 and ITP_ID = 12 and ITP_RevisionNo=2".
                WhereClause = Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_ID) + "="+ pITP_Parameter.Project_ID + " and " + Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_RevisionNo) + "=" + pITP_Parameter.Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_ID) + " = " + pITP_Parameter.ITP_ID + " and " + Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_RevisionNo) + "="+ pITP_Parameter.ITP_RevisionNo;
                GetData(false);
            }
            else if (formMode == FormMode.View)
            {
                
                // Every row shares the filtered ITP_ID, so ordering by it leaves the row order to
                // the database.
                WhereClause = Convert.ToString(CommonShared.tblITP_HDR.Project_ID) + "=" + pITP_Parameter.Project_ID + " and " + Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Project_RevisionNo) + "=" + pITP_Parameter.Project_RevisionNo + " and " + Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_ID) + " = " + pITP_Parameter.ITP_ID + " and " + Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_RevisionNo) + "=" + pITP_Parameter.ITP_RevisionNo;
                OrderByClause = Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.ITP_ID) + " ASC";
                GetData(false);
            }
        }
    }
}
