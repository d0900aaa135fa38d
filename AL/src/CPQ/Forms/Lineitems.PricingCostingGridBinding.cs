/*
 * Binds the pricing, costing and spare-part lists held on LineItemBL to the form's Telerik grids
 * and keeps the labels and total boxes beside them in step. Each Bind method first checks whether
 * the line item has components; without them it empties the matching collection and grid, and with
 * them it can recompute through PriceEngine, BOMEngine or the spare-part calculation before
 * binding. The rows shown come from the selected rpvComponent page, whose Tag holds the ProductID
 * used as the filter. The Remove methods delete entries from the collections, detach the grids and
 * reload the detail views.
 */
using BL.Common;
using BL.CPQ;
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {

        /// <summary>
        /// Restores the saved CF prices after the price engine runs, then binds the selected
        /// product's charges and writes their total to the group box label. With no components, all
        /// pricing is dropped instead. Both paths end in LoadPricingDetails.
        /// </summary>
        public void BindPricing(bool IsRefreshPrice)
        {
            if (LineItemBL.Components.Count > 0)
            {
                //clone from LineItemPricing  special charge (as reset the component price) after price refresh
                #region CloneFrom LineItemPricing
                Dictionary<int, string> dicChargeClone = new Dictionary<int, string>();
                rpnlCurrency.Enabled = true;
                rgvLineItemPricing.Enabled = true;
                // Save the CNPrice entered by hand for a CF charge, keyed by ChargeID, before the
                // price engine can overwrite it. A CF or RNF charge without one shows only its
                // marker, which would put a CN price of 0 on the charge once it is priced. If two
                // such charges share a ChargeID, Add throws ArgumentException.
                foreach (LineItemPricing oPricing in LineItemBL.LineItemPricings)
                {
                    if (oPricing.IsCNCFOveride)
                    {
                        dicChargeClone.Add(oPricing.ChargeID, oPricing.CNPrice);
                    }
                }
                #endregion
                // Prices are recomputed only when IsRefreshPrice is set and rpvComponent has more
                // than one page; otherwise the stored LineItemPricings are bound as they are.
                if (rpvComponent.Pages.Count > 1)
                {
                    if (IsRefreshPrice)
                    {
                        PriceEngine.GetPrice(LineItemBL.arrPriceSetHdr, LineItemBL.SpecSet);
                    }
                }

                //clone to LineItemPricing special charge (as reset the component price) after price refresh
                #region CloneTo LineItemPricing
                foreach (LineItemPricing oPricing in LineItemBL.LineItemPricings)
                {
                    // Writes each saved CNPrice back onto the charge with the same ChargeID.
                    // Dictionary keys are unique, so the break only skips the rest of the scan
                    // once the single match is found.
                    foreach (KeyValuePair<int, string> kvpPricing in dicChargeClone)
                    {
                        if (oPricing.ChargeID == kvpPricing.Key)
                        {
                            oPricing.CNPrice = kvpPricing.Value;
                            break;
                        }
                    }
                }
                #endregion

                // The default page is excluded because the Tag of the selected page is converted
                // to a ProductID below.
                if (rpvComponent.Pages.Count > 1 && rgvSpecSet.Rows.Count > 0 && LineItemBL.LineItemPricings.Count > 0
                    && rpvComponent.SelectedPage != rpvpDefault)
                {
                    //get pricing from LineItem Pricings
                    List<LineItemPricing> lstLineItemPricing = LineItemBL.LineItemPricings.FindAll(ch => ch.ProductID == Convert.ToInt32(rpvComponent.SelectedPage.Tag));
                    rgvPricing.DataSource = lstLineItemPricing;
                    rgvPricing.MasterTemplate.Refresh();
                    decimal outPrice;
                    // If any CF or RNF charge has an LPrice that is not a decimal, the total cannot be
                    // summed, so the label shows a text from CommonShared instead of a number.
                    if (lstLineItemPricing.Any(_chrg => (_chrg.IsPriceCF || _chrg.IsPriceRNF) && !decimal.TryParse(Convert.ToString(_chrg.LPrice), out outPrice)))
                    {
                        rgbPricing.Text = "Total Price for " + rpvComponent.SelectedPage.Text + "= " + CommonShared.GetString(50038);
                    }
                    else
                    {
                        // Every LPrice is added as a decimal in the current culture, e.g. charges
                        // of "10.5" and "4" give a label ending in "=14.5".
                        decimal dTotalPrice = lstLineItemPricing.Sum(_chrg => Convert.ToDecimal(_chrg.LPrice));
                        rgbPricing.Text = "Total Price for " + rpvComponent.SelectedPage.Text + "=" + dTotalPrice;
                    }

                }
                else
                {
                    rgvPricing.DataSource = null;
                    rgvPricing.MasterTemplate.Refresh();
                    rgbPricing.Text = "Price Not Available";
                }
            }
            else
            {
                // Deletes from a snapshot array, so the loop does not enumerate the collection
                // that DeletePricing and Clear work on.
                BL.CPQ.LineItemPricing[] _arrPrices = LineItemBL.LineItemPricings.ToArray();

                foreach (BL.CPQ.LineItemPricing _itm in _arrPrices)
                {
                    LineItemBL.LineItemPricings.DeletePricing(_itm);
                }
                LineItemBL.LineItemPricings.Clear();
                rgvPricing.DataSource = null;
                rgvPricing.MasterTemplate.Refresh();
                rgbPricing.Text = string.Empty;
                LineItemBL.IsPriceCF = true;
               
            }
           
            LoadPricingDetails();
        }

        /// <summary>
        /// Optionally rebuilds costs through BOMEngine, then binds the selected product's costings
        /// or resets the cost summary boxes. LoadCostingDetails and rpvpCostingImage(false) run on
        /// both paths.
        /// </summary>
        public void BindCosting(bool IsRefreshCost)
        {
            try
            {
                if (LineItemBL.Components.Count > 0)
                {
                    // The flag stays true while the cost engine runs and the grid is bound, and is
                    // set back to false once that branch has finished.
                    LineItemBL.PricingRuleEvaluation = true;
                    if (rpvComponent.Pages.Count > 1)
                    {
                        if (IsRefreshCost)
                        {
                            // The drawing part list is built only the first time; later refreshes
                            // pass the DataTable already held on LineItemBL to BOMEngine.
                            if (LineItemBL.DrawingPartListDt == null)
                            {
                                LineItemBL.BuildPartList();
                            }
                            BOMEngine.GetCost(LineItemBL.arrCostingSetHdr, LineItemBL.SpecSet, LineItemBL.DrawingPartListDt);
                        }
                    }

                    if (rpvComponent.Pages.Count > 1 && rgvSpecSet.Rows.Count > 0 && LineItemBL.LineItemCostings.Count > 0 && rpvComponent.SelectedPage != rpvpDefault)
                    {
                        // The data source is cleared before BindLoadCostingGried_ParentChild binds
                        // the grid again, and UpdateCostingGroupBoxText then sets the label text.
                        rgvLineItemCosting.DataSource = null;
                        BindLoadCostingGried_ParentChild();
                        rgvLineItemCosting.MasterTemplate.Refresh();
                        UpdateCostingGroupBoxText();
                    }
                    else
                    {
                        rgvLineItemCosting.DataSource = null;
                        rgvLineItemCosting.MasterTemplate.Refresh();
                        rgvLineItemCosting.Text = "Cost Not Available";

                        //Reset Cost Summary Values To Zero
                        Txb_TotPcost.Text = "0";
                        Txb_TotHours.Text = "0";
                        Txb_TotMachinFactor.Text = "0";
                        Txb_TotMachinCost.Text = "0";
                        Txb_TotTotalCost.Text = "0";
                        Txb_TotQuatVal.Text = "0";
                        // ToString("0.00") already formats in the current culture, e.g. a MarkUp
                        // of 1.5 gives "1.50" or "1,50"; the string's own ToString returns that
                        // same text. Mark-up and discount keep their values while the other boxes
                        // show 0.
                        Txb_MarkUp.Text = LineItemBL.MarkUp.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                        Txb_Discount.Text = LineItemBL.Costing_Discount.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                        Txb_Price.Text = "0";
                        Txb_PriceRounded.Text = "0";

                    }
                    LineItemBL.PricingRuleEvaluation = false;
                }
                else
                {
                    LineItemBL.LineItemCostings.Clear();
                    rgvLineItemCosting.DataSource = null;
                    rgvLineItemCosting.MasterTemplate.Refresh();
                    rgvLineItemCosting.Text = string.Empty;
                }
                LoadCostingDetails();
                rpvpCostingImage(false);
            }
            catch (Exception ex)
            {

                // Rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// SPare Part
        /// </summary>
        /// <param name="IsRefreshCost"></param>

        public void BindSparePart(bool IsRefreshCost)
        {
            try
            {
                if (LineItemBL.Components.Count > 0)
                {


                    if (rpvComponent.Pages.Count > 1)
                    {
                        if (IsRefreshCost)
                        {
                            SetCalculatedValueToPropertySpareParts();
                        }

                    }

                    if (LineItemBL.LineItemSpareParts.Count > 0)
                    {
                        radGridView_SparePart.DataSource = null;

                        // The sorted list is a new list, so the order in LineItemSpareParts itself
                        // is unchanged. OrderBy is stable, so parts with equal
                        // SparePartsUISequence keep their collection order.
                        List<LineItemSparePart> spareparts = LineItemBL.LineItemSpareParts.Select(s => s).OrderBy(s => s.SparePartsUISequence).ToList<LineItemSparePart>();
                        radGridView_SparePart.DataSource = spareparts;

                        radGridView_SparePart.MasterTemplate.Refresh();
                    }
                    else
                    {
                        radGridView_SparePart.DataSource = null;
                        radGridView_SparePart.MasterTemplate.Refresh();
                        radGridView_SparePart.Text = "Cost Not Available";
                    }
                }
                else
                {
                    // The same snapshot-then-delete pattern as for pricing, here through
                    // DeleteCosting, before the collection is cleared.
                    LineItemSparePart[] _arrPrices = LineItemBL.LineItemSpareParts.ToArray();
                    foreach (LineItemSparePart _itm in _arrPrices)
                    {
                        LineItemBL.LineItemSpareParts.DeleteCosting(_itm);
                    }
                    LineItemBL.LineItemSpareParts.Clear();
                    radGridView_SparePart.DataSource = null;
                    radGridView_SparePart.MasterTemplate.Refresh();
                    radGridView_SparePart.Text = string.Empty;
                }

                // Runs on both paths, so the column grouping is set up even when the grid is
                // empty.
                GropingSparePartsColumn();

                if (radGridView_SparePart.SummaryRowsBottom.Count > 0)
                {
                    // Removes from the last index down. Each removal shortens the list by one, so
                    // i always equals Count - 1, and the loop stops once no summary rows remain.
                    // This keeps repeated binds from stacking summary rows.
                    for (int i = radGridView_SparePart.SummaryRowsBottom.Count - 1; 0 < radGridView_SparePart.SummaryRowsBottom.Count; i--)
                    {
                        radGridView_SparePart.SummaryRowsBottom.Remove(radGridView_SparePart.SummaryRowsBottom[i]);
                    }

                }

                GridViewSummaryRowItem summaryItem = new GridViewSummaryRowItem();
                GridViewSummaryRowItem summaryItem1 = new GridViewSummaryRowItem();
                                                                                                                
                // The format has no placeholder, so this cell shows only the "Total :" label and
                // not the count.
                GridViewSummaryItem summaryItem2 = new GridViewSummaryItem("Sp_PricePerUnit", "Total :", GridAggregateFunction.Count);
                summaryItem.Add(summaryItem2);

                // Sums the column and shows it with two decimals and group separators, e.g. 1234.5
                // becomes "1,234.50" in an English culture.
                GridViewSummaryItem summaryItem3 = new GridViewSummaryItem("Sp_Price_Com", "{0:N2}", GridAggregateFunction.Sum);
                summaryItem.Add(summaryItem3);

                GridViewSummaryItem summaryItem4 = new GridViewSummaryItem("Sp_Price_2y", "{0:N2}", GridAggregateFunction.Sum);
                summaryItem.Add(summaryItem4);

                GridViewSummaryItem summaryItem5 = new GridViewSummaryItem("Sp_Price_5y", "{0:N2}", GridAggregateFunction.Sum);
                summaryItem.Add(summaryItem5);

                radGridView_SparePart.SummaryRowsBottom.Add(summaryItem);
                // Called after the summary row is added to the grid.
                AssigneGrandTotal_SparePart();

            }
            catch (Exception ex)
            {

                throw;
            }

        }

        /// <summary>
        /// Returns 0 for an empty string, for text that IsNumericMinus rejects and for text that
        /// fails to parse. A "." is changed to the culture's decimal separator first, so "12.5"
        /// parses as 12.5 where the separator is ",".
        /// </summary>
        public double CellReturnValue(string value)
        {
            double d = 0;

            if (value != string.Empty)
            {
                if (BL.CPQ.CommonBL.IsNumericMinus(value))
                    double.TryParse(value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out d);
            }
            return d;
        }

        /// <summary>
        /// Sets up the costing grid header in three groups of one row each: an untitled group for
        /// the identifying, part and purchasing columns, a "Machine" group for hours, factor and
        /// cost, and an untitled group for total cost and quote value. The column names must match
        /// the keys of rgvLineItemCosting's columns.
        /// </summary>
        public void CreateGropuOfColumnCosting()
        {

            Telerik.WinControls.UI.ColumnGroupsViewDefinition viewDef = new Telerik.WinControls.UI.ColumnGroupsViewDefinition();
            //First Column Group
            viewDef.ColumnGroups.Add(new Telerik.WinControls.UI.GridViewColumnGroup(""));
            viewDef.ColumnGroups.Add(new Telerik.WinControls.UI.GridViewColumnGroup("Machine"));
            viewDef.ColumnGroups.Add(new Telerik.WinControls.UI.GridViewColumnGroup(""));


            viewDef.ColumnGroups[0].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
            viewDef.ColumnGroups[1].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
            viewDef.ColumnGroups[2].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());


            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["PartId"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["ProductId"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["ConfigID"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["ParentChildInfo"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["ParentId"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["MachineList"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["UISeqnce"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["Part Name"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["Purchasing_Mfg"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["Purchasing"]);
            viewDef.ColumnGroups[0].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["MaterialID"]);

            
            viewDef.ColumnGroups[1].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["MachineHours"]);
            viewDef.ColumnGroups[1].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["MachiningFactor"]);
            viewDef.ColumnGroups[1].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["MachiningCost"]);
            viewDef.ColumnGroups[2].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["TotalCost"]);
            viewDef.ColumnGroups[2].Rows[0].Columns.Add(this.rgvLineItemCosting.Columns["QuoteValue"]);

            rgvLineItemCosting.ViewDefinition = viewDef;
            rgvLineItemCosting.TableElement.EndUpdate(true);
        }

        /// <summary>
        /// Binds stored pricing without calling the price engine or restoring overridden CN prices.
        /// Unlike BindPricing, it does not check that the selected page is something other than
        /// rpvpDefault.
        /// </summary>
        public void BindSavedPricing()
        {
            if (LineItemBL.Components.Count > 0 && rgvSpecSet.Rows.Count > 0 && rpvComponent.Pages.Count > 1 && LineItemBL.LineItemPricings.Count > 0)
            {
                //get pricing from LineItem Pricings
                List<LineItemPricing> lstLineItemPricing = LineItemBL.LineItemPricings.FindAll(ch => ch.ProductID == Convert.ToInt32(rpvComponent.SelectedPage.Tag));
                rgvPricing.DataSource = lstLineItemPricing;
                rgvPricing.MasterTemplate.Refresh();
                decimal outPrice;
                // Same rule as in BindPricing: a non-numeric CF or RNF price replaces the total with a
                // message. Every other case is summed.
                if (lstLineItemPricing.Where(c => (c.IsPriceCF || c.IsPriceRNF) && !decimal.TryParse(Convert.ToString(c.LPrice), out outPrice)).Count() > 0)
                {
                    rgbPricing.Text = "Total Price for " + rpvComponent.SelectedPage.Text + "= " + CommonShared.GetString(50038);
                }
                else
                {
                    decimal dTotalPrice = lstLineItemPricing.Select(c => Convert.ToDecimal(c.LPrice)).Sum();
                    rgbPricing.Text = "Total Price for " + rpvComponent.SelectedPage.Text + "=" + dTotalPrice;
                }
            }
            else
            {
                rgvPricing.DataSource = null;
                rgvPricing.MasterTemplate.Refresh();
                rgbPricing.Text = "Price Not Available";
            }
            LoadPricingDetails();
        }

        /// <summary>
        /// Only entries whose ProductID matches are deleted and removed. A ProductID of 0 or less
        /// leaves everything, including the grid and label, unchanged.
        /// </summary>
        public void RemovePricing(int ProductID)
        {
            if (ProductID > 0)
            {
                // ToArray takes a copy first, so Remove can change LineItemPricings while the loop
                // runs over the copy.
                LineItemPricing[] arr = LineItemBL.LineItemPricings.Where(lp => lp.ProductID == ProductID).ToArray();
                foreach (LineItemPricing lp in arr)
                {
                    LineItemBL.LineItemPricings.DeletePricing(lp);
                    LineItemBL.LineItemPricings.Remove(lp);
                }
                rgvPricing.DataSource = null;
                rgbPricing.Text = null;
                rgvPricing.MasterTemplate.Refresh();
                LoadPricingDetails();
            }
        }

        /// <summary>
        /// Every costing in the collection is deleted and removed once ProductID is positive; the
        /// ID is used only as that guard.
        /// </summary>
        public void RemoveCosting(int ProductID)
        {
            if (ProductID > 0)
            {
                LineItemCosting[] arr = LineItemBL.LineItemCostings.ToArray();
                foreach (LineItemCosting lp in arr)
                {
                    LineItemBL.LineItemCostings.DeleteCosting(lp);
                    LineItemBL.LineItemCostings.Remove(lp);
                }
                rgvLineItemCosting.DataSource = null;
                rgvLineItemCosting.Text = null;
                rgvLineItemCosting.MasterTemplate.Refresh();
                LoadCostingDetails();
            }
        }

        /// <summary>
        /// Binds the stored costings of the product on the selected page without calling BOMEngine.
        /// If any condition fails, the grid is detached and shows "Cost Not Available".
        /// </summary>
        public void BindSavedCosting()
        {
            if (LineItemBL.Components.Count > 0 && rgvSpecSet.Rows.Count > 0 && rpvComponent.Pages.Count > 1 && LineItemBL.LineItemCostings.Count > 0)
            {                
                List<LineItemCosting> lstLineItemCosting = LineItemBL.LineItemCostings.FindAll(ch => ch.ProductID == Convert.ToInt32(rpvComponent.SelectedPage.Tag));
                rgvLineItemCosting.DataSource = lstLineItemCosting;
                rgvLineItemCosting.MasterTemplate.Refresh();
                UpdateCostingGroupBoxText();
            }
            else
            {
                rgvLineItemCosting.DataSource = null;
                rgvLineItemCosting.MasterTemplate.Refresh();
                rgvLineItemCosting.Text = "Cost Not Available";
            }

            LoadCostingDetails();
        }

        /// <summary>
        /// Deletes and removes every spare part from a snapshot array when ProductID is positive.
        /// The grand total box is then set to "0" because the grid no longer has rows.
        /// </summary>
        public void RemoveSparePart(int ProductID)
        {      

            if (ProductID > 0)
            {

                LineItemSparePart[] arr = LineItemBL.LineItemSpareParts.ToArray();
                foreach (LineItemSparePart lp in arr)
                {
                    LineItemBL.LineItemSpareParts.DeleteCosting(lp);
                    LineItemBL.LineItemSpareParts.Remove(lp);
                }
                radGridView_SparePart.DataSource = null;
                radGridView_SparePart.Text = null;
                radGridView_SparePart.MasterTemplate.Refresh();
                txb_GrandTotal.Text = "0";
                LoadSparePartDetails();
            }

        }

    }
}
