/*
 * Supplies reference data to callers as DataTables or scalar values: product templates and
 * attribute options, rule, charge, part, lead-time and model-code sets, currencies, dropdown
 * lists, actuator and torque tables, spec-sheet labels, ITP defaults and Excel report layouts.
 * Most methods build T-SQL text from their arguments and pass it to SQLFunctions.GetDataTable or
 * ExecuteScalar. GetComponentChildrenList filters the shared CommonShared.dtProductMaster in
 * memory instead, and GetCertificateAttributes builds its table without a query. Dated lookups
 * write the project date as a yyyy-MM-dd literal and keep rows whose EffectFrom to EffectTo window
 * contains it, and site-aware ones read a column named Location plus the LocationID. Several
 * lookups come in header and detail pairs, where IDs returned by a header method such as
 * GetRuleSetHeader or GetPriceSetHeader are passed to the matching detail method.
 */
using System;
using System.Globalization;
using Shared;
using DL.Common;
using System.Data;
using System.Text.RegularExpressions;
using System.Linq;
using System.ServiceProcess;

namespace DL.CPQ
{
    /// <summary>
    /// Provides methods to get all necesary reference data required by the application
    /// </summary>
    public static class RefDataDL
    {
        //Current culture
        private static CultureInfo cInfo = new CultureInfo("en-US");

        #region Functions

        //Get the form template for a product
        public static DataTable GetTemplate(int ProductID, int TemplateID)
        {
            // Builds one row per template attribute. The inner derived table joins Template to
            // ProductDtl on product and attribute for the given ProductID and TemplateID, and
            // correlated subqueries fill CostingPartID, SparePartID, IgnoreFromRule and
            // ConvertDecimalSeperator from Attributes. The outer select adds ParentProductId from
            // Product, the same value on every row, and sorts by ScrSeq so rows come back in
            // screen order. That Product subquery must match at most one row or SQL Server raises
            // an error, and with no match the column is NULL.
            return SQLFunctions.GetDataTable
                (
                "Select AttrID,ValueID,IsUIAttribute,IsNonEditable,Drawing,Pricing,IsAttrShowOnlyValidValues,AttributeColor,AffectsValveSizing,AffectsActuatorSizing,AllowOther,AllowNA,ScrSeq,IgnoreFromRule,ConvertDecimalSeperator,IsGroupMaster,GroupNameID ,MaterialpopulationonDrawingAttId , ParentProductId = (SELECT ParentProductId FROM Product WHERE ProductId = " + ProductID + @"),CostingPartID ,SparePartID " +
                                                                              " From(Select T.AttrID,T.ValueID,P.IsUIAttribute,"+
                                                                              "(select CostingPartID from Attributes where AttributeID=P.AttributeID)as CostingPartID," +
                                                                              "(select SparePartID from Attributes where AttributeID=P.AttributeID)as SparePartID," +
                                                                              "(select IgnoreFromRule from Attributes where AttributeID=P.AttributeID)as IgnoreFromRule," +
                                                                              "(select ConvertDecimalSeperator from Attributes where AttributeID=P.AttributeID)as ConvertDecimalSeperator " +
                                                                              ",P.AttributeColor,P.AffectsValveSizing,P.AffectsActuatorSizing,P.IsGroupMaster,P.GroupNameID,P.AllowOther,P.AllowNA,P.ScrSeq ,P.Pricing ,P.IsNonEditable,P.Drawing,P.IsAttrShowOnlyValidValues,P.MaterialpopulationonDrawingAttId   " +
                                                                              "from Template as T " +
                                                                              "Inner Join ProductDtl as P on T.ProdID = P.ProductID AND T.AttrID = P.AttributeID AND T.ProdID=" + ProductID + " AND T.TempID=" + TemplateID + ") as t " +
                                                                              "order by ScrSeq",true,"GetTemplate");
        }

        //Get the form template for a product
        public static int GetTemplateID(int Standard, int Industry, int Process)
        {
            // Looks up the template for one Standard, Industry and Process combination; the result
            // is the TemplateID that GetTemplate takes. Convert.ToInt32 gives 0 for a null scalar
            // and throws InvalidCastException for DBNull.
            return Convert.ToInt32(SQLFunctions.ExecuteScalar(@"Select TempID from TemplateIDs where Standard=" + Standard +
                                                              " AND Industry=" + Industry + " AND Process=" + Process));
        }

        //Get Attribute Options for a product 
        public static DataTable GetAttributeOptions(int ProductID, int AttributeID, DateTime dtProjectDate, int LocationID)
        {
            // Returns every valid value of one attribute for a product, in Validity.ScrSeq order,
            // with its image and description string IDs. Values out of effect are not filtered
            // out; IsInEffect marks them instead. It is 1 only when the site flag column, named
            // Location plus LocationID (LocationID 3 reads Location3), is 1 and the project date
            // lies within EffectFrom to EffectTo inclusive; a NULL flag counts as 0. CONVERT(DATE)
            // drops time parts, so whole days are compared.
            return SQLFunctions.GetDataTable(@"Select Validity.ValueID, Validity.ImageSource, " +
                                             "AttributeValues.DescriptionStringID,(AttributeValues.PrintDescriptionStringID),AttributeValues.DrawingShortDescriptionStringId," +
                                             "(Case when ISNULL(Location" + LocationID + ",0)=1 AND CONVERT(DATE,'" + Convert.ToDateTime(dtProjectDate, cInfo).ToString("yyyy-MM-dd") + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) " +
                                             "then 1 else 0 end) as IsInEffect " +
                                             " " +
                                             "from Validity " +
                                             "INNER JOIN AttributeValues on Validity.AttributeID=AttributeValues.AttributeID and Validity.ValueID=AttributeValues.ValueID " +
                                             "where Validity.ProductID=" + ProductID + " AND " +
                                             "Validity.AttributeID=" + AttributeID + " order by Validity.ScrSeq", true, "GetAttributeOptions");
        }

        //Get rule sets for UI and global
        public static DataTable GetRuleSetHeader(int ProductID, System.DateTime ProjectDate)
        {
            // Returns the active rule sets of one product whose effective window contains the
            // project date. Unlike GetGlobalRuleSetHeader there is no join to RuleSetDtl, so sets
            // without detail rows are included. The RuleSetId of each row is what
            // GetRuleSetAttributes and GetRuleDetails take.
            return SQLFunctions.GetDataTable(@"SELECT RM.ProductID,RM.RuleSetId,RM.RuleSetName,RM.HasPTRules,RM.HasInterpolationRules,TemperatureThreshold,PressureThreshold FROM RuleSetMaster RM WHERE RM.IsActive=1 AND " +
                                             "RM.ProductId = " + ProductID + @" AND " +
                                             "CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,RM.EffectFrom) AND CONVERT(DATE,RM.EffectTo) order by RuleSetId,ProductID", true, "GetRuleSetHeader");
        }

        //Get details of rule attributes of a rule set
        public static DataTable GetRuleSetAttributes(int RuleSetID)
        {
            // Only AttributeID is returned, but rows are sorted by ProductAlias first. Attributes
            // therefore come grouped by alias, and an attribute listed under two aliases appears
            // twice.
            return SQLFunctions.GetDataTable(@"SELECT AttributeID FROM RULESETDTL WHERE RuleSetId= " + RuleSetID + " ORDER BY ProductAlias,AttributeID", true, "GetRuleSetAttributes");
        }

        //Get price sets for UI 
        public static DataTable GetPriceSetHeader(int ProductID, System.DateTime ProjectDate)
        {

            // Joins each active, in-effect charge of the product to its ChargeHdr rows, so a
            // charge with three header attributes gives three rows; DISTINCT removes only exact
            // duplicates. Rows come in MasterSeq order, and the ChargeID of each row is the
            // PriceSetID that GetPriceDetails takes.
            return SQLFunctions.GetDataTable(@"SELECT DISTINCT CM.ProductID,CM.ChargeID,CM.ChargeStringID,CM.ChargeTypeID,CH.AttributeID, CM.[MasterSeq],CM.[IsUICharge] " +
                                             " FROM ChargeMaster CM INNER JOIN ChargeHdr CH ON CM.PRODUCTID=CH.PRODUCTID AND " +
                                             "CM.ChargeId=CH.ChargeID WHERE CM.IsActive=1 AND CM.ProductId = " + ProductID + @" " +
                                             "AND CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,CM.EffectFrom) AND CONVERT(DATE,CM.EffectTo) ORDER BY CM.[MasterSeq] ", true, "GetPriceSetHeader");
        }


        //Get price details  
        public static DataTable GetPriceDetails(int ProductID, int PriceSetID, System.DateTime ProjectDate)
        {
            // Reads the prices of one charge. ChargeDtl links each PriceID to attribute and value
            // pairs, and Prices adds Price, IsCalculated, PriceRefID, PriceRefChargeID,
            // OperatorID, Value and IsValueInPercent. The project date is tested against each
            // price's own effective window, and sorting by PriceID keeps the rows of one price
            // together.
            return SQLFunctions.GetDataTable(@"SELECT ProductID,PS.PriceID, AttributeID,AttributeValueID,PD.Price " +
                                                               ",PD.IsActive IsPriceActive " +
                                                               ",PD.Iscalculated " +
                                                               ",PD.PriceRefID" +
                                                               ",PD.PriceRefChargeID" +
                                                               ",PD.OperatorID" +
                                                               ",PD.Value " +
                                                               ",PD.IsValueInPercent" +
                                     " FROM ChargeDtl PS INNER JOIN Prices PD ON PS.PriceID=PD.PriceID WHERE IsActive=1 AND " +
                                     "ProductId=" + ProductID + " AND ChargeID=" + PriceSetID + @" AND " +
                                     "CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,PD.EffectFrom) AND CONVERT(DATE,PD.EffectTo) ORDER BY PS.PriceID", true, "GetPriceDetails");
        }

        //Get rule sets for Global
        public static DataTable GetGlobalRuleSetHeader(System.DateTime ProjectDate)
        {
            // Same shape as GetRuleSetHeader, but for the fixed ProductId 50001 in place of a
            // caller's product. The inner join to RuleSetDtl drops rule sets with no detail rows,
            // and DISTINCT folds the one row per detail row back to one row per set. It passes
            // false as the second argument where the per-product version passes true.
            return SQLFunctions.GetDataTable(@"SELECT distinct RM.ProductID,RM.RuleSetId,RM.RuleSetName,RM.HasPTRules,RM.HasInterpolationRules,TemperatureThreshold,PressureThreshold FROM " +
                                                                @"RuleSetMaster RM " +
                                                                " INNER JOIN RuleSetDtl RD ON RM.RuleSetId=RD.RuleSetId " +
                                                                "WHERE RM.IsActive=1 AND " +
                                                                "RM.ProductId = " + 50001 + @" AND " +
                                                                " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,RM.EffectFrom) AND CONVERT(DATE,RM.EffectTo) order by RuleSetId,RM.ProductID",false,"GetGlobalRuleSetHeader");
        }

        //Get all the rules for a rule set
        public static DataTable GetRuleDetails(int ProductID, int RuleSetID, System.DateTime ProjectDate, int LocationID)
        {
            // Each rule is spread over several rows, one per attribute and value, sorted by
            // RuleId, then ProductAlias and AttributeID so a caller can group them. Only active
            // rules of the given set that are enabled in the site column Location plus LocationID
            // and in effect on the project date are returned.
            return SQLFunctions.GetDataTable(@"SELECT RuleID, AttributeID,AttributeValueID,ProductAlias FROM Rules WHERE IsActive=1 AND " +
                                 "ProductId=" + ProductID + " AND RuleSetId=" + RuleSetID + " AND Location" + LocationID + "=1 AND " +
                                 " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) order by RuleId,ProductAlias,AttributeID", true, "GetRuleDetails");
        }

        //Get all the rules for a rule set
        public static DataTable GetPartMasterDetails(int ProductID, int RuleSetID, System.DateTime ProjectDate, int LocationID)
        {
            // Runs the same query, with the same name argument, as GetRuleDetails, so its rows
            // come from Rules and not from a part table.
            return SQLFunctions.GetDataTable(@"SELECT RuleID, AttributeID,AttributeValueID,ProductAlias FROM Rules WHERE IsActive=1 AND " +
                                 "ProductId=" + ProductID + " AND RuleSetId=" + RuleSetID + " AND Location" + LocationID + "=1 AND " +
                                 " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) order by RuleId,ProductAlias,AttributeID", true, "GetRuleDetails");
        }
        //Get attributes used in pricing
        public static DataTable GetPricingAttributes()
        {
            // Lists every attribute that any charge detail refers to, across all products and
            // dates, each once.
            return SQLFunctions.GetDataTable(@"SELECT DISTINCT AttributeID FROM ChargeDtl",true,"GetPricingAttributes");
        }
        /// <summary>
        /// Reads the PartMaster rows of one product that are active and in effect on the project
        /// date, sorted by UISequence. The one-argument GetPartSetHeader overload further down
        /// reads PartsListMaster instead, so the two overloads return different columns.
        /// </summary>
        public static DataTable GetPartSetHeader(int ProductID, System.DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable(@"SELECT DISTINCT PM.ProductId,PM.PartID,PM.PartName,PM.ComponentType,PM.UISequence,PM.Description, PM.ParentProductId, PM.ParentLevel, PM.IsMaterialCostApplicable, PM.MaterialAttributeID ,PM.ParentChildInfo, PM.ChildList, PM.CostCalculationMethod, PM.CalculationMethodApplyOn, PM.MultiplyingFactor, PM.ParentId, PM.IsApplicableForSparePart, PM.IsInterProduct, PM.IsPrimary FROM " +
                                                             @"PartMaster PM WHERE PM.IsActive=1 AND " +
                                             "PM.ProductId = " + ProductID + @" AND " +
                                             "CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,PM.EffectFrom) AND CONVERT(DATE,PM.EffectTo) ORDER BY PM.[UISequence] ", true, "GetPartSetHeader");
        }

        /// <summary>
        /// For one part of a product, returns each attribute configuration with its weight data and
        /// machine hours. Both joins are inner joins on product, part and ConfigID, so a
        /// configuration that lacks a PartWeightDetails or a PartMachineHours row is left out, and
        /// one with two machine rows appears twice. Only the weight row's effective window is
        /// tested against the project date, and rows come in ConfigID order.
        /// </summary>
        public static DataTable GetPartDetails(int ProductID, int PartSetID, System.DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable(@"select PD.ProductID, PD.PartID, PD.AttributeID, PD.AttributeValueID, PD.ConfigID, PW.IsWeightCalculated, PW.Weight, PW.Volume, PW.Density, PW.Quantity, PW.Unit, PW.Purchase_mfg, PW.Rate, MH.MachineID, MH.MachineHrs " +
                                            " FROM PartAttributeConfiguration PD INNER JOIN PartWeightDetails PW ON " +
                                            "PD.ProductID = PW.ProductID and PD.PartID = PW.PartID and PD.ConfigID = PW.ConfigID " +
                                            "INNER JOIN PartMachineHours MH ON PD.ProductID = MH.ProductID and PD.PartID = MH.PartID and PD.ConfigID = MH.ConfigID " +
                                            "Where PD.ProductID=" + ProductID + " AND PD.PartID=" + PartSetID + " AND " +
                                            "CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,PW.EffectFrom) AND CONVERT(DATE,PW.EffectTo) ORDER BY PW.ConfigID", true, "GetPartDetails");



        }
        //Get global part sets 
        public static DataTable GetGlobalPartSetHeader(System.DateTime ProjectDate)
        {

            // Same columns and filters as the dated GetPartSetHeader, but for the fixed ProductID
            // 50001 and sorted by PartID, then ProductID, instead of UISequence; false is passed
            // as the second argument.
            return SQLFunctions.GetDataTable(@"SELECT distinct PM.ProductId,PM.PartID,PM.PartName,PM.ComponentType,PM.UISequence,PM.Description," +
                                                              " PM.ParentProductId, PM.ParentLevel, PM.IsMaterialCostApplicable, PM.MaterialAttributeID ,PM.ParentChildInfo, PM.ChildList,"+
                                                              " PM.CostCalculationMethod, PM.CalculationMethodApplyOn, PM.MultiplyingFactor, PM.ParentId, PM.IsApplicableForSparePart, "+
                                                              " PM.IsInterProduct, PM.IsPrimary " +
                                                            " FROM PartMaster PM WHERE PM.IsActive=1 AND "
                                                            + "PM.ProductID = " + 50001 + @" AND "
                                                            + " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,PM.EffectFrom) AND CONVERT(DATE,PM.EffectTo) order by PartID,PM.ProductID",false,"GetGlobalPartSetHeader");
        }

        /// <summary>
        /// Reads the attribute list of a part from PartAttributeDetails, with no product or date
        /// filter. It shares the name argument "GetPartAttributes" with the
        /// PartAttributeConfiguration queries below.
        /// </summary>
        public static DataTable GetPartSetAttributes(int PartID)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartAttributeDetails WHERE PartID= " + PartID + " ORDER BY AttributeID", true, "GetPartAttributes");
        }
        /// <summary>
        /// Returns every configuration row of one part of a product, ordered by ConfigID and then
        /// AttributeID, so the rows of each configuration are adjacent.
        /// </summary>
        public static DataTable GetPartAttributes(int productId, int PartID)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartAttributeConfiguration WHERE PartID= " + PartID + "and ProductID = " + productId + " ORDER BY ConfigID,AttributeID", true, "GetPartAttributes");
        }

        /// <summary>
        /// The three GetPartAttributesforWeight overloads read PartAttributeConfiguration at
        /// different widths: this one narrows to one ConfigID, the one-argument form takes every
        /// part of the product, and the two-argument form sends the same query as
        /// GetPartAttributes.
        /// </summary>
        public static DataTable GetPartAttributesforWeight(int productId, int PartID,int configID)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartAttributeConfiguration WHERE PartID= " + PartID + "and ProductID = " + productId + "and ConfigID = " + configID + " ORDER BY ConfigID,AttributeID", true, "GetPartAttributes");
        }



        /// <summary>
        /// Returns the configuration rows of all parts of the product; rows of different parts that
        /// share a ConfigID sit next to each other.
        /// </summary>
        public static DataTable GetPartAttributesforWeight(int productId)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartAttributeConfiguration WHERE ProductID = " + productId +" ORDER BY ConfigID,AttributeID", true, "GetPartAttributes");
        }
        public static DataTable GetPartAttributesforWeight(int productId, int PartID)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartAttributeConfiguration WHERE PartID= " + PartID + "and ProductID = " + productId + " ORDER BY ConfigID,AttributeID", true, "GetPartAttributes");
        }

        /// <summary>
        /// Returns the active weight rows of one part whose effective window contains the project
        /// date. The overload below drops the part filter to read every part of the product, and
        /// GetPartWeigthAsPerAtt adds a ConfigID filter.
        /// </summary>
        public static DataTable GetPartWeigth(int productId, int PartID, DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartWeightDetails WHERE PartID= " + PartID + " and ProductID = " + productId + " and IsActive=1" +
                                                                 "  AND " +
                                             " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) ORDER BY ConfigID", true, "GetPartWeigth");
        }
        public static DataTable GetPartWeigth(int productId, DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartWeightDetails WHERE ProductID = " + productId + " and IsActive=1" +
                                                                 "  AND " +
                                             " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) ORDER BY ConfigID", true, "GetPartWeigth");
        }
        /// <summary>
        /// Narrowest weight lookup: one configuration of one part, still limited to active rows in
        /// effect on the project date.
        /// </summary>
        public static DataTable GetPartWeigthAsPerAtt(int productId, int PartID, int ConfigID, DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartWeightDetails WHERE PartID= " + PartID + "and ProductID = " + productId + "and ConfigID = " + ConfigID + " and IsActive=1" +
                                                                 "  AND " +
                                             " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) ORDER BY ConfigID", true, "GetPartWeigth");
        }

        /// <summary>
        /// The PartMachineHours lookups apply neither an IsActive nor a date filter. The three
        /// overloads differ only in how far they narrow, from one configuration of a part to every
        /// part of the product.
        /// </summary>
        public static DataTable GetPartMachineHours(int productId, int PartID, int ConfigID)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartMachineHours WHERE PartID= " + PartID + "and ProductID = " + productId + "and ConfigID = " + ConfigID + " ORDER BY ConfigID", true, "GetPartMachineHoues");
        }
        public static DataTable GetPartMachineHours(int productId)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartMachineHours WHERE ProductID = " + productId + " ORDER BY ConfigID", true, "GetPartMachineHoues");
        }
        public static DataTable GetPartMachineHours(int productId, int PartID)
        {
            return SQLFunctions.GetDataTable(@"SELECT * FROM PartMachineHours WHERE PartID= " + PartID + "and ProductID = " + productId + " ORDER BY ConfigID", true, "GetPartMachineHoues");
        }
         

        /// <summary>
        /// Lists the machines in effect on the project date with their unit costs, in UISequence
        /// order. GetMachineryMaster below applies the same filter but returns every column.
        /// </summary>
        public static DataTable GetAllMachineHrs(DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable("select distinct [MachineId],[Description],[UnitCost],[UISequence]" + " " +
                "FROM " +
                             @"MachineryMaster WHERE IsActive=1 " +
                                             " AND " +
                                             " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) order by UISequence", true, "GetAllMachineHoues");
        }

        
        public static DataTable GetMaterialMaster()
        {
            // Joins each material to its weight slab. The left outer join keeps materials whose
            // SlabId has no MaterialSlabMaster row, and ISNULL then reports both bounds as 0: such
            // a material comes back with LowerBound 0 and UpperBound 0. No active or date filter
            // is applied.
            return SQLFunctions.GetDataTable("select  mm.MaterialMasterId," +
                                                "mm.MaterialId," +
                                                 "mm.SlabId," +
                                                "mm.IsWeightSlabApplicable," +
                                                "mm.IsCostPerUnit," +
                                                "mm.MaterialCost," +
                                                "mm.Machining_correction_factor," +
                                                "mm.Density," +
                                                "isNULL(ms.LowerBound, 0) as LowerBound, " +
                                                "isNULL(ms.UpperBound, 0) as UpperBound " +
                                            "from MaterialMaster MM " + 
                                            "left outer join MaterialSlabMaster MS " + 
                                            "on mm.SlabId = ms.SlabId", true, "GetPartMachineHoues");
        }
        /// <summary>
        /// Same active and date filter as GetAllMachineHrs, with all columns of MachineryMaster and
        /// without DISTINCT.
        /// </summary>
        public static DataTable GetMachineryMaster(DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable("select * from MachineryMaster  WHERE IsActive=1 " +
                                             " AND " +
                                             " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) order by UISequence", true, "GetMachineryMaster");
        }
        /// <summary>
        /// Reads every active, in-effect weight row across all products and parts.
        /// GetAllPartsAttribute and GetAllPartsMachineDetails below read their whole tables with no
        /// filter at all.
        /// </summary>
        public static DataTable GetAllPartsWeight(DateTime ProjectDate)
        {
            return SQLFunctions.GetDataTable(@"select * from PartWeightDetails"  +
                                             "  WHERE IsActive=1" +
                                             "  AND " +
                                             " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) order by ConfigID", true, "GetAllPartsWeight");
        }
        public static DataTable GetAllPartsAttribute()
        {
            return SQLFunctions.GetDataTable(@"select * from PartAttributeConfiguration order by ConfigID", true, "GetAllPartsAttribute");
        }
        public static DataTable GetAllPartsMachineDetails()
        {
            return SQLFunctions.GetDataTable(@"select * from PartMachineHours order by ConfigID", true, "GetAllPartsMachineDetails");
        }

        //Get all currecy details
        public static DataTable GetCurrecyDetails()
        {
            // Returns the active currencies in ScrSeq order, with exchange rate, code and symbol.
            return SQLFunctions.GetDataTable(@"SELECT ID,Currency,CurrencyExchangeRate,CurrencyCode,CurrencySymbol FROM " +
                                             @"CurrencyMaster where IsActive=1 order by ScrSeq ", true, "GetCurrecyDetails");
        }


        public static decimal GetCNMultiplier(int CurrencyID) 
        {
        // Convert.ToDecimal yields 0 when the scalar is null and throws InvalidCastException when
        // it is DBNull.
        return Convert.ToDecimal(SQLFunctions.ExecuteScalar(@"SELECT Multiplier FROM CurrencyMaster WHERE ID=" + CurrencyID, true, "GetCNMultiplier"));
        }

        public static DataTable GetDrawingAttributes()
        {
            // Reads the product-independent Attributes table, so the result is the same for every
            // product; DISTINCT keeps each attribute once.
            string CommandText = @"SELECT distinct AttributeID FROM Attributes where AffectsDrawing=1";
            // Uses the GetDataTable overload that takes only the SQL text, without the extra
            // arguments most methods here pass.
            return SQLFunctions.GetDataTable(CommandText);
        }

        public static DataTable GetAffectsValveSizing_Attribute(int productID)
        {
            // Returns the attributes of one product whose ProductDtl flag AffectsValveSizing is 1.
            // GetAffectsActuatorSizing_Attribute below is the same query on the
            // AffectsActuatorSizing flag.
            string CommandText = @"SELECT Distinct AttributeID FROM ProductDtl  WHERE AffectsValveSizing = 1 AND ProductID = " + productID;
            return SQLFunctions.GetDataTable(CommandText);
        }

        public static DataTable GetAffectsActuatorSizing_Attribute(int productID)
        {
            string CommandText = @"SELECT Distinct AttributeID FROM ProductDtl  WHERE AffectsActuatorSizing = 1 AND ProductID = " + productID;
            return SQLFunctions.GetDataTable(CommandText);
        }
        #endregion


        public static DataTable GetFluidSinglePhase()
        {
            // The standard fluids come from Fluid_Ref on the default connection.
            DataTable dtMaster = SQLFunctions.GetDataTable("SELECT FluidID, FluidName, FluidState, FluidPC, FluidTC, FluidRank, FluidType, MW, K, Density, Z, Viscosity, " +
                                                            " FluidEqType, FluidEqA, FluidEqB, FluidEqC, FluidEqD, FluidEqE, FluidRefTemp"+
                                                       "   FROM Fluid_Ref ORDER BY FluidRank");

            // Custom fluids are read from CustomFluid_Ref through the Secondary connection, with
            // the same column list so that Merge can line the columns up by name.
            DataTable dtMasterCustom = SQLFunctions.GetDataTable("SELECT FluidID, FluidName, FluidState, FluidPC, FluidTC, FluidRank, FluidType, MW, K, Density, Z, Viscosity, " +
                                                                 " FluidEqType, FluidEqA, FluidEqB, FluidEqC, FluidEqD, FluidEqE, FluidRefTemp" +
                                                            "   FROM CustomFluid_Ref ORDER BY FluidRank", CommonShared.ConnectionType.Secondary);

            // DataTable.Merge appends the custom rows when no primary key is set, and updates rows
            // with equal keys when one is. FluidRank ordering therefore holds only within each
            // source, and custom rows that are added come after all standard rows.
            dtMaster.Merge(dtMasterCustom);

            return dtMaster;
        }

        public static double GetValveOutletArea(int valveSizeId, int ratingClassId)
        {
            return Convert.ToDouble(SQLFunctions.ExecuteScalar(@"SELECT ValveOutletArea FROM ValveOutletArea_Ref WHERE ValveSizeId = " + valveSizeId
                                                   + @" AND RatingClassId = " + ratingClassId));
        }

        public static DataTable BindQuoteStatus()
        {
            // Returns the quote status IDs in SeqNo order.
            return SQLFunctions.GetDataTable("Select QuoteID from QuoteStatus order by SeqNo asc",true,"BindQuoteStatus");
               
            
        }
        //Region DropDown
        public static DataTable BindRegion()
        {
            return SQLFunctions.GetDataTable("Select RegionID from Region",true,"BindRegion");
        }

        //Industry Dropdown
       public static DataTable BindIndustry()
        {
            // Lists only industries flagged Active '1', from the Secondary connection, sorted by
            // Sequence and then by name when Sequence is equal.
            return  SQLFunctions.GetDataTable(" select IndustryID,Sequence,IndustryName from Industry where [Active]='1' order by Sequence ASC,IndustryName ASC",CommonShared.ConnectionType.Secondary);
        }
      // process Dropdown
       public static DataTable BindProcess(int ID)
       {
           // Lists the active processes of the given IndustryID, with the same ordering rule as
           // BindIndustry.
           return  SQLFunctions.GetDataTable(@"select ProcessID,Sequence,ProcessName from Process where [Active]='1' and IndustryID =" + ID+ " order by Sequence ASC,ProcessName ASC",CommonShared.ConnectionType.Secondary);
       }

       // Hazardous Location Dropdown
      
       public static DataTable BindHazardousLocation()
       {
           // This and the dropdown loaders that follow return the ID and name columns of a small
           // lookup table with no filter and no ORDER BY, so SQL Server does not promise any row
           // order.
           return  SQLFunctions.GetDataTable("Select HazardousLocationID,HazardousLocationName from HazardousLocation",true,"BindHazardousLocation");
       }

      // Zone Dropdown
       public static DataTable BindZone()
       {
           return  SQLFunctions.GetDataTable("Select ZoneID,ZoneName from Zone",true,"BindZone");
       }

      // Division Dropdown
       public static DataTable BindDivision()
       {
           return  SQLFunctions.GetDataTable("Select DivisionID,DivisionValue from Division",true,"BindDivision");
       }

      // Approval Type Dropdown
      
       public static DataTable BindApprovalType()
       {
           return  SQLFunctions.GetDataTable("Select ApprovalTypeID,ApprovalTypeName from ApprovalType",true,"BindApprovalType");
       }

      // Class Zone Dropdown
       public static DataTable BindClassZone()
       {
           return  SQLFunctions.GetDataTable("Select ClassZoneID,ClassZoneName from ClassZone",true,"BindClassZone");
       }

      // Gas Group Dropdown
       public static DataTable BindGasGroup()
       {
           return  SQLFunctions.GetDataTable("Select GasGroupID,GasGroupName from GasGroup",true,"BindGasGroup");
       }

      // Line Temperature Dropdown
       public static DataTable BindLineTemp()
       {
           return  SQLFunctions.GetDataTable("Select TemperatureID,Temperature from Temperature",true,"BindLineTemp");
       }

       // Class Dropdown
      
       public static DataTable BindClass()
       {
           return  SQLFunctions.GetDataTable("Select ClassID,ClassName from Class",true,"BindClass");
       }

      //Ingress 

       public static DataTable BindIngress()
       {
           return  SQLFunctions.GetDataTable("Select IngressID,IngressName from Ingress",true,"BindIngress");
       }

      // Line Item Group Dropdown
       public static DataTable BindGroup()
       {
           return  SQLFunctions.GetDataTable("Select GroupID,GroupName from LineitemGroup",true,"BindGroup");
       }

      // Application

           public static DataTable BindApplication(int processid)
       {
               // Lists the applications of one process; only ApplicationID is returned.
               return SQLFunctions.GetDataTable("Select ApplicationID from Application where ProcessID =" + processid, true, "BindApplication");
       }
           //Manufacturing Site Dropdown
           public static DataTable BindManufacturingSite()
           {
               // Lists manufacturing sites by their string ID and code from LocationMaster.
               return SQLFunctions.GetDataTable("Select LocationStringID ,LocationStringCode from LocationMaster", true, "BindManufacturingSite");
           }

           #region NotYetRequired
           public static DataTable GetValveData(int valvesize, int rating, int trimtype, int ValveComponent)
           {
               // Returns actuator sizing data for one valve size, rating class, trim type and
               // component; all four must match stored values exactly.
               return SQLFunctions.GetDataTable(@"Select ValveSize_In,RatingClass,TrimType,SeatArea_SqIn,StemDia_In,StdActSize,Stroke,Component from Valve_ActuatorData where ValveSize_In=" + valvesize + " and RatingClass=" + rating + " and TrimType=" + trimtype + " and Component=" + ValveComponent, true, "GetValveData");
           }

           public static DataTable GetActuatorData(int ActSize)
           {
               // Returns cylinder dimensions and areas for one actuator size.
               return SQLFunctions.GetDataTable(@"Select CySize,CyBoreDia_In,CyUpperArea_SqIn,CyLowerArea_SqIn,StemDia_In,StemArea_SqIn,MaxVolOverPiston_CuIn from ActutorData where CySize=" + ActSize, true, "GetActuatorData");
           }

           /// <summary>
           /// GetPackingData has an EFlo overload further down that takes three ints; this one is
           /// chosen by its six arguments.
           /// </summary>
           public static DataTable GetPackingData(double stemdia, int PackingMaterial, int PackingStyle, int PackingOption, int FireSafe, int ValveComponent)
           {
               // The stem diameter is formatted with the current culture and its decimal separator
               // is then replaced by a dot, so 0.5, written as "0,5" under a comma culture,
               // reaches the SQL as 0.5.
               return SQLFunctions.GetDataTable(@"Select StemDia,PackingMaterial,PackingFriction_Fp from PackingFrictionData where StemDia=" + stemdia.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".") + " and PackingMaterial=" + PackingMaterial + " and PackingStyle=" + PackingStyle + " and PackingOptions=" + PackingOption + "and IsFireSafe=" + FireSafe, true, "GetPackingData");
           }

           public static DataTable GetAirSupplyStffness(double AirSuppPressure)
           {
               // The same separator replacement is applied to the supply pressure before it is
               // matched exactly against SupplyPressure.
               return SQLFunctions.GetDataTable(@"Select SupplyPressure,Jc,Jo from StiffnessFactorData where SupplyPressure=" + AirSuppPressure.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."), true, "GetAirSupplyStffness");
           }

           public static DataTable GetActSpringData(int ActSize, int SpringDesign, int StrokeCode)
           {
               // Returns spring rate and force values for one actuator size, spring design and
               // stroke.
               return SQLFunctions.GetDataTable(@"Select CySize,Stroke,SpringDesign,Rate_lbin,OpenSE_lbs,OpenSFC30_lbs,OpenSR_lbs,CloseSR_lbs,CloseFO_30,CloseSE_lbs from ActuatorSpringData where CySize=" + ActSize + " and SpringDesign=" + SpringDesign + " and Stroke=" + StrokeCode, true, "GetActSpringData");
           }

           public static DataTable GetActTable8IIData(int LeakageClass, int SMatlType, double TrimSize)
           {
               // Starts as an empty table with no columns. It is returned unchanged if neither
               // branch runs, which happens only when TrimSize is NaN.
               DataTable dt = new DataTable();
               // The split is at 3.5. A value of exactly 3.5 takes this branch because it is
               // tested first.
               if (TrimSize <= 3.5)
               {
                   // The caller's TrimSize only picks between two stored keys and is not placed in
                   // the SQL: this branch reads the rows stored under TrimSize 2186.
                   dt = SQLFunctions.GetDataTable(@"Select  *  from ActSeatLoadingRate where LeakageClass=" + LeakageClass + " and SMatlType=" + SMatlType + " and TrimSize=" + 2186, true, "GetActTable8IIData");
               }
               else if (TrimSize >= 3.5)
               {
                   // Any TrimSize above 3.5 reads the rows stored under TrimSize 50333.
                   dt = SQLFunctions.GetDataTable(@"Select  *  from ActSeatLoadingRate where LeakageClass=" + LeakageClass + " and SMatlType=" + SMatlType + " and TrimSize=" + 50333, true, "GetActTable8IIData");
               }
               return dt;
           }

           public static DataTable GetStroke_ActSpring(int ActuatorSize, int SpringType)
           {
               // Lists the strokes stored for one actuator size and spring design.
               return SQLFunctions.GetDataTable(@"Select Stroke from ActuatorSpringData where CySize=" + ActuatorSize + " and SpringDesign=" + SpringType, true, "GetStroke_ActSpring");
           }

           public static DataTable GetActTable16XXIV(int valvesize, int PressureClass)
           {
               // Returns bellows stroke, area, relaxed position and spring rate for one valve size
               // and pressure class.
               return SQLFunctions.GetDataTable(@"Select ValveSize_In,PressureClass,StrokeLength_In,BellowsArea__SqIn,RelaxedPosition_In,BellowsSpringRate_lbIN from ActTable16XXIV where ValveSize_In=" + valvesize + " and PressureClass=" + PressureClass, true, "GetActTable16XXIV");
           }

           public static DataTable GetActTable16XXV(int valvesize, int PressureClass, int ActSize)
           {
               // Returns the maximum air supply for one valve size, pressure class and actuator
               // size.
               return SQLFunctions.GetDataTable(@"Select ValveSize_In,PressureClass,ActSize_SqIn,MaxAirSupp_Psig from ActTable16XXV where ValveSize_In=" + valvesize + " and PressureClass=" + PressureClass + " and ActSize_SqIn=" + ActSize, true, "GetActTable16XXV");
           }
           #endregion
           // Spec Sheet Labels     
           public static DataTable GetSpecSheetLabels(int ModelID, int FluidStateID)
           {
              // FORM_LABEL and FORM are joined in the WHERE clause, and only forms with SITE_ID 0,
              // description 'SPEC' and the given fluid state are used. ModelID sits inside IN(),
              // which with one value acts as equality.
              return SQLFunctions.GetDataTable(@"Select FORM_LABEL_ID as Label,LOCATION as LineItemNum from FORM_LABEL F, FORM FO where FO.FORM_ID=F.FORM_ID AND FO.PROD_ID IN(" + ModelID + ") AND FO.SITE_ID = 0 AND FO.FORM_DESCRIPTION='SPEC' AND FO.FLUIDSTATE_ID  =" + FluidStateID, true, "GetSpecSheetLabels");
           }

           // Spec Sheet Dynamic        
           public static DataTable GetSpecSheetLabelsDynamic(int ModelID, int FluidStateID)
           {
                // DISTINCT applies to the whole select list, not only to LOCATION as the
                // parentheses suggest, so a location with two different labels gives two rows. The
                // form is found through FormMaster and FormHdr, with the same SITE_ID 0 and 'SPEC'
                // conditions as GetSpecSheetLabels.
                return SQLFunctions.GetDataTable(@"Select Distinct(LOCATION) as LineItemNum  ,FORM_LABEL_ID as Attr, PrintLabelID as Label ,PROD_ID  from FORM_LABEL F, FormMaster FM ,FormHdr FH where FM.PROD_ID IN(" + ModelID + ") AND FM.FLUIDSTATE_ID  =" + FluidStateID + " AND FM.FORM_ID = F.FORM_ID AND FM.FORM_ID=FH.FORM_ID AND FM.SITE_ID = 0 AND FH.FORM_DESCRIPTION='SPEC' ", true, "GetSpecSheetLabelsDynamic");
           }
          
           //Detail Information
           public static DataTable GetDetailInformationLabels()
           {
              // Reads the labels of the form with the fixed FORM_ID 4.
              return SQLFunctions.GetDataTable(@"Select FORM_LABEL_ID as Label,LOCATION as LineItemNum from FORM_LABEL where FORM_ID = 4", true, "GetDetailInformationLabels");
           }

         
           

           // Spec Sheet Additional Properties
           public static DataTable GetSpecAdditionalProperties(int ProductID, int TemplateID, int AttributeID)
           {
               // Gives, for a single attribute, the flags that GetTemplate returns for every
               // attribute of a template. IgnoreFromRule and ConvertDecimalSeperator come straight
               // from the joined Attributes row, while CostingPartID and SparePartID come from
               // subqueries keyed on the AttributeID argument. An empty table means the attribute
               // is not in that template for that product.
               return SQLFunctions.GetDataTable(@"Select P.IsUIAttribute,P.IsNonEditable,P.AttributeColor,P.IsAttrShowOnlyValidValues,A.IgnoreFromRule,A.ConvertDecimalSeperator,P.AffectsValveSizing,P.AffectsActuatorSizing,P.AllowOther,P.AllowNA,P.Drawing,P.Pricing,P.MaterialpopulationonDrawingAttId,P.IsGroupMaster,P.GroupNameID,P.ScrSeq," +
                                                "(select CostingPartID from Attributes where AttributeId = " + AttributeID + ")as CostingPartID," +
                                                "(select SparePartID from Attributes where AttributeId = " + AttributeID + ")as SparePartID " + 
                                                " from (Template as T " +
                                                "Inner Join Attributes as A on A.AttributeID=T.AttrID) " +
                                                "Inner Join ProductDtl as P on T.ProdID = P.ProductID AND T.AttrID = P.AttributeID AND T.ProdID=" + ProductID + " AND T.TempID=" + TemplateID + " AND P.AttributeID=" + AttributeID + "", true, "GetSpecAdditionalProperties");
           }

           // Break Out Torque        
           public static DataTable GetBreakOutTorque(int ValveSize)
           {
               // Returns every breakout torque row for a valve size, across rating class, torque
               // type, material and packing style; the caller picks among them.
               return SQLFunctions.GetDataTable(@"Select ValveSize,RatingClass,TorqueType,Material,PackingStyle,BreakOutTorque from Rot_BreakoutTorque where ValveSize=" + ValveSize , false, "GetBreakOutTorque");
           }
           // Dynamic Torque
           public static DataTable GetDynamicTorque(Int32 ValveSize, int shaft, CommonShared.tUnitValue PercentOpen,int Trimcharacteristic)
           {
               // Matches one exact DegreeOpen taken from PercentOpen.value, so a degree between
               // stored steps returns no rows. GetDynamicTorqueInterpolated below returns all
               // degrees instead.
               return SQLFunctions.GetDataTable(@"Select ValveSize,ShaftPosition,DegreeOpen,DynamicTorque from Dynamic_Torque_Factors where ValveSize=" + ValveSize + " and ShaftPosition=" + shaft + " and DegreeOpen=" + PercentOpen.value + " and TrimCharacteristic =" + Trimcharacteristic, false, "GetDynamicTorque");
           }

           // Interpolated Maximum DT
           public static DataTable GetDynamicTorqueInterpolated(int ValveSize, int shaft, int Trimcharacteristic)
           {
               // Returns the whole DegreeOpen curve for one size, shaft position and trim
               // characteristic, so the caller can interpolate between stored degrees.
               return SQLFunctions.GetDataTable(@"Select ValveSize,ShaftPosition,DegreeOpen,DynamicTorque from Dynamic_Torque_Factors where ValveSize=" + ValveSize + " and ShaftPosition=" + shaft + " and TrimCharacteristic =" + Trimcharacteristic, false, "GetDynamicTorqueInterpolated");
           }
   
           // Interpolation Condition End: Example: If Airsupply is 58, try to find 58 as an exact match within NetTorque_16XXXIII
           public static DataTable GetNetTorque(Int32 ActuatorSize, Int32 SpringSize, Double Airsupp, double MaxPercentOpen, double MaxTst, double MaxTbo, double MaxTd)
           {
               // Airsupp and MaxPercentOpen are written with the invariant culture, so the decimal
               // separator is always a dot. The other NetTorque_16XXXIII queries below join
               // doubles under the current culture, where a comma separator produces a literal
               // such as 58,5, which breaks the SQL.
               return SQLFunctions.GetDataTable(@"Select ActSize,SpringType,SupplyPressure,DegreeOpen,NetTorqueOutput from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and SupplyPressure=" + Airsupp.ToString(CultureInfo.InvariantCulture) + " and DegreeOpen =" + MaxPercentOpen.ToString(CultureInfo.InvariantCulture));
           }

           // Interpolation Condition Start: Example: Air supply is 58, get all Disntinct 58 for an ACTSIZE and SPRINGTYPE EXCLUDING -999
           public static DataTable GetMaxPercentInterpolate(Int32 ActuatorSize, Int32 SpringSize, Double Airsupp)
           {
               // Returns every DegreeOpen row at exactly the given supply pressure, leaving out
               // the -999 rows. Passing -999 as Airsupp therefore returns no rows, because a row
               // cannot both equal and differ from it.
               return SQLFunctions.GetDataTable(@"Select ActSize,SpringType,SupplyPressure,DegreeOpen,NetTorqueOutput from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and SupplyPressure=" + Airsupp + " and SupplyPressure!=-999");
           }

           // Interpolation Condition Start: Example: Exact match for Airsupply is not Found. Get all Disntinct -999 (NOT CONSIDER anything else) 
           //for an ACTSIZE and SPRINGTYPE
           public static DataTable GetMaxPercentInterpolateSpring(Int32 ActuatorSize, Int32 SpringSize, Double Airsupp)
           {
               // Returns only the rows stored with SupplyPressure -999 for the actuator size and
               // spring type.
               return SQLFunctions.GetDataTable(@"Select ActSize,SpringType,SupplyPressure,DegreeOpen,NetTorqueOutput from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and SupplyPressure=-999");
           }

           // Get UpperBound
           public static DataTable GetUpperLowerBound(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen)
           {
               // Returns every non -999 pressure row at one exact DegreeOpen, so torque can be
               // compared across pressures at that opening.
               return SQLFunctions.GetDataTable(@"Select ActSize,SpringType,SupplyPressure,DegreeOpen,NetTorqueOutput from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen=" + PercentOpen + " and SupplyPressure!=-999");
           }

           // Interpolation Condition :Get upper bound SupplyPressure
           //distinct SupplyPressure All data greater and equal to the AirSupply
           public static DataTable GetUpperBoundSupplyPressure(Int32 ActuatorSize, Int32 SpringSize, Double Airsupp)
           {
               // Ascending order puts the nearest pressure at or above Airsupp first. With stored
               // pressures 40, 60 and 80 and Airsupp 58, the rows are 60 and 80, so row 0 gives
               // the upper bound 60; with Airsupp 60, row 0 is 60 itself. Above the highest stored
               // pressure the table is empty.
               return SQLFunctions.GetDataTable(@"Select distinct SupplyPressure from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and SupplyPressure >=" + Airsupp + " and SupplyPressure!=-999 order by SupplyPressure asc");
           }

           // Interpolation Condition :Get Lower bound SupplyPressure
           public static DataTable GetLowerBoundSupplyPressure(Int32 ActuatorSize, Int32 SpringSize, Double Airsupp)
           {
               // Mirror of the upper bound: descending order puts the nearest pressure at or below
               // Airsupp first. With 40, 60 and 80 stored and Airsupp 58, only 40 is returned.
               // Below the lowest stored pressure the table is empty.
               return SQLFunctions.GetDataTable(@"Select distinct SupplyPressure from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and SupplyPressure <=" + Airsupp + " and SupplyPressure!=-999 order by SupplyPressure desc");
           }

           // Interpolation Condition :Here PercentOpen is MinPercentOpen
           //Get Disntinct NetTorqueOutput,DegreeOpen where DegreeOpen<=PercentOpen and NOT -999 and SupplyPressure=UpperSuppPressure
           public static DataTable GetUpperBoundLowerDegreeOpen(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen, Double UpperSuppPressure)
           {
               // At the upper bound pressure, lists torque and degree for openings at or below
               // PercentOpen, nearest first. With stored degrees 30, 45 and 60 and PercentOpen 50,
               // row 0 is the 45 degree row and row 1 the 30 degree row. DISTINCT works on the
               // torque and degree pair.
               return SQLFunctions.GetDataTable(@"Select distinct NetTorqueOutput,DegreeOpen from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen <=" + PercentOpen + " and SupplyPressure!=-999 and SupplyPressure=" + UpperSuppPressure + " order by DegreeOpen desc");
           }

           // Interpolation Condition :Here PercentOpen is MinPercentOpen
           //Get Disntinct NetTorqueOutput,DegreeOpen where DegreeOpen<=PercentOpen and NOT -999 and SupplyPressure=LowerSuppPressure
           public static DataTable GetLowerBoundLowerDegreeOpen(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen, Double LowerSuppPressure)
           {
               // Same search as GetUpperBoundLowerDegreeOpen at the lower bound pressure, so the
               // two together give the lower-degree corners at both pressures.
               return SQLFunctions.GetDataTable(@"Select distinct NetTorqueOutput,DegreeOpen from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen <=" + PercentOpen + " and SupplyPressure!=-999 and SupplyPressure=" + LowerSuppPressure + " order by DegreeOpen desc");
           }

           // Interpolation Condition :Here PercentOpen is MaxPercentOpen
           //Get Disntinct NetTorqueOutput,DegreeOpen where DegreeOpen>=PercentOpen and NOT -999 and SupplyPressure=UpperSuppPressure
           public static DataTable GetUpperBoundUpperDegreeOpen(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen, Double UpperSuppPressure)
           {
               // Lists openings at or above PercentOpen at the upper bound pressure, nearest
               // first. With degrees 30, 45 and 60 and PercentOpen 50, only the 60 degree row is
               // returned.
               return SQLFunctions.GetDataTable(@"Select distinct NetTorqueOutput,DegreeOpen from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen >=" + PercentOpen + " and SupplyPressure!=-999 and SupplyPressure=" + UpperSuppPressure + " order by DegreeOpen asc");
           }

           // Interpolation Condition :Here PercentOpen is MaxPercentOpen
           //Get Disntinct NetTorqueOutput,DegreeOpen where DegreeOpen>=PercentOpen and NOT -999 and SupplyPressure=LowerSuppPressure
           public static DataTable GetLowerBoundUpperDegreeOpen(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen, Double LowerSuppPressure)
           {
               // Same upper-degree search at the lower bound pressure, which gives the last of the
               // four corners around the requested pressure and opening.
               return SQLFunctions.GetDataTable(@"Select distinct NetTorqueOutput,DegreeOpen from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen >=" + PercentOpen + " and SupplyPressure!=-999 and SupplyPressure=" + LowerSuppPressure + " order by DegreeOpen asc");
           }

           // Interpolation Condition :Here PercentOpen is MaxPercentOpen
           //Get Disntinct DegreeOpen where DegreeOpen>=PercentOpen and NOT -999
           public static DataTable GetUpperBoundDegreeOpen(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen)
           {
               // Finds the nearest stored opening at or above PercentOpen across every non -999
               // pressure, not one pressure; row 0 is the bound.
               return SQLFunctions.GetDataTable(@"Select distinct DegreeOpen from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen >=" + PercentOpen + " and SupplyPressure!=-999  order by DegreeOpen asc");
           }

           // Interpolation Condition :Here PercentOpen is MinPercentOpen
           //Get Disntinct DegreeOpen where DegreeOpen<=PercentOpen and NOT -999
           public static DataTable GetLowerBoundDegreeOpen(Int32 ActuatorSize, Int32 SpringSize, Double PercentOpen)
           {
               // Finds the nearest stored opening at or below PercentOpen across every non -999
               // pressure, in descending order so row 0 is the bound. The table is empty when
               // PercentOpen lies below every stored degree.
               return SQLFunctions.GetDataTable(@"Select distinct DegreeOpen from NetTorque_16XXXIII where ActSize=" + ActuatorSize + " and SpringType=" + SpringSize + " and DegreeOpen <=" + PercentOpen + " and SupplyPressure!=-999  order by DegreeOpen desc");
           }

           #region RotaryActuator_VFlo
           // Break Out Torque     
           public static DataTable GetBreakOutTorqueVFlo(int ValveSize)
           {
               // Unlike GetBreakOutTorque, this table has no RatingClass column, so the rows of a
               // size differ only by torque type, material and packing style.
               return SQLFunctions.GetDataTable(@"Select ValveSize,TorqueType,Material,PackingStyle,BreakOutTorque from Rot_BreakoutTorqueVFlo where ValveSize=" + ValveSize, false, "GetBreakOutTorqueVFlo");
           }
           // Dynamic Torque
           public static DataTable GetDynamicTorqueVflo(Int32 ValveSize, int shaft, CommonShared.tUnitValue PercentOpen, int Trimcharacteristic)
           {
               // Reads the VFlo factors at one exact DegreeOpen, taken from PercentOpen.value, for
               // a size and trim characteristic.
               return SQLFunctions.GetDataTable(@"Select ValveSize,ShaftPosition,DegreeOpen,DynamicTorque from Dynamic_Torque_Factors_Vflo where ValveSize=" + ValveSize + "and DegreeOpen=" + PercentOpen.value + " and TrimCharacteristic =" + Trimcharacteristic, false, "GetDynamicTorque");
           }
           // Interpolated Maximum DT
           public static DataTable GetDynamicTorqueInterpolatedVflo(int ValveSize, int shaft, int Trimcharacteristic)
           {
               // Returns the full degree curve of the VFlo factors for one size and trim, for the
               // caller to interpolate.
               return SQLFunctions.GetDataTable(@"Select ValveSize,ShaftPosition,DegreeOpen,DynamicTorque from Dynamic_Torque_Factors_Vflo where ValveSize=" + ValveSize + " and TrimCharacteristic =" + Trimcharacteristic, false, "GetDynamicTorqueInterpolatedVflo");
           }
           #endregion

           #region RotaryActuator_EFlo
           /// <summary>
           /// Returns every column of the EFlo packing torque rows for a size, packing type and
           /// style. It is told apart from the six-argument GetPackingData by its argument count.
           /// </summary>
           public static DataTable GetPackingData(int ValveSize, int PackingType, int PackingStyle)
           {
               return SQLFunctions.GetDataTable(@"Select * from Rot_Packing_Torque_EFlo where " +
                                                  " ValveSize=" + ValveSize + " and PackingType=" + PackingType + " and PackingStyle=" + PackingStyle + " ", false, "GetPackingData");
           }

           public static DataTable SeatTorqueFactor(int ValveSize, int SeatMatlType, int TrimeSize)
           {
               // Returns every column of the EFlo seat torque factor for a size, seat material
               // type and trim size; the table's trim column is named TrimeSize.
               return SQLFunctions.GetDataTable(@"Select * from Rot_SeatTorqueFactor_Eflo where " +
                                                  "ValveSize=" + ValveSize + " and SeatMatlType=" + SeatMatlType + " and TrimeSize=" + TrimeSize, false, "SeatTorqueFactor");
           }

           public static DataTable EFloTorqueFactor(int ValveSize, int ShaftOrientation, int TrimSize)
           {
               // Returns every column of the EFlo torque factor for a size, shaft orientation and
               // trim size.
               return SQLFunctions.GetDataTable(@"Select * from Rot_Torque_Factor_EFlo where " +
                                                  "ValveSize=" + ValveSize + " and ShaftOrientation=" + ShaftOrientation + " and TrimSize=" + TrimSize, false, "EFloTorqueFactor");
           }

           public static DataTable GetDynamicTorqueEFlo(Int32 ValveSize, int shaft)
           {
               // GetDynamicTorqueEFlo and GetDynamicTorqueInterpolatedEFlo send the same SQL,
               // which returns every degree for a size and shaft position. They differ only in the
               // name argument passed to GetDataTable.
               return SQLFunctions.GetDataTable(@"Select ValveSize,ShaftPosition,DegreeOpen,DynamicTorque from Rot_Dynamic_Torque_EFlo where ValveSize=" + ValveSize + " and ShaftPosition=" + shaft, false, "GetDynamicTorqueEFlo");
           }
           // Interpolated Maximum DT
           public static DataTable GetDynamicTorqueInterpolatedEFlo(int ValveSize, int shaft)
           {
               return SQLFunctions.GetDataTable(@"Select ValveSize,ShaftPosition,DegreeOpen,DynamicTorque from Rot_Dynamic_Torque_EFlo where ValveSize=" + ValveSize + " and ShaftPosition=" + shaft, false, "GetDynamicTorqueInterpolated");
           }
           #endregion
           //Gets distinct part master numbers
           public static DataTable GetPartSetHeader(int ProductID)
           {
               // Reads PartsListMaster, not PartMaster: each active part-list set of the product
               // joined to its header attributes, one row per set and attribute, in PartId order.
               // No date filter is applied.
               return SQLFunctions.GetDataTable(@"SELECT DISTINCT BM.ProductID,BM.PartID,BM.PartStringID,BH.AttributeID FROM " +
                                                @"PartsListMaster BM INNER JOIN PartsListHdr BH ON BM.PRODUCTID=BH.PRODUCTID AND " +
                                                "BM.PartId=BH.PartID WHERE BM.IsActive=1 AND BM.ProductId = " + ProductID + @" " +
                                                "ORDER BY BM.PartId", true, "GetPartSetHeader");
           }

           
          //Gets distinct part master numbers
           public static DataTable GetPartDetails(int ProductID, int PartSetID)
           {
               // For one part-list set, returns each PartNumberID with its attribute and value
               // pairs and the PartNumber from PartsList, sorted so that the rows of one part
               // number are adjacent. PartSetID is compared with the PartID column.
               return SQLFunctions.GetDataTable(@"SELECT ProductID,PS.PartNumberID, AttributeID,AttributeValueID,PD.PartNumber" +
                                                                   " FROM PartsListDtl PS INNER JOIN PartsList PD ON PS.PartNumberID=PD.PartNumberID WHERE IsActive=1 AND " +
                                                   "ProductId=" + ProductID + " AND PartID=" + PartSetID + @" ORDER BY PS.PartNumberID", true, "GetPartDetails");

           
               
           }


            //Gets lead time
           public static DataTable GetLeadTimeDetails(int ProductID, int LeadTimeID)
           {
               // For one lead-time set, returns each LeadTimeRecordID with its attribute and value
               // pairs and the LeadTime value, grouped by record through the ORDER BY.
               return SQLFunctions.GetDataTable(@"SELECT ProductID,LD.LeadTimeRecordID, AttributeID,AttributeValueID,LT.LeadTime" +
                                                                   " FROM LeadTimeDtl LD INNER JOIN LeadTime LT ON LD.LeadTimeRecordID=LT.LeadTimeRecordID WHERE IsActive=1 AND " +
                                                   "ProductId=" + ProductID + " AND LeadTimeID=" + LeadTimeID + @" ORDER BY LD.LeadTimeRecordID", true, "GetLeadTimeDetails");
           }

           //Gets distinct lead times
           public static DataTable GetLeadTimeSetHeader(int ProductID)
           {
               // Lists the active lead-time sets of a product joined to their header attributes;
               // each LeadTimeID returned is what GetLeadTimeDetails takes.
               return SQLFunctions.GetDataTable(@"SELECT DISTINCT LM.ProductID,LM.LeadTimeID,LM.LeadTimeStringID,LH.AttributeID,LM.LeadTimeTypeID FROM " +
                                                @"LeadTimeMaster LM INNER JOIN LeadTimeHdr LH ON LM.PRODUCTID=LH.PRODUCTID AND " +
                                                "LM.LeadTimeId=LH.LeadTimeID WHERE LM.IsActive=1 AND LM.ProductId = " + ProductID + @" " +
                                                "ORDER BY LM.LeadTimeId", true, "GetLeadTimeSetHeader");
           }
           /// <summary>
           /// Returns the UI child products of a parent from the in-memory dtProductMaster, with no
           /// database call. Both branches drop rows with ParentProductID 0 and rows not flagged
           /// IsUIProduct.
           /// </summary>
           public static DataTable GetComponentChildrenList(int ComponentParentID)
           {
               // A new view over the shared table is used for each call, so the Sort and
               // RowFilter set here do not affect other users of dtProductMaster.
               DataView dv = new DataView(CommonShared.dtProductMaster);
               // The parent 75094 is special-cased: its filter also takes the children of 802 and
               // leaves out ID 78267.
               if (ComponentParentID == 75094)
               {
                   // Sort is set only on this branch. Any other branch keeps the table's row
                   // order.
                   dv.Sort = "ScrSeq ASC";
                   // With ComponentParentID 75094 the filter reads ParentProductID in (75094 , 802
                   // ), so the children of both parents are returned, ordered by ScrSeq.
                   dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ID <> 78267 AND  ParentProductID in (" + ComponentParentID + " , 802 )";
               }
               else
               {
                   // Any other parent returns only its direct children.
                   dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ParentProductID = " + ComponentParentID;
               }
               // ToTable copies the filtered rows, in the view's sort order, into a new table, so
               // the caller can change the result without touching dtProductMaster.
               DataTable dtResult = dv.ToTable();
               return dtResult;
           }
           /// <summary>
           /// Type chooses the variant: "ValveType" repeats the rules of the one-argument overload,
           /// "Valve" has its own rule for 75094, and any other value, null included, gets the
           /// plain direct-children filter. Type is compared case-sensitively.
           /// </summary>
           public static DataTable GetComponentChildrenList(int ComponentParentID, string Type)
           {
               // Unlike the one-argument overload, this works on the table's DefaultView itself.
               // The Sort and RowFilter set here therefore stay on that view after the call and
               // are seen by other code that reads it, and a Sort set by an earlier 75094 call
               // still applies later, because only RowFilter is replaced.
               DataView dv = CommonShared.dtProductMaster.DefaultView;
               if (Type == "ValveType")
               {
                   if (ComponentParentID == 75094)
                   {
                       dv.Sort = "ScrSeq ASC"; 
                       dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ID <> 78267 AND  ParentProductID in (" + ComponentParentID + " , 802 )";                   
                   }
                   else
                   {
                       dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ParentProductID = " + ComponentParentID;
                   }
               }
               else if (Type == "Valve")
               {
                   if (ComponentParentID == 75094)
                   {
                       // For "Valve", the parent 75094 keeps only its direct children and drops
                       // IDs 75095 and 75155, without setting Sort.
                       dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ParentProductID = " + ComponentParentID + " AND ID Not In ( 75095,75155) ";
                   }
                   else
                   {
                       dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ParentProductID = " + ComponentParentID;
                   }
               }
               else
               {
                   dv.RowFilter = "ParentProductID <> 0 AND IsUIProduct=1 AND ParentProductID = " + ComponentParentID;
               }
               // ToTable copies the rows that match the current RowFilter into a new table.
               DataTable dtResult = dv.ToTable();
               return dtResult;
           }

           public static DataTable GetAllSpecOutRules(string ProductIdList)
           {
               // The product list passes through ToSqlNumberList before going into IN(), so "101,
               // 102, x" becomes 101,102. Only active headers are returned, in Sequence order.
               return SQLFunctions.GetDataTable(@"SELECT ProductID,RuleID,RuleName,RuleTypeID,Description,Active,Rank,RuleText,Sequence,Pricing_Rules_Applicable,Drawing_Rules_Applicable,SparePart_Rules_Applicable,Selection_Applicable FROM SpecOutRule_Hdr where Active=1 and ProductID IN(" + ToSqlNumberList(ProductIdList) + @") order by Sequence ",true,"GetAllSpecOutRules");
               
           }

           public static DataTable GetSpecOutRuleConditions(Int32 RuleId, bool enableCaching)
           {
               // The left outer joins keep conditions whose AttributeID or OperatorID has no
               // match, with AttributeTypeID or Operator then NULL; rows come in ConditionNo
               // order. The caller's enableCaching value is passed straight through as the second
               // argument.
               return SQLFunctions.GetDataTable(@"SELECT RuleID,ConditionNo,ConditionTypeID,Indent,ProductAlias,Att.AttributeID,OperatorID,Value,ValueIDs,Att.AttributeTypeID,Operator.Operator FROM SpecOutRule_Condition_Dtl as Condition left outer join Attributes as Att on Condition.AttributeID = ATT.AttributeID left outer join OperatorsMaster as Operator on Condition.OperatorID = Operator.ID where RuleID =" + RuleId + " order by ConditionNo ", enableCaching,"GetSpecOutRuleConditions");
           }

           public static DataTable GetProductsFromSpecOutRuleConditions(Int32 RuleId, bool enableCaching)
           {
               // Lists the distinct ProductAlias values that a rule's conditions refer to, leaving
               // out conditions whose ConditionTypeID is 0 or 1.
               return SQLFunctions.GetDataTable(@"SELECT distinct(ProductAlias), RuleID FROM SpecOutRule_Condition_Dtl as Condition where RuleID =" + RuleId + " AND ConditionTypeID NOT IN(0,1) order by RuleID ", enableCaching, "GetProductsFromSpecOutRuleConditions");
           }

           public static DataTable GetAllSpecOutRuleConditions(string ProductIdList)
           {
               // Joins headers to conditions in the WHERE clause, so a header without conditions
               // gives no row. Every condition column follows the header's ProductID, Active and
               // RuleText, sorted by RuleID.
               return SQLFunctions.GetDataTable(@"SELECT  Hdr.[ProductID],Hdr.[Active],Hdr.[RuleText],Condition.* FROM SpecOutRule_Hdr as Hdr, SpecOutRule_Condition_Dtl as Condition where Hdr.Active=1 and Hdr.ProductID IN(" + ToSqlNumberList(ProductIdList) + @") and Hdr.RuleID = Condition.RuleID order by Condition.RuleID ", true,"GetAllSpecOutRuleConditions");
           }

           public static DataTable GetSpecOutRuleActions(Int32 RuleId)
           {
               // The inner join to ProductDtl keeps only actions whose ProductAlias and
               // AttributeID exist as a product attribute, and sorts them by alias and then by
               // that attribute's ScrSeq.
               return SQLFunctions.GetDataTable(@"SELECT RuleID,ProductAlias, A.AttributeID,ValueID,RuleTypeID FROM SpecOutAction as A Inner Join ProductDtl as B on A.ProductAlias = B.ProductID AND A.AttributeID = B.AttributeID where RuleId=" + RuleId + " order by A.ProductAlias, B.ScrSeq", true, "GetSpecOutRuleActions");
               
           }

           public static DataTable GetAllModelCodeHeaders(DateTime ProjectDate, int ProductID)
           {
               // Returns the active model code sets of a product in effect on the project date;
               // each ModelCodeSetID is what GetAllModelCodeDetails and GetAllModelCodes take.
               return SQLFunctions.GetDataTable(@"SELECT ModelCodeSetID, ProductID, ModelCodeSetName,Description FROM ModelCodeHdr WHERE IsActive=1 AND ProductID=" + ProductID + @" AND " +
                                                " CONVERT(DATE, '" + (Convert.ToDateTime(ProjectDate, cInfo).ToString("yyyy-MM-dd")) + "') BETWEEN CONVERT(DATE,EffectFrom) AND CONVERT(DATE,EffectTo) order by ModelCodeSetID", true, "GetAllModelCodeHeaders");
           }

           public static DataTable GetAllModelCodeDetails(Int32 ModelCodeSetId)
           {
               // Lists the product and attribute pairs of a model code set, in ScrSeq order.
               return SQLFunctions.GetDataTable(@"SELECT ProductID,AttributeID FROM ModelCodeDtl WHERE ModelCodeSetID=" + ModelCodeSetId + @" order by ScrSeq", true, "GetAllModelCodeDetails");
           }

           public static DataTable GetAllModelCodes(int ModelCodeSetId, int ProductId, int AttributeId)
           {
               // Maps each ValueID of one attribute to its Code within a set and product.
               return SQLFunctions.GetDataTable(@"SELECT ValueID,Code FROM ModelCodes WHERE ModelCodeSetID=" + ModelCodeSetId +
                                                " AND ProductId=" + ProductId + " AND AttributeId =" + AttributeId, true, "GetAllModelCodes");
           }


           public static DataTable GetAllOperatorsTable()
           {
               // Reads the whole operator table, with each operator's display text and rank.
               string CommandText = @"SELECT [ID] ,[Operator] ,[DisplayText] ,[Rank] FROM [dbo].[OperatorsMaster] ";
               return SQLFunctions.GetDataTable(CommandText,true,"GetAllOperatorsTable");
           }
          

           public static DataTable GetInvalidProductValidationfromTable(int SelectedProd)
           {
               // The subquery finds every group that contains the selected product, and the outer
               // query returns all members of those groups, the selected product included. A
               // product in one group with two others gives three rows; a product in no group
               // gives none.
               string CommandText = "select GroupID,ProductID,ProductName from ProductValidationGroup where GroupID in ( select GroupID from ProductValidationGroup where ProductID =" + SelectedProd + " )";
               return SQLFunctions.GetDataTable(CommandText,true,"GetInvalidProductValidationfromTable");
           }

           public static Object GetCurrencyExchangeRate(int CurrencyID)
           {
               // The rate is converted to decimal and returned boxed as object, so callers unbox
               // or convert it; a null scalar becomes 0.
               return Convert.ToDecimal(SQLFunctions.ExecuteScalar(@"SELECT CurrencyExchangeRate FROM CurrencyMaster WHERE ID=" + CurrencyID, true, "GetCurrencyExchangeRate"));
           }

        public static DataTable GetCertificateAttributes(int ProductID)
        {
            // Built in memory with no query, with a single int AttributeID column.
            DataTable dt = new DataTable();
            dt.Columns.Add("AttributeID", typeof(int));
            // Four rows are added in this order; Convert.ToInt32 on each CommonShared.Attributes
            // member gives its numeric value.
            dt.Rows.Add(Convert.ToInt32(CommonShared.Attributes.ATTR_NUMBER_OF_SECTIONS));
            dt.Rows.Add(Convert.ToInt32(CommonShared.Attributes.ATTR_NUMBER_OF_CORE));
            dt.Rows.Add(Convert.ToInt32(CommonShared.Attributes.ATTR_CORE_STYLE));
            dt.Rows.Add(Convert.ToInt32(CommonShared.Attributes.ATTR_HEATER_ELEMENTS));
            return dt;
        }

        // Added Method for loading SURVEILLANCE AGENCY masters table
        public static DataTable GetITPAgency()
        {
            // Returns the active agencies in Rank order.
            return SQLFunctions.GetDataTable("Select * from ITP_Agency where IsActive=1 order by Rank", true, "ITP_Agency");
        }

        // Added Method for loading ITP_Category_Visibility master table
        public static DataTable GetITPCategoryColumnVisibility()
        {
            // Reads the whole ITP_Category_Visibility table.
            return SQLFunctions.GetDataTable("Select * from ITP_Category_Visibility", true, "ITP_Category_Visibility");
        }

        // Added Method for loading NEW ITP GENERAL INFO SCHEMA
        public static DataTable GetITPGeneralInfoSchemaWithDefaultData()
        {
            // Load surv: agency
            System.Data.DataTable surveillanceAgencies = null;

            try
            {
                // WHERE 1=0 matches no row, so the query returns just the columns of
                // ITP_Surveillance_Agency_Ref; 1000 and the Secondary connection are passed as
                // extra arguments.
                surveillanceAgencies = SQLFunctions.GetDataTable("SELECT * FROM ITP_Surveillance_Agency_Ref WHERE 1=0", true, "ITPGeneralInfoSchema", 1000, CommonShared.ConnectionType.Secondary);

                // The defaults are filled in only when the returned table has no rows.
                if (surveillanceAgencies.Rows.Count == 0)
                {
                    // Load surv: agency schema with default col values!!
                    System.Data.DataRow row0 = surveillanceAgencies.NewRow();
                    // Column names come from Convert.ToString of the
                    // tblITP_Surveillance_Agency_Ref members, which gives each member's name. A
                    // name missing from the returned schema makes the DataRow indexer throw
                    // ArgumentException.
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerName)] = String.Empty;
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerEmail)] = String.Empty;
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.InspectVerifyEnabled)] = 0;
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.EmailEnabled)] = 0;
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.LocalEnabled)] = 0;
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.RemoteEnabled)] = 0;
                    // Sequence numbers 1 to 4 go on the four default rows; the loop below copies
                    // them into the agency IDs.
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Sequence)] = 1;
                    row0[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Name)] = CommonShared.Translate("Agency 1");
                    // NewRow only creates a row with the table's schema; the row joins the table
                    // when Rows.Add is called.
                    surveillanceAgencies.Rows.Add(row0);

                    // The next three rows repeat the first with Sequence 2, 3 and 4 and names
                    // Agency 2 to 4. Customer name and email stay empty and every flag stays 0.
                    System.Data.DataRow row1 = surveillanceAgencies.NewRow();
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerName)] = String.Empty;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerEmail)] = String.Empty;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.InspectVerifyEnabled)] = 0;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.EmailEnabled)] = 0;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.LocalEnabled)] = 0;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.RemoteEnabled)] = 0;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Sequence)] = 2;
                    row1[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Name)] = CommonShared.Translate("Agency 2");
                    surveillanceAgencies.Rows.Add(row1);

                    System.Data.DataRow row2 = surveillanceAgencies.NewRow();
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerName)] = String.Empty;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerEmail)] = String.Empty;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.InspectVerifyEnabled)] = 0;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.EmailEnabled)] = 0;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.LocalEnabled)] = 0;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.RemoteEnabled)] = 0;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Sequence)] = 3;
                    row2[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Name)] = CommonShared.Translate("Agency 3");
                    surveillanceAgencies.Rows.Add(row2);

                    System.Data.DataRow row3 = surveillanceAgencies.NewRow();
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerName)] = String.Empty;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.CustomerEmail)] = String.Empty;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.InspectVerifyEnabled)] = 0;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.EmailEnabled)] = 0;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.LocalEnabled)] = 0;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.RemoteEnabled)] = 0;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Sequence)] = 4;
                    row3[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Name)] = CommonShared.Translate("Agency 4");
                    surveillanceAgencies.Rows.Add(row3);

                    // ITPManagementBL reads each default agency by its id and name.
                    foreach (System.Data.DataRow row in surveillanceAgencies.Rows)
                    {
                        // Copies Sequence into Surveillance_Agency_ID and Name into
                        // Surveillance_Name, so the row with Sequence 3 gets ID 3 and the
                        // translated Agency 3 name.
                        row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Agency_ID)] = row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Sequence)];
                        row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Surveillance_Name)] = row[Convert.ToString(CommonShared.tblITP_Surveillance_Agency_Ref.Name)];
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Return surv: agency schema for site ITP
            return surveillanceAgencies;
        }

        // Added Method for loading QUERY ENTER PRODUCT NUMBERS TABLE
        public static DataTable GetITPProductList()
        {
            // The select list is built from Convert.ToString of the tblITP_Product members, that
            // is, their names, and the query runs on the Primary connection.
            return SQLFunctions.GetDataTable("SELECT "
                                            + Convert.ToString(CommonShared.tblITP_Product.ProductNo)
                                            + ","
                                            + Convert.ToString(CommonShared.tblITP_Product.ProductTitle)
                                            + " FROM "
                                            + "ITP_Product order by ScrSeq", CommonShared.ConnectionType.Primary);
        }

        public static string GetITPName(int ITP_ID)
        {
            // Convert.ToString returns an empty string when the scalar is null or DBNull, so an
            // ITP_ID without a row gives "".
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT ITP_Name FROM ITP_HDR where ITP_ID=" + ITP_ID, CommonShared.ConnectionType.Secondary));
        }
        public static DataTable LoadExcelReport(string components, int reporttype)
        {
            // The component list passes through ToSqlNumberList before the IN(), reporttype is
            // compared as a quoted literal, and rows whose CellRange is '0' are skipped; rows come
            // in Location order.
            return SQLFunctions.GetDataTable(@"Select * from ExcelReport where [ProductId] in (" + ToSqlNumberList(components) +
                                                     ") and ReportType = '" + reporttype + @"'" + @"and [CellRange] != '0' " + 
                                             " order by Location", true, "LoadExcelReport");
        }

        public static DataTable LoadNonSpecExcelReport(int reporttype)
        {
            // For 72295 and for any other report type, the query selects the same
            // NonSpecAttributes columns, filtered by ReportType, excluding CellRange '0' and
            // ordered by Location.
            if (reporttype == 72295)
            {
                return SQLFunctions.GetDataTable(@"Select [ProductId],[AttributeId],[Id],[Location],[FormLabel],[PrintLabel],[RowNo],[ColumnNo],[CellRange],[EngCustNotesLocation],[SpecRevCellRange],[ReportType]" +
                                                    " from NonSpecAttributes where [ReportType] = '" + reporttype + @"'" + @" and [CellRange] != '0'" +
                                                    " order by Location", true, "LoadExcelReport");
            }
            else
            {
                return SQLFunctions.GetDataTable(@"Select [ProductId],[AttributeId],[Id],[Location],[FormLabel],[PrintLabel],[RowNo],[ColumnNo],[CellRange],[EngCustNotesLocation],[SpecRevCellRange],[ReportType]" +
                                                    " from NonSpecAttributes where [ReportType] = '" + reporttype + @"'" + @"and [CellRange] != '0'" +
                                            " order by Location", true, "LoadExcelReport");
            }
        }
        public static DataTable GetLabelsForSheet(int ReportTypes)
        {
            // Labels holds dbo.fn_GetString applied to LabelID, returned next to the raw LabelID
            // and its cell range and location.
            return SQLFunctions.GetDataTable("Select [ID],[LabelID],dbo.fn_GetString([LabelID],1) as Labels,[LabelCellRange],[LabelLocation],[IDForSheet] from ExcelSheetLabels where [IDForSheet]  = " + ReportTypes + " order by LabelCellRange", true, "ExcelSheetLabels");
        }

        public static DataTable GetValuesForSheet(int ReportTypes)
        {
            // Returns every value cell defined for a sheet, in CellRangeForValue order;
            // GetValuesForFlowCurveSheet below runs the same query.
            return SQLFunctions.GetDataTable("Select * from ExcelSheetValues where [IDForSheet]  = " + ReportTypes + " order by CellRangeForValue", true, "ExcelSheetLabels");
        }

        public static DataTable GetValuesForSheetForNextSheet(int ReportTypes)
        {
            // Excludes values whose FormLabel ends in a digit from 0 to 5, so "Label3" is dropped
            // while "Label7" and "Label" are kept. A NULL FormLabel makes NOT LIKE unknown, which
            // drops that row as well.
            return SQLFunctions.GetDataTable("Select * from ExcelSheetValues where [IDForSheet]  = " + ReportTypes + " and (FormLabel not like '%5' and FormLabel not like '%4' and FormLabel not like '%3' and FormLabel not like '%2' and FormLabel not like '%1' and FormLabel not like '%0') order by CellRangeForValue", true, "ExcelSheetLabels");
        }

        public static DataTable GetValuesForFlowCurveSheet(int ReportTypes)
        {
            return SQLFunctions.GetDataTable("Select * from ExcelSheetValues where [IDForSheet]  = " + ReportTypes + "  order by CellRangeForValue", true, "ExcelSheetLabels");
        }

       

        public static string GetFileName(int components)
        {
            string fileName = string.Empty;
            // Reads the report file name stored for one product.
            DataTable dtReportResult = SQLFunctions.GetDataTable(@"Select FileName from ExcelReportFiles where [ProductId] = " + components, true, "LoadExcelReportHeader");
            // An empty string is returned when the table is null or has no rows; otherwise only
            // the first row is used.
            if (dtReportResult != null && dtReportResult.Rows.Count > 0)
            {
                fileName = Convert.ToString(dtReportResult.Rows[0]["FileName"] );
                // Trailing white space is removed; leading spaces are kept.
                fileName = fileName.TrimEnd();
            }
            return fileName; 
        }

        public static Object GetPackingDetails(string stemDia, int packingType, int pressureRating, string ColumnName)
        {
            // ColumnName picks which column of PackingFrictionForce is read, and stemDia passes
            // through ToSqlNumberList first. The scalar is returned unconverted, so callers
            // convert it.
            return SQLFunctions.ExecuteScalar(@"Select " +ColumnName + " from PackingFrictionForce where StemDiameter=" +
                                                 ToSqlNumberList(stemDia) + @" and Packing=" + packingType, false, "GetPackingForceDetails");
        }
       /// <summary>
       /// Method used in UploadDocument.aspx.cs in CQ - To Get deaprtment of loggedIn User
       /// Method used in Security.cs in CQ - To check Roll Based Authentication 
       /// </summary>
       /// <param name="LogInUserID"></param>
       /// <returns></returns>
        public static DataTable GetUserDepartment(int LogInUserID)
        {
            // Returns all columns of the user's UserInfo row from the Secondary connection; the
            // user ID is written as a quoted literal.
            DataTable dt = SQLFunctions.GetDataTable(" Select * from UserInfo where UserID = '" + LogInUserID + "'", CommonShared.ConnectionType.Secondary);
            return dt;
        }

        public static DataTable getDirectoryData(string ProjectGUID, int UserID, int ProjectRevNo)
        {
            // Joins the project to its customer's contacts and keeps only contacts whose
            // CustContactId the same project revision refers to. ProjectGUID goes through
            // ToSqlText, so a quote in it is doubled instead of ending the literal.
            DataTable dt = SQLFunctions.GetDataTable("Select [Customer],[CustRefNo],c.[CustomerID],c.[CustContactId],[ProjectRevNo] ,c.[ContactLastName] from [Project] p join [CustomerContactDetails] c on p.CustomerID = c.CustomerId and ProjectGUID='" + ToSqlText(ProjectGUID) + "' and ProjectRevNo ='" + ProjectRevNo + "' and c.[CustContactId] in (Select [CustContactId] from [Project] where ProjectGUID='" + ToSqlText(ProjectGUID) + "' and ProjectRevNo ='" + ProjectRevNo + "')", CommonShared.ConnectionType.Secondary);
            return dt;
        }

        public static DataTable GetShortname(int CustomerID)
        {
            // Returns the short name of one customer from the Secondary connection.
            DataTable dt = SQLFunctions.GetDataTable("select [ShortName] from [dbo].[CustomerInfo] where [CustomerID]=" + CustomerID, CommonShared.ConnectionType.Secondary);
            return dt;
        }

        public static DataTable GetItemNumber(string ItemNo, string ProjectGUID, int UserID, int ProjectRevNo)
        {
            // Returns a row only when the item number already exists for that user, project and
            // revision, so an empty table means the number is not in use there.
            DataTable dt = SQLFunctions.GetDataTable("Select ItemNumber from [LineItem] where UserID = '" + UserID + "' and ProjectGUID='" + ToSqlText(ProjectGUID) + "' and ProjectRevNo ='" + ProjectRevNo + "' and ItemNumber = '" + ToSqlText(ItemNo) + "'", CommonShared.ConnectionType.Secondary);
            return dt;
        }

        public static DataTable GetDescriptionStrings(Int32 AttributeID)
        {
            // Lists the value IDs of one attribute with their description string IDs, in ScrSeq
            // order.
            return SQLFunctions.GetDataTable(@"Select ValueID, DescriptionStringID from AttributeValues where AttributeID="
                                                       + AttributeID 
                                                       + " order by ScrSeq", true, "GetDescriptionStrings");
        }


        public static DataTable LoadRuleDetails(int RuleSetId)
        {
            // Returns each rule row of a set with product, attribute, value and alias names
            // resolved by dbo.fn_GetString. No IsActive filter is applied, and IsActive is
            // returned as a column, so inactive rules appear too.
            return SQLFunctions.GetDataTable("SELECT [ProductId] " +
                                            ",DBO.[FN_GetString]([ProductId],1) [ProductName] " +
                                            ",rul.[RuleSetId] " +
                                            ",[AttributeID] " +
                                            ", dbo.fn_GetString([AttributeID], 1)[AttributeName] " +
                                            ",[AttributeValueID]  " +
                                            ",dbo.fn_GetString([AttributeValueID] ,1) [AttributeValue]" +
                                            ",[ProductAlias]  " +
                                            ",dbo.fn_GetString([ProductAlias] ,1) [ProductAliasName] " +
                                            ",rul.[RuleID] " +
                                            ",[IsActive] " +
                                             "FROM[dbo].[Rules] rul" +
                                             " where rul.[RuleSetId] in (" + RuleSetId + ") " +
                                            "order by rul.[RuleID],[AttributeID]");
        }

        //Keeps only the numeric entries of a comma separated list
        private static string ToSqlNumberList(string values)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(values))
            {
                return values;
            }
            // Splits on commas, trims each entry and keeps only those that look like a number,
            // optionally signed, with decimals or wrapped in single quotes. For "12, abc, 7.5, -3"
            // the result is "12,7.5,-3"; if no entry matches, the result is an empty string.
            return string.Join(",", values.Split(',').Select(v => v.Trim()).Where(v => Regex.IsMatch(v, @"^'?-?\d+(\.\d+)?'?$")));
        }

        //Escapes single quotes of a value placed in a SQL string literal
        private static string ToSqlText(string value)
        {
            // Doubles every single quote, so it's becomes it''s, which T-SQL reads back as one
            // quote inside a literal; null is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }
        
    }
}
