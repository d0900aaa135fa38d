/*
 * Builds the flow curve tab of the line item form: it plots the valve's percent-open against
 * percent-Cv curve, places each service condition on that curve and lists the conditions in a
 * small label grid. BindFlowCurve first sets the three-way flags on LineItemBL.ServiceConditions
 * from the body style and direction specs, and every later step reads those flags. It then copies
 * the curve table from Flowcurve_Bind10To100PctData, interpolates each condition's %Cv and draws
 * one red spline series, or two for a three-way body. Last, it scales the axes from the
 * percent-open grid and sets which cells of that grid can be edited for a custom trim.
 * rgvCavitation_SetRowLabels fills the cavitation grid's row headers with localized text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Shared;
using BL;
using DL;
using RuleEngine;
using System.Data.SqlClient;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Linq;
using Telerik.Charting;
using ISAValveSizing_v01;
using UOMConversion;

namespace AL.CPQ.Forms
{
      public partial class Lineitems : AL.Common.MDIChild

      {
          /// <summary>
          /// Writes localized strings 21001 to 21007 into the first cell of rows 0 to 6, so the
          /// cavitation grid must already hold at least seven rows.
          /// </summary>
          private void rgvCavitation_SetRowLabels()
          {
              rgvCavitation.Rows[0].Cells[0].Value = CommonShared.GetString(21001);
              rgvCavitation.Rows[1].Cells[0].Value = CommonShared.GetString(21002);
              rgvCavitation.Rows[2].Cells[0].Value = CommonShared.GetString(21003);
              rgvCavitation.Rows[3].Cells[0].Value = CommonShared.GetString(21004);
              rgvCavitation.Rows[4].Cells[0].Value = CommonShared.GetString(21005);
              rgvCavitation.Rows[5].Cells[0].Value = CommonShared.GetString(21006);
              rgvCavitation.Rows[6].Cells[0].Value = CommonShared.GetString(21007);
          }

          /// <summary>
          /// Rebuilds the whole flow curve view from LineItemBL, so it can be called again whenever
          /// the sizing or the service conditions change.
          /// </summary>
          public void BindFlowCurve()
          {
              // When the form is not loading and no size is selected, BindPipeSizeWhenBlank runs
              // before the curve is built.
              if (ISLoad == false)
              {
                  if (ddlSizeIn.SelectedIndex == 0)
                  {
                      BindPipeSizeWhenBlank();
                  }
              }
              // The three-way flags are set only when body style value 62058 has direction 50448
              // (converging) or 50449 (diverting). Any other combination leaves both flags as they
              // were, and all the two-series branches below read them.
              if (LineItemBL.SpecSet[CommonShared.Attributes.Body_Style_Type] != null && LineItemBL.SpecSet[CommonShared.Attributes.Body_Style_Type].ValueId == 62058)
              {
                  if (LineItemBL.SpecSet[CommonShared.Attributes.Body_Direction_Type] != null)
                  {
                      if (LineItemBL.SpecSet[CommonShared.Attributes.Body_Direction_Type].ValueId == 50448)
                      {
                          LineItemBL.ServiceConditions.IsConverging3Way = true;
                          LineItemBL.ServiceConditions.IsDiverting3Way= false;
                      }
                      else if (LineItemBL.SpecSet[CommonShared.Attributes.Body_Direction_Type].ValueId == 50449)
                      {
                          LineItemBL.ServiceConditions.IsDiverting3Way = true;
                          LineItemBL.ServiceConditions.IsConverging3Way = false;
                      }
                  }
              }

              bool hasonlyCavActive = false;

              // The custom trim checkbox follows CommonShared.IsCustomTrim. When it is off, the
              // custom inputs are cleared and disabled, both grids become read-only, and the flag
              // is reset in CommonShared and in LineItemBL.
              chkCustomPctOpen.Checked = CommonShared.IsCustomTrim;
              if (chkCustomPctOpen.Checked == true)
              {
                  radgrpCustomTrim.Width = 300;
                  btnFlowCurveAccept.Visible = false;
              }
              else
              {
                  txtFlowCurveCustomPctOpen.Text = "";
                  txtFlowCurveCustomCv.Text = "";
                  txtFlowCurveCustomPctOpen.Enabled = false;
                  txtFlowCurveCustomCv.Enabled = false;
                  btnFlowCurvePlotCv.Enabled = false;
                  btnFlowCurveAccept.Visible = false;
                  rgvFlowCurvePctOpen.ReadOnly = true;
                  rgvFlowCurveSelectionAttribs.ReadOnly = true;
                  CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = false;
              }
              // The boolean returned by Flowcurve_BindSelectionAttributes decides whether the
              // curve's split container is shown at all.
              hasonlyCavActive = Flowcurve_BindSelectionAttributes();
              if (hasonlyCavActive == true)
              {
                  radSplitContainerFlowcurve.Visible = false;
              }
              else
              {
                  radSplitContainerFlowcurve.Visible = true;
              }
              // The header text depends on the percent-open unit of condition 0 (4040 or otherwise
              // 4016). It is used as a column name in sort and filter expressions, so it must
              // match the first column name of the table from Flowcurve_Bind10To100PctData.
              String pctOpenColumnHeaderText = CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
              if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
              {
                  pctOpenColumnHeaderText = CommonShared.GetString(CommonShared.CurrentLanguage, 4040);
              }
              else
              {
                  pctOpenColumnHeaderText = CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
              }
              DataTable dtFlowCurve10To100PctData = Flowcurve_Bind10To100PctData();



              // Nothing on the tab is rebuilt when there is no curve data, and the chart and label
              // grid keep their previous contents.
              if (dtFlowCurve10To100PctData != null && dtFlowCurve10To100PctData.Rows.Count > 0)
              {
                  DataTable dtFlowCurve10To100PctDataSorted = new DataTable();
                  DataTable dtFlowCurve10To100PctDataSorted2 = new DataTable();
                  // Works on a copy so the source table keeps all its columns.
                  dtFlowCurve10To100PctDataSorted = dtFlowCurve10To100PctData.Copy();
                  // Removes every column from the last one down to index 2, leaving only the first
                  // two. Later code reads these by the percent-open header and by "% Cv", so those
                  // must be the first two columns.
                  for (int i = dtFlowCurve10To100PctDataSorted.Columns.Count - 1; i > 1; i--)
                  {
                      if (i <= dtFlowCurve10To100PctDataSorted.Columns.Count - 1)
                      { dtFlowCurve10To100PctDataSorted.Columns.RemoveAt(i); }
                  }
                  dtFlowCurve10To100PctDataSorted.Columns.Add("Label");
                  // Adds a point at 0% open and 0 %Cv with an empty label, so the curve starts at
                  // the origin. This also guarantees the table is not empty, which CopyToDataTable
                  // below requires.
                  dtFlowCurve10To100PctDataSorted.Rows.Add(new object[] { 0, 0 });
                  // For a three-way body, a second table is built as the mirror image of the
                  // first. The table is sorted ascending by percent open, reversed, and then each
                  // row's x value is rewritten to its index times ten. Example: open values 0, 10
                  // … 100 reverse to 100 … 0 and become 0 … 100, each keeping its %Cv, so the
                  // second curve is the first flipped left to right.
                  if (LineItemBL.ServiceConditions.IsConverging3Way == true || LineItemBL.ServiceConditions.IsDiverting3Way == true)
                  {
                      dtFlowCurve10To100PctDataSorted.DefaultView.Sort = pctOpenColumnHeaderText;
                      dtFlowCurve10To100PctDataSorted = dtFlowCurve10To100PctDataSorted.DefaultView.ToTable();
                      dtFlowCurve10To100PctDataSorted2 = dtFlowCurve10To100PctDataSorted.AsEnumerable().Reverse().CopyToDataTable();
                      for (int i = 0; i < dtFlowCurve10To100PctDataSorted2.Rows.Count; i++)
                      {
                          dtFlowCurve10To100PctDataSorted2.Rows[i][0] = i * 10;
                      }
                  }

                  DataTable dtConditionsLabelPoint = new DataTable();
                  dtConditionsLabelPoint.Columns.Add("Condition");
                  if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                  {
                      dtConditionsLabelPoint.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, 4040));
                  }
                  else
                  {
                      dtConditionsLabelPoint.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, 4016));
                  }
                  dtConditionsLabelPoint.Columns.Add(CommonShared.GetString(CommonShared.CurrentLanguage, 8006));
                  // A condition is placed only if it exists and its percent open and Cv are both
                  // above zero.
                  for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
                  {
                      if (LineItemBL.ServiceConditions[i].ServiceConditionExist == true && Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) > 0 && Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv) > 0)
                      {
                          // Index 0 gives label A and indices 1 to 4 give B to E. The label is
                          // shown next to the condition's point on the chart.
                          string currentCondLabel = "";
                          currentCondLabel = "A";
                          if (i == 1)
                          {
                              currentCondLabel = "B";
                          }
                          else if (i == 2)
                          {
                              currentCondLabel = "C";
                          }
                          else if (i == 3)
                          {
                              currentCondLabel = "D";
                          }
                          else if (i == 4)
                          {
                              currentCondLabel = "E";
                          }
                          // The point is plotted only when the rated Cv covers the required Cv.
                          // The condition is still added to the label grid further down either
                          // way.
                          if (LineItemBL.ServiceConditions[i].RatedCv >= LineItemBL.ServiceConditions[i].Cv)
                          {
                              // Finds the rows that bracket the condition's open value: the last
                              // row at or below it and the first row at or above it. The number is
                              // written with "." as the decimal separator because DataTable filter
                              // expressions do not follow the current culture.
                              DataRow condDrPreWithLesserPctOpenValue = dtFlowCurve10To100PctDataSorted.Select("[" + pctOpenColumnHeaderText + "] <= " + LineItemBL.ServiceConditions[i].PercentOpen.value.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")).LastOrDefault();
                              DataRow condDrPostWithGreaterPctOpenValue = dtFlowCurve10To100PctDataSorted.Select("[" + pctOpenColumnHeaderText + "] >= " + LineItemBL.ServiceConditions[i].PercentOpen.value.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")).FirstOrDefault();
                              // If either bracketing row is missing, the percent-open value itself
                              // is used as the %Cv.
                              double condDrPctCvValue = LineItemBL.ServiceConditions[i].PercentOpen.value;
                              if (condDrPreWithLesserPctOpenValue != null && condDrPostWithGreaterPctOpenValue != null)
                              {
                                  double condDrPctOpen = LineItemBL.ServiceConditions[i].PercentOpen.value;
                                  double minPctOpenValue = Convert.ToDouble(condDrPreWithLesserPctOpenValue[pctOpenColumnHeaderText]);
                                  double maxPctOpenValue = Convert.ToDouble(condDrPostWithGreaterPctOpenValue[pctOpenColumnHeaderText]);
                                  double minPctCvValue = Convert.ToDouble(condDrPreWithLesserPctOpenValue["% Cv"]);
                                  double maxPctCvValue = Convert.ToDouble(condDrPostWithGreaterPctOpenValue["% Cv"]);
                                  // UnitConversion.Interpolate receives the condition's open value
                                  // together with the open and %Cv values of the two bracketing
                                  // rows.
                                  condDrPctCvValue = UOMConversion.UnitConversion.Interpolate(condDrPctOpen, minPctOpenValue, maxPctOpenValue, minPctCvValue, maxPctCvValue);
                              }

                              // For a three-way body, conditions at odd indices (B, D) go onto the
                              // first curve at their own open value. Conditions at even indices
                              // (A, C, E) go onto the mirrored curve at 100 minus their open
                              // value. Example: A at 30% open is drawn at x = 70 on the second
                              // series.
                              if (LineItemBL.ServiceConditions.IsConverging3Way == true || LineItemBL.ServiceConditions.IsDiverting3Way == true)
                              {
                                  if ((i + 1) % 2 == 0)
                                  {
                                      dtFlowCurve10To100PctDataSorted.Rows.Add(new object[] { Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value), condDrPctCvValue, currentCondLabel });
                                  }
                                  else
                                  {
                                      double flopctopen = 100 - Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value);
                                      dtFlowCurve10To100PctDataSorted2.Rows.Add(new object[] { flopctopen, condDrPctCvValue, currentCondLabel });
                                  }
                              }
                              else
                              {
                                  dtFlowCurve10To100PctDataSorted.Rows.Add(new object[] { Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value), condDrPctCvValue, currentCondLabel });
                              }
                          }

                          // The label grid shows percent open rounded to the nearest 0.5 with
                          // Math.Round's default to-even rule. Example: 37.3 becomes 74.6, then
                          // 75, then 37.5, while 37.25 becomes 74.5, then 74, then 37.
                          dtConditionsLabelPoint.Rows.Add(new object[] { LineItemBL.ServiceConditions[i].CondName, (Math.Round(LineItemBL.ServiceConditions[i].PercentOpen.value * 2)) / 2, BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv)) });
                      }
                  }


                  // The tables are sorted again by percent open after the condition rows are
                  // appended, so the spline passes through the points in x order.
                  if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                  {
                      dtFlowCurve10To100PctDataSorted.DefaultView.Sort = CommonShared.GetString(CommonShared.CurrentLanguage, 4040);
                      if (LineItemBL.ServiceConditions.IsConverging3Way == true || LineItemBL.ServiceConditions.IsDiverting3Way == true)
                      {
                          dtFlowCurve10To100PctDataSorted2.DefaultView.Sort = CommonShared.GetString(CommonShared.CurrentLanguage, 4040);
                      }
                  }
                  else
                  {
                      dtFlowCurve10To100PctDataSorted.DefaultView.Sort = CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
                      if (LineItemBL.ServiceConditions.IsConverging3Way == true || LineItemBL.ServiceConditions.IsDiverting3Way == true)
                      {
                          dtFlowCurve10To100PctDataSorted2.DefaultView.Sort = CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
                      }    
                  }
                  dtFlowCurve10To100PctDataSorted = dtFlowCurve10To100PctDataSorted.DefaultView.ToTable();
                  if (LineItemBL.ServiceConditions.IsConverging3Way == true || LineItemBL.ServiceConditions.IsDiverting3Way == true)
                  {
                      dtFlowCurve10To100PctDataSorted2 = dtFlowCurve10To100PctDataSorted2.DefaultView.ToTable();
                  }

                  // Rebinds the label grid from null and clears its selection, so no row shows as
                  // highlighted.
                  rgv_condLabel_Point.DataSource = null;
                  rgv_condLabel_Point.DataSource = dtConditionsLabelPoint;
                  rgv_condLabel_Point.ClearSelection();
                  rgv_condLabel_Point.CurrentRow = null;
                  foreach (GridViewDataColumn dc in rgv_condLabel_Point.Columns)
                  {
                      dc.Width = 100;
                      dc.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                  }

                  foreach (GridViewDataRowInfo dr in rgv_condLabel_Point.Rows)
                  {
                      dr.Height = 26;

                  }
                  if (rgv_condLabel_Point.Rows.Count > 0)
                  {
                      rgv_condLabel_Point.Visible = true;
                      rgv_condLabel_Point.Width = 300;
                      rgv_condLabel_Point.ShowColumnHeaders = true;
                      int locY;
                      locY = rgvFlowCurveSelectionAttribs.Location.Y + rgvFlowCurveSelectionAttribs.Height + 40;
                      // The height covers one header row plus every data row, minus one pixel.
                      // Example: three rows of 26 give 26 × 4 − 1 = 103. The grid is placed 40
                      // pixels below the selection attribute grid.
                      rgv_condLabel_Point.Height = (rgv_condLabel_Point.Rows[0].Height * (rgv_condLabel_Point.RowCount + 1)) - 1;
                      rgv_condLabel_Point.Location = new Point(9, locY);
                  }
                  else
                  {
                      rgv_condLabel_Point.Visible = false;
                  }

                  // All earlier series are removed before the new ones are added, so repeated
                  // calls do not stack curves.
                  radChartView1.Series.Clear();
                  ScatterLineSeries flowCurve = new ScatterLineSeries();
                  if (dtFlowCurve10To100PctDataSorted != null && dtFlowCurve10To100PctDataSorted.Rows.Count > 0)
                  {
                      int rowCnt = dtFlowCurve10To100PctDataSorted.Rows.Count;
                      // With unit 4040, the last row after sorting (the highest open value) is
                      // left out of the series, which matches the 90 axis maximum set below.
                      if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                      {
                          rowCnt = dtFlowCurve10To100PctDataSorted.Rows.Count - 1;
                      }
                      var percentOpenUomId = LineItemBL.ServiceConditions[0].PercentOpen.uomId;
                      string pctOpenColumnText = percentOpenUomId == 4040 ? CommonShared.GetString(CommonShared.CurrentLanguage, 4040) : CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
                      for (int i = 0; i < rowCnt; i++)
                      {
                          double x = Convert.ToDouble(dtFlowCurve10To100PctDataSorted.Rows[i][pctOpenColumnText]);
                          ScatterDataPoint dataPoint = new ScatterDataPoint(x, Convert.ToDouble(dtFlowCurve10To100PctDataSorted.Rows[i]["% Cv"]));
                          dataPoint.Label = dtFlowCurve10To100PctDataSorted.Rows[i]["Label"];
                          flowCurve.DataPoints.Add(dataPoint);
                      }
                  }
                  // A zero point size hides the markers, so only the spline and the condition
                  // labels show. Rows from the source table carry an empty label.
                  flowCurve.PointSize = new SizeF(0, 0);
                  flowCurve.ShowLabels = true;
                  flowCurve.DrawLinesToLabels = true;
                  flowCurve.LabelDistanceToPoint = 15;
                  flowCurve.Spline = true;
                  flowCurve.SplineTension = .1f;
                  flowCurve.Palette = new PaletteEntry(Color.Red, Color.Red);
                  radChartView1.Series.Add(flowCurve);

                  // The second series is drawn from the mirrored table with the same row count
                  // rule and the same styling as the first.
                  if (LineItemBL.ServiceConditions.IsConverging3Way == true || LineItemBL.ServiceConditions.IsDiverting3Way == true)
                  {
                      ScatterLineSeries flowCurve2 = new ScatterLineSeries();
                      if (dtFlowCurve10To100PctDataSorted2 != null && dtFlowCurve10To100PctDataSorted2.Rows.Count > 0)
                      {
                          int rowCnt = dtFlowCurve10To100PctDataSorted2.Rows.Count;

                          if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                          {
                              rowCnt = dtFlowCurve10To100PctDataSorted2.Rows.Count - 1;
                          }
                          var percentOpenUomId = LineItemBL.ServiceConditions[0].PercentOpen.uomId;
                          string pctOpenColumnText = percentOpenUomId == 4040 ? CommonShared.GetString(CommonShared.CurrentLanguage, 4040) : CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
                          for (int i = 0; i < rowCnt; i++)
                          {
                              double x = Convert.ToDouble(dtFlowCurve10To100PctDataSorted2.Rows[i][pctOpenColumnText]);
                              ScatterDataPoint dataPoint = new ScatterDataPoint(x, Convert.ToDouble(dtFlowCurve10To100PctDataSorted2.Rows[i]["% Cv"]));
                              dataPoint.Label = dtFlowCurve10To100PctDataSorted2.Rows[i]["Label"];
                              flowCurve2.DataPoints.Add(dataPoint);
                          }
                      }
                      flowCurve2.PointSize = new SizeF(0, 0);
                      flowCurve2.ShowLabels = true;
                      flowCurve2.DrawLinesToLabels = true;
                      flowCurve2.LabelDistanceToPoint = 15;
                      flowCurve2.Spline = true;
                      flowCurve2.SplineTension = .1f;
                      flowCurve2.Palette = new PaletteEntry(Color.Red, Color.Red);
                      radChartView1.Series.Add(flowCurve2);
                  }

                  // The x axis title uses the same unit choice as the percent-open column. The
                  // axis runs from 0 to 100 in steps of 10, or to 90 with unit 4040.
                  if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                  {
                      radChartView1.Axes[0].Title = CommonShared.GetString(CommonShared.CurrentLanguage, 4040);
                  }
                  else
                  {
                      radChartView1.Axes[0].Title = CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
                  }
                  radChartView1.Axes[1].Title = "% " + CommonShared.GetString(CommonShared.CurrentLanguage, 8006);
                  radChartView1.Area.Grid.AlternatingHorizontalColor = false;
                  radChartView1.Area.Grid.AlternatingVerticalColor = false;
                  (radChartView1.Axes[0] as LinearAxis).MajorStep = 10;
                  (radChartView1.Axes[0] as NumericalAxis).Minimum = 0;

                  if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                  {
                      (radChartView1.Axes[0] as NumericalAxis).Maximum = 90;
                  }
                  else
                  {
                      (radChartView1.Axes[0] as NumericalAxis).Maximum = 100;
                  }
                 
                  // The y axis maximum defaults to 100 and is raised or lowered to the largest
                  // value in the "% Cv" row of the percent-open grid. That grid is laid out with
                  // row names in its first column, which is why the filter compares that column to
                  // '% Cv'.
                  double maxY = 100;
                  DataTable flowCurveDataTable = (DataTable)rgvFlowCurvePctOpen.DataSource;
                  if (flowCurveDataTable != null && flowCurveDataTable.Rows.Count > 0)
                  {
                      DataRow maxRow = flowCurveDataTable.Select("[" + pctOpenColumnHeaderText + "] = '% Cv'").FirstOrDefault();
                      // The scan starts at column 1 and runs only when the row holds a value for
                      // every column.
                      if (maxRow.ItemArray.Count() >= flowCurveDataTable.Columns.Count)
                      {
                          maxY = Convert.ToDouble(maxRow[1]);
                          for (int i = 1; i < maxRow.ItemArray.Count(); i++)
                          {
                              if (maxY < Convert.ToDouble(maxRow[i]))
                              {
                                  maxY = Convert.ToDouble(maxRow[i]);
                              }
                          }
                      }

                      // With unit 4040, 5% headroom is added and the result is formatted by
                      // SetCvStrokeFormat. Example: a maximum of 80 becomes 84 before formatting.
                      // Ten major steps are then set, each maxY / 10.
                      if (LineItemBL.ServiceConditions[0].PercentOpen.uomId == 4040)
                      {
                          maxY = Convert.ToDouble(BL.CPQ.CommonBL.SetCvStrokeFormat(maxY + ((maxY / 100) * 5)));
                      }
                  }
                  (radChartView1.Axes[1] as NumericalAxis).Maximum = maxY;
                  (radChartView1.Axes[1] as NumericalAxis).Minimum = 0;
                  (radChartView1.Axes[1] as LinearAxis).MajorStep = maxY / 10;


                  // Hooks radChartView1_LabelFormatting to the chart and turns on smart labels so
                  // the condition labels avoid overlapping each other.
                  this.radChartView1.LabelFormatting += new ChartViewLabelFormattingEventHandler(this.radChartView1_LabelFormatting);
                  this.radChartView1.ShowSmartLabels = true;
                  var area = this.radChartView1.GetArea<CartesianArea>();
                  area.ShowGrid = true;
                  var grid = area.GetGrid<CartesianGrid>();
                  grid.DrawHorizontalFills = true;
                  grid.DrawVerticalFills = true;
                  grid.DrawHorizontalStripes = true;
                  grid.DrawVerticalStripes = true;

                  grid.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                  grid.ForeColor = Color.FromArgb(215, 215, 215);
                  area.Grid.BackColor = Color.FromArgb(246, 246, 246);
                  area.Grid.BackColor2 = Color.FromArgb(246, 246, 246);
                  area.Grid.AlternatingBackColor = Color.FromArgb(246, 246, 246);
                  area.Grid.AlternatingBackColor2 = Color.FromArgb(246, 246, 246);

                  (radChartView1.Axes[0] as Axis).Font = new Font("Arial", 8, FontStyle.Bold);
                  (radChartView1.Axes[1] as Axis).Font = new Font("Arial", 8, FontStyle.Bold);
                  // The chart is given a fixed size and refreshed after the series, axes and grid
                  // styling are all set.
                  radChartView1.Size = new Size(530, 430);
                  radChartView1.View.PerformRefresh(radChartView1.View, false);

                  // In custom trim mode only row 1 of the percent-open grid can be edited, and
                  // column 0 and rows 0, 2 and 3 stay read-only. This needs at least four rows.
                  // Otherwise the whole grid is read-only.
                  if (chkCustomPctOpen.Checked == true)
                  {
                      btnFlowCurveAccept.Visible = false;

                      rgvFlowCurvePctOpen.ReadOnly = false;
                      if (rgvFlowCurvePctOpen.Columns.Count > 0)

                      {
                          rgvFlowCurvePctOpen.Columns[0].ReadOnly = true;
                      }

                      for (int i = 1; i < rgvFlowCurvePctOpen.Columns.Count; i++)
                      {
                          rgvFlowCurvePctOpen.Rows[0].Cells[i].ReadOnly = true;
                          rgvFlowCurvePctOpen.Rows[1].Cells[i].ReadOnly = false;
                          rgvFlowCurvePctOpen.Rows[2].Cells[i].ReadOnly = true;
                          rgvFlowCurvePctOpen.Rows[3].Cells[i].ReadOnly = true;

                      }

                  }
                  else
                  {
                      rgvFlowCurvePctOpen.ReadOnly = true;
                  }
              }
          }
    }
}
