/*
 * Event handlers on the Lineitems form keep the pipe inlet and outlet selectors, the two noise
 * grids and the OD entry box in step with LineItemBL. Choosing an inlet size or schedule copies
 * the value to the matching outlet control, and that control's own handler then runs. Each
 * selector refills or restyles its dependent fields: they become read-only and gray for a listed
 * value, or cleared, editable and yellow when the value is 9999. When not loading (ISLoad false),
 * each choice is written to LineItemBL. If a stored nonzero value changes while the
 * service-condition grid has rows, the calculated outputs are cleared and IsCalculateClicked is
 * set. The noise grids take their shading from ServiceConditions entries, and the OD key handler
 * passes each keystroke through a decimal validator.
 */
#region "Name Spaces"

using System;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

#endregion "Name Spaces"

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region "Event Handlers"

        #region "Common"

        /// <summary>
        /// Paints the liquid noise grid. Columns 0 and 1 are gray label columns whose value becomes
        /// the tooltip unless it is "...". Column n shows ServiceConditions[n - 2], so column 4
        /// reads entry 2. A condition that exists, hasn't failed and has FluidStateID_Cond 8002
        /// gets the tinted background, and every other data column stays white.
        /// </summary>
        private void rgvLiquidNoise_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // BackColor on a Telerik cell element only shows with DrawFill on and a solid
            // gradient, so both are set before any colour.
            e.CellElement.DrawFill = true;
            e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                e.CellElement.BackColor = Color.LightGray;
                if (e.CellElement.Value != null && e.CellElement.Value.ToString() != "...")
                    e.CellElement.ToolTipText = e.CellElement.Value.ToString();
            }
            else
            {
                // White is set first so a cell doesn't keep a tint from an earlier formatting
                // pass; the check below only ever adds the tint.
                e.CellElement.BackColor = Color.White;
                if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceConditionExist && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail)
                {
                    if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].FluidStateID_Cond == 8002)
                        e.CellElement.BackColor = System.Drawing.Color.FromArgb(204, 220, 221);
                    else
                        e.CellElement.BackColor = Color.White;
                }
            }

        }
        /// <summary>
        /// Same layout and column-to-condition mapping as the liquid grid, except the tint goes to
        /// conditions whose FluidStateID_Cond is 8001.
        /// </summary>
        private void rgvGasNoise_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            e.CellElement.DrawFill = true;
            e.CellElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                e.CellElement.BackColor = Color.LightGray;
                if (e.CellElement.Value != null && e.CellElement.Value.ToString() != "...")
                    e.CellElement.ToolTipText = e.CellElement.Value.ToString();
            }
            else
            {
                e.CellElement.BackColor = Color.White;
                if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceConditionExist && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail)
                {
                    if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].FluidStateID_Cond == 8001)
                        e.CellElement.BackColor = System.Drawing.Color.FromArgb(204, 220, 221);
                    else
                        e.CellElement.BackColor = Color.White;
                }
            }

        }

        /// <summary>
        /// Refreshing both templates reruns their CellFormatting handlers, so the tints follow the
        /// current ServiceConditions after a page switch.
        /// </summary>
        private void rpvNoise_Selection_SelectedPageChanged(object sender, EventArgs e)
        {
            rgvGasNoise.MasterTemplate.Refresh();
            rgvLiquidNoise.MasterTemplate.Refresh();
        }

        private void chrt_ContextMenuOpening(object sender, Telerik.WinControls.UI.ChartViewContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;    //for disabling default rightclick menu
        }

        #endregion "Common"

        #region "Pipe Data Selection"

        /// <summary>
        /// Handles an inlet size pick. A listed size locks OD and wall thickness as looked-up
        /// fields and unlocks the schedule. The value 9999 clears OD, ID and wall thickness, paints
        /// them yellow and opens them for typing.
        /// </summary>
        private void ddlSizeIn_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlSizeIn.SelectedValue != null)
            {
                Cursor.Current = Cursors.AppStarting;

                if (Convert.ToInt32(ddlSizeIn.SelectedValue) != 9999)
                {
                    ddlSchIn.DropDownListElement.TextBox.Fill.BackColor = Color.White;
                    ddlSchIn.DropDownListElement.TextBox.BackColor = System.Drawing.Color.White;

                    txtOtherPipeSizeIn.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtOtherPipeSizeIn.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                    txtODIn.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtODIn.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                    txtwallThickIn.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtwallThickIn.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;

                    txtODIn.ReadOnly = true;
                    txtwallThickIn.ReadOnly = true;
                    txtOtherPipeSizeIn.Enabled = false;
                    txtOtherPipeSizeIn.Text = "";

                    // With schedule 9999 and no inlet wall thickness entered yet, the outlet wall
                    // thickness is blanked to match.
                    if (Convert.ToInt32(ddlSchIn.SelectedValue) == 9999 && txtwallThickIn.Text == "")
                    {
                        txtwallThickOut.Text = "";
                    }

                    // While ISLoad is true the controls are only restyled, and LineItemBL keeps
                    // the values being loaded.
                    if (!ISLoad)
                    {
                        // Outputs are cleared only when rows exist and the stored size is nonzero
                        // and different. A stored 4 and a new 6 clear them; a stored 0 (no earlier
                        // pick) just records the new size.
                        if (rgvServiceConditions.Rows.Count > 0 && (LineItemBL.PipeDataSizeIn != 0 && LineItemBL.PipeDataSizeIn != Convert.ToInt32(ddlSizeIn.SelectedValue)))
                        {
                            LineItemBL.IsCalculateClicked = true;
                            rgvServiceConditions_ClearOutPuts();
                        }
                        LineItemBL.PipeDataSizeIn = Convert.ToInt32(ddlSizeIn.SelectedValue);
                    }
                }
                else
                {
                    ddlSchIn.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.Yellow;
                    ddlSchIn.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;

                    txtOtherPipeSizeIn.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtOtherPipeSizeIn.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                    txtODIn.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtODIn.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                    txtwallThickIn.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtwallThickIn.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;

                    txtODIn.ReadOnly = false;
                    txtwallThickIn.ReadOnly = false;
                    txtOtherPipeSizeIn.Enabled = true;
                    txtODIn.Text = "";
                    txtIDIn.Text = "";
                    txtwallThickIn.Text = "";  
                    txtOtherPipeSizeIn.Text = "";

                    // In the 9999 case the size is recorded without clearing any outputs.
                    if (!ISLoad)
                    {
                        LineItemBL.PipeDataSizeIn = Convert.ToInt32(ddlSizeIn.SelectedValue);
                    }
                }

                // Copying the size to the outlet runs the outlet handler, which styles the outlet
                // fields and stores PipeDataSizeOut.
                ddlSizeOut.SelectedValue = ddlSizeIn.SelectedValue;

                // The inlet schedule list is rebuilt for the new size and the current unit before
                // OD and wall thickness are looked up below.
                FillSchIn_SizeIn(Convert.ToInt32(ddlSizeIn.SelectedValue.ToString()), Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));

                if (Convert.ToInt32(ddlSizeIn.SelectedValue) != 9999)
                {
                    SetPipeOdWallThickness_In();
                }
                Cursor.Current = Cursors.Default;
            }

            ddlSizeIn.AccessibilityRequested = false;
        }
        /// <summary>
        /// Outlet size handler that mirrors the inlet one. It also removes an accepted orifice
        /// plate when a stored nonzero outlet size changes while rows exist. Unlike the inlet side,
        /// it sets OD and wall thickness before the outlet schedule list is refilled.
        /// </summary>
        private void ddlSizeOut_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlSizeOut.SelectedValue != null)
            {          
                // A 0 on the outlet is pushed back to the inlet selector, so both selectors show
                // 0.
                if(Convert.ToInt32(ddlSizeOut.SelectedValue) == 0)
                {
                    ddlSizeIn.SelectedValue = Convert.ToInt32(ddlSizeOut.SelectedValue);
                     
                }

                if (Convert.ToInt32(ddlSizeOut.SelectedValue) != 9999)
                {
                    txtOtherPipeSizeOut.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtOtherPipeSizeOut.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                    txtODOut.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtODOut.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                    txtwallThickOut.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtwallThickOut.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;

                    txtODOut.ReadOnly = true;
                    txtwallThickOut.ReadOnly = true;
                    txtOtherPipeSizeOut.Enabled = false;
                    txtOtherPipeSizeOut.Text = "";

                    
                    SetPipeOdWallThickness_Out();

                    if (!ISLoad)
                    {
                        if (rgvServiceConditions.Rows.Count > 0 && (LineItemBL.PipeDataSizeOut != 0 && LineItemBL.PipeDataSizeOut != Convert.ToInt32(ddlSizeOut.SelectedValue)))
                        {
                            LineItemBL.IsCalculateClicked = true;
                            rgvServiceConditions_ClearOutPuts();

                            // When IsOrificePlateAccepted is above 0, the user is told,
                            // ddlNoOfPlates returns to index 0 and RemoveOrifice is called.
                            if (LineItemBL.IsOrificePlateAccepted > 0)
                            {
                                RadMessageBox.Show("Orifice Plate is removed due to Pipe data changed.",CommonShared.AppTitle);

                                ddlNoOfPlates.SelectedIndex = 0;
                                RemoveOrifice();
                            }
                        }
                        LineItemBL.PipeDataSizeOut = Convert.ToInt32(ddlSizeOut.SelectedValue);
                    }
                }
                else
                {
                    // For 9999 the outlet fields are cleared and opened for typing, and LineItemBL
                    // is not updated in this branch.
                    txtOtherPipeSizeOut.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtOtherPipeSizeOut.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                    txtODOut.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtODOut.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                    txtwallThickOut.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtwallThickOut.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;

                    txtODOut.ReadOnly = false;
                    txtwallThickOut.ReadOnly = false;
                    txtOtherPipeSizeOut.Enabled = true;
                    txtODOut.Text = "";
                    txtIDOut.Text = "";
                    txtwallThickOut.Text = "";
                    txtOtherPipeSizeOut.Text = "";
                }

                FillSchOut_SizeOut(Convert.ToInt32(ddlSizeOut.SelectedValue.ToString()), Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
            }

            ddlSizeOut.AccessibilityRequested = false;
        }
       
        /// <summary>
        /// A right-click on the outlet size selector resets the inlet selector to index 0. That
        /// change reaches the outlet through the inlet handler's copy.
        /// </summary>
        public void ddlSizeOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ddlSizeIn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A right-click on the inlet selector gives the same reset to index 0.
        /// </summary>
        public void ddlSizeIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ddlSizeIn.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Inlet schedule handler with three cases: typed text with no matching item, a listed
        /// schedule, or 9999. Convert.ToInt32 turns a null SelectedValue into 0, so a null value
        /// with empty text takes the listed-schedule branch.
        /// </summary>
        private void ddlSchIn_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The outlet handler runs during this assignment, so it finishes before the inlet
            // fields are restyled below.
            ddlSchOut.SelectedValue = ddlSchIn.SelectedValue;
            if (ddlSchIn.SelectedValue == null && ddlSchIn.Text != "")
            {
                ddlSchIn.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.Yellow;
                ddlSchIn.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;

                txtwallThickIn.TextBoxElement.Fill.BackColor = Color.Yellow;
                txtwallThickIn.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;

                // DropDown style lets the user type a schedule that isn't in the list.
                ddlSchIn.DropDownStyle = RadDropDownStyle.DropDown;
                txtwallThickIn.ReadOnly = false;
            }
            else if (Convert.ToInt32(ddlSchIn.SelectedValue) != 9999)
            {
                ddlSchIn.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.White;
                ddlSchIn.DropDownListElement.TextBox.BackColor = System.Drawing.Color.White;

                txtwallThickIn.TextBoxElement.Fill.BackColor = Color.LightGray;
                txtwallThickIn.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                txtODIn.TextBoxElement.Fill.BackColor = Color.LightGray;
                txtODIn.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;

                // Switching back to DropDownList limits the choice to listed schedules again.
                ddlSchIn.DropDownStyle = RadDropDownStyle.DropDownList;
                txtwallThickIn.ReadOnly = true;
                txtODIn.ReadOnly = true;

                SetPipeOdWallThickness_In();

                if (!ISLoad)
                {
                    // Outputs are cleared only for a stored nonzero schedule that differs from a
                    // non-null new value while rows exist. The schedule text is then stored
                    // alongside its id.
                    if (LineItemBL.PipeDataSchIn != 0 && ddlSchIn.SelectedValue != null && LineItemBL.PipeDataSchIn != Convert.ToInt32(ddlSchIn.SelectedValue) && rgvServiceConditions.Rows.Count > 0)
                    {
                        LineItemBL.IsCalculateClicked = true;
                        rgvServiceConditions_ClearOutPuts();
                    }

                    LineItemBL.PipeDataSchIn = Convert.ToInt32(ddlSchIn.SelectedValue);
                    LineItemBL.OtherPipeDataSchIn = ddlSchIn.Text.Trim();
                }
            }
            else
            {
                ddlSchIn.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.Yellow;
                ddlSchIn.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;

                txtwallThickIn.TextBoxElement.Fill.BackColor = Color.Yellow;
                txtwallThickIn.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;

                txtwallThickIn.Text = "";

                ddlSchIn.DropDownStyle = RadDropDownStyle.DropDown;
                ddlSchIn.DropDownListElement.Focus();
                txtwallThickIn.ReadOnly = false;
                txtwallThickIn.Text = "";

                // With a listed size and schedule 9999, only wall thickness is typed: OD stays
                // locked and SetPipeOdWallThickness_In runs. In any other case OD and ID are
                // cleared and OD opens for typing.
                if (ddlSizeIn.SelectedValue != null && Convert.ToInt32(ddlSizeIn.SelectedValue) != 9999 && Convert.ToInt32(ddlSchIn.SelectedValue) == 9999)
                {
                    txtODIn.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtODIn.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                    txtODIn.ReadOnly = true;
                    SetPipeOdWallThickness_In();
                }
                else
                {
                    txtODIn.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtODIn.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                    txtIDIn.Text = "";
                    txtODIn.Text = "";
                    txtODIn.ReadOnly = false;
                }

            }

            ddlSchIn.AccessibilityRequested = false;
        }
        /// <summary>
        /// Outlet schedule handler with the same three cases as the inlet one. In the 9999 case it
        /// also stores the typed schedule text when not loading.
        /// </summary>
        private void ddlSchOut_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlSchOut.SelectedValue == null && ddlSchIn.Text != "")
            {
                ddlSchOut.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.Yellow;
                ddlSchOut.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;

                txtwallThickOut.TextBoxElement.Fill.BackColor = Color.Yellow;
                txtwallThickOut.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;

                ddlSchOut.DropDownStyle = RadDropDownStyle.DropDown;
                txtwallThickOut.ReadOnly = false;
            }
            else if (Convert.ToInt32(ddlSchOut.SelectedValue) != 9999)
            {
                ddlSchOut.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.White;
                ddlSchOut.DropDownListElement.TextBox.BackColor = System.Drawing.Color.White;

                txtwallThickOut.TextBoxElement.Fill.BackColor = Color.LightGray;
                txtwallThickOut.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                txtODOut.TextBoxElement.Fill.BackColor = Color.LightGray;
                txtODOut.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;

                ddlSchOut.DropDownStyle = RadDropDownStyle.DropDownList;
                txtwallThickOut.ReadOnly = true;
                txtODOut.ReadOnly = true;

                SetPipeOdWallThickness_Out();

                if (!ISLoad)
                {
                    if (LineItemBL.PipeDataSchOut != 0 && ddlSchOut.SelectedValue != null && LineItemBL.PipeDataSchOut != Convert.ToInt32(ddlSchOut.SelectedValue) && rgvServiceConditions.Rows.Count > 0)
                    {
                        LineItemBL.IsCalculateClicked = true;
                        rgvServiceConditions_ClearOutPuts();
                    }

                    LineItemBL.PipeDataSchOut = Convert.ToInt32(ddlSchOut.SelectedValue);
                    LineItemBL.OtherPipeDataSchOut = ddlSchOut.Text.Trim();
                }
            }
            else
            {
                if (!ISLoad)
                {
                    LineItemBL.OtherPipeDataSchOut = ddlSchOut.Text.Trim();
                }

                ddlSchOut.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.Yellow;
                ddlSchOut.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;

                txtwallThickOut.TextBoxElement.Fill.BackColor = Color.Yellow;
                txtwallThickOut.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                txtwallThickOut.Text = "";

                txtwallThickOut.ReadOnly = false;

                ddlSchOut.DropDownStyle = RadDropDownStyle.DropDown;

                txtwallThickOut.BackColor = Color.Yellow;
                ddlSchOut.BackColor = Color.Yellow;

                if (Convert.ToInt32(ddlSizeIn.SelectedValue) == 9999)
                {

                    txtwallThickOut.Text = "";
                }

                // With a listed outlet size and schedule 9999, OD stays locked and
                // SetPipeOdWallThickness_Out runs. Otherwise OD and ID are cleared and OD is
                // opened for typing.
                if (ddlSizeOut.SelectedValue != null && Convert.ToInt32(ddlSizeOut.SelectedValue) != 9999 && Convert.ToInt32(ddlSchOut.SelectedValue) == 9999)
                {
                    txtODOut.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtODOut.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                    txtODOut.ReadOnly = true;
                    SetPipeOdWallThickness_Out();
                }
                else
                {
                    txtODOut.TextBoxElement.Fill.BackColor = Color.Yellow;
                    txtODOut.TextBoxElement.TextBoxItem.BackColor = Color.Yellow;
                    txtODOut.Text = "";
                    txtIDOut.Text = "";
                    txtODOut.ReadOnly = false;
                }
            }

            ddlSchOut.AccessibilityRequested = false;
        }
        #endregion "Pipe Data Selection"

        #region "Other OD, WT Load"

        /// <summary>
        /// Stores typed inlet schedule text in OtherPipeDataSchIn and mirrors it to the outlet.
        /// Setting ddlSchOut.Text raises the outlet TextChanged handler, which stores
        /// OtherPipeDataSchOut. Loading, blank text and a lone "." are skipped.
        /// </summary>
        private void ddlSchIn_TextChanged(object sender, EventArgs e)
        {
            if (ISLoad == false && ddlSchIn.Text.Trim() !="" && ddlSchIn.Text.Trim() != ".")
            {
                ddlSchOut.Text = ddlSchIn.Text;
                if (Convert.ToInt32(ddlSchIn.SelectedValue) != 9999)
                {
                    LineItemBL.OtherPipeDataSchIn = ddlSchIn.Text.Trim();
                }
                else
                    LineItemBL.OtherPipeDataSchIn = ddlSchIn.Text.Trim();
            }
            
        }

        /// <summary>
        /// Stores typed outlet schedule text in OtherPipeDataSchOut under the same guards: not
        /// loading, not blank, not a lone ".".
        /// </summary>
        private void ddlSchOut_TextChanged(object sender, EventArgs e)
        {
            if (ISLoad == false && ddlSchOut.Text.Trim() != "" && ddlSchOut.Text.Trim() != ".")
            {
                if (Convert.ToInt32(ddlSchOut.SelectedValue) != 9999)
                {
                    LineItemBL.OtherPipeDataSchOut = ddlSchOut.Text.Trim();
                }
                else
                    LineItemBL.OtherPipeDataSchOut = ddlSchOut.Text.Trim();
            }
            
        }

        #endregion "Other OD, WT Load"

        #region "TextChange"
               
        /// <summary>
        /// Runs on each keystroke in the inlet size box. It acts only when either size selector is
        /// 9999, and then clears the grid outputs and sets IsCalculateClicked if rows exist.
        /// </summary>
        private void txtOtherPipeSizeIn_TextChanged(object sender, EventArgs e)
        {
            if (ddlSizeOut.SelectedValue != null && ddlSizeIn.SelectedValue != null)
            {
                if (Convert.ToInt32(ddlSizeOut.SelectedValue) == 9999 || Convert.ToInt32(ddlSizeIn.SelectedValue) == 9999)
                {
                    if (rgvServiceConditions.Rows.Count > 0)
                    {
                        LineItemBL.IsCalculateClicked = true;
                        rgvServiceConditions_ClearOutPuts();
                    }
                }
            }
        }

        /// <summary>
        /// Filters keys for decimal entry. Because sender is cast to RadTextBox, any RadTextBox
        /// that raises this event is checked against its own text and caret.
        /// </summary>
        private void txtODIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool autoAdd = true; bool isWhtspceKey;
            // Control keys skip validation. Backspace (char 8) goes through, while other control
            // keys such as Enter or Ctrl+V are suppressed in the final block.
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                isWhtspceKey = true;
            }
            else
            {
                isWhtspceKey = false;
                // Builds the text as it would read after the key. With "12.5" and the caret at 2,
                // typing 3 gives "123.5"; a selection is replaced by the key instead.
                string textAfterInsert;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    textAfterInsert = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    textAfterInsert = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                // validateDecimal receives the prospective text, the current text, the caret
                // position and the key code. Its result becomes Handled, so a true result blocks
                // the key.
                e.Handled = BL.CPQ.CommonBL.validateDecimal(textAfterInsert, ((RadTextBox)sender).Text,
                        ((RadTextBox)sender).SelectionStart, 4, 3, (int)e.KeyChar, autoAdd);
            }
            if (e.Handled || isWhtspceKey)
            {
                if (e.KeyChar == (char)8)
                    return;
                else
                    e.Handled = true;
            }
        }

        #endregion "TextChange"

        #endregion "Event Handlers"
    }
}
