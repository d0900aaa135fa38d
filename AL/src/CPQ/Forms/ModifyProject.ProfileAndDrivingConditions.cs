/*
 * Event handlers for the ModifyProject form cover several tasks: sizing a dropdown popup,
 * filtering keystrokes in the city and pin code boxes, and moving currency and region to follow
 * the chosen country. They also bind the offer-type list, keep at least one of five
 * driving-condition boxes ticked, load a saved preference profile into the form, and check two
 * email boxes when focus leaves them. Loading a profile also writes its unit system into the
 * shared CommonShared.SystemUnit. Where the code sets a control's value itself, some handlers are
 * detached and then reattached so their cascading change logic is skipped.
 */
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AL.Common;
using DL.CPQ;
using System.Text.RegularExpressions;
using BL.CPQ;
using RuleEngine;
using System;
using Shared;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Linq;

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
        #region DropDown Open Event Code

        /// <summary>
        /// Sizes the liquid flow rate popup each time it opens, from the current item count, and
        /// keeps its minimum width equal to the dropdown's own width. Vertical scrolling is
        /// switched on before the height is set.
        /// </summary>
        private void ddlLiquidFLowRate_PopupOpened(object sender, System.EventArgs e)  
        {
            int currenDDLWidth = 0;
            currenDDLWidth = this.ddlLiquidFLowRate.Width;
            int totalItems = this.ddlLiquidFLowRate.Items.Count;
            // Allows 20 pixels per item but counts one item fewer. For example, 5 items give 80,
            // so the else branch sets 82 after its 2-pixel margin, and 10 items give 180, which is
            // over 145, so the height is capped at 145. One item gives 0, so the height is 2. No
            // items give -20, so the height is -18.
            int totalpopUpHeight = (totalItems - 1) * 20;
            this.ddlLiquidFLowRate.VerticalScroll.Enabled = true;
            if (totalpopUpHeight > 145)
            {
                this.ddlLiquidFLowRate.Popup.MinimumSize = new Size(currenDDLWidth, 145);
            }
            else
            {
                this.ddlLiquidFLowRate.Popup.MinimumSize = new Size(currenDDLWidth, (totalpopUpHeight + 2));
            }

        }

        #endregion

        private void CSddlQuoteStatus_Leave(object sender, EventArgs e)
        {
        }

        private void CSddlQuoteStatus_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        #region Key Press Triggers

                    /// <summary>
                    /// Filters each typed character in the city box, so typing can add only ASCII
                    /// letters, whitespace and backspace. An accented letter such as 'é' or a digit
                    /// such as '3' is dropped.
                    /// </summary>
                    private void csTextboxCity_KeyPress(object sender, KeyPressEventArgs e)
            {
                // Inside a character class, \b stands for the backspace character, not a word
                // boundary, so backspace is left out of the rejected set and still deletes.
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("[^a-zA-Z\\s\\b]");
                if (re.IsMatch(e.KeyChar.ToString()))
                {
                    // Marking the key as handled stops the text box from inserting the character.
                    e.Handled = true;
                }
            }

            /// <summary>
            /// Pin code counterpart of the city filter: only the digits 0-9 and backspace get
            /// through, so a space or a dash is dropped. Only keystrokes are checked here; pasted
            /// text does not pass through KeyPress.
            /// </summary>
            private void csTextboxPincode_KeyPress(object sender, KeyPressEventArgs e)
            {
                System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("[^0-9\\b]");
                if (re.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }

            /// <summary>
            /// When the country changes, the currency is set only for the two countries compared
            /// below, and the region is then looked up from dtCountry. For any other country, the
            /// currency box keeps whatever it held.
            /// </summary>
            private void csddlcountry_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
            {
                // Convert.ToInt32 turns a null SelectedValue into 0, so having no country selected
                // is compared as 0 rather than throwing.
                if (Convert.ToInt32(csddlcountry.SelectedValue) == Convert.ToInt32(CommonShared.ManufacturingSite.Userindia))
                {
                    // The currency is cleared to null first and then given the new value.
                    radddlCurrency.SelectedValue = null;
                    radddlCurrency.SelectedValue = Convert.ToInt32(CommonShared.Currency.Rupee);
                }
                else if (Convert.ToInt32(csddlcountry.SelectedValue) == Convert.ToInt32(CommonShared.ManufacturingSite.Usercanada))
                {
                    radddlCurrency.SelectedValue = null;
                    radddlCurrency.SelectedValue = Convert.ToInt32(CommonShared.Currency.Dollar);
                }
                
                // Takes the RegionID of the dtCountry row whose CountryID equals the selected
                // country. If no row matches, SingleOrDefault gives 0 for int. If two or more rows
                // share the CountryID, it throws InvalidOperationException.
                this.CSddlRegion.SelectedValue = dtCountry.AsEnumerable()
                                            .Where(reg => reg.Field<int>("CountryID") == Convert.ToInt32(csddlcountry.SelectedValue))
                                            .Select(reg => Convert.ToInt32(reg["RegionID"])).SingleOrDefault();

                csddlcountry.AccessibilityRequested = false;

            }

        #endregion

        #region Dropdown Change triggers

        private void csddlCompanyname_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Fills the offer-type dropdown with two rows, the ProjType values New and Repeat, and
        /// uses the ID column as the value member.
        /// </summary>
        private void BindOfferType()
        {
            DataTable dv = new DataTable();
            // The column is added without a type, so DataColumn makes it a string column, and the
            // two enum values are stored as their number text.
            dv.Columns.Add("ID");
            dv.Rows.Clear();
            dv.Rows.Add(Convert.ToInt32(CommonShared.ProjType.New));
            dv.Rows.Add(Convert.ToInt32(CommonShared.ProjType.Repeat));

            csddlOfferType.ValueMember = "ID";
            // The selection handler is detached while DataSource is assigned, so the selection
            // move caused by binding does not run csddlOfferType_SelectedIndexChanged. It is
            // reattached straight after.
            this.csddlOfferType.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csddlOfferType_SelectedIndexChanged);
            csddlOfferType.DataSource = dv;
            this.csddlOfferType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(csddlOfferType_SelectedIndexChanged);

        }

        #endregion

        #region Driving Conditions change event trigger
        /// <summary>
        /// Enforces the rule that at least one of the five driving-condition boxes stays ticked. It
        /// is called after a box changes, and if all five are now unticked, it ticks the box that
        /// just changed again.
        /// </summary>
        private void checkDrvCondAtLeastOneCheck(RadCheckBox chkBox)
        {
            // Ticking the box again raises its ToggleStateChanged once more, but on that second
            // call one box is ticked, so the check does nothing and there is no loop.
            if (!radChkboxDrvCondFirstHeading.Checked && !radChkboxDrvCondSecondHeading.Checked && !radChkboxDrvCondThirdHeading.Checked && !radChkboxDrvCondFourthHeading.Checked && !radChkboxDrvCondFifthHeading.Checked)
                chkBox.Checked = true;
        }

        /// <summary>
        /// Each of the five toggle handlers passes its own box to the shared check, so the box a
        /// user tries to untick last is the one that gets ticked again.
        /// </summary>
        private void radChkboxDrvCondFirstHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            checkDrvCondAtLeastOneCheck(radChkboxDrvCondFirstHeading);
        }

        private void radChkboxDrvCondSecondHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            checkDrvCondAtLeastOneCheck(radChkboxDrvCondSecondHeading);
        }

        private void radChkboxDrvCondThirdHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            checkDrvCondAtLeastOneCheck(radChkboxDrvCondThirdHeading);
        }

        private void radChkboxDrvCondFourthHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            checkDrvCondAtLeastOneCheck(radChkboxDrvCondFourthHeading);
        }

        private void radChkboxDrvCondFifthHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            checkDrvCondAtLeastOneCheck(radChkboxDrvCondFifthHeading);
        }
        #endregion

        /// <summary>
        /// Loads the profile chosen in ddlProfileName into the form. Partly typed numeric boxes are
        /// first filled with a zero in the current culture's format. Then units, headings, limits,
        /// tolerances, materials, valve options and the five driving-condition boxes are copied
        /// from the profile data.
        /// </summary>
        private void ddlProfileName_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            int index = ddlProfileName.SelectedIndex;
            
            // Index -1 (no selection) and index 0 are both skipped, so choosing the first entry
            // never loads a profile.
            if (ddlProfileName.SelectedIndex != -1 && ddlProfileName.SelectedIndex != 0)
            {
                // The profile is looked up by the logged-in user's id and the selected profile id,
                // and its values are then read from the properties of bl.
                BL.CPQ.UserPreferencesBL bl = new UserPreferencesBL(CommonShared.FormMode.Edit, CommonShared.LoginUserId, Convert.ToInt32(ddlProfileName.SelectedValue));
                double pzero = 0;
                // Zero formatted with the "n" format in the current thread culture, which gives
                // "0.00" under en-US and "0,00" under de-DE, for example.
                string Presultant = Convert.ToString(pzero.ToString("n", CultureInfo.GetCultureInfo((Thread.CurrentThread.CurrentCulture).Name)));
                // A box counts as partly typed when it is empty, holds only a minus sign, or holds
                // only the culture's decimal separator. Any of these is replaced by the formatted
                // zero. The unit-value boxes are compared untrimmed, while the plain text boxes
                // below are trimmed first.
                if ((csUnitValueMinDesignPressure.TextBoxComponent.Text == String.Empty) || (csUnitValueMinDesignPressure.TextBoxComponent.Text == "-") || csUnitValueMinDesignPressure.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = Presultant;
                }
                if ((csUnitValueMaxDesignPressure.TextBoxComponent.Text == String.Empty) || (csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-") || csUnitValueMaxDesignPressure.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = Presultant;
                }
                if ((csUnitValueMinDesignTemperature.TextBoxComponent.Text == String.Empty) || (csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-") || csUnitValueMinDesignTemperature.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = Presultant;
                }
                if ((csUnitValueMaxDesignTemperature.TextBoxComponent.Text == String.Empty) || (csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-") || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = Presultant;
                }
                if ((txtMaximumAllowableNoise.Text.Trim() == String.Empty) || (txtMaximumAllowableNoise.Text.Trim() == "-") || txtMaximumAllowableNoise.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtMaximumAllowableNoise.Text = Presultant;
                }
                if ((txtAdditionalAttenuation.Text.Trim() == String.Empty) || (txtAdditionalAttenuation.Text.Trim() == "-") || txtAdditionalAttenuation.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtAdditionalAttenuation.Text = Presultant;
                }
                if ((txtLiquidVelocityLimit.Text.Trim() == String.Empty) || (txtLiquidVelocityLimit.Text.Trim() == "-") || txtLiquidVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtLiquidVelocityLimit.Text = Presultant;
                }
                if ((txtCavitatingVelocityLimit.Text.Trim() == String.Empty) || (txtCavitatingVelocityLimit.Text.Trim() == "-") || txtCavitatingVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtCavitatingVelocityLimit.Text = Presultant;
                }
                if ((txtGasVelocityLimit.Text.Trim() == String.Empty) || (txtGasVelocityLimit.Text.Trim() == "-") || txtGasVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtGasVelocityLimit.Text = Presultant;
                }
                if ((txtFlashingVelocityLimit.Text.Trim() == String.Empty) || (txtFlashingVelocityLimit.Text.Trim() == "-") || txtFlashingVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtFlashingVelocityLimit.Text = Presultant;
                }
                if ((txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == String.Empty) || (txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-") || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtKineticEnergyforsubcriticalflowsLimit.Text = Presultant;
                }
                if ((txtKineticEnergyforcriticalflowsLimit.Text.Trim() == String.Empty) || (txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-") || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    txtKineticEnergyforcriticalflowsLimit.Text = Presultant;
                }
                // The tolerance boxes also treat "-." as partly typed. That check uses a literal
                // period, whatever the culture's decimal separator is.
                if ((txtLiquidVelocityTolerance.Text.Trim() == String.Empty) || (txtLiquidVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) || (txtLiquidVelocityTolerance.Text.Trim() == "-") || (txtLiquidVelocityTolerance.Text.Trim() == "-."))
                {
                    txtLiquidVelocityTolerance.Text = Presultant;
                }
                if ((txtCavitatingVelocityTolerance.Text.Trim() == String.Empty) || (txtCavitatingVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) || (txtCavitatingVelocityTolerance.Text.Trim() == "-") || (txtCavitatingVelocityTolerance.Text.Trim() == "-."))
                {
                    txtCavitatingVelocityTolerance.Text = Presultant;
                }
                if ((txtFlashingVelocityTolerance.Text.Trim() == String.Empty) || (txtFlashingVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) || (txtFlashingVelocityTolerance.Text.Trim() == "-") || (txtFlashingVelocityTolerance.Text.Trim() == "-."))
                {
                    txtFlashingVelocityTolerance.Text = Presultant;
                }
                if ((txtGasVelocityTolerance.Text.Trim() == String.Empty) || (txtGasVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) || (txtGasVelocityTolerance.Text.Trim() == "-") || (txtGasVelocityTolerance.Text.Trim() == "-."))
                {
                    txtGasVelocityTolerance.Text = Presultant;
                }
                if ((txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == String.Empty) || (txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) || (txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == "-") || (txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == "-."))
                {
                    txtKineticEnergyforsubcriticalflowsTolerance.Text = Presultant;
                }
                if ((txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == String.Empty) || (txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) || (txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == "-") || (txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == "-."))
                {
                    txtKineticEnergyforcriticalflowsTolerance.Text = Presultant;
                }
                
                this.ddlUnitSystem.SelectedValue = (bl.UnitSystem);
                // The profile's unit system is also written to the shared CommonShared.SystemUnit,
                // so any code that reads it afterwards sees the loaded profile's system, not just
                // this dropdown.
                CommonShared.SystemUnit = bl.UnitSystem;
                this.ddlFailPosition.SelectedValue = Convert.ToInt32(bl.FailPosition);
                this.csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue = Convert.ToInt32(bl.AvailableAirSupplyUnit);
                this.csUnitValueAvailableAirSupply.TextBoxComponent.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(bl.AvailableAirSupply));
                this.txtCond1.Text = bl.FirstHeading;
                this.txtCond2.Text = bl.SecondHeading;
                this.txtCond3.Text = bl.ThirdHeading;
                this.txtCond4.Text = bl.FourthHeading;
                this.txtCond5.Text = bl.FifthHeading;
                this.ddlFluid.SelectedValue = Convert.ToInt32(bl.Fluid);
                this.csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(bl.MinDesignPressureUnit);
                // The profile value -777777.7777777 is shown as an empty box instead of being
                // formatted. The test is an exact double equality, so only that exact value is
                // left blank.
                if (bl.MinDesignPressure == -777777.7777777)
                {
                    this.csUnitValueMinDesignPressure.TextBoxComponent.Text = String.Empty;
                }
                else
                {
                    this.csUnitValueMinDesignPressure.TextBoxComponent.Text = BL.CPQ.CommonBL.setPressureValueFormat(Convert.ToDouble(bl.MinDesignPressure));
                }
                this.csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(bl.MaxDesignPressureUnit);
                if (bl.MaxDesignPressure == -777777.7777777)
                {
                    this.csUnitValueMaxDesignPressure.TextBoxComponent.Text = String.Empty;
                }
                else
                {
                    this.csUnitValueMaxDesignPressure.TextBoxComponent.Text = BL.CPQ.CommonBL.setPressureValueFormat(Convert.ToDouble(bl.MaxDesignPressure));
                }
                this.csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = Convert.ToInt32(bl.MinDesignTemperatureUnit);
                if (bl.MinDesignTemperature == -777777.7777777)
                {
                    this.csUnitValueMinDesignTemperature.TextBoxComponent.Text = String.Empty;
                }
                else
                {
                    // The two temperature bounds go through UnitValueFormat_temperature, while the
                    // two pressure bounds above use setPressureValueFormat, so each kind has its
                    // own display format.
                    this.csUnitValueMinDesignTemperature.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(bl.MinDesignTemperature));
                }
                this.csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = Convert.ToInt32(bl.MaxDesignTemperatureUnit);
                if (bl.MaxDesignTemperature == -777777.7777777)
                {
                    this.csUnitValueMaxDesignTemperature.TextBoxComponent.Text = String.Empty;
                }
                else
                {
                    this.csUnitValueMaxDesignTemperature.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(bl.MaxDesignTemperature));
                }
                // These limits are turned to text with plain double-to-string conversion in the
                // current culture, with no shared formatter. For example, 1234.5 becomes "1234.5"
                // under en-US, with no group separator.
                this.txtMaximumAllowableNoise.Text = Convert.ToString(Convert.ToDouble(bl.MaximumAllowableNoise));
                this.txtAdditionalAttenuation.Text = bl.AdditionalAttenuation.ToString();
                this.txtLiquidVelocityLimit.Text = Convert.ToDouble(bl.LiquidVelocityLimit).ToString();
                this.txtCavitatingVelocityLimit.Text = Convert.ToDouble(bl.CavitatingVelocityLimit).ToString();
                this.txtGasVelocityLimit.Text = Convert.ToString(Convert.ToDouble(bl.GasVelocityLimit));
                this.ddlGasFlowRate.SelectedValue = Convert.ToInt32(bl.GasFlowRateUnit);
                this.ddlLiquidFLowRate.SelectedValue = Convert.ToInt32(bl.LiquidFlowRateUnit);
                this.ddlPressure.SelectedValue = Convert.ToInt32(bl.PressureUnit);
                // ddlTemperature_SelectedIndexChanged is detached while the profile's temperature
                // unit is set, so that handler does not run for this change. It is reattached
                // straight after.
                this.ddlTemperature.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
                this.ddlTemperature.SelectedValue = Convert.ToInt32(bl.TemperatureUnit);
                this.ddlTemperature.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
                this.ddlVelocity.SelectedValue = Convert.ToInt32(bl.VelocityUnit);
                this.ddlDensity.SelectedValue = Convert.ToInt32(bl.DensityUnit);
                this.ddlLiquidVelocityUOM.SelectedValue = Convert.ToInt32(bl.LiquidVelocityUOM);
                this.ddlCavitatingVelocityUOM.SelectedValue = Convert.ToInt32(bl.CavitatingVelocityUOM);
                this.ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(bl.FlashingVelocityUOM);
                this.txtLiquidVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(bl.LiquidVelocityTolerance));
                this.txtCavitatingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(bl.CavitatingVelocityTolerance));
                this.txtGasVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(bl.GasVelocityTolerance));
                this.txtFlashingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(bl.FlashingVelocityLimit));
                this.txtKineticEnergyforsubcriticalflowsLimit.Text = Convert.ToString(bl.KineticEnergyforsubcriticalflowsLimit);
                this.txtKineticEnergyforcriticalflowsLimit.Text = Convert.ToString(bl.KineticEnergyforcriticalflowsLimit);
                this.txtKineticEnergyforsubcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(bl.KineticEnergyforsubcriticalflowsTolerance));
                this.txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(bl.KineticEnergyforcriticalflowsTolerance));
                this.txtFlashingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(bl.FlashingVelocityTolerance));
                // The material, valve, actuator and trim selections are assigned exactly as the
                // profile returns them, without the Convert.ToInt32 used for the unit dropdowns
                // above.
                this.csddlActMaterial.SelectedValue = bl.ActuatorMaterial;
                this.csddlBodyMat.SelectedValue = bl.BodyMaterial;
                this.csddlPackingMat.SelectedValue = bl.PackingMaterial;
                this.csddlGasketMat.SelectedValue = bl.GasketMaterial;
                this.csddlRetainerType.SelectedValue = bl.RetainerType;
                this.csddlValve.SelectedValue = bl.Valves;
                this.csddlActuator.SelectedValue = bl.Actuator;
                this.csddlBodyStyle.SelectedValue = bl.BodyStyle;
                this.csddlFlowDir.SelectedValue = bl.FlowDirection;
                this.csddlTrimChar.SelectedValue = bl.Trimcharacteristic;
                this.csddlTrimType.SelectedValue = bl.TrimType;
                // Only the three PercentOpen values 80, 90 and 100 tick a radio button. For any
                // other stored value, the radio buttons keep their current state.
                if (Convert.ToInt32(bl.PercentOpen) == Convert.ToInt32(CommonShared.PercentOpen.Eighty))
                {
                    rdbtn80.IsChecked = true;
                }
                else if (Convert.ToInt32(bl.PercentOpen) == Convert.ToInt32(CommonShared.PercentOpen.Ninety))
                {
                    rdbtn90.IsChecked = true;
                }
                else if (Convert.ToInt32(bl.PercentOpen) == Convert.ToInt32(CommonShared.PercentOpen.Hundred))
                {
                    rdbtn100.IsChecked = true;
                }
                this.csddlTypeofInquiry.SelectedValue = bl.ProjectType;
                this.radchkboxReducedTrimSize.Checked = Convert.ToBoolean(bl.ReducedTrimSize);
                this.radtxtboxActSafetyFactor.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(bl.ActuatorSafetyFactor));
                this.radtxtboxSpringSafetyFactor.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(bl.SpringSafetyFactor));
                // Each assignment raises that box's ToggleStateChanged handler. Because of the
                // at-least-one rule, unticking a box while all the others are unticked ticks it
                // again at once. The later boxes the profile ticks are ticked first, so that rule
                // never keeps a box ticked that the profile leaves unticked.
                if (Convert.ToBoolean(bl.IsDrivingConditionsSecond)) this.radChkboxDrvCondSecondHeading.Checked = true;
                if (Convert.ToBoolean(bl.IsDrivingConditionsThird)) this.radChkboxDrvCondThirdHeading.Checked = true;
                if (Convert.ToBoolean(bl.IsDrivingConditionsFourth)) this.radChkboxDrvCondFourthHeading.Checked = true;
                if (Convert.ToBoolean(bl.IsDrivingConditionsFifth)) this.radChkboxDrvCondFifthHeading.Checked = true;
                // Each box is now set to the profile's exact state, from First to Fifth. If the
                // profile ticks none, the box whose unticking empties the group is ticked again by
                // the at-least-one rule. Starting from all five ticked, that is Fifth, and
                // starting with only First ticked, it is First.
                if (Convert.ToBoolean(bl.IsDrivingConditionsFirst))
                {
                    this.radChkboxDrvCondFirstHeading.Checked = true;
                }
                else
                {
                    this.radChkboxDrvCondFirstHeading.Checked = false;
                }
                if (Convert.ToBoolean(bl.IsDrivingConditionsSecond))
                {
                    this.radChkboxDrvCondSecondHeading.Checked = true;
                }
                else
                {
                    this.radChkboxDrvCondSecondHeading.Checked = false;
                }
                if (Convert.ToBoolean(bl.IsDrivingConditionsThird))
                {
                    this.radChkboxDrvCondThirdHeading.Checked = true;
                }
                else
                {
                    this.radChkboxDrvCondThirdHeading.Checked = false;
                }
                if (Convert.ToBoolean(bl.IsDrivingConditionsFourth))
                {
                    this.radChkboxDrvCondFourthHeading.Checked = true;
                }
                else
                {
                    this.radChkboxDrvCondFourthHeading.Checked = false;
                }
                if (Convert.ToBoolean(bl.IsDrivingConditionsFifth))
                {
                    this.radChkboxDrvCondFifthHeading.Checked = true;
                }
                else
                {
                    this.radChkboxDrvCondFifthHeading.Checked = false;
                }
            }
            // Runs whether or not a profile was loaded, including for index 0 and -1.
            ddlProfileName.AccessibilityRequested = false;
        }

        #region Paste Operations Clearing CLipboard
        /// <summary>
        /// Empties the system-wide clipboard when the pin code box gets focus, so whatever was
        /// copied before, in this form or in any other application, cannot be pasted into it. The
        /// KeyPress digit filter does not see pasted text.
        /// </summary>
        private void csTextboxPincode_Enter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Clipboard.Clear();
        }
        #endregion

        #region Email Validation

        /// <summary>
        /// Checks the customer email once focus leaves the box. Text that is empty or only
        /// whitespace skips the check.
        /// </summary>
        private void radtxtCustEmail_Leave(object sender, EventArgs e)
        {
            if (radtxtCustEmail.Text.Trim() != String.Empty)
            {
                Match match = Regex.Match(this.radtxtCustEmail.Text.Trim(), @"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");
                if (!match.Success)
                {
                    // On failure, the message is shown, the box is emptied and focus goes back to
                    // it. Because the text is now empty, leaving the box again passes without a
                    // second message.
                    RadMessageBox.Show(@"This is not a valid email address. Please enter valid email address to continue.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    this.radtxtCustEmail.Text = string.Empty;
                    this.radtxtCustEmail.Focus();
                }
            }
        }

        /// <summary>
        /// Same check, message and reset as the customer email handler above, applied to
        /// radtxtEmail.
        /// </summary>
        private void radtxtEmail_Leave(object sender, EventArgs e)
        {
            if (radtxtEmail.Text.Trim() != String.Empty)
            {
                Match match = Regex.Match(this.radtxtEmail.Text.Trim(), @"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");
                if (!match.Success)
                {

                    RadMessageBox.Show(@"This is not a valid email address. Please enter valid email address to continue.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    this.radtxtEmail.Text = string.Empty;
                    this.radtxtEmail.Focus();
                }
            }
        }
        #endregion
    }
}
