/*
 * Finds service-condition columns of the line-item grid that are only partly filled, and colours
 * the sizing result cells of one condition. ClearIncompleteServiceCond scans the input rows of
 * each condition column. The rows it checks depend on the two-phase checkbox and on the
 * condition's fluid state. ForeColor_SizingWarning reads the computed values in
 * LineItemBL.ServiceConditions for one condition. It then colours its Cv, noise, velocity and
 * status cells against limits stored on the same collection. Both methods read fixed grid row
 * indexes, so those rows must stay where they are in the grid layout.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BL;
using BL.CPQ;
using AL.CPQ.Forms;
using Shared;
using AL.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using System.Drawing.Design;
using DL;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Returns true when at least one condition column is incomplete, meaning its checked rows
        /// hold both filled and empty cells. A fully filled or fully empty column passes. An empty
        /// grid returns false at once.
        /// </summary>
        private bool ClearIncompleteServiceCond()
        {
            bool retVal = false; ///< set as true if values are to be entered on parameters
            // Without this early exit the Rows[rowindex] lookups below would throw on a grid with
            // no rows.
            if (rgvServiceConditions.Rows.Count <= 0)
            {
                return retVal;
            }
            bool isEmpty = false;
            bool isNotEmpty = false;
            int[] clearindex = new int[CommonShared.MaxServiceConditions];
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                clearindex[i] = -1;
            }
            bool allClearFlag = false;

            // Grid columns 2 to MaxServiceConditions + 1 map to conditions 0 to
            // MaxServiceConditions - 1. With a maximum of 4, the scan covers columns 2 to 5 and
            // ServiceConditions[0..3]. The grid therefore needs at least 13 rows and that many
            // columns.
            for (int colindex = 2; colindex < CommonShared.MaxServiceConditions + 2; colindex++)
            {
                // The flags are reset for each column so that every condition is judged on its own
                // cells only.
                isEmpty = isNotEmpty = false;
                for (int rowindex = 6; rowindex <= 12; rowindex++)
                {
                    if (rowindex == 14) continue;/*not editable row*/

                    //not include incomplete for two phases
                    if (chkTwoPhase.Checked)
                    {
                        // A cell counts as filled when it holds a value other than null, "..." or
                        // the empty string. In two-phase mode all rows 6 to 12 are checked
                        // whatever the fluid state.
                        if (rgvServiceConditions.Rows[rowindex].Cells[colindex].Value != null
                            && rgvServiceConditions.Rows[rowindex].Cells[colindex].Value.Equals("...") == false
                            && rgvServiceConditions.Rows[rowindex].Cells[colindex].Value.Equals("") == false)
                        {
                            isNotEmpty = true;
                        }
                        else
                        {
                            isEmpty = true;
                        }
                    }
                    else if (this.LineItemBL.ServiceConditions[colindex - 2].FluidStateID_Cond == 8001)/*Normal - Liquid*/
                    {
                        // Within rows 6 to 12 this leaves rows 6, 7, 8 and 10 to be checked for a
                        // liquid condition.
                        if (!(rowindex == 1 /*IEC 60534 is non editable cell*/
                            || rowindex == 9 /*IEC 60534 is non editable cell*/
                            || rowindex == 11 /*IEC 60534 is non editable cell*/
                            || rowindex == 12 /*IEC 60534 is non editable cell*/
                             ))
                        {
                            if (rgvServiceConditions.Rows[rowindex].Cells[colindex].Value != null
                                && rgvServiceConditions.Rows[rowindex].Cells[colindex].Value.Equals("...") == false
                                && rgvServiceConditions.Rows[rowindex].Cells[colindex].Value.Equals("") == false)
                            {
                                isNotEmpty = true;
                            }
                            else
                            {
                                isEmpty = true;
                            }
                        }
                    }
                    else if (this.LineItemBL.ServiceConditions[colindex - 2].FluidStateID_Cond == 8002)/*Normal - Gas*/
                    {
                        // Together these skips leave rows 6, 8, 9, 11 and 12 to be checked for a
                        // gas condition.
                        if (rowindex == 0) continue;/*IEC 60534 is non editable cell*/
                        if (rowindex == 13) continue;/*ISA 75 - Liquid Pressure recovery factor*/
                        if (rowindex == 7) continue;/*ISA 75 - Liquid Critical Pressure ratio factor*/
                        if (rowindex == 10) continue;/*ISA 75 - Liquid Critical Pressure ratio factor*/

                        if (rgvServiceConditions.Rows[rowindex].Cells[colindex].Value != null
                            && rgvServiceConditions.Rows[rowindex].Cells[colindex].Value.Equals("...") == false
                            && rgvServiceConditions.Rows[rowindex].Cells[colindex].Value.Equals("") == false)
                        {
                            isNotEmpty = true;
                        }
                        else
                        {
                            isEmpty = true;
                        }
                    }
                }

                // Both flags true means mixed input. Both false also matches: this happens when
                // two-phase is off and the fluid state is neither 8001 nor 8002, because then no
                // row is examined.
                if (isEmpty == isNotEmpty) /*isEmpty and isNotEmpty will be equal for incomplete condition*/
                {
                    clearindex[colindex - 2] = colindex - 2;
                    allClearFlag = true;
                }
            }

            // True if any column was flagged in the loop above.
            return allClearFlag;
        }

        /// <summary>
        /// condNumber indexes LineItemBL.ServiceConditions while gridColIndex picks the grid
        /// column, so the caller must keep the two in step. Each block sets one result row: 18 for
        /// Cv, 25 for noise, 21 for outlet velocity and 17 for status.
        /// </summary>
        private void ForeColor_SizingWarning(int condNumber, int gridColIndex)
        {

            // Calculated Cv
            if (this.LineItemBL.ServiceConditions[condNumber].Cv == -4444)
            {
                // A Cv of -4444 is coloured red and also sets SizingFailflag to 1; this method
                // never sets the flag back to 0.
                rgvServiceConditions.Rows[18].Cells[gridColIndex].Style.ForeColor = Color.Red;
                LineItemBL.SizingFailflag = 1;
            }
            else if (this.LineItemBL.ServiceConditions.ratedCV != 0 &&
                     this.LineItemBL.ServiceConditions.ratedCV < this.LineItemBL.ServiceConditions[condNumber].Cv) /*Error*/
            {
                // A ratedCV of 0 skips this check. Otherwise a calculated Cv above the rated value
                // turns red: with rated 50, a Cv of 62 is red while a Cv of 40 stays black.
                rgvServiceConditions.Rows[18].Cells[gridColIndex].Style.ForeColor = Color.Red;
            }
            else /*Black*/
            {
                rgvServiceConditions.Rows[18].Cells[gridColIndex].Style.ForeColor = Color.Black;
            }


            // Sound Pressure Level - Valve + Pipe
            if (chkTwoPhase.Checked)
            {
                // In two-phase mode the noise cell is always black, so no noise limit applies
                // there.
                rgvServiceConditions.Rows[25].Cells[gridColIndex].Style.ForeColor = Color.Black;
            }
            else if (this.LineItemBL.ServiceConditions[condNumber].Noise.value - LineItemBL.ServiceConditions.additionalAttn >
                    LineItemBL.ServiceConditions.maxAllowableNoise)
            {
                // The attenuation is subtracted before the comparison. A noise of 90 with 5
                // attenuation against a limit of 85 gives 85, which is not greater, so the cell
                // stays black.
                rgvServiceConditions.Rows[25].Cells[gridColIndex].Style.ForeColor = Color.Red;
            }
            else /*Black*/
            {
                rgvServiceConditions.Rows[25].Cells[gridColIndex].Style.ForeColor = Color.Black;
            }



            if (this.LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8001) /*liquid*/
            {
                // The liquid velocity is converted from the unit of condition 0's outlet velocity
                // into the line item's velocity unit before it is compared with
                // LiquidVelocityLimit. Gas values are compared as stored. For any other fluid
                // state, row 21 keeps whatever colour it already had.
                if (UOMConversion.UnitConversion.ConvertVelocity(
                            this.LineItemBL.ServiceConditions[condNumber].VelocityValveOutlet.value,
                            this.LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId,
                            Convert.ToInt32(this.LineItemBL.VelocityUnit)) > this.LineItemBL.ServiceConditions.LiquidVelocityLimit)
                {
                    rgvServiceConditions.Rows[21].Cells[gridColIndex].Style.ForeColor = Color.Red;
                }
                else /*Black*/
                {
                    rgvServiceConditions.Rows[21].Cells[gridColIndex].Style.ForeColor = Color.Black;
                }
            }
            else if (this.LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8002)/*gas*/
            {
                if (this.LineItemBL.ServiceConditions[condNumber].VelocityValveOutlet.value > //this value already been converted
                            this.LineItemBL.ServiceConditions.GasVelocityLimit) /*Error*/
                {
                    rgvServiceConditions.Rows[21].Cells[gridColIndex].Style.ForeColor = Color.Red;
                }
                else /*Black*/
                {
                    rgvServiceConditions.Rows[21].Cells[gridColIndex].Style.ForeColor = Color.Black;
                }
            }

            // Status
            rgvServiceConditions.Rows[17].Cells[gridColIndex].Style.ForeColor = Color.Red;
            // Row 17 is first set red, so every non-liquid condition keeps a red status. For
            // liquids, status 5 and 9 give red, 7 gives green, 8 gives orange and any other value
            // gives black.
            if (this.LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8001) /*liquid*/
            {
                if (this.LineItemBL.ServiceConditions[condNumber].Status == 5) /*Red*/
                {
                    rgvServiceConditions.Rows[17].Cells[gridColIndex].Style.ForeColor = Color.Red;
                }
                else if (this.LineItemBL.ServiceConditions[condNumber].Status == 7) /*Green*/
                {
                    rgvServiceConditions.Rows[17].Cells[gridColIndex].Style.ForeColor = Color.Green;
                }
                else if (this.LineItemBL.ServiceConditions[condNumber].Status == 8) /*Orange*/
                {
                    rgvServiceConditions.Rows[17].Cells[gridColIndex].Style.ForeColor = Color.Orange;
                }
                else if (this.LineItemBL.ServiceConditions[condNumber].Status == 9) /*Red*/
                {
                    rgvServiceConditions.Rows[17].Cells[gridColIndex].Style.ForeColor = Color.Red;
                }
                else /*Black*/
                {
                    rgvServiceConditions.Rows[17].Cells[gridColIndex].Style.ForeColor = Color.Black;
                }
            }
        }
    }
}
