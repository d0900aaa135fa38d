/*
 * Maps tag descriptions for a line item revision onto the TagDescription table, one row per serial
 * number. EstablishView sets the columns. The constructor then sets either a condition that
 * matches nothing for New, or a filter on the project and line item GUIDs and both revisions for
 * Edit and Duplicate.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class TagDescriptionDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "TagDescription";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            // SerialNo is flagged with the project, line item and revision columns, so several
            // tags can exist under one revision.
            fields.Add(new Field("SerialNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // TagDescription is text while TagNumber is declared Integer.
            fields.Add(new Field("TagDescription", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("TagNumber", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
        }

        public TagDescriptionDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // No row satisfies 1<>1, so the result is empty but shaped like this table.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // Quotes are doubled and null GUIDs become empty; modes other than these two leave
                // the filter unset here.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
            }
        }
    }
}
