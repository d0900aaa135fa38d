/*
 * Converts a line item's service-condition values between units while keeping the
 * service-conditions grid in step. It also checks entered temperature or pressure against
 * saturation values worked out by the business layer. Each conversion routine walks grid columns 2
 * onward and maps column Index to ServiceConditions[Index - 2]. It converts stored values only
 * where the matching grid cell holds a real entry, rewrites that cell, and then retags the entries
 * with the new unit id. Entry 0 also supplies the unit ids that other steps read, so each routine
 * ends by retagging entry 0. The saturation check computes a saturated temperature, falls back to
 * a saturated pressure when needed, and clamps the entered value that breaks the limit.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BL;
using BL.CPQ;
using AL.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using ISAValveSizing_v01;
using DL.CPQ;
using Shared;
using UOMConversion;
using Telerik.WinControls.UI.Docking;
using System.Data.SqlClient;
using DL;
using AL;
using Microsoft.Reporting.WinForms;
using SPLPDFMerger;
using System.Security.Principal;
using AL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Converts the viscosity of every existing service condition from unit eOldValue to
        /// eNewValue and rewrites grid row 10, which holds the viscosity cells.
        /// </summary>
        private void ViscosityConversion(Int64 eNewValue, Int64 eOldValue)
        {
            // Collects zero-viscosity cases so that a single warning is shown after the loop
            // instead of one warning per column.
            bool bAlertValue = false;
            // Grid columns 0 and 1 hold the row label and the unit, so if MaxServiceConditions
            // were 3 the loop would visit columns 2, 3 and 4 and read entries 0, 1 and 2.
            for (int Index = 2; Index < CommonShared.MaxServiceConditions + 2; Index++)
            {
                // Columns whose service condition does not exist are skipped entirely, including
                // the unit retag below.
                if (LineItemBL.ServiceConditions[Index - 2].ServiceConditionExist)
                {
                    // An empty cell or a cell showing "..." counts as having no entry, so its
                    // stored value is not converted.
                    if (rgvServiceConditions.Rows[10].Cells[Index].Value != null && !Convert.ToString(rgvServiceConditions.Rows[10].Cells[Index].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[10].Cells[Index].Value).Equals("..."))
                    {
                        if ((rgvServiceConditions.Rows[10].Cells[Index].Value == null || Convert.ToString(rgvServiceConditions.Rows[10].Cells[Index].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[10].Cells[Index].Value).Equals("...")))
                        {
                            RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15001) + " " + rgvServiceConditions.Rows[10].Cells[0].Value, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                        else if (LineItemBL.ServiceConditions[Index - 2].Viscosity.value == 0)
                        {
                            // A zero viscosity is left unconverted and only raises the warning
                            // flag.
                            bAlertValue = true;
                        }
                        else
                        {
                            // The entry's inlet density is read in entry 0's density unit,
                            // converted to unit 191 and divided by 1000, then passed as the
                            // density argument of the viscosity conversion.
                            double dDensityConvertedValue = UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].InletDensity.value, LineItemBL.ServiceConditions[0].InletDensity.uomId, 191) / 1000;
                            // This reads the value while it is still in the old unit, so it must
                            // run before the retag below, or the number would be reinterpreted
                            // rather than converted.
                            double dConvertedValue = UnitConversion.convertViscosity(LineItemBL.ServiceConditions[Index - 2].Viscosity.value, eOldValue, eNewValue, dDensityConvertedValue);
                            LineItemBL.ServiceConditions[Index - 2].Viscosity = new CommonShared.tUnitValue(dConvertedValue, eNewValue);
                            // The calculated viscosity is converted with the same density, so the
                            // entered and calculated values stay in one unit.
                            LineItemBL.ServiceConditions[Index - 2].Viscosity_Calculated = new CommonShared.tUnitValue(UnitConversion.convertViscosity(LineItemBL.ServiceConditions[Index - 2].Viscosity_Calculated.value, eOldValue, eNewValue, dDensityConvertedValue), eNewValue);
                            rgvServiceConditions.Rows[10].Cells[Index].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[Index - 2].Viscosity.value);
                        }
                    }
                    // Retagging runs whether or not the cell had a value: for a blank or zero
                    // entry the number is kept and only its unit changes, so a stored 0 stays 0 in
                    // the new unit.
                    LineItemBL.ServiceConditions[Index - 2].Viscosity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].Viscosity.value, eNewValue);
                    LineItemBL.ServiceConditions[Index - 2].Viscosity_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].Viscosity_Calculated.value, eNewValue);
                }

            }
            // The warning names the row by its label in column 0.
            if (bAlertValue)
            {
                RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15002) + " " + rgvServiceConditions.Rows[10].Cells[0].Value, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            // Entry 0 is retagged again so that the entry other code reads unit ids from carries
            // the new unit even when its column was skipped.
            LineItemBL.ServiceConditions[0].Viscosity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].Viscosity.value, eNewValue);
        }
        /// <summary>
        /// Converts inlet, outlet and two-phase densities from eOldValue to eNewValue and rewrites
        /// grid rows 8 (inlet) and 16 (outlet).
        /// </summary>
        private void DensityConversion(Int64 eNewValue, Int64 eOldValue)
        {
            for (int Index = 2; Index < Shared.CommonShared.MaxServiceConditions + 2; Index++)
            {
                // There is no existence check here; the inlet density cell alone decides whether
                // inlet, outlet and two-phase densities are converted for that column.
                if (rgvServiceConditions.Rows[8].Cells[Index].Value != null && !Convert.ToString(rgvServiceConditions.Rows[8].Cells[Index].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[8].Cells[Index].Value).Equals("..."))
                {
                    // The liquid and gas two-phase densities are converted together with the inlet
                    // density so all density fields share one unit.
                    LineItemBL.ServiceConditions[Index - 2].InletDensityLiq_TwoPhase = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].InletDensityLiq_TwoPhase.value, eOldValue, eNewValue), eNewValue);
                    LineItemBL.ServiceConditions[Index - 2].InletDensityGas_TwoPhase = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].InletDensityGas_TwoPhase.value, eOldValue, eNewValue), eNewValue);
                    LineItemBL.ServiceConditions[Index - 2].InletDensity = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].InletDensity.value, eOldValue, eNewValue), eNewValue);
                    LineItemBL.ServiceConditions[Index - 2].InletDensity_Calculated = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].InletDensity_Calculated.value, eOldValue, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[8].Cells[Index].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[Index - 2].InletDensity.value);
                    LineItemBL.ServiceConditions[Index - 2].OutletDensity = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].OutletDensity.value, eOldValue, eNewValue), eNewValue);
                    LineItemBL.ServiceConditions[Index - 2].OutletDensity_Calculated = new CommonShared.tUnitValue(UnitConversion.convertDensity(LineItemBL.ServiceConditions[Index - 2].OutletDensity_Calculated.value, eOldValue, eNewValue), eNewValue);
                    // The outlet row is rewritten under the inlet row's condition, so an outlet
                    // value in a column with a blank inlet cell is retagged below but not
                    // converted.
                    rgvServiceConditions.Rows[16].Cells[Index].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[Index - 2].OutletDensity.value);
                }
                // Every entry gets the new unit on its inlet and outlet density, even where
                // nothing was converted.
                LineItemBL.ServiceConditions[Index - 2].InletDensity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].InletDensity.value, eNewValue);
                LineItemBL.ServiceConditions[Index - 2].OutletDensity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].OutletDensity.value, eNewValue);
            }
            // The two-phase densities are retagged only on entry 0; in the other columns they
            // carry the new unit only where they were converted above.
            LineItemBL.ServiceConditions[0].InletDensity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].InletDensity.value, eNewValue);
            LineItemBL.ServiceConditions[0].OutletDensity = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].OutletDensity.value, eNewValue);
            LineItemBL.ServiceConditions[0].InletDensityLiq_TwoPhase = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].InletDensityLiq_TwoPhase.value, eNewValue);
            LineItemBL.ServiceConditions[0].InletDensityGas_TwoPhase = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].InletDensityGas_TwoPhase.value, eNewValue);
            // The unit cells in column 1 show a localized string looked up with the new unit id as
            // its string key.
            rgvServiceConditions.Rows[8].Cells[1].Value = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(eNewValue));
            rgvServiceConditions.Rows[16].Cells[1].Value = CommonShared.GetString(CommonShared.CurrentLanguage, Convert.ToInt32(eNewValue));
        }
        /// <summary>
        /// Converts the estimated travel (PercentOpen) from eOldValue to eNewValue, rewrites grid
        /// row 19 and then rebuilds the flow curve.
        /// </summary>
        private void EstTravelConversion(Int64 eNewValue, Int64 eOldValue)
        {
            for (int Index = 2; Index < CommonShared.MaxServiceConditions + 2; Index++)
            {
                if (rgvServiceConditions.Rows[19].Cells[Index].Value != null && !Convert.ToString(rgvServiceConditions.Rows[19].Cells[Index].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[19].Cells[Index].Value).Equals("..."))
                {
                    // ConvertEstTravel is also given 90 as an extra argument.
                    LineItemBL.ServiceConditions[Index - 2].PercentOpen = new CommonShared.tUnitValue(UnitConversion.ConvertEstTravel(LineItemBL.ServiceConditions[Index - 2].PercentOpen.value, eOldValue, eNewValue, 90), eNewValue);
                    // The unit cell gets the raw unit id rather than a localized string, and only
                    // when at least one column had a value.
                    rgvServiceConditions.Rows[19].Cells[1].Value = eNewValue;
                    // Travel uses the stroke format instead of the common number format.
                    rgvServiceConditions.Rows[19].Cells[Index].Value = CommonBL.SetStrokeFormat(LineItemBL.ServiceConditions[Index - 2].PercentOpen.value);
                }
                LineItemBL.ServiceConditions[Index - 2].PercentOpen = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].PercentOpen.value, eNewValue);
            }
            LineItemBL.ServiceConditions[0].PercentOpen = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PercentOpen.value, eNewValue);
            // The flow curve is rebuilt only after every entry has been converted and retagged, so
            // it is drawn from the new values.
            BindFlowCurve();
        }

        /// <summary>
        /// Converts pipe-outlet and valve-outlet velocities from eOldValue to eNewValue and
        /// rewrites grid rows 22 (pipe outlet) and 21 (valve outlet).
        /// </summary>
        private void VelocityConversion(Int64 eNewValue, Int64 eOldValue)
        {
            for (int Index = 2; Index < CommonShared.MaxServiceConditions + 2; Index++)
            {
                // Unlike the other routines, only null or empty cells count as blank here.
                if (rgvServiceConditions.Rows[22].Cells[Index].Value != null && !Convert.ToString(rgvServiceConditions.Rows[22].Cells[Index].Value).Equals(""))
                {
                    LineItemBL.ServiceConditions[Index - 2].VelocityPipeOutlet = new CommonShared.tUnitValue(UnitConversion.ConvertVelocity(LineItemBL.ServiceConditions[Index - 2].VelocityPipeOutlet.value, eOldValue, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[22].Cells[Index].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[Index - 2].VelocityPipeOutlet.value);
                }
                LineItemBL.ServiceConditions[Index - 2].VelocityPipeOutlet = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].VelocityPipeOutlet.value, eNewValue);
                // The component id is looked up again for each column; a value above 0 means a
                // valve-outlet velocity component was found.
                int CompIDVelocityValveOutlet = LineItemBL.GetComponentIdOfCompType(50002);

                // The valve-outlet velocity is converted and retagged only when the spec set is
                // not empty and that component exists.
                if (LineItemBL.SpecSet.Count > 0 && CompIDVelocityValveOutlet > 0)
                {
                    if (rgvServiceConditions.Rows[21].Cells[Index].Value != null && !Convert.ToString(rgvServiceConditions.Rows[21].Cells[Index].Value).Equals(""))
                    {
                        LineItemBL.ServiceConditions[Index - 2].VelocityValveOutlet = new CommonShared.tUnitValue(UnitConversion.ConvertVelocity(LineItemBL.ServiceConditions[Index - 2].VelocityValveOutlet.value, eOldValue, eNewValue), eNewValue);
                        rgvServiceConditions.Rows[21].Cells[Index].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[Index - 2].VelocityValveOutlet.value);
                    }
                    LineItemBL.ServiceConditions[Index - 2].VelocityValveOutlet = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[Index - 2].VelocityValveOutlet.value, eNewValue);
                }
                else if (LineItemBL.ServiceConditions[Index - 2].ServiceConditionExist)
                {
                    // Otherwise an existing service condition shows a formatted 0 in row 21, while
                    // the stored valve-outlet value is left as it was.
                    rgvServiceConditions.Rows[21].Cells[Index].Value = CommonBL.SetCommonFormat(0);
                }


            }
            LineItemBL.ServiceConditions[0].VelocityPipeOutlet = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].VelocityPipeOutlet.value, eNewValue);
            // The entry 0 valve-outlet retag follows the same spec-set condition as the loop.
            if (LineItemBL.SpecSet.Count > 0)
            {
                LineItemBL.ServiceConditions[0].VelocityValveOutlet = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].VelocityValveOutlet.value, eNewValue);
            }
        }
        /// <summary>
        /// Works out the saturated temperature for one grid column and, for fluid ids 8129 and
        /// 8132, forces the entered temperature or pressure back to the saturation limit.
        /// </summary>
        private void SetSaturatedTempFromNIST(int colIndex)
        {
            // Reverse calculations skip the whole check.
            if (LineItemBL.ServiceConditions.calculationType == (int)CommonShared.CalculationType.Reverse)
            {
                return;
            }
            // The check needs a real entry in the P1 cell (row 2) of this column.
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[colIndex].Value).Equals("..."))
            {
                // The saturated temperature comes from the fluid name and this column's P1 value,
                // read in entry 0's pressure unit, and is stored on the entry.
                LineItemBL.ServiceConditions[colIndex - 2].SaturatedTemp = LineItemBL.ServiceConditions.CalculateSaturatedTemp(LineItemBL.ServiceConditions.FluidDetails.FluidName, LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId);
                if (rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("..."))
                {
                    // Clamping applies only when the fluid data is not two-phase and the fluid id
                    // is 8129 or 8132.
                    if (!LineItemBL.FluidDataTwoPhase && (LineItemBL.ServiceConditions.FluidDetails.FluidID == 8129 || LineItemBL.ServiceConditions.FluidDetails.FluidID == 8132))
                    {
                        double dSatPress = 0;
                        // The pressure fallback runs only when the saturated temperature is zero
                        // or negative; otherwise dSatPress stays 0.
                        if (LineItemBL.ServiceConditions[colIndex - 2].SaturatedTemp <= 0)
                        {
                            dSatPress = SetSaturatedPressFromNIST(colIndex);
                        }
                        // The saturated temperature is treated as unit 16, converted to entry 0's
                        // temperature unit and rounded to one decimal.
                        double dsatTemp = Math.Round(Convert.ToDouble(UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - 2].SaturatedTemp, 16, LineItemBL.ServiceConditions[0].Temperature.uomId)), 1);
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 8129)
                        {
                            if (LineItemBL.ServiceConditions[colIndex - 2].SaturatedTemp > 0)
                            {
                                // Both sides are rounded to one decimal before comparing, so
                                // 100.04 against a limit of 100.0 gives 100.0 against 100.0 and is
                                // not clamped.
                                if (Math.Round(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, 1) > Math.Round(dsatTemp, 1))
                                {
                                    RadMessageBox.Show("Entered temperature (" + CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value) + ") is greater than saturated temperature (" + dsatTemp + ")", AL.CPQ.CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    // The temperature is set to the saturated value and the grid
                                    // cell is rewritten to match.
                                    LineItemBL.ServiceConditions[colIndex - 2].Temperature = new CommonShared.tUnitValue(dsatTemp, LineItemBL.ServiceConditions[0].Temperature.uomId);
                                    rgvServiceConditions.Rows[6].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value);
                                }

                            }
                            else
                            {
                                // The saturated pressure is treated as unit 12 and converted into
                                // P1's unit for storage in case P1 is replaced.
                                double dPressConvVal = Convert.ToDouble(UnitConversion.ConvertPressure(dSatPress, 12, LineItemBL.ServiceConditions[0].P1.uomId));
                                // The comparison takes place in unit 12, with P1 converted from
                                // entry 0's pressure unit.
                                if (dSatPress > UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId, 12))
                                {
                                    RadMessageBox.Show("Entered pressure (" + CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].P1.value) + ") is greater than saturated pressure (" + dSatPress + ")", AL.CPQ.CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    LineItemBL.ServiceConditions[colIndex - 2].P1 = new CommonShared.tUnitValue(dPressConvVal, LineItemBL.ServiceConditions[0].P1.uomId);
                                    rgvServiceConditions.Rows[2].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].P1.value);
                                }
                            }
                        }
                        else
                        {
                            // For fluid 8132 the lower bound applies only while the two-phase
                            // checkbox is unchecked.
                            if (!chkTwoPhase.Checked)
                            {
                                // With a limit of 100.0, an entry of 99.96 rounds to 100.0 and
                                // passes, while 99.9 is raised to 100.0.
                                if (Math.Round(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, 1) < Math.Round(dsatTemp, 1))
                                {
                                    RadMessageBox.Show("Entered temperature (" + CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value) + ") is less than saturated temperature (" + dsatTemp + ")", AL.CPQ.CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    LineItemBL.ServiceConditions[colIndex - 2].Temperature = new CommonShared.tUnitValue(dsatTemp, LineItemBL.ServiceConditions[0].Temperature.uomId);
                                    rgvServiceConditions.Rows[6].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value);
                                }
                            }

                        }


                        // Refreshes this column's temperatureDegF entry after any clamping: the
                        // unit id is parsed from the row 6 unit label and the displayed
                        // temperature is converted to unit 14.
                        LineItemBL.ServiceConditions.temperatureDegF[colIndex - 2] = UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)), 14);

                    }
                }

            }
        }
        /// <summary>
        /// Returns a saturated pressure for one column, or 0 when the fluid or the column does not
        /// qualify; the caller treats the result as being in pressure unit 12.
        /// </summary>
        private double SetSaturatedPressFromNIST(int colIndex)
        {
            double dSatPress = 0;
            // Fluid type 50277 returns 0 immediately.
            if (LineItemBL.ServiceConditions.FluidDetails.FluidType == 50277)
            {
                return dSatPress;
            }
            // A value is computed only when the temperature cell holds a real entry, the fluid
            // type is 7998 and the fluid id is neither 8129 nor 8132.
            if (rgvServiceConditions.Rows[6].Cells[colIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[colIndex].Value).Equals("...") && (LineItemBL.ServiceConditions.FluidDetails.FluidType == 7998 && LineItemBL.ServiceConditions.FluidDetails.FluidID != 8129) && LineItemBL.ServiceConditions.FluidDetails.FluidID != 8132)
            {
                // The column's temperature value is read in entry 0's temperature unit.
                dSatPress = LineItemBL.ServiceConditions.CalculateSaturatedPress(LineItemBL.ServiceConditions.FluidDetails.FluidName, LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId);
            }
            return dSatPress;
        }
    }
}
