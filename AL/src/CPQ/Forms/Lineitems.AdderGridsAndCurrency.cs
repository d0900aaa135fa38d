/*
 * Fills two Telerik adder grids (pricing and costing) from the adder pricing collection held by
 * LineItemBL, sums their NetPrice cells into total text boxes, binds the currency drop-down and
 * resets the discount controls. Both grid binders rebuild their rows from scratch and depend on
 * the text of a total box. When that text matches certain shared strings, the adder records are
 * deleted from LineItemBL instead of shown. The costing binder also relabels price captions with
 * LineItemBL.CurrencySymbol and ends by calling Txb_MarkUpChange, so markup handling runs after
 * the adder total changes.
 */
using System;
using System.Text;
using System.Data;
using Telerik.WinControls.UI;
using AL.Common;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;
using BL.CPQ;
using Shared;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Layouts;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Rebuilds the pricing adder grid unless txtTotalPrice shows shared string 50038, in which
        /// case every adder record is deleted from LineItemBL.
        /// </summary>
        private void BindAdderGrid()
        {
            if (txtTotalPrice.Text != CommonShared.GetString(50038))
            {
                // Selection, rows and template are cleared first so rows from an earlier bind
                // never add to the total.
                this.rgvLineItemAdderPricing.ClearSelection();
                this.rgvLineItemAdderPricing.Rows.Clear();
                this.rgvLineItemAdderPricing.MasterTemplate.Refresh();
                int length;
                for (int i = 0, length2 = LineItemBL.LineItemAdderPricings.Count; i < length2; i++)
                {
                    int countBefore = rgvLineItemAdderPricing.Rows.Count;
                    // Six values in grid column order; the costing grid uses five, without the
                    // component level discount.
                    object[] adderValues = new object[6];
                    adderValues[0] = LineItemBL.LineItemAdderPricings[i].Adder;
                    adderValues[1] = LineItemBL.LineItemAdderPricings[i].AdderCNPrice;
                    adderValues[2] = LineItemBL.LineItemAdderPricings[i].ComponentLevelDiscount;
                    adderValues[3] = LineItemBL.LineItemAdderPricings[i].DeductedAmt;
                    adderValues[4] = LineItemBL.LineItemAdderPricings[i].AdderNetPrice;
                    adderValues[5] = LineItemBL.LineItemAdderPricings[i].AdderPricingScrSeq;
                    rgvLineItemAdderPricing.Rows.Add(adderValues);
                    length = rgvLineItemAdderPricing.Rows.Count;
                    // If one Add produced two rows, the extra last row is removed so each adder
                    // record maps to one grid row.
                    if (length - countBefore == 2)
                    {
                        rgvLineItemAdderPricing.Rows.RemoveAt(length - 1);
                    }
                }
                // Sums NetPrice over the grid: null cells are skipped and "CF" counts as zero.
                // Example: 100, "CF" and 25.5 give 125.5. Any other non-numeric text makes
                // Convert.ToDecimal throw.
                Decimal Total = 0;
                for (int i = 0, length2 = rgvLineItemAdderPricing.RowCount; i < length2; i++)
                {
                    if (rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value != null)
                    {
                        Total += (rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value.ToString() == "CF") ? 0 : Convert.ToDecimal(rgvLineItemAdderPricing.Rows[i].Cells["NetPrice"].Value);
                    }
                }
                radtxtboxotherAdderTotal.Text = Total.ToString();
            }
            else
            {
                // Walks backwards so deleting from the collection does not shift the indexes still
                // to visit.
                for (int i = LineItemBL.LineItemAdderPricings.Count - 1; i > -1; i--)
                {
                    LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                    this.rgvLineItemAdderPricing.ClearSelection();
                    this.rgvLineItemAdderPricing.Rows.Clear();
                    this.rgvLineItemAdderPricing.MasterTemplate.Refresh();
                }
            }
        }


        /// <summary>
        /// The costing grid is always cleared, then filled only when Txb_TotQuatVal holds a value
        /// other than "0", empty, string 50038 or string 61329.
        /// </summary>
        private void BindCostingAdderGrid()
        {
            radLabel22.Text = "Unit Price (" + LineItemBL.CurrencySymbol + ")";
            radLabel23.Text = "Unit Price (rounded " + LineItemBL.CurrencySymbol + ")";
            radLabel70.Text = "Line Item Price (" + LineItemBL.CurrencySymbol + ")";
            this.rgvLineItemAdderCosting.ClearSelection();
            this.rgvLineItemAdderCosting.Rows.Clear();
            this.rgvLineItemAdderCosting.MasterTemplate.Refresh();
            if (Txb_TotQuatVal.Text != "0" && Txb_TotQuatVal.Text != string.Empty && Txb_TotQuatVal.Text != CommonShared.GetString(50038) && Txb_TotQuatVal.Text != CommonShared.GetString(61329))
            {
                int length;
                for (int i = 0, length2 = LineItemBL.LineItemAdderPricings.Count; i < length2; i++)
                {
                    int countBefore = rgvLineItemAdderCosting.Rows.Count;                    
                    object[] adderValues = new object[5];
                    adderValues[0] = LineItemBL.LineItemAdderPricings[i].Adder;
                    adderValues[1] = LineItemBL.LineItemAdderPricings[i].AdderCNPrice;
                    adderValues[2] = LineItemBL.LineItemAdderPricings[i].DeductedAmt;
                    adderValues[3] = LineItemBL.LineItemAdderPricings[i].AdderNetPrice;
                    adderValues[4] = LineItemBL.LineItemAdderPricings[i].AdderPricingScrSeq;
                    rgvLineItemAdderCosting.Rows.Add(adderValues);
                    length = rgvLineItemAdderCosting.Rows.Count;
                    if (length - countBefore == 2)
                    {
                        rgvLineItemAdderCosting.Rows.RemoveAt(length - 1);
                    }
                }
                Decimal Total = 0;
                for (int i = 0, length2 = rgvLineItemAdderCosting.RowCount; i < length2; i++)
                {
                    if (rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value != null)
                    {
                        Total += (rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value.ToString() == "CF") ? 0 : Convert.ToDecimal(rgvLineItemAdderCosting.Rows[i].Cells["NetPrice"].Value);
                    }
                }
                radtxtboxotherAdderTotalCosting.Text = Total.ToString();
            }
            else if (Txb_TotQuatVal.Text == CommonShared.GetString(61329))
            {
                // For string 61329 the adder records are kept and the total box repeats that
                // string instead of a number.
                radtxtboxotherAdderTotalCosting.Text = CommonShared.GetString(61329);
            }
            else
            {
                // For "0", empty or string 50038, all adder records are deleted backwards and the
                // costing total is set to "0".
                for (int i = LineItemBL.LineItemAdderPricings.Count - 1; i > -1; i--)
                {
                    LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                }
                radtxtboxotherAdderTotalCosting.Text = "0";
            }
            // Runs on every branch, after the costing total text has been set.
            this.Txb_MarkUpChange();
        }
        private void BindCurrency()
        {
            // The drop-down shows CurrencyCode and stores ID as the selected value.
            DataTable dataSource = CommonBL.GetCurrecyDetails();
            radDropDown_Currency.DataSource = dataSource;
            radDropDown_Currency.DisplayMember = dataSource.Columns["CurrencyCode"].ColumnName;
            radDropDown_Currency.ValueMember = dataSource.Columns["ID"].ColumnName;

            // A non-positive LineItemBL.CurrencyID selects value 0 instead.
            if (LineItemBL.CurrencyID > 0)
            {
                radDropDown_Currency.SelectedValue = LineItemBL.CurrencyID;
            }
            else
            {
                radDropDown_Currency.SelectedValue = 0;
            }            
        }
        /// <summary>
        /// Unchecks both discount options and empties and disables their text boxes, leaving both
        /// inputs blank and not editable.
        /// </summary>
        private void ClearDiscount()
        {
            this.rcbDiscount.Checked = false;
            this.rcbSalesPrice.Checked = false;
            this.txtDiscount.Text = string.Empty;
            this.txtSalePrice.Text = string.Empty;
            this.txtDiscount.Enabled = false;
            this.txtSalePrice.Enabled = false;
        }
    }
}
