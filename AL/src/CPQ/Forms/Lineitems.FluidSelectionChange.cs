/*
 * Handles a change of the selected fluid on the line-item form. It copies the fluid's table
 * properties from CommonShared.FluidDataList into the shared
 * LineItemBL.ServiceConditions.FluidDetails record and then refreshes the service-condition
 * columns of rgvServiceConditions. SinglePhaseFluidChanged is the main path: unless a load is
 * running, it discards each column's derived densities, temperatures and noise results, then calls
 * SetFluidPeroperties. That method sends each column to a liquid, gas or two-phase helper, such as
 * rgvServiceConditions_TwoPhaseGasFluidProperties. Grid columns map to ServiceConditions entries
 * by subtracting ServiceConditionMinCount, and ISLoad and IsLaodFromDB suppress resets and prompts
 * while a stored item loads. The other helpers find the common fluid state across conditions,
 * mirror the fluid choice into the spec set, and recompute gas inlet density when MW or Z is
 * overridden.
 */
using AL.Common;
using BL.CPQ;
using DL.CPQ;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using RuleEngine;
using Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static Shared.CommonShared;
using GridViewDataColumn = Telerik.WinControls.UI.GridViewDataColumn;
using System.Net.NetworkInformation;
using System.Text;
using UOMConversion;
using static UOMConversion.UnitConversion;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Fills the gas half of a two-phase column. It takes the gas fluid from ddlGasFluid, loads
        /// its properties into FluidDetails, and hands the column to the standard-gas or single-gas
        /// routine. It then stores a density on the condition's InletDensityGas_TwoPhase. Nothing
        /// happens unless rows 2 and 6 of the column hold something other than null, empty or
        /// "...". FluidDetails.FluidID is overwritten with the gas selection, so any code that
        /// reads FluidID afterwards sees the gas fluid.
        /// </summary>
        private void rgvServiceConditions_TwoPhaseGasFluidProperties(int colIndex, bool checkServiceCond_Valid)
        {
            var FluidStateName = "";
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...") &&
                rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
            {
                LineItemBL.ServiceConditions.FluidDetails.FluidID = Convert.ToInt32(ddlGasFluid.SelectedValue);
                // The English text that GetString returns for this fluid ID is the name later
                // passed to CalculateNIST_Density, and this also holds for the 'other' fluid.
                FluidStateName = CommonShared.GetString((int)CommonShared.Language.Eng, LineItemBL.ServiceConditions.FluidDetails.FluidID);
                // For the 'other' fluid, MW and K come from the column's own service condition
                // rather than from FluidDataList.
                if (LineItemBL.ServiceConditions.FluidDetails.FluidID != CommonShared.OtherFluid)
                {
                    // FluidID_Gas keeps the gas choice under its own name, because
                    // SinglePhaseFluidChanged writes FluidID as well.
                    LineItemBL.ServiceConditions.FluidDetails.FluidID_Gas = LineItemBL.ServiceConditions.FluidDetails.FluidID;
                    // Only the first matching FluidDataList row is read below.
                    var FluidPara = CommonShared.FluidDataList.Where(f => f.FluidID == LineItemBL.ServiceConditions.FluidDetails.FluidID)
                        .Select(f => new
                        {
                            FluidState = f.FluidStateID,
                            FluidPC = f.FluidPC,
                            FluidMW = f.FluidMW,
                            FluidType = f.FluidType,
                            FluidDensity = f.FluidDensity,
                            FluidTC = f.FluidTC,
                            FluidK = f.FluidK,
                            FluidZ = f.FluidZ

                        }).ToArray();
                    // Fallback that is compared with FluidSpecific only when the block below does
                    // not replace it with the table's FluidType.
                    var LiquidFluid = 7998;
                    if (ddlGasFluid.SelectedValue != null && FluidPara.Count() >= 0)
                    {
                        // The fluid's type from the table decides below between the standard-fluid
                        // routine and the single-gas property routine.
                        LiquidFluid = FluidPara[0].FluidType;
                        // MW, K, critical pressure and critical temperature from the table
                        // overwrite whatever the shared FluidDetails record held before.
                        LineItemBL.ServiceConditions.FluidDetails.MW = FluidPara[0].FluidMW;
                        LineItemBL.ServiceConditions.FluidDetails.K = FluidPara[0].FluidK;
                        LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = FluidPara[0].FluidPC;
                        LineItemBL.ServiceConditions.FluidDetails.CriticalTemp = FluidPara[0].FluidTC;
                    }
                    // Example: if the row's FluidType equals FluidSpecific,
                    // SetSTANDARDFluidDetailsForGAS fills the column; any other type goes to
                    // rgvServiceConditions_SingleGasFluidProperties.
                    if (LiquidFluid == CommonShared.FluidSpecific)
                    {
                        SetSTANDARDFluidDetailsForGAS(colIndex, checkServiceCond_Valid);
                    }
                    else
                    {
                        rgvServiceConditions_SingleGasFluidProperties(colIndex, checkServiceCond_Valid);

                    }
                }
                else //fluid is other
                {
                    // Subtracting ServiceConditionMinCount turns the grid column into the
                    // ServiceConditions index; if the min count were 2, column 3 would map to
                    // condition 1.
                    LineItemBL.ServiceConditions.FluidDetails.MW = LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].MW;
                    LineItemBL.ServiceConditions.FluidDetails.K = LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].K;
                    // Rows 9, 11 and 12 of the column show the condition's MW, Z and K, formatted
                    // by SetCommonFormat.
                    rgvServiceConditions.Rows[9].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].MW);
                    rgvServiceConditions.Rows[11].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].Z);
                    rgvServiceConditions.Rows[12].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].K);

                }
                // The density comes from CalculateNIST_Density, using the fluid name, the column's
                // temperature and its P1. Both values are passed with the unit ids of condition 0,
                // and the result is tagged with the unit id that GetUnitsID resolves from the text
                // in row 8, column 1.
                LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensityGas_TwoPhase = new CommonShared.tUnitValue(LineItemBL.ServiceConditions.CalculateNIST_Density(FluidStateName, (Convert.ToDouble(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].Temperature.value)),
                                                                        LineItemBL.ServiceConditions[0].Temperature.uomId,
                                               (Convert.ToDouble(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].P1.value)), LineItemBL.ServiceConditions[0].P1.uomId), Convert.ToInt64(CommonShared.GetUnitsID((Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)))));
                // Reads the value just stored, treats it as unit id 191 and converts it to
                // condition 0's inlet-density unit, keeping the row 8 unit tag. This step only
                // works after the assignment above.
                LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensityGas_TwoPhase = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensityGas_TwoPhase.value, 191,
                    LineItemBL.ServiceConditions[0].InletDensity.uomId), Convert.ToInt64(CommonShared.GetUnitsID((Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)))));
            }
        }
        /// <summary>
        /// Returns the fluid state shared by all existing service conditions, or
        /// FluidDetails.FluidStateID when they disagree or none exists. Example: existing states
        /// Gas, Gas give Gas, while Gas, Liq fall back to the fluid-level state. This loop indexes
        /// ServiceConditions directly from 0 instead of by grid column.
        /// </summary>
        private int MixFluidState()
        {
            bool loFluidStateDiffer = false;
            // Zero means no state seen yet. A condition whose own state is 0 leaves it at zero, so
            // the next existing condition supplies the reference.
            int mixFluidState = 0;
            for (int jCnt = 0; jCnt < CommonShared.MaxServiceConditions; jCnt++)
            {
                if (LineItemBL.ServiceConditions[jCnt].ServiceConditionExist)
                {
                    if (mixFluidState == 0)
                    {
                        mixFluidState = LineItemBL.ServiceConditions[jCnt].FluidStateID_Cond;
                    }
                    // The first mismatch settles the result, so the loop stops there instead of
                    // checking the remaining conditions.
                    if (LineItemBL.ServiceConditions[jCnt].FluidStateID_Cond != mixFluidState)
                    {
                        loFluidStateDiffer = true;
                        break;
                    }
                }
            }
            if (loFluidStateDiffer || mixFluidState == 0)
            {
                mixFluidState=LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
            }
            return mixFluidState;
        }

        /// <summary>
        /// Handles a new ddlSinglePhaseFluid selection. It loads the fluid's table row into
        /// FluidDetails and marks standard-specific fluids in yellow. During a load it fills
        /// defaults for the 'other' fluid; otherwise it resets every column's derived values. It
        /// then recomputes column properties, and finally records the first fluid or opens the
        /// other-fluid dialog. Steps guarded by ISLoad or IsLaodFromDB are skipped during a reload,
        /// so stored results are not discarded and no dialog appears.
        /// </summary>
        private void SinglePhaseFluidChanged()
        {
            // stringArr is emptied on every call, even when no fluid is selected.
            stringArr.Clear();
            if (ddlSinglePhaseFluid.SelectedValue != null)
            {
                LineItemBL.ServiceConditions.FluidDetails.FluidID = Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue);
                // Every property needed by the branches below, including the Antoine coefficients
                // and the reference temperature, is projected from the matching FluidDataList
                // rows.
                var FluidPara = CommonShared.FluidDataList.Where(f => f.FluidID == LineItemBL.ServiceConditions.FluidDetails.FluidID)
                    .Select(f => new
                    {
                        FluidState = f.FluidStateID,
                        FluidPC = f.FluidPC,
                        FluidTC = f.FluidTC,
                        FluidType = f.FluidType,
                        FluidMW = f.FluidMW,
                        FluidK = f.FluidK,
                        FluidDensity = f.FluidDensity,
                        FluidZ = f.FluidZ,
                        FluidViscosity = f.FluidViscosity,
                        FluidEqType = f.FluidEqType,
                        FluidAntoineA = f.FluidAntoineA,
                        FluidAntoineB = f.FluidAntoineB,
                        FluidAntoineC = f.FluidAntoineC,
                        FluidAntoineD = f.FluidAntoineD,
                        FluidAntoineE = f.FluidAntoineE,
                        FluidRefTemp = f.FluidRefTemp

                    }).ToArray();
                if (FluidPara.Count() >= 0)
                {
                    // Standard-specific fluids get a yellow text box and keep their current
                    // FluidStateID. Other fluids are painted white and, unless they are the
                    // 'other' fluid, take their state from the table row.
                    if (FluidPara[0].FluidType == CommonShared.FluidStandardSpecific)
                    {
                        ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = Color.Yellow;
                        ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = Color.Yellow;
                        ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                    }
                    else
                    {
                        ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = Color.White;
                        ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = Color.White;
                        ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = Color.White;
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidID != CommonShared.OtherFluid)
                        {
                            LineItemBL.ServiceConditions.FluidDetails.FluidStateID = FluidPara[0].FluidState;
                        }
                    }
                    // Critical temperature is copied for every selection, 'other' included, before
                    // the branch below runs.
                    LineItemBL.ServiceConditions.FluidDetails.CriticalTemp = FluidPara[0].FluidTC;
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidID == CommonShared.OtherFluid)
                    {
                        // The 'other' fluid rebuilds its properties from the values stored on
                        // LineItemBL only while loading; during a user change this branch sets
                        // nothing.
                        if (ISLoad)
                        {
                            //for other and reload fluidstateid from servicecond
                            int otherGasPhase = CommonShared.FluidState_Liq;
                            // The phase of the first existing condition picks between the liquid
                            // and gas defaults. With no existing condition, the liquid phase
                            // stays.
                            for (int jCnt = CommonShared.ServiceConditionMinCount; jCnt < CommonShared.MaxServiceConditions + CommonShared.ServiceConditionMinCount; jCnt++)
                            {
                                if (LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].ServiceConditionExist)
                                {
                                    otherGasPhase = LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].FluidStateID_Cond;
                                    break;
                                }
                            }
                            // The 'other' fluid takes the phase found above as its fluid state and
                            // is typed as FluidSpecific.
                            LineItemBL.ServiceConditions.FluidDetails.FluidStateID = otherGasPhase;
                            LineItemBL.ServiceConditions.FluidDetails.FluidType = CommonShared.FluidSpecific;

                            // Critical pressure is worked in the UomPressureBarAId unit. The gas
                            // branch uses this converted value unless the stored OtherPC is
                            // missing.
                            double loPC = UnitConversion.ConvertPressure(LineItemBL.OtherPC, LineItemBL.OtherPCUnit, CommonShared.UomPressureBarAId);

                            if (otherGasPhase == CommonShared.FluidState_Liq)
                            {
                                // The liquid density in UomDensityKgM3Id divided by 1000 is passed
                                // to convertViscosity as its density argument, both here and when
                                // a default viscosity is written back.
                                double loLiqDensity = UnitConversion.convertDensity
                                (LineItemBL.OtherDensity, LineItemBL.OtherDensityUnit, CommonShared.UomDensityKgM3Id) / 1000.0;
                                double loPV = UnitConversion.ConvertPressure(LineItemBL.OtherPV, LineItemBL.OtherPVUnit, CommonShared.UomPressureBarAId);
                                double loFluidDensity = UnitConversion.convertDensity
                                                                (LineItemBL.OtherDensity, LineItemBL.OtherDensityUnit, CommonShared.UomDensityLbFt3Id);
                                double loFluidViscosity = UnitConversion.convertViscosity(LineItemBL.OtherViscosity, LineItemBL.OtherViscosityUnit,
                                    CommonShared.UomViscosityCentiPoiseId, loLiqDensity);

                                // A value at or below DefaultValue counts as missing. A fixed
                                // default is used instead and also written back to LineItemBL,
                                // converted to the unit stored there, so the entry no longer reads
                                // as missing. Example: a missing critical pressure becomes 3208.2
                                // in UomPoundInch2Id, converted to UomPressureBarAId for loPC.
                                if (loPC <= CommonShared.DefaultValue)
                                {
                                    loPC = UnitConversion.ConvertPressure(3208.2, CommonShared.UomPoundInch2Id, CommonShared.UomPressureBarAId);
                                    LineItemBL.OtherPC = UnitConversion.ConvertPressure(loPC, CommonShared.UomPressureBarAId, LineItemBL.OtherPVUnit);
                                }
                                if (loPV <= CommonShared.DefaultValue)
                                {
                                    // A missing vapour pressure is replaced with 0.01 in
                                    // UomPressureBarAId.
                                    loPV = 0.01;
                                    LineItemBL.OtherPV = UnitConversion.ConvertPressure(loPV, CommonShared.UomPressureBarAId, LineItemBL.OtherPVUnit);
                                }
                                // Density is checked in UomDensityLbFt3Id, so the default 62.3663
                                // is also in that unit before being converted back to
                                // OtherDensityUnit.
                                if (loFluidDensity <= CommonShared.DefaultValue)
                                {
                                    loFluidDensity = 62.3663;
                                    LineItemBL.OtherDensity = UnitConversion.convertDensity(loFluidDensity, CommonShared.UomDensityLbFt3Id, LineItemBL.OtherDensityUnit);
                                }
                                if (loFluidViscosity <= CommonShared.DefaultValue)
                                {
                                    loFluidViscosity = 0.01;
                                    LineItemBL.OtherViscosity = UnitConversion.convertViscosity(loFluidViscosity, CommonShared.UomViscosityCentiPoiseId,
                                        LineItemBL.OtherViscosityUnit, loLiqDensity);
                                }

                                // The checked liquid values go into FluidDetails in the internal
                                // units used above: UomPressureBarAId, UomDensityLbFt3Id and
                                // UomViscosityCentiPoiseId.
                                LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = loPC;
                                LineItemBL.ServiceConditions.FluidDetails.OtherPV = loPV;
                                LineItemBL.ServiceConditions.FluidDetails.RefTemp = 527.4;
                                LineItemBL.ServiceConditions.FluidDetails.Viscosity = loFluidViscosity;
                                LineItemBL.ServiceConditions.FluidDetails.Density = loFluidDensity;
                            }
                            else if (otherGasPhase == CommonShared.FluidState_Gas)
                            {
                                // Gas defaults follow the same pattern and are written back to
                                // LineItemBL; K, Z and MW are stored without any unit conversion.
                                if (LineItemBL.OtherPC <= CommonShared.DefaultValue)
                                {
                                    loPC = UnitConversion.ConvertPressure(546.69, CommonShared.UomPoundInch2Id, CommonShared.UomPressureBarAId);
                                    LineItemBL.OtherPC = UnitConversion.ConvertPressure(loPC, CommonShared.UomPressureBarAId, LineItemBL.OtherPVUnit);
                                }
                                if (LineItemBL.OtherK <= CommonShared.DefaultValue)
                                {
                                    LineItemBL.OtherK = 1.4;
                                }
                                if (LineItemBL.OtherZ <= CommonShared.DefaultValue)
                                {
                                    LineItemBL.OtherZ = 1;
                                }
                                if (LineItemBL.OtherMw <= CommonShared.DefaultValue)
                                {
                                    LineItemBL.OtherMw = 28.97;
                                }
                                // FluidDetails takes the gas values after the defaults, so a
                                // missing K, Z or MW never reaches it as zero or below.
                                LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = loPC;
                                LineItemBL.ServiceConditions.FluidDetails.K = LineItemBL.OtherK;
                                LineItemBL.ServiceConditions.FluidDetails.RefTemp = 140.6;
                                LineItemBL.ServiceConditions.FluidDetails.Z = LineItemBL.OtherZ;
                                LineItemBL.ServiceConditions.FluidDetails.MW = LineItemBL.OtherMw;
                            }

                        }
                    }
                    else
                    {
                        // A listed fluid takes its remaining physical properties straight from the
                        // table row.
                        LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = FluidPara[0].FluidPC;
                        LineItemBL.ServiceConditions.FluidDetails.FluidType = FluidPara[0].FluidType;
                        LineItemBL.ServiceConditions.FluidDetails.Density = FluidPara[0].FluidDensity;
                        LineItemBL.ServiceConditions.FluidDetails.MW = FluidPara[0].FluidMW;
                        LineItemBL.ServiceConditions.FluidDetails.K = FluidPara[0].FluidK;
                        LineItemBL.ServiceConditions.FluidDetails.Viscosity = FluidPara[0].FluidViscosity;
                    }
                    // Equation type, Antoine coefficients and reference temperature are copied for
                    // every selection, so this RefTemp replaces the value set in the 'other'
                    // branch above.
                    LineItemBL.ServiceConditions.FluidDetails.FluidEqType = FluidPara[0].FluidEqType;
                    LineItemBL.ServiceConditions.FluidDetails.Antoine_A = FluidPara[0].FluidAntoineA;
                    LineItemBL.ServiceConditions.FluidDetails.Antoine_B = FluidPara[0].FluidAntoineB;
                    LineItemBL.ServiceConditions.FluidDetails.Antoine_C = FluidPara[0].FluidAntoineC;
                    LineItemBL.ServiceConditions.FluidDetails.Antoine_D = FluidPara[0].FluidAntoineD;
                    LineItemBL.ServiceConditions.FluidDetails.Antoine_E = FluidPara[0].FluidAntoineE;
                    LineItemBL.ServiceConditions.FluidDetails.RefTemp = FluidPara[0].FluidRefTemp;
                    // Column work runs only once rgvServiceConditions has columns.
                    if (rgvServiceConditions.Columns.Count > 0)
                    {
                        // On a user change, every column's previous results are discarded before
                        // the properties are rebuilt for the new fluid.
                        if (!ISLoad)
                        {
                            rgvServiceConditions_SetFluidStateDetails(-1, true);
                            // jCnt runs over grid columns. Data calls subtract
                            // ServiceConditionMinCount, while ClearLiquidProperties,
                            // ClearGasProperties and the noise-grid clears take the column index
                            // itself.
                            for (int jCnt = CommonShared.ServiceConditionMinCount; jCnt < CommonShared.MaxServiceConditions + CommonShared.ServiceConditionMinCount; jCnt++)
                            {
                                ClearLiquidProperties(jCnt);
                                ClearGasProperties(jCnt);

                                // Densities and T2 are zeroed but keep the unit ids of condition
                                // 0.
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].InletDensity = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].InletDensity_Calculated = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].InletDensity_CalcManual = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].OutletDensity = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].OutletDensity_Calculated = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].OutletDensity_CalcManual = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].InletDensity.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].T2 = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].Temperature.uomId);
                                LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].T2_Calculated = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].Temperature.uomId);

                                // ClearNoiseProperties takes the data index, unlike the grid-based
                                // clears around it.
                                ClearNoiseProperties(jCnt - CommonShared.ServiceConditionMinCount);

                                rgvGasNoise_Clear(jCnt);
                                rgvLiquidNoise_Clear(jCnt);

                                // This check runs inside the column loop. An accepted orifice
                                // plate is dropped with a message, and ddlNoOfPlates returns to
                                // its first entry before RemoveOrifice runs.
                                if (LineItemBL.IsOrificePlateAccepted > 0)
                                {
                                    RadMessageBox.Show("Orifice Plate is removed due to Fluid change.", CommonShared.AppTitle);
                                    ddlNoOfPlates.SelectedIndex = 0;
                                    RemoveOrifice();
                                }

                            }
                        }

                        // For the 'other' fluid, outputs are cleared only if some condition
                        // exists, the fluid detail fields are cleared, and the current fluid state
                        // is remembered as OtherFluidStateId.
                        if (Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) == CommonShared.OtherFluid)
                        {
                            ddlSinglePhaseFluid.DropDownListElement.TextBox.Focus();
                            if (LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist))
                            {
                                LineItemBL.IsCalculateClicked = true;
                                rgvServiceConditions_ClearOutPuts();
                            }
                            rgvServiceConditions_ClearFluidDetailsForOther();
                            LineItemBL.ServiceConditions.FluidDetails.OtherFluidStateId = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                        }
                        else
                        {
                            // A listed fluid recomputes every column through SetFluidPeroperties
                            // with resetFluidState set, then publishes its state to
                            // CommonShared.FluidState_Rule.
                            SetFluidPeroperties(checkServiceCond_Valid, true);
                            CommonShared.FluidState_Rule = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                        }

                        // Once the properties are rebuilt, each existing column is rechecked with
                        // FluidStateCheck; this is skipped while loading.
                        if (!ISLoad)
                        {
                            for (int jCnt = CommonShared.ServiceConditionMinCount; jCnt < CommonShared.MaxServiceConditions + CommonShared.ServiceConditionMinCount; jCnt++)
                            {
                                if (LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].ServiceConditionExist)
                                {
                                    FluidStateCheck(jCnt);
                                }
                            }
                        }
                    }
                }
            }
            // Only a user change records the selection as FluidDataFirstFluid. Choosing a listed
            // fluid also resets SimilarToFluidID to 0, while the 'other' fluid keeps it.
            if (!IsLaodFromDB && !ISLoad)
            {
                if (ddlSinglePhaseFluid.SelectedValue != null)
                {
                    LineItemBL.FluidDataFirstFluid = Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue);
                    if (LineItemBL.FluidDataFirstFluid != CommonShared.OtherFluid)
                    {
                        LineItemBL.SimilarToFluidID = 0;
                    }
                }
            }
            // The other-fluid dialog opens only when a user picks 'other' and the call did not
            // come through the custom-fluid path.
            if (Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) == CommonShared.OtherFluid && !IsCalledfromCustomFluid && !ISLoad)
            {
                OpenOtherFluidDialog();
            }
            ((RadControl)ddlSinglePhaseFluid).AccessibilityRequested = false;

        }
        /// <summary>
        /// Mirrors the fluid choice into the spec set's Fluid_FluidType entry, unless a load is
        /// running or the entry is missing. An entry already set to UniqueOption keeps its value.
        /// Otherwise it becomes the fluid ID for the 'similar to' fluid, the state ID for gas,
        /// liquid or two-phase, and UniqueOption in every other case. rgvSpecSet is refreshed even
        /// when the value is left unchanged.
        /// </summary>
        private void SetSpecFluidonDropDownChange()
        {
            if(!IsLaodFromDB && !ISLoad && LineItemBL.SpecSet[CommonShared.Attributes.Fluid_FluidType] != null)
            {
                if (LineItemBL.SpecSet[CommonShared.Attributes.Fluid_FluidType].ValueId != CommonShared.UniqueOption)
                {
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidID == CommonShared.Fluid_SIMILAR_TO_ID)
                    {
                        // In this branch ValueId holds a fluid ID, while the next branch stores a
                        // fluid state ID in the same field.
                        LineItemBL.SpecSet[CommonShared.Attributes.Fluid_FluidType].ValueId = LineItemBL.ServiceConditions.FluidDetails.FluidID;
                    }
                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == CommonShared.FluidState_Gas || LineItemBL.ServiceConditions.FluidDetails.FluidStateID == CommonShared.FluidState_Liq || LineItemBL.ServiceConditions.FluidDetails.FluidStateID == CommonShared.FluidState_Two_P)
                    {
                        LineItemBL.SpecSet[CommonShared.Attributes.Fluid_FluidType].ValueId = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                    }
                    else
                    {
                        LineItemBL.SpecSet[CommonShared.Attributes.Fluid_FluidType].ValueId = CommonShared.UniqueOption;
                    }
                }
                rgvSpecSet.MasterTemplate.Refresh();
            }
        }

        /// <summary>
        /// Recomputes the property rows of every service-condition column for a selected listed
        /// fluid; an empty or 'other' selection does nothing. With resetFluidState, a liquid or gas
        /// fluid first forces every condition's FluidStateID_Cond to its own state. A two-phase
        /// fluid leaves the per-condition states as they are.
        /// </summary>
        private void SetFluidPeroperties(bool checkServiceCond_Valid, bool resetFluidState)
        {
            if (ddlSinglePhaseFluid.SelectedValue != null && Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) != CommonShared.OtherFluid)
            {
                if (resetFluidState)
                {
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == CommonShared.FluidState_Liq)
                    {
                        for (int jCnt = CommonShared.ServiceConditionMinCount; jCnt < CommonShared.MaxServiceConditions + CommonShared.ServiceConditionMinCount; jCnt++)
                        {
                            LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].FluidStateID_Cond = CommonShared.FluidState_Liq;
                        }
                    }
                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == CommonShared.FluidState_Gas)
                    {
                        for (int jCnt = CommonShared.ServiceConditionMinCount; jCnt < CommonShared.MaxServiceConditions + CommonShared.ServiceConditionMinCount; jCnt++)
                        {
                            LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].FluidStateID_Cond = CommonShared.FluidState_Gas;
                        }
                    }
                }
                // Each column is routed by its condition's own state. FluidSpecific and
                // FluidStandardSpecific fluids use the standard routines, and all other types use
                // the single-phase ones.
                for (int jCnt = CommonShared.ServiceConditionMinCount; jCnt < CommonShared.MaxServiceConditions + CommonShared.ServiceConditionMinCount; jCnt++)
                {
                    if (LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].FluidStateID_Cond == CommonShared.FluidState_Liq)
                    {
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidType == CommonShared.FluidSpecific || LineItemBL.ServiceConditions.FluidDetails.FluidType == CommonShared.FluidStandardSpecific)
                        {
                            SetSTANDARDFluidDetailsForLIQUID(jCnt, checkServiceCond_Valid);
                        }
                        else
                        {
                            rgvServiceConditions_SingleLiquidFluidProperties(jCnt, checkServiceCond_Valid);
                        }
                    }
                    else if (LineItemBL.ServiceConditions[jCnt - CommonShared.ServiceConditionMinCount].FluidStateID_Cond == CommonShared.FluidState_Gas)
                    {
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidType == CommonShared.FluidSpecific || LineItemBL.ServiceConditions.FluidDetails.FluidType == CommonShared.FluidStandardSpecific)
                        {
                            SetSTANDARDFluidDetailsForGAS(jCnt, checkServiceCond_Valid);
                        }
                        else
                        {
                            rgvServiceConditions_SingleGasFluidProperties(jCnt, checkServiceCond_Valid);
                        }
                    }
                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == CommonShared.FluidState_Two_P)
                    {
                        // Two-phase is tested on the fluid-level state, so a column reaches this
                        // point only when its own state is neither liquid nor gas. The gas call
                        // runs second and leaves FluidDetails.FluidID set to the gas drop-down
                        // value. Columns in any other state, with a fluid that is not two-phase,
                        // are left untouched.
                        rgvServiceConditions_TwoPhaseLiquidFluidProperties(jCnt, checkServiceCond_Valid);
                        rgvServiceConditions_TwoPhaseGasFluidProperties(jCnt, checkServiceCond_Valid);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes a column's inlet density from P1, MW, Z and temperature when MW or Z was
        /// overridden. It returns early if the density itself was overridden, or if row 2, 6, 9 or
        /// 11 is null, empty or "...".
        /// </summary>
        private void SetInletDensity_MwZOverridden(int colIndex)
        {
            double loInletDensity = 0.0;
            if (LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].isDensityOverriden) return;
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value == null || rgvServiceConditions.Rows[2].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[colIndex].Value.Equals(""))
            {
                return;
            }
            if (rgvServiceConditions.Rows[6].Cells[colIndex].Value == null || rgvServiceConditions.Rows[6].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[colIndex].Value.Equals(""))
            {
                return;
            }
            if (rgvServiceConditions.Rows[9].Cells[colIndex].Value == null || rgvServiceConditions.Rows[9].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[9].Cells[colIndex].Value.Equals(""))
            {
                return;
            }
            if (rgvServiceConditions.Rows[11].Cells[colIndex].Value == null || rgvServiceConditions.Rows[11].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[11].Cells[colIndex].Value.Equals(""))
            {
                return;
            }
            if (LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].isMWOverriden || LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].isZOverriden)
            {
                // Temperature is converted to Rankine and P1 to the UomPoundInch2Id unit; the
                // formula below combines them with R.
                double dTemperature = UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].Temperature.value,
                    LineItemBL.ServiceConditions[0].Temperature.uomId, CommonShared.UomRankineId);
                double dPressure1 = UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].P1.value,
                    LineItemBL.ServiceConditions[0].P1.uomId, CommonShared.UomPoundInch2Id);

                double dMW = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(rgvServiceConditions.Rows[9].Cells[colIndex].Value));
                double dZ = Convert.ToDouble(rgvServiceConditions.Rows[11].Cells[colIndex].Value);

                // density = P1 × MW / (R × Z × T) × 1000, and the result is compared and converted
                // as a UomDensityKgM3Id value. Example: halving Z from 1 to 0.5 doubles the
                // density.
                loInletDensity = ((dPressure1 * dMW) / (R * dZ * dTemperature)) * 1000;
                double lodensity = UnitConversion.convertDensity
                        (LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensity.value, LineItemBL.ServiceConditions[0].InletDensity.uomId, CommonShared.UomDensityKgM3Id);

                // The current density is saved in InletDensity_CalcManual before it can be
                // replaced.
                LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensity_CalcManual = LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensity;
                // The density is replaced only when the two values differ after rounding to 3
                // decimals. For example, 12.3454 and 12.3449 both round to 12.345, so the stored
                // value stays.
                if ((Math.Round(lodensity, 3)) != (Math.Round(loInletDensity, 3)))
                {
                    // The new value is converted from UomDensityKgM3Id to condition 0's density
                    // unit and tagged with the unit resolved from row 8, column 1.
                    LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensity = new CommonShared.tUnitValue(UnitConversion.convertDensity(loInletDensity,
                                                                      CommonShared.UomDensityKgM3Id, LineItemBL.ServiceConditions[0].InletDensity.uomId), Convert.ToInt64(CommonShared.GetUnitsID((Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)))));
                }
                // Row 8 of the column is rewritten whenever this block runs, showing either the
                // new or the unchanged density.
                rgvServiceConditions.Rows[8].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - CommonShared.ServiceConditionMinCount].InletDensity.value);
            }
        }
    }
}
