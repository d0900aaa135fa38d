/*
 * Keeps the line-item form's service-conditions grid in step with the chosen fluid state and
 * three-way valve setup, and switches the custom-trim controls on the flow-curve page on or off.
 * The fluid-state routine decides a state for each condition column, then locks or unlocks grid
 * rows and resets the matching model values in LineItemBL.ServiceConditions. The right-click check
 * reads those same rows to see whether a column holds any entry. The three-way routine reads two
 * spec attributes and sets the converging and diverting flags. It then forces Cv calculation and
 * the P2 pressure radio, copies pressures between paired columns and recomputes PD.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using AL.Common;
using BL.Common;
using BL.CPQ;
using DL;
using SPLPDFMerger;
using Shared;
using DL.Common;
using DL.CPQ;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;
using static Shared.CommonShared;



namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {

        /// <summary>
        /// Sets up grid rows for the fluid state of each condition column. singleCol of -1 means
        /// every condition column, and any other value means only that column. clearProperties true
        /// resets cells and model values to the general fluid state; false keeps each column's own
        /// stored state.
        /// </summary>
        private void rgvServiceConditions_SetFluidStateDetails(int singleCol, bool clearProperties)
        {
            // Columns 0 and 1 are not condition columns, so condition k sits in grid column k+2,
            // which is why every model index below is i - 2. With MaxServiceConditions of 4 the
            // loop covers columns 2 to 5.
            int startCol = 2;
            int endCol = CommonShared.MaxServiceConditions + 2;
            // Only a seed; the loop overwrites it for every column before use.
            int fluidStateID = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
            // For a single-phase fluid the general fluid state comes from the chosen fluid's entry
            // in FluidDataList, not from the grid.
            if (!chkTwoPhase.Checked)     // SinglePhase Fluid
            {
                LineItemBL.ServiceConditions.FluidDetails.FluidID = Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue);
                // A selected value of 0 falls back to LineItemBL.FluidDataFirstFluid.
                if (LineItemBL.ServiceConditions.FluidDetails.FluidID == 0) LineItemBL.ServiceConditions.FluidDetails.FluidID = LineItemBL.FluidDataFirstFluid;
                // Collects the fluid states of every FluidDataList entry with this FluidID; only
                // the first is used.
                var fd = CommonShared.FluidDataList.Where(f => f.FluidID == LineItemBL.ServiceConditions.FluidDetails.FluidID).
                                                    Select(f => new { FluidStateID = f.FluidStateID }).ToArray();
                // The general state keeps its old value when no entry matches or when the dropdown
                // holds 9999.
                if (fd.Count() > 0 && Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) != 9999)
                    LineItemBL.ServiceConditions.FluidDetails.FluidStateID = fd[0].FluidStateID;
            }

            // With singleCol 3, for example, the loop runs only for i = 3, which is
            // ServiceConditions[1].
            if (singleCol > -1)         //If a single column has to be updated
            {
                startCol = singleCol;
                endCol = singleCol + 1;
            }
            // Each pass picks the fluid state, then handles the two-phase, gas or liquid layout
            // for that one column.
            for (int i = startCol; i < endCol; i++)
            {
                //seed the loop with the general Fluid State
                if (clearProperties)    //Load the general properties
                    fluidStateID = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                else                    //user has changed the columns data
                    fluidStateID = LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond;

                //********************TWO Phase Calculations*****************************
                if (chkTwoPhase.Checked)
                {
                    // Two-phase unlocks every row listed in gridRowIndexTwoPhase and blanks them
                    // only when clearing.
                    foreach (int val in Enum.GetValues(typeof(gridRowIndexTwoPhase)))
                    {
                        rgvServiceConditions.Rows[val].Cells[i].ReadOnly = false;
                        if (clearProperties == true)
                        {
                            rgvServiceConditions.Rows[val].Cells[i].Value = "";
                        }
                    }
                    if (clearProperties == true)
                    {
                        // Flow rates are zeroed in the units of condition 0, so every column keeps
                        // the same unit as the first.
                        LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond = (int)fluidState.TwoPhase;
                        LineItemBL.ServiceConditions[i - 2].FlowRate = new tUnitValue(0, LineItemBL.ServiceConditions[0].FlowRate.uomId);
                        LineItemBL.ServiceConditions[i - 2].FlowRateGas = new tUnitValue(0, LineItemBL.ServiceConditions[0].FlowRateGas.uomId);
                    }
                    // These two helpers fill the liquid and gas property rows for column i once
                    // its rows are unlocked.
                    rgvServiceConditions_TwoPhaseLiquidFluidProperties(i, false);
                    rgvServiceConditions_TwoPhaseGasFluidProperties(i, false);
                }

                //**********************Gas Calculations section start here************************
                else if (fluidStateID == (int)fluidState.Gas)
                {
                    // Gas: rows in DisableRowIndexOnGas are locked and shown with the "..."
                    // placeholder.
                    foreach (int val in Enum.GetValues(typeof(DisableRowIndexOnGas)))
                    {
                        rgvServiceConditions.Rows[val].Cells[i].ReadOnly = true;
                        rgvServiceConditions.Rows[val].Cells[i].Value = "...";
                    }
                    // Liquid-side values for this column are cleared before the rows in
                    // DisableRowIndexOnLiquid are unlocked for editing.
                    ClearLiquidProperties(i);
                    // Rows named in DisableRowIndexOnLiquid are the ones a gas column needs, so
                    // they are made editable here.
                    foreach (int val in Enum.GetValues(typeof(DisableRowIndexOnLiquid)))
                    {
                        rgvServiceConditions.Rows[val].Cells[i].ReadOnly = false;
                        // Row 1 is blanked and its FlowRateGas zeroed only if it still shows "..."
                        // and clearProperties is true, so a rate already typed into a gas column
                        // survives.
                        if (val == 1) //gas flow rate row
                        {
                            if (Convert.ToString(rgvServiceConditions.Rows[val].Cells[i].Value) == "...")
                            {
                                if (clearProperties == true)
                                {
                                    rgvServiceConditions.Rows[val].Cells[i].Value = "";
                                    LineItemBL.ServiceConditions[i - 2].FlowRateGas = new tUnitValue(0, LineItemBL.ServiceConditions[0].FlowRateGas.uomId);
                                }
                            }
                        }
                        else if (clearProperties == true)
                        {
                            // Any other unlocked row is blanked only when clearing; with
                            // clearProperties false the user's entries stay.
                            rgvServiceConditions.Rows[val].Cells[i].Value = "";
                        }
                    }
                    // Storing the state per condition lets a later call with clearProperties false
                    // rebuild this column as gas.
                    LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond = (int)fluidState.Gas;
                }
                else if (fluidStateID == (int)fluidState.Liquid)
                {
                    // Liquid is the mirror of gas: the rows in DisableRowIndexOnLiquid get locked
                    // with the placeholder and the gas rows get unlocked.
                    foreach (int val in Enum.GetValues(typeof(DisableRowIndexOnLiquid)))
                    {
                        rgvServiceConditions.Rows[val].Cells[i].ReadOnly = true;
                        rgvServiceConditions.Rows[val].Cells[i].Value = "...";
                    }
                    // Gas-side values for this column are cleared before the rows in
                    // DisableRowIndexOnGas are unlocked.
                    ClearGasProperties(i);
                    // Rows named in DisableRowIndexOnGas are the ones a liquid column needs, so
                    // they are made editable here.
                    foreach (int val in Enum.GetValues(typeof(DisableRowIndexOnGas)))
                    {
                        rgvServiceConditions.Rows[val].Cells[i].ReadOnly = false;
                        // The liquid flow-rate row is reset the same way as the gas flow-rate row:
                        // only when it still shows "..." and clearing is on, zeroing FlowRate in
                        // condition 0's unit.
                        if (val == (int)gridRowIndexOnGas.FlowRate) //i.e 0
                        {
                            if (Convert.ToString(rgvServiceConditions.Rows[val].Cells[i].Value) == "...")
                            {
                                if (clearProperties == true)
                                {
                                    rgvServiceConditions.Rows[val].Cells[i].Value = "";
                                    LineItemBL.ServiceConditions[i - 2].FlowRate = new tUnitValue(0, LineItemBL.ServiceConditions[0].FlowRate.uomId);
                                }
                            }
                        }
                        else if (clearProperties == true)
                        {
                            // Other unlocked liquid rows are blanked only when clearing.
                            rgvServiceConditions.Rows[val].Cells[i].Value = "";
                        }
                    }
                    // Records the per-column state so a later call without clearing rebuilds this
                    // column as liquid.
                    LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond = (int)fluidState.Liquid;
                }
            }
            // Runs once after all columns so the UOM cells' lock state matches the final row
            // layout.
            rgvServiceConditions_SetUOMReadOnly();
            if (clearProperties == true)
            {
                // Outputs are cleared only on a reset, since stale results would no longer match
                // the blanked inputs.
                rgvServiceConditions_ClearOutPuts();
            }
        }
        
        //to verify if there is atleast one defined header that has to be shown for a right-click
        private bool rgvServiceConditions_MenuItems(int columnindexforMenu)
        {
            // Returns false when the column looks empty for the general fluid state, and true
            // otherwise. Blank means null or "" on editable rows; locked rows must show "...". Row
            // 5 is never looked at. For liquid, row 0 must be blank before the other rows are
            // checked at all; any value in row 0 gives true.
            if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)fluidState.Liquid)
            {
                if (rgvServiceConditions.Rows[0].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[0].Cells[columnindexforMenu].Value.ToString().Equals("")) 
                {
                    // Liquid layout: rows 1, 9, 11 and 12 are the placeholder rows, and rows 2, 3,
                    // 4, 6, 7, 8, 10 and 13 must be blank for the column to count as empty.
                    if (rgvServiceConditions.Rows[1].Cells[columnindexforMenu].Value.Equals("...") &&
                    (rgvServiceConditions.Rows[2].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[2].Cells[columnindexforMenu].Value.ToString().Equals("")) && 
                    (rgvServiceConditions.Rows[3].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[3].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[4].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[4].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[6].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[6].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[7].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[7].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[13].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[13].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[10].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[10].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[8].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[8].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    rgvServiceConditions.Rows[9].Cells[columnindexforMenu].Value.Equals("...") &&
                    rgvServiceConditions.Rows[12].Cells[columnindexforMenu].Value.Equals("...") &&
                    rgvServiceConditions.Rows[11].Cells[columnindexforMenu].Value.Equals("...")) return false;
                }
                // Reached when row 0 holds a value or when any of the other rows differs from its
                // empty form.
                return true;
            }
            else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)fluidState.Gas)
            {
                // Gas layout: row 0 may be null or "...", rows 7, 10 and 13 must be "...", and
                // every other listed row must be blank.
                if ((rgvServiceConditions.Rows[0].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[0].Cells[columnindexforMenu].Value.ToString().Equals("...")) &&
                    (rgvServiceConditions.Rows[1].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[1].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[2].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[2].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[3].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[3].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[4].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[4].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[6].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[6].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    rgvServiceConditions.Rows[7].Cells[columnindexforMenu].Value.Equals("...") &&
                    rgvServiceConditions.Rows[13].Cells[columnindexforMenu].Value.Equals("...") &&
                    rgvServiceConditions.Rows[10].Cells[columnindexforMenu].Value.Equals("...") &&
                    (rgvServiceConditions.Rows[8].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[8].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[9].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[9].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[12].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[12].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[11].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[11].Cells[columnindexforMenu].Value.ToString().Equals("")))
                    return false;
                // Any entry found in a gas column enables the menu.
                return true;
            }
            else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)fluidState.TwoPhase)
            {
                // Two-phase locks no rows, so every listed row must be null or "" for false.
                if ((rgvServiceConditions.Rows[0].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[0].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[1].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[1].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[2].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[2].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[3].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[3].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[4].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[4].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[6].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[6].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[7].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[7].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[13].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[13].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[10].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[10].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[8].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[8].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[9].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[9].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[12].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[12].Cells[columnindexforMenu].Value.ToString().Equals("")) &&
                    (rgvServiceConditions.Rows[11].Cells[columnindexforMenu].Value == null || rgvServiceConditions.Rows[11].Cells[columnindexforMenu].Value.ToString().Equals("")))
                    return false;
                // Any entry found in a two-phase column enables the menu.
                return true;
            }
            // A general fluid state that is none of the three gives false.
            return false;
        }


        /// <summary>
        /// Rebuilds the three-way layout only when the changed attribute is X11127_1037 or
        /// X11129_2; other attributes are ignored.
        /// </summary>
        private void Check_3Way_UI(int AttribId)
        {
            if (AttribId == (int)Attributes.X11127_1037 || AttribId == (int)Attributes.X11129_2)
            {
                Display_3Way_UI();
            }
        }

        /// <summary>
        /// Sets the converging and diverting flags from the spec set, applies the matching
        /// calculation type and pressure radios, and then hands off to the column pass.
        /// </summary>
        private void Display_3Way_UI()
        {
            //Flags to handle P1 and P2 when user explicitly check or uncheck Diverting or Converging 
            LineItemBL.ServiceConditions.IsConverging3Way = false;
            // Both flags start false, so they can only be true when the current specs select them.
            LineItemBL.ServiceConditions.IsDiverting3Way = false;
            // A flag is set only when X11127_1037 holds 62058 and X11129_2 holds 50448 or 50449;
            // any other combination leaves both false.
            if (this.LineItemBL.SpecSet[Attributes.X11127_1037] != null && this.LineItemBL.SpecSet[Attributes.X11127_1037].ValueId == 62058)  //3WAY
            {
                chkSpecialTrim.Checked = false;
                if (LineItemBL.SpecSet[Attributes.X11129_2] != null)
                {
                    if (this.LineItemBL.SpecSet[Attributes.X11129_2].ValueId == 50448)  //CONVERGING
                    {
                        LineItemBL.ServiceConditions.IsConverging3Way = true;
                        LineItemBL.ServiceConditions.IsDiverting3Way = false;
                    }
                    else if (this.LineItemBL.SpecSet[Attributes.X11129_2].ValueId == 50449)   //DIVERTING
                    {
                        LineItemBL.ServiceConditions.IsDiverting3Way = true;
                        LineItemBL.ServiceConditions.IsConverging3Way = false;
                    }
                }
            }
            // The PD radio sits in row 4 and the P2 radio in row 3, both in column 0. Both are
            // checked for null before use.
            GridCellElement cellElement_PD = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[4], rgvServiceConditions.Columns[0]);
            GridCellElement cellElement_P2 = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[3], rgvServiceConditions.Columns[0]);
            // Either flag being set forces the three-way setup below; otherwise the normal setup
            // is restored.
            if (LineItemBL.ServiceConditions.IsConverging3Way || LineItemBL.ServiceConditions.IsDiverting3Way)
            {
                chkSpecialTrim.Checked = false;
                // force the calculation type as Cv calculation
                ddlCalculationType.SelectedValue = (int)CalculationTypes.Cv;
                // Locked so the user can't move off Cv while a three-way mode is on.
                ddlCalculationType.Enabled = false;
                //P1-P2
                if (cellElement_P2 != null && cellElement_PD != null && cellElement_P2.Children[0].Name == "RadRadio_P2" && cellElement_PD.Children[0].Name == "RadRadio_PD" && ((RadToggleButtonElement)cellElement_P2.Children[0]).ToggleState != Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    // Runs only when the P2 radio is not already on. It switches the radios from
                    // PD to P2 and lets EnableDisablePressureRow update rows 3 and 4.
                    LineItemBL.IsP2Enable = 1;
                    ((RadToggleButtonElement)cellElement_PD.Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    ((RadToggleButtonElement)cellElement_P2.Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    rgvServiceConditions_EnableDisablePressureRow(3, 4);

                }
                //PD Check box is get disable as user can't edit 'PD' manually
                if (cellElement_PD != null && cellElement_PD.Children[0].Name == "RadRadio_PD")
                {
                    ((RadToggleButtonElement)cellElement_PD.Children[0]).Enabled = false;

                }
            }
            else
            {
                // Outside three-way the calculation type is editable again unless the fluid is
                // two-phase.
                ddlCalculationType.Enabled = !chkTwoPhase.Checked;
                if (cellElement_PD != null && cellElement_PD.Children[0].Name == "RadRadio_PD")
                {
                    ((RadToggleButtonElement)cellElement_PD.Children[0]).Enabled = true;

                }
            }
            // Always runs, so P1 and P2 are unlocked again when neither three-way mode is set.
            rgvServiceConditions_EnableDisablefor3Way();
        }

        /// <summary>
        /// First pass: refreshes every condition header from CondName and makes P1 and P2 editable
        /// with a white background. Second pass: for odd columns, which are the second of a pair,
        /// copies the locked pressure from the column to the left, then recomputes PD.
        /// </summary>
        private void rgvServiceConditions_EnableDisablefor3Way()
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                // Headers come straight from the model's condition names, so renaming a condition
                // shows here on the next call.
                rgvServiceConditions.Columns[i].HeaderText = LineItemBL.ServiceConditions[i - 2].CondName;
                foreach (GridViewRowInfo row in rgvServiceConditions.Rows)
                {
                    if (row.Index == (int)gridRowIndexOnLiquid.P1 || row.Index == (int)gridRowIndexOnLiquid.P2)
                    {
                        // Every condition column starts with P1 and P2 editable; the second pass
                        // re-locks one of them in odd columns when a three-way mode is on.
                        rgvServiceConditions.Rows[row.Index].Cells[i].ReadOnly = false;
                        rgvServiceConditions.Rows[row.Index].Cells[i].Style.BackColor = System.Drawing.Color.White;
                    }

                }
            }
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                int r;
                // r is i modulo 2, so r is 1 for columns 3, 5 and so on.
                Math.DivRem(i, 2, out r);
                if (r == 1)
                {
                    foreach (GridViewRowInfo row in rgvServiceConditions.Rows)
                    {
                        // Converging copies P2 and diverting copies P1. With i = 3, column 2's P2
                        // cell goes into column 3 and into ServiceConditions[1].P2, in condition
                        // 0's P2 unit.
                        if (LineItemBL.ServiceConditions.IsConverging3Way)
                        {
                            if (row.Index == (int)gridRowIndexOnLiquid.P2)
                            {
                                rgvServiceConditions.Rows[row.Index].Cells[i].ReadOnly = true;
                                rgvServiceConditions.Rows[row.Index].Cells[i].Style.BackColor = System.Drawing.Color.AntiqueWhite;
                                rgvServiceConditions.Rows[row.Index].Cells[i].Value = rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value;
                                // The model value is only updated when the source cell has text;
                                // an empty source still copies to the cell but leaves the model
                                // value as it was.
                                if (rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value != null && rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value.ToString() != string.Empty)
                                {
                                    LineItemBL.ServiceConditions[i - 2].P2 = new tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value), LineItemBL.ServiceConditions[0].P2.uomId);
                                }
                            }
                        }
                        else if (LineItemBL.ServiceConditions.IsDiverting3Way)
                        {
                            // Diverting locks P1 instead of P2 in the odd column, with the same
                            // copy from the column to the left.
                            if (row.Index == (int)gridRowIndexOnLiquid.P1)
                            {
                                rgvServiceConditions.Rows[row.Index].Cells[i].ReadOnly = true;
                                rgvServiceConditions.Rows[row.Index].Cells[i].Style.BackColor = System.Drawing.Color.AntiqueWhite;
                                rgvServiceConditions.Rows[row.Index].Cells[i].Value = rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value;
                                // As with P2, an empty source cell leaves the model's P1
                                // unchanged.
                                if (rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value != null && rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value.ToString() != string.Empty)
                                {
                                    LineItemBL.ServiceConditions[i - 2].P1 = new tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[row.Index].Cells[i - 1].Value), LineItemBL.ServiceConditions[0].P1.uomId);
                                }
                            }
                        }

                    }
                }

                // Runs for every column, not only odd ones, and needs P1 and P2 filled in both
                // column i-1 and column i. The row loop body runs once for each of the P1, P2 and
                // PD rows, each time writing the same PD.
                if (LineItemBL.ServiceConditions.IsConverging3Way || LineItemBL.ServiceConditions.IsDiverting3Way)
                {
                    foreach (GridViewRowInfo row in rgvServiceConditions.Rows)
                    {
                        if ((row.Index == (int)gridRowIndexOnLiquid.P1 || row.Index == (int)gridRowIndexOnLiquid.P2 || row.Index == (int)gridRowIndexOnLiquid.PD))
                        {
                            if (rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P1].Cells[i - 1].Value != null && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P1].Cells[i - 1].Value.ToString() != string.Empty
                                && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P2].Cells[i - 1].Value != null && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P2].Cells[i - 1].Value.ToString() != string.Empty
                                && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P1].Cells[i].Value != null && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P1].Cells[i].Value.ToString() != string.Empty
                                && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P2].Cells[i].Value != null && rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P2].Cells[i].Value.ToString() != string.Empty)
                            {
                                double P1 = Convert.ToDouble(rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P1].Cells[i].Value);
                                double P2 = Convert.ToDouble(rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.P2].Cells[i].Value);
                                // P2 is converted into P1's unit before subtracting. With P1 10
                                // and P2 4 in the same unit, PD is 6.
                                double PInP1uomID = UOMConversion.UnitConversion.ConvertPressure(P2, LineItemBL.ServiceConditions[0].P2.uomId, LineItemBL.ServiceConditions[0].P1.uomId);
                               
                                // PD is stored in unitId_FromGridView and shown through
                                // SetCommonFormat.
                                LineItemBL.ServiceConditions[i - 2].PD = new tUnitValue(P1 - PInP1uomID, unitId_FromGridView);
                                rgvServiceConditions.Rows[(int)gridRowIndexOnLiquid.PD].Cells[i].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PD.value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the spec is PctOpenPer, Pct20sFlow or NumOfStems. A ValueId of 9999 opens
        /// the custom-trim grid on the flow-curve page; any other value clears and disables the
        /// custom-trim controls and resets calculated stem and action values.
        /// </summary>
        private void DisplayCustomTrimUI(Spec Spec)
        {
            //ValueId is 9999 only when the user has selected "custom PctOpenPer"
            if (Spec.AttribId == (int)Attributes.PctOpenPer || Spec.AttribId == (int)Attributes.Pct20sFlow || Spec.AttribId == (int)Attributes.NumOfStems)
            {
                if (Spec.ValueId == 9999)
                {
                    chkCustomPctOpen.Checked = true;
                    // PctOpenPer becomes Required whenever custom mode is entered through any of
                    // the three attributes.
                    if (LineItemBL.SpecSet[Attributes.PctOpenPer] != null) LineItemBL.SpecSet[Attributes.PctOpenPer].Status = SpecStatus.Required;
                    // The attribute grid is editable when any of the three specs holds 9999, and
                    // read-only otherwise.
                    if ((LineItemBL.SpecSet[Attributes.PctOpenPer] != null && LineItemBL.SpecSet[Attributes.PctOpenPer].ValueId == 9999) ||
                        (LineItemBL.SpecSet[Attributes.Pct20sFlow] != null && LineItemBL.SpecSet[Attributes.Pct20sFlow].ValueId == 9999) ||
                        (LineItemBL.SpecSet[Attributes.NumOfStems] != null && LineItemBL.SpecSet[Attributes.NumOfStems].ValueId == 9999))
                    {
                        rgvFlowCurveSelectionAttribs.ReadOnly = false;
                    }
                    else
                    {
                        rgvFlowCurveSelectionAttribs.ReadOnly = true;
                    }
                    // The Attr column is always locked. Value is editable only for PctOpenPer,
                    // Pct20sFlow, NumOfStemsTrim and Action. PctOpenPer's value is shown with
                    // "[Other]" removed.
                    foreach (GridViewRowInfo row in rgvFlowCurveSelectionAttribs.Rows)
                    {
                        row.Cells["Attr"].ReadOnly = true;
                        if ((int)row.Cells["AttrID"].Value == (int)Attributes.PctOpenPer ||
                            (int)row.Cells["AttrID"].Value == (int)Attributes.Pct20sFlow ||
                            (int)row.Cells["AttrID"].Value == (int)Attributes.NumOfStemsTrim ||
                            (int)row.Cells["AttrID"].Value == (int)Attributes.Action)
                        {
                            row.Cells["Value"].ReadOnly = false;
                            if ((int)row.Cells["AttrID"].Value == (int)Attributes.PctOpenPer)
                            {
                                row.Cells["Value"].Value = LineItemBL.SpecSet[Attributes.PctOpenPer].ValueStr.Replace("[Other]", "");
                            }
                        }
                        else
                        {
                            row.Cells["Value"].ReadOnly = true;
                        }

                        //custom pct open is already selected;
                        //so we need to mark the field as current - so then it gets any entries that are made from the rad grid page
                        if ((Spec.AttribId == (int)Attributes.PctOpenPer && (int)row.Cells["AttrID"].Value == (int)Attributes.PctOpenPer) ||
                            (Spec.AttribId == (int)Attributes.Pct20sFlow && (int)row.Cells["AttrID"].Value == (int)Attributes.Pct20sFlow) ||
                            (Spec.AttribId == (int)Attributes.NumOfStemsTrim && (int)row.Cells["AttrID"].Value == (int)Attributes.NumOfStemsTrim) ||
                            (Spec.AttribId == (int)Attributes.Action && (int)row.Cells["AttrID"].Value == (int)Attributes.Action)
                           )
                        {
                            // The row for the changed attribute becomes current so entries made on
                            // the grid page land on it.
                            row.IsCurrent = true;
                        }
                    }

                    //Set the current cell
                    if (rgvFlowCurveSelectionAttribs.ColumnCount > 0)
                    {
                        // The Value column becomes current, only when the grid has columns.
                        rgvFlowCurveSelectionAttribs.Columns["Value"].IsCurrent = true;
                    }

                    //switch to the flow curve page if it is not there
                    if (rpvLineItem.SelectedPage != rpvpFlowCurve)
                    {
                        // The flow-curve page is brought forward so the custom-trim grid is shown.
                        rpvLineItem.SelectedPage = rpvpFlowCurve;
                    }

                    radSplitContainerFlowcurve.Visible = true;
                    radgrpCustomTrim.Visible = true;
                    radgrpCustomTrim.Enabled = true;
                }
                else
                {
                    // Leaving custom mode clears the custom text boxes and disables them along
                    // with the plot and accept buttons and both grids. It clears IsCustomTrim on
                    // both CommonShared and LineItemBL.
                    chkCustomPctOpen.Checked = false;
                    txtFlowCurveCustomPctOpen.Text = "";
                    txtFlowCurveCustomCv.Text = "";
                    txtFlowCurveCustomPctOpen.Enabled = false;
                    txtFlowCurveCustomCv.Enabled = false;
                    btnFlowCurvePlotCv.Enabled = false;
                    btnFlowCurveAccept.Enabled = false;
                    rgvFlowCurvePctOpen.ReadOnly = true;
                    rgvFlowCurveSelectionAttribs.ReadOnly = true;
                    CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = false;
                    // The actuator component supplies the option lists used below to reset
                    // calculated values.
                    int actuatorId = LineItemBL.GetComponentIdOfCompType((int)ComponentType.Actuator);
                    // Only the attribute that changed has its Other text cleared.
                    if (Spec.AttribId == (int)Attributes.PctOpenPer)
                    {
                        //if trim is NOT custom
                        LineItemBL.SpecSet[Attributes.PctOpenPer].Other = "";
                    }
                    if (Spec.AttribId == (int)Attributes.CutOff)
                    {
                        LineItemBL.SpecSet[Attributes.CutOff].Other = "";
                    }
                    // When NumOfStems is Calculated, its ValueId becomes the first option marked
                    // valid in the actuator's NumOfStems spec. If none is valid, the value is left
                    // unchanged.
                    if (LineItemBL.SpecSet[Attributes.NumOfStems] != null && LineItemBL.SpecSet[Attributes.NumOfStems].Status == SpecStatus.Calculated)
                    {
                        Spec actuatorNumOfStem = (Spec)LineItemBL.Components[actuatorId].SpecSet[Attributes.NumOfStems];
                        foreach (SpecOption stemObj in actuatorNumOfStem.SpecOptionSet)
                        {
                            SpecOption stemObjA = (SpecOption)stemObj;
                            if (stemObjA.isValid == true)
                            {
                                LineItemBL.SpecSet[Attributes.NumOfStems].ValueId = stemObjA.ValueId;
                                break;
                            }

                        }
                    }
                    // Action is reset in the same way, from the first valid option in the
                    // actuator's Action spec.
                    if (LineItemBL.SpecSet[Attributes.Action] != null && LineItemBL.SpecSet[Attributes.Action].Status == SpecStatus.Calculated)
                    {
                        Spec trimCutOff = (Spec)LineItemBL.Components[actuatorId].SpecSet[Attributes.Action];
                        foreach (SpecOption stemObj in trimCutOff.SpecOptionSet)
                        {
                            SpecOption stemObjA = (SpecOption)stemObj;
                            if (stemObjA.isValid == true)
                            {
                                LineItemBL.SpecSet[Attributes.Action].ValueId = stemObjA.ValueId;
                                break;
                            }

                        }
                    }
                    // Refreshes the spec grid so the reset values and cleared Other text show at
                    // once.
                    rgvSpecSet.MasterTemplate.Refresh();
                }
            }
        }

    }
}
