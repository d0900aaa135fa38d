/*
 * Colours, fonts and tooltips each service-conditions grid cell as it is formatted, reading the
 * current condition set, calculation type and P1/P2 mode from LineItemBL and the fluid dropdown.
 * Row identity comes from casting the row index to gridRowIndex, and columns from index 2 onward
 * map one-to-one onto LineItemBL.ServiceConditions entries. The two flow-rate columns get grey
 * backgrounds and bold the row being solved for; other value cells are white, yellow for
 * overridden properties, a custom RGB shade for manually calculated ones, or resultRowsBackColor
 * for shaded rows. The Name column also hosts two radio elements for the P2/PD choice, created
 * once and re-synchronised with LineItemBL.IsP2Enable whenever a column-0 cell is formatted.
 */
using Telerik.WinControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Shared;
using AL.CPQ;

using Telerik.WinControls.UI;
using UOMConversion;
using Microsoft.Synchronization.Data.SqlServer;
using System.Data.SqlClient;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
         /// <summary>
         /// Runs for every visible cell on each repaint, so each branch must set the look it wants
         /// explicitly rather than rely on what the cell showed before.
         /// </summary>
         private void rgvServiceConditions_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.DrawFill = true;
            e.CellElement.GradientStyle = GradientStyles.Solid;
            // Holds ColumnIndex mod 2 for value columns; it stays 0 for the flow-rate columns and
            // for columns 0 and 1, where it is never read.
            int separater = 0;
            // Flow-rate columns are matched by name rather than index, so this branch wins even if
            // those columns sit at index 2 or above.
            if (e.CellElement.ColumnInfo.Name.Equals(CommonShared.GetString((int)enumServiceCondition.FlowRateAct)) || e.CellElement.ColumnInfo.Name.Equals(CommonShared.GetString((int)enumServiceCondition.FlowRateRated)))
            {
                e.CellElement.BackColor = System.Drawing.Color.LightGray;
                // The font is reset to regular first so a cell that was bold on an earlier pass
                // loses the bold when the calculation type changes.
                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                // Relies on the grid's row order matching the gridRowIndex values; rows added or
                // reordered in the grid would be styled as the wrong quantity.
                gridRowIndex enumGridRow = (gridRowIndex)(e.RowIndex);
                switch (enumGridRow)
                {
                    case gridRowIndex.FlowRateLiq:
                    case gridRowIndex.FlowRateGas:
                        // Bold marks the row being calculated only while the calculation-type
                        // dropdown is enabled; with it disabled every flow-rate row shows regular
                        // text whatever calculationType holds.
                        if (this.ddlCalculationType.Enabled)
                        {
                            if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Calculate_Flow)
                            {
                                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Bold);
                                
                            }
                            else
                                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                            
                        }
                        else
                            e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    // Same rule as the flow rows, but bold only when the calculation type is
                    // Calculate_P1.
                    case gridRowIndex.P1:
                        if (this.ddlCalculationType.Enabled )
                        {
                            if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Calculate_P1 )
                            {
                                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Bold);
                            }
                            else
                                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        }
                        else
                            e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    // Same rule again, keyed on Calculate_P2.
                    case gridRowIndex.P2:
                        if (this.ddlCalculationType.Enabled )
                        {
                            if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Calculate_P2 )
                            {
                                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Bold);
                            }
                            else
                                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        }
                        else
                            e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                }
            }
            else if (e.ColumnIndex >= 2)
            {
                // Remainder of the column index by 2, for example column 3 gives 1 and column 4
                // gives 0; only the three-way checks for P1 and P2 use it.
                Math.DivRem(e.ColumnIndex, 2, out separater);
                switch ((gridRowIndex)(e.RowIndex))
                {
                    case gridRowIndex.FlowRateGas:
                        e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    case gridRowIndex.FlowRateLiq:
                        e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    case gridRowIndex.P1:
                        // For a diverting three-way setup, odd-numbered columns (3, 5, ...) are
                        // shaded with resultRowsBackColor on the P1 row while even ones stay
                        // white.
                        if (LineItemBL.ServiceConditions.IsDiverting3Way && separater == 1)
                        {
                            e.CellElement.BackColor = resultRowsBackColor;
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    case gridRowIndex.P2:
                        // When P2 mode is active, P2 cells are white except odd columns of a
                        // converging three-way setup; when it is not, the whole P2 row takes
                        // resultRowsBackColor, the mirror of the PD row below.
                        if (LineItemBL.IsP2Enable == (int)EnumP1P2.P2)
                        {
                            if (LineItemBL.ServiceConditions.IsConverging3Way && separater == 1)
                            {
                                e.CellElement.BackColor = resultRowsBackColor;
                            }
                            else
                                e.CellElement.BackColor = System.Drawing.Color.White;
                        }
                        else
                            e.CellElement.BackColor = resultRowsBackColor;
                        break;
                    case gridRowIndex.PD:
                        // PD is shaded exactly when P2 mode is active and white otherwise, so at
                        // any time only one of the P2 and PD rows is fully white.
                        if (LineItemBL.IsP2Enable == (int)EnumP1P2.P2)
                        {
                            e.CellElement.BackColor = resultRowsBackColor;
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    case gridRowIndex.Temperature:
                        e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #region GridRow - PV
                    case gridRowIndex.PV:
                        // Vapor-state conditions always show PV in white; for other states yellow
                        // requires all three of Rated_Flow calculation, an overridden PV on this
                        // condition, and a fluid choice other than FluidDefinedByUser.
                        if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].FluidStateID_Cond != (int)EnumFluidState.Vapor)
                        {
                            // The dropdown value goes through Convert.ToInt32, so a SelectedValue
                            // that cannot convert to an integer throws during painting.
                            if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Rated_Flow && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isPvOverriden && Convert.ToInt32(ddlLiquidFluid.SelectedValue) != (int)EnumFluid.FluidDefinedByUser)
                            {
                                e.CellElement.BackColor = System.Drawing.Color.Yellow;
                            }
                            else
                                e.CellElement.BackColor = System.Drawing.Color.White;
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;

                        break;
                    #endregion
                    #region GridRow7 - Inlet Density
                    case gridRowIndex.Density:
                        // Outside Rated_Flow, or with a user-defined fluid, the case exits without
                        // touching BackColor, so only the solid fill set at the top applies to
                        // this cell.
                        if (LineItemBL.ServiceConditions.calculationType != (int)enumCalculationType.Rated_Flow || Convert.ToInt32(ddlLiquidFluid.SelectedValue) == (int)EnumFluid.FluidDefinedByUser)
                        {
                            break;
                        }
                         // An override counts only when the density is not also flagged as
                         // manually calculated; the manual flag takes precedence and selects the
                         // custom RGB colour instead of yellow.
                         if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden == true && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isInletDensityCalcManual == false)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        }
                        else if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isInletDensityCalcManual == true)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.FromArgb(253, 213, 74);
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                        #endregion
                        #region GridRow8 - Molecular Weight
                    case gridRowIndex.MW:
                        // Same early exit as the density row: no background change unless
                        // Rated_Flow is active and the fluid is not user-defined.
                        if (LineItemBL.ServiceConditions.calculationType != (int)enumCalculationType.Rated_Flow || Convert.ToInt32(ddlLiquidFluid.SelectedValue) == (int)EnumFluid.FluidDefinedByUser)
                        {
                            break;
                        }
                        // Override without manual calculation gives yellow; a manual calculation
                        // gives the custom RGB colour whether or not the override flag is set;
                        // otherwise white.
                        if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden == true && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWCalcManual == false)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        }
                        else if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWCalcManual == true)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.FromArgb(253, 213, 74);
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #endregion
                    #region GridRow - Viscosity
                    case gridRowIndex.Viscosity:

                        // Unlike the density-type rows, this row always sets a colour, falling
                        // back to white when any of the three conditions fails.
                        if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Rated_Flow && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isViscosityOverriden && Convert.ToInt32(ddlLiquidFluid.SelectedValue) != (int)EnumFluid.FluidDefinedByUser)
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #endregion
                    #region GridRow9 - Z
                    case gridRowIndex.Z:
                        // Same early exit and colour precedence as the density and
                        // molecular-weight rows, keyed on the Z flags.
                        if (LineItemBL.ServiceConditions.calculationType != (int)enumCalculationType.Rated_Flow || Convert.ToInt32(ddlLiquidFluid.SelectedValue) == (int)EnumFluid.FluidDefinedByUser)
                        {
                            break;
                        }
                        if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden == true && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZCalcManual == false)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        }
                        else if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZCalcManual == true)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.FromArgb(253, 213, 74);
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #endregion
                        #region GridRow - K
                    case gridRowIndex.K:

                        // Yellow only under Rated_Flow with K overridden and a fluid other than
                        // FluidDefinedByUser; white otherwise.
                        if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Rated_Flow && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isKOverriden && Convert.ToInt32(ddlLiquidFluid.SelectedValue) != (int)EnumFluid.FluidDefinedByUser)
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;

                        break;
                    #endregion
                    #region GridRow - Pc
                    case gridRowIndex.PC:

                        // Same three-part rule as the K row, keyed on isPcOverriden.
                        if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Rated_Flow && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isPcOverriden && Convert.ToInt32(ddlLiquidFluid.SelectedValue) != (int)EnumFluid.FluidDefinedByUser)
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #endregion
                    case gridRowIndex.ChokeDrop:
                        // ChokeDrop cells take resultRowsBackColor with no state checks.
                        e.CellElement.BackColor = resultRowsBackColor;
                        break;
                    #region GridRow - T2
                    case gridRowIndex.T2:

                        // Same three-part rule as the K and Pc rows, keyed on isT2Overriden.
                        if (LineItemBL.ServiceConditions.calculationType == (int)enumCalculationType.Rated_Flow && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isT2Overriden && Convert.ToInt32(ddlLiquidFluid.SelectedValue) != (int)EnumFluid.FluidDefinedByUser)
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #endregion
                    #region GridRow11 - Outlet Density
                    case gridRowIndex.OutletDensity:
                        // Same early exit and colour precedence as the inlet density row, using
                        // the outlet-density override and manual flags.
                        if (LineItemBL.ServiceConditions.calculationType != (int)enumCalculationType.Rated_Flow || Convert.ToInt32(ddlLiquidFluid.SelectedValue) == (int)EnumFluid.FluidDefinedByUser)
                        {
                            break;
                        }
                        if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isOutletDensityOverriden == true && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isOutletDensityCalcManual == false)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.Yellow;
                        }
                        else if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].isOutletDensityCalcManual == true)
                        {
                            e.CellElement.BackColor = System.Drawing.Color.FromArgb(253, 213, 74);
                        }
                        else
                            e.CellElement.BackColor = System.Drawing.Color.White;
                        break;
                    #endregion
                    case gridRowIndex.Warning:
                        e.CellElement.BackColor = resultRowsBackColor;
                        break;
                    case gridRowIndex.Cv:
                        e.CellElement.BackColor = resultRowsBackColor;
                        // Cv gets a new fixed Arial 8 bold font rather than one derived from the
                        // cell's current font, so it does not follow the grid's font settings.
                        e.CellElement.Font = new Font("Arial", 8, FontStyle.Bold);
                        break;
                    case gridRowIndex.PercentOpen:
                        e.CellElement.BackColor = resultRowsBackColor;
                        break;
                    case gridRowIndex.KE:
                        e.CellElement.BackColor = resultRowsBackColor;
                        break;
                    case gridRowIndex.VelocityValveOutlet:
                        e.CellElement.BackColor = resultRowsBackColor;
                        // The rows from here down reset to a regular font along with
                        // resultRowsBackColor so no bold carries over onto them.
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    case gridRowIndex.P1Diffuser:
                        e.CellElement.BackColor = resultRowsBackColor;
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    case gridRowIndex.VelocityPipeOutlet:
                        e.CellElement.BackColor = resultRowsBackColor;
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    case gridRowIndex.MachValveOutlet:
                        e.CellElement.BackColor = resultRowsBackColor;
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    case gridRowIndex.MachPipeOutlet:
                        e.CellElement.BackColor = resultRowsBackColor;
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    case gridRowIndex.Noise:
                        e.CellElement.BackColor = resultRowsBackColor;
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                    case gridRowIndex.ValveSize:
                    // ValveSize and ValveModel share one case and are styled identically.
                    case gridRowIndex.ValveModel:
                        e.CellElement.BackColor = resultRowsBackColor;
                        e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);
                        break;
                }
            }
            // Applied to every cell regardless of column or row, including the Name column.
            e.CellElement.Padding = new Padding(5, 0, 5, 0);


            // Tooltips show the full cell text for value columns, skipping the two row indices
            // listed and cells with no value.
            if (e.ColumnIndex >= 2 && e.RowIndex != 25 && e.RowIndex != 18 && e.CellElement.Value != null)
            {
                // Max over the ServiceConditionExist flags is true as soon as any condition has
                // one set, so either every value cell gets its tooltip or none does.
                if (LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist) == true)
                {
                    e.CellElement.ToolTipText = e.CellElement.Value.ToString();
                }
            }

            if (e.Column.Name == "Name")
            {
                

                // The critical-temperature tooltip goes on the Name cell of this row only, and
                // only when that cell has a value.
                if (e.RowIndex == 13 && e.CellElement.Value != null)
                {
                    // Converts the fluid's critical temperature from Kelvin into the unit of the
                    // first condition's temperature, so ServiceConditions must hold at least one
                    // entry here; for example 500 K shown in Celsius becomes 226.85.
                    double criticalTemp = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions.FluidDetails.CriticalTemp, (int)enumUOM.Temperature.K, LineItemBL.ServiceConditions[0].Temperature.uomId);
                    // The text is the localized label, "=", the value rounded to three decimals
                    // and the unit symbol, in that order.
                    string criticalTempText = CommonShared.GetString((int)enumServiceCondition.CriticalTemp) + "=" + Math.Round(criticalTemp, 3).ToString() + CommonShared.GetUnits(LineItemBL.ServiceConditions[0].Temperature.uomId);
                    // User-defined fluids get no critical-temperature tooltip; the string is still
                    // built for them but not used.
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidID != (int)EnumFluid.FluidDefinedByUser)
                    {
                        e.CellElement.ToolTipText = criticalTempText;
                    }

                }



                // The Children.Count check ensures each radio element is created only once per
                // cell element instead of on every formatting pass.
                if ((e.RowIndex == 3 || e.RowIndex == 4) && e.CellElement.Children.Count == 0)
                {
                    if (e.RowIndex == 3)
                    {
                        // The name "RadRadio_P2" is what the removal and synchronisation code
                        // below looks for, so it must stay in step with those string checks.
                        RadRadioButtonElement P2Toggled = new RadRadioButtonElement();
                        P2Toggled.Name = "RadRadio_P2";
                        P2Toggled.Font = font;
                        P2Toggled.Text = "";
                        P2Toggled.RadioCheckAlignment = ContentAlignment.MiddleRight;
                        // Both radio elements share one ToggleStateChanged handler, which tells
                        // them apart by their names.
                        P2Toggled.ToggleStateChanged += new StateChangedEventHandler(rgvServiceConditions_RadRadioToggleStateChanged);
                        e.CellElement.Children.Add(P2Toggled);
                    }
                    else if (e.RowIndex == 4)
                    {
                        // Built the same way as the P2 radio, named "RadRadio_PD" for the same
                        // string checks.
                        RadRadioButtonElement PDdToggled = new RadRadioButtonElement();
                        PDdToggled.Name = "RadRadio_PD";
                        PDdToggled.Font = font;
                        PDdToggled.Text = "";
                        PDdToggled.RadioCheckAlignment = ContentAlignment.MiddleRight;
                        PDdToggled.ToggleStateChanged += new StateChangedEventHandler(rgvServiceConditions_RadRadioToggleStateChanged);
                        e.CellElement.Children.Add(PDdToggled);
                    }
                }
            }
            else
            {
                // For non-Name columns, a cell element whose first child is one of the P2/PD
                // radios has that child removed, so a radio created for the Name column does not
                // stay on a cell element shown in another column.
                GridCellElement eleRs = rgvServiceConditions.TableElement.GetCellElement(e.Row, e.Column);
                if (eleRs != null)
                    if (eleRs.Children.Count > 0)
                        if (eleRs.Children[0].Name == "RadRadio_P2" || eleRs.Children[0].Name == "RadRadio_PD")
                        {
                            e.CellElement.Children.Remove(eleRs.Children[0]);
                        }
                    
            }


            // Re-synchronising only when a column-0 cell is formatted limits this work to once per
            // row repaint rather than once per cell.
            if(e.Column.Index==0)
            {
            // Looks up the live cell elements for the two radio rows; the cast and state changes
            // below run only when both are present and both already contain their radio.
            GridCellElement P2_rs = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[3], rgvServiceConditions.Columns[0]);
            GridCellElement PD_rs = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[4], rgvServiceConditions.Columns[0]);
              if (P2_rs != null && PD_rs != null )
              {
                  if (P2_rs.Children.Count > 0 && PD_rs.Children.Count > 0)
                  {
                      // P2 mode turns the P2 radio on and PD off; any other value of IsP2Enable
                      // does the reverse, keeping exactly one of the two selected.
                      if (LineItemBL.IsP2Enable == (int)EnumP1P2.P2)
                      {
                          if ((P2_rs.Children[0].Name == "RadRadio_P2") && (PD_rs.Children[0].Name == "RadRadio_PD"))
                          {
                              ((RadToggleButtonElement)P2_rs.Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                              ((RadToggleButtonElement)PD_rs.Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                          }
                      }
                      else
                      {
                          // Names are checked before casting so another first child in these cells
                          // is left alone instead of causing an invalid cast.
                          if ((P2_rs.Children[0].Name == "RadRadio_P2") && (PD_rs.Children[0].Name == "RadRadio_PD"))
                          {
                              ((RadToggleButtonElement)P2_rs.Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                              ((RadToggleButtonElement)PD_rs.Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                          }
                      }
                  }
              }
            }
            
        }
    }
}
