/*
 * Flattens the line item's service conditions into a one-row DataTable for a calculation report.
 * For each condition index i it adds a block of columns whose names end in i, then one shared set
 * of unit-label columns, so all conditions sit side by side in the single row. Per-condition
 * values are formatted through the CommonBL helpers, and "..." goes in columns that do not apply
 * to the condition's phase. That phase is chosen from the line-level FluidStateID,
 * OtherFluidStateID and each condition's own FluidStateID_Cond. Unit labels come only from the
 * first condition's uomIds, fall back to the line item's default units when a uomId is 0, and are
 * localized through CommonShared.GetString.
 */
#region NameSpaces
using BL.Common;
using DL;
using Shared;
using System;
using System.Data;
using System.Linq;
using System.Text;
using UOMConversion;
#endregion NameSpaces

namespace BL.CPQ
{
    /// <summary>
    ///   <para>
    ///   Line Item BL class exposing all the functionality wuth respect to manage Line Item (Sizing)
    /// </summary>
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        #region Export
        /// <summary>
        /// CalLineItemCondition
        /// </summary>
        /// <returns>dtConditions</returns>
        /// <remarks>
        /// 1. This function will return the database table containing populated new rows in every column of all the table if the conditions are present.
        /// 2. This function will return the database table containing blank columns of all the table if the conditions are absent. 
        /// </remarks>
        public DataTable CalLineItemCondition()
        {
            // Created outside the try so that both the return inside the try and the return after
            // the catch hand back this same table. If a step throws before the row is added, the
            // caller gets whatever columns were created and no rows.
            DataTable dtConditions = new DataTable();
            try
            {
                #region SetFluidStateID
                // Called before any column or row work because the phase checks below read
                // FluidStateID, OtherFluidStateID and FluidStateID_Cond. Whatever phase state this
                // call prepares must already be in place when those branches run.
                SetFluidStateID();
                #endregion SetFluidStateID

                #region Generate Headers
                // Every condition gets the same 26 columns, told apart only by the index suffix,
                // so each name here must match the key used when the row is filled, character for
                // character. With 3 conditions this loop adds 78 columns and the unit block below
                // adds 30 more, 108 in total.
                for (int i = 0; i < ServiceConditions.Count; i++)
                {
                    dtConditions.Columns.Add("ConditionNumber" + i.ToString());
                    dtConditions.Columns.Add("ConditionName" + i.ToString());
                    dtConditions.Columns.Add("Temperature" + i.ToString());
                    dtConditions.Columns.Add("Liquid Flow" + i.ToString());
                    dtConditions.Columns.Add("InletPressure" + i.ToString());
                    dtConditions.Columns.Add("Outlet Pressure" + i.ToString());
                    dtConditions.Columns.Add("VapourPressure" + i.ToString());
                    dtConditions.Columns.Add("SizingCoefficient(Cv)" + i.ToString());
                    dtConditions.Columns.Add("CriticalPressFactor(Ff)" + i.ToString());
                    dtConditions.Columns.Add("ValveSPL" + i.ToString());
                    dtConditions.Columns.Add("%open" + i.ToString());
                    dtConditions.Columns.Add("Gas Flow" + i.ToString());
                    dtConditions.Columns.Add("PressureDrop" + i.ToString());
                    dtConditions.Columns.Add("Cp/Cv" + i.ToString());
                    dtConditions.Columns.Add("Critical DeltaP" + i.ToString());
                    dtConditions.Columns.Add("VelocityValveOutlet" + i.ToString());
                    dtConditions.Columns.Add("VelocityPipeOutlet" + i.ToString());
                    dtConditions.Columns.Add("MachValveOutlet" + i.ToString());
                    dtConditions.Columns.Add("MachPipeOutlet" + i.ToString());
                    dtConditions.Columns.Add("CavitationIndex(Kc)" + i.ToString());
                    dtConditions.Columns.Add("ReqCV" + i.ToString());
                    dtConditions.Columns.Add("Warning" + i.ToString());
                    // The name has a space before the index ("Comp. Factor (Z) 0"). Every write to
                    // this column repeats that space, and any consumer reading it by name must do
                    // the same.
                    dtConditions.Columns.Add("Comp. Factor (Z) " + i.ToString());
                    dtConditions.Columns.Add("PressDropFactor(Xt)" + i.ToString());
                    dtConditions.Columns.Add("PressDropFactor(Xtp)" + i.ToString());
                    dtConditions.Columns.Add("ExpansionFactor,Y" + i.ToString());
                }
                // Unit columns are added once and carry no suffix, because one label per quantity
                // is shared by every condition in the row.
                dtConditions.Columns.Add("Liquid Flow Unit");
                dtConditions.Columns.Add("InletPressureUnit");
                dtConditions.Columns.Add("Outlet Pressure Unit");
                dtConditions.Columns.Add("ChokeDropUnit");
                dtConditions.Columns.Add("TemperatureUnit");
                dtConditions.Columns.Add("VapourPressureUnit");
                dtConditions.Columns.Add("ViscosityUnit");
                dtConditions.Columns.Add("% Open Unit");
                dtConditions.Columns.Add("ValveSPLUnit");
                dtConditions.Columns.Add("DensityUnit");
                dtConditions.Columns.Add("Gas Flow Unit");
                dtConditions.Columns.Add("Required Cv Unit");
                dtConditions.Columns.Add("PressureDropUnit");
                dtConditions.Columns.Add("ValveVelocityUnit");
                dtConditions.Columns.Add("PipeVelocityUnit");
                dtConditions.Columns.Add("SpecificGravityMolWeightUnit");
                dtConditions.Columns.Add("CriticalPressureUnit");
                dtConditions.Columns.Add("MolecularWeightUnit");
                dtConditions.Columns.Add("OutletTemperatureUnit");
                dtConditions.Columns.Add("OutletDensityUnit");
                dtConditions.Columns.Add("CriticalTemperatureUnit");
                dtConditions.Columns.Add("Critical DeltaPUnit");
                dtConditions.Columns.Add("VelocityinUpstreamPipeUnit");
                dtConditions.Columns.Add("VelocityValveOutletUnit");
                dtConditions.Columns.Add("VelocityPipeOutletUnit");
                dtConditions.Columns.Add("MachatValveOutletUnit");
                dtConditions.Columns.Add("MachinDownstream");
                dtConditions.Columns.Add("KineticEnergyUnit");
                dtConditions.Columns.Add("MachValveOutletUnit");
                dtConditions.Columns.Add("MachPipeOutletUnit");
                #endregion Generate Headers

                // One row collects every condition. It is attached to the table only at the end,
                // after the unit labels have been written.
                DataRow drCondition = dtConditions.NewRow();
                
                #region Populate Data 
                // Conditions whose ServiceConditionExist is false are skipped entirely, so all of
                // their columns keep DBNull rather than a value or "...".
                for (int i = 0; i < ServiceConditions.Count; i++)
                {
                    if (ServiceConditions[i].ServiceConditionExist)
                    {
                        // Columns added by name alone are string columns, so every value written
                        // below, including doubles, is stored as text. Values are trimmed so the
                        // report shows them without padding.
                        drCondition["ConditionName" + i.ToString()] = ServiceConditions[i].CondName.ToString().Trim();
                        // Pressures, temperature and pressure drop are written in whatever units
                        // the condition carries, with no conversion. Their unit labels are set
                        // further down from the first condition's uomIds.
                        drCondition["InletPressure" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].P1.value).Trim();
                        drCondition["Outlet Pressure" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].P2.value).Trim();
                        drCondition["Temperature" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].Temperature.value).Trim(); 
                        drCondition["PressureDrop" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].PD.value).Trim();
                        // Unlike its neighbours, this value goes through the class's own
                        // SetCommonFormat and is not trimmed.
                        drCondition["Critical DeltaP" + i.ToString()] = SetCommonFormat(ServiceConditions[i].ChokeDrop.value);
                        // Vapour pressure and critical pressure are both converted to the same
                        // unit id 8 before they are divided, so their ratio does not depend on the
                        // units each was entered in.
                        var vCommonPV = UnitConversion.ConvertPressure(ServiceConditions[i].PV.value, ServiceConditions[i].PV.uomId, 8L);
                        var vCommonPC = UnitConversion.ConvertPressure(ServiceConditions[i].PC.value, ServiceConditions[i].PC.uomId, 8L);
                        // The factor is 0.68 times the square root of PV/PC. For PV/PC = 0.25 the
                        // root is 0.5, so 0.34 is stored. The double is stored in its default
                        // string form without the common formatting. A PC of 0 gives an infinite
                        // result, or NaN when PV is also 0.
                        drCondition["CriticalPressFactor(Ff)" + i.ToString()] = 0.6799999999999999 * (Math.Sqrt((vCommonPV / vCommonPC)));
                        // The trimmed warning text is also searched later, when the ValveSPL value
                        // is chosen.
                        drCondition["Warning" + i.ToString()] = ServiceConditions[i].Warning.Trim();
                        // XT, XTP and ExpFactor_Y are written for every existing condition,
                        // whatever its phase.
                        drCondition["PressDropFactor(Xt)" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].XT);
                        drCondition["PressDropFactor(Xtp)" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].XTP);
                        drCondition["ExpansionFactor,Y" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].ExpFactor_Y);
                        #region  Liquid
                        // Selects the liquid layout when the line-level fluid is liquid and no
                        // other phase is set, or when OtherFluidStateID is itself liquid. Inside
                        // it, each condition's FluidStateID_Cond still picks liquid or gas
                        // columns. A condition in any other state leaves its phase-specific
                        // columns at DBNull.
                        if ((ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.Liquid && OtherFluidStateID == (int)ResourceFluid.FluidPhase.None) || OtherFluidStateID == (int)ResourceFluid.FluidPhase.Liquid)
                        {
                            // For a liquid condition, liquid flow, vapour pressure, cavitation
                            // index and both velocities are filled. Gas-only quantities (gas flow,
                            // Mach numbers, Cp/Cv, Z) show "...".
                            if (ServiceConditions[i].FluidStateID_Cond == (int)ResourceFluid.FluidPhase.Liquid)
                            {

                                drCondition["Liquid Flow" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                                // "..." is the placeholder for a quantity that has no meaning for
                                // this condition's phase.
                                drCondition["Gas Flow" + i.ToString()] = "...";
                                drCondition["MachValveOutlet" + i.ToString()] = "...";
                                drCondition["MachPipeOutlet" + i.ToString()] = "...";
                                drCondition["VapourPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                                drCondition["CavitationIndex(Kc)" + i.ToString()] = SetCommonFormat(ServiceConditions[i].ProcessSigma).Trim();
                                drCondition["Cp/Cv" + i.ToString()] = "...";
                                drCondition["Comp. Factor (Z) " + i.ToString()] = "...";
                                drCondition["VelocityValveOutlet" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                                drCondition["VelocityPipeOutlet" + i.ToString()] = SetCommonFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();
                            }
                            else if (ServiceConditions[i].FluidStateID_Cond == (int)ResourceFluid.FluidPhase.Gas)
                            {
                                // For a gas condition under the liquid layout, the columns swap:
                                // gas flow, Mach numbers, Cp/Cv and Z are filled, and the
                                // liquid-only quantities show "...".
                                drCondition["Liquid Flow" + i.ToString()] = "...";
                                drCondition["Gas Flow" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim().Trim();
                                drCondition["VapourPressure" + i.ToString()] = "...";
                                // Mach numbers use their own formatter, SetCommonFormatMachValve,
                                // rather than SetCommonFormat.
                                drCondition["MachValveOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachValveOutlet.value).Trim();
                                drCondition["MachPipeOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachPipeOutlet.value).Trim();
                                drCondition["Cp/Cv" + i.ToString()] = SetCommonFormat(ServiceConditions[i].K).Trim();
                                drCondition["CavitationIndex(Kc)" + i.ToString()] = "...";
                                drCondition["Comp. Factor (Z) " + i.ToString()] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                                drCondition["VelocityValveOutlet" + i.ToString()] = "...";
                                drCondition["VelocityPipeOutlet" + i.ToString()] = "...";
                            }
                        }
                        #endregion Liquid
                        #region Vapor
                        else if ((ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.Gas && OtherFluidStateID == (int)ResourceFluid.FluidPhase.None) || OtherFluidStateID == (int)ResourceFluid.FluidPhase.Gas)
                        {
                            // The gas layout fills the same columns as the liquid layout for each
                            // condition phase. The two outer branches differ only in which
                            // line-level state selects them.
                            if (ServiceConditions[i].FluidStateID_Cond == (int)ResourceFluid.FluidPhase.Liquid)
                            {
                                drCondition["Liquid Flow" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                                drCondition["Gas Flow" + i.ToString()] = "...";
                                drCondition["VapourPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                                drCondition["Cp/Cv" + i.ToString()] = "...";
                                drCondition["MachValveOutlet" + i.ToString()] = "...";
                                drCondition["MachPipeOutlet" + i.ToString()] = "...";
                                drCondition["Comp. Factor (Z) " + i.ToString()] = "...";
                                drCondition["CavitationIndex(Kc)" + i.ToString()] = SetCommonFormat(ServiceConditions[i].ProcessSigma).Trim();
                                drCondition["VelocityValveOutlet" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                                drCondition["VelocityPipeOutlet" + i.ToString()] = SetCommonFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();
                            }
                            else if (ServiceConditions[i].FluidStateID_Cond == (int)ResourceFluid.FluidPhase.Gas)
                            {
                                // Gas condition under the gas layout: same placements as the gas
                                // case in the liquid layout.
                                drCondition["Liquid Flow" + i.ToString()] = "...";
                                drCondition["Gas Flow" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                                drCondition["VapourPressure" + i.ToString()] = "...";
                                drCondition["Cp/Cv" + i.ToString()] = SetCommonFormat(ServiceConditions[i].K).Trim();
                                drCondition["MachValveOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachValveOutlet.value).Trim();
                                drCondition["MachPipeOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachPipeOutlet.value).Trim();
                                drCondition["CavitationIndex(Kc)" + i.ToString()] = "...";
                                drCondition["Comp. Factor (Z) " + i.ToString()] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                                drCondition["VelocityValveOutlet" + i.ToString()] = "...";
                                drCondition["VelocityPipeOutlet" + i.ToString()] = "...";
                            }
                        }
                        #endregion Vapor
                        #region Multi
                        else
                        {
                            // Any line-level state that matches neither layout above fills every
                            // flow, gas and liquid column with its value and writes no "..."
                            // placeholders. Each condition must therefore carry meaningful
                            // FlowRate, FlowRateGas, PV, K, Z, Mach and velocity values.
                            drCondition["Liquid Flow" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRate.value).Trim();
                            drCondition["Gas Flow" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].FlowRateGas.value).Trim();
                            drCondition["VapourPressure" + i.ToString()] = SetCommonFormat(ServiceConditions[i].PV.value).Trim();
                            drCondition["Cp/Cv" + i.ToString()] = SetCommonFormat(ServiceConditions[i].K).Trim();
                            drCondition["Comp. Factor (Z) " + i.ToString()] = SetCommonFormat(ServiceConditions[i].Z).Trim();
                            drCondition["MachValveOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachValveOutlet.value).Trim();
                            drCondition["MachPipeOutlet" + i.ToString()] = SetCommonFormatMachValve(ServiceConditions[i].MachPipeOutlet.value).Trim();
                            drCondition["VelocityValveOutlet" + i.ToString()] = CommonBL.SetCommonFormat(ServiceConditions[i].VelocityValveOutlet.value).Trim();
                            drCondition["VelocityPipeOutlet" + i.ToString()] = SetCommonFormat(ServiceConditions[i].VelocityPipeOutlet.value).Trim();
                            drCondition["CavitationIndex(Kc)" + i.ToString()] = SetCommonFormat(ServiceConditions[i].ProcessSigma).Trim();
                        }
                        #endregion Multi
                        #region Sizing Coeffiecent & Warning
                        // Liquid, gas and saturated vapour lines get a ValveSPL decided by the
                        // rules below. Every other line-level state gets a blank SPL, and its
                        // %open is blanked when it rounds to 0.
                        if (ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.Liquid || ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.Gas || ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.SaturatedVapour)
                        {
                            #region Sizing Coefficient (Cv)
                            // A Cv of exactly -4444 is a marker value. It is shown as "CNC*"
                            // instead of being formatted as a number.
                            if (ServiceConditions[i].Cv == -4444)
                            {
                                drCondition["SizingCoefficient(Cv)" + i.ToString()] = "CNC*";
                            }
                            else
                            {
                                // SetCvStrokeFormat is used for Cv rather than SetCommonFormat.
                                drCondition["SizingCoefficient(Cv)" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();
                            }
                            #endregion Sizing Coefficient (Cv)

                            #region Required Cv
                            // Required Cv is written from the same Cv value as the sizing
                            // coefficient column, with the same marker handling, so the two
                            // columns always agree.
                            if (ServiceConditions[i].Cv == -4444)
                            {
                                drCondition["ReqCV" + i.ToString()] = "CNC*";
                            }
                            else
                            {
                                drCondition["ReqCV" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();
                            }
                            #endregion Required Cv

                            #region % Open
                            // Rounds the opening to the nearest 0.5. For 37.3, doubling gives
                            // 74.6, which rounds to 75, so 37.5 is stored. Math.Round defaults to
                            // round-half-to-even, so 37.25 doubles to 74.5, rounds to 74, and 37.0
                            // is stored.
                            drCondition["%open" + i.ToString()] = Math.Round(ServiceConditions[i].PercentOpen.value * 2) * 0.5;
                            #endregion % Open

                            #region Valve Noise
                            // Saturated vapour lines always show "..." for noise, whatever the
                            // condition's warning or noise value.
                            if (ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.SaturatedVapour)
                            {
                                drCondition["ValveSPL" + i.ToString()] = "...";
                            }
                            else if (ServiceConditions[i].Warning.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, (int)ResourceCommonShared.UIDataCode.CommonWarning.MaximumVelocityExceeded)))
                            {
                                // When the warning contains the localized
                                // maximum-velocity-exceeded message, the string concatenation
                                // yields "<85" instead of a computed level.
                                drCondition["ValveSPL" + i.ToString()] = "<" + 85;
                            }
                            else
                            {
                                drCondition["ValveSPL" + i.ToString()] = CommonBL.SetCommonForKENoise(ServiceConditions[i].Noise.value - Convert.ToDouble(this.AdditionalAttenuation));
                                var Noise = ServiceConditions[i].Noise.value - Convert.ToDouble(this.AdditionalAttenuation);
                                // The same difference is computed again and, when below 70,
                                // overwrites the formatted value with "<70". For noise 82 and
                                // attenuation 15 the result is 67, so "<70" is shown. At exactly
                                // 70 the formatted value stays.
                                if (Noise < 70)
                                {
                                    drCondition["ValveSPL" + i.ToString()] = "<" + 70;
                                }
                            }
                            #endregion Valve Noise
                        }
                        else
                        {
                            #region Sizing Coefficient (Cv)
                            // Same Cv marker rule as in the branch above.
                            if (ServiceConditions[i].Cv == -4444)
                            {
                                drCondition["SizingCoefficient(Cv)" + i.ToString()] = "CNC*";
                            }
                            else
                            {
                                drCondition["SizingCoefficient(Cv)" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();
                            }
                            #endregion Sizing Coefficient (Cv)

                            #region Required Cv
                            // Required Cv again mirrors the sizing coefficient here.
                            if (ServiceConditions[i].Cv == -4444)
                            {
                                drCondition["ReqCV" + i.ToString()] = "CNC*";
                            }
                            else
                            {
                                drCondition["ReqCV" + i.ToString()] = CommonBL.SetCvStrokeFormat(ServiceConditions[i].Cv).Trim();
                            }
                            #endregion Required Cv
                            // Same half-step rounding as above.
                            drCondition["%open" + i.ToString()] = Math.Round(ServiceConditions[i].PercentOpen.value * 2) * 0.5;
                            // The rounded double is stored as text, and 0 reads back as "0", so a
                            // closed valve leaves the cell empty. A result such as 0.5 does not
                            // match and is kept.
                            if (drCondition["%open" + i.ToString()].ToString() == "0")
                            {
                                drCondition["%open" + i.ToString()] = "";
                            }
                            // A single space, not "...", is written for SPL in these states.
                            drCondition["ValveSPL" + i.ToString()] = " ";
                        }
                        #endregion Sizing Coeffiecent & Warning
                    }
                }
                #endregion Populate Data 

                #region Units
                // Unit labels start here. The branches below read ServiceConditions[0] only, so
                // the first condition's units label the columns of all conditions in the row. With
                // no conditions at all, the indexing here fails into the catch.
                drCondition["MolecularWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)ResourceCommonShared.UIDataCode.Fluid.MolecularWeightTitle).Trim();
                // A uomId of 0 means the condition carries no unit of its own. The label then
                // comes from the line item's default unit property, here LiquidFlowRateUnit.
                if (ServiceConditions[0].FlowRate.uomId == 0)
                {
                    drCondition["Liquid Flow Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.LiquidFlowRateUnit).Trim();
                }
                else
                {
                    drCondition["Liquid Flow Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRate.uomId).Trim();
                }
                if (ServiceConditions[0].FlowRateGas.uomId == 0)
                {
                    drCondition["Gas Flow Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.GasFlowRateUnit).Trim();
                }
                else
                {
                    drCondition["Gas Flow Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].FlowRateGas.uomId).Trim();
                }
                if (ServiceConditions[0].P1.uomId == 0)
                {
                    drCondition["InletPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit).Trim();
                }
                else
                {
                    drCondition["InletPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P1.uomId).Trim();
                }
                if (ServiceConditions[0].P2.uomId == 0)
                {
                    drCondition["Outlet Pressure Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit).Trim();
                }
                else
                {
                    drCondition["Outlet Pressure Unit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].P2.uomId).Trim();
                }
                // Pressure-difference labels go through UnitConversion.GetAbsolutePressure with
                // the unit id, not through the resource lookup used for inlet and outlet pressure.
                if (ServiceConditions[0].ChokeDrop.uomId == 0)
                {
                    drCondition["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure(this.PressureUnit).Trim();
                }
                else
                {
                    drCondition["ChokeDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId).Trim();
                }
                if (ServiceConditions[0].Temperature.uomId == 0)
                {
                    drCondition["TemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.TemperatureUnit).Trim();
                }
                else
                {
                    drCondition["TemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId).Trim();
                }
                // The outlet temperature label follows T2's own uomId and falls back to
                // TemperatureUnit.
                if (ServiceConditions[0].T2.uomId == 0)
                {
                    drCondition["OutletTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.TemperatureUnit).Trim();
                }
                else
                {
                    drCondition["OutletTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].T2.uomId).Trim();
                }
                // The critical temperature label is taken from the inlet Temperature uomId, with
                // the same fallback.
                if (ServiceConditions[0].Temperature.uomId == 0)
                {
                    drCondition["CriticalTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.TemperatureUnit).Trim();
                }
                else
                {
                    drCondition["CriticalTemperatureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Temperature.uomId).Trim();
                }
                // Pressure drop uses the same GetAbsolutePressure lookup as the choke drop label.
                if (ServiceConditions[0].PD.uomId == 0)
                {
                    drCondition["PressureDropUnit"] = UnitConversion.GetAbsolutePressure(this.PressureUnit).Trim();
                }
                else
                {
                    drCondition["PressureDropUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].PD.uomId).Trim();
                }
                if (ServiceConditions[0].ChokeDrop.uomId == 0)
                {
                    drCondition["Critical DeltaPUnit"] = UnitConversion.GetAbsolutePressure(this.PressureUnit).Trim();
                }
                else
                {
                    drCondition["Critical DeltaPUnit"] = UnitConversion.GetAbsolutePressure((int)ServiceConditions[0].ChokeDrop.uomId).Trim();
                }
                // Each velocity label in this group tests VelocityValveOutlet's uomId to choose
                // between the default VelocityUnit and a per-condition unit. The two labels that
                // follow take the per-condition id from VelocityPipeInlet.
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    drCondition["ValveVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit).Trim();
                }
                else
                {
                    drCondition["ValveVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId).Trim();
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    drCondition["PipeVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit).Trim();
                }
                else
                {
                    drCondition["PipeVelocityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityPipeInlet.uomId).Trim();
                }
                // From here the per-condition id is taken from VelocityValveOutlet itself.
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    drCondition["VelocityinUpstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit).Trim();
                }
                else
                {
                    drCondition["VelocityinUpstreamPipeUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId).Trim();
                }
                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    drCondition["VelocityValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit).Trim();
                }
                else
                {
                    // The only label in the velocity group that is not trimmed.
                    drCondition["VelocityValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId);
                }

                if (ServiceConditions[0].VelocityValveOutlet.uomId == 0)
                {
                    drCondition["VelocityPipeOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.VelocityUnit).Trim();
                }
                else
                {
                    drCondition["VelocityPipeOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].VelocityValveOutlet.uomId).Trim();
                }
                // The kinetic energy label uses the fixed unit id 10 and does not depend on any
                // condition.
                drCondition["KineticEnergyUnit"] = UnitConversion.GetAbsolutePressure(10L).Trim();

                // Mach labels are set only when the first condition has a nonzero uomId. Otherwise
                // these columns stay DBNull, since there is no default fallback.
                if (ServiceConditions[0].MachValveOutlet.uomId != 0)
                {
                    drCondition["MachValveOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].MachValveOutlet.uomId).Trim();
                }

                if (ServiceConditions[0].MachPipeOutlet.uomId != 0)
                {
                    drCondition["MachPipeOutletUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].MachPipeOutlet.uomId).Trim();
                }

                // Same phase test as the row loop: && binds tighter than ||, so it matches the
                // parenthesized form used there. The liquid, gas and remaining layouts set mostly
                // the same unit columns. They differ in trimming, in the ValveSPL label and in
                // which language some labels use.
                if (ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.Liquid && OtherFluidStateID == (int)ResourceFluid.FluidPhase.None || OtherFluidStateID == (int)ResourceFluid.FluidPhase.Liquid)
                {
                    if (ServiceConditions[0].PV.uomId == 0)
                    {
                        drCondition["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit).Trim();
                    }
                    else
                    {
                        drCondition["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId).Trim();
                    }
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    {
                        drCondition["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ViscosityUnit).Trim();
                    }
                    else
                    {
                        drCondition["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId).Trim();
                    }
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    {
                        // With no unit of its own, the default DensityUnit is looked up in
                        // CurrentLanguage. A per-condition unit is looked up in ReportLanguage.
                        drCondition["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)this.DensityUnit).Trim();
                    }
                    else
                    {
                        drCondition["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId).Trim();
                    }
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)this.DensityUnit).Trim();
                    }
                    else
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId).Trim();
                    }
                    // The % Open label is "deg" only when Components is non-empty, its entry at
                    // valveModelID is non-null and the first condition's PercentOpen uomId is
                    // 4040. Every other path writes "%".
                    if (Components.Count > 0)
                    {
                        // The component lookup only gates the check; its value is not used
                        // otherwise.
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            {
                                drCondition["% Open Unit"] = "deg";
                            }
                            else
                            {
                                drCondition["% Open Unit"] = "%";
                            }
                        }
                        else
                        {
                            drCondition["% Open Unit"] = "%";
                        }
                    }
                    else
                    {
                        drCondition["% Open Unit"] = "%";
                    }
                    // For liquids, the noise unit label comes from resource 50; the other phase
                    // branches hard-code "dBA".
                    drCondition["ValveSPLUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
                    drCondition["Required Cv Unit"] = String.Empty;
                    drCondition["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)ResourceCommonShared.UIDataCode.Fluid.MolecularWeightTitle);
                    // Writes OutletDensityUnit again by the same rule as the block above, so the
                    // value does not change.
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)this.DensityUnit).Trim();
                    }
                    else
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId).Trim();
                    }

                    // Critical pressure has no default fallback. The first condition's PC uomId is
                    // looked up directly, even when it is 0.
                    drCondition["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                }

                else if (ServiceConditions.FluidDetails.FluidStateID == (int)ResourceFluid.FluidPhase.Gas && OtherFluidStateID == (int)ResourceFluid.FluidPhase.None || OtherFluidStateID == (int)ResourceFluid.FluidPhase.Gas)
                {
                    // These three are cleared first and then overwritten below on every path, so
                    // their final values come from the lookups that follow.
                    drCondition["DensityUnit"] = String.Empty;
                    drCondition["VapourPressureUnit"] = String.Empty;
                    drCondition["ViscosityUnit"] = String.Empty;
                    // When the default PressureUnit is used, the label is not trimmed, unlike the
                    // per-condition case.
                    if (ServiceConditions[0].PV.uomId == 0)
                    {
                        drCondition["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit);
                    }
                    else
                    {
                        drCondition["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId).Trim();
                    }

                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    {
                        drCondition["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ViscosityUnit).Trim();
                    }
                    else
                    {
                        drCondition["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId);
                    }

                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    {
                        drCondition["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)this.DensityUnit).Trim();
                    }
                    else
                    {
                        drCondition["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId);
                    }

                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            {
                                drCondition["% Open Unit"] = "deg";
                            }
                            else
                            {
                                drCondition["% Open Unit"] = "%";
                            }
                        }
                        else
                        {
                            drCondition["% Open Unit"] = "%";
                        }
                    }
                    else
                    {
                        drCondition["% Open Unit"] = "%";
                    }
                    // The gas layout uses the literal "dBA" for the noise label.
                    drCondition["ValveSPLUnit"] = "dBA";

                    drCondition["Required Cv Unit"] = String.Empty;
                    drCondition["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)ResourceCommonShared.UIDataCode.Fluid.MolecularWeightTitle);
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)this.DensityUnit);
                    }
                    else
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId);
                    }
                    // Same direct PC lookup as the liquid layout, without trimming.
                    drCondition["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId);
                }
                else
                {
                    #region Density
                    // Remaining line-level states: vapour pressure and density labels follow the
                    // same uomId-or-default rule as the other layouts.
                    if (ServiceConditions[0].PV.uomId == 0)
                    {
                        drCondition["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.PressureUnit);
                    }
                    else
                    {
                        drCondition["VapourPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PV.uomId).Trim();
                    }
                    if (ServiceConditions[0].InletDensity.uomId == 0)
                    {
                        drCondition["DensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, this.DensityUnit);
                    }
                    else
                    {
                        drCondition["DensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].InletDensity.uomId).Trim();
                    }
                    #endregion Density

                    #region % Open Unit
                    // Same three-step test for the % Open label as in the other layouts.
                    if (Components.Count > 0)
                    {
                        if (Components[ServiceConditions.valveModelID] != null)
                        {
                            if (ServiceConditions[0].PercentOpen.uomId == 4040)
                            {
                                drCondition["% Open Unit"] = "deg";
                            }
                            else
                            {
                                drCondition["% Open Unit"] = "%";
                            }
                        }
                        else
                        {
                            drCondition["% Open Unit"] = "%";
                        }
                    }
                    else
                    {
                        drCondition["% Open Unit"] = "%";
                    }
                    #endregion % Open Unit


                    // Required Cv has no unit label in any layout.
                    drCondition["Required Cv Unit"] = "";

                    drCondition["ValveSPLUnit"] = "dBA";
                    drCondition["SpecificGravityMolWeightUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)ResourceCommonShared.UIDataCode.Fluid.MolecularWeightTitle);

                    #region Viscosity
                    // Viscosity falls back to the line item's ViscosityUnit when the first
                    // condition has none.
                    if (ServiceConditions[0].Viscosity.uomId == 0)
                    {
                        drCondition["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, this.ViscosityUnit).Trim();
                    }
                    else
                    {
                        drCondition["ViscosityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].Viscosity.uomId).Trim();
                    }
                    #endregion

                    // Outlet density follows the same CurrentLanguage default and ReportLanguage
                    // override as inlet density.
                    if (ServiceConditions[0].OutletDensity.uomId == 0)
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, (int)this.DensityUnit).Trim();
                    }
                    else
                    {
                        drCondition["OutletDensityUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].OutletDensity.uomId).Trim();
                    }
                    // Critical pressure again reads the PC uomId with no fallback.
                    drCondition["CriticalPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)ServiceConditions[0].PC.uomId).Trim();
                }
                #endregion  Units
                #region Add rows
                // The row is added only after every condition value and unit label has been
                // written. If anything above throws, the table is returned without it.
                dtConditions.Rows.Add(drCondition);
                return dtConditions;
                #endregion Add rows
            }

            catch (Exception)
            {
            }
            finally
            {
                // Runs on every exit, both after the return inside the try and after the catch.
                dtConditions.Dispose();
            }
            // Reached only after the empty catch has swallowed an exception. The table then has
            // whatever columns were added and no row.
            return dtConditions;
        }
        #endregion Export      
    }
}
