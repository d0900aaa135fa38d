/*
 * Binds the discount-type and currency drop-downs of the line-item form and handles events on
 * three Telerik grids: the main pricing grid, the adder pricing grid and the adder costing grid.
 * Grid edits write back to LineItemBL, mostly to its LineItemAdderPricings collection, whose
 * entries are matched to rows through the number in each row's ScreenSeq cell. Most edits then
 * call ApplyDiscount to recompute the totals. Several handlers detach their own
 * SelectedValueChanged or CellValueChanged handler while they change bound values and reattach it
 * afterwards, so their own changes do not re-enter them. Adder totals are re-summed from the
 * grid's NetPrice cells into the other-adder total and the total unit price boxes.
 */
using BL.Common;
using BL.CPQ;
using AL.Common;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shared;
using static Shared.CommonShared;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using static BL.CPQ.CommonBL;
namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Loads the discount types from CommonShared.DiscountTypesList and preselects the line
        /// item's stored type when its ID is positive. The change handler is detached while the
        /// data source and selection are set, so binding does not run
        /// ddlDiscountType_SelectedValueChanged. ApplyDiscount is called once at the end instead.
        /// </summary>
        private void BindDiscountType(object sender, EventArgs e)
        {
            ddlDiscountType.SelectedValueChanged -= ddlDiscountType_SelectedValueChanged;
            ddlDiscountType.DataSource = CommonShared.DiscountTypesList;
            ddlDiscountType.DisplayMember = "DiscountTypeString";
            ddlDiscountType.ValueMember = "DiscountType";
            if (LineItemBL.DiscountTypeID > 0)
            {
                // The stored ID is cast to DiscountTypes so that it can match the values exposed
                // through the DiscountType value member.
                ddlDiscountType.SelectedValue = (DiscountTypes)LineItemBL.DiscountTypeID;
            }
            ddlDiscountType.SelectedValueChanged += ddlDiscountType_SelectedValueChanged;
            ApplyDiscount();
        }

        /// <summary>
        /// Fills the currency drop-down from CommonBL.GetCurrecyDetails and selects the line item's
        /// currency, or 0 when none is stored. It then settles the multiplier text and finally the
        /// exchange rate, which is read for whatever currency ended up selected.
        /// </summary>
        private void BindCurrency(object sender, EventArgs e)
        {
            DataTable dtCurrency = CommonBL.GetCurrecyDetails();
            ddlCurrency.SelectedValueChanged -= ddlCurrency_SelectedValueChanged;
            ddlCurrency.DataSource = dtCurrency;
            ddlCurrency.DisplayMember = dtCurrency.Columns["CurrencyCode"].ColumnName;
            ddlCurrency.ValueMember = dtCurrency.Columns["ID"].ColumnName;
            if (LineItemBL.CurrencyID > 0)
            {
                ddlCurrency.SelectedValue = LineItemBL.CurrencyID;
            }
            else
            {
                ddlCurrency.SelectedValue = 0;
            }
            // set the default value
            decimal currMultiplierConst = LineItemBL.LineItemCNMultiplerConst;
            if (currMultiplierConst > 0)
            {
                LineItemBL.CNMultiplier = currMultiplierConst;
            }
            // The handler is reattached only after the data source, selection and multiplier are
            // set, so none of those steps triggers it. The else branch below calls it directly
            // instead.
            ddlCurrency.SelectedValueChanged += ddlCurrency_SelectedValueChanged;
            // Example: with LineItemCNMultiplerConst at 1.2, CNMultiplier becomes 1.2 and
            // txtMultiplier shows it. With the constant at 0 and no stored CNMultiplier,
            // ddlCurrency_SelectedValueChanged is invoked with this method's own sender and event
            // args to fill the multiplier.
            if (LineItemBL.CNMultiplier.HasValue && LineItemBL.CNMultiplier > 0)
            {
                this.txtMultiplier.Text = Convert.ToString(LineItemBL.CNMultiplier);
            }
            else
                ddlCurrency_SelectedValueChanged(sender, e);
            // set the exchange rate for ID
            txtCurrencyExchangRate.Text = CommonBL.GetCurrencyExchangeRate(Convert.ToInt32(ddlCurrency.SelectedValue)).ToString();
        }

        /// <summary>
        /// Runs for each cell as the pricing grid paints. LPrice, CNPrice and NetPrice are shown in
        /// bold when the row's IsPriceCF or IsPriceRNF flag is true; either flag is enough, and
        /// both set the same style. Separately from the column check, the row is hidden when its
        /// charge is not a UI charge.
        /// </summary>
        private void rgvLineItemPricing_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "LPrice" || e.CellElement.ColumnInfo.Name == "CNPrice" || e.CellElement.ColumnInfo.Name == "NetPrice")
            {
                //highlight currence field if price is overridden
                if (e.CellElement.RowInfo.Cells["IsPriceCF"].Value != null && (bool)e.CellElement.RowInfo.Cells["IsPriceCF"].Value)
                {
                    // A new Font is built from the cell's current family and size, so only the
                    // style changes.
                    e.CellElement.Font = new Font(e.CellElement.Font.FontFamily, e.CellElement.Font.Size, FontStyle.Bold);
                }
                //highlight currence field if price is overridden
                if (e.CellElement.RowInfo.Cells["IsPriceRNF"] != null && e.CellElement.RowInfo.Cells["IsPriceRNF"].Value != null && (bool)e.CellElement.RowInfo.Cells["IsPriceRNF"].Value)
                {
                    e.CellElement.Font = new Font(e.CellElement.Font.FontFamily, e.CellElement.Font.Size, FontStyle.Bold);
                }
            }
            // The row's ChargeID cell is matched against ChargeID in LineItemBL.arrPriceSetHdr,
            // and the first match is used. This handler only ever sets IsVisible to false, never
            // back to true.
            if (!LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(e.Row.Cells["ChargeID"].Value)).IsUICharge)
                e.Row.IsVisible = false;
        }

        /// <summary>
        /// Removing every item from the grid's built-in context menu before it opens leaves the
        /// menu with no commands.
        /// </summary>
        private void rgvLineItemPricing_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// Only edits to ComponentLevelDiscount trigger a recompute, and only while
        /// noNeedToCallApplyDiscount is false and the new value is not null. Setting that flag
        /// suppresses the recompute for changes made while it is true.
        /// </summary>
        private void rgvLineItemPricing_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name == "ComponentLevelDiscount" && !noNeedToCallApplyDiscount)
            {
                if (e.Row.Cells["ComponentLevelDiscount"].Value != null)
                {
                    ApplyDiscount();
                }
            }
        }

        /// <summary>
        /// Each time a text editor opens on a pricing cell, txtEditGrid_KeyPress is attached to the
        /// hosted text box, so that handler sees the keys typed into the cell.
        /// </summary>
        private void rgvLineItemPricing_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadTextBoxEditor editor = e.ActiveEditor as RadTextBoxEditor;
            if (editor != null && editor.EditorElement != null)
            {
                RadTextBoxEditorElement element = (RadTextBoxEditorElement)editor.EditorElement;
                element.TextBoxItem.HostedControl.KeyPress += txtEditGrid_KeyPress;
            }
        }

        /// <summary>
        /// Works on the grid's current cell and row rather than on the event args. It resets a
        /// component discount that reaches 100 to 0. A positive CNPrice on a row flagged IsPriceCF
        /// marks the row as overridden through IsCNCFOveride and then recomputes.
        /// </summary>
        private void rgvLineItemPricing_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (rgvLineItemPricing.CurrentCell.ColumnInfo.Name == "ComponentLevelDiscount")
            {
                if (rgvLineItemPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value != null || Convert.ToInt32(rgvLineItemPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value) == 0)
                {
                    // Example: 100 or 150 becomes 0, and 99.5 is kept. A value of 0 or below fails
                    // the first test and is left unchanged.
                    if (Convert.ToDouble(rgvLineItemPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value) > 0 && Convert.ToDouble(rgvLineItemPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value) >= 100)
                    {
                        rgvLineItemPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value = 0;
                    }
                }
            }
            if (rgvLineItemPricing.CurrentCell.ColumnInfo.Name == "CNPrice")
            {
                decimal value;
                // The tests short-circuit in order: not null, parses as a decimal, IsPriceCF set,
                // then greater than zero. Convert.ToBoolean reads a null IsPriceCF cell as false.
                if (rgvLineItemPricing.CurrentRow.Cells["CNPrice"].Value != null
                    && decimal.TryParse(rgvLineItemPricing.CurrentRow.Cells["CNPrice"].Value.ToString(), out value)
                    && Convert.ToBoolean(rgvLineItemPricing.CurrentRow.Cells["IsPriceCF"].Value)
                    && Convert.ToDouble(rgvLineItemPricing.CurrentRow.Cells["CNPrice"].Value) > 0)
                {
                    rgvLineItemPricing.CurrentRow.Cells["IsCNCFOveride"].Value = true;
                    ApplyDiscount();
                }
            }
        }

        /// <summary>
        /// Handles the delete command on an adder pricing row. The row's ScreenSeq is matched
        /// against AdderPricingScrSeq in LineItemBL.LineItemAdderPricings, and the user must
        /// confirm before a match is deleted. On Yes, that entry is deleted and the loop stops.
        /// Whatever the answer, the grid is rebound, the adder total is re-summed and ApplyDiscount
        /// runs.
        /// </summary>
        private void rgvLineItemAdderPricing_CommandCellClick(object sender, EventArgs e)
        {
            for (int i = 0; i < LineItemBL.LineItemAdderPricings.Count; i++)
            {
                if (Convert.ToInt32(rgvLineItemAdderPricing.CurrentRow.Cells["ScreenSeq"].Value) == LineItemBL.LineItemAdderPricings[i].AdderPricingScrSeq)
                {
                    // On No the loop continues, so a second entry with the same screen sequence
                    // would prompt again.
                    DialogResult Dataresult = RadMessageBox.Show("Do you want to delete ? ", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (Dataresult == DialogResult.Yes)
                    {
                        LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                        break;
                    }
                }
            }
            // The rows are rebound before summing, so the total below is read from the grid as it
            // stands after any deletion.
            BindAdderGrid();
            adderprice = 0;
            if (rgvLineItemAdderPricing.RowCount > 0)
            {
                for (int i = 0; i < rgvLineItemAdderPricing.RowCount; i++)

                {
                    if (rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value != null)
                    {
                        // Null NetPrice cells are skipped, and a cell whose text is "CF" adds 0;
                        // any other value must convert to a decimal. Example: rows of 12.50, CF
                        // and 7.50 give 20.00.
                        adderprice = adderprice + ((rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value).ToString() == "CF" ? 0 : Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value));
                    }
                }
                // The sum is passed to String.Format already converted to a string, so {0:F}
                // leaves it as the decimal's own text: 20.00 is shown as 20.00 and 20 as 20.
                this.radtxtboxotherAdderTotal.Text = String.Format("{0:F}", adderprice.ToString()); ;
            }
            else
            {
                this.radtxtboxotherAdderTotal.Text = String.Format("{0:F}", adderprice.ToString());
            }

            ApplyDiscount();
        }

        /// <summary>
        /// Recomputes an adder row after its CNPrice or ComponentLevelDiscount cell changes. The
        /// handler detaches itself on entry and reattaches at the end, so the cells it writes here
        /// do not re-enter it. A CNPrice change replaces the row's entry in LineItemAdderPricings
        /// and re-sums the totals itself. A ComponentLevelDiscount change recomputes only this
        /// row's NetPrice and then calls ApplyDiscount.
        /// </summary>
        private void rgvLineItemAdderPricing_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            this.rgvLineItemAdderPricing.CellValueChanged -= this.rgvLineItemAdderPricing_CellValueChanged;
            decimal val = 0m;
            decimal deductamt = 0m;
            if (rcbDiscount.Checked == true && Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(DiscountApplicableOn.EquipmentPriceWithAdders) || Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(DiscountApplicableOn.ListPriceAdders))
            {
                e.Row.Cells["ComponentLevelDiscount"].ReadOnly = false;
            }
            else
            {
                e.Row.Cells["ComponentLevelDiscount"].ReadOnly = true;
            }
            if (e.Column.Name == "CNPrice")
            {
                if (e.Row.Cells["CNPrice"].Value != null)
                {
                    if (LineItemBL.LineItemAdderPricings.Count > 0)
                    {
                        // New adders take the next number after the highest entry's
                        // AdderPricingScrSeq. For example, if the highest is 4, the new row gets 5.
                        // That number goes into the ScreenSeq cell, which the delete handlers
                        // match on.
                        AdderpricingScreenSeq = LineItemBL.LineItemAdderPricings.Max(p => p.AdderPricingScrSeq);
                    }
                    // A row that already has an entry keeps its number: the entry is replaced
                    // instead of a second one being added, as on the costing grid. The number is
                    // set one below, because the add below increments it first.
                    LineItemAdderPricing rowAdderPricing = LineItemBL.LineItemAdderPricings.FirstOrDefault(p => p.AdderPricingScrSeq == Convert.ToInt32(e.Row.Cells["ScreenSeq"].Value));
                    if (rowAdderPricing != null)
                    {
                        AdderpricingScreenSeq = rowAdderPricing.AdderPricingScrSeq - 1;
                        LineItemBL.LineItemAdderPricings.DeleteAdderPricing(rowAdderPricing);
                    }
                    if (rcbDiscount.Checked == true)
                    {
                        e.Row.Cells["ComponentLevelDiscount"].ReadOnly = false;
                    }
                    // The overall txtDiscount percent is applied to the adder only when the
                    // discount box is checked, the type is Percentage, and the discount applies on
                    // list-price adders or on equipment price with adders. An empty txtDiscount
                    // counts as 0. Example: a CNPrice of 200 with txtDiscount at 10 gives a
                    // DeductedAmt of 20 and a NetPrice of 180.00.
                    if (rcbDiscount.Checked == true && Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(DiscountTypes.Percentage)
                               && (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(DiscountApplicableOn.ListPriceAdders) || Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(DiscountApplicableOn.EquipmentPriceWithAdders)))
                    {
                        if(txtDiscount.Text == string.Empty)
                        {
                            val = 0;
                        }
                        else
                        {
                            val = Convert.ToDecimal(txtDiscount.Text);
                        }
                        deductamt = (Convert.ToDecimal((e.Row.Cells["CNPrice"].Value)) * val) / 100;
                        e.Row.Cells["NetPrice"].Value = String.Format("{0:F}", (Convert.ToDecimal(e.Row.Cells["CNPrice"].Value)) - deductamt);

                        // NetPrice has just been written as a formatted string, so it is converted
                        // back to a decimal for the new entry. The prefix ++ raises
                        // AdderpricingScreenSeq before the call, and that same value is then
                        // stored in the row's ScreenSeq cell.
                        LineItemBL.LineItemAdderPricings.AddAdderPricing(e.Row.Cells["Adder"].Value == null ? string.Empty : e.Row.Cells["Adder"].Value.ToString(),
                            Convert.ToDecimal(e.Row.Cells["CNPrice"].Value), Convert.ToDecimal(e.Row.Cells["NetPrice"].Value), ++AdderpricingScreenSeq, LineItemBL);

                        e.Row.Cells["ScreenSeq"].Value = AdderpricingScreenSeq;

                        // netprice takes the value of the total price box, and the text "CF"
                        // counts as 0. It is added to the adder sum to give the total unit price.
                        netprice = txtTotalPrice.Text != "CF" ? Convert.ToDecimal(txtTotalPrice.Text) : 0;
                        e.Row.Cells["ComponentLevelDiscount"].Value = val;
                        e.Row.Cells["ComponentLevelDiscount"].ReadOnly = false;
                        e.Row.Cells["DeductedAmt"].Value = deductamt;
                        adderprice = 0;
                        // The sum covers every row currently in Rows. If the edited row is not
                        // among them, its NetPrice is added separately, so it is counted either
                        // way. Every NetPrice must convert to a decimal; a null cell counts as 0.
                        for (int i = 0; i < rgvLineItemAdderPricing.RowCount; i++)
                        {
                            adderprice = adderprice + (Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value));
                        }
                        if (!rgvLineItemAdderPricing.Rows.Contains(e.Row))
                        {
                            adderprice = adderprice + Convert.ToDecimal(e.Row.Cells["NetPrice"].Value);
                        }
                        this.radtxtboxotherAdderTotal.Text = String.Format("{0:F}", adderprice.ToString());
                        this.radtxtboxTotalUnitPrice.Text = (netprice + adderprice).ToString();
                    }
                    else
                    {
                        // Without a qualifying percentage discount, NetPrice is the entered
                        // CNPrice, and val and deductamt stay 0. The discount cell is locked only
                        // when the discount box is unchecked.
                        e.Row.Cells["NetPrice"].Value = e.Row.Cells["CNPrice"].Value;

                        // The entry is added and the totals are summed in the same way as the
                        // percentage branch above.
                        LineItemBL.LineItemAdderPricings.AddAdderPricing(e.Row.Cells["Adder"].Value == null ? string.Empty : e.Row.Cells["Adder"].Value.ToString(),
                           Convert.ToDecimal(e.Row.Cells["CNPrice"].Value), Convert.ToDecimal(e.Row.Cells["NetPrice"].Value), ++AdderpricingScreenSeq, LineItemBL);

                        e.Row.Cells["ScreenSeq"].Value = AdderpricingScreenSeq;

                        netprice = txtTotalPrice.Text != "CF" ? Convert.ToDecimal(txtTotalPrice.Text) : 0;
                        e.Row.Cells["ComponentLevelDiscount"].Value = val;
                        if (rcbDiscount.Checked == false)
                        {
                            e.Row.Cells["ComponentLevelDiscount"].ReadOnly = true;
                        }
                        e.Row.Cells["DeductedAmt"].Value = deductamt;
                        adderprice = 0;
                        for (int i = 0; i < rgvLineItemAdderPricing.RowCount; i++)
                        {
                            adderprice = adderprice + (Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value));
                        }
                        if (!rgvLineItemAdderPricing.Rows.Contains(e.Row))
                        {
                            adderprice = adderprice + Convert.ToDecimal(e.Row.Cells["NetPrice"].Value);
                        }
                        this.radtxtboxotherAdderTotal.Text = String.Format("{0:F}", adderprice.ToString());
                        this.radtxtboxTotalUnitPrice.Text = (netprice + adderprice).ToString();
                    }
                  
                }
            }
            else if (e.Column.Name == "ComponentLevelDiscount")
            {
                decimal deductAmount = 0m;
                decimal adderNetPrice = 0;

                // A component discount above 100 is reset to 0 and this row's NetPrice is left as
                // it was; ApplyDiscount still runs below. A value of exactly 100 passes this test.
                if (e.Row.Cells["ComponentLevelDiscount"].Value != null && decimal.TryParse(e.Row.Cells["ComponentLevelDiscount"].Value.ToString(), out deductAmount) && deductAmount > 100)
                {
                    e.Row.Cells["ComponentLevelDiscount"].Value = 0;
                }
                else if (SelectedDiscountType == DiscountTypes.Percentage)
                {
                    // Only Percentage discounts are computed per row; for other types NetPrice is
                    // not touched here. The base is the row's CNPrice, and TryParse leaves a blank
                    // or unparsable price as 0.
                    decimal.TryParse(Convert.ToString(e.Row.Cells["CNPrice"].Value), out adderNetPrice);
                    if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(DiscountApplicableOn.ListPriceAdders) || Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(DiscountApplicableOn.EquipmentPriceWithAdders))
                    {
                        // When txtDiscount holds a number, a row with no component discount, or
                        // one of 0, takes that overall percent and stores it in the cell. Because
                        // this handler is detached, that write does not re-run this branch. A row
                        // that has its own percent keeps it. Example: a CNPrice of 150 with
                        // txtDiscount at 10 and the cell at 0 gives 15 off and 135.00; with the
                        // cell at 20 it gives 30 off and 120.00.
                        if (decimal.TryParse(txtDiscount.Text, out val))
                        {
                            //when there is no compnentleveldiscount give  over all discount
                            if ((e.Row.Cells["ComponentLevelDiscount"].Value == null || Convert.ToDecimal(e.Row.Cells["ComponentLevelDiscount"].Value) == 0))
                            {
                                deductAmount = (adderNetPrice * val) / 100;
                                e.Row.Cells["NetPrice"].Value = String.Format("{0:F}", adderNetPrice - deductAmount);
                                e.Row.Cells["DeductedAmt"].Value = deductAmount;
                                //careful with this update,
                                e.Row.Cells["ComponentLevelDiscount"].Value = val;
                            }
                            else//when there is already discount
                            {
                                deductAmount = (adderNetPrice * Convert.ToDecimal(e.Row.Cells["ComponentLevelDiscount"].Value)) / 100;
                                e.Row.Cells["NetPrice"].Value = String.Format("{0:F}", adderNetPrice - deductAmount);
                                e.Row.Cells["DeductedAmt"].Value = deductAmount;
                            }
                        }
                        else if (e.Row.Cells["ComponentLevelDiscount"].Value != null && Convert.ToDecimal(e.Row.Cells["ComponentLevelDiscount"].Value) != 0)
                        {
                            // When txtDiscount is not a number, a nonzero component percent is
                            // still applied on its own.
                            deductAmount = (adderNetPrice * Convert.ToDecimal(e.Row.Cells["ComponentLevelDiscount"].Value)) / 100;
                            e.Row.Cells["NetPrice"].Value = String.Format("{0:F}", adderNetPrice - deductAmount);
                            e.Row.Cells["DeductedAmt"].Value = deductAmount;
                        }
                        else
                        {
                            // With neither percent available, the row goes back to its full
                            // CNPrice, with its discount and deducted amount set to 0.
                            e.Row.Cells["NetPrice"].Value = String.Format("{0:F}", adderNetPrice);
                            e.Row.Cells["ComponentLevelDiscount"].Value = 0;
                            e.Row.Cells["DeductedAmt"].Value = 0;
                        }
                    }
                    else
                    {
                        // When the discount does not apply to adders, NetPrice is reset to the
                        // undiscounted CNPrice even if the cell holds a percent.
                        e.Row.Cells["NetPrice"].Value = String.Format("{0:F}", adderNetPrice);
                    }
                }
                // ApplyDiscount runs after every ComponentLevelDiscount change, including the
                // reset above 100. It does not run after CNPrice changes, which update the totals
                // themselves.
                ApplyDiscount();
            }
            // Reattached with a new delegate to the same method, so the handler is subscribed
            // again once this call finishes.
            this.rgvLineItemAdderPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellValueChanged);
        }

        /// <summary>
        /// Before an adder cell is edited, the adder total is re-summed from every row's NetPrice,
        /// with a null cell counting as 0. The total unit price and total net price boxes are then
        /// set to the total price plus that sum. Example: a total price of 1000 with adders of 20
        /// and 30 puts 1050 in both boxes.
        /// </summary>
        private void rgvLineItemAdderPricing_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            decimal val = 0m;
            decimal adderNetPrice = 0;
            for (int i = 0; i < rgvLineItemAdderPricing.RowCount; i++)
            {
                adderNetPrice = adderNetPrice + (Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value));
            }
            netprice = txtTotalPrice.Text != "CF" ? Convert.ToDecimal(txtTotalPrice.Text) : 0;
            val = radtxtboxDisAmt.Text != string.Empty ? Convert.ToDecimal(radtxtboxDisAmt.Text) : 0;
            radtxtboxotherAdderTotal.Text = String.Format("{0:F}", adderNetPrice.ToString());
            radtxtboxTotalUnitPrice.Text = (netprice + adderNetPrice).ToString();
            // Total net price is copied from the unit price, so it shows the undiscounted total
            // until ApplyDiscount runs again, for example on CellClick or Leave.
            radtxtboxTotalNetPrice.Text = radtxtboxTotalUnitPrice.Text;
        }

        /// <summary>
        /// Leaving the adder grid recomputes through ApplyDiscount after the undiscounted totals
        /// written by the click and begin-edit handlers.
        /// </summary>
        private void rgvLineItemAdderPricing_Leave(object sender, EventArgs e)
        {
            ApplyDiscount();
        }

        /// <summary>
        /// Clicking a cell recomputes in the same way as leaving the grid.
        /// </summary>
        private void rgvLineItemAdderPricing_CellClick(object sender, GridViewCellEventArgs e)
        {
            ApplyDiscount();
        }

        /// <summary>
        /// Computes the same totals as CellBeginEdit, and an empty grid gives an adder total of 0.
        /// The unit price is also passed through String.Format, which leaves the already-converted
        /// string unchanged.
        /// </summary>
        private void rgvLineItemAdderPricing_Click(object sender, EventArgs e)
        {
            decimal val = 0m;
            decimal adderNetPrice = 0;

            if (rgvLineItemAdderPricing.RowCount > 0)
            {
                for (int i = 0; i < rgvLineItemAdderPricing.RowCount; i++)
                {
                    adderNetPrice = adderNetPrice + (Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value));
                }
            }
            netprice = txtTotalPrice.Text != "CF" ? Convert.ToDecimal(txtTotalPrice.Text) : 0;
            val = radtxtboxDisAmt.Text != string.Empty ? Convert.ToDecimal(radtxtboxDisAmt.Text) : 0;

            radtxtboxotherAdderTotal.Text = String.Format("{0:F}", adderNetPrice.ToString().ToString());
            radtxtboxTotalUnitPrice.Text = String.Format("{0:F}", (netprice + adderNetPrice).ToString());
            radtxtboxTotalNetPrice.Text = radtxtboxTotalUnitPrice.Text;
        }

        /// <summary>
        /// On the current adder row, a component discount that reaches 100 is reset to 0 with the
        /// same test as the pricing grid. Example: 100 or 120 becomes 0, and 60 is kept.
        /// </summary>
        private void rgvLineItemAdderPricing_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (rgvLineItemAdderPricing.CurrentCell.ColumnInfo.Name == "ComponentLevelDiscount")
            {
                if (rgvLineItemAdderPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value != null || Convert.ToInt32(rgvLineItemAdderPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value) == 0)
                {
                    if (Convert.ToDouble(rgvLineItemAdderPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value) > 0 && Convert.ToDouble(rgvLineItemAdderPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value) >= 100)
                    {
                        rgvLineItemAdderPricing.CurrentRow.Cells["ComponentLevelDiscount"].Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Attaches txtGrdAdder_KeyPress to the text box hosted in each text editor opened on the
        /// adder grid, so that handler receives the keys typed into adder cells.
        /// </summary>
        private void rgvLineItemAdderPricing_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadTextBoxEditor editor = e.ActiveEditor as RadTextBoxEditor;
            if (editor != null && editor.EditorElement != null)
            {
                RadTextBoxEditorElement element = (RadTextBoxEditorElement)editor.EditorElement;
                element.TextBoxItem.HostedControl.KeyPress += txtGrdAdder_KeyPress;
            }
        }

        /// <summary>
        /// Deletes from the costing grid with the same screen-sequence match and confirmation as
        /// the adder pricing grid, using the shared LineItemAdderPricings collection. It then
        /// rebinds with BindCostingAdderGrid and re-sums into the costing total box, counting "CF"
        /// as 0. Unlike the pricing version, it does not call ApplyDiscount.
        /// </summary>
        private void rgvLineItemAdderCosting_CommandCellClick(object sender, EventArgs e)
        {
            for (int i = 0; i < LineItemBL.LineItemAdderPricings.Count; i++)
            {
                if (Convert.ToInt32(rgvLineItemAdderCosting.CurrentRow.Cells["ScreenSeq"].Value) == LineItemBL.LineItemAdderPricings[i].AdderPricingScrSeq)
                {
                    DialogResult Dataresult = RadMessageBox.Show("Do you want to delete ? ", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (Dataresult == DialogResult.Yes)
                    {
                        LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                        break;
                    }
                }
            }
            BindCostingAdderGrid();
            adderprice = 0;
            if (rgvLineItemAdderCosting.RowCount > 0)
            {
                for (int i = 0; i < rgvLineItemAdderCosting.RowCount; i++)

                {
                    if (rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value != null)
                    {
                        adderprice = adderprice + ((rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value).ToString() == "CF" ? 0 : Convert.ToDecimal(rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value));
                    }
                }
                this.radtxtboxotherAdderTotalCosting.Text = String.Format("{0:F}", adderprice.ToString()); ;
            }
            else
            {
                this.radtxtboxotherAdderTotalCosting.Text = String.Format("{0:F}", adderprice.ToString());
            }
        }
    }
}
