/*
 * Rebuilds the costing rows of one line item from a set of costing part masters, the configured
 * spec set and an optional drawing part list. GetCost first empties both costing collections, then
 * costs the parts found in drawing rows, then costs the remaining parts from their weight details,
 * and last adds roll-up rows for parent parts built from the child rows already created. Each row
 * comes from the first weight detail whose attribute list matches the spec set under a single
 * ConfigId. Its purchase cost comes from GetMaterialCost or from rate × quantity, its machine
 * factor from GetMaterialFactor, and its machine cost from the machinery master. Figures are
 * stored as current-culture text and read back through ReturnValue, so "-" and resource texts
 * count as 0. IsFlang, DivideByChild and UpdatedMachineList serve only the roll-up.
 */
namespace BL.Common
{
    using System.Data;
    using System.Linq;
    using System;
    using BL.CPQ;
    using DL;
    using System.Text;
    using System.Collections.Generic;
    using Shared;
    using System.Globalization;
    /// <summary>
    /// Builds the costing rows of one line item in three passes. The first pass covers parts listed
    /// in the drawing part list. The second covers costing parts that are still uncosted, apart
    /// from component type 50002 and parent (70283) parts. The last pass rolls child rows up into
    /// their parent rows, so it has to run after the first two.
    /// </summary>
    public static class BOMEngine
    {
        /// <summary>
        /// Static, so one table is shared by every call in the process. GetRefrenceCost selects an
        /// operator row from it by ID, so it must hold a row with that ID before that method runs.
        /// </summary>
        private static DataTable Opearatordt = new DataTable();
        /// <summary>
        /// Returns nothing; the results land in LineItemBL.LineItemCostings and
        /// LineItemBL.LineItemCostingsSpectParts of lSpecSet. arrCostingSetHdr is scanned by every
        /// pass. DrawingPartListDt may be null or empty, and then only the second pass and the
        /// roll-up produce rows. Calling it again discards the rows of the previous call, because
        /// both collections are emptied first.
        /// </summary>
        public static void GetCost(CostingPartMaster[] arrCostingSetHdr, SpecSet lSpecSet, DataTable DrawingPartListDt)
        {   
            // Any exception below reaches the catch at the end and is thrown again. The catch
            // removes nothing, so rows added before the failure remain in the collections.
            try
            {
                // The costings are copied to an array before they are deleted, so DeleteCosting
                // can remove entries without changing the sequence being enumerated. Clear then
                // empties the collection itself.
                LineItemCosting[] tempItemCostingCollection = lSpecSet.LineItemBL.LineItemCostings.ToArray();
                foreach (LineItemCosting Costing in tempItemCostingCollection)
                {
                    lSpecSet.LineItemBL.LineItemCostings.DeleteCosting(Costing);
                }
                lSpecSet.LineItemBL.LineItemCostings.Clear();
                // Spare-part costings are rebuilt in the same way, because the passes below route
                // spare-part rows into this separate collection.
                LineItemCosting[] tempItemCostingCollection1 = lSpecSet.LineItemBL.LineItemCostingsSpectParts.ToArray();
                foreach (LineItemCosting Costing in tempItemCostingCollection1)
                {
                    lSpecSet.LineItemBL.LineItemCostingsSpectParts.DeleteCosting(Costing);
                }
                lSpecSet.LineItemBL.LineItemCostingsSpectParts.Clear();
                // These flags are shared by every part and weight detail in the passes below. Each
                // use resets them before it reads them, except where noted.
                bool IsCosting = false;
                // True once a weight detail's attributes all match one configuration; it is the
                // only condition for building a costed row from that detail.
                bool iscos = false;
                // Starts true for each weight detail and is cleared by both a match and a
                // mismatch. It therefore stays true only for a detail with no attribute list. Only
                // the second pass reads it after the loop.
                bool isCostNotFound = false;
                // Only the first pass reads this after its weight-detail loop, to decide whether
                // to add a placeholder row.
                bool isConfigMismatch = false;
                // Without a drawing table this whole pass is skipped, and every eligible part is
                // left to the second pass, where the quantity comes from weight details instead.
                if (DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0)
                {
                    // Every drawing row is compared with every costing part, so a part whose id
                    // appears in several drawing rows gets one costing row per row. A 70284 part
                    // can also match both its own row and its parent's row.
                    foreach (DataRow DrawingPart in DrawingPartListDt.Rows)
                    {
                        //this is to check parts in drawingparlist dataTable with COSTING SET
                        foreach (CostingPartMaster oPartSetHdr in arrCostingSetHdr)
                        {
                            // A drawing row matches when its column 3 equals the part id. For a
                            // 70284 part it also matches when column 3 equals the part's ParentId,
                            // so child parts are costed from their parent's drawing row.
                            if ((DrawingPart.ItemArray[3].ToString() == oPartSetHdr.PartID.ToString() || (oPartSetHdr.ParentChildInfo == 70284 && DrawingPart.ItemArray[3].ToString() == oPartSetHdr.ParentId.ToString())))
                            {
                                // Column 5 holds the drawing quantity. A row with zero, empty or
                                // non-numeric quantity is skipped. Parts with ParentChildInfo
                                // 70283 are never costed here; the roll-up section builds them
                                // from their children.
                                if (DrawingPart.ItemArray[5].ToString().ConvertDoubleValue() > 0 && oPartSetHdr.ParentChildInfo != 70283)
                                {
                                    // Reset to true for each matching part, so the inter-product
                                    // rule below is applied freshly every time.
                                    IsCosting = true;
                                    // A part that is inter-product but not primary is not costed.
                                    if (oPartSetHdr.IsInterProduct && oPartSetHdr.IsPrimary == false)
                                        IsCosting = false;
                                    if (IsCosting)
                                    {
                                        // A part with no weight details gets only a flagged "cost
                                        // not found" row. That row is added only when the part's
                                        // product has at least one UI attribute with a chosen
                                        // value.
                                        if (oPartSetHdr.CostweightCnt == 0)
                                        {
                                            // Counts the specs of the part's own product that are
                                            // UI attributes with a chosen value. With none, the
                                            // part gets no row at all here, but it is still
                                            // uncosted, so the second pass looks at it again.
                                            if (((from ss in lSpecSet where ss.ProductId == oPartSetHdr.ProductId && ss.ValueId != 0 && ss.IsUIAttribute select ss.ValueId).Count()) > 0)
                                            {
                                                // The LineItemCosting wraps a new row from the
                                                // "LineItemCosting" relation of the line item's data
                                                // layer. It becomes part of a costing collection
                                                // only through the AddCosting call at the end of
                                                // this block.
                                                LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);
                                                itemCost.PartID = oPartSetHdr.PartID;
                                                itemCost.PartName = oPartSetHdr.PartName;                                          
                                                itemCost.ComponentType = oPartSetHdr.ComponentType;
                                                itemCost.UISequence = oPartSetHdr.UISequence;
                                                itemCost.IsApplicableForSparePart = oPartSetHdr.IsApplicableForSparePart;
                                                // isCostRNF marks the row as having no cost found.
                                                // In the roll-up, a child with this flag turns its
                                                // parent into a placeholder when the parent uses
                                                // flags and a method other than 2198.
                                                itemCost.isCostRNF = true;
                                                // The conditional binds to the whole concatenation.
                                                // If column 0 is empty the key is just "0";
                                                // otherwise it is e.g. "12_1020_3" for part number
                                                // 12, part 1020 and UI sequence 3.
                                                itemCost.PartIDAndNumber = (DrawingPart.ItemArray[0].ToString() == "" ? "0" : DrawingPart.ItemArray[0].ToString() + "_" + oPartSetHdr.PartID.ToString() + "_" + oPartSetHdr.UISequence);
                                                // Because the row now exists in the main collection,
                                                // the second pass skips this part even though it
                                                // carries no cost figures.
                                                lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                                            }
                                        }
                                        else
                                        {
                                            // The details are tried in their stored order. The
                                            // first detail whose attributes all match is costed
                                            // and ends the loop, so putting the more specific
                                            // details first decides which configuration wins.
                                            foreach (CostingWeightDtl WeightDtls in oPartSetHdr.CostingWeightDtls)
                                            {
                                                // Gets one entry per attribute that either matches,
                                                // giving its ConfigId, or does not match, giving 0.
                                                // The check after the attribute loop works on this
                                                // list.
                                                List<int> lst = new List<int>();
                                                int configId = 0;
                                                // These are reset for each weight detail, so the
                                                // flags after the loop describe only the last detail
                                                // examined.
                                                isConfigMismatch = false;
                                                isCostNotFound = true;
                                                iscos = false;
                                                // A detail with a null attribute list cannot produce
                                                // a costed row. iscos and isConfigMismatch stay
                                                // false, and isCostNotFound stays true.
                                                if (WeightDtls.CostingPartAttributeDtls != null)
                                                {
                                                    // Holds the ValueId found for the current attribute.
                                                    // Each attribute overwrites it, so only its value
                                                    // inside the loop matters.
                                                    int i = 0;
                                                    foreach (CostingPartAttributeDetails AttributeDtls in WeightDtls.CostingPartAttributeDtls)
                                                    {
                                                        // iscos is set again after the attribute loop; the
                                                        // value set here is never read inside it.
                                                        iscos = false;// if iscos = true that means the weight deatils are applicable for cost calucltion.
                                                        // Starts at 0 for each attribute. In this pass a
                                                        // part that is neither component type 50002 nor a
                                                        // primary inter-product part keeps productid 0, so
                                                        // its specs are looked up under ProductId 0.
                                                        int productid = 0;
                                                        // For component type 50002 the product id comes from
                                                        // the line item's component of that type, unless the
                                                        // inter-product branch below replaces it.
                                                        if (oPartSetHdr.ComponentType == 50002)
                                                        {
                                                            productid = lSpecSet.LineItemBL.GetComponentIdOfCompType(50002);
                                                        }
                                                        // Only primary inter-product parts reach this
                                                        // branch, because non-primary ones were excluded by
                                                        // IsCosting above.
                                                        if (oPartSetHdr.IsInterProduct && oPartSetHdr.IsPrimary)
                                                        {
                                                            // The product hierarchy decides the product an
                                                            // attribute is checked against. If the product is
                                                            // not found exactly once, its level counts as 0.
                                                            DataRow[] row = CommonShared.dtProductHierarchy.Select("ProductID=" + AttributeDtls.ProductID);
                                                            int productlevel = 0;
                                                            if (row.Length == 1)
                                                                productlevel = Convert.ToInt32(row[0]["ProductLevel"]);                                                           
                                                            // For levels 0 to 2, the first child product that is
                                                            // also one of the line item's components is used. If
                                                            // there is no such child, productid keeps its
                                                            // earlier value: 0, or the 50002 component id.
                                                            if (productlevel <= 2)
                                                            {
                                                                // Finds the direct children of the attribute's
                                                                // product in the hierarchy. The loop below takes the
                                                                // first child that is also one of the line item's
                                                                // components, in hierarchy-table order.
                                                                DataRow[] drProduct = CommonShared.dtProductHierarchy.Select("ParentProductID=" + AttributeDtls.ProductID);
                                                                if (drProduct != null && drProduct.Length >= 1)
                                                                {
                                                                    bool isProductAvailable = false;
                                                                    for (int j = 0; j < drProduct.Length; j++)
                                                                    {
                                                                        // Any stops at the first component with that product
                                                                        // id. The child row's ProductID is converted again
                                                                        // for each component it is compared with.
                                                                        isProductAvailable = lSpecSet.LineItemBL.Components.Any(comp => comp.ProductId == Convert.ToInt32(drProduct[j]["ProductID"]));
                                                                        if (isProductAvailable)
                                                                        {
                                                                            productid = Convert.ToInt32(drProduct[j]["ProductID"]);
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // At levels above 2 the attribute's own product is
                                                                // used as it is, replacing any 50002 component id
                                                                // chosen above.
                                                                productid = AttributeDtls.ProductID;
                                                            }
                                                        }
                                                        // i is the spec's ValueId when the configured value
                                                        // equals the attribute value required by this
                                                        // configuration row, and 0 when no spec holds that
                                                        // value.
                                                        i = (from ss in lSpecSet where ss.AttribId == AttributeDtls.AttributeID && ss.ValueId == AttributeDtls.AttributeValueID && ss.ProductId == productid select ss.ValueId).FirstOrDefault();
                                                        Spec SpecSet = null;
                                                        // Takes the first spec for the attribute and product
                                                        // whatever its value. Only its ValueId is used, to
                                                        // confirm that the attribute has a chosen value.
                                                        SpecSet = (Spec)((from ss in lSpecSet where ss.AttribId == AttributeDtls.AttributeID && ss.ProductId == productid select ss).FirstOrDefault());
                                                        // A matched attribute contributes its ConfigId. An
                                                        // unmatched one contributes 0, which forces a
                                                        // mismatch below.
                                                        if (i != 0 && SpecSet != null && SpecSet.ValueId != 0)
                                                        {
                                                            lst.Add(AttributeDtls.ConfigId);
                                                        }
                                                        else if (i == 0)
                                                        {
                                                            lst.Add(0);
                                                        }
                                                    }
                                                    // The weight detail applies only if every attribute
                                                    // matched and all matched attributes belong to the
                                                    // same configuration. A single 0, or any ConfigId
                                                    // that differs from the first, marks a mismatch.
                                                    for (int l = 0; l < lst.Count(); l++)
                                                    {
                                                        // For example, {7, 7, 0} is flagged at the third
                                                        // entry and {7, 9} at the second. Every entry is
                                                        // checked, even after a mismatch is found.
                                                        if ((lst[l]==0) || (lst[0] != lst[l]))
                                                        {
                                                            isConfigMismatch = true;
                                                            isCostNotFound = false;
                                                        }
                                                    }
                                                    if (!isConfigMismatch)
                                                    {
                                                        // Every entry is equal at this point, so this
                                                        // returns lst[0]. For example, {7, 7, 7} gives
                                                        // configId 7.
                                                        configId = lst.GroupBy(s => s).OrderByDescending(s => s.Count()).First().Key;
                                                        // Marks this detail as applicable; the block below
                                                        // builds its row and then breaks out of the detail
                                                        // loop.
                                                        iscos = true;
                                                        isCostNotFound = false;
                                                    }
                                                }

                                                // Only the first weight detail whose attributes
                                                // fully match produces a costing. The break after
                                                // AddCosting stops the loop, so later details are
                                                // never read.
                                                if (iscos)
                                                {
                                                    // Built only for the first matching detail. Its
                                                    // fields are filled in the order below because later
                                                    // cost steps read PCost, MachineFactor and
                                                    // PartWeight set by earlier ones.
                                                    LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);
                                                    itemCost.PartID = oPartSetHdr.PartID;
                                                    // Part 1020 and 70284 parts keep the costing master
                                                    // name; all other parts take the name in drawing
                                                    // column 1.
                                                    if (oPartSetHdr.PartID == 1020 || oPartSetHdr.ParentChildInfo == 70284)
                                                    {
                                                        itemCost.PartName = oPartSetHdr.PartName;
                                                    }
                                                    else
                                                    {
                                                        // Column 1 of the drawing row supplies the displayed
                                                        // name, so two drawing rows of the same part can
                                                        // show different names.
                                                        itemCost.PartName = DrawingPart.ItemArray[1].ToString();
                                                    }                                                    
                                                    itemCost.ComponentType = oPartSetHdr.ComponentType;
                                                    itemCost.ProductID = oPartSetHdr.ProductId;
                                                    int MaterialId = 0;
                                                    double Density = 0;
                                                    // Assigned in both branches below and passed on to
                                                    // GetMaterialCost and to the rate-based cost, so
                                                    // every cost on this row uses the same factor.
                                                    double gPurchasingCorrectionFactor;
                                                    // Products 62059 and 72312 ignore the project's
                                                    // purchasing correction factor and use 1.
                                                    if (oPartSetHdr.ProductId == 62059 || oPartSetHdr.ProductId == 72312)
                                                    {
                                                        gPurchasingCorrectionFactor = 1;
                                                        itemCost.PurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                                                    }
                                                    else
                                                    {
                                                        gPurchasingCorrectionFactor = Convert.ToDouble(lSpecSet.LineItemBL.ProjectBL.PurchasingCorrectionFactor);
                                                        itemCost.PurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                                                    }
                                                    // This value is used twice: as a spec-set attribute
                                                    // index here and, unchanged, as MaterialID on the
                                                    // row further down.
                                                    var materialIndex = oPartSetHdr.MaterialAttributeID;

                                                    // MaterialAttributeID is used as an attribute index
                                                    // into the spec set. MaterialId stays 0 when that
                                                    // attribute is absent, and a 0 material then finds
                                                    // no density or cost rows.
                                                    if (lSpecSet[(CommonShared.Attributes)materialIndex] != null)
                                                    {
                                                        // The spec's ValueId is the key matched against
                                                        // MaterialId in arrMaterialMaster, both for density
                                                        // here and for cost and factor rows in the helpers.
                                                        MaterialId = lSpecSet[(CommonShared.Attributes)materialIndex].ValueId;
                                                    }

                                                    // The rate is compared in its text form, so the
                                                    // IsCostCF flag depends on Rate printing exactly
                                                    // "-99999.99".
                                                    if (WeightDtls.Rate.ToString() == "-99999.99")
                                                    {
                                                        // Only sets a flag. A rate equal to this value still
                                                        // enters the rate-based cost below like any other
                                                        // number.
                                                        itemCost.IsCostCF = true;
                                                    }
                                                    // For Purchase_Mfg 61273, weight is volume times the
                                                    // density of the configured material, rounded to 2
                                                    // places. For example, 2.5 × 7.85 = 19.625 gives
                                                    // 19.63. Material cost is filled only when the part
                                                    // allows it; otherwise PCost stays unset and reads
                                                    // as 0 below.
                                                    if (WeightDtls.Purchase_Mfg == 61273)
                                                    {
                                                        // FirstOrDefault takes the first master row for the
                                                        // material. A material with no master row gives
                                                        // density 0, and so weight 0.
                                                        Density = Convert.ToDouble((from x in lSpecSet.LineItemBL.arrMaterialMaster where x.MaterialId == MaterialId select x.Density).FirstOrDefault());
                                                        // The volume is stored as converted directly, while
                                                        // the weight below goes through Volume's text and
                                                        // ReturnValue. Both should agree for ordinary
                                                        // numbers.
                                                        itemCost.PartVolumn = Convert.ToDouble(WeightDtls.Volume);
                                                        itemCost.PartDensity = Density;
                                                        itemCost.PartWeight = Math.Round((ReturnValue(WeightDtls.Volume.ToString()) * Density), 2);
                                                        // The drawing quantity is parsed and written back as
                                                        // text, e.g. "3" stays "3" and "abc" becomes "0". It
                                                        // is shown on the row, but it does not enter the
                                                        // material cost.
                                                        itemCost.Quantity = ReturnValue(DrawingPart.ItemArray[5].ToString()).ToString();
                                                        // GetMaterialCost returns an empty string when the
                                                        // material has no master rows. That reads as 0 in
                                                        // every later ReturnValue call.
                                                        if (oPartSetHdr.IsMaterialCostApplicable)
                                                            itemCost.PCost = GetMaterialCost(MaterialId, itemCost.PartWeight, lSpecSet, gPurchasingCorrectionFactor);
                                                    }
                                                    else if (WeightDtls.Purchase_Mfg == 64257)
                                                    {
                                                        itemCost.PartVolumn = 0;
                                                        itemCost.PartDensity = 0;
                                                        itemCost.PartWeight = 0;
                                                        itemCost.Rate = WeightDtls.Rate.ToString();
                                                        itemCost.Quantity = ReturnValue(DrawingPart.ItemArray[5].ToString()).ToString();
                                                        itemCost.PCost = (ReturnValue(WeightDtls.Rate.ToString()) * ReturnValue(itemCost.Quantity) * gPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                                    }
                                                    // Drawing column 4 is an adjustment multiplier
                                                    // applied to either cost. An empty or non-numeric
                                                    // column reads as 0, which zeroes the part cost.
                                                    itemCost.AdjustmentFactor = ReturnValue(DrawingPart.ItemArray[4].ToString());
                                                    // Applies the drawing's column 4 multiplier after
                                                    // both cost branches. For example, PCost "55.00"
                                                    // with column 4 "0.9" gives "49.50". The result is
                                                    // reformatted to two decimals.
                                                    itemCost.PCost = (ReturnValue(itemCost.PCost) * ReturnValue(DrawingPart.ItemArray[4].ToString())).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                                    if (oPartSetHdr.ParentChildInfo == 70284)
                                                    {
                                                        // A 70284 child row gets a blank part number, so on
                                                        // screen it is identified through its sequence under
                                                        // the parent rather than through a drawing number.
                                                        itemCost.PartNumber = "";
                                                    }
                                                    else
                                                    {
                                                        itemCost.PartNumber = DrawingPart.ItemArray[0].ToString();
                                                    }
                                                    // Parts marked MCF (see IsMCF) get the material
                                                    // machining factor divided by 1.25, e.g. 1.50
                                                    // becomes "1.20". Other parts get the factor only
                                                    // for Purchase_Mfg 61273; otherwise MachineFactor
                                                    // stays unset and reads as 0.
                                                    if (!IsMCF(oPartSetHdr.PartID))
                                                    {
                                                        if (WeightDtls.Purchase_Mfg == 61273)
                                                        {
                                                            // GetMaterialFactor takes the weight as a decimal,
                                                            // using the same slab bounds as the cost lookup. It
                                                            // returns "0.00" when no master row applies.
                                                            itemCost.MachineFactor = GetMaterialFactor(MaterialId, Convert.ToDecimal(itemCost.PartWeight), lSpecSet);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        itemCost.MachineFactor = (ReturnValue(GetMaterialFactor(MaterialId, Convert.ToDecimal(itemCost.PartWeight), lSpecSet)) / 1.25).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                                    }

                                                    // An unset or non-numeric machine factor reads as 0,
                                                    // which makes every machine cost below 0.
                                                    double Value = ReturnValue(itemCost.MachineFactor);
                                                    double TotalMachineValue = 0;

                                                    // Machines missing from the machinery master add 0.
                                                    // A negative hours value or a negative unit cost can
                                                    // reduce the total.
                                                    foreach (var item in WeightDtls.CostingMachineDetails)
                                                    {
                                                        double mUnitCost = 1;
                                                        // The initial 1 is always overwritten. A machine
                                                        // missing from the machinery master gives a unit
                                                        // cost of 0.
                                                        mUnitCost = (from ss in lSpecSet.LineItemBL.arrMachineryMaster where ss.MachineId == item.MachineID select ss.UnitCost).FirstOrDefault();
                                                        // Each machine adds hours × unit cost × machine
                                                        // factor. For example, 2 h × 40 × 1.2 adds 96.
                                                        TotalMachineValue = TotalMachineValue + (item.MachineHrs * mUnitCost * Value);
                                                    }

                                                    // Totals up to 0.01 are shown as "-". ReturnValue
                                                    // later reads "-" back as 0.
                                                    if (TotalMachineValue > Convert.ToDouble(0.01.ToString(CultureInfo.CurrentCulture)))
                                                    {
                                                        // Stored as two-decimal text in the current culture.
                                                        // The total cost below reads it back through
                                                        // ReturnValue.
                                                        itemCost.MachineCost = TotalMachineValue.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                                    }
                                                    else
                                                    {
                                                        itemCost.MachineCost = "-";
                                                    }

                                                    // The format is "CODE:hours" entries joined by "*".
                                                    // The roll-up joins children's lists with "+", and
                                                    // UpdatedMachineList parses both separators, so
                                                    // codes must not contain ':', '*' or '+'.
                                                    string MachineList = string.Empty;
                                                    // Each machine's code is the upper-cased resource
                                                    // text of its MachineID. The hours use double's
                                                    // default text, e.g. hours 1.5 and 2 give
                                                    // "CODEA:1.5*CODEB:2".
                                                    foreach (CostingMachineDetails item in WeightDtls.CostingMachineDetails)
                                                    {
                                                        double MachineHrs = ReturnValue(item.MachineHrs.ToString());
                                                        string MachineCode = CommonShared.GetString(item.MachineID).ToUpper();
                                                        if (MachineList != string.Empty)
                                                        {
                                                            MachineList = MachineList + "*" + MachineCode + ":" + MachineHrs;
                                                        }
                                                        else
                                                        {
                                                            MachineList = MachineCode + ":" + MachineHrs;
                                                        }
                                                    }
                                                    itemCost.MachineList = MachineList;

                                                    // Raw hours are summed directly, not through
                                                    // ReturnValue, so this total can differ from the
                                                    // hours written in MachineList only by number
                                                    // formatting.
                                                    double totalMachineHours = 0;

                                                    foreach (CostingMachineDetails item in WeightDtls.CostingMachineDetails)
                                                    {
                                                        totalMachineHours = totalMachineHours + (item.MachineHrs);
                                                    }

                                                    // Totals of 0.01 hours or less are shown as "-",
                                                    // which ReturnValue reads as 0 in the roll-up.
                                                    if (totalMachineHours > Convert.ToDouble(0.01))
                                                    {
                                                        itemCost.MachineHours = totalMachineHours.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                                    }
                                                    else
                                                    {
                                                        itemCost.MachineHours = "-";
                                                    }

                                                    // Both parts are read back from their text form. For
                                                    // example, PCost "49.50" and MachineCost "-" give a
                                                    // total of 49.50.
                                                    double tempPCost = ReturnValue(itemCost.PCost);
                                                    double tempMachineCost = ReturnValue(itemCost.MachineCost);
                                                    double tempTotal = tempPCost + tempMachineCost;
                                                    // A zero or negative sum is stored as "0.00"; the
                                                    // quote value starts equal to the total cost.
                                                    if (tempTotal > 0)
                                                    {
                                                        // The total is formatted again from the two parsed
                                                        // values, so a rounding difference between the parts
                                                        // and the total stays within two decimals.
                                                        itemCost.TotalCost = (tempPCost + tempMachineCost).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                                        itemCost.QuoteValue = itemCost.TotalCost;
                                                    }
                                                    else
                                                    {
                                                        itemCost.TotalCost = "0.00".ToString(CultureInfo.CurrentCulture);
                                                        itemCost.QuoteValue = "0.00".ToString(CultureInfo.CurrentCulture);
                                                    }
                                                    //Method below is getting the index of the Child part of C_System by doing a check on which part is there in the Configuration.
                                                    //This method is put here instead of making it inline to sequence the pole and unit. 
                                                    if (oPartSetHdr.ParentChildInfo == 70284 && oPartSetHdr.ComponentType == 50002 && DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0)
                                                    {
                                                        // A 70284 child of a 50002 component is placed right
                                                        // after its parent. Its sequence is the number in
                                                        // the parent's drawing row plus (its position in the
                                                        // parent's ChildList + 1) / 10. For example, parent
                                                        // row 5 and child index 1 give 5.2; a child not in
                                                        // the list gets index -1 and stays at 5.0. This path
                                                        // expects the parent to have a drawing row with a
                                                        // numeric column 0.
                                                        string ChildList = arrCostingSetHdr.Where(x => x.PartID == oPartSetHdr.ParentId).Select(x => x.ChildList).FirstOrDefault().ToString();
                                                        string[] ChildArray = ChildList.Split(',');
                                                        int index = Array.IndexOf(ChildArray, oPartSetHdr.PartID.ToString());
                                                        DataRow[] childPart = null;
                                                        // DataTable.Select matches the CostingPartId column
                                                        // against the quoted parent id. Column 0 of the
                                                        // first matching row is the parent's number.
                                                        childPart = DrawingPartListDt.Select("CostingPartId = '" + oPartSetHdr.ParentId + "'");
                                                        int maxValue = Convert.ToInt32(childPart[0].ItemArray[0]);

                                                        // Double division keeps the fraction. Index 0 gives
                                                        // +0.1 and index -1 gives +0, so a child not found
                                                        // in the list shares its parent's number.
                                                        itemCost.UISequence = maxValue + (Convert.ToDouble(index) + 1) / 10;
                                                    }
                                                    else if (oPartSetHdr.ParentChildInfo == 70285 && oPartSetHdr.ComponentType == 50002)
                                                    {
                                                        // For 70285 parts of a 50002 component, the sequence
                                                        // is the drawing number. A non-numeric number has
                                                        // its last character dropped first, so "12A" gives
                                                        // 12.
                                                        if (CommonBL.IsNumeric(DrawingPart[0].ToString()))
                                                        {
                                                            itemCost.UISequence = Convert.ToInt32(DrawingPart[0]);
                                                        }
                                                        else
                                                        {
                                                            // Substring drops exactly one trailing character, so
                                                            // "12AB" leaves "12A" and Convert.ToInt32 cannot
                                                            // read it.
                                                            itemCost.UISequence = Convert.ToInt32(DrawingPart[0].ToString().Substring(0, DrawingPart[0].ToString().Length - 1));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // All other parts keep the sequence from the costing
                                                        // master.
                                                        itemCost.UISequence = oPartSetHdr.UISequence;
                                                    }
                                                    // The ConfigId shared by all attributes of the
                                                    // matched detail; placeholder rows use 0 instead.
                                                    itemCost.ConfigID = configId;
                                                    // PurchsMfg holds the resource text for the
                                                    // Purchase_Mfg code, not the code itself. The
                                                    // roll-up copies this text from its children.
                                                    itemCost.PurchsMfg = CommonShared.GetString(WeightDtls.Purchase_Mfg);
                                                    // MaterialID is set to the material attribute id
                                                    // from the master, not to the material value looked
                                                    // up above.
                                                    itemCost.MaterialID = oPartSetHdr.MaterialAttributeID;
                                                    // PartRate is the numeric form of the rate and is
                                                    // summed or copied by the roll-up.
                                                    itemCost.PartRate = Convert.ToDouble(WeightDtls.Rate);
                                                    itemCost.ParentChildInfo = oPartSetHdr.ParentChildInfo;
                                                    itemCost.CostCalculationMethod = (oPartSetHdr.CostCalculationMethod);
                                                    itemCost.ParentId = oPartSetHdr.ParentId;
                                                    itemCost.ChildList = oPartSetHdr.ChildList;
                                                    itemCost.CalculationMethodApplyOn = oPartSetHdr.CalculationMethodApplyOn;
                                                    // Copied from the master so that the row still has
                                                    // its parent's calculation data without going back
                                                    // to the master set.
                                                    itemCost.MultiplyingFactor = oPartSetHdr.MultiplyingFactor;
                                                    itemCost.IsApplicableForSparePart = oPartSetHdr.IsApplicableForSparePart;
                                                    // Same key rule as above: an empty drawing number
                                                    // makes the whole key "0".
                                                    itemCost.PartIDAndNumber = DrawingPart.ItemArray[0].ToString() == "" ? "0" : DrawingPart.ItemArray[0].ToString() + "_" + oPartSetHdr.PartID.ToString() + "_" + oPartSetHdr.UISequence;
                                                    // Spare-part rows go to the separate spare-part
                                                    // collection. Either way the break ends the
                                                    // weight-detail loop after the first match.
                                                    if (oPartSetHdr.IsApplicableForSparePart)
                                                    {
                                                        lSpecSet.LineItemBL.LineItemCostingsSpectParts.AddCosting(itemCost);
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                                                        break;
                                                    }
                                                }
                                            }
                                            // This flag describes only the last weight detail
                                            // examined. A detail that matched breaks out with the
                                            // flag false, so a placeholder row is added only when
                                            // no detail matched and the last one mismatched.
                                            if (isConfigMismatch)
                                            {
                                                // The placeholder row is made only from the master's
                                                // data and reuses no value from the mismatched
                                                // detail.
                                                LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);
                                                itemCost.PartID = oPartSetHdr.PartID;
                                                itemCost.PartName = oPartSetHdr.PartName;
                                                // ParentId comes from the master, so the roll-up
                                                // sees this placeholder as a child of its parent,
                                                // and its isCostRNF flag can turn that parent into a
                                                // placeholder.
                                                itemCost.ParentId = oPartSetHdr.ParentId;
                                                itemCost.ComponentType = oPartSetHdr.ComponentType;
                                                itemCost.ProductID = oPartSetHdr.ProductId;
                                                // Every cost field is set to the text of resource
                                                // 61329. ReturnValue reads non-numeric text as 0,
                                                // and the roll-up compares PCost against this text.
                                                itemCost.PCost = CommonShared.GetString(61329);
                                                itemCost.MachineCost = CommonShared.GetString(61329);
                                                itemCost.TotalCost = CommonShared.GetString(61329);
                                                itemCost.MachineFactor = CommonShared.GetString(61329);
                                                itemCost.MachineHours = CommonShared.GetString(61329);
                                                // ConfigId 0 because no configuration matched.
                                                itemCost.ConfigID = 0;
                                                //Method below is getting the index of the Child part of C_System by doing a check on which part is there in the Configuration.
                                                //This method is put here instead of making it inline to sequence the pole and unit. 
                                                if (oPartSetHdr.ParentChildInfo == 70284 && oPartSetHdr.ComponentType == 50002 && DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0)
                                                {
                                                    // Same sequence rule as for a matched row, with the
                                                    // same expectation that the parent has a drawing row
                                                    // with a numeric column 0.
                                                    string ChildList = arrCostingSetHdr.Where(x => x.PartID == oPartSetHdr.ParentId).Select(x => x.ChildList).FirstOrDefault().ToString();
                                                    string[] ChildArray = ChildList.Split(',');
                                                    int index = Array.IndexOf(ChildArray, oPartSetHdr.PartID.ToString());
                                                    DataRow[] childPart = null;
                                                    childPart = DrawingPartListDt.Select("CostingPartId = '" + oPartSetHdr.ParentId + "'");
                                                    int maxValue = Convert.ToInt32(childPart[0].ItemArray[0]);

                                                    itemCost.UISequence = maxValue + (Convert.ToDouble(index) + 1) / 10;
                                                }
                                                else if (oPartSetHdr.ParentChildInfo == 70285 && oPartSetHdr.ComponentType == 50002)
                                                {
                                                    if (CommonBL.IsNumeric(DrawingPart[0].ToString()))
                                                    {
                                                        itemCost.UISequence = Convert.ToInt32(DrawingPart[0]);
                                                    }
                                                    else
                                                    {
                                                        itemCost.UISequence = Convert.ToInt32(DrawingPart[0].ToString().Substring(0, DrawingPart[0].ToString().Length - 1));
                                                    }
                                                }
                                                else
                                                {
                                                    itemCost.UISequence = oPartSetHdr.UISequence;
                                                }
                                                // PurchsMfg also carries the resource 61329 text, so
                                                // the roll-up copies that text to a parent that sums
                                                // this row.
                                                itemCost.PurchsMfg = CommonShared.GetString(61329);
                                                itemCost.MaterialID = oPartSetHdr.MaterialAttributeID;
                                                itemCost.CalculationMethodApplyOn = oPartSetHdr.CalculationMethodApplyOn;
                                                itemCost.PartWeight = 0;
                                                itemCost.PartVolumn = 0;
                                                itemCost.PartDensity = 0;
                                                itemCost.PartRate = 0;
                                                // The flag that the roll-up tests on children for
                                                // the not-found case.
                                                itemCost.isCostRNF = true;
                                                itemCost.IsApplicableForSparePart = oPartSetHdr.IsApplicableForSparePart;
                                                // Uses the master UISequence in the key, not the
                                                // sequence derived above, so the key for a 70284
                                                // child does not carry the fractional sequence.
                                                itemCost.PartIDAndNumber = DrawingPart.ItemArray[0].ToString() == "" ? "0" : DrawingPart.ItemArray[0].ToString() + "_" + oPartSetHdr.PartID.ToString() + "_" + oPartSetHdr.UISequence;
                                                itemCost.ParentChildInfo = oPartSetHdr.ParentChildInfo;
                                                itemCost.CostCalculationMethod = 0;
                                                itemCost.ChildList = "";
                                                itemCost.CalculationMethodApplyOn = "";
                                                itemCost.MultiplyingFactor = 0;
                                                // Placeholder rows always go to the main collection,
                                                // even for spare-part parts.
                                                lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The second pass costs parts that got no row from the drawing list, including
                // parts with no drawing row at all. Its quantity comes from the weight detail or
                // from configured attributes instead of the drawing.
                foreach (CostingPartMaster oPartSetHdr in arrCostingSetHdr)
                {
                    // Component type 50002 is excluded here because its parts are costed only
                    // through drawing rows.
                    if ((from x in lSpecSet.LineItemBL.LineItemCostings where x.PartID == oPartSetHdr.PartID select x).Count() == 0 && (from x in lSpecSet.LineItemBL.LineItemCostingsSpectParts where x.PartID == oPartSetHdr.PartID select x).Count() == 0 && oPartSetHdr.ComponentType != 50002 && oPartSetHdr.ParentChildInfo != 70283)
                    {
                        // Same eligibility rule as in the first pass: a non-primary inter-product
                        // part is not costed.
                        IsCosting = true;
                        if (oPartSetHdr.IsInterProduct && oPartSetHdr.IsPrimary == false)
                            IsCosting = false;
                        if (IsCosting)
                        {
                            // Same rule as the first pass: a part with no weight details gets a
                            // not-found row only when its product has a chosen UI attribute.
                            if (oPartSetHdr.CostweightCnt == 0)
                            {
                                if (((from ss in lSpecSet where ss.ProductId == oPartSetHdr.ProductId && ss.ValueId != 0 && ss.IsUIAttribute select ss.ValueId).Count()) > 0)
                                {
                                    // This row has no drawing row behind it, so its part number is
                                    // left as the default.
                                    LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);
                                    itemCost.PartID = oPartSetHdr.PartID;
                                    itemCost.PartName = oPartSetHdr.PartName;
                                    itemCost.ComponentType = oPartSetHdr.ComponentType;
                                    itemCost.UISequence = oPartSetHdr.UISequence;
                                    itemCost.IsApplicableForSparePart = oPartSetHdr.IsApplicableForSparePart;
                                    // PartNumber has not been set yet, so the key starts with
                                    // whatever PartNumber holds by default.
                                    itemCost.PartIDAndNumber = itemCost.PartNumber + "_" + oPartSetHdr.PartID.ToString() + "_" + oPartSetHdr.UISequence;
                                    itemCost.isCostRNF = true;
                                    lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                                }
                            }
                            else
                            {
                                // Weight details are tried in order; the first full match is
                                // costed, as in the first pass.
                                foreach (CostingWeightDtl WeightDtls in oPartSetHdr.CostingWeightDtls)
                                {
                                    List<int> lst = new List<int>();
                                    int configId = 0;
                                    // The same per-detail reset as in the first pass. Only
                                    // isCostNotFound is read after this loop here.
                                    isConfigMismatch = false;
                                    isCostNotFound = true;
                                    iscos = false;
                                    if (WeightDtls.CostingPartAttributeDtls != null)
                                    {
                                        int i = 0;
                                        foreach (CostingPartAttributeDetails AttributeDtls in WeightDtls.CostingPartAttributeDtls)
                                        {
                                            // Reset for each attribute; only its value after the
                                            // attribute loop matters.
                                            iscos = false;
                                            int productid = 0;
                                            // Component types 50002 and 50003 check the line
                                            // item's component of that type; other parts check the
                                            // attribute's own product. The inter-product branch
                                            // below can still override this.
                                            if (oPartSetHdr.ComponentType == 50002)
                                            {
                                                productid = lSpecSet.LineItemBL.GetComponentIdOfCompType(50002);
                                            }
                                            else if (oPartSetHdr.ComponentType == 50003)
                                            {
                                                productid = lSpecSet.LineItemBL.GetComponentIdOfCompType(50003);
                                            }
                                            else
                                            {
                                                // Unlike the first pass, parts of other component
                                                // types check each attribute against the attribute's
                                                // own product id.
                                                productid = AttributeDtls.ProductID;
                                            }
                                            // The same hierarchy override as in the first pass,
                                            // applied to primary inter-product parts.
                                            if (oPartSetHdr.IsInterProduct && oPartSetHdr.IsPrimary)
                                            {
                                                DataRow[] row = CommonShared.dtProductHierarchy.Select("ProductID=" + AttributeDtls.ProductID);
                                                int productlevel = 0;
                                                if (row.Length == 1)
                                                    productlevel = Convert.ToInt32(row[0]["ProductLevel"]);
                                                // Levels 0 to 2 search the product's children among
                                                // the line item's components; higher levels keep the
                                                // attribute's own product.
                                                if (productlevel <= 2)
                                                {
                                                    DataRow[] drProduct = CommonShared.dtProductHierarchy.Select("ParentProductID=" + AttributeDtls.ProductID);
                                                    if (drProduct != null && drProduct.Length >= 1)
                                                    {
                                                        bool isProductAvailable = false;
                                                        for (int j = 0; j < drProduct.Length; j++)
                                                        {
                                                            isProductAvailable = lSpecSet.LineItemBL.Components.Any(comp => comp.ProductId == Convert.ToInt32(drProduct[j]["ProductID"]));
                                                            if (isProductAvailable)
                                                            {
                                                                productid = Convert.ToInt32(drProduct[j]["ProductID"]);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    productid = AttributeDtls.ProductID;
                                                }
                                            }
                                            // Non-zero only when a spec of that product holds
                                            // exactly the value this configuration row requires.
                                            i = (from ss in lSpecSet where ss.AttribId == AttributeDtls.AttributeID && ss.ValueId == AttributeDtls.AttributeValueID && ss.ProductId == productid select ss.ValueId).FirstOrDefault();
                                            Spec SpecSet = null;
                                            SpecSet = (Spec)((from ss in lSpecSet where ss.AttribId == AttributeDtls.AttributeID && ss.ProductId == productid select ss).FirstOrDefault());
                                            // A matched attribute adds its ConfigId. An unmatched
                                            // one adds 0, which forces a mismatch.
                                            if (i != 0 && SpecSet != null && SpecSet.ValueId != 0)
                                            {
                                                lst.Add(AttributeDtls.ConfigId);
                                            }
                                            else if (i == 0)
                                            {
                                                lst.Add(0);
                                            }
                                        }
                                        // Any 0 entry, or any ConfigId that differs from the first
                                        // entry, is a mismatch, as in the first pass.
                                        for (int l = 0; l < lst.Count(); l++)
                                        {
                                            if ((lst[l] == 0) || (lst[0] != lst[l]))
                                            {
                                                isConfigMismatch = true;
                                                isCostNotFound = false;
                                            }
                                        }
                                        if (!isConfigMismatch)
                                        {
                                            // All entries are equal here, so this is the common
                                            // ConfigId.
                                            configId = lst.GroupBy(s => s).OrderByDescending(s => s.Count()).First().Key;
                                            iscos = true;
                                            isCostNotFound = false;
                                        }
                                    }

                                    // Only the first matching detail produces a row; the breaks
                                    // below end the loop.
                                    if (iscos)
                                    {
                                        LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);
                                        itemCost.PartID = oPartSetHdr.PartID;
                                        // Starts from the master name; part 70255 can replace it
                                        // below.
                                        itemCost.PartName = oPartSetHdr.PartName;
                                        // Parts costed in this pass have no drawing row, so the
                                        // part number is blank and the adjustment factor is fixed
                                        // at 1.
                                        itemCost.PartNumber = "";
                                        itemCost.AdjustmentFactor = 1;
                                        // Part 70255 takes the name from resource 70256 when
                                        // attribute 506 holds value 1. This assumes attribute 506
                                        // is present in the spec set.
                                        if (oPartSetHdr.PartID == 70255)
                                        {
                                            // Compares the ValueId's text with "1", so only the
                                            // exact value 1 switches the name.
                                            if ("1" == lSpecSet[(CommonShared.Attributes)506].ValueId.ToString())
                                            {
                                                itemCost.PartName = CommonShared.GetString(70256);
                                            }
                                        }
                                        int MaterialId = 0;
                                        double Density = 0;
                                        double gPurchasingCorrectionFactor;
                                        // The same two products use a fixed factor of 1 here as in
                                        // the first pass.
                                        if (oPartSetHdr.ProductId == 62059 || oPartSetHdr.ProductId == 72312)
                                        {
                                            gPurchasingCorrectionFactor = 1;
                                            itemCost.PurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                                        }
                                        else
                                        {
                                            gPurchasingCorrectionFactor = Convert.ToDouble(lSpecSet.LineItemBL.ProjectBL.PurchasingCorrectionFactor);
                                            itemCost.PurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                                        }
                                        var materialIndex = oPartSetHdr.MaterialAttributeID;

                                        // MaterialId stays 0 when the material attribute is
                                        // absent, and 0 finds no density, cost or factor rows.
                                        if (lSpecSet[(CommonShared.Attributes)materialIndex] != null)
                                        {
                                            MaterialId = lSpecSet[(CommonShared.Attributes)materialIndex].ValueId;
                                        }

                                        // The same text comparison as in the first pass; it only
                                        // sets IsCostCF.
                                        if (WeightDtls.Rate.ToString() == "-99999.99")
                                        {
                                            itemCost.IsCostCF = true;
                                        }
                                        // Weight is volume × density rounded to 2 places, as in
                                        // the first pass. Only the quantity source differs.
                                        if (WeightDtls.Purchase_Mfg == 61273)
                                        {
                                            Density = Convert.ToDouble((from x in lSpecSet.LineItemBL.arrMaterialMaster where x.MaterialId == MaterialId select x.Density).FirstOrDefault());
                                            itemCost.PartVolumn = Convert.ToDouble(WeightDtls.Volume);
                                            itemCost.PartDensity = Density;
                                            itemCost.PartWeight = Math.Round((ReturnValue(WeightDtls.Volume.ToString()) * Density), 2);
                                            // For component type 61049, the quantity is read from
                                            // a per-product quantity attribute. Product 61351 and
                                            // any unlisted product leave QtyAttribute at 0, so
                                            // they normally fall back to a quantity of "1".
                                            if (oPartSetHdr.ComponentType == 61049)
                                            {
                                                int QtyAttribute = 0;
                                                // WeightDtls.ProductID selects the quantity
                                                // attribute. An id that is not listed leaves
                                                // QtyAttribute at 0.
                                                switch (WeightDtls.ProductID)
                                                {
                                                    case 61050:// Visibility of Poles = True
                                                        QtyAttribute = 72862;
                                                        break;
                                                    case 61114:
                                                        QtyAttribute = 72866;
                                                        break;
                                                    case 61350:
                                                        QtyAttribute = 72865;
                                                        break;
                                                    case 61352:
                                                        QtyAttribute = 72867;
                                                        break;
                                                    case 9023:// Visibility of Number of Runback Contact
                                                        QtyAttribute = 72859;
                                                        break;
                                                    case 61351:// Visibility of AUX Rating
                                                        break;
                                                    case 71730:// Visibility of Rear Connection
                                                        QtyAttribute = 72860;
                                                        break;
                                                    case 71777:// Visibility of Rear Connection
                                                        QtyAttribute = 72863;
                                                        break;
                                                    case 71956:
                                                        QtyAttribute = 72861;
                                                        break;
                                                    case 71751:// Visibility of XT3 Nr. Of Magnets
                                                        QtyAttribute = 72864;
                                                        break;
                                                }
                                                // The attribute is looked up on the weight detail's
                                                // product. With QtyAttribute 0 only a spec whose
                                                // AttribId is 0 could match.
                                                var pModuleQty = (from ss in lSpecSet where ss.AttribId == QtyAttribute && ss.ProductId == WeightDtls.ProductID select ss).FirstOrDefault();
                                                // A quantity attribute that is missing or unset
                                                // counts as 1; otherwise its display text is used as
                                                // the quantity.
                                                if (pModuleQty != null && pModuleQty.ValueId != 0)
                                                {
                                                    // ValueStr is the display text of the chosen value.
                                                    // It is read later through ReturnValue, so text that
                                                    // is not numeric counts as 0.
                                                    itemCost.Quantity = pModuleQty.ValueStr;
                                                }
                                                else
                                                {
                                                    itemCost.Quantity = "1";
                                                }
                                            }
                                            else
                                            {
                                                // Parts of other component types take the quantity
                                                // stored on the weight detail.
                                                itemCost.Quantity = WeightDtls.Quantity.ToString();
                                            }
                                            // The material cost depends on weight only. The
                                            // quantity chosen above does not change it.
                                            if (oPartSetHdr.IsMaterialCostApplicable)
                                                itemCost.PCost = GetMaterialCost(MaterialId, itemCost.PartWeight, lSpecSet, gPurchasingCorrectionFactor);
                                        }
                                        else if (WeightDtls.Purchase_Mfg == 64257)
                                        {
                                            itemCost.PartVolumn = 0;
                                            itemCost.PartDensity = 0;
                                            itemCost.PartWeight = 0;
                                            // The same quantity lookup as in the 61273 branch,
                                            // repeated for rate-based costing.
                                            if (oPartSetHdr.ComponentType == 61049)
                                            {
                                                int QtyAttribute = 0;
                                                switch (WeightDtls.ProductID)
                                                {
                                                    case 61050:// Visibility of Poles = True
                                                        QtyAttribute = 72862;
                                                        break;
                                                    case 61114:
                                                        QtyAttribute = 72866;
                                                        break;
                                                    case 61350:
                                                        QtyAttribute = 72865;
                                                        break;
                                                    case 61352:
                                                        QtyAttribute = 72867;
                                                        break;
                                                    case 9023:// Visibility of Number of Runback Contact
                                                        QtyAttribute = 72859;
                                                        break;
                                                    case 61351:// Visibility of AUX Rating
                                                        break;
                                                    case 71730:// Visibility of Rear Connection
                                                        QtyAttribute = 72860;
                                                        break;
                                                    case 71777:// Visibility of Rear Connection
                                                        QtyAttribute = 72863;
                                                        break;
                                                    case 71956:
                                                        QtyAttribute = 72861;
                                                        break;
                                                    case 71751:// Visibility of XT3 Nr. Of Magnets
                                                        QtyAttribute = 72864;
                                                        break;
                                                }
                                                var pModuleQty = (from ss in lSpecSet where ss.AttribId == QtyAttribute && ss.ProductId == WeightDtls.ProductID select ss).FirstOrDefault();
                                                if (pModuleQty != null && pModuleQty.ValueId != 0)
                                                {
                                                    itemCost.Quantity = pModuleQty.ValueStr;
                                                }
                                                else
                                                {
                                                    itemCost.Quantity = "1";
                                                }
                                            }
                                            else
                                            {
                                                itemCost.Quantity = WeightDtls.Quantity.ToString();
                                            }
                                            // When the quantity is zero or non-numeric, the
                                            // purchase cost is charged once: rate × correction
                                            // factor.
                                            if (ReturnValue(itemCost.Quantity.ToString()) > 0)
                                            {
                                                // For example, a rate of 12.5 with quantity "4" and
                                                // factor 1 gives "50.00". Unlike the first pass, no
                                                // drawing multiplier follows in this pass.
                                                itemCost.PCost = (ReturnValue(WeightDtls.Rate.ToString()) * ReturnValue(itemCost.Quantity.ToString()) * gPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            }
                                            else
                                            {
                                                itemCost.PCost = (ReturnValue(WeightDtls.Rate.ToString()) * gPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            }
                                            // Rate is stored only for this method; 61273 rows
                                            // carry the rate only as PartRate.
                                            itemCost.Rate = WeightDtls.Rate.ToString();
                                        }
                                        // Same MCF rule as the first pass: MCF parts get the
                                        // factor divided by 1.25, other parts get it only for
                                        // 61273.
                                        if (!IsMCF(oPartSetHdr.PartID))
                                        {
                                            if (WeightDtls.Purchase_Mfg == 61273)
                                            {
                                                itemCost.MachineFactor = GetMaterialFactor(MaterialId, Convert.ToDecimal(itemCost.PartWeight), lSpecSet);
                                            }
                                        }
                                        else
                                        {
                                            itemCost.MachineFactor = (ReturnValue(GetMaterialFactor(MaterialId, Convert.ToDecimal(itemCost.PartWeight), lSpecSet)) / 1.25).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                        }

                                        // An unset or non-numeric factor reads as 0, which makes
                                        // every machine cost below 0.
                                        double Value = ReturnValue(itemCost.MachineFactor);
                                        double TotalMachineValue = 0;

                                        foreach (var item in WeightDtls.CostingMachineDetails)
                                        {
                                            double mUnitCost = 1;
                                            // A machine that is not in the machinery master gives
                                            // unit cost 0.
                                            mUnitCost = (from ss in lSpecSet.LineItemBL.arrMachineryMaster where ss.MachineId == item.MachineID select ss.UnitCost).FirstOrDefault();
                                            TotalMachineValue = TotalMachineValue + (item.MachineHrs * mUnitCost * Value);
                                        }

                                        // Totals of 0.01 or less are shown as "-".
                                        if (TotalMachineValue > Convert.ToDouble(0.01.ToString(CultureInfo.CurrentCulture)))
                                        {
                                            itemCost.MachineCost = TotalMachineValue.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                        }
                                        else
                                        {
                                            itemCost.MachineCost = "-";
                                        }

                                        // Built in the same "CODE:hours" form joined by "*" as in
                                        // the first pass.
                                        string MachineList = string.Empty;
                                        foreach (CostingMachineDetails item in WeightDtls.CostingMachineDetails)
                                        {
                                            double MachineHrs = ReturnValue(item.MachineHrs.ToString());
                                            string MachineCode = CommonShared.GetString(item.MachineID).ToUpper();
                                            if (MachineList != string.Empty)
                                            {
                                                MachineList = MachineList + "*" + MachineCode + ":" + MachineHrs;
                                            }
                                            else
                                            {
                                                MachineList = MachineCode + ":" + MachineHrs;
                                            }
                                        }
                                        itemCost.MachineList = MachineList;

                                        double totalMachineHours = 0;

                                        foreach (CostingMachineDetails item in WeightDtls.CostingMachineDetails)
                                        {
                                            totalMachineHours = totalMachineHours + (item.MachineHrs);
                                        }

                                        // Totals of 0.01 hours or less are shown as "-".
                                        if (totalMachineHours > Convert.ToDouble(0.01))
                                        {
                                            itemCost.MachineHours = totalMachineHours.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                        }
                                        else
                                        {
                                            itemCost.MachineHours = "-";
                                        }

                                        double tempPCost = ReturnValue(itemCost.PCost);
                                        double tempMachineCost = ReturnValue(itemCost.MachineCost);
                                        double tempTotal = tempPCost + tempMachineCost;
                                        // A zero or negative sum is stored as "0.00", and the
                                        // quote value starts equal to the total.
                                        if (tempTotal > 0)
                                        {
                                            itemCost.TotalCost = (tempPCost + tempMachineCost).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.QuoteValue = itemCost.TotalCost;
                                        }
                                        else
                                        {
                                            itemCost.TotalCost = "0.00".ToString(CultureInfo.CurrentCulture);
                                            itemCost.QuoteValue = "0.00".ToString(CultureInfo.CurrentCulture);
                                        }
                                        //Method below is getting the index of the Child part of C_System by doing a check on which part is there in the Configuration.
                                        //This method is put here instead of making it inline to sequence the pole and unit. 
                                        if (oPartSetHdr.ParentChildInfo == 70284 && oPartSetHdr.ComponentType == 50002 && DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0)
                                        {
                                            // The parent is looked up in arrCostingSetHdr for its
                                            // ChildList, so the parent must be in the same master
                                            // set.
                                            string ChildList = arrCostingSetHdr.Where(x => x.PartID == oPartSetHdr.ParentId).Select(x => x.ChildList).FirstOrDefault().ToString();
                                            string[] ChildArray = ChildList.Split(',');
                                            int index = Array.IndexOf(ChildArray, oPartSetHdr.PartID.ToString());
                                            DataRow[] childPart = null;
                                            childPart = DrawingPartListDt.Select("CostingPartId = '" + oPartSetHdr.ParentId + "'");
                                            int maxValue = 0;
                                            // Unlike the first pass, a missing parent drawing row
                                            // falls back to the master UISequence instead of
                                            // reading an empty result.
                                            if(childPart!= null && childPart.Count() > 0)
                                            {
                                                maxValue = Convert.ToInt32(childPart[0].ItemArray[0]);
                                                itemCost.UISequence = maxValue + (Convert.ToDouble(index) + 1) / 10;
                                            }
                                            else
                                            {
                                                itemCost.UISequence = oPartSetHdr.UISequence;
                                            }
                                        }
                                        else
                                        {
                                            itemCost.UISequence = oPartSetHdr.UISequence;
                                        }
                                        itemCost.ConfigID = configId;
                                        itemCost.PurchsMfg = CommonShared.GetString(WeightDtls.Purchase_Mfg);
                                        itemCost.MaterialID = oPartSetHdr.MaterialAttributeID;
                                        itemCost.PartRate = Convert.ToDouble(WeightDtls.Rate);
                                        itemCost.ParentChildInfo = oPartSetHdr.ParentChildInfo;
                                        itemCost.CostCalculationMethod = (oPartSetHdr.CostCalculationMethod);
                                        itemCost.ParentId = oPartSetHdr.ParentId;
                                        itemCost.ChildList = oPartSetHdr.ChildList;
                                        itemCost.CalculationMethodApplyOn = oPartSetHdr.CalculationMethodApplyOn;
                                        itemCost.MultiplyingFactor = oPartSetHdr.MultiplyingFactor;
                                        itemCost.IsApplicableForSparePart = oPartSetHdr.IsApplicableForSparePart;
                                        // PartNumber was set to "" above, so the key starts with
                                        // "_", e.g. "_1020_3".
                                        itemCost.PartIDAndNumber = itemCost.PartNumber + "_" + oPartSetHdr.PartID.ToString() + "_" + oPartSetHdr.UISequence;
                                        itemCost.ComponentType = oPartSetHdr.ComponentType;
                                        itemCost.ProductID = oPartSetHdr.ProductId;
                                        // Spare-part rows go to the spare-part collection. Either
                                        // way the break ends the detail loop.
                                        if (oPartSetHdr.IsApplicableForSparePart)
                                        {
                                            lSpecSet.LineItemBL.LineItemCostingsSpectParts.AddCosting(itemCost);
                                            break;
                                        }
                                        else
                                        {
                                            lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                                            break;
                                        }
                                    }
                                }
                                // True only when the last weight detail examined had no attribute
                                // list. If the part has no weight details at all, the value is
                                // whatever the previous part left.
                                if (isCostNotFound)
                                {
                                    // A not-found row carrying only master data, for a part whose
                                    // last examined detail had no attribute list.
                                    LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);
                                    itemCost.PartID = oPartSetHdr.PartID;
                                    itemCost.PartName = oPartSetHdr.PartName;
                                    itemCost.ComponentType = oPartSetHdr.ComponentType;
                                    itemCost.ProductID = oPartSetHdr.ProductId;
                                    itemCost.isCostRNF = true;
                                    // Every cost field carries the resource 61329 text, which
                                    // ReturnValue reads as 0.
                                    itemCost.PCost = CommonShared.GetString(61329);
                                    itemCost.MachineCost = CommonShared.GetString(61329);
                                    itemCost.TotalCost = CommonShared.GetString(61329);
                                    itemCost.MachineFactor = CommonShared.GetString(61329);
                                    itemCost.MachineHours = CommonShared.GetString(61329);
                                    itemCost.ConfigID = 0;
                                    itemCost.UISequence = oPartSetHdr.UISequence;
                                    itemCost.PurchsMfg = CommonShared.GetString(61329);
                                    itemCost.MaterialID = oPartSetHdr.MaterialAttributeID;
                                    itemCost.PartWeight = 0;
                                    itemCost.PartVolumn = 0;
                                    itemCost.PartDensity = 0;
                                    itemCost.PartRate = 0;
                                    // Unlike the first-pass placeholder, this row has no parent
                                    // link, so the roll-up never counts it as a child.
                                    itemCost.ParentChildInfo = 0;
                                    itemCost.CostCalculationMethod = 0;
                                    itemCost.ParentId = 0;
                                    itemCost.ChildList = "";
                                    itemCost.CalculationMethodApplyOn = "";
                                    itemCost.MultiplyingFactor = 0;
                                    itemCost.PartIDAndNumber = itemCost.PartNumber + "_" + oPartSetHdr.PartID.ToString() + "_" + oPartSetHdr.UISequence;
                                    // Placeholder rows go to the main collection even for
                                    // spare-part parts.
                                    lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                                }
                            }
                        }
                    }
                }


                #region Sum of Parent

                // Roll-up: each 70283 parent is built from the rows already created for its
                // children. This has to run after both passes so that the children exist.
                foreach (CostingPartMaster oPartSetHdr in arrCostingSetHdr)
                {
					// Reset for each master. It becomes true when any id in the ChildList has a
					// row in the main collection.
					bool FIsChild = false;
                    if (oPartSetHdr.ParentChildInfo == 70283)
                    {
                        // ChildList must be comma-separated integers; an empty or non-numeric
                        // entry makes Convert.ToInt32 throw.
                        List<string> lstString = oPartSetHdr.ChildList.Split(',').ToList();
                        // The break leaves only the inner loop. The outer loop keeps checking the
                        // remaining ids, but FIsChild never goes back to false.
                        for (int i = 0; i < lstString.Count; i++)
                        {

                            // Only the main collection is searched. Children costed into the
                            // spare-part collection neither make the parent eligible nor take part
                            // in its sums.
                            foreach (LineItemCosting item in lSpecSet.LineItemBL.LineItemCostings)
                            {
                                if (Convert.ToInt32(lstString[i]) == item.PartID)
                                {
                                    FIsChild = true;
                                    break;
                                }

                            }
                        }

                        // A parent row is created only if at least one listed child has a costing
                        // row. Otherwise the parent gets no row.
                        if (FIsChild)
                        {
                            DataRow[] childPart = null;
                            // childPart is looked up only for component type 50002 with a drawing
                            // table. It supplies the parent's part number below.
                            if (DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0 && oPartSetHdr.ComponentType == 50002)
                            {
                                childPart = DrawingPartListDt.Select("CostingPartId = '" + oPartSetHdr.PartID + "'");
                            }
                            // The parent row starts empty. Its cost fields are filled only from
                            // children in the loop below.
                            LineItemCosting itemCost = new LineItemCosting(lSpecSet.LineItemBL.BaseDL.relations["LineItemCosting"].AddNew(), lSpecSet.LineItemBL);


                            // set initial values 
                            int totalPCost = 0;
                            int totalmch = 0;

                            itemCost.PartID = oPartSetHdr.PartID;
                            itemCost.PartName = oPartSetHdr.PartName;
                            itemCost.ComponentType = oPartSetHdr.ComponentType;
                            itemCost.ProductID = oPartSetHdr.ProductId;

                            // A 50002 parent with its own drawing row is placed at that row's
                            // number; otherwise at the master sequence.
                            if (oPartSetHdr.ComponentType == 50002 && DrawingPartListDt != null && DrawingPartListDt.Rows.Count > 0)
                            {
                                DataRow[] parentPart = DrawingPartListDt.Select("CostingPartId = '" + oPartSetHdr.PartID + "'");
                                if (parentPart != null && parentPart.Count() > 0)
                                {
                                    // Convert.ToInt32 expects column 0 of the drawing row to hold
                                    // a whole number.
                                    itemCost.UISequence = Convert.ToInt32(parentPart[0].ItemArray[0]);
                                }
                                else
                                {
                                    itemCost.UISequence = oPartSetHdr.UISequence;
                                }
                            }
                            else
                            {
                                itemCost.UISequence = oPartSetHdr.UISequence;
                            }

                            itemCost.ConfigID = 0;
                            itemCost.MaterialID = oPartSetHdr.MaterialAttributeID;
                            // The part number is the drawing number only for a 50002 parent found
                            // in the drawing table.
                            if (childPart != null && childPart.Count() > 0)
                            {
                                itemCost.PartNumber = childPart[0].ItemArray[0].ToString();
                            }
                            else
                            {
                                itemCost.PartNumber = "";
                            }
                            itemCost.ParentChildInfo = oPartSetHdr.ParentChildInfo;
                            itemCost.CostCalculationMethod = (oPartSetHdr.CostCalculationMethod);
                            itemCost.ParentId = oPartSetHdr.ParentId;
                            itemCost.ChildList = oPartSetHdr.ChildList;
                            itemCost.CalculationMethodApplyOn = oPartSetHdr.CalculationMethodApplyOn;
                            itemCost.MultiplyingFactor = oPartSetHdr.MultiplyingFactor;
                            // The project factor is applied to the parent only in the flagged
                            // summing branch. Other branches copy the child's factor.
                            double gPurchasingCorrectionFactor = Convert.ToDouble(lSpecSet.LineItemBL.ProjectBL.PurchasingCorrectionFactor); ; 
                            itemCost.IsApplicableForSparePart = oPartSetHdr.IsApplicableForSparePart;
                            // The key uses the master UISequence, not the drawing-based sequence,
                            // e.g. "12_2000_3".
                            itemCost.PartIDAndNumber = itemCost.PartNumber + "_" + oPartSetHdr.PartID + "_" + oPartSetHdr.UISequence;                            

                            // IsFlang returns one flag per child attribute value. If every flag is
                            // equal, all are set to true, so every child is summed. With a single
                            // flag the loop does not run, and that flag is kept as it is.
                            List<bool> isFlang = IsFlang(lSpecSet, itemCost.PartID);
                            bool IsAllFlang = false;
                            // For example, {true, false} stays as it is, while {false, false}
                            // becomes {true, true}. An empty list skips this and later falls to
                            // the branch that has no flags.
                            for (int i = 1; i < isFlang.Count; i++)
                            {
                                if (isFlang[0] == isFlang[i])
                                {
                                    IsAllFlang = true;
                                }
                                else
                                {
                                    IsAllFlang = false;
                                    break;
                                }
                            }
                            if (IsAllFlang)
                            {
                                // Replaced by the same number of true values, so indexing by child
                                // position stays within range.
                                int totalcount = isFlang.Count;
                                isFlang.Clear();
                                for (int i = 0; i < totalcount; i++)
                                {
                                    isFlang.Add(true);
                                }
                            }
                            // iterator is the position of the current child among this parent's
                            // rows. It indexes isFlang, so the flag order is assumed to follow the
                            // order of the costing rows.
                            int iterator = 0;
                            
                            // Rows added by earlier roll-ups in this loop are in the same
                            // collection. A parent row whose ParentId names this part is therefore
                            // summed like any child, so the order of arrCostingSetHdr matters for
                            // nested parents.
                            foreach (LineItemCosting item in lSpecSet.LineItemBL.LineItemCostings)
                            {
                                if (item.ParentId == oPartSetHdr.PartID)
                                {
                                    // When the parent's PCost equals the text of resource 50038,
                                    // the child's figures are copied whole instead of summed.
                                    if (itemCost.PCost == Shared.CommonShared.GetString(50038))
                                    {
                                        itemCost.IsCostCF = true;
                                        itemCost.PCost = item.PCost;
                                        itemCost.MachineCost = item.MachineCost;
                                        itemCost.TotalCost = item.TotalCost;
                                        itemCost.QuoteValue = item.QuoteValue;
                                        itemCost.MachineFactor = item.MachineFactor;
                                        itemCost.MachineHours = item.MachineHours;
                                        itemCost.PartVolumn = item.PartVolumn;
                                        itemCost.PartDensity = item.PartDensity;
                                        itemCost.PartWeight = item.PartWeight;
                                        itemCost.PartRate = item.PartRate;
                                        itemCost.MachineList = item.MachineList;

                                    }
                                    else if (isFlang.Count > 0)
                                    {
                                        // Method 2198 keeps all figures of the child with the
                                        // highest purchase cost. Ties keep the earlier child.
                                        if (itemCost.CostCalculationMethod == 2198)//Most Expensive
                                        {

                                            // A child whose parsed cost is greater than the value
                                            // held so far replaces all figures. For example,
                                            // children at 40, 75 and 75 keep the second child.
                                            if (ReturnValue(item.PCost) > ReturnValue(itemCost.PCost))
                                            {
                                                itemCost.MachineFactor = item.MachineFactor;
                                                itemCost.MachineHours = item.MachineHours;
                                                itemCost.MachineList = item.MachineList;
                                                itemCost.MachineCost = item.MachineCost;
                                                itemCost.PartVolumn = item.PartVolumn;
                                                itemCost.PartDensity = item.PartDensity;
                                                itemCost.PartWeight = item.PartWeight;
                                                itemCost.PartRate = item.PartRate;
                                                itemCost.PurchasingCorrectionFactor = item.PurchasingCorrectionFactor;
												itemCost.PurchsMfg = item.PurchsMfg;
                                                itemCost.MaterialID = item.MaterialID;
                                                itemCost.PCost = item.PCost;
                                                itemCost.TotalCost = item.TotalCost;
                                                itemCost.QuoteValue = item.QuoteValue;
                                            }

                                        }
                                        else if (item.isCostRNF == true)
                                        {
                                            itemCost.ComponentType = oPartSetHdr.ComponentType;
                                            itemCost.PCost = CommonShared.GetString(61329);
                                            itemCost.MachineCost = CommonShared.GetString(61329);
                                            itemCost.TotalCost = CommonShared.GetString(61329);
                                            itemCost.MachineFactor = CommonShared.GetString(61329);
                                            itemCost.MachineHours = CommonShared.GetString(61329);
                                            // The placeholder parent loses its product id and
                                            // material, like the first-pass placeholders.
                                            itemCost.ProductID = 0;
                                            itemCost.UISequence = oPartSetHdr.UISequence;
                                            itemCost.PurchsMfg = CommonShared.GetString(61329);
                                            itemCost.MaterialID = 0;
                                            itemCost.PartWeight = 0;
                                            itemCost.PartVolumn = 0;
                                            itemCost.PartDensity = 0;
                                            itemCost.PartRate = 0;
                                            itemCost.isCostRNF = true;
                                            itemCost.IsCostCF = false;
                                        }
                                        else
                                        {
                                            // Only flagged children add purchase cost, weight and
                                            // quantity. Machine cost, totals and the machine list
                                            // are added for every child.
                                            if (iterator < isFlang.Count && isFlang[iterator])
                                            {   //Summation of all Attributes of all Parts under a Technical Part.
                                                // Counts only children whose purchase cost enters
                                                // the sum, so the 70286 average divides by these.
                                                totalPCost++;
                                                // Summed without a fixed format, e.g. "49.50" and
                                                // "10" give "59.5". The 70286 step or later sums
                                                // reformat it.
                                                itemCost.PCost = (ReturnValue(itemCost.PCost) + ReturnValue(item.PCost)).ToString();
                                                itemCost.PartVolumn = itemCost.PartVolumn + item.PartVolumn;
                                                itemCost.PartDensity = itemCost.PartDensity + item.PartDensity;
                                                itemCost.PartWeight = itemCost.PartWeight + item.PartWeight;
                                                itemCost.PartRate = itemCost.PartRate + item.PartRate;
                                                // The first flagged child's quantity is copied as
                                                // text; later ones are added, e.g. "2" then "3"
                                                // gives "5".
                                                if (itemCost.Quantity.Trim() != string.Empty)
                                                {
                                                    // Quantities are summed as integers, so a decimal
                                                    // quantity such as "2.5" makes Convert.ToInt32
                                                    // throw.
                                                    itemCost.Quantity = (Convert.ToInt32(itemCost.Quantity) + Convert.ToInt32(item.Quantity)).ToString();
                                                }
                                                else
                                                {
                                                    itemCost.Quantity = item.Quantity;
                                                }
                                            }
                                            // Purchase type and material end as those of the last
                                            // child visited.
                                            itemCost.PurchsMfg = item.PurchsMfg;
                                            itemCost.MaterialID = item.MaterialID;
                                            itemCost.PurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                                            // Machine costs of every child are summed, and "-"
                                            // counts as 0. For example, "12.50" and "-" give
                                            // "12.5".
                                            itemCost.MachineCost = (ReturnValue(itemCost.MachineCost) + ReturnValue(item.MachineCost)).ToString();
                                            // Totals and quote values are summed over all
                                            // children, including those whose purchase cost was
                                            // not flagged.
                                            itemCost.TotalCost = (ReturnValue(itemCost.TotalCost) + ReturnValue(item.TotalCost)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.QuoteValue = (ReturnValue(itemCost.QuoteValue) + ReturnValue(item.QuoteValue)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            // Machine factors and hours are summed; the 70286 step
                                            // later divides them by totalmch.
                                            itemCost.MachineFactor = (ReturnValue(itemCost.MachineFactor) + ReturnValue(item.MachineFactor)).ToString();
                                            itemCost.MachineHours = (ReturnValue(itemCost.MachineHours) + ReturnValue(item.MachineHours)).ToString();
                                            // Each child's list becomes one "+" group, e.g. "A:2"
                                            // and "B:1*C:3" give "A:2+B:1*C:3". A child with an
                                            // empty list adds no group.
                                            if (itemCost.MachineList != string.Empty)
                                            {
                                                if (item.MachineList != "")
                                                {
                                                    itemCost.MachineList = itemCost.MachineList + "+" + item.MachineList;
                                                }
                                            }
                                            else
                                            {
                                                itemCost.MachineList = item.MachineList;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without flags, method 2198 again keeps the most
                                        // expensive child, and every other method sums all
                                        // children.
                                        if (itemCost.CostCalculationMethod == 2198)//Most Expensive
                                        {
                                            // Like the flagged version, but it also takes the
                                            // quantity of the most expensive child.
                                            if (ReturnValue(item.PCost) > ReturnValue(itemCost.PCost))
                                            {
                                                itemCost.MachineFactor = item.MachineFactor;
                                                itemCost.MachineHours = item.MachineHours;
                                                itemCost.MachineList = item.MachineList;
                                                itemCost.MachineCost = item.MachineCost;
                                                itemCost.PartVolumn = item.PartVolumn;
                                                itemCost.PartDensity = item.PartDensity;
                                                itemCost.PartWeight = item.PartWeight;
                                                itemCost.PartRate = item.PartRate;
                                                itemCost.PurchasingCorrectionFactor = item.PurchasingCorrectionFactor;
                                                itemCost.PurchsMfg = item.PurchsMfg;
                                                itemCost.MaterialID = item.MaterialID;
                                                itemCost.PCost = item.PCost;
                                                itemCost.Quantity = item.Quantity;
                                                itemCost.TotalCost = item.TotalCost;
                                                itemCost.QuoteValue = item.QuoteValue;
                                            }

                                        }
                                        else
                                        {
                                            // Every child counts toward the purchase-cost average
                                            // in this branch.
                                            totalPCost++;
                                            itemCost.PurchsMfg = item.PurchsMfg;
                                            itemCost.MaterialID = item.MaterialID;
                                            // The factor comes from each child, so it ends as the
                                            // last child's.
                                            itemCost.PurchasingCorrectionFactor = item.PurchasingCorrectionFactor;
                                            // Every sum is reformatted to two decimals at each
                                            // step, so rounding happens per child.
                                            itemCost.PCost = (ReturnValue(itemCost.PCost) + ReturnValue(item.PCost)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.MachineCost = (ReturnValue(itemCost.MachineCost) + ReturnValue(item.MachineCost)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.TotalCost = (ReturnValue(itemCost.TotalCost) + ReturnValue(item.TotalCost)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.QuoteValue = (ReturnValue(itemCost.QuoteValue) + ReturnValue(item.QuoteValue)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.MachineFactor = (ReturnValue(itemCost.MachineFactor) + ReturnValue(item.MachineFactor)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.MachineHours = (ReturnValue(itemCost.MachineHours) + ReturnValue(item.MachineHours)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                            itemCost.PartVolumn = itemCost.PartVolumn + item.PartVolumn;
                                            itemCost.PartDensity = itemCost.PartDensity + item.PartDensity;
                                            itemCost.PartWeight = itemCost.PartWeight + item.PartWeight;
                                            itemCost.PartRate = itemCost.PartRate + item.PartRate;
                                            // The quantity is replaced by each child in turn, so
                                            // the last child's quantity remains.
                                            itemCost.Quantity = item.Quantity;
                                            if (itemCost.MachineList != string.Empty)
                                            {
                                                if (item.MachineList != "")
                                                {
                                                    itemCost.MachineList = itemCost.MachineList + "+" + item.MachineList;
                                                }
                                            }
                                            else
                                            {
                                                itemCost.MachineList = item.MachineList;
                                            }

                                        }
                                    }
                                    // Both counters advance for every child row, whichever branch
                                    // handled it, so iterator stays aligned with the child order.
                                    totalmch++;
                                    iterator++;
                                }
                            }


                            // Method 70286 averages the summed figures. Costs and weights are
                            // divided by the number of summed children, and machine figures by all
                            // children. For example, PCost 300 over 3 children gives "100.00".
                            // Placeholder rows and part 70249 are not averaged.
                            if ((itemCost.CostCalculationMethod == 70286) && (itemCost.PCost != CommonShared.GetString(50038) && itemCost.PCost != Shared.CommonShared.GetString(61329) && itemCost.PartID != 70249))
                            {
                                // The quantity is averaged over the summed children, e.g. "6" over
                                // 2 gives "3.00".
                                itemCost.Quantity = DivideByChild(itemCost.Quantity, totalPCost);

                                itemCost.PCost = DivideByChild(itemCost.PCost, totalPCost);
                                // Machine figures are divided by all children visited, not only
                                // the summed ones.
                                itemCost.MachineCost = DivideByChild(itemCost.MachineCost, totalmch);
                                itemCost.MachineFactor = DivideByChild(itemCost.MachineFactor, totalmch);
                                itemCost.MachineHours = DivideByChild(itemCost.MachineHours, totalmch);
                                // The numeric fields go through text and back, so each is rounded
                                // to two decimals by DivideByChild.
                                itemCost.PartVolumn = ReturnValue(DivideByChild(itemCost.PartVolumn.ToString(), totalPCost));
                                itemCost.PartDensity = ReturnValue(DivideByChild(itemCost.PartDensity.ToString(), totalPCost));
                                itemCost.PartWeight = ReturnValue(DivideByChild(itemCost.PartWeight.ToString(), totalPCost));
                                itemCost.PartRate = ReturnValue(DivideByChild(itemCost.PartRate.ToString(), totalPCost));
                                // The machine list is merged into per-machine average hours before
                                // the total is recomputed from the averaged costs.
                                itemCost.MachineList = UpdatedMachineList(itemCost.MachineList);
                                itemCost.TotalCost = (ReturnValue(itemCost.PCost) + ReturnValue(itemCost.MachineCost)).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                                itemCost.QuoteValue = itemCost.TotalCost;
                            }
                            // The parent row always goes to the main collection, even when its
                            // master is a spare-part part.
                            lSpecSet.LineItemBL.LineItemCostings.AddCosting(itemCost);
                        }
                    }
                }
               #endregion
                
            }
            catch (Exception ex)
            {
                // Passes the exception on to the caller.
                throw ex;
              
            }
        }

        /// <summary>
        /// Returns the material cost from the first material-master row that applies. A weight-slab
        /// row applies only when LowerBound ≤ weight ≤ UpperBound, both ends inclusive. A row
        /// without slabs always applies. Cost is rate × weight × factor, or, when the cost is per
        /// unit, rate × factor. For example, 3.2 × 19.63 × 1.1 gives "69.10".
        /// </summary>
        private static string GetMaterialCost(int MaterialId, double weight, SpecSet lSpecSet, double gPurchasingCorrectionFactor)
        {
            // Stays empty when the material has no master rows.
            string MtlCost = string.Empty;
            try
            {
                double tempMatrialCost = 0;
                double gsPurchasingCorrectionFactor = gPurchasingCorrectionFactor;
                // Keeps the master order, which decides which of several applicable rows is used.
                List<MaterialMaster> lstMaterialMaster = lSpecSet.LineItemBL.arrMaterialMaster.Where(x => x.MaterialId == MaterialId).ToList();
                foreach (MaterialMaster item in lstMaterialMaster)
                {                    
                    // Both bounds are inclusive, so a weight exactly on a shared boundary takes
                    // the earlier row.
                    if (item.isWeightSlabApplicable && item.LowerBound <= weight && item.UpperBound >= weight)
                    {
                        tempMatrialCost = ReturnValue(item.MaterialCost.ToString());
                        if (item.isCostPerUnit == false)
                        {
                            // Per-weight cost, e.g. rate 3.2 × weight 19.63 × factor 1.1 gives
                            // "69.10".
                            MtlCost = (tempMatrialCost * weight * gsPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                            break;
                        }
                        else
                        {
                            // Per-unit cost ignores the weight, e.g. 15 × 1.1 gives "16.50".
                            MtlCost = (tempMatrialCost * gsPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                            break;
                        }
                        
                    }
                    else if (item.isWeightSlabApplicable == false)
                    {
                        tempMatrialCost = ReturnValue(item.MaterialCost.ToString());
                        if (item.isCostPerUnit == false)
                        {
                            MtlCost = (tempMatrialCost  * weight * gsPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                        }
                        else
                        {
                            MtlCost = (tempMatrialCost * gsPurchasingCorrectionFactor).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                        }
                        break;
                    }
                    else
                    {
                        // A slab row that does not bracket the weight leaves "0" unless a later
                        // row applies. A material with no rows returns an empty string, which
                        // ReturnValue reads as 0.
                        MtlCost = "0";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }           
            // Returns two-decimal current-culture text, "0" or an empty string.
            return MtlCost;
        }
        /// <summary>
        /// Uses the same row-selection rule as GetMaterialCost, but returns the machining
        /// correction factor. If no row applies, it returns "0.00".
        /// </summary>
        private static string GetMaterialFactor(int MaterialId, decimal weight, SpecSet lSpecSet)
        {
            // Stays 0 when no row applies, and is then formatted as "0.00".
            decimal MtlFactorValue = 0;
            try
            {
                List<MaterialMaster> lstMaterialMaster = lSpecSet.LineItemBL.arrMaterialMaster.Where(x => x.MaterialId == MaterialId).ToList();
                foreach (MaterialMaster item in lstMaterialMaster)
                {
                    // The bounds are cast to decimal so that they compare with the decimal weight;
                    // both ends are inclusive.
                    if (item.isWeightSlabApplicable && (decimal)item.LowerBound <= weight && (decimal)item.UpperBound >= weight)
                    {
                        MtlFactorValue = Convert.ToDecimal(item.Machining_correction_factor);
                        break;
                    }
                    else if (item.isWeightSlabApplicable == false)
                    {
                        // A row without slabs applies at any weight, as in GetMaterialCost.
                        MtlFactorValue = Convert.ToDecimal(item.Machining_correction_factor);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Formatted to two decimals in the current culture, e.g. 1.5 gives "1.50".
            return MtlFactorValue.ToString("0.00").ToString(CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// Returns the pricing operator table from CommonBL.GetAllOperatorsForPricing unchanged.
        /// </summary>
        private static DataTable GetAllOperatorsForCosting()
        {
            DataTable dtOperators = CommonBL.GetAllOperatorsForPricing();
            return dtOperators;
        }
        /// <summary>
        /// Builds an expression string for a calculated price. For example, operator "+" with a
        /// value of 10 in percent gives "(+ *(10/100))". A price that is not calculated returns its
        /// plain Price. Opearatordt must hold a row whose ID matches OperatorID.
        /// </summary>
        private static string GetRefrenceCost(SpecSet lSpecSet, ChargeMaster oPriceSetHdr, int priceRefId)
        {
            // Picks the first price detail whose PriceID equals priceRefId. The code below expects
            // one to exist.
            PriceDtl PriceDtl = (new List<PriceDtl>(oPriceSetHdr.PriceDtls)).FindAll(delegate (PriceDtl pc)
            {
                return pc.PriceID == priceRefId;
            }).ToList().FirstOrDefault();

            // A price that is not calculated is returned as its stored Price text, without
            // brackets.
            if (!PriceDtl.Iscalculated)
            {
                return PriceDtl.Price;
            }

            string exp = string.Empty;
            string append = string.Empty;

            // In percent form, exp is " *(Value/100)". Otherwise exp is the plain value, e.g.
            // operator "-" with value 5 gives "(-5)".
            if (PriceDtl.IsValueInPercent)
            {
                exp = append + " *(" + PriceDtl.Value + "/100)";
            }
            else
            {
                exp = PriceDtl.Value.ToString();
            }
            append = "(" + append;
            // The operator text comes from the DisplayText column of the first Opearatordt row
            // whose ID matches.
            append = append + (Opearatordt.Select("ID=" + PriceDtl.OperatorID)[0]["DisplayText"]).ToString() + exp + ")";
            return append;
        }

        private static string GetMachineCost(CostingPartAttributeDetails oCostSetHdr, int ConfigID)
        {
            return "";
        }

        /// <summary>
        /// Empty or non-numeric text, such as "-" or a resource text, gives 0. Parsing uses the
        /// current culture, which also formats the strings it reads.
        /// </summary>
        public static double ReturnValue(string value)
        {
            // TryParse uses the current culture. If IsNumericCultural accepts text that TryParse
            // rejects, the result is still 0.
            double rv = 0; if (value != string.Empty && CommonBL.IsNumericCultural(value)) { double.TryParse(value, out rv); }
            return rv;
        }

        /// <summary>
        /// An extension used on drawing-table text. Empty or non-numeric text gives 0; otherwise it
        /// converts with the current culture.
        /// </summary>
        public static double ConvertDoubleValue(this string value)
        {
            double rv = 0; if (value != string.Empty && CommonBL.IsNumericCultural(value))
            {
                rv = Convert.ToDouble(value);
            }
            return rv;
        }

        /// <summary>
        /// Returns one flag per attribute of each child of ParentId: value 61947 gives true and
        /// 61948 gives false. Other values add nothing, so the list can be shorter than the number
        /// of children.
        /// </summary>
        public static List<bool> IsFlang(SpecSet lSpecSet, int ParentId)
        {
            List<bool> lstFlang = new List<bool>();
            try
            {

                // Scans LineItemBL.arrCostingSetHdr, not the array passed to GetCost, so both must
                // hold the same children for the flags to line up.
                foreach (CostingPartMaster oPartSetHdr in lSpecSet.LineItemBL.arrCostingSetHdr)
                {
                    if (ParentId == oPartSetHdr.ParentId)
                    {
                        // AttributeList must hold comma-separated integers; each is used as an
                        // attribute index into the spec set.
                        List<string> lstString = oPartSetHdr.AttributeList.Split(',').ToList();
                        for (int i = 0; i < lstString.Count; i++)
                        {
                            // The flags follow master order, then attribute order within each
                            // child.
                            if (lSpecSet[(CommonShared.Attributes)(Convert.ToInt32(lstString[i]))].ValueId == 61948)
                            {
                                lstFlang.Add(false);
                            }
                            else if (lSpecSet[(CommonShared.Attributes)(Convert.ToInt32(lstString[i]))].ValueId == 61947)
                            {
                                lstFlang.Add(true);
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
            return lstFlang;
        }

        /// <summary>
        /// Averages machine hours across the "+"-joined child lists. For example, "A:2*B:1+A:4" has
        /// 2 groups, each weighted 0.5, giving A = 3 and B = 0.5, i.e. "A:3*B:0.5". An entry
        /// without ':' uses its whole text as both key and value.
        /// </summary>
        public static string UpdatedMachineList(string MachineList)
        {
            string newMachinelist = string.Empty;
            try
            {
                // Each "+" group is one child's list and gets the same weight. An empty input
                // gives a single empty group, and so the result ":0".
                List<string> listMachineList = MachineList.Split('+').ToList();
                Dictionary<string, double> machineCategoryList = new Dictionary<string, double>();
                // For example, 4 groups give a weight of 0.25 each.
                double AverageMachinewise = Convert.ToDouble(1) / Convert.ToDouble(listMachineList.Count);
                foreach (string item in listMachineList)
                {
                    // Splits one child's list into its "CODE:hours" entries.
                    List<string> EmployeeList = item.Split('*').ToList();
                    foreach (string childitem in EmployeeList)
                    {
                        // First and Last split the same text, so "A:2" gives key "A" and value
                        // "2".
                        string Key = childitem.Split(':').First();
                        string Value = childitem.Split(':').Last();
                        if (machineCategoryList.ContainsKey(Key))
                        {
                            // Hours of a code that appears in several groups are added after
                            // weighting, e.g. 2 and 4 over 2 groups give 3.
                            machineCategoryList[Key] = machineCategoryList[Key] + (ReturnValue(Value) * AverageMachinewise);
                        }
                        else
                        {
                            machineCategoryList.Add(Key, ReturnValue(Value) * AverageMachinewise);
                        }
                    }
                }
                // Joined with "*" in the dictionary's enumeration order. Values use double's
                // default text, so one-third weights print long decimals.
                newMachinelist = string.Join("*", (from x in machineCategoryList
                                                   select x.Key + ":" + x.Value).ToArray());
            }
            catch(Exception)
            {
                throw;
            }
            return newMachinelist;
        }

        /// <summary>
        /// Input that is empty or zero is returned unchanged. Anything else is divided and
        /// formatted to two decimals. Because this is double division, a child count of 0 gives an
        /// infinite value instead of an exception.
        /// </summary>
        public static string DivideByChild(string input, int child)//method for Dividing the quantities, costs and details of parents as per the child options.
        {
            // Keeps the empty string when the input is empty.
            string returnValue = "";
            try
            {
                // An input of zero, or one that is not numeric, is returned unchanged, so "-"
                // stays "-".
                if (input == string.Empty || ReturnValue(input) == 0)
                {
                    returnValue = input;
                }
                else
                {
                    // For example, "10" divided by 4 gives "2.50".
                    returnValue = (ReturnValue(input)/ child).ToString("0.00").ToString(CultureInfo.CurrentCulture);
                }
            }
            catch(Exception)
            {
                throw;
            }
            return returnValue;
        }
        /// <summary>
        /// A part counts as MCF when the first attribute row for the part has a true value in
        /// column 33. A missing table, a missing row, a missing column or an empty cell all mean
        /// false.
        /// </summary>
        public static bool IsMCF(int PartID)
        {
            // Stays false unless column 33 of the first matching row says otherwise.
            bool IsMCFAtt = false;
            DataRow[] row = null;
            DataTable dt = CommonShared.dtAllAttribute;
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Matches the CostingPartID column against the quoted part id.
                    row = dt.Select("CostingPartID = '" + PartID + "'");
                }
            }

            if (row != null && row.Count() != 0)
            {
                // Column 33 is read by position, so the column order of the attribute table
                // matters.
                if (row[0].ItemArray.Length > 33)
                {
                    if (row[0].ItemArray[33].ToString() != "")
                        IsMCFAtt = Convert.ToBoolean(row[0].ItemArray[33]);
                }
            }

            return IsMCFAtt;
        }

    }
}
