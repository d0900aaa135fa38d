/*
 * Derives the compressibility factor Z or the molecular weight from the other service-condition
 * values when the user overrides some of them, finds the extremes of pressure, differential
 * pressure and temperature across the service-condition grid, and widens the design-data fields to
 * cover those extremes. CalculateMinMax_TempPress writes the extremes into CommonShared in bar and
 * the TEMPERATURE_Cel unit. SetMinMax_TempPress reads them back to update the design text boxes
 * and line-item values, and re-runs the spec rules through DesignDataEvaluateRules when the design
 * maximum temperature is raised. Rule evaluation is gated by comparing the current shared values
 * with a rounded snapshot taken by SetDesignData, so rules fire only when one of those values has
 * moved. Grid columns start at index 2 and map to LineItemBL.ServiceConditions[colIndex - 2]; a
 * cell holding null, "" or "..." counts as empty.
 */
using System;
using System.Windows.Forms;
using AL.Common;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using UOMConversion;
using Telerik.WinControls.UI.Docking;
using BL.CPQ;
using BL.Common;
using BL;
using Shared;
using RuleEngine;
using Telerik.WinControls.Primitives;
using System.Data.SqlClient;
using Microsoft.Win32;
namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region "Z_Manual"
        /// <summary>
        /// Recomputes Z from P1, inlet density, temperature and the molecular weight shown in grid
        /// row 9, but only when both density and MW are overridden for this column. The result goes
        /// to the model and to grid row 11.
        /// </summary>
        private void SetZ_InletDensityMwOverridden(int colIndex)
        {
            double tempZ = 0.0;
            // If any of grid rows 2, 8 or 6 is null, empty or shows the "..." placeholder, the
            // method returns without changing anything.
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value == null || rgvServiceConditions.Rows[2].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[colIndex].Value.Equals(""))
                return;
            if (rgvServiceConditions.Rows[8].Cells[colIndex].Value == null || rgvServiceConditions.Rows[8].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[colIndex].Value.Equals(""))
                return;
            if (rgvServiceConditions.Rows[6].Cells[colIndex].Value == null || rgvServiceConditions.Rows[6].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[colIndex].Value.Equals(""))
                return;

            // Both overrides are required; with only one of them set, Z is left as it is.
            if (LineItemBL.ServiceConditions[colIndex - 2].isDensityOverriden && LineItemBL.ServiceConditions[colIndex - 2].isMWOverriden)
            {
                // Every column is converted from the units stored on ServiceConditions[0], so all
                // columns are read as sharing the first column's units.
                double temperature = UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, (long)CommonShared.UnitofMeasure.TEMPERATURE_C);
                double p1value = UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId, (long)CommonShared.UnitofMeasure.PRESSURE_KPa);
                double inletDensityValue = UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, (long)LineItemBL.ServiceConditions[0].InletDensity.uomId, (long)CommonShared.UnitofMeasure.DENSITY_Kg_M3);
                // MW is parsed from the grid text through SetCulture_ConvertDouble rather than
                // read from the model.
                double MW = LineItemBL.SetCulture_ConvertDouble(rgvServiceConditions.Rows[9].Cells[colIndex].Value.ToString());

                // Z = P1 * MW * 1000 / (density * R * T), with P1 in kPa and density in kg/m3. The
                // factor 1000 pairs with the division by 1000 in SetMw_InletDensityZOverridden,
                // which solves the same relation for MW.
                tempZ = (p1value * MW / (inletDensityValue * R * temperature)) * 1000;

                // Z_CalcManual always takes the new result, while Z below changes only when the
                // two values differ at three decimals.
                LineItemBL.ServiceConditions[colIndex - 2].Z_CalcManual = tempZ;
                // Example: a stored Z of 0.98764 and a computed 0.98749 both round to 0.988, so Z
                // keeps 0.98764. A stored 0.9876 against a computed 0.9866 (0.988 vs 0.987) is
                // replaced.
                if (Math.Round( LineItemBL.ServiceConditions[colIndex - 2].Z,3) != Math.Round(tempZ,3))
                {
                    LineItemBL.ServiceConditions[colIndex - 2].Z = tempZ;
                }
                // Row 11 is rewritten from the model either way, so the grid shows whichever Z was
                // kept or set.
                rgvServiceConditions.Rows[11].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].Z);
            }
        }
        #endregion "Z_Manual"

        #region "Mw_Manual"
        /// <summary>
        /// Inverse of SetZ_InletDensityMwOverridden: solves for MW from density, temperature, P1
        /// and the Z text in grid row 11. It runs when either density or Z is overridden; one is
        /// enough.
        /// </summary>
        private void SetMw_InletDensityZOverridden(int colIndex)
        {
            double tempMW = 0.0;
            if (rgvServiceConditions.Rows[2].Cells[colIndex].Value == null || rgvServiceConditions.Rows[2].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[2].Cells[colIndex].Value.Equals(""))
                return;
            if (rgvServiceConditions.Rows[8].Cells[colIndex].Value == null || rgvServiceConditions.Rows[8].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[colIndex].Value.Equals(""))
                return;
            if (rgvServiceConditions.Rows[6].Cells[colIndex].Value == null || rgvServiceConditions.Rows[6].Cells[colIndex].Value.Equals("...") || rgvServiceConditions.Rows[6].Cells[colIndex].Value.Equals(""))
                return;

            if (LineItemBL.ServiceConditions[colIndex - 2].isDensityOverriden || LineItemBL.ServiceConditions[colIndex - 2].isZOverriden)
            {
                // Z is read from row 11, so a null or empty cell there skips the calculation.
                if (rgvServiceConditions.Rows[11].Cells[colIndex].Value != null && rgvServiceConditions.Rows[11].Cells[colIndex].Value.ToString() != "")
                {
                    double temperature = UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[colIndex - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, (long)CommonShared.UnitofMeasure.TEMPERATURE_C);
                    double p1value = UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[colIndex - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId, (long)CommonShared.UnitofMeasure.PRESSURE_KPa);
                    double inletDensityValue = UnitConversion.convertDensity(LineItemBL.ServiceConditions[colIndex - 2].InletDensity.value, (long)LineItemBL.ServiceConditions[0].InletDensity.uomId, (long)CommonShared.UnitofMeasure.DENSITY_Kg_M3);
                    double Z = LineItemBL.SetCulture_ConvertDouble(rgvServiceConditions.Rows[11].Cells[colIndex].Value.ToString());

                    // MW = density * R * Z * T / P1 / 1000, which is the Z formula rearranged.
                    // With the same inputs, feeding back a Z produced by
                    // SetZ_InletDensityMwOverridden returns the MW it started from.
                    tempMW = (inletDensityValue * R * Z * temperature / p1value) / 1000;

                    // As with Z, MW_CalcManual always updates, but MW is replaced only on a change
                    // at three decimals. Row 9 then shows the model value.
                    LineItemBL.ServiceConditions[colIndex - 2].MW_CalcManual = tempMW;
                    if (Math.Round(LineItemBL.ServiceConditions[colIndex - 2].MW, 3) != Math.Round(tempMW, 3))
                    {
                        LineItemBL.ServiceConditions[colIndex - 2].MW = tempMW;
                    }
                    rgvServiceConditions.Rows[9].Cells[colIndex].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[colIndex - 2].MW);
                }

            }
        }
        #endregion "Mw_Manual"

        #region "MinMax_TempPress"
        /// <summary>
		/// This event will check for the maximum and minimum value of temparature and pressure defined for each column in Service Conditions grid and will assign it to the bl properties by converting them into specified units        
        /// </summary>
        private void CalculateMinMax_TempPress()
        {
            // These are sentinels: minimums start far above and maximums far below any real entry,
            // so the first contributing column replaces them. A sentinel still untouched after the
            // loop means no column contributed.
            double Temper_MIN = 100000153.00;
            double Temper_MAX = -100000153.00;
            double press_MIN = 100000153.00;
            double press_max = -100000153.00;
            double PDmax = -100000153.00;

            // Grid columns 2 through MaxServiceConditions + 1 map to ServiceConditions[0] through
            // [MaxServiceConditions - 1].
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)//range for service conditions
            {
                // A filled row 2 cell lets the column feed both the maximum P1 and the minimum P2.
                // Example: two filled columns with P1 of 10 and 12 and P2 of 4 and 6 give
                // press_max 12 and press_MIN 4.
                if (rgvServiceConditions.Rows[2].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("...")))
                {
                    if (press_max < LineItemBL.ServiceConditions[i - 2].P1.value)
                        press_max = LineItemBL.ServiceConditions[i - 2].P1.value;
                    if (press_MIN > LineItemBL.ServiceConditions[i - 2].P2.value)
                        press_MIN = LineItemBL.ServiceConditions[i - 2].P2.value;
                }
                // The PD maximum only counts columns whose row 4 cell is filled.
                if (rgvServiceConditions.Rows[4].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[4].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[4].Cells[i].Value).Equals("...")))
                {
                    if (PDmax < LineItemBL.ServiceConditions[i - 2].PD.value)
                        PDmax = LineItemBL.ServiceConditions[i - 2].PD.value;
                }
                // Temperature here and T2 at row 15 feed one shared min/max pair, so the resulting
                // range spans both sets of values.
                if (rgvServiceConditions.Rows[6].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("...")))
                {
                    if (Temper_MAX < LineItemBL.ServiceConditions[i - 2].Temperature.value)
                        Temper_MAX = LineItemBL.ServiceConditions[i - 2].Temperature.value;
                    if (Temper_MIN > LineItemBL.ServiceConditions[i - 2].Temperature.value)
                        Temper_MIN = LineItemBL.ServiceConditions[i - 2].Temperature.value;
                }
                if (rgvServiceConditions.Rows[15].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[15].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[15].Cells[i].Value).Equals("...")))
                {
                    if (Temper_MAX < LineItemBL.ServiceConditions[i - 2].T2.value)
                        Temper_MAX = LineItemBL.ServiceConditions[i - 2].T2.value;
                    if (Temper_MIN > LineItemBL.ServiceConditions[i - 2].T2.value)
                        Temper_MIN = LineItemBL.ServiceConditions[i - 2].T2.value;
                }
            }
            // Each shared extreme is written only when its sentinel changed, so with no
            // contributing column the previous CommonShared value stays. Pressures are converted
            // from the grid-wide pressureUnit to bar, and temperatures from temperatureUnit to the
            // TEMPERATURE_Cel unit.
            if (press_max != -100000153.00)
                CommonShared.MaxPressure = UnitConversion.ConvertPressureBar(press_max, LineItemBL.ServiceConditions.pressureUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar);

            if (press_MIN != 100000153.00)
                CommonShared.MinPressure = UnitConversion.ConvertPressureBar(press_MIN, LineItemBL.ServiceConditions.pressureUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar);

            if (PDmax != -100000153.00)
                CommonShared.MaxPD = UnitConversion.ConvertPressureBar(PDmax, LineItemBL.ServiceConditions.pressureUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar);

            if (Temper_MAX != -100000153.00)
                CommonShared.MaxTemperature = UnitConversion.ConvertTemperature(Temper_MAX, LineItemBL.ServiceConditions.temperatureUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel);

            if (Temper_MIN != 100000153.00)
                CommonShared.MinTemperature = UnitConversion.ConvertTemperature(Temper_MIN, LineItemBL.ServiceConditions.temperatureUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel);
        }
        #endregion "MinMax_TempPress"

        #region "MinMax_set"
        /// <summary>
        /// Widens the design min/max pressure and temperature boxes and line-item values so they
        /// cover the extremes stored in CommonShared. Run CalculateMinMax_TempPress first so those
        /// extremes match the current grid.
        /// </summary>
        private void SetMinMax_TempPress()
        {
            // Each flag records whether at least one column has a value in its gating row (2, 3 or
            // 6). Each section below runs only when its flag is set.
            bool breadMinP1 = false;
            bool breadMinP2 = false;
            bool breadT2MinMax = false;

            #region
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)        // range for service conditions
            {
                if (rgvServiceConditions.Rows[2].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("...")))
                {
                    breadMinP1 = true;
                }
                if (rgvServiceConditions.Rows[3].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[3].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[3].Cells[i].Value).Equals("...")))
                {
                    breadMinP2 = true;
                }
                if (rgvServiceConditions.Rows[6].Cells[i].Value != null && !(Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("")) && !(Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("...")))
                {
                    breadT2MinMax = true;
                }
            }
            #endregion

            if (breadMinP2)
            {
                // The comparison is done in bar, and the design minimum only moves down, or is
                // filled when its box is empty. Example: a design minimum of 3 bar with a service
                // minimum of 2 bar becomes 2 bar, expressed in the design unit; a service minimum
                // of 4 bar leaves it at 3.
                if (CommonShared.MinPressure < UnitConversion.ConvertPressureBar(CommonShared.DesignMinPress, CommonShared.designPressUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar) || txtMinPress.Text.Trim() == string.Empty)
                {
                    CommonShared.DesignMinPress = UnitConversion.ConvertPressureBar(CommonShared.MinPressure, (long)CommonShared.UnitofMeasure.PRESSURE_bar, CommonShared.designPressUnit);
                    txtMinPress.Text = CommonBL.SetCommonFormatDesignData(CommonShared.DesignMinPress);
                    // The line item gets the displayed text parsed back, so it holds the value as
                    // formatted into the box; an empty box stores 0.
                    LineItemBL.DesignDataPressureMin = txtMinPress.Text == "" ? 0 : Convert.ToDouble(txtMinPress.Text);
                }
            }
            if (breadMinP1)
            {
                // Mirror of the minimum case: the design maximum only moves up, or is filled when
                // its box is empty.
                if (CommonShared.MaxPressure > UnitConversion.ConvertPressureBar(CommonShared.DesignMaxPress, CommonShared.designPressUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar) || txtMaxPress.Text.Trim() == string.Empty)
                {
                    CommonShared.DesignMaxPress = UnitConversion.ConvertPressureBar(CommonShared.MaxPressure, (long)CommonShared.UnitofMeasure.PRESSURE_bar, CommonShared.designPressUnit);
                    txtMaxPress.Text = CommonBL.SetCommonFormatDesignData(CommonShared.DesignMaxPress);
                    LineItemBL.DesignDataPressureMax = txtMaxPress.Text == "" ? 0 : Convert.ToDouble(txtMaxPress.Text);

                    //Set ShutOff data -- Start
                    if (!IsPressureUnitAbsolute(CommonShared.designPressUnit))
                    {
                        // For a non-absolute design unit, the shut-off text follows the new design
                        // maximum. It is converted between the absolute counterparts of the
                        // selected design and shut-off units and rounded to four places.
                        txtShutOff.Text = Math.Round(UnitConversion.ConvertPressureBar(Convert.ToDouble(CommonShared.DesignMaxPress), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue)), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(radDrpShutOffUnit.SelectedValue))), 4).ToString();
                    }
                    //Set ShutOff data -- End
                }

                // Independently of the widening above, an empty or "0" shut-off is seeded from the
                // design maximum. This also sets the shared ShutOffPressure and the line item's
                // value.
                if ((txtShutOff.Text.Trim() == string.Empty) || (txtShutOff.Text.Trim() == "0"))
                {
                    //Set ShutOff data --- Start
                    txtShutOff.Text = Math.Round(UnitConversion.ConvertPressureBar(Convert.ToDouble(CommonShared.DesignMaxPress), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue)), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(radDrpShutOffUnit.SelectedValue))), 4).ToString();
                    // The shared value is expressed in the absolute counterpart of the KPaG unit,
                    // whatever unit the shut-off drop-down shows.
                    CommonShared.ShutOffPressure = UnitConversion.ConvertPressureBar(Convert.ToDouble(CommonShared.DesignMaxPress), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue)), UnitConversion.GetAbsolutePressureID((long)CommonShared.UnitofMeasure.PRESSURE_KPaG));
                    ResetShutOffVisual();
                    LineItemBL.DesignDataShutOff = txtShutOff.Text == "" ? 0 : Convert.ToDouble(txtShutOff.Text);
                    //Set ShutOff data --- End
                }
            }
            if (breadT2MinMax)
            {
                // Temperatures are compared in the TEMPERATURE_Cel unit; the design minimum only
                // moves down, or is filled when its box is empty.
                if (CommonShared.MinTemperature < UnitConversion.ConvertTemperature(CommonShared.DesignMinTemp, CommonShared.designTempUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel) || txtMinTemp.Text.Trim() == string.Empty)
                {
                    CommonShared.DesignMinTemp = UnitConversion.ConvertTemperature(CommonShared.MinTemperature, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel, CommonShared.designTempUnit);
                    txtMinTemp.Text = CommonBL.SetCommonFormatDesignData(CommonShared.DesignMinTemp);
                    // minTempDegF is set from the displayed text, converted from the unit selected
                    // in the design temperature drop-down into the TEMPERATURE_Cel unit.
                    LineItemBL.ServiceConditions.minTempDegF = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMinTemp.Text), Convert.ToInt32(rddlDesignTempUnits.SelectedValue), (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel);
                    LineItemBL.DesignDataTemperatureMin = txtMinTemp.Text == "" ? 0 : Convert.ToDouble(txtMinTemp.Text);
                }

                // Only a raise of the maximum temperature, or an empty box, triggers
                // DesignDataEvaluateRules. Lowering only the minimum, or changing only pressures,
                // does not re-run the rules from this method.
                if (CommonShared.MaxTemperature > UnitConversion.ConvertTemperature(CommonShared.DesignMaxTemp, CommonShared.designTempUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel) || txtMaxTemp.Text.Trim() == string.Empty)
                {
                    CommonShared.DesignMaxTemp = UnitConversion.ConvertTemperature(CommonShared.MaxTemperature, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel, CommonShared.designTempUnit);
                    txtMaxTemp.Text = CommonBL.SetCommonFormatDesignData(CommonShared.DesignMaxTemp);
                    LineItemBL.ServiceConditions.maxTempDegF = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMaxTemp.Text), Convert.ToInt32(rddlDesignTempUnits.SelectedValue), (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel);
                    LineItemBL.DesignDataTemperatureMax = txtMaxTemp.Text == "" ? 0 : Convert.ToDouble(txtMaxTemp.Text);
                    /*set gridView layout*/
                    DesignDataEvaluateRules();
                }
            }
        }
        #endregion "MinMax_set"

        #region Design Data - Evaluate Rules
        /// <summary>
        /// EvaluateRules after DESIGN DATA  Changes
        /// </summary>
        public void DesignDataEvaluateRules()
        {
            // Shows the busy cursor while rules run; the last line of the method puts the default
            // cursor back.
            Cursor.Current = Cursors.AppStarting;

            // With no spec-set entries, nothing is evaluated and only the cursor changes.
            if (LineItemBL.SpecSet.Count > 0)
            {
                // If no row is current, idx_rgvSpecSet keeps its previous value; it is
                // range-checked before use below.
                if (rgvSpecSet.CurrentRow != null)
                {
                    /*track index of active row*/
                    idx_rgvSpecSet = rgvSpecSet.CurrentRow.Index;
                }
                // CheckDesignDataChanged returns true when nothing changed, so this branch runs
                // only on a change. SetDesignData then takes a new snapshot, so a repeat call with
                // the same data skips the rule engine.
                if (CheckDesignDataChanged() == false)  /*check if value changed*/
                {
                    BL.Common.SpecOutRuleEngine.EvaluateSpecOutRule(LineItemBL, false);
                    SetDesignData();
                }
                // Validity is checked on every call, even when the rules were not re-run.
                LineItemBL.CheckSpecSetForValidity(null);

                // A result of -1 means there is no weld-ends component, so the separator rewrite
                // below is skipped.
                int weldStyleCompID = LineItemBL.GetComponentIdOfCompType(CommonShared.BCC_WELD_ENDS);
                if (weldStyleCompID != -1)
                {
                    if (LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.INLET_WELD_STYLE] != null)
                    {
                        // Every option and the chosen value of the inlet and outlet weld style get
                        // "." replaced by the current culture's decimal separator. Under a culture
                        // using "." nothing changes; under one using ",", a text such as 1.5
                        // becomes 1,5.
                        foreach (ISpecOption OptionSpec in LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.INLET_WELD_STYLE].SpecOptionSet)
                        {
                            var specOption = (SpecOption)OptionSpec;
                            specOption.ValueStr = specOption.ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                        LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.INLET_WELD_STYLE].ValueStr = LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.INLET_WELD_STYLE].ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    }
                    if (LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.OUTLET_WELD_STYLE] != null)
                    {
                        foreach (ISpecOption OptionSpec in LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.OUTLET_WELD_STYLE].SpecOptionSet)
                        {
                            var specOption = (SpecOption)OptionSpec;
                            specOption.ValueStr = specOption.ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                        LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.OUTLET_WELD_STYLE].ValueStr = LineItemBL.Components[weldStyleCompID].SpecSet[CommonShared.Attributes.OUTLET_WELD_STYLE].ValueStr.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    }
                }
                // The remembered row is restored only if the grid is bound and the index still
                // falls inside the row count after re-evaluation.
                if (rgvSpecSet.DataSource != null && idx_rgvSpecSet < rgvSpecSet.Rows.Count && rgvSpecSet.Rows[idx_rgvSpecSet] != null)
                {
                    // Restore current row and ensure current row visible
                    rgvSpecSet.CurrentRow = rgvSpecSet.Rows[idx_rgvSpecSet];
                    SetGridCurrentRowEnsureVisible();
                }
                // Refreshes the spec-set grid so the re-evaluated values and rewritten separators
                // appear.
                rgvSpecSet.MasterTemplate.Refresh();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// used to store values of variables so that comparisions can be made after change in designdata
        /// </summary>
        public void SetDesignData()
        {
            // Takes a snapshot at three decimals, with design temperatures converted to the
            // TEMPERATURE_Cel unit and design pressures to bar. These match the forms
            // CheckDesignDataChanged computes for comparison.
            MaxTemp = Math.Round(CommonShared.MaxTemperature, 3);
            MinTemp = Math.Round(CommonShared.MinTemperature, 3);
            MaxPress = Math.Round(CommonShared.MaxPressure, 3);
            MinPress = Math.Round(CommonShared.MinPressure, 3);

            DesignMaxTemp = Math.Round(UnitConversion.ConvertTemperature(CommonShared.DesignMaxTemp, CommonShared.designTempUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel), 3);
            DesignMinTemp = Math.Round(UnitConversion.ConvertTemperature(CommonShared.DesignMinTemp, CommonShared.designTempUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel), 3);

            DesignMaxPress = Math.Round(UnitConversion.ConvertPressureBar(CommonShared.DesignMaxPress, CommonShared.designPressUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar), 3);
            DesignMinPress = Math.Round(UnitConversion.ConvertPressureBar(CommonShared.DesignMinPress, CommonShared.designPressUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar), 3);
            // MaxP1 and MaxPress both take CommonShared.MaxPressure.
            MaxP1 = Math.Round(CommonShared.MaxPressure, 3);
            MaxDP = Math.Round(CommonShared.MaxPD, 3);

            // The ambient extremes are part of the snapshot, so a change to either one also lets
            // the rules run.
            MaxAmbient = Math.Round(CommonShared.MaxAmbient, 3);
            MinAmbient = Math.Round(CommonShared.MinAmbient, 3);
        }

        /// <summary>
        /// Checks if design data has really changed in order to fire the rules
        /// </summary>
        /// <returns>true if value of variables is unchanged</returns>
        public bool CheckDesignDataChanged()
        {
            // Every snapshot field must equal its current value after rounding to three decimals.
            // For example, 12.3454 and 12.3449 both round to 12.345 and count as unchanged. A
            // change of design unit alone that converts to the same bar or TEMPERATURE_Cel value
            // also counts as unchanged.
            if ((MaxTemp == Math.Round(CommonShared.MaxTemperature, 3) && 
                MinTemp == Math.Round(CommonShared.MinTemperature, 3) && 
                MaxPress == Math.Round(CommonShared.MaxPressure, 3) && 
                MinPress == Math.Round(CommonShared.MinPressure, 3)
                && DesignMaxTemp == Math.Round(UnitConversion.ConvertTemperature(CommonShared.DesignMaxTemp, CommonShared.designTempUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel), 3) && 
                DesignMinTemp == Math.Round(UnitConversion.ConvertTemperature(CommonShared.DesignMinTemp, CommonShared.designTempUnit, (long)CommonShared.UnitofMeasure.TEMPERATURE_Cel), 3)
                && DesignMaxPress == Math.Round(UnitConversion.ConvertPressureBar(CommonShared.DesignMaxPress, CommonShared.designPressUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar), 3) && 
                DesignMinPress == Math.Round(UnitConversion.ConvertPressureBar(CommonShared.DesignMinPress, CommonShared.designPressUnit, (long)CommonShared.UnitofMeasure.PRESSURE_bar), 3)
                && MaxP1 == Math.Round(CommonShared.MaxPressure, 3) && 
                MaxDP == Math.Round(CommonShared.MaxPD, 3)
                && MaxAmbient == Math.Round(CommonShared.MaxAmbient, 3) && 
                MinAmbient == Math.Round(CommonShared.MinAmbient, 3)))
                return true;
            else
                return false;
        }
        #endregion
    }
}
