/*
 * Builds a single-row DataTable that lays the valve's service conditions side by side for export.
 * Each condition value goes in a column whose name ends in the condition index, and each unit gets
 * one shared column. LineItemCondition first calls SetFluidStateID, then adds 38 indexed columns
 * for each entry in ServiceConditions plus 30 unit columns. It fills the indexed cells for each
 * existing condition among indices 0 to 4, then fills the unit cells from condition 0's unit ids
 * or the class default units. FluidDetails.FluidStateID, OtherFluidStateID and each condition's
 * FluidStateID_Cond decide whether a cell gets a number, a blank or '...'. Filling the row also
 * writes FluidID and CriticalTemp on ServiceConditions.FluidDetails, so those changes outlive the
 * call.
 */
using Shared;
using System;
using System.Data;
using System.Linq;
using DL.CPQ;
using System.Data.Common;
using BL.Common;
using UOMConversion;
using System.Data.OleDb;
using RuleEngine;
using System.Text;
using System.Xml.Schema;
namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
       
          /// <summary>
          /// Returns the export table and passes on any exception after the finally block has
          /// disposed the table. Cells are found by exact column text, including inner spaces as in
          /// 'Inlet Pressure' and the space before the index in 'Gas M.W. ' and 'Comp. Factor (Z)
          /// '. A renamed column must therefore be renamed in every write below as well.
          /// </summary>
          public DataTable LineItemCondition()
        {
            // Declared outside the try so that the finally block can reach it.
            var dtExport = new DataTable();
            try
            {
                // Runs before any column or cell is built, ahead of the fluid-state tests further
                // down that read FluidDetails.FluidStateID and OtherFluidStateID.
                SetFluidStateID();
                // Adds one block of 38 columns per entry in ServiceConditions, each name suffixed
                // with the entry index. With three entries that is 'ConditionNumber0' through
                // 'DiffuserInletPressure2', 114 columns, before the unit columns. Columns are
                // added without a type, so they hold strings and any number stored later is turned
                // into text by the row.
                for (int j = 0; j < ServiceConditions.Count; j++)
                {

                    dtExport.Columns.Add("ConditionNumber" + j);
                    dtExport.Columns.Add("ConditionName" + j);
                    dtExport.Columns.Add("FlowRateLiquid" + j);
                    dtExport.Columns.Add("Inlet Pressure" + j);
                    dtExport.Columns.Add("Outlet Pressure" + j);
                    dtExport.Columns.Add("Inlet Temperature" + j);
                    dtExport.Columns.Add("VapourPressure" + j);
                    dtExport.Columns.Add("Density" + j);
                    dtExport.Columns.Add("Viscosity" + j);
                    dtExport.Columns.Add("ChokeDrop" + j);
                    dtExport.Columns.Add("Required Cv" + j);
                    dtExport.Columns.Add("% Open" + j);
                    dtExport.Columns.Add("Noise" + j);
                    dtExport.Columns.Add("CriticalPressure" + j);
                    dtExport.Columns.Add("FL" + j);
                    dtExport.Columns.Add("FlowRateGas" + j);
                    dtExport.Columns.Add("PressureDrop" + j);
                    dtExport.Columns.Add("ValveVelocity" + j);
                    dtExport.Columns.Add("PipeVelocity" + j);
                    dtExport.Columns.Add("SpecificGravityMolWeight" + j);
                    // The space before the index is part of the name, so index 0 gives 'Gas M.W.
                    // 0'; the writes below add the same space, as they do for 'Comp. Factor (Z) '.
                    dtExport.Columns.Add("Gas M.W. " + j);
                    dtExport.Columns.Add("Comp. Factor (Z) " + j);
                    dtExport.Columns.Add("SpecificHeatRatio" + j);
                    dtExport.Columns.Add("RatedCV" + j);
                    dtExport.Columns.Add("OutletTemperature" + j);
                    dtExport.Columns.Add("OutletDensity" + j);
                    dtExport.Columns.Add("CriticalTemperature" + j);
                    dtExport.Columns.Add("CriticalDeltaP" + j);
                    dtExport.Columns.Add("RecoveryFactor" + j);
                    dtExport.Columns.Add("CriticalFlowFactor" + j);
                    dtExport.Columns.Add("VelocityinUpstreamPipe" + j);
                    dtExport.Columns.Add("VelocityatValveOutlet" + j);
                    dtExport.Columns.Add("VelocityinDownstreamPipe" + j);
                    dtExport.Columns.Add("MachatValveOutlet" + j);
                    dtExport.Columns.Add("MachinDownstreamPipe" + j);
                    dtExport.Columns.Add("KineticEnergy" + j);
                    dtExport.Columns.Add("Flow Condition" + j);
                    dtExport.Columns.Add("DiffuserInletPressure" + j);
                }

                #region Dynamic Values
                // Unit columns carry no index: each quantity has one unit shared by all
                // conditions, taken from condition 0 or a class default in the unit section below.
                // With five conditions the table ends up with 5 × 38 + 30 = 220 columns.
                dtExport.Columns.Add("FlowRateLiquidUnit");
                dtExport.Columns.Add("Inlet Pressure Unit");
                dtExport.Columns.Add("Outlet Pressure Unit");
                dtExport.Columns.Add("ChokeDropUnit");
                dtExport.Columns.Add("Inlet Temperature Unit");
                dtExport.Columns.Add("VapourPressureUnit");
                dtExport.Columns.Add("ViscosityUnit");
                dtExport.Columns.Add("% Open Unit");
                dtExport.Columns.Add("NoiseUnit");
                dtExport.Columns.Add("DensityUnit");
                dtExport.Columns.Add("FlowRateGasUnit");
                dtExport.Columns.Add("Required Cv Unit");
                dtExport.Columns.Add("PressureDropUnit");
                dtExport.Columns.Add("ValveVelocityUnit");
                dtExport.Columns.Add("PipeVelocityUnit");
                dtExport.Columns.Add("SpecificGravityMolWeightUnit");
                dtExport.Columns.Add("CriticalPressureUnit");
                dtExport.Columns.Add("MolecularWeightUnit");
                dtExport.Columns.Add("OutletTemperatureUnit");
                dtExport.Columns.Add("OutletDensityUnit");
                dtExport.Columns.Add("CriticalTemperatureUnit");
                dtExport.Columns.Add("CriticalDeltaPUnit");
                dtExport.Columns.Add("VelocityinUpstreamPipeUnit");
                dtExport.Columns.Add("VelocityatValveOutletUnit");
                dtExport.Columns.Add("VelocityinDownstreamPipeUnit");
                dtExport.Columns.Add("MachatValveOutletUnit");
                dtExport.Columns.Add("MachinDownstream");
                dtExport.Columns.Add("KineticEnergyUnit");
                dtExport.Columns.Add("MachValveOutletUnit");
                dtExport.Columns.Add("MachDownstreamPipeUnit");
                #endregion

                #region Dynamic rows
                // Every condition and every unit goes into this one row; a cell that is never
                // assigned keeps DBNull.
                DataRow dtrow1 = null;
                dtrow1 = dtExport.NewRow();


                // Walks indices 0 to 4 and fills only entries whose ServiceConditionExist is true;
                // for a skipped index all 38 of its cells stay DBNull.
                for (int i = 0; i < 5; i++)
                {
                    if (ServiceConditions[i].ServiceConditionExist == true)
                    {
                        // Condition number and name are copied as text; the numeric cells that
                        // follow go through one of the CommonBL or class formatters and are
                        // trimmed.
                        dtrow1["ConditionNumber" + i] = ServiceConditions[i].CondNumber.ToString().Trim();
                        dtrow1["ConditionName" + i] = ServiceConditions[i].CondName.ToString().Trim();
                        dtrow1["Inlet Pressure" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].P1.value).Trim();
                        dtrow1["Outlet Pressure" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].P2.value).Trim();
                        dtrow1["ChokeDrop" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].ChokeDrop.value).Trim();
                        dtrow1["Inlet Temperature" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].Temperature.value).Trim();
                        //PD
                        dtrow1["PressureDrop" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].PD.value).Trim();
                        // Valve and pipe velocity use SetCvStrokeFormat here, while the
                        // VelocityatValveOutlet and VelocityinDownstreamPipe cells further down
                        // format the same two values with SetCommonFormat, so one number can
                        // appear in two formats.
                        dtrow1["ValveVelocity" + i] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                        dtrow1["PipeVelocity" + i] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();
                        //Diffuser Inlet Pressure
                        var diffuserInletPressure = CommonBL.SetCommonFormat(ServiceConditions[i].P1_Diffuser.value).Trim();
                        // The diffuser inlet pressure is blanked when its formatted text is
                        // exactly '0.000' or '0,000', so a zero gives an empty cell under either
                        // decimal separator.
                        dtrow1["DiffuserInletPressure" + i] = (diffuserInletPressure == "0.000" || diffuserInletPressure == "0,000") ? "" : diffuserInletPressure;
                        //Rated CV
                        if (SpecSet != null && SpecSet[Shared.CommonShared.Attributes.ESTIMATED_CV] != null)
                            dtrow1["RatedCV" + i] = SpecSet[Shared.CommonShared.Attributes.ESTIMATED_CV].ValueStr.Replace("***", "").Trim();
                        else
                            dtrow1["RatedCV" + i] = "";
                        dtrow1["OutletTemperature" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].T2.value).Trim();
                        dtrow1["OutletDensity" + i] = SetCommonFormat(ServiceConditions[i].OutletDensity.value).Trim();
                        // When FluidDetails.FluidStateID is 8003, the shared FluidDetails.FluidID
                        // is set to 8132 before the fluid lookup. The change stays on FluidDetails
                        // after the method returns and repeats with the same result for each
                        // condition.
                        if (ServiceConditions.FluidDetails.FluidStateID == 8003)
                        {
                            ServiceConditions.FluidDetails.FluidID = 8132;
                        }
                        // Looks up the shared fluid list by FluidID, but only the first match's
                        // FluidTC is used, copied into FluidDetails.CriticalTemp. With no match,
                        // CriticalTemp keeps whatever value it already had.
                        var NeFluidData = CommonShared.FluidDataList.Where(f => f.FluidID == ServiceConditions.FluidDetails.FluidID).Select(f => new { f.FluidStateID, f.FluidPC, f.FluidTC, f.FluidType, f.FluidDensity, f.FluidMW, f.FluidViscosity, f.FluidEqType, f.FluidAntoineA, f.FluidAntoineB, f.FluidAntoineC, f.FluidAntoineD, f.FluidAntoineE }).ToArray();
                        if (NeFluidData.Count() > 0)   //async73
                        { ServiceConditions.FluidDetails.CriticalTemp = NeFluidData[0].FluidTC; }
                        // Converts the critical temperature from unit id 17 into condition 0's
                        // inlet temperature unit for every index. Since CriticalTemp belongs to
                        // the fluid, every condition gets the same converted text.
                        dtrow1["CriticalTemperature" + i] = CommonBL.SetCommonFormat(UnitConversion.ConvertTemperature(ServiceConditions.FluidDetails.CriticalTemp, 17, ServiceConditions[0].Temperature.uomId));//use fluid tc from limit set
                        // Blanks that value when FluidID is 9999, or when the fluid state is 8003
                        // and OtherFirstFluidName or OtherSecondFluidName is non-empty; && binds
                        // tighter than ||, so each 8003 test pairs with its own name check.
                        // Because the 8003 reassignment above has already run, a state-8003 fluid
                        // reaches this test with FluidID 8132.
                        if (ServiceConditions.FluidDetails.FluidID == 9999 || (ServiceConditions.FluidDetails.FluidStateID == 8003 && OtherFirstFluidName != "" || ServiceConditions.FluidDetails.FluidStateID == 8003 && OtherSecondFluidName != ""))  //async73
                        {
                            dtrow1["CriticalTemperature" + i] = "";  //async73
                        }

                        // Critical ΔP shows the choke drop value without a Trim, and its unit
                        // below also follows the choke drop unit id.
                        dtrow1["CriticalDeltaP" + i] = SetCommonFormat(ServiceConditions[i].ChokeDrop.value);

                        if (SpecSet != null && SpecSet[CommonShared.Attributes.RETURN_BENDS_TYPE] != null)
                        {
                            var returnBentID = SpecSet[Shared.CommonShared.Attributes.RETURN_BENDS_TYPE].ValueId;
                        }
                        // The flow-curve table is rebuilt for each existing condition and only its
                        // first row is read: Xt goes to CriticalFlowFactor and FL to
                        // RecoveryFactor. When the call returns null, both cells stay DBNull.
                        // Without an FL column, the condition's own FL is used; without an Xt
                        // column, CriticalFlowFactor is left as it was.
                        var myTable = Flowcurve_Bind10To100PctData();
                        if (myTable != null)
                        {
                            if (myTable.Columns.Contains("Xt"))
                            {
                                dtrow1["CriticalFlowFactor" + i] = myTable.Rows[0]["Xt"].ToString().Trim();
                            }
                            if (myTable.Columns.Contains("FL"))
                            {
                                dtrow1["RecoveryFactor" + i] = myTable.Rows[0]["FL"].ToString().Trim();
                            }
                            else
                            {
                                dtrow1["RecoveryFactor" + i] = ServiceConditions[i].FL;
                            }

                        }

                        // A zero upstream velocity formats as "0.000" or "0,000" and is blanked by
                        // the comparison below. The comparison runs after Trim, so stray spaces are not
                        // an issue.
                        var upstreamVelocity = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityPipeInlet.value).Trim();
                        dtrow1["VelocityinUpstreamPipe" + i] = (upstreamVelocity == "0.000" || upstreamVelocity == "0,000") ? "" : upstreamVelocity;
                        dtrow1["VelocityatValveOutlet" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                        dtrow1["VelocityinDownstreamPipe" + i] = SetCommonFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();
                        dtrow1["MachatValveOutlet" + i] = SetCommonFormatMachValve(ServiceConditions[i].MachValveOutlet.value).Trim();
                        dtrow1["MachinDownstreamPipe" + i] = SetCommonFormatMachValve(ServiceConditions[i].MachPipeOutlet.value).Trim();
                        // Kinetic energy uses the KE/noise formatter, the same one the noise cell
                        // uses further down, rather than SetCommonFormat.
                        dtrow1["KineticEnergy" + i] = CommonBL.SetCommonForKENoise(ServiceConditions[i].KE.value).Trim();

                        // The warning text is shown as the flow condition. It is searched again
                        // later for the localized string with id 7500 when the noise text is
                        // chosen.
                        dtrow1["Flow Condition" + i] = ServiceConditions[i].Warning.Trim();

                        // Picks the layout by fluid state. A non-zero OtherFluidStateID decides on
                        // its own, and FluidDetails.FluidStateID only counts when
                        // OtherFluidStateID is 0. Example: FluidStateID 8002 with
                        // OtherFluidStateID 8001 takes this branch, while FluidStateID 8001 with
                        // OtherFluidStateID 8002 takes the next one.
                        if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001)
                        {

                            // Within the branch, each condition's FluidStateID_Cond chooses the
                            // cells. State 8001 fills FlowRateLiquid, vapour pressure, viscosity
                            // and specific gravity and marks the gas-only cells '...'. A condition
                            // with some other value fills neither set, so those cells stay DBNull.
                            if (ServiceConditions[i].FluidStateID_Cond == 8001)
                            {
                                dtrow1["FlowRateLiquid" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                                dtrow1["FlowRateGas" + i] = "...";
                                dtrow1["Gas M.W. " + i] = "...";
                                dtrow1["VapourPressure" + i] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                                // A zero viscosity shows 'Negligible' here. The Required Cv block
                                // below writes this cell again when FluidDetails.FluidStateID is
                                // 8001, 8002 or 8003, and there a zero becomes '...'.
                                if (ServiceConditions[i].Viscosity.value != 0)
                                {
                                    dtrow1["Viscosity" + i] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                                }
                                else
                                {
                                    dtrow1["Viscosity" + i] = "Negligible";
                                }
                                dtrow1["SpecificGravityMolWeight" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].SpecificGravity).Trim();
                                dtrow1["Comp. Factor (Z) " + i] = "...";
                                dtrow1["SpecificHeatRatio" + i] = "...";


                            }
                            else if (ServiceConditions[i].FluidStateID_Cond == 8002)
                            {
                                // Condition state 8002 fills gas flow rate, Z, K and MW and marks
                                // the liquid-only cells '...'. Viscosity gets an empty string
                                // rather than '...', and SpecificGravityMolWeight is not written
                                // on this path.
                                dtrow1["FlowRateLiquid" + i] = "...";
                                dtrow1["FlowRateGas" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim().Trim();
                                dtrow1["VapourPressure" + i] = "...";
                                dtrow1["Viscosity" + i] = "";
                                dtrow1["Comp. Factor (Z) " + i] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                                dtrow1["SpecificHeatRatio" + i] = SetCommonFormat(ServiceConditions[i].K).Trim();

                                dtrow1["Gas M.W. " + i] = SetCommonFormat(ServiceConditions[i].MW).Trim();
                            }




                            // Density and the fixed FL text are written for every existing
                            // condition in this branch, whatever its FluidStateID_Cond.
                            dtrow1["Density" + i] = SetCommonFormat(ServiceConditions[i].InletDensity.value).Trim();

                            // '0.9' here and '0.75' in the next branch are constant texts, not
                            // read from the flow curve; the last branch leaves FL empty.
                            dtrow1["FL" + i] = "0.9";

                        }
                        else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002)
                        {
                            if (ServiceConditions[i].FluidStateID_Cond == 8001)
                            {
                                dtrow1["FlowRateLiquid" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                                dtrow1["FlowRateGas" + i] = "...";
                                dtrow1["VapourPressure" + i] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                                dtrow1["Density" + i] = SetCommonFormat(Convert.ToDouble(ServiceConditions[i].InletDensity.value)).Trim();
                                if (ServiceConditions[i].Viscosity.value != 0)
                                {
                                    dtrow1["Viscosity" + i] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                                }
                                else
                                {
                                    dtrow1["Viscosity" + i] = "Negligible";
                                }
                                dtrow1["Comp. Factor (Z) " + i] = "...";
                                dtrow1["SpecificHeatRatio" + i] = "...";
                                dtrow1["Gas M.W. " + i] = "...";



                            }
                            else if (ServiceConditions[i].FluidStateID_Cond == 8002)
                            {
                                // For a condition in state 8002, SpecificGravityMolWeight takes
                                // MW_Calculated while 'Gas M.W. ' takes MW, so the two cells can
                                // differ.
                                dtrow1["FlowRateLiquid" + i] = "...";
                                dtrow1["FlowRateGas" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                                dtrow1["VapourPressure" + i] = "...";
                                dtrow1["Density" + i] = SetCommonFormat(Convert.ToDouble(ServiceConditions[i].InletDensity.value)).Trim();
                                dtrow1["Viscosity" + i] = "";
                                dtrow1["SpecificGravityMolWeight" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].MW_Calculated).Trim();
                                dtrow1["Gas M.W. " + i] = SetCommonFormat(ServiceConditions[i].MW).Trim();
                                dtrow1["Comp. Factor (Z) " + i] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                                dtrow1["SpecificHeatRatio" + i] = SetCommonFormat(ServiceConditions[i].K).Trim();
                            }





                            dtrow1["FL" + i] = "0.75";
                        }
                        else
                        {
                            // Any other fluid state writes both flow rates and every fluid
                            // property, with no '...' placeholder except for a zero viscosity.
                            dtrow1["FlowRateLiquid" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                            dtrow1["FlowRateGas" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                            dtrow1["VapourPressure" + i] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                            dtrow1["Density" + i] = SetCommonFormat(Convert.ToDouble(ServiceConditions[i].InletDensity.value)).Trim();
                            dtrow1["SpecificGravityMolWeight" + i] = CommonBL.SetCommonFormat(ServiceConditions[i].MW_Calculated).Trim();

                            // A Cv of -4444 makes the viscosity print formatted even when it is
                            // zero; otherwise a zero viscosity becomes '...'. Example: Cv -4444
                            // with viscosity 0 prints the formatted zero, while Cv 12 with
                            // viscosity 0 prints '...'.
                            if (ServiceConditions[i].Cv == -4444)
                            {
                                dtrow1["Viscosity" + i] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                            }
                            else if (ServiceConditions[i].Viscosity.value != 0)
                            {
                                dtrow1["Viscosity" + i] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                            }
                            else
                            {
                                dtrow1["Viscosity" + i] = "...";
                            }
                            dtrow1["FL" + i] = string.Empty;

                            dtrow1["SpecificHeatRatio" + i] = SetCommonFormat(ServiceConditions[i].K).Trim();
                            dtrow1["Gas M.W. " + i] = SetCommonFormat(ServiceConditions[i].MW).Trim();
                            dtrow1["Comp. Factor (Z) " + i] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                        }

                        // This block tests FluidDetails.FluidStateID alone and ignores
                        // OtherFluidStateID, so it can choose differently from the branch above.
                        // Example: FluidStateID 8003 with OtherFluidStateID 8002 took the 8002
                        // branch there and enters this block here.
                        if (ServiceConditions.FluidDetails.FluidStateID == 8001 || ServiceConditions.FluidDetails.FluidStateID == 8002 || ServiceConditions.FluidDetails.FluidStateID == 8003)
                        {
                            // A Cv of -4444 prints as 'CNC*'; any other value goes through
                            // SetCvStrokeFormat.
                            if (ServiceConditions[i].Cv == -4444)
                                dtrow1["Required Cv" + i] = "CNC*";
                            else
                                dtrow1["Required Cv" + i] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();
                            // Writes the viscosity cell again for these three states, so a
                            // 'Negligible' or empty text left by the branches above becomes '...'
                            // when the value is zero.
                            if (ServiceConditions[i].Viscosity.value != 0)
                            {
                                dtrow1["Viscosity" + i] = SetCommonFormat(ServiceConditions[i].Viscosity.value).Trim();
                            }
                            else
                            {
                                dtrow1["Viscosity" + i] = "...";
                            }
                            // Rounds percent open to the nearest half, with Math.Round sending
                            // midpoints to the even number. Example: 37.3 doubles to 74.6, rounds
                            // to 75 and halves to 37.5, while 37.25 doubles to 74.5, rounds to the
                            // even 74 and gives 37. The double lands in a string column and is
                            // stored as text.
                            dtrow1["% Open" + i] = System.Math.Round(ServiceConditions[i].PercentOpen.value * 2) / 2;
                            // A result of exactly 0, for instance from 0.25 (0.5 rounds to 0),
                            // shows '...' in this block and an empty cell in the else block below.
                            if (dtrow1["% Open" + i].ToString() == "0") { dtrow1["% Open" + i] = "..."; }
                            // For fluid state 8003 the noise cell is '...' and no noise value is
                            // read.
                            if (ServiceConditions.FluidDetails.FluidStateID == 8003)  //async73
                            {
                                dtrow1["Noise" + i] = "...";
                            }
                            else if (ServiceConditions[i].Warning.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, 7500)))
                            {
                                // When the warning contains the localized string with id 7500 in
                                // the current language, noise prints as '<85' without using the
                                // computed noise.
                                dtrow1["Noise" + i] = "<" + 85;
                            }
                            else
                            {

                                dtrow1["Noise" + i] = CommonBL.SetCommonForKENoise(ServiceConditions[i].Noise.value - Convert.ToDouble(AdditionalAttenuation));
                                var Noise = ServiceConditions[i].Noise.value - Convert.ToDouble(AdditionalAttenuation);
                                if (Noise < 70)   //async73
                                {
                                    dtrow1["Noise" + i] = "<" + 70;
                                }
                            }
                        }
                        else
                        {
                            // This path also writes to the "Required Cv" column.
                            if (ServiceConditions[i].Cv == -4444)
                                dtrow1["Required Cv" + i] = "CNC*";
                            else
                                dtrow1["Required Cv" + i] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();
                            // Outside the three states, the rounded percent open is still written,
                            // but a zero shows as empty and noise is a single space rather than
                            // '...'.
                            dtrow1["% Open" + i] = System.Math.Round(ServiceConditions[i].PercentOpen.value * 2) / 2;
                            if (dtrow1["% Open" + i].ToString() == "0") { dtrow1["% Open" + i] = ""; }
                            dtrow1["Noise" + i] = " ";
                        }
                        //PC
                        if (CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0.000" || CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0.0" || CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0,000" || CommonBL.SetCommonFormat(ServiceConditions[i].PC.value) == "0,0")
                        {
                            // A formatted critical pressure counts as zero in any of four forms:
                            // '0.000', '0.0', '0,000' or '0,0'. In that case the cell shows '...'
                            // whatever the unit id.
                            if (ServiceConditions[0].PC.uomId == 0)
                            { dtrow1["CriticalPressure" + i] = "..."; }
                            else
                            {
                                dtrow1["CriticalPressure" + i] = "...";
                            }
                        }
                        else if (ServiceConditions[0].PC.uomId == 0)
                        {
                            // When condition 0's PC unit id is 0, the value is shown and the unit
                            // falls back to the class PressureUnit text.
                            dtrow1["CriticalPressure" + i] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                            // CriticalPressureUnit is one shared cell, so each condition reaching
                            // this point writes it again.
                            dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit).Trim();
                        }
                        else if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001)
                        {
                            dtrow1["CriticalPressure" + i] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                            dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);

                        }
                        else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002)
                        {
                            // In this branch the critical pressure cell shows '...' even when the
                            // value is non-zero.
                            dtrow1["CriticalPressure" + i] = "...";
                            var Result = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                            dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                        }
                        else
                        {
                            dtrow1["CriticalPressure" + i] = SetCommonFormat(ServiceConditions[i].PC.value).Trim();
                            dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();

                        }




                    }
                }



                // From here on the cells hold shared units, written once after the loop and read
                // from condition 0. The text with id 198 in the current language serves as the
                // molecular weight unit.
                dtrow1["MolecularWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198).Trim();

                // A unit id of 0 on condition 0 selects the class default id, here
                // LiquidFlowRateUnit; any other id is looked up directly in the report language.
                // The same pattern repeats for most units below.
                if (ServiceConditions[0].FlowRate.uomId == 0)
                { dtrow1["FlowRateLiquidUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, LiquidFlowRateUnit).Trim(); }
                else
                {
                    dtrow1["FlowRateLiquidUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRate.uomId).Trim();
                }

                if (ServiceConditions[0].FlowRateGas.uomId == 0)
                { dtrow1["FlowRateGasUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, GasFlowRateUnit).Trim(); }
                else
                {
                    dtrow1["FlowRateGasUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRateGas.uomId).Trim();
                }

                if (ServiceConditions[0].P1.uomId == 0)
                { dtrow1["Inlet Pressure Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit).Trim(); }
                else { dtrow1["Inlet Pressure Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P1.uomId).Trim(); }
                if (ServiceConditions[0].P2.uomId == 0)
                { dtrow1["Outlet Pressure Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit).Trim(); }
                else
                {
                    dtrow1["Outlet Pressure Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P2.uomId).Trim();
                }


                // Choke drop, pressure drop and critical ΔP units come from
                // UnitConversion.GetAbsolutePressure on the unit id, not from a string lookup.
                if (ServiceConditions[0].ChokeDrop.uomId == 0)
                { dtrow1["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure(PressureUnit).Trim(); }
                else
                {
                    dtrow1["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId).Trim();
                }

                if (ServiceConditions[0].Temperature.uomId == 0)
                { dtrow1["Inlet Temperature Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, TemperatureUnit).Trim(); }
                else
                {
                    dtrow1["Inlet Temperature Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId).Trim();
                }
                if (ServiceConditions[0].T2.uomId == 0)
                { dtrow1["OutletTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, TemperatureUnit).Trim(); }
                else
                {
                    dtrow1["OutletTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].T2.uomId).Trim();
                }
                // The decision here depends on the inlet temperature unit id, as does the value
                // shown otherwise. This matches the value
                // conversion done earlier, which uses that same inlet temperature unit.
                if (ServiceConditions[0].Temperature.uomId == 0)
                { dtrow1["CriticalTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, TemperatureUnit).Trim(); }
                else
                {
                    dtrow1["CriticalTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId).Trim();
                }
                //PD //async12
                if (ServiceConditions[0].PD.uomId == 0)
                { dtrow1["PressureDropUnit"] = UnitConversion.GetAbsolutePressure(PressureUnit).Trim(); }
                else
                {
                    dtrow1["PressureDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].PD.uomId).Trim();
                }

                if (ServiceConditions[0].ChokeDrop.uomId == 0)  //async64
                { dtrow1["CriticalDeltaPUnit"] = UnitConversion.GetAbsolutePressure(PressureUnit).Trim(); }
                else
                {
                    dtrow1["CriticalDeltaPUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId).Trim();
                }
                // All five velocity unit cells (valve, pipe, upstream pipe, valve outlet and
                // downstream pipe) follow condition 0's valve-outlet velocity unit id.
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                { dtrow1["ValveVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, VelocityUnit).Trim(); }
                else
                {
                    dtrow1["ValveVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId).Trim();
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                { dtrow1["PipeVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, VelocityUnit).Trim(); }
                else
                {
                    dtrow1["PipeVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId).Trim();
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                { dtrow1["VelocityinUpstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, VelocityUnit).Trim(); }
                else
                {
                    dtrow1["VelocityinUpstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId).Trim();
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                { dtrow1["VelocityatValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, VelocityUnit).Trim(); }
                else
                {
                    dtrow1["VelocityatValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId);
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                { dtrow1["VelocityinDownstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, VelocityUnit).Trim(); }
                else
                {
                    dtrow1["VelocityinDownstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId).Trim();
                }
                // The kinetic energy unit comes from GetAbsolutePressure with the fixed id 10 and
                // does not depend on any condition.
                dtrow1["KineticEnergyUnit"] = UnitConversion.GetAbsolutePressure(10).Trim();

                // Mach unit cells are written only when condition 0 has a non-zero unit id;
                // otherwise they stay DBNull, with no default fallback.
                if (ServiceConditions[0].MachValveOutlet.uomId != 0)
                { dtrow1["MachValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].MachValveOutlet.uomId).Trim(); }
                if (ServiceConditions[0].MachPipeOutlet.uomId != 0)
                {
                    dtrow1["MachDownstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].MachPipeOutlet.uomId).Trim();
                }
                // The unit section repeats the loop's fluid-state choice, with a non-zero
                // OtherFluidStateID taking precedence.
                if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001)
                {
                    if (ServiceConditions[0].PV.uomId == 0)
                    { dtrow1["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit).Trim(); }
                    else
                    {
                        dtrow1["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId).Trim();
                    }
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    { dtrow1["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, ViscosityUnit).Trim(); }
                    else
                    {
                        dtrow1["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId).Trim();
                    }
                    // With unit id 0, the density unit text is looked up in CurrentLanguage, while
                    // a set unit id uses ReportLanguage; the outlet density unit follows the same
                    // rule.
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    { dtrow1["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit).Trim(); }
                    else
                    {
                        dtrow1["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId).Trim();
                    }
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    { dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit).Trim(); }
                    else
                    {
                        dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId).Trim();
                    }
                    // The open unit is 'deg' only when Components is non-empty, holds an entry for
                    // valveModelID, and condition 0's PercentOpen unit id is 4040. Every other
                    // case shows '%'.
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            { dtrow1["% Open Unit"] = "deg"; }
                            else
                            {
                                dtrow1["% Open Unit"] = "%";
                            }
                        }
                        else
                        {
                            dtrow1["% Open Unit"] = "%";
                        }
                    }
                    else
                    {
                        dtrow1["% Open Unit"] = "%";
                    }
                    // In the liquid branch, the noise unit is a localized string looked up by
                    // id 50, while the other branches use the literal "dBA".
                    dtrow1["NoiseUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
                    dtrow1["Required Cv Unit"] = string.Empty;

                    // The specific gravity / molecular weight unit uses the same text id 198 as
                    // MolecularWeightUnit.
                    dtrow1["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198);
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    { dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit).Trim(); }
                    else
                    {
                        dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId).Trim();
                    }
                    // Every branch ends by writing CriticalPressureUnit from condition 0's PC unit
                    // id. This value, not the ones written inside the loop, is what the returned
                    // row holds.
                    dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();

                }
                else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002)
                {
                    // These three unit cells are first set to empty and then filled by the lookups
                    // that follow.
                    dtrow1["DensityUnit"] = string.Empty;
                    dtrow1["VapourPressureUnit"] = string.Empty;
                    dtrow1["ViscosityUnit"] = string.Empty;
                    if (ServiceConditions[0].PV.uomId == 0)
                    { dtrow1["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit); }
                    else
                    {
                        dtrow1["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId).Trim();
                    }
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    { dtrow1["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, ViscosityUnit).Trim(); }
                    else
                    {
                        dtrow1["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    { dtrow1["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit).Trim(); }
                    else
                    {
                        dtrow1["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            { dtrow1["% Open Unit"] = "deg"; }
                            else
                            {
                                dtrow1["% Open Unit"] = "%";
                            }
                        }
                        else
                        {
                            dtrow1["% Open Unit"] = "%";
                        }
                    }
                    else
                    {
                        dtrow1["% Open Unit"] = "%";
                    }
                    dtrow1["NoiseUnit"] = "dBA";
                    dtrow1["Required Cv Unit"] = string.Empty;
                    dtrow1["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198);
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    { dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit); }
                    else
                    {
                        dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);



                }
                else
                {
                    // Any other fluid state fills the same unit cells as the branch above, without
                    // first clearing density, vapour pressure and viscosity.
                    if (ServiceConditions[0].PV.uomId == 0)
                    { dtrow1["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit); }
                    else
                    {
                        dtrow1["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId).Trim();
                    }
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    { dtrow1["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit); }
                    else
                    {
                        dtrow1["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId).Trim();
                    }
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            { dtrow1["% Open Unit"] = "deg"; }
                            else
                            {
                                dtrow1["% Open Unit"] = "%";
                            }
                        }
                        else
                        {
                            dtrow1["% Open Unit"] = "%";
                        }
                    }
                    else
                    {
                        dtrow1["% Open Unit"] = "%";
                    }
                    dtrow1["Required Cv Unit"] = "";
                    dtrow1["NoiseUnit"] = "dBA";
                    dtrow1["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198);
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    { dtrow1["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, ViscosityUnit).Trim(); }
                    else
                    {
                        dtrow1["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId).Trim();
                    }
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    { dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, DensityUnit).Trim(); }
                    else
                    {
                        dtrow1["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId).Trim();
                    }
                    dtrow1["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                }

                // The single row is added only after the unit columns are filled. An exception
                // before this point skips the add and is passed on to the caller.
                dtExport.Rows.Add(dtrow1);

                #endregion


                // The returned table holds exactly one row that combines all existing conditions
                // and their shared units.
                return dtExport;
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged with its original stack trace; the finally
                // block still disposes the table before the exception leaves the method.
                throw;
            }
            finally
            {
                // Dispose runs on both the normal and the exception path; on the normal path the
                // same table object is still returned to the caller.
                dtExport.Dispose();
            }
        }
    }
}
