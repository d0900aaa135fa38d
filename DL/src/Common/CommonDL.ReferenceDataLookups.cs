using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Shared;

namespace DL.Common
{
    /// <summary>
    /// Reference data: languages, units, countries, fluid lists, actuator factors, costing,
    /// rules, drawings and flow coefficient (Cv) tables. Every statement takes its values as
    /// SqlParameters.
    /// </summary>
    public static partial class CommonDL
    {
        #region Languages, units and lists

        /// <summary>
        /// The language whose culture code (for example "en") is given; English when none matches.
        /// </summary>
        public static CommonShared.Language CurrentCultureLanguageId(string CultureCode)
        {
            object result = SQLFunctions.ExecuteScalar("SELECT MIN(Id) FROM Language WHERE CultureCode = @CultureCode", CommonShared.ConnectionType.OfflineDefaultDB, Param("@CultureCode", CultureCode));
            if (result == null || result == DBNull.Value)
            {
                return CommonShared.Language.ENGLISH;
            }
            return (CommonShared.Language)Convert.ToInt32(result);
        }

        public static DataTable getLanguage()
        {
            return SQLFunctions.GetDataTable("SELECT Id, Language FROM Language ORDER BY Id", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        public static DataTable CountryDetails()
        {
            return SQLFunctions.GetDataTable("SELECT CountryID, CountryName, RegionID, Seq FROM Country ORDER BY Seq", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        public static DataTable GetUnitSystem()
        {
            return SQLFunctions.GetDataTable("SELECT UnitsType, UnitSystemName FROM UnitSystem ORDER BY UnitsType", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// The units in use of a category (for example Velocity).
        /// </summary>
        public static DataTable GetVelocityUnits(string Category)
        {
            return SQLFunctions.GetDataTable("SELECT UnitId, Unit, Category, TempUnitDesc FROM UnitOfMeasure WHERE Category = @Category AND ISNULL(Inuse, 0) <> 0 ORDER BY UnitId", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@Category", Category));
        }

        /// <summary>
        /// Every unit of a category, those not in use included, for the velocity limit lists.
        /// </summary>
        public static DataTable GetMaxVelocityUnits(string Category)
        {
            return SQLFunctions.GetDataTable("SELECT UnitId, Unit, Category, TempUnitDesc FROM UnitOfMeasure WHERE Category = @Category ORDER BY UnitId", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@Category", Category));
        }

        /// <summary>
        /// Description of the first unit in use of a category (kinetic energy); empty when none.
        /// </summary>
        public static string GetKEUnits(string Category)
        {
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT TempUnitDesc FROM UnitOfMeasure WHERE UnitId = (SELECT MIN(UnitId) FROM UnitOfMeasure WHERE Category = @Category AND ISNULL(Inuse, 0) <> 0)", CommonShared.ConnectionType.OfflineDefaultDB,
                                                               Param("@Category", Category)));
        }

        /// <summary>
        /// The valid values of an attribute for a product.
        /// </summary>
        public static DataTable GetValidityData(int AttID, int ProID)
        {
            return SQLFunctions.GetDataTable("SELECT ValueID, AttributeID, ProductID, ScrSeq FROM Validity WHERE AttributeID = @AttributeID AND ProductID = @ProductID ORDER BY ScrSeq", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@AttributeID", AttID), Param("@ProductID", ProID));
        }

        /// <summary>
        /// Symbol of the base currency, the one whose exchange rate is 1.
        /// </summary>
        public static string GetbaseCurrencySymbol()
        {
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT CurrencySymbol FROM CurrencyMaster WHERE ID = (SELECT MIN(ID) FROM CurrencyMaster WHERE CurrencyExchangeRate = 1)", CommonShared.ConnectionType.OfflineDefaultDB));
        }

        /// <summary>
        /// Code of the base currency, the one whose exchange rate is 1.
        /// </summary>
        public static string GetbaseCurrencyCode()
        {
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT CurrencyCode FROM CurrencyMaster WHERE ID = (SELECT MIN(ID) FROM CurrencyMaster WHERE CurrencyExchangeRate = 1)", CommonShared.ConnectionType.OfflineDefaultDB));
        }

        /// <summary>
        /// The plate counts of the orifice dropdown, as strings of the language.
        /// </summary>
        public static DataTable NoOfPlates(int LanguageID)
        {
            return SQLFunctions.GetDataTable("SELECT S.StringID, S.String FROM NoOfPlates N INNER JOIN String S ON S.StringID = N.StringID WHERE S.LanguageID = @LanguageID ORDER BY N.Seq", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@LanguageID", LanguageID));
        }

        /// <summary>
        /// The attributes that a user can show in the line item grid and summary, by product.
        /// </summary>
        public static DataTable BindPersonalization()
        {
            return SQLFunctions.GetDataTable("SELECT ProductID AS ProductTypeId, AttributeID AS AttributeId, ScrSeq FROM ProductDtl WHERE IsUIAttribute = 1 ORDER BY ProductID, ScrSeq", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        #endregion

        #region Fluids

        public static DataTable BindFluidDDL()
        {
            return SQLFunctions.GetDataTable("SELECT FluidID, FluidName, FluidState FROM Fluid_Ref ORDER BY FluidRank, FluidName", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// Standard fluids followed by the user's custom fluids.
        /// </summary>
        public static DataTable BindFluidDDL_ForPreferences()
        {
            DataTable dtFluids = BindFluidDDL();
            DataTable dtCustom = SQLFunctions.GetDataTable("SELECT FluidID, FluidName, FluidState FROM CustomFluid_Ref ORDER BY FluidName", CommonShared.ConnectionType.OfflineGlobalDB);
            foreach (DataRow dr in dtCustom.Rows)
            {
                if (dtFluids.Select("FluidID = " + Convert.ToInt32(dr["FluidID"])).Length == 0)
                {
                    dtFluids.ImportRow(dr);
                }
            }
            return dtFluids;
        }

        public static DataTable FluidState()
        {
            return SQLFunctions.GetDataTable("SELECT FluidState, FluidStateString FROM FluidState ORDER BY FluidState", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        public static DataTable PvEquationType()
        {
            return SQLFunctions.GetDataTable("SELECT FluidEqType, FluidEqTypeString FROM PvEquationType ORDER BY FluidEqType", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        #endregion

        #region Actuator factors and costing

        /// <summary>
        /// Loads the application (media) and frequency factors of actuator sizing.
        /// </summary>
        public static void GetActuatorAppRefData()
        {
            CommonShared.dtActApplicationFactor = SQLFunctions.GetDataTable("SELECT MediaID, Media, Factor FROM ApplicationFactor ORDER BY MediaID", CommonShared.ConnectionType.OfflineDefaultDB);
            CommonShared.dtActFrequencyFactor = SQLFunctions.GetDataTable("SELECT FrequencyID, Frequency, Factor FROM FrequencyFactor ORDER BY FrequencyID", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        public static DataTable ApplicationFactor(int ApplicationFactor)
        {
            return SQLFunctions.GetDataTable("SELECT MediaID, Media, Factor FROM ApplicationFactor WHERE MediaID = @MediaID", CommonShared.ConnectionType.OfflineDefaultDB, Param("@MediaID", ApplicationFactor));
        }

        public static DataTable FrequencyFactor(int FrequencyFactor)
        {
            return SQLFunctions.GetDataTable("SELECT FrequencyID, Frequency, Factor FROM FrequencyFactor WHERE FrequencyID = @FrequencyID", CommonShared.ConnectionType.OfflineDefaultDB, Param("@FrequencyID", FrequencyFactor));
        }

        /// <summary>
        /// Loads the machines and part weights in force on the project date. The columns keep this
        /// order, since the costing reads them by position (machine id 0, cost 2, sequence 6; weight
        /// config 0, calculated 3, weight 4 to unit 8, product 9, part 10, purchase/mfg 11, rate 12).
        /// </summary>
        public static void GetFullCostingDataProjectdt(DateTime ProjectDate)
        {
            CommonShared.dtAllMachineryMaster = SQLFunctions.GetDataTable("SELECT MachineId, Description, UnitCost, IsActive, EffectFrom, EffectTo, UISequence FROM MachineryMaster" +
                                                                          " WHERE IsActive = 1 AND (EffectFrom IS NULL OR EffectFrom <= @ProjectDate) AND (EffectTo IS NULL OR EffectTo >= @ProjectDate) ORDER BY UISequence", CommonShared.ConnectionType.OfflineDefaultDB,
                                                                          Param("@ProjectDate", ProjectDate));
            CommonShared.dtAllPartsWeight = SQLFunctions.GetDataTable("SELECT ConfigID, EffectFrom, EffectTo, IsWeightCalculated, Weight, Volume, Density, Quantity, Unit, ProductID, PartID, Purchase_Mfg, Rate FROM PartWeightDetails" +
                                                                      " WHERE ISNULL(IsActive, 1) = 1 AND (EffectFrom IS NULL OR EffectFrom <= @ProjectDate) AND (EffectTo IS NULL OR EffectTo >= @ProjectDate) ORDER BY ProductID, PartID, ConfigID", CommonShared.ConnectionType.OfflineDefaultDB,
                                                                      Param("@ProjectDate", ProjectDate));
        }

        /// <summary>
        /// The template values (attribute, value) of a valve model for the industry and process of the project.
        /// </summary>
        public static DataTable GetDefaultAttributeList(int ValveModelID, int projectID, int userID)
        {
            DataTable dtProject = SQLFunctions.GetDataTable("SELECT Industry, Process FROM Project WHERE ProjectID = @ProjectID AND UserID = @UserID", CommonShared.ConnectionType.OfflineGlobalDB,
                                                            Param("@ProjectID", projectID), Param("@UserID", userID));
            int industry = dtProject.Rows.Count > 0 ? ScalarToInt(dtProject.Rows[0]["Industry"]) : 0;
            int process = dtProject.Rows.Count > 0 ? ScalarToInt(dtProject.Rows[0]["Process"]) : 0;
            return SQLFunctions.GetDataTable("SELECT T.AttrID AS AttributeID, T.ValueID FROM Template T INNER JOIN TemplateIDs TI ON TI.TempID = T.TempID WHERE T.ProdID = @ProductID AND TI.Industry = @Industry AND TI.Process = @Process", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ValveModelID), Param("@Industry", industry), Param("@Process", process));
        }

        public static DataTable LoadPriceChargeDtl(int ChargeID)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM ChargeDtl WHERE ChargeID = @ChargeID ORDER BY PriceID", CommonShared.ConnectionType.OfflineDefaultDB, Param("@ChargeID", ChargeID));
        }

        #endregion

        #region Rules

        public static bool HasPTRulefor(int selectedRuleSetID)
        {
            object result = SQLFunctions.ExecuteScalar("SELECT HasPTRules FROM RuleSetMaster WHERE RuleSetId = @RuleSetId", CommonShared.ConnectionType.OfflineDefaultDB, Param("@RuleSetId", selectedRuleSetID));
            return result != null && result != DBNull.Value && Convert.ToBoolean(result);
        }

        public static int GetPTSetID(int selectedRuleID, int selectedRuleSetID)
        {
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MIN(PTSetID) FROM PTRuleSetHdr WHERE RuleID = @RuleID AND RuleSetID = @RuleSetID", CommonShared.ConnectionType.OfflineDefaultDB,
                                                          Param("@RuleID", selectedRuleID), Param("@RuleSetID", selectedRuleSetID)));
        }

        public static int GetInterpolationSetID(int selectedRuleID, int selectedRuleSetID)
        {
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MIN(InterpolationSetID) FROM InterpolationSetHdr WHERE RuleID = @RuleID AND RuleSetId = @RuleSetID", CommonShared.ConnectionType.OfflineDefaultDB,
                                                          Param("@RuleID", selectedRuleID), Param("@RuleSetID", selectedRuleSetID)));
        }

        /// <summary>
        /// The conditions of a pressure/temperature rule set, with the attribute and operator texts.
        /// </summary>
        public static DataTable LoadPTRuleDetails(int selectedPtSetID)
        {
            return SQLFunctions.GetDataTable("SELECT D.PTSetID, D.ConditionNo, D.AttributeID, S.String AS Attribute, D.OperatorID, O.Operator, D.Value FROM PTRuleSetDtl D" +
                                             " LEFT OUTER JOIN String S ON S.StringID = D.AttributeID AND S.LanguageID = @LanguageID" +
                                             " LEFT OUTER JOIN OperatorsMaster O ON O.ID = D.OperatorID WHERE D.PTSetID = @PTSetID ORDER BY D.ConditionNo", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@LanguageID", Convert.ToInt32(CommonShared.CurrentLanguage)), Param("@PTSetID", selectedPtSetID));
        }

        public static DataTable LoadInterpolationRuleDetails(int selectedPtSetID)
        {
            return SQLFunctions.GetDataTable("SELECT InterpolationSetID, SrNo, Attribute1ID, Attribute2ID, Attribute1Value, Attribute2Value FROM InterpolationSetDtl WHERE InterpolationSetID = @InterpolationSetID ORDER BY SrNo", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@InterpolationSetID", selectedPtSetID));
        }

        #endregion

        #region Drawings

        /// <summary>
        /// The drawing layers of a product, with the attribute value each layer needs.
        /// </summary>
        public static DataTable GetDrawingLayer(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT ID, ProductID, LayerID, LayerName, AttributeID, ValueID FROM DrawingLayer WHERE ProductID = @ProductID ORDER BY LayerID, ID", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID));
        }

        /// <summary>
        /// The distinct layers of a product.
        /// </summary>
        public static DataTable GetDrawingLayerGroup(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT DISTINCT LayerID FROM DrawingLayer WHERE ProductID = @ProductID ORDER BY LayerID", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID));
        }

        /// <summary>
        /// The drawings (master id, reference number) of a product.
        /// </summary>
        public static DataTable GetDistRefNUM(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT DISTINCT DrawingMasterID, ReferenceNum FROM DrawingMaster WHERE ProductID = @ProductID ORDER BY ReferenceNum", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID));
        }

        /// <summary>
        /// The attribute values that select each drawing of a product, with its file name.
        /// </summary>
        public static DataTable GetDim_FigAttValue(int Prod)
        {
            return SQLFunctions.GetDataTable("SELECT M.DrawingMasterID, M.ReferenceNum, M.DrawingFileName, A.AttributeID, A.ValueID FROM DrawingMaster M" +
                                             " INNER JOIN DrawingMasterAttribute A ON A.DrawingMasterID = M.DrawingMasterID WHERE M.ProductID = @ProductID ORDER BY M.ReferenceNum", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", Prod));
        }

        /// <summary>
        /// The attribute values that select each dimension line of every drawing.
        /// </summary>
        public static DataTable GetDrawingDTL_AttValue()
        {
            return SQLFunctions.GetDataTable("SELECT ReferenceNum, LineNum, AttributeID, ValueID FROM DrawingDtl ORDER BY ReferenceNum, LineNum", CommonShared.ConnectionType.OfflineDefaultDB);
        }

        /// <summary>
        /// The dimension lines of a drawing.
        /// </summary>
        public static DataTable GetDistLineNUM(int RefNum)
        {
            return SQLFunctions.GetDataTable("SELECT DISTINCT LineNum FROM DrawingDtl WHERE ReferenceNum = @ReferenceNum ORDER BY LineNum", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ReferenceNum", RefNum));
        }

        /// <summary>
        /// The dimensions of one line of a drawing.
        /// </summary>
        public static DataTable GetDim_FigAttdata(int RefNum, int LineNum)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM DrawingDimension WHERE ReferenceNum = @ReferenceNum AND LineNum = @LineNum", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ReferenceNum", RefNum), Param("@LineNum", LineNum));
        }

        #endregion

        #region Flow coefficients (Cv)

        /// <summary>
        /// The primary attributes of a product's Cv curves (the product master attributes), in order.
        /// </summary>
        public static DataTable GetAttriPM(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT PM.AttributeID, MIN(PM.PrdAttributeOrder) AS AttributeOrder FROM FlowCoefficient_ProductMaster PM INNER JOIN FlowCoefficient_Master M ON M.masterID = PM.masterID" +
                                             " WHERE M.ProductID = @ProductID GROUP BY PM.AttributeID ORDER BY MIN(PM.PrdAttributeOrder)", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID));
        }

        /// <summary>
        /// The secondary attributes of a product's Cv curves (the sizing master attributes).
        /// </summary>
        public static DataTable GetAttriSM(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT DISTINCT AttributeID FROM FlowCoefficient_SizingMaster WHERE ProductID = @ProductID ORDER BY AttributeID", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID));
        }

        /// <summary>
        /// Every curve master of a product with its primary attribute values, one row per attribute.
        /// </summary>
        public static DataTable getCvTreeData(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT M.masterID AS MasterID, M.MasterSeq, M.ReferenceNum, PM.AttributeID, PM.ValueID, PM.PrdAttributeOrder FROM FlowCoefficient_Master M" +
                                             " INNER JOIN FlowCoefficient_ProductMaster PM ON PM.masterID = M.masterID WHERE M.ProductID = @ProductID ORDER BY M.MasterSeq, M.masterID, PM.PrdAttributeOrder", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID));
        }

        public static int getReferenceNumber(int masterID)
        {
            return ScalarToInt(SQLFunctions.ExecuteScalar("SELECT MIN(ReferenceNum) FROM FlowCoefficient_Master WHERE masterID = @masterID", CommonShared.ConnectionType.OfflineDefaultDB, Param("@masterID", masterID)));
        }

        /// <summary>
        /// Condition that a master (alias M) has every given attribute value; the parameters are added to the list.
        /// </summary>
        private static string MasterAttributeCondition(int[] attributeID, int[] valueID, List<SqlParameter> parameters)
        {
            string condition = string.Empty;
            int count = Math.Min(attributeID == null ? 0 : attributeID.Length, valueID == null ? 0 : valueID.Length);
            for (int i = 0; i < count; i++)
            {
                // A zero value stands for an attribute that the user has not chosen yet.
                if (attributeID[i] == 0 || valueID[i] == 0)
                {
                    continue;
                }
                condition += " AND EXISTS (SELECT 1 FROM FlowCoefficient_ProductMaster A" + i + " WHERE A" + i + ".masterID = M.masterID AND A" + i + ".AttributeID = @AttributeID" + i + " AND A" + i + ".ValueID = @ValueID" + i + ")";
                parameters.Add(Param("@AttributeID" + i, attributeID[i]));
                parameters.Add(Param("@ValueID" + i, valueID[i]));
            }
            return condition;
        }

        /// <summary>
        /// The curve masters of a product that have every given attribute value.
        /// </summary>
        public static DataTable getMasterData(int ProductID, int[] attributeID, int[] valueID)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(Param("@ProductID", ProductID));
            string condition = MasterAttributeCondition(attributeID, valueID, parameters);
            return SQLFunctions.GetDataTable("SELECT DISTINCT M.masterID AS MasterID, M.MasterSeq, M.ReferenceNum, M.ProductID FROM FlowCoefficient_Master M WHERE M.ProductID = @ProductID" + condition + " ORDER BY M.MasterSeq",
                                             CommonShared.ConnectionType.OfflineDefaultDB, parameters.ToArray());
        }

        /// <summary>
        /// The first curve master of a product with every given attribute value; 0 when none.
        /// </summary>
        public static int getMasterID(int ProductID, int[] attributeID, int[] valueID)
        {
            DataTable dt = getMasterData(ProductID, attributeID, valueID);
            return dt.Rows.Count > 0 ? ScalarToInt(dt.Rows[0]["MasterID"]) : 0;
        }

        /// <summary>
        /// The primary attribute values of the curve masters that match the given values.
        /// </summary>
        public static DataTable getMasterID_Data(int ProductID, int[] attributeID, int[] valueID)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(Param("@ProductID", ProductID));
            string condition = MasterAttributeCondition(attributeID, valueID, parameters);
            return SQLFunctions.GetDataTable("SELECT M.masterID AS MasterID, M.MasterSeq, M.ReferenceNum, PM.AttributeID, PM.ValueID FROM FlowCoefficient_Master M" +
                                             " INNER JOIN FlowCoefficient_ProductMaster PM ON PM.masterID = M.masterID WHERE M.ProductID = @ProductID" + condition + " ORDER BY M.MasterSeq, PM.PrdAttributeOrder",
                                             CommonShared.ConnectionType.OfflineDefaultDB, parameters.ToArray());
        }

        /// <summary>
        /// The secondary attribute values of each line of a curve set.
        /// </summary>
        public static DataTable getAttrValueData(int refnumber)
        {
            return SQLFunctions.GetDataTable("SELECT ReferenceNum, LineNum, AttributeID, ValueID FROM FlowCoefficient_SizingMaster WHERE ReferenceNum = @ReferenceNum ORDER BY LineNum", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ReferenceNum", refnumber));
        }

        /// <summary>
        /// The Cv values of each line of a curve set, with the sequence of its master.
        /// </summary>
        public static DataTable getCvData(int refnumber)
        {
            return SQLFunctions.GetDataTable("SELECT CV.*, (SELECT MIN(M.MasterSeq) FROM FlowCoefficient_Master M WHERE M.ReferenceNum = CV.ReferenceNum) AS MasterSeq FROM FlowCoefficients_CV CV WHERE CV.ReferenceNum = @ReferenceNum ORDER BY CV.LineNum", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ReferenceNum", refnumber));
        }

        /// <summary>
        /// The Cv values of the curve sets listed (comma separated reference numbers).
        /// </summary>
        public static DataTable getCvDataForCvSelGrid(string refnumber)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            List<string> names = new List<string>();
            foreach (string part in Convert.ToString(refnumber).Split(','))
            {
                int value;
                if (int.TryParse(part.Trim(), out value))
                {
                    names.Add("@ReferenceNum" + names.Count);
                    parameters.Add(Param(names[names.Count - 1], value));
                }
            }
            if (names.Count == 0)
            {
                names.Add("@ReferenceNum0");
                parameters.Add(Param("@ReferenceNum0", -1));
            }
            return SQLFunctions.GetDataTable("SELECT CV.*, (SELECT MIN(M.MasterSeq) FROM FlowCoefficient_Master M WHERE M.ReferenceNum = CV.ReferenceNum) AS MasterSeq FROM FlowCoefficients_CV CV WHERE CV.ReferenceNum IN (" + string.Join(",", names) + ") ORDER BY CV.ReferenceNum, CV.LineNum",
                                             CommonShared.ConnectionType.OfflineDefaultDB, parameters.ToArray());
        }

        public static DataTable getTrimCv_AdditionalUIInfo(int ProductID)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM FlowCoefficient_AdditionalUIInfo WHERE ProductID = @ProductID", CommonShared.ConnectionType.OfflineDefaultDB, Param("@ProductID", ProductID));
        }

        /// <summary>
        /// One Cv row of a product's curves.
        /// </summary>
        public static DataTable GetSizingData(int ProductID, int CoeffID)
        {
            return SQLFunctions.GetDataTable("SELECT CV.* FROM FlowCoefficients_CV CV WHERE CV.CoeffID = @CoeffID AND CV.ReferenceNum IN (SELECT M.ReferenceNum FROM FlowCoefficient_Master M WHERE M.ProductID = @ProductID)", CommonShared.ConnectionType.OfflineDefaultDB,
                                             Param("@ProductID", ProductID), Param("@CoeffID", CoeffID));
        }

        #endregion
    }
}
