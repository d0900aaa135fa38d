/*
 * Applies spec-out rules to a line item. The current configuration is copied into a one-row
 * DataTable, each enabled rule's condition text filters that row, and every matching rule forces
 * the named specs to the rule's values. Column names tie the parts together: the twelve fixed
 * columns of strPTColumns plus one P{product}A{attribute} column per spec, which
 * GetAttributeColumnName reproduces when BuildSQLText turns condition rows into a filter
 * expression. EvaluateSpecOutRule stores the line item and spec set in static fields that
 * BuildConfigDatatable reads, so they must be set before the table is built, and every call shares
 * them. Passes repeat while a forced value satisfies another condition, up to 21 passes.
 */
using System;
using System.Linq;
using Telerik.WinControls.UI;
using Shared;
using RuleEngine;
using UOMConversion;
using System.Data;

namespace BL.Common
{
    public static class SpecOutRuleEngine
    {
        #region Variables
        /// <summary>
        /// LineItemBL instance 
        /// </summary>
        static BL.CPQ.LineItemBL _LineItemBL;

        /// <summary>
        /// Spec set of the current run, read by BuildConfigDatatable. EvaluateSpecOutRule sets it
        /// to either the line item's SpecSet or its SpecSet_Conflict.
        /// </summary>
        static ISpecSet _lSpecSet;

        /// <summary>
        /// Target unit ids for the conversions in BuildConfigDatatable. Each design temperature and
        /// pressure lands in the table in one fixed unit, whatever unit the line item uses, so
        /// conditions compared against those columns have to be expressed in the same units.
        /// </summary>
        private const long RuleTemperatureUnitId = 14;
        private const long RulePressureUnitId = 4;

        /// <summary>
        /// These columns are typed double in the configuration table. Their names must match the
        /// strings written in BuildConfigDatatable and returned by GetAttributeColumnName;
        /// otherwise DataRow indexing throws ArgumentException and filters refer to an unknown
        /// column.
        /// </summary>
        private static string[] strPTColumns = new string[12]
		{
			"MaxTemp",
			"MinTemp",
			"MaxPress",
			"MinPress",
			"DesignMaxTemp",
			"DesignMinTemp",
			"DesignMaxPress",
			"DesignMinPress",
			"MaxP1",
			"MaxDP",
			"MaxAmbient",
			"MinAmbient"
		};
        #endregion

        #region Properties

        static BL.CPQ.LineItemBL LineItemBL
        {
            set { _LineItemBL = value; }
            get { return _LineItemBL; }
        }

        static ISpecSet lSpecSet
        {
            set { _lSpecSet = value; }
            get { return _lSpecSet; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// CallFromConflictManagement selects SpecSet_Conflict instead of SpecSet as the set to
        /// read and change. When the line item has no rule headers, nothing is built or changed.
        /// </summary>
        public static void EvaluateSpecOutRule(BL.CPQ.LineItemBL pLineItemBL, bool CallFromConflictManagement = false)
        {
            try
            {
                LineItemBL = pLineItemBL;

                if (CallFromConflictManagement)
                    lSpecSet = pLineItemBL.SpecSet_Conflict;
                else
                    lSpecSet = pLineItemBL.SpecSet;

                bool ReRunFlag = true;
                if (LineItemBL.ArrSpecOutRuleSetHdr.Length > 0)
                {
                    int robustness = 0;
                    // Cleared at the start, and set again after the loop only if the last pass
                    // still asked for a rerun.
                    LineItemBL.IsSpecOutInInfiniteLoop = false;
                    // Refreshes the single row from the current spec values before any rule is
                    // tested. The view is then rebound, because the table may have just been
                    // replaced.
                    BuildConfigDatatable();
                    lSpecSet.dvConfiguration = lSpecSet.dtConfiguration.DefaultView;
                    // robustness counts passes; starting at 0 with the test <= 20, the loop allows
                    // 21 passes. Each pass walks all headers in array order. A value written into
                    // the row by one rule is therefore seen by later rules in the same pass.
                    while (ReRunFlag && robustness <= 20)
                    {
                        ReRunFlag = false;
                        robustness++;

                        foreach (ISpecOutRuleSetHdr ISor in LineItemBL.ArrSpecOutRuleSetHdr)
                        {
                            SpecOutRuleSetHdr item = (SpecOutRuleSetHdr)ISor;
                            if (item.IsEnabled)
                            {
                                // The table has exactly one row, so Count is 1 when the condition
                                // holds for the current configuration and 0 otherwise. An
                                // expression the DataView cannot parse throws here.
                                lSpecSet.dvConfiguration.RowFilter = item.RuleConditionText;

                                if (lSpecSet.dvConfiguration.Count > 0 && item.SpecOutRuleActions.Length > 0)
                                {
                                    // Raised on the line item while this rule's actions run and
                                    // lowered again afterwards. pLineItemBL and LineItemBL are the
                                    // same object.
                                    LineItemBL.SupperessSpecoutRule = true;

                                    foreach (ISpecOutRuleAction ISORA in item.SpecOutRuleActions)
                                    {
                                        SpecOutRuleAction action = (SpecOutRuleAction)ISORA;
                                        // Takes the first spec for the action's product alias and
                                        // attribute whose value is not already the target, so an
                                        // action that is already satisfied finds nothing and is
                                        // skipped. Specs whose status is SpecOutRuleEnforced or
                                        // RuleModified are left untouched.
                                        ISpec SpecId = lSpecSet.Where(_spec => _spec.ProductId == action.ProductAlias && _spec.AttribId == action.AttributeID && _spec.ValueId != action.ValueID).FirstOrDefault();
                                        if (SpecId != null && SpecId.Status != CommonShared.SpecStatus.SpecOutRuleEnforced && SpecId.Status != CommonShared.SpecStatus.RuleModified)
                                        {
                                            // Selection rules go through the rule engine and
                                            // option validity before setting the value. Drawing,
                                            // pricing and spare-part rules set the value directly.
                                            if (item.Selection_Applicable)
                                            {
                                                if (SpecId.ValueId != action.ValueID)
                                                {
                                                    // Cleared to 0 before EvaluateRules runs, and the
                                                    // isValid flags are read after that run.
                                                    SpecId.ValueId = 0;

                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                                    ISpecOption SpClc = SpecId.SpecOptionSet.Where(_so => _so.isValid && _so.ValueId == action.ValueID).FirstOrDefault();
                                                    if (SpClc == null)
                                                    {
                                                        // When the target option is not valid, the spec
                                                        // falls back to the first valid option in list
                                                        // order. If no option is valid it gets 0, which is
                                                        // FirstOrDefault's result for int.
                                                        SpecId.ValueId = SpecId.SpecOptionSet.Where(_so => _so.isValid).Select(s => s.ValueId).FirstOrDefault();
                                                    }
                                                    else
                                                    {
                                                        // Sets the value with status SpecOutRuleModified,
                                                        // then copies whatever ValueId the spec ends up with
                                                        // into its column, so the next RowFilter sees the
                                                        // change.
                                                        LineItemBL.CheckSizingPricingAttributeSetValueEvaluateSpecOutRules((Spec)SpecId, action.ValueID, CommonShared.SpecStatus.SpecOutRuleModified);
                                                        //update the datatable
                                                        lSpecSet.dtConfiguration.Rows[0]["P" + SpecId.ProductId + "A" + SpecId.AttribId] = SpecId.ValueId;
                                                        //successfully set the value, So Execute the Specout Rule again
                                                        DataRow[] isSpecOutCondApplicable = LineItemBL.dtAllSpecOutCondition.Select("ProductAlias = " + SpecId.ProductId + " AND  AttributeID = " + SpecId.AttribId);
                                                        // Asks for another pass when a spec-out condition on
                                                        // this product and attribute lists the new value.
                                                        // ValueIDs is split on commas and compared as whole
                                                        // strings. Example: for "12,15,40", a new value of
                                                        // 15 matches and sets ReRunFlag, while 150 would
                                                        // not.
                                                        if (isSpecOutCondApplicable != null && isSpecOutCondApplicable.Count() > 0)
                                                        {
                                                            for (int u = 0; u < isSpecOutCondApplicable.Count(); u++)
                                                            {
                                                                string[] vale = Convert.ToString(isSpecOutCondApplicable[u]["ValueIDs"]).Split(new char[] { ',' });
                                                                bool ContainsValueId = vale.Contains(Convert.ToString(SpecId.ValueId));
                                                                if (ContainsValueId)
                                                                {
                                                                    ReRunFlag = true;
                                                                }
                                                            }
                                                        }



                                                    }

                                                }
                                                else
                                                {
                                                    SpecId.ValueId = SpecId.ValueId;   //here raise attribue Changed event
                                                }

                                            }
                                            else if (item.Drawing_Rules_Applicable || item.Pricing_Rules_Applicable || item.SparePart_Rules_Applicable)
                                            {
                                                // No rule-engine run and no rerun request happen in
                                                // this branch. The row is still updated, so later
                                                // rules in this pass see the new value.
                                                LineItemBL.CheckSizingPricingAttributeSetValueEvaluateSpecOutRules((Spec)SpecId, action.ValueID, CommonShared.SpecStatus.SpecOutRuleModified);
                                                //update the datatable
                                                lSpecSet.dtConfiguration.Rows[0]["P" + SpecId.ProductId + "A" + SpecId.AttribId] = SpecId.ValueId;
                                            }
                                        }
                                    }

                                    pLineItemBL.SupperessSpecoutRule = false;
                                }
                            }


                        }

                    }


                    // Still true here means the 21st pass changed a value that a condition refers
                    // to. The line item is flagged, and the values from that pass are kept.
                    if (ReRunFlag)
                    {
                        LineItemBL.IsSpecOutInInfiniteLoop = true;
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Creates the table only while the spec set allows a rebuild, then clears that flag, so
        /// later runs keep the same columns and only rewrite the single row. Each spec's product
        /// and attribute pair must be unique, since adding a repeated column name throws
        /// DuplicateNameException. A spec added after the build has no column, and writing it
        /// throws ArgumentException until AllowConfigurationTableRebuild is set true again.
        /// </summary>
        private static void BuildConfigDatatable()
        {
            //Config Building
            if (lSpecSet.AllowConfigurationTableRebuild)
            {
                lSpecSet.dtConfiguration = new DataTable();
                foreach (string str in SpecOutRuleEngine.strPTColumns)
                {
                    lSpecSet.dtConfiguration.Columns.Add(str, typeof(double));
                }
                foreach (Shared.ISpec spec in lSpecSet)
                {
                    lSpecSet.dtConfiguration.Columns.Add("P" + spec.ProductId + "A" + spec.AttribId, typeof(int));
                }
                // Exactly one row is added. Rule filters and the updates in EvaluateSpecOutRule
                // all work on Rows[0].
                DataRow row = lSpecSet.dtConfiguration.NewRow();
                lSpecSet.dtConfiguration.Rows.Add(row);
                lSpecSet.AllowConfigurationTableRebuild = false;
            }

            DataRow DRow;
            if (lSpecSet.dtConfiguration != null && lSpecSet.dtConfiguration.Columns.Count > 0)
            {
                DRow = lSpecSet.dtConfiguration.Rows[0];
                // Values are rounded to three decimals before any filter compares them, e.g.
                // 120.45678 becomes 120.457.
                DRow["MaxTemp"] = Math.Round(CommonShared.MaxTemperature, 3);
                DRow["MinTemp"] = Math.Round(CommonShared.MinTemperature, 3);
                DRow["MaxPress"] = Math.Round(CommonShared.MaxPressure, 3);
                DRow["MinPress"] = Math.Round(CommonShared.MinPressure, 3);

                // When the stored value equals this exact constant, 0 is written instead of a
                // conversion. Any other value is converted from the line item's design temperature
                // unit to RuleTemperatureUnitId. The same pattern repeats for the other three
                // design columns.
                if (-777777.7777777 == LineItemBL.DesignDataTemperatureMax)
                {
                    DRow["DesignMaxTemp"] = 0;
                }
                else
                {
                    DRow["DesignMaxTemp"] = Math.Round(UnitConversion.ConvertTemperature(LineItemBL.DesignDataTemperatureMax,
                        (long)LineItemBL.DesignDataTemperatureUnit, RuleTemperatureUnitId), 3);
                }

                if (-777777.7777777 == LineItemBL.DesignDataTemperatureMin)
                {
                    DRow["DesignMinTemp"] = 0;
                }
                else
                {
                    DRow["DesignMinTemp"] = Math.Round(UnitConversion.ConvertTemperature(LineItemBL.DesignDataTemperatureMin,
                            (long)LineItemBL.DesignDataTemperatureUnit, RuleTemperatureUnitId), 3);
                }

                if (-777777.7777777 == LineItemBL.DesignDataPressureMax)
                {
                    DRow["DesignMaxPress"] = 0;
                }
                else
                {
                    DRow["DesignMaxPress"] = Math.Round(UnitConversion.ConvertPressureBar(LineItemBL.DesignDataPressureMax,
                        (long)LineItemBL.DesignDataPressureUnit, RulePressureUnitId), 3);
                }

                if (-777777.7777777 == LineItemBL.DesignDataPressureMin)
                {
                    DRow["DesignMinPress"] = 0;
                }
                else
                {
                    DRow["DesignMinPress"] = Math.Round(UnitConversion.ConvertPressureBar(LineItemBL.DesignDataPressureMin,
                        (long)LineItemBL.DesignDataPressureUnit, RulePressureUnitId), 3);
                }

                // MaxP1 reads the same source as MaxPress, so after each refresh both columns hold
                // equal values.
                DRow["MaxP1"] = Math.Round(CommonShared.MaxPressure, 3);
                DRow["MaxDP"] = Math.Round(CommonShared.MaxPD, 3);
                DRow["MaxAmbient"] = Math.Round(CommonShared.MaxAmbient, 3);
                DRow["MinAmbient"] = Math.Round(CommonShared.MinAmbient, 3);

                // Writes each spec's current ValueId into its int column, e.g. product 3 with
                // attribute 117 goes to P3A117.
                foreach (Shared.ISpec spec in lSpecSet)
                {
                    DRow["P" + spec.ProductId + "A" + spec.AttribId] = spec.ValueId;
                }
            }
        }


        /// <summary>
        /// Joins rule-condition rows, in table order, into one DataView filter expression.
        /// ConditionTypeID 0 and 1 give AND and OR. ConditionTypeID 2 gives a comparison of an
        /// attribute column with the row's Operator and value. Indent sets the parenthesis depth.
        /// An empty table returns an empty string.
        /// </summary>
        public static string BuildSQLText(DataTable dtRuleConditions)
        {
            string sSQL = string.Empty;
            bool xRecordIdRule;


            int xLastIndent = 0;
            int xCurrIndent;

            int xFirstAdjustmentsRequired = 0;
            int xLastAdjustmentsRequired = 0;

            string newConditionText = string.Empty;

            int reValueTypeID = -1;
            int reConditionTypeID = -1;

            int ProductAlias = -1;
            int AttributeID = -1;
            int reAttributeTypeID = -1;
            try
            {
                if (dtRuleConditions.Rows.Count > 0)
                {
                    xRecordIdRule = false;
                    if (xRecordIdRule == false)
                    {
                        sSQL = string.Empty;

                        xFirstAdjustmentsRequired = 0;
                        xLastAdjustmentsRequired = 0;

                        for (int i2 = 0; i2 < dtRuleConditions.Rows.Count; i2++)
                        {
                            xCurrIndent = Convert.ToInt32(dtRuleConditions.Rows[i2]["Indent"]);
                            reConditionTypeID = Convert.ToInt32(dtRuleConditions.Rows[i2]["ConditionTypeID"]);

                            if (reConditionTypeID == 1)
                            {
                                newConditionText = "OR";
                            }
                            else if (reConditionTypeID == 0)
                            {
                                newConditionText = "AND";
                            }
                            else if (reConditionTypeID == 2)
                            {
                                ProductAlias = Convert.ToInt32(dtRuleConditions.Rows[i2]["ProductAlias"]);
                                AttributeID = Convert.ToInt32(dtRuleConditions.Rows[i2]["AttributeID"]);
                                reAttributeTypeID = Convert.ToInt32(dtRuleConditions.Rows[i2]["AttributeTypeID"]);

                                // The column name comes from GetAttributeColumnName, so it matches
                                // the names BuildConfigDatatable creates.
                                newConditionText = GetAttributeColumnName(ProductAlias, AttributeID);

                                newConditionText = newConditionText + " " + Convert.ToString(dtRuleConditions.Rows[i2]["Operator"]);
                                if (reAttributeTypeID == 1)
                                {
                                    // Text values are escaped through CommonShared.EscapeLikeValue
                                    // and quoted, with a tilde appended inside the quotes.
                                    newConditionText = newConditionText + " '" + CommonShared.EscapeLikeValue(Convert.ToString(dtRuleConditions.Rows[i2]["ValueIDs"])) + "~'";
                                }
                                else if (reAttributeTypeID == 2 || reAttributeTypeID == 3)
                                {
                                    // The current culture's decimal separator is replaced with a
                                    // dot. Under a comma culture, "12,5" is written as 12.5, the
                                    // form DataView expressions parse as a number.
                                    string valValue = Convert.ToString(dtRuleConditions.Rows[i2]["Value"]).Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                    newConditionText = newConditionText + " " + valValue;
                                }
                                else if (reAttributeTypeID == 8)
                                {
                                    newConditionText = newConditionText + " " + Convert.ToString(dtRuleConditions.Rows[i2]["ValueIDs"]);
                                }
                                else if (reAttributeTypeID == 5 || reAttributeTypeID == 4) // Product & Customer Attributes 
                                {
                                    newConditionText = newConditionText + " (" + Convert.ToString(dtRuleConditions.Rows[i2]["ValueIDs"]) + ")";
                                }
                            }

                            // A deeper indent opens one parenthesis per level before the text, and
                            // a shallower one closes one per level before it; the two counters
                            // record opens and closes. Example: rows A at 0, AND at 0, B at 1, OR
                            // at 1, C at 1 produce A AND (B OR C (spacing aside), with the last
                            // parenthesis closed after the loop.
                            if (xCurrIndent > xLastIndent)
                            {
                                for (int j2 = xLastIndent; j2 < xCurrIndent; j2++)
                                {
                                    sSQL = sSQL + "  (";
                                    xFirstAdjustmentsRequired++;
                                }
                                sSQL = sSQL + newConditionText;
                            }
                            else if (xCurrIndent < xLastIndent)
                            {
                                for (int k = xCurrIndent; k < xLastIndent; k++)
                                {
                                    sSQL = sSQL + ")  ";
                                    xLastAdjustmentsRequired++;
                                }
                                sSQL = sSQL + "  " + newConditionText;
                            }
                            else
                            {
                                sSQL = sSQL + "  " + newConditionText;
                            }


                            xLastIndent = xCurrIndent;
                        }
                        xRecordIdRule = false;
                    }
                    // Closes the groups still open; the example above needs one. When closes
                    // already equal or exceed opens, nothing is appended.
                    if (xRecordIdRule == false && xFirstAdjustmentsRequired > xLastAdjustmentsRequired)
                    {
                        for (int l = 0; l < (xFirstAdjustmentsRequired - xLastAdjustmentsRequired); l++)
                        {
                            sSQL = sSQL + ")  ";
                        }
                    }
                }

                return sSQL.Trim();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }


        /// <summary>
        /// Maps an attribute id to its configuration-table column. Each PTAttributes member listed
        /// gets its fixed column, None gives an empty string, and any other id gives P{alias}A{id},
        /// e.g. alias 3 with attribute 117 gives P3A117. Because the id is cast to the enum, an
        /// attribute id numerically equal to one of these members maps to the fixed column,
        /// whatever its product alias.
        /// </summary>
        private static string GetAttributeColumnName(int ProductAlias, int AttributeID)
        {
            string attributeColumnName = string.Empty;

            switch ((CommonShared.PTAttributes)AttributeID)
            {

                case CommonShared.PTAttributes.None:
                    break;

                case CommonShared.PTAttributes.MaxTemp:
                    attributeColumnName = "MaxTemp";
                    break;

                case CommonShared.PTAttributes.MinTemp:
                    attributeColumnName = "MinTemp";
                    break;

                case CommonShared.PTAttributes.MaxPress:
                    attributeColumnName = "MaxPress";
                    break;

                case CommonShared.PTAttributes.MinPress:
                    attributeColumnName = "MinPress";
                    break;

                case CommonShared.PTAttributes.DesignMaxTemp:
                    attributeColumnName = "DesignMaxTemp";
                    break;

                case CommonShared.PTAttributes.DesignMaxPress:
                    attributeColumnName = "DesignMaxPress";
                    break;

                case CommonShared.PTAttributes.DesignMinTemp:
                    attributeColumnName = "DesignMinTemp";
                    break;

                case CommonShared.PTAttributes.DesignMinPress:
                    attributeColumnName = "DesignMinPress";
                    break;

                case CommonShared.PTAttributes.MaxP1:
                    attributeColumnName = "MaxP1";
                    break;

                case CommonShared.PTAttributes.MaxDP:
                    attributeColumnName = "MaxDP";
                    break;

                case CommonShared.PTAttributes.MaxAmbient:
                    attributeColumnName = "MaxAmbient";
                    break;

                case CommonShared.PTAttributes.MinAmbient:
                    attributeColumnName = "MinAmbient";
                    break;

                default:
                    attributeColumnName = "P" + ProductAlias + "A" + AttributeID;
                    break;
            }
            return attributeColumnName;
        }

        #endregion

    }

    /// <summary>
    /// Rule header read by EvaluateSpecOutRule. IsEnabled gates the rule, RuleConditionText filters
    /// the configuration row, and SpecOutRuleActions holds the forced values. Selection_Applicable,
    /// or else any of the drawing, pricing or spare-part flags, chooses how actions apply; with
    /// none set, a matching rule changes nothing. Casting from the interface to this struct gives
    /// EvaluateSpecOutRule an unboxed copy.
    /// </summary>
    public struct SpecOutRuleSetHdr : ISpecOutRuleSetHdr
    {
        private int _ProductID;
        private int _RuleID;
        private string _RuleName;
        private int _RuleTypeID;
        private string _Description;
        private string _RuleText;
        private int _Sequence;
        private bool _Pricing_Rules_Applicable;
        private bool _Drawing_Rules_Applicable;
        private bool _SparePart_Rules_Applicable;
        private bool _Selection_Applicable;
        private bool _IsEnabled;
        private ISpecOutRuleAction[] _SpecOutRuleActions;
        private string _RuleConditionText;

        public int ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
            }
        }

        public int RuleID
        {
            get
            {
                return _RuleID;
            }
            set
            {
                _RuleID = value;
            }
        }

        public string RuleName
        {
            get
            {
                return _RuleName;
            }
            set
            {
                _RuleName = value;
            }
        }

        public int RuleTypeID
        {
            get
            {
                return _RuleTypeID;
            }
            set
            {
                _RuleTypeID = value;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        public string RuleText
        {
            get
            {
                return _RuleText;
            }
            set
            {
                _RuleText = value;
            }
        }

        public int Sequence
        {
            get
            {
                return _Sequence;
            }
            set
            {
                _Sequence = value;
            }
        }

        public bool Pricing_Rules_Applicable
        {
            get
            {
                return _Pricing_Rules_Applicable;
            }
            set
            {
                _Pricing_Rules_Applicable = value;
            }
        }

        public bool Drawing_Rules_Applicable
        {
            get
            {
                return _Drawing_Rules_Applicable;
            }
            set
            {
                _Drawing_Rules_Applicable = value;
            }
        }

        public bool SparePart_Rules_Applicable
        {
            get
            {
                return _SparePart_Rules_Applicable;
            }
            set
            {
                _SparePart_Rules_Applicable = value;
            }
        }

        public bool Selection_Applicable
        {
            get
            {
                return _Selection_Applicable;
            }
            set
            {
                _Selection_Applicable = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                _IsEnabled = value;
            }
        }

        /// <summary>
        /// Actions run in array order. An empty array makes a matching rule do nothing.
        /// </summary>
        public ISpecOutRuleAction[] SpecOutRuleActions
        {
            get
            {
                return _SpecOutRuleActions;
            }
            set
            {
                _SpecOutRuleActions = value;
            }
        }

        /// <summary>
        /// Assigned unchanged to DataView.RowFilter, so it must be a valid filter expression over
        /// the configuration columns.
        /// </summary>
        public string RuleConditionText
        {
            get
            {
                return _RuleConditionText;
            }
            set
            {
                _RuleConditionText = value;
            }
        }
    }

    /// <summary>
    /// One forced value: ProductAlias and AttributeID are matched against a spec's ProductId and
    /// AttribId, and ValueID is the value the spec is set to.
    /// </summary>
    public struct SpecOutRuleAction : ISpecOutRuleAction
    {
        private int _ProductAlias;
        private int _AttributeID;
        private int _ValueID;
        private int _RuleTypeID;

        public int ProductAlias
        {
            get
            {
                return _ProductAlias;
            }
            set
            {
                _ProductAlias = value;
            }
        }

        public int AttributeID
        {
            get
            {
                return _AttributeID;
            }
            set
            {
                _AttributeID = value;
            }
        }

        public int ValueID
        {
            get
            {
                return _ValueID;
            }
            set
            {
                _ValueID = value;
            }
        }

        public int RuleTypeID
        {
            get
            {
                return _RuleTypeID;
            }
            set
            {
                _RuleTypeID = value;
            }
        }

    }

    /// <summary>
    /// Plain data for a product's model code set: a prefix plus per-attribute code details.
    /// </summary>
    public struct ModelCodeHdr : IModelCodeHdr
    {
        private int _ModelCodeSetId;
        private int _ProductId;
        private string _ModelCodeSetName;
        private string _Description;

        private string _ModelPrefix;
        private IModelAttributeCodeDtl[] _ArrModelAttributeCodeDtl;
        public string ModelPrefix
        {
            get { return _ModelPrefix; }
            set { _ModelPrefix = value; }
        }

        public int ModelCodeSetId
        {
            get
            {
                return _ModelCodeSetId;
            }
            set
            {
                _ModelCodeSetId = value;
            }
        }

        public int ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                _ProductId = value;
            }
        }

        public string ModelCodeSetName
        {
            get
            {
                return _ModelCodeSetName;
            }
            set
            {
                _ModelCodeSetName = value;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        public IModelAttributeCodeDtl[] ArrModelAttributeCodeDtl
        {
            get
            {
                return _ArrModelAttributeCodeDtl;
            }
            set
            {
                _ArrModelAttributeCodeDtl = value;
            }
        }
    }

    /// <summary>
    /// Pairs a product and attribute pair with the codes defined for its values.
    /// </summary>
    public struct ModelAttributeCodeDtl : IModelAttributeCodeDtl
    {
        private IProdAttrPair _ProdAttrPair;
        private IModelAttributeValueCode[] _ArrModelAttributeValueCode;

        public IProdAttrPair IProdAttrPair
        {
            get
            {
                return this._ProdAttrPair;
            }
            set
            {
                this._ProdAttrPair = value;
            }
        }

        public IModelAttributeValueCode[] ArrModelAttributeValueCode
        {
            get
            {
                return this._ArrModelAttributeValueCode;
            }
            set
            {
                this._ArrModelAttributeValueCode = value;
            }
        }
    }

    /// <summary>
    /// Code text for one value id of a product and attribute pair, with a flag for whether a
    /// separator is required.
    /// </summary>
    public struct ModelAttributeValueCode : IModelAttributeValueCode
    {
        private IProdAttrPair _ProdAttrPair;
        private int _ValueId;
        private string _Code;
        private bool _IsSeperatorRequired;

        public IProdAttrPair IProdAttrPair
        {
            get
            {
                return this._ProdAttrPair;
            }
            set
            {
                this._ProdAttrPair = value;
            }
        }
        public int ValueId
        {
            get
            {
                return this._ValueId;
            }
            set
            {
                this._ValueId = value;
            }
        }
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }

        public bool IsSeperatorRequired
        {
            get
            {
                return this._IsSeperatorRequired;
            }
            set
            {
                this._IsSeperatorRequired = value;
            }
        }
    }

}
