/*
 * Runs the sizing calculation for a line item form. Calculate resets dependent component specs,
 * ends grid editing and validates the service conditions. When any condition is active, it copies
 * the grid inputs into LineItemBL, runs the custom-trim curve and auto-size step, applies
 * rule-driven defaults and shows the results. The service-condition grid is addressed by fixed row
 * numbers and by columns from 2 upward, where column i holds service condition i - 2 and column 1
 * holds the unit text. The pressure, flashing and pipe-entry helpers report problems in a message
 * box and return false, and only the pipe checks depend on LineItemBL.IsCalledFromCalculateButton.
 * Results reach the screen through ShowCalculatedData, which sets rated Cv before it refreshes the
 * spec grid, pipe size, service outputs and flow curve.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using AL.Common;
using AL.Common.DraviNo;
using BL.CPQ;
using Shared;
using static Shared.CommonShared;
using UOMConversion;
using RuleEngine;
using SpecStatus = Shared.CommonShared.SpecStatus;
using ProductType = Shared.CommonShared.ProductType;
using Attributes = Shared.CommonShared.Attributes;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region Calculate button
        /// <summary>
        /// Returns false when CheckServiceCondValidation or CallCalculateCommonCode fails, and
        /// those early returns skip AssignPipeSpecData and the cursor restore. A run with no active
        /// service condition still validates, clears actuator and bonnet specs, refreshes the fluid
        /// spec and writes the pipe specs. The LINQ Max over the ServiceConditionExist flags is
        /// true when at least one condition is active, because true orders above false.
        /// </summary>
        public bool Calculate()
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();

            // Keeps the cursor in place at entry so it can be put back at the end of a successful
            // run.
            Cursor currentCursor = Cursor.Current;

            if (LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
            {
                // Only a positive body id is used as a key into Components.
                int IdBody = LineItemBL.GetComponentIdOfCompType((int)ProductType.SteelBody);

                if (IdBody > 0 && !LineItemBL.IsCustomTrim && !LineItemBL.IsCalledFromTrimCvUI)
                {
                    // Resets the body component through Clear with the quote-default, none, rule
                    // and default statuses before a new sizing; the reset is skipped for custom
                    // trim and for calls from the trim Cv UI.
                    LineItemBL.Components[IdBody].Clear(SpecStatus.SetDefaultQuote, SpecStatus.None, SpecStatus.Rule, SpecStatus.SetDefault);
                }
            }
            // Commits a pending cell edit when EndeditExecuted is false, so the value being typed
            // is in the grid before validation reads it.
            if (!EndeditExecuted)
            {
                rgvServiceConditions.EndEdit();
            }
            // Invalid service conditions stop the run here, before actuator and bonnet specs are
            // cleared.
            if (!CheckServiceCondValidation())
            {
                return false;
            }
            // Actuator and bonnet specs are reset on every calculation that passes validation,
            // with or without service conditions.
            ClearActuatoronCalculate();
            if (!LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
            {
                // With no active service condition the sizing block below is skipped and only
                // SetSpecFluidonDropDownChange runs.
                SetSpecFluidonDropDownChange();
            }
            if (LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
            {
                //In Both scenarios of single service condition and multiple service 
                //cindition we have to clear the outputs.
                //For muliple service condition, its already cleared in GridviewRefresh.
                //For single service condition, need to clear the oututs here.
                //Otherwise, once we open the second Service condition entries, after 
                //calculation we are getting the outputs of the first service condition's output 
                for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
                {
                    // Scans active columns only; column i maps to service condition i - 2, so with
                    // three allowed conditions the columns checked are 2, 3 and 4.
                    if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist)
                    {
                        // A non-empty row 18 cell in an active column is what triggers the output
                        // clear below.
                        if (rgvServiceConditions.Rows[18].Cells[i].Value != null && rgvServiceConditions.Rows[18].Cells[i].Value.ToString() != "")
                        {
                            // Outputs are left in place when the custom percent-open box is
                            // checked.
                            if (!chkCustomPctOpen.Checked)
                            {
                                rgvServiceConditions_ClearOutPuts();
                            }
                            // Blocks the UI thread for 1.2 seconds before Refresh repaints the
                            // form; the break makes the clear, pause and repaint happen at most
                            // once per calculation.
                            Thread.Sleep(1200);
                            Refresh();
                            break;
                        }

                    }
                }
                // Pushes the grid inputs into LineItemBL ahead of the custom-curve and auto-size
                // steps.
                AssignInputsToBL();
                // A failure here skips defaults, the display steps and the final calculation type.
                if (!CallCalculateCommonCode())
                {
                    return false;
                }

                // Rule-driven defaults are applied only when the call did not come from the trim
                // Cv UI.
                if (!LineItemBL.IsCalledFromTrimCvUI)
                    SetDefaultsOnCalculate();
                Display_3Way_UI();
                // Orifice plates are recalculated only when IsOrificePlateAccepted is positive.
                if (LineItemBL.IsOrificePlateAccepted > 0)
                    ReCalculateOrifice();

                // Refreshes the spec grid so defaults set above show, then ShowCalculatedData sets
                // rated Cv and repaints the outputs.
                rgvSpecSet.MasterTemplate.Refresh();
                ShowCalculatedData();
                // Marks the conditions with calculation type 8006, one of the two codes for which
                // PressureValidation and CheckFlashingVaporPressure compare pressures.
                LineItemBL.ServiceConditions.calculationType = 8006;

            }
            // Pipe size and schedule specs are written on every successful path, including runs
            // with no active service condition.
            AssignPipeSpecData();
            timer.Stop();
            Cursor.Current = currentCursor;
            return true;
        }

        /// <summary>
        /// Returns false on a failed custom Cv plot or a failed flow-curve save, and only the save
        /// failure flags the line item for recalculation; auto valve sizing runs last, after both
        /// curve steps succeed.
        /// </summary>
        bool CallCalculateCommonCode()
        {
            // The custom curve is plotted and bound when either the percent-open checkbox or the
            // shared custom trim flag is set; otherwise only the save and auto size run.
            if (chkCustomPctOpen.Checked || Shared.CommonShared.IsCustomTrim)
            {
                if (!PlotCustomCv())
                    return false;

                Flowcurve_BindSelectionAttributes();
                Flowcurve_Bind10To100PctData();
            }

            // On save failure IsCalculateRequired is set and the main form's Calculate button is
            // painted light red (RGB 255, 102, 102) as a visible cue that a calculation is still
            // pending.
            if (!CustomTrim_FlowCurveSave())
            {
                LineItemBL.IsCalculateRequired = true;
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                return false;
            }

            SetAutoValveSize();
            return true;
        }

        /// <summary>
        /// Resets the actuator and bonnet components through Clear with the same four statuses used
        /// for the body in Calculate; a missing component is skipped by the id and null checks.
        /// </summary>
        void ClearActuatoronCalculate()
        {
            int IdActuator = LineItemBL.GetComponentIdOfCompType((int)ProductType.Actuator);
            if (IdActuator > 0 && LineItemBL.Components[IdActuator] != null)
            {
                LineItemBL.Components[IdActuator].Clear(SpecStatus.SetDefaultQuote, SpecStatus.Rule, SpecStatus.None, SpecStatus.SetDefault);
            }
            int IdBonnet = LineItemBL.GetComponentIdOfCompType((int)ProductType.Bonnet);
            if (IdActuator > 0 && LineItemBL.Components[IdBonnet] != null)
            {
                LineItemBL.Components[IdBonnet].Clear(SpecStatus.SetDefaultQuote, SpecStatus.Rule, SpecStatus.None, SpecStatus.SetDefault);
            }
        }

        /// <summary>
        /// Returns false only when some active condition has an inlet pressure below its vapor
        /// pressure. Outlet flashing, or a flashing fluid state, removes the orifice plate and
        /// locks plate selection but still returns true. Every active column with both pressure
        /// cells filled is checked before any message, so each message shows at most once.
        /// </summary>
        bool CheckFlashingVaporPressure()
        {
            bool isFlashing_P1 = false, isFlashing_P2 = false, isReturn = true;
            for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
            {
                //P1 value can be flashed only when reqd pressure is in gauge
                if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist &&
                    rgvServiceConditions.Rows[3].Cells[i].Value != null && !rgvServiceConditions.Rows[3].Cells[i].Value.Equals("...") &&
                    !rgvServiceConditions.Rows[3].Cells[i].Value.Equals("") &&
                    rgvServiceConditions.Rows[2].Cells[i].Value != null && !rgvServiceConditions.Rows[2].Cells[i].Value.Equals("...") && !rgvServiceConditions.Rows[2].Cells[i].Value.Equals(""))
                {
                    // Pressures are compared only for calculation types 8006 and 9028; other types
                    // leave both flags false.
                    if (LineItemBL.ServiceConditions.calculationType == 8006 || LineItemBL.ServiceConditions.calculationType == 9028)
                    {
                        // Converts vapor pressure into P1's unit and P2 into PV's unit, so each
                        // comparison below is made within one unit.
                        double VaporPressure = UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].PV.value, LineItemBL.ServiceConditions[i - 2].PV.uomId, LineItemBL.ServiceConditions[i - 2].P1.uomId);
                        double OutleteAbsPressure = UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].P2.value, LineItemBL.ServiceConditions[i - 2].P2.uomId, LineItemBL.ServiceConditions[i - 2].PV.uomId);
                        double InletPressure = UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[i - 2].P1.value, LineItemBL.ServiceConditions[i - 2].P1.uomId, LineItemBL.ServiceConditions[i - 2].PV.uomId);

                        // Both sides go through SetCommonFormat and back to double, so values
                        // equal at display precision do not count as flashing; for example P1 = 5
                        // and vapor pressure 6 in the same unit sets isFlashing_P1.
                        if (Convert.ToDouble(CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].P1.value)) < Convert.ToDouble(CommonBL.SetCommonFormat(VaporPressure)))
                        {
                            isFlashing_P1 = true;
                        }

                        // Outlet flashing means P2 is below the vapor pressure, e.g. P2 of 2 bar
                        // against PV of 3 bar.
                        if (OutleteAbsPressure < LineItemBL.ServiceConditions[i - 2].PV.value)
                        {
                            isFlashing_P2 = true;
                        }
                    }
                }
            }
            // Inlet flashing is the blocking case: one message covers all columns and the method
            // will return false.
            if (isFlashing_P1)
            {
                RadMessageBox.Show("Enter Vapor Pressure less than equal to the Inlet-P1 pressure."
                    , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);

                isFlashing_P1 = false;
                isReturn = false;
            }

            // A flashing outlet or a Flashing fluid state removes any orifice plate, resets the
            // plate count to the first item and disables every control in the plate group; the
            // notice appears only when a plate had been accepted.
            if (isFlashing_P2 || LineItemBL.ServiceConditions.FluidDetails.FluidStateID == (int)Fluids.FluidState.Flashing)
            {
                if (LineItemBL.IsOrificePlateAccepted > 0)
                {
                    RadMessageBox.Show("Plate has been removed due to Flashing.", Shared.CommonShared.AppTitle);
                }
                RemoveOrifice();
                ddlNoOfPlates.SelectedIndex = 0;
                foreach (Control oControl in grpPlateSelection.Controls)
                    oControl.Enabled = false;
            }
            else
            {
                // Without flashing, the plate controls are re-enabled, undoing any earlier
                // disable.
                foreach (Control oControl in grpPlateSelection.Controls)
                    oControl.Enabled = true;
            }
            return isReturn;
        }

        /// <summary>
        /// Checks the manual pipe entries for both ends: a selected value of 9999 in a size or
        /// schedule dropdown requires the matching text box. Each failure is gated on
        /// LineItemBL.IsCalledFromCalculateButton, so other callers always get true. The first
        /// failure shows its message and returns false.
        /// </summary>
        bool CheckPipeDataOther()
        {
            if (ddlSizeIn.SelectedItem != null)
            {
                // Size 9999 needs txtOtherPipeSizeIn filled; the out size below follows the same
                // rule with txtOtherPipeSizeOut.
                if (Convert.ToInt32(ddlSizeIn.SelectedValue) == 9999)
                {
                    if (txtOtherPipeSizeIn.Text.Trim() == string.Empty)
                    {
                        
                        if (LineItemBL.IsCalledFromCalculateButton)
                        {
                            RadMessageBox.Show("Enter In pipe Size.", Shared.CommonShared.AppTitle);
                            return false;
                        }
                    }
                }
            }

            if (ddlSizeOut.SelectedItem != null)
            {
                if (Convert.ToInt32(ddlSizeOut.SelectedValue) == 9999)
                {
                    if (txtOtherPipeSizeOut.Text.Trim() == string.Empty)
                    {

                        if (LineItemBL.IsCalledFromCalculateButton)
                        {
                            RadMessageBox.Show("Enter Out pipe Size.", Shared.CommonShared.AppTitle);
                            return false;
                        }
                    }
                }
            }

            // A schedule of 9999 needs the outside diameter and the wall thickness typed in, each
            // checked for range.
            if (ddlSchIn.SelectedItem != null)
            {
                if (Convert.ToInt32(ddlSchIn.SelectedValue) == 9999)
                {
                    if (txtODIn.Text.Trim() == string.Empty)
                    {

                        if (LineItemBL.IsCalledFromCalculateButton)
                        {
                            RadMessageBox.Show("Enter In O.D. Size.", Shared.CommonShared.AppTitle);
                            return false;
                        }
                    }
                    else
                    {
                        // Unit 15017 is inch per its comment, and O.D. must lie from 0.405 to 60.
                        // Any other unit uses 10.287 to 1524, the same bounds times 25.4 (0.405 ×
                        // 25.4 = 10.287, 60 × 25.4 = 1524).
                        if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)//for in when units are (inch,foot)
                        {
                            if (((LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) > 60d) ||
                                 LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) < 0.405) && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("In O.D. should be in the range of 0.405” to 60”", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                        else
                        {
                            if ((LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) > 1524d || LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) < 10.287) && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("In O.D. should be in the range of 10.287” to 1524”", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                    }

                    if (txtwallThickIn.Text.Trim() == string.Empty)
                    {

                        if (LineItemBL.IsCalledFromCalculateButton)
                        {
                            RadMessageBox.Show("Enter In wallThickness Size.", Shared.CommonShared.AppTitle);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017) //for in, when units are (inch, foot)
                        {
                            // Wall thickness may not exceed half the O.D.; with O.D. 4.5 the limit
                            // is 2.25, so 2.3 is rejected while 2.25 passes. Both unit branches
                            // apply the same test.
                            double dWallDiameterHalf = (LineItemBL.SetCulture_ConvertDouble(txtODIn.Text)) / 2;

                            if (LineItemBL.SetCulture_ConvertDouble(txtwallThickIn.Text.Trim()) > dWallDiameterHalf && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("In Wall Thickness should be less than In O.D/2. ", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                        else // anyother In units like(mm, meter)
                        {
                            double dWallDiameterHalf = (LineItemBL.SetCulture_ConvertDouble(txtODIn.Text)) / 2;
                            if (LineItemBL.SetCulture_ConvertDouble(txtwallThickIn.Text.Trim()) > dWallDiameterHalf && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("In Wall Thickness should be less than In O.D/2. ", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                    }
                }
            }

            // The out side repeats the in-side checks on txtODOut and txtwallThickOut with the
            // same bounds.
            if (ddlSchOut.SelectedItem != null)
            {
                if (Convert.ToInt32(ddlSchOut.SelectedValue) == 9999)
                {
                    if (txtODOut.Text == string.Empty)
                    {

                        if (LineItemBL.IsCalledFromCalculateButton)
                        {
                            RadMessageBox.Show("Enter Out O.D. Size.", Shared.CommonShared.AppTitle);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)//for out when units are (inch,foot)
                        {
                            if (((LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) > 60d) ||
                                 LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) < 0.405) && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("Out O.D. should be in the range of 0.405” to 60”", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                        else
                        {
                            if ((LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) > 1524d || LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) < 10.287) && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("Out O.D. should be in the range of 10.287” to 1524”", Shared.CommonShared.AppTitle);

                                return false;
                            }
                        }
                    }

                    if (txtwallThickOut.Text == string.Empty)
                    {

                        if (LineItemBL.IsCalledFromCalculateButton)
                        {
                            RadMessageBox.Show("Enter Out wallThickness Size.", Shared.CommonShared.AppTitle);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017) //for in, when units are (inch, foot)
                        {
                            double dWallDiameterHalf = (LineItemBL.SetCulture_ConvertDouble(txtODOut.Text)) / 2;

                            if (LineItemBL.SetCulture_ConvertDouble(txtwallThickOut.Text.Trim()) > dWallDiameterHalf && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("Out Wall Thickness should be less Out than O.D/2. ", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                        else
                        {
                            double dWallDiameterHalf = (LineItemBL.SetCulture_ConvertDouble(txtODOut.Text)) / 2;
                            if (LineItemBL.SetCulture_ConvertDouble(txtwallThickOut.Text.Trim()) > dWallDiameterHalf && LineItemBL.IsCalledFromCalculateButton)
                            {
                                RadMessageBox.Show("Out Wall Thickness should be less than Out O.D/2. ", Shared.CommonShared.AppTitle);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the chosen pipe sizes and schedules into the spec set as value ids. Sizes are
        /// translated through dtPipeSize_Ref from PipeSizeMM_ID to PipeSizePrintDesc_ID, while
        /// schedules are stored as the dropdown value itself. A null or zero selection leaves the
        /// matching spec untouched, and a spec missing from the set is skipped.
        /// </summary>
        void AssignPipeSpecData()
        {
            int Id = 0;
            if (ddlSizeIn.SelectedValue != null && Convert.ToInt32(ddlSizeIn.SelectedValue) != 0)
            {
                // The first row matching the filter gives the print id, parsed with
                // SetCulture_ConvertDouble and truncated to int; with no match InDiameter is set
                // to 0.
                if (Shared.CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeIn.SelectedValue)).Count() > 0)
                {
                    Id = (int)LineItemBL.SetCulture_ConvertDouble(Convert.ToString(Shared.CommonShared.dtPipeSize_Ref.Select(
                        "PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeIn.SelectedValue))[0]["PipeSizePrintDesc_ID"]));
                }
                if (LineItemBL.SpecSet[Attributes.InDiameter] != null)
                {
                    LineItemBL.SpecSet[Attributes.InDiameter].ValueId = Id;
                }
            }
            if (ddlSizeOut.SelectedValue != null && Convert.ToInt32(ddlSizeOut.SelectedValue) != 0)
            {
                if (Shared.CommonShared.dtPipeSize_Ref.Select("PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeOut.SelectedValue)).Count() > 0)
                {
                    Id = (int)LineItemBL.SetCulture_ConvertDouble(Convert.ToString(Shared.CommonShared.dtPipeSize_Ref.Select(
                        "PipeSizeMM_ID = " + Convert.ToInt32(ddlSizeOut.SelectedValue))[0]["PipeSizePrintDesc_ID"]));
                }
                if (LineItemBL.SpecSet[Attributes.OutDiameter] != null)
                {
                    LineItemBL.SpecSet[Attributes.OutDiameter].ValueId = Id;
                }
            }
            if (ddlSchIn.SelectedValue != null && Convert.ToInt32(ddlSchIn.SelectedValue) != 0)
            {
                Id = Convert.ToInt32((ddlSchIn.SelectedValue).ToString());

                if (LineItemBL.SpecSet[Attributes.InPipeSchedule] != null)
                {
                    LineItemBL.SpecSet[Attributes.InPipeSchedule].ValueId = Id;
                }
            }
            if (ddlSchOut.SelectedValue != null && Convert.ToInt32(ddlSchOut.SelectedValue) != 0)
            {
                Id = Convert.ToInt32((ddlSchOut.SelectedValue).ToString());
                if (LineItemBL.SpecSet[Attributes.OutPipeSchedule] != null)
                {
                    LineItemBL.SpecSet[Attributes.OutPipeSchedule].ValueId = Id;
                }
            }
        }

        /// <summary>
        /// Fills a blank fluid-property cell from the overridden ones, column by column for active
        /// conditions. A blank row 8 cell is filled by SetInletDensity_MwZOverridden when MW or Z
        /// is overridden. Row 9 uses SetMw_InletDensityZOverridden when density or Z is overridden.
        /// Row 11 uses SetZ_InletDensityMwOverridden when density or MW is overridden.
        /// </summary>
        void CalculateOverriddenFluidProperties()
        {
            if (rgvServiceConditions.Rows.Count > 0)
            {
                for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
                {
                    if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist)
                    {
                        if (rgvServiceConditions.Rows[8].Cells[i].Value == null || rgvServiceConditions.Rows[8].Cells[i].Value.Equals(""))
                        {
                            if (LineItemBL.ServiceConditions[i - 2].isMWOverriden || LineItemBL.ServiceConditions[i - 2].isZOverriden)
                            {
                                SetInletDensity_MwZOverridden(i);
                            }
                        }
                        if (rgvServiceConditions.Rows[9].Cells[i].Value == null || rgvServiceConditions.Rows[9].Cells[i].Value.Equals(""))
                        {
                            if (LineItemBL.ServiceConditions[i - 2].isDensityOverriden || LineItemBL.ServiceConditions[i - 2].isZOverriden)
                            {
                                SetMw_InletDensityZOverridden(i);
                            }
                        }
                        if (rgvServiceConditions.Rows[11].Cells[i].Value == null || rgvServiceConditions.Rows[11].Cells[i].Value.Equals(""))
                        {
                            if (LineItemBL.ServiceConditions[i - 2].isDensityOverriden || LineItemBL.ServiceConditions[i - 2].isMWOverriden)
                            {
                                SetZ_InletDensityMwOverridden(i);
                            }
                        }
                    }
                }
                // Both clear flags are reset once every column has been processed, and only when
                // the grid has rows.
                bClearMW = false;
                bClearZ = false;
            }
        }

        /// <summary>
        /// Pushes inputs to the BL and runs auto sizing, without validation, custom-curve steps or
        /// defaults.
        /// </summary>
        void Calculate_ForAutoValveModel()
        {
            AssignInputsToBL();
            SetAutoValveSize();
        }

        /// <summary>
        /// Fills empty UI specs with their first valid option after rule evaluation, then puts back
        /// the ValveConstructionType status held at entry. Nothing is defaulted when that spec is
        /// absent, when called from SetDefaults or when no valve model is chosen.
        /// </summary>
        void SetDefaultsOnCalculate()
        {
            if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.ValveConstructionType] != null)
            {
                Shared.CommonShared.SpecStatus bff = LineItemBL.SpecSet[Shared.CommonShared.Attributes.ValveConstructionType].Status;


                if (!LineItemBL.IsCalledFromSetDefaults)
                {
                    if (LineItemBL.ServiceConditions.valveModelID > 0)
                    {
                        // A first full rule evaluation sets option validity for the current sizing
                        // before any default is picked.
                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true, false);

                        BL.Common.SpecOption specoption;

                        for (int i = 0; i < LineItemBL.SpecSet.Count; i++)
                        {
                            LineItemBL.SupperessSpecoutRule = false;
                            // Only non-drawing UI attributes with no value are defaulted; specs
                            // that already have a value are kept whatever their status.
                            if (LineItemBL.SpecSet[i].ValueId == 0 && LineItemBL.SpecSet[i].IsUIAttribute && !LineItemBL.SpecSet[i].IsDrawing)
                            {
                                // Rules are re-run before each later attribute that has config
                                // rules, so defaults picked earlier in this loop can change which
                                // options are valid; index 0 relies on the first evaluation.
                                if (i > 0 && LineItemBL.SpecSet[i].HasConfigRules)
                                {
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, false, false);
                                }

                                // Takes the first option in set order that is valid and has a
                                // non-zero id; if none qualifies the spec stays at 0.
                                for (int j = 0; j < LineItemBL.SpecSet[i].SpecOptionSet.Count; j++)
                                {
                                    specoption = (BL.Common.SpecOption)LineItemBL.SpecSet[i].SpecOptionSet.ElementAt(j);
                                    if (specoption.isValid && specoption.ValueId != 0)
                                    {
                                        // Marks the spec as a default and resets the loaded-string
                                        // flags, OldValueId, IsSimilarTo and Other, so no earlier
                                        // text or similar-to state stays with the new value.
                                        LineItemBL.SpecSet[i].Status = SpecStatus.SetDefault;
                                        LineItemBL.SpecSet[i].ValueId = specoption.ValueId;
                                        LineItemBL.SpecSet[i].Status = SpecStatus.SetDefault;
                                        LineItemBL.SpecSet[i].IsAttStrLoaded = false;
                                        LineItemBL.SpecSet[i].IsAttValueStrLoaded = false;
                                        LineItemBL.SpecSet[i].OldValueId = LineItemBL.SpecSet[i].ValueId;
                                        LineItemBL.SpecSet[i].IsSimilarTo = false;
                                        LineItemBL.SpecSet[i].Other = string.Empty;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Restores the status saved at the start, whatever the rule passes above did to
                // it.
                LineItemBL.SpecSet[Shared.CommonShared.Attributes.ValveConstructionType].Status = bff;
            }
        }

        /// <summary>
        /// True only when a valve model is chosen and some spec other than ValveConstructionType
        /// has User status.
        /// </summary>
        bool UserSelectedAttributeExists()
        {
            if (LineItemBL.ServiceConditions.valveModelID > 0)
            {
                var tempSpec = LineItemBL.SpecSet.Where(spec => spec.Status == SpecStatus.User);
                if (tempSpec != null)
                {
                    foreach (Shared.ISpec spec in tempSpec.ToArray())
                    {
                        if (spec.AttribId != (int)Attributes.ValveConstructionType)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region Vaildations
        /// <summary>
        /// Rejects the first column whose outlet pressure is at or above its inlet pressure, after
        /// converting both to bar with the units named in column 1 of rows 2 and 3; e.g. inlet 10
        /// bar and outlet 10 bar fails. Columns are checked whether or not their condition is
        /// active, and only for calculation types 8006 and 9028.
        /// </summary>
        bool PressureValidation()
        {
            for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
            {
                if (rgvServiceConditions.Rows[3].Cells[i].Value != null && !rgvServiceConditions.Rows[3].Cells[i].Value.Equals("...") && !rgvServiceConditions.Rows[3].Cells[i].Value.Equals("")
                   && rgvServiceConditions.Rows[2].Cells[i].Value != null && !rgvServiceConditions.Rows[2].Cells[i].Value.Equals("...") && !rgvServiceConditions.Rows[2].Cells[i].Value.Equals(""))
                {
                    if (LineItemBL.ServiceConditions.calculationType == 8006 || LineItemBL.ServiceConditions.calculationType == 9028)
                    {
                        int IdUnitReqdPipePresUnitType = Shared.CommonShared.GetUnitsID(System.Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value));
                        int IdUnitOulseInteAbsPreUnitType = Shared.CommonShared.GetUnitsID(System.Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value));

                        double InleteAbsPressure = UnitConversion.ConvertPressureBar(Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[i].Value), IdUnitReqdPipePresUnitType, (int)UnitSystem.PressureBar);
                        double OutlteAbsPressure = UnitConversion.ConvertPressureBar(Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[i].Value), IdUnitOulseInteAbsPreUnitType, (int)UnitSystem.PressureBar);

                        if (OutlteAbsPressure >= InleteAbsPressure)
                        {
                            // Message 15004 is read from the string table in the current language.
                            RadMessageBox.Show(Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15004),
                                CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region Calculate Defaults Validations and Processing

        /// <summary>
        /// Builds a message naming each sizing-dependent attribute whose options are all invalid,
        /// only with a valve model, at least one active condition and a positive
        /// SizingDependentValidity maximum.
        /// </summary>
        void AnyAttributeAllOptionsInvalidCheck()
        {
            //Check returned for all the atributes Q, b1, b2, p1 where all Options are returned as invalid.

            if (LineItemBL.ServiceConditions.valveModelID > 0)
            {
                //1.Check whether SizingDependentValidity is non-zero and at least one service condition should be enabled
                if (LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist) &&
                    LineItemBL.SizingDependentValidity.Length > 0 && LineItemBL.SizingDependentValidity.Max() > 0)
                {
                    string errorMessage = "No suitable solution found, as none of the attribute values are valid for -"; 
                    string attribute = ""; 
                    // Each SizingDependentAttributes entry is cast to Attributes to fetch its
                    // spec; a spec with no valid option adds its AttribStr.
                    for (int j = 0; j < LineItemBL.SizingDependentAttributes.Length; j++)
                    {
                        BL.Common.Spec sp = (BL.Common.Spec)LineItemBL.SpecSet[(Attributes)LineItemBL.SizingDependentAttributes[j]];
                        var tempSpec = sp.SpecOptionSet.Where(spec => spec.isValid);
                        if (tempSpec != null && tempSpec.Count() <= 0)
                        {
                            attribute += ", " + LineItemBL.SpecSet[(Attributes)LineItemBL.SizingDependentAttributes[j]].AttribStr;
                        }
                    }

                    // TrimStart drops only the leading comma, so for attributes A and B the text
                    // ", A, B" becomes " A, B".
                    attribute = attribute.TrimStart(',');
                    errorMessage += (attribute);
                }
            }
        }

        /// <summary>
        /// Sets ServiceConditions.ratedCV from the first row of the Cv table for the body component
        /// and the selected valve size, looked up with code 8006; a null or empty table leaves
        /// ratedCV unchanged.
        /// </summary>
        void BindRatedCv()
        {
            int idComponentBody = LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.SteelBody);
            int idValveSize = 0;
            if (LineItemBL.SpecSet[Attributes.ValveSize] != null)
            {
                idValveSize = LineItemBL.SpecSet[Attributes.ValveSize].ValueId;
            }

            System.Data.DataTable results = LineItemBL.ServiceConditions.GetCvData(idComponentBody, LineItemBL.LineNum_FlowCoefficient, LineItemBL.ReferenceNum_FlowCoefficient, 8006, idValveSize);        

            if (results != null)
            {
                int idComponentValve = LineItemBL.GetComponentIdOfCompType(System.Convert.ToInt32(Shared.CommonShared.ProductType.SteelBody));
                if (results.Rows.Count > 0)
                {
                    // For custom trim on parent product 802, rated Cv comes from PO90 instead of
                    // PO100, and the method returns after PO100 is dropped from the local table.
                    if (LineItemBL.IsCustomTrim && LineItemBL.Components[idComponentValve].ParentProductID == 802)
                    {
                        LineItemBL.ServiceConditions.ratedCV = Convert.ToDouble(CommonBL.SetCvStrokeFormat(Convert.ToDouble(results.Rows[0]["PO90"])));
                        results.Columns.Remove("PO100");
                        return;
                    }

                    LineItemBL.ServiceConditions.ratedCV = Convert.ToDouble(CommonBL.SetCvStrokeFormat(Convert.ToDouble(results.Rows[0]["PO100"])));
                    // For parent product 802, the table's percent values go through
                    // convertPercentToDegree; this also requires components and the
                    // construction-type spec's component to exist.
                    if (LineItemBL.Components.Count > 0 && LineItemBL.SpecSet[Attributes.ValveConstructionType] != null && LineItemBL.Components[LineItemBL.SpecSet[Attributes.ValveConstructionType].ValueId] != null && LineItemBL.Components[idComponentValve].ParentProductID == 802)
                    {
                        LineItemBL.convertPercentToDegree(ref results);
                    }
                }
            }
        }

        /// <summary>
        /// BindRatedCv runs first, so ratedCV is set before the grids and flow curve are repainted;
        /// the flow curve is skipped for special trim.
        /// </summary>
        void ShowCalculatedData()
        {
            BindRatedCv();
            DisplayOutput_MasterTemplateRefresh();
            DisplayOutput_PipeSize();
            rgvServiceConditions_DisplayOutputs();

            if (!LineItemBL.IsSpecialTrim)
            {
                DisplayOutput_FlowCurve();
            }
        }

        /// <summary>
        /// Rebinds the spec grid to the spec set of the component whose id is the selected page's
        /// Tag and restores the previous current row; the default page is left as it is.
        /// </summary>
        void DisplayOutput_MasterTemplateRefresh()
        {
            if (rpvComponent.SelectedPage != rpvpDefault)
            {
                idx_rgvSpecSet = 0;
                if (rgvSpecSet.CurrentRow != null)
                {
                    idx_rgvSpecSet = rgvSpecSet.CurrentRow.Index;
                }
                // Clearing DataSource first forces a full rebind even when the component spec set
                // is the same object as before.
                rgvSpecSet.DataSource = null;


                rgvSpecSet.DataSource = LineItemBL.Components[Convert.ToInt32(rpvComponent.SelectedPage.Tag)].ComponentSpecSet;


                // The stored index is checked against the new row count, so a shorter spec set
                // leaves the current row wherever the grid puts it.
                if (rgvSpecSet.DataSource != null && idx_rgvSpecSet < rgvSpecSet.Rows.Count && rgvSpecSet.Rows[idx_rgvSpecSet] != null)
                {
                    rgvSpecSet.CurrentRow = rgvSpecSet.Rows[idx_rgvSpecSet];
                    SetGridCurrentRowEnsureVisible();
                }
                rgvSpecSet.MasterTemplate.Refresh();
            }
        }
        #endregion
        #endregion
    }
}
