/*
 * Decides whether one grid column of service conditions is handled as gas or liquid, then reshapes
 * that column of rgvServiceConditions and refills its derived values. FluidStateCheck chooses the
 * path from the fluid's declared state, type and ID. The result can be a fixed state, a comparison
 * of P1 with the vapour pressure from CalculateSTANDARD_VaporPressure, or CheckonSatTempPress,
 * which compares saturation temperature or pressure. SetGasStateUI and SetLiquidStateUI store the
 * result in FluidStateID_Cond, lock the other phase's rows with "..." placeholders, reopen their
 * own rows and call a property routine. Grid column c maps to ServiceConditions[c - 2], and grid
 * column 1 supplies unit names.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using BL.CPQ;
using Shared;

namespace AL.CPQ.Forms {
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Makes the state decision for grid column columnIndex, which is slot columnIndex - 2.
        /// Nothing is decided unless the cells in rows 2 and 6 of that column both hold a value
        /// other than null, an empty string or the "..." placeholder. The saturation lookup before
        /// that check runs either way. A fluid declared two-phase gets both property routines and
        /// never sets the flag, so no message appears for it.
        /// </summary>
        private void FluidStateCheck(int columnIndex)
        {
            // Becomes true only when SetGasStateUI or SetLiquidStateUI reports that it reset a
            // flow-rate placeholder. CheckonSatTempPress passes their result through unchanged.
            bool bFluidTypeStatusFlag = false;

            // For every fluid ID except 9999, the saturation lookup runs first, even when rows 2
            // and 6 are still empty, so it always comes before any state decision below.
            if (LineItemBL.ServiceConditions.FluidDetails.FluidID != 9999)
            {
                SetSaturatedTempFromNIST(columnIndex);
            }

            // if Temperature and P1 is entered
            if (rgvServiceConditions.Rows[2].Cells[columnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[columnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[columnIndex].Value).Equals("...")
                && rgvServiceConditions.Rows[6].Cells[columnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[columnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[columnIndex].Value).Equals("..."))
            {
                // A fluid declared liquid can still be switched to gas for a single condition.
                // STANDARD_LIQUID_GAS_MIXED fluids other than ID 8129 use the vapour-pressure
                // test, and ISA_ATTACHMENT_C_LIQUID stays liquid. Every other case, including ID
                // 8129, goes to CheckonSatTempPress, which always makes 8129 liquid.
                if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (Int64)fluidState.Liquid)
                {
                    // Fluid type - Gas (Real) and state - liquid from NIST

                    if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.STANDARD_LIQUID_GAS_MIXED &&
                        LineItemBL.ServiceConditions.FluidDetails.FluidID != 8129)
                    {

                        // NIST-Spr-Grav from saturated liquid
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999 || LineItemBL.ServiceConditions.calculationType == (int)CommonBL.CalType.PackageArea)//Item sizing change
                        {
                            // Fluid ID 9999 or a PackageArea calculation keeps the declared liquid
                            // state with no pressure comparison and leaves PV untouched.
                            bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
                        }
                        else
                        {
                            // A PV the user has overridden is kept and compared as it stands;
                            // otherwise PV is recomputed from the slot's temperature.
                            if (!LineItemBL.ServiceConditions[columnIndex - 2].isPvOverriden)
                            {
                                Int64 UnitIdPressure = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value));//vapor pressure
                                // The slot's temperature value is read with slot 0's temperature
                                // unit, so every slot is taken to hold temperatures in that unit.
                                double vaporPressNIST = LineItemBL.ServiceConditions.CalculateSTANDARD_VaporPressure(LineItemBL.ServiceConditions[columnIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId);
                                // PV_Calculated and PV get the same value, so the computed figure
                                // stays on record next to the active one.
                                this.LineItemBL.ServiceConditions[columnIndex - 2].PV_Calculated = new CommonShared.tUnitValue(vaporPressNIST, UnitIdPressure);
                                this.LineItemBL.ServiceConditions[columnIndex - 2].PV = new CommonShared.tUnitValue(vaporPressNIST, UnitIdPressure);
                            }

                            // The stored numbers are compared directly, with no unit conversion.
                            // Example: P1 5 and PV 8 gives gas, and P1 10 and PV 8 gives liquid. A
                            // PV of exactly 0 gives gas whatever P1 is.
                            if (LineItemBL.ServiceConditions[columnIndex - 2].P1.value < LineItemBL.ServiceConditions[columnIndex - 2].PV.value || LineItemBL.ServiceConditions[columnIndex - 2].PV.value == 0)
                            {
                                bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
                            }
                            else
                            {
                                bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
                            }
                        }

                    }
                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.ISA_ATTACHMENT_C_LIQUID)
                    {
                        bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
                    }
                    else
                    {

                        // Other types, and the standard fluid with ID 8129, are decided from
                        // saturation data.
                        bFluidTypeStatusFlag = CheckonSatTempPress(columnIndex);
                        //If Temperature is > saturated Liquid Temperature then gas state
                    }
                }
                else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (Int64)fluidState.GAS)
                {
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.ISA_ATTACHMENT_C_LIQUID)
                    {
                        bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
                    }
                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.STANDARD_LIQUID_GAS_MIXED &&
                        LineItemBL.ServiceConditions.FluidDetails.FluidID != 8132)
                    {
                        // NIST-Spr-Grav from saturated liquid
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 9999 || LineItemBL.ServiceConditions.calculationType == (int)CommonBL.CalType.PackageArea)//Item sizing change
                        {
                            // Fluid ID 9999 or a PackageArea calculation keeps the declared gas
                            // state and skips the pressure comparison.
                            bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
                        }
                        else
                        {
                            // Unlike the liquid branch, this path does not test isPvOverriden, so
                            // PV and PV_Calculated are always replaced with the computed value
                            // here.
                            Int64 UnitIdPressure = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value));//vapor pressure
                            double vaporPressNIST = LineItemBL.ServiceConditions.CalculateSTANDARD_VaporPressure(LineItemBL.ServiceConditions[columnIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId);
                            this.LineItemBL.ServiceConditions[columnIndex - 2].PV_Calculated = new CommonShared.tUnitValue(vaporPressNIST, UnitIdPressure);
                            this.LineItemBL.ServiceConditions[columnIndex - 2].PV = new CommonShared.tUnitValue(vaporPressNIST, UnitIdPressure);

                            // The rule matches the liquid branch: P1 below PV, or PV equal to 0,
                            // means gas, and P1 equal to or above a nonzero PV means liquid.
                            if (LineItemBL.ServiceConditions[columnIndex - 2].P1.value < LineItemBL.ServiceConditions[columnIndex - 2].PV.value || LineItemBL.ServiceConditions[columnIndex - 2].PV.value == 0)
                            {
                                bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
                            }
                            else
                            {
                                bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
                            }
                        }
                    }
                    else
                    {
                        // Other types, and the standard fluid with ID 8132, go to
                        // CheckonSatTempPress, which always makes 8132 gas.
                        bFluidTypeStatusFlag = CheckonSatTempPress(columnIndex);
                        //If Temperature is > saturated gas Temperature then gas state
                    }
                }
                else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (Int64)fluidState.TwoPhase)
                {
                    // Two-phase fluids get both liquid and gas properties for the column and
                    // change no row locks here. The liquid routine runs first.
                    rgvServiceConditions_TwoPhaseLiquidFluidProperties(columnIndex, this.checkServiceCond_Valid);
                    rgvServiceConditions_TwoPhaseGasFluidProperties(columnIndex, this.checkServiceCond_Valid);
                }
            }

            // The warning text is entry 15003 of the current language's string table. It appears
            // at most once per call, after the column's state has been set.
            if (bFluidTypeStatusFlag)
            {
                RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15003), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                // The rule becomes GAS when any condition's state differs from the declared state
                // and at least one condition is gas; otherwise it becomes Liquid. Example:
                // declared Liquid with conditions Liquid and Gas gives GAS. Declared Gas with
                // conditions Gas and Liquid also gives GAS, because a gas condition exists.
                if (LineItemBL.ServiceConditions.Exists(s => s.FluidStateID_Cond != LineItemBL.ServiceConditions.FluidDetails.FluidStateID))
                {
                    if (LineItemBL.ServiceConditions.Exists(s => s.FluidStateID_Cond == (Int64)fluidState.GAS))
                    {
                        CommonShared.FluidState_Rule = (Int64)fluidState.GAS;
                    }
                    else
                    {
                        CommonShared.FluidState_Rule = (Int64)fluidState.Liquid;
                    }
                }
                else
                {
                    CommonShared.FluidState_Rule = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                }
            }
        }

        //Temperature is > saturated Liquid Temperature then gas state
        private bool CheckonSatTempPress(Int32 columnIndex)
        {
            bool bFluidTypeStatusFlag = false;
            double pressureSatNIST = 0;

            // Fluid ID 8129 is always liquid and 8132 always gas, with no saturation data
            // consulted.
            if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 8129)
            {
                bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
            }
            else if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 8132)
            {
                bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
            }
            else
            {
                // A SaturatedTemp of zero or below counts as missing, so the saturation pressure
                // is fetched instead.
                if (LineItemBL.ServiceConditions[columnIndex - 2].SaturatedTemp <= 0)
                {
                    //if saturate temperature is null then calculate the pressure sat temperature based on pressure
                    pressureSatNIST = SetSaturatedPressFromNIST(columnIndex);
                }

                // This is tested again after the lookup, so a positive SaturatedTemp present at
                // this point takes precedence over the pressure comparison.
                if (LineItemBL.ServiceConditions[columnIndex - 2].SaturatedTemp > 0)
                {
                    // SaturatedTemp is compared as kelvin against the slot's temperature,
                    // converted to kelvin from slot 0's unit. Example: SaturatedTemp 373 with 400
                    // K gives gas and with 350 K gives liquid. Equal values give liquid.
                    if (LineItemBL.ServiceConditions[columnIndex - 2].SaturatedTemp < UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[columnIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, CommonBL.TemperatureUnit.K))
                    {
                        bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
                    }
                    else
                    {
                        bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
                    }
                }
                else if (pressureSatNIST <= 0 || pressureSatNIST > UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[columnIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId, CommonBL.PressureUnit.PSIA))
                {
                    // Reached when there is no positive SaturatedTemp and the saturation pressure
                    // is missing (0 or below) or above P1 converted to psia. Example: a saturation
                    // pressure of 50 psia with P1 at 30 psia gives gas.
                    bFluidTypeStatusFlag = SetGasStateUI(columnIndex);
                }
                else
                {
                    // A positive saturation pressure no higher than P1 in psia gives liquid, for
                    // example 50 against 60.
                    bFluidTypeStatusFlag = SetLiquidStateUI(columnIndex);
                }
            }

            return bFluidTypeStatusFlag;
        }

        /// <summary>
        /// Switches the column to gas. The values of DisableRowIndexOnGas serve as grid row indexes
        /// to lock and fill with "...", and the values of DisableRowIndexOnLiquid as rows to
        /// reopen. It returns true only when row 1 of the column held "...", after both flow rates
        /// are reset to 0.
        /// </summary>
        private bool SetGasStateUI(int ColumnIndex)
        {
            bool bStatus = false;
            // The state is stored before anything else; FluidStateCheck's rule step reads
            // FluidStateID_Cond after this returns.
            LineItemBL.ServiceConditions[ColumnIndex - 2].FluidStateID_Cond = (int)fluidState.GAS;
            foreach (int i in System.Enum.GetValues(typeof(DisableRowIndexOnGas)))
            {
                this.rgvServiceConditions.Rows[i].Cells[ColumnIndex].ReadOnly = true;
                rgvServiceConditions.Rows[i].Cells[ColumnIndex].Value = "...";
            }

            ClearLiquidProperties(ColumnIndex);

            foreach (int j in System.Enum.GetValues(typeof(DisableRowIndexOnLiquid)))
            {
                this.rgvServiceConditions.Rows[j].Cells[ColumnIndex].ReadOnly = false;
                this.rgvServiceConditions.Rows[1].Cells[1].ReadOnly = false;
                // Row 1 holding "..." shows that the column was locked as liquid before. Its cell
                // is blanked, and both stored flow rates drop to 0.
                if (j == 1 && Convert.ToString(this.rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value).Equals("..."))
                {
                    this.rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value = "";
                    // Each zero keeps the unit named in the units column: row 1 for FlowRateGas
                    // and row 0 for FlowRate.
                    LineItemBL.ServiceConditions[ColumnIndex - 2].FlowRateGas = new CommonShared.tUnitValue(0, CommonShared.GetUnitsID(Convert.ToString(this.rgvServiceConditions.Rows[1].Cells[1].Value)));
                    LineItemBL.ServiceConditions[ColumnIndex - 2].FlowRate = new CommonShared.tUnitValue(0, CommonShared.GetUnitsID(Convert.ToString(this.rgvServiceConditions.Rows[0].Cells[1].Value)));
                    bStatus = true;
                }
                // Any other reopened row still showing "..." is blanked so it can be typed into.
                // Row 1 is already blank if it matched above.
                if (Convert.ToString(rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value) == "...")
                {
                    rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value = "";
                }
            }

            // Standard and ISA attachment fluids get their gas values from
            // SetSTANDARDFluidDetailsForGAS; every other type uses the single-gas routine.
            if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.STANDARD_LIQUID_GAS_MIXED ||
                LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.ISA_ATTACHMENT_C_LIQUID) // fluid properties by the service condition's fluid state
            {
                SetSTANDARDFluidDetailsForGAS(ColumnIndex, this.checkServiceCond_Valid);
            }
            else
            {
                rgvServiceConditions_SingleGasFluidProperties(ColumnIndex, this.checkServiceCond_Valid);
            }
            return bStatus;
        }

        /// <summary>
        /// Mirrors SetGasStateUI. It locks the DisableRowIndexOnLiquid rows, clears gas values and
        /// reopens the DisableRowIndexOnGas rows. It returns true only when row 0 held "...", after
        /// both flow rates are set to 0.
        /// </summary>
        private bool SetLiquidStateUI(int ColumnIndex)
        {
            bool bStatus = false;
            LineItemBL.ServiceConditions[ColumnIndex - 2].FluidStateID_Cond = (int)fluidState.Liquid;
            foreach (int i in System.Enum.GetValues(typeof(DisableRowIndexOnLiquid)))
            {
                this.rgvServiceConditions.Rows[i].Cells[ColumnIndex].ReadOnly = true;
                rgvServiceConditions.Rows[i].Cells[ColumnIndex].Value = "...";
            }

            ClearGasProperties(ColumnIndex);

            foreach (int j in System.Enum.GetValues(typeof(DisableRowIndexOnGas)))
            {
                this.rgvServiceConditions.Rows[j].Cells[ColumnIndex].ReadOnly = false;
                this.rgvServiceConditions.Rows[0].Cells[1].ReadOnly = false;

                // Row 0 holding "..." marks a column that was locked as gas. Its cell is blanked,
                // and both flow rates are reset to 0 in the units from column 1, rows 0 and 1.
                if (j == 0 && Convert.ToString(this.rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value).Equals("..."))
                {
                    this.rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value = "";
                    LineItemBL.ServiceConditions[ColumnIndex - 2].FlowRate = new CommonShared.tUnitValue(0, CommonShared.GetUnitsID(Convert.ToString(this.rgvServiceConditions.Rows[0].Cells[1].Value)));
                    LineItemBL.ServiceConditions[ColumnIndex - 2].FlowRateGas = new CommonShared.tUnitValue(0, CommonShared.GetUnitsID(Convert.ToString(this.rgvServiceConditions.Rows[1].Cells[1].Value)));
                    bStatus = true;
                }
                if (Convert.ToString(rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value) == "...")
                {
                    rgvServiceConditions.Rows[j].Cells[ColumnIndex].Value = "";
                }
            }
            if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.STANDARD_LIQUID_GAS_MIXED ||
                LineItemBL.ServiceConditions.FluidDetails.FluidType == (Int64)CommonBL.FluidType.ISA_ATTACHMENT_C_LIQUID) // an ISA attachment fluid counts as a gas, as standard fluids do; fluid properties by the condition's fluid state
            {
                SetSTANDARDFluidDetailsForLIQUID(ColumnIndex, this.checkServiceCond_Valid);
            }
            else
            {
                rgvServiceConditions_SingleLiquidFluidProperties(ColumnIndex, this.checkServiceCond_Valid);
            }
            return bStatus;
        }

        /// <summary>
        /// Fills the gas-side values of one column for standard fluids: InletDensity, MW, K, Z and
        /// T2. Each is set only when its override or manual flag is clear, and each shown value
        /// goes to its grid row (8 density, 9 MW, 11 Z, 12 K). The calculations need rows 2 and 6
        /// filled, while the similar-fluid step at the end runs regardless.
        /// </summary>
        private void SetSTANDARDFluidDetailsForGAS(int colIndex, Boolean checkSerCondValid)
        {
            // Liquid values are cleared at the start whether or not the caller has already done
            // so.
            ClearLiquidProperties(colIndex);

            // if Temperature and P1 is entered
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("...")
                  && rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
            {
                // The density from FluidDetails is applied only when neither isDensityOverriden
                // nor isInletDensityCalcManual is set. In two-phase mode the slot's existing
                // InletDensity is only displayed.
                if (!LineItemBL.ServiceConditions[colIndex - 2].isDensityOverriden && !LineItemBL.ServiceConditions[colIndex - 2].isInletDensityCalcManual)
                {
                    if (!this.chkTwoPhase.Checked)
                    {
                        // FluidDetails.Density is taken as kg/m3 and converted to slot 0's density
                        // unit. The unit ID stored with it comes from the units column, row 8.
                        LineItemBL.ServiceConditions[colIndex - 2].InletDensity = new CommonShared.tUnitValue(UOMConversion.UnitConversion.convertDensity(LineItemBL.ServiceConditions.FluidDetails.Density, (long)CommonBL.DensityUnit.kg_m3, LineItemBL.ServiceConditions[0].InletDensity.uomId), CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                        LineItemBL.ServiceConditions[colIndex - 2].InletDensity_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                    }
                    rgvServiceConditions.Rows[8].Cells[colIndex].Value = CommonBL.SetCommonFormat((LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value));
                }
                // MW and MW_Calculated copy the fluid's value unless it is overridden or manually
                // calculated.
                if (!LineItemBL.ServiceConditions[colIndex - 2].isMWOverriden && !LineItemBL.ServiceConditions[colIndex - 2].isMWCalcManual)
                {
                    LineItemBL.ServiceConditions[colIndex - 2].MW = LineItemBL.ServiceConditions.FluidDetails.MW;
                    LineItemBL.ServiceConditions[colIndex - 2].MW_Calculated = LineItemBL.ServiceConditions.FluidDetails.MW;
                    rgvServiceConditions.Rows[9].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions.FluidDetails.MW);
                }

                // K has only an override flag; there is no manual-calculation flag to check.
                if (!LineItemBL.ServiceConditions[colIndex - 2].isKOverriden)
                {
                    LineItemBL.ServiceConditions[colIndex - 2].K = LineItemBL.ServiceConditions.FluidDetails.K;
                    LineItemBL.ServiceConditions[colIndex - 2].K_Calculated = LineItemBL.ServiceConditions.FluidDetails.K;
                    rgvServiceConditions.Rows[12].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].K);
                }

                // The next values are brought to common units for Calc_Z: temperatures in kelvin
                // (CriticalTemp is stored in Celsius) and pressures in barA.
                double temperature = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, CommonBL.TemperatureUnit.K);
                double criticalTemp = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions.FluidDetails.CriticalTemp, (long)CommonBL.TemperatureUnit.C, CommonBL.TemperatureUnit.K);
                double p1 = UOMConversion.UnitConversion.convertPressureToBarA(LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId);
                // CriticalPressure is treated as being in the unit with ID 5. It is converted to
                // slot 0's P1 unit and then to barA.
                double criticalPressure = UOMConversion.UnitConversion.convertPressureToBarA(UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions.FluidDetails.CriticalPressure, 5L, LineItemBL.ServiceConditions[0].P1.uomId), LineItemBL.ServiceConditions[0].P1.uomId);
                // z starts as the stored Z, which is the value the density formula uses when Z is
                // overridden or manually set.
                double z = LineItemBL.ServiceConditions[colIndex - 2].Z;

                // A PackageArea calculation skips Z, density and T2 altogether and leaves the
                // values set above.
                if (LineItemBL.ServiceConditions.calculationType != (int)CommonBL.CalType.PackageArea) // Item sizing change
                {
                    if (!LineItemBL.ServiceConditions[colIndex - 2].isZOverriden && !LineItemBL.ServiceConditions[colIndex - 2].isZCalcManual)
                    {
                        // Fluid 9999 takes the fluid record's Z; every other ID computes it with
                        // Calc_Z from the converted values above.
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidID != 9999)
                        {
                            z = LineItemBL.ServiceConditions.Calc_Z(temperature, criticalTemp, p1, criticalPressure);
                        }
                        else
                        {
                            z = LineItemBL.ServiceConditions.FluidDetails.Z;
                        }

                        LineItemBL.ServiceConditions[colIndex - 2].Z = z;
                        LineItemBL.ServiceConditions[colIndex - 2].Z_Calculated = z;
                        rgvServiceConditions.Rows[11].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Z);
                    }

                    // This density replaces the FluidDetails density set earlier. Only
                    // isDensityOverriden guards it, so outside two-phase mode a slot with
                    // isInletDensityCalcManual set still gets a new value here.
                    if (!this.chkTwoPhase.Checked && !LineItemBL.ServiceConditions[colIndex - 2].isDensityOverriden)
                    {
                        double density = 0, nistP2 = 0;
                        double p1Psi = UOMConversion.UnitConversion.convertPressureFromBarA(p1, CommonBL.PressureUnit.PSIA);
                        // The steam path is chosen by the dropdown text equal to STEAM after
                        // trimming and upper-casing, so "steam " also matches. Fluid 9999 never
                        // takes it. The density is the reciprocal of the returned specific volume.
                        if (ddlSinglePhaseFluid.Text.Trim().ToUpper().Equals("STEAM") && LineItemBL.ServiceConditions.FluidDetails.FluidID != 9999)
                        {
                            double v2 = LineItemBL.ServiceConditions.CalculateSTEAM_SpecificVolume(ref p1Psi, ref temperature);
                            density = 1 / v2;
                        }
                        else
                        {
                            double avgMW = 28.97; //as defiend in standard
                            // Dividing by 28.97 here and multiplying by 28.97 in the next line
                            // cancel out, so the result depends only on the slot's MW.
                            double specificGravity = LineItemBL.ServiceConditions[colIndex - 2].MW / avgMW;
                            // This works out to MW × p1 × 100 / (8.314 × temperature × z), where
                            // p1 × 100 turns barA into kPa. Example: MW 28.97, p1 1.01325,
                            // temperature 288.15 K and z 1 give 3.4845 × 101.325 / 288.15, about
                            // 1.225.
                            density = avgMW / 8.314 * ((specificGravity * (p1 * 100)) / (temperature * z));
                        }

                        // T2 is recomputed only when it is not overridden. Unlike the rest of this
                        // method, its inputs use each slot's own uomId rather than slot 0's.
                        if (!LineItemBL.ServiceConditions[colIndex - 2].isT2Overriden)
                        {
                            double pin = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[colIndex - 2].P1.uomId, 170L);
                            double pout = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - 2].P2.value, LineItemBL.ServiceConditions[colIndex - 2].P2.uomId, 170L);
                            double temp1 = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[colIndex - 2].Temperature.uomId, CommonBL.TemperatureUnit.K);
                            double k = LineItemBL.ServiceConditions[colIndex - 2].K;
                            //t2 = t1((p2/p1)^((k-1)/k))
                            nistP2 = temp1 * (Math.Pow(pout / pin, (k - 1) / k));
                            // Example for the value just computed: temp1 300 K, pout/pin 0.5 and k
                            // 1.4 give an exponent of 0.2857 and 0.5^0.2857 ≈ 0.820, so about 246
                            // K before conversion to slot 0's temperature unit.
                            nistP2 = UOMConversion.UnitConversion.ConvertTemperature(nistP2, CommonBL.TemperatureUnit.K, LineItemBL.ServiceConditions[0].Temperature.uomId);
                            // A pin of 0, for example, makes the ratio infinite or NaN, and such a
                            // result is replaced with temp1.
                            if (Double.IsNaN(nistP2) || Double.IsInfinity(nistP2)) { nistP2 = temp1; }
                            LineItemBL.ServiceConditions[colIndex - 2].T2 = new CommonShared.tUnitValue(nistP2, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)));
                            LineItemBL.ServiceConditions[colIndex - 2].T2_Calculated = LineItemBL.ServiceConditions[colIndex - 2].T2;
                        }

                        // The computed density is read as kgPerM3A and converted to slot 0's
                        // density unit before it is stored and shown.
                        LineItemBL.ServiceConditions[colIndex - 2].InletDensity = new CommonShared.tUnitValue(UOMConversion.UnitConversion.convertDensity(density, (long)CommonBL.DensityUnit.kgPerM3A, LineItemBL.ServiceConditions[0].InletDensity.uomId), CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                        LineItemBL.ServiceConditions[colIndex - 2].InletDensity_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                        rgvServiceConditions.Rows[8].Cells[colIndex].Value = CommonBL.SetCommonFormat((LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value));
                    }
                }
                // When checkSerCondValid is false, the slot's ServiceCond_Fail flag and its
                // CheckVpWaring entry are cleared. This happens only when rows 2 and 6 are filled.
                if (!checkSerCondValid)
                {
                    LineItemBL.ServiceConditions[colIndex - 2].ServiceCond_Fail = false;
                    CheckVpWaring[colIndex - 2] = false;
                }
            }

            // Runs whenever SimilarToFluidID is positive, even when rows 2 and 6 are empty, and
            // always after the T2 block above. SetT2FromNIST needs row 3 filled, and
            // SetOutletDensityFromNIST needs row 6 as well.
            if (LineItemBL.SimilarToFluidID > 0)
            {
                if (rgvServiceConditions.Rows[3].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[colIndex].Value).Equals("..."))
                {
                    SetT2FromNIST(colIndex);
                    if (rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
                    {
                        SetOutletDensityFromNIST(colIndex);
                    }
                }
            }
        }
    }
}
