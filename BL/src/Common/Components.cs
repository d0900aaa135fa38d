/*
 * Keeps the components of a line item as a list keyed by product ID. As each component is added,
 * it turns database tables into the rule, costing, price, parts-list, lead-time, spec-out and
 * model-code structures held on its LineItemBL. AddUsingTemplate builds a component and its specs
 * from a product template and hands it to Add, which runs the loaders in Edit or New mode. Rules
 * and costing also take in headers of ancestor products found in CommonShared.dtProductHierarchy.
 * Remove deletes the product's specs, filters the same arrays through the Remove helpers, then
 * rebuilds spec-out rules for the components left.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using System.Data;
using System.Diagnostics;
using Shared;
using RuleEngine;
using BL.CPQ;

namespace BL.Common
{
    /// <summary>
    /// </summary>
    public class Components : System.Collections.Generic.List<Component>
    {
        /// <summary>
        /// Hides the list's positional indexer, so the argument is a product ID and not an index:
        /// this[0] looks for product 0, not the first element. It returns the first component whose
        /// ProductId matches, or null when none does. Code holding a plain List&lt;Component&gt;
        /// reference still gets positional access.
        /// </summary>
        public new Component this[int ProductId]
        {
            get { return this.FirstOrDefault(tTemp => tTemp.ProductId == ProductId); }
        }

        /// <summary>
        /// Climbs CommonShared.dtProductHierarchy through ParentProductID and returns the first
        /// ancestor equal to ValveTypeSeriesLevel, ValveType_BodyTypeSeriesLevel or API_6D.
        /// pProductID itself is never tested, only its ancestors. Each step recurses with the
        /// parent, so the while body runs once per call. Example: product 7 with parent 5, whose
        /// parent is ValveTypeSeriesLevel, returns ValveTypeSeriesLevel after two calls.
        /// </summary>
        private int GetProductTypeID(int pProductID)
        {
            int bRet = 0;
            while (bRet == 0)
            {
                DataRow[] dr = CommonShared.dtProductHierarchy.Select("ProductID=" + pProductID);
                // A product with no hierarchy row leaves the loop with bRet still 0, which
                // AddUsingTemplate maps to its default sequence.
                if (dr.Length == 0)
                    break;
                if (dr.Length >= 1)
                {
                    bRet = Convert.ToInt32(dr[0]["ParentProductID"]);
                    if (bRet == Convert.ToInt32(CommonShared.ProductType.ValveTypeSeriesLevel)
                        || bRet == Convert.ToInt32(CommonShared.ProductType.ValveType_BodyTypeSeriesLevel)
                        || bRet == Convert.ToInt32(CommonShared.ProductType.API_6D))
                    {
                        return bRet;
                    }
                    // Not one of the three levels, so the result of the parent's climb becomes the
                    // answer for this product.
                    return GetProductTypeID(bRet);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Hides List.Add, so code calling through a List&lt;Component&gt; reference skips all of
        /// this loading. Rules, costing, prices, parts lists and lead times are loaded before the
        /// component joins the list. Spec-out
        /// rules read LineItemBL.Components and model codes are stored on the component, so both
        /// load after base.Add.
        /// </summary>
        new public void Add(Component Component)
        {
            // Only Edit and New modes load rules, costing, prices, parts lists and lead times,
            // and, after base.Add, the spec-out rules and model codes. In any other mode the
            // component joins the list with only the configuration-table reset and the
            // CheckApplicableRuleSetHdr flag.
            if (Component.LineItemBL.FormMode == CommonShared.FormMode.Edit || Component.LineItemBL.FormMode == CommonShared.FormMode.New)
            {
                Stopwatch rulesStopwatch = new Stopwatch();
                rulesStopwatch.Start();
                // LoadRules appends to LineItemBL.arrRuleSetHdr and sets IsGlobalRulesLoaded the
                // first time. Only the first component added since RemoveRules last cleared that
                // flag also brings in the global rule headers.
                LoadRules(Component);
                rulesStopwatch.Stop();

                Stopwatch costingStopwatch = new Stopwatch();
                costingStopwatch.Start();
                // LoadCosting appends part headers to arrCostingSetHdr. It also replaces the line
                // item's material and machinery master arrays with fresh copies built from the
                // shared tables.
                LoadCosting(Component);
                costingStopwatch.Stop();

                // The price, parts list and lead time sets of the product, which Remove takes out
                // again.
                LoadPricing(Component);
                LoadBom(Component);
                LoadLeadTime(Component);
            }
            // The cached configuration table is dropped and a rebuild is allowed before the
            // component joins the list, so the next configuration table is built anew. Remove does
            // the same after taking a component out.
            Component.LineItemBL.SpecSet.dtConfiguration = null;
            Component.LineItemBL.SpecSet.AllowConfigurationTableRebuild = true;
            base.Add(Component);
            // Raised once the component is in the list; Remove raises it again after a removal.
            Component.LineItemBL.CheckApplicableRuleSetHdr = true;

            if (Component.LineItemBL.FormMode == CommonShared.FormMode.Edit || Component.LineItemBL.FormMode == CommonShared.FormMode.New)
            {
                // The spec-out header array is rebuilt whole from every component now in
                // LineItemBL.Components rather than appended. Model codes are replaced only on
                // this component.
                LoadAllSpecOutRules(Component.LineItemBL);
                LoadAllModelCodes(Component);
            }
        }


        /// <summary>
        /// Creates a component for ProductId from the template matching the line item's Standard,
        /// Industry and Process, adds one Spec per template row, and passes the component to Add.
        /// Returns FormNew when IsProductCompatible accepts the component and FormError otherwise.
        /// In both cases the component, its rows and its specs have already been added by then.
        /// </summary>
        public CommonShared.ActionStatus AddUsingTemplate(CPQ.LineItemBL LineItemBL, int ProductId)
        {
            Component Component;
            try
            {
                // The component and each spec start as new rows from the line item's BaseDL
                // relations. Remove deletes both kinds of row again through DeleteRow.
                Component = new Component(LineItemBL.BaseDL.relations["LineItemComponents"].AddNew(), LineItemBL);
                Component.SpecSet = LineItemBL.SpecSet;
                // Project, line item, revision and user identifiers are copied from the line item.
                // ProductId is what the indexer, Remove and every loader key on.
                Component.ProjectID = LineItemBL.ProjectID;
                Component.ProjectGUID = LineItemBL.ProjectGUID;
                Component.LineItemID = LineItemBL.LineItemID;
                Component.RevNo = LineItemBL.RevNo;
                Component.UserID = LineItemBL.UserID;
                Component.ProductId = ProductId;
                // SEQ is 1-based and taken before the component is added: with two components
                // present, the new one gets 3.
                Component.SEQ = Count + 1;
                Component.LineItemGUID = LineItemBL.LineItemGUID;
                Component.ProjectRevNo = LineItemBL.ProjectRevNo;
                // Held true while the template specs are created and cleared just before Add, so
                // the spec-out loading that Add runs happens with the flag off.
                Component.LineItemBL.SupperessSpecoutRule = true;

                DataTable dtTemplate = CommonBL.GetTemplate(ProductId, Component.LineItemBL.Standard, Component.LineItemBL.Industry, Component.LineItemBL.Process);
                // The nearest ancestor at one of the three levels GetProductTypeID looks for, or 0
                // when none is reached.
                int parentId = GetProductTypeID(ProductId);
                int ActivateAttributeCompSeq = 1;

                if (parentId == Convert.ToInt32(CommonShared.ProductType.ValveTypeSeriesLevel))
                {
                    ActivateAttributeCompSeq = 1;
                }

                // Picks the CompSeq given to every spec of this component: 1 to 4 for the listed
                // product types and 5 for anything else, including 0. Example: a product whose
                // nearest matching ancestor is API_6D gives 3.
                switch (parentId)
                {
                    case (int)CommonShared.ProductType.ValveTypeSeriesLevel:
                        ActivateAttributeCompSeq = 1;
                        break;
                    case (int)CommonShared.ProductType.ValveType_BodyTypeSeriesLevel:
                        ActivateAttributeCompSeq = 2;
                        break;
                    case (int)CommonShared.ProductType.API_6D:
                        ActivateAttributeCompSeq = 3;
                        break;
                    case (int)CommonShared.ProductType.API_607_V5:
                        ActivateAttributeCompSeq = 4;
                        break;
                    default:
                        ActivateAttributeCompSeq = 5;
                        break;
                }

                // One Spec per template row, each bound to a new LineItemSpecs row. Each carries
                // ProductId so that Remove can find it by product.
                foreach (DataRow dr in dtTemplate.Rows)
                {
                    Spec Spec = new Spec(Component.LineItemBL.BaseDL.relations["LineItemSpecs"].AddNew(), LineItemBL.SpecSet);
                    Spec.ProjectID = Component.LineItemBL.ProjectID;
                    Spec.LineItemID = Component.LineItemBL.LineItemID;
                    Spec.LineItemGUID = Component.LineItemBL.LineItemGUID;
                    Spec.ProjectGUID = Component.LineItemBL.ProjectGUID;
                    Spec.RevNo = Component.LineItemBL.RevNo;
                    Spec.ProjectRevNo = Component.LineItemBL.ProjectRevNo;
                    Spec.SpecRevNo = 0;
                    Spec.UserID = Component.LineItemBL.UserID;
                    Spec.ProductId = ProductId;
                    Spec.AttribId = Convert.ToInt32(dr["AttrID"]);
                    Spec.ValueId = Convert.ToInt32(dr["ValueID"]);
                    Spec.ParentProductId = Convert.ToInt32(dr["ParentProductId"]);
                    Spec.Status = CommonShared.SpecStatus.None;
                    Spec.SpecSet = Component.SpecSet;
                    Spec.LineItemBL = LineItemBL;
                    Spec.IsSpecial = false;
                    Spec.IsSimilarTo = false;
                    // Convert.ToString turns DBNull into an empty string, so a null flag column
                    // here and below reads as false and a null ScrSeq as 0. IsNonEditable,
                    // Drawing, IsGroupMaster and GroupNameID are converted directly, and Convert
                    // throws InvalidCastException if any of them is DBNull.
                    Spec.IsUIAttribute = Convert.ToString(dr["IsUIAttribute"]) != string.Empty ? Convert.ToBoolean(dr["IsUIAttribute"]) : false;
                    Spec.IgnoreFromRule = Convert.ToString(dr["IgnoreFromRule"]) != string.Empty ? Convert.ToBoolean(dr["IgnoreFromRule"]) : false;
                    Spec.IsNonEditable = Convert.ToBoolean(dr["IsNonEditable"]);
                    Spec.IsDrawing = Convert.ToBoolean(dr["Drawing"]);
                    Spec.IsGroupMaster = Convert.ToBoolean(dr["IsGroupMaster"]);
                    Spec.GroupNameID = Convert.ToInt32(dr["GroupNameID"]);
                    // A null AttributeColor becomes 0 before conversion.
                    Spec.AttributeColor = Convert.ToInt32(dr["AttributeColor"] == DBNull.Value ? 0 : dr["AttributeColor"]);
                    Spec.SpecScrSeq = Convert.ToString(dr["ScrSeq"]) != string.Empty ? Convert.ToInt32(dr["ScrSeq"]) : 0;
                    Spec.AffectsValveSizing = Convert.ToString(dr["AffectsValveSizing"]) != string.Empty ? Convert.ToBoolean(dr["AffectsValveSizing"]) : false;
                    Spec.AffectsActuatorSizing = Convert.ToString(dr["AffectsActuatorSizing"]) != string.Empty ? Convert.ToBoolean(dr["AffectsActuatorSizing"]) : false;
                    Spec.AllowOther = Convert.ToString(dr["AllowOther"]) != string.Empty ? Convert.ToBoolean(dr["AllowOther"]) : false;
                    Spec.AllowNA = Convert.ToString(dr["AllowNA"]) != string.Empty ? Convert.ToBoolean(dr["AllowNA"]) : false;
                    Spec.AffectsPricing = Convert.ToString(dr["Pricing"]) != string.Empty ? Convert.ToBoolean(dr["Pricing"]) : false;
                    Spec.IsAttrShowOnlyValidValues = Convert.ToString(dr["IsAttrShowOnlyValidValues"]) != string.Empty ? Convert.ToBoolean(dr["IsAttrShowOnlyValidValues"]) : false;
                    Spec.ConvertDecimalSeperator = Convert.ToString(dr["ConvertDecimalSeperator"]) != string.Empty ? Convert.ToBoolean(dr["ConvertDecimalSeperator"]) : false;
                    Spec.CompSeq = ActivateAttributeCompSeq;
                    // Material-population, costing-part and spare-part IDs are read only for
                    // drawing specs, with null columns taken as 0. Other specs get 0 for all
                    // three.
                    if (Spec.IsDrawing)
                    {
                        Spec.MaterialpopulationonDrawingAttId = dr["MaterialpopulationonDrawingAttId"] == DBNull.Value ? 0 : Convert.ToInt32(dr["MaterialpopulationonDrawingAttId"]);
                        Spec.CostingPartId = dr["CostingPartID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["CostingPartID"]);
                        Spec.SparePartId = dr["SparePartId"] == DBNull.Value ? 0 : Convert.ToInt32(dr["SparePartId"]);
                    }
                    else
                    {
                        Spec.MaterialpopulationonDrawingAttId = 0;
                        Spec.CostingPartId = 0;
                        Spec.SparePartId = 0;
                    }
                    // Component.SpecSet was set to the line item's SpecSet above, so the template
                    // specs join the line item's shared set.
                    Component.SpecSet.Add(Spec);
                }
                // Runs on the template specs before Add, and again after Add has loaded this
                // product's rule headers.
                Component.LineItemBL.MarkSpecHasRules();
                Component.LineItemBL.SupperessSpecoutRule = false;
                Add(Component);
                Component.LineItemBL.MarkSpecHasRules();

                // The component is passed as its own argument; the check runs only after all the
                // loading in Add.
                if (Component.IsProductCompatible(Component))
                {
                    return CommonShared.ActionStatus.FormNew;
                }
                else
                {
                    return CommonShared.ActionStatus.FormError;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Load Rules Only if C# Object Doesn't Exists | StartRulesLoading
        /// </summary>
        /// <param name="Component"></param>
        public void LoadRules(Component Component)
        {
            // Builds this component's rule headers, merges in ancestor headers, and appends one
            // RuleSetHdr per merged row to LineItemBL.arrRuleSetHdr. Each header gets its
            // attribute list, its rules, the rule details, and any interpolation and
            // pressure-temperature details.
            CPQ.LineItemBL LineItemBL = Component.LineItemBL;
            // dt gathers every header row for this component: global ones on the first load only,
            // the product's own, and inherited ones. tmpProductID walks the hierarchy while
            // mainProductID keeps the component's product for re-aliasing.
            DataTable dt = null;
            Int32 tmpProductID = Component.ProductId;
            Int32 mainProductID = Component.ProductId;

            //Getting Rules Headers

            //STEP 1: Getting Rules Headers which are associcated with Global Rules

            if (!LineItemBL.IsGlobalRulesLoaded)
            {
                // All rule queries here use EnglishProjectDate, while pricing, costing and model
                // codes use ProjectDate.
                dt = CommonBL.GetGlobalRuleSetHeader(LineItemBL.ProjectBL.EnglishProjectDate);
                LineItemBL.IsGlobalRulesLoaded = true;
            }

            //STEP 2: Getting Rules Headers which are associated with  1)Parent Product If STep 1 is not True
            // 2)Self Product If Step 1 is true

            if (dt != null && dt.Rows.Count > 0)
                dt.Merge(CommonBL.GetRuleSetHeader(tmpProductID, LineItemBL.ProjectBL.EnglishProjectDate));
            else
            {
                //For Self Rule Only if Global Rules Does't Exists
                tmpProductID = Component.ProductId;
                // When there are no global rows, because they were already loaded or none came
                // back, dt is just the product's own headers and any empty global table is
                // discarded.
                dt = CommonBL.GetRuleSetHeader(tmpProductID, LineItemBL.ProjectBL.EnglishProjectDate);
            }

            //Step 3: To make set of RuleHeaders  1)Dt  Which  Contain All Global Headers with Self Or Parent Rule Header
            // 2) while Loop iterate from Parent Product To Top Most  it  intern make set of parents 
            //and between these parents rules headers and until self parent not found

            do
            {
                // Each pass moves one level up. Select(...)[0] needs a hierarchy row for every
                // product on the chain, and a missing row throws IndexOutOfRangeException. A
                // parent of 0 or less ends the loop; 50001 is passed over, but the climb continues
                // above it.
                tmpProductID = Convert.ToInt32((Shared.CommonShared.dtProductHierarchy.Select("ProductID=" + tmpProductID))[0]["ParentProductID"]);
                if (tmpProductID <= 0 || tmpProductID == 50001) // Shared.CommonShared.ProductType.ProductFamily
                    continue;

                DataTable dtParent = CommonBL.GetRuleSetHeader(tmpProductID, LineItemBL.ProjectBL.EnglishProjectDate);

                if (dtParent.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtParent.Rows)
                    {
                        // An ancestor header is added only when no row already in dt has the same
                        // Attributes value. The product's own headers and nearer ancestors'
                        // headers therefore win over farther ones. Example: if the product and its
                        // parent both return a header with equal Attributes, only the product's
                        // row stays. ItemArray copies the values into dt.
                        DataRow[] drExist = dt.Select("Attributes = '" + Convert.ToString(dr["Attributes"]) + "'");

                        if (drExist.Length == 0)
                        {
                            dt.Rows.Add(dr.ItemArray);
                        }
                    }
                }
            }
            while (tmpProductID > 0);

            //Rule Header C#objects Allocation

            //Fetching Existing Rule Header Length
            int p_iRuleSetHdr = LineItemBL.arrRuleSetHdr.Length;
            //Increasing Existing Ruleheader by New Count so we can add New Entries 
            // By this we will lost existing classes so we will add NewClasses with new vales to existing Classes By Next for loop
            IRuleSetHdr[] arrRuleSetHdr = LineItemBL.arrRuleSetHdr;
            // Array.Resize copies the existing header references into a longer array, and the new
            // slots stay null until the loop fills them, one per row of dt in row order. Example:
            // 4 existing headers and 3 rows give length 7, with slots 4 to 6 filled here.
            Array.Resize<IRuleSetHdr>(ref arrRuleSetHdr, p_iRuleSetHdr + dt.Rows.Count);
            LineItemBL.arrRuleSetHdr = arrRuleSetHdr;

            int rshIndex = 0;

            //After Resize  Empty Classes Have Been Added But they didn't have any Instances,
            //NextLine Create new instances by Next for loop And Assign it to empty classes
            // And Lastly Assign Values to New Instances with Database values 
            //Next Line: is For loop Which   1) Assign new Instance  and 2) Add 
            for (int rs = p_iRuleSetHdr; rs < LineItemBL.arrRuleSetHdr.Length; rs++)
            {
                //Creating New Instnace 
                IRuleSetHdr tH = new RuleSetHdr();
                //Assigning New Instnace 

                LineItemBL.arrRuleSetHdr[rs] = tH;
                //Assigning Values To new Insnatance

                tH.ProductLineId = Convert.ToInt32(dt.Rows[rshIndex][0]);
                // Columns are read by position: 0 product line, 1 rule set, 2 name, 3 PT flag, 4
                // interpolation flag (null as false), 5 temperature threshold and 6 pressure
                // threshold. Every header starts disabled.
                tH.RuleSetId = Convert.ToInt32(dt.Rows[rshIndex][1]);
                tH.HasPTRules = Convert.ToBoolean(dt.Rows[rshIndex][3]);
                tH.HasInterpolationRules = Convert.ToBoolean(dt.Rows[rshIndex][4] == DBNull.Value ? 0 : dt.Rows[rshIndex][4]);
                tH.RuleSetName = Convert.ToString(dt.Rows[rshIndex][2]);
                tH.IsEnabled = false;
                tH.PressureThreshold = Convert.ToDecimal(dt.Rows[rshIndex][6]);
                tH.TemperatureThreshold = Convert.ToDecimal(dt.Rows[rshIndex][5]);
                rshIndex++;

                //Getting Rule IDs in First DataTable *For Interpolation And PT Rules* 
                DataTable dtRuleIDs = CommonBL.GetRuleDetails(tH.ProductLineId, tH.RuleSetId, LineItemBL.ProjectBL.EnglishProjectDate, LineItemBL.LocationID);


                // This is for checking Rules of partuclr Attributes and thei categories
                DataTable dtAttribute = dtRuleIDs.DefaultView.ToTable(true, "AttributeID", "ProductAlias");

                // A header whose product line is neither ProductFamily nor this product has its
                // rule and attribute rows re-aliased to this component's product. tH.ProductLineId
                // keeps the other product's ID, which RemoveRules later filters on.
                if ((tH.ProductLineId != (int)CommonShared.ProductType.ProductFamily) && (tH.ProductLineId != mainProductID))
                {
                    foreach (DataRow dr in dtAttribute.Rows)
                    {
                        dr[1] = mainProductID;
                    }

                    foreach (DataRow dr in dtRuleIDs.Rows)
                    {
                        dr[3] = mainProductID;
                    }
                }

                //Rule  Header C#objects Allocation (This is For RulesMatrixOnly)
                IProdAttrPair[] attributeIDs = tH.AttributeIDs;
                // One ProdAttrPair per distinct AttributeID and ProductAlias pair, taken before
                // re-aliasing; AttCnt equals the array length.
                Array.Resize<IProdAttrPair>(ref attributeIDs, dtAttribute.Rows.Count);
                tH.AttributeIDs = attributeIDs;
                tH.AttCnt = dtAttribute.Rows.Count;

                //assign values to  one ruleheader Col Assignement

                for (int el = 0; el < tH.AttCnt; el++)
                {
                    // Column 0 is AttributeID and column 1 is ProductAlias, matching the distinct
                    // projection above.
                    tH.AttributeIDs[el] = new ProdAttrPair() { AttributeID = Convert.ToInt32(dtAttribute.Rows[el][0]), ProductAlias = Convert.ToInt32(dtAttribute.Rows[el][1]) };
                }

                //Getting Rules
                string[] arrRules = dtRuleIDs.AsEnumerable().Select(ar => Convert.ToString(ar[0]) + ":0" + Convert.ToString(ar[3])).Distinct().Cast<string>().ToArray();
                // arrRules holds one 'RuleID:0ProductAlias' key per distinct pair. The extra 0 is
                // harmless because Convert.ToInt32 reads '07' as 7. Example: RuleID 12 with alias
                // 7 gives '12:07', which is read back as RuleID 12 and ProductAlias 7. rCnt sizes
                // tH.Rules and RulescCnt.
                Int32 rCnt = arrRules.Count();
                //Rule C#objects Allocation
                tH.Rules = new RuleEngine.Rule[rCnt];
                tH.RulescCnt = rCnt;


                int h = 0;
                // h is the slot in tH.Rules for each key, in arrRules order.
                foreach (string rt in arrRules)
                {
                    //Single Rule C#Object
                    RuleEngine.Rule tR = new RuleEngine.Rule();

                    //To Avoide Null Assigning 
                    tH.Rules[h] = tR;

                    //Creating Rule detail collection which contains RuleID: AttID : AttValue  Id
                    string[] arrR = rt.Split(':');

                    //Rule Values Assignment starts here
                    tR.RuleID = Convert.ToInt32(arrR[0]);
                    // Each rule starts passing, with no interpolation or PT data until the checks
                    // below find some.
                    tR.IsPass = true;
                    tR.ProductAlias = Convert.ToInt32(arrR[1]);
                    tR.HasInterpolationRule = false;
                    tR.InterpolationRulesCount = 0;
                    tR.HasPTRule = false;
                    tR.PTRulesCount = 0;


                    // Details are selected by RuleID. Every key in arrRules came from a row of
                    // dtRuleIDs, so at least one row matches. Columns 1, 2 and 3 give attribute,
                    // value and alias, with the alias already rewritten where that applied above.
                    DataRow[] dtRuleDetails = dtRuleIDs.Select("RuleID =" + tR.RuleID) ;
                    Int32 ruleDtlCnt = dtRuleDetails.Count();
                    if (ruleDtlCnt > 0)
                    {
                        //Creating Rule detail Collection 
                        tR.RuleDetails = new RuleDtl[ruleDtlCnt];

                        //Each ROw Contains one col AttID:AttValueID  as  1:4  1:2 OR 6:10
                        for (int v = 0; v < ruleDtlCnt; v++)
                        {
                            tR.RuleDetails[v] = new RuleDtl();
                            tR.RuleDetails[v].AttributeID = Convert.ToInt32(dtRuleDetails[v][1]);
                            tR.RuleDetails[v].AttributeValueID = Convert.ToInt32(dtRuleDetails[v][2]);
                            tR.RuleDetails[v].ProductAlias = Convert.ToInt32(dtRuleDetails[v][3]);
                        }

                        // RuleDtlCnt equals the array length, one detail per matching row.
                        tR.RuleDtlCnt = ruleDtlCnt;
                    }

                    if (tH.HasInterpolationRules)
                    {
                        // Interpolation points come from the shared
                        // CommonShared.dtInterpolationRuleDetails, matched on both rule set and
                        // rule, in ascending SrNo order. Columns give 0 the set, 3 SrNo, 4 and 5
                        // the attribute IDs, and 6 and 7 the values.
                        DataRow[] dtInterArr = CommonShared.dtInterpolationRuleDetails.Select("RuleSetID=" + tH.RuleSetId + " AND RuleID=" + tR.RuleID, "SrNo ASC");
                        int dtInterCount = dtInterArr.Count();

                        if (dtInterCount > 0)
                        {
                            // HasInterpolationRule becomes true only when the header allows
                            // interpolation and rows exist for this rule.
                            tR.HasInterpolationRule = true;
                            tR.InterpolationRuleDetails = new InterpolationRuleDtl[dtInterCount];

                            for (int i = 0; i < dtInterCount; i++)
                            {
                                tR.InterpolationRuleDetails[i] = new InterpolationRuleDtl();
                                tR.InterpolationRuleDetails[i].InterpolationSetID = Convert.ToInt32(dtInterArr[i][0]);
                                tR.InterpolationRuleDetails[i].Attribute1ID = Convert.ToInt32(dtInterArr[i][4]);
                                tR.InterpolationRuleDetails[i].Attribute2ID = Convert.ToInt32(dtInterArr[i][5]);
                                tR.InterpolationRuleDetails[i].Attribute1Value = Convert.ToDouble(dtInterArr[i][6]);
                                tR.InterpolationRuleDetails[i].Attribute2Value = Convert.ToDouble(dtInterArr[i][7]);
                                tR.InterpolationRuleDetails[i].SrNo = Convert.ToInt32(dtInterArr[i][3]);
                            }

                            tR.InterpolationRulesCount = dtInterCount;
                        }
                    }

                    //Getting Pressure Temperature Rules for a RuleSet
                    if (tH.HasPTRules)
                    {
                        // PT rows are matched on RuleID alone, from the shared
                        // CommonShared.dtPTRuleDetails. Columns 2, 3 and 4 give attribute,
                        // operator and value. A rule with no matching rows keeps HasPTRule false
                        // and a count of 0.
                        DataRow[] dtPTTableArr= CommonShared.dtPTRuleDetails.Select("RuleID=" + tR.RuleID);
                        int dtPTTableCount = dtPTTableArr.Count();
                        if (dtPTTableCount > 0)
                        {
                            tR.HasPTRule = true;
                            tR.PTRuleDetails = new PTRuleDtl[dtPTTableCount];

                            for (int j = 0; j < dtPTTableCount; j++)
                            {
                                tR.PTRuleDetails[j] = new PTRuleDtl();
                                tR.PTRuleDetails[j].AttributeId = Convert.ToInt32(dtPTTableArr[j][2]);
                                tR.PTRuleDetails[j].OperatorId = Convert.ToInt32(dtPTTableArr[j][3]);
                                tR.PTRuleDetails[j].Value = Convert.ToDouble(dtPTTableArr[j][4]);
                            }

                            tR.PTRulesCount = dtPTTableCount;
                        }
                    }
                    h++;

                }
            }
            //Here Rules Loading Ends
        }

        /// <summary>
        ///  Gettting PT rules from data table
        /// </summary>
        /// <param name="pRuleSetId"></param>
        /// <returns></returns>
        private DataTable GetPTRuleDetails(int pRuleSetId)
        {
            // Returns null when the shared table is null or empty; otherwise it returns a copy of
            // the rows for pRuleSetId, sorted by RuleId. The filter and sort are set on the
            // table's DefaultView, which every reader of that table shares, and they stay set
            // after the call.
            if (CommonShared.dtPTRuleDetails != null && CommonShared.dtPTRuleDetails.Rows.Count > 0)
            {
                DataView dt = CommonShared.dtPTRuleDetails.DefaultView;
                dt.RowFilter = "RuleSetID=" + pRuleSetId;
                dt.Sort = "RuleId ASC";
                return dt.ToTable();
            }
            return null;
        }

        /// <summary>
        /// Getting Interpolation Values
        /// </summary>
        private DataTable GetInterpolationRuleValues(int pRuleSetId, int pRuleID)
        {
            // Same pattern as GetPTRuleDetails, filtering on both rule set and rule and sorting by
            // SrNo. Returns null for a null or empty table.
            if (CommonShared.dtInterpolationRuleDetails != null && CommonShared.dtInterpolationRuleDetails.Rows.Count > 0)
            {
                DataView dt = CommonShared.dtInterpolationRuleDetails.DefaultView;
                dt.RowFilter = "RuleSetID=" + pRuleSetId + " AND RuleID=" + pRuleID;
                dt.Sort = "SrNo ASC";
                return dt.ToTable();
            }
            return null;
        }

        /// <summary>
        /// Load Lead Time
        /// </summary>
        private void LoadLeadTime(Component Component)
        {
            // Appends one LeadTimeMaster per distinct lead-time header of the product to
            // LineItemBL.arrLeadTimeSetHdr, each with its attribute list and per-record details.
            // LoadPricing and LoadBom follow the same steps for charges and parts.
            DataTable LeadTimeProductID = null;
            DataTable LeadTimeProductIDFilter = null;

            LeadTimeProductID = CommonBL.GetLeadTimeSetHeader(Component.ProductId);

            // The header query returns one row per attribute. The distinct projection on product,
            // lead time, type and string ID gives one row per header, and the full table is kept
            // for the attribute lists.
            LeadTimeProductIDFilter = LeadTimeProductID.DefaultView.ToTable(true, "ProductID", "LeadTimeID", "LeadTimeTypeID", "LeadTimeStringID");
            // The old length marks where the new headers start. Resizing the field by ref keeps
            // the existing entries, and the loop fills the new slots in the filtered row order.
            int p_iLeadTimeSetHdr = Component.LineItemBL.arrLeadTimeSetHdr.Length;

            //To Add New Entries in Existing Array By Resize itssize Accordingly
            Array.Resize<LeadTimeMaster>(ref Component.LineItemBL.arrLeadTimeSetHdr, p_iLeadTimeSetHdr + LeadTimeProductIDFilter.Rows.Count);


            int rowCnt = 0;
            int ProductRowIndex = 0;

            for (int rs = p_iLeadTimeSetHdr; rs < Component.LineItemBL.arrLeadTimeSetHdr.Length; rs++)
            {

                // New slots are written field by field, with no instance created for them. A null
                // LeadTimeTypeID becomes type 0. ProductName and LeadTimeDesc come from
                // CommonShared.GetString on the product and string IDs.
                Component.LineItemBL.arrLeadTimeSetHdr[rs].ProductLineId = Convert.ToInt32(LeadTimeProductIDFilter.Rows[ProductRowIndex]["ProductID"]);
                Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeID = Convert.ToInt32(LeadTimeProductIDFilter.Rows[ProductRowIndex]["LeadTimeID"]);
                Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeStringID = Convert.ToInt32(LeadTimeProductIDFilter.Rows[ProductRowIndex]["LeadTimeStringID"]);
                Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeTypeID = (CommonShared.LeadTimeType)Convert.ToInt32(LeadTimeProductIDFilter.Rows[ProductRowIndex]["LeadTimeTypeID"] == DBNull.Value ? 0 : LeadTimeProductIDFilter.Rows[ProductRowIndex]["LeadTimeTypeID"]);
                Component.LineItemBL.arrLeadTimeSetHdr[rs].ProductName = Shared.CommonShared.GetString(Convert.ToInt32(LeadTimeProductIDFilter.Rows[ProductRowIndex]["ProductID"]));
                Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDesc = Shared.CommonShared.GetString(Convert.ToInt32(LeadTimeProductIDFilter.Rows[ProductRowIndex]["LeadTimeStringID"]));

                DataTable LeadTimeDtls = CommonBL.GetLeadTimeDetails(Component.LineItemBL.arrLeadTimeSetHdr[rs].ProductLineId, Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeID);
                // Attribute IDs come, distinct, from the unfiltered header rows with this
                // LeadTimeID, each paired with the header's product. Field<int> needs LeadTimeID
                // to be non-null in every row.
                string[] arrIDs = LeadTimeProductID.AsEnumerable().Where(ch => ch.Field<int>("LeadTimeID") == Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeID).Select(ch => Convert.ToString(ch["AttributeID"])).Distinct().Cast<string>().ToArray();
                ProductRowIndex++;
                // This is for checking LeadTime  of partuclr Attributes and thei categories
                Component.LineItemBL.arrLeadTimeSetHdr[rs].AttributeIDs = arrIDs.AsEnumerable().Select(ar => new ProdAttrPair
                {
                    ProductAlias = Component.LineItemBL.arrLeadTimeSetHdr[rs].ProductLineId,
                    AttributeID = Convert.ToInt32(ar)
                }).Distinct().ToArray();

                // AttCnt and LeadTimecnt mirror the lengths of the arrays they count.
                Component.LineItemBL.arrLeadTimeSetHdr[rs].AttCnt = Component.LineItemBL.arrLeadTimeSetHdr[rs].AttributeIDs.Count();

                // Each distinct 'LeadTimeRecordID:LeadTime' string becomes one RefLeadTime.
                // Splitting on ':' puts the record ID in part 0 and the lead-time text in part 1.
                // Example: '8:42' gives record 8 and text '42'.
                string[] strArrayLeadTimes = LeadTimeDtls.AsEnumerable().Select(ar => Convert.ToString(ar["LeadTimeRecordID"]) + ":" + Convert.ToString(ar["LeadTime"])).Distinct().Cast<string>().ToArray();
                Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls = new RefLeadTime[strArrayLeadTimes.Count()];
                Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimecnt = strArrayLeadTimes.Count();

                int DtlsRowCnt = 0;
                foreach (string strTempLeadTimes in strArrayLeadTimes)
                {
                    rowCnt++;
                    Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeRecordID = Convert.ToInt32(strTempLeadTimes.Split(':')[0]);
                    Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTime = Convert.ToString(strTempLeadTimes.Split(':')[1]);
                    // All detail rows of the record become its LeadTimeSetDetails. A null
                    // ProductID reads as 0, and each entry's LeadTimeID is set from
                    // LeadTimeRecordID.
                    DataRow[] drNominalSize = LeadTimeDtls.Select("LeadTimeRecordID ='" + Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeRecordID + "'");
                    Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeSetDetails = new LeadTimeDtl[drNominalSize.Count()];
                    int DtlsCol = 0;
                    //This Loop assign the vales into LeadTimeSetDetails   
                    //([AttributeID],[AttributeValueID],[ProductID],[LeadTimeID])
                    foreach (DataRow drTempNominalSize in drNominalSize)
                    {
                        Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeSetDetails[DtlsCol].AttributeID = Convert.ToInt32(drTempNominalSize["AttributeID"]);
                        Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeSetDetails[DtlsCol].AttributeValueID = Convert.ToInt32(drTempNominalSize["AttributeValueID"]);
                        Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeSetDetails[DtlsCol].ProductID = drTempNominalSize["ProductID"] == DBNull.Value ? 0 : Convert.ToInt32(drTempNominalSize["ProductID"]);
                        Component.LineItemBL.arrLeadTimeSetHdr[rs].LeadTimeDtls[DtlsRowCnt].LeadTimeSetDetails[DtlsCol].LeadTimeID = Convert.ToInt32(drTempNominalSize["LeadTimeRecordID"]);
                        DtlsCol++;
                    }
                    DtlsRowCnt++;
                }
            }
        }

        /// <summary>
        /// Load Pricing
        /// </summary>
        /// <param name="Component"></param>
        private void LoadPricing(Component Component)
        {
            DataTable ChargeProductID = null;
            DataTable ChargeProductIDFilter = null;

            // Charge headers are fetched for the project date. The distinct projection on product,
            // charge, string ID, type and UI flag gives one ChargeMaster per charge, appended
            // after the existing entries of arrPriceSetHdr.
            ChargeProductID = CommonBL.GetPriceSetHeader(Component.ProductId, Component.LineItemBL.ProjectBL.ProjectDate);

            ChargeProductIDFilter = ChargeProductID.DefaultView.ToTable(true, "ProductID", "ChargeID", "ChargeStringID", "ChargeTypeID", "IsUICharge");
            int p_iPriceSetHdr = Component.LineItemBL.arrPriceSetHdr.Length;

            //To Add New Entries in Existing Array By Resize itssize Accordingly
            Array.Resize<ChargeMaster>(ref Component.LineItemBL.arrPriceSetHdr, p_iPriceSetHdr + ChargeProductIDFilter.Rows.Count);


            int rowCnt = 0;
            int ProductRowIndex = 0;

            for (int rs = p_iPriceSetHdr; rs < Component.LineItemBL.arrPriceSetHdr.Length; rs++)
            {
                // A null ChargeTypeID becomes type 0. ChargeName and ProductName are looked up
                // through CommonShared.GetString.
                Component.LineItemBL.arrPriceSetHdr[rs].ProductLineId = Convert.ToInt32(ChargeProductIDFilter.Rows[ProductRowIndex]["ProductID"]);
                Component.LineItemBL.arrPriceSetHdr[rs].ChargeID = Convert.ToInt32(ChargeProductIDFilter.Rows[ProductRowIndex]["ChargeId"]);
                Component.LineItemBL.arrPriceSetHdr[rs].ChargeStringID = Convert.ToInt32(ChargeProductIDFilter.Rows[ProductRowIndex]["ChargeStringID"]);
                Component.LineItemBL.arrPriceSetHdr[rs].ChargeName = Shared.CommonShared.GetString(Component.LineItemBL.arrPriceSetHdr[rs].ChargeStringID);
                Component.LineItemBL.arrPriceSetHdr[rs].ChargeTypeID = (CommonShared.ChargeType)Convert.ToInt32(ChargeProductIDFilter.Rows[ProductRowIndex]["ChargeTypeID"] == DBNull.Value ? 0 : ChargeProductIDFilter.Rows[ProductRowIndex]["ChargeTypeID"]);
                Component.LineItemBL.arrPriceSetHdr[rs].ProductName = Shared.CommonShared.GetString(Convert.ToInt32(ChargeProductIDFilter.Rows[ProductRowIndex]["ProductID"]));
                // IsUICharge is converted directly, so a null value throws.
                Component.LineItemBL.arrPriceSetHdr[rs].IsUICharge = Convert.ToBoolean(ChargeProductIDFilter.Rows[ProductRowIndex]["IsUICharge"]);
                DataTable dtCN = CommonBL.GetPriceDetails(Component.LineItemBL.arrPriceSetHdr[rs].ProductLineId, Component.LineItemBL.arrPriceSetHdr[rs].ChargeID, Component.LineItemBL.ProjectBL.ProjectDate);
                // Attribute IDs are gathered from the unfiltered header rows with this ChargeID
                // and paired with the charge's product, as in LoadLeadTime.
                string[] arrIDs = ChargeProductID.AsEnumerable().Where(ch => ch.Field<int>("ChargeID") == Component.LineItemBL.arrPriceSetHdr[rs].ChargeID).Select(ch => Convert.ToString(ch["AttributeID"])).Distinct().Cast<string>().ToArray();
                ProductRowIndex++;
                // This is for checking Price of partuclr Attributes and thei categories
                Component.LineItemBL.arrPriceSetHdr[rs].AttributeIDs = arrIDs.AsEnumerable().Select(ar => new ProdAttrPair
                {
                    ProductAlias = Component.LineItemBL.arrPriceSetHdr[rs].ProductLineId,
                    AttributeID = Convert.ToInt32(ar)
                }).Distinct().ToArray();

                Component.LineItemBL.arrPriceSetHdr[rs].AttCnt = Component.LineItemBL.arrPriceSetHdr[rs].AttributeIDs.Count();

                // Each price row becomes a colon-joined key of nine fields, and Distinct drops
                // rows that repeat all nine.
                string[] arrCN = dtCN.AsEnumerable().Select(ar => Convert.ToString(ar["PriceID"]) + ":" + Convert.ToString(ar["Price"]) + ":" + Convert.ToString(ar["IsPriceActive"]) + ":" + Convert.ToString(ar["Iscalculated"]) + ":"
                                            + Convert.ToString(ar["PriceRefID"]) + ":" + Convert.ToString(ar["PriceRefChargeID"]) + ":" + Convert.ToString(ar["OperatorID"]) + ":"
                                            + Convert.ToString(ar["Value"]) + ":" + Convert.ToString(ar["IsValueInPercent"])).Distinct().Cast<string>().ToArray();
                Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls = new PriceDtl[arrCN.Count()];
                Component.LineItemBL.arrPriceSetHdr[rs].PriceCnt = arrCN.Count();

                int DtlsRowCnt = 0;
                foreach (string strTempPrice in arrCN)
                {
                    rowCnt++;
                    // Convert.ToString turned DBNull into an empty string, so null reference,
                    // operator or value fields parse as 0 below. The three flag fields must hold
                    // boolean text. Example: '15:120:True:False:::::False' gives PriceID 15 and
                    // Price '120', active and not calculated, with PriceRefID, PriceRefChargeID,
                    // OperatorID and Value all 0, and not a percentage.
                    string[] strOppVal = strTempPrice.Split(':');
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceID = Convert.ToInt32(strOppVal[0]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].Price = Convert.ToString(strOppVal[1]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].IsPriceActive = Convert.ToBoolean(strOppVal[2]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].Iscalculated = Convert.ToBoolean(strOppVal[3]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceRefID = Convert.ToInt32(strOppVal[4] == string.Empty ? "0" : strOppVal[4]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceRefChargeID = Convert.ToInt32(strOppVal[5] == string.Empty ? "0" : strOppVal[5]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].OperatorID = Convert.ToInt32(strOppVal[6] == string.Empty ? "0" : strOppVal[6]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].Value = Convert.ToDecimal(strOppVal[7] == string.Empty ? "0" : strOppVal[7]);
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].IsValueInPercent = Convert.ToBoolean(strOppVal[8]);
                    // Detail rows are matched on PriceID, which also fills each detail's ChargeID.
                    // A null ProductID reads as 0.
                    DataRow[] drNominalSize = dtCN.Select("PriceID ='" + Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceID + "'");
                    Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceSetDetails = new ChargeDtl[drNominalSize.Count()];
                    int DtlsCol = 0;
                    //This Loop assign the vales into PriceSetDetails   
                    //([AttributeID],[AttributeValueID],[ProductID],[ChargeID])
                    foreach (DataRow drTempNominalSize in drNominalSize)
                    {
                        Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceSetDetails[DtlsCol].AttributeID = Convert.ToInt32(drTempNominalSize["AttributeID"]);
                        Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceSetDetails[DtlsCol].AttributeValueID = Convert.ToInt32(drTempNominalSize["AttributeValueID"]);
                        Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceSetDetails[DtlsCol].ProductID = drTempNominalSize["ProductID"] == DBNull.Value ? 0 : Convert.ToInt32(drTempNominalSize["ProductID"]);
                        Component.LineItemBL.arrPriceSetHdr[rs].PriceDtls[DtlsRowCnt].PriceSetDetails[DtlsCol].ChargeID = Convert.ToInt32(drTempNominalSize["PriceID"]);
                        DtlsCol++;
                    }
                    DtlsRowCnt++;
                }
            }
        }

        /// <summary>
        /// Load Costing
        /// </summary>
        public void LoadCosting(Component Component)
        {
            try
            {
                // Appends costing part headers for this product and its ancestors to
                // arrCostingSetHdr, each with its weight configurations, their attributes and
                // their machine hours. It then replaces arrMaterialMaster and arrMachineryMaster
                // from the shared master tables.
                DataTable PartProductWithRev = null;
                int Productid = Component.ProductId;

                DataTable DT = null;
                int iPartSetHdr = Component.LineItemBL.arrCostingSetHdr.Length;

                // PartProductWithRev starts null here, so the part headers are fetched for the
                // product itself, and ancestor rows are merged into that table below.
                if (PartProductWithRev != null && PartProductWithRev.Rows.Count > 0)
                    PartProductWithRev.Merge(CommonBL.GetPartSetHeader(Productid, Component.LineItemBL.ProjectBL.ProjectDate));
                else
                {
                    Productid = Component.ProductId;
                    PartProductWithRev = CommonBL.GetPartSetHeader(Productid, Component.LineItemBL.ProjectBL.ProjectDate);
                }

                //do Loop iterate from Parent Product To Top Most  it  intern make set of parents and between these parents rules headers and until self parent not found
                do
                {
                    // Same climb as LoadRules: a missing hierarchy row throws, a parent of 0 or
                    // less ends it, and 50001 is passed over. Ancestor parts are added only when
                    // no row has the same PartID, so the nearest product keeps its row.
                    Productid = Convert.ToInt32((Shared.CommonShared.dtProductHierarchy.Select("ProductID=" + Productid))[0]["ParentProductID"]);
                    if (Productid <= 0 || Productid == 50001) // Shared.CommonShared.ProductType.ProductFamily
                        continue;
                    // Ancestor part headers are queried with the same project date as the
                    // product's own.
                    DT = CommonBL.GetPartSetHeader(Productid, Component.LineItemBL.ProjectBL.ProjectDate);
                    if (DT.Rows.Count > 0)
                    {
                        foreach (DataRow dr in DT.Rows)
                        {
                            DataRow[] drExist = PartProductWithRev.Select("PartID = '" + Convert.ToString(dr["PartID"]) + "'");
                            if (drExist.Length == 0)
                            {
                                PartProductWithRev.Rows.Add(dr.ItemArray);
                            }
                        }
                    }

                }
                while (Productid > 0);

                //PartSet Header C#objects Allocation

                //Increasing Existing PartSet Headers by New Count so we can add New Entries 
                CostingPartMaster[] arrCostingSetHdr = Component.LineItemBL.arrCostingSetHdr;
                // Resized through a local and assigned back. iPartSetHdr runs from the old length
                // to the new one while iPartSetHdrIndex walks the table rows from 0, and the two
                // advance together.
                Array.Resize<CostingPartMaster>(ref arrCostingSetHdr, iPartSetHdr + PartProductWithRev.Rows.Count);
                Component.LineItemBL.arrCostingSetHdr = arrCostingSetHdr;
                int iPartSetHdrIndex = 0;

                while (iPartSetHdr < Component.LineItemBL.arrCostingSetHdr.Length)
                {
                    //to add all remianing data rows after resizeing
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ProductId = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][0]);
                    // Columns are positional: 0 to 15 in order, then 19 for AttributeList, and 16
                    // to 18 for the spare-part, inter-product and primary flags.
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].PartID = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][1]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].PartName = Convert.ToString(PartProductWithRev.Rows[iPartSetHdrIndex][2]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ComponentType = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][3]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].UISequence = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][4]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].Description = Convert.ToString(PartProductWithRev.Rows[iPartSetHdrIndex][5]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ParentproductId = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][6]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ParentLevel = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][7]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].IsMaterialCostApplicable = Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex][8]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].MaterialAttributeID = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][9]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ParentChildInfo = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][10]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ChildList = Convert.ToString(PartProductWithRev.Rows[iPartSetHdrIndex][11]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostCalculationMethod = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][12]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CalculationMethodApplyOn = Convert.ToString(PartProductWithRev.Rows[iPartSetHdrIndex][13]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].MultiplyingFactor = Convert.ToDouble(PartProductWithRev.Rows[iPartSetHdrIndex][14]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ParentId = Convert.ToInt32(PartProductWithRev.Rows[iPartSetHdrIndex][15]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].AttributeList = Convert.ToString(PartProductWithRev.Rows[iPartSetHdrIndex][19]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].IsApplicableForSparePart = Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex][16]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].IsInterProduct = Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex][17]);
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].IsPrimary = Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex][18]);
                    // Weight configurations come from the shared parts-weight table for this
                    // header's product and part. Each becomes one CostingWeightDtl, created with
                    // product and config ID and then filled from columns 0 and 3 to 12.
                    DataRow[] drPartAttWeight = CommonShared.dtAllPartsWeight.Select("ProductID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ProductId + "' AND PartID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].PartID + "'");
                    string[] weightConfigIds = drPartAttWeight.AsEnumerable().Select(ar => Convert.ToString(ar["ConfigID"])).ToArray();
                    // CostweightCnt equals the number of weight rows, which is also the length of
                    // CostingWeightDtls.
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostweightCnt = drPartAttWeight.Length;

                    // Puting the count of weightConfigIds as no. of W array;
                    Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls = weightConfigIds.Select(ar =>
                    /*Puting weightConfigIds in for each loop and then 'Select' or  make a new array from the weightConfigIds with new class*/
                    new CostingWeightDtl() { ProductID = Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ProductId, ConfigID = Convert.ToInt32(ar) }).ToArray();

                    for (int iPartAttWeight = 0; iPartAttWeight < Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostweightCnt; iPartAttWeight++)
                    {
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].ConfigID = Convert.ToInt32(drPartAttWeight[iPartAttWeight][0]);   
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].IsWeightCalculated = Convert.ToBoolean(drPartAttWeight[iPartAttWeight][3]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Weight = Convert.ToDecimal(drPartAttWeight[iPartAttWeight][4]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Volume = Convert.ToDecimal(drPartAttWeight[iPartAttWeight][5]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Density = Convert.ToDecimal(drPartAttWeight[iPartAttWeight][6]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Quantity = Convert.ToInt32(drPartAttWeight[iPartAttWeight][7]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Unit = Convert.ToInt32(drPartAttWeight[iPartAttWeight][8]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].ProductID = Convert.ToInt32(drPartAttWeight[iPartAttWeight][9]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].PartID = Convert.ToInt32(drPartAttWeight[iPartAttWeight][10]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Purchase_Mfg = Convert.ToInt32(drPartAttWeight[iPartAttWeight][11]);
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Rate = Convert.ToDecimal(drPartAttWeight[iPartAttWeight][12]);

                        DataRow[] drPartAttributes;

                        // Inter-product primary parts match attribute rows by part and config
                        // across all products; other parts also require this header's product.
                        if (Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex]["IsInterProduct"]) && Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex]["IsPrimary"]))
                        {
                            drPartAttributes = CommonShared.dtAllPartsAttribute.Select(" PartID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].PartID + "' AND ConfigID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].ConfigID + "'");
                        }
                        else
                        {
                            drPartAttributes = CommonShared.dtAllPartsAttribute.Select("ProductID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ProductId + "' AND PartID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].PartID + "' AND ConfigID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].ConfigID + "'");
                        }

                        // Makeing a Array of the attribute IDs related to the part config, one entry per attribute row,
                        // and "Cast<string>()" is used to convert a list to Array
                        // ToArray to convert in to array
                        string[] W2 = drPartAttributes.Select(ch => Convert.ToString(ch["AttributeID"])).Cast<string>().ToArray();
                        // AttCnt counts attribute rows, and the detail array holds one entry per
                        // row, so the loop below can index the array by row.
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].AttCnt = drPartAttributes.Length;

                        if (Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex]["IsInterProduct"]) && Convert.ToBoolean(PartProductWithRev.Rows[iPartSetHdrIndex]["IsPrimary"]))
                        {
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls = W2.Select(ar =>
                            /*Puting W2 in for each loop and then 'Select' or  make a new array from the "W2" with new class*/
                            new CostingPartAttributeDetails() { ConfigId = Convert.ToInt32(ar) }).ToArray();
                        }
                        else
                        {
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls = W2.Select(ar =>
                            /*Puting W2 in for each loop and then 'Select' or  make a new array from the "W2" with new class*/
                            new CostingPartAttributeDetails() { ProductID = Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].ProductID, ConfigId = Convert.ToInt32(ar) }).ToArray();
                        }

                        // Assigment variaiables .Values came from db table 
                        for (int iPartAtt = 0; iPartAtt < Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].AttCnt; iPartAtt++)
                        {
                            // Each attribute entry takes part, product, attribute, value and
                            // config from columns 0 to 4 of its row, overwriting the ConfigId
                            // first set from AttributeID when the array was built.
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls[iPartAtt].PartID = Convert.ToInt32(drPartAttributes[iPartAtt][0]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls[iPartAtt].ProductID = Convert.ToInt32(drPartAttributes[iPartAtt][1]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls[iPartAtt].AttributeID = Convert.ToInt32(drPartAttributes[iPartAtt][2]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls[iPartAtt].AttributeValueID = Convert.ToInt32(drPartAttributes[iPartAtt][3]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingPartAttributeDtls[iPartAtt].ConfigId = Convert.ToInt32(drPartAttributes[iPartAtt][4]);
                        }

                        // Retriving Machine Details from Machine Table with "Part" 
                        DataRow[] drMachineDetails = CommonShared.dtAllPartsMachineDetails.Select("ProductID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ProductId + "' AND PartID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].PartID + "' AND ConfigID = '" + Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].ConfigID + "'");
                        string[] W3 = drMachineDetails.AsEnumerable().Select(ch => Convert.ToString(ch["MachineID"])).ToArray();
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Machinectn = drMachineDetails.Length;
                        // Assingnment variables
                        Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingMachineDetails = W3.Select(ar =>
                        /*Puting W3 in for each loop and then 'Select' or  make a new array from the "W3" with new class*/
                        new CostingMachineDetails() { ProductID = Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].ProductId, ConfigID = Convert.ToInt32(ar) }).ToArray();
                        for (int iMachineDtl = 0; iMachineDtl < Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].Machinectn; iMachineDtl++)
                        {
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingMachineDetails[iMachineDtl].MachineID = Convert.ToInt32(drMachineDetails[iMachineDtl][0]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingMachineDetails[iMachineDtl].MachineHrs = Convert.ToDouble(drMachineDetails[iMachineDtl][1]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingMachineDetails[iMachineDtl].ConfigID = Convert.ToInt32(drMachineDetails[iMachineDtl][2]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingMachineDetails[iMachineDtl].ProductID = Convert.ToInt32(drMachineDetails[iMachineDtl][3]);
                            Component.LineItemBL.arrCostingSetHdr[iPartSetHdr].CostingWeightDtls[iPartAttWeight].CostingMachineDetails[iMachineDtl].PartID = Convert.ToInt32(drMachineDetails[iMachineDtl][4]);
                        }
                    }
                    iPartSetHdrIndex++;
                    iPartSetHdr++;
                }

                // Getting tel all unique Marterial Id Stored in a array 
                string[] materialRows = CommonShared.dtAllMaterialMaster.AsEnumerable().Select(ar => Convert.ToString(ar["MaterialMasterId"])).ToArray();
                // Rebuilt on every call from the whole shared material table, so it is replaced
                // rather than appended. Element l reads row l, and an empty Density reads as 1.
                Component.LineItemBL.arrMaterialMaster = materialRows.AsEnumerable().Select(ar => new MaterialMaster { MaterialMasterId = Convert.ToInt32(ar) }).ToArray();
                for (int l = 0; l < Component.LineItemBL.arrMaterialMaster.Count(); l++  ) // To get all the rows of data 
                {
                    Component.LineItemBL.arrMaterialMaster[l].MaterialMasterId = Convert.ToInt32(CommonShared.dtAllMaterialMaster.Rows[l][0]);
                    Component.LineItemBL.arrMaterialMaster[l].MaterialId = Convert.ToInt32(CommonShared.dtAllMaterialMaster.Rows[l][1]);
                    Component.LineItemBL.arrMaterialMaster[l].SlabId = Convert.ToInt32(CommonShared.dtAllMaterialMaster.Rows[l][2]);
                    Component.LineItemBL.arrMaterialMaster[l].isWeightSlabApplicable = Convert.ToBoolean(CommonShared.dtAllMaterialMaster.Rows[l][3]);
                    Component.LineItemBL.arrMaterialMaster[l].isCostPerUnit = Convert.ToBoolean(CommonShared.dtAllMaterialMaster.Rows[l][4]);
                    Component.LineItemBL.arrMaterialMaster[l].MaterialCost = Convert.ToDecimal(CommonShared.dtAllMaterialMaster.Rows[l][5]);
                    Component.LineItemBL.arrMaterialMaster[l].Machining_correction_factor = Convert.ToDecimal(CommonShared.dtAllMaterialMaster.Rows[l][6]);
                    Component.LineItemBL.arrMaterialMaster[l].Density = CommonShared.dtAllMaterialMaster.Rows[l][7].ToString() != string.Empty ? Convert.ToDecimal(CommonShared.dtAllMaterialMaster.Rows[l][7]) : 1;
                    Component.LineItemBL.arrMaterialMaster[l].LowerBound = Convert.ToInt32(CommonShared.dtAllMaterialMaster.Rows[l][8]);
                    Component.LineItemBL.arrMaterialMaster[l].UpperBound = Convert.ToInt32(CommonShared.dtAllMaterialMaster.Rows[l][9]);
                }
                //Getting machine MAster 
                string[] machineRows = CommonShared.dtAllMachineryMaster.AsEnumerable().Select(ar => Convert.ToString(ar["MachineId"])).Distinct().Cast<string>().ToArray();
                // Also rebuilt on each call, with one element per distinct MachineId, each read
                // from the table row at the same position. UnitCost goes through Convert.ToInt32,
                // which rounds a fraction to the nearest even integer; for example, 12.5 becomes
                // 12.
                Component.LineItemBL.arrMachineryMaster = machineRows.AsEnumerable().Select(ar => new MachineryMaster { MachineId = Convert.ToInt32(ar) }).ToArray();
                for (int k = 0; k < Component.LineItemBL.arrMachineryMaster.Count(); k++)// To get all the rows of data 
                {
                    Component.LineItemBL.arrMachineryMaster[k].MachineId = Convert.ToInt32(CommonShared.dtAllMachineryMaster.Rows[k][0]);
                    Component.LineItemBL.arrMachineryMaster[k].UnitCost = Convert.ToInt32(CommonShared.dtAllMachineryMaster.Rows[k][2]);
                    Component.LineItemBL.arrMachineryMaster[k].UISequence = Convert.ToInt32(CommonShared.dtAllMachineryMaster.Rows[k][6]);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Load Bill Of Materials
        /// </summary>
        private void LoadBom(Component Component)
        {
            DataTable PartProductWithRev = null;
            DataTable PartProductIdFilter = null;


            // Uses the GetPartSetHeader overload without a date, unlike LoadCosting. One
            // PartListMaster per distinct product, part and string ID is appended to
            // arrPartSetHdr.
            PartProductWithRev = CommonBL.GetPartSetHeader(Component.ProductId);

            PartProductIdFilter = PartProductWithRev.DefaultView.ToTable(true, "ProductID", "PartID", "PartStringID");
            int p_iBomSetHdr = Component.LineItemBL.arrPartSetHdr.Length;

            //To Add New Entries in Existing Array By Resize itssize Accordingly
            Array.Resize<PartListMaster>(ref Component.LineItemBL.arrPartSetHdr, p_iBomSetHdr + PartProductIdFilter.Rows.Count);

            int rowCnt = 0;
            int ProductRowIndex = 0;

            for (int rs = p_iBomSetHdr; rs < Component.LineItemBL.arrPartSetHdr.Length; rs++)
            {
                // Same in-place field writes as LoadLeadTime, with ProductName taken from
                // CommonShared.GetString.
                Component.LineItemBL.arrPartSetHdr[rs].ProductLineId = Convert.ToInt32(PartProductIdFilter.Rows[ProductRowIndex]["ProductID"]);
                Component.LineItemBL.arrPartSetHdr[rs].PartID = Convert.ToInt32(PartProductIdFilter.Rows[ProductRowIndex]["PartId"]);
                Component.LineItemBL.arrPartSetHdr[rs].PartStringID = Convert.ToInt32(PartProductIdFilter.Rows[ProductRowIndex]["PartStringID"]);
                Component.LineItemBL.arrPartSetHdr[rs].ProductName = Shared.CommonShared.GetString(Convert.ToInt32(PartProductIdFilter.Rows[ProductRowIndex]["ProductID"]));
                DataTable PartListDetails = CommonBL.GetPartDetails(Component.LineItemBL.arrPartSetHdr[rs].ProductLineId, Component.LineItemBL.arrPartSetHdr[rs].PartID);
                // Attribute IDs come from the unfiltered header rows with this PartID, paired with
                // the header's product.
                string[] arrIDs = PartProductWithRev.AsEnumerable().Where(ch => ch.Field<int>("PartID") == Component.LineItemBL.arrPartSetHdr[rs].PartID).Select(ch => Convert.ToString(ch["AttributeID"])).Distinct().Cast<string>().ToArray();
                ProductRowIndex++;

                // This is for checking Parts of partuclr Attributes and thei categories
                Component.LineItemBL.arrPartSetHdr[rs].AttributeIDs = arrIDs.AsEnumerable().Select(ar => new ProdAttrPair
                {
                    ProductAlias = Component.LineItemBL.arrPartSetHdr[rs].ProductLineId,
                    AttributeID = Convert.ToInt32(ar)
                }).Distinct().ToArray();

                Component.LineItemBL.arrPartSetHdr[rs].AttCnt = Component.LineItemBL.arrPartSetHdr[rs].AttributeIDs.Count();

                // Each distinct 'PartNumberID:PartNumber' pair becomes one PartsList entry. Its
                // detail rows are matched on PartNumberID, which also fills each detail's PartID,
                // and a null ProductID reads as 0.
                string[] strArrayPartDetails = PartListDetails.AsEnumerable().Select(ar => Convert.ToString(ar["PartNumberID"]) + ":" + Convert.ToString(ar["PartNumber"])).Distinct().Cast<string>().ToArray();
                Component.LineItemBL.arrPartSetHdr[rs].PartDtls = new PartsList[strArrayPartDetails.Count()];
                Component.LineItemBL.arrPartSetHdr[rs].Partcnt = strArrayPartDetails.Count();

                int DtlsRowCnt = 0;
                foreach (string strTempPartDetails in strArrayPartDetails)
                {
                    rowCnt++;
                    Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartNumberID = Convert.ToInt32(strTempPartDetails.Split(':')[0]);
                    Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartNumber = Convert.ToString(strTempPartDetails.Split(':')[1]);
                    DataRow[] drNominalSize = PartListDetails.Select("PartNumberID ='" + Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartNumberID + "'");
                    Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartListSetDetails = new PartListDtl[drNominalSize.Count()];
                    int DtlsCol = 0;
                    //This Loop assign the vales into PartListSetDetails   
                    //([AttributeID],[AttributeValueID],[ProductID],[PartID])
                    foreach (DataRow drTempNominalSize in drNominalSize)
                    {
                        Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartListSetDetails[DtlsCol].AttributeID = Convert.ToInt32(drTempNominalSize["AttributeID"]);
                        Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartListSetDetails[DtlsCol].AttributeValueID = Convert.ToInt32(drTempNominalSize["AttributeValueID"]);
                        Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartListSetDetails[DtlsCol].ProductID = drTempNominalSize["ProductID"] == DBNull.Value ? 0 : Convert.ToInt32(drTempNominalSize["ProductID"]);
                        Component.LineItemBL.arrPartSetHdr[rs].PartDtls[DtlsRowCnt].PartListSetDetails[DtlsCol].PartID = Convert.ToInt32(drTempNominalSize["PartNumberID"]);
                        DtlsCol++;
                    }
                    DtlsRowCnt++;
                }
            }
        }

        /// <summary>
        /// Load All Spec Out Rule Headers in Line Item Character VAlues
        /// </summary>
        /// <param name="LineItemBL">LineItemBL Sender object</param>
        private void LoadAllSpecOutRules(CPQ.LineItemBL LineItemBL)
        {
            try
            {
                // With no components the header array is emptied. Remove relies on this when the
                // last component goes.
                if (LineItemBL.Components.Count == 0)
                {
                    LineItemBL.ArrSpecOutRuleSetHdr = new ISpecOutRuleSetHdr[0];
                    return;
                }
                // A single comma list of every component's ParentProductID followed by every
                // ProductId drives both queries. Example: parents 10 and 11 with products 101 and
                // 111 give '10,11,101,111'. The conditions table is kept on the line item.
                String strProductIds = string.Join(",", LineItemBL.Components.Select(_comp => _comp.ParentProductID).ToArray()) + "," +
                                        string.Join(",", LineItemBL.Components.Select(_comp => _comp.ProductId).ToArray());
                DataTable dtSpecOutRule = CommonBL.GetAllSpecOutRules(strProductIds);
                LineItemBL.dtAllSpecOutCondition = CommonBL.GetAllSpecOutRuleConditions(strProductIds);
                // Replaced whole, one header per rule row, so it reflects only the components
                // present at this call.
                LineItemBL.ArrSpecOutRuleSetHdr = new ISpecOutRuleSetHdr[dtSpecOutRule.Rows.Count];
                if (dtSpecOutRule.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSpecOutRule.Rows.Count; i++)
                    {
                        ISpecOutRuleSetHdr SpecOutHdr = new SpecOutRuleSetHdr();
                        LineItemBL.ArrSpecOutRuleSetHdr[i] = SpecOutHdr;
                        SpecOutHdr.RuleID = Convert.ToInt32(dtSpecOutRule.Rows[i]["RuleID"]);
                        SpecOutHdr.ProductID = Convert.ToInt32(dtSpecOutRule.Rows[i]["ProductID"]);
                        SpecOutHdr.RuleTypeID = Convert.ToInt32(dtSpecOutRule.Rows[i]["RuleTypeID"]);
                        SpecOutHdr.RuleName = Convert.ToString(dtSpecOutRule.Rows[i]["RuleName"]);
                        SpecOutHdr.Description = Convert.ToString(dtSpecOutRule.Rows[i]["Description"]);
                        SpecOutHdr.RuleText = Convert.ToString(dtSpecOutRule.Rows[i]["RuleText"]);
                        SpecOutHdr.Sequence = dtSpecOutRule.Rows[i]["Sequence"] == DBNull.Value ? 0 : Convert.ToInt32(dtSpecOutRule.Rows[i]["Sequence"]);
                        SpecOutHdr.Pricing_Rules_Applicable = Convert.ToBoolean(dtSpecOutRule.Rows[i]["Pricing_Rules_Applicable"]);
                        SpecOutHdr.Drawing_Rules_Applicable = Convert.ToBoolean(dtSpecOutRule.Rows[i]["Drawing_Rules_Applicable"]);
                        SpecOutHdr.SparePart_Rules_Applicable = Convert.ToBoolean(dtSpecOutRule.Rows[i]["SparePart_Rules_Applicable"]);
                        SpecOutHdr.Selection_Applicable = Convert.ToBoolean(dtSpecOutRule.Rows[i]["Selection_Applicable"]);
                        // A rule starts enabled only when selection applies; the checks below can
                        // change that.
                        if (Convert.ToBoolean(dtSpecOutRule.Rows[i]["Selection_Applicable"]))
                        {
                            SpecOutHdr.IsEnabled = true;
                        }
                        else
                        {
                            SpecOutHdr.IsEnabled = false;
                        }


                        DataRow[] drProduct = CommonShared.dtProductHierarchy.Select("ProductID=" + SpecOutHdr.ProductID);

                        int ProductLevel = 0;
                        // The product level counts only when the rule's product has exactly one
                        // hierarchy row. Otherwise it stays 0, and the rule takes the
                        // level-2-or-below path.
                        if (drProduct.Length == 1)
                        {
                            ProductLevel = Convert.ToInt32(drProduct[0]["ProductLevel"]);
                        }
                        DataTable dtRuleConditions;
                        // For rules on products at level 2 or below, each condition's ProductAlias
                        // is resolved to a child product present on the line item, and that child
                        // replaces the alias in the conditions table. The rule is disabled when
                        // the alias has children but none is present, or has no children and is
                        // absent itself. Example: alias 20 with children 201 and 202, and a
                        // component 202, becomes 202.
                        if (ProductLevel <= 2)
                        {
                            dtRuleConditions = CommonBL.GetSpecOutRuleConditions(SpecOutHdr.RuleID, false);
                            if (dtRuleConditions != null && dtRuleConditions.Rows.Count > 0)
                            {
                                for (int i1 = 0; i1 < dtRuleConditions.Rows.Count; i1++)
                                {
                                    DataRow[] drProductAlias = CommonShared.dtProductHierarchy.Select("ParentProductID=" + dtRuleConditions.Rows[i1]["ProductAlias"]);
                                    if (drProductAlias != null && drProductAlias.Length >= 1)
                                    {
                                        bool IsPresent = false;
                                        for (int drProductAliasIndex = 0; drProductAliasIndex < drProductAlias.Length; drProductAliasIndex++)
                                        {
                                            // Children are tried in hierarchy row order and the
                                            // first one present wins.
                                            IsPresent = LineItemBL.Components.Any(comp => comp.ProductId == Convert.ToInt32(drProductAlias[drProductAliasIndex]["ProductID"]));
                                            if (IsPresent)
                                            {
                                                dtRuleConditions.Rows[i1]["ProductAlias"] = Convert.ToInt32(drProductAlias[drProductAliasIndex]["ProductID"]);
                                                break;
                                            }
                                        }
                                        if (!IsPresent)
                                        {
                                            SpecOutHdr.IsEnabled = false;
                                        }
                                    }
                                    else
                                    {
                                        bool bIsPresent = false;
                                        bIsPresent = LineItemBL.Components.Any(comp => comp.ProductId == Convert.ToInt32(dtRuleConditions.Rows[i1]["ProductAlias"]));
                                        if (!bIsPresent)
                                        {
                                            SpecOutHdr.IsEnabled = false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For deeper products only RuleTypeID 1 is checked. The rule ends
                            // enabled when every condition's alias is some component's product;
                            // the first absent alias disables it and stops the loop. Other rule
                            // types, or an empty conditions table, keep the Selection_Applicable
                            // result.
                            dtRuleConditions = CommonBL.GetSpecOutRuleConditions(SpecOutHdr.RuleID, true);
                            if (SpecOutHdr.RuleTypeID == 1)
                            {
                                if (dtRuleConditions != null && dtRuleConditions.Rows.Count > 0)
                                {
                                    for (int i1 = 0; i1 < dtRuleConditions.Rows.Count; i1++)
                                    {
                                        int productalias = Convert.ToInt32(dtRuleConditions.Rows[i1]["ProductAlias"]);
                                        bool bIsPresent = false;
                                        bIsPresent = LineItemBL.Components.Any(comp => comp.ProductId == productalias);
                                        if (bIsPresent)
                                        {
                                            SpecOutHdr.IsEnabled = true;
                                        }
                                        else
                                        {
                                            SpecOutHdr.IsEnabled = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The condition text is built after the aliases are resolved, so it
                        // carries the concrete child product IDs.
                        if (dtRuleConditions.Rows.Count > 0)
                        {
                            SpecOutHdr.RuleConditionText = SpecOutRuleEngine.BuildSQLText(dtRuleConditions);
                        }
                        // Actions are read whether or not the rule ended enabled, and the array is
                        // sized to the action rows.
                        DataTable dtRuleAction = CommonBL.GetSpecOutRuleActions(SpecOutHdr.RuleID);
                        SpecOutHdr.SpecOutRuleActions = new ISpecOutRuleAction[dtRuleAction.Rows.Count];
                        if (dtRuleAction.Rows.Count > 0)
                        {
                            for (int i1 = 0; i1 < dtRuleAction.Rows.Count; i1++)
                            {
                                ISpecOutRuleAction RuleAction = new SpecOutRuleAction();
                                SpecOutHdr.SpecOutRuleActions[i1] = RuleAction;
                                // For products at level 2 or below, an action's ProductAlias
                                // becomes the first child present on the line item. It is the
                                // alias itself when the alias has no children, and 0 when it has
                                // children but none is present. Deeper products copy the alias as
                                // it is.
                                DataRow[] drProduct1 = CommonShared.dtProductHierarchy.Select("ProductID=" + Convert.ToInt32(dtRuleAction.Rows[i1]["ProductAlias"]));

                                int ProductLevel1 = 0;
                                int ProductAlias1 = 0;
                                if (drProduct1.Length == 1)
                                {
                                    ProductLevel1 = Convert.ToInt32(drProduct1[0]["ProductLevel"]);
                                }
                                if (ProductLevel1 <= 2)
                                {
                                    DataRow[] drProductAlias1 = CommonShared.dtProductHierarchy.Select("ParentProductID=" + Convert.ToInt32(dtRuleAction.Rows[i1]["ProductAlias"]));
                                    if (drProductAlias1 != null && drProductAlias1.Length >= 1)
                                    {
                                        bool IsPresent = false;
                                        for (int drProductAliasIndex = 0; drProductAliasIndex < drProductAlias1.Length; drProductAliasIndex++)
                                        {
                                            IsPresent = LineItemBL.Components.Any(comp => comp.ProductId == Convert.ToInt32(drProductAlias1[drProductAliasIndex]["ProductID"]));
                                            if (IsPresent)
                                            {
                                                ProductAlias1 = Convert.ToInt32(drProductAlias1[drProductAliasIndex]["ProductID"]);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ProductAlias1 = Convert.ToInt32(dtRuleAction.Rows[i1]["ProductAlias"]);
                                    }
                                    // Whichever alias was chosen, attribute, value and rule type
                                    // are copied unchanged from the action row.
                                    RuleAction.ProductAlias = ProductAlias1;
                                    RuleAction.AttributeID = Convert.ToInt32(dtRuleAction.Rows[i1]["AttributeID"]);
                                    RuleAction.ValueID = Convert.ToInt32(dtRuleAction.Rows[i1]["ValueID"]);
                                    RuleAction.RuleTypeID = Convert.ToInt32(dtRuleAction.Rows[i1]["RuleTypeID"]);
                                }

                                else
                                {
                                    RuleAction.ProductAlias = Convert.ToInt32(dtRuleAction.Rows[i1]["ProductAlias"]);
                                    RuleAction.AttributeID = Convert.ToInt32(dtRuleAction.Rows[i1]["AttributeID"]);
                                    RuleAction.ValueID = Convert.ToInt32(dtRuleAction.Rows[i1]["ValueID"]);
                                    RuleAction.RuleTypeID = Convert.ToInt32(dtRuleAction.Rows[i1]["RuleTypeID"]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load All Model Codes Definiation
        /// </summary>
        private void LoadAllModelCodes(Component Component)
        {
            try
            {
                // Replaces Component.ArrModelCodeHdr with the product's model code sets for the
                // project date. Each set holds per-attribute details, and under each detail one
                // value code per row of GetAllModelCodes for that set, product and attribute.
                DataTable arrModelCodeHdr;
                arrModelCodeHdr = CommonBL.GetAllModelCodeHeaders(Component.LineItemBL.ProjectBL.ProjectDate, Component.ProductId);
                // Sized to the header rows, so a product with no model code sets gets an empty
                // array, not null; details and value codes follow the same rule.
                Component.ArrModelCodeHdr = new IModelCodeHdr[arrModelCodeHdr.Rows.Count];
                if (arrModelCodeHdr.Rows.Count > 0)
                {
                    for (int i = 0; i < arrModelCodeHdr.Rows.Count; i++)
                    {
                        IModelCodeHdr ModelCodeHdr = new ModelCodeHdr();
                        Component.ArrModelCodeHdr[i] = ModelCodeHdr;
                        ModelCodeHdr.ModelCodeSetId = Convert.ToInt32(arrModelCodeHdr.Rows[i]["ModelCodeSetId"]);
                        ModelCodeHdr.ProductId = Convert.ToInt32(arrModelCodeHdr.Rows[i]["ProductId"]);
                        ModelCodeHdr.ModelCodeSetName = Convert.ToString(arrModelCodeHdr.Rows[i]["ModelCodeSetName"]);
                        ModelCodeHdr.Description = Convert.ToString(arrModelCodeHdr.Rows[i]["Description"]);
                        ModelCodeHdr.ModelPrefix = Convert.ToString(arrModelCodeHdr.Rows[i]["ModelPrefix"]);

                        DataTable arrModelAttributeCodeDtl;
                        arrModelAttributeCodeDtl = CommonBL.GetAllModelCodeDetails(ModelCodeHdr.ModelCodeSetId);
                        ModelCodeHdr.ArrModelAttributeCodeDtl = new IModelAttributeCodeDtl[arrModelAttributeCodeDtl.Rows.Count];
                        if (arrModelAttributeCodeDtl.Rows.Count > 0)
                        {
                            for (int j = 0; j < arrModelAttributeCodeDtl.Rows.Count; j++)
                            {
                                IModelAttributeCodeDtl ModelAttributeCodeDtl = new ModelAttributeCodeDtl();
                                ModelCodeHdr.ArrModelAttributeCodeDtl[j] = ModelAttributeCodeDtl;
                                ModelAttributeCodeDtl.IProdAttrPair = new RuleEngine.ProdAttrPair();
                                ModelAttributeCodeDtl.IProdAttrPair.ProductAlias = Convert.ToInt32(arrModelAttributeCodeDtl.Rows[j]["ProductId"]);
                                ModelAttributeCodeDtl.IProdAttrPair.AttributeID = Convert.ToInt32(arrModelAttributeCodeDtl.Rows[j]["AttributeId"]);

                                // Value codes are fetched per detail, so one query runs for each
                                // attribute of each set.
                                DataTable arrModelAttributeValueCode = CommonBL.GetAllModelCodes(ModelCodeHdr.ModelCodeSetId, ModelAttributeCodeDtl.IProdAttrPair.ProductAlias, ModelAttributeCodeDtl.IProdAttrPair.AttributeID);

                                ModelAttributeCodeDtl.ArrModelAttributeValueCode = new IModelAttributeValueCode[arrModelAttributeValueCode.Rows.Count];
                                if (arrModelAttributeValueCode.Rows.Count > 0)
                                {
                                    for (int k = 0; k < arrModelAttributeValueCode.Rows.Count; k++)
                                    {
                                        IModelAttributeValueCode ModelAttributeValueCode = new ModelAttributeValueCode();
                                        ModelAttributeCodeDtl.ArrModelAttributeValueCode[k] = ModelAttributeValueCode;
                                        ModelAttributeValueCode.IProdAttrPair = new RuleEngine.ProdAttrPair();
                                        // Product, attribute and separator flag are copied from
                                        // the parent detail row j, while ValueId and Code come
                                        // from the value-code row k.
                                        ModelAttributeValueCode.IProdAttrPair.ProductAlias = Convert.ToInt32(arrModelAttributeCodeDtl.Rows[j]["ProductId"]);
                                        ModelAttributeValueCode.IProdAttrPair.AttributeID = Convert.ToInt32(arrModelAttributeCodeDtl.Rows[j]["AttributeId"]);
                                        ModelAttributeValueCode.IsSeperatorRequired = Convert.ToBoolean(arrModelAttributeCodeDtl.Rows[j]["SeperatorRequired"]);
                                        ModelAttributeValueCode.ValueId = Convert.ToInt32(arrModelAttributeValueCode.Rows[k]["ValueId"]);
                                        ModelAttributeValueCode.Code = Convert.ToString(arrModelAttributeValueCode.Rows[k]["Code"]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        new public void Remove(Component Component)
        {
            // ToList takes a snapshot, so specs can be removed from SpecSet inside the loop. Each
            // matching spec's row is deleted too, and only specs whose ProductId is this product
            // are touched.
            foreach (Spec Spec in Component.SpecSet.ToList().Where(tTemp => tTemp.ProductId == Component.ProductId))
            {
                Component.SpecSet.Remove(Spec);
                Spec.DeleteRow();
            }

            // The helpers run while the component is still in the list. RemoveRules reads a count
            // of 1 as the last component, and RemoveRules and RemoveCosting skip this component by
            // reference when checking shared ancestors. Moving base.Remove ahead of them would
            // change both checks.
            RemoveRules(Component);
            RemovePricing(Component);
            RemovePartList(Component);
            RemoveLeadTime(Component);
            RemoveCosting(Component);
            RemoveSpareParts(Component);

            // Only after the helpers is the component taken out and its row deleted. The cached
            // configuration and spec-out tables are then cleared, and the spec-out headers are
            // rebuilt for the components left, giving an empty array when none remain.
            base.Remove(Component);
            Component.DeleteRow();
            Component.LineItemBL.CheckApplicableRuleSetHdr = true;
            Component.LineItemBL.SpecSet.dtConfiguration = null;
            Component.LineItemBL.SpecSet.dtSpecOutRuleSet = null;
            Component.LineItemBL.SpecSet.AllowConfigurationTableRebuild = true;
            LoadAllSpecOutRules(Component.LineItemBL);
        }

        /// <summary>
        /// When the last component goes, all rule headers are dropped and IsGlobalRulesLoaded is
        /// reset so the next Add fetches the global headers again. Otherwise headers for this
        /// product and for every ancestor except 50001 are filtered out. Ancestors that another
        /// remaining component shares are kept.
        /// </summary>
        private void RemoveRules(Component Component)
        {
            if (Component.LineItemBL.Components.Count <= 1)
            {
                Component.LineItemBL.arrRuleSetHdr = new IRuleSetHdr[0];
                Component.LineItemBL.IsGlobalRulesLoaded = false;
                return;
            }
            // Removes every header whose ProductLineId is this product.
            Component.LineItemBL.arrRuleSetHdr = Array.FindAll(Component.LineItemBL.arrRuleSetHdr, c => !(c.ProductLineId == Component.ProductId));

            if (Component.LineItemBL.arrRuleSetHdr.Length > 0)
            {
                //Parent product Id delete
                int tmpProductID = Component.ProductId;
                //Get current component parents
                do
                {
                    tmpProductID = Convert.ToInt32(Shared.CommonShared.dtProductHierarchy.Select("ProductID=" + tmpProductID)[0]["ParentProductID"]);
                    // An ancestor's headers are kept while any other component has that ancestor,
                    // and HasAncestor counts that component's own product too. Example: removing
                    // 101, under 10 under 1, while 102 under 10 remains keeps the headers of both
                    // 10 and 1.
                    if (tmpProductID > 0 && tmpProductID != 50001 && !Component.LineItemBL.Components.Any(_o => _o != Component && HasAncestor(_o.ProductId, tmpProductID))) // Shared.CommonShared.ProductType.ProductFamily
                        Component.LineItemBL.arrRuleSetHdr = Array.FindAll(Component.LineItemBL.arrRuleSetHdr, _c => !(_c.ProductLineId == tmpProductID));
                }
                while (tmpProductID > 0);
            }
        }

        /// <summary>
        /// Tests pProductID itself first, then each parent in turn. A missing hierarchy row or a
        /// parent of 0 or less gives false. Example: HasAncestor(102, 10), with 102 under 10,
        /// returns true on the second pass.
        /// </summary>
        private bool HasAncestor(int pProductID, int pAncestorID)
        {
            while (pProductID > 0)
            {
                if (pProductID == pAncestorID)
                    return true;
                DataRow[] dr = CommonShared.dtProductHierarchy.Select("ProductID=" + pProductID);
                if (dr.Length == 0)
                    return false;
                pProductID = Convert.ToInt32(dr[0]["ParentProductID"]);
            }
            return false;
        }

        private void RemoveLeadTime(Component Component)
        {
            // Filters out this product's lead-time headers, then sends each of its
            // LineItemLeadTimes entries to DeleteLeadTime from an array snapshot. RemoveAll then
            // takes out any entries with this ProductID still left in the list.
            Component.LineItemBL.arrLeadTimeSetHdr = Array.FindAll(Component.LineItemBL.arrLeadTimeSetHdr, c => !(c.ProductLineId == Component.ProductId));

            //Update LeadTime Table
            CPQ.LineItemLeadTime[] LineItemLeadTimes = Component.LineItemBL.LineItemLeadTimes.Where(p => p.ProductID == Component.ProductId).ToArray();
            foreach (LineItemLeadTime LineItemLeadTime in LineItemLeadTimes)
            {
                Component.LineItemBL.LineItemLeadTimes.DeleteLeadTime(LineItemLeadTime);
            }
            Component.LineItemBL.LineItemLeadTimes.RemoveAll(c => c.ProductID == Component.ProductId);
        }

        private void RemovePartList(Component Component)
        {
            // Same pattern as RemoveLeadTime: headers of this product are filtered out, its
            // PartsList entries go to DeletePartList from a snapshot, and RemoveAll clears what
            // remains.
            Component.LineItemBL.arrPartSetHdr = Array.FindAll(Component.LineItemBL.arrPartSetHdr, c => !(c.ProductLineId == Component.ProductId));

            CPQ.PartList[] PartLists = Component.LineItemBL.PartsList.Where(p => p.ProductID == Component.ProductId).ToArray();
            foreach (PartList LineItemLeadTime in PartLists)
            {
                Component.LineItemBL.PartsList.DeletePartList(LineItemLeadTime);
            }
            Component.LineItemBL.PartsList.RemoveAll(c => c.ProductID == Component.ProductId);
        }

        private void RemovePricing(Component Component)
        {
            // Same pattern for charges: headers of this product are filtered out, its pricing
            // entries go to DeletePricing from a snapshot, and RemoveAll clears what remains.
            Component.LineItemBL.arrPriceSetHdr = Array.FindAll(Component.LineItemBL.arrPriceSetHdr, c => !(c.ProductLineId == Component.ProductId));

            CPQ.LineItemPricing[] LineItemPricings = Component.LineItemBL.LineItemPricings.Where(p => p.ProductID == Component.ProductId).ToArray();
            foreach (LineItemPricing LineItemPricing in LineItemPricings)
            {
                Component.LineItemBL.LineItemPricings.DeletePricing(LineItemPricing);
            }
            Component.LineItemBL.LineItemPricings.RemoveAll(c => c.ProductID == Component.ProductId);
        }

        private void RemoveCosting(Component Component)
        {
            // Costing headers are filtered by the product and by each ancestor no other component
            // shares, because LoadCosting appends headers from ancestor products as well.
            Component.LineItemBL.arrCostingSetHdr = Array.FindAll(Component.LineItemBL.arrCostingSetHdr, c => !(c.ProductId == Component.ProductId));
            int tmpProductID = Component.ProductId;
            // Example: with 101 under 10 under 1 and another component 102 under 10, only the
            // headers with ProductId 101 go. With no other component, the headers of 10 and 1 go
            // as well.
            do
            {
                tmpProductID = Convert.ToInt32(Shared.CommonShared.dtProductHierarchy.Select("ProductID=" + tmpProductID)[0]["ParentProductID"]);
                if (tmpProductID > 0 && tmpProductID != 50001 && !Component.LineItemBL.Components.Any(_o => _o != Component && HasAncestor(_o.ProductId, tmpProductID)))
                    Component.LineItemBL.arrCostingSetHdr = Array.FindAll(Component.LineItemBL.arrCostingSetHdr, _c => !(_c.ProductId == tmpProductID));
            }
            while (tmpProductID > 0);

            // Only costing rows whose ProductID is this product are deleted. Headers of the
            // ancestor products are dropped above.
            CPQ.LineItemCosting[] LineItemCostings = Component.LineItemBL.LineItemCostings.Where(p => p.ProductID == Component.ProductId).ToArray();
            // Snapshot first, so DeleteCosting can change the collection while the loop runs;
            // RemoveAll then clears any entries with this ProductID still present.
            foreach (LineItemCosting LineItemCosting in LineItemCostings)
            {
                Component.LineItemBL.LineItemCostings.DeleteCosting(LineItemCosting);
            }
            Component.LineItemBL.LineItemCostings.RemoveAll(c => c.ProductID == Component.ProductId);
        }

        private void RemoveSpareParts(Component Component)
        {
            // Sends every entry of LineItemSpareParts, whatever its product, to DeleteCosting from
            // an array snapshot. No header array is filtered here.
            CPQ.LineItemSparePart[] LineItemSpareParts = Component.LineItemBL.LineItemSpareParts.ToArray();
            foreach (LineItemSparePart LineItemSparePart in LineItemSpareParts)
            {
                Component.LineItemBL.LineItemSpareParts.DeleteCosting(LineItemSparePart);
            }
        }
    }
}
