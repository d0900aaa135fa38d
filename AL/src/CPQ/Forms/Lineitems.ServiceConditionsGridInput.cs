/*
 * Filters and tidies numeric input in the service-conditions grid, and carries grid unit changes
 * through to linked rows and stored values. The key-press handler builds the text as it would look
 * after the keystroke and lets CommonBL.validateDecimal decide whether to reject the key, using a
 * flag chosen by the current row. The text-changed handler reverts text that holds a second
 * decimal separator and rewrites the other separator into the current culture's one, with its own
 * rule for row 10. The unit handler works from the current grid row: a unit change in row 2 is
 * copied into several dependent rows, then a switch on the row index runs that row's conversion
 * routine. Every conversion is skipped while checkBindUnit is true or when either the old or the
 * new unit is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using AL.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using UOMConversion;
using Shared;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Textbox event to allow decimal point and digit numeric and double type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvServiceConditions_TextKeyPress(object sender, KeyPressEventArgs e)
        {
            // The flag is false for rows 0, 1 and 18 and true for every other row, and it is
            // passed as the last argument to validateDecimal.
            bool flage = false;
            if (rgvServiceConditions.CurrentCell.RowIndex == 0 || rgvServiceConditions.CurrentCell.RowIndex == 1 || rgvServiceConditions.CurrentCell.RowIndex == 18)
            {
                flage = false;
            }
            else
                flage = true;

            // Control characters such as backspace are let through before any validation, so
            // editing keys are never blocked by the numeric rules.
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }

            string toValidate;
            TextBox textBox = (TextBox)sender;

            // A keystroke replaces any selected text, so the validator must see the text with the
            // selection removed. For example, "12.5" with "2" selected (start 1, length 1) and key
            // '7' gives "1.5" after Remove and "17.5" after Insert.
            if (textBox.SelectionLength > 0)
            {
                toValidate = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.KeyChar.ToString());
            }
            else
            {
                // With nothing selected the character goes in at the caret: "12.5" with the caret
                // at 4 and key '3' gives "12.53".
                toValidate = textBox.Text.Insert(textBox.SelectionStart, e.KeyChar.ToString());
            }

            // Setting Handled to true discards the character, so the validator's result decides
            // whether the key reaches the textbox. It is given the candidate text, the current
            // text, the caret position, the character code and the row flag.
            e.Handled = CommonBL.validateDecimal(toValidate, textBox.Text, textBox.SelectionStart, 10, 6, (int)e.KeyChar, flage);
        }

        /// <summary>
        /// Method to alloow user to enter only decimal point as per the culture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvServiceConditions_TextChanged(object sender, EventArgs e)
        {
            // Row 10 takes the other branch below, which only acts in comma-separator cultures and
            // reparses the text instead of filtering characters.
            if (rgvServiceConditions.CurrentCell.RowIndex != 10)
            {
                int count = 0, index = 0;
                TextBox txt = sender as TextBox;
                // Only '.' is counted when the culture uses a dot. Every other culture, including
                // one whose separator is neither '.' nor ',', counts commas.
                if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                {
                    for (index = 0; index < txt.Text.Length; index++)
                    {
                        if (txt.Text[index] == '.')
                            count++;
                    }
                }
                else
                {
                    for (index = 0; index < txt.Text.Length; index++)
                    {
                        if (txt.Text[index] == ',')
                            count++;
                    }
                }
                // A second separator, as in "1.2.", reverts the text to the cell's stored value.
                // Convert.ToString turns a null cell value into an empty string.
                if (count > 1)
                    txt.Text = Convert.ToString(rgvServiceConditions.Rows[rgvServiceConditions.CurrentCell.RowIndex].Cells[rgvServiceConditions.CurrentCell.ColumnIndex].Value);

                if (!string.IsNullOrEmpty(txt.Text))
                {
                    // Text that parses as an integer needs no cleanup. The parse reuses index as
                    // its out variable, which is harmless because the loops above have finished.
                    if (!int.TryParse(txt.Text, out index))
                    {
                        // The literal "..." that the grid uses as a cell placeholder is left as it
                        // is.
                        if (txt.Text.Trim() != "...")
                        {
                            // The text is rebuilt keeping digits, '-' and the culture's separator;
                            // the other separator is converted and everything else is dropped. In
                            // a comma culture "1.5a" becomes "1,5".
                            StringBuilder sb = new StringBuilder();
                            for (int i = 0; i < txt.Text.Length; i++)
                            {
                                if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                                {
                                    if ((char.IsNumber(txt.Text[i])) || (txt.Text[i]) == '-' || ((txt.Text[i]) == ','))
                                        sb.Append(txt.Text[i]);

                                    else if (txt.Text[i] == '.')
                                        sb.Append(',');
                                }
                                else
                                {
                                    if ((char.IsNumber(txt.Text[i])) || (txt.Text[i]) == '-' || ((txt.Text[i]) == '.'))
                                        sb.Append(txt.Text[i]);
                                    else if (txt.Text[i] == ',')
                                        sb.Append('.');
                                }
                            }

                            // Assigning a changed Text raises TextChanged again; the second pass
                            // sees text that is already clean and makes no further change.
                            txt.Text = sb.ToString();
                        }
                    }
                }
            }
            else
            {
                TextBox txt = sender as TextBox;
                // For row 10 nothing happens when the text is empty or the culture uses a dot as
                // its separator.
                if (!string.IsNullOrEmpty(txt.Text) && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                {
                    for (int i = 0; i < txt.Text.Length; i++)
                    {
                        // Digits and commas leave the text as it is. Text is read again on each
                        // pass, so after a rewrite the loop goes on over the new text.
                        if (char.IsNumber(txt.Text[i]) || txt.Text[i] == ',')
                            txt.Text = Convert.ToString(txt.Text);
                        else
                        {
                            double db;
                            // Any other character triggers a parse with '.' replaced by the
                            // culture separator, and a successful parse replaces the text with the
                            // number in current-culture format: "1.5" becomes "1,5", parses as 1.5
                            // and is written back as "1,5".
                            if (double.TryParse(txt.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out db))
                                txt.Text = db.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selection changed unit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvServiceConditions_UnitSelectedValueChanged(object sender, ValueChangedEventArgs e)
        {
            // A row-2 unit change fills the related rows: rows 3, 5 and 13 take the same unit, and
            // rows 4 and 14 take its absolute-pressure counterpart from UnitConversion. Row 7 gets
            // the name of that absolute-pressure unit, looked up by id. SetGaugePressure then runs
            // with the new unit's id.
            if (rgvServiceConditions.CurrentRow.Index == 2 && e.NewValue != null && e.OldValue != null && !checkBindUnit)
            {
                rgvServiceConditions.Rows[3].Cells[1].Value = e.NewValue;
                rgvServiceConditions.Rows[14].Cells[1].Value = UnitConversion.GetAbsolutePressure(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));
                rgvServiceConditions.Rows[4].Cells[1].Value = UnitConversion.GetAbsolutePressure(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));
                rgvServiceConditions.Rows[7].Cells[1].Value = CommonShared.GetUnits(UnitConversion.GetAbsolutePressureID(CommonShared.GetUnitsID(Convert.ToString(e.NewValue))));
                rgvServiceConditions.Rows[13].Cells[1].Value = e.NewValue;
                rgvServiceConditions.Rows[5].Cells[1].Value = e.NewValue;
                SetGaugePressure(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));

                // When an orifice plate has been accepted, the unit change marks the orifice page
                // with the Cross image and turns the calculate-plate button red (255, 102, 102).
                if (LineItemBL.IsOrificePlateAccepted > 0)
                {
                    rpvpOrifice.Image = Properties.Resources.Cross;
                    btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
                }

            }
            // The switch runs even after the row-2 block above, and each case returns. A
            // conversion from the old unit to the new one needs both values, so most cases require
            // OldValue as well as NewValue to be non-null.
            switch (rgvServiceConditions.CurrentRow.Index)
            {
                case (int)gridRowIndex.FlowRateLiq:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        LiquidFlowRateConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;
                case (int)gridRowIndex.FlowRateGas:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        GasFlowrateConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;
                case (int)gridRowIndex.P1:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        PressureConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;
                case (int)gridRowIndex.P2:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        PressureConversionP2(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;
                case (int)gridRowIndex.ChokeDrop:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        PressureConversionChokeDrop(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;
                case (int)gridRowIndex.Temperature:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        TemperatureConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    // Row 15 takes the new temperature unit even when there was no old unit, so it
                    // stays in the same unit as the temperature row.
                    if (e.NewValue != null && !checkBindUnit)
                    {
                        rgvServiceConditions.Rows[15].Cells[1].Value = e.NewValue;
                    }
                    return;
                case (int)gridRowIndex.PV:
                    // Columns 2 through MaxServiceConditions + 1 each hold one service condition,
                    // and column i maps to ServiceConditions[i - 2], so column 2 is
                    // ServiceConditions[0].
                    for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
                    {
                        if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                        {
                            // Only cells holding a real value, not empty and not "...", have their
                            // calculated and entered vapor pressures converted from the old unit
                            // to the new one. The cell then shows the converted PV in common
                            // format.
                            if (rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value != null && !rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value.ToString().Equals("") && !rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value.ToString().Equals("..."))
                            {
                                LineItemBL.ServiceConditions[i - 2].PV_Calculated = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PV_Calculated.value,   //--> Vapor pressure unit conversion
                                                                                    (long)CommonShared.GetUnitsID(Convert.ToString(e.OldValue)),
                                                                                    (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue))), (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));

                                LineItemBL.ServiceConditions[i - 2].PV = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PV.value,
                                                                                    (long)CommonShared.GetUnitsID(Convert.ToString(e.OldValue)),
                                                                                    (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue))), (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));

                                rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PV.value);
                            }
                            // Every column's PV gets the new unit id while keeping its value, so
                            // blank cells also carry the new unit. For converted cells this
                            // repeats the unit already set above.
                            LineItemBL.ServiceConditions[i - 2].PV = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PV.value, (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));
                        }
                    }
                    if (e.NewValue != null && !checkBindUnit)
                    {
                        // ServiceConditions[0] takes the new unit even when OldValue is null, so
                        // the first condition has a unit before any conversion has run.
                        LineItemBL.ServiceConditions[0].PV = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PV.value, (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));
                    }
                    return;
                case (int)gridRowIndex.PC:
                    // Critical pressure follows the same steps as vapor pressure: convert the
                    // calculated and entered values for cells holding a value, show the result,
                    // then give every column the new unit.
                    for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
                    {
                        if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                        {
                            if (rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value != null && !rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value.ToString().Equals("") && !rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value.ToString().Equals("..."))
                            {
                                LineItemBL.ServiceConditions[i - 2].PC_Calculated = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PC_Calculated.value,       //Critical pressure unit conversion
                                                                                      (long)CommonShared.GetUnitsID(Convert.ToString(e.OldValue)),
                                                                                      (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue))), (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));

                                LineItemBL.ServiceConditions[i - 2].PC = new CommonShared.tUnitValue(UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PC.value,
                                                                                      (long)CommonShared.GetUnitsID(Convert.ToString(e.OldValue)),
                                                                                      (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue))), (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));

                                rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PC.value);
                            }
                            LineItemBL.ServiceConditions[i - 2].PC = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[i - 2].PC.value, (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));
                        }
                    }
                    if (e.NewValue != null && !checkBindUnit)
                    {
                        // As with PV, ServiceConditions[0].PC takes the new unit whenever a new
                        // unit is present, even without an old one.
                        LineItemBL.ServiceConditions[0].PC = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PC.value, (long)CommonShared.GetUnitsID(Convert.ToString(e.NewValue)));
                    }
                    return;
                case (int)gridRowIndex.Density:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        DensityConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                        // The density dropdown is set to the new unit's id so that it shows the
                        // same unit as the grid row.
                        ddlDensity.SelectedValue = CommonShared.GetUnitsID(Convert.ToString(e.NewValue));
                    }
                    return;
                case (int)gridRowIndex.Viscosity:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        ViscosityConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;
                case (int)gridRowIndex.PercentOpen:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        EstTravelConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    return;

                case (int)gridRowIndex.VelocityValveOutlet:
                // Both velocity rows run the same conversion, and afterwards rows 21 and 22 both
                // take the new unit, so a change in either row keeps the two in one unit.
                case (int)gridRowIndex.VelocityPipeOutlet:
                    if (e.NewValue != null && e.OldValue != null && !checkBindUnit)
                    {
                        VelocityConversion(CommonShared.GetUnitsID(Convert.ToString(e.NewValue)), CommonShared.GetUnitsID(Convert.ToString(e.OldValue)));
                    }
                    if (e.NewValue != null && !checkBindUnit)
                    {
                        rgvServiceConditions.Rows[22].Cells[1].Value = e.NewValue;
                        rgvServiceConditions.Rows[21].Cells[1].Value = e.NewValue;
                    }
                    return;

            }
        }

    }
}
