/*
 * Builds the data source for a line item's formula report: a one-row DataTable whose columns are
 * the FormLabel values of the formula report definition and whose single row holds every printed
 * field. The first loop walks the service conditions and writes each existing one's values into
 * columns suffixed with its index, picking which columns to fill from the fluid state. Unit labels
 * are then taken once, from condition 0, followed by revision history, project, customer,
 * representative, pipe, design, fluid, shut-off and site address fields. Most values are read from
 * LineItemBL and ProjectBL state, and the method also writes FluidDetails.CriticalTemp. If any
 * step throws, the exception is swallowed and the table comes back without its row.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Shared;
using System.Data.SqlClient;
using DL;
using UOMConversion;

namespace BL.CPQ
{
    public partial class LineItemBL : BL.Common.BaseBL, ILineItemBL
    {
        #region ILineItemBL Members

        /// <summary>
        /// Returns the report table. On success it holds exactly one row. If any step throws, the
        /// caller gets the same instance with whatever columns were created before the failure and
        /// no row, and is given no other sign of the error.
        /// </summary>
        public DataTable LineItemConditionForReportType(int ReportType)
        {
            // Created before the try so that the normal return, the fall-through return after the
            // catch and the finally block all refer to the same table.
            DataTable d_LineItemConditionForReport = new DataTable();
            try
            {
                // Runs before any of the fluid-state tests below read OtherFluidStateID and
                // FluidDetails.FluidStateID.
                SetFluidStateID();
                // The column definitions come from the formula report's metadata, one row per
                // printed field.
                DataTable dtReportInfo = LoadNonSpecExcelReport(Convert.ToInt32(CommonShared.ReportTypes.Formula));
                for (int dtReport = 0; dtReport < dtReportInfo.Rows.Count; dtReport++)
                {
                    // Each FormLabel becomes a string-typed column. Every key written into the row
                    // below, including suffixed keys such as "Noise1", must appear among these
                    // labels. Otherwise the DataRow indexer throws ArgumentException and the catch
                    // discards the whole row. A duplicate label throws when the column is added.
                    d_LineItemConditionForReport.Columns.Add(Convert.ToString(dtReportInfo.Rows[dtReport]["FormLabel"]));
                }
                // All service conditions share this single row. They are kept apart by the numeric
                // suffix on each key: condition 2's upstream pressure goes to "UpStreamPressure2"
                // and condition 0's to "UpStreamPressure0".
                DataRow dr_LineItemConditionForReport = d_LineItemConditionForReport.NewRow();
                for (int serCondition = 0; serCondition < ServiceConditions.Count; serCondition++)
                {
                    // Conditions whose ServiceConditionExist flag is false are skipped entirely,
                    // so their suffixed columns stay DBNull in the finished row.
                    if (ServiceConditions[serCondition].ServiceConditionExist == true)
                    {
                        // Pressures, choke drop, temperature and pressure drop go through
                        // CommonBL.SetCommonFormat. The two velocity columns just below use
                        // SetCvStrokeFormat instead, so those velocities can print differently
                        // from the later VelocityatValveOutlet and VelocityinDownstreamPipe
                        // columns, which hold the same values.
                        dr_LineItemConditionForReport["UpStreamPressure" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].P1.value);
                        dr_LineItemConditionForReport["DownStreamPressure" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].P2.value);
                        dr_LineItemConditionForReport["ChokeDrop" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].ChokeDrop.value);
                        dr_LineItemConditionForReport["Temperature" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].Temperature.value);
                        dr_LineItemConditionForReport["PressureDrop" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].PD.value);
                        dr_LineItemConditionForReport["ValveVelocity" + serCondition] = CommonBL.SetCvStrokeFormat(ServiceConditions[serCondition].VelocityValveOutlet.value);
                        dr_LineItemConditionForReport["PipeVelocity" + serCondition] = CommonBL.SetCvStrokeFormat(ServiceConditions[serCondition].VelocityPipeOutlet.value);

                        // The rated Cv is a line-item specification value, not a per-condition
                        // one, so every condition column shows the same text. Each "***" in the
                        // stored value is removed first. A missing specification set or a missing
                        // CV attribute prints "0.00".
                        if (SpecSet != null && SpecSet[CommonShared.Attributes.CV] != null)
                        {
                            dr_LineItemConditionForReport["RatedCV" + serCondition] = SpecSet[CommonShared.Attributes.CV].ValueStr.Replace("***", "");
                        }
                        else
                        {
                            dr_LineItemConditionForReport["RatedCV" + serCondition] = "0.00";
                        }
                        dr_LineItemConditionForReport["OutletTemperature" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].T2.value);
                        dr_LineItemConditionForReport["OutletDensity" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].OutletDensity.value);
                        // Collects the fluid list entries whose FluidID matches the line item's
                        // fluid into 13-field tuples. Of these fields, only FluidTC is read below.
                        cn<Int32, Double, Double, Int32, Double, Double, Double, Int32, Double, Double, Double, Double, Double>[] _dtSelectOldFluidDetails =
                            CommonShared.FluidDataList.Where(f => f.FluidID == ServiceConditions.FluidDetails.FluidID)
                            .Select(f => new cn<Int32, Double, Double, Int32, Double, Double, Double, Int32, Double, Double, Double, Double, Double>
                                (f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidType, f.FluidDensity, f.FluidMW, f.FluidViscosity, f.FluidEqType, f.FluidAntoineA, f.FluidAntoineB, f.FluidAntoineC, f.FluidAntoineD, f.FluidAntoineE))
                            .ToArray();

                        if (_dtSelectOldFluidDetails.Count() > 0)
                        {
                            // When a match exists, the first entry's critical temperature
                            // overwrites the shared FluidDetails.CriticalTemp. This happens on
                            // every pass of the loop. Without a match, whatever value the fluid
                            // details already held is used.
                            ServiceConditions.FluidDetails.CriticalTemp = _dtSelectOldFluidDetails[0].FluidTC;
                        }
                        // The critical temperature is converted from unit id 17 to condition 0's
                        // temperature unit, whichever condition is being written. Because the
                        // source value is fluid-level and the target unit is fixed, every
                        // condition column gets the same converted number.
                        dr_LineItemConditionForReport["CriticalTemperature" + serCondition] = CommonBL.SetCommonFormat(UnitConversion.ConvertTemperature(ServiceConditions.FluidDetails.CriticalTemp, 17L, ServiceConditions[0].Temperature.uomId));
                        // CriticalDeltaP repeats the choke drop value but formats it with the
                        // class's own SetCommonFormat, not CommonBL's.
                        dr_LineItemConditionForReport["CriticalDeltaP" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].ChokeDrop.value);
                        dr_LineItemConditionForReport["RecoveryFactor" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FL);
                        dr_LineItemConditionForReport["CriticalFlowFactor" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].Xf);
                        // A zero inlet velocity prints as blank under either decimal separator.
                        // Only the whole text is compared, so a longer number keeps all its digits.
                        var upstreamVelocity = CommonBL.SetCommonFormat(ServiceConditions[serCondition].VelocityPipeInlet.value);
                        dr_LineItemConditionForReport["VelocityinUpstreamPipe" + serCondition] = (upstreamVelocity == "0.000" || upstreamVelocity == "0,000") ? "" : upstreamVelocity;
                        dr_LineItemConditionForReport["VelocityatValveOutlet" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].VelocityValveOutlet.value);
                        dr_LineItemConditionForReport["VelocityinDownstreamPipe" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].VelocityPipeOutlet.value);
                        // Both Mach numbers use SetCommonFormatMachValve, giving them their own
                        // number format.
                        dr_LineItemConditionForReport["MachatValveOutlet" + serCondition] = SetCommonFormatMachValve(ServiceConditions[serCondition].MachValveOutlet.value);
                        dr_LineItemConditionForReport["MachinDownstreamPipe" + serCondition] = SetCommonFormatMachValve(ServiceConditions[serCondition].MachPipeOutlet.value);
                        dr_LineItemConditionForReport["KineticEnergy" + serCondition] = CommonBL.SetCommonForKENoise(ServiceConditions[serCondition].KE.value);
                        // Strips the fragments ", Turb." and "Laminar," from the warning text and
                        // trims the result. For example, "Laminar, Choked" becomes " Choked" and
                        // then "Choked". Any other warning text passes through unchanged.
                        dr_LineItemConditionForReport["FlowConditions" + serCondition] = ServiceConditions[serCondition].Warning.Replace(", Turb.", "").Replace("Laminar,", "").Trim();
                        // The effective state is OtherFluidStateID when it is non-zero, and the
                        // fluid's own FluidStateID otherwise. A liquid effective state takes this
                        // branch, a gas one the next, and anything else, such as multiphase, the
                        // final else.
                        if ((ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Liquid && OtherFluidStateID == 0) || OtherFluidStateID == (int)CommonShared.FluidStateList.Liquid)
                        {
                            // Inside the liquid branch, each condition's own FluidStateID_Cond
                            // chooses between liquid columns and gas columns. A condition in
                            // neither state gets only Density and FL from this branch.
                            if (ServiceConditions[serCondition].FluidStateID_Cond == (int)CommonShared.FluidStateList.Liquid)
                            {
                                dr_LineItemConditionForReport["FlowRateLiquid" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FlowRate.value);
                                dr_LineItemConditionForReport["GasFlowRate" + serCondition] = "";
                                dr_LineItemConditionForReport["MolecularWeight" + serCondition] = "";
                                dr_LineItemConditionForReport["VapourPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PV.value);
                                if(ServiceConditions[serCondition].Viscosity.value!=0)
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Viscosity.value);
                                }
                                else
                                {
                                    // A viscosity of exactly 0 prints as the word "Negligible"
                                    // rather than a formatted zero. The same rule recurs in every
                                    // branch that writes Viscosity.
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = "Negligible";
                                }
                                dr_LineItemConditionForReport["SpecificGravityMolWeight" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].SpecificGravity);
                                // Liquid conditions blank the gas-only columns, such as real gas
                                // factor and specific heat ratio. This keeps a row from showing
                                // both sets.
                                dr_LineItemConditionForReport["RealGasFactor" + serCondition] = "";
                                dr_LineItemConditionForReport["SpecificHeatRatio" + serCondition] = "";
                            }
                            else if (ServiceConditions[serCondition].FluidStateID_Cond == (int)CommonShared.FluidStateList.Gas)
                            {
                                dr_LineItemConditionForReport["FlowRateLiquid" + serCondition] = "";
                                dr_LineItemConditionForReport["GasFlowRate" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FlowRateGas.value);
                                dr_LineItemConditionForReport["VapourPressure" + serCondition] = "";
                                dr_LineItemConditionForReport["Viscosity" + serCondition] = "";
                                dr_LineItemConditionForReport["RealGasFactor" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Z);
                                dr_LineItemConditionForReport["SpecificHeatRatio" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].K);
                            }
                            dr_LineItemConditionForReport["Density" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].InletDensity.value);
                            // FL is fixed text per effective state: "0.9" for liquid, "0.75" for
                            // gas and blank otherwise. It does not come from the condition's
                            // computed FL, which goes to RecoveryFactor above.
                            dr_LineItemConditionForReport["FL" + serCondition] = "0.9";
                        }
                        else if ((ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Gas && OtherFluidStateID == 0) || OtherFluidStateID == (int)CommonShared.FluidStateList.Gas)
                        {
                            // In the gas branch, a liquid condition leaves MolecularWeight and
                            // SpecificGravityMolWeight unwritten, so they stay DBNull for that
                            // condition.
                            if (ServiceConditions[serCondition].FluidStateID_Cond == (int)CommonShared.FluidStateList.Liquid)
                            {
                                dr_LineItemConditionForReport["FlowRateLiquid" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FlowRate.value);
                                dr_LineItemConditionForReport["GasFlowRate" + serCondition] = "";
                                dr_LineItemConditionForReport["VapourPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PV.value);
                                dr_LineItemConditionForReport["Density" + serCondition] = SetCommonFormat(Convert.ToDouble(ServiceConditions[serCondition].InletDensity.value));
                                if (ServiceConditions[serCondition].Viscosity.value != 0)
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Viscosity.value);
                                }
                                else
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = "Negligible";
                                }
                                dr_LineItemConditionForReport["RealGasFactor" + serCondition] = "";
                                dr_LineItemConditionForReport["SpecificHeatRatio" + serCondition] = "";
                            }
                            else if (ServiceConditions[serCondition].FluidStateID_Cond == (int)CommonShared.FluidStateList.Gas)
                            {
                                dr_LineItemConditionForReport["FlowRateLiquid" + serCondition] = "";
                                dr_LineItemConditionForReport["GasFlowRate" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FlowRateGas.value);
                                dr_LineItemConditionForReport["Viscosity" + serCondition] = "";
                                dr_LineItemConditionForReport["Density" + serCondition] = SetCommonFormat(Convert.ToDouble(ServiceConditions[serCondition].InletDensity.value));
                                dr_LineItemConditionForReport["Viscosity" + serCondition] = "";
                                // For gas conditions, SpecificGravityMolWeight takes the
                                // calculated molecular weight, MW_Calculated, while
                                // MolecularWeight takes MW.
                                dr_LineItemConditionForReport["SpecificGravityMolWeight" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].MW_Calculated);
                                dr_LineItemConditionForReport["MolecularWeight" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].MW);
                                dr_LineItemConditionForReport["RealGasFactor" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Z);
                                dr_LineItemConditionForReport["SpecificHeatRatio" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].K);
                            }
                            dr_LineItemConditionForReport["FL" + serCondition] = "0.75";
                        }
                        else
                        {
                            // For states other than liquid or gas, both the liquid and gas flow
                            // rates are printed, along with vapour pressure, density, K, MW and Z.
                            // FL is left blank.
                            dr_LineItemConditionForReport["FlowRateLiquid" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FlowRate.value);
                            dr_LineItemConditionForReport["GasFlowRate" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].FlowRateGas.value);
                            dr_LineItemConditionForReport["VapourPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PV.value);
                            dr_LineItemConditionForReport["Density" + serCondition] = SetCommonFormat(Convert.ToDouble(ServiceConditions[serCondition].InletDensity.value));
                            dr_LineItemConditionForReport["SpecificGravityMolWeight" + serCondition] = CommonBL.SetCommonFormat(ServiceConditions[serCondition].MW_Calculated);
                            // CommonShared.NoEffectiveCapacity is the sentinel Cv value. Below, it
                            // prints as "CNC*" instead of a number.
                            if (ServiceConditions[serCondition].Cv == CommonShared.NoEffectiveCapacity)
                            {
                                if (ServiceConditions[serCondition].Viscosity.value != 0)
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Viscosity.value);
                                }
                                else
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = "Negligible";
                                }
                            }
                            else
                            {
                                if (ServiceConditions[serCondition].Viscosity.value != 0)
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Viscosity.value);
                                }
                                else
                                {
                                    dr_LineItemConditionForReport["Viscosity" + serCondition] = "Negligible";
                                }
                            }
                            dr_LineItemConditionForReport["FL" + serCondition] = "";
                            dr_LineItemConditionForReport["SpecificHeatRatio" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].K);
                            dr_LineItemConditionForReport["MolecularWeight" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].MW);
                            dr_LineItemConditionForReport["RealGasFactor" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Z);
                        }

                        // This second classification tests the fluid's own FluidStateID, not the
                        // effective state used above. Liquid, gas and multiphase fluids take this
                        // branch, and any other state takes the else branch, which prints no noise
                        // value.
                        if (ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Liquid || ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Gas || ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.MultiPhase)
                        {
                            if (ServiceConditions[serCondition].Cv == CommonShared.NoEffectiveCapacity)
                            {
                                dr_LineItemConditionForReport["CV" + serCondition] = "CNC*";
                            }
                            else
                            {
                                dr_LineItemConditionForReport["CV" + serCondition] = CommonBL.SetCvStrokeFormat(ServiceConditions[serCondition].Cv);
                            }
                            // Runs after the state branches above, so for these three states this
                            // is the Viscosity value that remains in the row. The percent open
                            // written next is rounded to the nearest half using Math.Round's
                            // default banker's rounding: 37.3 gives 74.6, then 75, then 37.5,
                            // while 37.25 gives 74.5, then 74, then 37.0. A result whose text is
                            // "0" is blanked.
                            if (ServiceConditions[serCondition].Viscosity.value != 0)
                            {
                                dr_LineItemConditionForReport["Viscosity" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].Viscosity.value);
                            }
                            else
                            {
                                dr_LineItemConditionForReport["Viscosity" + serCondition] = "Negligible";
                            }
                            // Round off the percent open to the nearest half.
                            dr_LineItemConditionForReport["PercentOpen" + serCondition] = Math.Round(ServiceConditions[serCondition].PercentOpen.value * 2) * 0.5; if (dr_LineItemConditionForReport["PercentOpen" + serCondition].ToString() == "0") { dr_LineItemConditionForReport["PercentOpen" + serCondition] = ""; }
                      
                            // Multiphase fluids print no noise value. Other fluids get a capped
                            // text when the warning contains the localized string with id 7500,
                            // and the attenuated noise value otherwise.
                            if (ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.MultiPhase)
                            {
                                dr_LineItemConditionForReport["Noise" + serCondition] = "";
                            }
                            else if (ServiceConditions[serCondition].Warning.Contains(Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 7500)))
                            {
                                // String concatenation turns the integer into text, so the column
                                // holds "<85".
                                dr_LineItemConditionForReport["Noise" + serCondition] = "<" + 85;
                            }
                            else
                            {
                                dr_LineItemConditionForReport["Noise" + serCondition] = SetCommonForKENoise(ServiceConditions[serCondition].Noise.value - Convert.ToDouble(AdditionalAttenuation));
                                double dblNoise=ServiceConditions[serCondition].Noise.value - Convert.ToDouble(AdditionalAttenuation);
                                // Values under 70 are replaced by "<70". For example, a noise of
                                // 78 with an attenuation of 10 gives 68, which prints as "<70",
                                // while 72 prints as the formatted number.
                                if (dblNoise < 70)
                                {
                                    dr_LineItemConditionForReport["Noise" + serCondition] = "<" + 70;
                                }
                            }
                        }
                        else
                        {
                            // Fluids outside the three named states get the same CV and
                            // percent-open handling but no noise value.
                            if (ServiceConditions[serCondition].Cv == CommonShared.NoEffectiveCapacity)
                            {
                                dr_LineItemConditionForReport["CV" + serCondition] = "CNC*";
                            }
                            else
                            {
                                dr_LineItemConditionForReport["CV" + serCondition] = CommonBL.SetCvStrokeFormat(ServiceConditions[serCondition].Cv);
                            }
                            // Round off the percent open to the nearest half.
                            dr_LineItemConditionForReport["PercentOpen" + serCondition] = Math.Round(ServiceConditions[serCondition].PercentOpen.value * 2) * 0.5; if (dr_LineItemConditionForReport["PercentOpen" + serCondition].ToString() == "0") { dr_LineItemConditionForReport["PercentOpen" + serCondition] = ""; }
                       
                            // Noise is a single space here, not an empty string. Any report code
                            // that tests for blank text sees these two cases differently.
                            dr_LineItemConditionForReport["Noise" + serCondition] = " ";
                        }

                        // The formatted critical pressure is compared with four spellings of zero,
                        // covering three and one decimal places and both decimal separators. Any
                        // of them counts as "no critical pressure" and prints a single space. Both
                        // inner arms give the same result.
                        if (CommonBL.SetCommonFormat(ServiceConditions[serCondition].PC.value) == "0.000" || CommonBL.SetCommonFormat(ServiceConditions[serCondition].PC.value) == "0.0"
                            || CommonBL.SetCommonFormat(ServiceConditions[serCondition].PC.value) == "0,000" || CommonBL.SetCommonFormat(ServiceConditions[serCondition].PC.value) == "0,0")
                        {

                            if (ServiceConditions[0].PC.uomId == 0)
                            {
                                dr_LineItemConditionForReport["CriticalPressure" + serCondition] = " ";
                            }
                            else
                            {
                                dr_LineItemConditionForReport["CriticalPressure" + serCondition] = " ";
                            }
                        }
                        else
                        {
                            // The CriticalPressureUnit label written in these branches is not
                            // suffixed, so each condition overwrites it. After the loop, every
                            // fluid-state branch replaces it again with condition 0's PC unit, and
                            // that later value is the one returned.
                            if (ServiceConditions[0].PC.uomId == 0)
                            {
                                dr_LineItemConditionForReport["CriticalPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PC.value);
                                dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                            }
                            else if ((ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Liquid && OtherFluidStateID == 0) || OtherFluidStateID == (int)CommonShared.FluidStateList.Liquid)
                            {
                                dr_LineItemConditionForReport["CriticalPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PC.value);
                                dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                            }
                            else if ((ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Gas && OtherFluidStateID == 0) || OtherFluidStateID == (int)CommonShared.FluidStateList.Gas)
                            {
                                dr_LineItemConditionForReport["CriticalPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PC.value);
                                dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                            }
                            else
                            {
                                dr_LineItemConditionForReport["CriticalPressure" + serCondition] = SetCommonFormat(ServiceConditions[serCondition].PC.value);
                                dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                            }
                        }
                    }
                }
                // From here on, unit labels are written once for the whole row and always come
                // from condition 0. A uomId of 0 on condition 0 means no unit was stored, so the
                // line item's default unit field, such as LiquidFlowRateUnit, is looked up
                // instead.
                if (ServiceConditions[0].FlowRate.uomId == 0)
                {
                    dr_LineItemConditionForReport["FlowRateLiquidUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, LiquidFlowRateUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["FlowRateLiquidUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRate.uomId);
                }
                if (ServiceConditions[0].FlowRateGas.uomId == 0)
                {
                    dr_LineItemConditionForReport["GasFlowRateUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, GasFlowRateUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["GasFlowRateUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRateGas.uomId);
                }
                // The molecular weight label uses CurrentLanguage, while most unit labels here use
                // ReportLanguage. The two can differ when the report is printed in another
                // language.
                dr_LineItemConditionForReport["MolecularWeightUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)CommonShared.UnitLabels.MolecularWeight);
                if (ServiceConditions[0].P1.uomId == 0)
                {
                    dr_LineItemConditionForReport["UpStreamPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["UpStreamPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].P1.uomId);
                }
                if (ServiceConditions[0].P2.uomId == 0)
                {
                    dr_LineItemConditionForReport["DownStreamPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["DownStreamPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].P2.uomId);
                }
                if (ServiceConditions[0].ChokeDrop.uomId == 0)
                {
                    // The choke drop, critical ΔP and explicit pressure-drop labels are built by
                    // UnitConversion.GetAbsolutePressure from a unit id, not looked up as
                    // localized strings. A pressure drop with no stored unit falls back to the
                    // plain localized PressureUnit label.
                    dr_LineItemConditionForReport["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure((long)PressureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure((long)(int)ServiceConditions[0].ChokeDrop.uomId);
                }
                if (ServiceConditions[0].Temperature.uomId == 0)
                {
                    dr_LineItemConditionForReport["TemperatureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, TemperatureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["TemperatureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId);
                }
                if (ServiceConditions[0].T2.uomId == 0)
                {
                    dr_LineItemConditionForReport["OutletTemperatureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, TemperatureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["OutletTemperatureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].T2.uomId);
                }
                // This test checks condition 0's temperature unit id, the unit that the critical
                // temperature above is converted to; when it is unset, the default unit is shown.
                if (ServiceConditions[0].Temperature.uomId == 0)
                {
                    dr_LineItemConditionForReport["CriticalTemperatureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, TemperatureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["CriticalTemperatureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId);
                }
                if (ServiceConditions[0].PD.uomId == 0)
                {
                    dr_LineItemConditionForReport["PressureDropUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["PressureDropUnit"] = UnitConversion.GetAbsolutePressure((long)ServiceConditions[0].PD.uomId);
                }
                if (ServiceConditions[0].ChokeDrop.uomId == 0)
                {
                    dr_LineItemConditionForReport["CriticalDeltaPUnit"] = UnitConversion.GetAbsolutePressure(PressureUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["CriticalDeltaPUnit"] = UnitConversion.GetAbsolutePressure((long)ServiceConditions[0].ChokeDrop.uomId);
                }
                // All five velocity unit labels are chosen by the same test and get the same text,
                // so every velocity column in the report shares one unit label.
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    dr_LineItemConditionForReport["ValveVelocityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, VelocityUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["ValveVelocityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    dr_LineItemConditionForReport["PipeVelocityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, VelocityUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["PipeVelocityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    dr_LineItemConditionForReport["VelocityinUpstreamPipeUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, VelocityUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["VelocityinUpstreamPipeUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    dr_LineItemConditionForReport["VelocityatValveOutletUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, VelocityUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["VelocityatValveOutletUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    dr_LineItemConditionForReport["VelocityinDownstreamPipeUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, VelocityUnit);
                }
                else
                {
                    dr_LineItemConditionForReport["VelocityinDownstreamPipeUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }
                // The kinetic energy label always comes from unit id 10 through
                // GetAbsolutePressure, regardless of any condition's units.
                dr_LineItemConditionForReport["KineticEnergyUnit"] = UnitConversion.GetAbsolutePressure(10L);

                // The remaining labels depend on the effective state, computed the same way as in
                // the condition loop. Each branch writes its own set of vapour pressure,
                // viscosity, density, percent open, noise, Cv, molecular weight and critical
                // pressure labels.
                if ((ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Liquid && OtherFluidStateID == 0) || OtherFluidStateID == (int)CommonShared.FluidStateList.Liquid)
                {
                    if (ServiceConditions[0].PV.uomId == 0)
                    {
                        dr_LineItemConditionForReport["VapourPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["VapourPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);
                    }
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["ViscosityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, ViscosityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["ViscosityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }

                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    {
                        // When no density unit is stored, the default DensityUnit label is looked
                        // up in CurrentLanguage. An explicit unit id is looked up in
                        // ReportLanguage. The same split applies to OutletDensityUnit.
                        dr_LineItemConditionForReport["DensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["DensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    // The percent open label is "deg" only when components exist, an entry is
                    // found at the valve model key, and condition 0's PercentOpen unit id equals
                    // 4040. Every other combination prints "%".
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {

                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            {
                                dr_LineItemConditionForReport["PercentOpenUnit"] = "deg";
                            }
                            else
                            {
                                dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                            }
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                        }
                    }
                    else
                    {
                        dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                    }
               
                    // For liquid lines the noise unit label is the localized string whose id is
                    // 50. The other branches print "dBA" directly.
                    dr_LineItemConditionForReport["NoiseUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 50);
                    // Cv is printed without a unit in every state branch.
                    dr_LineItemConditionForReport["CvUnit"] = string.Empty;
                    dr_LineItemConditionForReport["SpecificGravityMolWeightUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)CommonShared.UnitLabels.MolecularWeight);
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    // This unconditional assignment is the final value of CriticalPressureUnit. It
                    // overrides the label set inside the condition loop, even when condition 0's
                    // PC unit id is 0.
                    dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                }
                else if ((ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Gas && OtherFluidStateID == 0)|| OtherFluidStateID == (int)CommonShared.FluidStateList.Gas)
                {
                    // These three empty values are all replaced by the lookups that follow, so gas
                    // lines still end up with vapour pressure, viscosity and density unit labels.
                    dr_LineItemConditionForReport["DensityUnit"] = string.Empty;
                    dr_LineItemConditionForReport["VapourPressureUnit"] = string.Empty;
                    dr_LineItemConditionForReport["ViscosityUnit"] = string.Empty;
                    if (ServiceConditions[0].PV.uomId == 0)
                    {
                        dr_LineItemConditionForReport["VapourPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["VapourPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);
                    }
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["ViscosityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, ViscosityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["ViscosityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["DensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["DensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {

                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            {
                                dr_LineItemConditionForReport["PercentOpenUnit"] = "deg";
                            }
                            else
                            {
                                dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                            }
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                        }
                    }
                    else
                    {
                        dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                    }
                    // Gas and other-state lines print the literal "dBA" as the noise unit.
                    dr_LineItemConditionForReport["NoiseUnit"] = "dBA";
                    dr_LineItemConditionForReport["CvUnit"] = string.Empty;
                    dr_LineItemConditionForReport["SpecificGravityMolWeightUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)CommonShared.UnitLabels.MolecularWeight);
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);

                }
                else
                {
                    // The other-state branch matches the gas branch except that it writes no empty
                    // placeholders first.
                    if (ServiceConditions[0].PV.uomId == 0)
                    {
                        dr_LineItemConditionForReport["VapourPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PressureUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["VapourPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);
                    }
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["DensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["DensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {

                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            {
                                dr_LineItemConditionForReport["PercentOpenUnit"] = "deg";
                            }
                            else
                            {
                                dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                            }
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                        }
                    }
                    else
                    {
                        dr_LineItemConditionForReport["PercentOpenUnit"] = "%";
                    }
                    dr_LineItemConditionForReport["CvUnit"] = "";
                    dr_LineItemConditionForReport["NoiseUnit"] = "dBA";
                    dr_LineItemConditionForReport["SpecificGravityMolWeightUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)CommonShared.UnitLabels.MolecularWeight);
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["ViscosityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, ViscosityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["ViscosityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, DensityUnit);
                    }
                    else
                    {
                        dr_LineItemConditionForReport["OutletDensityUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    dr_LineItemConditionForReport["CriticalPressureUnit"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                }
                // The four customer notes are trimmed before printing. Each must be non-null, or
                // Trim throws and the catch drops the row.
                dr_LineItemConditionForReport["CustomerNotes"] = CustomerNotes.Trim();
                dr_LineItemConditionForReport["CustomerNote2"] = CustomerNote2.Trim();
                dr_LineItemConditionForReport["CustomerNote3"] = CustomerNote3.Trim(); ;
                dr_LineItemConditionForReport["CustomerNote4"] = CustomerNote4.Trim();

                // Each representative caption is the header label plus a colon, shown only when
                // the matching value is non-empty. Only the name is trimmed before its test, so an
                // email, phone or address made only of spaces still gets its caption.
                if (ProjectBL.RepresentativeName.Trim() != string.Empty)
                {
                    dr_LineItemConditionForReport["lblRepresentativeName"] = Shared.CommonShared.ReportHeaderLabels.RepresentativeName + ":";
                }
                else
                {
                    dr_LineItemConditionForReport["lblRepresentativeName"] = string.Empty;
                }
                if (ProjectBL.RepresentativeEmail != string.Empty)
                {
                    dr_LineItemConditionForReport["lblRepresentativeEmail"] = Shared.CommonShared.ReportHeaderLabels.RepresentativeEmail + ":";
                }
                else
                {
                    dr_LineItemConditionForReport["lblRepresentativeEmail"] = string.Empty;
                }
                if (ProjectBL.RepresentativePhone != string.Empty)
                {
                    dr_LineItemConditionForReport["lblRepresentativePhone"] = Shared.CommonShared.ReportHeaderLabels.RepresentativePhone + ":";
                }
                else
                {
                    dr_LineItemConditionForReport["lblRepresentativePhone"] = string.Empty;

                }
                if (ProjectBL.RepresentativeAddress != string.Empty)
                {
                    dr_LineItemConditionForReport["lblRepresentativeAddress"] = Shared.CommonShared.ReportHeaderLabels.RepresentativeAddress + ":";
                }
                else
                {
                    dr_LineItemConditionForReport["lblRepresentativeAddress"] = string.Empty;
                }
                // The section heading is fixed English text, not a localized string. It appears
                // when any one of the four representative fields would show a caption.
                if (ProjectBL.RepresentativeName.Trim() != string.Empty || ProjectBL.RepresentativeEmail != string.Empty || ProjectBL.RepresentativePhone != string.Empty || ProjectBL.RepresentativeAddress != string.Empty)
                {
                    dr_LineItemConditionForReport["lblRepresentativeContact"] = "Representative Contact";
                }
                else
                {
                    dr_LineItemConditionForReport["lblRepresentativeContact"] = string.Empty;
                }

                string EndUser = ProjectBL.EndUser;
                // Long text is cut to MaxLength characters, keeping the start. For example, if
                // MaxLength were 20, a 25-character end user name would keep its first 20
                // characters. A null value throws at Length, and the catch drops the row.
                if (EndUser.Length > MaxLength)
                {
                    EndUser = EndUser.Substring(0, MaxLength);
                    dr_LineItemConditionForReport["EndUser"] = EndUser;
                }
                else
                {
                    dr_LineItemConditionForReport["EndUser"] = EndUser;
                }

                string ProjectName = ProjectBL.ProjectName;
                // Project name and EPC contractor are truncated to EPCMaxLength, not MaxLength.
                if (ProjectName.Length > EPCMaxLength)
                {
                    ProjectName = ProjectName.Substring(0, EPCMaxLength);
                    dr_LineItemConditionForReport["ProjectName"] = ProjectName;
                }
                else
                {
                    dr_LineItemConditionForReport["ProjectName"] = ProjectBL.ProjectName;
                }

                dr_LineItemConditionForReport["Tag"] = Tag;
                dr_LineItemConditionForReport["Item"] = ItemNumber;
                // Engineering notes are trimmed like the customer notes. The first one goes to the
                // column named "Notes".
                dr_LineItemConditionForReport["Notes"] = EngineeringNotes.Trim();
                dr_LineItemConditionForReport["EngineeringNote2"] = EngineeringNote2.Trim();
                dr_LineItemConditionForReport["EngineeringNote3"] = EngineeringNote3.Trim();
                dr_LineItemConditionForReport["EngineeringNote4"] = EngineeringNote4.Trim();

                // The report has six revision slots. When RevNo is under 6, the window starts at
                // revision 0 and covers RevNo + 1 revisions: RevNo 3 fetches revisions 0 to 3.
                // From 6 up, the window is the latest six: RevNo 8 fetches revisions 3 to 8. A
                // RevNo of 0 or below still gives one pass, starting at revision 0.
                int CurrentRev = RevNo;

                int Loop = CurrentRev < 6 ? Convert.ToInt32(CurrentRev + 1) : 6; Loop = Loop == 0 ? 1 : Loop;

                CurrentRev = RevNo < 6 ? 0 : CurrentRev - 5;
                DataTable signCols = new DataTable();

                for (int RevisonCounter = 0; RevisonCounter < Loop; RevisonCounter++)
                {
                    DataTable dtRevision = new DataTable();
                    // Each pass fetches the revision numbered CurrentRev for this line item,
                    // project and logged-in user.
                    dtRevision = CommonBL.GetRevisoinData(Convert.ToInt32(LineItemID), Convert.ToInt32(ProjectID), Convert.ToInt32(Shared.CommonShared.LoginUserId), CurrentRev);

                    // When several rows come back for one revision, only the last row is kept. It
                    // is moved into a single-row copy of the table.
                    if (dtRevision.Rows.Count > 1)
                    {
                        DataTable dtSlectedRow = dtRevision.Clone();
                        DataRow dr = dtRevision.Rows[dtRevision.Rows.Count - 1];
                        dtSlectedRow.ImportRow(dr);
                        dtRevision.Clear();
                        dtRevision = dtSlectedRow.Copy();
                    }
                    if (dtRevision.Rows.Count > 0)
                    {
                        // The signature details come from the user who last modified the revision.
                        // The lines below read signCols.Rows[0], so a user with no signature row
                        // makes them throw.
                        signCols = DL.Common.CommonDL.getUserRevisionSignatureDetails(dtRevision.Rows[0]["LastModifiedBy"].ToString());
                        // The date is the one stored with the revision. It is formatted in the
                        // current culture as dd-MMM-yy, split on '-', and the month's first letter
                        // is upper-cased. The split assumes the text has exactly three
                        // dash-separated parts; a culture whose month name contains no letters or
                        // has a different shape can throw or misalign the parts.
                        string[] splitRevisionDate = String.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), "{0:dd-MMM-yy}", Convert.ToDateTime(dtRevision.Rows[0]["RevisionDate"]).ToString("dd-MMM-yy")).Split('-');
                        // Upper-cases the first character of the middle date part. An empty middle
                        // part makes First throw.
                        string strDay = splitRevisionDate[1].First().ToString().ToUpper() + splitRevisionDate[1].Substring(1);
                        dr_LineItemConditionForReport["LineItemRevisionDate" + RevisonCounter] = splitRevisionDate[0] + "-" + strDay + "-" + splitRevisionDate[2];
                        // Each of the three signature columns is the PreparedBy header label, a
                        // slash, and one column of the signature row: ShortName, CheckedBy and
                        // ApprovedBy in turn.
                        dr_LineItemConditionForReport["MADEBY" + RevisonCounter] = Shared.CommonShared.ReportHeaderLabels.PreparedBy + "/" + signCols.Rows[0]["ShortName"];
                        dr_LineItemConditionForReport["CHKBY" + RevisonCounter] = Shared.CommonShared.ReportHeaderLabels.PreparedBy + "/" + signCols.Rows[0]["CheckedBy"];
                        dr_LineItemConditionForReport["APPROV. BY" + RevisonCounter] = Shared.CommonShared.ReportHeaderLabels.PreparedBy + "/" + signCols.Rows[0]["ApprovedBy"];

                        // Revision 0 is described as "FIRST ISSUE" and higher numbers as
                        // "REVISION". A negative stored number leaves the description unset.
                        if (Convert.ToInt32(dtRevision.Rows[0]["RevNo"]) > 0)
                        {
                            dr_LineItemConditionForReport["RevDescription" + RevisonCounter] = "REVISION";
                        }
                        else if (Convert.ToInt32(dtRevision.Rows[0]["RevNo"]) == 0)
                        {
                            dr_LineItemConditionForReport["RevDescription" + RevisonCounter] = "FIRST ISSUE";
                        }

                        // CurrentRev advances only when a revision row was found. After a missing
                        // revision, the next pass requests the same number again, and its slot
                        // index keeps counting up.
                        dr_LineItemConditionForReport["RevNo" + RevisonCounter] = CurrentRev; CurrentRev++;
                    }
                }
                // PreparedBy is the name of the currently logged-in user, not the author of any
                // revision.
                dr_LineItemConditionForReport["PreparedBy"] = CommonBL.GetUserName(Shared.CommonShared.LoginUserId);


                string QuoteNo = ProjectBL.OfferNo;
                if (QuoteNo.Length > MaxLength)
                {
                    QuoteNo = QuoteNo.Substring(0, MaxLength);
                    dr_LineItemConditionForReport["QuoteNo"] = QuoteNo;
                }
                else
                {
                    dr_LineItemConditionForReport["QuoteNo"] = QuoteNo;
                }

                dr_LineItemConditionForReport["ProductDescription"] = ProductDescription;
                string EPCContractor = ProjectBL.EPCContractor;
                if (EPCContractor.Length > EPCMaxLength)
                {
                    EPCContractor = EPCContractor.Substring(0, EPCMaxLength);
                    dr_LineItemConditionForReport["EPC"] = EPCContractor;
                }
                else
                {
                    dr_LineItemConditionForReport["EPC"] = EPCContractor;
                }
                // An empty custname falls back to GetCustomerShortNmae(). The result is then
                // truncated to MaxLength like the other header fields.
                string Customer = custname == "" ? GetCustomerShortNmae() : custname;
                if (Customer.Length > MaxLength)
                {
                    Customer = Customer.Substring(0, MaxLength);
                    dr_LineItemConditionForReport["Customer"] = Customer;
                }
                else
                {
                    dr_LineItemConditionForReport["Customer"] = Customer;
                }
                // With no free-text application, the Application id is looked up as a localized
                // string. Otherwise the free text is printed, cut to MaxLength.
                if (OtherApplication == string.Empty)
                {
                    dr_LineItemConditionForReport["Application"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, Application);
                }
                else
                {
                    string Application = OtherApplication;
                    if (Application.Length > MaxLength)
                    {
                        Application = Application.Substring(0, MaxLength);
                        dr_LineItemConditionForReport["Application"] = Application;
                    }
                    else
                    {
                        dr_LineItemConditionForReport["Application"] = Application;
                    }
                }

                dr_LineItemConditionForReport["PidNo"] = PidNo;
                // Today's date is formatted the same way as the revision dates: dd-MMM-yy in the
                // current culture, with the month's first letter upper-cased.
                string[] splitDate = String.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), "{0:dd-MMM-yy}", System.DateTime.Now.Date.ToString("dd-MMM-yy")).Split('-');
                string _strDay = splitDate[1].First().ToString().ToUpper() + splitDate[1].Substring(1);

                dr_LineItemConditionForReport["RevisionDate"] = splitDate[0] + "-" + _strDay + "-" + splitDate[2]; ;
                // The first and second fluid ids are printed as their localized strings. The Fluid
                // column further down uses the custom fluid table instead.
                dr_LineItemConditionForReport["FluidDataFirstFluid"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, FluidDataFirstFluid);
                dr_LineItemConditionForReport["FluidDataSecondFluid"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, FluidDataSecondFluid);

           
                DataTable pipeInfo = Shared.CommonShared.GetPipeSize();
                string pipeInfo_Id = PipeDataSizeIn.ToString();
                string SearchQry = string.Empty;

                // Builds a DataTable.Select filter on the inch or millimetre size id column,
                // depending on PipeDataType. For example, an inch size id of 12 gives PipeSizeID
                // in('12').
                if (PipeDataType == (Convert.ToInt32(CommonShared.PipeSizeUnit.Inches)))
                {
                    SearchQry = "PipeSizeID in('" + pipeInfo_Id + "')";
                }
                else if (PipeDataType == (Convert.ToInt32(CommonShared.PipeSizeUnit.Millimeter)))
                {
                    SearchQry = "PipeSizeMM_ID in('" + pipeInfo_Id + "')";
                }
     
                switch (SearchQry)
                {
                    // The size id 9999 selects the user-entered inlet size. An entered size of -1
                    // blanks both the size and PipeDataType. Otherwise the number, with '.'
                    // replaced by the culture's decimal separator, is followed by "Sch. " and the
                    // entered schedule.
                    case "PipeSizeID in 9999":case "PipeSizeMM_ID in('9999')":
                        if (OtherPipeSizeIn == -1)
                        {
                            dr_LineItemConditionForReport["PipeDataSizeIn"] = string.Empty;
                            dr_LineItemConditionForReport["PipeDataType"] = string.Empty;
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PipeDataSizeIn"] = OtherPipeSizeIn.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + "Sch. " + OtherPipeDataSchIn.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                        break;
                    default: if (pipeInfo_Id != "")
                        {
                            // The first matching pipe row supplies the printed description, with
                            // '.' swapped for the culture's decimal separator. Select must return
                            // at least one row, or dr[0] throws.
                            DataRow[] dr = pipeInfo.Select(SearchQry);
                            if (dr[0]["PipeSizePrintDesc"].ToString() != null)
                            {
                                dr_LineItemConditionForReport["PipeDataSizeIn"] = dr[0]["PipeSizePrintDesc"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                // A description of "OTHER" is replaced by the entered inlet size
                                // followed by a double-quote character. For example, 2.5 in a
                                // culture using a comma as decimal separator prints as 2,5".
                                if (dr_LineItemConditionForReport["PipeDataSizeIn"].ToString() == "OTHER")
                                {
                                    dr_LineItemConditionForReport["PipeDataSizeIn"] = OtherPipeSizeIn.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + '"';
                                }
                            }
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PipeDataSizeIn"] = string.Empty;
                        }
                        break;
                }


                // The outlet size follows the same lookup with PipeDataSizeOut and
                // OtherPipeSizeOut. Here the "OTHER" replacement has no trailing quote mark.
                string pipeInfo_IdOut = PipeDataSizeOut.ToString();
                string SearchQry1 = string.Empty;
                if (PipeDataType == (Convert.ToInt32(CommonShared.PipeSizeUnit.Inches)))
                {
                    SearchQry1 = "PipeSizeID in('" + pipeInfo_IdOut + "')";
                }
                else if (PipeDataType == (Convert.ToInt32(CommonShared.PipeSizeUnit.Millimeter)))
                {
                    SearchQry1 = "PipeSizeMM_ID in('" + pipeInfo_IdOut + "')";
                }

                switch (SearchQry1)
                {
                    case "PipeSizeID in 9999":
                    case "PipeSizeMM_ID in 9999":
                    case "PipeSizeMM_ID in('9999')":
                        // An entered outlet size of -1 also blanks PipeDataType, just as the inlet
                        // case does.
                        if (OtherPipeSizeOut == -1)
                        {
                            dr_LineItemConditionForReport["PipeDataSizeOut"] = string.Empty;
                            dr_LineItemConditionForReport["PipeDataType"] = string.Empty;
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PipeDataSizeOut"] = OtherPipeSizeOut.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                        break;
                    default:
                        if (pipeInfo_Id != "")
                        {
                            DataRow[] dr = pipeInfo.Select(SearchQry1);
                            if (dr[0]["PipeSizePrintDesc"].ToString() != null)
                            {
                                dr_LineItemConditionForReport["PipeDataSizeOut"] = dr[0]["PipeSizePrintDesc"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                if (dr_LineItemConditionForReport["PipeDataSizeOut"].ToString() == "OTHER")
                                {
                                    dr_LineItemConditionForReport["PipeDataSizeOut"] = OtherPipeSizeOut.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                }
                            }
                        }
                        else
                        {
                            dr_LineItemConditionForReport["PipeDataSizeOut"] = string.Empty;
                        }
                        break;
                }


                // The if/else below always replaces this value, so only its GetString call runs to
                // any effect.
                dr_LineItemConditionForReport["PipeDataSchIn"] = "Sch. " + Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PipeDataSchIn);
                // A schedule id of 9999 prints the wall thickness followed by the string looked up
                // by PipeDataType. Any other id prints "Sch. " plus the localized schedule name.
                if (PipeDataSchIn == 9999)
                {
                    dr_LineItemConditionForReport["PipeDataSchIn"] = PipeDataWallThickIn + " " + Shared.CommonShared.GetString(Convert.ToInt32(PipeDataType));
                }
                else
                {
                    dr_LineItemConditionForReport["PipeDataSchIn"] = "Sch. " + Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PipeDataSchIn).ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
                if (PipeDataSchOut == 9999)
                {
                    dr_LineItemConditionForReport["PipeDataSchOut"] = PipeDataWallThickOut + " " + Shared.CommonShared.GetString(Convert.ToInt32(PipeDataType));
                }
                else
                {
                    dr_LineItemConditionForReport["PipeDataSchOut"] = "Sch. " + Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, PipeDataSchOut);
                }
                // The combined columns join the finished size and schedule text with "Sch.". They
                // must run after both size and schedule columns are final.
                dr_LineItemConditionForReport["PipeDataSizeInSchIn"] = dr_LineItemConditionForReport["PipeDataSizeIn"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + "Sch." + dr_LineItemConditionForReport["PipeDataSchIn"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                dr_LineItemConditionForReport["PipeDataSizeOutSchOut"] = dr_LineItemConditionForReport["PipeDataSizeOut"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + " Sch." + dr_LineItemConditionForReport["PipeDataSchOut"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                dr_LineItemConditionForReport["DesignDataPressureMin"] = DesignDataPressureMin;
                dr_LineItemConditionForReport["DesignDataTemperatureMin"] = DesignDataTemperatureMin;
                dr_LineItemConditionForReport["DesignDataPressureMax"] = DesignDataPressureMax;
                dr_LineItemConditionForReport["DesignDataTemperatureMax"] = DesignDataTemperatureMax;
                dr_LineItemConditionForReport["PEDRequired"] = PEDRequired;
                // Design pressure and temperature units are resolved by CommonShared.GetUnits from
                // their stored unit ids.
                dr_LineItemConditionForReport["DesignDataPressureUnit"] = CommonShared.GetUnits((long)DesignDataPressureUnit);
                dr_LineItemConditionForReport["DesignDataTemperatureUnit"] = CommonShared.GetUnits((long)DesignDataTemperatureUnit);
                DataTable dtFluids = CommonBL.CustomFluids();

                // SingleOrDefault returns null when no custom fluid has the first fluid's id. It
                // throws when more than one does, which sends control to the catch.
                DataRow fluid = dtFluids.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
                //Fluid Information
                if (this.ServiceConditions.FluidDetails.FluidStateID != (int)CommonShared.FluidStateList.MultiPhase)
                {
                    // Fluid names are written only for liquid or gas effective states. Any other
                    // non-multiphase state leaves Fluid unset.
                    if (this.ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Liquid && OtherFluidStateID == 0 || OtherFluidStateID == (int)CommonShared.FluidStateList.Liquid)
                    {
                        // The NoFluidID.NA id prints its localized string with every "##" removed
                        // instead of a fluid name.
                        if (FluidDataFirstFluid == (int)(CommonShared.NoFluidID.NA))
                        {
                            dr_LineItemConditionForReport["Fluid"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, FluidDataFirstFluid);
                            dr_LineItemConditionForReport["Fluid"] = dr_LineItemConditionForReport["Fluid"].ToString().Replace("##", string.Empty);
                        }
                        else
                            if (fluid != null)
                            {
                                dr_LineItemConditionForReport["Fluid"] = fluid["FluidName"].ToString();
                                // A fluid named "OTHER" is replaced by the user-entered first
                                // fluid name, provided that name is non-empty.
                                if (dr_LineItemConditionForReport["Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                                {
                                    dr_LineItemConditionForReport["Fluid"] = OtherFirstFluidName;
                                }
                            }
                    }
                    else if (this.ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.FluidStateList.Gas && OtherFluidStateID == 0 || OtherFluidStateID == (int)CommonShared.FluidStateList.Gas)
                    {
                        if (FluidDataFirstFluid == (int)(CommonShared.NoFluidID.NA))
                        {
                            dr_LineItemConditionForReport["Fluid"] = Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, FluidDataFirstFluid);
                            dr_LineItemConditionForReport["Fluid"] = dr_LineItemConditionForReport["Fluid"].ToString().Replace("##", string.Empty);
                        }
                        else
                            if (fluid != null)
                            {
                                dr_LineItemConditionForReport["Fluid"] = fluid["FluidName"].ToString();
                                if (dr_LineItemConditionForReport["Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                                {
                                    dr_LineItemConditionForReport["Fluid"] = OtherFirstFluidName;
                                }
                            }
                    }
                }
                else
                {
                    // For multiphase fluids, both custom fluid lookups must find a row, or
                    // indexing the null result throws. The name printed is "first/second".
                    dr_LineItemConditionForReport["FluidState"] = "Liquid / Gas";
                    DataRow fluidS = dtFluids.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
                    DataRow fluidF = dtFluids.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataSecondFluid);
                    dr_LineItemConditionForReport["FluidState"] = "Liquid / Gas";
                    dr_LineItemConditionForReport["Fluid"] = fluidS["FluidName"].ToString() + "/" + fluidF["FluidName"].ToString();
                }
                // Address and representative name have their own length limits, separate from
                // MaxLength.
                string Address = ProjectBL.RepresentativeAddress;
                if (Address.Length > RepresentativeAddressMaxLength)
                {
                    Address = Address.Substring(0, RepresentativeAddressMaxLength);
                    dr_LineItemConditionForReport["Address"] = Address;
                }
                else
                {
                    dr_LineItemConditionForReport["Address"] = Address;
                }
                string RepresentativeName = ProjectBL.RepresentativeName;
                if (RepresentativeName.Length > RepresentativeNameLength)
                {
                    RepresentativeName = RepresentativeName.Substring(0, RepresentativeNameLength);
                    dr_LineItemConditionForReport["Name"] = RepresentativeName;
                }
                else
                {
                    dr_LineItemConditionForReport["Name"] = RepresentativeName;
                }
                dr_LineItemConditionForReport["Email"] = ProjectBL.RepresentativeEmail;
                dr_LineItemConditionForReport["phone"] = ProjectBL.RepresentativePhone;
                dr_LineItemConditionForReport["Quantity"] = Quantity;
                dr_LineItemConditionForReport["CustRFQPO"] = ProjectBL.CustRefNo;
                // This replaces any FluidState set above, including the multiphase "Liquid / Gas",
                // with the localized name of the fluid's own state. It must stay ahead of the
                // per-condition copy below.
                dr_LineItemConditionForReport["FluidState"] = Shared.CommonShared.GetString(ServiceConditions.FluidDetails.FluidStateID);
                if (ActuatorSizings.Count > 0)
                {
                    // The shut-off pressure comes from the first actuator sizing when one exists.
                    // Otherwise the shared default ShutOffPressure is used.
                    dr_LineItemConditionForReport["ShutOff"] = SetCommonFormat(ActuatorSizings[0].ShutOffPress);
                }
                else
                {
                    dr_LineItemConditionForReport["ShutOff"] = Shared.CommonShared.ShutOffPressure;
                }
                string strShutoffClass = string.Empty;

                // The custom allowable-leakage specification is printed with every match of the
                // pattern in reg removed. When the attribute exists but is empty, ShutOffClass is
                // left unset.
                if (SpecSet[CommonShared.Attributes.CUSTOM_ALLOWABLE_LEAKAGE] != null)
                {
                    if (Convert.ToString(SpecSet[CommonShared.Attributes.CUSTOM_ALLOWABLE_LEAKAGE].ValueStr) != string.Empty)
                    {
                        strShutoffClass = SpecSet[CommonShared.Attributes.CUSTOM_ALLOWABLE_LEAKAGE].ValueStr;
                        dr_LineItemConditionForReport["ShutOffClass"] = reg.Replace(strShutoffClass, string.Empty);
                    }
                }
                else
                {
                    dr_LineItemConditionForReport["ShutOffClass"] = string.Empty;
                }

                // Math.Round with zero decimals uses banker's rounding, so 84.5 prints as 84 and
                // 85.5 as 86.
                dr_LineItemConditionForReport["AllowableNoise"] = Math.Round(MaxAllowableNoise, 0);
                dr_LineItemConditionForReport["AdditionalAtenuation"] = AdditionalAttenuation;
                string InquiryNo = ProjectBL.InquiryNo;
                if (InquiryNo.Length > MaxLength)
                {
                    InquiryNo = InquiryNo.Substring(0, MaxLength);
                    dr_LineItemConditionForReport["InquiryNo"] = InquiryNo;
                }
                else
                {
                    dr_LineItemConditionForReport["InquiryNo"] = InquiryNo;
                }

                // Copies the final Fluid and FluidState text into each existing condition's
                // suffixed columns. Skipped conditions keep DBNull.
                for (int count_Condition = 0; count_Condition < ServiceConditions.Count; count_Condition++)
                {
                    if (ServiceConditions[count_Condition].ServiceConditionExist == true)
                    {
                        dr_LineItemConditionForReport["Fluid" + count_Condition] = dr_LineItemConditionForReport["Fluid"];
                        dr_LineItemConditionForReport["FluidState" + count_Condition] = dr_LineItemConditionForReport["FluidState"];
                    }
                }
                // The manufacturing site matching ManufacturingSite.Italy gets four lines of fixed
                // address text. Any other site gets lines holding only separators and captions.
                if (this.ProjectBL.Manufacutringsite == (Convert.ToInt32(CommonShared.ManufacturingSite.Italy)))
                {
                    dr_LineItemConditionForReport["AddressLine1"] = "SAMPLE VALVES Srl";
                    dr_LineItemConditionForReport["AddressLine2"] = "Via Esempio km 1,5" + Environment.NewLine + "00000 CITTA (XX) - ITALY";
                    dr_LineItemConditionForReport["AddressLine3"] = "P.I./C.F. 00000000000";
                    dr_LineItemConditionForReport["AddressLine4"] = "Email: info@valves.example" + Environment.NewLine + "www.valves.example ";
                }
                else
                {
                    dr_LineItemConditionForReport["AddressLine1"] = "";
                    dr_LineItemConditionForReport["AddressLine2"] = "," + System.Environment.NewLine;
                    dr_LineItemConditionForReport["AddressLine3"] = "Phone: ";
                    dr_LineItemConditionForReport["AddressLine4"] = "Email: " + System.Environment.NewLine + " ";
                }
                // The plant country is looked up as a localized string in the report language.
                dr_LineItemConditionForReport["PlantCountry"] = (Shared.CommonShared.GetString(Shared.CommonShared.ReportLanguage, ProjectBL.Country));
                // The row joins the table only here, after every field has been written, so any
                // earlier exception leaves the table without a row.
                d_LineItemConditionForReport.Rows.Add(dr_LineItemConditionForReport);
                return d_LineItemConditionForReport;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Dispose runs on both the success and the failure path, after the return value
                // has already been chosen.
                d_LineItemConditionForReport.Dispose();
            }
            // Reached only after the catch has swallowed an exception. It returns the table
            // without its row.
            return d_LineItemConditionForReport;

        }
        #endregion

    }
}
