/*
 * Handles events on the Lineitems form: keystroke checks on numeric boxes, air-supply limits,
 * triggers for recalculation, pricing-row visibility, spec-grid right-clicks and focus moves
 * between note boxes. The key-press handlers build the text a keystroke would produce and pass it
 * to CommonBL.validateDecimal, which decides whether the key is dropped. Leaving an
 * available-air-supply box converts the entry to psig, checks it against a limit for the actuator
 * type and against the other box, and on success recomputes torque and calls ActuatorCal. Both of
 * those Leave handlers end by painting the main Calculate button red. Service-condition controls
 * write into LineItemBL and, when the form is not loading, set IsCalculateClicked and call
 * rgvServiceConditions_ClearOutPuts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using BL;
using BL.CPQ;
using AL.Common;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Drawing;
using BL.Common;
using UOMConversion;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Events
        #region "txtShutOff_TextChanged"
        /// <summary>
        /// Txts the shut off_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtShutOff_TextChanged(object sender, EventArgs e)
        {
            // An empty box, a lone "-" or a lone culture decimal separator counts as unfinished
            // input, and the handler returns before it reads the units dropdown.
            if (txtShutOff.Text == string.Empty || txtShutOff.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtShutOff.Text.Trim() == "-")
                return;

            if (txtShutOff.Text != null && txtShutOff.Text != "")
            {               
                object uom = rddlDesignPressUnits.SelectedValue;
            }
        }
        #endregion
        #region "radtxtboxApplicationOther_Leave"
        /// <summary>
        /// Handles the Leave event of the radtxtboxApplicationOther control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radtxtboxApplicationOther_Leave(object sender, EventArgs e)
        {
            // Both branches store the text exactly as typed, so leaving an empty box sets
            // OtherApplication to an empty string.
            if (radtxtboxApplicationOther.Text != string.Empty)
            {
                LineItemBL.OtherApplication = radtxtboxApplicationOther.Text;
            }
            else
            {
                LineItemBL.OtherApplication = radtxtboxApplicationOther.Text;
            }
        }
        #endregion
        #region SF Compensated
        /// <summary>
        /// Txts the sf comp_ key press.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtSFComp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Builds the text the box would hold after this keystroke. With a selection, the
            // selected text is replaced by the key; otherwise the key is inserted at the caret.
            // For example, "12" with the caret at 1 and key '5' gives "152".
            string resultantStr;
            if (((RadTextBox)sender).SelectionLength > 0)
            {
                resultantStr = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                resultantStr = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
            }
            // Handled takes the validator's result, so the key is dropped when validateDecimal
            // returns true. The validator receives the candidate text, the current text, the caret
            // position, the key code and the final flag.
            e.Handled = CommonBL.validateDecimal(resultantStr, ((RadTextBox)sender).Text, (int)((RadTextBox)sender).SelectionStart, (int)5, (int)2, (int)e.KeyChar, true);
        }
        #endregion
        #region CUTOFF PRESSURE

        /// <summary>
        /// Txts the shutoffpress comp_ key press.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtShutoffpressComp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passed as the last argument to validateDecimal, in the same position where the other
            // key-press handlers pass a literal true.
            bool blnOnlyPositiveNumber = true;
            bool IsHandled = false;
            // Control characters skip the validator. They are marked through IsHandled so the
            // block at the end decides their fate.
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                IsHandled = true;
            }
            else
            {
                IsHandled = false;
                string resultantStr;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    resultantStr = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    resultantStr = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                // The text is composed the same way as in txtSFComp_KeyPress, but the numeric
                // arguments given to the validator are 10 and 6 instead of 5 and 2.
                e.Handled = CommonBL.validateDecimal(resultantStr, ((RadTextBox)sender).Text, (int)((RadTextBox)sender).SelectionStart, (int)10, (int)6, (int)e.KeyChar, blnOnlyPositiveNumber);
            }

            // Backspace is the only control key let through. Ctrl+V, for example, arrives as char
            // 22: IsControl sets IsHandled, the char is not Back, so Handled becomes true and the
            // character is dropped. Enter (13) is dropped the same way. For printable keys, this
            // block only reapplies a true result from the validator.
            if (e.Handled || IsHandled)
            {
                if (e.KeyChar == (char)Keys.Back)
                    return;

                e.Handled = true;

            }            
        }

        #endregion
        #region CommonAL events
        #region ddlDiscountType_SelectedIndexChanged
        /// <summary>
        /// Each of these SelectedIndexChanged handlers only sets AccessibilityRequested back to
        /// false on its dropdown. Only the actuator-series handler does more.
        /// </summary>
        private void ddlDiscountType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {            
            ddlDiscountType.AccessibilityRequested = false;
        }
        #endregion
        #region ddlCurrency_SelectedIndexChanged
        private void ddlCurrency_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ddlCurrency.AccessibilityRequested = false;
        }
        #endregion
        #region ddlCPositionerSeries_SelectedIndexChanged
        private void ddlCPositionerSeries_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ddlCPositionerSeries.AccessibilityRequested = false;
        }
        #endregion
        #region ddlCActuatorSeries_SelectedIndexChanged
        private void ddlCActuatorSeries_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.ddlCActuatorSeries.AccessibilityRequested = false;
            // When the form is not loading, a new actuator series flags LineItemBL for
            // recalculation and then runs CheckServiceConditionExist. During load, only the
            // control's flag is reset.
            if (!ISLoad)
            {
                LineItemBL.IsCalculateClicked = true;
                CheckServiceConditionExist();
            }
        }

        #endregion
        #region ddlCValveType_SelectedIndexChanged
        private void ddlCValveType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.ddlCValveType.AccessibilityRequested = false;
        }
        #endregion
        #region ddlCActuatorType_SelectedIndexChanged
        private void ddlCActuatorType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.ddlCActuatorType.AccessibilityRequested = false;
        }
        #endregion
        #region ddlCValveSeries_SelectedIndexChanged
        private void ddlCValveSeries_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ddlCValveSeries.AccessibilityRequested = false;
        }
        #endregion
        #region csddlManufacturingsite_SelectedIndexChanged

        private void csddlManufacturingsite_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.csddlManufacturingsite.AccessibilityRequested = false;
        }
        #endregion
        private void txtTag_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region Spec Set
        private void rgvSpecSet_MouseDown(object sender, MouseEventArgs e)
        {
            // With no current row the handler stops at once, so a right-click on an empty grid
            // does nothing.
            if (rgvSpecSet.CurrentRow == null)
                return;

            if ((e.Button == MouseButtons.Right))
            {
                RadGridView senderRad = (RadGridView)sender;
                // The cell under the pointer is found by hit-testing the grid's element tree at
                // the click point. A click that does not land on a data cell gives null and is
                // ignored.
                GridCellElement cell = senderRad.ElementTree.GetElementAtPoint(e.Location) as GridCellElement;
                if (cell != null)
                {
                    Spec clickedSpec = (Spec)cell.RowInfo.DataBoundItem;

                    // Acts only on the value column, matched by name without regard to case. Cells
                    // with RowIndex -1 are skipped because they are not tied to a data row.
                    if ((cell.ColumnInfo != null) && (cell.ColumnInfo.Name.ToUpper() == "colAttValue".ToUpper()) && cell.RowIndex != -1)
                    {
                        // The flag is set before the current row moves and before ClearSpec runs,
                        // and this handler never resets it.
                        this.bMouseRightClick = true;
                        // Scans rows in order and stops at the first Spec with the clicked
                        // AttribId. That row becomes current and is scrolled into view, so if
                        // several rows share the id, the earliest one wins.
                        for (int i = 0; i < senderRad.Rows.Count; i++)
                        {
                            Spec rowSpec = (Spec)senderRad.Rows[i].DataBoundItem;

                            if (rowSpec.AttribId == clickedSpec.AttribId)
                            {
                                rgvSpecSet.CurrentRow = senderRad.Rows[i];
                                this.SetGridCurrentRowEnsureVisible();
                                break;
                            }
                        }

                        // ClearSpec is called with null for both sender and args after the row
                        // search, and it runs even when no row matched.
                        this.ClearSpec(null, null);

                    }
                }
            }
        }
        #endregion
        #region rcbShowZeroPrices
        private void rcbShowZeroPrices_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Row visibility is recomputed for every pricing row each time the checkbox toggles.
            VisibleZeroRowsAsPerCheckboxStatus();
        }

        /// <summary>
        /// Visibles the zero rows as per checkbox status.
        /// </summary>
        private void VisibleZeroRowsAsPerCheckboxStatus()
        {
            // The two branches differ only for zero-price rows. Any other row is shown only when
            // the header for its ChargeID in LineItemBL.arrPriceSetHdr has IsUICharge set.
            if (rcbShowZeroPrices.Checked == true)
            {
                foreach (GridViewRowInfo rw in rgvLineItemPricing.Rows)
                {
                    // A row counts as zero-price only when IsPriceCF and IsPriceRNF are both
                    // present and false and Lprice converts to 0. Such rows are shown while the
                    // box is checked.
                    if ((rw.Cells["IsPriceCF"].Value != null) && (!(bool)rw.Cells["IsPriceCF"].Value) && (rw.Cells["IsPriceRNF"].Value != null) && (!(bool)rw.Cells["IsPriceRNF"].Value)
                        && System.Convert.ToDecimal((rw.Cells["Lprice"].Value).ToString()) == 0)
                    {
                        rw.IsVisible = true;
                    }
                    else if (!LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == System.Convert.ToInt32(rw.Cells["ChargeID"].Value)).IsUICharge)
                    {
                        rw.IsVisible = false;
                    }
                    else
                    {
                        rw.IsVisible = true;
                    }
                }
            }
            else
            {
                foreach (GridViewRowInfo rw in rgvLineItemPricing.Rows)
                {
                    // Example: a row with both flags false and Lprice 0 is visible when checked
                    // and hidden here. A row with Lprice 25 whose header has IsUICharge false is
                    // hidden in both branches.
                    if ((rw.Cells["IsPriceCF"].Value != null) && (!(bool)rw.Cells["IsPriceCF"].Value) && (rw.Cells["IsPriceRNF"].Value != null) && (!(bool)rw.Cells["IsPriceRNF"].Value) &&
                        System.Convert.ToDecimal((rw.Cells["Lprice"].Value).ToString()) == 0)
                    {
                        rw.IsVisible = false;
                    }
                    else if (!LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == System.Convert.ToInt32(rw.Cells["ChargeID"].Value)).IsUICharge)
                    {
                        rw.IsVisible = false;
                    }
                    else
                    {
                        rw.IsVisible = true;
                    }
                }
            }

        }

        #endregion rcbShowZeroPrices
        #region VolumeTank
        private void radbtnVT_Click(object sender, EventArgs e)
        {
            // Opens VolumeTank modally on this form's LineItemBL. The using block disposes the
            // dialog as soon as ShowDialog returns.
            using (VolumeTank fm = new VolumeTank(this.LineItemBL))
            {
                fm.ShowDialog();
            }
        }
        #endregion VolumeTank

        #region Air supply max and min comp
        #region txtAirSupplyMaxComp_KeyPress

        private void txtAirSupplyMaxComp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same keystroke check as txtSFComp_KeyPress, with the same validator arguments. The
            // three handlers have to be kept in step if the accepted format changes.
            string resultantStr;
            if (((RadTextBox)sender).SelectionLength > 0)
            {
                resultantStr = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                resultantStr = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
            }
            e.Handled = CommonBL.validateDecimal(resultantStr, ((RadTextBox)sender).Text, (int)((RadTextBox)sender).SelectionStart, (int)5, (int)2, (int)e.KeyChar, true);
        }

        #endregion
        #region txtAirSupplyMinComp_KeyPress

        private void txtAirSupplyMinComp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Identical to the max handler above. Only the box raising the event differs.
            string resultantStr;
            if (((RadTextBox)sender).SelectionLength > 0)
            {
                resultantStr = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                resultantStr = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
            }
            e.Handled = CommonBL.validateDecimal(resultantStr, ((RadTextBox)sender).Text, (int)((RadTextBox)sender).SelectionStart, (int)5, (int)2, (int)e.KeyChar, true);
        }
        #endregion
        #endregion
        #region Available Air supply
        /// <summary>
        /// Pressure unit code for psig used by the unit conversion.
        /// </summary>
        private const long PressureUnitPsig = 4;

        private void txtAvailableAirSupplyMin_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void txtAvailableAirSupplyMax_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Txts the available air supply min_ leave.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtAvailableAirSupplyMin_Leave(object sender, EventArgs e)
        {
            // The actuator component's id picks both the fallback value and the psig upper limit
            // applied below.
            int iActuatorType = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Actuator);

            // An empty entry, a lone "-" or a lone separator is not validated. It is replaced by a
            // default and no recalculation runs.
            if (txtAvailableAirSupplyMin.Text == string.Empty || txtAvailableAirSupplyMin.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtAvailableAirSupplyMin.Text.Trim() == "-")
            {
                if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYoke))
                    txtAvailableAirSupplyMin.Text = "30";
                else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackAndPinion))
                    txtAvailableAirSupplyMin.Text = "30";
                else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYokeNext))
                    txtAvailableAirSupplyMin.Text = "45";
                else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackPinionNext))
                    txtAvailableAirSupplyMin.Text = "45";

                // The fallback shown in the box is the per-type default in psig (45 for the Next
                // actuator types, otherwise 30) converted to the unit picked in
                // rddlAvailableAirSupply and truncated to a whole number. For example, with psig
                // selected the box reads "45" for the Next actuator types.
                txtAvailableAirSupplyMin.Text = Convert.ToString(Convert.ToInt32(UOMConversion.UnitConversion.ConvertPressure(Convert.ToDouble((iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYokeNext) || iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackPinionNext)) ? 45 : 30), PressureUnitPsig, (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)))));
            }
            else
            {
                // The entry has '.' swapped for the culture's decimal separator, is converted from
                // the unit chosen in rddlAvailableAirSupply to psig, and is rounded to a whole
                // number. With psig selected, "60.6" becomes 61.
                double dbNewMin = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(txtAvailableAirSupplyMin.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)), PressureUnitPsig));
                // An empty max box leaves this at 0, so any positive min fails the test below and
                // shows the max-greater-than-min message.
                double dbMaxAvailable = 0;
                
                if (txtAvailableAirSupplyMax.Text != string.Empty)
                {
                    dbMaxAvailable = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(txtAvailableAirSupplyMax.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)), PressureUnitPsig));
                }
                // Upper limits in psig: PneumaticScotchYoke 120, PneumaticRackAndPinion 100, and
                // 90 for both Next types. The test is strictly greater, so a min equal to the
                // limit passes. Actuator types outside these four skip the limits.
                if (dbMaxAvailable >= dbNewMin)
                {
                    if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYoke) && Convert.ToDouble(dbNewMin) > 120)
                        RadMessageBox.Show("Min available air supply should be less than 120 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackAndPinion) && Convert.ToDouble(dbNewMin) > 100)
                        RadMessageBox.Show("Min available air supply should be less than 100 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYokeNext) && Convert.ToDouble(dbNewMin) > 90)
                        RadMessageBox.Show("Min available air supply should be less than 90 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackPinionNext) && Convert.ToDouble(dbNewMin) > 90)
                        RadMessageBox.Show("Min available air supply should be less than 90 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else
                    {                       
                        // Recalculation runs only when the AvailableAirSupply spec has a non-null
                        // ValueStr. CalculateActTotalTorque is called before the product below
                        // reads the torque boxes.
                        if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply].ValueStr != null)
                        {
                            CalculateActTotalTorque(iActuatorType);
                            // An empty ValueStr sets radTxtTotTorqueWSF to 0. Otherwise it gets
                            // total torque times radTxtSafetyFactor, using radTxtReqTorque when
                            // txtTotalTorque is empty. Example: total empty, required 200 and
                            // factor 1.25 give 250.
                            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply].ValueStr == "")
                                radTxtTotTorqueWSF.Text = "0";
                            else
                                radTxtTotTorqueWSF.Text = Convert.ToString((Convert.ToDouble(txtTotalTorque.Text == "" ? radTxtReqTorque.Text : txtTotalTorque.Text) * Convert.ToDouble(radTxtSafetyFactor.Text)));
                            ActuatorCal();
                        }
                    }

                }
                else
                {
                    RadMessageBox.Show("Max available air supply should be greater than min available air supply.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            // Runs on every path, including defaults, rejected values and messages. The main
            // form's Calculate button turns red (255,102,102) and the actuator page shows the
            // Cross image.
            CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
            rpvpActuator.Image = global::AL.Properties.Resources.Cross;
        }
        /// <summary>
        /// Txts the available air supply max_ leave.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtAvailableAirSupplyMax_Leave(object sender, EventArgs e)
        {
            // The actuator type is read the same way as in the min handler and chooses the ceiling
            // and the limit.
            int iActuatorType = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.Actuator);
            // An empty, "-" or lone-separator entry is replaced by the type's ceiling converted
            // into the selected unit. This path skips validation and recalculation but still reaches the red
            // Calculate flag below.
            if (txtAvailableAirSupplyMax.Text == string.Empty || txtAvailableAirSupplyMax.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtAvailableAirSupplyMax.Text.Trim() == "-")
            {
                // Unlike the min fallback, this converted ceiling is not truncated, so a unit
                // other than psig can leave a fraction in the box. If the type matches none of the
                // four, the box stays empty.
                if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYoke))
                    txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("120".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), PressureUnitPsig, (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
                else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackAndPinion))
                    txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("100".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), PressureUnitPsig, (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
                else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackPinionNext))
                    txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("90".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), PressureUnitPsig, (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
                else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYokeNext))
                    txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("90".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), PressureUnitPsig, (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
            }
            else
            {
                // Both boxes are converted to psig here and rounded to four decimals, whereas the
                // min handler rounds to whole numbers. With psig selected, a max of "60.6" stays
                // 60.6.
                double db = Math.Round((UnitConversion.ConvertPressure(Convert.ToDouble(txtAvailableAirSupplyMax.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)), PressureUnitPsig)), 4);
                double dbMin = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(txtAvailableAirSupplyMin.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), (long)(Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)), PressureUnitPsig), 4);
                // Equal max and min pass. The type limits match the min handler's, and a max
                // exactly at its limit is accepted, as the messages state.
                if (Convert.ToDouble(db) >= Convert.ToDouble(dbMin))
                {
                    if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYoke) && Convert.ToDouble(db) > 120)
                        RadMessageBox.Show("Max available air supply should be less than equal to 120 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackAndPinion) && Convert.ToDouble(db) > 100)
                        RadMessageBox.Show("Max available air supply should be less than equal to 100 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticScotchYokeNext) && Convert.ToDouble(db) > 90)
                        RadMessageBox.Show("Max available air supply should be less than equal to 90 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else if (iActuatorType == Convert.ToInt32(Shared.CommonShared.ActuatorType.PneumaticRackPinionNext) && Convert.ToDouble(db) > 90)
                        RadMessageBox.Show("Max available air supply should be less than equal to 90 psig.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    else
                    {                     
                        // Same recalculation as when leaving the min box: total torque first, then
                        // the safety-factor product, then ActuatorCal.
                        if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply].ValueStr != null)
                        {
                            CalculateActTotalTorque(iActuatorType);
                            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply].ValueStr == "")
                                radTxtTotTorqueWSF.Text = "0";
                            else
                                radTxtTotTorqueWSF.Text = Convert.ToString((Convert.ToDouble(txtTotalTorque.Text == "" ? radTxtReqTorque.Text : txtTotalTorque.Text) * Convert.ToDouble(radTxtSafetyFactor.Text)));
                            ActuatorCal();
                        }
                    }

                }
                else
                {
                    RadMessageBox.Show("Max available air supply should be greater than min available air supply.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            // As in the min handler, the red Calculate flag and the Cross image are applied even
            // after a rejected entry.
            CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
            rpvpActuator.Image = global::AL.Properties.Resources.Cross;
        }
        #endregion
        #region txtDiscountedUnitPrice_TextChanged
        private void txtDiscountedUnitPrice_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region rpvpLineitemInfo_Paint
        private void rpvpLineitemInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
        #endregion
        private void radtxtEngNotes_TextChanged(object sender, EventArgs e)
        {

        }
        private void radtxtEngNotes2_TextChanged(object sender, EventArgs e)
        {

        }
        private void radtxtEngNotes3_TextChanged(object sender, EventArgs e)
        {

        }
        private void radtxtCustNotes_TextChanged(object sender, EventArgs e)
        {

        }
        private void radtxtCustNotes2_TextChanged(object sender, EventArgs e)
        {

        }
        private void radtxtCustNotes3_TextChanged(object sender, EventArgs e)
        {

        }
        private void radchkIBR_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void radchkATEX_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void radchkCE_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void radchkNACE_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void txtTag_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            // The tooltip text is fixed and does not depend on the tag's current length.
            e.ToolTipText = "Number of character exceeding 25 will be truncated in report";
        }

        private void radtxtEngNotes_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void radtxtEngNotes2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void radtxtEngNotes3_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void radtxtEngNotes4_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the fourth engineering-notes box moves focus to the first customer-notes
            // box. The key is not marked handled.
            if (e.KeyCode == Keys.Return)
            {
                radtxtCustNotes.Focus();
            }
        }

        private void radtxtCustNotes_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void radtxtCustNotes2_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void radtxtCustNotes3_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void radtxtCustNotes4_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void rgvDimension_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only cells of the first row get a solid light-gray fill. DrawFill and NumberOfColors
            // = 1 make BackColor draw as one flat colour.
            if (e.RowIndex == 0)
            {
                e.CellElement.DrawFill = true;
                e.CellElement.NumberOfColors = 1;
                e.CellElement.BackColor = System.Drawing.Color.LightGray;
            }
        }

        #endregion

        private void rbpercentopen80_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // limitPercentOpen is written on every toggle, whether the button becomes checked or
            // unchecked. Recalculation is flagged and outputs are cleared only when it is checked
            // and the form is not loading from the database.
            LineItemBL.ServiceConditions.limitPercentOpen = 80;

            if (rbpercentopen80.IsChecked == true && !this.IsLaodFromDB)
            {
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();
            }
        }

        private void rbpercentopen90_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Same pattern as the 80 button, with 90 written to limitPercentOpen.
            LineItemBL.ServiceConditions.limitPercentOpen = 90;

            if (rbpercentopen90.IsChecked == true && !this.IsLaodFromDB)
            { 
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();
            }
        }

        private void rbpercentopen100_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Same pattern as the 80 button, with 100 written to limitPercentOpen.
            LineItemBL.ServiceConditions.limitPercentOpen = 100;

            if (rbpercentopen100.IsChecked == true && !this.IsLaodFromDB)
            { 
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();
            }

        }

        private void radchkboxReducedTrimSize_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The checkbox state is copied on every toggle. Outputs are cleared only when the
            // service-condition grid has rows and ISLoad is false; this handler checks ISLoad
            // rather than IsLaodFromDB.
            LineItemBL.ReducedTrimSize = radchkboxReducedTrimSize.Checked;

            if (rgvServiceConditions.Rows.Count > 0 && !this.ISLoad)
            {
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();
            }
        }

        private void txtMaxNoiseDBA_Leave(object sender, EventArgs e)
        {
            // A blank entry, "-" or a lone separator restores the box from
            // LineItemBL.MaxAllowableNoise, formatted by CommonBL.SetCommonFormat.
            if (txtMaxNoiseDBA.Text.Trim() == string.Empty || txtMaxNoiseDBA.Text.Trim() == "-" || txtMaxNoiseDBA.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                txtMaxNoiseDBA.Text = CommonBL.SetCommonFormat(Convert.ToDouble(LineItemBL.MaxAllowableNoise));
            }
            else
            {
                // A changed value only flags recalculation and clears outputs; it is not written
                // to MaxAllowableNoise here. Example: with 85 stored, typing 85 changes nothing,
                // while typing 80 clears the outputs.
                if (Convert.ToDouble(txtMaxNoiseDBA.Text.Trim()) != Convert.ToDouble(LineItemBL.MaxAllowableNoise))
                {
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                }
            }
        }

    }
}
