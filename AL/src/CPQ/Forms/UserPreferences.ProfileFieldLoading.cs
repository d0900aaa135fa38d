/*
 * Fills the user-preferences form from a saved profile when a profile is picked, and keeps a few
 * of its inputs consistent. The profile handler builds a UserPreferencesBL for the logged-in user
 * and chosen profile, then copies its values into text boxes, unit drop-downs, check boxes and
 * radio buttons. SetAttributes then rebuilds the attribute grids from the same object, and one of
 * two personalization grids is bound. The profile handler also writes CommonShared.SystemUnit and
 * the form's hashTbl, which other code can read. The remaining handlers keep the two ambient units
 * in step, filter keystrokes in numeric boxes and size the fluid popup.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using AL.Common;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using AL.Common.DraviNo;

namespace AL.CPQ.Forms
{
    public partial class UserPreferences : ModalForm
    {
        /// <summary>
        /// Loads the selected profile into every field of the form. Nothing picked, or "---Select---"
        /// (0), skips loading but still clears AccessibilityRequested at the end.
        /// </summary>
        private void ddlProfileName_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (SelectedProfileId() != 0)
            {
                // Constructing the business object in Copy mode (one profile of the user) fetches the profile for the
                // logged-in user. ProfileID and UserID are taken from what it returned, not from
                // the list value.
                var BL = new UserPreferencesBL(CommonShared.FormMode.Copy, CommonShared.LoginUserId, Convert.ToInt32(ddlProfileName.SelectedValue));
                ProfileID = BL.ProfileID;
                UserID = BL.UserID;
                
                // t is zero formatted with the "n" specifier in the current culture. For example,
                // it is "0.00" under en-US and "0,00" under de-DE, so the filler matches the
                // separator the user sees.
                var temp = 0.0;
                var t = Convert.ToString(temp.ToString("n",
                                CultureInfo.GetCultureInfo(Thread.CurrentThread.CurrentCulture.Name)));

                // A box holding nothing, a lone minus sign or only the culture's decimal separator
                // gets the zero string. These four design boxes are compared without trimming.
                if (csUnitValueMinDesignPressure.TextBoxComponent.Text == string.Empty
                    || csUnitValueMinDesignPressure.TextBoxComponent.Text == "-"
                    || csUnitValueMinDesignPressure.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = t;
                }

                if (csUnitValueMaxDesignPressure.TextBoxComponent.Text == string.Empty
                    || csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-"
                    || csUnitValueMaxDesignPressure.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = t;
                }

                if (csUnitValueMinDesignTemperature.TextBoxComponent.Text == string.Empty
                    || csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-"
                    || csUnitValueMinDesignTemperature.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = t;
                }

                if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text == string.Empty
                    || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-"
                    || csUnitValueMaxDesignTemperature.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                {
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = t;
                }

                // The plain text boxes are trimmed before the check and also accept "-." as a
                // partial entry. So "  - " becomes the zero string, but "-5" is left alone.
                if (txtMaximumAllowableNoise.Text.Trim() == string.Empty
                    || txtMaximumAllowableNoise.Text.Trim() == "-"
                    || txtMaximumAllowableNoise.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtMaximumAllowableNoise.Text.Trim() == "-.")
                {
                    txtMaximumAllowableNoise.Text = t;
                }

                if (txtAdditionalAttenuation.Text.Trim() == string.Empty
                    || txtAdditionalAttenuation.Text.Trim() == "-"
                    || txtAdditionalAttenuation.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtAdditionalAttenuation.Text.Trim() == "-.")
                {
                    txtAdditionalAttenuation.Text = t;
                }

                if (txtLiquidVelocityLimit.Text.Trim() == string.Empty
                    || txtLiquidVelocityLimit.Text.Trim() == "-"
                    || txtLiquidVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtLiquidVelocityLimit.Text.Trim() == "-.")
                {
                    txtLiquidVelocityLimit.Text = t;
                }

                if (txtCavitatingVelocityLimit.Text.Trim() == string.Empty
                    || txtCavitatingVelocityLimit.Text.Trim() == "-"
                    || txtCavitatingVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtCavitatingVelocityLimit.Text.Trim() == "-.")
                {
                    txtCavitatingVelocityLimit.Text = t;
                }

                if (txtGasVelocityLimit.Text.Trim() == string.Empty
                    || txtGasVelocityLimit.Text.Trim() == "-"
                    || txtGasVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtGasVelocityLimit.Text.Trim() == "-.")
                {
                    txtGasVelocityLimit.Text = t;
                }

                if (txtFlashingVelocityLimit.Text.Trim() == string.Empty
                    || txtFlashingVelocityLimit.Text.Trim() == "-"
                    || txtFlashingVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtFlashingVelocityLimit.Text.Trim() == "-.")
                {
                    txtFlashingVelocityLimit.Text = t;
                }

                if (txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == string.Empty
                    || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-"
                    || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-.")
                {
                    txtKineticEnergyforsubcriticalflowsLimit.Text = t;
                }

                if (txtKineticEnergyforcriticalflowsLimit.Text.Trim() == string.Empty
                    || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-"
                    || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                    || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-.")
                {
                    txtKineticEnergyforcriticalflowsLimit.Text = t;
                }

                // Each unit drop-down is set before its number, so the formatted value appears
                // beside the unit it was stored in. Both ambient values go through the temperature
                // formatter.
                csUnitValueAmbientMax.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MaxAmbientTempUnit);
                csUnitValueAmbientMax.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(BL.MaximumAmbientTemp));

                csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MinAmbientTempUnit);
                csUnitValueAmbientMinimum.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(BL.MinimumAmbientTemp));

                txtUserPhone.Text = BL.UserPhone.ToString();
                txtUserEmail.Text = BL.UserEmail.ToString();
                txtUserType.Text = BL.UserType.ToString();
                ddlUnitSystem.SelectedValue = BL.UnitSystem;
                // The unit system is also written to shared static state, so any code that reads
                // CommonShared.SystemUnit after this point sees the loaded profile's system.
                CommonShared.SystemUnit = BL.UnitSystem;

                ddlFailPosition.SelectedValue = Convert.ToInt32(BL.FailPosition);

                csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue = Convert.ToInt32(BL.AvailableAirSupplyUnit);
                // The air supply value uses the general number format, not the pressure or
                // temperature formatter used for the design fields below.
                csUnitValueAvailableAirSupply.TextBoxComponent.Text = CommonBL.SetCommonFormat(Convert.ToDouble(BL.AvailableAirSupply));

                txtFirstHeading.Text = BL.FirstHeading;
                txtSecondHeading.Text = BL.SecondHeading;
                txtThirdHeading.Text = BL.ThirdHeading;
                txtFourthHeading.Text = BL.FourthHeading;
                txtFifthHeading.Text = BL.FifthHeading;
                txtSixthHeading.Text = BL.SixthHeading;
                txtSeventhheading.Text = BL.SeventhHeading;
                txtboxEighthheading.Text = BL.EighthHeading;
                txtninthheading.Text = BL.NinthHeading;
                txttenthHeading.Text = BL.TenthHeading;

                ddlFluid.SelectedValue = Convert.ToInt32(BL.Fluid);

                csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MinDesignPressureUnit);

                // The stored value is compared exactly with -777777.7777777. Only that exact
                // double leaves the box empty; any other value, including zero, is formatted and
                // shown.
                if (BL.MinDesignPressure == -777777.7777777)
                {
                    csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
                }
                else
                {
                    csUnitValueMinDesignPressure.TextBoxComponent.Text =CommonBL.setPressureValueFormat(Convert.ToDouble(BL.MinDesignPressure));
                }

                csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MaxDesignPressureUnit);
                if (BL.MaxDesignPressure == -777777.7777777)
                {
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;
                }
                else
                {
                    csUnitValueMaxDesignPressure.TextBoxComponent.Text =CommonBL.setPressureValueFormat(Convert.ToDouble(BL.MaxDesignPressure));
                }

                csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MinDesignTemperatureUnit);

                if (BL.MinDesignTemperature == -777777.7777777)
                {
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;
                }

                else
                {
                    // Design temperatures use the temperature formatter, and design pressures use
                    // setPressureValueFormat.
                    csUnitValueMinDesignTemperature.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(BL.MinDesignTemperature));
                }

                csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MaxDesignTemperatureUnit);

                if (BL.MaxDesignTemperature == -777777.7777777)
                {
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;
                }

                else
                {
                    csUnitValueMaxDesignTemperature.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(BL.MaxDesignTemperature));
                }
                csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MinAmbientTempUnit);

                csUnitValueAmbientMax.DropDownComponent.SelectedValue = Convert.ToInt32(BL.MaxAmbientTempUnit);

                // These values go through double and then Convert.ToString, which uses the current
                // culture and drops trailing zeros. For example, 2.50 shows as "2.5", and as "2,5"
                // under a comma culture.
                txtMaximumAllowableNoise.Text = Convert.ToString(Convert.ToDouble(BL.MaximumAllowableNoise));
                // Additional attenuation is shown through its own ToString rather than being
                // converted to double first.
                txtAdditionalAttenuation.Text = BL.AdditionalAttenuation.ToString();
                txtFlashingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(BL.FlashingVelocityLimit));
                txtLiquidVelocityLimit.Text = Convert.ToString(Convert.ToDouble(BL.LiquidVelocityLimit));
                txtCavitatingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(BL.CavitatingVelocityLimit));
                txtGasVelocityLimit.Text = Convert.ToString(Convert.ToDouble(BL.GasVelocityLimit));
                ddlGasFlowRate.SelectedValue = Convert.ToInt32(BL.GasFlowRateUnit);
                ddlLiquidFLowRate.SelectedValue = Convert.ToInt32(BL.LiquidFlowRateUnit);
                // The pressure, temperature and velocity handlers are detached while the stored
                // unit is selected and reattached straight after. Without this, loading a profile
                // would run their change logic as if the user had switched units.
                ddlPressure.SelectedIndexChanged -= ddlPressure_SelectedIndexChanged;
                ddlPressure.SelectedValue = Convert.ToInt32(BL.PressureUnit);
                ddlPressure.SelectedIndexChanged += ddlPressure_SelectedIndexChanged;
                ddlTemperature.SelectedIndexChanged -= ddlTemperature_SelectedIndexChanged;
                ddlTemperature.SelectedValue = Convert.ToInt32(BL.TemperatureUnit);
                ddlTemperature.SelectedIndexChanged += ddlTemperature_SelectedIndexChanged;
                ddlVelocity.SelectedIndexChanged -= ddlVelocity_SelectedIndexChanged;
                ddlVelocity.SelectedValue = Convert.ToInt32(BL.VelocityUnit);
                ddlVelocity.SelectedIndexChanged += ddlVelocity_SelectedIndexChanged;
                ddlViscocity.SelectedValue = Convert.ToInt32(BL.ViscosityUnit);
                ddlDensity.SelectedValue = Convert.ToInt32(BL.DensityUnit);
                // Language and the material, valve, style and currency lists are selected by the
                // stored value directly, without converting it to int.
                ddlselectLang.SelectedValue = BL.Language;
                ddlLiquidVelocityUOM.SelectedIndexChanged -= ddlLiquidVelocityUOM_SelectedIndexChanged;
                ddlLiquidVelocityUOM.SelectedValue = Convert.ToInt32(BL.LiquidVelocityUOM);
                ddlLiquidVelocityUOM.SelectedIndexChanged += ddlLiquidVelocityUOM_SelectedIndexChanged;
                ddlCavitatingVelocityUOM.SelectedIndexChanged -= ddlCavitatingVelocityUOM_SelectedIndexChanged;
                ddlCavitatingVelocityUOM.SelectedValue = Convert.ToInt32(BL.CavitatingVelocityUOM);
                ddlCavitatingVelocityUOM.SelectedIndexChanged += ddlCavitatingVelocityUOM_SelectedIndexChanged;
                csddlActMaterial.SelectedValue = BL.ActuatorMaterial;
                csddlBodyMat.SelectedValue = BL.BodyMaterial;
                csddlPackingMat.SelectedValue = BL.PackingMaterial;
                csddlGasketMat.SelectedValue = BL.GasketMaterial;
                csddlRetainerType.SelectedValue = BL.RetainerType;
                csddlValve.SelectedValue = BL.Valves;
                csddlActuator.SelectedValue = BL.Actuator;
                csddlBodyStyle.SelectedValue = BL.BodyStyle;
                csddlFlowDir.SelectedValue = BL.FlowDirection;
                csddlTrimChar.SelectedValue = BL.Trimcharacteristic;
                csddlTrimType.SelectedValue = BL.TrimType;
                ddlCurrency.SelectedValue = BL.Currency;
                radddldefaultfilter.SelectedValue = BL.DefaultProjectFilter;
                CheckConfirmDelete.Checked = Convert.ToBoolean(BL.ConfirmOnDeletion);
                radchkValidSpecoptions.Checked = Convert.ToBoolean(BL.ShowValidSpecvalues);
                // Only the three PercentOpen values select a radio button. Any other stored value
                // leaves the radio group as it was, so the previous selection stays visible.
                if (Convert.ToInt32(BL.PercentOpen) == Convert.ToInt32(CommonShared.PercentOpen.Percentone))
                {
                    rdbt80.IsChecked = true;
                }
                else if (Convert.ToInt32(BL.PercentOpen) == Convert.ToInt32(CommonShared.PercentOpen.Percenttwo))
                {
                    rdbt90.IsChecked = true;
                }
                else if (Convert.ToInt32(BL.PercentOpen) == Convert.ToInt32(CommonShared.PercentOpen.Percentthree))
                {
                    rdbt100.IsChecked = true;
                }
                radchkboxReducedTrimSize.Checked = Convert.ToBoolean(BL.ReducedTrimSize);
                
                // Both safety factors use the general number format, while the velocity and
                // tolerance boxes use plain culture formatting.
                radtxtboxActSafetyFactor.Text =CommonBL.SetCommonFormat( Convert.ToDouble(BL.ActuatorSafetyFactor));
                radtxtboxSpringSafetyFactor.Text = CommonBL.SetCommonFormat(Convert.ToDouble(BL.SpringSafetyFactor));
               
                // Each driving-conditions box is set explicitly both ways. The later boxes the
                // profile ticks are ticked first, so the at-least-one rule of the toggle handlers
                // never keeps a previous profile's tick.
                if (Convert.ToBoolean(BL.IsDrivingConditionsSecond)) radChkboxDrvCondSecondHeading.Checked = true;
                if (Convert.ToBoolean(BL.IsDrivingConditionsThird)) radChkboxDrvCondThirdHeading.Checked = true;
                if (Convert.ToBoolean(BL.IsDrivingConditionsFourth)) radChkboxDrvCondFourthHeading.Checked = true;
                if (Convert.ToBoolean(BL.IsDrivingConditionsFifth)) radChkboxDrvCondFifthHeading.Checked = true;
                if (Convert.ToBoolean(BL.IsDrivingConditionsFirst))
                {
                    radChkboxDrvCondFirstHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondFirstHeading.Checked = false;
                }
                if (Convert.ToBoolean(BL.IsDrivingConditionsSecond))
                {
                    radChkboxDrvCondSecondHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondSecondHeading.Checked = false;
                }
                if (Convert.ToBoolean(BL.IsDrivingConditionsThird))
                {
                    radChkboxDrvCondThirdHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondThirdHeading.Checked = false;
                }
                if (Convert.ToBoolean(BL.IsDrivingConditionsFourth))
                {
                    radChkboxDrvCondFourthHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondFourthHeading.Checked = false;
                }
                if (Convert.ToBoolean(BL.IsDrivingConditionsFifth))
                {
                    radChkboxDrvCondFifthHeading.Checked = true;
                }
                else
                {
                    radChkboxDrvCondFifthHeading.Checked = false;
                }
                // SetAttributes runs after the scalar fields because it reads
                // UserPreferencesPersonalizations from the same business object and resets
                // hashTbl.
                SetAttributes(BL);
                CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAvailableAirSupply.radDropDownList1.SelectedValue);
                CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMaxDesignTemperature.radDropDownList1.SelectedValue);
                CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMaxDesignPressure.radDropDownList1.SelectedValue);
                CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMinDesignTemperature.radDropDownList1.SelectedValue);
                CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMinDesignPressure.radDropDownList1.SelectedValue);
                radtxtRepPhone.Text = BL.RepresentativePhone;
                radtxtName.Text = BL.RepresentativeName;
                radtxtEmail.Text = BL.RepresentativeEmail;
                radtxtAddress.Text = BL.RepresentativeAddress;
                csddlCompanyname.SelectedValue = BL.ManufacturingCompanyName;
                // The site shown is the profile's own site (not its representative address), given as
                // text like the ids of the site list.
                csddlManSite.SelectedValue = Convert.ToString(BL.Manufacutringsite);
                csddlProjType.SelectedValue = Convert.ToString(BL.ProjType);
                ddlLiquidVelocityUOM.SelectedIndexChanged -= ddlLiquidVelocityUOM_SelectedIndexChanged;
                ddlLiquidVelocityUOM.SelectedValue = BL.LiquidVelocityUOM;
                ddlLiquidVelocityUOM.SelectedIndexChanged += ddlLiquidVelocityUOM_SelectedIndexChanged;
                ddlCavitatingVelocityUOM.SelectedIndexChanged -= ddlCavitatingVelocityUOM_SelectedIndexChanged;
                ddlCavitatingVelocityUOM.SelectedValue = BL.CavitatingVelocityUOM;
                ddlCavitatingVelocityUOM.SelectedIndexChanged += ddlCavitatingVelocityUOM_SelectedIndexChanged;
                ddlFlashingVelocityUOM.SelectedIndexChanged -= ddlFlashingVelocityUOM_SelectedIndexChanged;
                ddlFlashingVelocityUOM.SelectedValue = BL.FlashingVelocityUOM;
                ddlFlashingVelocityUOM.SelectedIndexChanged += ddlFlashingVelocityUOM_SelectedIndexChanged;
                // Tolerances are shown as doubles, whereas the two kinetic-energy limits below are
                // converted to int.
                txtLiquidVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(BL.LiquidVelocityTolerance));
                txtCavitatingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(BL.CavitatingVelocityTolerance));
                txtGasVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(BL.GasVelocityTolerance));
                // Convert.ToInt32 rounds a fractional double to the nearest whole number, with
                // halves going to the even number. For example, 12.5 shows as "12" and 13.5 as
                // "14".
                txtKineticEnergyforsubcriticalflowsLimit.Text = Convert.ToString(Convert.ToInt32(BL.KineticEnergyforsubcriticalflowsLimit));
                txtKineticEnergyforcriticalflowsLimit.Text = Convert.ToString(Convert.ToInt32(BL.KineticEnergyforcriticalflowsLimit));
                txtKineticEnergyforsubcriticalflowsTolerance.Text =Convert.ToString(Convert.ToDouble(BL.KineticEnergyforsubcriticalflowsTolerance));
                txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(BL.KineticEnergyforcriticalflowsTolerance));
                txtFlashingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(BL.FlashingVelocityTolerance));
                txtuserLastName.Text = BL.LastName;

                txtPassword.Text = BL.Password;
                txtSignature.Text=BL.Signature;
                txtCheckedBy.Text = BL.CheckedBy;
                txtApprovedBy.Text = BL.ApprovedBy;

                // The shared IsPersonalizationCustom flag decides which personalization grid is
                // bound for the loaded profile.
                if (CommonShared.IsPersonalizationCustom)
                {
                    BindPersonalizationSecondGrid();
                }
                else
                {
                    BindPersonalizationFirstGrid();
                }
            }

            // This runs whether or not a profile was loaded, so the flag is cleared even when the
            // selection is 0.
            ddlProfileName.AccessibilityRequested = false;
        }

        /// <summary>
        /// Copies the minimum ambient unit into the maximum ambient unit, so both ambient
        /// temperatures are entered in one unit. A null selection copies nothing and leaves the
        /// maximum unit unchanged.
        /// </summary>
        public void csUnitValueAmbientMinimum_selectedIndexChange(object sender, PositionChangedEventArgs e)
        {
            if (csUnitValueAmbientMinimum.DropDownComponent.SelectedValue != null)
            {
                csUnitValueAmbientMax.DropDownComponent.SelectedValue = csUnitValueAmbientMinimum.DropDownComponent.SelectedValue;
            }            
        }
        /// <summary>
        /// Rebuilds the selected-attributes grid from the profile's personalization list and shades
        /// matching rows in the all-attributes grid. hashTbl holds one entry per ProductTypeId,
        /// mapped to the AttributeId of the first personalization with that product type. An empty
        /// list leaves the selected grid empty and the all-attributes rows white.
        /// </summary>
        private void SetAttributes(UserPreferencesBL UserPreferencesBL)
        {

            // The data source is detached and every remaining row is reset to white, so no shading
            // from a previously loaded profile is kept.
            RadLineitemAllComp.DataSource = null;
            for (int i = 0; i < RadLineitemAllComp.Rows.Count; i++)
            {
                RadLineitemAllComp.Rows[i].Cells["AttributeName"].Style.BackColor = System.Drawing.Color.White;
            }
            RadLineitemSelectedComp.Rows.Clear();
            // A fresh table replaces the previous one, so only this profile's entries decide the
            // shading.
            hashTbl = new Hashtable();
            if (UserPreferencesBL.UserPreferencesPersonalizations.Count > 0)
            {

                for (int i = 0; i < UserPreferencesBL.UserPreferencesPersonalizations.Count; i++)
                {
                    // The Contains check keeps the first AttributeId for each product type. A
                    // later duplicate product type adds a grid row but no table entry, and
                    // Hashtable.Add would otherwise throw on the repeated key.
                    if (!hashTbl.Contains(Convert.ToInt32(UserPreferencesBL.UserPreferencesPersonalizations[i].ProductTypeId)))
                    {
                        hashTbl.Add(Convert.ToInt32(UserPreferencesBL.UserPreferencesPersonalizations[i].ProductTypeId), UserPreferencesBL.UserPreferencesPersonalizations[i].AttributeId);
                    }
                    // Each row holds the display text that CommonShared.GetString returns for the
                    // attribute id, then the attribute id and the product type id. Rows are added
                    // in list order.
                    RadLineitemSelectedComp.Rows.Add(CommonShared.GetString(Convert.ToInt32(UserPreferencesBL.UserPreferencesPersonalizations[i].AttributeId)), UserPreferencesBL.UserPreferencesPersonalizations[i].AttributeId, UserPreferencesBL.UserPreferencesPersonalizations[i].ProductTypeId);
                }
                // When at least one row exists, the first row becomes current and selected, so a
                // selection is ready before the user clicks.
                if (RadLineitemSelectedComp.Rows.Count != 0)
                {
                    RadLineitemSelectedComp.Rows[0].IsCurrent = true;
                    RadLineitemSelectedComp.Rows[0].Cells["AttributeName"].IsSelected = true;
                    RadLineitemSelectedComp.Rows[0].IsSelected = true;
                }
                for (int j = 0; j < RadLineitemAllComp.Rows.Count; j++)
                {
                    RadLineitemAllComp.Rows[j].Cells["AttributeName"].Style.CustomizeFill = true;
                    RadLineitemAllComp.Rows[j].Cells["AttributeName"].Style.GradientStyle = GradientStyles.Solid;
                    // Solid fill must be enabled for BackColor to take effect. A row is shaded
                    // light gray when its AttributeID value is found among the keys of hashTbl;
                    // otherwise it is white.
                    if (hashTbl.ContainsKey(Convert.ToInt32(RadLineitemAllComp.Rows[j].Cells["AttributeID"].Value)) == true)
                    {
                        RadLineitemAllComp.Rows[j].Cells["AttributeName"].Style.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        RadLineitemAllComp.Rows[j].Cells["AttributeName"].Style.BackColor = Color.White;
                    }
                }
            }
        }
        /// <summary>
        /// Filters keystrokes for whichever RadTextBox raises it, so only whole-number text that
        /// CommonBL.validateDecimal accepts can be typed. Setting e.Handled to true swallows the
        /// key.
        /// </summary>
        private void txtMaximumAllowableNoise_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool skipFirstCheck = false;
            bool isNavigationKeys = false;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                isNavigationKeys = true;
            }
            else
            {
                isNavigationKeys = false;
                string strValue;
                // The validator receives the text as it would look after the key. With a
                // selection, the selected text is replaced by the key. Otherwise the key is
                // inserted at the caret, so "12" with the caret at 1 and '5' typed gives "152".
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    strValue = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText,
                                                                         e.KeyChar.ToString());
                }
                else
                {
                    strValue = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart,
                                                                   e.KeyChar.ToString());
                }
                // validateDecimal's result becomes e.Handled directly, so true rejects the key.
                // skipFirstCheck is always false here.
                e.Handled = CommonBL.validateDecimal(strValue, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 0, e.KeyChar, skipFirstCheck);
            }
            // The period and comma are always rejected, whatever the validator decides, so no
            // decimal separator can be typed in either culture.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
            // This block is reached for rejected keys and for every control character. Among
            // control characters, only backspace and char 22 are let through.
            if (e.Handled || isNavigationKeys)
            {
               if(e.KeyChar==(char)8)
                    return;
                else if (e.KeyChar == (char)22)
                {
                    // Char 22 is the Ctrl+V character, so pasting is allowed. Pasted text does not
                    // pass through validateDecimal.
                    e.Handled = false;
                    return;
                }
            
                // Other control characters, such as Enter or Ctrl+C, are swallowed here, and keys
                // already rejected stay rejected.
                e.Handled = true;
            }

        }

        /// <summary>
        /// Sizes the fluid drop-down popup to the list's width and a height that grows with the
        /// item count, up to a fixed limit.
        /// </summary>
        private void ddlFluid_PopupOpened(object sender, EventArgs e)
        {
            int Width=0;
            Width = ddlFluid.Width;

            int items=0;
             items=ddlFluid.Items.Count;

            // The height allows 20 pixels for each item after the first. For example, 5 items give
            // 80.
            int Height=((items-1)*20);

            ddlFluid.VerticalScroll.Enabled = true;
            // The popup height is capped at 145, so 10 items (180) show 145 with scrolling
            // enabled. Smaller lists get 2 extra pixels, so 5 items give a height of 82.
            if (Height > 145)
            {
                ddlFluid.Popup.MinimumSize = new Size(Width,145);
            }
            else
            {
                ddlFluid.Popup.MinimumSize = new Size(Width, Height+2);
            }

        }
        
    }
}
