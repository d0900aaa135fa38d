/*
 * Copies the sizing results held in LineItemBL.ServiceConditions into the rgvServiceConditions
 * grid, one column per service condition, and colors a cell red or orange where its result exceeds
 * a limit. Each existing, non-failed condition is walked once, and along the way the method writes
 * values back into the shared model, such as ratedCV, maxCV, DominantFluid, default PercentOpen
 * and SizingFailflag. After the loop it works out the two rangeability figures and forces the
 * calculation-type dropdown back to Sizing. It then sets the tick, cross or hyphen icons on the
 * result pages, can show a fluid-quality message, and sets IsCalculateClicked last.
 */
#region

#region DLL_Files_Reference

using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AL.Common;
using BL.CPQ;
using DL.CPQ;
using Shared;
using SPLPDFMerger;
using UOMConversion;

#endregion

#endregion

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Private Methods

        /// <summary>
        /// The grid needs at least 28 rows and MaxServiceConditions + 2 columns, because rows up to
        /// 27 and columns up to MaxServiceConditions + 1 are indexed directly. Column 0 holds
        /// labels, column 1 holds units, and column i shows condition i - 2. DisplayNoiseResults
        /// and rgvCavitation_DisplayOutputs are called for each displayed condition, so those views
        /// are refreshed in the same pass.
        /// </summary>
        private void rgvServiceConditions_DisplayOutputs()
        {
            int i;
            int j;
            // Reset before the loop. Only a Cv equal to -4444, or having no existing condition at
            // all, sets it back to 1, and the sizing icon at the end reads it.
            LineItemBL.SizingFailflag = 0;
            // The 20-slot array is only an initial value; each displayed condition replaces it
            // with its own split warning IDs, or with an empty array, before any use.
            string[] arSizingWarningIDs = new string[20];
            // These two flags record whether any displayed condition was in, or out of, the case
            // FluidStateID_Cond 8001 with FlowState 5; together they choose the noise and
            // cavitation icons at the end.
            bool isscfh = false;
            bool isnonscfh = false;
            // isqualitylesszero and warining collect the names of conditions in that case whose
            // warning contains a hyphen, for the message shown after the icons are set.
            bool isqualitylesszero = false;
            string warining = "";
            // Starts far above any expected Cv so the first displayed condition's Cv replaces it.
            // After the loop it holds the smallest Cv and becomes minCV and the divisor for the
            // necessary rangeability.
            double cvLimit = 999999999;

            // Cleared on every run. It is turned light red later only when a displayed condition
            // has a Cv of zero or below that is not -4444.
            CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.Transparent;

            // While the calculation type can be chosen, the first four label cells are refreshed
            // with localized strings, and the pressure rows show the units of the first
            // condition's P1 and P2.
            if (ddlCalculationType.Enabled)
            {
                rgvServiceConditions.Rows[0].Cells[0].Value = CommonShared.GetString(4000);
                rgvServiceConditions.Rows[1].Cells[0].Value = CommonShared.GetString(4001);
                rgvServiceConditions.Rows[2].Cells[0].Value = CommonShared.GetString(4002);
                rgvServiceConditions.Rows[3].Cells[0].Value = CommonShared.GetString(4003);
                //PressureBinary's Unit
                rgvServiceConditions.Rows[2].Cells[1].Value = CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P1.uomId);
                rgvServiceConditions.Rows[3].Cells[1].Value = CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P2.uomId);
            }

            // The rated CV comes from the spec set's AppCV value. If the attribute is missing or
            // its text does not parse, ratedCV keeps whatever value it already had.
            if (LineItemBL.SpecSet[CommonShared.Attributes.AppCV] != null)
            {
                string cvValue = LineItemBL.SpecSet[CommonShared.Attributes.AppCV].ValueStr;

                if (LineItemBL.SpecSet[CommonShared.Attributes.AppCV].ValueStr.Contains('*'))
                {
                    // TrimStart with the characters of "***" removes any number of leading
                    // asterisks, not just three. Asterisks elsewhere in the text stay, and the
                    // parse below then fails.
                    cvValue = cvValue.TrimStart("***".ToCharArray());
                }
                double cvData = 0.00;
                // Any '.' is replaced with the current culture's decimal separator so the text
                // parses in comma cultures. Example: "**12.5" becomes "12.5", then "12,5" under a
                // comma culture, giving 12.5.
                bool cvResult = double.TryParse(cvValue.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out cvData);
                if (cvResult)
                {
                    LineItemBL.ServiceConditions.ratedCV = Convert.ToDouble(cvData);
                }
            }

            // Grid column index above which a red result also turns the row's label cell in column
            // 0 red. With 6, columns 7 and up (conditions 5 onward) raise the label flag, while
            // columns 2 to 6 color only their own cells.
            int lAfterPreLimitIndex = 6;

            // Clear flags
            rgvServiceConditions.Rows[18].Cells[0].Style.ForeColor = Color.Black;
            // Label cells are reset to black before the loop so that only this run's conditions
            // can turn them red. The label of row 19 is reset inside the loop instead.
            rgvServiceConditions.Rows[5].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[21].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[22].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[23].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[24].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[20].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[25].Cells[0].Style.ForeColor = Color.Black;
            rgvServiceConditions.Rows[17].Cells[0].Style.ForeColor = Color.Black;
            // For each service condition
            for (i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                // Conditions that do not exist, or whose ServiceCond_Fail is set, are skipped, and
                // their columns keep their old contents. For the rest, the running minimum Cv is
                // taken first, so it also includes values that the Cv checks below treat as -4444
                // or as non-positive.
                if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist && !LineItemBL.ServiceConditions[i - 2].ServiceCond_Fail)
                {
                    if (cvLimit > LineItemBL.ServiceConditions[i - 2].Cv)
                    {
                        cvLimit = LineItemBL.ServiceConditions[i - 2].Cv;
                    }

                    // The comma-separated warning IDs are split and each entry trimmed; TrimStart
                    // and TrimEnd with an empty array remove white space. Example: "3, 7" becomes
                    // "3" and "7". The later Contains checks compare these strings with the enum
                    // value's ToString, so any other text never matches.
                    if (LineItemBL.ServiceConditions[i - 2].SizingWarningIDs.Trim() != string.Empty)
                    {
                        arSizingWarningIDs = LineItemBL.ServiceConditions[i - 2].SizingWarningIDs.Split(',');
                        for (j = 0; j < arSizingWarningIDs.Length; j++)
                        {
                            arSizingWarningIDs[j] = arSizingWarningIDs[j].TrimStart(new char[0] { }).TrimEnd(new char[0] { });
                        }
                    }
                    else
                    {
                        arSizingWarningIDs = new string[0];
                    }

                    // Every condition gets the same rated CV, so the comparison against its own Cv
                    // further down can be made per condition.
                    LineItemBL.ServiceConditions[i - 2].RatedCv = LineItemBL.ServiceConditions.ratedCV;

                    // The calculation type decides which solved values are written back into the
                    // input rows. VolSizing fills flow row 0 or 1 for FluidStateID_Cond 8001 or
                    // 8002 and writes nothing for other states. FlowPressure fills P1, PD, inlet
                    // density, Z and K, and DownStream fills P2 and PD.
                    if (LineItemBL.ServiceConditions.calculationType == (int)CommonShared.ProcessCalculations.VolSizing)
                    {
                        if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8001)
                        {
                            rgvServiceConditions.Rows[0].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].FlowRate.value);
                        }
                        else if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8002)
                        {
                            rgvServiceConditions.Rows[1].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].FlowRateGas.value);
                        }
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == (int)CommonShared.ProcessCalculations.FlowPressure)
                    {
                        rgvServiceConditions.Rows[2].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P1.value);
                        rgvServiceConditions.Rows[4].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PD.value);
                        rgvServiceConditions.Rows[8].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].InletDensity.value);
                        rgvServiceConditions.Rows[12].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].K);
                        rgvServiceConditions.Rows[11].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].Z);
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == (int)CommonShared.ProcessCalculations.DownStream)
                    {
                        rgvServiceConditions.Rows[3].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P2.value);
                        rgvServiceConditions.Rows[4].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PD.value);
                    }

                    // Whatever the calculation type, a diverting three-way valve always shows its
                    // P2 and PD, overwriting rows 3 and 4 even if DownStream already filled them.
                    if (LineItemBL.ServiceConditions.IsDiverting3Way)
                    {
                        rgvServiceConditions.Rows[3].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P2.value);
                        rgvServiceConditions.Rows[4].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].PD.value);
                    }

                    // maxCV is only raised here, never lowered, so it ends as the largest of its
                    // earlier value and every displayed Cv.
                    if (LineItemBL.ServiceConditions.maxCV < LineItemBL.ServiceConditions[i - 2].Cv)
                    {
                        LineItemBL.ServiceConditions.maxCV = LineItemBL.ServiceConditions[i - 2].Cv;
                    }

                    // Row 15 shows the user's T2 when it was overridden and the calculated T2
                    // otherwise. Row 16 follows the same rule for outlet density, where either the
                    // override flag or the manual-calculation flag selects the user's value.
                    if (!LineItemBL.ServiceConditions[i - 2].isT2Overriden)
                    {
                        rgvServiceConditions.Rows[15].Cells[i].Value =
                            BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].T2_Calculated.value);
                    }
                    else
                    {
                        rgvServiceConditions.Rows[15].Cells[i].Value =
                            BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].T2.value);
                    }

                    if (!LineItemBL.ServiceConditions[i - 2].isOutletDensityOverriden &&
                        !LineItemBL.ServiceConditions[i - 2].isOutletDensityCalcManual)
                    {
                        rgvServiceConditions.Rows[16].Cells[i].Value =
                            BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].OutletDensity_Calculated.value);
                    }
                    else
                    {
                        rgvServiceConditions.Rows[16].Cells[i].Value =
                            BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].OutletDensity.value);
                    }


                    // A Cv equal to -4444 shows the localized text for -4444 plus an asterisk, in
                    // red, and marks sizing as failed for the icon set at the end.
                    if (LineItemBL.ServiceConditions[i - 2].Cv == -4444)
                    {
                        rgvServiceConditions.Rows[18].Cells[i].Value = CommonShared.GetString(CommonShared.CurrentLanguage, -4444) + "*";
                        rgvServiceConditions.Rows[18].Cells[i].Style.ForeColor = Color.Red;
                        if (i > lAfterPreLimitIndex)
                        {
                            rgvServiceConditions.Rows[18].Cells[0].Style.ForeColor = Color.Red;
                        }
                        LineItemBL.SizingFailflag = 1;
                    }
                    else if (LineItemBL.ServiceConditions[i - 2].Cv <= 0)
                    {
                        // Any other Cv of zero or below turns the Calculate button light red, and
                        // continue skips every later step for this condition. Its percent open,
                        // velocity, noise, warning and valve model cells keep their old contents,
                        // and neither isscfh nor isnonscfh is set for it.
                        CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                        continue;
                    }
                    else
                    {
                        // A positive Cv is shown red when a non-zero rated CV is smaller than it;
                        // a rated CV of 0 turns the check off. Example: with rated 120, a Cv of
                        // 130 is red and a Cv of 110 stays black.
                        rgvServiceConditions.Rows[18].Cells[i].Value = BL.CPQ.CommonBL.SetCvFormat(LineItemBL.ServiceConditions[i - 2].Cv);

                        if (LineItemBL.ServiceConditions[i - 2].RatedCv != 0 &&
                            LineItemBL.ServiceConditions[i - 2].RatedCv <
                            LineItemBL.ServiceConditions[i - 2].Cv)
                        {
                            rgvServiceConditions.Rows[18].Cells[i].Style.ForeColor = Color.Red;
                            if (i > lAfterPreLimitIndex)
                            {
                                rgvServiceConditions.Rows[18].Cells[0].Style.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            rgvServiceConditions.Rows[18].Cells[i].Style.ForeColor = Color.Black;
                        }
                    }

                    // The row 19 label is reset for each condition, so its final color depends
                    // only on the last condition that reaches this point.
                    rgvServiceConditions.Rows[19].Cells[i].Style.ForeColor = Color.Black;
                    rgvServiceConditions.Rows[19].Cells[0].Style.ForeColor = Color.Black;

                    // A zero percent open is replaced in the model by a default and shown red. The
                    // default is 100 with unit 4016 when the first condition's unit is 4016, and
                    // 90 with unit 4040 otherwise. The replacement is stored in the condition, so
                    // it persists after this display.
                    if (LineItemBL.ServiceConditions[i - 2].PercentOpen.value == 0)
                    {
                        if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4016)
                        {
                            LineItemBL.ServiceConditions[i - 2].PercentOpen = new CommonShared.tUnitValue(100, 4016);
                            rgvServiceConditions.Rows[19].Cells[i].Value = 100;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions[i - 2].PercentOpen = new CommonShared.tUnitValue(90, 4040);
                            rgvServiceConditions.Rows[19].Cells[i].Value = 90;
                        }
                        rgvServiceConditions.Rows[19].Cells[i].Style.ForeColor = Color.Red;
                        if (i > lAfterPreLimitIndex)
                        {
                            rgvServiceConditions.Rows[19].Cells[0].Style.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        // Rounds to the nearest half by doubling, rounding and halving. Example:
                        // 73.3 becomes 146.6, then 147, then 73.5. Math.Round uses banker's
                        // rounding, so 72.25 becomes 144.5, then 144, then 72.0. The red check
                        // uses this rounded value, not the raw one.
                        rgvServiceConditions.Rows[19].Cells[i].Value = Math.Round(LineItemBL.ServiceConditions[i - 2].PercentOpen.value * 2) * 0.5;
                        double limitOpen = Convert.ToDouble(rgvServiceConditions.Rows[19].Cells[i].Value);
                        if (limitOpen > LineItemBL.ServiceConditions.limitPercentOpen)
                        {
                            rgvServiceConditions.Rows[19].Cells[i].Style.ForeColor = Color.Red;
                            if (i > lAfterPreLimitIndex)
                            {
                                rgvServiceConditions.Rows[19].Cells[0].Style.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            rgvServiceConditions.Rows[19].Cells[i].Style.ForeColor = Color.Black;
                        }
                    }
                    // With an empty spec set, the percent-open cell is overwritten by the stroke
                    // format of 0, and the color chosen above is kept.
                    if (LineItemBL.SpecSet.Count <= 0)
                    {
                        rgvServiceConditions.Rows[19].Cells[i].Value = BL.CPQ.CommonBL.SetStrokeFormat(0);
                    }

                    // Row 5 shows the diffuser inlet pressure only when an orifice plate has been
                    // accepted; otherwise it shows an ellipsis.
                    if (LineItemBL.IsOrificePlateAccepted > 0)
                    {
                        rgvServiceConditions.Rows[5].Cells[i].Value =
                               BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P1_Diffuser.value);
                    }
                    else
                    {
                        rgvServiceConditions.Rows[5].Cells[i].Value = "...";
                    }

                    // Both strings are formatted before the sign checks, and a value of zero or
                    // below is shown as NA. Row 21 receives the formatted VelocityValveOutlet and
                    // row 22 the formatted VelocityPipeOutlet.
                    string sValveOutlet = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].VelocityPipeOutlet.value);
                    string sPipeOutlet = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].VelocityValveOutlet.value);

                    if (LineItemBL.ServiceConditions[i - 2].VelocityPipeOutlet.value <= 0)
                    {
                        sValveOutlet = "NA";
                    }

                    if (LineItemBL.ServiceConditions[i - 2].VelocityValveOutlet.value <= 0)
                    {
                        sPipeOutlet = "NA";
                    }

                    rgvServiceConditions.Rows[21].Cells[i].Value = sPipeOutlet;
                    rgvServiceConditions.Rows[22].Cells[i].Value = sValveOutlet;

                    #region Velocity and Mach Section

                    // For FluidStateID_Cond 8001 the Mach rows show dashes in black. The two
                    // velocity rows go to VelocityTorlerenceFormatting with the row index and the
                    // raw value used to fill that row.
                    if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8001)
                    {
                        rgvServiceConditions.Rows[23].Cells[i].Value = "---";
                        rgvServiceConditions.Rows[24].Cells[i].Value = "---";
                        rgvServiceConditions.Rows[23].Cells[i].Style.ForeColor = Color.Black;
                        rgvServiceConditions.Rows[24].Cells[i].Style.ForeColor = Color.Black;

                        VelocityTorlerenceFormatting(i, lAfterPreLimitIndex, 21, LineItemBL.ServiceConditions[i - 2].VelocityValveOutlet.value);
                        VelocityTorlerenceFormatting(i, lAfterPreLimitIndex, 22, LineItemBL.ServiceConditions[i - 2].VelocityPipeOutlet.value);
                    }
                    else
                    {
                        // For every other state, the velocity cells and the row 5 cell are reset
                        // to black, and the Mach rows show the Mach values at the valve outlet and
                        // the pipe outlet.
                        rgvServiceConditions.Rows[21].Cells[i].Style.ForeColor = Color.Black;
                        rgvServiceConditions.Rows[5].Cells[i].Style.ForeColor = Color.Black;
                        rgvServiceConditions.Rows[22].Cells[i].Style.ForeColor = Color.Black;
                        rgvServiceConditions.Rows[23].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].MachValveOutlet.value);
                        rgvServiceConditions.Rows[24].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].MachPipeOutlet.value);

                        // To pick the dominant fluid, both flow rates are converted to UOM_KGPHR
                        // so they can be compared. Densities go to unit 191, temperature goes to
                        // unit 16, and P1 goes through convertPressureToBarA, each from the first
                        // condition's unit ID, while the flow units come from this condition. The
                        // converted densities are multiplied by 1000 before they are passed to the
                        // flow conversions.
                        double liqinletdensity = UOMConversion.UnitConversion.convertDensity(LineItemBL.ServiceConditions[i - 2].InletDensityLiq_TwoPhase.value == 0 ? 0 : LineItemBL.ServiceConditions[i - 2].InletDensityLiq_TwoPhase.value, LineItemBL.ServiceConditions[0].InletDensity.uomId, 191);
                        double gasinletdensity = UOMConversion.UnitConversion.convertDensity(LineItemBL.ServiceConditions[i - 2].InletDensityGas_TwoPhase.value == 0 ? 0 : LineItemBL.ServiceConditions[i - 2].InletDensityGas_TwoPhase.value, LineItemBL.ServiceConditions[0].InletDensity.uomId, 191);
                        double g_temp = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[i - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, 16);
                        double g_P1 = UOMConversion.UnitConversion.convertPressureToBarA(LineItemBL.ServiceConditions[i - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId);
                        double vgflow = UOMConversion.UnitConversion.ConvertGasFlowRate(LineItemBL.ServiceConditions[i - 2].FlowRateGas.value, LineItemBL.ServiceConditions[i - 2].FlowRateGas.uomId, UOMConversion.UnitConversion.UOM_KGPHR, gasinletdensity * 1000, g_temp, g_P1, LineItemBL.ServiceConditions[i - 2].Z);
                        double vlflow = UOMConversion.UnitConversion.ConvertFlowRate(LineItemBL.ServiceConditions[i - 2].FlowRate.value, LineItemBL.ServiceConditions[i - 2].FlowRate.uomId, UOMConversion.UnitConversion.UOM_KGPHR, liqinletdensity * 1000);

                        // DominantFluid lives on the shared collection, so each condition in this
                        // branch overwrites the value left by the one before it. A tie goes to
                        // 8001.
                        if (vlflow >= vgflow)
                        {
                            LineItemBL.ServiceConditions.DominantFluid = 8001;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions.DominantFluid = 8002;
                        }

                        // For FluidStateID_Cond 8003 with 8001 dominant, the Mach cells are
                        // replaced with dashes. The formatting calls below still receive the
                        // numeric Mach values.
                        if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8003 && LineItemBL.ServiceConditions.DominantFluid == 8001)
                        {
                            rgvServiceConditions.Rows[23].Cells[i].Value = "---";
                            rgvServiceConditions.Rows[24].Cells[i].Value = "---";
                        }

                        VelocityTorlerenceFormatting(i, lAfterPreLimitIndex, 23, LineItemBL.ServiceConditions[i - 2].MachValveOutlet.value);
                        VelocityTorlerenceFormatting(i, lAfterPreLimitIndex, 24, LineItemBL.ServiceConditions[i - 2].MachPipeOutlet.value);

                        // For FluidStateID_Cond 8002 the velocity rows are replaced with dashes
                        // after the Mach formatting.
                        if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8002)
                        {
                            rgvServiceConditions.Rows[22].Cells[i].Value = "---";
                            rgvServiceConditions.Rows[21].Cells[i].Value = "---";
                        }
                    }

                    #endregion

                    #region Kinetic Energy Section

                    // The kinetic-energy limit and tolerance default to the subcritical pair. They
                    // switch to the critical-flow pair when this condition's warnings contain the
                    // CriticalFlow ID.
                    double kELimit = Convert.ToDouble(LineItemBL.KineticEnergyforsubcriticalflowsLimit);
                    double kETolerance = Convert.ToDouble(LineItemBL.KineticEnergyforsubcriticalflowsTolerance);
                    if (arSizingWarningIDs.Length > 0)
                    {
                        //Critical flow case
                        if (arSizingWarningIDs.Contains(((int)CommonShared.SizingWarning.CriticalFlow).ToString()))
                        {
                            kELimit = Convert.ToDouble(LineItemBL.KineticEnergyforcriticalflowsLimit);
                            kETolerance = Convert.ToDouble(LineItemBL.KineticEnergyforcriticalflowsTolerance);
                        }
                    }

                    rgvServiceConditions.Rows[20].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].KE.value);

                    // Above the limit, a value below the tolerance is orange and a value at or
                    // above it is red; either way, columns past lAfterPreLimitIndex mark the label
                    // red. Example: with limit 100 and tolerance 150, KE 120 is orange, KE 150 is
                    // red and KE 100 stays black.
                    if (LineItemBL.ServiceConditions[i - 2].KE.value > kELimit)
                    {
                        if (LineItemBL.ServiceConditions[i - 2].KE.value > kELimit && LineItemBL.ServiceConditions[i - 2].KE.value < kETolerance)
                        {
                            rgvServiceConditions.Rows[20].Cells[i].Style.ForeColor = Color.Orange;
                        }
                        else
                        {
                            rgvServiceConditions.Rows[20].Cells[i].Style.ForeColor = Color.Red;
                        }
                        if (i > lAfterPreLimitIndex)
                        {
                            rgvServiceConditions.Rows[20].Cells[0].Style.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        rgvServiceConditions.Rows[20].Cells[i].Style.ForeColor = Color.Black;
                    }

                    #endregion

                    #region Post noise

                    // Row 14 shows the condition's ChokeDrop value.
                    rgvServiceConditions.Rows[14].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].ChokeDrop.value);

                    // The additional attenuation is stored on the collection as an integer and
                    // subtracted from the condition's noise, and the result is compared with the
                    // maximum allowed noise. Example: noise 95 with attenuation 10 gives 85, which
                    // is red when the maximum is 80.
                    LineItemBL.ServiceConditions.additionalAttn = Convert.ToInt32(LineItemBL.AdditionalAttenuation);
                    double valveNoise = LineItemBL.ServiceConditions[i - 2].Noise.value - Convert.ToDouble(LineItemBL.AdditionalAttenuation);

                    if (valveNoise > Convert.ToDouble(LineItemBL.MaxAllowableNoise))
                    {
                        rgvServiceConditions.Rows[25].Cells[i].Style.ForeColor = Color.Red;
                        if (i > lAfterPreLimitIndex)
                        {
                            rgvServiceConditions.Rows[25].Cells[0].Style.ForeColor = Color.Red;
                        }
                    }
                    else
                    {
                        rgvServiceConditions.Rows[25].Cells[i].Style.ForeColor = Color.Black;
                    }

                    // The shown text is chosen after the color. Two-phase (the checkbox or fluid
                    // state 8003) shows four dashes, a warning containing localized string 7500
                    // shows "<85", and a result below 70 shows "<70", each in black. Otherwise the
                    // number is shown and keeps the color set above.
                    if (chkTwoPhase.Checked || LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8003)
                    {
                        rgvServiceConditions.Rows[25].Cells[i].Value = "----";
                        rgvServiceConditions.Rows[25].Cells[i].Style.ForeColor = Color.Black;
                    }
                    else if (LineItemBL.ServiceConditions[i - 2].Warning.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, 7500)))
                    {
                        rgvServiceConditions.Rows[25].Cells[i].Value = "<85";
                        rgvServiceConditions.Rows[25].Cells[i].Style.ForeColor = Color.Black;
                    }
                    else if (valveNoise < 70)
                    {
                        rgvServiceConditions.Rows[25].Cells[i].Value = "<70";
                        rgvServiceConditions.Rows[25].Cells[i].Style.ForeColor = Color.Black;
                    }
                    else
                        rgvServiceConditions.Rows[25].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(valveNoise);

                    // Display Results
                    DisplayNoiseResults(i, i - 2);
                    // Noise and cavitation results for this condition are refreshed, given both
                    // its grid column and its index in ServiceConditions.
                    rgvCavitation_DisplayOutputs(i, i - 2);

                    // Row 17 shows the condition's warning text, red by default. For
                    // FluidStateID_Cond 8001 the color comes from Status instead: red for 5, 7, 8
                    // or 9, black otherwise.
                    rgvServiceConditions.Rows[17].Cells[i].Value = "";
                    rgvServiceConditions.Rows[17].Cells[i].Value = LineItemBL.ServiceConditions[i - 2].Warning;
                    rgvServiceConditions.Rows[17].Cells[i].Style.ForeColor = Color.Red;

                    if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8001)
                    {
                        if (LineItemBL.ServiceConditions[i - 2].Status == 5

                            || LineItemBL.ServiceConditions[i - 2].Status == 7
                            || LineItemBL.ServiceConditions[i - 2].Status == 8
                            || LineItemBL.ServiceConditions[i - 2].Status == 9)
                        {
                            rgvServiceConditions.Rows[17].Cells[i].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            rgvServiceConditions.Rows[17].Cells[i].Style.ForeColor = Color.Black;
                        }
                    }

                    // A condition with FluidStateID_Cond 8001 and FlowState 5 sets isscfh, and any
                    // other displayed condition sets isnonscfh. In the first case, a hyphen in the
                    // warning adds the condition's name to a comma-separated list, e.g. "A" and
                    // then "A, B".
                    if (LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond == 8001 &&
                        LineItemBL.ServiceConditions[i - 2].FlowState == 5)
                    {
                        isscfh = true;

                        if (LineItemBL.ServiceConditions[i - 2].Warning.Contains("-"))
                        {
                            isqualitylesszero = true;
                            if (warining.Length > 0)
                            {
                                warining = warining + ", ";
                            }

                            warining +=
                                LineItemBL.ServiceConditions[
                                    i - 2].CondName;
                        }
                    }
                    else
                    {
                        isnonscfh = true;
                    }

                    // Critical Flow flag
                    if (arSizingWarningIDs.Length > 0)
                    {
                        // A CriticalFlow warning forces the warning text red, whatever the Status.
                        if (arSizingWarningIDs.Contains(((int)CommonShared.SizingWarning.CriticalFlow).ToString()))
                        {
                            rgvServiceConditions.Rows[17].Cells[i].Style.ForeColor = Color.Red;
                        }
                    }

                    // Choked Flow flag
                    if (arSizingWarningIDs.Length == 1)
                    {
                        // When ChokedFlow is the only warning ID, the text is forced black,
                        // overriding the rules above.
                        if (arSizingWarningIDs.Contains(((int)CommonShared.SizingWarning.ChokedFlow).ToString()))
                        {
                            rgvServiceConditions.Rows[17].Cells[i].Style.ForeColor = Color.Black;
                        }
                    }

                    // Set flag on main column if any others contain a warning
                    if (i > lAfterPreLimitIndex && rgvServiceConditions.Rows[17].Cells[i].Style.ForeColor != Color.Black)
                    {
                        // The label cell turns red when a column past lAfterPreLimitIndex ends
                        // with a warning color other than black.
                        rgvServiceConditions.Rows[17].Cells[0].Style.ForeColor = Color.Red;
                    }

                    // Row 26 repeats the spec set's Must_Divert_For_Noise_Isolation value, with
                    // leading asterisks removed, for every displayed condition.
                    if (LineItemBL.SpecSet.Count > 0)
                    {
                        if (LineItemBL.SpecSet[CommonShared.Attributes.Must_Divert_For_Noise_Isolation] != null)
                            rgvServiceConditions.Rows[26].Cells[i].Value = LineItemBL.SpecSet[CommonShared.Attributes.Must_Divert_For_Noise_Isolation].ValueStr.TrimStart("***".ToCharArray());
                    }

                    #endregion

                    #region Valve Model Mapping

                    // The model name in row 27 depends on IsSpecialTrim. With special trim, a
                    // positive per-condition model ID is looked up, and five IDs are replaced by
                    // fixed GVLN labels. With no such ID, the name for the collection's
                    // valveModelID is used.
                    string xValveModel = string.Empty;
                    if (LineItemBL.IsSpecialTrim)
                    {
                        if (LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond > 0)
                        {
                            xValveModel = CommonShared.GetString(LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond).TrimStart("***".ToCharArray());
                            if (LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond == 76669)
                            {
                                xValveModel = "GVLN I";
                            }
                            else if (LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond == 10012)
                            {
                                xValveModel = "GVLN II";
                            }
                            else if (LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond == 10014)
                            {
                                xValveModel = "GVLN III";
                            }
                            else if (LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond == 10015)
                            {
                                xValveModel = "GVLN IV";
                            }
                            else if (LineItemBL.ServiceConditions[i - 2].ValveModelID_Cond == 201)
                            {
                                xValveModel = "GVLN V";
                            }
                        }
                        else
                        {
                            xValveModel = CommonShared.GetString(LineItemBL.ServiceConditions.valveModelID).TrimStart("***".ToCharArray());
                        }
                    }
                    else
                    {
                        // Without special trim, the collection's model name is used. Model 76667
                        // with port size 10015 or 50199 becomes "GVPC-M", which also needs the
                        // cage model and port size attributes to be present.
                        xValveModel = CommonShared.GetString(LineItemBL.ServiceConditions.valveModelID).TrimStart("***".ToCharArray());

                        if ((LineItemBL.SpecSet.Count > 0) && (LineItemBL.SpecSet[CommonShared.Attributes.CageModel] != null) && (LineItemBL.SpecSet[CommonShared.Attributes.PortSize] != null) && LineItemBL.ServiceConditions.valveModelID == 76667)
                        {
                            if (LineItemBL.SpecSet[CommonShared.Attributes.PortSize].ValueId == 10015 || LineItemBL.SpecSet[CommonShared.Attributes.PortSize].ValueId == 50199)
                            {
                                xValveModel = "GVPC-M";
                            }
                        }

                        // A name containing GVLN, in any case, gets a Roman-numeral suffix chosen
                        // by the trim code's value ID. For example, trim code 10014 turns "GVLN"
                        // into "GVLN III"; other trim codes leave the name unchanged.
                        if (xValveModel.ToUpper().Contains("GVLN") && (LineItemBL.SpecSet[CommonShared.Attributes.TrimCode] != null))
                        {
                            if (LineItemBL.SpecSet[CommonShared.Attributes.TrimCode].ValueId == 10010)
                            {
                                xValveModel = xValveModel + " I";
                            }
                            else if (LineItemBL.SpecSet[CommonShared.Attributes.TrimCode].ValueId == 10012)
                            {
                                xValveModel = xValveModel + " II";
                            }
                            else if (LineItemBL.SpecSet[CommonShared.Attributes.TrimCode].ValueId == 10014)
                            {
                                xValveModel = xValveModel + " III";
                            }
                            else if (LineItemBL.SpecSet[CommonShared.Attributes.TrimCode].ValueId == 10015)
                            {
                                xValveModel = xValveModel + " IV";
                            }
                            else if (LineItemBL.SpecSet[CommonShared.Attributes.TrimCode].ValueId == 201)
                            {
                                xValveModel = xValveModel + " V";
                            }
                        }
                    }
                    rgvServiceConditions.Rows[27].Cells[i].Value = xValveModel;

                    #endregion
                }
            }

            // Max over booleans is true when at least one condition exists, since true orders
            // above false. Max throws on an empty collection.
            bool hasConditions = LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist);
            double cageArea;
            string line;
            double linelimit, linetolerance;

            if (hasConditions)
            {
                // The necessary rangeability is ratedCV divided by the smallest displayed Cv, and
                // it is stored along with minCV. Example: rated 200 and a minimum Cv of 5 give 40,
                // which is above 25, so the box turns orange.
                cageArea = LineItemBL.ServiceConditions.ratedCV / cvLimit;
                LineItemBL.ServiceConditions.minCV = cvLimit;
                LineItemBL.ServiceConditions.clearance_NecRangeability = cageArea;
                txtRN.Text = BL.CPQ.CommonBL.SetCommonFormat(cageArea);
                if (cageArea > 25)
                {
                    txtRN.TextBoxElement.Fill.BackColor = Color.Orange;
                    txtRN.TextBoxElement.TextBoxItem.BackColor = Color.Orange;
                }
                else
                {
                    txtRN.TextBoxElement.Fill.BackColor = Color.LightGray;
                    txtRN.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                }


                if (LineItemBL.SpecSet.Count > 0)
                {
                    line = "";
                    linelimit = 999999;
                    linetolerance = 0;



                    // Cage and seat diameter IDs are copied from the spec set only when present
                    // and positive. Missing attributes leave the earlier IDs in place before
                    // ClearanceCvCalculation runs.
                    if (LineItemBL.SpecSet[CommonShared.Attributes.AppCageSize] != null && LineItemBL.SpecSet[CommonShared.Attributes.AppCageSize].ValueId > 0)
                    {
                        LineItemBL.ServiceConditions.cageDiaID = LineItemBL.SpecSet[CommonShared.Attributes.AppCageSize].ValueId;
                    }

                    if (LineItemBL.SpecSet[CommonShared.Attributes.PortSize] != null && LineItemBL.SpecSet[CommonShared.Attributes.PortSize].ValueId > 0)
                    {
                        LineItemBL.ServiceConditions.seatDiaID = LineItemBL.SpecSet[CommonShared.Attributes.PortSize].ValueId;
                    }

                    LineItemBL.ServiceConditions.ClearanceCvCalculation();
                    // The rated rangeability is computed only when the clearance table has more
                    // than five rows. Column 11 is scanned for its smallest numeric value, and
                    // text that does not parse is skipped; if nothing parses, the divisor stays
                    // 999999.
                    if (LineItemBL.ServiceConditions.dtClearanceCvData_CT != null && LineItemBL.ServiceConditions.dtClearanceCvData_CT.Rows.Count > 5)
                    {
                        for (int k = 0; k < LineItemBL.ServiceConditions.dtClearanceCvData_CT.Rows.Count; k++)
                        {
                            line = LineItemBL.ServiceConditions.dtClearanceCvData_CT.Rows[k][11].ToString();
                            if (double.TryParse(Convert.ToString(line), out linetolerance))
                            {
                                if (linetolerance < linelimit)
                                {
                                    linelimit = linetolerance;
                                }
                            }
                        }
                        // A rated rangeability below the necessary one is flagged red. Example:
                        // rated CV 200 over a smallest column-11 value of 10 gives 20, which is
                        // below a necessary 40.
                        double rangeability = LineItemBL.ServiceConditions.ratedCV / linelimit;
                        LineItemBL.ServiceConditions.clearance_RatedRangeability = rangeability;
                        txtRR.Text = BL.CPQ.CommonBL.SetCommonFormat(rangeability);
                        if (rangeability < cageArea)
                        {
                            txtRR.TextBoxElement.Fill.BackColor = Color.Red;
                            txtRR.TextBoxElement.TextBoxItem.BackColor = Color.Red;
                        }
                        else
                        {

                            txtRR.TextBoxElement.Fill.BackColor = Color.LightGray;
                            txtRR.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
                        }
                    }

                }

            }
            #region Reset Calculation Type
            // After display, the dropdown is set back to Sizing. ISLoad is set to true around the
            // assignment and then restored to its previous value, not simply to false.
            if (LineItemBL.ServiceConditions.calculationType != (int)CommonShared.ProcessCalculations.Sizing)
            {
                var flag = ISLoad;
                ISLoad = true;
                ddlCalculationType.SelectedValue = (int)CommonShared.ProcessCalculations.Sizing;
                ISLoad = flag;
            }
            #endregion

            #region validation message
            // All result-page icons start as ticks. The blocks below can only replace them, and
            // later blocks win, so their order decides the final icon.
            rpvpNoise.Image = AL.Properties.Resources.Tick;
            rpvpFlowCurve.Image = AL.Properties.Resources.Tick;
            rpvpDrawing.Image = AL.Properties.Resources.Tick;
            rpvpCavitation.Image = AL.Properties.Resources.Tick;

            SetOrificeStatusImages();

            #region Sizing calculation validation
            // When no condition exists, sizing is marked failed, and the noise, flow curve,
            // drawing and cavitation pages show crosses.
            if (Enumerable.Count(LineItemBL.ServiceConditions.Where(s => s.ServiceConditionExist)) <= 0)
            {
                LineItemBL.SizingFailflag = 1;
                rpvpNoise.Image = AL.Properties.Resources.Cross;
                rpvpFlowCurve.Image = AL.Properties.Resources.Cross;
                rpvpDrawing.Image = AL.Properties.Resources.Cross;
                rpvpCavitation.Image = AL.Properties.Resources.Cross;
            }

            // SizingFailflag is 1 here after a -4444 Cv or when no condition exists.
            if (LineItemBL.SizingFailflag == 0)
            {
                rpvpSizing.Image = AL.Properties.Resources.Tick;
            }
            else
            {
                rpvpSizing.Image = AL.Properties.Resources.Cross;
            }

            #endregion

            #region Costing Validation
            // Costing shows a tick only when no price recalculation is pending and at least one
            // costing exists.
            if (LineItemBL.IsPriceCalculateRequired == false && LineItemBL.LineItemCostings.Count > 0)
            {
                rpvpCosting.Image = AL.Properties.Resources.Tick;
            }
            else
            {
                rpvpCosting.Image = AL.Properties.Resources.Cross;
            }
            #endregion
            // If every condition that reached the flag step was in the FluidStateID_Cond 8001 with
            // FlowState 5 case, noise and cavitation show a gray hyphen. If none was, they show
            // ticks. A mix, or no such condition at all, leaves them as set above.
            if (isscfh && !isnonscfh)
            {
                rpvpNoise.Image = AL.Properties.Resources.Hyphen_gray;
                rpvpCavitation.Image = AL.Properties.Resources.Hyphen_gray;
            }
            if (isnonscfh && !isscfh)
            {
                rpvpNoise.Image = AL.Properties.Resources.Tick;
                rpvpCavitation.Image = AL.Properties.Resources.Tick;
            }
            // The message lists every condition in that case whose warning contained a hyphen.
            if (isscfh)
            {
                if (isqualitylesszero)
                {
                    Telerik.WinControls.RadMessageBox.Show("Impossible to calculate; fluid quality becomes < 0 for Cond - " + warining, CommonShared.AppTitle);

                }
            }
            #endregion

            // Set last, so it becomes true only after every display step above has completed.
            LineItemBL.IsCalculateClicked = true;

        }

        #endregion
    }
}
