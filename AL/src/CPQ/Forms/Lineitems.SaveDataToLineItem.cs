/*
 * Copies every value on the line item form into the LineItemBL business object, then either saves
 * it or copies it as a new revision. Before parsing, numeric limit, tolerance and ambient boxes
 * that hold only partial input are rewritten to a formatted zero, so the later Convert calls have
 * a number to read. The only validation that can stop the save is the ambient temperature range
 * check. Fluid, pipe and design data are mapped with their own defaults for blank input. The final
 * branch on MainForm.SaveAsNewRevision decides whether LineItemBL.Copy or LineItemBL.Save receives
 * the populated object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Shared;

using BL.Common;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region User Defined Methods
        /// <summary>
        /// Reads the controls in a fixed order and assigns them to LineItemBL, then persists the
        /// object. It returns early without saving only when the minimum ambient temperature
        /// exceeds the maximum. Assignments made before that check stay on LineItemBL even when it
        /// returns, because nothing is rolled back. Text parsing uses the Convert methods, which
        /// read numbers with the current culture and throw FormatException on text they cannot
        /// parse.
        /// </summary>
        private void SaveData()
        {
                // The four note boxes are copied as typed, with no trimming, so an empty box
                // stores an empty string.
                LineItemBL.EngineeringNotes = radtxtEngNotes.Text;
                LineItemBL.CustomerNotes = radtxtCustNotes.Text;
                LineItemBL.DataSheetNotes = radtxtDataSheet.Text;
                LineItemBL.CalculationNotes=radtxtCalculationNotes.Text;

                LineItemBL.ItemNumber = radTbItemNo.Text;
                // SeqNo is only assigned when the box has text, because Convert.ToInt32 throws on
                // an empty string; a blank box leaves the previous SeqNo on LineItemBL.
                if (radTbSeqNo.Text != "") LineItemBL.SeqNo = Convert.ToInt32(radTbSeqNo.Text);
                LineItemBL.Tag = txtTag.Text; 
                // The item value comes from a label rather than an input box, and it is converted
                // with no empty check.
                LineItemBL.Item = Convert.ToInt32(radlblitemval.Text);                          
                LineItemBL.ProductDescription = txtProductDescription.Text;    
                LineItemBL.ItemNumber = radTbItemNo.Text;
                // A blank quantity becomes 0; for any other text, such as "12", Convert.ToInt32
                // parses it to 12.
                LineItemBL.Quantity = string.IsNullOrEmpty(txtQuantity.Text) == true ?
                                       0 : Convert.ToInt32(txtQuantity.Text);  
                // Each date picker value passes through ConverttoEnglishdateformat before it is
                // stored, and the creation, project and modified dates below go through the same
                // helper.
                LineItemBL.RequiredDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateRequired.Value);
                LineItemBL.RevisionDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateRevision.Value);
                LineItemBL.Notes = txtNotes.Text;                    
               LineItemBL.RevNo = Convert.ToInt32(radTxtLineItemRev.Text);
                LineItemBL.Notes = txtNotes.Text; 
                LineItemBL.LineNo = txtLineNo.Text;
                LineItemBL.PidNo = txtPIDNo.Text;
                LineItemBL.RepresentativeName = radtxtReprsentativeName.Text;
                LineItemBL.CreationDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateCreation.Value);
                LineItemBL.RevisionComments = txtRevisionComments.Text;
                LineItemBL.ProjectDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateProject.Value);
                LineItemBL.PreparedBy = txtPreparedBy.Text;
                // LastModifiedBy is the full name looked up from the logged-in user's ID, not text
                // typed on the form.
                LineItemBL.LastModifiedBy = BL.CPQ.CommonBL.GetUserFullName(Shared.CommonShared.LoginUserId);
                // Convert.ToInt32 on a SelectedValue of null gives 0, so a dropdown with no
                // selection stores 0 instead of throwing.
                LineItemBL.CompanyName = Convert.ToInt32(csddlCompanyName.SelectedValue);
                // ModifiedDate is stamped with the current time on every call, whatever the form
                // shows.
                LineItemBL.ModifiedDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                LineItemBL.Industry = Convert.ToInt32(csddlIndustry.SelectedValue);
                LineItemBL.Process = Convert.ToInt32(csddlProcess.SelectedValue);
                LineItemBL.Application = Convert.ToInt32(csddlApplication.SelectedValue);
                LineItemBL.OtherApplication = radtxtboxApplicationOther.Text;
                LineItemBL.OtherIndustry = radtxtboxIndustryOther.Text;
                LineItemBL.OtherProcess = radtxtboxProcessOther.Text;
                // The density unit is the selected value of the density dropdown, converted to an
                // int like the other dropdown IDs.
                LineItemBL.DensityUnit = Convert.ToInt32(ddlDensity.SelectedValue);

                // Trimmed text that is empty, just "-" or just the culture's decimal separator
                // cannot be parsed, so it is replaced with SetCommonFormat(0.0). These first two
                // boxes do not test for "-.", unlike the velocity boxes that follow.
                if (txtMaxNoiseDBA.Text.Trim() == string.Empty || txtMaxNoiseDBA.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtMaxNoiseDBA.Text.Trim() == "-")
                    txtMaxNoiseDBA.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtadditinalAttenuation.Text.Trim() == string.Empty || txtadditinalAttenuation.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtadditinalAttenuation.Text.Trim() == "-")
                    txtadditinalAttenuation.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                // The velocity limit and tolerance checks also catch "-.", which is what a user
                // leaves after typing a minus sign and a point.
                if (txtLiquidVelocityLimit.Text.Trim() == string.Empty || txtLiquidVelocityLimit.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtLiquidVelocityLimit.Text.Trim() == "-" || txtLiquidVelocityLimit.Text.Trim() == "-.")
                   
                    txtLiquidVelocityLimit.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtCavitatingVelocityLimit.Text.Trim() == string.Empty || txtCavitatingVelocityLimit.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtCavitatingVelocityLimit.Text.Trim() == "-" || txtCavitatingVelocityLimit.Text.Trim() == "-.")
                    txtCavitatingVelocityLimit.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtCavitatingVelocityTolerance.Text.Trim() == string.Empty || txtCavitatingVelocityTolerance.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtCavitatingVelocityTolerance.Text.Trim() == "-" || txtCavitatingVelocityTolerance.Text.Trim() == "-.")
                    txtCavitatingVelocityTolerance.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtGasVelocityLimit.Text.Trim() == string.Empty || txtGasVelocityLimit.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtGasVelocityLimit.Text.Trim() == "-" || txtGasVelocityLimit.Text.Trim() == "-.")
                    txtGasVelocityLimit.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtFlashingVelocityLimit.Text.Trim() == string.Empty || txtFlashingVelocityLimit.Text.Trim() == "-" || txtFlashingVelocityLimit.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtFlashingVelocityLimit.Text.Trim() == "-.")
                    txtFlashingVelocityLimit.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));
                // FlashingVelocityLimit is parsed straight after its default is applied. The other
                // limits are read after the ambient check, so this one is already set on
                // LineItemBL even when that check returns early.
                LineItemBL.FlashingVelocityLimit = Convert.ToDecimal(txtFlashingVelocityLimit.Text);

                // The kinetic energy limits are filled with SetStrokeFormat of 0, not
                // SetCommonFormat of 0.0. They are read further down with Convert.ToDecimal, like
                // the other limits.
                if (txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == string.Empty || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-" || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-.")
                    txtKineticEnergyforsubcriticalflowsLimit.Text = BL.CPQ.CommonBL.SetStrokeFormat(Convert.ToDouble("0"));

                if (txtKineticEnergyforcriticalflowsLimit.Text.Trim() == string.Empty || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-" || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-.")
                    txtKineticEnergyforcriticalflowsLimit.Text = BL.CPQ.CommonBL.SetStrokeFormat(Convert.ToDouble("0"));

                if (txtLiquidVelocityTolerance.Text.Trim() == string.Empty || txtLiquidVelocityTolerance.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtLiquidVelocityTolerance.Text.Trim() == "-" || txtLiquidVelocityTolerance.Text.Trim() == "-.")
                    txtLiquidVelocityTolerance.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtFlashingVelocityTolerance.Text.Trim() == string.Empty || txtFlashingVelocityTolerance.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtFlashingVelocityTolerance.Text.Trim() == "-" || txtFlashingVelocityTolerance.Text.Trim() == "-.")
                    txtFlashingVelocityTolerance.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtGasVelocityTolerance.Text.Trim() == string.Empty || txtGasVelocityTolerance.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtGasVelocityTolerance.Text.Trim() == "-" || txtGasVelocityTolerance.Text.Trim() == "-.")
                    txtGasVelocityTolerance.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                // These tolerances get SetCommonFormat(0.0) and are read further down with
                // Convert.ToDecimal.
                if (txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == string.Empty || txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == "-" || txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == "-.")
                    txtKineticEnergyforsubcriticalflowsTolerance.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                if (txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == string.Empty || txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == "-" || txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == "-.")
                    txtKineticEnergyforcriticalflowsTolerance.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));

                // The ambient boxes are compared untrimmed, and their zero is formatted by
                // UnitValueFormat_temperature instead of SetCommonFormat.
                if (csUnitValueAmbientMinimum.TextBoxComponent.Text == string.Empty || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-" || csUnitValueAmbientMinimum.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-.")
                    csUnitValueAmbientMinimum.TextBoxComponent.Text=BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble("0.0"));

                if (csUnitValueAmbientMax.TextBoxComponent.Text == string.Empty || csUnitValueAmbientMax.TextBoxComponent.Text == "-" || csUnitValueAmbientMax.TextBoxComponent.Text == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMax.TextBoxComponent.Text == "-.")
                    csUnitValueAmbientMax.TextBoxComponent.Text=BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble("0.0"));

                // Both ambient values are parsed as doubles and compared. For example, a minimum
                // of 50 and a maximum of 20 shows the message, clears the maximum box and returns,
                // so neither Save nor Copy runs.
                if (csUnitValueAmbientMinimum.TextBoxComponent.Text != "" && csUnitValueAmbientMax.TextBoxComponent.Text != "" && Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text))
                {
                    Telerik.WinControls.RadMessageBox.Show("Maximun Ambient temperature should be greater than Minimun Ambient temperature", CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                    csUnitValueAmbientMax.TextBoxComponent.Text = "";
                    return;
                }

                // A box that is still empty stores 0, and any other text is parsed as a decimal.
                // For example, "3.5" becomes 3.5 under a culture that uses "." as its separator.
                LineItemBL.MaxAllowableNoise = txtMaxNoiseDBA.Text == "" ? 0 : Convert.ToDecimal(txtMaxNoiseDBA.Text);
                LineItemBL.AdditionalAttenuation = txtadditinalAttenuation.Text == "" ? 0 : Convert.ToDecimal(txtadditinalAttenuation.Text);
                LineItemBL.LiquidVelocityLimit = txtLiquidVelocityLimit.Text == "" ? 0 : Convert.ToDecimal(txtLiquidVelocityLimit.Text);
                LineItemBL.GasVelocityLimit = txtGasVelocityLimit.Text == "" ? 0 : Convert.ToDecimal(txtGasVelocityLimit.Text);
                // Ambient temperatures are stored as doubles, while the noise and velocity values
                // above are decimals. Each temperature keeps its own unit, taken from the unit
                // value control's dropdown.
                LineItemBL.MinimumAmbientTemp = csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? 0 : Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text);
                LineItemBL.MinAmbientTempUnit = Convert.ToInt32(csUnitValueAmbientMinimum.DropDownComponent.SelectedValue);
                LineItemBL.MaximumAmbientTemp = csUnitValueAmbientMax.TextBoxComponent.Text == "" ? 0 : Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text);
                LineItemBL.MaxAmbientTempUnit = Convert.ToInt32(csUnitValueAmbientMax.DropDownComponent.SelectedValue);


                // A heading is only assigned when its box holds non-blank text. Clearing a heading
                // box therefore leaves the previous heading on LineItemBL instead of emptying it.
                if (txtFirstHeading.Text.Trim() != String.Empty)
                {
                    LineItemBL.FirstHeading = txtFirstHeading.Text;
                }
                if (txtSecondHeading.Text.Trim() != String.Empty)
                {
                    LineItemBL.SecondHeading = txtSecondHeading.Text;
                }
                if (txtThirdHeading.Text.Trim() != String.Empty)
                {
                    LineItemBL.ThirdHeading = txtThirdHeading.Text;
                }
                if (txtFourthHeading.Text.Trim() != String.Empty)
                {
                    LineItemBL.FourthHeading = txtFourthHeading.Text;
                }
                if (txtFifthHeading.Text.Trim() != String.Empty)
                {
                    LineItemBL.FifthHeading = txtFifthHeading.Text;
                }
                
                // The checkbox state is copied straight through: checked stores true, unchecked
                // stores false.
                if (Convert.ToBoolean(radchkboxReducedTrimSize.Checked))
                {
                    LineItemBL.ReducedTrimSize = true;
                }
                else
                {
                    LineItemBL.ReducedTrimSize = false;
                }
                // Two-phase flow takes the first fluid from the liquid list and the second from
                // the gas list. A null selection skips the assignment and keeps whatever ID
                // LineItemBL already held.
                if (chkTwoPhase.Checked == true)
                {
                    LineItemBL.FluidDataTwoPhase = true;

                    if ( ddlLiquidFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataFirstFluid = Convert.ToInt32(ddlLiquidFluid.SelectedValue);
                    }
                    if ( ddlGasFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataSecondFluid = Convert.ToInt32(ddlGasFluid.SelectedValue);
                    }
                }
                else
                {
                    // Single-phase flow takes the first fluid from the single-phase list and
                    // forces the second fluid to 0.
                    LineItemBL.FluidDataTwoPhase = false;
                    if (ddlSinglePhaseFluid.SelectedValue != null)
                    {
                    LineItemBL.FluidDataFirstFluid = Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue);
                    }
                    // This compares the first-fluid ID now on LineItemBL, which may be a previous
                    // value when no fluid is selected. SimilarToFluidID is kept only for
                    // Other_Fluid and is reset to 0 for every other fluid.
                    if (LineItemBL.FluidDataFirstFluid != (int)CommonShared.FluidNames.Other_Fluid)
                    {
                        LineItemBL.SimilarToFluidID = 0;
                    }
                    LineItemBL.FluidDataSecondFluid = 0;
                }
                // The pipe type, sizes and schedules are stored as the selected IDs of their
                // dropdowns, and no selection gives 0.
                LineItemBL.PipeDataType = Convert.ToInt32(ddlPipeDataUnit.SelectedValue);
                LineItemBL.PipeDataSizeIn = Convert.ToInt32(ddlSizeIn.SelectedValue);
                LineItemBL.PipeDataSizeOut = Convert.ToInt32(ddlSizeOut.SelectedValue);
                LineItemBL.PipeDataSchIn = Convert.ToInt32(ddlSchIn.SelectedValue);
                LineItemBL.PipeDataSchOut = Convert.ToInt32(ddlSchOut.SelectedValue);

                // A blank OD, wall thickness or other pipe size stores -1, while blank design
                // pressures and temperatures below store 0. An OD of "4.5" is stored as 4.5, and
                // an empty OD box is stored as -1.
                if (txtODIn.Text != "")
                {
                    LineItemBL.PipeDataODIn = Convert.ToDouble(txtODIn.Text);
                }
                else
                {
                    LineItemBL.PipeDataODIn = -1;
                }
                if (txtODOut.Text != "")
                {
                    LineItemBL.PipeDataODOut = Convert.ToDouble(txtODOut.Text);
                }
                else
                {
                    LineItemBL.PipeDataODOut = -1;
                }
                if (txtwallThickIn.Text != "")
                {
                    LineItemBL.PipeDataWallThickIn = Convert.ToDouble(txtwallThickIn.Text);
                }
                else
                {
                    LineItemBL.PipeDataWallThickIn = -1;
                }

                if (txtwallThickOut.Text != "")
                {
                    LineItemBL.PipeDataWallThickOut = Convert.ToDouble(txtwallThickOut.Text);
                }
                else
                {
                    LineItemBL.PipeDataWallThickOut = -1;
                }

                // Besides the schedule ID taken from SelectedValue, the dropdown's visible text is
                // saved trimmed as the other schedule. Blank text stores an empty string.
                if (ddlSchIn.Text.Trim() != "")
                {
                    LineItemBL.OtherPipeDataSchIn = Convert.ToString(ddlSchIn.Text.Trim().ToString());
                }
                else
                    LineItemBL.OtherPipeDataSchIn = "";
                if (ddlSchOut.Text.Trim() != "")
                {
                    LineItemBL.OtherPipeDataSchOut = Convert.ToString(ddlSchOut.Text.Trim().ToString());
                }
                else
                    LineItemBL.OtherPipeDataSchOut = "";
                if (txtOtherPipeSizeIn.Text != "")
                {
                    LineItemBL.OtherPipeSizeIn = Convert.ToDouble(txtOtherPipeSizeIn.Text);
                }
                else
                {
                    LineItemBL.OtherPipeSizeIn = -1;
                }

                if (txtOtherPipeSizeOut.Text != "")
                {
                    LineItemBL.OtherPipeSizeOut = Convert.ToDouble(txtOtherPipeSizeOut.Text);
                }
                else
                {
                    LineItemBL.OtherPipeSizeOut = -1;
                }

                // The design pressure and temperature units come from their own dropdowns,
                // separate from the ambient temperature units.
                LineItemBL.DesignDataPressureUnit = Convert.ToInt32(rddlDesignPressUnits.SelectedValue);
                LineItemBL.DesignDataTemperatureUnit = Convert.ToInt32(rddlDesignTempUnits.SelectedValue);
                if (txtMinPress.Text != string.Empty)
                {
                    LineItemBL.DesignDataPressureMin = Convert.ToDouble(txtMinPress.Text);
                }
                else
                {
                    LineItemBL.DesignDataPressureMin = 0;
                }
                if (txtMinTemp.Text != string.Empty)
                {
                    LineItemBL.DesignDataTemperatureMin = Convert.ToDouble(txtMinTemp.Text);
                }
                else
                {
                    LineItemBL.DesignDataTemperatureMin = 0;
                }
                if (txtMaxPress.Text != string.Empty)
                {
                    LineItemBL.DesignDataPressureMax = Convert.ToDouble(txtMaxPress.Text);
                }
                else
                {
                    LineItemBL.DesignDataPressureMax = 0;
                }
                if (txtMaxTemp.Text != string.Empty)
                {
                    LineItemBL.DesignDataTemperatureMax = Convert.ToDouble(txtMaxTemp.Text);
                }
                else
                {
                    LineItemBL.DesignDataTemperatureMax = 0;
                }

                // A blank shut-off value is stored as 0, following the same rule as the design
                // values above.
                if (txtShutOff.Text != string.Empty)
                {
                    LineItemBL.DesignDataShutOff = Convert.ToDouble(txtShutOff.Text);
                }
                else
                {
                    LineItemBL.DesignDataShutOff = 0;
                }
                // PercentOpen is assigned only when one of the three radio buttons is checked. If
                // none is checked, the value already on LineItemBL is kept.
                if (rbpercentopen80.IsChecked)
                {
                    LineItemBL.PercentOpen = 80;
                }
                else if (rbpercentopen90.IsChecked)
                {
                    LineItemBL.PercentOpen = 90;
                }
                else if (rbpercentopen100.IsChecked)
                {
                    LineItemBL.PercentOpen = 100;
                }
                // The other-fluid names are copied from ServiceConditions.FluidDetails only when
                // they are neither null nor empty, so an empty name does not overwrite a stored
                // one.
                if (LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst != null
                    && LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst != string.Empty)
                {
                    LineItemBL.OtherFirstFluidName = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
                }

                if (LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond != null
                    && LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond != string.Empty)
                {
                    LineItemBL.OtherSecondFluidName = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond;
                }
                // The other-fluid state ID is copied with no check, unlike the names above.
                LineItemBL.OtherFluidStateID = LineItemBL.ServiceConditions.FluidDetails.OtherFluidStateId;

                // The created and modified version stamps receive the same current application,
                // database and rule engine versions on every call.
                LineItemBL.CreatedAppVersion = CommonAL.GetApplicationVersion();
                LineItemBL.CreatedDBVersion = BL.CPQ.CommonBL.GetDBVersion();
                LineItemBL.CreateRuleEngineVersion = BL.CPQ.CommonBL.GetRuleEngineVersion();

                LineItemBL.ModifiedAppVersion = CommonAL.GetApplicationVersion();
                LineItemBL.ModifiedDBVersion = BL.CPQ.CommonBL.GetDBVersion();
                LineItemBL.ModifiedRuleEngineVersion = BL.CPQ.CommonBL.GetRuleEngineVersion();
                LineItemBL.CompanyName = Convert.ToInt32(csddlCompanyName.SelectedValue);
                LineItemBL.EngineeringNotes = radtxtEngNotes.Text;
                LineItemBL.CustomerNotes = radtxtCustNotes.Text;

                // VelocityUnit is read from the liquid velocity unit dropdown, and it is the only
                // velocity unit stored here.
                LineItemBL.VelocityUnit = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
                // These tolerances were rewritten to a formatted zero earlier if left partial, so
                // Convert.ToDecimal reads either that zero or the user's number.
                LineItemBL.LiquidVelocityTolerance = Convert.ToDecimal(txtLiquidVelocityTolerance.Text);
                LineItemBL.GasVelocityTolerance = Convert.ToDecimal(txtGasVelocityTolerance.Text);

                LineItemBL.KineticEnergyforsubcriticalflowsLimit = Convert.ToDecimal(txtKineticEnergyforsubcriticalflowsLimit.Text);
                LineItemBL.KineticEnergyforcriticalflowsLimit = Convert.ToDecimal(txtKineticEnergyforcriticalflowsLimit.Text);
                LineItemBL.KineticEnergyforsubcriticalflowsTolerance = Convert.ToDecimal(txtKineticEnergyforsubcriticalflowsTolerance.Text);
                LineItemBL.KineticEnergyforcriticalflowsTolerance = Convert.ToDecimal(txtKineticEnergyforcriticalflowsTolerance.Text);

                LineItemBL.FlashingVelocityTolerance = Convert.ToDecimal(txtFlashingVelocityTolerance.Text);

                LineItemBL.KineticEnergyUnit = Convert.ToInt32(10);
                // LastLIOpenDate is stamped with the current time on every save, just like
                // ModifiedDate.
                LineItemBL.LastLIOpenDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);

                // The service ID comes from the dropdown, and its free-text alternative is copied
                // alongside it.
                LineItemBL.Services = Convert.ToInt32(csDrpLIService.SelectedValue);
                LineItemBL.ServicesOther = radTextServiceOther.Text;

                // In add mode, the first row of the count query supplies the current line number
                // and quantity for the project revision, and each is increased by 1. If LineNumber
                // is 4, the new line item gets 5. The query must return at least one row for this
                // to work.
                if (FormMode == CommonShared.FormMode.ADD)
                {
                    DataTable dtInt = BL.CPQ.CommonBL.GetLineItemCount(LineItemBL.ProjectBL.ProjectGUID, LineItemBL.ProjectBL.ProjectRevNo);
                    LineItemBL.ProjectBL.LI_LineNumber = Convert.ToInt32(dtInt.Rows[0]["LineNumber"]) + 1;
                    LineItemBL.ProjectBL.LI_Quantity = Convert.ToInt32(dtInt.Rows[0]["Quantity"]) + 1;
                    LineItemBL.UserID = CommonShared.LoginUserId;                    
                }

                // SaveActuatorAttributes runs after all form fields are on LineItemBL and before
                // either Copy or Save.
                SaveActuatorAttributes();

                // When MainForm asks for a new revision, the object is flagged as a copy of both
                // revision and line item, but not of the project, and it is written with Copy
                // instead of Save.
                if (CommonAL.MainForm.SaveAsNewRevision == true)
                {
                    LineItemBL.IsForCopyRevision = true;
                    LineItemBL.IsForCopyLineitem = true;
                    LineItemBL.ProjectBL.IsForCopyProject = false;
                    // RevNo is increased by 1. The display revision keeps the part before the
                    // first '.' and appends the new RevNo, so "3.2" with RevNo 2 becomes "3.3".
                    LineItemBL.RevNo = LineItemBL.RevNo + 1;
                    LineItemBL.RevisionDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                    LineItemBL.LineItemDisplayRevNo = LineItemBL.LineItemDisplayRevNo.Split('.')[0] + "." + LineItemBL.RevNo;
                    LineItemBL.CreationDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                    LineItemBL.SetFlag = 1;
                    LineItemBL.LineItemStatus = 0;
                    LineItemBL.SaveAsNewRevision = CommonAL.MainForm.SaveAsNewRevision;
                    // The previous spec is fetched with RevNo - 1, which is the revision being
                    // copied from, because RevNo was already increased above.
                    LineItemBL.dtPreviousSpec = BL.CPQ.CommonBL.GetSpecInfo(LineItemBL.LineItemID, LineItemBL.ProjectID, LineItemBL.UserID, LineItemBL.RevNo - 1, LineItemBL.ProjectRevNo);
                    LineItemBL.Copy();
                    // The chained assignment shows the new display revision in both the revision
                    // box and MainForm.LineItemDisplayRev.
                    MainForm.LineItemDisplayRev = txtRevision.Text = LineItemBL.LineItemDisplayRevNo;
                }
                else
                {
                    // For a normal save, the previous spec is fetched at the unchanged RevNo
                    // before Save is called.
                    LineItemBL.dtPreviousSpec = BL.CPQ.CommonBL.GetSpecInfo(LineItemBL.LineItemID, LineItemBL.ProjectID, LineItemBL.UserID, LineItemBL.RevNo, LineItemBL.ProjectRevNo);
                    LineItemBL.Save();
                }

                // The window title is rebuilt from the saved tag, so a tag of "FV-101" gives "LI:
                // FV-101".
                this.Text = "LI: " + LineItemBL.Tag;
         
        }

        #endregion
    }
}
