/*
 * Maps attribute values of a line item revision onto the SPEC table, one row per product
 * attribute. EstablishView lists the columns. The constructor then applies the same mode rules as
 * the other views here: an empty result for New, and a GUID and revision filter for Edit and
 * Duplicate.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class SpecsDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "SPEC";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            // ProductId and ATT_ID are both flagged, so a row is one attribute of one product
            // within a revision.
            fields.Add(new Field("ProductId", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("ATT_ID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            // Unlike the other views in this namespace, ProjectRevNo is flagged here, so it joins
            // the flagged columns as well as the filter.
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("VALUE_ID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("STATUS", CommonShared.FieldType.Integer, false, false));
            // OTHER, CUSTNOTE and ENGNOTE are the free-text columns; VALUE_ID, STATUS and
            // SIMILARTO are integers.
            fields.Add(new Field("OTHER", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("IsSimilarTo", CommonShared.FieldType.Boolean, false, false));
            fields.Add(new Field("SIMILARTO", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("CUSTNOTE", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("ENGNOTE", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("ListPrice", CommonShared.FieldType.Integer, false, false));
            // LeadTime is Integer here but a string in the SavedLeadTime view, so a value moved
            // between them needs converting.
            fields.Add(new Field("LeadTime", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("SpecRevNo", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("IsSpecial", CommonShared.FieldType.Boolean, false, false));
            // SpecScrSeq is stored, but this view sets no sort order on it.
            fields.Add(new Field("SpecScrSeq", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            // IsPriceSimilarTo pairs with PriceSimilarToValueId in the same way that IsSimilarTo
            // pairs with SIMILARTO.
            fields.Add(new Field("IsPriceSimilarTo", CommonShared.FieldType.Boolean, false, false));
            fields.Add(new Field("PriceSimilarToValueId", CommonShared.FieldType.Integer, false, false));
        }

        public SpecsDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // 1<>1 holds for no row, so a new specification starts from an empty set with
                // these columns.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // After null-coalescing and quote doubling, the GUIDs are quoted and both
                // revisions are appended as numbers.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
            }
        }
    }
}
