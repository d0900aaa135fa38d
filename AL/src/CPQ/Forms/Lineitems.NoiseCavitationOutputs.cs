/*
 * Shows the calculated cavitation and noise results for each service condition of a line item in
 * Telerik grid views, and sets which flashing-related input rows of the service-conditions grid
 * can be edited. All values are read from the ServiceConditions collection held by LineItemBL, and
 * each method writes one grid column. DisplayNoiseResults chooses between the gas-noise and
 * liquid-noise writers from the condition's fluid state ID, then draws the noise graphs. Each
 * noise writer first clears the same column of the other noise grid, so at most one noise grid
 * holds values for a column, and then brings its own tab page to the front.
 */
using System;
using System.Drawing;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;
using UOMConversion;

namespace AL.CPQ.Forms
{

    public partial class Lineitems : AL.Common.MDIChild
    {
        #region General Methods
        /// <summary>
        /// Unlocks or locks rows 9, 11 and 12 of grid column col, reading the condition at col - 2
        /// (grid column 2 is condition 0). The rows open when the fluid state ID is 8002 (the ID
        /// DisplayNoiseResults sends to the gas-noise grid) or when the condition is flashing.
        /// </summary>
        private void rgvServiceConditions_SetFlashingUI(int col)
        {
            // Flashing means the PV pressure is above the P2 pressure. Both are first converted to
            // bar absolute, so values entered in different units still compare correctly.
            bool isFlashing = false;
            double inPressure = UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[col - 2].P2.value, LineItemBL.ServiceConditions[col - 2].P2.uomId, UnitConversion.UOM_BARA);
            double outPressure = UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[col - 2].PV.value, LineItemBL.ServiceConditions[col - 2].PV.uomId, UnitConversion.UOM_BARA);
            // For example, P2 = 3 bara and PV = 4 bara sets isFlashing; if PV equals P2, the
            // condition is not flashing.
            if (outPressure > inPressure)
            {
                isFlashing = true;
            }

            // Both routes open the same three rows. A condition with another fluid state ID gets
            // them only when it is flashing.
            if (LineItemBL.ServiceConditions[col - 2].FluidStateID_Cond == 8002 || isFlashing)
            {
                rgvServiceConditions.Rows[12].Cells[col].ReadOnly = false;
                rgvServiceConditions.Rows[9].Cells[col].ReadOnly = false;
                rgvServiceConditions.Rows[11].Cells[col].ReadOnly = false;
            }
            else
            {
                // When the rows are locked, the cells show "..." and the stored K, MW and Z values
                // are reset to zero, including their calculated and manual variants. Stale gas
                // properties therefore do not stay in a condition that no longer uses them.
                rgvServiceConditions.Rows[12].Cells[col].ReadOnly = true;
                rgvServiceConditions.Rows[9].Cells[col].ReadOnly = true;
                rgvServiceConditions.Rows[11].Cells[col].ReadOnly = true;
                rgvServiceConditions.Rows[12].Cells[col].Value = "...";
                rgvServiceConditions.Rows[9].Cells[col].Value = "...";
                rgvServiceConditions.Rows[11].Cells[col].Value = "...";

                LineItemBL.ServiceConditions[col - 2].K = 0d;
                LineItemBL.ServiceConditions[col - 2].K_Calculated = 0d;
                LineItemBL.ServiceConditions[col - 2].MW = 0d;
                LineItemBL.ServiceConditions[col - 2].MW_Calculated = 0d;
                LineItemBL.ServiceConditions[col - 2].MW_CalcManual = 0d;
                LineItemBL.ServiceConditions[col - 2].Z = 0d;
                LineItemBL.ServiceConditions[col - 2].Z_Calculated = 0d;
                LineItemBL.ServiceConditions[col - 2].Z_CalcManual = 0d;
            }

            // The row captions in column 0 are rewritten on every call, whichever branch ran, so
            // they always show the current language's text.
            rgvServiceConditions.Rows[12].Cells[0].Value =
                    CommonShared.GetString((CommonShared.LanguageValue)4013);
            rgvServiceConditions.Rows[9].Cells[0].Value =
                 CommonShared.GetString((CommonShared.LanguageValue)4011);
            rgvServiceConditions.Rows[11].Cells[0].Value =
                    CommonShared.GetString((CommonShared.LanguageValue)4012);
        }
        #endregion

        #region RadGridView Methods For Cavitation, Gas Noise and Liquid Noise
        /// <summary>
        /// Writes the cavitation outputs of condition condNumber into grid column gridColIndex - 1.
        /// The cavitation grid is offset by one from the index used by the noise grids. Nothing is
        /// written unless the fluid state ID is 8001, so the column keeps its earlier contents for
        /// any other state.
        /// </summary>
        private void rgvCavitation_DisplayOutputs(int gridColIndex, int condNumber)
        {
            try
            {
                if (LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8001)
                {
                    // Rows 0–5 hold the formatted sigma and pressure values, in the order
                    // ProcessSigma, SigmaMR, PSE, SSE, SigmaV, SigmaP.
                    rgvCavitation.Rows[0].Cells[gridColIndex - 1].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].ProcessSigma);
                    // A SigmaMR of 0 is shown as 1, so the row reads "1" rather than "0" when that
                    // value is zero.
                    rgvCavitation.Rows[1].Cells[gridColIndex - 1].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].SigmaMR == 0 ? 1 : LineItemBL.ServiceConditions[condNumber].SigmaMR);
                    rgvCavitation.Rows[2].Cells[gridColIndex - 1].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].PSE);
                    rgvCavitation.Rows[3].Cells[gridColIndex - 1].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].SSE);
                    rgvCavitation.Rows[4].Cells[gridColIndex - 1].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].SigmaV);
                    rgvCavitation.Rows[5].Cells[gridColIndex - 1].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].SigmaP);
                    // Status 5 is also the status for which DisplayNoiseResults skips all noise
                    // output. In that case row 6 shows, in red, the text of Warning up to its
                    // first comma.
                    if (LineItemBL.ServiceConditions[condNumber].Status == 5)
                    {
                        // For example, a Warning of "A,B" shows "A". A Warning with no comma is
                        // shown whole.
                        var Warning = LineItemBL.ServiceConditions[condNumber].Warning.Split(',');
                        string avaulable = Warning[0];
                        rgvCavitation.Rows[6].Cells[gridColIndex - 1].Value = avaulable;
                        rgvCavitation.Rows[6].Cells[gridColIndex - 1].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Row 6 is first given the localized cavitation-initiation text. That text
                        // stays, in red, only for status 7, 8 or 9.
                        rgvCavitation.Rows[6].Cells[gridColIndex - 1].Value = CommonShared.GetString(CommonShared.CurrentLanguage, (int)CommonShared.LanguageValue.Caviation_Initiation);
                        if (LineItemBL.ServiceConditions[condNumber].Status == 7 || LineItemBL.ServiceConditions[condNumber].Status == 8 || LineItemBL.ServiceConditions[condNumber].Status == 9)
                        {
                            rgvCavitation.Rows[6].Cells[gridColIndex - 1].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            // Every other status replaces the text with the fixed English "No
                            // Cavitation" in black. The black colour also undoes red left from an
                            // earlier call on the same cell.
                            rgvCavitation.Rows[6].Cells[gridColIndex - 1].Value = "No Cavitation";
                            rgvCavitation.Rows[6].Cells[gridColIndex - 1].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Any exception from the writes above is passed on to the caller.
                throw er;
            }
        }
        /// <summary>
        /// Fills column gridColIndex of the gas-noise grid, rows 0–42, from condition condNumber.
        /// The liquid-noise column at the same index is cleared first. Most values pass through
        /// CommonBL.SetCommonFormat; Regime (row 20) and CLAUSE7 (row 28) are written as they are
        /// stored.
        /// </summary>
        private void rgvGasNoise_DisplayOutputs(int gridColIndex, int condNumber)
        {
            this.rgvLiquidNoise_Clear(gridColIndex);
            rgvGasNoise.Rows[0].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].K);
            rgvGasNoise.Rows[4].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Cv);
            rgvGasNoise.Rows[1].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fp);
            rgvGasNoise.Rows[2].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Flp);
            rgvGasNoise.Rows[3].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].FL);
            rgvGasNoise.Rows[5].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].T2GasNoise);
            rgvGasNoise.Rows[6].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].InletDensityGasNoise);
            rgvGasNoise.Rows[7].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].OutletDensityGasNoise);
            rgvGasNoise.Rows[8].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fd);
            rgvGasNoise.Rows[9].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Di);
            rgvGasNoise.Rows[10].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].An);
            rgvGasNoise.Rows[11].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Stp);
            rgvGasNoise.Rows[12].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Alpha);
            rgvGasNoise.Rows[13].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].X);
            rgvGasNoise.Rows[14].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Xvcc);
            rgvGasNoise.Rows[15].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Xc);
            rgvGasNoise.Rows[16].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].XB);
            rgvGasNoise.Rows[17].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].XCE);
            rgvGasNoise.Rows[18].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Pvc);
            rgvGasNoise.Rows[19].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Dj);
            rgvGasNoise.Rows[20].Cells[gridColIndex].Value = LineItemBL.ServiceConditions[condNumber].Regime;
            rgvGasNoise.Rows[21].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Wa);
            rgvGasNoise.Rows[22].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Wm);
            rgvGasNoise.Rows[23].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Lwi);
            rgvGasNoise.Rows[24].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Tvc);
            rgvGasNoise.Rows[25].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Cvc);
            rgvGasNoise.Rows[26].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Mvc);
            rgvGasNoise.Rows[27].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].PeakFrequency);
            rgvGasNoise.Rows[28].Cells[gridColIndex].Value = LineItemBL.ServiceConditions[condNumber].CLAUSE7;
            rgvGasNoise.Rows[29].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].C2);
            rgvGasNoise.Rows[30].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Mo);
            rgvGasNoise.Rows[31].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Lg);
            rgvGasNoise.Rows[32].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Lpi);
            rgvGasNoise.Rows[33].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Ps);
            rgvGasNoise.Rows[34].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fs);
            rgvGasNoise.Rows[35].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].DeltaTL);
            rgvGasNoise.Rows[36].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fr);
            rgvGasNoise.Rows[37].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fo);
            rgvGasNoise.Rows[38].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fg);
            rgvGasNoise.Rows[39].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].rhos);
            rgvGasNoise.Rows[40].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].LpAe1m);
            // Row 41 shows additionalAttn. This value is read from the ServiceConditions
            // collection itself, not from one condition, so every column shows the same
            // attenuation.
            rgvGasNoise.Rows[41].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(Convert.ToDouble(LineItemBL.ServiceConditions.additionalAttn));
            // Row 42 is the noise level minus the additional attenuation. The source level depends
            // on whether an orifice plate is accepted: LpAe1m when it is, Noise.value otherwise.
            // For example, LpAe1m = 85 and additionalAttn = 5 give 80.
            if (LineItemBL.IsOrificePlateAccepted > 0)
            {
                rgvGasNoise.Rows[42].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].LpAe1m - LineItemBL.ServiceConditions.additionalAttn);
            }
            else
            {
                rgvGasNoise.Rows[42].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Noise.value - LineItemBL.ServiceConditions.additionalAttn);
            }

            // The Cvc caption in row 25 depends on an exact, case-sensitive match of Regime
            // against "Regime I"; any other text gets the plain Cvc caption. Because the caption
            // sits in column 0, the last column displayed decides it for all columns.
            if (LineItemBL.ServiceConditions[condNumber].Regime == "Regime I")
            {
                rgvGasNoise.Rows[25].Cells[0].Value = CommonShared.GetString(CommonShared.LanguageValue.Cvc_Regime_I);
            }
            else
            {
                rgvGasNoise.Rows[25].Cells[0].Value = rgvGasNoise.Rows[25].Cells[0].Value = CommonShared.GetString(CommonShared.LanguageValue.Cvc);
            }

            // Switches the noise page view to the gas tab so the values just written are visible.
            rpvNoise_Selection.SelectedPage = rpvpGasNoise;
        }
        /// <summary>
        /// Fills column gridColIndex of the liquid-noise grid, rows 0–24, from condition
        /// condNumber, unless the condition's Warning contains localized string 7500 in the current
        /// language. The check is a substring match on the whole Warning text.
        /// </summary>
        private void rgvLiquidNoise_DisplayOutputs(int gridColIndex, int condNumber)
        {
            if (LineItemBL.ServiceConditions[condNumber].Warning.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, 7500)))
            {
                // When that text is present, every liquid row of the column is blanked. The
                // gas-noise column is left as it was on this path.
                rgvLiquidNoise.Rows[0].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[1].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[2].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[3].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[4].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[5].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[6].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[7].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[8].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[9].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[10].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[11].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[12].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[13].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[14].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[15].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[16].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[17].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[18].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[19].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[20].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[21].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[22].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[24].Cells[gridColIndex].Value = "";
                rgvLiquidNoise.Rows[23].Cells[gridColIndex].Value = "";
            }
            else
            {
                // The gas-noise column at the same index is cleared before the liquid values are
                // written, matching what the gas writer does for the liquid grid.
                this.rgvGasNoise_Clear(gridColIndex);
                rgvLiquidNoise.Rows[0].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Fp);
                rgvLiquidNoise.Rows[1].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Cp);
                rgvLiquidNoise.Rows[2].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].cL);
                rgvLiquidNoise.Rows[3].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Do);
                rgvLiquidNoise.Rows[4].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Liq_Di);
                rgvLiquidNoise.Rows[5].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].tp);
                rgvLiquidNoise.Rows[6].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].ringFrequency);
                rgvLiquidNoise.Rows[7].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].dpa);
                rgvLiquidNoise.Rows[8].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Xf);
                rgvLiquidNoise.Rows[9].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].XFZ);
                rgvLiquidNoise.Rows[10].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Liq_Dj);
                rgvLiquidNoise.Rows[11].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Uvc);
                rgvLiquidNoise.Rows[12].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Liq_Wm);
                rgvLiquidNoise.Rows[13].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].nCav);
                rgvLiquidNoise.Rows[14].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].nTurb);
                rgvLiquidNoise.Rows[15].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Liq_Wa);
                rgvLiquidNoise.Rows[16].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].TLfr);
                rgvLiquidNoise.Rows[17].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].LpiInitial);
                rgvLiquidNoise.Rows[18].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].fpTurb);
                rgvLiquidNoise.Rows[19].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].fpCav);
                rgvLiquidNoise.Rows[20].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].TLTurb);
                rgvLiquidNoise.Rows[21].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].TLCav);
                rgvLiquidNoise.Rows[22].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].LpAe);
                // Row 24 is Noise.value minus the collection-wide additionalAttn, and row 23 shows
                // that attenuation. These two rows are the reverse of the gas grid's order, where
                // attenuation comes first.
                rgvLiquidNoise.Rows[24].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[condNumber].Noise.value - LineItemBL.ServiceConditions.additionalAttn);
                rgvLiquidNoise.Rows[23].Cells[gridColIndex].Value = CommonBL.SetCommonFormat(Convert.ToDouble(LineItemBL.ServiceConditions.additionalAttn));
            }

            // The liquid tab is brought to the front on both paths, including when the column was
            // just blanked.
            rpvNoise_Selection.SelectedPage = rpvpLiquidNoise;
        }
        /// <summary>
        /// Entry point for showing the noise results of one condition. It dispatches on the fluid
        /// state ID and then refreshes the graphs.
        /// </summary>
        private void DisplayNoiseResults(int gridColIndex, int condNumber)
        {
            // Status 5 exits before any grid or graph is touched, so the previous output for this
            // column stays on screen.
            if (LineItemBL.ServiceConditions[condNumber].Status == 5) //Invalid Condition
            {
                return;
            }

            // Only IDs 8002 and 8001 have a noise writer. Any other state writes nothing and does
            // not redraw the graphs.
            if (LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8002) //Gas
            {
                rgvGasNoise_DisplayOutputs(gridColIndex, condNumber);
            }
            else if (LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8001) //Liquid
            {
                rgvLiquidNoise_DisplayOutputs(gridColIndex, condNumber);
            }

            // Graphs are drawn after the grid values have been written, and only for the two
            // states that had a writer.
            if ((LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8001) || (LineItemBL.ServiceConditions[condNumber].FluidStateID_Cond == 8002))
            {
                ShowNoiseGraphs(condNumber);
            }
        }
        #endregion
    }
}
