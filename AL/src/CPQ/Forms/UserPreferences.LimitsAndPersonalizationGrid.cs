/*
 * Handles input on the user preferences form: key filtering for numeric boxes, unit switching for
 * the velocity limits, min/max checks on design pressure and temperature when focus leaves a box,
 * currency tooltips, and the personalization grid's check boxes. Each velocity drop-down has a
 * SelectedIndexChanging handler that stores the still-current unit in UserPreferencesBL. The
 * matching SelectedIndexChanged handler then uses that stored unit as the "from" unit to convert
 * the typed limit into the new unit, so the Changing handler must run first. In the
 * personalization grid, the SummarySeq and GridSeq columns number the checked rows 1..n. Checking
 * a row appends the next number, and unchecking closes the gap. Shared.CommonShared.DesignMinPress
 * receives the min design pressure converted to bar(a).
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using System.Drawing.Text;
using UOMConversion;
using DL;
using Telerik.WinControls.UI.Data;
using BL.Common;
using BL.CPQ;
namespace AL.CPQ.Forms
{
    public partial class UserPreferences : Common.ModalForm
    {
        #region Method

        /// <summary>
        /// Filters keystrokes for the maximum liquid velocity box. It builds the text the box would
        /// hold if the key were accepted and asks CommonBL.validateDecimal whether to reject it;
        /// e.Handled = true means the key is dropped. Example: text "12.3" with the caret at the
        /// end and key '4' gives the candidate "12.34", which is what the validator sees.
        /// </summary>
        private void txtMaximumLiquidVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passed to the validator so that a leading minus sign is refused.
            bool isNegatieAllowed = false;
            bool controlKeyPressed = false;
            // Control characters skip validation here and are dealt with by the block after the
            // if/else.
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                controlKeyPressed = true;
            }
            else
            {
                controlKeyPressed = false;
                string strChangedTextVal;
                // With a selection, the typed character takes the place of the selected text.
                // Otherwise it is inserted at the caret.
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    strChangedTextVal = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                    strChangedTextVal = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                // The 5 and 1 are passed unchanged to the validator together with the original
                // text and caret position.
                e.Handled = CommonBL.validateDecimal(strChangedTextVal, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 1, e.KeyChar, isNegatieAllowed);
            }
            // Reached by rejected keys and by every control character. Backspace leaves e.Handled
            // as it is, which is false for a control key, so it still edits. Character code 22 is
            // explicitly let through. Any other control character ends up suppressed.
            if (e.Handled || controlKeyPressed)
            {
                if (e.KeyChar == (char)Keys.Back)
                {
                    return;
                }
                if (e.KeyChar == (char)22)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Runs after the liquid velocity unit changes. UserPreferencesBL.LiquidVelocityUOM still
        /// holds the previous unit, recorded by ddlLiquidVelocityUOM_SelectedIndexChanging. The
        /// typed limit is converted from that unit to the new selection and reformatted. Example:
        /// with "3" in the box and the unit switched, the box is rewritten with
        /// UnitConversion.ConvertVelocity(3, oldUnit, newUnit) passed through
        /// CommonBL.UnitValueFormat.
        /// </summary>
        private void ddlLiquidVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (txtLiquidVelocityLimit.Text != null && txtLiquidVelocityLimit.Text != string.Empty && txtLiquidVelocityLimit.Text != "-" && txtLiquidVelocityLimit.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && txtLiquidVelocityLimit.Text != "-." && ddlFlashingVelocityUOM.SelectedValue != null)
            {
                double ilabelText = Convert.ToDouble(txtLiquidVelocityLimit.Text);
                txtLiquidVelocityLimit.Text = Convert.ToString(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(ilabelText, (long)UserPreferencesBL.LiquidVelocityUOM, Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue))));
                // The flashing limit is converted with the liquid velocity's old unit, because the
                // flashing unit is set to follow the liquid unit below.
                if (txtFlashingVelocityLimit.Text != null && txtFlashingVelocityLimit.Text != string.Empty && txtFlashingVelocityLimit.Text != "-" && txtFlashingVelocityLimit.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && txtFlashingVelocityLimit.Text != "-.")
                {
                    double ival2 = Convert.ToDouble(txtFlashingVelocityLimit.Text);
                    txtFlashingVelocityLimit.Text = Convert.ToString(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(ival2, (long)UserPreferencesBL.LiquidVelocityUOM, Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue))));
                }
                else
                {
                    // A flashing value that is blank or only partly typed cannot be converted, so
                    // it is cleared.
                    txtFlashingVelocityLimit.Text = string.Empty;
                }
                ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
                
            }
            // Keeps the flashing unit selection equal to the liquid unit whether or not any
            // conversion happened above.
            ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
        }
        private void ddlFlashingVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Converts the cavitating limit from the unit stored by
        /// ddlCavitatingVelocityUOM_SelectedIndexChanging to the newly selected unit, using the
        /// same partial-entry guard as the liquid handler.
        /// </summary>
        private void ddlCavitatingVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (txtCavitatingVelocityLimit.Text != null && txtCavitatingVelocityLimit.Text != string.Empty && txtCavitatingVelocityLimit.Text != "-" && txtCavitatingVelocityLimit.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && txtCavitatingVelocityLimit.Text != "-.")
            {
                double ilabelText = Convert.ToDouble(txtCavitatingVelocityLimit.Text);
                txtCavitatingVelocityLimit.Text = Convert.ToString(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(ilabelText, (long)UserPreferencesBL.CavitatingVelocityUOM, Convert.ToInt32(ddlCavitatingVelocityUOM.SelectedValue))));

            }
            // Sets the flashing unit back to the liquid unit, the same last step as in the liquid
            // handler.
            ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
        }

        /// <summary>
        /// Supplies the tooltip for the currency box's editable area. It looks up the row in the
        /// bound DataTable whose CurrencyCode equals the displayed text and shows that row's
        /// Currency column.
        /// </summary>
        private void ddlCurrency_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            if (sender is RadDropDownListEditableAreaElement)
            {
                DataTable dt = (DataTable)ddlCurrency.DataSource;
                // The filter is built by concatenating the displayed text into the expression.
                // dr[0] below assumes at least one row matched; an empty result makes that index
                // throw.
                DataRow[] dr = dt.Select("CurrencyCode='" + ((RadDropDownListEditableAreaElement)sender).TextBox.TextBoxItem.Text + "'");
                e.ToolTipText = dr[0]["Currency"].ToString();
            }
        }

        /// <summary>
        /// Gives each item in the open currency list a tooltip taken from its bound row's Currency
        /// column. Items not bound to a DataRowView keep their tooltip.
        /// </summary>
        private void ddlCurrency_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            DataRowView drv = args.VisualItem.Data.DataBoundItem as DataRowView;
            if (drv != null)
            {
                ((RadItem)args.VisualItem).ToolTipText = Convert.ToString(drv.Row["Currency"]);
            }
        }

        /// <summary>
        /// Checks the max design temperature when focus leaves it.
        /// </summary>
        private void csUnitValueMaxDesignTemperature_Leave(object sender, EventArgs e)
        {
            // A lone sign or lone decimal separator is cleared and focus is returned. The method
            // then exits, so no comparison runs on a half-typed value.
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-" || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-." || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;
                csUnitValueMaxDesignTemperature.Focus();
                return;
            }

            // The comparison runs only when both min and max hold text. The numbers are compared
            // as typed, with no unit conversion. Example: min 100 and max 50 shows the error,
            // clears max and refocuses it.
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignTemperature.TextBoxComponent.Text != string.Empty)
            {
                if (Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text))
                {
                    RadMessageBox.Show("Max Design Temperature should be greater than or equal to Min Design Temperature.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;
                    csUnitValueMaxDesignTemperature.Focus();
                }

            }
        }

        /// <summary>
        /// Same pattern as the max temperature check, applied to design pressure: partial entries
        /// are cleared first, then a max below the min is cleared with an error.
        /// </summary>
        private void csUnitValueMaxDesignPressure_Leave(object sender, EventArgs e)
        {
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-" || csUnitValueMaxDesignPressure.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-." || csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;
                csUnitValueMaxDesignPressure.Focus();
                return;
            }
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignPressure.TextBoxComponent.Text != string.Empty)
            {
                if (Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text))
                {
                    RadMessageBox.Show("Min Design Pressure should be less than or equal to Max Design Pressure.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;
                    csUnitValueMaxDesignPressure.Focus();
                }

            }

        }

        /// <summary>
        /// Checks the min design pressure on focus loss. First it tidies a partial entry, then it
        /// enforces a floor of 0 bar(a), then it compares against the max.
        /// </summary>
        private void csUnitValueMinDesignPressure_Leave(object sender, EventArgs e)
        {
            // Unlike the max handlers there is no return here. After the text is cleared, the
            // later blocks see an empty string and skip their work.
            if (csUnitValueMinDesignPressure.TextBoxComponent.Text == null ||  csUnitValueMinDesignPressure.TextBoxComponent.Text == "-" || csUnitValueMinDesignPressure.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMinDesignPressure.TextBoxComponent.Text == "-." || csUnitValueMinDesignPressure.TextBoxComponent.Text == "-" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                csUnitValueMinDesignPressure.Focus();
            }

            // Needs both a selected unit and a value. The typed value is converted from the
            // selected unit to bar(a) and kept in Shared.CommonShared.DesignMinPress.
            if (csUnitValueMinDesignPressure.DropDownComponent.SelectedValue != null && csUnitValueMinDesignPressure.TextBoxComponent.Text != string.Empty)
            {
                Shared.CommonShared.DesignMinPress = UnitConversion.ConvertPressure(Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text), Convert.ToInt32(csUnitValueMinDesignPressure.DropDownComponent.SelectedValue), ((long)UnitConversion.UnitCategoryType.Bara));
                // The floor is checked on the converted value, so a negative reading in a gauge or
                // other unit is rejected only if it falls below 0 bar(a). The return stops the
                // min/max comparison from running on the cleared box.
                if (Shared.CommonShared.DesignMinPress < 0)
                {
                    RadMessageBox.Show("Min Design Pressure should be greater than or equal to 0 bar(a)", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                    csUnitValueMinDesignPressure.Focus();
                    return;
                }
            }

            // Compares the typed min and max as raw numbers. If max is smaller, the min just
            // entered is cleared, not the max.
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignPressure.TextBoxComponent.Text != string.Empty)
            {
                if (Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text) < Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text))
                {
                    RadMessageBox.Show("Max Design Pressure should be greater than or equal to Min Design Pressure.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                    csUnitValueMinDesignPressure.Focus();
                }

            }

        }

        /// <summary>
        /// Min design temperature counterpart of the min pressure check. Partial entries are
        /// cleared without returning, and a min above the max is cleared with an error.
        /// </summary>
        private void csUnitValueMinDesignTemperature_Leave(object sender, EventArgs e)
        {
            if (csUnitValueMinDesignTemperature.TextBoxComponent.Text == null ||  csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-" || csUnitValueMinDesignTemperature.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-." || csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;
                csUnitValueMinDesignTemperature.Focus();
            }
            if (csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue != null && csUnitValueMinDesignTemperature.TextBoxComponent.Text != string.Empty)
            {
                UnitConversion.ConvertTemperature(Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text), Convert.ToInt32(csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue), ((long)UnitConversion.UnitCategoryType.DegC));
            }

            // As with pressure, the value that loses focus is the one cleared when max is smaller
            // than min.
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignTemperature.TextBoxComponent.Text != string.Empty)
            {
                if (Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text) < Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text))
                {
                    RadMessageBox.Show("Max Design Temperature should be greater than or equal to Min Design Temperature.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;
                    csUnitValueMinDesignTemperature.Focus();
                }
            }

        }

        #endregion

        /// <summary>
        /// Runs before the selection moves, so SelectedValue here is still the outgoing flashing
        /// unit. It is stored only when UserPreferencesBL.RowCount is above zero.
        /// </summary>
        private void ddlFlashingVelocityUOM_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (UserPreferencesBL.RowCount > 0)
            {
                UserPreferencesBL.FlashingVelocityUOM = Convert.ToInt32(ddlFlashingVelocityUOM.SelectedValue);
            }
        }

        /// <summary>
        /// Records the outgoing liquid unit before the change.
        /// ddlLiquidVelocityUOM_SelectedIndexChanged reads it as the source unit for conversion.
        /// Nothing is stored while there is no selection or RowCount is 0.
        /// </summary>
        private void ddlLiquidVelocityUOM_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (UserPreferencesBL.RowCount > 0 && ddlLiquidVelocityUOM.SelectedValue != null)
            {
                UserPreferencesBL.LiquidVelocityUOM = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
            }
        }

        /// <summary>
        /// Records the outgoing cavitating unit for ddlCavitatingVelocityUOM_SelectedIndexChanged
        /// to convert from, under the same conditions as the liquid handler.
        /// </summary>
        private void ddlCavitatingVelocityUOM_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (UserPreferencesBL.RowCount > 0 && ddlCavitatingVelocityUOM.SelectedValue != null)
            {
                UserPreferencesBL.CavitatingVelocityUOM = Convert.ToInt32(ddlCavitatingVelocityUOM.SelectedValue);
            }
        }


        /// <summary>
        /// Keeps the personalization grid's two ordering columns consistent as check boxes change.
        /// Column 0 toggles a row in both lists, column 1 only the summary list, and column 2 only
        /// the grid list. Checking gives the row the largest existing sequence plus 1. Unchecking
        /// nulls its sequence and decrements every larger one. Example: GridSeq values 1, 2, 3;
        /// unchecking the row holding 2 leaves that row null and turns 3 into 2, and checking
        /// another row afterwards gives it 3.
        /// </summary>
        private void radGridPersonalization_ValueChanged(object sender, EventArgs e)
        {
           // Save the scroll position
            RadScrollBarElement scrollbar = radGridPersonalization.TableElement.VScrollBar;
            // The edits below can move the grid's scroll position, so the current offset is saved
            // and restored at the end.
            int previousValue = scrollbar.Value;
            // Only changes coming from the check box editor are handled, identified by the
            // sender's full type name. Other editors fall straight through to the scroll restore.
            if (sender.GetType().FullName == "Telerik.WinControls.UI.RadCheckBoxEditor")
            {
                // The editor's new checked state. In the branches below, the row's SummaryCheck
                // and GridCheck cells are read as the state before this click.
                bool tempbool = Convert.ToBoolean(radGridPersonalization.ActiveEditor.Value);
                // If a custom personalization record exists for this profile, attribute and
                // product type, the row cannot be toggled and the else branch reverts it.
                bool isDataExistsInUserPrefPersonalizationCustom = CommonBL.IsDataAlreadyPresentIn_UserPreference_Pesonalization_Custom(Convert.ToInt32(ddlProfileName.SelectedValue), Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["AttributeId"].Value), Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["ProductTypeId"].Value));
                if (!isDataExistsInUserPrefPersonalizationCustom)
                {
                    if (Convert.ToInt32(((GridCellElement)((BaseInputEditor)sender).OwnerElement).GridViewElement.CurrentCell.ColumnIndex) == 0)
                     {
                         // The row is already in both lists. Turning the column-0 box on again
                         // changes nothing, so the method returns before the scroll restore.
                         // Turning it off removes the row from both lists.
                         if (Convert.ToBoolean(radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value) == true && Convert.ToBoolean(radGridPersonalization.CurrentRow.Cells["GridCheck"].Value) == true)
                         {
                             if (tempbool == true)
                             {
                                 return;
                             }

                             int currentSummarySeq = Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value);
                             int currentGridSeq = Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["GridSeq"].Value);
                             // Closes the gaps left by the row being removed: every row with a
                             // larger SummarySeq or GridSeq moves down by one.
                             for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                             {
                                 if (radGridPersonalization.Rows[i].Cells["SummarySeq"].Value != null && currentSummarySeq < Convert.ToInt32(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value))
                                 {
                                     // Each BeginUpdate/EndUpdate pair wraps a single cell write
                                     // so the grid refreshes once per change.
                                     radGridPersonalization.BeginUpdate();
                                     radGridPersonalization.Rows[i].Cells["SummarySeq"].Value = Convert.ToInt32(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value) - 1;
                                     radGridPersonalization.EndUpdate();
                                 }
                                 if (radGridPersonalization.Rows[i].Cells["GridSeq"].Value != null && currentGridSeq < Convert.ToInt32(radGridPersonalization.Rows[i].Cells["GridSeq"].Value))
                                 {
                                     radGridPersonalization.BeginUpdate();
                                     radGridPersonalization.Rows[i].Cells["GridSeq"].Value = Convert.ToInt32(radGridPersonalization.Rows[i].Cells["GridSeq"].Value) - 1;
                                     radGridPersonalization.EndUpdate();
                                 }
                             }

                             radGridPersonalization.BeginUpdate();
                             radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value = null;
                             radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value = false;
                             radGridPersonalization.CurrentRow.Cells["GridCheck"].Value = false;
                             radGridPersonalization.CurrentRow.Cells["GridSeq"].Value = null;
                             radGridPersonalization.EndUpdate();

                         }
                         else if (Convert.ToBoolean(radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value) == true)
                         {
                             int currentrow = radGridPersonalization.CurrentRow.Index;
                             int max = 0;

                             if (tempbool == true)
                             {
                                 for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                                 {
                                     // Rows with a null GridSeq are skipped. max starts at 0, so
                                     // the first row added to an empty list gets 1.
                                     if (radGridPersonalization.Rows[i].Cells["GridSeq"].Value != null && max < int.Parse(radGridPersonalization.Rows[i].Cells["GridSeq"].Value.ToString()))
                                     {
                                         max = int.Parse(radGridPersonalization.Rows[i].Cells["GridSeq"].Value.ToString());
                                     }
                                 }
                                 radGridPersonalization.BeginUpdate();
                                 radGridPersonalization.CurrentRow.Cells["GridSeq"].Value =  max + 1;
                                 radGridPersonalization.CurrentRow.Cells["GridCheck"].Value = true;
                                 radGridPersonalization.EndUpdate();

                             }

                             else
                             {
                                 // The row's current summary position. Rows after it shift up one
                                 // place before this row's SummarySeq is nulled.
                                 int temp = Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value);
                                 for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                                 {
                                     if (radGridPersonalization.Rows[i].Cells["SummarySeq"].Value != null && temp < Convert.ToInt32(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value))
                                     {
                                         radGridPersonalization.BeginUpdate();
                                         radGridPersonalization.Rows[i].Cells["SummarySeq"].Value = Convert.ToInt32(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value) - 1;
                                         radGridPersonalization.EndUpdate();
                                     }
                                 }

                                 radGridPersonalization.BeginUpdate();
                                 radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value = null;
                                 radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value = false;
                                 radGridPersonalization.EndUpdate();
                             }

                         }
                         else if (Convert.ToBoolean(radGridPersonalization.CurrentRow.Cells["GridCheck"].Value) == true)
                         {
                             int currentrow = radGridPersonalization.CurrentRow.Index;
                             int max = 0;
                             if (tempbool == true)
                             {
                                 for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                                 {
                                     if (radGridPersonalization.Rows[i].Cells["SummarySeq"].Value != null && max < int.Parse(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value.ToString()))
                                     {
                                         max = int.Parse(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value.ToString());
                                     }
                                 }
                                 radGridPersonalization.BeginUpdate();
                                 radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value = max + 1;
                                 radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value = true;
                                 radGridPersonalization.EndUpdate();

                             }
                             else
                             {
                                 int temp1 = Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["GridSeq"].Value);
                                 for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                                 {
                                     if (radGridPersonalization.Rows[i].Cells["GridSeq"].Value != null && temp1 < Convert.ToInt32(radGridPersonalization.Rows[i].Cells["GridSeq"].Value))
                                     {
                                         radGridPersonalization.BeginUpdate();
                                         radGridPersonalization.Rows[i].Cells["GridSeq"].Value = Convert.ToInt32(radGridPersonalization.Rows[i].Cells["GridSeq"].Value) - 1;
                                         radGridPersonalization.EndUpdate();
                                     }
                                 }
                                 radGridPersonalization.BeginUpdate();
                                 radGridPersonalization.CurrentRow.Cells["GridSeq"].Value = null;
                                 radGridPersonalization.CurrentRow.Cells["GridCheck"].Value = false;
                                 radGridPersonalization.EndUpdate();
                             }
                         }
                         else
                         {
                             if (tempbool == true)
                             {
                                 int maxSummarySeq = 0;
                                 int maxGridSeq = 0;
                                 int currentrow = radGridPersonalization.CurrentRow.Index;
                                 for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                                 {
                                     if (radGridPersonalization.Rows[i].Cells["SummarySeq"].Value != null && maxSummarySeq < int.Parse(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value.ToString()))
                                     {
                                         maxSummarySeq = int.Parse(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value.ToString());
                                     }
                                     if (radGridPersonalization.Rows[i].Cells["GridSeq"].Value != null && maxGridSeq < int.Parse(radGridPersonalization.Rows[i].Cells["GridSeq"].Value.ToString()))
                                     {
                                         maxGridSeq = int.Parse(radGridPersonalization.Rows[i].Cells["GridSeq"].Value.ToString());
                                     }
                                 }
                                 radGridPersonalization.BeginUpdate();
                                 radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value = maxSummarySeq + 1;
                                 radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value = true;
                                 radGridPersonalization.CurrentRow.Cells["GridCheck"].Value = true;
                                 radGridPersonalization.CurrentRow.Cells["GridSeq"].Value = maxGridSeq + 1;
                                 radGridPersonalization.EndUpdate();

                             }
                         }

                     }
                     else if (Convert.ToInt32(((GridCellElement)((BaseInputEditor)sender).OwnerElement).GridViewElement.CurrentCell.ColumnIndex) == 1)
                     {
                         // Summary-only toggle. Only SummarySeq is assigned or removed here; the
                         // checked cell itself is set by the editor.
                         int currentrow = radGridPersonalization.CurrentRow.Index;

                         if (tempbool == true)
                         {
                             int max = 0;
                             for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                             {
                                 if (radGridPersonalization.Rows[i].Cells["SummarySeq"].Value != null && max < int.Parse(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value.ToString()))
                                 {
                                     max = int.Parse(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value.ToString());
                                 }
                             }
                             radGridPersonalization.BeginUpdate();
                             radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value = max + 1;
                             radGridPersonalization.EndUpdate();

                         }
                         else
                         {
                             // Convert.ToInt32 turns a null SummarySeq into 0. In that case every
                             // row with a positive SummarySeq would be decremented.
                             int temp = Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value);
                             for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                             {
                                 if (radGridPersonalization.Rows[i].Cells["SummarySeq"].Value != null && temp < Convert.ToInt32(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value))
                                 {
                                     radGridPersonalization.BeginUpdate();
                                     radGridPersonalization.Rows[i].Cells["SummarySeq"].Value = Convert.ToInt32(radGridPersonalization.Rows[i].Cells["SummarySeq"].Value) - 1;
                                     radGridPersonalization.EndUpdate();
                                 }
                             }

                             radGridPersonalization.BeginUpdate();
                             radGridPersonalization.CurrentRow.Cells["SummarySeq"].Value = null;
                             radGridPersonalization.EndUpdate();

                         }

                     }
                     else if (Convert.ToInt32(((GridCellElement)((BaseInputEditor)sender).OwnerElement).GridViewElement.CurrentCell.ColumnIndex) == 2)
                     {
                         // Grid-only toggle, the GridSeq counterpart of the column-1 branch.
                         int currentrow = radGridPersonalization.CurrentRow.Index;
                         if (tempbool == true)
                         {
                             int max = 0;
                             for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                             {
                                 if (radGridPersonalization.Rows[i].Cells["GridSeq"].Value != null && max < int.Parse(radGridPersonalization.Rows[i].Cells["GridSeq"].Value.ToString()))
                                 {
                                     max = int.Parse(radGridPersonalization.Rows[i].Cells["GridSeq"].Value.ToString());
                                 }
                             }
                             radGridPersonalization.BeginUpdate();
                             radGridPersonalization.CurrentRow.Cells["GridSeq"].Value = max + 1;
                             radGridPersonalization.EndUpdate();
                         }
                         else
                         {
                             int temp = Convert.ToInt32(radGridPersonalization.CurrentRow.Cells["GridSeq"].Value);
                             for (int i = 0; i < radGridPersonalization.Rows.Count; i++)
                             {
                                 if (radGridPersonalization.Rows[i].Cells["GridSeq"].Value != null && temp < Convert.ToInt32(radGridPersonalization.Rows[i].Cells["GridSeq"].Value))
                                 {
                                     radGridPersonalization.BeginUpdate();
                                     radGridPersonalization.Rows[i].Cells["GridSeq"].Value = Convert.ToInt32(radGridPersonalization.Rows[i].Cells["GridSeq"].Value) - 1;
                                     radGridPersonalization.EndUpdate();
                                 }
                             }
                             radGridPersonalization.BeginUpdate();
                             radGridPersonalization.CurrentRow.Cells["GridSeq"].Value = null;
                             radGridPersonalization.EndUpdate();
                         }

                     }
                }
                else
                {
                    // Reverts the click for a row with a custom personalization record. Both check
                    // cells are set to false and the editor is forced off.
                    radGridPersonalization.BeginUpdate();
                    // The handler is detached while the values are written so that setting the
                    // editor does not raise ValueChanged and re-enter this method. It is attached
                    // again right after.
                    radGridPersonalization.ValueChanged -= new EventHandler(radGridPersonalization_ValueChanged);
                    radGridPersonalization.CurrentRow.Cells["SummaryCheck"].Value = false;
                    radGridPersonalization.CurrentRow.Cells["GridCheck"].Value = false;
                    radGridPersonalization.ActiveEditor.Value = ToggleState.Off;
                    radGridPersonalization.ValueChanged += new EventHandler(radGridPersonalization_ValueChanged);
                    radGridPersonalization.EndUpdate();
                }
                
            }

            // Restores the saved offset within the range the scroll bar can reach. Example:
            // Minimum 0, Maximum 200, LargeChange 50 gives an upper limit of 151, so a saved 180
            // becomes 151.
            radGridPersonalization.TableElement.VScrollBar.Value = ClampValue(previousValue, scrollbar.Minimum, scrollbar.Maximum - scrollbar.LargeChange + 1);
        }

        /// <summary>
        /// Limits value to [minimum, maximum]. The upper bound is applied only when maximum is
        /// positive. If the computed scroll limit is zero or negative, a value at or above minimum
        /// is returned unchanged.
        /// </summary>
        private int ClampValue(int value, int minimum, int maximum)
        {
            if (value < minimum)
            {
                return minimum;
            }

            // Example: value 30 with maximum -5 is not capped and 30 is returned. Value 30 with
            // maximum 20 returns 20.
            if (maximum > 0 && value > maximum)
            {
                return maximum;
            }

            return value;
        }

        /// <summary>
        /// Each time a spin editor opens in the personalization grid, a key filter is attached to
        /// its hosted text box. Other editor types are left alone.
        /// </summary>
        private void radGridPersonalization_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            GridSpinEditor spinEditor = e.ActiveEditor as GridSpinEditor;
            if (spinEditor != null)
            {
                GridSpinEditorElement spinElement = spinEditor.EditorElement as GridSpinEditorElement;
                spinElement.TextBoxItem.HostedControl.KeyPress += new KeyPressEventHandler(HostedControl_KeyPress);
            }
        }

        /// <summary>
        /// Drops comma, minus and period keys, so a spin cell cannot be given a sign or a decimal
        /// or group separator from the keyboard.
        /// </summary>
        private void HostedControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',' || e.KeyChar == '-' || e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

    }
}
