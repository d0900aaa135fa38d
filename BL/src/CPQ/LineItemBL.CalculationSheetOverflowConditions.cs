/*
 * Builds a one-row DataTable for a calculation sheet that holds service conditions from index 6
 * upward, with one shared set of unit texts. A first loop adds a block of 37 columns for each of
 * those indices, named with the index as a suffix, and then 30 unit columns are added. A second
 * loop over the same indices fills the row only for conditions marked as existing. It picks fields
 * by the line item's fluid state, where a nonzero OtherFluidStateID overrides
 * FluidDetails.FluidStateID, and by each condition's own state. Unit texts are then chosen from
 * ServiceConditions[0] and resource strings, and the row is added and returned.
 */
using System;
using System.Linq;
using Shared;
using DL;
using UOMConversion;
using System.Data;
using ISAValveSizing_v01;
using System.Data.SqlClient;
using RuleEngine;

namespace BL.CPQ
{
    public partial class LineItemBL : BL.Common.BaseBL, ILineItemBL
    {
        /// <summary>
        /// Returns a table with exactly one row, whatever the number of conditions. Each condition
        /// from index 6 upward gets its own column block, so condition 7's Cv lands in "CV7". The
        /// unit columns are read from ServiceConditions[0], so that element must exist even when
        /// there are no conditions past index 5.
        /// </summary>
        public DataTable LineItemConditionForCalculationSheet()
        {
            // Created outside the try block so that the finally block can reach it.
            DataTable ResultTable = new DataTable();
            try
            {
                // Runs before any fluid-state test below, so those tests see whatever state it
                // leaves on the line item.
                SetFluidStateID();
                //Columns within tables must have unique names.
                for (int j = 6; j < ServiceConditions.Count; j++)
                {

                    // Example: with 9 conditions, j takes 6, 7 and 8, which adds 111 columns from
                    // "ConditionNumber6" to "FlowConditions8". With 6 or fewer conditions, no
                    // per-condition columns are added, and the filling loop below does not run
                    // either. Columns.Add with a name only creates string columns, so every value
                    // stored later is held as text.
                    ResultTable.Columns.Add("ConditionNumber" + j.ToString());
                    ResultTable.Columns.Add("ConditionName" + j.ToString());
                    ResultTable.Columns.Add("FlowRateLiquid" + j.ToString());
                    ResultTable.Columns.Add("UpStreamPressure" + j.ToString());
                    ResultTable.Columns.Add("DownStreamPressure" + j.ToString());
                    ResultTable.Columns.Add("Temperature" + j.ToString());
                    ResultTable.Columns.Add("VapourPressure" + j.ToString());
                    ResultTable.Columns.Add("Density" + j.ToString());
                    ResultTable.Columns.Add("Viscosity" + j.ToString());
                    ResultTable.Columns.Add("ChokeDrop" + j.ToString());
                    ResultTable.Columns.Add("CV" + j.ToString());
                    ResultTable.Columns.Add("PercentOpen" + j.ToString());
                    ResultTable.Columns.Add("Noise" + j.ToString());
                    ResultTable.Columns.Add("CriticalPressure" + j.ToString());
                    ResultTable.Columns.Add("FL" + j.ToString());
                    ResultTable.Columns.Add("GasFlowRate" + j.ToString());
                    ResultTable.Columns.Add("PressureDrop" + j.ToString());
                    ResultTable.Columns.Add("ValveVelocity" + j.ToString());
                    ResultTable.Columns.Add("PipeVelocity" + j.ToString());
                    ResultTable.Columns.Add("SpecificGravityMolWeight" + j.ToString());
                    ResultTable.Columns.Add("MolecularWeight" + j.ToString());
                    ResultTable.Columns.Add("RealGasFactor" + j.ToString());
                    ResultTable.Columns.Add("SpecificHeatRatio" + j.ToString());
                    ResultTable.Columns.Add("RatedCV" + j.ToString());
                    ResultTable.Columns.Add("OutletTemperature" + j.ToString());
                    ResultTable.Columns.Add("OutletDensity" + j.ToString());
                    ResultTable.Columns.Add("CriticalTemperature" + j.ToString());
                    ResultTable.Columns.Add("CriticalDeltaP" + j.ToString());
                    ResultTable.Columns.Add("RecoveryFactor" + j.ToString());
                    ResultTable.Columns.Add("CriticalFlowFactor" + j.ToString());
                    ResultTable.Columns.Add("VelocityinUpstreamPipe" + j.ToString());
                    ResultTable.Columns.Add("VelocityatValveOutlet" + j.ToString());
                    ResultTable.Columns.Add("VelocityinDownstreamPipe" + j.ToString());
                    ResultTable.Columns.Add("MachatValveOutlet" + j.ToString());
                    ResultTable.Columns.Add("MachinDownstreamPipe" + j.ToString());
                    ResultTable.Columns.Add("KineticEnergy" + j.ToString());
                    ResultTable.Columns.Add("FlowConditions" + j.ToString());

                }

                // The unit columns are added once for the whole table, not once per condition. A
                // single unit text therefore serves every condition block, and most of these texts
                // are taken from ServiceConditions[0] after the loop.
                ResultTable.Columns.Add("FlowRateLiquidUnit");
                ResultTable.Columns.Add("UpStreamPressureUnit");
                ResultTable.Columns.Add("DownStreamPressureUnit");
                ResultTable.Columns.Add("ChokeDropUnit");
                ResultTable.Columns.Add("TemperatureUnit");
                ResultTable.Columns.Add("VapourPressureUnit");
                ResultTable.Columns.Add("ViscosityUnit");
                ResultTable.Columns.Add("PercentOpenUnit");
                ResultTable.Columns.Add("NoiseUnit");
                ResultTable.Columns.Add("DensityUnit");
                ResultTable.Columns.Add("GasFlowRateUnit");
                ResultTable.Columns.Add("CvUnit");
                ResultTable.Columns.Add("PressureDropUnit");
                ResultTable.Columns.Add("ValveVelocityUnit");
                ResultTable.Columns.Add("PipeVelocityUnit");
                ResultTable.Columns.Add("SpecificGravityMolWeightUnit");//Unit taken from Specific Gravity
                ResultTable.Columns.Add("CriticalPressureUnit");
                ResultTable.Columns.Add("MolecularWeightUnit");
                ResultTable.Columns.Add("OutletTemperatureUnit");
                ResultTable.Columns.Add("OutletDensityUnit");
                ResultTable.Columns.Add("CriticalTemperatureUnit");
                ResultTable.Columns.Add("CriticalDeltaPUnit");
                ResultTable.Columns.Add("VelocityinUpstreamPipeUnit");
                ResultTable.Columns.Add("VelocityatValveOutletUnit");
                ResultTable.Columns.Add("VelocityinDownstreamPipeUnit");
                ResultTable.Columns.Add("MachatValveOutletUnit");
                ResultTable.Columns.Add("MachinDownstream");
                ResultTable.Columns.Add("KineticEnergyUnit");
                ResultTable.Columns.Add("MachValveOutletUnit");
                ResultTable.Columns.Add("MachDownstreamPipeUnit");


                // The single row that collects all conditions side by side. A cell that no branch
                // below writes to stays DBNull, and branches that do not apply leave many cells in
                // that state.
                DataRow _DataRow = ResultTable.NewRow();

                // Uses the same start index and bound as the column loop, so each name built with
                // the suffix i exists in the table. A condition whose ServiceConditionExist is
                // false leaves its whole block as DBNull.
                for (int i = 6; i < ServiceConditions.Count; i++) //Service Conditions > 6 Increase the number or rows > 6
                {
                    if (ServiceConditions[i].ServiceConditionExist)
                    {
                        _DataRow["ConditionNumber" + i.ToString()] = ServiceConditions[i].CondNumber.ToString().Trim();
                        _DataRow["ConditionName" + i.ToString()] = ServiceConditions[i].CondName.ToString().Trim();
                        // Each numeric field goes through a formatting helper, and the result is
                        // trimmed. Pressures, temperature and pressure drop use SetCommonFormat.
                        _DataRow["UpStreamPressure" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].P1.value).Trim();
                        _DataRow["DownStreamPressure" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].P2.value).Trim();
                        _DataRow["ChokeDrop" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].ChokeDrop.value).Trim();
                        _DataRow["Temperature" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].Temperature.value).Trim();
                        _DataRow["PressureDrop" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].PD.value).Trim();
                        // ValveVelocity and PipeVelocity format with SetCvStrokeFormat. The same
                        // two values are written again further down into VelocityatValveOutlet and
                        // VelocityinDownstreamPipe through SetCommonFormat, so one quantity can
                        // appear in two columns with different formatting.
                        _DataRow["ValveVelocity" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                        _DataRow["PipeVelocity" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();

                        // RatedCV comes from the line item's spec set with every "***" removed
                        // from its text. If the spec set or its RatedCv attribute is null, the
                        // text "0.00" is used, and it is the same for every condition because the
                        // spec set is not indexed by condition.
                        if (SpecSet != null && SpecSet[CommonShared.Attributes.RatedCv] != null) _DataRow["RatedCV" + i.ToString()] = SpecSet[CommonShared.Attributes.RatedCv].ValueStr.Replace("***", "").Trim();
                        else _DataRow["RatedCV" + i.ToString()] = "0.00";

                        _DataRow["OutletTemperature" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].T2.value).Trim();
                        _DataRow["OutletDensity" + i.ToString()] = SetCommonFormat(ServiceConditions[i].OutletDensity.value).Trim();

                        #region GetCriticalTemperature

                        // Looks up the line item's fluid in the shared fluid list by FluidID. Only
                        // FluidTC is read from the projection. The query is deferred, so the Count
                        // and ToArray calls that follow each enumerate FluidDataList again.
                        var FluidStateID = from f in CommonShared.FluidDataList
                                           where f.FluidID == ServiceConditions.FluidDetails.FluidID
                                           select new
                                           {
                                               f.FluidStateID,
                                               f.FluidPC,
                                               f.FluidTC,
                                               f.FluidType,
                                               f.FluidDensity,
                                               f.FluidMW,
                                               f.FluidViscosity,
                                               f.FluidEqType,
                                               f.FluidAntoineA,
                                               f.FluidAntoineB,
                                               f.FluidAntoineC,
                                               f.FluidAntoineD,
                                               f.FluidAntoineE
                                           };
                        // With at least one match, the first match's FluidTC is copied onto the
                        // shared FluidDetails. With no match, CriticalTemp keeps whatever value it
                        // already had. The same value is written again on every pass of the loop.
                        if (FluidStateID.Count() > 0)
                        {
                            ServiceConditions.FluidDetails.CriticalTemp = FluidStateID.ToArray()[0].FluidTC;
                        }

                        // CriticalTemp is treated as Kelvin and converted into
                        // ServiceConditions[0]'s temperature unit. CriticalTemperatureUnit is
                        // chosen after the loop from that same uomId, so the number and its unit
                        // text match.
                        _DataRow["CriticalTemperature" + i.ToString()] = CommonBL.SetCommonFormat(UnitConversion.ConvertTemperature(ServiceConditions.FluidDetails.CriticalTemp, (long)TemperatureUnitEnum.K, ServiceConditions[0].Temperature.uomId)).Trim();

                        #endregion
                        // CriticalDeltaP repeats the ChokeDrop value. Its unit,
                        // CriticalDeltaPUnit, is likewise derived from
                        // ServiceConditions[0].ChokeDrop.uomId.
                        _DataRow["CriticalDeltaP" + i.ToString()] = SetCommonFormat(ServiceConditions[i].ChokeDrop.value).Trim();
                        // RecoveryFactor carries the condition's computed FL. The separate "FL"
                        // column written further down holds fixed text that depends on the fluid
                        // state.
                        _DataRow["RecoveryFactor" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FL).Trim();
                        _DataRow["CriticalFlowFactor" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].Xf).Trim();

                        // A zero velocity formats as "0.000" or "0,000", depending on the decimal
                        // separator, and is blanked. Only the whole text is compared, so a longer
                        // number such as "10,000" keeps all its digits.
                        var upstreamVelocity = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityPipeInlet.value).Trim();
                        _DataRow["VelocityinUpstreamPipe" + i.ToString()] = (upstreamVelocity == "0.000" || upstreamVelocity == "0,000") ? "" : upstreamVelocity;
                        _DataRow["VelocityatValveOutlet" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                        _DataRow["VelocityinDownstreamPipe" + i.ToString()] = SetCommonFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();
                        // Mach numbers use SetCommonFormatMachValve, and kinetic energy uses
                        // SetCommonForKENoise. Both helpers are also called directly on this class
                        // elsewhere in the method.
                        _DataRow["MachatValveOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachValveOutlet.value).Trim();
                        _DataRow["MachinDownstreamPipe" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachPipeOutlet.value).Trim();
                        _DataRow["KineticEnergy" + i.ToString()] = CommonBL.SetCommonForKENoise(ServiceConditions[i].KE.value).Trim();
                        // Strips two fragments from the warning text before trimming it. Example:
                        // "Laminar, X" becomes " X", which trims to "X", and "X, Turb." becomes
                        // "X". Any other warning text passes through unchanged.
                        _DataRow["FlowConditions" + i.ToString()] = ServiceConditions[i].Warning.Replace(", Turb.", "").Replace("Laminar,", "").Trim();

                        // This is the liquid case for the line item. It applies when
                        // OtherFluidStateID is 0 and FluidDetails.FluidStateID is the literal
                        // 8001, or when OtherFluidStateID equals CPQFluidState.Liquid. The same
                        // two-part test is repeated for the critical-pressure unit and for the
                        // unit section after the loop.
                        if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == (int)CPQFluidState.Liquid) //8001 = Liquid
                        {
                            // Inside a liquid line item, each condition's FluidStateID_Cond
                            // decides between liquid and gas fields. If a condition's state is
                            // neither, none of these cells are written and they stay DBNull,
                            // though Density and FL below are still set.
                            if (ServiceConditions[i].FluidStateID_Cond == (int)CPQFluidState.Liquid)
                            {
                                _DataRow["FlowRateLiquid" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                                _DataRow["GasFlowRate" + i.ToString()] = "";
                                _DataRow["MolecularWeight" + i.ToString()] = "";
                                _DataRow["VapourPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();

                                // A viscosity of exactly 0 is shown as the word "Negligible"
                                // rather than as a formatted zero. The same rule is used in every
                                // branch that writes viscosity.
                                if (ServiceConditions[i].Viscosity.value != 0)
                                {
                                    _DataRow["Viscosity" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Viscosity.value);
                                }
                                else
                                {
                                    _DataRow["Viscosity" + i.ToString()] = "Negligible";
                                }

                                // For a liquid condition, the combined specific-gravity/mol-weight
                                // column holds SpecificGravity. The gas arm of this branch writes
                                // neither this column nor MolecularWeight, so for a gas condition
                                // both stay DBNull.
                                _DataRow["SpecificGravityMolWeight" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].SpecificGravity).Trim();
                                _DataRow["RealGasFactor" + i.ToString()] = "";
                                _DataRow["SpecificHeatRatio" + i.ToString()] = "";
                            }
                            else if (ServiceConditions[i].FluidStateID_Cond == (int)CPQFluidState.Gas)
                            {
                                // A gas condition in a liquid line item blanks the liquid-only
                                // fields and shows the gas flow rate, Z and K instead.
                                _DataRow["FlowRateLiquid" + i.ToString()] = "";
                                _DataRow["GasFlowRate" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                                _DataRow["VapourPressure" + i.ToString()] = "";
                                _DataRow["Viscosity" + i.ToString()] = "";
                                _DataRow["RealGasFactor" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                                _DataRow["SpecificHeatRatio" + i.ToString()] = SetCommonFormat(ServiceConditions[i].K).Trim();
                            }

                            // Density is written for every condition in a liquid line item,
                            // whichever arm ran above.
                            _DataRow["Density" + i.ToString()] = SetCommonFormat(ServiceConditions[i].InletDensity.value).Trim();

                            // Fixed text for liquid line items. A gas line item gets "0.75" and
                            // any other state gets an empty string.
                            _DataRow["FL" + i.ToString()] = "0.9";
                        }
                        else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == (int)CPQFluidState.Gas)//8002 = Gas
                        {
                            // This is the gas line-item case, tested the same way with the literal
                            // 8002 or CPQFluidState.Gas. A liquid condition here writes no
                            // SpecificGravityMolWeight or MolecularWeight cell, so both stay
                            // DBNull.
                            if (ServiceConditions[i].FluidStateID_Cond == (int)CPQFluidState.Liquid)
                            {
                                _DataRow["FlowRateLiquid" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                                _DataRow["GasFlowRate" + i.ToString()] = "";
                                _DataRow["VapourPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                                _DataRow["Density" + i.ToString()] = SetCommonFormat(Convert.ToDouble(ServiceConditions[i].InletDensity.value)).Trim();

                                if (ServiceConditions[i].Viscosity.value != 0)
                                {
                                    _DataRow["Viscosity" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                                }
                                else
                                {
                                    _DataRow["Viscosity" + i.ToString()] = "Negligible";
                                }

                                _DataRow["RealGasFactor" + i.ToString()] = "";
                                _DataRow["SpecificHeatRatio" + i.ToString()] = "";
                            }
                            else if (ServiceConditions[i].FluidStateID_Cond == (int)CPQFluidState.Gas)
                            {
                                _DataRow["FlowRateLiquid" + i.ToString()] = "";
                                _DataRow["GasFlowRate" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                                _DataRow["VapourPressure" + i.ToString()] = "";
                                _DataRow["Density" + i.ToString()] = SetCommonFormat(Convert.ToDouble(ServiceConditions[i].InletDensity.value)).Trim();
                                _DataRow["Viscosity" + i.ToString()] = "";
                                // For gas, the specific-gravity/mol-weight column shows
                                // MW_Calculated, and MolecularWeight shows MW.
                                _DataRow["SpecificGravityMolWeight" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].MW_Calculated).Trim();
                                _DataRow["MolecularWeight" + i.ToString()] = SetCommonFormat(ServiceConditions[i].MW).Trim();
                                _DataRow["RealGasFactor" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                                _DataRow["SpecificHeatRatio" + i.ToString()] = SetCommonFormat(ServiceConditions[i].K).Trim();
                            }

                            _DataRow["FL" + i.ToString()] = "0.75";
                        }
                        else
                        {
                            // This runs for any line-item state that matches neither the liquid
                            // test nor the gas test. Both flow rates, vapour pressure, density, K,
                            // MW and Z are written regardless of the condition's own state.
                            _DataRow["FlowRateLiquid" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                            _DataRow["GasFlowRate" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                            _DataRow["VapourPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                            _DataRow["Density" + i.ToString()] = SetCommonFormat(Convert.ToDouble(ServiceConditions[i].InletDensity.value)).Trim();
                            _DataRow["SpecificGravityMolWeight" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].MW_Calculated).Trim();

                            if (ServiceConditions[i].Cv == -4444)
                            {
                                if (ServiceConditions[i].Viscosity.value != 0)
                                {
                                    _DataRow["Viscosity" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                                }
                                else
                                {
                                    _DataRow["Viscosity" + i.ToString()] = "Negligible";
                                }
                            }
                            else
                            {
                                if (ServiceConditions[i].Viscosity.value != 0)
                                {
                                    _DataRow["Viscosity" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                                }
                                else
                                {
                                    _DataRow["Viscosity" + i.ToString()] = "Negligible";
                                }
                            }

                            // FL is empty text here, not DBNull, so the cell exists but shows
                            // nothing.
                            _DataRow["FL" + i.ToString()] = string.Empty;
                            _DataRow["SpecificHeatRatio" + i.ToString()] = SetCommonFormat(ServiceConditions[i].K).Trim();
                            _DataRow["MolecularWeight" + i.ToString()] = SetCommonFormat(ServiceConditions[i].MW).Trim();
                            _DataRow["RealGasFactor" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                        }

                        // This block runs after the branches above and depends only on
                        // FluidDetails.FluidStateID compared with the enum. A nonzero
                        // OtherFluidStateID does not enter into it.
                        if (ServiceConditions.FluidDetails.FluidStateID == (int)CPQFluidState.Liquid || ServiceConditions.FluidDetails.FluidStateID == (int)CPQFluidState.Gas || ServiceConditions.FluidDetails.FluidStateID == (int)CPQFluidState.TwoPhase)
                        {
                            // -4444 is a sentinel value in Cv. It is shown as "CNC*" rather than
                            // as a number.
                            if (ServiceConditions[i].Cv == -4444) _DataRow["CV" + i.ToString()] = "CNC*";
                            else _DataRow["CV" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();

                            // This writes Viscosity again for every condition in this block. It
                            // replaces the empty text the gas arms set earlier with either a
                            // formatted value or "Negligible".
                            if (ServiceConditions[i].Viscosity.value != 0)
                            {
                                _DataRow["Viscosity" + i.ToString()] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                            }
                            else
                            {
                                _DataRow["Viscosity" + i.ToString()] = "Negligible";
                            }

                            // Rounds the opening to the nearest half step: 47.3 × 2 = 94.6, which
                            // rounds to 95, giving 47.5. Math.Round rounds halves to even, so
                            // 47.25 gives 94.5, which rounds to 94, giving 47. The double is
                            // stored as text in the string column.
                            _DataRow["PercentOpen" + i.ToString()] = Math.Round(ServiceConditions[i].PercentOpen.value * 2) * (0.5);
                            // A result that reads "0" is blanked. Example: 0.2 × 2 = 0.4 rounds to
                            // 0, so the cell is emptied, while 0.3 gives 0.5 and is kept.
                            if (_DataRow["PercentOpen" + i.ToString()].ToString() == "0") _DataRow["PercentOpen" + i.ToString()] = "";

                            // Two-phase line items show no noise value at all.
                            if (ServiceConditions.FluidDetails.FluidStateID == (int)CPQFluidState.TwoPhase) //8003 = 2 Phase
                            {
                                _DataRow["Noise" + i.ToString()] = "";
                            }
                            else if (ServiceConditions[i].Warning.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, (int)RuleEngine.Resource_Warning_ID.WNG_0007)))
                            {
                                // If the warning contains the localized text of warning WNG_0007,
                                // noise is shown as "<85" without a number. Concatenating the int
                                // gives exactly that text.
                                _DataRow["Noise" + i.ToString()] = "<" + 85;
                            }
                            else
                            {
                                // Shown noise is the condition's noise minus
                                // AdditionalAttenuation. Example: 92 with an attenuation of 5 is
                                // formatted from 87. The difference is computed a second time
                                // below for the threshold test.
                                _DataRow["Noise" + i.ToString()] = SetCommonForKENoise(ServiceConditions[i].Noise.value - Convert.ToDouble(AdditionalAttenuation));

                                var noisereduced = ServiceConditions[i].Noise.value - Convert.ToDouble(AdditionalAttenuation);

                                // A reduced level below 70 replaces the formatted number with
                                // "<70". Example: 72 − 5 = 67 gives "<70", while exactly 70 keeps
                                // its number.
                                if (noisereduced < 70)
                                {
                                    _DataRow["Noise" + i.ToString()] = "<" + 70;
                                }
                            }
                        }
                        else
                        {
                            // For any other FluidDetails state, CV and PercentOpen follow the same
                            // rules as above. Viscosity is left as the earlier branch set it, and
                            // Noise is a single space rather than empty text.
                            if (ServiceConditions[i].Cv == -4444) _DataRow["CV" + i.ToString()] = "CNC*";
                            else _DataRow["CV" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();

                            _DataRow["PercentOpen" + i.ToString()] = Math.Round(ServiceConditions[i].PercentOpen.value * 2) * (0.5);
                            if (_DataRow["PercentOpen" + i.ToString()].ToString() == "0") _DataRow["PercentOpen" + i.ToString()] = "";
                            _DataRow["Noise" + i.ToString()] = " ";
                        }

                        // The formatted critical pressure is compared against four zero forms,
                        // covering both decimal separators and both lengths. A match leaves a
                        // single space in the cell and writes no unit text. SetCommonFormat runs
                        // up to four times for this test.
                        if (CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0.000" || CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0.0" || CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0,000" || CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0,0")
                        {
                            if (ServiceConditions[0].PC.uomId == (long)Shared.FlowRateUnitEnum.Default)
                            {
                                _DataRow["CriticalPressure" + i.ToString()] = " ";
                            }
                            else
                            {
                                _DataRow["CriticalPressure" + i.ToString()] = " ";
                            }
                        }
                        else
                        {

                            // A nonzero PC is formatted the same way in every arm, and only the
                            // unit text differs. After the loop, every fluid-state branch sets
                            // CriticalPressureUnit again from ServiceConditions[0].PC.uomId, so
                            // whatever is written here is replaced.
                            if (ServiceConditions[0].PC.uomId == (long)Shared.FlowRateUnitEnum.Default)
                            {
                                _DataRow["CriticalPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                                _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit).Trim();
                            }
                            else if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == (int)CPQFluidState.Liquid)
                            {
                                _DataRow["CriticalPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                                _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                            }
                            else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == (int)CPQFluidState.Gas)
                            {
                                _DataRow["CriticalPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                                _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                            }
                            else
                            {
                                _DataRow["CriticalPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                                _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                            }
                        }
                    }
                }

                // Resource 198 is read in CurrentLanguage, not ReportLanguage. The same resource
                // is used for SpecificGravityMolWeightUnit in each fluid-state branch below.
                _DataRow["MolecularWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198).Trim();  //Hardcoded on Jan 27, 2016

                // Most unit cells follow one pattern. When ServiceConditions[0]'s uomId equals its
                // enum's Default, the line item's own unit property names the resource. Otherwise
                // the uomId itself is the resource id, and either one is looked up in
                // ReportLanguage.
                if (ServiceConditions[0].FlowRate.uomId == (long)Shared.FlowRateUnitEnum.Default)
                {
                    _DataRow["FlowRateLiquidUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.LiquidFlowRateUnit).Trim();
                }
                else
                {
                    _DataRow["FlowRateLiquidUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRate.uomId).Trim();
                }

                if (ServiceConditions[0].FlowRateGas.uomId == (long)Shared.FlowRateUnitEnum.Default)
                {
                    _DataRow["GasFlowRateUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.GasFlowRateUnit).Trim();
                }
                else
                {
                    _DataRow["GasFlowRateUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRateGas.uomId).Trim();
                }

                if (ServiceConditions[0].P1.uomId == (long)Shared.PressureUnitEnum.Default)
                {
                    _DataRow["UpStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit).Trim();
                }
                else
                {
                    _DataRow["UpStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P1.uomId).Trim();
                }

                if (ServiceConditions[0].P2.uomId == (long)Shared.PressureUnitEnum.Default)
                {
                    _DataRow["DownStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit).Trim();
                }
                else
                {
                    _DataRow["DownStreamPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P2.uomId).Trim();
                }

                if (ServiceConditions[0].ChokeDrop.uomId == (long)Shared.PressureUnitEnum.Default)
                {
                    // Choke-drop units are named through UnitConversion.GetAbsolutePressure rather
                    // than the string resources, whichever unit id applies.
                    _DataRow["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure(this.PressureUnit).Trim();
                }
                else
                {
                    _DataRow["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId).Trim();
                }

                if (ServiceConditions[0].Temperature.uomId == (long)Shared.TemperatureUnitEnum.Default)
                {
                    _DataRow["TemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.TemperatureUnit);
                }
                else
                {
                    _DataRow["TemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId);
                }

                if (ServiceConditions[0].T2.uomId == (long)Shared.TemperatureUnitEnum.Default)
                {
                    _DataRow["OutletTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.TemperatureUnit);
                }
                else
                {
                    _DataRow["OutletTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].T2.uomId);
                }

                // Uses the same uomId test as TemperatureUnit, which matches the unit that the
                // critical temperature was converted into inside the loop.
                if (ServiceConditions[0].Temperature.uomId == (long)Shared.TemperatureUnitEnum.Default)
                {
                    _DataRow["CriticalTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.TemperatureUnit);
                }
                else
                {
                    _DataRow["CriticalTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId);
                }

                // The Default case takes the pressure resource text, while a specific unit id is
                // named through GetAbsolutePressure, so the two paths can produce differently
                // worded unit texts.
                if (ServiceConditions[0].PD.uomId == (long)Shared.PressureUnitEnum.Default)
                {
                    _DataRow["PressureDropUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit);
                }
                else
                {
                    _DataRow["PressureDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].PD.uomId);
                }


                if (ServiceConditions[0].ChokeDrop.uomId == (long)Shared.PressureUnitEnum.Default)
                {
                    _DataRow["CriticalDeltaPUnit"] = UnitConversion.GetAbsolutePressure(this.PressureUnit);
                }
                else
                {
                    _DataRow["CriticalDeltaPUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId);
                }

                // Each velocity unit column tests ServiceConditions[0].VelocityValveOutlet.uomId
                // and, when that is not Default, names the unit from VelocityPipeInlet.uomId. As a
                // result, all five velocity unit cells always hold the same text.
                if (ServiceConditions[0].VelocityValveOutlet.uomId == (long)Shared.VelocityUnitEnum.Default)
                {
                    _DataRow["ValveVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit);
                }
                else
                {
                    _DataRow["ValveVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == (long)VelocityUnitEnum.Default)
                {
                    _DataRow["PipeVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit);
                }
                else
                {
                    _DataRow["PipeVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }


                if (ServiceConditions[0].VelocityValveOutlet.uomId == (long)VelocityUnitEnum.Default)
                {
                    _DataRow["VelocityinUpstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit);
                }
                else
                {
                    _DataRow["VelocityinUpstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == (long)VelocityUnitEnum.Default)
                {
                    _DataRow["VelocityatValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit);
                }
                else
                {
                    _DataRow["VelocityatValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == (long)VelocityUnitEnum.Default)
                {
                    _DataRow["VelocityinDownstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit);
                }
                else
                {
                    _DataRow["VelocityinDownstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId);
                }

                // The kinetic-energy unit is always the psi text from GetAbsolutePressure,
                // independent of any condition's units.
                _DataRow["KineticEnergyUnit"] = UnitConversion.GetAbsolutePressure((int)PressureUnitEnum.psi);

                // The Mach unit cells are written only when a non-default unit is set, so with
                // Default they stay DBNull.
                if (ServiceConditions[0].MachValveOutlet.uomId != (long)MachUnitEnum.Default)
                {
                    _DataRow["MachValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].MachValveOutlet.uomId);
                }

                if (ServiceConditions[0].MachPipeOutlet.uomId != (long)MachUnitEnum.Default)
                {
                    _DataRow["MachDownstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].MachPipeOutlet.uomId);
                }


                // The unit section branches on the line item's fluid state only, so every
                // condition block shares these units even when a condition's own state differs
                // from that of the line item.
                if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == (int)CPQFluidState.Liquid)
                {
                    if (ServiceConditions[0].PV.uomId == (long)Shared.PressureUnitEnum.Default)
                    {
                        _DataRow["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit);
                    }
                    else
                    {
                        _DataRow["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);
                    }

                    if (ServiceConditions[0].Viscosity.uomId == (long)Shared.ViscosityUnitEnum.Default)
                    {
                        _DataRow["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ViscosityUnit);
                    }
                    else
                    {
                        _DataRow["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }

                    if (ServiceConditions[0].InletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        // In the Default case, density units are looked up in CurrentLanguage,
                        // while an explicit uomId is looked up in ReportLanguage.
                        _DataRow["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }

                    // OutletDensityUnit is computed here and again below with the same test, so
                    // the second write gives the same text.
                    if (ServiceConditions[0].OutletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    // "deg" is used only when there is at least one component, the component for
                    // valveModelID is non-null, and ServiceConditions[0] uses the Degree unit for
                    // PercentOpen. Every other path gives "%".
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == (long)Shared.PercentOpenUnitEnum.Degree)
                            {
                                _DataRow["PercentOpenUnit"] = "deg";
                            }
                            else
                            {
                                _DataRow["PercentOpenUnit"] = "%";
                            }
                        }
                        else
                        {
                            _DataRow["PercentOpenUnit"] = "%";
                        }
                    }
                    else
                    {
                        _DataRow["PercentOpenUnit"] = "%";
                    }

                    // For liquids the noise unit text is resource 50 in CurrentLanguage. The other
                    // fluid states use the fixed text "dBA".
                    _DataRow["NoiseUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
                    // Cv has no unit text, so the cell is empty rather than DBNull.
                    _DataRow["CvUnit"] = string.Empty;
                    _DataRow["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198);
                    if (ServiceConditions[0].OutletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    // This replaces any CriticalPressureUnit written inside the loop, including
                    // the ReportLanguage text of this.PressureUnit used there in the Default case.
                    _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                }
                else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == (int)CPQFluidState.Gas) //Gas State ID = 8002
                {
                    // These empty texts are written first and then replaced by the lookups just
                    // below.
                    _DataRow["DensityUnit"] = string.Empty;
                    _DataRow["VapourPressureUnit"] = string.Empty;
                    _DataRow["ViscosityUnit"] = string.Empty;

                    if (ServiceConditions[0].PV.uomId == (long)Shared.PressureUnitEnum.Default)
                    {
                        _DataRow["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit);
                    }
                    else
                    {
                        _DataRow["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);
                    }

                    if (ServiceConditions[0].Viscosity.uomId == (long)Shared.ViscosityUnitEnum.Default)
                    {
                        _DataRow["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ViscosityUnit);
                    }
                    else
                    {
                        _DataRow["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }


                    if (ServiceConditions[0].InletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        _DataRow["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }

                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == (long)Shared.PercentOpenUnitEnum.Degree)
                            {
                                _DataRow["PercentOpenUnit"] = "deg";
                            }
                            else
                            {
                                _DataRow["PercentOpenUnit"] = "%";
                            }
                        }
                        else
                        {
                            _DataRow["PercentOpenUnit"] = "%";
                        }
                    }
                    else
                    {
                        _DataRow["PercentOpenUnit"] = "%";
                    }
                    // Gas and other line-item states use the fixed text "dBA" for noise, whereas
                    // liquids use a resource string.
                    _DataRow["NoiseUnit"] = "dBA";
                    _DataRow["CvUnit"] = string.Empty;
                    _DataRow["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198);
                    if (ServiceConditions[0].OutletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                }
                else
                {
                    // Any other line-item state fills vapour-pressure, density, percent-open,
                    // viscosity and outlet-density units with the same rules as the liquid branch.
                    if (ServiceConditions[0].PV.uomId == (long)Shared.PressureUnitEnum.Default)
                    {
                        _DataRow["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit);
                    }
                    else
                    {
                        _DataRow["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId);
                    }


                    if (ServiceConditions[0].InletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        _DataRow["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }

                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == (long)Shared.PercentOpenUnitEnum.Degree)
                            {
                                _DataRow["PercentOpenUnit"] = "deg";
                            }
                            else
                            {
                                _DataRow["PercentOpenUnit"] = "%";
                            }
                        }
                        else
                        {
                            _DataRow["PercentOpenUnit"] = "%";
                        }
                    }
                    else
                    {
                        _DataRow["PercentOpenUnit"] = "%";
                    }
                    _DataRow["CvUnit"] = "";
                    _DataRow["NoiseUnit"] = "dBA";
                    // The same resource 198 is used here as in the liquid and gas branches, so
                    // this label does not depend on the fluid state.
                    _DataRow["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198); ;
                    if (ServiceConditions[0].Viscosity.uomId == (long)Shared.ViscosityUnitEnum.Default)
                    {
                        _DataRow["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ViscosityUnit);
                    }
                    else
                    {
                        _DataRow["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }
                    if (ServiceConditions[0].OutletDensity.uomId == (long)Shared.DensityUnitEnum.Default)
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        _DataRow["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    _DataRow["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                }

                // The row is added only after every cell has been written. Until then it is
                // detached, and nothing is visible in the table.
                ResultTable.Rows.Add(_DataRow);//Passes the data from datarow to result table
                return ResultTable;

            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            finally
            {
                ResultTable.Dispose();
            }
        }





    }
}
