/*
 * Recomputes the per-row CN and net prices on the main pricing grid (rgvLineItemPricing) and the
 * adder grid (rgvLineItemAdderPricing), then fills the form's total boxes and copies the results
 * into LineItemBL. The rows are priced from each row's list price and the multiplier text,
 * together with either a percentage from txtDiscount or a target sale price from txtSalePrice.
 * Control passes through three stages in order: the Discount or Sales Price branch writes cells,
 * the Total Price stage sums those cells into the text boxes, and the LineItem BL stage reads some
 * of those boxes back. While it runs, the grid's CellValueChanged handler is detached and
 * noNeedToCallApplyDiscount is true, so the method's own cell writes cannot start it again. Every
 * exit, including each validation early return, reattaches the handler and clears the flag. Shared
 * state touched here is LineItemBL's pricing and adder lists, its totals, and arrPriceSetHdr,
 * whose IsUICharge decides which rows count toward totals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    partial class Lineitems
    {
        /// <summary>
        /// Every pricing row is expected to have a ChargeID present in arrPriceSetHdr, because the
        /// IsUICharge lookups dereference FirstOrDefault directly. Its CNPrice, NetPrice and LPrice
        /// cells are expected to be non-null, because their values are converted with ToString.
        /// </summary>
        private void ApplyDiscount()
        {
            #region Variables

            // The totals start at zero because totalOtherAddersPrice is built with += in the adder
            // loops, and some totals stay zero when their branch is skipped.
            decimal totalNetPrice = 0;
            decimal totalOtherAddersPrice = 0;
            decimal totalCNPrice = 0;
            decimal totalLPrice = 0;
            decimal discountAmount = 0;
            decimal addDis;
            // Set when at least one main-grid row keeps a price that is not recalculated from the
            // multiplier, either a copied non-numeric list price or an overridden CN price. Its
            // value selects which totals branch runs.
            bool changeCF = false;
            decimal nullCF;
            decimal CNPrice;
            decimal LPrice;
            string addersTotal = string.Empty;
            decimal multiplier;
            decimal salePrice = 0;
            decimal totalDisc;
            decimal addersTotalDis;
            decimal pricesTotalDis;
            decimal discountedprice;
            decimal cnAdders;

            // If the parse fails, multiplier is 0, so every non-overridden CN price below becomes
            // "0.00" and CNMultiplier is stored as null.
            decimal.TryParse(txtMultiplier.Text, out multiplier);
            LineItemBL.CNMultiplier = decimal.TryParse(txtMultiplier.Text, out multiplier) ? multiplier : (decimal?)null;
            // A null currency selection converts to 0 rather than throwing.
            LineItemBL.CurrencyID = Convert.ToInt32(ddlCurrency.SelectedValue);


            #endregion
            #region DiscountType=MarkUpOnly

            noNeedToCallApplyDiscount = true;
            // Must be detached before any cell is written; each return below re-adds it, so the
            // subscription is never doubled or lost.
            rgvLineItemPricing.CellValueChanged -= new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);

            // Discount mode is used when Discount is ticked, when the sale price box is blank, or
            // when neither box is ticked. Sales Price mode runs only when Sales Price is ticked,
            // Discount is not, and a sale price is typed.
            if (rcbDiscount.Checked || string.IsNullOrEmpty(txtSalePrice.Text.Trim()) || (!rcbDiscount.Checked && !rcbSalesPrice.Checked))
            {
                // Only mark-up discounts treat txtDiscount as an amount and check it against the
                // CN total. Other types use it as a percentage per row further down.
                if (SelectedDiscountType == Shared.CommonShared.DiscountTypes.MarkUpOnly)
                {
                    #region Discount On Prices Only

                    // Applied to adders only: the limit is the CN total of the UI-charge rows in
                    // the main grid.
                    if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnAddersOnly))
                    {
                        if (decimal.TryParse(txtDiscount.Text, out discountAmount))
                        {
                            // Only rows whose CNPrice parses as a number and whose charge is a UI
                            // charge are summed. Example: with a total of 1000, a discount of 1000
                            // is rejected, and 250 gives addDis = 100 / 1000 * 250 = 25.
                            totalCNPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));
                            // Equality is rejected as well, so the discount must leave a positive
                            // remainder.
                            if (discountAmount >= totalCNPrice)
                            {
                                txtDiscount.Text = string.Empty;
                                radtxtboxDisAmt.Text = string.Empty;
                                txtDiscount.Focus();
                                RadMessageBox.Show(Shared.CommonShared.Translate("Discount amount cannot be greater than or equal to Total Price."), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                                rgvLineItemPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
                                noNeedToCallApplyDiscount = false;
                                return;
                            }
                            else
                                addDis = 100 / totalCNPrice * discountAmount;
                        }
                    }
                    else if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnAdderNConfigOptics))
                    {
                        // Adder CN prices equal to the GetString(50038) text count as zero, so
                        // they add nothing to the limit.
                        foreach (Telerik.WinControls.UI.GridViewRowInfo item in rgvLineItemAdderPricing.Rows)
                        {
                            if (item.Cells["CNPrice"].Value != null)
                            {
                                totalOtherAddersPrice += ((item.Cells["CNPrice"].Value).ToString() == Shared.CommonShared.GetString(50038).ToString()) ? 0 : Convert.ToDecimal(item.Cells["CNPrice"].Value);
                            }
                        }
                        if (decimal.TryParse(txtDiscount.Text, out discountAmount))
                        {
                            totalCNPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));
                            // With both adders and config optics selected, the limit is the
                            // main-grid CN total plus the adder total.
                            totalCNPrice += totalOtherAddersPrice;
                            if (discountAmount >= totalCNPrice)
                            {
                                txtDiscount.Text = string.Empty;
                                radtxtboxDisAmt.Text = string.Empty;
                                txtDiscount.Focus();
                                RadMessageBox.Show(Shared.CommonShared.Translate("Discount amount cannot be greater than or equal to Total Price."), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                                rgvLineItemPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
                                noNeedToCallApplyDiscount = false;
                                return;
                            }
                            if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnConfigOpticsOnly))
                            {
                                addDis = 100 / totalCNPrice * discountAmount;
                            }
                        }
                    }
                    else
                    {
                        // For any other applicability the amount is parsed without a limit check;
                        // text that does not parse leaves discountAmount at 0.
                        decimal.TryParse(txtDiscount.Text, out discountAmount);
                    }
                    // The totals stage reads this box back as the flat deduction for mark-up
                    // discounts.
                    radtxtboxDisAmt.Text = discountAmount.ToString();

                    #endregion
                }

                #region 
                // Each main-grid row gets its CN and net price recomputed, then the new values are
                // pushed into LineItemBL.LineItemPricings.
                foreach (Telerik.WinControls.UI.GridViewRowInfo priceItem in rgvLineItemPricing.Rows)
                {
                    discountedprice = 0;
                    // All four conditions must hold: the list price is not numeric, the charge is
                    // a UI charge, the row is not overridden, and the CN price is not numeric.
                    // Only then is the list price text carried into CN and Net unchanged, and
                    // changeCF marks that a non-numeric price is present.
                    if (!decimal.TryParse(Convert.ToString(priceItem.Cells["LPrice"].Value), out LPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeID"].Value)).IsUICharge && !Convert.ToBoolean(priceItem.Cells["IsCNCFOveride"].Value) && !decimal.TryParse(priceItem.Cells["CNPrice"].Value.ToString(), out discountedprice))
                    {
                        priceItem.Cells["CNPrice"].Value = Convert.ToString(priceItem.Cells["LPrice"].Value);
                        priceItem.Cells["NetPrice"].Value = Convert.ToString(priceItem.Cells["CNPrice"].Value);
                        changeCF = true;
                    }
                    else
                    {
                        // Reset so that a failed parse in the override test below compares against
                        // 0.
                        discountedprice = 0;
                        // An override is kept only when its CN price is numeric and positive. It
                        // still counts as a non-recalculated price.
                        if (Convert.ToBoolean(priceItem.Cells["IsCNCFOveride"].Value) && decimal.TryParse(priceItem.Cells["CNPrice"].Value.ToString(), out discountedprice) && discountedprice > 0)
                        {
                            changeCF = true;
                        }
                        else
                        {
                            // Any other row loses its override and gets list price × multiplier
                            // with two decimals. For example 200 × 0.55 = "110.00". If LPrice did
                            // not parse, the result is "0.00".
                            priceItem.Cells["IsCNCFOveride"].Value = false;
                            priceItem.Cells["CNPrice"].Value = string.Format("{0:F}", LPrice * multiplier);
                        }

                        // CNPrice is re-read from the cell so that a kept override and a
                        // recomputed price are handled the same way below.
                        decimal.TryParse(Convert.ToString(priceItem.Cells["CNPrice"].Value), out CNPrice);

                        // For Custom and mark-up types the row's net equals its CN price. A
                        // mark-up is taken off the total later, not from each row.
                        if (SelectedDiscountType == Shared.CommonShared.DiscountTypes.Custom || SelectedDiscountType == Shared.CommonShared.DiscountTypes.MarkUpOnly)
                        {
                            priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);
                        }
                        else if (SelectedDiscountType == Shared.CommonShared.DiscountTypes.Standard && rcbDiscount.Checked)
                        {
                            // Main-grid rows are discounted only when the applicability includes
                            // adders; otherwise they are reset to undiscounted below.
                            if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnAddersOnly) || Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnAdderNConfigOptics))
                            {
                                // txtDiscount is a percentage here. A row's own non-zero
                                // ComponentLevelDiscount wins over the box, so only rows without
                                // one take the typed rate. Example: CN 110 at 10% gives
                                // DeductedAmt 11 and NetPrice "99.00".
                                if (decimal.TryParse(txtDiscount.Text, out addDis))
                                {
                                    if (priceItem.Cells["ComponentLevelDiscount"].Value == null || Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) == 0)
                                    {
                                        // discountAmount becomes the percentage, which the
                                        // LineItem BL stage stores as MarkUp.
                                        discountAmount = addDis;
                                        totalDisc = CNPrice * addDis / 100;
                                        priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);
                                        priceItem.Cells["ComponentLevelDiscount"].Value = addDis;
                                        priceItem.Cells["DeductedAmt"].Value = totalDisc;
                                    }
                                    else
                                    {
                                        totalDisc = CNPrice * Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) / 100;
                                        priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);
                                        priceItem.Cells["DeductedAmt"].Value = totalDisc;
                                    }
                                }
                                else if (priceItem.Cells["ComponentLevelDiscount"].Value != null && Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) != 0)
                                {
                                    totalDisc = CNPrice * Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) / 100;
                                    priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);
                                    priceItem.Cells["DeductedAmt"].Value = totalDisc;
                                }
                                else
                                {
                                    priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);
                                    priceItem.Cells["ComponentLevelDiscount"].Value = 0;
                                    priceItem.Cells["DeductedAmt"].Value = 0;
                                }
                            }

                            else
                            {
                                priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);
                                priceItem.Cells["ComponentLevelDiscount"].Value = 0;
                                priceItem.Cells["DeductedAmt"].Value = 0;
                            }
                        }
                    }
                    // Rows are matched to LineItemPricings by ChargeId. A row with no match is
                    // updated only in the grid.
                    if (LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeId"].Value)) != null)
                    {
                        LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeId"].Value)).CNPrice = Convert.ToString(priceItem.Cells["CNPrice"].Value);
                        LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeId"].Value)).NetPrice = Convert.ToString(priceItem.Cells["NetPrice"].Value);

                    }
                }
                #endregion

                #region 
                // When the total price box shows the GetString(50038) text, the adders are
                // repriced. Otherwise the else branch below deletes all adder rows.
                if (txtTotalPrice.Text != Shared.CommonShared.GetString(50038))
                {
                    foreach (Telerik.WinControls.UI.GridViewRowInfo item in rgvLineItemAdderPricing.Rows)
                    {
                        if (item.Cells["CNPrice"].Value != null)
                        {
                            totalOtherAddersPrice += ((item.Cells["CNPrice"].Value).ToString() == Shared.CommonShared.GetString(50038).ToString()) ? 0 : Convert.ToDecimal(item.Cells["CNPrice"].Value);
                        }
                    }
                    // Adder CN prices are not recalculated from the multiplier. Only NetPrice and
                    // the discount cells change.
                    foreach (Telerik.WinControls.UI.GridViewRowInfo priceItem in rgvLineItemAdderPricing.Rows)
                    {
                        // A non-numeric adder CN price parses to 0, so such a row ends with
                        // NetPrice "0.00".
                        decimal.TryParse(Convert.ToString(priceItem.Cells["CNPrice"].Value), out CNPrice);
                        if (SelectedDiscountType == Shared.CommonShared.DiscountTypes.Custom || SelectedDiscountType == Shared.CommonShared.DiscountTypes.MarkUpOnly)
                        {
                            priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);
                        }
                        else if (SelectedDiscountType == Shared.CommonShared.DiscountTypes.Standard)
                        {
                            // This mirrors the main-grid rule, but adders are discounted when the
                            // applicability includes config optics rather than adders.
                            if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnConfigOpticsOnly) || Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnAdderNConfigOptics))
                            {
                                if (decimal.TryParse(txtDiscount.Text, out addDis))
                                {
                                    if (priceItem.Cells["ComponentLevelDiscount"].Value == null || Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) == 0)
                                    {
                                        discountAmount = addDis;
                                        totalDisc = CNPrice * addDis / 100;
                                        priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);
                                        priceItem.Cells["DeductedAmt"].Value = totalDisc;
                                        priceItem.Cells["ComponentLevelDiscount"].Value = addDis;
                                    }
                                    else
                                    {
                                        totalDisc = CNPrice * Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) / 100;
                                        priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);
                                        priceItem.Cells["DeductedAmt"].Value = totalDisc;
                                    }
                                }
                                else if (priceItem.Cells["ComponentLevelDiscount"].Value != null && Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) != 0)
                                {
                                    totalDisc = CNPrice * Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) / 100;
                                    priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);
                                    priceItem.Cells["DeductedAmt"].Value = totalDisc;
                                }
                                else
                                {
                                    priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);
                                    priceItem.Cells["ComponentLevelDiscount"].Value = 0;
                                    priceItem.Cells["DeductedAmt"].Value = 0;
                                }
                            }
                            else
                            {
                                // Only NetPrice is reset here; ComponentLevelDiscount and
                                // DeductedAmt keep their previous values.
                                priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);

                            }
                        }
                        else if (SelectedDiscountType == Shared.CommonShared.DiscountTypes.MarkUpOnly && !rcbDiscount.Checked)
                        {
                            priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice);
                            priceItem.Cells["ComponentLevelDiscount"].Value = 0;
                            priceItem.Cells["DeductedAmt"].Value = 0;
                        }
                    }
                }
                #endregion

                #region Del Confg Optics Or Accessories from Adders
                else
                {
                    // The loop counts down so that deleting entry i does not shift the entries not
                    // yet visited. Row i of the adder grid is compared with entry i of the list,
                    // so both are expected to be in the same order.
                    for (int i = LineItemBL.LineItemAdderPricings.Count - 1; i >= 0; i--)
                    {
                        if (Convert.ToInt32(rgvLineItemAdderPricing.Rows[i].Cells["ScreenSeq"].Value) == LineItemBL.LineItemAdderPricings[i].AdderPricingScrSeq)
                        {
                            LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                        }
                    }
                    // The grid rows are cleared after the list deletions because the loop above
                    // reads the grid rows by index.
                    rgvLineItemAdderPricing.ClearSelection();
                    rgvLineItemAdderPricing.Rows.Clear();
                    rgvLineItemAdderPricing.MasterTemplate.Refresh();

                    // The totals boxes are emptied to match the removed adders.
                    radtxtboxotherAdderTotal.Text = string.Empty;
                    radtxtboxTotalUnitPrice.Text = string.Empty;
                    txtDiscountedUnitPrice.Text = string.Empty;
                    radtxtboxTotalNetPrice.Text = string.Empty;
                    txtCurrencyForQuote.Text = string.Empty;
                    radtxtboxTotalNetPrice.Text = string.Empty;
                }
                #endregion
            }
            else if (rcbSalesPrice.Checked)
            {
                // Sales Price mode works backwards from the target price: it finds the overall
                // discount rate and spreads it over every row.
                totalCNPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));

                addersTotal = totalCNPrice.ToString();
                // Parsing addersTotal gives back the total just formatted, so in practice this
                // test depends on txtSalePrice having text.
                if (!string.IsNullOrEmpty(txtSalePrice.Text) && decimal.TryParse(addersTotal, out cnAdders))
                {
                    // The percentage box is cleared because the sale price now drives the
                    // discount.
                    txtDiscount.Text = string.Empty;
                    // A sale price that does not parse leaves both grids untouched; the totals are
                    // then summed from the existing cells.
                    if (decimal.TryParse(txtSalePrice.Text, out salePrice))
                    {
                        totalCNPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));
                        // Adder CN prices are included without the UI-charge filter, so the sale
                        // price is compared with main plus adder CN.
                        cnAdders = rgvLineItemAdderPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice)).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));
                        totalCNPrice += cnAdders;
                        // A sale price equal to the total is accepted and results in a zero
                        // discount.
                        if (salePrice > totalCNPrice)
                        {
                            txtSalePrice.Text = string.Empty;
                            txtSalePrice.Focus();
                            RadMessageBox.Show(Shared.CommonShared.Translate("Sales Price cannot be greater Total Price."), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                            rgvLineItemPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
                            noNeedToCallApplyDiscount = false;
                            return;
                        }

                        // Example: a total of 1000 and a sale price of 800 give totalDisc 200,
                        // stored as the discount amount, and discountPercentage = 100 / 1000 × 200
                        // = 20.
                        totalDisc = totalCNPrice - salePrice;
                        discountAmount = totalDisc;

                        decimal discountPercentage = 100 / totalCNPrice * totalDisc;

                        foreach (Telerik.WinControls.UI.GridViewRowInfo priceItem in rgvLineItemPricing.Rows)
                        {
                            nullCF = 0;
                            // This fallback matches Discount mode but has no UI-charge condition,
                            // so non-UI rows with non-numeric prices are copied too.
                            if (!decimal.TryParse(Convert.ToString(priceItem.Cells["LPrice"].Value), out LPrice) && !Convert.ToBoolean(priceItem.Cells["IsCNCFOveride"].Value) && !decimal.TryParse(priceItem.Cells["CNPrice"].Value.ToString(), out nullCF))
                            {
                                priceItem.Cells["CNPrice"].Value = Convert.ToString(priceItem.Cells["LPrice"].Value);
                                priceItem.Cells["NetPrice"].Value = Convert.ToString(priceItem.Cells["CNPrice"].Value);
                            }
                            else
                            {
                                if (txtSalePrice.Text != string.Empty)
                                {
                                    // The CN price is recalculated unless the row is overridden
                                    // with a numeric, positive CN price.
                                    if (!Convert.ToBoolean(priceItem.Cells["IsCNCFOveride"].Value) || !decimal.TryParse(priceItem.Cells["CNPrice"].Value.ToString(), out nullCF) || nullCF <= 0)
                                    {
                                        priceItem.Cells["CNPrice"].Value = string.Format("{0:F}", LPrice * multiplier);
                                    }

                                    decimal.TryParse(Convert.ToString(priceItem.Cells["CNPrice"].Value), out CNPrice);

                                    // A row's existing discount is reused only when it is non-zero
                                    // and equal to the new rate rounded to two places. In every
                                    // other case the new rate is applied and stored, so rows from
                                    // an earlier sale price are brought to the current one.
                                    if (!(priceItem.Cells["ComponentLevelDiscount"].Value == null || Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) == 0 || Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) != Math.Round(discountPercentage, 2)))
                                    {
                                        totalLPrice = CNPrice * Convert.ToDecimal(priceItem.Cells["ComponentLevelDiscount"].Value) / 100;
                                        priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalLPrice);
                                        // DeductedAmt is rounded to two places and NetPrice is
                                        // formatted to two places, so they can differ slightly
                                        // from CN × rate.
                                        priceItem.Cells["DeductedAmt"].Value = Math.Round(totalLPrice, 2);
                                    }
                                    else
                                    {
                                        // Example: CN 110 at 20% gives DeductedAmt 22.00, NetPrice
                                        // "88.00" and ComponentLevelDiscount 20.00.
                                        totalLPrice = CNPrice * discountPercentage / 100;
                                        priceItem.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalLPrice);
                                        priceItem.Cells["DeductedAmt"].Value = Math.Round(totalLPrice, 2);
                                        priceItem.Cells["ComponentLevelDiscount"].Value = Math.Round(discountPercentage, 2);
                                    }
                                }
                            }
                            // The same sync into LineItemPricings by ChargeId as in Discount mode.
                            if (LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeId"].Value)) != null)
                            {
                                LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeId"].Value)).CNPrice = Convert.ToString(priceItem.Cells["CNPrice"].Value);
                                LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(priceItem.Cells["ChargeId"].Value)).NetPrice = Convert.ToString(priceItem.Cells["NetPrice"].Value);

                            }
                        }
                        // Adders take the same rate. Non-numeric CN text is copied into NetPrice
                        // as is, and no ComponentLevelDiscount is recorded for adders.
                        foreach (Telerik.WinControls.UI.GridViewRowInfo item in rgvLineItemAdderPricing.Rows)
                        {
                            if (!decimal.TryParse(Convert.ToString(item.Cells["CNPrice"].Value), out CNPrice))
                            {
                                item.Cells["NetPrice"].Value = Convert.ToString(item.Cells["CNPrice"].Value);
                            }
                            else
                            {

                                decimal.TryParse(Convert.ToString(item.Cells["CNPrice"].Value), out CNPrice);

                                totalDisc = CNPrice * discountPercentage / 100;
                                item.Cells["NetPrice"].Value = string.Format("{0:F}", CNPrice - totalDisc);

                            }
                        }
                    }
                }
                else
                {
                    changeCF = true;
                }

            }
            #endregion

            #region Total Price

            // If any row is flagged IsPriceCF and not overridden, the three total boxes show the
            // GetString(50038) text instead of numbers. The next call then sees that text in
            // txtTotalPrice and deletes the adders. IsPriceCF also stops MarkUp from being stored.
            if (changeCF && rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Any(r => Convert.ToBoolean(r.Cells["IsPriceCF"].Value) && !Convert.ToBoolean(r.Cells["IsCNCFOveride"].Value)))
            {
                txtTotalLPrice.Text = Shared.CommonShared.GetString(50038);
                txtTotalCNPrice.Text = Shared.CommonShared.GetString(50038);
                txtTotalPrice.Text = Shared.CommonShared.GetString(50038);
                LineItemBL.IsPriceCF = true;
            }
            else if (changeCF)
            {
                LineItemBL.IsPriceCF = true;
                // The main-grid totals count only rows whose cell parses and whose charge is a UI
                // charge. The adder total uses discounted NetPrice values without that filter.
                totalNetPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["NetPrice"].Value.ToString(), out LPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["NetPrice"].Value));
                totalLPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["LPrice"].Value.ToString(), out LPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["LPrice"].Value));
                totalCNPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));
                totalOtherAddersPrice = rgvLineItemAdderPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["NetPrice"].Value.ToString(), out CNPrice)).Sum(col => Convert.ToDecimal(col.Cells["NetPrice"].Value));
                radtxtboxotherAdderTotal.Text = totalOtherAddersPrice.ToString();
                // The adder total is read back from its box so that the later stages use the same
                // figure the user sees.
                addersTotalDis = radtxtboxotherAdderTotal.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxotherAdderTotal.Text);
                pricesTotalDis = 0;
                // Only a mark-up takes a flat amount off the total. For other types the discount
                // is already inside each row's NetPrice, so pricesTotalDis stays 0.
                if (Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountTypes.MarkUpOnly))
                {
                    if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnConfigOpticsOnly))
                    {
                        // For config optics only with no adder rows, the amount box is cleared and
                        // no flat deduction applies.
                        if (rgvLineItemAdderPricing.RowCount < 1)
                        {
                            radtxtboxDisAmt.Text = string.Empty;
                            pricesTotalDis = radtxtboxDisAmt.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                        }
                        else
                        {
                            pricesTotalDis = radtxtboxDisAmt.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                        }
                    }
                    else
                    {
                        pricesTotalDis = radtxtboxDisAmt.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                    }
                }



                // Example: net 1000, adders 200, mark-up amount 100 and exchange rate 1.2 give a
                // total net price of 1200, a discounted unit price of 1100 and a quote-currency
                // value of 1320.
                radtxtboxTotalNetPrice.Text = (totalNetPrice + addersTotalDis).ToString();
                txtTotalLPrice.Text = totalLPrice.ToString();
                txtTotalCNPrice.Text = totalCNPrice.ToString();
                txtTotalPrice.Text = totalNetPrice.ToString();
                txtItemQty.Text = LineItemBL.Quantity.ToString();
                // totalDisc and addDis are reused here only as scratch values for the currency
                // conversion.
                totalDisc = 0;
                addDis = 0;
                if (decimal.TryParse(txtCurrencyExchangRate.Text, out addDis))
                {
                    totalDisc = (totalNetPrice + addersTotalDis - pricesTotalDis) * addDis;
                    txtCurrencyForQuote.Text = totalDisc.ToString();
                }
                else
                {
                    txtCurrencyForQuote.Text = string.Empty;
                }
                // This check runs after the totals are written, so on rejection the boxes keep the
                // new totals while the discount boxes are emptied.
                if (pricesTotalDis > totalNetPrice + addersTotalDis)
                {
                    txtDiscount.Text = string.Empty;
                    radtxtboxDisAmt.Text = string.Empty;
                    txtDiscount.Focus();
                    RadMessageBox.Show(Shared.CommonShared.Translate("Discount amount cannot be greater than or equal to Total Price."), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                    rgvLineItemPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
                    noNeedToCallApplyDiscount = false;
                    return;
                }
                txtDiscountedUnitPrice.Text = (totalNetPrice + addersTotalDis - pricesTotalDis).ToString();
                // Both mode checkboxes are re-enabled only on this path; the plain path below
                // leaves their state as it is.
                rcbSalesPrice.Enabled = true;
                rcbDiscount.Enabled = true;
                if (txtTotalPrice.Text != Shared.CommonShared.GetString(50038))
                {
                    rgvLineItemAdderPricing.Enabled = true;
                }
                else if (txtTotalPrice.Text == Shared.CommonShared.GetString(50038))
                {
                    rgvLineItemAdderPricing.Enabled = false;
                }
            }
            else
            {
                // With no non-recalculated prices, IsPriceCF is cleared. The totals are summed the
                // same way, but an oversized flat discount is not rejected here and can make the
                // discounted unit price negative.
                LineItemBL.IsPriceCF = false;
                totalNetPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["NetPrice"].Value.ToString(), out LPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["NetPrice"].Value));
                totalLPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["LPrice"].Value.ToString(), out LPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["LPrice"].Value));
                totalCNPrice = rgvLineItemPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["CNPrice"].Value.ToString(), out CNPrice) && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == Convert.ToInt32(r.Cells["ChargeID"].Value)).IsUICharge).Sum(col => Convert.ToDecimal(col.Cells["CNPrice"].Value));
                totalOtherAddersPrice = rgvLineItemAdderPricing.Rows.Cast<Telerik.WinControls.UI.GridViewDataRowInfo>().Where(r => decimal.TryParse(r.Cells["NetPrice"].Value.ToString(), out CNPrice)).Sum(col => Convert.ToDecimal(col.Cells["NetPrice"].Value));
                radtxtboxotherAdderTotal.Text = totalOtherAddersPrice.ToString();
                addersTotalDis = radtxtboxotherAdderTotal.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxotherAdderTotal.Text);
                pricesTotalDis = 0;
                if (Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountTypes.MarkUpOnly))
                {
                    if (Convert.ToInt32(radddlDisAppOn.SelectedValue) == Convert.ToInt32(Shared.CommonShared.DiscountApplicableOn.OnConfigOpticsOnly))
                    {
                        if (rgvLineItemAdderPricing.RowCount < 1)
                        {
                            radtxtboxDisAmt.Text = string.Empty;
                            pricesTotalDis = radtxtboxDisAmt.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                        }
                        else
                        {
                            pricesTotalDis = radtxtboxDisAmt.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                        }
                    }
                    else
                    {
                        pricesTotalDis = radtxtboxDisAmt.Text == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
                    }
                }
                txtDiscountedUnitPrice.Text = (totalNetPrice + addersTotalDis - pricesTotalDis).ToString();
                radtxtboxTotalNetPrice.Text = (totalNetPrice + addersTotalDis).ToString();
                txtTotalLPrice.Text = totalLPrice.ToString();
                txtTotalCNPrice.Text = totalCNPrice.ToString();
                txtTotalPrice.Text = totalNetPrice.ToString();
                txtItemQty.Text = LineItemBL.Quantity.ToString();
                totalDisc = 0;
                addDis = 0;
                if (decimal.TryParse(txtCurrencyExchangRate.Text, out addDis))
                {
                    // A non-numeric exchange rate blanks the quote-currency box instead of showing
                    // zero.
                    txtCurrencyForQuote.Text = ((totalNetPrice + addersTotalDis - pricesTotalDis) * addDis).ToString();
                }
                else
                {
                    txtCurrencyForQuote.Text = string.Empty;
                }

            }


            #endregion

            #region LineItem BL

            // A price that is not calculated (a charge CF or not found) leaves the line item's
            // mark-up as it was: the pricing page empties the discount box then, and the next
            // calculated price ticks Discount again from this mark-up.
            if (!LineItemBL.IsPriceCF)
            {
                LineItemBL.MarkUp = discountAmount;
            }

            // In Sales Price mode the type is stored as MarkUpOnly whatever the dropdown shows.
            LineItemBL.DiscountTypeID = rcbSalesPrice.Checked ? Convert.ToInt32(Shared.CommonShared.DiscountTypes.MarkUpOnly) : Convert.ToInt32(ddlDiscountType.SelectedValue);
            // A sale price that does not parse is stored as 0.
            LineItemBL.SalePrice = decimal.TryParse(txtSalePrice.Text, out salePrice) ? salePrice : 0;
            LineItemBL.ListPrice = totalLPrice;
            LineItemBL.CNPrice = totalCNPrice;
            LineItemBL.NetPrice = totalNetPrice;
            // These values are read back from the boxes filled above. An empty box is stored as 0,
            // and radtxtboxTotalUnitPrice is only ever emptied in this method.
            LineItemBL.OtherAdderTotal = radtxtboxotherAdderTotal.Text.Trim() == string.Empty ? 0 : Convert.ToDecimal(radtxtboxotherAdderTotal.Text);
            LineItemBL.TotalUnitPrice = radtxtboxTotalUnitPrice.Text.Trim() == string.Empty ? 0 : Convert.ToDecimal(radtxtboxTotalUnitPrice.Text);
            LineItemBL.DiscountAmount = radtxtboxDisAmt.Text.Trim() == string.Empty ? 0 : Convert.ToDecimal(radtxtboxDisAmt.Text);
            LineItemBL.DiscountedUnitPrice = txtDiscountedUnitPrice.Text.Trim() == string.Empty ? 0 : Convert.ToDecimal(txtDiscountedUnitPrice.Text);

            #endregion

            // Reattached last, so that all the cell writes above run without the handler starting
            // this method again.
            rgvLineItemPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
            noNeedToCallApplyDiscount = false;
        }

    }

}
