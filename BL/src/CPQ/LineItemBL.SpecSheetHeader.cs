/*
 * Builds the single row of localized captions that a line item's spec sheet binds to. It first
 * settles the fluid state and body component and writes them into
 * ServiceConditions.FluidDetails.FluidStateID and ServiceConditions.valveModelID, which are shared
 * with the rest of the partial class, because the label queries and the travel caption read them
 * afterwards. Base label rows from RefDataDL.GetSpecSheetLabels go through a switch that maps each
 * line number to a fixed column. Label rows from RefDataDL.GetSpecSheetLabelsDynamic for every
 * component in Components are merged and turned into "lbl<n>" columns, with several labels for one
 * number joined by " / ". The finished table has the fixed columns, then the dynamic ones, and
 * exactly one row, and any exception passes to the caller unchanged.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using BL.Common;
using Shared;
using System.Data.SqlClient;
using DL.CPQ;
namespace BL.CPQ
{
    /// <summary>
    /// Business layer for line item screen
    /// </summary>  
    public partial class LineItemBL : BaseBL , Shared.ILineItemBL
    {
        /// <summary>
        /// Gets the spec sheet header information.
        /// </summary>
        /// <returns>Datatable.</returns>
        private DataTable LoadSpecSheetHeaderInformation()
        {
            // Builds a one-row table whose columns are label keys and whose values are localized
            // label text for the spec sheet. Fixed columns come first, then one "lbl<n>" column
            // per distinct integer line number from the component-specific labels.
            DataTable dtHeaderlabel = new DataTable();
            // Starts with no columns. The fixed label columns are added to it further down, then
            // one column per dynamic key, and it is the table the method returns.
            DataTable dtHeaderlabelSchema = new DataTable();
            // Starts with no columns or rows. Merge adds the columns of each incoming table, so
            // its schema comes from the RefDataDL results, including the LineItemNum and Label
            // columns that the dynamic loop reads.
            DataTable dtHeaderlabelDynamic = new DataTable();
            // The catch below only rethrows, so the try block is here for its finally, which runs
            // on success and on failure alike.
            try
            {
                // A two-phase fluid always forces fluid state 8003 before labels are looked up,
                // whatever the first fluid's own state is.
                if (FluidDataTwoPhase)
                {
                    // This writes into the shared ServiceConditions.FluidDetails, so code that
                    // reads FluidStateID after this method also sees 8003 for a two-phase fluid,
                    // not the state stored on the first fluid.
                    ServiceConditions.FluidDetails.FluidStateID = 8003;
                }
                else
                {
                    // Only the first matching fluid's state is used. If FluidDataFirstFluid
                    // matches no entry, FluidStateID keeps whatever value it already had.
                    var fluidData = CommonShared.FluidDataList.Where(f => f.FluidID == FluidDataFirstFluid)
                        .Select(f => new { f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidMW }).ToArray();
                    // An empty array means FluidDataFirstFluid matched nothing in
                    // CommonShared.FluidDataList. Reading element 0 without this check would throw
                    // IndexOutOfRangeException.
                    if (fluidData.Length > 0)
                    {
                        // If several list entries share the fluid id, the first one in list order
                        // wins, because Where keeps the source order.
                        ServiceConditions.FluidDetails.FluidStateID = fluidData[0].FluidStateID;
                    }
                }
                // GetComponentIdOfCompType returns -1 when the line item has no body component.
                // That value is kept in valveModelID and also used as an index in the travel label
                // case below.
                ServiceConditions.valveModelID = this.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.BODY));

                // With a body present, the labels are specific to that body and fluid state.
                // Otherwise body id 0 is passed so only labels keyed to the fluid state are
                // returned.
                if (ServiceConditions.valveModelID != -1)
                {
                    // The body id is looked up again here and passed with the FluidStateID set
                    // above. That state must already be final at this point, because it is part of
                    // the query.
                    dtHeaderlabel = RefDataDL.GetSpecSheetLabels(this.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.BODY)), ServiceConditions.FluidDetails.FluidStateID);
                }
                else
                {
                    // If this query returns no rows, the switch loop below does nothing and every
                    // fixed column stays DBNull, while the dynamic columns are still built from
                    // the component labels.
                    dtHeaderlabel = RefDataDL.GetSpecSheetLabels(0, ServiceConditions.FluidDetails.FluidStateID);
                }
                // Component parent data is loaded here, before Components is enumerated for the
                // dynamic labels below.
                CommonBL.GetComponentParentData(Convert.ToString(LineItemGUID), Convert.ToString(ProjectGUID), Convert.ToInt32(CommonShared.LoginUserId), Convert.ToInt32(RevNo));

                int bodyComponentId = this.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.BODY));
                int trimComponentId = this.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.TRIM));
                int actuatorComponentId = this.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ACTUATOR));

                // Each component contributes its own extra labels for the same fluid state. Merge
                // appends every component's rows into one table, in component order.
                foreach (Component component in Components)
                {
                    // A fresh table is made for each component, but the next statement replaces it
                    // with the table that RefDataDL returns.
                    DataTable dtHeaderlabelTemp = new DataTable();
                    // FluidStateID is the same for every component, so components get different
                    // labels only through ProductId. With an empty Components collection, the
                    // dynamic table stays empty and no lbl<n> column is added.
                    dtHeaderlabelTemp = RefDataDL.GetSpecSheetLabelsDynamic(component.ProductId, ServiceConditions.FluidDetails.FluidStateID);

                    // Merge takes its schema from the first non-empty result. Later results are
                    // expected to have the same LineItemNum and Label columns that the loop below
                    // reads.
                    dtHeaderlabelDynamic.Merge(dtHeaderlabelTemp);

                }

                // These names are the fixed contract with the spec sheet layout. The switch below
                // may only write to names added here, because the DataRow indexer throws
                // ArgumentException for an unknown column.
                dtHeaderlabelSchema.Columns.Add("lblPlantName");
                dtHeaderlabelSchema.Columns.Add("lblUnitNo");
                dtHeaderlabelSchema.Columns.Add("lblLineNo");
                dtHeaderlabelSchema.Columns.Add("lblPlantSite");
                dtHeaderlabelSchema.Columns.Add("lblApplication");
                dtHeaderlabelSchema.Columns.Add("lblQuantity");
                dtHeaderlabelSchema.Columns.Add("lblPrimaryLine");
                // Some columns have no case in the switch and are never filled by the dynamic
                // loop, whose names are numeric. Examples are lblPlantName, lblTagNo and
                // lblItemDesc, which leave this method as DBNull.
                dtHeaderlabelSchema.Columns.Add("lblTagNo");
                dtHeaderlabelSchema.Columns.Add("lblQuoteNo");
                dtHeaderlabelSchema.Columns.Add("lblItemDesc");
                dtHeaderlabelSchema.Columns.Add("lblItemRev");
                dtHeaderlabelSchema.Columns.Add("lblCustomer");
                dtHeaderlabelSchema.Columns.Add("lblCustRFQ");
                dtHeaderlabelSchema.Columns.Add("lblProjectName");
                dtHeaderlabelSchema.Columns.Add("lblEndUser");
                dtHeaderlabelSchema.Columns.Add("lblServiceCond");
                dtHeaderlabelSchema.Columns.Add("lblLine");
                dtHeaderlabelSchema.Columns.Add("lblValveBody");
                dtHeaderlabelSchema.Columns.Add("lblTrim");
                dtHeaderlabelSchema.Columns.Add("lblSpecialAcc");
                dtHeaderlabelSchema.Columns.Add("lblLoc");
                dtHeaderlabelSchema.Columns.Add("lblActuator");
                dtHeaderlabelSchema.Columns.Add("lblPositioner");
                dtHeaderlabelSchema.Columns.Add("lblAirSet");
                dtHeaderlabelSchema.Columns.Add("lblSOL");
                dtHeaderlabelSchema.Columns.Add("lblSwitches");
                dtHeaderlabelSchema.Columns.Add("lblTest");
                dtHeaderlabelSchema.Columns.Add("lblFlowRate");
                dtHeaderlabelSchema.Columns.Add("lblInletPress");
                dtHeaderlabelSchema.Columns.Add("lblOutletPress");
                dtHeaderlabelSchema.Columns.Add("lblChokeDrop");
                dtHeaderlabelSchema.Columns.Add("lblInletTemp");
                dtHeaderlabelSchema.Columns.Add("lblVaporPress");
                dtHeaderlabelSchema.Columns.Add("lblRelDensity");
                dtHeaderlabelSchema.Columns.Add("lblAbsoluteViscosity");
                dtHeaderlabelSchema.Columns.Add("lblRequiredCv");
                dtHeaderlabelSchema.Columns.Add("lblTravel");
                dtHeaderlabelSchema.Columns.Add("lblAllowPredSPLIEC");
                dtHeaderlabelSchema.Columns.Add("lblFL");
                dtHeaderlabelSchema.Columns.Add("lblPipeSizeSchIn");
                dtHeaderlabelSchema.Columns.Add("lblPipeSizeSchOut");
                dtHeaderlabelSchema.Columns.Add("lblPipeInsulation");
                dtHeaderlabelSchema.Columns.Add("lblType");
                dtHeaderlabelSchema.Columns.Add("lblBodySize");
                dtHeaderlabelSchema.Columns.Add("lblPressureClass");
                dtHeaderlabelSchema.Columns.Add("lblDsgnPress");
                dtHeaderlabelSchema.Columns.Add("lblMfrModel");
                dtHeaderlabelSchema.Columns.Add("lblModelNo");
                dtHeaderlabelSchema.Columns.Add("lblBodyBonnetMatl");
                dtHeaderlabelSchema.Columns.Add("lblEndConnIn");
                dtHeaderlabelSchema.Columns.Add("lblEndConnOut");
                dtHeaderlabelSchema.Columns.Add("lblFlgFaceFinish");
                dtHeaderlabelSchema.Columns.Add("lblEndExtMatl");
                dtHeaderlabelSchema.Columns.Add("lblFlowDirection");
                dtHeaderlabelSchema.Columns.Add("lblTypeofBonnet");
                dtHeaderlabelSchema.Columns.Add("lblPackingMatl");
                dtHeaderlabelSchema.Columns.Add("lblCageType");
                dtHeaderlabelSchema.Columns.Add("lblCharacteristic");
                dtHeaderlabelSchema.Columns.Add("lblTravelStroke");
                dtHeaderlabelSchema.Columns.Add("lblRatedCv");
                dtHeaderlabelSchema.Columns.Add("lblPlugMatl");
                dtHeaderlabelSchema.Columns.Add("lblSeatRingMatl");
                dtHeaderlabelSchema.Columns.Add("lblCageMatl");
                dtHeaderlabelSchema.Columns.Add("lblStemMatl");
                dtHeaderlabelSchema.Columns.Add("lblEquipLocation");
                dtHeaderlabelSchema.Columns.Add("lblAmbTempMinMax");
                dtHeaderlabelSchema.Columns.Add("lblAreaClassi");
                dtHeaderlabelSchema.Columns.Add("lblPEDCategory");
                dtHeaderlabelSchema.Columns.Add("lblSizeEffArea");
                dtHeaderlabelSchema.Columns.Add("lblService");
                dtHeaderlabelSchema.Columns.Add("lblSprgActn");
                dtHeaderlabelSchema.Columns.Add("lblSpringNo");
                dtHeaderlabelSchema.Columns.Add("lblMaxAllowPress");
                dtHeaderlabelSchema.Columns.Add("lblMinReqdPress");
                dtHeaderlabelSchema.Columns.Add("lblAvailAirSupply");
                dtHeaderlabelSchema.Columns.Add("lblMaxMinPress");
                dtHeaderlabelSchema.Columns.Add("lblBenchRange");
                dtHeaderlabelSchema.Columns.Add("lblOrientation");
                dtHeaderlabelSchema.Columns.Add("lblHODOverrideType");
                dtHeaderlabelSchema.Columns.Add("lblLockUpValve");
                dtHeaderlabelSchema.Columns.Add("lblSetPress");
                dtHeaderlabelSchema.Columns.Add("lblTubing");
                dtHeaderlabelSchema.Columns.Add("lblDataPlate");
                dtHeaderlabelSchema.Columns.Add("lblInputSignal");
                dtHeaderlabelSchema.Columns.Add("lblOnIncrSignal");
                dtHeaderlabelSchema.Columns.Add("lblTypeProtocol");
                dtHeaderlabelSchema.Columns.Add("lblGaugesByPass");
                dtHeaderlabelSchema.Columns.Add("lblCamCharacter");
                dtHeaderlabelSchema.Columns.Add("lblPositionFeedBack");
                dtHeaderlabelSchema.Columns.Add("lblRange");
                dtHeaderlabelSchema.Columns.Add("lblFilterGauge");
                dtHeaderlabelSchema.Columns.Add("lblSetPressure");
                dtHeaderlabelSchema.Columns.Add("lblQuantityType");
                dtHeaderlabelSchema.Columns.Add("lblVoltage");
                dtHeaderlabelSchema.Columns.Add("lblContactsRating");
                dtHeaderlabelSchema.Columns.Add("lblActuationPoints");
                dtHeaderlabelSchema.Columns.Add("lblHydroTestPress");
                dtHeaderlabelSchema.Columns.Add("lblSeatLeakage");
                dtHeaderlabelSchema.Columns.Add("lblOther");
                dtHeaderlabelSchema.Columns.Add("lblRequiredStem");
                dtHeaderlabelSchema.Columns.Add("lblPressTempTable");
                dtHeaderlabelSchema.Columns.Add("lblSubmittalby");
                dtHeaderlabelSchema.Columns.Add("lblCompany");
                dtHeaderlabelSchema.Columns.Add("lblContactInfo");
                dtHeaderlabelSchema.Columns.Add("lblFactoryReview");
                dtHeaderlabelSchema.Columns.Add("lblGasFlowRate");
                dtHeaderlabelSchema.Columns.Add("lblPosModel");
                dtHeaderlabelSchema.Columns.Add("lblAirSetModel");
                dtHeaderlabelSchema.Columns.Add("lblSOLModel");
                dtHeaderlabelSchema.Columns.Add("lblSwitchModel");
                dtHeaderlabelSchema.Columns.Add("lblSwitchType");
                dtHeaderlabelSchema.Columns.Add("lblAllowNoise");
                dtHeaderlabelSchema.Columns.Add("lblValveFunction");
                dtHeaderlabelSchema.Columns.Add("lblDesignTempPress");
                dtHeaderlabelSchema.Columns.Add("lblSpecGravMolWt");
                dtHeaderlabelSchema.Columns.Add("lblValveVelocity");
                dtHeaderlabelSchema.Columns.Add("lblPipeVelocity");
                dtHeaderlabelSchema.Columns.Add("lblPressureDrop");
                dtHeaderlabelSchema.Columns.Add("lblActTypeMat");
                dtHeaderlabelSchema.Columns.Add("lblActSizeSpring");
                dtHeaderlabelSchema.Columns.Add("lblAirFail");
                dtHeaderlabelSchema.Columns.Add("lblVolumTank");
                dtHeaderlabelSchema.Columns.Add("lblTubingSizeMat");
                dtHeaderlabelSchema.Columns.Add("lblFittingMfgMat");
                dtHeaderlabelSchema.Columns.Add("lblHandWheel");
                dtHeaderlabelSchema.Columns.Add("lblORingsStroke");
                dtHeaderlabelSchema.Columns.Add("lblValveModelStyle");
                dtHeaderlabelSchema.Columns.Add("lblSizePressureRating");
                dtHeaderlabelSchema.Columns.Add("lblTrimCvChar");
                dtHeaderlabelSchema.Columns.Add("lblFlowDir");
                dtHeaderlabelSchema.Columns.Add("lblBodyMatBonnetMat");
                dtHeaderlabelSchema.Columns.Add("lblEndConn");
                dtHeaderlabelSchema.Columns.Add("lblFlangeFinish");
                dtHeaderlabelSchema.Columns.Add("lblBonnetType");
                dtHeaderlabelSchema.Columns.Add("lblTrimTypeSealMat");
                dtHeaderlabelSchema.Columns.Add("lblPlugMatFacing");
                dtHeaderlabelSchema.Columns.Add("lblPlugStemFacing");
                dtHeaderlabelSchema.Columns.Add("lblSeatConfig");
                dtHeaderlabelSchema.Columns.Add("lblSeatMatFacing");
                dtHeaderlabelSchema.Columns.Add("lblRetainMatSleeveMat");
                dtHeaderlabelSchema.Columns.Add("lblGuideUppLow");
                dtHeaderlabelSchema.Columns.Add("lblPackMatStyle");
                dtHeaderlabelSchema.Columns.Add("lblPackLiveLoad");
                dtHeaderlabelSchema.Columns.Add("lblBonnetPortBodyDrain");
                dtHeaderlabelSchema.Columns.Add("lblBellowMat");
                dtHeaderlabelSchema.Columns.Add("lblPBDgn");
                dtHeaderlabelSchema.Columns.Add("lblBodyBoltBonnetFlg");
                dtHeaderlabelSchema.Columns.Add("lblGaskets");
                dtHeaderlabelSchema.Columns.Add("lblGlandFlangeMat");
                dtHeaderlabelSchema.Columns.Add("lblGlandFlangeBolting");
                dtHeaderlabelSchema.Columns.Add("lblTypeMfg");
                dtHeaderlabelSchema.Columns.Add("lblModel");
                dtHeaderlabelSchema.Columns.Add("lblSignal");
                dtHeaderlabelSchema.Columns.Add("lblElecConn");
                dtHeaderlabelSchema.Columns.Add("lblEnclosureMatl");
                dtHeaderlabelSchema.Columns.Add("lblElecProtection");
                // Column names may contain "/". DataTable accepts any string as a column name, so
                // the indexer must use exactly the same text.
                dtHeaderlabelSchema.Columns.Add("lblIndMfg/Model");
                dtHeaderlabelSchema.Columns.Add("lblSensorType");
                dtHeaderlabelSchema.Columns.Add("lblSensToIndicate");
                dtHeaderlabelSchema.Columns.Add("lblSensorModel");
                dtHeaderlabelSchema.Columns.Add("lblEnclosed");
                dtHeaderlabelSchema.Columns.Add("lblEleConProtect");
                dtHeaderlabelSchema.Columns.Add("lblMfgModel");
                dtHeaderlabelSchema.Columns.Add("lblBodyMat");
                dtHeaderlabelSchema.Columns.Add("lblActionPort");
                dtHeaderlabelSchema.Columns.Add("lblVoltagePower");
                dtHeaderlabelSchema.Columns.Add("lblAFRMfg/Model");
                dtHeaderlabelSchema.Columns.Add("lblAFRMatl/Mesh");
                dtHeaderlabelSchema.Columns.Add("lblFlowBooster");
                dtHeaderlabelSchema.Columns.Add("lblMatl/Size");
                dtHeaderlabelSchema.Columns.Add("lblQuickExhaust");
                dtHeaderlabelSchema.Columns.Add("lblAirLockup");
                dtHeaderlabelSchema.Columns.Add("lblJunctionBox");
                dtHeaderlabelSchema.Columns.Add("lblTerminal/Matl");
                dtHeaderlabelSchema.Columns.Add("lblLoDBPlate");
                dtHeaderlabelSchema.Columns.Add("lblSize/Rating");
                dtHeaderlabelSchema.Columns.Add("lblPaint/Testing");
                dtHeaderlabelSchema.Columns.Add("lblHydro/SeatLeak");
                dtHeaderlabelSchema.Columns.Add("lblFunctionalTest");
                dtHeaderlabelSchema.Columns.Add("lblMatrialTestCert");
                dtHeaderlabelSchema.Columns.Add("lblDrawings");
                dtHeaderlabelSchema.Columns.Add("lblCOO/COC");
                dtHeaderlabelSchema.Columns.Add("lblCustInsp/Test");
                dtHeaderlabelSchema.Columns.Add("lblIBR/CE/ATEX");
                dtHeaderlabelSchema.Columns.Add("lblPacking/Cleaning");
                dtHeaderlabelSchema.Columns.Add("lblInqRefNo");
                dtHeaderlabelSchema.Columns.Add("lblProjectUnit");
                dtHeaderlabelSchema.Columns.Add("lblValveTagNo");
                dtHeaderlabelSchema.Columns.Add("lblPOContactNo");
                dtHeaderlabelSchema.Columns.Add("lblItemNo");
                dtHeaderlabelSchema.Columns.Add("lblValveSrNo");
                dtHeaderlabelSchema.Columns.Add("lblRevisionBy");
                dtHeaderlabelSchema.Columns.Add("lblLineSizeInOut");
                dtHeaderlabelSchema.Columns.Add("lblLineSchInOut");
                dtHeaderlabelSchema.Columns.Add("lblAllowNoiseAddlAttnType");
                dtHeaderlabelSchema.Columns.Add("lblFluid");
                dtHeaderlabelSchema.Columns.Add("lblCriticalPressure");
                dtHeaderlabelSchema.Columns.Add("lblMaxShutoffLeakageClass");
                dtHeaderlabelSchema.Columns.Add("lblValveFunctionFailAction");
                dtHeaderlabelSchema.Columns.Add("lblAvailAirSupplyMinMax");
                // This is the last fixed column. Every column the dynamic loop appends comes after
                // it in the returned table.
                dtHeaderlabelSchema.Columns.Add("lblDesignPressTemp");

                int bodyCompId = this.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.BODY));
                // The whole method fills this single row. A column whose line number never appears
                // in the label data is left as DBNull.
                DataRow drnew = dtHeaderlabelSchema.NewRow();
                // Rows are handled in the order the query returns them. That order matters only
                // when two rows share a line number, because the later row's text replaces the
                // earlier one.
                foreach (DataRow dr in dtHeaderlabel.Rows)
                {
                    // LineItemNum is converted with the current culture. On a culture that uses a
                    // comma as the decimal separator, 37.000 arrives as "37,000" and becomes
                    // "37.000" here, so it matches the invariant case strings.
                    string lineItem = Convert.ToString(dr["LineItemNum"]);
                    // Only a comma is replaced here, whereas the dynamic loop below replaces
                    // whatever decimal separator the current culture uses.
                    if (lineItem.Contains(","))
                        lineItem = lineItem.Replace(",", ".");

                    // Each case string is the line number formatted with three decimals. A line
                    // number not listed, such as 162 or 168, matches no case and its label is
                    // dropped. A line number that repeats overwrites the earlier value.
                    switch (lineItem)
                    {
                        case "1.000":
                            // Label holds a resource string id. Convert.ToInt32 throws
                            // InvalidCastException on DBNull, so every case without a DBNull check
                            // relies on that entry always carrying a label id.
                            drnew["lblInqRefNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "2.000":
                            drnew["lblProjectUnit"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "3.000":
                            drnew["lblValveTagNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "4.000":
                            drnew["lblPOContactNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "5.000":
                            drnew["lblApplication"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "6.000":
                            drnew["lblQuantity"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "7.000":
                            drnew["lblItemNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "8.000":
                            drnew["lblValveSrNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "9.000":
                            drnew["lblQuoteNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "10.000":
                            drnew["lblRevisionBy"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "11.000":
                            drnew["lblLineSizeInOut"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "12.000":
                            drnew["lblCustomer"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "13.000":
                            drnew["lblLineSchInOut"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "14.000":
                            // This entry writes fixed text and ignores the Label id. It stays the
                            // same in every language.
                            drnew["lblAllowNoiseAddlAttnType"] = "Allow Noise/Addl Attn";
                            break;
                        case "15.000":
                            drnew["lblEndUser"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "16.000":
                            drnew["lblServiceCond"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "17.000":
                            drnew["lblLine"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "18.000":
                            drnew["lblMaxShutoffLeakageClass"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "19.000":
                            drnew["lblValveFunctionFailAction"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "20.000":
                            drnew["lblAvailAirSupplyMinMax"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "21.000":
                            // This entry is fixed text as well. It is written even when the label
                            // row has a Label id.
                            drnew["lblDesignPressTemp"] = "DesignTemp(Min/Max)";
                            break;
                        case "22.000":
                            drnew["lblActuator"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "23.000":
                            drnew["lblPositioner"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "24.000":
                            drnew["lblAirSet"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "25.000":
                            drnew["lblSOL"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "26.000":
                            drnew["lblSwitches"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "27.000":
                            drnew["lblTest"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "28.000":
                            drnew["lblFlowRate"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "29.000":
                            drnew["lblInletPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "30.000":
                            drnew["lblOutletPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "31.000":
                            drnew["lblChokeDrop"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "32.000":
                            drnew["lblInletTemp"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "33.000":
                            drnew["lblVaporPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "34.000":
                            drnew["lblRelDensity"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "35.000":
                            drnew["lblAbsoluteViscosity"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "36.000":
                            drnew["lblRequiredCv"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "37.000":
                            // Components is indexed by valveModelID, the body's component id, not
                            // by a position in the list. The unit check applies only when a body
                            // component is found.
                            if (Components.Count > 0 && Components[ServiceConditions.valveModelID] != null)
                            {
                                // When the first service condition's percent-open unit is 4040,
                                // string 4040 is shown in the current language in place of the
                                // database label for travel.
                                if (ServiceConditions[0].PercentOpen.uomId == 4040)
                                    drnew["lblTravel"] = CommonShared.GetString(CommonShared.CurrentLanguage, 4040);
                                else
                                    drnew["lblTravel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            }
                            else
                                drnew["lblTravel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "38.000":
                            drnew["lblAllowPredSPLIEC"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "39.000":
                            // A null Label is allowed here. Convert.ToString(DBNull.Value) yields
                            // an empty string, so the column is blank rather than the conversion
                            // throwing.
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFL"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFL"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "40.000":
                            drnew["lblPipeSizeSchIn"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "41.000":
                            drnew["lblPipeSizeSchOut"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "42.000":
                            // Same null handling as above. An empty label leaves the cell as an
                            // empty string rather than DBNull.
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPipeInsulation"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPipeInsulation"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "43.000":
                            drnew["lblType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "44.000":
                            drnew["lblBodySize"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "45.000":
                            drnew["lblPressureClass"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "46.000":
                            drnew["lblFluid"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "47.000":
                            drnew["lblMfrModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "48.000":
                            drnew["lblModelNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "49.000":
                            drnew["lblBodyBonnetMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "50.000":
                            drnew["lblEndConnIn"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "51.000":
                            drnew["lblEndConnOut"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "52.000":
                            drnew["lblFlgFaceFinish"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "53.000":
                            drnew["lblEndExtMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "54.000":
                            drnew["lblFlowDirection"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "55.000":
                            drnew["lblTypeofBonnet"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "56.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPackingMatl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPackingMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "57.000":
                            drnew["lblCageType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "58.000":
                            drnew["lblCharacteristic"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "59.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblCriticalPressure"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblCriticalPressure"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "60.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblRatedCv"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblRatedCv"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "61.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPlugMatl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPlugMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "62.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSeatRingMatl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSeatRingMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "63.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblCageMatl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblCageMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "64.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblStemMatl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblStemMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "65.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblEquipLocation"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblEquipLocation"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "66.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAmbTempMinMax"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAmbTempMinMax"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "67.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAreaClassi"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAreaClassi"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "68.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPEDCategory"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPEDCategory"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "69.000":
                            drnew["lblSizeEffArea"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "70.000":
                            drnew["lblService"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "71.000":
                            drnew["lblSprgActn"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "72.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSpringNo"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSpringNo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "73.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblMaxAllowPress"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblMaxAllowPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "74.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblMinReqdPress"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblMinReqdPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "75.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAvailAirSupply"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAvailAirSupply"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "76.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblMaxMinPress"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblMaxMinPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "77.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBenchRange"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBenchRange"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "78.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblOrientation"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblOrientation"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "79.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblHODOverrideType"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblHODOverrideType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "80.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblLockUpValve"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblLockUpValve"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "81.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSetPress"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSetPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "82.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTubing"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTubing"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "83.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblDataPlate"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblDataPlate"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "84.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblInputSignal"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblInputSignal"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "85.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblOnIncrSignal"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblOnIncrSignal"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "86.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTypeProtocol"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTypeProtocol"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "87.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblGaugesByPass"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblGaugesByPass"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "88.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblCamCharacter"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblCamCharacter"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "89.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPositionFeedBack"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPositionFeedBack"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "90.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblRange"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblRange"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "91.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFilterGauge"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFilterGauge"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "92.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSetPressure"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSetPressure"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "93.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblQuantityType"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblQuantityType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "94.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblVoltage"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblVoltage"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "95.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblContactsRating"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblContactsRating"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "96.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblActuationPoints"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblActuationPoints"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "97.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblHydroTestPress"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblHydroTestPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "98.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSeatLeakage"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSeatLeakage"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "99.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblOther"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblOther"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "100.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblRequiredStem"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblRequiredStem"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "101.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPressTempTable"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPressTempTable"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "102.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSubmittalby"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSubmittalby"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "103.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblCompany"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblCompany"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "104.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblContactInfo"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblContactInfo"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "105.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFactoryReview"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFactoryReview"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "106.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblGasFlowRate"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblGasFlowRate"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "107.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPosModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPosModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "108.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAirSetModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAirSetModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "109.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSOLModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSOLModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "110.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSwitchModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSwitchModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "111.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSwitchType"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSwitchType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "112.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAllowNoise"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAllowNoise"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "113.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblValveFunction"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblValveFunction"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "114.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblDesignTempPress"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblDesignTempPress"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "115.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSpecGravMolWt"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSpecGravMolWt"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "116.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblValveVelocity"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblValveVelocity"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "117.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPipeVelocity"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPipeVelocity"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "118.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPressureDrop"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPressureDrop"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "119.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblActTypeMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblActTypeMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "120.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblActSizeSpring"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblActSizeSpring"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "121.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAirFail"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAirFail"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "122.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblVolumTank"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblVolumTank"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "123.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTubingSizeMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTubingSizeMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "124.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFittingMfgMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFittingMfgMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "125.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblHandWheel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblHandWheel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "126.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblORingsStroke"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblORingsStroke"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "127.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblValveModelStyle"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblValveModelStyle"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "128.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSizePressureRating"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSizePressureRating"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "129.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTrimCvChar"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTrimCvChar"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "130.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFlowDir"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFlowDir"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "131.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBodyMatBonnetMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBodyMatBonnetMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "132.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblEndConn"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblEndConn"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "133.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFlangeFinish"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFlangeFinish"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "134.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBonnetType"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBonnetType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "135.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTrimTypeSealMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTrimTypeSealMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "136.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPlugMatFacing"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPlugMatFacing"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "137.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPlugStemFacing"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPlugStemFacing"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "138.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSeatMatFacing"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSeatMatFacing"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "139.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblRetainMatSleeveMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblRetainMatSleeveMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "140.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblGuideUppLow"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblGuideUppLow"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "141.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPackMatStyle"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPackMatStyle"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "142.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPackLiveLoad"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPackLiveLoad"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "143.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBonnetPortBodyDrain"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBonnetPortBodyDrain"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "144.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBellowMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBellowMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "145.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPBDgn"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPBDgn"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "146.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBodyBoltBonnetFlg"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBodyBoltBonnetFlg"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "147.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblGaskets"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblGaskets"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "148.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblGlandFlangeMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblGlandFlangeMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "149.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblGlandFlangeBolting"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblGlandFlangeBolting"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "150.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSeatConfig"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSeatConfig"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "151.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTypeMfg"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTypeMfg"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "152.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "153.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSignal"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSignal"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "154.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblElecConn"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblElecConn"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "155.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblEnclosureMatl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblEnclosureMatl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "156.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblElecProtection"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblElecProtection"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "157.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblIndMfg/Model"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblIndMfg/Model"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "158.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSensorType"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSensorType"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "159.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSensToIndicate"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSensToIndicate"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "160.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSensorModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSensorModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "161.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblEnclosed"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblEnclosed"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "163.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblEleConProtect"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblEleConProtect"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "164.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblMfgModel"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblMfgModel"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "165.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblBodyMat"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblBodyMat"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "166.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblActionPort"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblActionPort"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "167.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblVoltagePower"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblVoltagePower"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "169.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAFRMfg/Model"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAFRMfg/Model"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "170.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAFRMatl/Mesh"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAFRMatl/Mesh"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "171.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFlowBooster"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFlowBooster"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "172.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblQuickExhaust"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblQuickExhaust"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "173.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblAirLockup"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblAirLockup"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "174.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblJunctionBox"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblJunctionBox"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "175.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblTerminal/Matl"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblTerminal/Matl"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "176.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblLoDBPlate"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblLoDBPlate"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "177.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblSize/Rating"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblSize/Rating"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "178.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPaint/Testing"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPaint/Testing"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "179.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblHydro/SeatLeak"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblHydro/SeatLeak"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "180.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblFunctionalTest"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblFunctionalTest"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "181.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblMatrialTestCert"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblMatrialTestCert"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "182.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblDrawings"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblDrawings"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "183.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblCOO/COC"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblCOO/COC"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "184.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblCustInsp/Test"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblCustInsp/Test"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "185.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblIBR/CE/ATEX"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblIBR/CE/ATEX"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "186.000":
                            if (dr["Label"] == DBNull.Value)
                                drnew["lblPacking/Cleaning"] = Convert.ToString(dr["Label"]);
                            else
                                drnew["lblPacking/Cleaning"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;
                        case "190.000":
                            // Line 190 maps to a named column, even though it is numbered far
                            // beyond the other fixed entries.
                            drnew["lblMatl/Size"] = CommonShared.GetString(Convert.ToInt32(dr["Label"]));
                            break;

                    }

                }

                // strLblKey holds the integer part of the previous dynamic row's line number. It
                // starts empty, so the first row always starts a new column.
                string strLblKey = string.Empty;
                // Holds the labels joined so far for the current key, each followed by " / ", so
                // the next label can be appended.
                string strTempValue = string.Empty;
                // This is the number of merged dynamic rows the loop reads. For example, 250
                // merged rows give 200, and 35 rows give 35.
                int iMaxCount = 0;
                // At most 200 merged dynamic rows are read. Rows beyond that are ignored, which
                // bounds how many "lbl<n>" columns can be added.
                if (dtHeaderlabelDynamic.Rows.Count > 200)
                {
                    // Once the cap is reached, rows from index 200 onward are never read, even if
                    // they carry new keys.
                    iMaxCount = 200;
                }
                else
                {
                    // Below the cap, every merged row is read. With no component labels the count
                    // is 0, and the loop body never runs.
                    iMaxCount = dtHeaderlabelDynamic.Rows.Count;
                }
                // Rows are read by index in merged order. Labels from two components that share a
                // line number are joined into one cell only when their rows end up next to each
                // other.
                for (int i = 0; i < iMaxCount; i++)
                {
                    // The culture's decimal separator is normalised to "." and the string is
                    // split, so element 0 is the integer part. For example, "12,5" on a comma
                    // culture becomes "12.5", which gives key "12" and column "lbl12".
                    string[] arrLineNumber = dtHeaderlabelDynamic.Rows[i]["LineItemNum"].ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".").Split('.');
                    // A new column is added only when the key changes from the previous row. Rows
                    // that share a key therefore have to be adjacent. A key that reappears after a
                    // different key would be added a second time, and Columns.Add throws
                    // DuplicateNameException for an existing name.
                    if (strLblKey != arrLineNumber[0])
                    {
                        // Dynamic keys are numeric, so "lbl<n>" does not clash with the fixed
                        // column names above.
                        dtHeaderlabelSchema.Columns.Add("lbl" + arrLineNumber[0]);
                    }
                    // A null label still gets its column, added above, but writes no text.
                    if (dtHeaderlabelDynamic.Rows[i]["Label"] != DBNull.Value)
                    {
                        // The first row for a key sets the cell and starts the running text. For
                        // example, labels "Size" then "Rating" under key 12 give "Size", then
                        // "Size / Rating".
                        if (strLblKey != arrLineNumber[0])
                        {
                            // The cell is set to the key's first label. If the key has only one
                            // row, this label is the final text with no trailing separator,
                            // because the separator is kept only in strTempValue.
                            drnew["lbl" + arrLineNumber[0]] = CommonShared.GetString(Convert.ToInt32(dtHeaderlabelDynamic.Rows[i]["Label"]));
                            // The same label text is stored with a trailing " / ", so a following
                            // row with this key can be appended directly after it.
                            strTempValue = CommonShared.GetString(Convert.ToInt32(dtHeaderlabelDynamic.Rows[i]["Label"])) + " / ";
                        }
                        else if (CommonShared.GetString(Convert.ToInt32(dtHeaderlabelDynamic.Rows[i]["Label"])) != string.Empty)
                        {
                            // Later rows for the same key rewrite the whole cell with every label
                            // so far. A label that resolves to an empty string is skipped, so no
                            // doubled " / " appears.
                            drnew["lbl" + arrLineNumber[0]] = strTempValue + CommonShared.GetString(Convert.ToInt32(dtHeaderlabelDynamic.Rows[i]["Label"]));
                            // This extends the running text. A third label under key 12, say
                            // "Class", gives "Size / Rating / Class" in the cell written just
                            // before this statement.
                            strTempValue = strTempValue + CommonShared.GetString(Convert.ToInt32(dtHeaderlabelDynamic.Rows[i]["Label"])) + " / ";
                        }
                    }

                    // Updated after the row is handled, so the next iteration compares its key
                    // with this row's key.
                    strLblKey = arrLineNumber[0];
                }


                // The row is added only after all dynamic columns exist. It becomes the table's
                // only row.
                dtHeaderlabelSchema.Rows.Add(drnew);
            }
            catch (Exception)
            {
                // A throw with no operand rethrows the same exception with its original stack
                // trace, and the finally block runs before the exception reaches the caller.
                throw;
            }
            finally
            {
                // The base label table is needed only to fill drnew, so it is disposed whether the
                // method returns normally or throws.
                dtHeaderlabel.Dispose();
                dtHeaderlabelSchema.Dispose();
            }
            // This is reached only when nothing threw. The table then holds the fixed columns, any
            // lbl<n> columns, and the single row drnew.
            return dtHeaderlabelSchema;
        }
    }
}
