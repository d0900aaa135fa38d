/*
 * Copies the line item's stored service-condition and sizing data from LineItemBL into this form's
 * grid and controls, and colours computed velocities against limits. Grid columns start at 2, so
 * grid column c always reads condition c - 2 of LineItemBL.ServiceConditions. The ISLoad flag is
 * raised around the programmatic pipe-size selection and then restored. DisplayOutput_FlowCurve
 * shows the flow-curve panel or clears the dimension view, depending on the spec set. The input
 * display also writes back into the model: liquid molecular weights and the Fahrenheit temperature
 * cache.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AL.Common;
using AL.Common.DraviNo;
using BL.CPQ;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using UOMConversion;
using Shared;
using static Shared.CommonShared;
#endregion

namespace AL.CPQ.Forms
{
    /// <summary>
    ///     Line item form
    /// </summary>
    public partial class Lineitems : MDIChild
    {
        #region " Common Functions "

        /// <summary>
        ///     Displays the output_ pipe size.
        /// </summary>
        private void DisplayOutput_PipeSize()
        {
            // Nothing changes when pipe size is not incremental, so the dropdown keeps its current
            // selection.
            if (LineItemBL.IsPipeSizeIncremental)
            {
                int inletPipeSizeId = Convert.ToInt32(LineItemBL.ServiceConditions.inletPipeSizeId);
                // When the pipe unit is millimetres, the stored inlet size id is swapped for the
                // matching PipeSizeMM_ID row's id. If no row matches, the original id is kept.
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()) == (int)UOM.PipeDiameter_mm)
                {
                    DataRow drSelectedPipeSize = (from p in Shared.CommonShared.dtPipeSize_ForValveSizeCompare.Select("PipeSizeID = " + inletPipeSizeId + " AND PipeSchedID = " + 10027)
                                                  select p).FirstOrDefault();
                    if (drSelectedPipeSize != null)
                    {
                        inletPipeSizeId = Convert.ToInt32(drSelectedPipeSize["PipeSizeMM_ID"]);
                    }
                }
                // ISLoad is saved, forced true for the assignment, then restored rather than
                // cleared. Code that reads ISLoad while SelectedValue changes sees a load in
                // progress, and an outer load that already set it stays true.
                bool ISLoad1 = ISLoad;
                this.ISLoad = true;
                ddlSizeIn.SelectedValue = inletPipeSizeId;
                this.ISLoad = ISLoad1;
            }
        }

        private void DisplayOutput_FlowCurve()
        {
            // The panel starts hidden and is shown only when the spec set is non-empty and a seat
            // component id is positive. With specs but no seat, the panel stays hidden and the
            // dimension controls are left as they were.
            radSplitContainerFlowcurve.Visible = false;
            if (LineItemBL.SpecSet.Count > 0)
            {
                if (LineItemBL.GetComponentIdOfCompType((int)Componenttype.Seat) > 0)
                {
                    radSplitContainerFlowcurve.Visible = true;
                    BindFlowCurve();
                }
            }
            else
            {
                // An empty spec set clears and hides the drawing and the dimension grid, and shows
                // the "not found" label instead.
                pictureBoxDrawing.Image = null;
                pictureBoxDrawing.Visible = false;
                lblNoDimensionFound.Text = "No dimension's Found!";
                lblNoDimensionFound.Visible = true;
                rgvDimension.DataSource = null;
                rgvDimension.Visible = false;
            }
        }

        /// <summary>
        ///     Velocities the torlerence formatting.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="OffUIColumns">No of offline columns.</param>
        private void VelocityTorlerenceFormatting(int index, int OffUIColumns, int gridRow, double calcVelocity)
        {
            double Alarm = 0;
            double Trip = 0;

            // index is a grid column, so index - 2 picks the condition. Liquid limits come from
            // the flashing pair when the status is FlashingAboveIncipient, otherwise from the
            // liquid pair. Both pairs are converted from LineItemBL.VelocityUnit into the unit of
            // condition 0's outlet velocity.
            if (LineItemBL.ServiceConditions[index - 2].FluidStateID_Cond == (int)FluidStateID.Liquid)
            {
                if (LineItemBL.ServiceConditions[index - 2].Status == (int)Cavitationstatus.FlashingAboveIncipient)
                {
                    Alarm = UnitConversion.ConvertVelocity(System.Convert.ToDouble(LineItemBL.FlashingVelocityLimit), LineItemBL.VelocityUnit, LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);
                    Trip = UnitConversion.ConvertVelocity(System.Convert.ToDouble(LineItemBL.FlashingVelocityTolerance), LineItemBL.VelocityUnit, LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);
                }
                else
                {
                    Alarm = UnitConversion.ConvertVelocity(System.Convert.ToDouble(LineItemBL.LiquidVelocityLimit), LineItemBL.VelocityUnit, LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);
                    Trip = UnitConversion.ConvertVelocity(System.Convert.ToDouble(LineItemBL.LiquidVelocityTolerance), LineItemBL.VelocityUnit, LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);
                }
            }
            else if (LineItemBL.ServiceConditions[index - 2].FluidStateID_Cond == (int)FluidStateID.Gas
                || LineItemBL.ServiceConditions[index - 2].FluidStateID_Cond == (int)FluidStateID.DenseFluid)
            {
                // Gas and dense-fluid limits are used without unit conversion. For any other fluid
                // state, Alarm and Trip stay 0, so every positive velocity colours red.
                Alarm = System.Convert.ToDouble(LineItemBL.GasVelocityLimit);
                Trip = System.Convert.ToDouble(LineItemBL.GasVelocityTolerance);
            }
            // Above Alarm and strictly below Trip is blue, and Trip or higher is red. For example,
            // with Alarm 5 and Trip 7, a velocity of 6 is blue, 7 is red and 5 is black.
            if (calcVelocity > Alarm)
            {
                if (calcVelocity > Alarm && calcVelocity < Trip)
                {
                    rgvServiceConditions.Rows[gridRow].Cells[index].Style.ForeColor = Color.Blue;
                }
                else
                {
                    rgvServiceConditions.Rows[gridRow].Cells[index].Style.ForeColor = Color.Red;
                }
                // For columns past OffUIColumns, any velocity above Alarm, blue or red, also turns
                // the row's first cell red. The black branch never resets that first cell.
                if (index > OffUIColumns)
                {
                    rgvServiceConditions.Rows[gridRow].Cells[0].Style.ForeColor = Color.Red;
                }
            }
            else
            {
                rgvServiceConditions.Rows[gridRow].Cells[index].Style.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Displays the service condition parameter inputs.
        /// </summary>
        private void rgvServiceConditions_DisplayInputs()
        {
            // Runs over every slot up to MaxServiceConditions, and skips slots whose
            // ServiceConditionExist is false, leaving their cells untouched.
            for (int col = 2; col < Shared.CommonShared.MaxServiceConditions + 2; col++)
            {
                if (LineItemBL.ServiceConditions[col - 2].ServiceConditionExist)
                {
                    if (LineItemBL.ServiceConditions[col - 2].FluidStateID_Cond == (int)FluidStateID.Liquid)
                    {
                        // For liquid, the fluid-level molecular weight is written into the
                        // condition's MW and MW_Calculated before display, so row 9 shows the
                        // fluid value.
                        LineItemBL.ServiceConditions[col - 2].MW = LineItemBL.ServiceConditions.FluidDetails.MW;
                        LineItemBL.ServiceConditions[col - 2].MW_Calculated = LineItemBL.ServiceConditions.FluidDetails.MW;
                        rgvServiceConditions.Rows[0].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].FlowRate.value);
                    }
                    else if (LineItemBL.ServiceConditions[col - 2].FluidStateID_Cond == (int)FluidStateID.Gas)
                    {
                        rgvServiceConditions.Rows[1].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].FlowRateGas.value);
                    }
                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)FluidStateID.DenseFluid)
                    {
                        rgvServiceConditions.Rows[0].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].FlowRate.value);
                        rgvServiceConditions.Rows[1].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].FlowRateGas.value);
                    }

                    // The remaining rows are filled for every existing condition regardless of
                    // state, in a fixed row layout: pressures in rows 2 to 4, temperature in 6, PV
                    // in 7, density in 8, MW in 9, viscosity in 10, Z in 11, K in 12 and PC in 13.
                    // Row 5 is not written here.
                    rgvServiceConditions.Rows[2].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].P1.value);
                    rgvServiceConditions.Rows[3].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].P2.value);
                    rgvServiceConditions.Rows[4].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].PD.value);
                    rgvServiceConditions.Rows[6].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].Temperature.value);
                    rgvServiceConditions.Rows[7].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].PV.value);
                    rgvServiceConditions.Rows[13].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].PC.value);
                    rgvServiceConditions.Rows[10].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].Viscosity.value);
                    rgvServiceConditions.Rows[8].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].InletDensity.value);
                    rgvServiceConditions.Rows[9].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].MW);
                    rgvServiceConditions.Rows[11].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].Z);
                    rgvServiceConditions.Rows[12].Cells[col].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[col - 2].K);
                    // Stores each condition's temperature, converted to Fahrenheit, at the same
                    // zero-based index, so later code can read it without converting again.
                    LineItemBL.ServiceConditions.temperatureDegF[col - 2] = UnitConversion.ConvertTemperature(LineItemBL.ServiceConditions[col - 2].Temperature.value, LineItemBL.ServiceConditions[col - 2].Temperature.uomId, (int)TemperatureUOM._Fahrenheit);
                }
            }
        }
        #endregion
    }
}
