/*
 * Maps the LineItemAdderPricing table, which holds adder price lines for a line item revision.
 * EstablishView registers the columns. The constructor then either blanks the result for New or,
 * for Edit and Duplicate, filters by the project and line item GUIDs and both revisions. In those
 * two modes it also sorts rows by their screen sequence.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class LineItemAdderPricingDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "LineItemAdderPricing";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // AdderPricingScrSeq is flagged with the identifying columns and also drives the sort
            // below, so it distinguishes the adder rows of one revision.
            fields.Add(new Field("AdderPricingScrSeq", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("Adder", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("AdderCNPrice", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("AdderNetPrice", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));


            // These discount columns are declared Integer like the price columns above; only Adder
            // and the two GUIDs are strings.
            fields.Add(new Field("ComponentLevelDiscount", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("DeductedAmt", CommonShared.FieldType.Integer, false, false));

        }

        public LineItemAdderPricingDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // No row satisfies 1<>1, so a new record starts from an empty set carrying this
                // view's columns.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // Null GUIDs become empty strings, and doubling single quotes keeps each value
                // inside its quoted literal.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
                // Sorting is set only on the Edit and Duplicate path; rows with sequence 3, 1 and
                // 2 come back as 1, 2, 3.
                OrderByClause = "AdderPricingScrSeq ASC";
            }
        }
    }
}
