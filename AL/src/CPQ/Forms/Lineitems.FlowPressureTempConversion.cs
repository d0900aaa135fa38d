/*
 * Re-expresses a line item's service conditions in a newly chosen measurement unit. Each method
 * updates both the model in LineItemBL.ServiceConditions and the matching cells of the
 * rgvServiceConditions grid. Every method walks grid columns 2 to MaxServiceConditions + 1, maps
 * column i to ServiceConditions[i - 2], and converts a value only when its cell holds something
 * other than null, "" or "...". After that check, each method tags the model value with the new
 * unit whether or not it was converted. Gas flow conversion reads pressure, temperature, MW, Z and
 * density from the model, so those must already be consistent with their unit tags when it runs.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;using AL.Common;
using Telerik.WinControls;
using UOMConversion;
using BL.CPQ;
using Shared;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Converts every column's gas flow from eOldValue to eNewValue. The conversion needs P1,
        /// temperature, MW and Z, so a column missing any of them is not converted: the user
        /// gets an error instead and the column's flow is emptied. Grid column i maps to
        /// ServiceConditions[i - 2]. Column 0 holds the row caption, which the messages reuse.
        /// </summary>
        private void GasFlowrateConversion(long eNewValue, long eOldValue)
        {
            // Column 2 is element 0. With MaxServiceConditions of 3, the loop visits columns 2, 3
            // and 4 and touches elements 0, 1 and 2.
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                // A cell holding "..." counts as empty, the same as null or "". Columns without a
                // flow value are never checked for missing inputs, so they produce no message.
                if (rgvServiceConditions.Rows[1].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[1].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[1].Cells[i].Value).Equals("...")))
                {
                    // Each slot holds the grid row of a missing input, or 0 if that input is
                    // present. The slots stand for row 2 (P1), row 6 (temperature), row 9 (MW) and
                    // row 11 (Z). Row 0 is the caption row and is never an input, so 0 can safely
                    // mean "present".
                    int[] result = new int[] { 0, 0, 0, 0 };
                    if (rgvServiceConditions.Rows[2].Cells[i].Value == null || Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("..."))
                    {
                        result[0] = 2;
                    }
                    if (rgvServiceConditions.Rows[6].Cells[i].Value == null || Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("..."))
                    {
                        result[1] = 6;
                    }
                    if (rgvServiceConditions.Rows[9].Cells[i].Value == null || Convert.ToString(rgvServiceConditions.Rows[9].Cells[i].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[9].Cells[i].Value).Equals("..."))
                    {
                        result[2] = 9;
                    }
                    if (rgvServiceConditions.Rows[11].Cells[i].Value == null || Convert.ToString(rgvServiceConditions.Rows[11].Cells[i].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[11].Cells[i].Value).Equals("..."))
                    {
                        result[3] = 11;
                    }
                    // Any non-zero slot means at least one input is missing. That column's flow
                    // cannot be converted, so it is emptied rather than kept under the new unit.
                    if (result.Max() > 0)
                    {
                        // The message is text 15001 followed by the captions of the missing rows.
                        // For example, with P1 and Z missing, result is {2, 0, 0, 11} and the
                        // message lists the row 2 and row 11 captions, separated by ", ".
                        string _errorMessage = CommonShared.GetString(CommonShared.CurrentLanguage, 15001) + " ";
                        for (int j = 0; j < result.Length; j++)
                        {
                            if (result[j] != 0)
                            {
                                _errorMessage += rgvServiceConditions.Rows[result[j]].Cells[0].Value + ", ";
                            }
                        }
                        // Two characters are cut because each caption is followed by ", ". Since
                        // result.Max() > 0, at least one caption was appended, so the string
                        // always ends with that separator.
                        _errorMessage = _errorMessage.Substring(0, _errorMessage.Length - 2); //To remove coma

                        // The box is modal and raised per column. Several incomplete columns
                        // therefore show several messages, one after another, before the loop
                        // finishes.
                        RadMessageBox.Show(_errorMessage, CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        // Clears both the cell and the model value (0 under the new unit), so the
                        // view and the model stay in step.
                        rgvServiceConditions.Rows[1].Cells[i].Value = "";
                        LineItemBL.ServiceConditions[i - 2].FlowRateGas = new CommonShared.tUnitValue(0, eNewValue);
                    }
                    else if (LineItemBL.ServiceConditions[i - 2].MW == 0)
                    {
                        // MW and Z are divisors in the density formula below, so a zero in either
                        // is reported and the flow is emptied, as for a missing input.
                        RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15002) + " " + rgvServiceConditions.Rows[9].Cells[0].Value, CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        // Same handling as for missing inputs, but the message names only the MW
                        // row caption, using text 15002.
                        rgvServiceConditions.Rows[1].Cells[i].Value = "";
                        LineItemBL.ServiceConditions[i - 2].FlowRateGas = new CommonShared.tUnitValue(0, eNewValue);
                    }
                    else if (LineItemBL.ServiceConditions[i - 2].Z == 0)
                    {
                        // Same as the MW case, but the message names the Z row caption.
                        RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15002) + " " + rgvServiceConditions.Rows[11].Cells[0].Value, CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        rgvServiceConditions.Rows[1].Cells[i].Value = "";
                        LineItemBL.ServiceConditions[i - 2].FlowRateGas = new CommonShared.tUnitValue(0, eNewValue);
                    }
                    else
                    {
                        // Temperature and P1 units are read from ServiceConditions[0] for every
                        // column. Element 0 carries the unit for the whole grid. The temperature is
                        // taken in Kelvin, as the density formula below and ConvertGasFlowRate use it.
                        double _Temperature = UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[i - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, UnitConversion.UOM_DEGK);
                        // P1 is brought to bar absolute before use. Both the density formula and
                        // ConvertGasFlowRate receive it in that unit.
                        double _P1 = UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[i - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId, (long)Enumerators.MeasurementUnitType.PressureBara);
                        // Density is taken from one of three sources: a computed value when row 8
                        // is empty, an overridden calculated density, or the entered density. In
                        // two-phase mode, the gas-phase density replaces whichever was chosen.
                        double _rho = 0.0;
                        if (rgvServiceConditions.Rows[8].Cells[i].Value == null || Convert.ToString(rgvServiceConditions.Rows[8].Cells[i].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[8].Cells[i].Value).Equals("..."))
                        {
                            // Worked example: MW = 28.97, P1 = 1 bara, T = 300 K and Z = 1 give
                            // 3.484484 × (1 × 100 / 300) ≈ 1.1615.
                            _rho = 3.484484002886697 * ((LineItemBL.ServiceConditions[i - 2].MW / 28.97) * (_P1 * 100) / (_Temperature * LineItemBL.ServiceConditions[i - 2].Z));
                        }
                        else
                        {
                            // The calculated density is used only when the override flag is set
                            // and the calculated value is non-zero. Otherwise the entered
                            // InletDensity is used. Both are converted to lbs per cubic foot.
                            if (LineItemBL.ServiceConditions[i - 2].isDensityOverriden && LineItemBL.ServiceConditions[i - 2].InletDensity_Calculated.value != 0)
                            {
                                _rho = UnitConversion.convertDensity(LineItemBL.ServiceConditions[i - 2].InletDensity_Calculated.value, LineItemBL.ServiceConditions[i - 2].InletDensity.uomId, (long)Enumerators.MeasurementUnitType.Density_LbsPerCuft);
                            }
                            else
                            {
                                _rho = UnitConversion.convertDensity((LineItemBL.ServiceConditions[i - 2].InletDensity.value == 0 ? 0 : LineItemBL.ServiceConditions[i - 2].InletDensity.value), LineItemBL.ServiceConditions[0].InletDensity.uomId, (long)Enumerators.MeasurementUnitType.Density_LbsPerCuft);
                            }
                            // This assignment must stay after the branch above. In two-phase mode
                            // it overwrites whatever density was selected there with the gas-phase
                            // inlet density.
                            if (LineItemBL.FluidDataTwoPhase) //TwoPhase
                            {
                                _rho = UnitConversion.convertDensity((LineItemBL.ServiceConditions[i - 2].InletDensityGas_TwoPhase.value == 0 ? 0 : LineItemBL.ServiceConditions[i - 2].InletDensityGas_TwoPhase.value), LineItemBL.ServiceConditions[0].InletDensity.uomId, (long)Enumerators.MeasurementUnitType.Density_LbsPerCuft);
                            }
                        }
                        // The flow is converted from eOldValue to eNewValue. Density, Kelvin
                        // temperature, bara pressure and Z are passed through for unit pairs that
                        // need them. The result is stored under eNewValue.
                        LineItemBL.ServiceConditions[i - 2].FlowRateGas = new CommonShared.tUnitValue(UnitConversion.ConvertGasFlowRate(LineItemBL.ServiceConditions[i - 2].FlowRateGas.value, eOldValue, eNewValue, _rho, _Temperature, _P1, LineItemBL.ServiceConditions[i - 2].Z), eNewValue);
                        // The grid shows the formatted model value, not the raw double, so the
                        // cell and the model hold the same number after conversion.
                        rgvServiceConditions.Rows[1].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].FlowRateGas.value);
                    }
                }
                // Runs for every column, including empty ones. Afterwards every column is
                // tagged with eNewValue; a flow that could not be converted was emptied above.
                LineItemBL.ServiceConditions[i - 2].FlowRateGas = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].FlowRateGas.value, eNewValue);
            }
            // After the loop, element 0's flow value keeps its number and carries eNewValue as its
            // unit.
            LineItemBL.ServiceConditions[0].FlowRateGas = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRateGas.value, eNewValue);
        }

       
        /// <summary>
        /// Converts every pressure-type value per column: P1 (row 2), P2 (row 3), PD (row 4), PV
        /// (row 7), PC (row 13), ChokeDrop (row 14) and P1_Diffuser (row 5). P1 and P2 are handled
        /// before PD because PD is rebuilt from them rather than converted on its own.
        /// </summary>
        private void PressureConversion(long eNewValue, long eOldValue)
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                if (rgvServiceConditions.Rows[2].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("...")))
                {
                    // P1 is converted from eOldValue, the unit the grid held before the change,
                    // not from the unit stored on the value.
                    LineItemBL.ServiceConditions[i - 2].P1 = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].P1.value, eOldValue, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[2].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P1.value);
                }
                if (rgvServiceConditions.Rows[3].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[3].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[3].Cells[i].Value).Equals("...")))
                {
                    // P2 is converted from the uomId stored on the value itself.
                    LineItemBL.ServiceConditions[i - 2].P2 = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].P2.value, LineItemBL.ServiceConditions[i - 2].P2.uomId, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[3].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P2.value);
                }
                if (rgvServiceConditions.Rows[4].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[4].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[4].Cells[i].Value).Equals("...")))
                {
                    // When P2 is not below P1, the message is shown and PD keeps its previous
                    // number. The row 4 cell is still rewritten from that unchanged PD below.
                    if (Convert.ToDouble(LineItemBL.ServiceConditions[i - 2].P2.value) >= Convert.ToDouble(LineItemBL.ServiceConditions[i - 2].P1.value))
                    {
                        RadMessageBox.Show("Inlet pressure can not be less than or equal to outlet pressure.", CommonShared.AppTitle);
                    }
                    else
                    {
                        double _p1;
                        double _p2;
                        double _p2Conv;
                        _p1 = LineItemBL.ServiceConditions[i - 2].P1.value;
                        _p2 = LineItemBL.ServiceConditions[i - 2].P2.value;
                        // P2 is expressed in P1's unit before subtracting. When both cells were
                        // filled, both already carry eNewValue here, so this step changes nothing
                        // in that case.
                        _p2Conv = UnitConversion.ConvertPressure(_p2, LineItemBL.ServiceConditions[i - 2].P2.uomId, LineItemBL.ServiceConditions[i - 2].P1.uomId);
                        // Worked example: P1 = 10 and P2 = 4 in the same unit give PD = 6, tagged
                        // with eNewValue.
                        LineItemBL.ServiceConditions[i - 2].PD = new CommonShared.tUnitValue(_p1 - _p2Conv, eNewValue);
                    }
                    rgvServiceConditions.Rows[4].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PD.value);
                }
                if (rgvServiceConditions.Rows[7].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[7].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[7].Cells[i].Value).Equals("...")))
                {
                    // PV and PV_Calculated are kept in the absolute counterpart of the chosen
                    // unit, both for the conversion target and for the tag. Both are refreshed
                    // together when row 7 has a value.
                    LineItemBL.ServiceConditions[i - 2].PV_Calculated = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PV_Calculated.value, LineItemBL.ServiceConditions[i - 2].PV_Calculated.uomId, UnitConversion.GetAbsolutePressureID(eNewValue)), UnitConversion.GetAbsolutePressureID(eNewValue));
                    LineItemBL.ServiceConditions[i - 2].PV = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PV.value, LineItemBL.ServiceConditions[i - 2].PV.uomId, UnitConversion.GetAbsolutePressureID(eNewValue)), UnitConversion.GetAbsolutePressureID(eNewValue));
                    rgvServiceConditions.Rows[7].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PV.value);
                }
                if (rgvServiceConditions.Rows[13].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[13].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[13].Cells[i].Value).Equals("...")))
                {
                    // PC and PC_Calculated are converted from their own stored units to eNewValue.
                    // Row 13 shows PC, not the calculated value.
                    LineItemBL.ServiceConditions[i - 2].PC_Calculated = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PC_Calculated.value, LineItemBL.ServiceConditions[i - 2].PC_Calculated.uomId, eNewValue), eNewValue);
                    LineItemBL.ServiceConditions[i - 2].PC = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PC.value, LineItemBL.ServiceConditions[i - 2].PC.uomId, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[13].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PC.value);
                }
                if (rgvServiceConditions.Rows[14].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[14].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[14].Cells[i].Value).Equals("...")))
                {
                    // ChokeDrop is converted between the absolute counterparts of its stored unit
                    // and eNewValue, but it is tagged with eNewValue itself.
                    LineItemBL.ServiceConditions[i - 2].ChokeDrop = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value, UnitConversion.GetAbsolutePressureID(LineItemBL.ServiceConditions[i - 2].ChokeDrop.uomId), UnitConversion.GetAbsolutePressureID(eNewValue)), eNewValue);
                    rgvServiceConditions.Rows[14].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value);
                }
                // P1_Diffuser is converted only when IsOrificePlateAccepted is positive and row 5
                // has a value. Otherwise its number is left as is and only retagged below.
                if (LineItemBL.IsOrificePlateAccepted > 0 && rgvServiceConditions.Rows[5].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[5].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[5].Cells[i].Value).Equals("...")))
                {
                    LineItemBL.ServiceConditions[i - 2].P1_Diffuser = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].P1_Diffuser.value, LineItemBL.ServiceConditions[i - 2].P1_Diffuser.uomId, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[5].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P1_Diffuser.value);
                }

                // Every column is retagged, including empty ones. Later conversions read these
                // uomIds, as the P2, PC and ChokeDrop branches above do, so the tags must match
                // the unit now in force.
                LineItemBL.ServiceConditions[i - 2].P1 = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].P1.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].P2 = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].P2.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].PD = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PD.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].PV_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PV_Calculated.value, UnitConversion.GetAbsolutePressureID(eNewValue));
                LineItemBL.ServiceConditions[i - 2].PV = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PV.value, UnitConversion.GetAbsolutePressureID(eNewValue));
                LineItemBL.ServiceConditions[i - 2].PC_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PC_Calculated.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].PC = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PC.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].ChokeDrop = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].P1_Diffuser = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].P1_Diffuser.value, eNewValue);
            }
            // Element 0 carries the unit later read for the whole grid, so its pressure values are
            // retagged again after the loop.
            LineItemBL.ServiceConditions[0].P1 = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].P1.value, eNewValue);
            LineItemBL.ServiceConditions[0].P2 = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].P2.value, eNewValue);
            LineItemBL.ServiceConditions[0].PV_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PV_Calculated.value, UnitConversion.GetAbsolutePressureID(eNewValue));
            LineItemBL.ServiceConditions[0].PV = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PV.value, UnitConversion.GetAbsolutePressureID(eNewValue));
            LineItemBL.ServiceConditions[0].PC_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PC_Calculated.value, eNewValue);
            LineItemBL.ServiceConditions[0].PC = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PC.value, eNewValue);
            LineItemBL.ServiceConditions[0].P1_Diffuser = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].P1_Diffuser.value, eNewValue);
        }
        /// <summary>
        /// Converts only P2, from eOldValue rather than from its stored uomId. PD is not recomputed
        /// here. Every column's P2 is retagged with eNewValue, filled or not.
        /// </summary>
        private void PressureConversionP2(long eNewValue, long eOldValue) //// For P2 unit conversion as this cell become disabled when accept orifice plate is checked
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                if (rgvServiceConditions.Rows[3].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[3].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[3].Cells[i].Value).Equals("...")))
                {
                    LineItemBL.ServiceConditions[i - 2].P2 = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].P2.value, eOldValue, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[3].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P2.value);
                }
                LineItemBL.ServiceConditions[i - 2].P2 = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].P2.value, eNewValue);

            }
        }
        /// <summary>
        /// Converts ChokeDrop directly from eOldValue to eNewValue, without the absolute-unit
        /// mapping that PressureConversion applies. Every column is retagged afterwards.
        /// </summary>
        private void PressureConversionChokeDrop(long eNewValue, long eOldValue) //// For ChokeDrop unit conversion as this cell become disabled when accept orifice plate is checked
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                if (rgvServiceConditions.Rows[14].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[14].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[14].Cells[i].Value).Equals("...")))
                {
                    LineItemBL.ServiceConditions[i - 2].ChokeDrop = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value, eOldValue, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[14].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value);
                }
                LineItemBL.ServiceConditions[i - 2].ChokeDrop = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value, eNewValue);
            }
        }

        /// <summary>
        /// Converts inlet temperature (row 6) and T2 (row 15) per column. At the end, element 0's
        /// temperature tag is set, because GasFlowrateConversion reads the temperature unit from
        /// element 0.
        /// </summary>
        private void TemperatureConversion(long eNewValue, long eOldValue)
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                if (rgvServiceConditions.Rows[6].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("...")))
                {
                    // The new temperature is built from the stored Fahrenheit copy in
                    // temperatureDegF, not from the current value. The result therefore does not
                    // depend on eOldValue or on earlier conversions of this column.
                    LineItemBL.ServiceConditions[i - 2].Temperature = new CommonShared.tUnitValue(UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions.temperatureDegF[i - 2], (long)Enumerators.MeasurementUnitType.TemperatureF, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[6].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].Temperature.value);
                }
                // Runs for every column, so even an empty temperature cell ends up tagged with
                // eNewValue.
                LineItemBL.ServiceConditions[i - 2].Temperature = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].Temperature.value, eNewValue);
                if (rgvServiceConditions.Rows[15].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[15].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[15].Cells[i].Value).Equals("...")))
                {
                    // T2 and T2_Calculated are both converted from eOldValue whenever row 15 shows
                    // a T2. The grid then displays T2.
                    LineItemBL.ServiceConditions[i - 2].T2 = new CommonShared.tUnitValue(UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[i - 2].T2.value, eOldValue, eNewValue), eNewValue);
                    LineItemBL.ServiceConditions[i - 2].T2_Calculated = new CommonShared.tUnitValue(UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[i - 2].T2_Calculated.value, eOldValue, eNewValue), eNewValue);
                    rgvServiceConditions.Rows[15].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].T2.value);
                }
                // Both T2 values are retagged for every column, keeping their tags in line with
                // Temperature's.
                LineItemBL.ServiceConditions[i - 2].T2 = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].T2.value, eNewValue);
                LineItemBL.ServiceConditions[i - 2].T2_Calculated = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].T2_Calculated.value, eNewValue);
            }
            // Element 0's temperature tag is set once more after the loop, matching the unit the
            // gas flow conversion expects to read there.
            LineItemBL.ServiceConditions[0].Temperature = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].Temperature.value, eNewValue);
        }
      
    }
}
