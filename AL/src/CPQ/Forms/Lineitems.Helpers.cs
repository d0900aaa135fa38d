using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.Charting;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public partial class Lineitems
    {
        #region Service condition grid helpers

        /// <summary>
        /// The result rows of the service conditions grid. Inputs (flow, pressures, temperature and
        /// the fluid properties) are never in this list, so clearing the results keeps what the
        /// user typed.
        /// </summary>
        private static readonly gridRowIndex[] outputRows = new gridRowIndex[]
        {
            gridRowIndex.P1Diffuser, gridRowIndex.ChokeDrop, gridRowIndex.Warning, gridRowIndex.Cv,
            gridRowIndex.PercentOpen, gridRowIndex.KE, gridRowIndex.VelocityValveOutlet,
            gridRowIndex.VelocityPipeOutlet, gridRowIndex.MachValveOutlet, gridRowIndex.MachPipeOutlet,
            gridRowIndex.Noise, gridRowIndex.ValveSize
        };

        /// <summary>
        /// Clears the results of every condition column (service conditions, cavitation and noise
        /// grids), because an input has changed and the shown results no longer belong to it. When
        /// the change calls for a new calculation (IsCalculateClicked), the line item is flagged
        /// and the Calculate button is tinted red until the next calculation.
        /// </summary>
        public void rgvServiceConditions_ClearOutPuts()
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                rgvServiceConditions_ClearOutPutForCondition(i);
            }

            if (LineItemBL.IsCalculateClicked)
            {
                LineItemBL.IsCalculateRequired = true;
                if (CommonAL.MainForm != null)
                {
                    CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                }
            }
        }

        /// <summary>
        /// Clears the results of one condition column (grid column gridColIndex, condition
        /// gridColIndex - 2) in the service conditions, cavitation and noise grids.
        /// </summary>
        private void rgvServiceConditions_ClearOutPutForCondition(int gridColIndex)
        {
            if (gridColIndex < 2 || gridColIndex >= rgvServiceConditions.Columns.Count)
            {
                return;
            }

            foreach (gridRowIndex row in outputRows)
            {
                if ((int)row < rgvServiceConditions.Rows.Count)
                {
                    GridViewCellInfo cell = rgvServiceConditions.Rows[(int)row].Cells[gridColIndex];
                    // "..." marks a row that does not apply to this condition's fluid; it stays.
                    if (!"...".Equals(Convert.ToString(cell.Value)))
                    {
                        cell.Value = "";
                    }
                }
            }

            // The cavitation grid has no units column, so condition gridColIndex - 2 is its column
            // gridColIndex - 1.
            if (rgvCavitation != null && gridColIndex - 1 < rgvCavitation.Columns.Count)
            {
                for (int r = 0; r < rgvCavitation.Rows.Count; r++)
                {
                    rgvCavitation.Rows[r].Cells[gridColIndex - 1].Value = "";
                }
            }

            rgvGasNoise_Clear(gridColIndex);
            rgvLiquidNoise_Clear(gridColIndex);

            int condIndex = gridColIndex - 2;
            if (condIndex < LineItemBL.ServiceConditions.Count)
            {
                LineItemBL.ServiceConditions[condIndex].Warning = string.Empty;
                LineItemBL.ServiceConditions[condIndex].SizingWarningIDs = string.Empty;
            }
        }

        /// <summary>
        /// Blanks the gas noise results of one grid column.
        /// </summary>
        private void rgvGasNoise_Clear(int gridColIndex)
        {
            ClearNoiseGridColumn(rgvGasNoise, gridColIndex);
        }

        /// <summary>
        /// Blanks the liquid noise results of one grid column.
        /// </summary>
        private void rgvLiquidNoise_Clear(int gridColIndex)
        {
            ClearNoiseGridColumn(rgvLiquidNoise, gridColIndex);
        }

        private static void ClearNoiseGridColumn(RadGridView grid, int gridColIndex)
        {
            if (grid == null || gridColIndex < 0 || gridColIndex >= grid.Columns.Count)
            {
                return;
            }
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                grid.Rows[r].Cells[gridColIndex].Value = "";
            }
        }

        /// <summary>
        /// Resets the liquid-only values (vapour pressure, critical pressure and viscosity) of the
        /// condition in grid column gridColIndex, in the units of the first condition. The liquid
        /// flow is reset only when its cell holds no value (empty or "..."), so a flow that the
        /// grid shows stays in the line item.
        /// </summary>
        private void ClearLiquidProperties(int gridColIndex)
        {
            ServiceCondition condition = LineItemBL.ServiceConditions[gridColIndex - 2];
            ServiceCondition first = LineItemBL.ServiceConditions[0];
            if (IsCellEmpty(gridRowIndex.FlowRateLiq, gridColIndex))
            {
                condition.FlowRate = new CommonShared.tUnitValue(0, first.FlowRate.uomId);
            }
            // A value counts as overridden while it differs from its calculated value, so both
            // are reset.
            condition.PV = condition.PV_Calculated = new CommonShared.tUnitValue(0, first.PV.uomId);
            condition.PC = condition.PC_Calculated = new CommonShared.tUnitValue(0, first.PC.uomId);
            condition.Viscosity = condition.Viscosity_Calculated = new CommonShared.tUnitValue(0, first.Viscosity.uomId);
        }

        /// <summary>
        /// Resets the gas-only values (molecular weight, compressibility and specific heat ratio)
        /// of the condition in grid column gridColIndex. The gas flow is reset only when its cell
        /// holds no value (empty or "..."), so a flow that the grid shows stays in the line item.
        /// </summary>
        private void ClearGasProperties(int gridColIndex)
        {
            ServiceCondition condition = LineItemBL.ServiceConditions[gridColIndex - 2];
            if (IsCellEmpty(gridRowIndex.FlowRateGas, gridColIndex))
            {
                condition.FlowRateGas = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[0].FlowRateGas.uomId);
            }
            condition.MW = condition.MW_Calculated = 0;
            condition.Z = condition.Z_Calculated = 0;
            condition.K = condition.K_Calculated = 0;
        }

        /// <summary>
        /// True when the cell of row row in grid column gridColIndex holds no value: null, empty or
        /// the "..." not-applicable marker.
        /// </summary>
        private bool IsCellEmpty(gridRowIndex row, int gridColIndex)
        {
            string value = Convert.ToString(rgvServiceConditions.Rows[(int)row].Cells[gridColIndex].Value);
            return value == "" || value == "...";
        }

        /// <summary>
        /// Resets the values of the condition in grid column gridColIndex after its column was
        /// cleared: the inputs go back to 0 in their units, so no value counts as overridden and
        /// the condition no longer counts as entered.
        /// </summary>
        private void ClearGridProperties(int gridColIndex)
        {
            ServiceCondition condition = LineItemBL.ServiceConditions[gridColIndex - 2];
            ServiceCondition first = LineItemBL.ServiceConditions[0];
            ClearLiquidProperties(gridColIndex);
            ClearGasProperties(gridColIndex);
            condition.P1 = new CommonShared.tUnitValue(0, first.P1.uomId);
            condition.P2 = new CommonShared.tUnitValue(0, first.P2.uomId);
            condition.PD = new CommonShared.tUnitValue(0, first.PD.uomId);
            condition.Temperature = new CommonShared.tUnitValue(0, first.Temperature.uomId);
            condition.InletDensity = condition.InletDensity_Calculated = new CommonShared.tUnitValue(0, first.InletDensity.uomId);
            // With no flow, pressure or temperature left the condition no longer exists.
            condition.Cv = 0;
            condition.ServiceCond_Fail = false;
        }

        /// <summary>
        /// Resets the noise results and noise graph values of condition condIndex.
        /// </summary>
        private void ClearNoiseProperties(int condIndex)
        {
            if (condIndex < 0 || condIndex >= LineItemBL.ServiceConditions.Count)
            {
                return;
            }
            ClearNoiseGraphProperties(condIndex);
            LineItemBL.ServiceConditions[condIndex].Noise = new CommonShared.tUnitValue(0, LineItemBL.ServiceConditions[condIndex].Noise.uomId);
        }

        /// <summary>
        /// After the fluid became the user-defined ("other") fluid, the fluid properties that came
        /// from the fluid library are blanked in every condition column, so the user enters them.
        /// Rows marked "..." do not apply to the column and stay.
        /// </summary>
        private void rgvServiceConditions_ClearFluidDetailsForOther()
        {
            gridRowIndex[] fluidRows = new gridRowIndex[]
            {
                gridRowIndex.PV, gridRowIndex.Density, gridRowIndex.MW, gridRowIndex.Viscosity,
                gridRowIndex.Z, gridRowIndex.K, gridRowIndex.PC
            };
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2 && i < rgvServiceConditions.Columns.Count; i++)
            {
                foreach (gridRowIndex row in fluidRows)
                {
                    GridViewCellInfo cell = rgvServiceConditions.Rows[(int)row].Cells[i];
                    if (!"...".Equals(Convert.ToString(cell.Value)))
                    {
                        cell.Value = "";
                    }
                }
                ServiceCondition condition = LineItemBL.ServiceConditions[i - 2];
                ServiceCondition first = LineItemBL.ServiceConditions[0];
                condition.PV = condition.PV_Calculated = new CommonShared.tUnitValue(0, first.PV.uomId);
                condition.PC = condition.PC_Calculated = new CommonShared.tUnitValue(0, first.PC.uomId);
                condition.Viscosity = condition.Viscosity_Calculated = new CommonShared.tUnitValue(0, first.Viscosity.uomId);
                condition.InletDensity = condition.InletDensity_Calculated = new CommonShared.tUnitValue(0, first.InletDensity.uomId);
                condition.MW = condition.MW_Calculated = 0;
                condition.Z = condition.Z_Calculated = 0;
                condition.K = condition.K_Calculated = 0;
            }
        }

        /// <summary>
        /// When a change makes the shown results stale, the results are cleared, but only if a
        /// service condition has been entered at all.
        /// </summary>
        private void CheckServiceConditionExist()
        {
            if (LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist))
            {
                rgvServiceConditions_ClearOutPuts();
            }
        }

        #endregion

        #region Noise helpers

        /// <summary>
        /// The condition slot of a noise table column. The columns are named after the slot by
        /// SetNoiseFreqToTable: Min, Norm, Max, Other, then Other1 to Other6.
        /// </summary>
        private int SetconditionNumber(string columnName)
        {
            switch (columnName)
            {
                case "Min":
                    return 0;
                case "Norm":
                    return 1;
                case "Max":
                    return 2;
                case "Other":
                    return 3;
            }
            int number;
            if (columnName != null && columnName.StartsWith("Other") && int.TryParse(columnName.Substring(5), out number))
            {
                return number + 3;
            }
            return 0;
        }

        /// <summary>
        /// The caption of a noise chart: the name the user gave the condition of the column.
        /// </summary>
        private string SetconditionName(string columnName)
        {
            int condition = SetconditionNumber(columnName);
            string name = condition < LineItemBL.ServiceConditions.Count ? LineItemBL.ServiceConditions[condition].CondName : null;
            return string.IsNullOrEmpty(name) ? columnName : name;
        }

        /// <summary>
        /// Plots column colIndex of a noise frequency table (one row per octave-band frequency) as
        /// a line over the frequency bands.
        /// </summary>
        private void ShowGraph(int colIndex, RadChartView chart, DataTable dtNoise)
        {
            chart.Series.Clear();
            ScatterLineSeries series = new ScatterLineSeries();
            for (int r = 0; r < dtNoise.Rows.Count; r++)
            {
                object value = dtNoise.Rows[r][colIndex];
                double level = value == DBNull.Value ? 0 : Convert.ToDouble(value);
                series.DataPoints.Add(new ScatterDataPoint(r + 1, level));
            }
            series.ShowLabels = false;
            chart.Series.Add(series);
        }

        /// <summary>
        /// Called when the noise page is opened: shows the noise results and graphs of the
        /// conditions that have been calculated.
        /// </summary>
        private void NoiseTabSelected()
        {
            for (int i = 2; i < CommonShared.MaxServiceConditions + 2; i++)
            {
                if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist && !LineItemBL.ServiceConditions[i - 2].ServiceCond_Fail)
                {
                    DisplayNoiseResults(i, i - 2);
                }
            }
        }

        /// <summary>
        /// Builds the liquid and gas noise grids (labels, units and one column per condition)
        /// that the calculation fills.
        /// </summary>
        private void BindNoiseData()
        {
            BindLiquidNoiseData();
            BindGasNoiseData();
        }

        /// <summary>
        /// Builds the cavitation grid: the label column, then one column per service condition
        /// (condition i in column i + 1), and one row per label of rgvCavitation_SetRowLabels.
        /// </summary>
        private void BindCavitationData()
        {
            rgvCavitation.Columns.Add(CommonShared.GetString(4022));
            rgvCavitation.Columns[0].ReadOnly = true;
            rgvCavitation.Columns[0].Width = 230;
            foreach (ServiceCondition ServCond in LineItemBL.ServiceConditions)
            {
                rgvCavitation.Columns.Add(ServCond.CondName + ServCond.CondNumber);
                rgvCavitation.Columns[ServCond.CondName + ServCond.CondNumber].HeaderText = ServCond.CondName;
                rgvCavitation.Columns[ServCond.CondName + ServCond.CondNumber].ReadOnly = true;
                rgvCavitation.Columns[ServCond.CondName + ServCond.CondNumber].Width = 110;
                rgvCavitation.Columns[ServCond.CondName + ServCond.CondNumber].TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            for (int count = 0; count < 7; count++)
            {
                rgvCavitation.Rows.AddNew();
            }
            rgvCavitation_SetRowLabels();
        }

        #endregion

        #region Flow curve

        /// <summary>
        /// Binds the % open grid of the flow curve page (row 0 the strokes 10 to 100, row 1 the Cv
        /// at each stroke as % of the rated Cv, from the flow coefficients of the selected trim)
        /// and returns the same curve as one row per stroke (% open, % Cv) for the chart.
        /// </summary>
        private DataTable Flowcurve_Bind10To100PctData()
        {
            string pctOpenText = LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040
                ? CommonShared.GetString(CommonShared.CurrentLanguage, 4040)
                : CommonShared.GetString(CommonShared.CurrentLanguage, 4016);

            DataTable dtPctOpen = rgvFlowCurvePctOpen.DataSource as DataTable;
            // A curve the user typed (custom % open) is kept; otherwise it comes from the tables.
            if (dtPctOpen == null || !chkCustomPctOpen.Checked)
            {
                int inletCVCompid = LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Inlet_CV);
                int plugTypeID = LineItemBL.SpecSet[ProductAdvisor.PlugType] != null ? LineItemBL.SpecSet[ProductAdvisor.PlugType].ValueId : 0;
                // The valve line's Cv coefficients (8006), as the trim and Cv selection read them.
                DataTable dtCv = LineItemBL.ServiceConditions.GetCvData(inletCVCompid, LineItemBL.LineNum_FlowCoefficient, LineItemBL.ReferenceNum_FlowCoefficient, 8006, plugTypeID);

                dtPctOpen = new DataTable();
                dtPctOpen.Columns.Add(pctOpenText, typeof(string));
                for (int i = 0; i < 10; i++)
                {
                    dtPctOpen.Columns.Add(i.ToString(), typeof(double));
                }
                DataRow strokeRow = dtPctOpen.NewRow();
                DataRow cvRow = dtPctOpen.NewRow();
                strokeRow[0] = pctOpenText;
                cvRow[0] = "% Cv";
                double rated = 0;
                if (dtCv != null && dtCv.Rows.Count > 0 && dtCv.Columns.Contains("PO100") && dtCv.Rows[0]["PO100"] != DBNull.Value)
                {
                    rated = Convert.ToDouble(dtCv.Rows[0]["PO100"]);
                }
                for (int i = 0; i < 10; i++)
                {
                    strokeRow[i + 1] = (i + 1) * 10;
                    string column = "PO" + ((i + 1) * 10);
                    double cv = 0;
                    if (rated > 0 && dtCv.Columns.Contains(column) && dtCv.Rows[0][column] != DBNull.Value)
                    {
                        cv = Convert.ToDouble(dtCv.Rows[0][column]) / rated * 100;
                    }
                    cvRow[i + 1] = Math.Round(cv, 2);
                }
                dtPctOpen.Rows.Add(strokeRow);
                dtPctOpen.Rows.Add(cvRow);
                rgvFlowCurvePctOpen.DataSource = dtPctOpen;
            }

            DataTable dtCurve = new DataTable();
            dtCurve.Columns.Add(pctOpenText, typeof(double));
            dtCurve.Columns.Add("% Cv", typeof(double));
            if (dtPctOpen.Rows.Count > 1)
            {
                for (int i = 1; i < dtPctOpen.Columns.Count; i++)
                {
                    if (dtPctOpen.Rows[0][i] != DBNull.Value && dtPctOpen.Rows[1][i] != DBNull.Value)
                    {
                        dtCurve.Rows.Add(Convert.ToDouble(dtPctOpen.Rows[0][i]), Convert.ToDouble(dtPctOpen.Rows[1][i]));
                    }
                }
            }
            return dtCurve;
        }

        #endregion

        #region Pricing and costing helpers

        /// <summary>
        /// Rounds a price text to a whole amount of the currency. Text that is no number counts
        /// as 0.
        /// </summary>
        private string PriceRound(string price)
        {
            double value;
            if (!double.TryParse(price, out value))
            {
                value = 0;
            }
            return Math.Round(value, 0, MidpointRounding.AwayFromZero).ToString("0.00");
        }

        /// <summary>
        /// Prices the costing page from its mark-up: the quote value of the parts plus the adders,
        /// raised by the mark-up percentage, gives the price; less the discount percentage it gives
        /// the discounted price, which is rounded to a whole unit price and multiplied by the
        /// quantity for the line price. Text that is no number counts as 0.
        /// </summary>
        private void Txb_MarkUpChange()
        {
            double quote = CellReturnValue(Txb_TotQuatVal.Text) + CellReturnValue(radtxtboxotherAdderTotalCosting.Text);
            double price = quote * (1 + CellReturnValue(Txb_MarkUp.Text) / 100);
            double discountedPrice = price * (1 - CellReturnValue(Txb_Discount.Text) / 100);
            double roundedPrice = Math.Round(discountedPrice, 0, MidpointRounding.AwayFromZero);

            Txb_Price.Text = price.ToString("0.00");
            Txb_DiscountedPrice.Text = discountedPrice.ToString("0.00");
            Txb_PriceRounded.Text = roundedPrice.ToString("0.00");
            txb_LineitemPrice.Text = (roundedPrice * CellReturnValue(radTxb_CostingQty.Text)).ToString("0.00");
        }

        #endregion
        #region Read-only line item

        /// <summary>
        /// Locks the line item for viewing only (a won line item or an older revision): the grids
        /// become read-only and the inputs and buttons are disabled, while the pages can still be
        /// switched and scrolled.
        /// </summary>
        public void disablecontrol()
        {
            foreach (Control control in LineItemControls(this))
            {
                if (control is RadGridView)
                {
                    ((RadGridView)control).ReadOnly = true;
                }
                else if (control is RadTextBox || control is RadDropDownList || control is RadCheckBox || control is RadRadioButton
                    || control is RadButton || control is RadTextBoxControl || control is TextBox || control is CheckBox)
                {
                    control.Enabled = false;
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> LineItemControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in LineItemControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        #endregion
    }
}
