/*
 * Handles the adder-costing grid and the discount, sale-price, currency and discount-type inputs
 * of the line-item form, keeping the LineItemBL adder-pricing collection and the total boxes in
 * step with what the user enters. Edits in the costing grid replace or append a
 * LineItemAdderPricing entry keyed by the row's ScreenSeq, rebind the costing grid and re-add the
 * adder NetPrice values into the adder and unit totals. Committing a valid discount clears the
 * sale price and the reverse, and both first zero the ComponentLevelDiscount and DeductedAmt cells
 * of the pricing grid before ApplyDiscount reprices. Those resets run with
 * noNeedToCallApplyDiscount raised and lowered around them, and some handlers detach a grid's
 * CellValueChanged handler while they rewrite values. Several handlers read and write the shared
 * netprice and adderprice fields to build totals.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Shared;
using System.Web.Services;

using BL.CPQ;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Globalization;
using System.Linq;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Runs when a costing-grid cell changes. Once the row has both an Adder and a NetPrice and
        /// the edit was to one of those columns, it copies NetPrice into CNPrice, writes the row
        /// into LineItemBL.LineItemAdderPricings, rebinds the costing grid and re-sums the adder
        /// total. Exceptions are rethrown unchanged.
        /// </summary>
        private void rgvLineItemAdderCosting_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // A missing or blank Adder name only shows a warning; the method does not return
                // here and goes on to the check below.
                if (e.Row.Cells["Adder"].Value == null || e.Row.Cells["Adder"].Value.ToString() == string.Empty)
                {
                    RadMessageBox.Show("Please enter Adder Name . ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                else if (e.Column.Name == "Adder")
                {
                    // Each time an Adder name is entered this makes sure the pricing-grid handler
                    // is subscribed. It is removed first, so subscriptions do not stack and that
                    // handler runs only once per change.
                    rgvLineItemAdderPricing.CellValueChanged -= new GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellValueChanged);
                    rgvLineItemAdderPricing.CellValueChanged += new GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellValueChanged);
                }
                // Pricing work happens only when both cells are set and the edit was to NetPrice
                // or Adder; edits to other columns change nothing here.
                if (e.Row.Cells["NetPrice"].Value != null && e.Row.Cells["Adder"].Value != null)
                {
                    if (e.Column.Name == "NetPrice" || e.Column.Name == "Adder")
                    {
                        // The pricing-grid handler is detached while the collection and the
                        // costing grid are rebuilt, and is attached again at the end of this
                        // block, so the writes below do not run it.
                        rgvLineItemAdderPricing.CellValueChanged -= new GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellValueChanged);
                        if (e.Row.Cells["NetPrice"].Value != null)
                        {
                            // CNPrice is given the same value as NetPrice, and both are passed to
                            // AddAdderPricing, so a new or replaced entry starts with equal
                            // values.
                            e.Row.Cells["CNPrice"].Value = e.Row.Cells["NetPrice"].Value;
                            // Convert.ToInt32 turns a null ScreenSeq into 0, so a row with no
                            // sequence yet matches only an entry numbered 0.
                            int AdderPricingScreenSeq = Convert.ToInt32(e.Row.Cells["ScreenSeq"].Value);
                            bool UpdateDetails = true;

                            // An entry with the same sequence number is replaced by deleting it
                            // and adding a new one with the current name and prices under that
                            // same number; the loop stops at the first match, right after the
                            // collection is changed.
                            foreach (LineItemAdderPricing lineitemadpri in LineItemBL.LineItemAdderPricings)
                            {
                                if (Convert.ToInt32(e.Row.Cells["ScreenSeq"].Value) == lineitemadpri.AdderPricingScrSeq)
                                {
                                    LineItemBL.LineItemAdderPricings.DeleteAdderPricing(lineitemadpri);
                                    LineItemBL.LineItemAdderPricings.AddAdderPricing(e.Row.Cells["Adder"].Value == null ? string.Empty : e.Row.Cells["Adder"].Value.ToString(), Convert.ToDecimal(e.Row.Cells["CNPrice"].Value), Convert.ToDecimal(e.Row.Cells["NetPrice"].Value), AdderPricingScreenSeq, LineItemBL);
                                    UpdateDetails = false;
                                    break;
                                }
                            }
                            
                            // No matching entry means this is a new row. Its sequence number is
                            // one more than the highest entry's number, or the field's current value
                            // when the collection is empty. For example, if the highest entry has 4,
                            // the new row gets 5, and 5 is written back to the row's ScreenSeq
                            // cell.
                            if (UpdateDetails == true)
                            {
                                // AdderpricingScreenSeq here is a form field, differing in case
                                // from the local AdderPricingScreenSeq above, so when the
                                // collection is empty its value carries over from earlier calls.
                                if (LineItemBL.LineItemAdderPricings.Count > 0)
                                {
                                    AdderpricingScreenSeq = LineItemBL.LineItemAdderPricings.Max(p => p.AdderPricingScrSeq);
                                }
                                // The pre-increment raises the field before the call, so the new
                                // entry and the ScreenSeq cell written next get the same number.
                                LineItemBL.LineItemAdderPricings.AddAdderPricing(e.Row.Cells["Adder"].Value == null ? string.Empty : e.Row.Cells["Adder"].Value.ToString(), Convert.ToDecimal(e.Row.Cells["CNPrice"].Value), Convert.ToDecimal(e.Row.Cells["NetPrice"].Value), ++AdderpricingScreenSeq, LineItemBL);


                                e.Row.Cells["ScreenSeq"].Value = AdderpricingScreenSeq;
                            }
                            // The costing grid is rebound before summing, so the loop below reads
                            // rows that already show the entry just added or replaced.
                            BindCostingAdderGrid();
                            adderprice = 0;

                            // adderprice is rebuilt from zero over every costing-grid row's
                            // NetPrice; for example, rows of 20 and 5 give 25.
                            for (int i = 0, j = rgvLineItemAdderCosting.RowCount; i < j; i++)
                            {
                                adderprice += Convert.ToDecimal(CellReturnValue(rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value.ToString()));
                            }

                            radtxtboxotherAdderTotalCosting.Text = string.Format("{0:F}", adderprice.ToString());
                            // Unit price is the form's netprice field plus this adder total, e.g.
                            // netprice 100 and adders of 25 give 125; netprice itself is refreshed
                            // by the discount-type and apply-on handlers.
                            radtxtboxTotalUnitPrice.Text = (netprice + adderprice).ToString();

                            rgvLineItemAdderPricing.CellValueChanged += new GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellValueChanged);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void rgvLineItemAdderCosting_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {

        }
        private void rgvLineItemAdderCosting_Leave(object sender, EventArgs e)
        {
        }
        private void rgvLineItemAdderCosting_CellClick(object sender, GridViewCellEventArgs e)
        {
        }
        private void rgvLineItemAdderCosting_Click(object sender, EventArgs e)
        {
        }
        private void rgvLineItemAdderCosting_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Each time a costing-grid cell editor opens, txtGrdAdder_KeyPress is hooked onto the
        /// hosted text box, so keystrokes are filtered while the cell is edited.
        /// </summary>
        private void rgvLineItemAdderCosting_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadTextBoxEditor textBoxEditor = e.ActiveEditor as RadTextBoxEditor;
            RadTextBoxEditorElement textBoxElement = (RadTextBoxEditorElement)textBoxEditor.EditorElement;
            textBoxElement.TextBoxItem.HostedControl.KeyPress += new KeyPressEventHandler(this.txtGrdAdder_KeyPress);
        }


        /// <summary>
        /// Cleans the discount text when it is not a whole number: every character that is not a
        /// digit, a minus sign or a separator is dropped, and a period or comma is turned into a
        /// comma when the culture's decimal separator is a comma and into a period otherwise. With
        /// a comma culture, 12.5% becomes 12,5; with a period culture, 1,5a becomes 1.5.
        /// </summary>
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            int i;
            int decimalcount = 0;
            if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                for (i = 0; i < txtDiscount.Text.Length; i++)
                {
                    if (txtDiscount.Text[i] == '.')
                        decimalcount++;
                }

            }
            else
            {
                for (i = 0; i < txtDiscount.Text.Length; i++)
                {
                    if (txtDiscount.Text[i] == ',')
                        decimalcount++;
                }
            }
            if (!string.IsNullOrEmpty(txtDiscount.Text))
            {
                // Text that parses as an int is left as it is, and radtxtboxDisAmt is not touched
                // in that case.
                if (!int.TryParse(txtDiscount.Text, out i))
                {
                    StringBuilder stb = new StringBuilder();

                    for (int n = 0; n < txtDiscount.Text.Length; n++)
                    {
                        if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                        {
                            // char.IsNumber accepts any Unicode numeric character, not only the
                            // digits 0 to 9.
                            if (char.IsNumber(txtDiscount.Text[n]) || txtDiscount.Text[n] == '-' || txtDiscount.Text[n] == ',')
                            {
                                stb.Append(txtDiscount.Text[n]);
                            }
                            else if (txtDiscount.Text[n] == '.')
                            {
                                stb.Append(',');
                            }
                        }
                        else
                        {
                            if (char.IsNumber(txtDiscount.Text[n]) || txtDiscount.Text[n] == '-' || txtDiscount.Text[n] == '.')
                            {
                                stb.Append(txtDiscount.Text[n]);
                            }
                            else if (txtDiscount.Text[n] == ',')
                            {
                                stb.Append('.');
                            }
                        }
                    }

                    // The cleaned text replaces what the user typed in the box itself.
                    txtDiscount.Text = stb.ToString();

                    // For the ADDERBOTHCOMPONENTPRICE type the cleaned text is mirrored into
                    // radtxtboxDisAmt as an amount; any other type blanks that box.
                    if (Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE))
                    {
                        radtxtboxDisAmt.Text = txtDiscount.Text;
                    }
                    else
                    {
                        radtxtboxDisAmt.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Filters discount keystrokes by building the text as it would read after the key lands,
        /// replacing the selection if there is one or inserting at the caret, and passing it to
        /// CommonBL.validateDecimal; its result goes into e.Handled, where true blocks the key.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;

            if (((RadTextBox)sender).SelectionLength > 0)
            {
                str = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());

            }
            else
            {
                str = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());


            }
            // The PERCENTAGE type passes 2 as the fourth argument where every other type passes 8;
            // the Items.Count test comes first, so SelectedValue is not cast while the list is
            // empty.
            if (ddlDiscountType.Items.Count > 0 && (int)ddlDiscountType.SelectedValue == (int)CommonShared.DiscountTypes.PERCENTAGE)
            {
                e.Handled = CommonBL.validateDecimal(str, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 2, 2, (int)e.KeyChar, false);
            }
            else
            {
                e.Handled = CommonBL.validateDecimal(str, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 8, 2, (int)e.KeyChar, false);
            }
        }

        /// <summary>
        /// Commits a discount. Non-blank text first zeroes each pricing-grid row's
        /// ComponentLevelDiscount and DeductedAmt, then the value is checked and ApplyDiscount
        /// reprices; blank text does nothing.
        /// </summary>
        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            if (txtDiscount.Text.Trim() != string.Empty)
            {
                // noNeedToCallApplyDiscount is raised only for the span of the reset loop and is
                // lowered again before ApplyDiscount is called below.
                noNeedToCallApplyDiscount = true;
                for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                {
                    rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                    rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                }
                noNeedToCallApplyDiscount = false;
                decimal val = 0;
                if (decimal.TryParse(txtDiscount.Text, out val))
                {
                    // A 100 percent discount is refused: the box is cleared, prices are recomputed,
                    // and focus returns here.
                    // Amount discounts are not checked this way.
                    if (val == 100 && (int)ddlDiscountType.SelectedValue == (int)CommonShared.DiscountTypes.PERCENTAGE)
                    {
                        txtDiscount.Text = string.Empty;
                        ApplyDiscount();
                        txtDiscount.Focus();

                        RadMessageBox.Show(CommonShared.Translate("Discount percentage can not be 100."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }
                    else
                    {
                        // A valid discount clears the sale price, so only one of the two drives
                        // the price.
                        txtSalePrice.Text = string.Empty;

                        if (Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE))
                        {
                            radtxtboxDisAmt.Text = txtDiscount.Text;
                        }

                        ApplyDiscount();
                    }
                }
                else
                {
                    // Text that is not a decimal is cleared, prices are recomputed without it, and
                    // focus goes back to the box.
                    txtDiscount.Text = string.Empty;
                    ApplyDiscount();
                    txtDiscount.Focus();
                }
            }
        }

        /// <summary>
        /// Enter commits the discount at once by running the Leave logic; passing null for the args
        /// works because txtDiscount_Leave does not read them.
        /// </summary>
        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDiscount_Leave(txtDiscount, null);
            }
        }

        /// <summary>
        /// Same keystroke check as the discount box, always with the arguments used for
        /// non-percentage discounts.
        /// </summary>
        private void txtSalePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            if (((RadTextBox)sender).SelectionLength > 0)
            {
                str = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                str = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
            }
            e.Handled = CommonBL.validateDecimal(str, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 8, 2, (int)e.KeyChar, false);

        }

        /// <summary>
        /// Works like txtDiscount_Leave for the sale price: component discounts are zeroed, then 0
        /// or non-numeric text is cleared and refocused, and any other value clears the discount
        /// before repricing.
        /// </summary>
        private void txtSalePrice_Leave(object sender, EventArgs e)
        {
            if (txtSalePrice.Text.Trim() != string.Empty)
            {
                noNeedToCallApplyDiscount = true;
                for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                {
                    rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                    rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                }
                noNeedToCallApplyDiscount = false;
                decimal val = 0;
                if (decimal.TryParse(txtSalePrice.Text, out val))
                {
                    // A sale price of 0 is refused the same way a 100 percent discount is.
                    if (val == 0)
                    {
                        txtSalePrice.Text = string.Empty;
                        ApplyDiscount();
                        txtSalePrice.Focus();
                        RadMessageBox.Show(CommonShared.Translate("Sales price can not be 0."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    }
                    else
                    {
                        txtDiscount.Text = string.Empty;
                        ApplyDiscount();
                    }

                }
                else
                {
                    txtSalePrice.Text = string.Empty;
                    ApplyDiscount();
                    txtSalePrice.Focus();
                }
            }
        }

        /// <summary>
        /// Enter commits the sale price by running its Leave logic, which ignores the null args.
        /// </summary>
        private void txtSalePrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtSalePrice_Leave(txtSalePrice, null);
            }
        }

        /// <summary>
        /// On a new currency, fetches its exchange rate from CommonBL into txtCurrencyExchangRate,
        /// shows the currency name on the three currency labels and reprices; nothing happens while
        /// the list is empty or the selected value is blank.
        /// </summary>
        private void ddlCurrency_SelectedValueChanged(object sender, EventArgs e)
        {

            if (ddlCurrency.Items.Count > 0 && !string.IsNullOrEmpty(ddlCurrency.SelectedValue.ToString()))
            {
                txtCurrencyExchangRate.Text = CommonBL.GetCurrencyExchangeRate(Convert.ToInt32(ddlCurrency.SelectedValue)).ToString();
                lblCurrancyCFQ.Text = ddlCurrency.Text;
                lblCurrancyDisAmt.Text = ddlCurrency.Text;
                lblCurrancyDisUniPri.Text = ddlCurrency.Text;
                ApplyDiscount();
            }
        }


        /// <summary>
        /// Reconfigures discount entry for the chosen type, but only while the sale-price option is
        /// unchecked. If a sale price was already typed, the form switches to sale-price mode
        /// instead; otherwise the discount is cleared and both grids are set up for the type.
        /// Totals are then rebuilt from the adder-pricing grid and txtTotalPrice.
        /// </summary>
        private void ddlDiscountType_SelectedValueChanged(object sender, EventArgs e)
        {
            decimal a = 0;
            if (ddlDiscountType.Items.Count > 0 && !string.IsNullOrEmpty(ddlDiscountType.SelectedValue.ToString()) && rcbSalesPrice.Checked == false)
            {
                if (!string.IsNullOrEmpty(txtSalePrice.Text))
                {
                    // A sale price already present wins: the sale-price option is checked and its
                    // box enabled, and the discount settings are left as they are.
                    rcbSalesPrice.Checked = true;
                    txtSalePrice.Enabled = true;
                }
                else
                {
                    txtDiscount.Text = string.Empty;
                    // PERCENTAGE: the box takes at most 5 characters, the apply-on list is
                    // enabled, and component-level discount cells in both grids are zeroed and
                    // made editable.
                    if ((int)ddlDiscountType.SelectedValue == (int)CommonShared.DiscountTypes.PERCENTAGE)
                    {
                        txtDiscount.Enabled = true;
                        SelectedDiscountType = CommonShared.DiscountTypes.PERCENTAGE;
                        txtDiscount.MaxLength = 5;
                        radlblDisAppOn.Visible = true;
                        radddlDisAppOn.Enabled = true;

                        noNeedToCallApplyDiscount = true;
                        for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                        {
                            rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                            rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].ReadOnly = false;
                            rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                        }

                        for (int i = 0, j = rgvLineItemAdderPricing.Rows.Count; i < j; i++)
                        {
                            rgvLineItemAdderPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                            rgvLineItemAdderPricing.Rows[i].Cells["ComponentLevelDiscount"].ReadOnly = false;
                            rgvLineItemAdderPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                        }
                        // The adder grid's column flag is set as well as each of its cells; the
                        // pricing grid gets only the per-cell setting.
                        rgvLineItemAdderPricing.Columns["ComponentLevelDiscount"].ReadOnly = false;
                        noNeedToCallApplyDiscount = false;
                        radtxtboxDisAmt.Text = "0";
                    }
                    else if ((int)ddlDiscountType.SelectedValue == (int)CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE)
                    {
                        txtDiscount.Enabled = true;
                        SelectedDiscountType = CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE;
                        txtDiscount.MaxLength = 11;
                        radddlDisAppOn.Enabled = false;
                        radddlDisAppOn.SelectedValue = 50540;

                        noNeedToCallApplyDiscount = true;
                        for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                        {
                            rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                            rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].ReadOnly = true;
                            rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                        }

                        for (int i = 0, j = rgvLineItemAdderPricing.Rows.Count; i < j; i++)
                        {
                            rgvLineItemAdderPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                            rgvLineItemAdderPricing.Rows[i].Cells["ComponentLevelDiscount"].ReadOnly = true;
                            rgvLineItemAdderPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                        }
                        rgvLineItemAdderPricing.Columns["ComponentLevelDiscount"].ReadOnly = true;
                        noNeedToCallApplyDiscount = false;
                    }

                }
                // Totals are rebuilt after repricing: a is the sum of the adder-pricing grid's
                // NetPrice cells, and netprice comes from txtTotalPrice, taken as 0 when it reads
                // CF. With a total of 200 and adders of 30 and 20, the unit and net price boxes
                // both show 250.
                ApplyDiscount();
                for (int i = 0, j = rgvLineItemAdderPricing.RowCount; i < j; i++)
                {
                    a = a + Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value);
                }
                netprice = txtTotalPrice.Text == "CF" ? 0 : Convert.ToDecimal(txtTotalPrice.Text);
                decimal disamt = (radtxtboxDisAmt.Text == string.Empty) ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                radtxtboxotherAdderTotal.Text = string.Format("{0:F}", a.ToString());
                radtxtboxTotalUnitPrice.Text = (netprice + a).ToString();
                radtxtboxTotalUnitPrice.Text = (netprice + a).ToString();
                radtxtboxTotalNetPrice.Text = (netprice + a).ToString();

                // radtxtboxDisAmt is set back to 0 at the end of every pass through this branch,
                // after the totals are written.
                radtxtboxDisAmt.Text = "0";
            }
        }


        /// <summary>
        /// Reprices when the apply-on choice changes, then rebuilds the adder total and the unit
        /// and net price boxes the same way as the discount-type handler; the totals are rebuilt
        /// even when the list is empty.
        /// </summary>
        private void radddlDisAppOn_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (radddlDisAppOn.Items.Count > 0)
            {

                ApplyDiscount();
            }
            decimal a = 0;
            for (int i = 0, j = rgvLineItemAdderPricing.RowCount; i < j; i++)
            {
                a = a + Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value);
            }
            netprice = txtTotalPrice.Text == "CF" ? 0 : Convert.ToDecimal(txtTotalPrice.Text);
            decimal disamt = (radtxtboxDisAmt.Text == string.Empty) ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
            radtxtboxotherAdderTotal.Text = string.Format("{0:F}", a.ToString());
            radtxtboxTotalUnitPrice.Text = (netprice + a).ToString();
            radtxtboxTotalUnitPrice.Text = (netprice + a).ToString();
            radtxtboxTotalNetPrice.Text = (netprice + a).ToString();

            radddlDisAppOn.AccessibilityRequested = false;

        }

        /// <summary>
        /// When Checked reads false, discount entry is shut off and the sale-price box is opened;
        /// otherwise the sale price is cleared and locked, and component-level discounts are zeroed
        /// with the pricing-grid handler detached so those writes do not run it. Either way prices
        /// are recomputed.
        /// </summary>
        private void rcbSalesPrice_Click(object sender, EventArgs e)
        {
            if (!rcbSalesPrice.Checked)
            {
                ddlDiscountType.Enabled = false;
                txtDiscount.Text = string.Empty;
                txtDiscount.Enabled = false;
                rcbDiscount.Checked = false;
                txtSalePrice.Enabled = true;
            }
            else
            {
                rgvLineItemPricing.CellValueChanged -= new GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
                noNeedToCallApplyDiscount = true;
                txtSalePrice.Text = string.Empty;
                txtSalePrice.Enabled = false;
                for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                {
                    rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                    rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                }
                rgvLineItemPricing.CellValueChanged += new GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
                noNeedToCallApplyDiscount = false;
            }
            ApplyDiscount();
        }

        #region New code 6 jul 2016
        /// <summary>
        /// Turning the discount option on records the selected type, enables discount entry and
        /// unchecks and clears the sale price; turning it off falls back to
        /// ADDERBOTHCOMPONENTPRICE, locks discount entry and rewrites the adder total. Both paths
        /// zero component-level discounts before ApplyDiscount.
        /// </summary>
        private void rcbDiscount_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rcbDiscount.Checked)
            {
                if (Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(CommonShared.DiscountTypes.PERCENTAGE))
                {
                    SelectedDiscountType = CommonShared.DiscountTypes.PERCENTAGE;
                    // For PERCENTAGE the amount box restarts at 0; for the other type it is left
                    // as it is.
                    radtxtboxDisAmt.Text = "0";
                }
                else if (Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE))
                {
                    SelectedDiscountType = CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE;
                }
                ddlDiscountType.Enabled = true;
                txtDiscount.Enabled = true;
                rcbSalesPrice.Checked = false;
                txtSalePrice.Text = string.Empty;
                txtSalePrice.Enabled = false;
                radlblDisAppOn.Visible = true;
                radddlDisAppOn.Enabled = true;

                if (!rcbSalesPrice.Checked)
                {
                    noNeedToCallApplyDiscount = true;
                    for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                    {
                        rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                        rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                    }
                    noNeedToCallApplyDiscount = false;
                }
            }
            else
            {
                SelectedDiscountType = CommonShared.DiscountTypes.ADDERBOTHCOMPONENTPRICE;
                ddlDiscountType.Enabled = false;
                txtDiscount.Text = string.Empty;
                txtDiscount.Enabled = false;
                radddlDisAppOn.Enabled = false;
                radtxtboxDisAmt.Text = string.Empty;
                decimal a = 0;
                for (int i = 0, j = rgvLineItemAdderPricing.RowCount; i < j; i++)
                {
                    a = a + Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value);
                }
                noNeedToCallApplyDiscount = true;

                for (int i = 0, j = rgvLineItemPricing.Rows.Count; i < j; i++)
                {
                    rgvLineItemPricing.Rows[i].Cells["ComponentLevelDiscount"].Value = 0;
                    rgvLineItemPricing.Rows[i].Cells["DeductedAmt"].Value = 0;
                }
                noNeedToCallApplyDiscount = false;

                // Only the adder total box is written here, from the adder-pricing grid's NetPrice
                // sum; the unit and net price boxes are not written in this branch.
                radtxtboxotherAdderTotal.Text = string.Format("{0:F}", a.ToString());
            }
            ApplyDiscount();
        }

        #endregion

        /// <summary>
        /// Always clears the sale price. When the option is turned off, each row of both pricing
        /// grids gets NetPrice restored from CNPrice with two decimals and its component discount
        /// and deducted amount zeroed, before repricing.
        /// </summary>
        private void rcbSalesPrice_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                txtSalePrice.Text = string.Empty;
                // This local netprice hides the form's netprice field, so restoring rows here
                // leaves the field untouched.
                decimal netprice = 0;
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
                {
                    foreach (GridViewRowInfo row in rgvLineItemPricing.Rows)
                    {
                        // A CNPrice that does not parse gives 0, since TryParse sets its out value
                        // to 0 on failure; 125.5 is written back as 125.50 in a culture that uses
                        // a period.
                        decimal.TryParse(Convert.ToString(row.Cells["CNPrice"].Value), out netprice);
                        row.Cells["NetPrice"].Value = string.Format("{0:F}", netprice);
                        row.Cells["ComponentLevelDiscount"].Value = 0;
                        row.Cells["DeductedAmt"].Value = 0;
                    }

                    foreach (GridViewRowInfo row in rgvLineItemAdderPricing.Rows)
                    {
                        decimal.TryParse(Convert.ToString(row.Cells["CNPrice"].Value), out netprice);
                        row.Cells["NetPrice"].Value = string.Format("{0:F}", netprice);
                        row.Cells["ComponentLevelDiscount"].Value = 0;
                        row.Cells["DeductedAmt"].Value = 0;
                    }

                }


                ApplyDiscount();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reprices when the form is closing.
        /// </summary>
        private void Pricing_FormClosing(object sender, FormClosingEventArgs e)
        {
            ApplyDiscount();
        }

        /// <summary>
        /// Reprices whenever the form surface is clicked.
        /// </summary>
        private void Pricing_Click(object sender, EventArgs e)
        {
            ApplyDiscount();
        }

        private void rpnlCurrency_Click(object sender, EventArgs e)
        {

        }
    }
}
