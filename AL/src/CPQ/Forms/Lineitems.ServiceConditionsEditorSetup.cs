/*
 * Sets up editing of the service-conditions grid. When a cell editor opens, the code attaches key,
 * text and mouse handlers to the text box inside it, fills the unit dropdowns for each row, and
 * resets EndeditExecuted, a flag shared with the end-edit logic. A PreviewKeyDown handler then
 * takes over Down, Enter and Up so the selection moves through the grid navigator and passes over
 * read-only rows. Both editor-setup handlers detach each handler before attaching it, so reopening
 * an editor does not add a second subscription.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using BL.CPQ;
using BL;
using DL;
using Shared;
using System.Linq;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : Common.MDIChild
    {

        private void rgvServiceConditions_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            // Only columns from index 2 onward get the typing handlers, and row 27 is left out.
            if (e.ColumnIndex >= 2 && e.RowIndex != 27)
            {
                RadTextBoxEditor txtbxEditor = e.ActiveEditor as RadTextBoxEditor;
                RadTextBoxEditorElement editorElement = (RadTextBoxEditorElement)txtbxEditor.EditorElement;

                // Removing a delegate that is not attached does nothing, so remove-then-add leaves
                // exactly one subscription even when the grid reuses the same editor for another
                // cell.
                editorElement.TextBoxItem.HostedControl.KeyPress -= new KeyPressEventHandler(rgvServiceConditions_TextKeyPress);
                editorElement.TextBoxItem.HostedControl.KeyPress += new KeyPressEventHandler(rgvServiceConditions_TextKeyPress);

                editorElement.TextBoxItem.HostedControl.TextChanged -= new EventHandler(rgvServiceConditions_TextChanged);
                editorElement.TextBoxItem.HostedControl.TextChanged += new EventHandler(rgvServiceConditions_TextChanged);

                // Enter commits the value and moves down a row instead of staying in the cell.
                rgvServiceConditions.EnterKeyMode = Telerik.WinControls.UI.RadGridViewEnterKeyMode.EnterMovesToNextRow;
            }
        }

        private void rgvServiceConditions_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Index == 1)
            {
                // F2 starts editing the current cell, so a single click on column 1 opens its
                // editor without a second click.
                SendKeys.Send("{F2}");
            }

        }

        private void rgvServiceConditions_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // While closing the cell editor on cell value change ,CellEditor Initialize event fires and EndEdit() is called once again, due to that CellEndEdit event fires twice. 
            // Hence used EndEditExecuted variable to ensure that the event will fire only once and will skip doing multiplication twice.

            if (e.RowIndex == (int)gridRowIndex.ValveModel)
            {
                // The valve model row uses a dropdown editor; the null check skips binding if the
                // active editor is some other type.
                RadDropDownListEditor dropdownEditor = e.ActiveEditor as RadDropDownListEditor;
                if (dropdownEditor != null)
                {
                    BindValveModel(dropdownEditor);
                }

            }
            else
            {
                // In the units column, the row decides which unit family fills the dropdown, read
                // from the current unit system.
                if (e.Column.Index == (int)gridColumns.Units)
                {
                    // The flow state is computed before the switch, but only the two velocity rows
                    // use it.
                    var flowstate = MixFluidState();

                    switch ((gridRowIndex)e.RowIndex)
                    {

                        // The Mach and noise rows bind no unit list, so their dropdown is left as
                        // it is.
                        case gridRowIndex.MachValveOutlet:
                        case gridRowIndex.MachPipeOutlet:
                        case gridRowIndex.Noise:
                            break;
                        case gridRowIndex.FlowRateLiq:
                            BindUnits(CommonShared.UnitType.liquidflow, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.FlowRateGas:
                            BindUnits(CommonShared.UnitType.gasflow, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        // These four rows, along with PV and PC below, all use pressure units.
                        case gridRowIndex.P1:
                        case gridRowIndex.P2:
                        case gridRowIndex.P1Diffuser:
                        case gridRowIndex.ChokeDrop:
                            BindUnits(CommonShared.UnitType.pressure, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.Temperature:
                            BindUnits(CommonShared.UnitType.temperature, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.PV:
                            BindUnits(CommonShared.UnitType.pressure, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.PC:
                            BindUnits(CommonShared.UnitType.pressure, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.Density:
                            BindUnits(CommonShared.UnitType.density, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.Viscosity:
                            BindUnits(CommonShared.UnitType.viscosity, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.PercentOpen:
                            BindUnits(CommonShared.UnitType.percentOpen, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            break;
                        case gridRowIndex.VelocityValveOutlet:
                        case gridRowIndex.VelocityPipeOutlet:

                            // Velocity units are bound for both subsonic states and for choked
                            // flow; for any other flow state the dropdown is left unfilled.
                            if (flowstate == (int)FlowState.Subsonic_Incompressible || flowstate == (int)FlowState.Subsonic_Compressible)
                            {
                                BindUnits(CommonShared.UnitType.velocity, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            }
                            else if (flowstate == (int)FlowState.Compressible_Choked)
                            {
                                BindUnits(CommonShared.UnitType.velocity, e.ActiveEditor as RadDropDownListEditor, LineItemBL.UnitSystem);
                            }

                            // Both velocity rows show the unit of the first service condition's
                            // valve-outlet velocity, so the pipe-outlet row always mirrors the
                            // valve-outlet unit. This needs ServiceConditions to have at least one
                            // entry.
                            rgvServiceConditions.Rows[(int)gridRowIndex.VelocityPipeOutlet].Cells[(int)gridColumns.Units].Value = CommonShared.GetUnits(LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);
                            rgvServiceConditions.Rows[(int)gridRowIndex.VelocityValveOutlet].Cells[(int)gridColumns.Units].Value = CommonShared.GetUnits(LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);
                            break;
                    }
                }
                else
                {
                    // Any column other than units is edited as text, so it gets mouse and
                    // navigation handlers instead of a unit list.
                    RadTextBoxEditor txtbxEditor = e.ActiveEditor as RadTextBoxEditor;
                    if (txtbxEditor != null)
                    {
                        // Focus on the numeric text box.
                        RadTextBoxEditorElement editorElement = (RadTextBoxEditorElement)txtbxEditor.EditorElement;
                        // The same detach-then-attach pattern keeps a single MouseDown handler per
                        // hosted text box.
                        editorElement.TextBoxItem.HostedControl.MouseDown -= new MouseEventHandler(rgvServiceConditions_TextMouseDown);
                        editorElement.TextBoxItem.HostedControl.MouseDown += new MouseEventHandler(rgvServiceConditions_TextMouseDown);

                        // Don't allow arrow navigation if the rgvServiceCondition text box is focused
                        TextBox txtbox = (TextBox)editorElement.TextBoxItem.HostedControl;
                        // PreviewKeyDown runs before the text box handles the key, which lets
                        // arrow and Enter keys move between grid rows instead of the caret.
                        txtbox.PreviewKeyDown -= rgvServiceConditionstxt_PreviewKeyDown;
                        txtbox.PreviewKeyDown += rgvServiceConditionstxt_PreviewKeyDown;
                        ((RadTextBoxEditorElement)txtbxEditor.EditorElement).TextBoxItem.HostedControl.ContextMenu = new ContextMenu();

                    }
                    // Numeric values are right-aligned in the editor.
                    RadTextBoxEditorElement element = (RadTextBoxEditorElement)((RadTextBoxEditor)e.ActiveEditor).EditorElement;
                    element.TextAlign = HorizontalAlignment.Right;
                }
                // The flag is reset for every editor except the valve model dropdown, so the next
                // end-edit pass counts as the first one.
                EndeditExecuted = false;
            }
        }

        private void rgvServiceConditionstxt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Key value 13 is Enter, so Enter and Down move the selection the same way.
            if (e.KeyCode == Keys.Down || e.KeyValue == 13)
            {
                // An empty grid has no current row, so nothing moves.
                if (rgvServiceConditions.RowCount > 0)
                {

                    // Row 16 is handled as the last row for downward movement; every other row
                    // moves down past read-only rows.
                    if (rgvServiceConditions.CurrentRow.Index != 16)
                    {
                        // The loop counter is not used as an index: each pass checks the row below
                        // the current one. Example: from row 3, if rows 4 and 5 are read-only and
                        // visible and row 6 is not, passes one and two step to rows 4 and 5, and
                        // pass three steps to row 6 and breaks. RowCount limits the number of
                        // passes.
                        for (int i = 0; i < rgvServiceConditions.RowCount; i++)
                        {

                            if (rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index + 1].Cells[rgvServiceConditions.CurrentColumn.Index].ReadOnly == true && rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index + 1].Cells[rgvServiceConditions.CurrentColumn.Index].RowInfo.IsVisible == true)
                            {
                                rgvServiceConditions.GridNavigator.SelectNextRow(1);
                            }
                            else
                            {
                                rgvServiceConditions.GridNavigator.SelectNextRow(1);
                                break;
                            }
                        }
                    }

                    else if (rgvServiceConditions.CurrentRow.Index == 16 && rgvServiceConditions.CurrentColumn.Index != 11)
                    {
                        // At row 16, in any column except 11, the selection wraps to the first row
                        // of the next column.
                        rgvServiceConditions.GridNavigator.SelectFirstRow();
                        rgvServiceConditions.GridNavigator.SelectNextColumn();
                        return;
                    }
                }
            }
            else if (e.KeyCode == Keys.Up)
            {

                if (rgvServiceConditions.RowCount > 0)
                {
                    // Row 0 has no row above it, so Up does nothing there.
                    if (rgvServiceConditions.CurrentRow.Index != 0)
                    {
                        for (int i = 0; i < rgvServiceConditions.RowCount; i++)
                        {

                            // Unlike the Down branch, this check looks only at ReadOnly and not at
                            // whether the row is visible.
                            if (rgvServiceConditions.Rows[rgvServiceConditions.CurrentRow.Index - 1].Cells[rgvServiceConditions.CurrentColumn.Index].ReadOnly == true)
                            {
                                rgvServiceConditions.GridNavigator.SelectPreviousRow(1);
                            }
                            else
                            {
                                rgvServiceConditions.GridNavigator.SelectPreviousRow(1);
                                break;
                            }
                        }
                    }
                }

            }
        }
    }
}
