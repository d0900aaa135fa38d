/*
 * Handles the design-data and fluid-selection controls of the line-item form. The Leave handlers
 * for max pressure and max temperature check the entry against the matching minimum box and write
 * the parsed value into both LineItemBL and CommonShared. Unless the minimum check fails, they
 * then re-run DesignDataEvaluateRules. The unit dropdowns convert the entered values in place to
 * the new unit, and the key handlers filter typing in numeric boxes and in the fluid dropdown.
 * OpenOtherFluidDialog saves the grid's flow rates, shows the shared CustomFluid dialog against
 * the same LineItemBL, and then rebinds the fluid list and restores the fluid selection and flow
 * values. The bBindFluidData and bSinglePhaseFluid flags are raised around code-driven rebinding
 * and selection so the dropdown handler does not take those changes for user choices.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using AL.Common;
using Shared;
using BL.CPQ;
using DL.CPQ;
using System.Web;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.Data;
using UOMConversion;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Layouts;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf;
using SPLPDFMerger;
using System.Web.Services.Protocols;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Runs when focus leaves the max pressure box. Both cross-checks run only when both boxes
        /// hold something other than empty, "." or "-". A failed min/max check clears grid outputs,
        /// puts back the last stored maximum and returns before anything is stored or evaluated. A
        /// failed shut-off check does the same reset but falls through, so the restored text is
        /// then stored again below.
        /// </summary>
        private void txtMaxPress_Leave(object sender, EventArgs e)
        {
            if (txtMaxPress.Text != string.Empty && txtMaxPress.Text.Trim() != "." && txtMaxPress.Text.Trim() != "-" && txtMinPress.Text != string.Empty && txtMinPress.Text.Trim() != "." && txtMinPress.Text.Trim() != "-")
            {
                // Example: min 10 and max 5 gives 5 < 10, so the message shows and the box
                // reverts.
                if (Convert.ToDouble(txtMaxPress.Text.Trim()) < Convert.ToDouble(txtMinPress.Text.Trim()))
                {
                    RadMessageBox.Show("Maximum pressure cannot be less than minimum pressure.", CommonShared.AppTitle);
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                    // -777777.7777777 is what this handler stores when the box is emptied, so only
                    // a real earlier value is written back.
                    if (LineItemBL.DesignDataPressureMax != -777777.7777777)
                    {
                        txtMaxPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMax);
                    }
                   
                    return;
                }

                //Find if shutoff is enabled in the screen (50003 = Booster Pumps) 
                int componentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.BoosterPump));

                // A component id of -1 skips the shut-off comparison entirely.
                if (componentId != -1 && txtShutOff.Text.Trim() != string.Empty && txtMaxPress.Text != string.Empty)
                {
                    // Example: shut-off 90 with max 100 fails, because shut-off must be at least
                    // the max design pressure.
                    if (Convert.ToDouble(txtShutOff.Text) < Convert.ToDouble(txtMaxPress.Text))
                    {
                        RadMessageBox.Show("Shut-off pressure should be greater than or equal to Max Design Pressure.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        LineItemBL.IsCalculateClicked = true;
                        rgvServiceConditions_ClearOutPuts();
                        txtMaxPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMax);
                        // Focus returns to the max box so the user can correct it, but the code
                        // below still runs.
                        txtMaxPress.Focus();
                    }
                }
            }
            rpvpDrawingImage(true);
            #region New Code
            if (txtMaxPress.Text != string.Empty && txtMaxPress.Text.Trim() != "." && txtMaxPress.Text.Trim() != "-")
            {
                // The same value goes to LineItemBL and CommonShared so both copies stay in step.
                LineItemBL.DesignDataPressureMax = CommonShared.DesignMaxPress = Convert.ToDouble(txtMaxPress.Text);
            }
            else
            {
                // Only a truly empty box clears the stored maximum. A lone "." or "-" keeps the
                // old value, and the box is rewritten with it rounded to 4 decimals.
                if (txtMaxPress.Text == string.Empty)
                {
                    LineItemBL.DesignDataPressureMax = -777777.7777777;
                }
                if (LineItemBL.DesignDataPressureMax != -777777.7777777)
                {
                    txtMaxPress.Text = CommonBL.SetCommonFormatDesignData(Math.Round(LineItemBL.DesignDataPressureMax, 4));
                }
            }
            #endregion
            // The early return above skips this re-evaluation, so a rejected maximum never reaches
            // the rules.
            DesignDataEvaluateRules();
        }
        /// <summary>
        /// Mirrors txtMaxPress_Leave for temperature, without a shut-off check, and also keeps a
        /// converted copy of the maximum on ServiceConditions.maxTempDegF.
        /// </summary>
        private void txtMaxTemp_Leave(object sender, EventArgs e)
        {
            if (txtMaxTemp.Text != string.Empty && txtMaxTemp.Text.Trim() != "." && (txtMaxTemp.Text.Trim() != "-") && txtMinTemp.Text != string.Empty && txtMinTemp.Text.Trim() != "." && txtMinTemp.Text.Trim() != "-")
            {
                if (Convert.ToDouble(txtMaxTemp.Text.Trim()) < Convert.ToDouble(txtMinTemp.Text.Trim()))
                {
                    RadMessageBox.Show("Maximum temperature cannot be less than minimum temperature.", CommonShared.AppTitle);
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                    if (LineItemBL.DesignDataTemperatureMax != -777777.7777777)
                    {
                        txtMaxTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMax);
                    }
                    return;
                }
            }
            rpvpDrawingImage(true);
            if (txtMaxTemp.Text != string.Empty && txtMaxTemp.Text.Trim() != "." && txtMaxTemp.Text.Trim() != "-")
            {
                LineItemBL.DesignDataTemperatureMax = CommonShared.DesignMaxTemp = Convert.ToDouble(txtMaxTemp.Text);
                // The raw text is converted from the unit selected in rddlDesignTempUnits to unit
                // id 14 and stored separately from the design value.
                LineItemBL.ServiceConditions.maxTempDegF = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMaxTemp.Text), Convert.ToInt32(rddlDesignTempUnits.SelectedValue), (long)14);
            }
            else
            {
                // An empty box clears CommonShared.DesignMaxTemp and LineItemBL, and the restore
                // below reads CommonShared.DesignMaxTemp.
                if (txtMaxTemp.Text == string.Empty)
                {
                    LineItemBL.DesignDataTemperatureMax = CommonShared.DesignMaxTemp = -777777.7777777;
                }
                if (CommonShared.DesignMaxTemp != -777777.7777777)
                {
                    txtMaxTemp.Text = CommonBL.SetCommonFormatDesignData(CommonShared.DesignMaxTemp);
                }
            }
            DesignDataEvaluateRules();
        }
        /// <summary>
        /// Stores a usable shut-off entry in CommonShared.ShutOffPressure. An empty or partial
        /// entry is overwritten with the stored value. Unlike the max handlers, it formats with
        /// SetCommonFormat and does not re-run the rules.
        /// </summary>
        private void txtShutOff_Leave(object sender, EventArgs e)        
        {
            if (txtShutOff.Text != string.Empty && txtShutOff.Text.Trim() != "." && txtShutOff.Text.Trim() != "-")
            {
                CommonShared.ShutOffPressure = Convert.ToDouble(txtShutOff.Text);
            }
            else
            {
                txtShutOff.Text = CommonBL.SetCommonFormat(CommonShared.ShutOffPressure);
            }
        }
        /// <summary>
        /// Builds the text the box would hold if the key were accepted, replacing the selected text
        /// or inserting at the caret. It then asks CommonBL.validateDecimal whether to reject it,
        /// passing limits 5 and 5 and allowing a minus sign.
        /// </summary>
        private void txtMinPress_KeyPressNEW(object sender, KeyPressEventArgs e)
        {
            bool IsMinus = true;
            bool Default = false;
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                Default = true;
            }
            else
            {
                Default = false;
                string MaxPress;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    MaxPress = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    MaxPress = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = CommonBL.validateDecimal(MaxPress, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 5, Convert.ToInt32(e.KeyChar), IsMinus);
            }
            // Control keys arrive here with Default set. Backspace (8) is let through, while every
            // other control key, and any key validateDecimal rejects, is swallowed.
            if (e.Handled == true || Default)
            {
                if (e.KeyChar == 8)
                    return;
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same filter as txtMinPress_KeyPressNEW, but it passes limits 10 and 6 to validateDecimal
        /// and also lets Ctrl+V pass without the per-key check.
        /// </summary>
        private void txtMinPress_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool IsMinus = true;
            bool Default = false;
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                Default = true;
            }
            else
            {
                Default = false;
                string MaxPress;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    MaxPress = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    MaxPress = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                // validateDecimal gets the candidate text, the current text, the caret position,
                // the two limits, the key code and the minus flag. Its result goes straight into
                // e.Handled, so true suppresses the key.
                e.Handled = CommonBL.validateDecimal(MaxPress, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 10, 6, Convert.ToInt32(e.KeyChar), IsMinus);
            }
            if (e.Handled == true || Default)
            {
                if (e.KeyChar == 8)
                    return;
                if (e.KeyChar == 22) // 22 = Ctrl+V
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Converts the min and max temperature boxes in place from CommonShared.designTempUnit to
        /// the newly selected unit. Each result is stored in both CommonShared and LineItemBL, and
        /// the box is rewritten with the formatted value.
        /// </summary>
        private void rddlDesignTempUnits_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
           
            if (rddlDesignTempUnits.SelectedValue != null)
            {
                rpvpDrawingImage(true);
                if (txtMinTemp.Text != null && txtMinTemp.Text != "")
                {
                    CommonShared.DesignMinTemp = LineItemBL.DesignDataTemperatureMin = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMinTemp.Text), CommonShared.designTempUnit, Convert.ToInt32(rddlDesignTempUnits.SelectedValue));
                    txtMinTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMin);
                }
                if (txtMaxTemp.Text != null && txtMaxTemp.Text != "")
                {
                    CommonShared.DesignMaxTemp = LineItemBL.DesignDataTemperatureMax = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMaxTemp.Text), CommonShared.designTempUnit, Convert.ToInt32(rddlDesignTempUnits.SelectedValue));
                    txtMaxTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMax);
                }
                // The new unit becomes the source unit only after both conversions. Setting it
                // earlier would make them convert between the same unit. During load the values
                // are converted but the recorded unit is left as it was.
                if (!ISLoad)
                    CommonShared.designTempUnit = LineItemBL.DesignDataTemperatureUnit = Convert.ToInt32(rddlDesignTempUnits.SelectedValue);//One to inform data changed
            }
            rddlDesignTempUnits.AccessibilityRequested = false;
        }
        /// <summary>
        /// Same in-place conversion for pressure, reading the source unit from
        /// LineItemBL.DesignDataPressureUnit. When the max box has a value and the shut-off box is
        /// not overridden, the shut-off box follows the new maximum and its unit and
        /// CommonShared.ShutOffPressure are updated.
        /// </summary>
        private void rddlDesignPressUnits_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (rddlDesignPressUnits.SelectedValue != null)
            {
                rpvpDrawingImage(true);

                if (txtMinPress.Text != null && txtMinPress.Text != "")
                {
                    // Results are rounded to 3 decimals before formatting. Example: a converted
                    // 1.23456 is stored as 1.235.
                    CommonShared.DesignMinPress = LineItemBL.DesignDataPressureMin = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(txtMinPress.Text), (long)(LineItemBL.DesignDataPressureUnit), (long)(Convert.ToInt32(rddlDesignPressUnits.SelectedValue))), 3);
                    txtMinPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMin);
                }

                if (txtMaxPress.Text != null && txtMaxPress.Text != "")
                {
                    CommonShared.DesignMaxPress = LineItemBL.DesignDataPressureMax = Math.Round(UnitConversion.ConvertPressure(Convert.ToDouble(txtMaxPress.Text), (long)(LineItemBL.DesignDataPressureUnit), (long)(Convert.ToInt32(rddlDesignPressUnits.SelectedValue))), 3);
                    txtMaxPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMax);

                if (!IsValueOvveridden(txtShutOff))
                {
                    // The shut-off text copies the just-converted max box, rounded to 4 decimals.
                    txtShutOff.Text = Math.Round(Convert.ToDouble(txtMaxPress.Text), 4).ToString();
                    // The handler is detached while the shut-off unit is set from code, so
                    // radDrpShutOffUnit_SelectedIndexChanged does not run for this change. It is
                    // reattached right after.
                    radDrpShutOffUnit.SelectedIndexChanged -= radDrpShutOffUnit_SelectedIndexChanged;
                    radDrpShutOffUnit.SelectedValue = (Convert.ToString(UnitConversion.GetAbsolutePressureID((long)(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue)))));
                    radDrpShutOffUnit.SelectedIndexChanged += radDrpShutOffUnit_SelectedIndexChanged;
                    // CommonShared.DesignMaxPress is already converted above. Both unit ids passed
                    // here go through GetAbsolutePressureID.
                    CommonShared.ShutOffPressure = UnitConversion.ConvertPressureBar(Convert.ToDouble(CommonShared.DesignMaxPress), UnitConversion.GetAbsolutePressureID((long)(Convert.ToUInt32(radDrpShutOffUnit.SelectedValue))), UnitConversion.GetAbsolutePressureID((long)(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue))));
                }
                }

                // As with temperature, the recorded pressure unit changes only after the
                // conversions above, and not during load.
                if (!ISLoad)
                    CommonShared.designPressUnit = LineItemBL.DesignDataPressureUnit = Convert.ToInt32(rddlDesignPressUnits.SelectedValue);//One to inform data changed
            }
            rddlDesignPressUnits.AccessibilityRequested = false;
        }
        private void ddlLiquidflowRate_PopupOpened(object sender, EventArgs e)
        {
        }
        private void ddlPressure_PopupOpened(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Gives the popup a minimum height of 120 pixels and leaves the minimum width at 0.
        /// </summary>
        private void editorElement_PopupOpened(object sender, EventArgs e)
        {
            ((sender as PopupEditorElement).Popup as System.Windows.Forms.Control).MinimumSize = new System.Drawing.Size(0, 120);
        }
        /// <summary>
        /// Does nothing while the form loads. After the dialog, a fluid with type 50277 or id 9999
        /// shows its custom name in the dropdown and is marked yellow.
        /// </summary>
        private void radbtnOtherFluid_Click(object sender, EventArgs e)//OtherFluid button
        {
            if (ISLoad == false)
            {
                OpenOtherFluidDialog();

                if (LineItemBL.ServiceConditions.FluidDetails.FluidType == 50277 || LineItemBL.FluidDataFirstFluid == 9999)
                {
                    ddlSinglePhaseFluid.Text = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
                    (ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill as FillPrimitive).BackColor = System.Drawing.Color.Yellow;
                    ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;
                    ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Row 0 of the grid holds liquid flow rates and row 1 gas flow rates. Column 1 holds the
        /// unit text, and each service condition has a column from column 2 on. These values are
        /// saved before the dialog so cells found empty afterwards can be refilled.
        /// </summary>
        private void OpenOtherFluidDialog()
        {
            try
            {
                // Each array has ten slots, and the loop fills one slot per service condition up
                // to CommonShared.MaxServiceConditions.
                double[] GasFlowRate = new double[10];
                double[] LiquidFlowRate = new double[10];
                int GasFlowRateUnitID = 0;
                int LiquidFlowRateUnitID = 0;

                GasFlowRateUnitID = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value));
                LiquidFlowRateUnitID = CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value));

                for (int I = 0; I < CommonShared.MaxServiceConditions; ++I)
                {
                    // Cells holding null, "..." or "" leave 0 in the array. A 0 is never written
                    // back later, because the refill needs a value above 0.
                    if (rgvServiceConditions.Rows[0].Cells[I + 2].Value != null && rgvServiceConditions.Rows[0].Cells[I + 2].Value.ToString() != "..." && rgvServiceConditions.Rows[0].Cells[I + 2].Value.ToString() != "")
                    {
                        LiquidFlowRate[I] = Convert.ToDouble(rgvServiceConditions.Rows[0].Cells[I + 2].Value);
                    }
                    if (rgvServiceConditions.Rows[1].Cells[I + 2].Value != null && rgvServiceConditions.Rows[1].Cells[I + 2].Value.ToString() != "..." && rgvServiceConditions.Rows[1].Cells[I + 2].Value.ToString() != "")
                    {
                        GasFlowRate[I] = Convert.ToDouble(rgvServiceConditions.Rows[1].Cells[I + 2].Value);
                    }
                }

                IsCalledfromCustomFluid = true;
                Cursor.Current = Cursors.Default;

                // The dialog is created once, kept on CommonAL and reused on later calls. Because
                // it gets this form's LineItemBL, its edits land directly in the object this form
                // reads.
                if (AL.CPQ.CommonAL.CustomFluid == null)
                {
                    AL.CPQ.CommonAL.CustomFluid = new AL.CPQ.Forms.CustomFluid();
                }

                AL.CPQ.CommonAL.CustomFluid.LineItemBL = LineItemBL;
                AL.CPQ.CommonAL.CustomFluid.ShowDialog();


                // A cancelled dialog returns here before any rebinding.
                if (LineItemBL.ISFluidCancelled)
                    return;

                bool IsDataBinded = false;

                // When the dialog saved the fluid to the library, the list is rebound from
                // scratch, clearing DataSource first. bBindFluidData is raised during the rebind
                // so the dropdown handler skips its change logic. The fluid id and state are saved
                // before the rebind and put back after it.
                if (LineItemBL.ISFluidSaveToLibrary)
                {
                    IsDataBinded = true;

                    int savedFluid = LineItemBL.FluidDataFirstFluid;
                    int savedFluidState = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;

                    ddlSinglePhaseFluid.DataSource = null;

                    bBindFluidData = true;
                    BindFluidData();
                    bBindFluidData = false;

                    LineItemBL.FluidDataFirstFluid = savedFluid;
                    LineItemBL.ServiceConditions.FluidDetails.FluidStateID = savedFluidState;
                    // bSinglePhaseFluid keeps the 9999 branch of
                    // ddlSinglePhaseFluid_SelectedIndexChanged from refusing this code-driven
                    // selection. The yellow marking is then reset to white.
                    bSinglePhaseFluid = true;
                    ddlSinglePhaseFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                    bSinglePhaseFluid = false;
                    ddlSinglePhaseFluid.Text = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
                    (ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill as FillPrimitive).BackColor = System.Drawing.Color.White;
                    ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = System.Drawing.Color.White;
                    ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    // Otherwise each fluid field the dialog may have changed is saved, the list is
                    // rebound, and the saved values are written back. This undoes any changes the
                    // rebind made to LineItemBL.
                    int savedFluid = LineItemBL.FluidDataFirstFluid;
                    string savedFirstFluidName = LineItemBL.OtherFirstFluidName;
                    string OtherFluidNameFirst = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
                    int FluidType = LineItemBL.ServiceConditions.FluidDetails.FluidType;
                    int FluidState = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                    double CriticalPressure = LineItemBL.ServiceConditions.FluidDetails.CriticalPressure;
                    double Viscosity = LineItemBL.ServiceConditions.FluidDetails.Viscosity;
                    double PV = LineItemBL.ServiceConditions.FluidDetails.OtherPV;
                    double MW = LineItemBL.ServiceConditions.FluidDetails.MW;
                    double K = LineItemBL.ServiceConditions.FluidDetails.K;
                    double Z = LineItemBL.ServiceConditions.FluidDetails.Z;
                    double ProductDensity = LineItemBL.ServiceConditions.FluidDetails.Density;
                    int SimilarToFluidId = LineItemBL.SimilarToFluidID;
                    //If cancel our fluid from dialog then it shold reset to earlier fluid
                    if (!IsDataBinded)
                    {
                        bBindFluidData = true;
                        BindFluidData();
                        bBindFluidData = false;
                    }
                    IsDataBinded = true;
                    LineItemBL.FluidDataFirstFluid = savedFluid;
                    LineItemBL.OtherFirstFluidName = savedFirstFluidName;
                    LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = OtherFluidNameFirst;
                    LineItemBL.ServiceConditions.FluidDetails.FluidType = FluidType;
                    LineItemBL.ServiceConditions.FluidDetails.FluidStateID = FluidState;
                    LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = CriticalPressure;
                    LineItemBL.ServiceConditions.FluidDetails.Viscosity = Viscosity;
                    LineItemBL.ServiceConditions.FluidDetails.OtherPV = PV;
                    LineItemBL.ServiceConditions.FluidDetails.MW = MW;
                    LineItemBL.ServiceConditions.FluidDetails.K = K;
                    LineItemBL.ServiceConditions.FluidDetails.Z = Z;
                    LineItemBL.ServiceConditions.FluidDetails.Density = ProductDensity;
                    LineItemBL.SimilarToFluidID = SimilarToFluidId;

                    // For id 9999 or a first-fluid name of "OTHER" in any case,
                    // SinglePhaseFluidChanged is called directly when the dropdown already shows
                    // that id. The reselection that follows runs with bSinglePhaseFluid raised.
                    if (LineItemBL.FluidDataFirstFluid == 9999 || LineItemBL.OtherFirstFluidName.ToUpper() == "OTHER")
                    {
                        if (ddlSinglePhaseFluid.SelectedValue != null && Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) == LineItemBL.FluidDataFirstFluid)
                        {
                            SinglePhaseFluidChanged();
                        }

                        bSinglePhaseFluid = true;
                        ddlSinglePhaseFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                        bSinglePhaseFluid = false;
                        if (LineItemBL.FluidDataFirstFluid == 9999)
                        {
                            // With id 9999 and a name of "OTHER" or blank, the dropdown text shows
                            // the custom name from FluidDetails.
                            if (LineItemBL.OtherFirstFluidName.ToUpper() == "OTHER" || LineItemBL.OtherFirstFluidName.Trim() == "")
                            {
                                ddlSinglePhaseFluid.Text = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
                            }
                        }

                        // Flow cells that are now "" but held a positive rate before the dialog
                        // are refilled. The matching ServiceConditions entry gets the same rate
                        // with the unit id read from column 1. Null cells are left alone. Example:
                        // a liquid rate of 120 for condition 0 with an empty cell afterwards puts
                        // 120 back in both the grid and LineItemBL.
                        for (int I = 0; I < CommonShared.MaxServiceConditions; ++I)
                        {
                            if (rgvServiceConditions.Rows[0].Cells[I + 2].Value != null && rgvServiceConditions.Rows[0].Cells[I + 2].Value.ToString() == "" && LiquidFlowRate[I] > 0)
                            {
                                rgvServiceConditions.Rows[0].Cells[I + 2].Value = LiquidFlowRate[I];
                                LineItemBL.ServiceConditions[I].FlowRate = new CommonShared.tUnitValue(LiquidFlowRate[I], (long)LiquidFlowRateUnitID);
                            }
                            if (rgvServiceConditions.Rows[1].Cells[I + 2].Value != null && rgvServiceConditions.Rows[1].Cells[I + 2].Value.ToString() == "" && GasFlowRate[I] > 0)
                            {
                                rgvServiceConditions.Rows[1].Cells[I + 2].Value = GasFlowRate[I];
                                LineItemBL.ServiceConditions[I].FlowRateGas = new CommonShared.tUnitValue(GasFlowRate[I], (long)GasFlowRateUnitID);
                            }
                        }
                    }
                    else
                    {
                        (ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill as FillPrimitive).BackColor = System.Drawing.Color.White;
                        ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = System.Drawing.Color.White;
                        ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = System.Drawing.Color.White;
                    }

                    // The yellow marking is applied last, so it overrides the white set in the
                    // branch above.
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidType == 50277 || LineItemBL.FluidDataFirstFluid == 9999)
                    {
                        (ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill as FillPrimitive).BackColor = System.Drawing.Color.Yellow;
                        ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;
                        ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = System.Drawing.Color.Yellow;
                    }
                }

                if (!IsDataBinded)
                {
                    BindFluidData();
                }
                // Outside load, the grid's fluid-state details are refreshed after the dialog.
                // IsCalledfromCustomFluid is still true during this call and is cleared only after
                // it.
                if (!ISLoad)
                {
                    rgvServiceConditions_SetFluidStateDetails(-1, false);
                }
                IsCalledfromCustomFluid = false;
            }
            catch (Exception e)
            {
                throw (e);
            }
        }
        /// <summary>
        /// A user pick of 9999 outside load is refused: the list is rebound, a message points to
        /// the Custom Fluid button, the text is set to "Water" and bOtherFluid is raised. Any other
        /// pick runs SinglePhaseFluidChanged and SetSpecFluidonDropDownChange, unless
        /// bBindFluidData marks the change as coming from a rebind.
        /// </summary>
        private void ddlSinglePhaseFluid_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ISLoad == false && ddlSinglePhaseFluid.SelectedValue != null && Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) == 9999 && bSinglePhaseFluid == false)
            {
                BindFluidData();
                RadMessageBox.Show("Please click on Custom Fluid to select OTHER fluid", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                ddlSinglePhaseFluid.Text = "Water";
                bOtherFluid = true;
            }
            else
            {
                if (bBindFluidData == false)
                {
                    SinglePhaseFluidChanged();
                    SetSpecFluidonDropDownChange();
                }
            }
        }
        /// <summary>
        /// Typing is blocked while a listed fluid other than 9999 is selected. Otherwise, the text
        /// as it stood before this key becomes the first fluid's custom name when two-phase is off
        /// and the value is 9999. In the other cases the second custom name is cleared.
        /// </summary>
        private void ddlSinglePhaseFluid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (LineItemBL.FluidDataFirstFluid != 9999 && ddlSinglePhaseFluid.SelectedIndex != -1)
            {
                e.Handled = true;
            }
            else
            {
                if (chkTwoPhase.Checked == true)
                {
                    LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond = string.Empty;
                }
                else
                {
                    // A null SelectedValue converts to 0 and so takes the else branch.
                    if (Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) == 9999)
                    {
                        LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = ddlSinglePhaseFluid.Text.Trim();
                    }
                    else
                    {
                        LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Blocks Delete under the same condition as the KeyPress handler, because Delete raises no
        /// KeyPress event.
        /// </summary>
        private void ddlSinglePhaseFluid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && LineItemBL.FluidDataFirstFluid != 9999 && ddlSinglePhaseFluid.SelectedIndex != -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// In two-phase mode, outside both load paths, picking 9999 makes the liquid box editable
        /// and focuses its text. It also clears outputs if any service condition exists and blanks
        /// the gas-related rows and row 8. After that, the selection is stored as the first fluid,
        /// outputs are cleared and each existing condition's two-phase liquid properties are
        /// recomputed.
        /// </summary>
        private void ddlLiquidFluid_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ddlLiquidFluid.SelectedValue != null)
            {
                if (chkTwoPhase.Checked == true && ISLoad == false && IsLaodFromDB == false)
                {
                    LineItemBL.ServiceConditions.FluidDetails.fluidStateLiquidForTwoPhase = true;

                    if (Convert.ToInt32(ddlLiquidFluid.SelectedValue) == 9999)
                    {
                        ddlLiquidFluid.DropDownStyle = RadDropDownStyle.DropDown;
                        ddlLiquidFluid.DropDownListElement.TextBox.Focus();

                        if (LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist == true))
                        {
                            LineItemBL.IsCalculateClicked = true;
                            rgvServiceConditions_ClearOutPuts();
                        }
                        // The columns run from 2 to MaxServiceConditions + 1. Example: with 10
                        // conditions, that is columns 2 through 11.
                        for (int I = 2; I < CommonShared.MaxServiceConditions + 2; I++)
                        {
                            // Blank cell values for gas and utility conditions
                            foreach (int Index in Enum.GetValues(typeof(DisableRowIndexOnGas)))
                            {
                                // Row 0 is never blanked here, even if DisableRowIndexOnGas
                                // contains it.
                                if (Index != 0)
                                {
                                    rgvServiceConditions.Rows[Index].Cells[I].Value = "";
                                }
                            }
                            // Blank cell values for utility conditions
                            rgvServiceConditions.Rows[8].Cells[I].Value = "";
                        }
                    }
                }
            }
            if (IsLaodFromDB == false && ISLoad == false && ddlLiquidFluid.SelectedValue != null)
            {
                LineItemBL.FluidDataFirstFluid = Convert.ToInt32(ddlLiquidFluid.SelectedValue);
            }

            // Outputs are cleared on every change whenever the grid has rows, even during load.
            if (rgvServiceConditions.Rows.Count > 0)
            {
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();
            }

            if (ISLoad == false)
            {
                for (int I = 2; I < CommonShared.MaxServiceConditions + 2; ++I)
                {
                    if (LineItemBL.ServiceConditions[I - 2].ServiceConditionExist)
                        rgvServiceConditions_TwoPhaseLiquidFluidProperties(I, checkServiceCond_Valid);
                }
            }

            SetSpecFluidonDropDownChange();
            ddlLiquidFluid.AccessibilityRequested = false;
        }
    }
}
