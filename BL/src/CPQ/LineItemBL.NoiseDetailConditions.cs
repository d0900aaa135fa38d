/*
 * Flattens the line item's ServiceConditions into one wide DataTable row of noise calculation
 * details, also reading the class-level MaxAllowableNoise and AdditionalAttenuation. It first
 * builds every column: one unsuffixed FluidState column, then a block of named columns per
 * condition index with the index appended. Only then does it fill a single row. Each existing
 * condition that has not failed takes the gas or liquid branch, chosen by its fluid state ID, so
 * each branch leaves the other's columns untouched. Unwritten cells stay DBNull, and exceptions
 * are swallowed, so a table is returned rather than an error.
 */
using System;
using System.Linq;
using System.Text;
using Shared;
using DL;
using System.Data;
using BL.Common;
using FluidState = ISAValveSizing_v01.clsGlobalVariables.FluidState;

namespace BL.CPQ
{
    /// <summary>
    /// Managing all Get methods related to line item
    /// </summary>
    public partial class LineItemBL : BaseBL, ILineItemBL
    {


        //for serializing of calc sheet details
        #region Calculation Details

        /// <summary>
        /// Gets the noise detail cond data.
        /// </summary>
        /// <returns></returns>
        public DataTable GetNoiseDetailCondData()
        {
            // The table is created before the try so that the code after the catch can still
            // return it. Columns are added by name only, so each has the default string type, and
            // every value assigned later is converted to text for storage.
            DataTable ndt = new DataTable();
            try
            {
                // FluidState is the only column without an index suffix, so the row holds one
                // fluid state shared by all conditions.
                ndt.Columns.Add("FluidState");
                int count;
                // Each condition index gets the same block of 74 columns, named by appending the
                // index. With two conditions the table has 1 + 2 × 74 = 149 columns, and the inlet
                // pressure columns are "P10" and "P11". The column set depends only on
                // ServiceConditions.Count, so columns exist even for conditions that are skipped
                // or failed later.
                for (count = 0; count < this.ServiceConditions.Count; count++)
                {
                    // The group from here to AdditionalAttenuation holds the liquid noise values,
                    // apart from CondName. The liquid branch fills the whole group either with
                    // values or with empty strings. Gas conditions use only NoiseAllowableNoise
                    // from it.
                    ndt.Columns.Add("NoiseAllowableNoise" + count);
                    ndt.Columns.Add("CondName" + count);
                    ndt.Columns.Add("Cp" + count);
                    ndt.Columns.Add("Cl" + count);
                    ndt.Columns.Add("Do" + count);
                    ndt.Columns.Add("LiquidDi" + count);
                    ndt.Columns.Add("tp" + count);
                    ndt.Columns.Add("ringFrequency" + count);
                    ndt.Columns.Add("dpa" + count);
                    ndt.Columns.Add("Xf" + count);
                    ndt.Columns.Add("Xfz" + count);
                    ndt.Columns.Add("LiquidDj" + count);
                    ndt.Columns.Add("Uvc" + count);
                    ndt.Columns.Add("LiquidWm" + count);
                    ndt.Columns.Add("nCav" + count);
                    ndt.Columns.Add("nTurb" + count);
                    ndt.Columns.Add("LiquidWa" + count);
                    ndt.Columns.Add("TLfr" + count);
                    ndt.Columns.Add("LpiInitial" + count);
                    ndt.Columns.Add("NSTR" + count);
                    ndt.Columns.Add("fpTurb" + count);
                    ndt.Columns.Add("fpCav" + count);
                    ndt.Columns.Add("TLTurb" + count);
                    ndt.Columns.Add("TLCav" + count);
                    ndt.Columns.Add("LpAe" + count);
                    ndt.Columns.Add("Noise" + count);
                    ndt.Columns.Add("AdditionalAttenuation" + count);

                    // The group from Temp onward is filled mainly by gas conditions. The liquid
                    // branch reuses only Fp, FL, FLP, Fd, InletPipe and OutletPipe from it.
                    ndt.Columns.Add("Temp" + count);
                    ndt.Columns.Add("P1" + count);
                    ndt.Columns.Add("P2" + count);
                    ndt.Columns.Add("FlowRate" + count);
                    ndt.Columns.Add("K" + count);
                    ndt.Columns.Add("ReqCv" + count);
                    ndt.Columns.Add("Fp" + count);
                    ndt.Columns.Add("FLP" + count);
                    ndt.Columns.Add("FL" + count);
                    ndt.Columns.Add("T2" + count);
                    ndt.Columns.Add("InletPipe" + count);
                    ndt.Columns.Add("OutletPipe" + count);
                    ndt.Columns.Add("Fd" + count);
                    ndt.Columns.Add("GasDi" + count);
                    ndt.Columns.Add("An" + count);
                    ndt.Columns.Add("Stp" + count);
                    ndt.Columns.Add("Alpha" + count);
                    ndt.Columns.Add("X" + count);
                    ndt.Columns.Add("Xvcc" + count);
                    ndt.Columns.Add("Xc" + count);
                    ndt.Columns.Add("XB" + count);
                    ndt.Columns.Add("Xce" + count);
                    ndt.Columns.Add("Pvc" + count);
                    ndt.Columns.Add("GasDj" + count);
                    ndt.Columns.Add("Regime" + count);
                    ndt.Columns.Add("GasWa" + count);
                    ndt.Columns.Add("GasWm" + count);
                    ndt.Columns.Add("Lwi" + count);
                    ndt.Columns.Add("Tvc" + count);
                    ndt.Columns.Add("Cvc" + count);
                    ndt.Columns.Add("Mvc" + count);
                    ndt.Columns.Add("PeakFreq" + count);
                    ndt.Columns.Add("CLAUSE7" + count);
                    ndt.Columns.Add("C2" + count);
                    ndt.Columns.Add("Mo" + count);
                    ndt.Columns.Add("Lg" + count);
                    ndt.Columns.Add("GasLpi" + count);
                    ndt.Columns.Add("Ps" + count);
                    ndt.Columns.Add("Fs" + count);
                    ndt.Columns.Add("DeltaTL" + count);
                    ndt.Columns.Add("Fr" + count);
                    ndt.Columns.Add("Fo" + count);
                    ndt.Columns.Add("Fg" + count);
                    ndt.Columns.Add("rhos" + count);
                    ndt.Columns.Add("LpAe1m" + count);
                    ndt.Columns.Add("Reduction" + count);
                    ndt.Columns.Add("GasPredicatedNoise" + count);
                }

                // One row carries every condition side by side, told apart only by the column
                // suffix. Any cell the loop below never writes stays DBNull. If ServiceConditions
                // is empty, the loop does nothing and the row is added with only a DBNull
                // FluidState.
                DataRow dr;
                dr = ndt.NewRow();

                // Conditions whose ServiceConditionExist flag is false are skipped entirely, so
                // all of their cells stay DBNull.
                for (int i = 0; i < this.ServiceConditions.Count; i++)
                {
                    if (this.ServiceConditions[i].ServiceConditionExist)
                    {
                        // The shared fluid state always comes from condition 0, and it is
                        // rewritten with that same value for each existing condition. If no
                        // condition exists, it stays DBNull.
                        dr["FluidState"] = this.ServiceConditions[0].FluidStateID_Cond;
                        dr["CondName" + i] = this.ServiceConditions[i].CondName.ToString();
                        // A failed condition, or one whose state is neither gas nor liquid, gets
                        // only its name and the shared fluid state written.
                        if (this.ServiceConditions[i].ServiceConditionExist && !this.ServiceConditions[i].ServiceCond_Fail)
                        {
                            // The gas branch writes the sizing inputs and flow factors, then the
                            // gas noise intermediates, each passed through SetCommonFormat.
                            if (this.ServiceConditions[i].FluidStateID_Cond == (int)FluidState.Gas)
                            {
                                // MaxAllowableNoise and AdditionalAttenuation are class-level
                                // values, so every condition in the row shows the same limit and
                                // the same reduction.
                                dr["NoiseAllowableNoise" + i] = MaxAllowableNoise;
                                dr["Temp" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Temperature.value);
                                dr["P1" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].P1.value);
                                dr["P2" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].P2.value);
                                dr["FlowRate" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].FlowRateGas.value);
                                dr["K"+ i]=CommonBL.SetCommonFormat(this.ServiceConditions[i].K);
                                dr["ReqCv"+ i]=CommonBL.SetCommonFormat(this.ServiceConditions[i].Cv);
                                dr["Fp"+ i]=CommonBL.SetCommonFormat(this.ServiceConditions[i].Fp);
                                dr["FLP"+ i]=CommonBL.SetCommonFormat(this.ServiceConditions[i].Flp);
                                dr["FL"+ i]=CommonBL.SetCommonFormat(this.ServiceConditions[i].FL);
                                dr["Fd"+ i]=CommonBL.SetCommonFormat(this.ServiceConditions[i].Fd);
                                dr["InletPipe" + i] = SetCommonFormat(this.ServiceConditions[i].InletDensityGasNoise); 
                                dr["OutletPipe" + i] = SetCommonFormat(this.ServiceConditions[i].OutletDensityGasNoise); 
                                dr["GasDi" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Di);
                                dr["An" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].An);
                                dr["Stp" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Stp);
                                dr["Alpha" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Alpha);
                                dr["X" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].X);
                                dr["Xvcc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Xvcc);
                                dr["Xc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Xc);
                                dr["XB" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].XB);
                                dr["Xce" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].XCE);
                                dr["Pvc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Pvc);
                                dr["GasDj" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Dj);
                                dr["Regime" + i] = this.ServiceConditions[i].Regime;
                                dr["GasWa" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Wa);
                                dr["GasWm" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Wm);
                                dr["Lwi" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Lwi);
                                dr["Tvc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Tvc);
                                dr["Cvc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Cvc);
                                dr["Mvc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Mvc);
                                dr["PeakFreq" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].PeakFrequency);
                                dr["CLAUSE7" + i] = this.ServiceConditions[i].CLAUSE7;
                                dr["C2" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].C2);
                                dr["Mo" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Mo);
                                dr["Lg" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Lg);
                                dr["GasLpi" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Lpi);
                                dr["Ps" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Ps);
                                dr["Fs" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Fs);
                                dr["DeltaTL" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].DeltaTL);
                                dr["Fr" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Fr);
                                dr["Fo" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Fo);
                                dr["Fg" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Fg);
                                dr["rhos" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].rhos);
                                dr["LpAe1m" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].LpAe1m);
                                dr["Reduction" + i] = CommonBL.SetCommonFormat(Convert.ToDouble(AdditionalAttenuation));
                                dr["GasPredicatedNoise" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Noise.value - Convert.ToDouble(AdditionalAttenuation));
                            }
                            else if (this.ServiceConditions[i].FluidStateID_Cond == (int)FluidState.Liquid)
                            {
                                // Liquid conditions put "..." into the FLP, Fd and pipe density
                                // columns instead of leaving them DBNull. Fp and FL carry real
                                // values for both fluid states.
                                dr["FLP" + i] = "...";
                                dr["Fd" + i] = "...";
                                dr["Fp" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Fp);
                                dr["FL" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].FL);
                                dr["InletPipe" + i] = "...";
                                dr["OutletPipe" + i] = "...";
                                // The liquid noise columns are set to empty strings when the
                                // condition's warning text contains localized string 7500 for the
                                // current language. NoiseAllowableNoise is not written in this
                                // case, so it alone stays DBNull.
                                if (this.ServiceConditions[i].Warning.Contains(CommonShared.GetString(CommonShared.CurrentLanguage, 7500)))
                                {
                                    dr["Cp" + i] = "";
                                    dr["Cl" + i] = "";
                                    dr["Do" + i] = "";
                                    dr["LiquidDi" + i] = "";
                                    dr["tp" + i] = "";
                                    dr["ringFrequency" + i] = "";
                                    dr["dpa" + i] = "";
                                    dr["Xf" + i] = "";
                                    dr["Xfz" + i] = "";
                                    dr["LiquidDj" + i] = "";
                                    dr["Uvc" + i] = "";
                                    dr["LiquidWm" + i] = "";
                                    dr["nCav" + i] = "";
                                    dr["nTurb" + i] = "";
                                    dr["LiquidWa" + i] = "";
                                    dr["TLfr" + i] = "";
                                    dr["LpiInitial" + i] = "";
                                    dr["NSTR" + i] = "";
                                    dr["fpTurb" + i] = "";
                                    dr["fpCav" + i] = "";
                                    dr["TLTurb" + i] = "";
                                    dr["TLCav" + i] = "";
                                    dr["LpAe" + i] = "";
                                    dr["Noise" + i] = "";
                                    dr["AdditionalAttenuation" + i] = "";
                                }
                                else
                                {
                                    // Otherwise every liquid noise column is filled, from the pipe
                                    // and frequency terms through to the final sound level, with
                                    // the same allowable limit as gas.
                                    dr["NoiseAllowableNoise" + i] = MaxAllowableNoise;
                                    dr["Cp" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Cp);
                                    dr["Cl" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].cL);
                                    dr["Do" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Do);
                                    dr["LiquidDi" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Liq_Di);
                                    dr["tp" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].tp);
                                    dr["ringFrequency" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].ringFrequency);
                                    dr["dpa" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].dpa);
                                    dr["Xf" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Xf);
                                    dr["Xfz" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].XFZ);
                                    dr["LiquidDj" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Liq_Dj);
                                    dr["Uvc" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Uvc);
                                    dr["LiquidWm" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Liq_Wm);
                                    dr["nCav" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].nCav);
                                    dr["nTurb" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].nTurb);
                                    dr["LiquidWa" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Liq_Wa);
                                    dr["TLfr" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].TLfr);
                                    dr["LpiInitial" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].LpiInitial);
                                    dr["NSTR" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].NSTR);
                                    dr["fpTurb" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].fpTurb);
                                    dr["fpCav" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].fpCav);
                                    dr["TLTurb" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].TLTurb);
                                    dr["TLCav" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].TLCav);
                                    dr["LpAe" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].LpAe);
                                    // The liquid Noise column holds the same attenuated figure
                                    // that GasPredicatedNoise holds for gas. For example, 85 − 5 =
                                    // 80 is stored here, while the next column shows the 5.
                                    dr["Noise" + i] = CommonBL.SetCommonFormat(this.ServiceConditions[i].Noise.value - Convert.ToDouble(AdditionalAttenuation));
                                    // Converting the value twice gives the same number as
                                    // converting it once.
                                    dr["AdditionalAttenuation" + i] = CommonBL.SetCommonFormat(Convert.ToDouble(Convert.ToDouble(AdditionalAttenuation)));
                                }
                            }
                        }
                    }

                }
                // On the normal path the row is added even when no condition wrote to it, so the
                // caller always gets exactly one row.
                ndt.Rows.Add(dr);
                return ndt;
            }
            catch (Exception ex)
            {

            }
            finally
            {
                ndt.Dispose();
            }
            // This line is reached only after an exception was caught and discarded. The caller
            // gets the table with whatever columns had been added and no row, with no sign that an
            // error occurred.
            return ndt;
        }

        #endregion
    }
}
