/*
 * Handles the line-item form's editing events: it checks keystrokes in three grid editors, keeps
 * the service-condition headings and grid headers in step, fills the manufacturing-site list for
 * the chosen company, converts air-supply limits when their unit changes, and runs an actuator
 * torque chain. A factor dropdown change calls CalculateActTotalTorque, which writes the total
 * torque boxes and calls RequiredTorqueWithSafetyFactorRP, which fills the required torque boxes
 * and calls AvilableTorqueRP, which sets labels, available torque and ratios. Each step reads the
 * text boxes the step before wrote, so the order of these calls matters. The air-supply handlers
 * share oldunitid: the changing handler stores the old unit and the changed handler converts from
 * it.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI;
using Shared;
using BL.CPQ;
using Telerik.WinControls.Enumerations;
using BL;
using System.Data;
using UOMConversion;
using BL.Common;
using AL.Common;
using System.Diagnostics;
using System.Globalization;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Limits typing in the NetPrice cell of the adder costing grid and leaves every other
        /// column free. The editor is cast to TextBox, so the handler is only hooked to a TextBox
        /// editor.
        /// </summary>
        private void txtGrdAdder_KeyPress(object sender,KeyPressEventArgs e)
        {
            
            if (this.rgvLineItemAdderCosting.CurrentCell.ColumnInfo.Name == "NetPrice")
            {
                // Control keys such as Backspace go through unchecked, so editing keys still work
                // when the text would fail the decimal check.
                if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }

                // Builds the text as it would read after this keystroke, so the whole value is
                // checked and not just the one character. With text "12.5", no selection and the
                // caret at 2, pressing '3' gives "123.5".
                String Expession;

                if (((TextBox)sender).SelectionLength > 0)
                    Expession = ((TextBox)sender).Text.Replace(((TextBox)sender).SelectedText, e.KeyChar.ToString());
                else
                    Expession = ((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.KeyChar.ToString());

                // The last argument is true only when the new text holds a minus sign. This is the
                // only one of the three keypress handlers that passes true.
                if (Expession.Contains("-"))
                {
                    // A true result sets Handled, and WinForms then drops the keystroke. A false
                    // result lets the character in.
                    e.Handled = CommonBL.validateDecimal(Expession, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 8, 2, (int)e.KeyChar, true);
                }
                else
                {
                    e.Handled = CommonBL.validateDecimal(Expession, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 8, 2, (int)e.KeyChar, false);
                }

            }

        }

        /// <summary>
        /// Same keystroke check as the adder handler, but for the ComponentLevelDiscount column of
        /// the pricing grid. It always passes false as the last argument, whether or not a minus
        /// sign is typed.
        /// </summary>
        private void txtEditGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.rgvLineItemPricing.CurrentCell.ColumnInfo.Name == "ComponentLevelDiscount")
            {

                if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }

                // The new text is built the same way as in txtGrdAdder_KeyPress: a selection is
                // replaced by the typed character, otherwise the character goes in at the caret.
                String Expession;

                if (((TextBox)sender).SelectionLength > 0)
                    Expession = ((TextBox)sender).Text.Replace(((TextBox)sender).SelectedText, e.KeyChar.ToString());
                else
                    Expession = ((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.KeyChar.ToString());

                e.Handled = CommonBL.validateDecimal(Expession, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 8, 2, (int)e.KeyChar, false);


            }

        }

        /// <summary>
        /// Same keystroke check for the QuoteValue column of the costing grid. Other columns of
        /// that grid accept any key.
        /// </summary>
        private void txtCostingTab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.rgvLineItemCosting.CurrentCell.ColumnInfo.Name == "QuoteValue")
            {
                if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }

                String Expession;

                if (((TextBox)sender).SelectionLength > 0)
                    Expession = ((TextBox)sender).Text.Replace(((TextBox)sender).SelectedText, e.KeyChar.ToString());
                else
                    Expession = ((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.KeyChar.ToString());

                // Uses the same 8 and 2 arguments as the other two handlers, so the three cells
                // accept values in the same form.
                e.Handled = CommonBL.validateDecimal(Expession, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 8, 2, (int)e.KeyChar, false);
            }
        }
        #region Others textbox Process

        /// <summary>
        /// Keeps the last non-empty text typed into an editable dropdown in OtherTextStr. Clearing
        /// the text leaves the previous value in place, so OtherTextStr is never reset to empty
        /// here.
        /// </summary>
        public void dropDown_TextChanged(object sender, EventArgs e)
        {
            if (((RadDropDownListElement)(sender)).EditableElementText != "")
            {
                OtherTextStr = ((RadDropDownListElement)(sender)).EditableElementText;
            }
        }
        #endregion
        /// <summary>
        /// Sites are listed only for JALRIVAN, as one Bramelix row with key 1. Any other company
        /// gets an empty table with the same columns. The loop always stops after its first pass.
        /// </summary>
        private void csddlCompanyName_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The site table is loaded again on every company change. It is used only as a schema
            // template for dtsite.
            dtManufacturingsite = BL.CPQ.CommonBL.BindManufacturingSite();
            // Clone copies the columns but none of the rows, so dtsite starts empty whichever
            // company is picked.
            dtsite = dtManufacturingsite.Clone();
            Array values = Enum.GetValues(typeof(CommonShared.ManufacturingSite));
            foreach (CommonShared.ManufacturingSite site in values)
            {
                if (Convert.ToInt32(this.csddlCompanyName.SelectedValue)== (int)CommonShared.CompanyName.JALRIVAN)       
                {
                    // The values fill the first two columns in order: 1 in the first, and the
                    // Bramelix enum value as an int in the second.
                    dtsite.Rows.Add(1, (int)CommonShared.ManufacturingSite.Bramelix);
                    break;
                }
                else
                {
                    break;
                }
            }

            

            // ValueMember is set before DataSource, so the list binds with the LocationStringCode
            // column as its value from the start.
            csddlManufacturingsite.ValueMember = "LocationStringCode";
            csddlManufacturingsite.DataSource = dtsite;
            this.csddlCompanyName.AccessibilityRequested = false;
        }

        /// <summary>
        /// Renames one service-condition column in the grid and in LineItemBL.ServiceConditions, so
        /// the two stay the same. Grid columns are offset by 2 from the heading index, so heading 0
        /// renames grid column 2 and heading 4 renames grid column 6. colIndex must be a valid
        /// index into ServiceConditions.
        /// </summary>
        private void SetGridViewColumnName(int colIndex, string colName)
        {
            this.rgvServiceConditions.Columns[colIndex + 2].HeaderText = colName;

            LineItemBL.ServiceConditions[colIndex].CondName = colName;
        }


        /// <summary>
        /// A blank or whitespace-only heading is not accepted: the box gets back the heading stored
        /// in LineItemBL. Any other text becomes the stored heading. In both cases the grid header
        /// then shows the box text, so the box, LineItemBL and the grid all end up the same. The
        /// other four heading handlers work the same way for indexes 1 to 4.
        /// </summary>
        private void txtFirstHeading_Leave(object sender, EventArgs e)
        {
            // Trim is applied only for this check. Text with spaces at either end, such as " Temp
            // ", is stored and shown as typed.
            if (this.txtFirstHeading.Text.Trim() == string.Empty)
                this.txtFirstHeading.Text = LineItemBL.FirstHeading;
            else
                LineItemBL.FirstHeading = this.txtFirstHeading.Text;

            SetGridViewColumnName(0, this.txtFirstHeading.Text);
        }

        /// <summary>
        /// Same rule as the first heading, for heading index 1 and grid column 3.
        /// </summary>
        private void txtSecondHeading_Leave(object sender, EventArgs e)
        {
            if (this.txtSecondHeading.Text.Trim() == string.Empty)
                this.txtSecondHeading.Text = LineItemBL.SecondHeading;
            else
                LineItemBL.SecondHeading = this.txtSecondHeading.Text;

            SetGridViewColumnName(1, this.txtSecondHeading.Text);
        }

        /// <summary>
        /// Same rule as the first heading, for heading index 2 and grid column 4.
        /// </summary>
        private void txtThirdHeading_Leave(object sender, EventArgs e)
        {
            if (this.txtThirdHeading.Text.Trim() == string.Empty)
                this.txtThirdHeading.Text = LineItemBL.ThirdHeading;
            else
                LineItemBL.ThirdHeading = this.txtThirdHeading.Text;

            SetGridViewColumnName(2, this.txtThirdHeading.Text);
        }

        /// <summary>
        /// Same rule as the first heading, for heading index 3 and grid column 5.
        /// </summary>
        private void txtFourthHeading_Leave(object sender, EventArgs e)
        {
            if (this.txtFourthHeading.Text.Trim() == string.Empty)
                this.txtFourthHeading.Text = LineItemBL.FourthHeading;
            else
                LineItemBL.FourthHeading = this.txtFourthHeading.Text;

            SetGridViewColumnName(3, this.txtFourthHeading.Text);
        }

        /// <summary>
        /// Same rule as the first heading, for heading index 4 and grid column 6.
        /// </summary>
        private void txtFifthHeading_Leave(object sender, EventArgs e)
        {

            if (this.txtFifthHeading.Text.Trim() == string.Empty)
                this.txtFifthHeading.Text = LineItemBL.FifthHeading;
            else
                LineItemBL.FifthHeading = this.txtFifthHeading.Text;

            SetGridViewColumnName(4, this.txtFifthHeading.Text);
        }

        /// <summary>
        /// Runs only for a right-clicked spec option marked invalid. Valid options and a null
        /// option do nothing but flip the cursor.
        /// </summary>
        public void FindConflict_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            if (this.LastRightClickedSpecOption != null && this.LastRightClickedSpecOption.isValid == false)
            {
                // The spec is passed both as the call target and as its first argument, together
                // with the option's value id. The result says whether the option can be made
                // valid.
                bool IsAbletoresolve = ((BL.Common.Spec)this.LastRightClickedSpecOption.Spec).FindConflict(((BL.Common.Spec)this.LastRightClickedSpecOption.Spec), this.LastRightClickedSpecOption.ValueId);
                if (IsAbletoresolve)
                {
                    // Even when FindConflict succeeds, the dialog opens only if the conflict table
                    // has rows. An empty table means nothing is shown.
                    if (LineItemBL.dtConflictResolution.Rows.Count > 0)
                    {
                        ConflictManagement conflictManagement = new ConflictManagement(this.LastRightClickedSpecOption);
                        conflictManagement.ShowDialog();
                        // Sends an Escape keystroke to the focused control once the modal dialog
                        // has closed.
                        SendKeys.Send("{ESC}");
                    }
                }
                else
                {
                    // This message appears when FindConflict returns false.
                    RadMessageBox.Show(CommonShared.Translate("Some existing component(s) or process data is restricting desired option from becoming valid."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
            // Puts the cursor back on the normal path. An exception thrown above would leave the
            // AppStarting cursor showing.
            Cursor.Current = Cursors.Default;
        }

        private void spltPnlSpecSet_Resize(object sender, EventArgs e)
        {
            // Keeps the spec grid 40 pixels shorter than its panel, so it never fills the panel's
            // full height.
            this.rgvSpecSet.MaximumSize = new Size(this.spltPnlSpecSet.Width, this.spltPnlSpecSet.Height - 40);
        }

        private void spltPnlPricing_Resize(object sender, EventArgs e)
        {
            // The group box may take the whole panel, while the grid inside is kept 40 pixels
            // shorter.
            this.rgbPricing.MaximumSize = new Size(this.spltPnlPricing.Width, this.spltPnlPricing.Height);
            this.rgvPricing.MaximumSize = new Size(this.spltPnlPricing.Width, this.spltPnlPricing.Height - 40);
            // If a page other than the default is showing, it selects the default page and then
            // the saved page again, so the same page ends up selected. Nothing happens when the
            // default page is already showing.
            RadPageViewPage pagetemp = rpvComponent.SelectedPage;
            if (rpvComponent.SelectedPage != this.rpvpDefault)
            {
                rpvComponent.SelectedPage = this.rpvpDefault;
                rpvComponent.SelectedPage = pagetemp;
            }
             

        }

        /// <summary>
        /// Converts both air-supply limits from the unit stored in oldunitid to the newly chosen
        /// unit. An empty limit box is skipped.
        /// </summary>
        private void rddlAvailableAirSupply_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The null and "" checks do the same job as the string.Empty check, so any non-empty
            // text goes on to be converted.
            if (txtAvailableAirSupplyMin.Text!=null && txtAvailableAirSupplyMin.Text!=""  && txtAvailableAirSupplyMin.Text!=string.Empty)
            {
                // Unit value 4 rounds the converted figure to a whole number, so 87.6 becomes 88;
                // Math.Round with no digits uses banker's rounding, so 86.5 becomes 86. Other
                // units are formatted with SetCommonFormat. Dots are swapped for the culture's
                // decimal separator before parsing, so "5.5" also parses where the comma is the
                // separator.
                if(Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue)==4)
                    this.txtAvailableAirSupplyMin.Text = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), ((long)this.oldunitid), ((long)Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue)))).ToString();
                else
                    this.txtAvailableAirSupplyMin.Text = CommonBL.SetCommonFormat(UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), ((long)this.oldunitid), ((long)Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue))));


                // The equivalent air supply comes only from the minimum limit. It is the already
                // converted minimum, turned into PSIG from the new unit and rounded to 0 decimals.
                // The maximum never changes this box.
                this.radTxtEquiAirSupply.Text = Math.Round(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue)), 0).ToString();
            }
            // The maximum gets the same conversion and rounding rule as the minimum, but it does
            // not update the equivalent box.
            if (txtAvailableAirSupplyMax.Text != null && txtAvailableAirSupplyMax.Text != "" && txtAvailableAirSupplyMax.Text != string.Empty)
            {
                if (Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue) == 4)
                    this.txtAvailableAirSupplyMax.Text = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), ((long)this.oldunitid), ((long)Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue)))).ToString();
                else
                this.txtAvailableAirSupplyMax.Text = CommonBL.SetCommonFormat(UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), ((long)this.oldunitid), ((long)Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue))));
            }
            // The flag is cleared after the conversion. The company handler does the same on its
            // own dropdown.
            this.rddlAvailableAirSupply.AccessibilityRequested = false;
        }

        #region Cal bt angle

        

        /// <summary>
        /// Works out total torque and torque with safety factor, then starts the required and
        /// available torque steps. It does nothing when no actuator type is chosen, or when either
        /// factor dropdown has no selection.
        /// </summary>
        public void CalculateActTotalTorque(int actuatortype)
        {
            try
            {
                if (actuatortype != Convert.ToInt32(CommonShared.ActuatorType.NoSelection)
                   )
                {
                    if (this.drpApplicationFactor.SelectedValue != null && this.drpApplicationFactor.SelectedIndex >= 0
                       && this.drpFrequencyFactor.SelectedValue != null && this.drpFrequencyFactor.SelectedIndex >= 0)
                    {
                        // Both an empty box and "0" count as a required torque of 1. For example,
                        // "" gives reqTorque 1, so the total equals the sum of the two factors.
                        double reqTorque = 1;
                        if (this.radTxtReqTorque.Text != "0")
                            reqTorque = Convert.ToDouble(this.radTxtReqTorque.Text == "" ? "1" : this.radTxtReqTorque.Text);
                        else
                            reqTorque = 1;
                        int frequencyId = Convert.ToInt32(this.drpFrequencyFactor.SelectedValue);
                        int applicationId = Convert.ToInt32(this.drpApplicationFactor.SelectedValue);
                        double frequencyFactor = 0;
                        double applicationFactor = 0;
                        // Each factor comes from the first row matching the selected id. With no
                        // matching row the factor stays 0, so a missing frequency row leaves only
                        // the application factor.
                        DataRow[] drarr = CommonShared.dtActFrequencyFactor.Select("FrequencyID = " + frequencyId);
                        if (drarr != null && drarr.Count() > 0)
                        {
                            frequencyFactor = Convert.ToDouble(drarr[0]["Factor"]);
                        }
                        DataRow[] drarrd = CommonShared.dtActApplicationFactor.Select("MediaID = " + applicationId);
                        if (drarrd != null && drarrd.Count() > 0)
                        {
                            applicationFactor = Convert.ToDouble(drarrd[0]["Factor"]);
                        }

                        // The two factors are added, not multiplied. For example, required torque
                        // 100 with frequency factor 0.25 and application factor 1.0 gives 100 ×
                        // 1.25 = 125.
                        double totalFactor = frequencyFactor + applicationFactor;
                        double totalTorque = reqTorque * totalFactor;
                        this.txtTotalTorque.Text = Convert.ToString(totalTorque);
                        // Reads total torque back from the box just written. An empty safety
                        // factor box counts as 0, so the result is 0. Safety factor 1.5 turns 125
                        // into 187.5.
                        this.radTxtTotTorqueWSF.Text = Convert.ToString(Convert.ToDouble(this.txtTotalTorque.Text == string.Empty ? "0" : this.txtTotalTorque.Text) * Convert.ToDouble(this.radTxtSafetyFactor.Text == string.Empty ? "0" : this.radTxtSafetyFactor.Text));
                        // The next step reads radTxtTotTorqueWSF, so it must run after that box
                        // has been written.
                        this.RequiredTorqueWithSafetyFactorRP(actuatortype);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is passed on to the calling event handler.
                throw (ex);
            }
        }
        /// <summary>
        /// Sets the start and end required torque for the open and close directions. Pneumatic
        /// types use an end multiplier of 0.90 and electric types 0.30. The start multiplier is
        /// always 1.00. Other actuator types change nothing and do not reach AvilableTorqueRP.
        /// </summary>
        public void RequiredTorqueWithSafetyFactorRP(int actuatortype)
        {
            try
            {
                if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.PneumaticOpen) || actuatortype == Convert.ToInt32(CommonShared.ActuatorType.PneumaticClose))
                {
                    if (actuatortype != Convert.ToInt32(CommonShared.ActuatorType.NoSelection) && this.radTxtReqTorque.Text != "")
                    {
                        // Both boxes are parsed with the current culture. For pneumatic types only
                        // an empty box is skipped, so "0" is still processed here.
                        dBasicTorque = Convert.ToDouble(this.radTxtReqTorque.Text);
                        dTorqueWithSafetyFactor = Convert.ToDouble(this.radTxtTotTorqueWSF.Text);
                        // The d fields keep the torque with safety factor times the multipliers.
                        // For a value of 187.5 they hold 187.5 at start and 168.75 at end.
                        dBTOReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 1.00);
                        dETOReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 0.90);
                        dBTCReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 1.00);
                        dETCReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 0.90);
                        dBTOReqTorqueWithoutSF = Convert.ToDouble(dBasicTorque * 1.00);
                        dETCReqTorqueWithoutSF = Convert.ToDouble(dBasicTorque * 0.90);

                        // The text boxes show the basic required torque times the multipliers, not
                        // the fields above. Basic torque 100 shows 100 at start and 90 at end.
                        // AvilableTorqueRP later divides by these boxes.
                        this.txtRPBTOReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 1.00);
                        this.txtRPETOReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 0.90);
                        this.txtRPBTCReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 1.00);
                        this.txtRPETCReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 0.90);

                        AvilableTorqueRP(actuatortype);
                    }
                }
                if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.ElectricOpen) || actuatortype == Convert.ToInt32(CommonShared.ActuatorType.ElectricClose))
                {

                    // Electric types also skip a required torque of "0", which pneumatic types do
                    // not.
                    if (actuatortype != Convert.ToInt32(CommonShared.ActuatorType.NoSelection) && this.radTxtReqTorque.Text != "" && this.radTxtReqTorque.Text!="0")
                    {
                        dBasicTorque = Convert.ToDouble(this.radTxtReqTorque.Text);
                        dTorqueWithSafetyFactor = Convert.ToDouble(this.radTxtTotTorqueWSF.Text);
                        dBTOReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 1.00);
                        // The electric end multiplier is 0.30, so a torque with safety factor of
                        // 187.5 gives 56.25 at end.
                        dETOReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 0.30);
                        dBTCReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 1.00);
                        dETCReqTorqueWithSF = Convert.ToDouble(dTorqueWithSafetyFactor * 0.30);
                        dBTOReqTorqueWithoutSF = Convert.ToDouble(dBasicTorque * 1.00);
                        dETCReqTorqueWithoutSF = Convert.ToDouble(dBasicTorque * 0.30);

                        // With basic torque 100, the electric boxes show 100 at start and 30 at
                        // end.
                        this.txtRPBTOReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 1.00);
                        this.txtRPETOReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 0.30);
                        this.txtRPBTCReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 1.00);
                        this.txtRPETCReqTorqueWithSF.Text = Convert.ToString(dBasicTorque * 0.30);
                        AvilableTorqueRP(actuatortype);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works in three stages: it sets the four torque labels, fills the four available torque
        /// boxes, then divides available by required torque to get four ratios. The ratios use the
        /// required torque boxes filled by RequiredTorqueWithSafetyFactorRP, so this method must
        /// run after them.
        /// </summary>
        public void AvilableTorqueRP(int actuatortype)
        {
            try
            {
                // Both open types get the same four labels whatever the fail-safe mode.
                if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.PneumaticOpen) || actuatortype == Convert.ToInt32(CommonShared.ActuatorType.ElectricOpen))
                {

                    this.lblRPBTOAvlTqr.Text = "Pneumatic Start";
                    this.lblRPETOAvlTrq.Text = "Pneumatic End";
                    this.lblRPBTCAvlTrq.Text = "Pneumatic Start";
                    this.lblRPETCAvlTrq.Text = "Pneumatic End";

                }
                else if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.PneumaticClose))
                {
                    // The close types depend on the fail-safe mode. Fail-open puts pneumatic on
                    // the open side and spring on the close side, and fail-close swaps them. Any
                    // other mode, or no fail-safe entry, leaves the labels unchanged.
                    if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode] != null)
                    {
                        if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode].ValueId == (int)CommonShared.FailSafeMode.FAIL_OPEN)
                        {
                            this.lblRPBTOAvlTqr.Text = "Pneumatic Start";
                            this.lblRPETOAvlTrq.Text = "Pneumatic End";
                            this.lblRPBTCAvlTrq.Text = "Spring Start";
                            this.lblRPETCAvlTrq.Text = "Spring End";
                        }
                        else if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode].ValueId == (int)CommonShared.FailSafeMode.FAIL_CLOSE)
                        {
                            this.lblRPBTOAvlTqr.Text = "Spring Start";
                            this.lblRPETOAvlTrq.Text = "Spring End";
                            this.lblRPBTCAvlTrq.Text = "Pneumatic Start";
                            this.lblRPETCAvlTrq.Text = "Pneumatic End";
                        }
                    }

                }
                else if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.ElectricClose))
                {
                    if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode] != null)
                    {
                        if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode].ValueId == (int)CommonShared.FailSafeMode.FAIL_OPEN)
                        {
                            this.lblRPBTOAvlTqr.Text = "Pneumatic Start";
                            this.lblRPETOAvlTrq.Text = "Pneumatic End";
                            this.lblRPBTCAvlTrq.Text = "Spring Start";
                            this.lblRPETCAvlTrq.Text = "Spring End";
                            // ElectricClose is the only type that fills the available torque boxes
                            // in this first stage, using the pneumatic-open and spring-close spec
                            // values.
                            this.txtRPBTOAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_Start_Open_Pneumatic].ValueStr;
                            this.txtRPETOAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_End_Open_Pneumatic].ValueStr;
                            this.txtRPBTCAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_Start_Clos_Spring].ValueStr;
                            this.txtRPETCAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_End_Close_Spring].ValueStr;
                        }
                        else if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode].ValueId == (int)CommonShared.FailSafeMode.FAIL_CLOSE)
                        {
                            this.lblRPBTOAvlTqr.Text = "Spring Start";
                            this.lblRPETOAvlTrq.Text = "Spring End";
                            this.lblRPBTCAvlTrq.Text = "Pneumatic Start";
                            this.lblRPETCAvlTrq.Text = "Pneumatic End";
                            // Under fail-close the same four spec values are used, with the open
                            // and close sides swapped.
                            this.txtRPBTOAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_Start_Clos_Spring].ValueStr;
                            this.txtRPETOAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_End_Close_Spring].ValueStr;
                            this.txtRPBTCAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_Start_Open_Pneumatic].ValueStr;
                            this.txtRPETCAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_End_Open_Pneumatic].ValueStr;
                        }
                    }

                }
                // Second stage: available torque by actuator type. ElectricClose is not handled
                // here, so it keeps the values from the first stage.
                if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.PneumaticOpen))
                {
                    // PneumaticOpen copies the one actuator torque into all four boxes, and only
                    // when a supply-air spec entry exists. Without it the boxes keep their old
                    // values.
                    if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_SupplyAir] != null)
                    {
                        this.txtRPBTOAvailActTorque.Text = this.radTxtActTorque.Text;
                        this.txtRPETOAvailActTorque.Text = this.radTxtActTorque.Text;
                        this.txtRPBTCAvailActTorque.Text = this.radTxtActTorque.Text;
                        this.txtRPETCAvailActTorque.Text = this.radTxtActTorque.Text;
                    }

                }
                else if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.ElectricOpen))
                {
                    // ElectricOpen reads the close-pneumatic start and end values from the spec
                    // set, using each for both the open and close directions.
                    this.txtRPBTOAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_Start_Clos_Pneumt].ValueStr;
                    this.txtRPETOAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_End_Close_Pneumatic].ValueStr;
                    this.txtRPBTCAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_Start_Clos_Pneumt].ValueStr;
                    this.txtRPETCAvailActTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.HA_Actuator_Maximum_Torque_Available_End_Close_Pneumatic].ValueStr;


                }
                else if (actuatortype == Convert.ToInt32(CommonShared.ActuatorType.PneumaticClose))
                {
                    if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode] != null)
                    {
                        if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode].ValueId == (int)CommonShared.FailSafeMode.FAIL_OPEN)
                        {
                            // Under fail-open, the open side takes the actuator torque at 90 and 0
                            // degrees and the close side takes the spring torque at 90 and 0
                            // degrees. Fail-close swaps them.
                            this.txtRPBTOAvailActTorque.Text = this.radTxtActTorq90degree.Text;
                            this.txtRPETOAvailActTorque.Text = this.radTxtActTorq0degree.Text;
                            this.txtRPBTCAvailActTorque.Text = this.radTxtSRStrok90Deg.Text;
                            this.txtRPETCAvailActTorque.Text = this.radTxtSRStrok0Deg.Text;
                        }
                        else if (LineItemBL.SpecSet[CommonShared.Attributes.ATActuator_FailSafeMode].ValueId == (int)CommonShared.FailSafeMode.FAIL_CLOSE)
                        {
                            this.txtRPBTOAvailActTorque.Text = this.radTxtSRStrok90Deg.Text;
                            this.txtRPETOAvailActTorque.Text = this.radTxtSRStrok0Deg.Text;
                            this.txtRPBTCAvailActTorque.Text = this.radTxtActTorq90degree.Text;
                            this.txtRPETCAvailActTorque.Text = this.radTxtActTorq0degree.Text;
                        }
                    }
                }
                // Only the start-open pair is checked for empty text, yet all four pairs are
                // parsed after it. Each ratio is rounded to 2 decimals. Available 150 over
                // required 100 gives 1.5, and 120 over 90 gives 1.33.
                if (!string.IsNullOrEmpty(this.txtRPBTOReqTorqueWithSF.Text) && !string.IsNullOrEmpty(this.txtRPBTOAvailActTorque.Text))
                {
                    this.txtRPBTOSafetyFactor.Text = Math.Round(Convert.ToDouble(this.txtRPBTOAvailActTorque.Text) / Convert.ToDouble(this.txtRPBTOReqTorqueWithSF.Text), 2).ToString();
                    this.txtRPETOSafetyFactor.Text = Math.Round(Convert.ToDouble(this.txtRPETOAvailActTorque.Text) / Convert.ToDouble(this.txtRPETOReqTorqueWithSF.Text), 2).ToString();
                    this.txtRPBTCSafetyFactor.Text = Math.Round(Convert.ToDouble(this.txtRPBTCAvailActTorque.Text) / Convert.ToDouble(this.txtRPBTCReqTorqueWithSF.Text), 2).ToString();
                    this.txtRPETCSafetyFactor.Text = Math.Round(Convert.ToDouble(this.txtRPETCAvailActTorque.Text) / Convert.ToDouble(this.txtRPETCReqTorqueWithSF.Text), 2).ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        /// <summary>
        /// The value returned for the actuator product type is passed on as the actuator type.
        /// ActuatorCal runs after the whole torque chain has finished.
        /// </summary>
        private void drpApplicationFactor_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this.CalculateActTotalTorque(LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator)));
            this.ActuatorCal();

        }

        /// <summary>
        /// Does the same as the application factor handler, so changing either factor runs the same
        /// calculations.
        /// </summary>
        private void drpFrequencyFactor_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {

            this.CalculateActTotalTorque(LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator)));
            this.ActuatorCal();
        }

        /// <summary>
        /// Stores the unit that was selected before the change. The changed handler then converts
        /// the limits from this unit to the new one. If this handler did not run first, the
        /// conversion would start from a stale unit.
        /// </summary>
        private void rddlAvailableAirSupply_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            this.oldunitid = Convert.ToInt32(this.rddlAvailableAirSupply.SelectedValue);
        }
        
    }
}
