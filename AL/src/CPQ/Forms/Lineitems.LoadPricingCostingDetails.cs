/*
 * Loads the pricing and costing tabs of the Lineitems form from the LineItemBL collections, and
 * checks the ambient temperature range typed into two unit-value controls. The temperature Leave
 * handlers clear half-typed numbers, reject a maximum below the minimum, store the converted value
 * in CommonShared and re-run DesignDataEvaluateRules. LoadPricingDetails rebinds the pricing grid,
 * enables or disables the sale-price and discount controls depending on whether UI charges have
 * parseable prices, binds or applies the discount, and marks the pricing page with an image.
 * LoadCostingDetails rebinds the costing grid, fills the totals through UpdateCostingGroupBoxText,
 * rewrites the component-type descriptions in GroupingLabels and sets up ComponentType grouping
 * once. Most shared state lives in LineItemBL and CommonShared.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using UOMConversion;
using Shared;
using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Set Min Max Ambient Temp

        private void csUnitValueAmbientMax_Leave(object sender, EventArgs e)
        {
            if (csUnitValueAmbientMax.TextBoxComponent.Text == null || csUnitValueAmbientMax.TextBoxComponent.Text == "-" || csUnitValueAmbientMax.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMax.TextBoxComponent.Text == "-.")
            {
                csUnitValueAmbientMax.TextBoxComponent.Text = string.Empty;
                csUnitValueAmbientMax.Focus();
            }

            if (csUnitValueAmbientMax.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "")
            {
                // An empty minimum counts as 0 here; for example, a blank minimum and a maximum of
                // -5 give 0 > -5, so the maximum is cleared with a warning and the method returns
                // before MaxAmbient is changed.
                if (Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text.Trim() == string.Empty ? "0" : csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
                {
                    RadMessageBox.Show("Maximum Ambient temperature should be greater than or equal to Minimun Ambient temperature", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueAmbientMax.TextBoxComponent.Text = "";
                    csUnitValueAmbientMax.Focus();
                    return;
                }
            }

            // The value is converted from the control's selected unit (uomId) to unit 14 before it
            // is stored, and the design rules are evaluated again with the new limit.
            CommonShared.MaxAmbient = UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(csUnitValueAmbientMax.Value.value), Convert.ToInt32(csUnitValueAmbientMax.Value.uomId), 14);
            DesignDataEvaluateRules();
        }

        /// <summary>
        /// Handles the minimum ambient temperature in the same way as the maximum. Here the range
        /// check runs only when both boxes hold text, so a blank maximum never raises the warning.
        /// On a violation the method returns before MinAmbient is updated.
        /// </summary>
        private void csUnitValueAmbientMinimum_Leave(object sender, EventArgs e)
        {
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text == null || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-" || csUnitValueAmbientMinimum.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-.")
            {
                csUnitValueAmbientMinimum.TextBoxComponent.Text = string.Empty;
                csUnitValueAmbientMinimum.Focus();
            }

            if (csUnitValueAmbientMinimum.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "")
            {
                if (Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
                {
                    RadMessageBox.Show("Maximum Ambient temperature should be greater than or equal to Minimun Ambient temperature", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    csUnitValueAmbientMax.TextBoxComponent.Text = "";
                    csUnitValueAmbientMax.Focus();
                    return;
                }
            }
            // Uses the same target unit 14 as the maximum, so MinAmbient and MaxAmbient are held
            // in one unit and can be compared.
            CommonShared.MinAmbient = UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(csUnitValueAmbientMinimum.Value.value), Convert.ToInt32(csUnitValueAmbientMinimum.Value.uomId), 14);
            DesignDataEvaluateRules();
        }

        #endregion

        #region Pricing

        private void LoadPricingDetails()
        {
            try
            {
                decimal lPrice = 0;
                // Clearing DataSource before assigning it again makes the grid drop its current
                // binding and bind LineItemPricings afresh.
                rgvLineItemPricing.DataSource = null;
                rgvLineItemPricing.DataSource = LineItemBL.LineItemPricings;
                rgvLineItemPricing.MasterTemplate.Refresh();
                // The discount-applicable-on selector is shown and enabled only while the discount
                // box is checked and the type is percent mark-up over price. Nothing in this
                // method hides it again.
                if (rcbDiscount.Checked && Convert.ToInt32(ddlDiscountType.SelectedValue) == Convert.ToInt32(CommonShared.DiscountTypes.PercentMarkUpOverPrice))
                {
                    radlblDisAppOn.Visible = true;
                    radddlDisAppOn.Enabled = true;
                }

                rgvLineItemPricing.AllowColumnResize = true;

                if (LineItemBL.LineItemPricings.Count > 0)
                {
                    //PRICE IS NOT CALCULATED VALIDATION : START
                    if (LineItemBL.LineItemPricings.Any(lp => decimal.TryParse(lp.LPrice, out lPrice) == false && LineItemBL.arrPriceSetHdr.FirstOrDefault(ch => ch.ChargeID == lp.ChargeID).IsUICharge == true))
                    {
                        // This branch runs when a pricing row whose charge header has IsUICharge
                        // set holds an LPrice that does not parse as a decimal. Sale price and
                        // discount are then unchecked, disabled and emptied, so no override is
                        // applied to an incomplete price. lPrice only receives the parse result.
                        rcbDiscount.Checked = false;
                        rcbSalesPrice.Checked = false;
                        this.rcbDiscount.Enabled = false;
                        this.rcbSalesPrice.Enabled = false;
                        this.ddlDiscountType.Enabled = false;
                        this.txtSalePrice.Text = string.Empty;
                        this.txtDiscount.Text = string.Empty;
                    }
                    else
                    {
                        this.rcbSalesPrice.Enabled = true;
                        this.rcbDiscount.Enabled = true;
                        // When saved values are restored, a positive SalePrice wins over a
                        // positive MarkUp, and only one of the two checkboxes is set.
                        if (LineItemBL.SalePrice > 0)
                        {
                            this.txtSalePrice.Text = LineItemBL.SalePrice.ToString();
                            // The ToggleStateChanged handler is detached while Checked is set, so
                            // restoring the saved state does not run the user-toggle logic. It is
                            // attached again straight after.
                            this.rcbSalesPrice.ToggleStateChanged -= rcbSalesPrice_ToggleStateChanged;
                            rcbSalesPrice.Checked = true;
                            this.rcbSalesPrice.ToggleStateChanged += rcbSalesPrice_ToggleStateChanged;
                            this.txtSalePrice.Enabled = true;
                        }
                        else if (LineItemBL.MarkUp > 0)
                        {
                            // The saved discount type and mark-up are restored. If the type
                            // dropdown is still empty, the currency, type and applicable-on lists
                            // are bound first through their parameterless overloads.
                            SelectedDiscountType = (CommonShared.DiscountTypes)LineItemBL.DiscountTypeID;
                            this.txtDiscount.Text = LineItemBL.MarkUp.ToString();
                            this.txtDiscount.Enabled = true;
                            this.ddlDiscountType.Enabled = true;
                            this.radddlDisAppOn.Enabled = true;
                            if (this.ddlDiscountType.Items.Count == 0)
                            {
                                BindCurrency(this, EventArgs.Empty);
                                BindDiscountType();
                                BindDiscountApplicableOn();
                            }
                            this.rcbDiscount.ToggleStateChanged -= rcbDiscount_ToggleStateChanged;
                            rcbDiscount.Checked = true;
                            this.rcbDiscount.ToggleStateChanged += rcbDiscount_ToggleStateChanged;
                        }
                        else if (this.txtTotalPrice.Text != CommonShared.GetString(50038))
                        {
                            // With neither a sale price nor a mark-up, the adder grid is enabled
                            // only when the total price text differs from resource string 50038.
                            this.rgvLineItemAdderPricing.Enabled = true;
                        }
                        else if (this.txtTotalPrice.Text == CommonShared.GetString(50038))
                        {
                            this.rgvLineItemAdderPricing.Enabled = false;
                        }
                    }
                }
                else
                {
                    // With no pricing rows at all, DisablePricingControls also deletes the adder
                    // pricings.
                    DisablePricingControls();
                }
                //PRICE IS NOT CALCULATED VALIDATION : END

                //BIND DEFAULT DISCOUNT TYPE AS CURRENCY/CLIENT CURRENCY/%MARK UP ON PRICE
                if (this.ddlDiscountType.Items.Count == 0)
                {
                    // On first load the three lists are bound through their event-handler
                    // overloads. The applicable-on overload defaults to index 1 and binds the
                    // adder grid. Once the lists hold items, ApplyDiscount recomputes with the
                    // current selection.
                    BindCurrency(this, EventArgs.Empty);
                    BindDiscountType(this, EventArgs.Empty);
                    BindDiscountApplicableOn(this, EventArgs.Empty);
                }
                else
                {
                    ApplyDiscount();
                }

                // This final check overrides every adder-grid state set above. The grid is enabled
                // only when pricing rows exist and the total price is neither empty nor resource
                // string 50038.
                if (this.txtTotalPrice.Text != CommonShared.GetString(50038) && this.txtTotalPrice.Text != string.Empty && LineItemBL.LineItemPricings.Count > 0)
                {
                    this.rgvLineItemAdderPricing.Enabled = true;
                }
                else
                {
                    this.rgvLineItemAdderPricing.Enabled = false;
                }

                if (LineItemBL.LineItemPricings.Count > 0)
                {
                    // The tab image is a cross if any LPrice fails to parse (any row, not only UI
                    // charges) and a tick if all parse. With no rows it is a gray hyphen, and
                    // IsPriceCF is set to true.
                    if (LineItemBL.LineItemPricings.Where(lp => decimal.TryParse(lp.LPrice, out lPrice) == false).Count() > 0)
                    {
                        rpvpPricing.Image = Properties.Resources.Cross;
                    }
                    else
                    {
                        rpvpPricing.Image = Properties.Resources.Tick;
                    }
                }
                else
                {
                    rpvpPricing.Image = Properties.Resources.Hyphen_gray;
                    LineItemBL.IsPriceCF = true;
                }
                VisibleZeroRowsAsPerCheckboxStatus();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Costing

        /// <summary>
        /// Load Costing details in linecostings grid
        /// </summary>
        private void LoadCostingDetails()
        {
            try
            {
                decimal pCost = 0;
                // The currency symbol is fetched before the grid is rebound and labelled.
                this.GetCurrencySymbole();
                this.rgvLineItemCosting.DataSource = null;
                this.BindLoadCostingGried_ParentChild();
                rgvLineItemCosting.MasterTemplate.Refresh();
                // Totals, adders and spare parts are loaded only when the component page view has
                // more than one page and costing rows exist. Otherwise the grid is cleared, the
                // totals are reset to "0" and the detail labels are blanked, while mark-up and
                // discount are still shown from LineItemBL.
                if (this.rpvComponent.Pages.Count > 1 && LineItemBL.LineItemCostings.Count > 0)
                {
                    UpdateCostingGroupBoxText();
                    PurchsingCostUI();
                    BindCostingAdderGrid();
                    this.LoadSparePartDetails();
                }
                else
                {
                    //error in costing
                    this.rgvLineItemCosting.DataSource = null;
                    rgvLineItemCosting.MasterTemplate.Refresh();
                    rgvLineItemCosting.Text = "Cost Not Available";
                    this.Txb_TotPcost.Text = "0";
                    this.Txb_TotHours.Text = "0";
                    this.Txb_TotMachinFactor.Text = "0";
                    this.Txb_TotMachinCost.Text = "0";
                    this.Txb_TotTotalCost.Text = "0";
                    this.Txb_TotQuatVal.Text = "0";
                    // The "0.00" format uses the current culture, so 12.5 becomes "12.50" or
                    // "12,50" depending on its decimal separator.
                    this.Txb_MarkUp.Text = LineItemBL.MarkUp.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                    this.Txb_Discount.Text = LineItemBL.Costing_Discount.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                    this.Txb_Price.Text = "0";
                    this.Txb_PriceRounded.Text = "0";
                    lbl_PCost_PartName.Text = string.Empty;
                    lbl_Purchase_Mfg_val.Text = string.Empty;
                    lbl_material_val.Text = string.Empty;
                    lbl_PCost_Quantity.Text = string.Empty;
                    lbl_Volume_val.Text = string.Empty;
                    lbl_Density_val.Text = string.Empty;
                    lbl_weight_val.Text = string.Empty;
                    lbl_UroKg_val.Text = string.Empty;
                    lbl_Uro_val.Text = string.Empty;
                    lbl_PCF_val.Text = string.Empty;
                    lbl_PCost_val.Text = string.Empty;
                }
                // Unlike pricing, an empty costing list shows a cross, and so does any PCost that
                // fails to parse.
                if (LineItemBL.LineItemCostings.Count > 0)
                {
                    if (LineItemBL.LineItemCostings.Where(lp => decimal.TryParse(lp.PCost, out pCost) == false).Count() > 0)
                    {
                        rpvpCosting.Image = Properties.Resources.Cross;
                    }
                    else
                    {
                        rpvpCosting.Image = Properties.Resources.Tick;
                    }

                }
                else
                {
                    rpvpCosting.Image = Properties.Resources.Cross;
                }
                // Runs on every load and rewrites the Description column of the component-type
                // table.
                GroupingLabels();

                // Grouping is set up only when the grid has rows and no group descriptor yet. This
                // keeps the comparer and the CustomGrouping and GroupSummaryEvaluate handlers from
                // being attached again while the descriptor stays. The ComponentType column is
                // hidden, the first group is expanded and totals are shown.
                if (this.rgvLineItemCosting.GroupDescriptors.Count < 1 && rgvLineItemCosting.RowCount > 0)
                {
                    this.rgvLineItemCosting.MasterTemplate.GroupComparer = new GroupComparerCosting();

                    GroupDescriptor descriptor = new GroupDescriptor("ComponentType");
                    rgvLineItemCosting.CustomGrouping += new GridViewCustomGroupingEventHandler(rgvLineItemCosting_CustomGrouping);
                    this.rgvLineItemCosting.GroupDescriptors.Add(descriptor);
                    this.rgvLineItemCosting.GroupSummaryEvaluate += rgvLineItemCosting_GroupSummaryEvaluate;

                    ((GridViewDataColumn)rgvLineItemCosting.Columns["ComponentType"]).IsVisible = false;
                    if (rgvLineItemCosting.Groups.Count > 0)
                    {
                        this.rgvLineItemCosting.Groups[0].Expand();
                    }
                    rgvLineItemCosting.MasterTemplate.ShowTotals = true;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Reloads the component-type table. For each type it sums the grid rows whose
        /// ComponentType equals the type's ProductID, skipping rows whose ParentChildInfo is 70284.
        /// It then rewrites Description as the padded name, the currency symbol in brackets and the
        /// quote total. Only quoteCost ends up in the text.
        /// </summary>
        public void GroupingLabels()
        {

            dtComponentType = BL.CPQ.CommonBL.GetComponentType();

            foreach (DataRow drc in dtComponentType.Rows)
            {
                double purchaseCost = 0;
                double machanicalCost = 0;
                double MachinefactorCost = 0;
                double totalCost = 0;
                double quoteCost = 0;

                for (int i = 0; i < rgvLineItemCosting.Rows.Count; i++)
                {
                    if (Convert.ToInt32(drc["ProductID"]) == Convert.ToInt32(rgvLineItemCosting.Rows[i].Cells["ComponentType"].Value))
                    {
                        if (Convert.ToInt32(rgvLineItemCosting.Rows[i].Cells["ParentChildInfo"].Value) != 70284)
                        {
                            purchaseCost = purchaseCost + CellReturnValue(rgvLineItemCosting.Rows[i].Cells["Purchasing"].Value.ToString());
                            machanicalCost = machanicalCost + CellReturnValue(rgvLineItemCosting.Rows[i].Cells["MachiningCost"].Value.ToString());
                            MachinefactorCost = MachinefactorCost + CellReturnValue(rgvLineItemCosting.Rows[i].Cells["MachineHours"].Value.ToString());
                            totalCost = totalCost + CellReturnValue(rgvLineItemCosting.Rows[i].Cells["TotalCost"].Value.ToString());
                            quoteCost = quoteCost + CellReturnValue(rgvLineItemCosting.Rows[i].Cells["QuoteValue"].Value.ToString());
                        }
                    }
                }

                StringBuilder s = new StringBuilder();
                s.Append(drc["Description"].ToString());
                string st = drc["Description"].ToString();

                // Pads the name with spaces to 180 characters before the amount. For example,
                // "Pump" (4 characters) gets 176 spaces and then " ($)1234.50". Names of 180
                // characters or more get no padding, because the loop does not run.
                for (int i = 0; i < 180 - st.Length; i++)
                {
                    s.Append(" ");
                }

                s.Append(" (" + LineItemBL.CurrencySymbol + ")");
                s.Append(quoteCost.ToString("0.00"));

                drc["Description"] = s;
            }


        }

        /// <summary>
        /// A first pass looks for any costing row whose PCost or MachineCost equals resource string
        /// 61329. If one is found, every total shows that string instead of a number. Otherwise the
        /// totals are summed over rows whose ParentChildInfo is not 70284 and that are not
        /// applicable for spare parts.
        /// </summary>
        public void UpdateCostingGroupBoxText()
        {
            try
            {
                double purchaseCost = 0;
                double machanicalCost = 0;
                double MachinefactorCost = 0;
                double machineCost = 0;
                double totalCost = 0;
                double quoteCost = 0;

                double pCost, mClost, mfactor, mHours, totCost, quoteValue;
                pCost = mClost = mfactor = mHours = totCost = quoteValue = 0;

                bool flgError = false;
                //CHECK THE COSTING GRID FOR ERROR VALUES
                foreach (BL.CPQ.LineItemCosting lc in LineItemBL.LineItemCostings)
                {
                    if (lc.PCost == CommonShared.GetString(61329) || lc.MachineCost == CommonShared.GetString(61329))
                    {
                        flgError = true;
                        break;
                    }
                }

                if (!flgError)
                {
                    foreach (BL.CPQ.LineItemCosting lc in LineItemBL.LineItemCostings)
                    {
                        if (lc.ParentChildInfo != 70284)
                        {
                            if (lc.IsApplicableForSparePart == false)
                            {
                                // "." is replaced with the culture's decimal separator before
                                // parsing, so "12.5" also parses under a culture that uses ",". A
                                // failed TryParse sets the value to 0, so a bad cell adds nothing
                                // to its total.
                                double.TryParse(lc.PCost.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out pCost);
                                double.TryParse(lc.MachineHours.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out mHours);
                                double.TryParse(lc.MachineFactor.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out mfactor);
                                double.TryParse(lc.MachineCost.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out mClost);
                                double.TryParse(lc.TotalCost.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out totCost);
                                double.TryParse(lc.QuoteValue.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out quoteValue);

                                purchaseCost = purchaseCost + pCost;
                                // The summed machine hours fill Txb_TotHours.
                                machanicalCost = machanicalCost + mHours;
                                MachinefactorCost = MachinefactorCost + mfactor;
                                machineCost = machineCost + mClost;
                                totalCost = totalCost + totCost;
                                quoteCost = quoteCost + quoteValue;
                            }
                        }
                    }

                    this.Txb_TotPcost.Text = purchaseCost.ToString("0.00").ToString(CultureInfo.CurrentCulture); ;
                    this.Txb_TotHours.Text = machanicalCost.ToString("0.00").ToString(CultureInfo.CurrentCulture); ;
                    // The machine-factor total is left blank in both branches, even though factors
                    // are summed.
                    this.Txb_TotMachinFactor.Text = string.Empty;
                    this.Txb_TotMachinCost.Text = machineCost.ToString("0.00").ToString(CultureInfo.CurrentCulture); ;
                    this.Txb_TotTotalCost.Text = totalCost.ToString("0.00").ToString(CultureInfo.CurrentCulture); ;
                    this.Txb_TotQuatVal.Text = quoteCost.ToString("0.00").ToString(CultureInfo.CurrentCulture); ;
                    this.Txb_Discount.Text = LineItemBL.Costing_Discount.ToString("0.00").ToString(CultureInfo.CurrentCulture); ;
                    this.Txb_MarkUp.Text = LineItemBL.MarkUp.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                    this.radTxb_CostingQty.Text = txtQuantity.Text.ToString(CultureInfo.CurrentCulture);
                    this.txb_LineItemQty.Text = txtQuantity.Text.ToString(CultureInfo.CurrentCulture);
                    // Both branches end by copying the line quantity into the two costing boxes
                    // and calling Txb_MarkUpChange once the totals are already in place.
                    this.Txb_MarkUpChange();
                }
                else
                {
                    this.Txb_TotPcost.Text = CommonShared.GetString(61329);
                    this.Txb_TotHours.Text = CommonShared.GetString(61329);
                    this.Txb_TotMachinFactor.Text = string.Empty;
                    this.Txb_TotMachinCost.Text = CommonShared.GetString(61329);
                    this.Txb_TotTotalCost.Text = CommonShared.GetString(61329);
                    this.Txb_TotQuatVal.Text = CommonShared.GetString(61329);
                    this.Txb_Discount.Text = LineItemBL.Costing_Discount.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                    this.Txb_MarkUp.Text = LineItemBL.MarkUp.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                    this.radTxb_CostingQty.Text = txtQuantity.Text.ToString(CultureInfo.CurrentCulture);
                    this.txb_LineItemQty.Text = txtQuantity.Text.ToString(CultureInfo.CurrentCulture);
                    this.Txb_MarkUpChange();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Bind Pricing Discount Type and default discount applicable on
        /// </summary>
        /// <param name="eventArgs"></param>
        private void BindDiscountApplicableOn(object sender, EventArgs eventArgs)
        {
            // Sets the display and value members before the data source, defaults the selection to
            // index 1 and binds the adder grid before any saved value is applied. A positive saved
            // DiscountAppOn then overrides the default. The final write-back keeps
            // LineItemBL.DiscountAppOn equal to what the dropdown shows.
            radddlDisAppOn.DisplayMember = "DiscountApplicableOnString";
            radddlDisAppOn.ValueMember = "DiscountApplicableOn";
            radddlDisAppOn.DataSource = CommonShared.DiscountApplicableList;
            radddlDisAppOn.SelectedIndex = 1;
            BindAdderGrid();

            if (LineItemBL.DiscountAppOn > 0)
            {
                radddlDisAppOn.SelectedValue = LineItemBL.DiscountAppOn;
            }
            LineItemBL.DiscountAppOn = Convert.ToInt32(radddlDisAppOn.SelectedValue);
        }

        #endregion

        #region Spare Part

        /// <summary>
        /// Load Spare Parts details in grid
        /// </summary>
        public void LoadSparePartDetails()
        {
            // The spare-part grid is bound with BindSparePart(false) only when the component view
            // has more than one page and spare parts exist. Otherwise it is cleared.
            if (this.rpvComponent.Pages.Count > 1 && LineItemBL.LineItemSpareParts.Count > 0)
            {
                BindSparePart(false);
            }
            else
            {
                radGridView_SparePart.DataSource = null;
                radGridView_SparePart.MasterTemplate.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// DisabledControls
        /// </summary>
        private void DisablePricingControls()
        {
            // Empties and disables the sale-price, discount and currency controls. It then removes
            // adder pricings from both LineItemBL and the grid and blanks the adder and unit-price
            // totals.
            rpnlCurrency.Enabled = false;
            rgvLineItemPricing.Enabled = false;
            rgvLineItemAdderPricing.Enabled = false;
            this.txtSalePrice.Text = string.Empty;
            this.txtSalePrice.Enabled = false;
            this.txtDiscount.Text = string.Empty;
            this.txtDiscount.Enabled = false;
            this.ddlDiscountType.Enabled = false;

            rcbDiscount.Checked = false;

            //DELETE ADDER PRICINGS
            for (int i = LineItemBL.LineItemAdderPricings.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards, so deleting item i does not shift the items still to be
                // visited. An item that has a grid row is deleted only when the row's ScreenSeq
                // matches its AdderPricingScrSeq. Items beyond the grid's row count are deleted
                // unconditionally. For example, with 3 items and 2 rows, item 2 is always deleted,
                // and items 1 and 0 are deleted only on a match.
                if (rgvLineItemAdderPricing.Rows.Count > i)
                {
                    if (Convert.ToInt32(rgvLineItemAdderPricing.Rows[i].Cells["ScreenSeq"].Value) == LineItemBL.LineItemAdderPricings[i].AdderPricingScrSeq)
                        LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                }
                else
                {
                    LineItemBL.LineItemAdderPricings.DeleteAdderPricing(LineItemBL.LineItemAdderPricings[i]);
                }
            }
            // The grid rows are cleared only after the loop, because the loop reads them to match
            // sequences.
            rgvLineItemAdderPricing.ClearSelection();
            rgvLineItemAdderPricing.Rows.Clear();
            rgvLineItemAdderPricing.MasterTemplate.Refresh();
            this.radtxtboxotherAdderTotal.Text = string.Empty;
            this.radtxtboxTotalUnitPrice.Text = string.Empty;
            this.radtxtboxTotalUnitPrice.Text = string.Empty;
            this.txtDiscountedUnitPrice.Text = string.Empty;
            this.radtxtboxTotalNetPrice.Text = string.Empty;
        }
        /// <summary>
        /// The SelectedValueChanged handler is detached while the list is bound and the saved type
        /// is selected, so setting it does not trigger discount handling. A DiscountTypeID of 0 or
        /// less leaves the dropdown's default selection.
        /// </summary>
        private void BindDiscountType()
        {
            this.ddlDiscountType.SelectedValueChanged -= ddlDiscountType_SelectedValueChanged;
            this.ddlDiscountType.DataSource = CommonShared.DiscountTypesList;
            this.ddlDiscountType.DisplayMember = "DiscountTypeString";
            this.ddlDiscountType.ValueMember = "DiscountType";
            if (LineItemBL.DiscountTypeID > 0)
            {
                this.ddlDiscountType.SelectedValue = (CommonShared.DiscountTypes)LineItemBL.DiscountTypeID;
            }
            this.ddlDiscountType.SelectedValueChanged += ddlDiscountType_SelectedValueChanged;
        }
        /// <summary>
        /// Bind Pricing Discount Type and default discount applicable on
        /// </summary>
        private void BindDiscountApplicableOn()
        {
            // Unlike the event-handler overload, this one sets no default index, and it binds the
            // adder grid only after DiscountAppOn has been written back.
            this.radddlDisAppOn.DisplayMember = "DiscountApplicableOnString";
            this.radddlDisAppOn.ValueMember = "DiscountApplicableOn";
            this.radddlDisAppOn.DataSource = CommonShared.DiscountApplicableList;
            if (LineItemBL.DiscountAppOn > 0)
            {
                this.radddlDisAppOn.SelectedValue = LineItemBL.DiscountAppOn;
            }
            LineItemBL.DiscountAppOn = Convert.ToInt32(this.radddlDisAppOn.SelectedValue);
            BindAdderGrid();
        }
    }
}
