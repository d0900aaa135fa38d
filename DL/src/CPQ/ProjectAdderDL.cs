/*
 * Maps the ProjectAdderDetails table onto the shared BaseDL field model for a project's adder
 * lines. The constructor first registers the column list through EstablishView. It then sets a
 * where clause by form mode: Add loads no rows, while FillData and NewRev load one project
 * revision's rows, ordered by screen sequence.
 */
using System;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class ProjectAdderDL : DL.Common.BaseDL
    {
        public override void EstablishView(FormMode formMode)
        {
            this.PrimaryTable = "ProjectAdderDetails";
            this.formMode = formMode;

            fields.Add(new DL.Common.Field("ProjectId", FieldType.Integer, true));
            fields.Add(new DL.Common.Field("UserID", FieldType.Integer));
            fields.Add(new DL.Common.Field("ProjectRevNo", FieldType.Integer));
            fields.Add(new DL.Common.Field("AdderScreenSeq", FieldType.Integer, true));
            fields.Add(new DL.Common.Field("Adder", FieldType.String));
            fields.Add(new DL.Common.Field("UnitPrice", FieldType.Integer));
            fields.Add(new DL.Common.Field("Position", FieldType.Integer));
            fields.Add(new DL.Common.Field("LineAmount", FieldType.Integer));
            fields.Add(new DL.Common.Field("ProjectGUID", FieldType.String, true));
            fields.Add(new DL.Common.Field("Discount", FieldType.Integer));
            fields.Add(new DL.Common.Field("Quantity", FieldType.Integer));
            fields.Add(new DL.Common.Field("Location", FieldType.String));
        }

        public ProjectAdderDL(FormMode formMode, string ProjectGUID = "",int UserID=0,int PRevNo = 0)
        {
            this.EstablishView(formMode);
            if (formMode == FormMode.Add)
            {
                // The condition 1<>1 is false for every row, so a query with it returns nothing
                // and the object starts empty for new entries.
                WhereClause = "1<>1";
            }
            else if (formMode == FormMode.FillData || formMode == FormMode.NewRev)
            {
                // Single quotes in the GUID are doubled so it stays one SQL string literal, e.g.
                // ab'c becomes 'ab''c', and a null GUID becomes ''. The revision number is
                // appended as a bare integer.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND ProjectRevNo = " + PRevNo;
                OrderByClause = "AdderScreenSeq ASC";
            }
        }
    }
}
