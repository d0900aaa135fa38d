/*
 * Maps one charge row per ChargeID on a line item revision onto the LineItemPricing table.
 * EstablishView sets the table, mode and columns. The constructor then builds the filter: New
 * matches nothing, and Edit or Duplicate match on the project and line item GUIDs and both
 * revisions. In those two modes it also orders the rows by screen sequence.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class LineItemPricingDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "LineItemPricing";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            // ChargeID is flagged with the project, line item and revision columns, which makes a
            // charge the unit of a row.
            fields.Add(new Field("ChargeID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ChargeTypeID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ChargeStringID", CommonShared.FieldType.Integer, false, false));
            // The three price columns LPrice, CNPrice and NetPrice are declared Integer.
            fields.Add(new Field("LPrice", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CNPrice", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("NetPrice", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ProductID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("IsPriceCF", CommonShared.FieldType.Boolean, false, false));
            // PricingScrSeq is not flagged, yet it is the sort key used in Edit and Duplicate.
            fields.Add(new Field("PricingScrSeq", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("IsPriceRNF", CommonShared.FieldType.Boolean, false, false));
        }

        public LineItemPricingDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // With 1<>1 no row matches, so a new record starts empty but keeps the layout of
                // these columns.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // Each GUID is null-coalesced and has its quotes doubled before quoting; the two
                // revision integers go in unquoted.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
                // Only the Edit and Duplicate path sets this order, so charges with PricingScrSeq
                // 2, 5 and 1 are returned as 1, 2, 5.
                OrderByClause = "PricingScrSeq ASC";
            }
        }
    }
}
