/*
 * Rebuilds a line item's spare-part costing entries from recommended spare-part data, and lays out
 * the column groups of the spare-part grid. It also filters which rows the costing grid shows,
 * sets the costing and drawing tab images and the refresh button colour from the pricing and
 * drawing flags, and converts the line item price into the selected currency. All of these work on
 * the shared LineItemBL object and the form's grids and text boxes.
 * BindLoadCostingGried_ParentChild always ends by running
 * Costing_VisibleZeroRowsAsPerCheckboxStatus, so the zero-price filter reaches freshly bound rows.
 * CurrencyChange writes the exchange rate into a text box and then reads it back from that text
 * box to compute the converted price.
 */
#region "Imports"

using AL.Common;
using AL.Properties;
using BL;
using BL.CPQ;
using DL;
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

#endregion "Imports"

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Replaces every spare-part costing entry with entries built from the recommended
        /// spare-part table, skipping rows whose three prices are all zero, and writes their summed
        /// price to the grand total box.
        /// </summary>
        public void SetCalculatedValueToPropertySpareParts()
        {
            // The recommended data is fetched again on every call, so the rows always reflect the
            // current state of LineItemBL.
            dtRecommendedSparePart = this.LineItemBL.GetRecommendedSparePartData();

            // The spare-part grid is cleared even when the costing grid is empty; in that case
            // nothing is rebuilt and the grand total text keeps its old value.
            radGridView_SparePart.Rows.Clear();
            double grandtotal = 0;
            if (this.rgvLineItemCosting.Rows.Count > 0)
            {
                //TO Clear Spare part from costing
                var llst = LineItemBL.LineItemSpareParts.ToArray();

                foreach (var item in llst)
                    this.LineItemBL.LineItemSpareParts.DeleteCosting(item);

                LineItemBL.LineItemSpareParts.Clear();
                // Count grows only for rows that are kept, so UI sequence numbers and SparePartID
                // suffixes run 1, 2, 3 with no gaps left by skipped zero rows.
                int count = 0;
                for (int i = 0; i < this.dtRecommendedSparePart.Rows.Count; i++)
                {
                    // The costing quantity is read from the text box and parsed for each row; the
                    // same value scales every row.
                    double quotqty = CellReturnValue(radTxb_CostingQty.Text);

                    // Each price is spare quantity × costing quantity × unit quote value. For
                    // example, Com 2, costing quantity 3 and Quote Values 100 give comm = 600.
                    double comm = CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Com"].ToString()) * quotqty * CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Quote Values"].ToString());
                    double price2Y = CellReturnValue(this.dtRecommendedSparePart.Rows[i]["2Y"].ToString()) * quotqty * CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Quote Values"].ToString());
                    double price5Y = CellReturnValue(this.dtRecommendedSparePart.Rows[i]["5Y"].ToString()) * quotqty * CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Quote Values"].ToString());

                    // Zero spare got added in spareparts List. Do not add zero spare to Eplan
                    if (comm != 0 || price2Y != 0 || price5Y != 0)
                    {
                        // Each entry gets a new row from the "LineItemSparePart" relation and
                        // copies the line item's project, revision, user and GUID keys.
                        LineItemSparePart _objLineItemSparePart = new LineItemSparePart(this.LineItemBL.BaseDL.relations["LineItemSparePart"].AddNew(), this.LineItemBL);
                        count++;
                        _objLineItemSparePart.ProjectID = this.LineItemBL.ProjectID;
                        _objLineItemSparePart.LineItemID = this.LineItemBL.LineItemID;
                        _objLineItemSparePart.RevNo = this.LineItemBL.RevNo;
                        _objLineItemSparePart.UserID = this.LineItemBL.UserID;
                        _objLineItemSparePart.ProjectRevNo = this.LineItemBL.ProjectRevNo;
                        _objLineItemSparePart.LineItemGUID = this.LineItemBL.LineItemGUID;
                        _objLineItemSparePart.ProjectGUID = this.LineItemBL.ProjectGUID;

                        // The part ID and the running count, padded to three digits, are joined
                        // as strings, not added. CostingPartId "12" with count 3 gives "12003",
                        // which becomes 12003, so part 1 with count 23 (1023) cannot take the
                        // same ID. If the joined digits exceed the Int32 range, Convert.ToInt32
                        // throws OverflowException.
                        _objLineItemSparePart.SparePartID = Convert.ToInt32(this.dtRecommendedSparePart.Rows[i]["CostingPartId"].ToString() + count.ToString("D3"));
                        _objLineItemSparePart.SparePartItemNo = this.dtRecommendedSparePart.Rows[i]["PartNo"].ToString();
                        _objLineItemSparePart.SparePartDescription = this.dtRecommendedSparePart.Rows[i]["Description"].ToString();
                        _objLineItemSparePart.SparePartsMaterial = this.dtRecommendedSparePart.Rows[i]["Material"].ToString();
                        // Convert.ToInt32 on a double rounds to the nearest whole number, and
                        // halves go to the even number: 2.5 becomes 2 and 3.5 becomes 4.
                        _objLineItemSparePart.SparePartsQty = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["ConstructQty"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsSpareComm = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Com"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsSpare2y = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["2Y"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsSpare5y = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["5Y"].ToString()) * quotqty);
                        // The unit price is stored unscaled; the scaled totals go into the three
                        // price fields below.
                        _objLineItemSparePart.SparePartsPricePerUnit = CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Quote Values"].ToString());
                        _objLineItemSparePart.SparePartsPriceComm = comm;
                        _objLineItemSparePart.SparePartsPrice2y = price2Y;
                        _objLineItemSparePart.SparePartsPrice5y = price5Y;
                        // The quote quantities start equal to the spare quantities computed above.
                        _objLineItemSparePart.SparePartsQuateQty = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["ConstructQty"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsQuateComm = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Com"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsQuate2y = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["2Y"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsQuate5y = Convert.ToInt32(CellReturnValue(this.dtRecommendedSparePart.Rows[i]["5Y"].ToString()) * quotqty);
                        _objLineItemSparePart.SparePartsUISequence = count;
                        _objLineItemSparePart.SparePartsPartNumber = 0;
                        // Every generated entry gets the same fixed delivery time and part number
                        // 0.
                        _objLineItemSparePart.SparePartsDeliveryTime = "16 Weeks";
                        _objLineItemSparePart.QuateValues = CellReturnValue(this.dtRecommendedSparePart.Rows[i]["Quote Values"].ToString());
                        this.LineItemBL.LineItemSpareParts.AddCosting(_objLineItemSparePart);
                        // Only kept rows add to the total. The 600 from the earlier example plus a
                        // 2Y price of 400 and a 5Y price of 0 adds 1000.
                        grandtotal = grandtotal + comm + price2Y + price5Y;
                    }
                }

                // The total goes through ToString and double.Parse in the current culture and is
                // then shown with grouping and two decimals, for example 1234.5 as "1,234.50" in
                // an English culture.
                this.txb_GrandTotal.Text = String.Format(CultureInfo.CurrentCulture, "{0:#,##0.00}", double.Parse(grandtotal.ToString()));
            }
        }

        /// <summary>
        /// Groups the spare-part grid's columns 0–17 under five headers: six columns, then three,
        /// four, four and one. The grid must have at least 18 columns in this order.
        /// </summary>
        public void GropingSparePartsColumn()
        {
            this.columnGroupsView = new Telerik.WinControls.UI.ColumnGroupsViewDefinition();

            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup(""));
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Tortaza Recommended Spares"));
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Customer Spare Qty"));
            // The price header takes the currency symbol at the time of the call; it does not
            // change by itself when the currency changes later.
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Price (" + LineItemBL.CurrencySymbol + ")"));
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup(""));

            this.columnGroupsView.ColumnGroups[0].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups[1].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups[2].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups[3].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups[4].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());

            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[0]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[1]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[2]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[3]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[4]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[5]);
            this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[6]);
            this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[7]);
            this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[8]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[9]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[10]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[11]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[12]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[13]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[14]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[15]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[16]);
            this.columnGroupsView.ColumnGroups[4].Rows[0].Columns.Add(this.radGridView_SparePart.Columns[17]);
            this.radGridView_SparePart.ViewDefinition = this.columnGroupsView;
            this.radGridView_SparePart.TableElement.EndUpdate(true);
            // The row height is set after the new view definition is in place.
            this.radGridView_SparePart.TableElement.RowHeight = 30;
        }

        private void checkBox_AllDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Rebinds the machine detail grid when the all-details option is toggled.
            this.BindMachinDetailGrid();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.BindLoadCostingGried_ParentChild();
        }

        /// <summary>
        /// When checkBox1 is checked, the grid shows every costing that does not apply to spare
        /// parts, and rows with ParentChildInfo 70284 are set in italics with a read-only
        /// QuoteValue. When it is unchecked, those rows are left out, and the grid is unbound if no
        /// remaining row has a price.
        /// </summary>
        public void BindLoadCostingGried_ParentChild()
        {
            if (this.checkBox1.Checked)
            {
                var lst =
                    (from s in this.LineItemBL.LineItemCostings
                     where s.IsApplicableForSparePart == false
                     select s).OrderBy(s => s.UISequence).ToList();
                rgvLineItemCosting.DataSource = lst;
                // Styling runs on the grid rows after binding, because the cell styles belong to
                // the bound grid rows and not to the costing objects.
                for (int row = 0; row < rgvLineItemCosting.RowCount; row++)
                {
                    if (Convert.ToInt32(rgvLineItemCosting.Rows[row].Cells["ParentChildInfo"].Value) == 70284)
                    {
                        for (int col = 0; col < rgvLineItemCosting.ColumnCount; col++)
                        {
                            rgvLineItemCosting.Rows[row].Cells[col].Style.Font = new Font(System.Drawing.SystemFonts.DialogFont, System.Drawing.FontStyle.Italic);
                            rgvLineItemCosting.Rows[row].Cells["QuoteValue"].ReadOnly = true;
                        }
                    }
                }
            }
            else
            {
                var lst =
                   (from s in this.LineItemBL.LineItemCostings
                    where s.ParentChildInfo != 70284 && s.IsApplicableForSparePart == false
                    select s).OrderBy(s => s.UISequence).ToList();

                // All returns true for an empty list, so an empty filtered list also unbinds the
                // grid instead of binding zero rows.
                if (lst.All(s => s.TotalCost == Shared.CommonShared.GetString(61329) || s.TotalCost.StartsWith("0")))
                {
                    this.rgvLineItemCosting.DataSource = null;
                    this.rgvLineItemCosting.Text = null;
                    this.rgvLineItemCosting.MasterTemplate.Refresh();
                }
                else
                {
                    this.rgvLineItemCosting.DataSource = lst;
                }
            }

            // Runs after both branches, so the zero-price visibility matches the checkbox state
            // for whatever was just bound.
            this.Costing_VisibleZeroRowsAsPerCheckboxStatus();
        }

        private void toolTabStrip1_VisibleChanged(object sender, EventArgs e)
        {
            // The auto-hide tab is coloured red only when the tool window is auto-hidden; this
            // handler never resets the colour.
            if (this.toolWindow1.DockState == DockState.AutoHide)
            {
                toolWindow1.AutoHideTab.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// In the costing grid, 'Tab' did not move on after editing a cell.
        /// This event is fired when an editor is initialised; here the editor's
        /// KeyPress event is hooked so that 'Tab' can be handled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvLineItemCosting_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // The editor is cast down to the hosted WinForms text box, so txtCostingTab_KeyPress
            // receives the raw key presses, including Tab.
            RadTextBoxEditor rr = e.ActiveEditor as RadTextBoxEditor;
            RadTextBoxEditorElement el = (RadTextBoxEditorElement)rr.EditorElement;
            ((RadTextBoxItem)((RadTextBoxElement)el).TextBoxItem).HostedControl.KeyPress += new KeyPressEventHandler(txtCostingTab_KeyPress);
        }

        /// <summary>
        /// Stores whether prices need recalculating. The refresh button turns light red when they
        /// do, and the costing tab shows a tick only when no recalculation is pending and at least
        /// one costing exists.
        /// </summary>
        public void rpvpCostingImage(bool value)
        {
            LineItemBL.IsPriceCalculateRequired = value;

            if (value)
            {
                // rpvpDrawingImage sets the same refresh button colour, so whichever of the two
                // methods runs last decides it.
                CommonAL.MainForm.rbtnRefreshDrawing.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
            }
            else
            {
                CommonAL.MainForm.rbtnRefreshDrawing.ButtonFillElement.BackColor = System.Drawing.Color.Transparent;
            }

            if (!LineItemBL.IsPriceCalculateRequired && LineItemBL.LineItemCostings.Count > 0)
            {
                this.rpvpCosting.Image = AL.Properties.Resources.Tick;
            }
            else
            {
                this.rpvpCosting.Image = AL.Properties.Resources.Cross;
            }
        }

        /// <summary>
        /// The flag works the other way round here: true means the drawing is out of date, so the
        /// tab shows a cross and IsDrawingRuleEvaluated becomes false.
        /// </summary>
        public void rpvpDrawingImage(bool value)
        {
            if (value)
            {
                CommonAL.MainForm.rbtnRefreshDrawing.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
                this.rpvpDrawing.Image = AL.Properties.Resources.Cross;
                LineItemBL.IsDrawingRuleEvaluated = false;
            }
            else
            {
                CommonAL.MainForm.rbtnRefreshDrawing.ButtonFillElement.BackColor = System.Drawing.Color.Transparent;
                this.rpvpDrawing.Image = AL.Properties.Resources.Tick;
                LineItemBL.IsDrawingRuleEvaluated = true;
            }
        }

        private void checkBox_ShowZeroPrice_CheckedChanged(object sender, EventArgs e)
        {
            this.Costing_VisibleZeroRowsAsPerCheckboxStatus();
        }

        /// <summary>
        /// With the checkbox ticked, every costing row is shown. Otherwise, rows whose TotalCost is
        /// null, equals GetString(50038) or parses to zero are hidden, and others are shown. Rows
        /// whose TotalCost equals GetString(61329) keep whatever visibility they had.
        /// </summary>
        private void Costing_VisibleZeroRowsAsPerCheckboxStatus()
        {
            try
            {
                if (this.checkBox_ShowZeroPrice.Checked)
                {
                    foreach (GridViewRowInfo row in this.rgvLineItemCosting.Rows)
                    {
                        row.IsVisible = true;
                    }
                    return;
                }

                foreach (GridViewRowInfo row in this.rgvLineItemCosting.Rows)
                {
                    if (row.Cells["TotalCost"].Value == null || row.Cells["TotalCost"].Value.ToString() != Shared.CommonShared.GetString(61329))
                    {
                        // The null check is evaluated first, so a null value never reaches
                        // ToString. A value of "0.00" converts to 0 and is hidden, and "12.50"
                        // stays visible.
                        if (row.Cells["TotalCost"].Value == null ||
                            row.Cells["TotalCost"].Value.ToString() == Shared.CommonShared.GetString(50038) ||
                            Convert.ToDecimal(row.Cells["TotalCost"].Value.ToString()) == 0)
                        {
                            row.IsVisible = false;
                        }
                        else
                        {
                            row.IsVisible = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void radDropDown_Currency_SelectedValueChanged(object sender, EventArgs e)
        {
            // The ISLoad guard stops the conversion from running while the dropdown is being
            // filled during load.
            if (!ISLoad)
            {
                this.CurrencyChange();
            }
        }

        public void CurrencyChange()
        {
            // The rate is written as text and parsed again below, so the displayed rate is the one
            // actually used.
            this.radTxb_CurrencyExchangeRate.Text = GetMultiplayer(Convert.ToInt32(this.radDropDown_Currency.SelectedValue)).ToString();

            // Converted price = rate × line item price. A rate of 1.1 and a price of 1000 give
            // 1100, which PriceRound rounds further when rounding is ticked.
            if (this.checkBox_currencyRounding.Checked)
            {
                this.radTxb_Currency.Text = PriceRound((CellReturnValue(this.radTxb_CurrencyExchangeRate.Text) * CellReturnValue(this.txb_LineitemPrice.Text)).ToString());
            }
            else
            {
                this.radTxb_Currency.Text = (CellReturnValue(this.radTxb_CurrencyExchangeRate.Text) * CellReturnValue(this.txb_LineitemPrice.Text)).ToString();
            }

            DataTable dtCurrencylist = new DataTable();
            DataRow[] foundRows1;
            dtCurrencylist = BL.CPQ.CommonBL.GetCurrecyDetails();
            if (dtCurrencylist.Rows.Count > 0)
            {
                // The filter text is built from an integer, so it is always a numeric comparison
                // on ID.
                foundRows1 = dtCurrencylist.Select("ID = " + Convert.ToInt32(this.radDropDown_Currency.SelectedValue));
                // If no currency row matches, the symbol label keeps its previous text.
                if (foundRows1.Count() > 0)
                {
                    this.lblCurrencySymbolforDropDown.Text = " (" + foundRows1[0]["CurrencySymbol"].ToString() + ")";
                }
            }
        }

        /// <summary>
        /// Scans the currency table for the row whose ID matches and returns its exchange rate. If
        /// no row matches, it returns 0, and the converted price then becomes 0. Each call fetches
        /// the currency details again.
        /// </summary>
        public double GetMultiplayer(int selectedValues)
        {
            double currencyExchangeRate = 0;
            DataTable _currencylist = new DataTable();

            _currencylist = BL.CPQ.CommonBL.GetCurrecyDetails();

            foreach (DataRow dr in _currencylist.Rows)
            {
                if (Convert.ToInt32(dr["ID"]) == selectedValues)
                {
                    currencyExchangeRate = Convert.ToDouble(dr["CurrencyExchangeRate"]);
                    break;
                }
            }

            return currencyExchangeRate;
        }

        private void checkBox_currencyRounding_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling rounding reruns the whole conversion, including fetching the rate and the
            // symbol.
            this.CurrencyChange();
        }

        private void checkBox_TortazaRecomendSpare_CheckedChanged(object sender, EventArgs e)
        {
            // Columns 5–8 are shown or hidden together. Column 5 sits in the first, unlabelled
            // group and columns 6–8 in the recommended-spares group set up by
            // GropingSparePartsColumn.
            if (this.checkBox_TortazaRecomendSpare.Checked)
            {
                this.radGridView_SparePart.Columns[5].IsVisible = true;
                this.radGridView_SparePart.Columns[6].IsVisible = true;
                this.radGridView_SparePart.Columns[7].IsVisible = true;
                this.radGridView_SparePart.Columns[8].IsVisible = true;
            }
            else
            {
                this.radGridView_SparePart.Columns[5].IsVisible = false;
                this.radGridView_SparePart.Columns[6].IsVisible = false;
                this.radGridView_SparePart.Columns[7].IsVisible = false;
                this.radGridView_SparePart.Columns[8].IsVisible = false;
            }
        }
    }
}
