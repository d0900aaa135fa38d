using Shared;
using FormMode = Shared.CommonShared.FormMode;
using FieldType = Shared.CommonShared.FieldType;
using System.Data.SqlClient;
using DL.Common;

namespace DL.CPQ
{
    /// <summary>
    /// DL Class for the LineItemCosting table
    /// </summary>
    public class LineItemCostingDL : BaseDL
    {

        /// <summary>
        /// Defines all of the validation and data properties of this class.
        /// Called in the constructor to load in all the variable values.
        /// </summary>
        /// <param name="formMode"> Stored in the internal variable formMode.</param> 
        public override void EstablishView(Shared.CommonShared.FormMode formMode)
        {
            //Define string which contains the name of the main table.
            PrimaryTable = "LineItemCosting";
            //Saves formMode value into the internal variable formMode.
            this.formMode = formMode;

            //Define attributes of the fields in the table. name, type, primary/key, allow nulls.
            fields.Add(new Field("ProjectID", FieldType.intType, true, false));
            fields.Add(new Field("LineItemID", FieldType.intType, true, false));
            fields.Add(new Field("RevNo", FieldType.intType, true, false));
            fields.Add(new Field("UserID", FieldType.intType, false, false));
            fields.Add(new Field("ProjectRevNo", FieldType.intType, false, false));
            // The GUID columns are flagged as keys along with the numeric IDs, so a line item
            // revision is identified by its project GUID and line item GUID, not only by its
            // integer IDs.
            fields.Add(new Field("LineItemGUID", FieldType.stringType, true, false));
            fields.Add(new Field("ProjectGUID", FieldType.stringType, true, false));
            fields.Add(new Field("PartID", FieldType.intType, true, false));
            fields.Add(new Field("ProductID", FieldType.intType, true, false));
            fields.Add(new Field("ComponentType", FieldType.intType, false, false));
            fields.Add(new Field("PartName", FieldType.stringType, false, false));
            fields.Add(new Field("ConfigID", FieldType.intType, false, false));
            // Cost, factor and hour values are declared as strings, not numbers, so any arithmetic
            // on them needs an explicit conversion.
            fields.Add(new Field("PCost", FieldType.stringType, false, false));
            fields.Add(new Field("MachineCost", FieldType.stringType, false, false));
            fields.Add(new Field("TotalCost", FieldType.stringType, false, false));
            fields.Add(new Field("MachineFactor", FieldType.stringType, false, false));
            fields.Add(new Field("MachineHours", FieldType.stringType, false, false));
            fields.Add(new Field("IsCostCF", FieldType.boolType, false, false));
            fields.Add(new Field("isCostRNF", FieldType.boolType, false, false));
            fields.Add(new Field("IsCNCFOveride", FieldType.boolType, false, false));
            fields.Add(new Field("UISequence", FieldType.intType, false, false));
            fields.Add(new Field("ProductName", FieldType.stringType, false, false));
            fields.Add(new Field("QuoteValue", FieldType.stringType, false, false));
            fields.Add(new Field("PurchsMfg", FieldType.stringType, false, false));
            fields.Add(new Field("PartWeight", FieldType.intType, false, false));
            fields.Add(new Field("PartRate", FieldType.intType, false, false));
            fields.Add(new Field("MaterialID", FieldType.intType, false, false));
            fields.Add(new Field("ParentId", FieldType.intType, false, false));
            fields.Add(new Field("ParentChildInfo", FieldType.intType, false, false));
            fields.Add(new Field("CostCalculationMethod", FieldType.intType, false, false));
            fields.Add(new Field("ChildList", FieldType.stringType, false, false));
            fields.Add(new Field("CalculationMethodApplyOn", FieldType.stringType, false, false));
            fields.Add(new Field("MultiplyingFactor", FieldType.intType, false, false));
            fields.Add(new Field("MachineList", FieldType.stringType, false, false));
            fields.Add(new Field("Quantity", FieldType.stringType, false, false));
            fields.Add(new Field("Rate", FieldType.stringType, false, false));
            fields.Add(new Field("PartVolumn", FieldType.intType, false, false));
            fields.Add(new Field("PartDensity", FieldType.intType, false, false));
            fields.Add(new Field("AdjustmentFactor", FieldType.intType, false, false));
            fields.Add(new Field("PurchasingCorrectionFactor", FieldType.intType, false, false));
            fields.Add(new Field("CurrencyID", FieldType.intType, false, false));
            fields.Add(new Field("PartNumber", FieldType.stringType, false, false));
            fields.Add(new Field("IsApplicableForSparePart", FieldType.boolType, false, false));
            // This is the last key column. Key flags are spread through the list, not grouped at
            // the top.
            fields.Add(new Field("PartIDAndNumber", FieldType.stringType, true, false));
        }

        /// <summary>
        /// Provides three different ways to retrieve data.
        /// 1. New: no data is retrieved.
        /// 2. Saved or PartSelection: retrieves the rows of the given line item revision.
        /// 3. Any other mode keeps the default filter.
        /// </summary>
        /// <param name="formMode"> Specifies which way to retrieve fields.</param>
        /// <param name="ProjectGUID"> </param>
        /// <param name="UserID"> </param>
        /// <param name="LineItemGUID"></param>
        /// <param name="RevNo"></param>
        /// <param name="PRevNo"></param>
        public LineItemCostingDL(FormMode formMode, string ProjectGUID = "", int UserID = 0, string LineItemGUID = "", int RevNo = 0, int PRevNo = 0)
        {
            // Fields and PrimaryTable must be set before any filter is built, because the filter
            // text below names columns that EstablishView registers.
            EstablishView(formMode);

            //If case 1, No data is needed.
            if (formMode == FormMode.New)
            {
                // An always-false condition, so a query built from this filter returns no rows
                // while the field list is still defined for an empty form.
                WhereClause = "1<>1";
            }
            //If case 2, retrieve data that match the ProjectGUID, LineItemGUID, RevNo, PRevNo and then sort them by UISequence for proper ui print order.
            else if (formMode == FormMode.Saved || formMode == FormMode.PartSelection)
            {
                // Each single quote in a GUID is doubled so the value stays inside its SQL string
                // literal, and a null GUID becomes an empty string. With ProjectGUID "ab'c", RevNo
                // 2 and PRevNo 1, the text is ProjectGUID = 'ab''c' AND ... RevNo = 2 AND
                // ProjectRevNo = 1. RevNo and PRevNo are ints, so they need no quoting. UserID is
                // not part of the filter.
                WhereClause = "ProjectGUID = '" + (ProjectGUID ?? "").Replace("'", "''") + "' AND  LineItemGUID = '" + (LineItemGUID ?? "").Replace("'", "''") + "' AND  RevNo = " + RevNo + " AND ProjectRevNo = " + PRevNo;
                // UISequence gives the order the costing rows are shown in. Without it the row
                // order is whatever the database returns.
                OrderByClause = "UISequence ASC";
            }
            //Case 3 skips this if statement.
        }
    }
}
