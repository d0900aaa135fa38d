/*
 * Maps the Components table, one row per product on a line item revision, for BaseDL. The
 * constructor sets up the columns and then a filter that is empty in New mode or, in Edit and
 * Duplicate, matches the project and line item GUIDs with both revisions.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class ComponentsDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "Components";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            // ProductId is flagged alongside the project, line item and revision columns, so each
            // product gets its own row within a revision.
            fields.Add(new Field("ProductId", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // SEQ is stored, but no sort order is set on it, unlike the two pricing views.
            fields.Add(new Field("SEQ", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ModelCode", CommonShared.FieldType.String, false, false));
        }

        public ComponentsDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // The always-false condition yields an empty result with this view's columns for a
                // new record.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // Quotes in the GUIDs are doubled and null becomes empty text before they are
                // placed in the literal.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
            }
        }
    }
}
