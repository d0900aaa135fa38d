/*
 * Keeps the line item's spec-out rules and its drawing data in step with the current
 * configuration. It switches rule headers on or off for the active mode (drawing, pricing or spare
 * part) and then lets the spec-out engine re-evaluate. It also rebuilds the drawing part list
 * table from the drawing specs in SpecSet. Its string and weight helpers trim and round values for
 * display. Two DataTable builders return the recommended spare parts and a material-by-part weight
 * grid for the project.
 */
using DL.Common;
using Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using RuleEngine;
using BL.Common;
using System.Windows.Forms;
using DL;
using System.Data.OleDb;
using System.Globalization;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        /// <summary>
        /// Function to Enabled/Disable rule funcationality
        /// </summary>

        public void SpecOutRuleEvaluationForDrawingPricing(bool isEnabled)
        {
            // Only one rule group is touched per call, because drawing, pricing and spare-part
            // modes are checked in that order in an else-if chain. Any exception is shown in a
            // message box and is not rethrown, so callers carry on.
            try
            {
                if (this.ArrSpecOutRuleSetHdr != null)
                {
                    if (this.DrawingRuleEvaluation)
                    {
                        if (this.ArrSpecOutRuleSetHdr.Length > 0)
                        {
                            // Only enabling under drawing mode looks at product levels. Disabling
                            // sets every drawing-applicable header off without any checks.
                            if (isEnabled)
                            {
                                // Product specific Enable/Disable of rule
                                foreach (ISpecOutRuleSetHdr sphdr in this.ArrSpecOutRuleSetHdr.Where(x => x.Drawing_Rules_Applicable == true))
                                {
                                    // Only TCP rules are gated by the components on the line item.
                                    // Other drawing-applicable rules simply take isEnabled.
                                    if (sphdr.RuleTypeID == (int)(CommonShared.SpecOutRules.TCP_Rule))
                                    {
                                        // The product is found in the shared hierarchy table. If
                                        // it has no row or more than one row, ProductLevel stays 0
                                        // and the rule takes the level 2 path below.
                                        DataRow[] drS = CommonShared.dtProductHierarchy.Select("ProductID=" + sphdr.ProductID);
                                        int ProductLevel = 0;
                                        if (drS.Length == 1)
                                        {
                                            ProductLevel = Convert.ToInt32(drS[0]["ProductLevel"]);
                                        }
                                        //if product is at or above sub category level, chceck for child product present in other categories or not
                                        if (ProductLevel <= 2)
                                        {
                                            // Each returned row is one rule condition.
                                            // ProductAlias is read as a parent product ID, and
                                            // AttribID is used as a product ID when that parent
                                            // has no children.
                                            DataTable dtRuleConditions = CommonBL.GetProductsFromSpecOutRuleConditions(sphdr.RuleID, true);

                                            bool isProductPresent = false;
                                            if (dtRuleConditions != null && dtRuleConditions.Rows.Count > 0)
                                            {
                                                for (int i = 0; i < dtRuleConditions.Rows.Count; i++)
                                                {
                                                    // The filter string is built by concatenating the
                                                    // ProductAlias value, so that value is expected to
                                                    // be numeric.
                                                    DataRow[] drProduct = CommonShared.dtProductHierarchy.Select("ParentProductID=" + dtRuleConditions.Rows[i]["ProductAlias"]);
                                                    if (drProduct != null && drProduct.Length >= 1)
                                                    {
                                                        for (int j = 0; j < drProduct.Length; j++)
                                                        {
                                                            // isProductPresent is overwritten for each child, so
                                                            // after the loop it is true only if the loop stopped
                                                            // early on a matching child.
                                                            isProductPresent = Components.Any(x => x.ProductId == Convert.ToInt32(drProduct[j]["ProductID"]));
                                                            //if child product is present make the Drawing notation flag enable
                                                            if (isProductPresent)
                                                            {
                                                                sphdr.IsEnabled = true;
                                                                break;
                                                            }
                                                        }
                                                        //if no child product is present disable the rule
                                                        if (!isProductPresent)
                                                        {
                                                            // If a condition has children but none of them is a
                                                            // component, the rule is disabled and the remaining
                                                            // conditions are not checked. The rule stays enabled
                                                            // only if every condition finds a child among the
                                                            // components.
                                                            sphdr.IsEnabled = false;
                                                            break;
                                                        }
                                                        // A condition whose child matched goes on to the
                                                        // next condition, leaving IsEnabled true for now.
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        // With no children in the hierarchy, the condition's
                                                        // AttribID itself must be a component. Otherwise the
                                                        // rule is disabled and the checking stops.
                                                        isProductPresent = Components.Any(x => x.ProductId == Convert.ToInt32(dtRuleConditions.Rows[i]["AttribID"]));
                                                        //check if parent product is present. In this case dtRuleConditions will be giving attribid
                                                        //dtRuleConditions.Rows[0]["ProductAlias"] contains parentproductid
                                                        if (!isProductPresent)
                                                        {
                                                            sphdr.IsEnabled = false;
                                                            break;
                                                        }
                                                        sphdr.IsEnabled = true;
                                                    }
                                                }
                                            }
                                        }
                                        //at level 3, the rule is enabled only if every product of its conditions is a component
                                        else if (ProductLevel == 3)
                                        {
                                            // At level 3, the rule needs every condition's
                                            // ProductAlias among the components. A null table
                                            // enables the rule, and an empty table also enables it
                                            // because All is true on no rows. Example: aliases 10
                                            // and 20 with only 10 present disables the rule.
                                            DataTable dtRuleConditions = CommonBL.GetProductsFromSpecOutRuleConditions(sphdr.RuleID, true);
                                            sphdr.IsEnabled = dtRuleConditions == null || dtRuleConditions.AsEnumerable().All(dr => Components.Any(x => x.ProductId == Convert.ToInt32(dr["ProductAlias"])));
                                        }
                                        //if product is below sub category level, then make it enabled
                                        else
                                        {
                                            // Levels above 3 are not checked against components,
                                            // so they take isEnabled, which is true here.
                                            sphdr.IsEnabled = isEnabled;
                                        }
                                    }
                                    else
                                    {
                                        sphdr.IsEnabled = isEnabled;
                                    }
                                }
                            }
                            else
                            {
                                // When disabling, every drawing-applicable header is switched off
                                // without any product checks.
                                foreach (ISpecOutRuleSetHdr sphdr in this.ArrSpecOutRuleSetHdr.Where(x => x.Drawing_Rules_Applicable == true))
                                {
                                    sphdr.IsEnabled = isEnabled;
                                }
                            }
                        }
                    }
                    else if (this.PricingRuleEvaluation)
                    {
                        if (this.ArrSpecOutRuleSetHdr.Length > 0)
                        {
                            // Pricing mode only applies when drawing evaluation is off, and it
                            // sets only the pricing-applicable headers.
                            foreach (ISpecOutRuleSetHdr sphdr in this.ArrSpecOutRuleSetHdr.Where(x => x.Pricing_Rules_Applicable == true))
                            {
                                sphdr.IsEnabled = isEnabled;
                            }
                        }
                    }
                    //Spare Part Spec out rule enabling
                    else if (this.SparePartRuleEvaluation)
                    {
                        if (this.ArrSpecOutRuleSetHdr.Length > 0)
                        {
                            // Spare-part mode is reached only when neither drawing nor pricing
                            // evaluation is on.
                            foreach (ISpecOutRuleSetHdr sphdr in this.ArrSpecOutRuleSetHdr.Where(x => x.SparePart_Rules_Applicable == true))
                            {
                                sphdr.IsEnabled = isEnabled;
                            }
                        }
                    }

                    // The engine is run only after enabling, so that the newly enabled headers are
                    // applied. Disabling just clears the flags.
                    if (isEnabled)
                    {
                        SpecOutRuleEngine.EvaluateSpecOutRule(this, false);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A leading "***" marker drops the first three characters, then a trailing "[Other]"
        /// is stripped. Null comes back as null.
        /// </summary>
        private string RemoveStarFromInvalidValue(string str)
        {
            if (str != null)
            {
                if (str.StartsWith("***"))
               str = str.Remove(0, 3);
                    // str is non-null here, so RemoveOtherFromValue can call Contains on it.
                    return RemoveOtherFromValue(str);                
            }
            return str;
        }

        /// <summary>
        /// Cuts the string at its first comma and then at its first dot, keeping only the
        /// whole-number part of either decimal style. Example: "12,50" becomes "12" and "7.25"
        /// becomes "7". A null string is returned unchanged.
        /// </summary>
        private string RemovePrecisionForStroke(string str)
        {
            if (str != null)
            {
                if (str.Contains(","))
                {
                    int Indexofothers = str.IndexOf(",");
                    str = str.Remove(Indexofothers);
                }

                if (str.Contains("."))
                {
                    int Indexofothers = str.IndexOf(".");
                    str = str.Remove(Indexofothers);
                }
            }
            return str;
        }

        /// <summary>
        /// Trims a numeric string by character count, with no arithmetic rounding, and the cut
        /// depends on the size of the value. Convert.ToDecimal parses with the current culture and
        /// throws on null or non-numeric text.
        /// </summary>
        private string GetRoundedValue(string str)
        {
            // Values between 0 and 1 keep five characters. Example: "0.123456" becomes "0.123".
            if (Convert.ToDecimal(str) > 0 && Convert.ToDecimal(str) < 1)
            {
                if (str.Length > 5)
                {
                    str = str.Remove(5);
                }
            }
            else if (Convert.ToDecimal(str) >= 1 && Convert.ToDecimal(str) < 100)
            {
                // Values from 1 up to 10 keep four characters when they have a separator, so
                // "3.14159" becomes "3.14". Values from 10 up to 100 keep five characters, so
                // "45.6789" becomes "45.67". Strings with no separator are left as they are.
                if (Convert.ToDecimal(str) < 10)
                {
                    if (str.Contains("."))
                    {
                        if (str.Length > 4)
                        {
                            str = str.Remove(4);
                        }
                    }
                    else if (str.Contains(","))
                    {
                        if (str.Length > 4)
                        {
                            str = str.Remove(4);
                        }
                    }
                }
                else
                {
                    if (str.Contains("."))
                    {
                        if (str.Length > 5)
                        {
                            str = str.Remove(5);
                        }
                    }
                    else if (str.Contains(","))
                    {
                        if (str.Length > 5)
                        {
                            str = str.Remove(5);
                        }
                    }
                }
            }
            else
            {
                // Zero, negative values and values of 100 or more drop the fractional part and are
                // then capped at eight characters. Example: "1234.56" becomes "1234". Without a
                // dot or comma, the string is returned untouched.
                if (str.Contains("."))
                {
                    int Indexofothers = str.IndexOf(".");
                    str = str.Remove(Indexofothers);
                    if (str.Length > 8)
                    {
                        str = str.Remove(8);
                    }
                }
                else if (str.Contains(","))
                {
                    int Indexofothers = str.IndexOf(",");
                    str = str.Remove(Indexofothers);
                    if (str.Length > 8)
                    {
                        str = str.Remove(8);
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Rounds a positive weight up to the next step for its band: 5 below 100, 20 from 101 to
        /// 499, 50 from 501 to 999, and 100 from 1001 to 99999.
        /// </summary>
        private int RoundWeight(int weight)
        {
            if (weight != 0)
            {
                // The boundary values 100, 500 and 1000, weights of 100000 or more, and zero or
                // negative weights match no band and are returned unchanged.
                if (weight > 0 && weight < 100)
                {
                    if (weight % 5 != 0)
                    {
                        // Example: 23 % 5 is 3, so 23 + 2 gives 25. Likewise 130 becomes 140, 730
                        // becomes 750 and 1234 becomes 1300.
                        weight = weight + (5 - (weight % 5));
                    }
                }
                else if (weight > 100 && weight < 500)
                {
                    if (weight % 20 != 0)
                    {
                        weight = weight + (20 - (weight % 20));
                    }
                }
                else if (weight > 500 && weight < 1000)
                {
                    if (weight % 50 != 0)
                    {
                        weight = weight + (50 - (weight % 50));
                    }
                }
                else if (weight > 1000 && weight < 100000)
                {
                    if (weight % 100 != 0)
                    {
                        weight = weight + (100 - (weight % 100));
                    }
                }
            }

            return weight;
        }

        private string RemoveOtherFromValue(string ValueStr)
        {
            // When "[Other]" appears, the last seven characters are dropped, which is the length
            // of that marker. ValueStr must not be null.
            if (ValueStr.Contains("[Other]"))
            {
                ValueStr = ValueStr.Substring(0, ValueStr.Length - 7);
            }

            return ValueStr;
        }

        /// <summary>
        /// Part-list version of the marker removal. It also caps "[Other]" values at 29 characters
        /// for the drawing table and lets null pass through.
        /// </summary>
        private string RemoveOtherFromValueFromPartList(string ValueStr)
        {
            if (ValueStr != null)
            {
                // A "*" anywhere in the value drops the first three characters, the width of a
                // leading "***" marker.
                if (ValueStr.Contains("*"))
                    ValueStr = ValueStr.Remove(0, 3);
                if (ValueStr.Contains("[Other]"))
                {
                    ValueStr = ValueStr.Substring(0, ValueStr.Length - 7);
                    // Only values that carried "[Other]" are cut to 29 characters. Other values
                    // keep their full length.
                    if (ValueStr.Length > 29)
                    {
                        ValueStr = ValueStr.Substring(0, 29);
                    }
                }
            }

            return ValueStr;
        }

        public void BuildPartList()
        {
            // Exceptions are rethrown with "throw;" so that callers see the original stack trace.
            try
            {
                // The flag is raised before any spec values are reset below.
                SupperessSpecoutRule = true;

                if (DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0)
                {
                    DrawingPartListDt.Clear();
                }
                //Clearing all values in spec so that it can take latest entered values.
                DrawingPartListDt = new DataTable();
                // The table is recreated with a fixed schema on every call, so rows from earlier
                // builds never carry over.
                DrawingPartListDt.Columns.Add("PartNo", typeof(string));
                DrawingPartListDt.Columns.Add("Description", typeof(string));
                DrawingPartListDt.Columns.Add("Material", typeof(string));
                DrawingPartListDt.Columns.Add("CostingPartId", typeof(Int32));
                DrawingPartListDt.Columns.Add("CostingFactor", typeof(double));
                DrawingPartListDt.Columns.Add("ConstructQty", typeof(int));
                DrawingPartListDt.Columns.Add("SparePartId", typeof(Int32));

                // The first pass gives an unset drawing spec (ValueId 0) its first valid option
                // that has a nonzero ValueId. Drawing-layer attributes are skipped and keep
                // ValueId 0.
                foreach (Spec sp in SpecSet.Where(x => x.IsDrawing == true))
                {
                    #region Reset Dependents

                    if (!Enum.IsDefined(typeof(CommonShared.drawingLayerAttributes), sp.AttribId))
                    {
                        if (sp.ValueId == 0)
                        {
                            if (sp.HasConfigRules)
                            {
                                // Configuration rules run before the options are scanned, so that
                                // each option's isValid reflects the current configuration.
                                RuleEngine.RuleEngine.EvaluateRules(this, false, false);
                            }

                            for (int Index = 0; Index < sp.SpecOptionSet.Count; Index++)
                            {
                                SpecOption so = (SpecOption)sp.SpecOptionSet[Index];
                                if (so.isValid)
                                {
                                    if (so.ValueId != 0)
                                    {
                                        sp.Status = CommonShared.SpecStatus.ValueChanged;
                                        sp.ValueId = so.ValueId;
                                        sp.PricingValueId = so.PriceSimilarToValueId;
                                        sp.IsAttStrLoaded = false;
                                        sp.IsAttValueStrLoaded = false;
                                        // OldValueId and the old pricing ID are set to the new
                                        // values, so the old and current values match after the
                                        // reset.
                                        sp.OldValueId = sp.ValueId;
                                        sp.OlPricingdValueId = sp.PricingValueId;
                                        sp.IsSimilarToPricing = false;
                                        sp.IsSimilarTo = false;
                                        sp.Other = string.Empty;
                                        // Only the first qualifying option is taken. If there is
                                        // none, the spec keeps ValueId 0.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }

                // The second pass runs after all resets, so that every part-number spec sees the
                // defaults chosen above.
                foreach (Spec sp in SpecSet.Where(x => x.IsDrawing == true))
                {
                    DataRow drow;
                    Spec constructQtySpec;
                    Spec costingFactorSpec;
                    if (Enum.IsDefined(typeof(CommonShared.DrawingPartNoAttributes), sp.AttribId))
                    {
                        // Part-number specs whose ValueId is 70285 or 0 are left out of the part
                        // list.
                        if (sp.ValueId != 70285 && sp.ValueId != 0)
                        {
                            drow = DrawingPartListDt.NewRow();
                            if (sp.AttribStr.Contains("DwgPN_"))
                            {
                                string strDwgPartNo = sp.AttribStr;
                                // The description attribute name is derived by replacing every 'N'
                                // with 'D'. Example: "DwgPN_12" becomes "DwgPD_12".
                                strDwgPartNo = strDwgPartNo.Replace('N', 'D');
                                Spec DrawingDescriptionFromPartNo = (Spec)SpecSet.Where(x => x.AttribStr == strDwgPartNo).FirstOrDefault();
                                // MaterialpopulationonDrawingAttId names the attribute that holds
                                // the material. 0 means no material is filled in, and an empty
                                // ValueStr leaves the Material column empty.
                                int purchMfgAttHolder = sp.MaterialpopulationonDrawingAttId;
                                if (sp.MaterialpopulationonDrawingAttId != 0)
                                {
                                    if ((Spec)SpecSet[(CommonShared.Attributes)purchMfgAttHolder] != null)
                                    {
                                        if (SpecSet[(CommonShared.Attributes)purchMfgAttHolder].ValueStr != string.Empty)
                                        {
                                            drow["Material"] = RemoveOtherFromValueFromPartList(SpecSet[(CommonShared.Attributes)purchMfgAttHolder].ValueStr);
                                        }
                                    }
                                }
                                // The row is added to the table only when its matching description
                                // spec also has a usable value. Otherwise the filled row is
                                // discarded.
                                if (DrawingDescriptionFromPartNo.ValueId != 70285 && DrawingDescriptionFromPartNo.ValueId != 0)
                                {
                                    drow["PartNo"] = sp.ValueStr;
                                    drow["Description"] = SpecSet[(CommonShared.Attributes)DrawingDescriptionFromPartNo.AttribId].ValueStr;
                                    DrawingPartListDt.Rows.Add(drow);
                                }
                                // These columns are written after Rows.Add, which still updates
                                // the added row because DataRow is a reference.
                                drow["CostingPartId"] = sp.CostingPartId;
                                drow["SparePartId"] = sp.SparePartId;
                                string[] words = sp.AttribStr.Split('_');
                                string costingFactorAtt = "";
                                string ConstructQtyAtt = "";
                                double costValue = 1;
                                int constructQty = 1;
                                if (words != null && words.Length > 0)
                                {
                                    // The suffix after the first underscore links the related
                                    // specs. Example: "DwgPN_12" looks up "CostingFactor_12" and
                                    // "ConstructQty_12".
                                    costingFactorAtt = "CostingFactor_" + words[1];
                                    ConstructQtyAtt = "ConstructQty_" + words[1];

                                    costingFactorSpec = (Spec)SpecSet.Where(x => x.AttribStr == costingFactorAtt).FirstOrDefault();
                                    if (costingFactorSpec != null)
                                    {
                                        // The costing factor is parsed with the invariant culture,
                                        // so a dot is always the decimal separator. If its spec is
                                        // missing, costValue stays 1.
                                        costValue = Convert.ToDouble(costingFactorSpec.ValueStr, CultureInfo.InvariantCulture);
                                    }
                                    // Building construction Quantity in drawing Notation
                                    constructQtySpec = (Spec)SpecSet.Where(x => x.AttribStr == ConstructQtyAtt).FirstOrDefault();
                                    if (constructQtySpec != null)
                                    {
                                        // "NA" or an empty value keeps the quantity at 1. Any
                                        // other text is parsed with the current culture.
                                        if (constructQtySpec.ValueStr != "NA" && constructQtySpec.ValueStr != string.Empty)
                                        {
                                            constructQty = Convert.ToInt32(constructQtySpec.ValueStr);
                                        }
                                    }
                                }
                                drow["CostingFactor"] = costValue;
                                drow["ConstructQty"] = constructQty;
                            }
                        }
                    }
                }


            }
            catch (Exception)
            {

                throw;
            }
        }

        //changes for spare part recommended tab
        public DataTable GetRecommendedSparePartdataIndatatable()
        {
            // Forwards the line item's project, line item, revision and GUIDs and the logged-in
            // user to the data layer. The IDs are converted to int first.
            DataTable dtRecommendedSparepartdata = DL.Common.CommonDL.GetRecommendedSparePartData(Convert.ToInt32(this.ProjectID), Convert.ToInt32(this.LineItemID), this.RevNo, Convert.ToInt32(CommonShared.LoginUserId), this.ProjectRevNo, this.LineItemGUID, this.ProjectGUID);

            return dtRecommendedSparepartdata;
        }

        public DataTable GetCostingMaterialWeightIndatatable()
        {
            // The result is a pivot. Each row is a material value, column 0 is "Material", and
            // every further column is a manufactured part name holding that part's summed weight
            // for the material.
            var costingKitGridDs = new DataTable();
            try
            {
                var dtMaterialWeightdt = DL.Common.CommonDL.GetCostingMaterialWeightIndatatable(ProjectGUID);
                var dtSpecDataDS = DL.Common.CommonDL.GetCostingMaterialWeightdtSpecData(ProjectGUID);

                var costingMaterialdt = new DataTable();


                if (!costingMaterialdt.Columns.Contains("PartName"))
                {
                    DataColumn PartName = new DataColumn("PartName", typeof(string));
                    costingMaterialdt.Columns.Add(PartName);
                    DataColumn Weight = new DataColumn("Weight", typeof(string));
                    costingMaterialdt.Columns.Add(Weight);
                    DataColumn Material = new DataColumn("Material", typeof(string));
                    costingMaterialdt.Columns.Add(Material);
                    DataColumn MaterialValue = new DataColumn("Material Value", typeof(string));
                    costingMaterialdt.Columns.Add(MaterialValue);
                    DataColumn ProjectID = new DataColumn("ProjectID", typeof(string));
                    costingMaterialdt.Columns.Add(ProjectID);
                    DataColumn LineItemID = new DataColumn("LineItemID", typeof(string));
                    costingMaterialdt.Columns.Add(LineItemID);
                    DataColumn LineItemGUID = new DataColumn("LineItemGUID", typeof(string));
                    costingMaterialdt.Columns.Add(LineItemGUID);
                }


                foreach (DataRow dr in dtMaterialWeightdt.Rows)
                {
                    // Rows with ParentChildInfo 70284 are skipped, both here and when the
                    // part-name columns are built below.
                    if((Convert.ToInt32(dr["ParentChildInfo"])!=70284))
                    {
                        {
                            // The material's value is the first VALUE_ID whose ATT_ID equals the
                            // row's MaterialID. If there is none, FirstOrDefault gives 0, which is
                            // then passed to GetString.
                            var responseMaterialValue = (from drw in dtSpecDataDS.AsEnumerable() where drw.Field<int>("ATT_ID") == Convert.ToInt32(dr["MaterialID"]) select drw.Field<int>("VALUE_ID")).Select(s => s).FirstOrDefault();
                            costingMaterialdt.Rows.Add(dr["PartName"].ToString(), dr["PartWeight"].ToString(), CommonShared.GetString(Convert.ToInt32(dr["MaterialID"])), CommonShared.GetString(responseMaterialValue), dr["ProjectID"].ToString(), dr["LineItemID"].ToString(), dr["LineItemGUID"].ToString());
                        }
                    }
                }
                costingMaterialdt.AcceptChanges();


                {
                    // Only parts marked "Mfg" become columns. Purchased parts still add their
                    // materials to the row list below but get no column of their own.
                    var partNameManufacturedlist = (from drw in dtMaterialWeightdt.AsEnumerable()
                                                    where (drw.Field<int>("ParentChildInfo") != 70284) && (drw.Field<string>("PurchsMfg") == "Mfg")
                                                    select drw.Field<string>("PartName")).Distinct()
                       .ToList();

                    var partName = new DataColumn("Material", typeof(string));
                    costingKitGridDs.Columns.Add(partName);


                    foreach (var partNames in partNameManufacturedlist)
                    {
                        var kitPartName = new DataColumn(partNames.ToString(), typeof(string));
                        costingKitGridDs.Columns.Add(kitPartName);
                    }

                    // Materials whose weight text is exactly "0.0000" in every row are left out,
                    // and Distinct gives one grid row per material value.
                    var materialLists = (from drw in costingMaterialdt.AsEnumerable() where drw.Field<string>("Weight") != "0.0000" select drw.Field<string>("Material Value")).Distinct().ToList();

                    List<double> listInput = new List<double>();
                    foreach (var item in materialLists)
                    {
                        foreach (var ergo in partNameManufacturedlist)
                        {
                            // Weights are stored as strings and summed as decimals parsed with the
                            // current culture. Example: two rows of "2.5" and "1.0" for the same
                            // part and material give 3.5.
                            var totalWeightForEachPartPerMaterial =
                                    costingMaterialdt.AsEnumerable()
                                    .Where(drw => drw.Field<string>("Material Value") == item && drw.Field<string>("PartName") == ergo)
                                    .Sum(drw => Convert.ToDecimal(drw.Field<string>("Weight")));
                            // listInput is filled in the order of partNameManufacturedlist, which
                            // matches the column order, so entry i belongs in column i + 1.
                            listInput.Add(Convert.ToDouble(totalWeightForEachPartPerMaterial));
                        }

                        DataRow dataRow = costingKitGridDs.NewRow();
                        dataRow[0] = item.ToString();

                        for (int i = 0; i < listInput.Count; i++)
                        {
                            dataRow[i + 1] = listInput[i];
                        }
                        costingKitGridDs.Rows.Add(dataRow);
                        // The list is cleared after each material so that the next row starts
                        // empty.
                        listInput.Clear();
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }

            return costingKitGridDs;
        }
    }
}
