using Shared;
using FormMode = Shared.CommonShared.FormMode;
using FieldType = Shared.CommonShared.FieldType;
using System.Data.SqlClient;
using DL.Common;

namespace DL.CPQ
{
    /// <summary>
    /// DL Class for the LineItemSparePart table
    /// </summary>
    public class LineItemSparePartDL : BaseDL
    {
        /// <summary>
        /// Defines all of the validation and data properties of this class.
        /// Called in the constructor to load in all the variable values.
        /// </summary>
        /// <param name="formMode"> Stored in the internal variable formMode.</param> 

        public override void EstablishView(Shared.CommonShared.FormMode formMode)
        {
            //Define string which contains the name of the main table.
            PrimaryTable = "LineItemSparePart";
            //Saves formMode value into the internal variable formMode.
            this.formMode = formMode;

            //Define attributes of the fields in the table. name, type, primary/key, allow nulls.
            fields.Add(new Field("ProjectID", FieldType.intType, true, false));
            fields.Add(new Field("LineItemID", FieldType.intType, true, false));
            fields.Add(new Field("RevNo", FieldType.intType, true, false));
            fields.Add(new Field("UserID", FieldType.intType, false, false));
            fields.Add(new Field("ProjectRevNo", FieldType.intType, false, false));
            fields.Add(new Field("LineItemGUID", FieldType.stringType, true, false));
            fields.Add(new Field("ProjectGUID", FieldType.stringType, true, false));
            // SparePartID is a key column together with the project and line item identifiers, so
            // one line item revision can hold several spare part rows.
            fields.Add(new Field("SparePartID", FieldType.intType, true, false));
            fields.Add(new Field("SparePartItemNo", FieldType.stringType, false, false));
            fields.Add(new Field("SparePartDescription", FieldType.stringType, false, false));
            fields.Add(new Field("SparePartsMaterial", FieldType.stringType, false, false));
            fields.Add(new Field("SparePartsQty", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsSpareComm", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsSpare2y", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsSpare5y", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsPricePerUnit", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsPriceComm", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsPrice2y", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsPrice5y", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsQuateQty", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsQuateComm", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsQuate2y", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsQuate5y", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsUISequence", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsPartNumber", FieldType.intType, false, false));
            fields.Add(new Field("SparePartsDeliveryTime", FieldType.stringType, false, false));
            fields.Add(new Field("QuateValues", FieldType.intType, false, false));
        }

        /// <summary>
        /// Provides three different ways to retrieve data.
        /// 1. New: no data is retrieved.
        /// 2. Saved or PartSelection: retrieves the rows of the given line item revision.
        /// 3. Any other mode keeps the default filter.
        /// </summary>
        /// <param name="formMode"> Specifies which way to retrieve fields.</param>
        /// <param name="ProjectGUID"></param>
        /// <param name="UserID"></param>
        /// <param name="LineItemGUID"></param>
        /// <param name="RevNo"></param>
        /// <param name="PRevNo"></param>
        public LineItemSparePartDL(FormMode formMode, string ProjectGUID = "", int UserID = 0, string LineItemGUID = "", int RevNo = 0, int PRevNo = 0)
        {
            // The field list and table name must exist before the filter below is set.
            EstablishView(formMode);

            //If case 1, No data is needed.
            if (formMode == FormMode.New)
            {
                // This condition is never true, so the query returns no rows and a New form starts
                // with no spare parts.
                WhereClause = "1<>1";
            }
            //If case 2, retrieve data that match the ProjectGUID, LineItemGUID, RevNo, PRevNo and then sort them by SparePartID for proper ui print order.
            else if (formMode == FormMode.Saved || formMode == FormMode.PartSelection)
            {
                // This filter is the same as the line item costing filter. Quotes in the GUIDs are
                // doubled, a null GUID becomes an empty string, and the revision numbers are
                // inserted as integers. UserID is accepted but not used in the filter.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND  LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND  RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
                // The rows are ordered by SparePartID, not by SparePartsUISequence.
                OrderByClause = "SparePartID ASC";
            }
            //Case 3 skips this if statement.
        }
    }
}
