/*
 * Maps part number rows for a line item revision onto the PartNumbers table. EstablishView lists
 * the columns. The constructor then sets either a filter that matches nothing for New, or one on
 * the project and line item GUIDs and both revisions for Edit and Duplicate.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class PartsListDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "PartNumbers";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            // PartID is flagged with the project, line item and revision columns, so each part in
            // a revision is a separate row.
            fields.Add(new Field("PartID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // PartNumber is the only text column besides the GUIDs; IsPartCF and IsPartRNF are the
            // Boolean ones.
            fields.Add(new Field("PartNumber", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("PartStringID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ProductID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("IsPartCF", CommonShared.FieldType.Boolean, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("IsPartRNF", CommonShared.FieldType.Boolean, false, false));
        }

        public PartsListDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // The always-false test returns no rows, leaving just the column layout for a new
                // record.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // Null GUIDs are treated as empty, and single quotes are doubled; for example, the
                // pair p1 and L1 with revisions 0 and 0 matches only rows at RevNo 0 and
                // ProjectRevNo 0.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
            }
        }
    }
}
