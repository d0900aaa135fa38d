/*
 * Builds the noise-graph panels of the line-item form. Each SetCondition method clears one Telerik
 * panel and, for every column of a noise DataTable, adds a RadChartView and a RadLabel, asks
 * ShowGraph to plot that column and uses SetconditionName for the caption. Charts are 420 by 270,
 * two per row: the left column is at x 0, the right at x 425, and rows are 275 pixels apart (280
 * in the TL left column). The Etas, Gx and Gy builders choose a gas or liquid table by fluid state
 * and pair each column index with the entry at the same index of LineItemBL.ServiceConditions.
 * SetNoiseAttributes fills radPanelLpi from index 0 without clearing it first.
 */
using AL.Common;
using BL;
using BL.CPQ;
using DL;
using Microsoft.Reporting.WinForms;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using System.Security;
using ISAValveSizing_v01;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Docking;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region SettingAttributesToTenNoiseGraphs
        /// <summary>
        /// Adds one chart and caption to radPanelLpi for each column of dt. Every chart takes the
        /// table name as its Name, and each label is named radLbl plus its index. The panel is not
        /// cleared here, so calling this after SetConditionLpi puts a second set of charts at the
        /// same grid positions.
        /// </summary>
        private void SetNoiseAttributes(DataTable dt, int FluidState)
        {
            // A null table leaves the panel as it is. A table with columns but no rows still gets
            // blank, captioned charts, because only the ShowGraph call below checks Rows.Count.
            if (dt == null)
            {
                return;
            }

            // Unlike the other builders, this loop counts from 0; even i goes in the left column and
            // odd i in the right.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // New controls are built for each column, and each chart gets its own
                // CartesianArea as its AreaDesign.
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                radChart.Name = dt.TableName;
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                // The chart and label are created hidden and only made visible after they are
                // parented and ShowGraph has run.
                radChart.Visible = false;

                lblName.Name = "radLbl" + i;
                lblName.Size = new Size(55, 18);
                lblName.Visible = false;
                // Both controls are added to the panel before ShowGraph runs, so the chart already
                // has its parent when it is filled.
                radPanelLpi.Controls.Add(radChart);
                radPanelLpi.Controls.Add(lblName);
                {
                    // Only a table with rows is plotted; without rows the chart is still shown
                    // with its caption.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // ShowGraph gets the zero-based column index together with the whole
                        // table, so the index alone selects the column to plot.
                        ShowGraph(i, radChart, dt);
                    }
                    radChart.Visible = true;
                    lblName.Visible = true;
                    // The caption is the column's name passed through SetconditionName, so column
                    // order decides both the data and the title of each chart.
                    lblName.Text = SetconditionName(Convert.ToString(dt.Columns[i].ColumnName));
                    // Two charts per row: x = (i % 2) * (420 + 5), row = i / 2, so i = 2 and 3 both
                    // sit at y = 1 * (270 + 5) = 275.
                    if (i > 0)
                    {
                        // Integer division runs before Convert.ToInt16, so i / 2 is already
                        // truncated to the row. For i = 5: x = 1 * 425 = 425 and y = 2 * 275 =
                        // 550.
                        radChart.Location = new System.Drawing.Point((i % 2) * (radChart.Width + 5), Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        // Index 0 would also give (0, 0) from the formula above.
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                    // The label sits 25 pixels left of the chart's centre line and 50 pixels above
                    // its bottom edge. For a chart at (425, 275) this gives (425 + 210 - 25, 275 +
                    // 270 - 50) = (610, 495).
                    lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                    // The label lies over the chart area, so it is raised to the top of the
                    // panel's z-order to stay visible.
                    lblName.BringToFront();
                }
            }
        }
        /// <summary>
        /// SetLpiConditionName
        /// </summary>
        /// <param name="dtNoisedetails"></param>
        /// 
        private void SetConditionLpi(DataTable dtNoisedetails)
        {
            // A null table returns before Clear, so the charts already in radPanelLpi stay.
            if (dtNoisedetails == null)
            {
                return;
            }

            // Clearing first means a repeated call replaces the earlier charts instead of stacking
            // new ones on top of them.
            radPanelLpi.Controls.Clear();

            // i runs one-based from 1 to Columns.Count, so every column access and ShowGraph call
            // uses i - 1.
            for (int i = 1; i < dtNoisedetails.Columns.Count + 1; i++)
            {

                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();
                // All charts in this panel share the Name chrt_Lpi and all labels share
                // radLabelLpi, so a lookup by Name does not single out one control.
                radChart.Name = "chrt_Lpi";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                radChart.ThemeName = "Windows8";
                // The theme is set on the chart and on the panel once per column. No other builder
                // in this region sets a theme.
                radPanelLpi.ThemeName = "Windows8";
                lblName.Name = "radLabelLpi";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                // This placeholder text is overwritten by the SetconditionName caption further
                // down.
                lblName.Text = "radLabelLpi";
                lblName.Visible = false;
                radPanelLpi.Controls.Add(radChart);
                radPanelLpi.Controls.Add(lblName);
                // As in SetNoiseAttributes, a table without rows still yields visible but
                // unplotted charts.
                if (dtNoisedetails != null && dtNoisedetails.Rows.Count > 0)
                {
                    ShowGraph(i - 1, radChart, dtNoisedetails);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                lblName.Text = SetconditionName(Convert.ToString(dtNoisedetails.Columns[i - 1].ColumnName));
                // Even i goes in the right column at x 425 and odd i in the left column. This
                // gives the same grid as SetNoiseAttributes: i = 1 and 2 share row 0, and i = 3
                // and 4 share row 1.
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        // (i - 1) / 2 truncates to the row. For i = 4 it is 3 / 2 = 1, so y = 275;
                        // for i = 6 it is 2, so y = 550.
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        // i = 2 is placed at (425, 0), the same result the formula above would
                        // give.
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        // i / 2 truncates to the row: i = 3 goes to y 275 and i = 5 to y 550,
                        // level with i = 4 and i = 6.
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                // The caption is placed from the chart's final Location, so this line must stay
                // after the location branches.
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }

        }

        /// <summary>
        /// SetEtasConditionName
        /// </summary>
        /// <param name="dtNoisedetailsGas"></param>
        /// <param name="dtNoisedetailsLiq"></param>
        /// <param name="FluidState"></param>
        private void SetConditionEtas(DataTable dtNoisedetailsGas, DataTable dtNoisedetailsLiq, int FluidState)
        {
            // dt takes the table matching FluidState: 8002 selects the gas table and 8001 the
            // liquid table. Any other value, or a null or empty matching table, leaves dt null.
            DataTable dt = null;
            if (dtNoisedetailsGas != null && dtNoisedetailsGas.Rows.Count > 0 && FluidState == 8002)
                dt = dtNoisedetailsGas.Copy();
            if (dtNoisedetailsLiq != null && dtNoisedetailsLiq.Rows.Count > 0 && FluidState == 8001)
                dt = dtNoisedetailsLiq.Copy();
            if (dt == null)
            {
                // Returning here, before Clear, leaves the charts already in radPanelEtas on
                // screen.
                return;
            }

            radPanelEtas.Controls.Clear();

            // The index i - 1 is used for ServiceConditions, for dt's column name and for
            // whichever table ShowGraph receives. All three must therefore follow the same
            // condition order.
            for (int i = 1; i < dt.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                radChart.Name = "chrtEtas";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelEtas";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelEtas";
                lblName.Visible = false;
                radPanelEtas.Controls.Add(radChart);
                radPanelEtas.Controls.Add(lblName);

                // LineItemBL.ServiceConditions must hold at least dt.Columns.Count entries,
                // because entry i - 1 decides which table feeds chart i.
                ServiceCondition condition = LineItemBL.ServiceConditions[i - 1];
                // A condition with fluid state 8002 is plotted from the gas table whatever
                // FluidState was passed in. Other conditions fall through to the liquid test
                // below.
                if (condition.FluidStateID_Cond == 8002)
                {
                    if (dtNoisedetailsGas != null && dtNoisedetailsGas.Rows.Count > 0)
                    {
                        // The gas table is checked on its own here, because dt may be the liquid
                        // copy when FluidState was 8001.
                        ShowGraph(i - 1, radChart, dtNoisedetailsGas);
                    }
                }
                else if (condition.FluidStateID_Cond == 8001 && condition.Status != 5
                    && dtNoisedetailsLiq != null && dtNoisedetailsLiq.Rows.Count > 0)
                {
                    // Liquid data is drawn only for 8001 conditions whose Status is not 5 and only
                    // if the liquid table has rows.
                    ShowGraph(i - 1, radChart, dtNoisedetailsLiq);
                }
                // A chart whose condition matched neither branch is still shown and captioned,
                // just without data.
                radChart.Visible = true;
                lblName.Visible = true;
                // The caption comes from dt, the table picked by FluidState, even when the chart
                // was plotted from the other table.
                lblName.Text = SetconditionName(Convert.ToString(dt.Columns[i - 1].ColumnName));
                // The grid placement is the same as in SetConditionLpi: i = 1 is at (0, 0), i = 2
                // at (425, 0) and i = 3 at (0, 275).
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                // The caption is centred near the chart's middle, 50 pixels above its bottom edge.
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }

        /// <summary>
        /// SetGxConditionName
        /// </summary>
        /// <param name="dtNoisedetailsGas"></param>
        /// <param name="dtNoisedetailsLiq"></param>
        /// <param name="FluidState"></param>
        private void SetConditionGx(DataTable dtNoisedetailsGas, DataTable dtNoisedetailsLiq, int FluidState)
        {
            // The table selection matches SetConditionEtas: FluidState 8002 picks the gas table,
            // 8001 the liquid table, and any other value stops the method.
            DataTable dt = null;
            if (dtNoisedetailsGas != null && dtNoisedetailsGas.Rows.Count > 0 && FluidState == 8002)
                dt = dtNoisedetailsGas.Copy();
            if (dtNoisedetailsLiq != null && dtNoisedetailsLiq.Rows.Count > 0 && FluidState == 8001)
                dt = dtNoisedetailsLiq.Copy();
            if (dt == null)
            {
                return;
            }

            // Cleared only after a table was found, so a call with no matching data leaves
            // radPanelGx unchanged.
            radPanelGx.Controls.Clear();

            for (int i = 1; i < dt.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                // Every chart here is named chrt_Gx and every label radLabelGx.
                radChart.Name = "chrt_Gx";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelGx";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelGx";
                lblName.Visible = false;
                radPanelGx.Controls.Add(radChart);
                radPanelGx.Controls.Add(lblName);

                // Requires one ServiceConditions entry per column of dt; the entry at i - 1
                // chooses the gas or liquid table for this chart.
                ServiceCondition condition = LineItemBL.ServiceConditions[i - 1];
                if (condition.FluidStateID_Cond == 8002)
                {
                    if (dtNoisedetailsGas != null && dtNoisedetailsGas.Rows.Count > 0)
                    {
                        ShowGraph(i - 1, radChart, dtNoisedetailsGas);
                    }
                }
                else if (condition.FluidStateID_Cond == 8001 && condition.Status != 5
                    && dtNoisedetailsLiq != null && dtNoisedetailsLiq.Rows.Count > 0)
                {
                    ShowGraph(i - 1, radChart, dtNoisedetailsLiq);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                // The caption is taken from the FluidState-selected copy, not from the table
                // passed to ShowGraph.
                lblName.Text = SetconditionName(Convert.ToString(dt.Columns[i - 1].ColumnName));
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                // The label lands 25 pixels left of the chart's centre and 50 above its bottom;
                // for a chart at (0, 275) that is (185, 495).
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }

        /// <summary>
        /// SetGyConditionName
        /// </summary>
        /// <param name="dtNoisedetailsGas"></param>
        /// <param name="dtNoisedetailsLiq"></param>
        /// <param name="FluidState"></param>
        private void SetConditionGy(DataTable dtNoisedetailsGas, DataTable dtNoisedetailsLiq, int FluidState)
        {
            // Gy uses the same choice as Etas and Gx: the gas table for 8002, the liquid table for
            // 8001, otherwise nothing is drawn.
            DataTable dt = null;
            if (dtNoisedetailsGas != null && dtNoisedetailsGas.Rows.Count > 0 && FluidState == 8002)
                dt = dtNoisedetailsGas.Copy();
            if (dtNoisedetailsLiq != null && dtNoisedetailsLiq.Rows.Count > 0 && FluidState == 8001)
                dt = dtNoisedetailsLiq.Copy();
            if (dt == null)
            {
                return;
            }

            // Clear runs only once a non-empty table was chosen.
            radPanelGy.Controls.Clear();

            for (int i = 1; i < dt.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                radChart.Name = "chrt_Gy";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelGy";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelGy";
                lblName.Visible = false;
                radPanelGy.Controls.Add(radChart);
                radPanelGy.Controls.Add(lblName);

                // The condition at i - 1 must line up with column i - 1 of both noise tables.
                ServiceCondition condition = LineItemBL.ServiceConditions[i - 1];
                if (condition.FluidStateID_Cond == 8002)
                {
                    if (dtNoisedetailsGas != null && dtNoisedetailsGas.Rows.Count > 0)
                    {
                        ShowGraph(i - 1, radChart, dtNoisedetailsGas);
                    }
                }
                else if (condition.FluidStateID_Cond == 8001 && condition.Status != 5
                    && dtNoisedetailsLiq != null && dtNoisedetailsLiq.Rows.Count > 0)
                {
                    ShowGraph(i - 1, radChart, dtNoisedetailsLiq);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                // Caption text comes from the selected copy's column name via SetconditionName.
                lblName.Text = SetconditionName(Convert.ToString(dt.Columns[i - 1].ColumnName));
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        // Right-column row from (i - 1) / 2: i = 4 and i = 6 go to y 275 and 550.
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }

        /// <summary>
        /// Builds radPanelTL the same one-based, two-column way as SetConditionLpi, without a theme
        /// and with a wider row step in the left column.
        /// </summary>
        private void SetConditionTL(DataTable dtNoisedetails)
        {



            if (dtNoisedetails == null)
            {
                return;
            }

            // Existing TL charts are removed only when a table was supplied.
            radPanelTL.Controls.Clear();

            for (int i = 1; i < dtNoisedetails.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                // All TL charts share the Name chrt_TL.
                radChart.Name = "chrt_TL";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelTL";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelTL";
                lblName.Visible = false;
                radPanelTL.Controls.Add(radChart);
                radPanelTL.Controls.Add(lblName);
                // A table with columns but no rows still yields visible, unplotted charts.
                if (dtNoisedetails != null && dtNoisedetails.Rows.Count > 0)
                {
                    ShowGraph(i - 1, radChart, dtNoisedetails);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                lblName.Text = SetconditionName(Convert.ToString(dtNoisedetails.Columns[i - 1].ColumnName));
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        // The left column steps by Height + 10, so odd i moves 280 pixels per row
                        // while the right column keeps 275. For example, i = 3 is at y 280 but i =
                        // 4 at 275, and i = 5 is at 560 against 550 for i = 6.
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 10));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                // The caption follows the chart, so in the left column it shifts by the same extra
                // 5 pixels per row.
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }

        /// <summary>
        /// Builds radPanelLpe1m the same way as SetConditionLpi: it clears the panel and adds one
        /// captioned chart per column, but sets no theme.
        /// </summary>
        private void SetConditionLpe1m(DataTable dtNoisedetails)
        {



            if (dtNoisedetails == null)
            {
                return;
            }

            // Cleared only when the table is not null, so a null call keeps the earlier charts.
            radPanelLpe1m.Controls.Clear();

            for (int i = 1; i < dtNoisedetails.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                radChart.Name = "chrt_Lpe1m";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelLpe1m";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelLpe1m";
                lblName.Visible = false;
                radPanelLpe1m.Controls.Add(radChart);
                radPanelLpe1m.Controls.Add(lblName);
                if (dtNoisedetails != null && dtNoisedetails.Rows.Count > 0)
                {
                    // ShowGraph plots column i - 1 of the table into this chart.
                    ShowGraph(i - 1, radChart, dtNoisedetails);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                lblName.Text = SetconditionName(Convert.ToString(dtNoisedetails.Columns[i - 1].ColumnName));
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        // Left column rows are 275 pixels apart here, unlike the 280 used in
                        // SetConditionTL.
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }

        /// <summary>
        /// Builds radPanelLpiR the same way as SetConditionLpe1m: one chart and caption per column
        /// in a two-column grid.
        /// </summary>
        private void SetConditionLpiR(DataTable dtNoisedetails)
        {



            if (dtNoisedetails == null)
            {
                return;
            }

            // The previous LpiR charts are removed before the new set is added, so repeated calls
            // replace rather than pile up charts.
            radPanelLpiR.Controls.Clear();

            for (int i = 1; i < dtNoisedetails.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                radChart.Name = "chrt_LpiR";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelLpiR";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelLpiR";
                lblName.Visible = false;
                radPanelLpiR.Controls.Add(radChart);
                radPanelLpiR.Controls.Add(lblName);
                if (dtNoisedetails != null && dtNoisedetails.Rows.Count > 0)
                {
                    // Only a table with rows is plotted; otherwise the chart shows empty with its
                    // caption.
                    ShowGraph(i - 1, radChart, dtNoisedetails);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                lblName.Text = SetconditionName(Convert.ToString(dtNoisedetails.Columns[i - 1].ColumnName));
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        // Right column: i = 2 is at y 0 and i = 4 at y 275, via (i - 1) / 2.
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }

        /// <summary>
        /// Builds radPanelLpiS with the same layout and null handling as SetConditionLpiR.
        /// </summary>
        private void SetConditionLpiS(DataTable dtNoisedetails)
        {



            if (dtNoisedetails == null)
            {
                return;
            }

            // A null table returns before this point and leaves the panel unchanged.
            radPanelLpiS.Controls.Clear();

            for (int i = 1; i < dtNoisedetails.Columns.Count + 1; i++)
            {
                RadChartView radChart = new RadChartView();
                RadLabel lblName = new RadLabel();
                CartesianArea chartArea = new CartesianArea();

                radChart.Name = "chrt_LpiS";
                radChart.AreaDesign = chartArea;
                radChart.ShowGrid = false;
                radChart.Size = new Size(420, 270);
                radChart.TabIndex = 0;
                radChart.Text = "radChartView2";
                radChart.Visible = false;
                lblName.Name = "radLabelLpiS";
                lblName.Size = new Size(55, 18);
                lblName.TabIndex = 5;
                lblName.Text = "radLabelLpiS";
                lblName.Visible = false;
                radPanelLpiS.Controls.Add(radChart);
                radPanelLpiS.Controls.Add(lblName);
                if (dtNoisedetails != null && dtNoisedetails.Rows.Count > 0)
                {
                    // ShowGraph is given the zero-based column index and the full table.
                    ShowGraph(i - 1, radChart, dtNoisedetails);
                }
                radChart.Visible = true;
                lblName.Visible = true;
                lblName.Text = SetconditionName(Convert.ToString(dtNoisedetails.Columns[i - 1].ColumnName));
                if (i % 2 == 0)
                {
                    if (i > 2)
                    {
                        radChart.Location = new System.Drawing.Point(425, Convert.ToInt16((i - 1) / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(425, 0);
                    }
                }
                else
                {
                    if (i > 1)
                    {
                        // Left column: i = 3 is at y 275 and i = 5 at y 550, level with the
                        // right-column charts.
                        radChart.Location = new System.Drawing.Point(0, Convert.ToInt16(i / 2) * (radChart.Height + 5));
                    }
                    else
                    {
                        radChart.Location = new System.Drawing.Point(0, 0);
                    }
                }
                // The caption overlaps the lower middle of the chart and is brought to the front
                // on the next line.
                lblName.Location = new System.Drawing.Point(radChart.Location.X + (radChart.Width / 2) - 25, radChart.Location.Y + radChart.Height - 50);
                lblName.BringToFront();
            }
        }
        #endregion
    }
}
