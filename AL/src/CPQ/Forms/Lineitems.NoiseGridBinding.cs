/*
 * Sets up the liquid and gas noise grids on the line-item form and fills in their unit column.
 * Each bind method builds the same layout: a read-only label column, a read-only unit column, and
 * one column per service condition. It then adds one empty row per name in that grid's row-index
 * enum and writes the row labels. SetUOM_Noise writes unit text into column 1 by fixed row number,
 * so it must run after both bind methods have created their rows.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;

using AL.Common;
using Shared;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Grid Initialization

        #region Bind Liquid Noise

        /// <summary>
        /// Builds the liquid noise grid's columns and rows from scratch; calling it again would add
        /// a second set of columns to the same grid.
        /// </summary>
        private void BindLiquidNoiseData()
        {
                rgvLiquidNoise.TableElement.TableHeaderHeight = 24;

                // Column 0 holds the row labels and column 1 the units; both use localized header
                // text, and the later loops and SetUOM_Noise address them by position.
                rgvLiquidNoise.Columns.Add(CommonShared.GetString(4022));
                rgvLiquidNoise.Columns[0].Width = 230;
                rgvLiquidNoise.Columns[0].ReadOnly = true;
                    
                rgvLiquidNoise.Columns.Add(CommonShared.GetString(4023));
                rgvLiquidNoise.Columns[1].ReadOnly = true;
                rgvLiquidNoise.Columns[1].Width = 70;

                // Each column is keyed by CondName plus CondNumber, so two conditions with the
                // same name still get different keys, while the header shows only CondName.
                foreach (ServiceCondition ServCond in LineItemBL.ServiceConditions)
                {
                    rgvLiquidNoise.Columns.Add(ServCond.CondName + ServCond.CondNumber);
                    rgvLiquidNoise.Columns[ServCond.CondName + ServCond.CondNumber].HeaderText = ServCond.CondName;
                }

                int columnWidth = 110;

                // This styles columns by position, 2 through MaxServiceConditions + 1, so
                // ServiceConditions must have added at least MaxServiceConditions columns. For
                // example, with MaxServiceConditions of 4, columns 2 to 5 must exist. Condition
                // columns beyond that count are left unstyled.
                for (int count = 0; count < CommonShared.MaxServiceConditions; count++)
                {
                    rgvLiquidNoise.Columns[count+2].ReadOnly = true;
                    rgvLiquidNoise.Columns[count + 2].Width = columnWidth;
                    rgvLiquidNoise.Columns[count + 2].TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                }

                // One row is added for each name in LiquidNoisegridRowIndex, so the row count
                // follows that enum; SetUOM_Noise's fixed indexes up to 24 need at least 25 names.
                for (int count = 0; count < Enum.GetNames(typeof(LiquidNoisegridRowIndex)).Length; count++)
                {
                    rgvLiquidNoise.Rows.AddNew();
                }
                // Labels are written only after all rows exist, because they are set on existing
                // rows.
                rgvLiquidNoise_SetRowLabels();

        }

        #endregion

        #region Bind Gas Noise Data

        /// <summary>
        /// Mirrors BindLiquidNoiseData for the gas grid, with the same column layout, widths and
        /// read-only rules; only the row enum differs.
        /// </summary>
        private void BindGasNoiseData()
        {
                rgvGasNoise.TableElement.TableHeaderHeight = 24;

                rgvGasNoise.Columns.Add(CommonShared.GetString(4022));
                rgvGasNoise.Columns[0].ReadOnly = true;   
                rgvGasNoise.Columns[0].Width = 230;
                    
                rgvGasNoise.Columns.Add(CommonShared.GetString(4023));
                rgvGasNoise.Columns[1].ReadOnly = true;
                rgvGasNoise.Columns[1].Width = 70;

                foreach (ServiceCondition ServCond in LineItemBL.ServiceConditions)
                {
                    rgvGasNoise.Columns.Add(ServCond.CondName + ServCond.CondNumber);
                    rgvGasNoise.Columns[ServCond.CondName + ServCond.CondNumber].HeaderText = ServCond.CondName;
                }

                int columnWidth = 110;

                // As in the liquid grid, the styled range depends on MaxServiceConditions, not on
                // how many condition columns were actually added.
                for (int count = 0; count < CommonShared.MaxServiceConditions; count++)
                {
                    rgvGasNoise.Columns[count + 2].ReadOnly = true;
                    rgvGasNoise.Columns[count + 2].Width = columnWidth;
                    rgvGasNoise.Columns[count + 2].TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                }

                // The gas row count comes from GasNoisegridRowIndex; SetUOM_Noise writes up to row
                // 42, so this enum needs at least 43 names.
                for (int count = 0; count < Enum.GetNames(typeof(GasNoisegridRowIndex)).Length; count++)
                {
                    rgvGasNoise.Rows.AddNew();
                }
                rgvGasNoise_SetRowLabels();

        }

        #endregion

        #endregion

        /// <summary>
        /// Fills the unit column of both grids as fixed text per row number. It depends on the row
        /// order the bind methods produced, so reordering either row enum means updating these
        /// indexes.
        /// </summary>
        private void SetUOM_Noise()
        {
            // Cells are assigned as plain strings; no unit conversion happens here, and each value
            // stays until overwritten.
            rgvGasNoise.Rows[0].Cells[1].Value = "...";
            rgvGasNoise.Rows[1].Cells[1].Value = "...";
            rgvGasNoise.Rows[2].Cells[1].Value = "...";
            rgvGasNoise.Rows[3].Cells[1].Value = "...";
            rgvGasNoise.Rows[4].Cells[1].Value = "...";
            rgvGasNoise.Rows[5].Cells[1].Value = "K";
            rgvGasNoise.Rows[7].Cells[1].Value = "kg/m3";
            rgvGasNoise.Rows[6].Cells[1].Value = "kg/m3";
            rgvGasNoise.Rows[8].Cells[1].Value = "...";
            rgvGasNoise.Rows[9].Cells[1].Value = "m";
            rgvGasNoise.Rows[10].Cells[1].Value = "...";
            rgvGasNoise.Rows[11].Cells[1].Value = "...";
            rgvGasNoise.Rows[12].Cells[1].Value = "...";
            rgvGasNoise.Rows[13].Cells[1].Value = "...";
            rgvGasNoise.Rows[14].Cells[1].Value = "...";
            rgvGasNoise.Rows[15].Cells[1].Value = "...";
            rgvGasNoise.Rows[16].Cells[1].Value = "...";
            rgvGasNoise.Rows[17].Cells[1].Value = "...";
            rgvGasNoise.Rows[18].Cells[1].Value = "pa";
            rgvGasNoise.Rows[19].Cells[1].Value = "m";
            rgvGasNoise.Rows[20].Cells[1].Value = "...";
            rgvGasNoise.Rows[21].Cells[1].Value = "W";
            rgvGasNoise.Rows[22].Cells[1].Value = "W";
            rgvGasNoise.Rows[23].Cells[1].Value = "dB";
            rgvGasNoise.Rows[24].Cells[1].Value = "K";
            rgvGasNoise.Rows[25].Cells[1].Value = "m/s";
            rgvGasNoise.Rows[26].Cells[1].Value = "...";
            rgvGasNoise.Rows[27].Cells[1].Value = "dB";
            rgvGasNoise.Rows[28].Cells[1].Value = "...";
            rgvGasNoise.Rows[29].Cells[1].Value = "m/s";
            rgvGasNoise.Rows[30].Cells[1].Value = "...";
            rgvGasNoise.Rows[31].Cells[1].Value = "dB";
            rgvGasNoise.Rows[32].Cells[1].Value = "dB";
            rgvGasNoise.Rows[33].Cells[1].Value = "pa";
            rgvGasNoise.Rows[34].Cells[1].Value = "Hz";
            rgvGasNoise.Rows[35].Cells[1].Value = "dB";
            rgvGasNoise.Rows[36].Cells[1].Value = "Hz";
            rgvGasNoise.Rows[37].Cells[1].Value = "Hz";
            rgvGasNoise.Rows[38].Cells[1].Value = "Hz";
            rgvGasNoise.Rows[39].Cells[1].Value = "kg/m3";
            rgvGasNoise.Rows[40].Cells[1].Value = "dB";
            // Unlike its neighbours, row 41 takes its unit from localized string 50 in the current
            // language, so its text follows the interface language.
            rgvGasNoise.Rows[41].Cells[1].Value = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
            rgvGasNoise.Rows[42].Cells[1].Value = "dB";
            
            // Liquid rows 0 to 24 are filled here, which matches a LiquidNoisegridRowIndex of at
            // least 25 names.
            rgvLiquidNoise.Rows[0].Cells[1].Value = "...";
            rgvLiquidNoise.Rows[1].Cells[1].Value = "m/s";
            rgvLiquidNoise.Rows[2].Cells[1].Value = "m/s";
            rgvLiquidNoise.Rows[3].Cells[1].Value = "m";
            rgvLiquidNoise.Rows[4].Cells[1].Value = "m";
            rgvLiquidNoise.Rows[5].Cells[1].Value = "m";
            rgvLiquidNoise.Rows[6].Cells[1].Value = "Hz";
            rgvLiquidNoise.Rows[7].Cells[1].Value = "pa";
            rgvLiquidNoise.Rows[8].Cells[1].Value = "...";
            rgvLiquidNoise.Rows[9].Cells[1].Value = "...";
            rgvLiquidNoise.Rows[10].Cells[1].Value = "m";
            rgvLiquidNoise.Rows[11].Cells[1].Value = "m/s";
            rgvLiquidNoise.Rows[12].Cells[1].Value = "W";
            rgvLiquidNoise.Rows[13].Cells[1].Value = "...";
            rgvLiquidNoise.Rows[14].Cells[1].Value = "...";
            rgvLiquidNoise.Rows[15].Cells[1].Value = "W";
            rgvLiquidNoise.Rows[16].Cells[1].Value = "dB";
            rgvLiquidNoise.Rows[17].Cells[1].Value = "dB";
            rgvLiquidNoise.Rows[18].Cells[1].Value = "Hz";
            rgvLiquidNoise.Rows[19].Cells[1].Value = "Hz";
            rgvLiquidNoise.Rows[20].Cells[1].Value = "dB";
            rgvLiquidNoise.Rows[21].Cells[1].Value = "dB";
            rgvLiquidNoise.Rows[22].Cells[1].Value = "dB";
            // Row 23 uses the same localized string 50 as gas row 41, so both grids show the same
            // language-dependent unit for that entry.
            rgvLiquidNoise.Rows[23].Cells[1].Value = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
            rgvLiquidNoise.Rows[24].Cells[1].Value = "dB";
            

        }

    }
}
