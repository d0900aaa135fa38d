/*
 * Supports valve sizing on a line item. It picks PipeSchedule.Sch10 pipe dimensions for a required
 * size and derives the inlet and outlet flow areas, turns size labels and '.'-decimal text into
 * numbers, and builds a one-row Cv table with columns PO10 to PO100 from a trim curve.
 * Custom_PercentOpen chooses the curve from the PortConfiguration spec and scales it to the given
 * cv at the given percent open. It then writes the rated CV into SpecSet and a new percent open
 * into each existing service condition, so it changes shared ServiceConditions and SpecSet state
 * as well as returning the table. convertPercentToDegree and convertDegreeToPercent rewrite such a
 * table in place, and both address its columns only by their PO names.
 */
using System;

using System.Collections.Generic;

using System.Linq;


using System.Data;

using System.Data.SqlClient;

using BL.Common;

using BL.CPQ;

using RuleEngine;

using Shared;


using System.Globalization;


using UOMConversion;


namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        /// <summary>
        /// Looks up a PipeSchedule.Sch10 row whose PipeSize is at least reqSize. It copies that
        /// row's size, size ID, outside diameter and wall thickness into both the inlet and the
        /// outlet fields of ServiceConditions, so the two sides always match. The flow areas follow
        /// from these values: inner diameter = OD − 2 × wall, and area = π/4 × inner diameter². For
        /// OD 4.5 and wall 0.12 the inner diameter is 4.26 and each area is about 14.25, in the
        /// square of the same unit.
        /// </summary>
        private void SetSizingIteration_PipeData(double reqSize)
        {
            // DataTable.Select expressions need '.' as the decimal point. Without the Replace,
            // reqSize formatted under a culture that uses ',' would give a filter text like
            // "PipeSize >= 2,5", which Select cannot read as intended.
            DataRow[] rows = CommonShared.dtPipeSize_ForValveSizeCompare.Select("PipeSize >= " + reqSize.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".") + " AND PipeSchedID = " + (int)PipeSchedule.Sch10);
            // The first match in the table's own row order is taken, so it is the smallest
            // qualifying pipe only if the table is ordered by size. With no match, the pipe data is
            // left as it is.
            DataRow row = rows.FirstOrDefault();
            if (row == null)
            {
                return;
            }

            //Pipe data
            ServiceConditions.inletPipeSize = ServiceConditions.outletPipeSize = SetCulture_ConvertDouble(row["PipeSizeIn"].ToString());
            ServiceConditions.inletPipeSizeId = ServiceConditions.outletPipeSizeId = SetCulture_ConvertDouble(row["PipeSizeID"].ToString());
            // Convert.ToInt32 on a double rounds to the nearest integer rather than truncating.
            PipeDataSizeIn = PipeDataSizeOut = Convert.ToInt32(ServiceConditions.inletPipeSizeId);
            ServiceConditions.inletPipeOD = ServiceConditions.outletPipeOD = SetCulture_ConvertDouble(row["PipeOD_In"].ToString());
            ServiceConditions.inletPipeWallThickness = ServiceConditions.outletPipeWallThickness = SetCulture_ConvertDouble(row["WallThickness_In"].ToString());

            // Both walls are subtracted from the OD. The outlet area is computed from the same
            // diameter, so inlet and outlet areas are always equal here.
            double temp = ServiceConditions.inletPipeOD - (ServiceConditions.inletPipeWallThickness * 2);
            double temp2 = temp;
            ServiceConditions.pipeInletArea = (Math.PI / 4) * (temp * temp);
            ServiceConditions.pipeOutletArea = (Math.PI / 4) * (temp2 * temp2);
        }


        /// <summary>
        /// Turns a size label into a decimal number string. Text from '(' onward and a trailing
        /// inch mark are dropped, and a whole part before '-' is added to a fraction after it. For
        /// "1-1/2\" (40)" the steps give "1-1/2", then "1" and "1/2", then "0.5", and the result is
        /// "1.5". A plain "3" comes back as "3", an empty string comes back empty, and the input
        /// must not be null because its Length is read first. Computed results are formatted with
        /// the current culture.
        /// </summary>
        public string ChangeSizeFormate(string input)
        {
            double dVal;
            string strValve, strVal1, strNumerator, strDenominator, strTmpValueSizeUMID;
            try
            {
                if (input.Length > 0)
                {
                    dVal = 0;
                    #region "Reomving Bracket and Inch special character"
                    if (input.Contains("("))
                    {
                        // Everything from the first '(' onward is discarded, so "2 (50)" becomes
                        // "2".
                        input = input.Split('(')[0].Trim();
                    }
                    if (input.Contains("\""))
                    {
                        // Only trailing quote characters are removed; a quote anywhere else in the
                        // text stays.
                        input = input.TrimEnd('"').Trim();
                    }
                    #endregion
                    #region "Splitting string"
                    strValve = string.Empty; strVal1 = string.Empty;
                    // Only the first two '-'-separated parts are used, and any later part is
                    // ignored.
                    if (input.Contains('-'))
                    {
                        strValve = input.Split('-')[0].Trim();
                        strVal1 = input.Split('-')[1].Trim();
                    }
                    else
                    {
                        strVal1 = input;
                    }
                    #endregion
                    #region "Fraction"
                    if (strVal1.Contains('/'))
                    {
                        strNumerator = strVal1.Split('/')[0].Trim();
                        strDenominator = strVal1.Split('/')[1].Trim();

                        // Both parts must parse before the division happens. If either part is not
                        // numeric, input keeps its earlier text. dVal serves only as the out
                        // target of TryParse.
                        if (double.TryParse(strNumerator, out dVal) && double.TryParse(strDenominator, out dVal))
                        {
                            input = (Convert.ToDouble(strNumerator) / Convert.ToDouble(strDenominator)).ToString();
                        }
                    }
                    #endregion
                    // The whole part is added to the value computed above, so "2-3/4" gives 2 +
                    // 0.75 = 2.75.
                    if (strValve.Length > 0 && double.TryParse(strValve, out dVal))
                    {
                        input = (Convert.ToDouble(strValve) + Convert.ToDouble(input)).ToString();
                    }
                }
                strTmpValueSizeUMID = input;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return strTmpValueSizeUMID;
        }

        /// <summary>
        /// Returns 0 for text that does not parse in the current culture. Otherwise it replaces '.'
        /// with the current decimal separator before converting, so text written with '.' reads the
        /// same under any culture. For example, under a ',' culture, once TryParse accepts "0.25",
        /// the text becomes "0,25" and converts to 0.25.
        /// </summary>
        public double SetCulture_ConvertDouble(string inputStr)
        {
            double dblOutput = 0;
            if (double.TryParse(Convert.ToString(inputStr), out dblOutput))
            {
                dblOutput = Convert.ToDouble(inputStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
            }

            return dblOutput;
        }

        /// <summary>
        /// Builds a one-row Cv table with columns PO10 to PO100 for the valve's port configuration,
        /// scaled so that the trim curve passes through cv at pctOpen. It then derives the rated CV
        /// from PO100, and the percent open of each existing service condition from the same table.
        /// When PortConfiguration is not set, it returns null and changes nothing. Otherwise
        /// callers get the table back, while the ServiceConditions and SpecSet values are also
        /// rewritten.
        /// </summary>
        public DataTable Custom_PercentOpen(double cv, double pctOpen)
        {
            DataTable dt = null;
            try
            {
                // PO10 array
                if (SpecSet[CommonShared.Attributes.PortConfiguration] != null)
                {
                    int NOofCOlumns = 10;
                    double dblCV = cv;
                    double PctOpen = pctOpen;
                    double[] x = new double[NOofCOlumns];
                    double[] y = new double[NOofCOlumns];
                    double result = 0;
                    double temp = 0;
                    // Each curve has 11 points in percent. Index 0 belongs to 5% open and index i
                    // to i × 10% open, which is how the branches below pair the array entries with
                    // the interpolation bounds. EasyDrive and EasyDrive_V hold identical values.
                    double[] Linear = { 0.1, 0.1, 3.9, 8.6, 14.4, 21.7, 31.2, 42.5, 57.1, 75.9, 100 };
                    double[] EasyDrive = { 0.1, 0.1, 4.2, 8.5, 15.3, 29.2, 43.3, 57.5, 71.7, 85.8, 100 };
                    double[] DumbBell = { 40, 40, 80, 99.5, 99.5, 99.5, 99.5, 99.5, 99.5, 99.5, 100 };
                    double[] Linear_S = { 0.1, 0.1, 11.1, 22.2, 33.3, 44.4, 55.6, 66.7, 77.8, 88.9, 100 };
                    double[] EasyDrive_S = { 0.1, 0.1, 4.4, 8.9, 13.3, 17.8, 22.2, 41.7, 61.1, 80.6, 100 };
                    double[] EasyDrive_V = { 0.1, 0.1, 4.2, 8.5, 15.3, 29.2, 43.3, 57.5, 71.7, 85.8, 100 };

                    int OptionValue = 0;
                    // The characterized cage option's ValueId is passed to GetCvData; when the
                    // option is unset, 0 is passed instead.
                    if (SpecSet[CommonShared.Attributes.Ball_CharacterizedCageAssembly] != null)
                    {
                        OptionValue = SpecSet[CommonShared.Attributes.Ball_CharacterizedCageAssembly].ValueId;
                    }
                    // If no table comes back, an empty one is built with float columns PO100 down
                    // to PO10. Every column is addressed by name, so the column order does not
                    // matter.
                    dt = ServiceConditions.GetCvData(0, 0, 0, (int)AttributeParameters.LimitPercentOpen, OptionValue);
                    if (dt == null)
                    {
                        dt = new DataTable();
                        for (int i = NOofCOlumns; i > 0; i--)
                        {
                            dt.Columns.AddRange(new DataColumn[] { new DataColumn("PO" + (i * 10), typeof(float)) });
                        }
                    }
                    // Every later write goes to Rows[0], so one row must exist before the branches
                    // run.
                    if (dt.Rows.Count <= 0)
                    {
                        dt.Rows.Add(dt.NewRow());
                    }
                    if (dt != null)
                    {
                        bool blResult = true; // ignore row entry if characteristics are different for linear
                        // Port configuration 0 is handled as TrimOptions.Linear. This branch reads
                        // the Linear_S array, while the TrimOptions.Linear_S branch further down
                        // reads the Linear array.
                        if (SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == (int)TrimOptions.Linear || SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == 0)
                        {
                            blResult = false;
                            // Each band (n − 10, n] interpolates between the curve points for n −
                            // 10 and n, and the first band uses the 5% and 10% points. result is
                            // 100 divided by the curve percentage at PctOpen, so scaling the curve
                            // by result × cv / 100 makes it pass through cv at PctOpen. A PctOpen
                            // above 100 matches no band, which leaves result at 0 and every column
                            // at 0. A PctOpen of 0 or below falls into the last band.
                            if (PctOpen <= 10 && PctOpen > 0)
                            {
                                result = (100 / (UnitConversion.Interpolate(PctOpen, 5, 10, Linear_S[0], Linear_S[1])));

                            }
                            else if (PctOpen <= 20 && PctOpen > 10)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 10, 20, Linear_S[1], Linear_S[2]));

                            }
                            else if (PctOpen <= 30 && PctOpen > 20)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 20, 30, Linear_S[2], Linear_S[3]));

                            }
                            else if (PctOpen <= 40 && PctOpen > 30)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 30, 40, Linear_S[3], Linear_S[4]));

                            }
                            else if (PctOpen <= 50 && PctOpen > 40)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 40, 50, Linear_S[4], Linear_S[5]));

                            }
                            else if (PctOpen <= 60 && PctOpen > 50)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 50, 60, Linear_S[5], Linear_S[6]));

                            }
                            else if (PctOpen <= 70 && PctOpen > 60)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 60, 70, Linear_S[6], Linear_S[7]));

                            }
                            else if (PctOpen <= 80 && PctOpen > 70)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 70, 80, Linear_S[7], Linear_S[8]));

                            }
                            else if (PctOpen <= 90 && PctOpen > 80)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 80, 90, Linear_S[8], Linear_S[9]));

                            }
                            else if (PctOpen <= 100)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 90, 100, Linear_S[9], Linear_S[10]));

                            }

                            // A negative curve value would flip the sign of every column. Clamping
                            // result to 1 makes the table simply cv × curve / 100. Only the two
                            // linear branches apply this clamp.
                            if (result < 0)
                            {
                                result = 1;
                            }

                            // A worked example, assuming a straight-line interpolation: cv 10 and
                            // PctOpen 50 fall in the 40–50 band, so the curve value is Linear_S[5]
                            // = 55.6. Then result = 100 / 55.6 ≈ 1.799 and temp ≈ 17.99, which
                            // gives PO50 = 17.99 × 55.6 / 100 = 10 and PO100 ≈ 17.99.
                            temp = result * dblCV;
                            for (int i = 1; i < NOofCOlumns + 1; i++)
                            {
                                x[i - 1] = i * 10;
                                y[i - 1] = (temp * Linear_S[i]) / 100;
                                // x holds 10, 20 and so on up to 100, so the names run from PO10
                                // to PO100. Each value passes through CommonBL.SetCommonFormat and
                                // is converted back to double before it is stored.
                                dt.Rows[0]["PO" + x[i - 1]] = Convert.ToDouble(CommonBL.SetCommonFormat(y[i - 1]));
                            }
                        }
                        else if (SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == (int)TrimOptions.EasyDrive)
                        {
                            blResult = false;
                            // Same steps as the linear branch, using the EasyDrive_V array and
                            // without the negative clamp.
                            if (PctOpen <= 10 && PctOpen > 0)
                            {
                                result = (100 / (UnitConversion.Interpolate(PctOpen, 5, 10, EasyDrive_V[0], EasyDrive_V[1])));

                            }
                            else if (PctOpen <= 20 && PctOpen > 10)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 10, 20, EasyDrive_V[1], EasyDrive_V[2]));

                            }
                            else if (PctOpen <= 30 && PctOpen > 20)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 20, 30, EasyDrive_V[2], EasyDrive_V[3]));

                            }
                            else if (PctOpen <= 40 && PctOpen > 30)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 30, 40, EasyDrive_V[3], EasyDrive_V[4]));

                            }
                            else if (PctOpen <= 50 && PctOpen > 40)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 40, 50, EasyDrive_V[4], EasyDrive_V[5]));

                            }
                            else if (PctOpen <= 60 && PctOpen > 50)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 50, 60, EasyDrive_V[5], EasyDrive_V[6]));

                            }
                            else if (PctOpen <= 70 && PctOpen > 60)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 60, 70, EasyDrive_V[6], EasyDrive_V[7]));

                            }
                            else if (PctOpen <= 80 && PctOpen > 70)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 70, 80, EasyDrive_V[7], EasyDrive_V[8]));

                            }
                            else if (PctOpen <= 90 && PctOpen > 80)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 80, 90, EasyDrive_V[8], EasyDrive_V[9]));

                            }
                            else if (PctOpen <= 100)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 90, 100, EasyDrive_V[9], EasyDrive_V[10]));

                            }

                            temp = result * dblCV;
                            for (int i = 1; i < NOofCOlumns + 1; i++)
                            {
                                x[i - 1] = i * 10;
                                y[i - 1] = (temp * EasyDrive_V[i]) / 100;
                                dt.Rows[0]["PO" + x[i - 1]] = Convert.ToDouble(CommonBL.SetCommonFormat(y[i - 1]));
                            }
                        }

                        else if (SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == (int)TrimOptions.DumBbell)
                        {
                            blResult = false;
                            // Same steps using the DumbBell array, without the clamp. Its first
                            // two points are both 40, so any PctOpen from 5 up to 10 gives result
                            // 2.5, PO10 = cv and PO100 = 2.5 × cv.
                            if (PctOpen <= 10 && PctOpen > 0)
                            {
                                result = (100 / (UnitConversion.Interpolate(PctOpen, 5, 10, DumbBell[0], DumbBell[1])));

                            }
                            else if (PctOpen <= 20 && PctOpen > 10)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 10, 20, DumbBell[1], DumbBell[2]));

                            }
                            else if (PctOpen <= 30 && PctOpen > 20)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 20, 30, DumbBell[2], DumbBell[3]));

                            }
                            else if (PctOpen <= 40 && PctOpen > 30)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 30, 40, DumbBell[3], DumbBell[4]));

                            }
                            else if (PctOpen <= 50 && PctOpen > 40)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 40, 50, DumbBell[4], DumbBell[5]));

                            }
                            else if (PctOpen <= 60 && PctOpen > 50)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 50, 60, DumbBell[5], DumbBell[6]));

                            }
                            else if (PctOpen <= 70 && PctOpen > 60)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 60, 70, DumbBell[6], DumbBell[7]));

                            }
                            else if (PctOpen <= 80 && PctOpen > 70)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 70, 80, DumbBell[7], DumbBell[8]));

                            }
                            else if (PctOpen <= 90 && PctOpen > 80)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 80, 90, DumbBell[8], DumbBell[9]));

                            }
                            else if (PctOpen <= 100)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 90, 100, DumbBell[9], DumbBell[10]));

                            }

                            temp = result * dblCV;
                            for (int i = 1; i < NOofCOlumns + 1; i++)
                            {
                                x[i - 1] = i * 10;
                                y[i - 1] = (temp * DumbBell[i]) / 100;
                                dt.Rows[0]["PO" + x[i - 1]] = Convert.ToDouble(CommonBL.SetCommonFormat(y[i - 1]));
                            }

                        }
                        else if (SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == (int)TrimOptions.Linear_S)
                        {
                            blResult = false;
                            // Same steps using the Linear array, including the clamp for a
                            // negative result.
                            if (PctOpen <= 10 && PctOpen > 0)
                            {
                                result = (100 / (UnitConversion.Interpolate(PctOpen, 5, 10, Linear[0], Linear[1])));

                            }
                            else if (PctOpen <= 20 && PctOpen > 10)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 10, 20, Linear[1], Linear[2]));

                            }
                            else if (PctOpen <= 30 && PctOpen > 20)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 20, 30, Linear[2], Linear[3]));

                            }
                            else if (PctOpen <= 40 && PctOpen > 30)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 30, 40, Linear[3], Linear[4]));

                            }
                            else if (PctOpen <= 50 && PctOpen > 40)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 40, 50, Linear[4], Linear[5]));

                            }
                            else if (PctOpen <= 60 && PctOpen > 50)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 50, 60, Linear[5], Linear[6]));

                            }
                            else if (PctOpen <= 70 && PctOpen > 60)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 60, 70, Linear[6], Linear[7]));

                            }
                            else if (PctOpen <= 80 && PctOpen > 70)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 70, 80, Linear[7], Linear[8]));

                            }
                            else if (PctOpen <= 90 && PctOpen > 80)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 80, 90, Linear[8], Linear[9]));

                            }
                            else if (PctOpen <= 100)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 90, 100, Linear[9], Linear[10]));

                            }

                            if (result < 0)
                            {
                                result = 1;
                            }

                            temp = result * dblCV;
                            for (int i = 1; i < NOofCOlumns + 1; i++)
                            {
                                x[i - 1] = i * 10;
                                y[i - 1] = (temp * Linear[i]) / 100;
                                dt.Rows[0]["PO" + x[i - 1]] = Convert.ToDouble(CommonBL.SetCommonFormat(y[i - 1]));
                            }
                        }
                        else if (SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == (int)TrimOptions.EasyDrive_S)
                        {
                            blResult = false;
                            // Same steps using the EasyDrive_S array, without the clamp.
                            if (PctOpen <= 10 && PctOpen > 0)
                            {
                                result = (100 / (UnitConversion.Interpolate(PctOpen, 5, 10, EasyDrive_S[0], EasyDrive_S[1])));

                            }
                            else if (PctOpen <= 20 && PctOpen > 10)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 10, 20, EasyDrive_S[1], EasyDrive_S[2]));

                            }
                            else if (PctOpen <= 30 && PctOpen > 20)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 20, 30, EasyDrive_S[2], EasyDrive_S[3]));

                            }
                            else if (PctOpen <= 40 && PctOpen > 30)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 30, 40, EasyDrive_S[3], EasyDrive_S[4]));

                            }
                            else if (PctOpen <= 50 && PctOpen > 40)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 40, 50, EasyDrive_S[4], EasyDrive_S[5]));

                            }
                            else if (PctOpen <= 60 && PctOpen > 50)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 50, 60, EasyDrive_S[5], EasyDrive_S[6]));

                            }
                            else if (PctOpen <= 70 && PctOpen > 60)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 60, 70, EasyDrive_S[6], EasyDrive_S[7]));

                            }
                            else if (PctOpen <= 80 && PctOpen > 70)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 70, 80, EasyDrive_S[7], EasyDrive_S[8]));

                            }
                            else if (PctOpen <= 90 && PctOpen > 80)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 80, 90, EasyDrive_S[8], EasyDrive_S[9]));

                            }
                            else if (PctOpen <= 100)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 90, 100, EasyDrive_S[9], EasyDrive_S[10]));

                            }

                            temp = result * dblCV;
                            for (int i = 1; i < NOofCOlumns + 1; i++)
                            {
                                x[i - 1] = i * 10;
                                y[i - 1] = (temp * EasyDrive_S[i]) / 100;
                                dt.Rows[0]["PO" + x[i - 1]] = Convert.ToDouble(CommonBL.SetCommonFormat(y[i - 1]));
                            }
                        }
                        else if (SpecSet[CommonShared.Attributes.PortConfiguration].ValueId == (int)TrimOptions.EasyDrive_V)
                        {
                            blResult = false;
                            // Same steps using the EasyDrive array. Its values equal EasyDrive_V,
                            // so this branch yields the same table as the EasyDrive branch.
                            if (PctOpen <= 10 && PctOpen > 0)
                            {
                                result = (100 / (UnitConversion.Interpolate(PctOpen, 5, 10, EasyDrive[0], EasyDrive[1])));

                            }
                            else if (PctOpen <= 20 && PctOpen > 10)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 10, 20, EasyDrive[1], EasyDrive[2]));

                            }
                            else if (PctOpen <= 30 && PctOpen > 20)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 20, 30, EasyDrive[2], EasyDrive[3]));

                            }
                            else if (PctOpen <= 40 && PctOpen > 30)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 30, 40, EasyDrive[3], EasyDrive[4]));

                            }
                            else if (PctOpen <= 50 && PctOpen > 40)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 40, 50, EasyDrive[4], EasyDrive[5]));

                            }
                            else if (PctOpen <= 60 && PctOpen > 50)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 50, 60, EasyDrive[5], EasyDrive[6]));

                            }
                            else if (PctOpen <= 70 && PctOpen > 60)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 60, 70, EasyDrive[6], EasyDrive[7]));

                            }
                            else if (PctOpen <= 80 && PctOpen > 70)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 70, 80, EasyDrive[7], EasyDrive[8]));

                            }
                            else if (PctOpen <= 90 && PctOpen > 80)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 80, 90, EasyDrive[8], EasyDrive[9]));

                            }
                            else if (PctOpen <= 100)
                            {
                                result = 100 / (UnitConversion.Interpolate(PctOpen, 90, 100, EasyDrive[9], EasyDrive[10]));

                            }

                            temp = result * dblCV;
                            for (int i = 1; i < NOofCOlumns + 1; i++)
                            {
                                x[i - 1] = i * 10;
                                y[i - 1] = (temp * EasyDrive[i]) / 100;
                                dt.Rows[0]["PO" + x[i - 1]] = Convert.ToDouble(CommonBL.SetCommonFormat(y[i - 1]));
                            }

                        }
                        if (blResult) // trim option not covered by the arrays above: linear table from the given cv and percent open
                        {
                            blResult = false;
                            // The fallback draws a straight line through zero: PO n = cv / PctOpen
                            // × n, rounded to two decimals. For cv 10 and PctOpen 50 the columns
                            // run PO10 = 2, PO50 = 10 and PO100 = 20. NOofCOlumns is reused as the
                            // running column percentage and ends at 110, a value nothing below
                            // reads.
                            for (int i = 0; i < 10; i++)
                            {
                                x[i] = NOofCOlumns;
                                y[i] = (dblCV / PctOpen) * NOofCOlumns;

                                dt.Rows[0]["PO" + x[i]] = Math.Round(y[i], 2);

                                NOofCOlumns += 10;
                            }
                        }
                        // The rated CV is taken from PO100, so the table must be filled before
                        // this point. It is stored as a user-entered value, with the same
                        // formatted text in both Other and ValueStr.
                        ServiceConditions._sizingDataFromUserInput.ratedCV = Convert.ToDouble(CommonBL.SetCvStrokeFormat(Convert.ToDouble(dt.Rows[0]["PO100"])));
                        SpecSet[CommonShared.Attributes.RatedCV].ValueId = (int)UserInput._userInput;
                        SpecSet[CommonShared.Attributes.RatedCV].Other = CommonBL.SetCvStrokeFormat(ServiceConditions._sizingDataFromUserInput.ratedCV);
                        SpecSet[CommonShared.Attributes.RatedCV].ValueStr = CommonBL.SetCvStrokeFormat(ServiceConditions._sizingDataFromUserInput.ratedCV);

                        // Every converted percent-open value uses the unit of the first service
                        // condition's PercentOpen.
                        int toID = (int)ServiceConditions[0].PercentOpen.uomId;
                        for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                        {
                            // Only existing service conditions are updated. For each one,
                            // CalculateEstimateStroke works from that condition's Cv, this table
                            // and limitPercentOpen. The result is then converted from a percentage
                            // into the chosen unit and replaces the earlier PercentOpen value.
                            if (ServiceConditions[i].ServiceConditionExist)
                            {
                                double CalcStroke = ISAValveSizing_v01.clsGlobalVariables.CalculateEstimateStroke(ServiceConditions[i].Cv, dt, ServiceConditions.limitPercentOpen);
                                ServiceConditions[i].PercentOpen = new CommonShared.tUnitValue(UnitConversion.ConvertEstTravel(CalcStroke, (long)AttributeParameters.Percent_Open, (long)toID, (int)Units.Percentage), toID);

                            }
                        }



                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moves a one-row PO table from percent-open positions onto ten-step degree positions and
        /// then drops PO100. XAxisDegree gives the degree of each percent point: 5% maps to 4.5 and
        /// n × 10% maps to 9n. Each column PO(10j) becomes the Cv at 10j degrees, interpolated
        /// linearly between the points at 9j and 9(j + 1) degrees. The table must hold exactly PO10
        /// to PO100, because the loop runs to Columns.Count − 1 and reads PO(j+1)0 by name.
        /// </summary>
        public void convertPercentToDegree(ref DataTable dtCV)
        {
            double[] XAxisDegree = { 4.5, 9, 18, 27, 36, 45, 54, 63, 72, 81, 90 };
            double[] ExtraValue = new double[11];
            int temp = 10;
            // The loop must run forward. Step j reads PO(j+1)0 before step j + 1 rewrites it, so
            // every slope is built from the original percent values. For example, at j = 1 with
            // PO10 = 2 and PO20 = 4, the slope is 2 / 9 ≈ 0.222 and the new PO10 = 2 + (10 − 9) ×
            // 0.222 ≈ 2.22.
            for (int j = 1; j < dtCV.Columns.Count; j++)
            {
                if (dtCV.Rows[0]["PO" + j + "0"] != null)
                {
                    if (j == 1)
                    {
                        //Extra value
                        ExtraValue[j - 1] = (Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"]) - (Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"]) / 2)) / (XAxisDegree[j] - XAxisDegree[j - 1]);
                        ExtraValue[j] = (Convert.ToDouble(dtCV.Rows[0]["PO" + (j + 1) + "0"]) - Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"])) / (XAxisDegree[j + 1] - XAxisDegree[j]);
                        dtCV.Rows[0]["PO" + j + "0"] = CommonBL.SetCvStrokeFormat(Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"]) + ((temp - XAxisDegree[j]) * ExtraValue[j]));
                    }
                    else
                    {
                        ExtraValue[j] = (Convert.ToDouble(dtCV.Rows[0]["PO" + (j + 1) + "0"]) - Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"])) / (XAxisDegree[j + 1] - XAxisDegree[j]);
                        dtCV.Rows[0]["PO" + j + "0"] = CommonBL.SetCvStrokeFormat(Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"]) + ((temp - XAxisDegree[j]) * ExtraValue[j]));
                    }
                    // temp is the target degree 10 × j for the next column.
                    temp += 10;
                }
            }
            // At j = 9 the target of 90 coincides with the PO100 point, so PO90 takes PO100's
            // value; with PO100 removed, nine columns remain.
            dtCV.Columns.Remove("PO100");
        }

        /// <summary>
        /// Multiplies PO10 through PO(Columns.Count − 1)0 by 0.9001 in place, passing each result
        /// through CommonBL.SetCvStrokeFormat. It then copies PO90 into PO100, so the table needs a
        /// PO100 column. With the ten columns PO10 to PO100 and PO90 = 20, PO90 becomes about
        /// 18.002 before formatting, and PO100 is set to the same value.
        /// </summary>
        public void convertDegreeToPercent(ref DataTable dtCV)
        {
            for (int j = 1; j < dtCV.Columns.Count; j++)
            {
                dtCV.Rows[0]["PO" + j + "0"] = Convert.ToDouble(CommonBL.SetCvStrokeFormat(Convert.ToDouble(dtCV.Rows[0]["PO" + j + "0"]) * 0.9001));
            }
            dtCV.Rows[0]["PO100"] = dtCV.Rows[0]["PO90"];
        }



        #region ILineItemBL Members
        /// <summary>
        /// Both ILineItemBL properties read and write their backing fields directly, with no
        /// copying or validation.
        /// </summary>
        public IRuleSetHdr[] arrRuleSetHdr
        {
            get { return _arrRuleSetHdr; }
            set { _arrRuleSetHdr = value; }
        }

        public ISpecOutRuleSetHdr[] ArrSpecOutRuleSetHdr
        {
            get { return _arrSpecOutRuleSetHdr; }
            set { _arrSpecOutRuleSetHdr = value; }
        }
        #endregion
    }
}
