/*
 * Drives the line-item form's costing, spare-part and actuator screens. Edits to spare-part price
 * or quote cells recompute that row's three extended totals and then the grand total, which is
 * summed from the grid's bound list rather than from the cells. Cells whose value differs from a
 * reference column are painted yellow, and a right-click copies the reference value back into
 * them. Text changes push prices and discount into the shared LineItemBL, while key-press handlers
 * filter numeric input. Also builds a screen tip that hosts a spring-load grid, binds the service
 * dropdown once, and starts printing.
 */
#region NameSpaces

using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Media;
using System.Resources;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using BL.Common;
using Shared;
using BL.CPQ;
using DL.CPQ;
using BL;
using DL;
using System.Text.RegularExpressions;
using System.Collections;


#endregion


namespace AL.CPQ.Forms
{
    #region Class    
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region Event Handler

        /// <summary>
        /// Grid Spare_Part for updating total price after changing Sp_PricePerUnit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridView_SparePart_CellValueChanged(object sender, GridViewCellEventArgs e)
        {

            // Both factors are re-read on every cell change: the quantity from the costing text
            // box and the unit price from the changed row's Sp_PricePerUnit cell, each converted
            // through CellReturnValue.
            double Qty = CellReturnValue(radTxb_CostingQty.Text);
            double RowValue = CellReturnValue(radGridView_SparePart.Rows[e.RowIndex].Cells["Sp_PricePerUnit"].Value.ToString());


            // A unit-price change refreshes all three totals. Cells 14, 15 and 16 become cells 10,
            // 11 and 12 times Qty times price. For example, cell 10 = 2, Qty = 3 and price = 5
            // gives cell 14 = "30". The indexes are positional, so reordering grid columns changes
            // which values are multiplied.
            if (e.Column.FieldName == "SparePartsPricePerUnit")
            {
                this.radGridView_SparePart.Rows[e.RowIndex].Cells[14].Value = (CellReturnValue(this.radGridView_SparePart.Rows[e.RowIndex].Cells[10].Value.ToString()) * Qty * RowValue).ToString();
                this.radGridView_SparePart.Rows[e.RowIndex].Cells[15].Value = (CellReturnValue(this.radGridView_SparePart.Rows[e.RowIndex].Cells[11].Value.ToString()) * Qty * RowValue).ToString();
                this.radGridView_SparePart.Rows[e.RowIndex].Cells[16].Value = (CellReturnValue(this.radGridView_SparePart.Rows[e.RowIndex].Cells[12].Value.ToString()) * Qty * RowValue).ToString();
                // The grand total is rebuilt from the bound LineItemSparePart list, so it reflects
                // the edit only once the grid has pushed these cell values into the bound objects.
                AssigneGrandTotal_SparePart();
            }
            // A change to a single quote column recomputes only its own total cell; the other two
            // totals keep their values.
            if (e.Column.FieldName == "SparePartsQuateComm")
            {
                this.radGridView_SparePart.Rows[e.RowIndex].Cells[14].Value = (CellReturnValue(this.radGridView_SparePart.Rows[e.RowIndex].Cells[10].Value.ToString()) * Qty * RowValue).ToString();
                AssigneGrandTotal_SparePart();
            }
            if (e.Column.FieldName == "SparePartsQuate2y")
            {
                this.radGridView_SparePart.Rows[e.RowIndex].Cells[15].Value = (CellReturnValue(this.radGridView_SparePart.Rows[e.RowIndex].Cells[11].Value.ToString()) * Qty * RowValue).ToString();
                AssigneGrandTotal_SparePart();
            }
            if (e.Column.FieldName == "SparePartsQuate5y")
            {
                this.radGridView_SparePart.Rows[e.RowIndex].Cells[16].Value = (CellReturnValue(this.radGridView_SparePart.Rows[e.RowIndex].Cells[12].Value.ToString()) * Qty * RowValue).ToString();
                AssigneGrandTotal_SparePart();
            }
        }


        /// <summary>
        /// Show and Hide Part Number in Line Item Cost
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ShowPartNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Only the visibility of the PartNumber column in the costing grid changes; its data
            // stays bound either way.
            if (checkBox_ShowPartNumber.Checked)
                rgvLineItemCosting.Columns["PartNumber"].IsVisible = true;
            else
                rgvLineItemCosting.Columns["PartNumber"].IsVisible = false;
        }


        /// <summary>
        /// SP-Total Value
        /// </summary>
        public void AssigneGrandTotal_SparePart()
        {

            // On an empty grid the grand-total box keeps whatever text it already had.
            if (radGridView_SparePart.Rows.Count > 0)
            {
                double StandardParticipate = 0.0;
                double rdoPackingXY = 0;
                double dblOther = 0.0;

                // The cast requires the grid's DataSource to be a List<LineItemSparePart>; any
                // other binding throws InvalidCastException here.
                List<LineItemSparePart> spareParts = (List<LineItemSparePart>)radGridView_SparePart.DataSource;
                foreach (LineItemSparePart sparePart in spareParts)
                {

                    // Three running sums are kept, one per price field, and are added together
                    // only at the end.
                    StandardParticipate += sparePart.SparePartsPriceComm;
                    rdoPackingXY += sparePart.SparePartsPrice2y;
                    dblOther += sparePart.SparePartsPrice5y;

                }




                // The sum is formatted with thousands grouping and two decimals in the current
                // culture. For example, 100 + 250.5 + 1000 becomes "1,350.50" under en-US, while a
                // culture that uses comma decimals would show different separators.
                txb_GrandTotal.Text = string.Format(CultureInfo.CurrentCulture, "{0:#,##0.00}", double.Parse((StandardParticipate + rdoPackingXY + dblOther).ToString()));
            }
        }


        /// <summary>
        /// After clicking right button of mouse on Sp_PricePerUnit cell, previous Qute Values are set in Sp_PricePerUnit cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridView_SparePart_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button acts, and only when the current cell is in Sp_PricePerUnit.
            // The row's QuateValues value is copied over the price, so the cell then matches and
            // CellFormatting paints it white.
            if (e.Button == MouseButtons.Right)
            {
                if (this.radGridView_SparePart.CurrentCell.Data.Name.ToString() =="Sp_PricePerUnit")
                {
                    this.radGridView_SparePart.CurrentRow.Cells["Sp_PricePerUnit"].Value = this.radGridView_SparePart.CurrentRow.Cells["QuateValues"].Value;
                }

            }
        }


        private void radGridView_SparePart_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Emptying the menu items means a right-click shows no entries, leaving the MouseClick
            // copy as the only right-click behaviour.
            e.ContextMenu.Items.Clear();
        }


        /// <summary>
        /// If previous Qute Values and Sp_PricePerUnit value are not same then Sp_PricePerUnit cell Back Color will be highlighted with Yellow color.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radGridView_SparePart_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // The comparison uses the string form of both values, so equal numbers written
            // differently, such as "10" and "10.00", still count as different and turn yellow.
            if (e.CellElement.ColumnInfo.Name.ToString() == "Sp_PricePerUnit" && this.radGridView_SparePart.Rows[e.RowIndex].Cells["Sp_PricePerUnit"].Value.ToString() != this.radGridView_SparePart.Rows[e.RowIndex].Cells["QuateValues"].Value.ToString())
            {
                e.CellElement.BackColor = System.Drawing.Color.Yellow;
                e.CellElement.DrawFill = true;
            }
            else if (e.CellElement.ColumnInfo.Name.ToString() == "Sp_PricePerUnit" && this.radGridView_SparePart.Rows[e.RowIndex].Cells["Sp_PricePerUnit"].Value.ToString() == this.radGridView_SparePart.Rows[e.RowIndex].Cells["QuateValues"].Value.ToString())
            {
                // The matching case resets the colour explicitly, because grid cell elements are
                // reused while scrolling and would otherwise keep a previous row's yellow.
                e.CellElement.BackColor = System.Drawing.Color.White;
                e.CellElement.DrawFill = false;
            }
        }


        /// <summary>
        /// As with the spare-part grid, right-clicks in the costing grid produce an empty menu, so
        /// only the copy in MouseClick remains.
        /// </summary>
        private void rgvLineItemCosting_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }


        /// <summary>
        /// If TotalCost and QuoteValue value are not same then QuoteValue cell Back Color will be highlighted with Yellow color.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvLineItemCosting_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // TotalCost is compared with QuoteValue as text, and only QuoteValue cells are
            // coloured; every other column passes through untouched.
            if (e.CellElement.ColumnInfo.Name.ToString() == "QuoteValue" && this.rgvLineItemCosting.Rows[e.RowIndex].Cells["TotalCost"].Value.ToString() != this.rgvLineItemCosting.Rows[e.RowIndex].Cells["QuoteValue"].Value.ToString())
            {
                e.CellElement.BackColor = System.Drawing.Color.Yellow;
                e.CellElement.DrawFill = true;
            }
            else if (e.CellElement.ColumnInfo.Name.ToString() == "QuoteValue" && this.rgvLineItemCosting.Rows[e.RowIndex].Cells["TotalCost"].Value.ToString() == this.rgvLineItemCosting.Rows[e.RowIndex].Cells["QuoteValue"].Value.ToString())
            {
                e.CellElement.BackColor = System.Drawing.Color.White;
                e.CellElement.DrawFill = false;
            }
        }


        /// <summary>
        /// After clicking right button of mouse on TotalCost cell, the TotalCost Values will be set in QuoteValue cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvLineItemCosting_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a QuoteValue cell overwrites it with the same row's TotalCost,
                // which makes the two equal and clears the highlight.
                if (this.rgvLineItemCosting.CurrentCell.Data.Name.ToString() == "QuoteValue")
                {
                    this.rgvLineItemCosting.CurrentRow.Cells["QuoteValue"].Value = this.rgvLineItemCosting.CurrentRow.Cells["TotalCost"].Value;
                }
            }
        }


        /// <summary>
        /// Update Quote Values in SparePart Calculation Grid
        /// </summary>
        public void UpdateSparePartsCalculation()
        {
            // The part number comes from the bound LineItemCosting of the costing grid's current
            // row, so a current row must exist when this is called.
            string partNumber =((BL.CPQ.LineItemCosting)this.rgvLineItemCosting.CurrentRow.DataBoundItem).PartNumber.ToString();
            for (int i = 0; i < radGridView_SparePart.Rows.Count; i++)
            {
                // Column 0 of the spare-part grid is expected to hold the part number. Every
                // matching row is updated, not just the first.
                if (radGridView_SparePart.Rows[i].Cells[0].Value.ToString() == partNumber)
                {
                    DataTable sparePartData = new DataTable();
                    // The recommended-spare-part table is fetched again for each matching
                    // spare-part row, replacing the empty table created on the line above.
                    sparePartData = LineItemBL.GetRecommendedSparePartData();
                    foreach (DataRow dr in sparePartData.Rows)
                    {
                        // The first data row whose PartNo matches wins. Both QuateValues and
                        // Sp_PricePerUnit get its "Quote Values", so the refreshed cell starts out
                        // unhighlighted.
                        if (dr["PartNo"].ToString() == partNumber)
                        {
                            radGridView_SparePart.Rows[i].Cells["QuateValues"].Value = dr["Quote Values"].ToString();
                            radGridView_SparePart.Rows[i].Cells["Sp_PricePerUnit"].Value = dr["Quote Values"].ToString(); 
                            break;
                        }
                    }
                }
            }
        }


        private void Lineitems_Resize(object sender, EventArgs e)
        {            
            // The spec-set grid is pinned to a width of 440 on every form resize; the splitter
            // handler below reapplies the same width.
            rgvSpecSet.Width = 440;
        }

        private void txtLiquidVelocityLimit_TextChanging(object sender, TextChangingEventArgs e)
        {
            Int32 i = 0;
            String s = e.NewValue;

            // The text passes if it parses as an Int32, is empty, is a lone "-", or contains the
            // current decimal separator (mapped to "."). For example, "12", "" and "3.5" are
            // accepted and "abc" is cancelled. Empty and "-" are allowed so the box can be cleared
            // and a negative value started.
            bool result = Int32.TryParse(s, out i);

            /* If string s is not valid number and is not the empty string or x.x format then Cancel the text change.
             * Empty string will allow the user to clear the value of the box and enter a new one */
            if ((!result) && (s != string.Empty) && (s != "-") && (!s.ToString().Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, ".").Contains(".")))
            {
                e.Cancel = true;
            }
        }

        private void rscActuator_SplitterMoved(object sender, SplitterEventArgs e)
        {
            rgvSpecSet.Width = 440;
        }

        private void btnDownloadFile_Click(object sender, EventArgs e)
        {
            try
            {

                // The print path receives a one-element list holding this form's BaseBL.
                // CommonShared.IsPrintRevamped selects between PrintDocument and PrintForm, whose
                // constructors do the work without any reference being kept.
                List<BaseBL> baseBLs = new List<BaseBL>();
                baseBLs.Add(base.BaseBL);
                if (CommonShared.IsPrintRevamped)
                    new PrintDocument(baseBLs, true, false);
                else
                    new PrintForm(baseBLs, true);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        private void csSpecActuatorModel_SRV_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Nothing happens until the spec set holds a primary valve size entry.
            if (LineItemBL.SpecSet[CommonShared.Attributes.ValveSizePrimary] != null)
            {
                // A ValueId of 9999 leaves both sensing text boxes editable. Any other ValueId
                // fills the area text from CommonShared.GetString of that id and locks both boxes.
                if (LineItemBL.SpecSet[CommonShared.Attributes.ValveSizePrimary].ValueId == 9999)
                {
                    radTxtAreaSensing_SRV.Enabled = true;
                    radTxtP_all.Enabled = true;
                }
                else
                {
                    radTxtAreaSensing_SRV.Text = CommonShared.GetString(LineItemBL.SpecSet[CommonShared.Attributes.ValveSizePrimary].ValueId);
                    radTxtAreaSensing_SRV.Enabled = false;
                    radTxtP_all.Enabled = false;
                }
                rgvSpecSet.MasterTemplate.Refresh();
                // After either branch the spec grid is redrawn and the main form's Calculate
                // button is filled with RGB 255,102,102.
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
            }
        }

        private void radTxtAreaSensing_SRV_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str;
            // The candidate text is built as it would look after the keystroke: the typed
            // character replaces the selected text, or is inserted at the caret when nothing is
            // selected.
            if (((RadTextBox)sender).SelectionLength > 0)
                str = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
            else
                str = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
            // validateDecimal receives limits 5 and 2, where the plate handlers pass 7 and 3. Its
            // result becomes e.Handled, and true suppresses the keystroke.
            e.Handled = BL.CPQ.CommonBL.validateDecimal(str, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 2, e.KeyChar, true);
        }


        /// <summary>
        /// Returns a fixed six-row table with the three column headers shown. Every cell is a
        /// string, so the values are displayed exactly as written.
        /// </summary>
        DataTable GetSpringLoadsSRV()
        {
            DataTable data = new DataTable
            {
            Columns = { "SPRING_No", "LOAD_1 (kgf)", "LOAD_2 (kgf)" },
            Rows =  { 
            { "650", "114","140"},
            { "651", "170","211"},
            { "652", "282","352"},
            { "653", "548","719"},
            { "654", "824","1141"},
            { "655", "1360","1810"}},
            };
            return data;
        }

        RadGridView BindLoadGrid_SRV()
        {
            RadGridView radGridView1 = new RadGridView();
            // The grid is built outside any form and is locked against adding, deleting,
            // reordering, grouping and sorting. Columns are best-fitted before the grid is handed
            // to the screen tip.
            radGridView1.DataSource = GetSpringLoadsSRV();
            radGridView1.ShowRowHeaderColumn = false;
            radGridView1.AutoScroll = false;
            radGridView1.AllowAddNewRow = false;
            radGridView1.AllowColumnReorder = false;
            radGridView1.AllowDeleteRow = false;
            radGridView1.EnableGrouping = false;
            radGridView1.EnableSorting = false;
            radGridView1.ClearSelection();
            radGridView1.MasterTemplate.BestFitColumns();

            return radGridView1;
        }
            
        /// <summary>
        /// The screen tip is given a fixed 270 by 199 size with its caption and text emptied, so
        /// that the hosted grid fills it.
        /// </summary>
        private void ShowScreenTip(ScreenTipNeededEventArgs e, RadGridView tipGrid)
        {
            RadOffice2007ScreenTipElement screenTip = new RadOffice2007ScreenTipElement();
            Size gridSize = new System.Drawing.Size(270, 199);
            screenTip.Text = "";
            screenTip.CaptionVisible = false;
            screenTip.ShouldPaint = false;
            screenTip.MainTextLabel.Text = "";
            screenTip.BackColor = System.Drawing.Color.White;
            screenTip.AutoSize = false;
            screenTip.Size = gridSize;
            screenTip.MinSize = gridSize;
            screenTip.CaptionLabel.Text = "";
            RadHostItem host = new RadHostItem(tipGrid);
            host.MinSize = gridSize;
            // The grid can only be placed inside the tip by reaching the private screenTipPanel
            // field through reflection. If that field or its StackLayoutPanel type is not found,
            // the tip is still assigned but shows no grid.
            var info = screenTip.GetType().GetField("screenTipPanel", BindingFlags.Instance | BindingFlags.NonPublic);
            if (info != null)
            {
                var screenTipPanel = info.GetValue(screenTip) as Telerik.WinControls.Layouts.StackLayoutPanel;
                if (screenTipPanel != null)
                {
                    screenTipPanel.Children.Add(host);
                }
            }
            e.Item.ScreenTip = screenTip;
        }


        private void rdbtnToolTip_Loads_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {
            // A new load grid and a new screen tip are built every time the tip is requested.
            RadGridView radGridView1 = BindLoadGrid_SRV();
            ShowScreenTip(e, radGridView1);
        }

        /// <summary>
        /// Binds Line Item Service dropdown
        /// </summary>
        private void BindLIService()
        {
            // Binding happens only once: when the power-supply spec exists and the dropdown has no
            // Spec yet.
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.Actuator_Power_Supply] != null && csDrpLIService.Spec == null)
            {
                // csSpecOptionChange is detached while Spec and SelectedValue are set, so the
                // initial selection does not run it. It is reattached afterwards, and this order
                // must be kept.
                csDrpLIService.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csSpecOptionChange);
                csDrpLIService.Spec = LineItemBL.SpecSet[Shared.CommonShared.Attributes.Actuator_Power_Supply];
                csDrpLIService.SelectedValue = LineItemBL.SpecSet[Shared.CommonShared.Attributes.Actuator_Power_Supply].ValueId;
                csDrpLIService.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csSpecOptionChange);
            }
        }

        private void radGridView_SparePart_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only summary-row cells are right-aligned; ordinary data cells keep their default
            // alignment.
            if (e.CellElement is GridSummaryCellElement)
            {
                e.CellElement.TextAlignment = ContentAlignment.MiddleRight;
                e.CellElement.UpdateLayout();
            }
        }

        private void documentTabStrip1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching to the tab named documentWindow2 auto-hides toolWindow1 and makes its tab
            // text transparent. Any other tab turns that text red.
            if ((((Telerik.WinControls.UI.Docking.DockTabStrip)(sender)).ActiveWindow.Name) == "documentWindow2")
            {
                this.toolWindow1.DockState = Telerik.WinControls.UI.Docking.DockState.AutoHide;
                //to help remove "Quote Values" tab text
                this.toolWindow1.AutoHideTab.ForeColor = Color.Transparent;
            }
            else
            {
                this.toolWindow1.AutoHideTab.ForeColor = Color.Red;
            }
        }

        private void radBtnControlRangeInfo_Click(object sender, EventArgs e)
        {
            // ActuatorInfo shares this form's LineItemBL and is shown modally. ActuatorCal runs
            // after it closes unless the torque text is exactly "0"; a value such as "0.00" still
            // triggers it.
            ActuatorInfo frmAct = new ActuatorInfo(LineItemBL);
            frmAct.ShowDialog();
            if (this.radTxtTotTorqueWSF.Text != "0")
            {
                ActuatorCal();
            }
        }

        private void radTxtSminmax_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void Txb_PriceRounded_TextChanged(object sender, EventArgs e)
        {
            // Empty text, or the string CommonShared.GetString(61329) returns, sets TotalUnitPrice
            // to 0. Other text goes through Convert.ToDecimal under the current culture, which
            // throws FormatException if the text cannot be parsed.
            if (Txb_PriceRounded.Text == string.Empty || Txb_PriceRounded.Text == CommonShared.GetString(61329))
                this.LineItemBL.TotalUnitPrice = 0;
            else
                this.LineItemBL.TotalUnitPrice = Convert.ToDecimal(Txb_PriceRounded.Text);

        }

        private void Txb_Price_TextChanged(object sender, EventArgs e)
        {
            // DiscountedUnitPrice follows the same rule: 0 for empty text or the GetString(61329)
            // string, otherwise a culture-dependent decimal parse.
            if (Txb_Price.Text == string.Empty || Txb_Price.Text == CommonShared.GetString(61329))
                this.LineItemBL.DiscountedUnitPrice = 0;
            else
                this.LineItemBL.DiscountedUnitPrice = Convert.ToDecimal(Txb_Price.Text);
        }

        private void Txb_Discount_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box refills it with the stored discount formatted as "0.00". Setting
            // Text raises this handler again, which stores the value, so Txb_MarkUpChange runs
            // once in the nested call and once more here.
            if (Txb_Discount.Text == string.Empty)
                Txb_Discount.Text = LineItemBL.Costing_Discount.ToString("0.00").ToString(CultureInfo.CurrentCulture);
            else
                LineItemBL.Costing_Discount = Convert.ToDecimal(CellReturnValue(Txb_Discount.Text));

            Txb_MarkUpChange();
        }

        private void Txb_Discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            // Control keys, digits and "." are let through. The check uses a literal "." rather
            // than the culture's decimal separator.
            if (!char.IsControl(ch) && !char.IsDigit(ch) && (ch != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if ((ch == '.') && ((sender as RadTextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }

        }

        private void Txb_DiscountedPrice_TextChanged(object sender, EventArgs e)
        {
            Txb_MarkUpChange();
        }

        private void ddlPlate1Cv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The four plate handlers are identical. Backspace (char 8) always passes and other
            // control keys are blocked. A printable key is blocked when validateDecimal, given the
            // 7 and 3 limits, returns true.
            bool IsAllowDecimal = true;
            bool IsControlKeyPressed = false;
            // check maximum 7 digits and 3 digits after decimel
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                IsControlKeyPressed = true;
            }
            else
            {
                IsControlKeyPressed = false;
                string str;
                if (((RadDropDownListElement)sender).SelectionLength > 0)
                    str = ((RadDropDownListElement)sender).Text.Replace(((RadDropDownListElement)sender).SelectedText, e.KeyChar.ToString());
                else
                    str = ((RadDropDownListElement)sender).Text.Insert(((RadDropDownListElement)sender).SelectionStart, e.KeyChar.ToString());
                e.Handled = BL.CPQ.CommonBL.validateDecimal(str, ((RadDropDownListElement)sender).Text, ((RadDropDownListElement)sender).SelectionStart, 7, 3, e.KeyChar, IsAllowDecimal);
            }
            // This block covers two cases. Control keys enter it through IsControlKeyPressed:
            // backspace returns with Handled false, and every other control key, Ctrl+V for
            // example, is set to Handled. Printable keys enter only when already rejected and stay
            // rejected.
            if (e.Handled || IsControlKeyPressed)
            {
                if (e.KeyChar == (char)8)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        private void ddlPlate2Cv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rules as ddlPlate1Cv_KeyPress: backspace allowed, other control keys blocked,
            // printable keys checked by validateDecimal with 7 and 3.
            bool IsAllowDecimal = true;
            bool IsControlKeyPressed = false;
            // check maximum 7 digits and 3 digits after decimel
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                IsControlKeyPressed = true;
            }
            else
            {
                IsControlKeyPressed = false;
                string str;
                if (((RadDropDownListElement)sender).SelectionLength > 0)
                    str = ((RadDropDownListElement)sender).Text.Replace(((RadDropDownListElement)sender).SelectedText, e.KeyChar.ToString());
                else
                    str = ((RadDropDownListElement)sender).Text.Insert(((RadDropDownListElement)sender).SelectionStart, e.KeyChar.ToString());
                e.Handled = BL.CPQ.CommonBL.validateDecimal(str, ((RadDropDownListElement)sender).Text, ((RadDropDownListElement)sender).SelectionStart, 7, 3, e.KeyChar, IsAllowDecimal);
            }
            if (e.Handled || IsControlKeyPressed)
            {
                if (e.KeyChar == (char)8)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        private void ddlPlate3Cv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rules as ddlPlate1Cv_KeyPress, applied to the third plate dropdown.
            bool IsAllowDecimal = true;
            bool IsControlKeyPressed = false;
            // check maximum 7 digits and 3 digits after decimel
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                IsControlKeyPressed = true;
            }
            else
            {
                IsControlKeyPressed = false;
                string str;
                if (((RadDropDownListElement)sender).SelectionLength > 0)
                    str = ((RadDropDownListElement)sender).Text.Replace(((RadDropDownListElement)sender).SelectedText, e.KeyChar.ToString());
                else
                    str = ((RadDropDownListElement)sender).Text.Insert(((RadDropDownListElement)sender).SelectionStart, e.KeyChar.ToString());
                e.Handled = BL.CPQ.CommonBL.validateDecimal(str, ((RadDropDownListElement)sender).Text, ((RadDropDownListElement)sender).SelectionStart, 7, 3, e.KeyChar, IsAllowDecimal);
            }
            if (e.Handled || IsControlKeyPressed)
            {
                if (e.KeyChar == (char)8)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        private void ddlPlate4Cv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rules as ddlPlate1Cv_KeyPress, applied to the fourth plate dropdown.
            bool IsAllowDecimal = true;
            bool IsControlKeyPressed = false;
            // check maximum 7 digits and 3 digits after decimel
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                IsControlKeyPressed = true;
            }
            else
            {
                IsControlKeyPressed = false;
                string str;
                if (((RadDropDownListElement)sender).SelectionLength > 0)
                    str = ((RadDropDownListElement)sender).Text.Replace(((RadDropDownListElement)sender).SelectedText, e.KeyChar.ToString());
                else
                    str = ((RadDropDownListElement)sender).Text.Insert(((RadDropDownListElement)sender).SelectionStart, e.KeyChar.ToString());
                e.Handled = BL.CPQ.CommonBL.validateDecimal(str, ((RadDropDownListElement)sender).Text, ((RadDropDownListElement)sender).SelectionStart, 7, 3, e.KeyChar, IsAllowDecimal);
            }
            if (e.Handled || IsControlKeyPressed)
            {
                if (e.KeyChar == (char)8)
                {
                    return;
                }
                e.Handled = true;
            }
        }

    
        private void radTxtLineItemRev_TextChanged(object sender, EventArgs e)
        {
            string textValue = radTxtLineItemRev.TextBoxElement.Text.ToString();
            // The pattern accepts empty text or a run of digits only. Any other text is replaced
            // by Temp, the last accepted value, with the caret moved to its end. Setting Text
            // raises this handler again with that value.
            if (!Regex.IsMatch(radTxtLineItemRev.Text, @"(^([0-9]*|\d*\d{1}?\d*)$)"))
            {
                this.radTxtLineItemRev.Text = Temp.ToString();
                radTxtLineItemRev.SelectionStart = Temp.Length;
                return;
            }
            // Temp is updated only after a successful match, so it always holds the last text that
            // passed the pattern.
            Temp = this.radTxtLineItemRev.Text;
        }
  
        /// <summary>
        /// Recursively yields each descendant at any depth, followed by the direct children, and
        /// keeps only controls whose runtime type equals type exactly, so subclasses are excluded.
        /// The starting control itself is never returned, and the result is evaluated lazily.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)//output = txtControls 
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type); // filter to make sure only the txtControls returned
        }

        #endregion Event Handler

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, while the base class
            // is always given the call.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

    }
    #endregion Class
}
