/*
 * Checks the service-conditions grid of the Lineitems form column by column and reports which
 * required inputs are missing. A cell counts as empty when its value is null, "" or "...". Each
 * empty required row marks that column's LineItemBL.ServiceConditions entry as failed. Which rows
 * are required depends on the two-phase checkbox, the entry's fluid state, the three-way diverting
 * flag, the slurry fluid type and the calculation type. Columns holding at least one value also
 * add the labels of their empty rows to one deduplicated message. Calls from the calculate button
 * either show that message or go on through PressureValidation, CheckFlashingVaporPressure and
 * CheckPipeDataOther in that order.
 */
using System;
using System.Windows.Forms;
using AL.Common;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using BL.CPQ;
using Shared;
using static Shared.CommonShared;
using System.Text;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Each column gets two passes: first the fail checks set ServiceCond_Fail and note whether
        /// the column holds any value, then, for columns with a value, the label pass names the
        /// empty rows. Side effects go beyond the return value: fail flags are rewritten on the
        /// shared ServiceConditions entries, slurry columns may get "0" written into grid cells,
        /// and a message box can appear. The bool result is decided after the loop from the fail
        /// flags, the calling button and the follow-up checks.
        /// </summary>
        private bool CheckServiceCondValidation()
        {
            // Runs before any grid cell or ServiceConditions entry is read, so every check below
            // sees the state this call leaves behind.
            SetFluidPeroperties(true, false); 

            // The prefix "Please ensure " is 14 characters long. Each label is appended with a
            // trailing ", " so the final message can drop the last two characters, and the length
            // test after the loop compares against this prefix.
            StringBuilder missingParts = new StringBuilder("Please ensure ");


            // Per-column flag, cleared at the end of every loop pass. It is set when any checked
            // row of the current column holds a value, and it gates the label pass, so a column
            // left wholly blank adds no labels.
            bool atleastOneValueNotNull = false;
            // Set once any column held a value and later reused as the method's result. On its own
            // it says nothing about missing rows; the decision comes after the loop.
            bool failValidation = false;
            // True when the radio in row 3 of the first column is on. It only chooses whether the
            // message names Outlet-P2 (row 3) or Pressure Drop (row 4); the fail checks never read
            // it.
            bool isValid = false;
            // Reads the visual cell element, not the cell value, because the radio lives as a
            // child element of that cell.
            GridCellElement gridElement = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[3], rgvServiceConditions.Columns[0]);
            // When no element comes back, isValid stays false and the message falls back to naming
            // Pressure Drop rather than Outlet-P2.
            if (gridElement != null)
            {
                // Only the first child is inspected, and only when its Name is "RadRadio_P2"; any
                // other first child leaves isValid false.
                if (gridElement.Children[0].Name == "RadRadio_P2")
                {
                    // The cast assumes that child is a RadToggleButtonElement. ToggleState.On sets
                    // isValid; Off or Indeterminate clears it.
                    if (((RadToggleButtonElement)gridElement.Children[0]).ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }
            }
            // Grid columns 0 and 1 hold no service condition. Column u maps to ServiceConditions[u
            // - 2], so column 2 is condition 0 and the last column visited is MaxServiceConditions
            // + 1. With MaxServiceConditions at 3, for instance, the loop visits columns 2, 3 and
            // 4 for conditions 0, 1 and 2.
            for (int u = 2; u < CommonShared.MaxServiceConditions + 2; u++)
            {

                // The fail flag is reset only when CheckVpWaring for this condition is false. When
                // it is true, a fail flag set earlier is kept, so the column can count as failed
                // even if every row below is filled.
                if (!CheckVpWaring[u - 2])
                {
                    LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = false;
                }
                // In two-phase mode every column is checked regardless of ServiceConditionExist or
                // fluid state. Rows 0 to 13 are all required except row 5, which this method never
                // reads.
                if (chkTwoPhase.Checked)
                {
                    // Every row test has this shape: null, "..." or "" fails the condition,
                    // anything else marks the column as holding a value. Equals runs on the cell's
                    // object value, so a non-string value such as a number never equals "..." or
                    // "" and counts as filled.
                    if (rgvServiceConditions.Rows[0].Cells[u].Value == null || rgvServiceConditions.Rows[0].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[0].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }
                    // Row 1 is Gas Flow by the message labels; two-phase needs liquid flow and gas
                    // flow together.
                    if (rgvServiceConditions.Rows[1].Cells[u].Value == null || rgvServiceConditions.Rows[1].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[1].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }
                    // Row 2, Inlet-P1, is required in every branch that checks rows.
                    if (rgvServiceConditions.Rows[2].Cells[u].Value == null || rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    // Both row 4 (Pressure Drop) and row 3 (Outlet-P2) are required here whatever
                    // the P2 radio shows. An empty row 4 fails the column even when the user
                    // entered P2 directly.
                    if (rgvServiceConditions.Rows[4].Cells[u].Value == null || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[4].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    // By the message labels, rows 6, 7, 13, 8 and 10 are Temperature, Vapor
                    // Pressure, Critical Pressure, Density and Viscosity, and rows 9, 12 and 11
                    // are Gas M.W., Cp/Cv and Comp. Factor (Z). Two-phase requires the liquid and
                    // the gas property rows together.
                    if (rgvServiceConditions.Rows[6].Cells[u].Value == null || rgvServiceConditions.Rows[6].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[7].Cells[u].Value == null || rgvServiceConditions.Rows[7].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[7].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    // Two-phase mode does no slurry defaulting, unlike the liquid and vapor
                    // branches. An empty Vapor Pressure, Critical Pressure or Viscosity cell
                    // therefore fails here even for a slurry fluid.
                    if (rgvServiceConditions.Rows[13].Cells[u].Value == null || rgvServiceConditions.Rows[13].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[13].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[10].Cells[u].Value == null || rgvServiceConditions.Rows[10].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[10].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[9].Cells[u].Value == null || rgvServiceConditions.Rows[9].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[9].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[12].Cells[u].Value == null || rgvServiceConditions.Rows[12].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[12].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }

                    if (rgvServiceConditions.Rows[11].Cells[u].Value == null || rgvServiceConditions.Rows[11].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[11].Cells[u].Value.Equals(""))
                    {
                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                    }
                    else
                    {
                        atleastOneValueNotNull = true;
                    }
                }
                else
                {
                    // Outside two-phase mode a column is checked only when its entry exists. For a
                    // missing entry, or a fluid state that is neither Liquid nor Vapor, no row is
                    // checked, the column never sets atleastOneValueNotNull, and the fail flag
                    // keeps whatever the reset above left.
                    if (LineItemBL.ServiceConditions[u - 2].ServiceConditionExist)
                    {
                        // Liquid requires the liquid flow in row 0 rather than gas flow in row 1,
                        // plus density in row 8 and the liquid property rows 7, 13 and 10.
                        if (LineItemBL.ServiceConditions[u - 2].FluidStateID_Cond == (int)FluidState.Liquid)
                        {
                            if (rgvServiceConditions.Rows[0].Cells[u].Value == null || rgvServiceConditions.Rows[0].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[0].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[2].Cells[u].Value == null || rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                            // For a three-way diverting valve rows 4 and 3 are skipped and counted
                            // as holding a value. An existing liquid or vapor column on a
                            // diverting valve therefore always enters the label pass, even when
                            // all its cells are blank.
                            if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                            {
                                if (rgvServiceConditions.Rows[4].Cells[u].Value == null || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[4].Cells[u].Value.Equals(""))
                                {
                                    LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                                }
                                else
                                {
                                    atleastOneValueNotNull = true;
                                }
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                            // IsDiverting3Way is read from the collection, not from the entry, so
                            // the skip applies to every column alike.
                            if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                            {
                                if (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))
                                {
                                    LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                                }
                                else
                                {
                                    atleastOneValueNotNull = true;
                                }
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[6].Cells[u].Value == null || rgvServiceConditions.Rows[6].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            // Density is checked before the slurry step. A missing density
                            // therefore fails a liquid column and also blocks the zero defaults
                            // below.
                            if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                            // For a slurry fluid, empty Vapor Pressure, Critical Pressure and
                            // Viscosity cells are written back to the grid as "0" before they are
                            // checked, so they pass. FluidType comes from the collection's
                            // FluidDetails, so it is the same for every column.
                            if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (int)FluidTypeEnum.Slurry)
                            {
                                // Defaults are written only while this condition has not failed
                                // yet. That covers rows 0, 2, 4, 3, 6 and 8 and any fail kept
                                // through CheckVpWaring. A column missing Temperature, say, keeps
                                // its empty property cells and fails on them too.
                                if (!LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail)
                                {
                                    // Only null and "" are replaced. A "..." placeholder is left
                                    // in place and still fails the check below. The write changes
                                    // the grid itself, so the zero stays visible after the call
                                    // returns.
                                    if (rgvServiceConditions.Rows[7].Cells[u].Value == null || rgvServiceConditions.Rows[7].Cells[u].Value.Equals(""))
                                    {
                                        rgvServiceConditions.Rows[7].Cells[u].Value = "0";
                                    }
                                    if (rgvServiceConditions.Rows[13].Cells[u].Value == null || rgvServiceConditions.Rows[13].Cells[u].Value.Equals(""))
                                    {
                                        rgvServiceConditions.Rows[13].Cells[u].Value = "0";
                                    }
                                    if (rgvServiceConditions.Rows[10].Cells[u].Value == null || rgvServiceConditions.Rows[10].Cells[u].Value.Equals(""))
                                    {
                                        rgvServiceConditions.Rows[10].Cells[u].Value = "0";
                                    }
                                }
                            }
                            // These three checks run after the defaults, so for a slurry column
                            // that passed the earlier rows they see "0" and count it as a value.
                            if (rgvServiceConditions.Rows[7].Cells[u].Value == null || rgvServiceConditions.Rows[7].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[7].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[13].Cells[u].Value == null || rgvServiceConditions.Rows[13].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[13].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[10].Cells[u].Value == null || rgvServiceConditions.Rows[10].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[10].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                        }
                        else if (LineItemBL.ServiceConditions[u - 2].FluidStateID_Cond == (int)FluidState.Vapor)
                        {
                            // Vapor requires gas flow in row 1 instead of liquid flow in row 0,
                            // density in row 8 and the gas property rows 9, 12 and 11. Rows 7, 13
                            // and 10 are not checked.
                            if (rgvServiceConditions.Rows[1].Cells[u].Value == null || rgvServiceConditions.Rows[1].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[1].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[2].Cells[u].Value == null || rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                            {
                                // An empty Pressure Drop fails a vapor column only for the three
                                // calculation types tested next. For any other type the empty cell
                                // is counted as a value and the column passes this row.
                                if (rgvServiceConditions.Rows[4].Cells[u].Value == null || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[4].Cells[u].Value.Equals(""))
                                {
                                    // calculationType is compared with members of two enums,
                                    // ControlValveType and CalculationType, through GetHashCode.
                                    // For an int-based enum that is the member's integer value, so
                                    // each test matches numbers, not enum types.
                                    if (LineItemBL.ServiceConditions.calculationType == CommonEnum.ControlValveType.Globe.GetHashCode() || LineItemBL.ServiceConditions.calculationType == CommonEnum.ControlValveType.ORifice.GetHashCode() || LineItemBL.ServiceConditions.calculationType == CommonEnum.CalculationType.MinimumCv.GetHashCode())
                                    {
                                        LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                                    }
                                    else
                                    {
                                        atleastOneValueNotNull = true;
                                    }
                                }
                                else
                                {
                                    atleastOneValueNotNull = true;
                                }
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                            if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                            {
                                if (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))
                                {
                                    LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                                }
                                else
                                {
                                    atleastOneValueNotNull = true;
                                }
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[6].Cells[u].Value == null || rgvServiceConditions.Rows[6].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            // Row 9, Gas M.W., is required for vapor and is not among the rows the
                            // slurry step fills in.
                            if (rgvServiceConditions.Rows[9].Cells[u].Value == null || rgvServiceConditions.Rows[9].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[9].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                            // Vapor slurry defaulting works like the liquid one but fills rows 8,
                            // 12 and 11. Because density is among them, a vapor slurry column can
                            // pass with Density left blank, while a liquid one cannot.
                            if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (int)FluidTypeEnum.Slurry)
                            {
                                // As in the liquid branch, rows 1, 2, 4, 3, 6 and 9 must have
                                // passed or been skipped, and no fail may have been kept through
                                // CheckVpWaring, before any zero is written.
                                if (!LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail)
                                {
                                    if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                                    {
                                        rgvServiceConditions.Rows[8].Cells[u].Value = "0";
                                    }
                                    if (rgvServiceConditions.Rows[12].Cells[u].Value == null || rgvServiceConditions.Rows[12].Cells[u].Value.Equals(""))
                                    {
                                        rgvServiceConditions.Rows[12].Cells[u].Value = "0";
                                    }
                                    if (rgvServiceConditions.Rows[11].Cells[u].Value == null || rgvServiceConditions.Rows[11].Cells[u].Value.Equals(""))
                                    {
                                        rgvServiceConditions.Rows[11].Cells[u].Value = "0";
                                    }
                                }
                            }
                            // Read after the defaults, so a zero written just above counts as a
                            // value here.
                            if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                            if (rgvServiceConditions.Rows[12].Cells[u].Value == null || rgvServiceConditions.Rows[12].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[12].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }

                            if (rgvServiceConditions.Rows[11].Cells[u].Value == null || rgvServiceConditions.Rows[11].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[11].Cells[u].Value.Equals(""))
                            {
                                LineItemBL.ServiceConditions[u - 2].ServiceCond_Fail = true;
                            }
                            else
                            {
                                atleastOneValueNotNull = true;
                            }
                        }
                    }
                }

                // The message is built only for columns that hold at least one value. The rows
                // listed here follow the same fluid-state branches as the fail checks. Of rows 3
                // and 4 only the one chosen by isValid is named. Pressure Drop is also named when
                // P1 is given but the derived P2 is empty (a refused drop), since the fail checks
                // require P2 too.
                if (atleastOneValueNotNull)
                {
                    // Two-phase columns are labelled for every row the fail pass required, Liquid
                    // Flow and Gas Flow included. Calculation type and diverting flag play no part
                    // in this branch.
                    if (chkTwoPhase.Checked)
                    {
                        if (rgvServiceConditions.Rows[0].Cells[u].Value == null || rgvServiceConditions.Rows[0].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[0].Cells[u].Value.Equals(""))
                        {
                            // The Contains test keeps each label once across all columns. If
                            // columns 2 and 3 both lack Liquid Flow, the message lists it a single
                            // time, in the order labels were first found.
                            if (!missingParts.ToString().Contains("Liquid Flow, "))
                                missingParts.Append("Liquid Flow, ");
                        }
                        if (rgvServiceConditions.Rows[1].Cells[u].Value == null || rgvServiceConditions.Rows[1].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[1].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Gas Flow, "))
                                missingParts.Append("Gas Flow, ");
                        }
                        if (rgvServiceConditions.Rows[2].Cells[u].Value == null || rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Inlet-P1, "))
                                missingParts.Append("Inlet-P1, ");
                        }

                        if (isValid)
                        {
                            if (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))
                                if (!missingParts.ToString().Contains("Outlet-P2, "))
                                    missingParts.Append("Outlet-P2, ");
                        }
                        else
                        {
                            // Trace: row 2 = "100", row 4 = "20", row 3 = "" gives a true second
                            // part, so Pressure Drop is named although row 4 has a value. With row
                            // 3 = "80" it is not named.
                            if (rgvServiceConditions.Rows[4].Cells[u].Value == null || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("") || (rgvServiceConditions.Rows[2].Cells[u].Value != null && !rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") && !rgvServiceConditions.Rows[2].Cells[u].Value.Equals("") && (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))))
                                if (!missingParts.ToString().Contains("Pressure Drop, "))
                                    missingParts.Append("Pressure Drop, ");
                        }
                        if (rgvServiceConditions.Rows[6].Cells[u].Value == null || rgvServiceConditions.Rows[6].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Temperature, "))
                                missingParts.Append("Temperature, ");
                        }
                        if (rgvServiceConditions.Rows[7].Cells[u].Value == null || rgvServiceConditions.Rows[7].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[7].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Vapor Pressure, "))
                                missingParts.Append("Vapor Pressure, ");
                        }
                        if (rgvServiceConditions.Rows[13].Cells[u].Value == null || rgvServiceConditions.Rows[13].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[13].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Critical Pressure, "))
                                missingParts.Append("Critical Pressure, ");
                        }
                        if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Density, "))
                                missingParts.Append("Density, ");
                        }
                        if (rgvServiceConditions.Rows[10].Cells[u].Value == null || rgvServiceConditions.Rows[10].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[10].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Viscosity, "))
                                missingParts.Append("Viscosity, ");
                        }
                        if (rgvServiceConditions.Rows[9].Cells[u].Value == null || rgvServiceConditions.Rows[9].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[9].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Gas M.W., "))
                                missingParts.Append("Gas M.W., ");
                        }
                        if (rgvServiceConditions.Rows[12].Cells[u].Value == null || rgvServiceConditions.Rows[12].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[12].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Cp/Cv, "))
                                missingParts.Append("Cp/Cv, ");
                        }
                        if (rgvServiceConditions.Rows[11].Cells[u].Value == null || rgvServiceConditions.Rows[11].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[11].Cells[u].Value.Equals(""))
                        {
                            if (!missingParts.ToString().Contains("Comp. Factor (Z), "))
                                missingParts.Append("Comp. Factor (Z), ");
                        }
                    }
                    else
                    {

                        // Outside two-phase mode labels come only from existing entries in liquid
                        // or vapor state, the same set the fail pass checked.
                        if (LineItemBL.ServiceConditions[u - 2].ServiceConditionExist)
                        {
                            if (LineItemBL.ServiceConditions[u - 2].FluidStateID_Cond == (int)FluidState.Liquid)
                            {
                                if (rgvServiceConditions.Rows[0].Cells[u].Value == null || rgvServiceConditions.Rows[0].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[0].Cells[u].Value.Equals(""))
                                {

                                    // For the MinimumCv calculation type an empty flow row is
                                    // reported as Required CV instead of Liquid Flow. The fail
                                    // check on row 0 is the same either way.
                                    if (LineItemBL.ServiceConditions.calculationType == CommonEnum.CalculationType.MinimumCv.GetHashCode())
                                    {
                                        if (!missingParts.ToString().Contains("Required CV, "))
                                            missingParts.Append("Required CV, ");
                                    }
                                    else
                                    {
                                        if (!missingParts.ToString().Contains("Liquid Flow, "))
                                            missingParts.Append("Liquid Flow, ");
                                    }
                                }
                                if (rgvServiceConditions.Rows[2].Cells[u].Value == null || rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Inlet-P1, "))
                                        missingParts.Append("Inlet-P1, ");
                                }
                                if (isValid)
                                {
                                    // On a diverting valve neither Outlet-P2 nor Pressure Drop is
                                    // named, matching the fail checks that skip rows 3 and 4.
                                    if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                                    {
                                        if (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))
                                            if (!missingParts.ToString().Contains("Outlet-P2, "))
                                                missingParts.Append("Outlet-P2, ");
                                    }
                                }
                                else
                                {
                                    if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                                    {
                                        if (rgvServiceConditions.Rows[4].Cells[u].Value == null || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("") || (rgvServiceConditions.Rows[2].Cells[u].Value != null && !rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") && !rgvServiceConditions.Rows[2].Cells[u].Value.Equals("") && (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))))
                                            if (!missingParts.ToString().Contains("Pressure Drop, "))
                                                missingParts.Append("Pressure Drop, ");
                                    }
                                }
                                if (rgvServiceConditions.Rows[6].Cells[u].Value == null || rgvServiceConditions.Rows[6].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Temperature, "))
                                        missingParts.Append("Temperature, ");
                                }
                                // Vapor Pressure, Critical Pressure and Viscosity are read after
                                // any slurry defaults. Cells already set to "0" are not named;
                                // only cells still empty are.
                                if (rgvServiceConditions.Rows[7].Cells[u].Value == null || rgvServiceConditions.Rows[7].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[7].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Vapor Pressure, "))
                                        missingParts.Append("Vapor Pressure, ");
                                }

                                if (rgvServiceConditions.Rows[13].Cells[u].Value == null || rgvServiceConditions.Rows[13].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[13].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Critical Pressure, "))
                                        missingParts.Append("Critical Pressure, ");
                                }
                                if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Density, "))
                                        missingParts.Append("Density, ");
                                }
                                if (rgvServiceConditions.Rows[10].Cells[u].Value == null || rgvServiceConditions.Rows[10].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[10].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Viscosity, "))
                                        missingParts.Append("Viscosity, ");
                                }
                            }
                            else if (LineItemBL.ServiceConditions[u - 2].FluidStateID_Cond == (int)FluidState.Vapor)
                            {
                                // Vapor columns report row 1 rather than row 0. Again Required CV
                                // replaces the flow label when the calculation type is MinimumCv.
                                if (rgvServiceConditions.Rows[1].Cells[u].Value == null || rgvServiceConditions.Rows[1].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[1].Cells[u].Value.Equals(""))
                                {
                                    if (LineItemBL.ServiceConditions.calculationType == CommonEnum.CalculationType.MinimumCv.GetHashCode())
                                    {
                                        if (!missingParts.ToString().Contains("Required CV, "))
                                            missingParts.Append("Required CV, ");
                                    }
                                    else
                                    {
                                        if (!missingParts.ToString().Contains("Gas Flow, "))
                                            missingParts.Append("Gas Flow, ");
                                    }
                                }
                                if (rgvServiceConditions.Rows[2].Cells[u].Value == null || rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Inlet-P1, "))
                                        missingParts.Append("Inlet-P1, ");
                                }
                                if (isValid)
                                {
                                    if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                                    {
                                        if (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))
                                            if (!missingParts.ToString().Contains("Outlet-P2, "))
                                                missingParts.Append("Outlet-P2, ");
                                    }
                                }
                                else
                                {
                                    if (!LineItemBL.ServiceConditions.IsDiverting3Way)
                                    {
                                        if (rgvServiceConditions.Rows[4].Cells[u].Value == null || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[4].Cells[u].Value.Equals("") || (rgvServiceConditions.Rows[2].Cells[u].Value != null && !rgvServiceConditions.Rows[2].Cells[u].Value.Equals("...") && !rgvServiceConditions.Rows[2].Cells[u].Value.Equals("") && (rgvServiceConditions.Rows[3].Cells[u].Value == null || rgvServiceConditions.Rows[3].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[3].Cells[u].Value.Equals(""))))
                                            if (!missingParts.ToString().Contains("Pressure Drop, "))
                                                missingParts.Append("Pressure Drop, ");
                                    }
                                }
                                if (rgvServiceConditions.Rows[6].Cells[u].Value == null || rgvServiceConditions.Rows[6].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Temperature, "))
                                        missingParts.Append("Temperature, ");
                                }
                                // Rows 8, 12 and 11 are read after the vapor slurry defaults, so a
                                // defaulted density or gas property is not named.
                                if (rgvServiceConditions.Rows[8].Cells[u].Value == null || rgvServiceConditions.Rows[8].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Density, "))
                                        missingParts.Append("Density, ");
                                }
                                if (rgvServiceConditions.Rows[9].Cells[u].Value == null || rgvServiceConditions.Rows[9].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[9].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Gas M.W., "))
                                        missingParts.Append("Gas M.W., ");
                                }
                                if (rgvServiceConditions.Rows[12].Cells[u].Value == null || rgvServiceConditions.Rows[12].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[12].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Cp/Cv, "))
                                        missingParts.Append("Cp/Cv, ");
                                }
                                if (rgvServiceConditions.Rows[11].Cells[u].Value == null || rgvServiceConditions.Rows[11].Cells[u].Value.Equals("...") || rgvServiceConditions.Rows[11].Cells[u].Value.Equals(""))
                                {
                                    if (!missingParts.ToString().Contains("Comp. Factor (Z), "))
                                        missingParts.Append("Comp. Factor (Z), ");
                                }
                            }
                        }
                    }

                    // Set for each column that held a value, whether or not anything was missing.
                    // It only records that some column was filled.
                    failValidation = true;
                }

                // Cleared so the next column is judged on its own values only.
                atleastOneValueNotNull = false;
            }

            // Exists looks at every condition's fail flag, including one kept through
            // CheckVpWaring without any empty row in this call.
            if (LineItemBL.ServiceConditions.Exists(x => x.ServiceCond_Fail == true))
            {
                // Length above 15 means at least one label follows the 14-character prefix; the
                // shortest label, "Cp/Cv, ", brings it to 21. With failures but no filled column,
                // failValidation is still false here, and the method returns false without a
                // message.
                if (failValidation && missingParts.Length > 15)
                {
                    // Only a call from the calculate button shows the message and turns the result
                    // to false. Any other caller gets true back as long as some column held a
                    // value, even with failures present.
                    if (LineItemBL.IsCalledFromCalculateButton)
                    {
                        // Drops the final ", " and completes the sentence: "Please ensure
                        // Inlet-P1, Temperature, " becomes "Please ensure Inlet-P1, Temperature is
                        // not left empty."
                        RadMessageBox.Show(missingParts.ToString().Substring(0, missingParts.Length - 2) + " is not left empty.",CommonShared.AppTitle,MessageBoxButtons.OK, RadMessageIcon.Info);
                        // False here also stops the three follow-up checks below.
                        failValidation = false;
                    }
                }
            }
            else
            {
                // With no fail flag anywhere the grid passes, even if every column was blank.
                failValidation = true;
            }

            // The follow-up checks form a chain. Each runs only when the previous result is true
            // and the call came from the calculate button, and its result replaces the method's
            // result. Other callers skip all three.
            if (failValidation && LineItemBL.IsCalledFromCalculateButton)
                failValidation = PressureValidation();

            // Runs only after pressure validation returned true.
            if (failValidation && LineItemBL.IsCalledFromCalculateButton)
                failValidation = CheckFlashingVaporPressure();

            // Last link of the chain; its result is what the method returns for calculate-button
            // calls that got this far.
            if (failValidation && LineItemBL.IsCalledFromCalculateButton)
                failValidation = CheckPipeDataOther();

            // False comes from a shown message, a failed follow-up check, or failures with no
            // filled column. With failures but no label collected, the result stays true and, from
            // the calculate button, the follow-up checks still run.
            return failValidation;
        }
    }
}
