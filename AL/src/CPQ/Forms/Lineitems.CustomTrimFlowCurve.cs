/*
 * Handles the custom-trim and flow-curve controls of the line-item screen: two check boxes that
 * switch custom percent-open entry and special trim on or off, key filters and change handlers for
 * the custom Cv and percent-open text boxes, and the inline editor of the percent-open grid.
 * Toggling a box sets grid and cell read-only states from values in LineItemBL.SpecSet, and copies
 * flags and custom values into both LineItemBL and CommonShared so the two stay in step. The grid
 * editor is hooked up in CellEditorInitialized, filtered key by key through
 * CommonBL.validateDecimal, repaired on each text change and tidied in CellEndEdit. Most handlers
 * end by setting IsCalculateRequired and recolouring the main form's Calculate button unless the
 * screen is loading. The last handler renames a service-condition column.
 */
using System;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Shared;
using static Shared.CommonShared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using BL;
using Attributes = Shared.CommonShared.Attributes;
using SpecStatus = Shared.CommonShared.SpecStatus;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Lineitem Screens
    /// </summary>
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Turns custom percent-open entry on or off, deciding which inputs and grid cells can be
        /// edited and setting the custom-trim flag in both LineItemBL and CommonShared.
        /// </summary>
        private void chkCustomPctOpen_ToggleStateChanged(Object sender, StateChangedEventArgs args)
        {
            int a;
            if (chkCustomPctOpen.Checked)
            {
                // Checked branch: widens the custom-trim group and enables the custom Cv and
                // percent-open inputs and their buttons.
                this.radgrpCustomTrim.Width = 300;
                this.txtFlowCurveCustomPctOpen.Enabled = true;
                this.txtFlowCurveCustomCv.Enabled = true;
                this.btnFlowCurveAccept.Enabled = true;
                this.btnFlowCurvePlotCv.Enabled = true;

                this.rgvFlowCurvePctOpen.ReadOnly = false;
                // Column 0 stays read-only; entries start at column 1.
                if (this.rgvFlowCurvePctOpen.Columns.Count > 0)
                {
                    this.rgvFlowCurvePctOpen.Columns[0].ReadOnly = true;
                }
                // In every value column only row 1 is editable and rows 0, 2 and 3 are locked, so
                // the grid must hold at least four rows whenever it has a value column.
                for (a = 1; a < this.rgvFlowCurvePctOpen.Columns.Count; a++)
                {
                    this.rgvFlowCurvePctOpen.Rows[0].Cells[a].ReadOnly = true;
                    this.rgvFlowCurvePctOpen.Rows[1].Cells[a].ReadOnly = false;
                    this.rgvFlowCurvePctOpen.Rows[2].Cells[a].ReadOnly = true;
                    this.rgvFlowCurvePctOpen.Rows[3].Cells[a].ReadOnly = true;
                }
                // The selection-attribute grid is editable as a whole only when CustomTrim,
                // Accessories or CRANELINEACCESSORIES exists and has ValueId 9999; a missing spec
                // counts as not matching, and the loop below then sets each Value cell one by one.
                if (LineItemBL.SpecSet[Attributes.CustomTrim] != null && LineItemBL.SpecSet[Attributes.CustomTrim].ValueId == 9999 ||
                        LineItemBL.SpecSet[Attributes.Accessories] != null && LineItemBL.SpecSet[Attributes.Accessories].ValueId == 9999 ||
                        LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES] != null && LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES].ValueId == 9999)
                {
                    this.rgvFlowCurveSelectionAttribs.ReadOnly = false;
                }
                else
                {
                    this.rgvFlowCurveSelectionAttribs.ReadOnly = true;
                }

                // The custom-trim spec gets status L1 whenever it exists, whatever its ValueId.
                if (LineItemBL.SpecSet[Attributes.CustomTrim] != null)
                {
                    LineItemBL.SpecSet[Attributes.CustomTrim].Status = SpecStatus.L1;
                }
               

                // Each attribute row is matched on its AttrID cell, converted to int and compared
                // with the Attributes enum value.
                foreach (GridViewRowInfo row in this.rgvFlowCurveSelectionAttribs.Rows)
                {
                    //row hight for dimension display
                    row.Height = 25;
                    // Example: the CustomTrim row is editable only when its own ValueId is 9999;
                    // any other value locks it.
                    if (Convert.ToInt32(row.Cells["AttrID"].Value) == (int)Attributes.CustomTrim)
                    {
                        if (LineItemBL.SpecSet[Attributes.CustomTrim].ValueId == 9999)
                        {
                            row.Cells["Value"].ReadOnly = false;
                        }
                        else
                        {
                            row.Cells["Value"].ReadOnly = true;
                        }
                    }

                    //disable service conditions if not 9999
                    else if (Convert.ToInt32(row.Cells["AttrID"].Value) == (int)Attributes.Accessories ||
                       Convert.ToInt32(row.Cells["AttrID"].Value) == (int)Attributes.MaterialBonnet||
                       Convert.ToInt32(row.Cells["AttrID"].Value) == (int)Attributes.CRANELINEACCESSORIES)
                    {
                        // MaterialBonnet is checked for null before it is read.
                        if (LineItemBL.SpecSet[Attributes.MaterialBonnet] != null &&
                        LineItemBL.SpecSet[Attributes.MaterialBonnet].ValueId == 9999 ||
                        LineItemBL.SpecSet[Attributes.BodyUtilityServices] != null &&
                        LineItemBL.SpecSet[Attributes.BodyUtilityServices].ValueId == 9999 || LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES] != null &&
                        LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES].ValueId == 9999)
                        {
                            row.Cells["Value"].ReadOnly = false;
                        }
                        else
                        {
                            row.Cells["Value"].ReadOnly = true;
                        }
                    }
                    else if (Convert.ToInt32(row.Cells["AttrID"].Value) == (int)Attributes.ValveSize)
                    {
                        // The ValveSize row opens only if ValveSize itself is 9999 and one of
                        // CustomTrim, Accessories or CRANELINEACCESSORIES is 9999 too; both tests
                        // must pass.
                        if (LineItemBL.SpecSet[Attributes.ValveSize].ValueId == 9999)
                        {
                            if (LineItemBL.SpecSet[Attributes.CustomTrim] != null &&
                            LineItemBL.SpecSet[Attributes.CustomTrim].ValueId == 9999 ||
                            LineItemBL.SpecSet[Attributes.Accessories] != null &&
                            LineItemBL.SpecSet[Attributes.Accessories].ValueId == 9999 || LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES] != null &&
                            LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES].ValueId == 9999)
                            {
                                row.Cells["Value"].ReadOnly = false;
                            }
                            else
                            {
                                row.Cells["Value"].ReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        // Rows with any other AttrID are always read-only.
                        row.Cells["Value"].ReadOnly = true;
                    }
                }

                //Assign to commonshared
                CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = true;
            }
            else
            {
                // Unchecked branch: empties both text boxes before disabling them, so no custom
                // entry is left on screen.
                this.txtFlowCurveCustomPctOpen.Text = "";
                this.txtFlowCurveCustomCv.Text = "";

                this.txtFlowCurveCustomPctOpen.Enabled = false;
                this.txtFlowCurveCustomCv.Enabled = false;
                this.btnFlowCurvePlotCv.Enabled = false;
                this.btnFlowCurveAccept.Enabled = false;
                this.rgvFlowCurvePctOpen.ReadOnly = true;
                this.rgvFlowCurveSelectionAttribs.ReadOnly = true;
                //Assign to commonshared
                CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = false;
                // Each chained assignment clears a custom coefficient in LineItemBL and
                // CommonShared at once, so neither keeps a value from the switched-off custom
                // mode.
                LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = "";
                LineItemBL.CustomFl = CommonShared.CustomFl = "";
                LineItemBL.CustomXt = CommonShared.CustomXt = "";
                LineItemBL.CustomSigmaMR = CommonShared.CustomSigmaMR = "";
                LineItemBL.CustomFd = CommonShared.CustomFd = "";
                //Valtek Custom Trim clear
                int valtekId = LineItemBL.GetComponentIdOfCompType((int) ComponentType.ValtekCustomTrim);
                // A component id above zero means a ValtekCustomTrim component is present; only
                // then is the Other text of the CRANELINEACCESSORIES spec cleared.
                if (valtekId > 0)
                    LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES].Other = "";
            }
            // While the form is loading from the database or ISLoad is set, toggling the box does
            // not request a recalculation; only a change by the user marks the results as out of
            // date.
            if (!this.IsLaodFromDB && !this.ISLoad)
            {
                LineItemBL.IsCalculateRequired = true;
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
            }
        }
        /// <summary>
        /// Switches special trim on or off: clears the custom-trim specs, turns custom percent-open
        /// entry off, locks or unlocks the orifice-plate controls and opens or closes row 27 of the
        /// service-condition grid.
        /// </summary>
        private void chkSpecialTrim_ToggleStateChanged(Object sender, StateChangedEventArgs args)
        {
            // The spec clearing and flag copy run only outside ISLoad; the control states below
            // are applied during loading as well.
            if (!ISLoad)
            {
                if (LineItemBL.SpecSet[Attributes.CustomTrim] != null)
                {
                    BL.Common.Spec spec = (BL.Common.Spec) LineItemBL.SpecSet[Attributes.CustomTrim];
                    spec.Clear();
                }
                if (LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES] != null)
                {
                    BL.Common.Spec spec1 = (BL.Common.Spec) LineItemBL.SpecSet[Attributes.CRANELINEACCESSORIES];
                    spec1.Clear();
                }

                // The new special-trim state is written to CommonShared and LineItemBL together.
                CommonShared.IsSpecialTrim = LineItemBL.IsSpecialTrim = this.chkSpecialTrim.Checked;
                // Custom percent-open entry cannot stay on across a special-trim change, so that
                // box is unchecked here as well.
                this.chkCustomPctOpen.Checked = false;
                
            }
            if (this.chkSpecialTrim.Checked)
            {
                // A positive IsOrificePlateAccepted means a plate is in place; the user is told,
                // the plate count goes back to index 0 and RemoveOrifice is called before the
                // plate controls are disabled.
                if (LineItemBL.IsOrificePlateAccepted > 0)
                {
                    RadMessageBox.Show("Orifice Plate is removed due to Special Trim check.", Shared.CommonShared.AppTitle);
                    this.ddlNoOfPlates.SelectedIndex = 0;
                    RemoveOrifice();
                }
                this.ddlCalculationType.Enabled = false;
                this.ddlNoOfPlates.Enabled = false;
                this.btnCalculatePlate.Enabled = false;
                this.btnRemovePlate.Enabled = false;
                // Service-condition columns start at index 2, so column a maps to
                // ServiceConditions[a - 2]; with five columns, conditions 0 to 2 have row 27
                // opened and ValveModelID_Cond reset to 0.
                for (int a = 2; a < this.rgvServiceConditions.Columns.Count; a++)
                {
                    this.rgvServiceConditions.Rows[27].Cells[a].ReadOnly = false;
                    LineItemBL.ServiceConditions[a - 2].ValveModelID_Cond = 0;
                }

            }
            else
            {
                this.ddlCalculationType.Enabled = true;
                this.ddlNoOfPlates.Enabled = true;
                this.btnCalculatePlate.Enabled = true;
                this.btnRemovePlate.Enabled = true;
                // Unchecked: row 27 is locked again and blanked in every condition column.
                for (int a = 2; a < this.rgvServiceConditions.Columns.Count; a++)
                {
                    this.rgvServiceConditions.Rows[27].Cells[a].ReadOnly = true;
                    this.rgvServiceConditions.Rows[27].Cells[a].Value = "";
                }



            }
            // As in the other toggles, a recalculation is flagged only outside loading.
            if (!this.IsLaodFromDB && !this.ISLoad)
            {
                LineItemBL.IsCalculateRequired = true;
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
            }
        }
        /// <summary>
        /// Filters keys typed into the custom Cv box: the text as it would look after the key is
        /// checked by validateDecimal with limits 4 and 2, and a true result swallows the key.
        /// </summary>
        private void txtFlowCurveCustomCv_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = false;
            bool flag1 = false;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                flag1 = true;
            }
            else
            {
                flag1 = false;
                // A selection is replaced by the key, otherwise the key is inserted at the caret;
                // the replacement swaps every copy of the selected text, not just the selected
                // span.
                string text = (((RadTextBox)sender).SelectionLength <= 0 ? ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString()) : ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString()));
                e.Handled = BL.CPQ.CommonBL.validateDecimal(text, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 4, 2, e.KeyChar, flag);
            }
            // Control characters are blocked too, except backspace. Example: Ctrl+V gives a
            // control character, so flag1 is true, the key is not '\b' and Handled becomes true;
            // backspace returns with Handled still false.
            if (e.Handled || flag1)
            {
                if (e.KeyChar == '\b')
                {
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same filter as the custom Cv box, but validateDecimal gets limits 3 and 0 for the
        /// percent-open value.
        /// </summary>
        private void txtFlowCurveCustomPctOpen_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = false;
            bool flag1 = false;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                flag1 = true;
            }
            else
            {
                flag1 = false;
                string text = (((RadTextBox)sender).SelectionLength <= 0 ? ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString()) : ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString()));
                e.Handled = BL.CPQ.CommonBL.validateDecimal(text, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 3, 0, e.KeyChar, flag);
            }
            if (e.Handled || flag1)
            {
                if (e.KeyChar == '\b')
                {
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Any change to the custom Cv text outside loading marks a recalculation as required.
        /// </summary>
        private void txtFlowCurveCustomCv_TextChanged(object sender, EventArgs e)
        {
            if (!IsLaodFromDB && !ISLoad)
            {
                LineItemBL.IsCalculateRequired = true;
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
            }
        }
        /// <summary>
        /// Same rule for the custom percent-open text.
        /// </summary>
        private void txtFlowCurveCustomPctOpen_TextChanged(object sender, EventArgs e)
        {
            if (!IsLaodFromDB && !ISLoad)
            {
                LineItemBL.IsCalculateRequired = true;
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
            }
        }

        /// <summary>
        /// gets called after End Edit event of flowcurve % Open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rgvFlowCurvePctOpen_CellEndEdit(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // Marks that the edit ended; CellEditorInitialized resets this flag when the next edit
            // starts.
            this.EndeditExecuted_FlowCurvePctOpen = true;
            //values must start from coloumn index 1
            int columnstart = 1;

            // Only value columns with a non-null value are tidied.
            if (e.ColumnIndex >= columnstart && this.rgvFlowCurvePctOpen.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                // A cell left holding just ".", "-" or "," has no number in it, so it is cleared.
                if (((this.rgvFlowCurvePctOpen.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)).Equals(".") ||
                ((this.rgvFlowCurvePctOpen.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)).Equals("-") ||
                ((this.rgvFlowCurvePctOpen.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)).Equals(","))
                {
                    this.rgvFlowCurvePctOpen.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                }

                txtGrdFlowCurvePctOpen.KeyPress -= new KeyPressEventHandler(txtGrdFlowCurvePctOpen_KeyPress);
            }
            // Any finished grid edit clears both custom text boxes and always flags a
            // recalculation, with no check on the loading flags.
            this.txtFlowCurveCustomCv.Text = "";
            this.txtFlowCurveCustomPctOpen.Text = "";
            LineItemBL.IsCalculateRequired = true;
            CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
        }
        
        /// <summary>
        /// Sets up each new inline editor of the percent-open grid unless the edit began with a
        /// right click, as recorded by rgvFlowCurvePctOpen_MouseDown.
        /// </summary>
        private void rgvFlowCurvePctOpen_CellEditorInitialized(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (!CheckRightMouseClick_FlowCurvePctOpen)
            {

                var textBoxEditor = e.ActiveEditor as RadTextBoxEditor;
                if (textBoxEditor != null)
                {
                    RadTextBoxEditorElement textBoxElement = (RadTextBoxEditorElement)textBoxEditor.EditorElement;
                    // Each handler is removed before it is added, so a reused editor never ends up
                    // with the same handler twice and each key is checked only once.
                    textBoxElement.TextBoxItem.HostedControl.KeyPress -= new KeyPressEventHandler(txtGrdFlowCurvePctOpen_KeyPress);
                    textBoxElement.TextBoxItem.HostedControl.KeyPress += new KeyPressEventHandler(txtGrdFlowCurvePctOpen_KeyPress);
                    textBoxElement.TextBoxItem.HostedControl.TextChanged -= new EventHandler(txtGrdFlowCurvePctOpen_TextChanged);
                    textBoxElement.TextBoxItem.HostedControl.TextChanged += new EventHandler(txtGrdFlowCurvePctOpen_TextChanged);
                    ((RadTextBoxEditorElement)((RadTextBoxEditor)e.ActiveEditor).EditorElement).TextBoxItem.HostedControl.ContextMenu = new ContextMenu();
                }
                ((RadTextBoxEditorElement)((RadTextBoxEditor)e.ActiveEditor).EditorElement).TextAlign = HorizontalAlignment.Right;
            }
            // Cleared at the start of every edit and set again by CellEndEdit, so the flag is true
            // only between the end of one edit and the start of the next.
            this.EndeditExecuted_FlowCurvePctOpen = false;
        }
        
        /// <summary>
        /// Records whether the latest mouse press on the grid used the right button;
        /// CellEditorInitialized reads this to skip editor setup.
        /// </summary>
        private void rgvFlowCurvePctOpen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.CheckRightMouseClick_FlowCurvePctOpen = true;
            else
                this.CheckRightMouseClick_FlowCurvePctOpen = false;
        }
        
        /// <summary>
        /// Checks each key typed into the grid's inline editor. Row 0 returns at once without
        /// setting Handled, so keys there are not filtered.
        /// </summary>
        private void txtGrdFlowCurvePctOpen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (rgvFlowCurvePctOpen.CurrentCell.RowIndex == 0) return;

            bool nonnumberEntered = false;

            //allow control characters on the inline editor
            if (char.IsControl(e.KeyChar))
            {
                // Unlike the custom text boxes, every control character, paste included, is let
                // through here.
                e.Handled = false;
                return;
            }

            //build the new string value
            string newtext;
            if (((TextBox)sender).SelectionLength > 0)
            {
                newtext = ((TextBox)sender).Text.Replace(((TextBox)sender).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                newtext = ((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.KeyChar.ToString());
            }
            // Row 8 is checked with limits 10 and 9; every other row uses 10 and 6.
            if (rgvFlowCurvePctOpen.CurrentCell.RowIndex == 8)
            {
                e.Handled = BL.CPQ.CommonBL.validateDecimal(newtext, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 10, 9, e.KeyChar,
                                   nonnumberEntered);
                return;
            }
            e.Handled = BL.CPQ.CommonBL.validateDecimal(newtext, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 10, 6, e.KeyChar,
                                       nonnumberEntered);
        }
        
        /// <summary>
        /// Repairs editor text after each change: counts the current culture's decimal separator,
        /// reverts to the cell's committed value if it appears more than once, then rewrites any
        /// text that is not a whole number.
        /// </summary>
        private void txtGrdFlowCurvePctOpen_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            int commaCount = 0;

            // Only "." is counted when it is the culture's separator; in every other case "," is
            // counted.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
            {
                for (int i = 0; i < textBox.Text.Length; i++)
                {
                    if (textBox.Text[i] == '.')
                        commaCount += 1;
                }
            }
            else
            {
                for (int i = 0; i < textBox.Text.Length; i++)
                {
                    if (textBox.Text[i] == ',')
                        commaCount += 1;
                }
            }

            
                
                // Example: a second separator typed into "1.5" gives a count of 2, so the text
                // goes back to the value stored in the current cell.
                if (commaCount > 1)
                {
                    textBox.Text = Convert.ToString(rgvFlowCurvePctOpen.Rows[rgvFlowCurvePctOpen.CurrentCell.RowIndex].Cells[rgvFlowCurvePctOpen.CurrentCell.ColumnIndex].Value);

                }

                int number;
                // Non-empty text that Int32.TryParse rejects is rebuilt keeping only digits, '-'
                // and the culture's separator, with the other separator converted. Example: under
                // a "," culture, "1.5" becomes "1,5"; "1,5" would become "1.5" under a "."
                // culture.
                if (!string.IsNullOrEmpty(textBox.Text) && !Int32.TryParse(textBox.Text, out number))
                {
                    System.Text.StringBuilder fixedText = new System.Text.StringBuilder();
                    for (int i = 0; i < textBox.Text.Length; i++)
                    {
                        if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                        {
                            if (char.IsNumber(textBox.Text[i]) || textBox.Text[i] == '-' || textBox.Text[i] == ',')
                                fixedText.Append(textBox.Text[i]);
                            else if (textBox.Text[i] == '.')
                                fixedText.Append(',');
                        }
                        else
                        {
                            if (char.IsNumber(textBox.Text[i]) || textBox.Text[i] == '-' || textBox.Text[i] == '.')
                                fixedText.Append(textBox.Text[i]);
                            else if (textBox.Text[i] == ',')
                                fixedText.Append('.');
                        }
                    }
                    // The rebuilt text replaces the editor content, dropping letters and any other
                    // characters.
                    textBox.Text = fixedText.ToString();
                }
            
        }

        /// <summary>
        /// Applies a new name to the service-condition column picked from the menu, stored in
        /// columnindexforMenu.
        /// </summary>
        private void btneditCondName_OK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused: the box is cleared and focused, and
            // nothing else changes.
            if (txtEditCondName.Text.Trim() == string.Empty)
            {
                RadMessageBox.Show("Please enter service condition name.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                this.txtEditCondName.Text = "";
                this.txtEditCondName.Focus();
                return;
            }
            //add column header
            this.rgvServiceConditions.Columns[columnindexforMenu].HeaderText = this.txtEditCondName.Text;
            // Grid column columnindexforMenu matches ServiceConditions[columnindexforMenu - 2].
            // Example: column 3 updates condition 1 and then SecondHeading; positions 0 to 9 each
            // have their own heading property.
            LineItemBL.ServiceConditions[columnindexforMenu - 2].CondName = this.txtEditCondName.Text;
            //store it in global for multivalve

            if ((columnindexforMenu - 2) == 0)
                LineItemBL.FirstHeading = this.txtEditCondName.Text = LineItemBL.ServiceConditions[0].CondName;
            else if ((columnindexforMenu - 2) == 1)
                LineItemBL.SecondHeading = this.txtEditCondName.Text = LineItemBL.ServiceConditions[1].CondName;
            else if ((columnindexforMenu - 2) == 2)
                LineItemBL.ThirdHeading = this.txtEditCondName.Text = LineItemBL.ServiceConditions[2].CondName;
            else if ((columnindexforMenu - 2) == 3)
                LineItemBL.FourthHeading = this.txtEditCondName.Text = LineItemBL.ServiceConditions[3].CondName;
            else if ((columnindexforMenu - 2) == 4)
                LineItemBL.FifthHeading = this.txtEditCondName.Text = LineItemBL.ServiceConditions[4].CondName;
            else if ((columnindexforMenu - 2) == 5)
                LineItemBL.SixthHeading = this.txtEditCondName.Text;
            else if ((columnindexforMenu - 2) == 6)
                LineItemBL.SeventhHeading = this.txtEditCondName.Text;
            else if ((columnindexforMenu - 2) == 7)
                LineItemBL.EighthHeading = this.txtEditCondName.Text;
            else if ((columnindexforMenu - 2) == 8)
                LineItemBL.NinthHeading = this.txtEditCondName.Text;
            else if ((columnindexforMenu - 2) == 9)
                LineItemBL.TenthHeading = this.txtEditCondName.Text;
            // After a rename, IsCalculateClicked is set and the condition outputs are cleared
            // through rgvServiceConditions_ClearOutPuts.
            LineItemBL.IsCalculateClicked = true;
            rgvServiceConditions_ClearOutPuts();
            // The rename panel is hidden and its text box emptied, ready for the next rename.
            grpboxEditCondName.Visible = false;
            this.txtEditCondName.Text = "";
        }
    }
}
