/*
 * Loads a project edit form and sets its input rules: key filters for the pressure and
 * purchasing-factor boxes, a digits-only offer revision box, and a recursive hookup that flags
 * unsaved edits. ModifyProject_Load binds the lookup lists, then fills the fields from ProjectBL
 * defaults for a new project or through SetEditData for an existing one. It then binds the
 * commercial offer lists, ties each hidden maximum unit list to its visible minimum list, and
 * calls CheckChanges last. Because the change handlers are attached only at that final step,
 * values written during loading do not set NeedSaving; only later edits that reach TextWasChanged
 * do. SetEnableDisable disables the form in networked mode when a line item is locked, and
 * CheckIfExcelPresent hands out one shared Excel instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Shared;
using AL.Common;
using BL.Common;
using AL.Common.DraviNo;
using BL.CPQ;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data.SqlServer;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using System.Web;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable; 

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : AL.Common.MDIChild
    {
        #region Events

        /// <summary>
        /// Filters keys typed into the minimum and maximum design pressure boxes. For a printable
        /// key it builds the text the box would hold after the key and lets
        /// CommonBL.validateDecimal judge it, passing the limits 5 and 6 and IsNegativeAllowed as
        /// true; a true result rejects the key. Control keys are also rejected, except Backspace
        /// and code 22, the character Ctrl+V sends, so pasting still reaches the box.
        /// </summary>
        protected void DesignPressure_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool IsNegativeAllowed = true;
            bool bNondigit = false;
            // Control characters skip validation and are only marked here; the final block decides
            // which of them get through.
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                bNondigit = true;
            }
            else
            {
                bNondigit = false;
                string ss;
                // The candidate text replaces the selected text with the key, or inserts the key
                // at the caret when nothing is selected. For example, "12.5" with the caret after
                // "12" and "3" typed gives "123.5".
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    ss = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    ss = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = BL.CPQ.CommonBL.validateDecimal(ss, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 6, Convert.ToInt32(e.KeyChar), IsNegativeAllowed);
            }
            // Backspace returns with Handled still false, so deletion works, and code 22 is let
            // through. Any other control key, and any printable key the validator refused, is
            // swallowed.
            if (e.Handled || bNondigit)
            {
                if (e.KeyChar == (char)Keys.Back)
                {
                    return;
                }
                if (e.KeyChar == (char)22)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Restricts the purchasing factor box. A candidate that parses as a whole number must lie
        /// between 0 and 100 inclusive: "10" followed by "5" gives "105", which empties the whole
        /// box and drops the key, while "10" followed by "0" gives "100" and is accepted. Anything
        /// that is not a whole number, such as "1." or "-", goes to validateDecimal with the limits
        /// 1 and 2 instead. Control keys follow the same Backspace and Ctrl+V rules as the design
        /// pressure boxes.
        /// </summary>
        private void radtxtbxPurchasingFactor_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool IsNegativeAllowed = true;
            bool bNondigit = false;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                bNondigit = true;
            }
            else
            {
                bNondigit = false;
                string ss;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    ss = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    ss = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                int value;
                // A negative whole number such as "-5" parses here and then fails the range check
                // below.
                if (int.TryParse(ss, out value))
                {
                    if (int.Parse(ss) < 0 || int.Parse(ss) > 100)
                    {
                        // The whole box is emptied rather than only the key refused, so the user
                        // has to start the value again.
                        radtxtbxPurchasingFactor.Text = "";
                        e.Handled = true;
                        // Returning here skips the final block; Handled is already true, so the
                        // key is discarded after the box is cleared.
                        return;
                    }
                }
                else
                {
                    e.Handled = CommonBL.validateDecimal(ss, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 1, 2, Convert.ToInt32(e.KeyChar), IsNegativeAllowed);
                }
            }
            if (e.Handled || bNondigit)
            {
                if (e.KeyChar == (char)Keys.Back)
                {
                    return;
                }
                if (e.KeyChar == (char)22)
                {
                    e.Handled = false;
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Keeps the offer revision box to digits by undoing any change that leaves something else.
        /// Temp holds the last accepted text: a valid change, including an empty box, is stored
        /// there. An invalid change, such as typing "a" into "12", restores "12" and puts the caret
        /// at its end. Because this runs after the text has changed, it also catches pasted text,
        /// which a KeyPress filter does not inspect.
        /// </summary>
        private void csTbOfferRevNo_TextChanged(object sender, EventArgs e)
        {

            // Both branches of the pattern match only runs of digits, so the test passes digit
            // strings and the empty string; .NET's \d also accepts non-ASCII decimal digits.
            if (!Regex.IsMatch(csTbOfferRevNo.Text, @"(^([0-9]*|\d*\d{1}?\d*)$)"))
            {
                csTbOfferRevNo.Text = Temp.ToString();
                csTbOfferRevNo.SelectionStart = Temp.Length;
            }
            else
            {
                Temp = csTbOfferRevNo.Text;
            }
        }
        #endregion Events

        #region Service Methods

        #endregion Service Methods

        #region Methods


        /// <summary>
        /// Walks the control tree depth-first and attaches TextWasChanged to the change event of
        /// each recognised input type: text changes for text boxes, selection changes for
        /// drop-downs, Click for check boxes and radio buttons, and ValueChanged for date pickers.
        /// Every control is recursed into whatever its type, so inputs on nested pages and panels
        /// are covered. Each call adds the handlers again, so a second call would make
        /// TextWasChanged run twice per change; ModifyProject_Load calls it once, after all
        /// defaults are written.
        /// </summary>
        public void CheckChanges(System.Windows.Forms.Control.ControlCollection cc)
        {
            foreach (Control c in cc)
            {
                MaskedTextBox mtb = c as MaskedTextBox;
                TextBox tb = c as TextBox;
                CsDropDown drp = c as CsDropDown;
                RadDropDownList rdrp = c as RadDropDownList;
                RadCheckBox chk = c as RadCheckBox;
                RadRadioButton radio = c as RadRadioButton;
                RadDateTimePicker datepick = c as RadDateTimePicker;
                RadTextBoxControl rtb = c as RadTextBoxControl;

                if (mtb != null)
                {
                    mtb.TextChanged += new EventHandler(TextWasChanged);
                }
                if (tb != null)
                {
                    tb.TextChanged += new EventHandler(TextWasChanged);
                }
                if (drp != null)
                {
                    drp.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(TextWasChanged);
                }
                if (rdrp != null)
                {
                    rdrp.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(TextWasChanged);
                }
                if (chk != null)
                {
                    // Check boxes and radio buttons are hooked on Click rather than on a
                    // checked-state event.
                    chk.Click += new EventHandler(TextWasChanged);
                }
                if (radio != null)
                {
                    radio.Click += new EventHandler(TextWasChanged);
                }
                if (datepick != null)
                {
                    datepick.ValueChanged += new EventHandler(TextWasChanged);
                }
                if (rtb != null)
                {
                    rtb.TextChanged += new EventHandler(TextWasChanged);
                }

                // Recursion also enters input controls, so any child controls an input holds in
                // its own Controls collection are hooked as well.
                CheckChanges(c.Controls);
            }
        }

        /// <summary>
        /// Sets NeedSaving when a tracked input changes. Events from a CsDropDown, RadDropDownList
        /// or TextBox that lacks focus are ignored, which filters out changes made in code while
        /// the user is working elsewhere. Events from the other hooked types, such as date pickers,
        /// check boxes and RadTextBoxControl, mark the form whatever the focus.
        /// </summary>
        public void TextWasChanged(object sender, EventArgs e)
        {
            if (sender is CsDropDown)
            {
                if (!(sender as CsDropDown).Focused)
                {
                    return;
                }
            }
            else if (sender is RadDropDownList)
            {
                if (!(sender as RadDropDownList).Focused)
                {
                    return;
                }
            }

            else if ((sender is TextBox) && !(sender as TextBox).Focused)
            {
                return;
            }

            NeedSaving = true;
            
        }

        /// <summary>
        /// Order matters here. Lookup lists are bound before values are selected in them, and the
        /// mode branch fills fields before the commercial lists read the customer and stored terms.
        /// CheckChanges runs last, so none of these writes count as user edits.
        /// </summary>
        private void ModifyProject_Load(object sender, System.EventArgs e)
        {
            this.radDateTimePickerInquiryDate.ValueChanged += new System.EventHandler(this.radDateTimePickerInquiryDate_ValueChanged);


            // Removing before adding leaves a single subscription of each of these handlers on the
            // air supply box, even if this code runs more than once.
            this.csUnitValueAvailableAirSupply.TextBoxComponent.TextChanged -= new System.EventHandler(this.TextBoxComponent_TextChanged);
            this.csUnitValueAvailableAirSupply.TextBoxComponent.TextChanged += new System.EventHandler(this.TextBoxComponent_TextChanged);

            this.csUnitValueAvailableAirSupply.TextBoxComponent.ToolTipTextNeeded -= new Telerik.WinControls.ToolTipTextNeededEventHandler(TextBoxComponent_ToolTipTextNeeded);
            this.csUnitValueAvailableAirSupply.TextBoxComponent.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(TextBoxComponent_ToolTipTextNeeded);

            this.csUnitValueMinDesignPressure.TextBoxComponent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DesignPressure_KeyPress);
            this.csUnitValueMaxDesignPressure.TextBoxComponent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DesignPressure_KeyPress);

            //=== Hide the pricing page ===== //
            radPageView_Project.Pages["radPageViewPricing"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;



            // The lookup lists are filled before the mode branch so that the SelectedValue
            // assignments below have items to select.
            BindQuoteStatus();
            BindIndustry();
            BindInquiry();
            BindSubmissionType();
            BindCountry();
            BindCurrency();
            BindOfferType();
            BindProdType();

            radPageView2.SelectedPage = radPageEngineeringUnits;
            radPageView_Project.SelectedPage = this.ProjectInfo;
            RadPageViewStripElement viewStrip = this.radPageView_Project.ViewElement as RadPageViewStripElement;
            this.radTxtproject.Focus();

            viewStrip.StripButtons = StripViewButtons.All;

            // A new project takes its fields from ProjectBL after SetDefaultValues, with
            // created-by and modified-by both set to the logged-in user.
            if (formMode == CommonShared.FormMode.ADD)
            {
                SetDefaultValues();

                radddlCurrency.SelectedValue = ProjectBL.Currency;
                this.radtxtCreatedby.Text = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                radTextBoxModifedBy.Text = CommonBL.GetUserFullName(CommonShared.LoginUserId);

                this.ddlUnitSystem.SelectedValue = ProjectBL.UnitSystem;

                ddlFailPosition.SelectedValue = ProjectBL.FailPosition;

                this.csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue = ProjectBL.AvailableAirSupplyUnit;
                this.csUnitValueAvailableAirSupply.TextBoxComponent.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(ProjectBL.AvailableAirSupply));

                // Falls back to 90 percent open when no radio button is checked; the PercentOpen
                // block further down can still replace it.
                if (rdbtn80.IsChecked == false && rdbtn90.IsChecked == false && rdbtn100.IsChecked == false)
                {
                    rdbtn90.IsChecked = true;
                }

                this.txtCond1.Text = ProjectBL.FirstHeading;
                this.txtCond2.Text = ProjectBL.SecondHeading;
                this.txtCond3.Text = ProjectBL.ThirdHeading;
                this.txtCond4.Text = ProjectBL.FourthHeading;
                this.txtCond5.Text = ProjectBL.FifthHeading;

                this.ddlFluid.SelectedValue = ProjectBL.Fluid;
                this.csddlActMaterial.SelectedValue = ProjectBL.ActuatorMaterial;
                this.csddlBodyMat.SelectedValue = ProjectBL.BodyMaterial;
                this.csddlPackingMat.SelectedValue = ProjectBL.PackingMaterial;
                this.csddlGasketMat.SelectedValue = ProjectBL.GasketMaterial;

                this.csddlValve.SelectedValue = ProjectBL.Valves;
                this.csddlActuator.SelectedValue = ProjectBL.Actuator;
                this.csddlBodyStyle.SelectedValue = ProjectBL.BodyStyle;
                this.csddlTrimChar.SelectedValue = ProjectBL.TrimCharacteristic;
                this.csddlTrimType.SelectedValue = ProjectBL.TrimType;
                this.csddlRetainerType.SelectedValue = ProjectBL.RetainerType;
                this.csddlFlowDir.SelectedValue = ProjectBL.FlowDirection;

                this.csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = ProjectBL.MinDesignPressureUnit;
                // A stored design pressure or temperature exactly equal to -777777.7777777 leaves
                // its box empty instead of showing that number. Any other value is formatted by
                // the CommonBL helper for its kind.
                if (ProjectBL.MinDesignPressure == -777777.7777777)
                {
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;

                }
                else
                {
                    this.csUnitValueMinDesignPressure.TextBoxComponent.Text = BL.CPQ.CommonBL.setPressureValueFormat(Convert.ToDouble(ProjectBL.MinDesignPressure));
                }

                this.csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = ProjectBL.MaxDesignPressureUnit;
                if (ProjectBL.MaxDesignPressure == -777777.7777777)
                {
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;

                }
                else
                {
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = BL.CPQ.CommonBL.setPressureValueFormat(Convert.ToDouble(ProjectBL.MaxDesignPressure));
                }

                this.csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = ProjectBL.MinDesignTemperatureUnit;
                if (ProjectBL.MinDesignTemperature == -777777.7777777)
                {
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;

                }
                else
                {
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MinDesignTemperature));
                }

                this.csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = ProjectBL.MaxDesignTemperatureUnit;
                if (ProjectBL.MaxDesignTemperature == -777777.7777777)
                {
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;

                }
                else
                {
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MaxDesignTemperature));
                }

                // The ambient temperatures have no such check and are always formatted.
                this.csUnitValueAmbientMax.DropDownComponent.SelectedValue = ProjectBL.MaxAmbientTempUnit;
                this.csUnitValueAmbientMax.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MaximumAmbientTemp));

                this.csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = ProjectBL.MinAmbientTempUnit;
                this.csUnitValueAmbientMinimum.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MinimumAmbientTemp));


                this.txtMaximumAllowableNoise.Text = Convert.ToString(Convert.ToDouble(ProjectBL.MaximumAllowableNoise));
                txtAdditionalAttenuation.Text = ProjectBL.AdditionalAttenuation.ToString();
                this.txtGasVelocityLimit.Text = Convert.ToString(Convert.ToDouble(ProjectBL.GasVelocityLimit));

                this.ddlGasFlowRate.SelectedValue = ProjectBL.GasFlowRateUnit;
                this.ddlLiquidFLowRate.SelectedValue = ProjectBL.LiquidFlowRateUnit;
                // Each unit list whose handler is detached here gets its default while the handler
                // is off and then has the handler reattached, so the handler does not run for the
                // initial selection.
                this.ddlPressure.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressure_SelectedIndexChanged);
                this.ddlPressure.SelectedValue = ProjectBL.PressureUnit;
                this.ddlPressure.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressure_SelectedIndexChanged);
                this.ddlTemperature.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
                this.ddlTemperature.SelectedValue = ProjectBL.TemperatureUnit;
                this.ddlTemperature.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
                this.ddlViscocity.SelectedValue = ProjectBL.ViscosityUnit;

                this.ddlVelocity.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlVelocity_SelectedIndexChanged);
                // The velocity units come from CommonBL.ActiveProfile rather than ProjectBL, and
                // the flashing velocity list is given the profile's LiquidVelocityUOM.
                this.ddlVelocity.SelectedValue = CommonBL.ActiveProfile.VelocityUnit;
                this.ddlVelocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlVelocity_SelectedIndexChanged);


                this.ddlDensity.SelectedValue = ProjectBL.DensityUnit;
                this.ddlLiquidVelocityUOM.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidVelocityUOM_SelectedIndexChanged);
                this.ddlLiquidVelocityUOM.SelectedValue = CommonBL.ActiveProfile.LiquidVelocityUOM;
                this.ddlLiquidVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidVelocityUOM_SelectedIndexChanged);

                this.ddlCavitatingVelocityUOM.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);
                this.ddlCavitatingVelocityUOM.SelectedValue = CommonBL.ActiveProfile.CavitatingVelocityUOM;
                this.ddlCavitatingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);

                this.ddlFlashingVelocityUOM.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFlashingVelocityUOM_SelectedIndexChanged);
                this.ddlFlashingVelocityUOM.SelectedValue = CommonBL.ActiveProfile.LiquidVelocityUOM;
                this.ddlFlashingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFlashingVelocityUOM_SelectedIndexChanged);
                this.txtLiquidVelocityTolerance.Text = Convert.ToString(ProjectBL.LiquidVelocityTolerance);
                this.txtGasVelocityTolerance.Text = Convert.ToString(ProjectBL.GasVelocityTolerance);
                this.txtLiquidVelocityLimit.Text = Convert.ToDouble(ProjectBL.LiquidVelocityLimit).ToString();
                this.txtCavitatingVelocityLimit.Text = Convert.ToDouble(ProjectBL.CavitatingVelocityLimit).ToString();
                this.txtFlashingVelocityLimit.Text = Convert.ToString(ProjectBL.FlashingVelocityLimit);
                this.txtKineticEnergyforsubcriticalflowsLimit.Text = Convert.ToString(ProjectBL.KineticEnergyforsubcriticalflowsLimit);
                this.txtKineticEnergyforcriticalflowsLimit.Text = Convert.ToString(ProjectBL.KineticEnergyforcriticalflowsLimit);
                this.txtKineticEnergyforsubcriticalflowsTolerance.Text = Convert.ToString(ProjectBL.KineticEnergyforsubcriticalflowsTolerance);
                this.txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(ProjectBL.KineticEnergyforcriticalflowsTolerance);
                this.txtFlashingVelocityTolerance.Text = Convert.ToString(ProjectBL.FlashingVelocityTolerance);
                this.radtxtAddress.Text = ProjectBL.RepresentativeAddress;
                this.radtxtEmail.Text = ProjectBL.RepresentativeEmail;
                // This checks the phone box rather than ProjectBL. Over 15 characters shows a
                // message, clears the box and focuses it; otherwise the box's text is copied into
                // ProjectBL.RepresentativePhone, the opposite direction to the fields around it.
                if (radtxtRepPhone.TextLength > 15)
                {
                    RadMessageBox.Show("Number should be less than 15 digits.", CommonShared.AppTitle);
                    radtxtRepPhone.Clear();
                    radtxtRepPhone.Focus();
                }
                else
                {
                    ProjectBL.RepresentativePhone = this.radtxtRepPhone.Text;
                }

                this.radtxtboxActSafetyFactor.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(ProjectBL.ActuatorSafetyFactor));
                this.radtxtboxSpringSafetyFactor.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(ProjectBL.SpringSafetyFactor));
                this.radchkboxReducedTrimSize.Checked = ProjectBL.ReducedTrimSize;

                // PercentOpen is compared with the integer values of CommonShared.PercentOpen; a
                // value matching none of them keeps the 90 percent default set above.
                if (ProjectBL.PercentOpen == Convert.ToInt32(CommonShared.PercentOpen.Percent_100))
                {
                    this.rdbtn100.IsChecked = true;
                }
                else if (ProjectBL.PercentOpen == Convert.ToInt32(CommonShared.PercentOpen.Percent_80))
                {
                    this.rdbtn80.IsChecked = true;
                }
                else if (ProjectBL.PercentOpen == Convert.ToInt32(CommonShared.PercentOpen.Percent_90))
                {
                    this.rdbtn90.IsChecked = true;
                }

                // Each driving-conditions check box mirrors its ProjectBL flag.
                if (ProjectBL.IsDrivingConditionsFirst)
                {
                    radChkboxDrvCondFirstHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondFirstHeading.Checked = false;
                }

                if (ProjectBL.IsDrivingConditionsSecond)
                {
                    radChkboxDrvCondSecondHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondSecondHeading.Checked = false;
                }

                if (ProjectBL.IsDrivingConditionsThird)
                {
                    radChkboxDrvCondThirdHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondThirdHeading.Checked = false;
                }

                if (ProjectBL.IsDrivingConditionsFourth)
                {
                    radChkboxDrvCondFourthHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondFourthHeading.Checked = false;
                }

                if (ProjectBL.IsDrivingConditionsFifth)
                {
                    radChkboxDrvCondFifthHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondFifthHeading.Checked = false;
                }

                // At least one heading stays marked as driving; when ProjectBL marks none, the
                // first heading is checked.
                if (!radChkboxDrvCondFirstHeading.Checked && !radChkboxDrvCondSecondHeading.Checked &&
                    !radChkboxDrvCondThirdHeading.Checked && !radChkboxDrvCondFourthHeading.Checked &&
                    !radChkboxDrvCondFifthHeading.Checked)
                {
                    radChkboxDrvCondFirstHeading.Checked = true;
                }

                // The default purchasing factor is formatted with the current culture, so it shows
                // "1.15" or "1,15" depending on the decimal separator.
                this.radtxtbxPurchasingFactor.Text = (1.15).ToString("0.00").ToString(CultureInfo.CurrentCulture);

            }
            else if (formMode == CommonShared.FormMode.EDIT)
            {
                // An existing project rebinds the country and currency lists before its data is
                // shown.
                BindCountry();
                BindCurrency();

                // IndustryCheck is given the industry name looked up from the stored industry ID.
                // Only a result of 1 uses that industry's ID as the process filter and enables the
                // Add Process button; otherwise BindProcess receives 0.
                int industryid = BL.CPQ.CommonBL.IndustryCheck(BL.CPQ.CommonBL.GetIndustryNameforID(ProjectBL.Industry));

                int defaultId = 0;
                if (industryid == 1)
                {
                    defaultId = BL.CPQ.CommonBL.GetIndustryIDForIndustryName(BL.CPQ.CommonBL.GetIndustryNameforID(ProjectBL.Industry));
                    radButtonAddProcess.Enabled = true;
                }
                BindProcess(defaultId);
                SetEditData();

            }
            // Bound after the mode branch, because each list reads the customer selection and the
            // stored ProjectBL term that the branch has just set up.
            BindCommercialOfferData(radddlDeliveryTerms, "DeliveryTerms");
            BindCommercialOfferData(radddlDeliveryTime, "DeliveryTime");
            BindCommercialOfferData(radddlPaymentCond, "PaymentConditions");
            BindCommercialOfferData(radddlBidValidity, "BidValidity");
            BindCommercialOfferData(radddlWarranty, "Warranty");



            // The minimum's unit-change handler is attached only now, after the initial values, so
            // loading does not trigger it.
            this.csUnitValueMinDesignPressure.DropDownComponent.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csUnitValueMinDesignPressure_selectedIndexChange);
            // The maximum design pressure, design temperature and ambient maximum have their own
            // unit list hidden and set to the minimum's current unit, so one visible unit list
            // serves both boxes.
            this.csUnitValueMaxDesignPressure.DropDownComponent.Visible = false;
            this.csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = this.csUnitValueMinDesignPressure.DropDownComponent.SelectedValue;

            this.csUnitValueMinDesignTemperature.DropDownComponent.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csUnitValueMinDesignTemperature_selectedIndexChange);
            this.csUnitValueMaxDesignTemperature.DropDownComponent.Visible = false;
            this.csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = this.csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue;


            this.csUnitValueMinDesignPressure.TextBoxComponent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DesignPressure_KeyPress);
            this.csUnitValueMaxDesignPressure.TextBoxComponent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DesignPressure_KeyPress);

            this.csddlcountry.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csddlcountry_SelectedIndexChanged);

            this.csUnitValueAmbientMinimum.DropDownComponent.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csUnitValueAmbientMinimum_selectedIndexChange);
            this.csUnitValueAmbientMax.DropDownComponent.Visible = false;
            this.csUnitValueAmbientMax.DropDownComponent.SelectedValue = this.csUnitValueAmbientMinimum.DropDownComponent.SelectedValue;

            // The checkLoadComplete field is raised only after every value above is in place.
            checkLoadComplete = true;            
            // The tolerance boxes are shown but cannot be typed into.
            this.txtLiquidVelocityTolerance.ReadOnly = true;
            this.txtGasVelocityTolerance.ReadOnly = true;
            this.txtKineticEnergyforsubcriticalflowsTolerance.ReadOnly = true;
            this.txtKineticEnergyforcriticalflowsTolerance.ReadOnly = true;
            this.txtFlashingVelocityTolerance.ReadOnly = true;
            this.txtCavitatingVelocityTolerance.ReadOnly = true;

            // Both labels take localized string 50 of the current language.
            this.lbldBA1.Text = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
            this.lbldBA2.Text = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
            // Hooking change tracking last means none of the writes above set NeedSaving.
            CheckChanges(this.Controls);
        }

        /// <summary>
        /// Fills one commercial offer list from CommonBL.GetCommercialData for the given category,
        /// with a row inserted at the top whose first column is "0" and second "-". The list binds
        /// ID as its value and Details as its display text, and starts with nothing selected. A
        /// selected customer with an ID above zero then supplies a default term, and a non-empty
        /// ProjectBL value under the same name overrides it as the list's text. ControlName is used
        /// as the category, as the column in the customer row and as the ProjectBL field name, so
        /// all three must match.
        /// </summary>
        private void BindCommercialOfferData(RadDropDownList Control, string ControlName)
        {
            DataTable dt = BL.CPQ.CommonBL.GetCommercialData(ControlName);
            DataRow rw = dt.NewRow();

            rw[0] = "0";
            rw[1] = "-";
            dt.Rows.InsertAt(rw, 0);
            Control.DataSource = dt;
            Control.ValueMember = "ID";
            Control.DisplayMember = "Details";
            // Clearing the index keeps a list blank unless the customer or the project supplies a
            // term.
            Control.SelectedIndex = -1;

            // Convert.ToInt32 turns a null SelectedValue into 0, so with no customer selected the
            // lookup is skipped.
            if (Convert.ToInt32(radddlCustName.SelectedValue) > 0)
            {
                DataTable dt1 = BL.CPQ.CommonBL.GetCommercialDataByCustomer(Convert.ToInt32(radddlCustName.SelectedValue));
                // Selection is matched by display text; a missing term leaves nothing selected,
                // and a customer with no row leaves the selection cleared.
                if (dt1.Rows.Count > 0)
                {
                    Control.SelectedText = (dt1.Rows[0][ControlName] != null) ? dt1.Rows[0][ControlName].ToString() : "";
                }
            }
            // A reopened project's stored term is shown in place of the customer's, since
            // SetEditData shows it before these lists are bound.
            if (Convert.ToString(ProjectBL[ControlName]) != string.Empty)
            {
                Control.Text = Convert.ToString(ProjectBL[ControlName]);
            }
        }

        /// <summary>
        /// Creates the Excel application on first use and stores it in xlCommonApp. Later calls
        /// return that same instance while the field is set, so every caller shares one Excel
        /// process, and closing it affects all of them.
        /// </summary>
        private Excel.Application CheckIfExcelPresent()
        {
            // The interop type stands for the Excel program; a ProgID lookup fails on Mono.
            if (typeof(Excel.Application) != null)
            {
                if (xlCommonApp == null)
                {
                    xlCommonApp = new Excel.Application();
                }
            }
            else
                RadMessageBox.Show("Excel Application is not present in your machine !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

            // The result is whatever the field holds, which is null if no instance was created.
            return xlCommonApp;
        }
        /// <summary>
        /// In networked mode, loads the project's line items for its ID, user, revision and GUID.
        /// At the first item whose LILocked value is true, it disables the whole form, shows a
        /// message and returns. Items that are not locked set Enabled to true, but any locked item
        /// ends with the form disabled, whatever came before it. With no rows, or outside networked
        /// mode, Enabled is left as it was.
        /// </summary>
        private void SetEnableDisable()
        {
            if (CommonShared.IsNetworkEnabled)
            {
                LineItemBL lineItem = new LineItemBL(CommonShared.FormMode.SEARCH, ProjectBL.ProjectID, ProjectBL.UserID, 0, 0, ProjectBL.ProjectRevNo, ProjectBL.ProjectGUID, string.Empty);
                // GetList fills the line item object; CurrentRow then selects which row the
                // indexer reads.
                lineItem.GetList();

                if (lineItem.RowCount > 0)
                {
                    for (int i = 0; i < lineItem.RowCount; i++)
                    {
                        lineItem.CurrentRow = i;
                        // A null or empty LILocked counts as unlocked; any other value must
                        // convert with Convert.ToBoolean.
                        if (lineItem["LILocked"] != null && Convert.ToString(lineItem["LILocked"]) != "")
                        {
                            if (Convert.ToBoolean(lineItem["LILocked"]))
                            {
                                this.Enabled = false;
                                RadMessageBox.Show("One or more lineItem is in Locked state! Project Manager is in Disabled state !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return;
                            }
                            else
                            {
                                this.Enabled = true;
                            }
                        }
                        else
                        {
                            this.Enabled = true;
                        }
                    }
                }
            }
        }

        #endregion Methods
    }
}
