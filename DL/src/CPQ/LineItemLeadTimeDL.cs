/*
 * Maps saved lead times for a line item revision onto the SavedLeadTime table, whose name differs
 * from the class name. The constructor registers the columns through EstablishView. It then gives
 * New an always-false filter, and gives Edit and Duplicate a filter on the two GUIDs plus the
 * revision numbers.
 */
using System;
using DL.Common;
using Shared;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class LineItemLeadTimeDL : BaseDL
    {
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "SavedLeadTime";
            this.formMode = formMode;

            fields.Add(new Field("ProjectID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("LineItemID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("RevNo", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("UserID", CommonShared.FieldType.Integer, false, false));
            // LeadTimeID is flagged with the project, line item and revision columns, so each lead
            // time entry in a revision has its own row.
            fields.Add(new Field("LeadTimeID", CommonShared.FieldType.Integer, true, false));
            fields.Add(new Field("ProjectRevNo", CommonShared.FieldType.Integer, false, false));
            // LeadTime is a string here, whereas the SPEC view stores a column of the same name as
            // Integer.
            fields.Add(new Field("LeadTime", CommonShared.FieldType.String, false, false));
            fields.Add(new Field("LeadTimeStringID", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("ProductID", CommonShared.FieldType.Integer, false, false));
            // IsLeadTimeCF and IsLeadTimeRNF are the two Boolean columns; LeadTimeType and
            // LeadTimeStringID are plain integers.
            fields.Add(new Field("IsLeadTimeCF", CommonShared.FieldType.Boolean, false, false));
            fields.Add(new Field("LeadTimeType", CommonShared.FieldType.Integer, false, false));
            fields.Add(new Field("LineItemGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("ProjectGUID", CommonShared.FieldType.String, true, false));
            fields.Add(new Field("IsLeadTimeRNF", CommonShared.FieldType.Boolean, false, false));
        }

        public LineItemLeadTimeDL(CommonShared.FormMode formMode,
                       string ProjectGUID = "",
                       int UserID = 0,
                       string LineItemGUID = "",
                       int RevNo = 0,
                       int PRevNo = 0)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                // The condition is false for every row, giving an empty result that still has the
                // table's columns.
                WhereClause = "1<>1";
                return;
            }
            if (formMode == CommonShared.FormMode.Edit || formMode == CommonShared.FormMode.Duplicate)
            {
                // ProjectRevNo takes PRevNo while RevNo takes the line item revision; swapping the
                // two arguments would select a different revision pair.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND " +
                              " LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND " +
                              " RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
            }
        }
    }
}
