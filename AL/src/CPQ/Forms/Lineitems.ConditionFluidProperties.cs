/*
 * Fills the physical-property rows of the service-conditions grid for one data column. Properties
 * come from the NIST routines on LineItemBL.ServiceConditions and are written both to that
 * column's ServiceConditions entry and to the grid cell. Grid column index colIndex maps to
 * ServiceConditions[colIndex - 2], and column 1 holds the unit header text for each row.
 * Conversions use the units stored on ServiceConditions[0]. The two-phase liquid routine loads the
 * chosen liquid's data into the shared FluidDetails and then hands off to the single-liquid
 * routine, which ends by calling SetViscosityFromNIST, so these methods read and overwrite the
 * same FluidDetails and per-column state.
 */
using AL.Common;
using BL.CPQ;
using DL;
using Shared;
using static Shared.CommonShared;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;
using UOMConversion;

using System;
using System.Linq;
using System.Windows.Forms;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Recomputes the column's viscosity from NIST when the user has not overridden it, then
        /// shows it in row 10.
        /// </summary>
        private void SetViscosityFromNIST(int colIndex)
        {
            // SURGE calculations keep whatever viscosity is already stored, and the grid cell is
            // left untouched.
            if (LineItemBL.ServiceConditions.calculationType == Convert.ToInt32((int)Shared.CommonShared.CalculationType.SURGE))
            {
                return;
            }

            // A user-overridden viscosity is never replaced; returning here also skips the refresh
            // of row 10.
            if (LineItemBL.ServiceConditions[colIndex - 2].isViscosityOverriden)
            {
                return;
            }

            // Both row 2 (P1) and row 6 must hold a real entry; empty text and the "..."
            // placeholder count as missing.
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...")
                && rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
            {
                // With an inlet density of 0, the NIST step is skipped, but the stored viscosity
                // is still written to row 10 below.
                if (LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value != 0)
                {
                    // The inlet density is read in column 0's density unit and brought to kg/m3,
                    // then divided by 1000; for example, 998 kg/m3 becomes 0.998 for the viscosity
                    // conversion.
                    var tDensity = UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, LineItemBL.ServiceConditions[0].InletDensity.uomId, (int)Shared.CommonShared.UOM.KG_M3);
                    double MassDensity = tDensity / 1000;

                    string fluidName = LineItemBL.ServiceConditions.FluidDetails.FluidName;
                    // Fluid ID 9999 has no library name of its own, so it is looked up as water.
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999)
                    {
                        fluidName = "WATER";
                    }

                    // Temperature and pressure values come from this column, but their units come
                    // from ServiceConditions[0].
                    var Viscosity = LineItemBL.ServiceConditions.CalculateNIST_Viscosity
                    (fluidName,
                        LineItemBL.ServiceConditions[colIndex - 2].Temperature.value,
                        LineItemBL.ServiceConditions[0].Temperature.uomId,
                        LineItemBL.ServiceConditions[colIndex - 2].P1.value,
                        LineItemBL.ServiceConditions[0].P1.uomId);

                    // This briefly holds the raw NIST result so the conversion on the next lines
                    // can read it.
                    LineItemBL.ServiceConditions[colIndex - 2].Viscosity = new Shared.CommonShared.tUnitValue(Viscosity, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                    Shared.CommonShared.tUnitValue viscosity = new Shared.CommonShared.tUnitValue();
                    viscosity.uomId = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value));
                    // The NIST result is taken as Pascal-seconds and converted to column 0's
                    // viscosity unit, with the scaled density passed to the conversion.
                    viscosity.value = UnitConversion.convertViscosity(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value, (int)Shared.CommonShared.UOM.PASCAL_SECOND, LineItemBL.ServiceConditions[0].Viscosity.uomId, MassDensity);
                    LineItemBL.ServiceConditions[colIndex - 2].Viscosity = viscosity;
                    // When we calculate viscosity for the power user we dont consider overridden Z ,so When we retriving the saved data for changed viscosity unit viscosity  value is calculated

                    LineItemBL.ServiceConditions[colIndex - 2].Viscosity_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                }

                // Both branches write the same formatted viscosity into row 10.
                if (LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value < 0.001 && LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value != 0) {
                    rgvServiceConditions.Rows[10].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value);
                }
                else {
                    rgvServiceConditions.Rows[10].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value);
                }
            }
        }

        /// <summary>
        /// Fills liquid properties for one column: T2 and outlet density when T1 is present, then
        /// inlet density, vapor pressure, critical pressure and viscosity when P1 is present.
        /// Overridden values are left as they are.
        /// </summary>
        private void rgvServiceConditions_SingleLiquidFluidProperties(int colIndex, Boolean checkSerCondValid)
        { 
            // Liquid and gas properties are mutually exclusive only outside two-phase mode, so the
            // gas rows are cleared just then.
            if (!LineItemBL.FluidDataTwoPhase && !chkTwoPhase.Checked)
            {
                ClearGasProperties(colIndex);
            }

            // Row 3 (T1) is enough for T2, but outlet density also needs row 6.
            if (rgvServiceConditions.Rows[3].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("..."))//T1
            {
                SetT2FromNIST(colIndex);

               if (rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("...")) {
                    SetOutletDensityFromNIST(colIndex);
                }
            }

            // This block runs only with both P1 (row 2) and row 6 filled, the same test
            // SetViscosityFromNIST applies.
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...")
                    && rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))//P1
            {
                // Inlet density is set before SetViscosityFromNIST runs at the end of this block,
                // because that method reads InletDensity and skips its NIST step when it is 0.
                SetInletDensityFromNIST(colIndex);

                if (!LineItemBL.ServiceConditions[colIndex - 2].isPvOverriden)
                {
                    // Vapor pressure depends only on temperature, so pressure is not passed.
                    var pvCalcArg = LineItemBL.ServiceConditions.CalculateNIST_VaporPressure
                    (LineItemBL.ServiceConditions.FluidDetails.FluidName,
                        LineItemBL.ServiceConditions[colIndex - 2].Temperature.value,
                        LineItemBL.ServiceConditions[0].Temperature.uomId);

                    // The NIST vapor pressure is treated as megapascals and converted to the unit
                    // named in row 7's header cell.
                    var pvkgconvert = UnitConversion.ConvertPressureBar(pvCalcArg,
                        (int)Shared.CommonShared.UOM.MEGAPASCAL,
                        CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));

                    // PV_Calculated and PV are set to the same value, so the calculated copy
                    // survives a later user override of PV.
                    LineItemBL.ServiceConditions[colIndex - 2].PV_Calculated = new Shared.CommonShared.tUnitValue(pvkgconvert, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                    LineItemBL.ServiceConditions[colIndex - 2].PV = new Shared.CommonShared.tUnitValue(pvkgconvert, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));

                    // A zero vapor pressure is treated as a failure only for single-phase liquid.
                    // In two-phase mode, the fail flags are not touched here.
                    if (!chkTwoPhase.Checked)
                    {
                        if (LineItemBL.ServiceConditions[colIndex - 2].PV.value == 0)
                        {
                            // Shows the localized message 15000 and marks this column's service
                            // condition as failed. It sets the vapor-pressure warning flag and
                            // IsCalculateClicked, then clears the grid outputs.
                            RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15000), CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            LineItemBL.ServiceConditions[colIndex - 2].ServiceCond_Fail = true;
                            CheckVpWaring[colIndex - 2] = true;
                            LineItemBL.IsCalculateClicked = true;
                            rgvServiceConditions_ClearOutPuts();
                        }
                        else if(!checkSerCondValid)
                        {
                            // This runs only when the caller is not validating service conditions.
                            // A nonzero PV then clears any earlier failure for this column.
                            LineItemBL.ServiceConditions[colIndex - 2].ServiceCond_Fail = false;
                            CheckVpWaring[colIndex - 2] = false;
                        }
                    }

                    // Row 7 is refreshed even when the zero-PV failure path has just run.
                    rgvServiceConditions.Rows[7].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat( LineItemBL.ServiceConditions[colIndex - 2].PV.value);
                }

                if (!LineItemBL.ServiceConditions[colIndex - 2].isPcOverriden)
                {
                    // The fluid's critical pressure is held in psia (as the fluid library and
                    // the custom fluid dialog keep it) and converted to column 0's PC unit, while the unit ID attached comes from the
                    // row 13 header cell.
                    LineItemBL.ServiceConditions[colIndex - 2].PC = new Shared.CommonShared.tUnitValue(UnitConversion.ConvertPressure(LineItemBL.ServiceConditions.FluidDetails.CriticalPressure,
                         (int)Shared.CommonShared.UOM.Pressure_PSIA,
                         LineItemBL.ServiceConditions[0].PC.uomId), CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                    // PC_Calculated mirrors PC so the computed critical pressure stays available
                    // after a user override.
                    LineItemBL.ServiceConditions[colIndex - 2].PC_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].PC.value, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                    rgvServiceConditions.Rows[13].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].PC.value);
                }
                // Viscosity comes last because it relies on the inlet density set above and on the
                // current FluidDetails.
                SetViscosityFromNIST(colIndex);
            }
        }

        /// <summary>
        /// Fills gas properties for one column: T2 and outlet density when T1 is present, then
        /// inlet density, molecular weight, compressibility Z and specific heat ratio K when P1 is
        /// present.
        /// </summary>
        private void rgvServiceConditions_SingleGasFluidProperties(int colIndex, Boolean checkSerCondValid)
        {
            // Outside two-phase mode, a gas column must not keep liquid values, so the liquid rows
            // are cleared first.
            if (!LineItemBL.FluidDataTwoPhase && !chkTwoPhase.Checked)
            {
                ClearLiquidProperties(colIndex);
            }

            // GAS_STEAM_POWER_NORMAL never computes T2 or outlet density here, even with T1
            // filled.
            if (LineItemBL.ServiceConditions.calculationType != Convert.ToInt32((int)Shared.CommonShared.CalculationType.GAS_STEAM_POWER_NORMAL) && rgvServiceConditions.Rows[3].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("..."))//T1
            {
                SetT2FromNIST(colIndex);

                if (rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("...")) {
                    SetOutletDensityFromNIST(colIndex);
                }
            }

            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...")
                    && rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("...")) {//P1
                // Inlet density is set before MW and Z, and each of those then calls a method that
                // reconciles them with the density.
                SetInletDensityFromNIST(colIndex);
                
                // MW is taken from the fluid only when the user has neither overridden it nor
                // entered it manually.
                if (!LineItemBL.ServiceConditions[colIndex - 2].isMWOverriden && !LineItemBL.ServiceConditions[colIndex - 2].isMWCalcManual) 
                {
                  // MW_Calculated keeps the fluid value, and MW_CalcManual is reset to 0 because
                  // the value is no longer manual.
                  LineItemBL.ServiceConditions[colIndex - 2].MW = LineItemBL.ServiceConditions.FluidDetails.MW;
                  LineItemBL.ServiceConditions[colIndex - 2].MW_Calculated = LineItemBL.ServiceConditions[colIndex - 2].MW;
                  LineItemBL.ServiceConditions[colIndex - 2].MW_CalcManual = 0;
                    rgvServiceConditions.Rows[9].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions.FluidDetails.MW);
                    // Called after MW changes so density and Z can be reconciled with the new MW.
                    SetMw_InletDensityZOverridden(colIndex);
                }

                // Z is not recalculated for SURGE or when the user has overridden it or entered it
                // manually.
                if (LineItemBL.ServiceConditions.calculationType != Convert.ToInt32((int)Shared.CommonShared.CalculationType.SURGE) && !LineItemBL.ServiceConditions[colIndex - 2].isZOverriden && !LineItemBL.ServiceConditions[colIndex - 2].isZCalcManual)
                {
                    // Z is evaluated at this column's temperature and P1, in the units stored on
                    // column 0.
                    LineItemBL.ServiceConditions[colIndex - 2].Z = LineItemBL.ServiceConditions.CalculateNIST_CompressibilityFactor
                        (LineItemBL.ServiceConditions.FluidDetails.FluidName,
                            LineItemBL.ServiceConditions[colIndex - 2].Temperature.value,
                            LineItemBL.ServiceConditions[0].Temperature.uomId,
                            LineItemBL.ServiceConditions[colIndex - 2].P1.value,
                            LineItemBL.ServiceConditions[0].P1.uomId);

                    LineItemBL.ServiceConditions[colIndex - 2].Z_Calculated = LineItemBL.ServiceConditions[colIndex - 2].Z;
                    LineItemBL.ServiceConditions[colIndex - 2].Z_CalcManual = 0;
                    rgvServiceConditions.Rows[11].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Z);

                    // The MW counterpart of the earlier reconcile step, run after Z changes.
                    SetZ_InletDensityMwOverridden(colIndex);
                }

                // K follows the same rule as Z: no SURGE, no override. There is no manual-entry
                // flag for K.
                if (!LineItemBL.ServiceConditions[colIndex - 2].isKOverriden && LineItemBL.ServiceConditions.calculationType != Convert.ToInt32(Shared.CommonShared.CalculationType.SURGE))
                {
                    // Unlike the other NIST calls, this one also passes
                    // LineItemBL.ValveSizingGask.
                    LineItemBL.ServiceConditions[colIndex - 2].K = LineItemBL.ServiceConditions.CalculateNIST_SpecificHeatRatio
                    (LineItemBL.ServiceConditions.FluidDetails.FluidName,
                        LineItemBL.ServiceConditions[colIndex - 2].Temperature.value,
                        LineItemBL.ServiceConditions[0].Temperature.uomId,
                        LineItemBL.ServiceConditions[colIndex - 2].P1.value,
                        LineItemBL.ServiceConditions[0].P1.uomId,
                        LineItemBL.ValveSizingGask);

                    LineItemBL.ServiceConditions[colIndex - 2].K_Calculated = LineItemBL.ServiceConditions[colIndex - 2].K;
                    rgvServiceConditions.Rows[12].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].K);
                }
                
                // Unlike the liquid routine, there is no vapor-pressure check for gas. Outside
                // validation, the column's fail and warning flags are always cleared once P1 is
                // present.
                if (!checkSerCondValid)
                {
                    LineItemBL.ServiceConditions[colIndex - 2].ServiceCond_Fail = false;
                    CheckVpWaring[colIndex - 2] = false;
                }
            }
        }

        /// <summary>
        /// Sets up the liquid phase of a two-phase column. It loads the liquid chosen in
        /// ddlLiquidFluid into FluidDetails and fills the liquid rows, then stores a liquid inlet
        /// density in InletDensityLiq_TwoPhase.
        /// </summary>
        private void rgvServiceConditions_TwoPhaseLiquidFluidProperties(int colIndex, Boolean checkServiceCond_Valid)
        {
            // Stays empty for fluid 9999. It is then never passed to NIST, because the 9999 branch
            // below uses the column density instead.
            string liquidPhaseFluidName = "";
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...")
                && rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))//P1
            {
                // The shared FluidDetails.FluidID is overwritten with the liquid selection, so
                // later reads of FluidID in this flow, including the 9999 check in
                // SetViscosityFromNIST, see the liquid.
                LineItemBL.ServiceConditions.FluidDetails.FluidID =  Convert.ToInt32(ddlLiquidFluid.SelectedValue);
                if (LineItemBL.ServiceConditions.FluidDetails.FluidID != 9999)
                {



                    // FluidID_Liquid records which liquid the two-phase column uses.
                    LineItemBL.ServiceConditions.FluidDetails.FluidID_Liquid = LineItemBL.ServiceConditions.FluidDetails.FluidID;
                    
                    // Looks up the chosen liquid in the shared fluid table; a missing ID leaves
                    // fluidInfo empty.
                    var fluids = from f in Shared.CommonShared.FluidDataList
                                            where f.FluidID == LineItemBL.ServiceConditions.FluidDetails.FluidID
                                            select f;
                    var fluidInfo = (from f in fluids
                                               select new
                                               {
                                                   FluidStateID = f.FluidStateID,
                                                   FluidPC = f.FluidPC,
                                                   FluidTC = f.FluidTC,
                                                   FluidType  = f.FluidType,
                                               FluidDensity = f.FluidDensity,
                                               FluidMW = f.FluidMW,
                                               FluidViscosity = f.FluidViscosity,
                                               FluidEqType = f.FluidEqType,
                                               FluidAntoineA = f.FluidAntoineA,
                                               FluidAntoineB = f.FluidAntoineB,
                                               FluidAntoineC = f.FluidAntoineC,
                                               FluidAntoineD = f.FluidAntoineD,
                                               FluidAntoineE = f.FluidAntoineE
                                           }).ToArray();

                    // If no record is found, the fluid keeps the STANDARD default and goes to the
                    // single-liquid routine.
                    int fluidType = Convert.ToInt32(FluidType.STANDARD); //By default add as STANDARD liquid
                    // The liquid's name is the English string keyed by the fluid ID. It is used as
                    // the NIST fluid name for the liquid density below.
                    liquidPhaseFluidName = CommonShared.GetString((int)CommonShared.Language.ENGLISH, LineItemBL.ServiceConditions.FluidDetails.FluidID_Liquid);
                    // Copies density, viscosity, critical properties, equation type and Antoine
                    // coefficients from the first matching record into the shared FluidDetails.
                    if (ddlLiquidFluid.SelectedValue != null && fluidInfo.Count() > 0)
                    {
                        fluidType = fluidInfo[0].FluidType;
                        LineItemBL.ServiceConditions.FluidDetails.Density = fluidInfo[0].FluidDensity;
                        LineItemBL.ServiceConditions.FluidDetails.Viscosity = fluidInfo[0].FluidViscosity;
                        LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = fluidInfo[0].FluidPC;
                        LineItemBL.ServiceConditions.FluidDetails.CriticalTemp = fluidInfo[0].FluidTC;
                        LineItemBL.ServiceConditions.FluidDetails.FluidEqType = fluidInfo[0].FluidEqType;
                        LineItemBL.ServiceConditions.FluidDetails.Antoine_A = fluidInfo[0].FluidAntoineA;
                        LineItemBL.ServiceConditions.FluidDetails.Antoine_B = fluidInfo[0].FluidAntoineB;
                        LineItemBL.ServiceConditions.FluidDetails.Antoine_C = fluidInfo[0].FluidAntoineC;
                        LineItemBL.ServiceConditions.FluidDetails.Antoine_D = fluidInfo[0].FluidAntoineD;
                        LineItemBL.ServiceConditions.FluidDetails.Antoine_E = fluidInfo[0].FluidAntoineE;
                    }
                    // NOT_APPLICABLE fluids go through SetSTANDARDFluidDetailsForLIQUID. Every
                    // other type uses the NIST-based single-liquid routine.
                    if (fluidType == Convert.ToInt32((int)FluidType.NOT_APPLICABLE))
                    {
                        SetSTANDARDFluidDetailsForLIQUID(colIndex, checkServiceCond_Valid);
                    }
                    else
                    {
                        rgvServiceConditions_SingleLiquidFluidProperties(colIndex, checkServiceCond_Valid);
                    }
                }
                else
                {
                    // For fluid 9999, the column's own inlet density, viscosity and critical
                    // pressure become the fluid's properties instead of library data.
                    LineItemBL.ServiceConditions.FluidDetails.Density = LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value;
                    LineItemBL.ServiceConditions.FluidDetails.Viscosity = LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value;
                    LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = LineItemBL.ServiceConditions[colIndex - 2].PC.value;

                    // Rows 8, 7, 13 and 10 are refreshed from the column's stored values, so
                    // nothing is recalculated for fluid 9999.
                    rgvServiceConditions.Rows[8].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value);
                    rgvServiceConditions.Rows[7].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].PV.value);
                    rgvServiceConditions.Rows[13].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].PC.value);
                    rgvServiceConditions.Rows[10].Cells[colIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Viscosity.value);
                }

                // With fluid 9999 there is no name to look up, so the column's own inlet density
                // is used for the liquid phase.
                if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999)
                {
                    // The column density is already in the column's unit, so it is stored with row
                    // 8's unit and no conversion.
                    LineItemBL.ServiceConditions[colIndex - 2].InletDensityLiq_TwoPhase = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                }
                else
                {
                    // NIST density is evaluated for the liquid at this column's temperature and
                    // P1, in the units stored on column 0.
                    LineItemBL.ServiceConditions[colIndex - 2].InletDensityLiq_TwoPhase = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions.CalculateNIST_Density(
                    liquidPhaseFluidName,
                    LineItemBL.ServiceConditions[colIndex - 2].Temperature.value,
                    LineItemBL.ServiceConditions[0].Temperature.uomId,
                    LineItemBL.ServiceConditions[colIndex - 2].P1.value,
                    LineItemBL.ServiceConditions[0].P1.uomId), CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));

                // Only on this branch is the NIST density, taken as kg/m3, converted to column 0's
                // inlet-density unit and stored again with row 8's header unit.
                LineItemBL.ServiceConditions[colIndex - 2].InletDensityLiq_TwoPhase = new Shared.CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - 2].InletDensityLiq_TwoPhase.value,
                    (int)Shared.CommonShared.UOM.KG_M3,
                    LineItemBL.ServiceConditions[0].InletDensity.uomId), CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                }
            }
        }
      
    }
}
