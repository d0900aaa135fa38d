/*
 * Event handlers for the project-editing form that keep its fields consistent as the user types,
 * leaves a field or picks from a dropdown. The velocity and kinetic-energy limit boxes share one
 * TextChanged handler that fills each paired tolerance box with the limit plus 10%. The velocity
 * unit dropdowns convert an entered limit from the unit last stored in ProjectBL to the newly
 * selected unit, so the stored unit may only be overwritten after that conversion. KeyPress
 * handlers filter characters, Leave handlers check formats and min/max order and clear and refocus
 * a rejected field, and formatting handlers color and annotate dropdown items.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using UOMConversion;
using BL.CPQ;
using AL.Common;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Class used to modify project details
    /// </summary>
    public partial class ModifyProject : AL.Common.MDIChild
    {
        /// <summary>
        /// used to set the tolerance from the entered limit
        /// </summary>
        /// <param name="sender">textbox</param>
        /// <param name="e">event args</param>
        protected void TextBoxValue_TextChanged(object sender, EventArgs e)
        {
            // One handler serves six limit boxes and picks the branch by the sender's control
            // name; Convert.ToString turns a null name into an empty string, which matches no
            // branch, so nothing happens.
            if (Convert.ToString(((Control)sender).Name) == "txtLiquidVelocityLimit")
            {
                if (txtLiquidVelocityLimit.Text == null ||
                    txtLiquidVelocityLimit.Text == string.Empty ||
                    txtLiquidVelocityLimit.Text == "-" ||
                    txtLiquidVelocityLimit.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                    txtLiquidVelocityLimit.Text == "-.")
                {
                    // Clearing rather than keeping the old tolerance stops a stale value from
                    // sitting next to a limit the user is still typing.
                    txtLiquidVelocityTolerance.Text = String.Empty;
                }
                else
                {
                    // Tolerance is the limit plus 10%: a limit of 3 gives 3 × 1.10 = 3.3, which
                    // then passes through CommonBL.UnitValueFormat before being shown.
                    txtLiquidVelocityTolerance.Text = Convert.ToString(CommonBL.UnitValueFormat(Convert.ToDouble(txtLiquidVelocityLimit.Text)*1.10));
                }                
            }
            else if (Convert.ToString(((Control)sender).Name) == "txtGasVelocityLimit")
            {
                if (txtGasVelocityLimit.Text == null ||
                    txtGasVelocityLimit.Text == string.Empty ||
                    txtGasVelocityLimit.Text == "-" ||
                    txtGasVelocityLimit.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                    txtGasVelocityLimit.Text == "-.")
                {
                    txtGasVelocityTolerance.Text = String.Empty;
                }
                else
                {
                    // Same 10% rule as the liquid branch, but the gas result goes through
                    // CommonBL.SetCvStrokeFormat instead of UnitValueFormat.
                    txtGasVelocityTolerance.Text = Convert.ToString(CommonBL.SetCvStrokeFormat(Convert.ToDouble(txtGasVelocityLimit.Text)*1.10));
                }
            }
            else if (Convert.ToString(((Control)sender).Name) == "txtFlashingVelocityLimit")
            {
                if (txtFlashingVelocityLimit.Text == null ||
                    txtFlashingVelocityLimit.Text == string.Empty ||
                    txtFlashingVelocityLimit.Text == "-" ||
                    txtFlashingVelocityLimit.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                    txtFlashingVelocityLimit.Text == "-.")
                {
                    txtFlashingVelocityTolerance.Text = String.Empty;
                }
                else
                {
                    // Flashing velocity uses the same formatter as liquid velocity, so a limit of
                    // 5 gives a tolerance built from 5.5.
                    txtFlashingVelocityTolerance.Text = Convert.ToString(CommonBL.UnitValueFormat(Convert.ToDouble(txtFlashingVelocityLimit.Text) * 1.10));
                }
            }
            else if(Convert.ToString(((Control)sender).Name) == "txtKineticEnergyforcriticalflowsLimit")
            {
                if (txtKineticEnergyforcriticalflowsLimit.Text == null ||
                    txtKineticEnergyforcriticalflowsLimit.Text == string.Empty ||
                    txtKineticEnergyforcriticalflowsLimit.Text == "-" ||
                    txtKineticEnergyforcriticalflowsLimit.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                    txtKineticEnergyforcriticalflowsLimit.Text == "-.")
                {                    
                    txtKineticEnergyforcriticalflowsTolerance.Text = String.Empty;
                }
                else
                {
                    // Both kinetic-energy branches format their 10% tolerance with
                    // CommonBL.SetStrokeFormat.
                    txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(CommonBL.SetStrokeFormat(Convert.ToDouble(txtKineticEnergyforcriticalflowsLimit.Text) * 1.10));
                }
            }
            else if(Convert.ToString(((Control)sender).Name) == "txtKineticEnergyforsubcriticalflowsLimit")
            {
                if (txtKineticEnergyforsubcriticalflowsLimit.Text == null ||
                    txtKineticEnergyforsubcriticalflowsLimit.Text == string.Empty ||
                    txtKineticEnergyforsubcriticalflowsLimit.Text == "-" ||
                    txtKineticEnergyforsubcriticalflowsLimit.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                    txtKineticEnergyforsubcriticalflowsLimit.Text == "-.")
                {
               
                    txtKineticEnergyforsubcriticalflowsTolerance.Text = String.Empty;
                }
                else
                {
                    txtKineticEnergyforsubcriticalflowsTolerance.Text = Convert.ToString(CommonBL.SetStrokeFormat(Convert.ToDouble(txtKineticEnergyforsubcriticalflowsLimit.Text)*1.10));
                }
            }
            // Because the sender names differ, at most one branch of the chain above or this check
            // can match for any one event.
            if (Convert.ToString(((Control)sender).Name) == "txtCavitatingVelocityLimit")
            {
                if (txtCavitatingVelocityLimit.Text == null ||
                    txtCavitatingVelocityLimit.Text == string.Empty ||
                    txtCavitatingVelocityLimit.Text == "-" ||
                    txtCavitatingVelocityLimit.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ||
                    txtCavitatingVelocityLimit.Text == "-.")
                {
                    txtCavitatingVelocityTolerance.Text = String.Empty;
                    return; // a number still being typed is not parsed, so opening the calculation sheet shows no error
                }
                // Only reached when the limit text is a full number, because the partial-input
                // case above has already returned; a limit of 10 gives 11.
                txtCavitatingVelocityTolerance.Text = Convert.ToString(CommonBL.UnitValueFormat(Convert.ToDouble(txtCavitatingVelocityLimit.Text) * 1.10));
            }
        }

        /// <summary>
        /// used to check for valid control
        /// </summary>
        /// <param name="sender">max liquid velocity</param>
        /// <param name="e">key precess event</param>
        private void txtMaximumLiquidVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The flag is never set in this method, so validateDecimal is always called with
            // false.
            bool dotpressed=false;
            bool properKey=false;
            // Control characters skip the decimal check; the block at the end decides which of
            // them may actually pass.
            if (Char.IsControl(e.KeyChar)) // copy and paste of the project / offer number
            {
                e.Handled = false;
                properKey = true;
            }
            else
            {
                properKey = false;
                string fullnum;
                // The text is rebuilt as it would look after the key lands, so that
                // validateDecimal judges the resulting number and not only the single character.
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    // With a selection, the selected text is replaced by the typed character.
                    fullnum = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    // Without a selection, the character is inserted at the caret, so typing "5"
                    // at position 1 of "12" gives "152".
                    fullnum = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                // validateDecimal's result becomes Handled directly: true blocks the key and false
                // lets it through.
                e.Handled = (CommonBL.validateDecimal(fullnum, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 1, (int)e.KeyChar, dotpressed));
            }
            // For a non-control key that validateDecimal already blocked, neither special case
            // below can match, so it stays blocked; in practice this block only decides which
            // control keys pass.
            if (e.Handled || properKey == true)
            {
                // Backspace returns with Handled still false from the control-key branch, so
                // deletion keeps working.
                if (e.KeyChar == Convert.ToChar(8)) // Backspace
                {
                    return;
                }
                // Code 22, the character Windows sends for Ctrl+V, is explicitly let through so
                // pasting works.
                if (e.KeyChar == Convert.ToChar(22))
                {
                    e.Handled = false;
                    return;
                }
                // Every other control character, such as Ctrl+C, is swallowed here.
                e.Handled = true;
            }
        }

        /// <summary>
        /// This method is used to replace the offer number prefix based on the offer type.
        /// </summary>
        /// <param name="sender">ddloffertype</param>
        /// <param name="e">position change event</param>
        private void csddlOfferType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // An empty offer number has no prefix letter to swap.
            if(csTxtboxOfferNo.Text!="")
            {
                // Only numbers that contain an F or a D are rewritten; numbers with neither keep
                // their text.
                if ((csTxtboxOfferNo.Text.Contains('F') || csTxtboxOfferNo.Text.Contains('D')))
                {
                    // The selected value comes back as text, so the Direct enum member is turned
                    // into its integer and then into a string before comparing.
                    if (Convert.ToString(csddlOfferType.SelectedValue) == Convert.ToInt32(Shared.CommonShared.ProjType.Direct).ToString())
                    {
                        // string.Replace swaps every F, not just the first, so "F123" becomes
                        // "D123".
                        csTxtboxOfferNo.Text = csTxtboxOfferNo.Text.Replace('F', 'D');

                    }
                    else
                    {
                        // Any other offer type does the reverse, turning each D into F.
                        csTxtboxOfferNo.Text = csTxtboxOfferNo.Text.Replace('D', 'F');
                    }
                }
            }
        }

        /// <summary>
        /// Velocity tolerance, velocity limit and alert value should be 10%
        /// Dropdown drop UOM control check
        /// </summary>
        /// <param name="sender">rad drop UOM</param>
        /// <param name="e">position changed event</param>
        private void ddlLiquidVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {

            // A limit is converted only when it is a complete number and a unit is selected;
            // otherwise only the flashing-unit sync at the end runs.
            if (txtLiquidVelocityLimit.Text != string.Empty && txtLiquidVelocityLimit.Text != string.Empty && txtLiquidVelocityLimit.Text != "-" && txtLiquidVelocityLimit.Text != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && txtLiquidVelocityLimit.Text != "-." && ddlLiquidVelocityUOM.SelectedValue != null)
            {
                double orivalue = Convert.ToDouble(txtLiquidVelocityLimit.Text);
                // Converts from ProjectBL.LiquidVelocityUOM, the unit the text was entered in, to
                // the newly chosen unit, then formats the result and writes it back to the box.
                txtLiquidVelocityLimit.Text = Convert.ToString(Convert.ToDouble(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(orivalue, ProjectBL.LiquidVelocityUOM, Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue)))));
                // The flashing limit shares the liquid unit, so it is converted with the same
                // source and target units.
                if (txtFlashingVelocityLimit.Text != null &&
                    txtFlashingVelocityLimit.Text != string.Empty &&
                    txtFlashingVelocityLimit.Text != "-" &&
                    txtFlashingVelocityLimit.Text != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator &&
                    txtFlashingVelocityLimit.Text != "-.")
                {
                    double orivalue1 = Convert.ToDouble(txtFlashingVelocityLimit.Text);
                    txtFlashingVelocityLimit.Text = Convert.ToString(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(orivalue1, ProjectBL.LiquidVelocityUOM, Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue))));
                }
                else
                {
                    // A flashing limit that is not a complete number is cleared, because it cannot
                    // be converted.
                    txtFlashingVelocityLimit.Text = string.Empty;
                }
                // The new unit is stored only after both conversions; storing it first would make
                // the next conversion go from the new unit to itself.
                ProjectBL.LiquidVelocityUOM = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
                ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);

            }
            // Runs even when no conversion took place, so the flashing unit dropdown always
            // follows the liquid unit dropdown.
            ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);

        }

        /// <summary>
        /// No handling is done here; the flashing unit is set from the liquid velocity unit
        /// handler.
        /// </summary>
        private void ddlFlashingVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {

        }
        /// <summary>
        /// To add Tool tip text for type of inquiry in project Style
        /// </summary>
        /// <param name="sender">drop down controls </param>
        /// <param name="args">item formatting event</param>
        private void csddlTypeofInquiry_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            // Items not bound to a DataRowView, for example when the list is filled without a data
            // source, get no tooltip.
            DataRowView item = args.VisualItem.Data.DataBoundItem as DataRowView;

            if (item != null)
            {
                // The tooltip is looked up by the row's InquiryNo column through
                // Shared.CommonShared.GetString.
                args.VisualItem.ToolTipText = Shared.CommonShared.GetString(Convert.ToInt32(item.Row["InquiryNo"]));
            }
        }
        /// <summary>
        /// To add Tool tip text for type of inquiry in project Style
        /// </summary>
        /// <param name="sender">dropdown editable element</param>
        /// <param name="e">tooltip text needed event</param>
        private void csddlTypeofInquiry_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            // Only the editable area raises a useful tooltip; it shows the current text in full,
            // which helps when the text is wider than the box.
            if (sender is RadDropDownListEditableAreaElement)
            {
                e.ToolTipText = ((RadDropDownListEditableAreaElement)sender).TextBox.TextBoxItem.Text;
            }
        }

        private void radTxtproject_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            // At 28 or more characters the user is warned about truncation in reports; at 27 or
            // fewer the tooltip is blanked.
            if (radTxtproject.Text.Length > 27)
            {
                e.ToolTipText = "Number of character exceeding 27 will be truncated in reports.";
            }
            else
            {
                e.ToolTipText = "";
            }
        }

        private void csTextboxContEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void radtxtboxcustaddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Inside a character class \b means backspace, so this pattern matches any single
            // character that is not a letter, digit, whitespace or backspace.
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"[^0-9a-zA-Z\s\b]");

            if (re.IsMatch(e.KeyChar.ToString()))
            {
                // Code 22 (Ctrl+V) is let through even though it matches the pattern, so pasting
                // into the address still works.
                if (e.KeyChar == Convert.ToChar(22))
                {
                    e.Handled = false;
                    return;
                }
                // Every other punctuation or symbol key is blocked.
                e.Handled = true;              
            }
        }

        private void csTextboxVATNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same character filter as the address box, but with no exception for code 22, so
            // the VAT box blocks that character too.
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"[^0-9a-zA-Z\s\b]");
            if (re.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        private void csTextboxContEmail_Leave(object sender, EventArgs e)//Fab_By_Reference
        {
            // Blank or whitespace-only input is accepted, leaving the field optional.
            if (csTextboxContEmail.Text.Trim() != string.Empty)
            {
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");

                if (!(r.IsMatch(csTextboxContEmail.Text.Trim())))
                {
                    // On failure the user is told, the field is cleared and focus returns to it,
                    // so the bad value never stays in the form.
                    RadMessageBox.Show("This is not a valid email address. Please enter valid email address to continue.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    csTextboxContEmail.Text = string.Empty;
                    csTextboxContEmail.Focus();
                }
            }
        }

        /// <summary>
        /// Velocity tolerance, velocity limit and alert value should be 10%
        /// Dropdown drop UOM control check
        /// </summary>
        /// <param name="sender">rad drop UOM</param>
        /// <param name="e">position changed event</param>
        private void ddlCavitatingVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Only a complete number can be converted; partial input is left as typed.
            if (txtCavitatingVelocityLimit.Text != null &&
                    txtCavitatingVelocityLimit.Text != string.Empty &&
                    txtCavitatingVelocityLimit.Text != "-" &&
                    txtCavitatingVelocityLimit.Text != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator &&
                    txtCavitatingVelocityLimit.Text != "-.")
            {
                double orivalue2 = Convert.ToDouble(txtCavitatingVelocityLimit.Text);
                // Converts from ProjectBL.CavitatingVelocityUOM, which the SelectedIndexChanging
                // handler below has just set to the unit in use before this change.
                txtCavitatingVelocityLimit.Text = Convert.ToString(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(orivalue2, ProjectBL.CavitatingVelocityUOM, Convert.ToInt32(ddlCavitatingVelocityUOM.SelectedValue))));
            }
        }

        private void ddlCavitatingVelocityUOM_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            // Changing fires before the selection moves, so SelectedValue here is still the old
            // unit, which the Changed handler above converts from; with RowCount at 0 the stored
            // unit is not updated.
            if (ProjectBL.RowCount > 0 && ddlCavitatingVelocityUOM.SelectedValue != null)
            {
                ProjectBL.CavitatingVelocityUOM = Convert.ToInt32(ddlCavitatingVelocityUOM.SelectedValue);
            }
        }
        /// <summary>
        /// this method is used to turn off the accessibility request of the density dropdown
        /// </summary>
        /// <param name="sender">density</param>
        /// <param name="e">position selected event</param>
        private void ddlDensity_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Runs on every selection change of the density dropdown.
            ddlDensity.AccessibilityRequested = false;
        }

        private void csTextboxEndUser_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void csTextboxEPC_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void radDrpProdType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // A value of 9999 or no selection highlights the box and makes it editable;
            // Convert.ToInt32 of a null value returns 0, so testing the value first does not
            // throw.
            if ((Convert.ToInt32(radDrpProdType.SelectedValue) == 9999) || (radDrpProdType.SelectedValue == null))
            {
                this.radDrpProdType.DropDownListElement.TextBox.BackColor = Color.Yellow;
                // Keeping the selection visible while the control is unfocused lets the
                // highlighted text stay marked.
                this.radDrpProdType.DropDownListElement.TextBox.TextBoxItem.HideSelection = false;
                this.radDrpProdType.DropDownStyle = RadDropDownStyle.DropDown;
            }
            else
            {
                this.radDrpProdType.DropDownListElement.TextBox.BackColor = Color.Transparent;
                // Any other valid choice restores a plain, list-only dropdown.
                this.radDrpProdType.DropDownStyle = RadDropDownStyle.DropDownList;
            }
        }

        private void csUnitValueMaxDesignPressure_Leave(object sender, EventArgs e) // range validation
        {
           
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-" || csUnitValueMaxDesignPressure.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-.")
            {
                csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;
                csUnitValueMaxDesignPressure.Focus();
                return;
            }
            // The order is checked only when both pressures are filled in, so leaving one blank
            // skips the check.
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignPressure.TextBoxComponent.Text != string.Empty)
            {
                double MinPres = Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text);
                double MaxPres = Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text);
                // Equal values are allowed; with min 10 and max 5 the max is cleared and focused
                // again.
                if (MinPres > MaxPres)
                {
                    RadMessageBox.Show("Min Design Pressure should be less than or equal to Max Design Pressure.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;
                    csUnitValueMaxDesignPressure.Focus();
                }
            }
        }

        private void csUnitValueMaxDesignTemperature_Leave(object sender, EventArgs e) // range validation
        {
            
            // Same partial-input cleanup as for max pressure, with an early return before parsing.
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-" || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-.")
            {
                csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;
                csUnitValueMaxDesignTemperature.Focus();
                return;
            }
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignTemperature.TextBoxComponent.Text != string.Empty)
            {
                double MinPres = Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text);
                double MaxPres = Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text);
                // Equal temperatures pass; when min is above max, the max field is the one
                // cleared.
                if (MinPres > MaxPres)
                {
                    RadMessageBox.Show("Max Design Temperature should be greater than or equal to Min Design Temperature.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;
                    csUnitValueMaxDesignTemperature.Focus();
                }
            }
        }

        private void csUnitValueMinDesignPressure_Leave(object sender, EventArgs e) // range validation
        {

            // Unlike the max handlers there is no return here, but the cleared text is empty, so
            // the comparison at the end is skipped.
            if (csUnitValueMinDesignPressure.TextBoxComponent.Text == null || csUnitValueMinDesignPressure.TextBoxComponent.Text == "-" || csUnitValueMinDesignPressure.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMinDesignPressure.TextBoxComponent.Text == "-.")
            {
                csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                csUnitValueMinDesignPressure.Focus();
            }
            else if (csUnitValueMinDesignPressure.DropDownComponent.SelectedValue != null && csUnitValueMinDesignPressure.TextBoxComponent.Text != string.Empty)
            {
                double Pres = Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text);
                double BarValue = 0;
                int value = Convert.ToInt32(csUnitValueMinDesignPressure.DropDownComponent.SelectedValue);
                // The pressure is converted from the selected unit into unit 8, and any negative
                // result is rejected with the message below.
                BarValue = Convert.ToDouble(UnitConversion.ConvertPressure(Pres, value, 8));
                if (BarValue < 0)
                {
                    RadMessageBox.Show("Min Design Pressure should be greater than or equal to 0 bar(a).", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                    csUnitValueMinDesignPressure.Focus();
                }
            }
            // The min/max order check runs after the lower-bound check; here the min field is
            // cleared when it exceeds the max, for example min 12 and max 8.
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignPressure.TextBoxComponent.Text != string.Empty)
            {
                double MinPres = Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text);
                double MaxPres = Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text);
                if (MaxPres < MinPres)
                {
                    RadMessageBox.Show("Max Design Pressure should be greater than or equal to Min Design Pressure.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                    csUnitValueMinDesignPressure.Focus();
                }
            }
        }

        private void csUnitValueMinDesignTemperature_Leave(object sender, EventArgs e) // range validation
        {
            
            // Partial input is cleared and focus kept; the empty text then skips both blocks
            // below.
            if (csUnitValueMinDesignTemperature.TextBoxComponent.Text == null || csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-" || csUnitValueMinDesignTemperature.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-.")
            {
                csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;
                csUnitValueMinDesignTemperature.Focus();
            }
            if (csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue != null && csUnitValueMinDesignTemperature.TextBoxComponent.Text != string.Empty)
            {
                double Pres = Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text);
                double BarValue = 0;
                int value = Convert.ToInt32(csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue);
                BarValue = Convert.ToDouble(UnitConversion.ConvertVelocity(Pres, value, 16));
            }
            // Equal temperatures pass; when min is above max, the min field is cleared and
            // refocused.
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text != string.Empty && csUnitValueMinDesignTemperature.TextBoxComponent.Text != string.Empty)
            {
                double MinPres = Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text);
                double MaxPres = Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text);
                if (MaxPres < MinPres)
                {
                    RadMessageBox.Show("Max Design Temperature should be greater than or equal to Min Design Temperature.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;
                    csUnitValueMinDesignTemperature.Focus();
                }
            }
        }

        //Add Button Click Event
        private void radButtonAddCustomer_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the customer form closes, so the status text is reset only
            // afterwards.
            Customer objfrm = new Customer();
            objfrm.ShowDialog();
            CommonAL.SetStatusText("Ready");
        }

        private void radButtonAddCustomer_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Add New Customer";
        }

        private void radDateTimePickerSubmissionDate_Click(object sender, EventArgs e)
        {
            // The cast assumes the Click event arrives with MouseEventArgs.
            MouseEventArgs argument = (MouseEventArgs)e;
            if (argument.Button == MouseButtons.Right)
            {
                // A right-click clears the submission date, the only way this handler empties the
                // picker.
                radDateTimePickerSubmissionDate.SetToNullValue();
            }
        }

        //Add button Event
        private void radButtonRepresentativeDet_Click(object sender, EventArgs e)
        {
            // The representative form is modal; the status bar returns to "Ready" when it closes.
            Representative objfrm = new Representative();
            objfrm.ShowDialog();
            CommonAL.SetStatusText("Ready");
        }

        private void CSddlQuoteStatus_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
           // Items are colored by their displayed status text, so a renamed status would lose its
           // color.
           switch (args.VisualItem.Data.ToString())
            {
                case "Submitted":
                case "Submitted Revision":
                    args.VisualItem.BackColor = Color.LightGreen;
                    break;
                case "Com.To Submit":
                case "Com.To Revise":
                case "Com.To Send Docs":
                    // Statuses that are still waiting on commercial action share one custom
                    // orange-toned background.
                    args.VisualItem.BackColor = Color.FromArgb(253, 173, 92);
                    break;
                case "Eng.To Submit":
                case "Eng.To Revise":
                    args.VisualItem.BackColor = Color.FromArgb(216, 191, 216);
                    break;
                case "Waiting for Customer":
                case "On Hold":
                    args.VisualItem.BackColor = Color.LightBlue;
                    break;
                case "Awarded":
                case "Lost":
                case "Cancelled":
                case "Not to be Offered":
                    args.VisualItem.BackColor = Color.LightGray;
                    // Statuses not listed keep whatever background the item already has.
                    break;
            }
            // Text is forced to black on every item so it stays readable on each background.
            args.VisualItem.ForeColor = System.Drawing.Color.Black;
        }

        //Add button Event
        private void radButtonAddEndUser_Click(object sender, EventArgs e)
        {
            // The end-user form is modal; the status bar is reset only after it closes.
            EndUser objfrm = new EndUser();
            objfrm.ShowDialog();
            CommonAL.SetStatusText("Ready");
        }

        private void csTextboxEPC_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// To limit the address to 50 characters.
        /// </summary>
        /// <param name="sender">cs textbox as control</param>
        /// <param name="e">radtxt address changed</param>
        private void radtxtAddress_TextChanged(object sender, EventArgs e)
        {
            // The text is read from the sender but written back to radtxtAddress, so this assumes
            // the handler is attached only to that box.
            String str = ((RadTextBoxControl)sender).Text.ToString();
            if (str.Length > 50)
            {
                // Setting Text raises this handler again, but the new length is exactly 50, so it
                // stops there; a 60-character paste keeps its first 50 characters.
                this.radtxtAddress.Text = str.Substring(0, 50);
            }
        }

        private void txtMaximumAllowableNoise_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAdditionalAttenuation_TextChanged(object sender, EventArgs e)
        {
        }
        public void radddlEndUser_SelectedValueChanged(object sender, EventArgs e)
        {
        }
    }
}
