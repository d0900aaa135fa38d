/*
 * Computes derived liquid properties for one service-condition column of the rgvServiceConditions
 * grid and writes them into LineItemBL.ServiceConditions and back into the grid. Data columns
 * start at grid column 2, so every method indexes ServiceConditions with colIndex - 2. Each row's
 * unit is read from grid column 1, and values are converted into the units held by condition 0.
 * SetSTANDARDFluidDetailsForLIQUID fills density, critical pressure, viscosity, MW and vapour
 * pressure from the selected fluid; for a fluid with a positive SimilarToFluidID it then calls
 * SetT2FromNIST and SetOutletDensityFromNIST, in that order. A property is skipped when its
 * override flag is set, and a grid cell counts as filled only when it is non-null, non-empty and
 * not "...".
 */
using DL.CPQ;

using BL.CPQ;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;


using Shared;

using System.Data.SqlClient;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {

        #region " Commented "
        /// <remarks>Additionally added Revision Dated : 2014-May-13</remarks>
        private void SetSTANDARDFluidDetailsForLIQUID(int colIndex, bool checkSerCondValid)
        {
            // specificGravity is the inlet density divided by 1000 and is passed to the viscosity
            // conversion.
            double specificGravity;
            // LUnitID and tmpPV are used only in the vapour-pressure branch for fluids whose
            // FluidID is not 9999.
            long LUnitID;
            double tmpPV;

            //CLEAR Gas Proerties of all Service Conditions
            ClearGasProperties(colIndex);

            //SECTION: Set default values
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...") &&
                rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("...")
                )
            {
                // -- DENSITY
                if (!LineItemBL.ServiceConditions[colIndex - 2].isDensityOverriden)
                {
                    // The fluid's stored Density is treated as unit 190, converted into condition
                    // 0's inlet-density unit, and tagged with the unit ID read from row 8, column
                    // 1. Because this step runs before the viscosity step, the density set here
                    // feeds the specific gravity computed there.
                    LineItemBL.ServiceConditions[colIndex - 2].InletDensity = new CommonShared.tUnitValue(UOMConversion.UnitConversion.convertDensity(LineItemBL.ServiceConditions.FluidDetails.Density, 190, LineItemBL.ServiceConditions[0].InletDensity.uomId), Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                    // InletDensity_Calculated keeps its own copy of the computed value, and the
                    // next step shows the value in row 8 using the common format.
                    LineItemBL.ServiceConditions[colIndex - 2].InletDensity_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                    rgvServiceConditions.Rows[8].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value);
                }

                if (this.ddlSinglePhaseFluid.SelectedValue != null)
                {
                    // FluidID is replaced with the dropdown's selected value whenever one exists.
                    // The viscosity and vapour-pressure steps below compare FluidID with 9999, so
                    // they see the value set here.
                    LineItemBL.ServiceConditions.FluidDetails.FluidID = Convert.ToInt32(this.ddlSinglePhaseFluid.SelectedValue);
                    IEnumerable<Shared.FluidData> myEnumerable = Shared.CommonShared.FluidDataList; 
                    // Keeps only the FluidDataList entries whose FluidID matches the selection;
                    // the projection that follows copies the listed FluidData fields into an
                    // anonymous type.
                    IEnumerable<Shared.FluidData> myEnumerable2 =
                        from f in myEnumerable
                        where f.FluidID == LineItemBL.ServiceConditions.FluidDetails.FluidID 
                        select f;
                    var result =
                        from x3 in myEnumerable2
                        select new
                        {
                            FluidStateID = x3.FluidStateID,
                            FluidPC = x3.FluidPC,
                            FluidTC = x3.FluidTC,
                            FluidType = x3.FluidType,
                            FluidMW = x3.FluidMW,
                            FluidK = x3.FluidK,
                            FluidDensity = x3.FluidDensity,
                            FluidZ = x3.FluidZ,
                            FluidViscosity = x3.FluidViscosity,
                            FluidEqType = x3.FluidEqType,
                            FluidAntoineA = x3.FluidAntoineA,
                            FluidAntoineB = x3.FluidAntoineB,
                            FluidAntoineC = x3.FluidAntoineC,
                            FluidAntoineD = x3.FluidAntoineD,
                            FluidAntoineE = x3.FluidAntoineE,
                            FluidRefTemp = x3.FluidRefTemp

                        };
                    result.ToArray();
                }

                // -- PC
                if (!LineItemBL.ServiceConditions[colIndex - 2].isPcOverriden)
                {
                    // Critical pressure follows the density pattern. The stored CriticalPressure
                    // is treated as unit 5 and converted into condition 0's PC unit. It is then
                    // labelled with row 13's unit, copied into PC_Calculated and shown in row 13.
                    LineItemBL.ServiceConditions[colIndex - 2].PC = new CommonShared.tUnitValue(UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions.FluidDetails.CriticalPressure, 5, LineItemBL.ServiceConditions[0].PC.uomId), Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                    LineItemBL.ServiceConditions[colIndex - 2].PC_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].PC.value, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                    rgvServiceConditions.Rows[13].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].PC.value);
                }


                // -- VISCOSITY
                if (!LineItemBL.ServiceConditions[colIndex - 2].isViscosityOverriden)
                {
                    // Reads InletDensity after the density step, so either a just-computed or an
                    // overridden density is used. Example: a density that converts to 850 in unit
                    // 191 gives a specificGravity of 0.85.
                    specificGravity = UOMConversion.UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, LineItemBL.ServiceConditions[0].InletDensity.uomId, 191) / 1000;
                    // FluidID 9999 or FluidType 50277 take the stored viscosity as unit 33, and
                    // every other fluid takes it as unit 193. Both convert into condition 0's
                    // viscosity unit using specificGravity.
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999 || LineItemBL.ServiceConditions.FluidDetails.FluidType == 50277) // Others - Defined by user
                    {
                        LineItemBL.ServiceConditions[colIndex - 2].Viscosity = new CommonShared.tUnitValue(UOMConversion.UnitConversion.convertViscosity(LineItemBL.ServiceConditions.FluidDetails.Viscosity, 33, LineItemBL.ServiceConditions[0].Viscosity.uomId, specificGravity), Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                    }
                    else
                    {
                        LineItemBL.ServiceConditions[colIndex - 2].Viscosity = new CommonShared.tUnitValue(UOMConversion.UnitConversion.convertViscosity(LineItemBL.ServiceConditions.FluidDetails.Viscosity, 193, LineItemBL.ServiceConditions[0].Viscosity.uomId, specificGravity), Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));

                    }
                    // The copy goes into Viscosity_Calculated, and the value is shown in row 10.
                    LineItemBL.ServiceConditions[colIndex - 2].Viscosity_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                    rgvServiceConditions.Rows[10].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value);

                }
                 


                // -- MW

                if (LineItemBL.ServiceConditions[colIndex - 2].isMWOverriden == false)
                {
                    // MW is copied without any unit conversion, and no grid cell is updated for it
                    // here.
                    LineItemBL.ServiceConditions[colIndex - 2].MW = LineItemBL.ServiceConditions.FluidDetails.MW;
                    LineItemBL.ServiceConditions[colIndex - 2].MW_Calculated = LineItemBL.ServiceConditions.FluidDetails.MW;

                }

                // -- PV
                if (LineItemBL.ServiceConditions[colIndex - 2].isPvOverriden == false)
                {
                    // Vapour pressure takes one of two paths: FluidID 9999, or every other fluid.
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999)
                    {
                        // Both temporaries start at 0, so a zero source leaves the stored PV at 0
                        // and skips the conversion call.
                        double tmpPV1 = 0;
                        double tmpPV2 = 0;

                        if (LineItemBL.SimilarToFluidID > 0 ) // the fluid is similar to a known fluid name in NIST HEOS.
                        {
                            // For a fluid marked as similar to a known one, the trimmed name
                            // looked up by SimilarToFluidID is passed to
                            // CalculateNIST_VaporPressure. It is passed with this condition's
                            // temperature, given in condition 0's temperature unit.
                            tmpPV1 = LineItemBL.ServiceConditions.CalculateNIST_VaporPressure(Shared.CommonShared.GetString((Int32)LineItemBL.SimilarToFluidID).Trim(), LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId);
                        }
                        else //Return the user entered value for vapor pressure
                        {

                            // Without a similar fluid, the typed LineItemBL.OtherPV is converted
                            // from OtherPVUnit into unit 12.
                            tmpPV1 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.OtherPV, LineItemBL.OtherPVUnit, 12);
                        }
                        if (tmpPV1 != 0)
                        {
                            // Either source is treated as unit 12 here and converted with
                            // ConvertPressureBar into row 7's unit. Example: if tmpPV1 is 0,
                            // tmpPV2 stays 0 and the condition's PV is stored as 0.
                            tmpPV2 = UOMConversion.UnitConversion.ConvertPressureBar(tmpPV1, 12, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                        }

                        // PV and PV_Calculated get the same value and row 7 shows it. Unlike the
                        // other branch, no conversion from unit 5 follows.
                        LineItemBL.ServiceConditions[colIndex - 2].PV_Calculated = new CommonShared.tUnitValue(tmpPV2, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                        LineItemBL.ServiceConditions[colIndex - 2].PV = new CommonShared.tUnitValue(tmpPV2, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                        rgvServiceConditions.Rows[7].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].PV.value);
                    }
                    else //FLUID IS OTHER THEN OTHERS, MEANING EXISTING FLUID NAME IN DATABASE
                    {
                        LUnitID = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value));
                        // CalculateSTANDARD_VaporPressure gets this condition's temperature in
                        // condition 0's temperature unit. Its result is stored first, may be
                        // replaced below, and is converted once more at the end of the branch.
                        tmpPV = LineItemBL.ServiceConditions.CalculateSTANDARD_VaporPressure(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId);
                        LineItemBL.ServiceConditions[colIndex - 2].PV_Calculated = new CommonShared.tUnitValue(tmpPV, LUnitID);
                        LineItemBL.ServiceConditions[colIndex - 2].PV = new CommonShared.tUnitValue(tmpPV, LUnitID);

                        // The zero-PV check runs only when two-phase is not checked. With
                        // two-phase checked, a zero PV is kept and the fail flags are left
                        // unchanged.
                        if (chkTwoPhase.Checked== false)
                        {
                            if (LineItemBL.ServiceConditions[colIndex - 2].PV.value == 0)
                            {
                                // if fluid others & user has passed vapour pressure then allow to continue
                                if (LineItemBL.ServiceConditions.FluidDetails.FluidType == 50277) // Defined by user
                                {
                                    // An OtherPV at or below -777777.7777777 is refilled from
                                    // LineItemBL.OtherPV, converted from OtherPVUnit into unit 5.
                                    // Any higher value is used as stored.
                                    if (LineItemBL.ServiceConditions.FluidDetails.OtherPV <= -777777.7777777)
                                    {
                                        LineItemBL.ServiceConditions.FluidDetails.OtherPV = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.OtherPV, LineItemBL.OtherPVUnit, 5);
                                    }
                                    // The typed PV stays in unit 5, as the equation's value
                                    // does; the conversion below puts it into the row's unit.
                                    double tmpPV2 = LineItemBL.ServiceConditions.FluidDetails.OtherPV;
                                    LineItemBL.ServiceConditions[colIndex - 2].PV_Calculated = new CommonShared.tUnitValue(tmpPV2, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                                    LineItemBL.ServiceConditions[colIndex - 2].PV = new CommonShared.tUnitValue(tmpPV2, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                                }
                                else
                                {
                                    // For a fluid that is not FluidType 50277 and has a zero PV,
                                    // message 15000 is shown and this condition's fail flags are
                                    // set. PV stays 0 and is still converted and shown below.
                                    Telerik.WinControls.RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15000), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                                    //ServiceConditions is not valid
                                    LineItemBL.ServiceConditions[colIndex - 2].ServiceCond_Fail = true;
                                    CheckVpWaring[colIndex - 2] = true;
                                }

                            }
                            else
                            {
                                // With a nonzero PV, the fail flags are cleared only when
                                // checkSerCondValid is false. When it is true, the flags keep
                                // whatever value they already had.
                                if (!checkSerCondValid)
                                {
                                    LineItemBL.ServiceConditions[colIndex - 2].ServiceCond_Fail = false;
                                    CheckVpWaring[colIndex - 2] = false;
                                }
                            }
                        }
                        
 
                        // PV is in unit 5 here, from the fluid's equation or the typed PV above,
                        // and is converted once into condition 0's PV unit before it is stored and
                        // shown.
                        double tmpPV1 = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - 2].PV.value, 5, LineItemBL.ServiceConditions[0].PV.uomId);
                        // This runs on every path of the branch, so PV and PV_Calculated are
                        // overwritten with the converted value. Row 7 then shows that converted
                        // value.
                        LineItemBL.ServiceConditions[colIndex - 2].PV_Calculated = new CommonShared.tUnitValue(tmpPV1, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                        LineItemBL.ServiceConditions[colIndex - 2].PV = new CommonShared.tUnitValue(tmpPV1, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                        rgvServiceConditions.Rows[7].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].PV.value);

                    }

                }


            }


            // -- SET T2 for COMPATIBLE FLUIDS
            if (LineItemBL.SimilarToFluidID > 0 && rgvServiceConditions.Rows[3].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("..."))
            {
                // This block lies outside the filled test for rows 2 and 6. It runs whenever
                // SimilarToFluidID is positive and row 3 is filled, setting T2 first and then
                // trying outlet density only when row 6 is also filled.
                SetT2FromNIST(colIndex);
                // -- Set Outlet Density
                if (rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
                {
                    SetOutletDensityFromNIST(colIndex);
                }
            }

        }

        /// <summary>
        /// Step# 10 of SetInletProperties  picks / displays inlet density 1) From NIST / 2) IN-Calc
        /// </summary>
        private void SetInletDensityFromNIST(int colIndex)
        {
            // calculationType 4117 returns before any work, so SetInletDensity_MwZOverridden is
            // not reached either.
            if (LineItemBL.ServiceConditions.calculationType == 4117)
            {
                //'disabled for diffuser inlet density
                return;
            }

            //If Service Condition is overriden do not process.
            if (LineItemBL.ServiceConditions[colIndex - 2].isDensityOverriden ||
                LineItemBL.ServiceConditions[colIndex - 2].isInletDensityCalcManual )
                return;

            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...") &&
                    rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
            {

                // CalculateNIST_Density gets the fluid name and this condition's temperature and
                // P1, each in condition 0's unit. The next step treats the result as unit 191 and
                // overwrites InletDensity with it converted into condition 0's density unit.
                LineItemBL.ServiceConditions[colIndex - 2].InletDensity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions.CalculateNIST_Density(LineItemBL.ServiceConditions.FluidDetails.FluidName, LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId), Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                LineItemBL.ServiceConditions[colIndex - 2].InletDensity = new CommonShared.tUnitValue(UOMConversion.UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, 191, LineItemBL.ServiceConditions[0].InletDensity.uomId), Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                LineItemBL.ServiceConditions[colIndex - 2].InletDensity_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                // InletDensity_CalcManual is reset to 0, in row 8's unit, whenever the NIST value
                // is taken. Row 8 then shows the new density.
                LineItemBL.ServiceConditions[colIndex - 2].InletDensity_CalcManual = new CommonShared.tUnitValue(0, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                rgvServiceConditions.Rows[8].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value);
            }
            // This call runs whether or not rows 2 and 6 were filled, but not after either early
            // return above.
            SetInletDensity_MwZOverridden(colIndex);
        }


#endregion

        /// <summary>
        /// Step# 9.3 of SetOutletProperties
        /// </summary>
        private void SetOutletDensityFromNIST(int colIndex)
        {
            // SetSTANDARDFluidDetailsForLIQUID calls this right after SetT2FromNIST, and only when
            // row 6 is filled. calculationType 4118 returns at once.
            if (LineItemBL.ServiceConditions.calculationType == 4118)  //'Disabled for throat outlet density     
                return;


            // tempPV1 is this condition's PV converted from PV's own unit into P1's unit.
            double tempPV1 = UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[colIndex - 2].PV.value,
                                        LineItemBL.ServiceConditions[colIndex - 2].PV.uomId, LineItemBL.ServiceConditions[colIndex - 2].P1.uomId);

            // tempPV2 is P2 converted with P1's unit as the source and PV's unit as the target.
            // When tempPV1 is the larger, the method returns.
            double tempPV2 = UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[colIndex - 2].P2.value,
                                                                                LineItemBL.ServiceConditions[colIndex - 2].P1.uomId, LineItemBL.ServiceConditions[colIndex - 2].PV.uomId);
            if (tempPV1 > tempPV2) {
                return;  
            }
            // The override and manual flags are checked only after the pressure comparison.
            if (LineItemBL.ServiceConditions[colIndex - 2].isOutletDensityOverriden ||
                LineItemBL.ServiceConditions[colIndex - 2].isOutletDensityCalcManual ) return;

        }



        /// <summary>
        /// Step# 7 of SetOutletProperties 
        /// - Sets outlet temperature 
        /// </summary>
        private void SetT2FromNIST(int colIndex)
        {
             // An overridden T2 returns before any grid row or pressure is read.
             if (LineItemBL.ServiceConditions[colIndex - 2].isT2Overriden) return ;

            // Both row 3 and row 6 must be filled. The caller checks only row 3, so with row 6
            // empty nothing is set here.
            if (rgvServiceConditions.Rows[3].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("...") &&
                         rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
            {
                // valz receives the outlet temperature from CalculateOutletTemp, which the
                // conversion below treats as unit 16.
                double valz = 0;
                if (LineItemBL.IsOrificePlateAccepted > 0) // is disk accepted , then find T2 & Outlet density based on the input pressure & temperature and differential pressure value (P2 = P1 - DP)
                {
                    // An accepted orifice plate passes P1_Diffuser as the second pressure, with
                    // condition 0's P1 unit and the selected fluid's name. This branch is tested
                    // first, so it wins even when a similar fluid is set.
                    valz = LineItemBL.ServiceConditions.CalculateOutletTemp(LineItemBL.ServiceConditions.FluidDetails.FluidName, LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[colIndex - 2].P1_Diffuser.value, LineItemBL.ServiceConditions[0].P1.uomId, LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, LineItemBL.ServiceConditions[colIndex - 2].FluidStateID_Cond);
                }
                else if (LineItemBL.FluidDataFirstFluid == 9999 && LineItemBL.SimilarToFluidID > 0)
                {
                    // When FluidDataFirstFluid is 9999 and a similar fluid is set, that fluid's
                    // trimmed name is used. It is passed with P2 in condition 0's P2 unit.
                    valz = LineItemBL.ServiceConditions.CalculateOutletTemp(Shared.CommonShared.GetString((Int32)LineItemBL.SimilarToFluidID).Trim(), LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[colIndex - 2].P2.value, LineItemBL.ServiceConditions[0].P2.uomId, LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, LineItemBL.ServiceConditions[colIndex - 2].FluidStateID_Cond);
                }
                else // is disk not accepted, then find T2 & Outlet density based on the input pressure & temperature and pressure2 value (P2)
                {
                    // Every remaining case uses the selected fluid's name, with P2 and condition
                    // 0's P2 unit.
                    valz = LineItemBL.ServiceConditions.CalculateOutletTemp(LineItemBL.ServiceConditions.FluidDetails.FluidName, LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[colIndex - 2].P2.value, LineItemBL.ServiceConditions[0].P2.uomId, LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, LineItemBL.ServiceConditions[colIndex - 2].FluidStateID_Cond);
                }

                //valz converted because of required result in Celcius
                double valz2 = UOMConversion.UnitConversion.ConvertTemperature(valz, 16, LineItemBL.ServiceConditions[0].Temperature.uomId);
                // A NaN or infinite result falls back to this condition's inlet Temperature.
                // Example: if CalculateOutletTemp yields NaN, T2 takes this condition's
                // Temperature value.
                if (double.IsNaN(valz2) || double.IsInfinity(valz2))
                {
                    valz2 = LineItemBL.ServiceConditions[colIndex - 2].Temperature.value;
                }
                // For FluidID 9999 with FluidStateID_Cond 8001, T2 is forced to condition 0's
                // Temperature rather than this condition's own. This check runs after the NaN
                // fallback and so overrides it.
                if ((LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999) && (LineItemBL.ServiceConditions[colIndex - 2].FluidStateID_Cond == 8001 ))
                {
                    valz2 = LineItemBL.ServiceConditions[0].Temperature.value;
                }

                // T2 and T2_Calculated are labelled with row 6's unit. Unlike density, PC,
                // viscosity and PV, this method does not write T2 into a grid cell.
                LineItemBL.ServiceConditions[colIndex - 2].T2 = new CommonShared.tUnitValue(valz2, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)));
                LineItemBL.ServiceConditions[colIndex - 2].T2_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].T2.value, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)));
            }
            
        }
    }


}
