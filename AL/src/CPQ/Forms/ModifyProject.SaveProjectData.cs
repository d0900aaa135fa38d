/*
 * Collects every input on the project form into the shared ProjectBL object and persists it
 * through ProjectBL.Save. SaveData works in phases. First it rewrites incomplete numeric entries,
 * such as a lone minus sign or decimal separator, to a culture-formatted zero. Then it checks
 * three minimum/maximum pairs and returns without saving at the first pair whose minimum exceeds
 * its maximum. After that it copies the values into ProjectBL, resolving customer, industry and
 * process IDs through CommonBL and updating the customer's commercial terms before the project is
 * saved. formMode decides whether creation data is stamped (Add) or a status change date is
 * recorded (Edit), and several fields keep the value ProjectBL already held when their control is
 * empty or unchosen.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using System.Globalization;
using AL.Common;
using BL.CPQ;
#endregion
namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
        /// <summary>
        /// To save project.
        /// </summary>
        private void SaveData()
        {
            // db exists only to be formatted; the resulting string is what SaveData writes back
            // into any numeric box whose entry is incomplete.
            double db = 0;
            string sEmpty = Convert.ToString(db.ToString("n", CultureInfo.GetCultureInfo(Thread.CurrentThread.CurrentCulture.Name)));
            // A lone "-", a lone decimal separator or "-." cannot be parsed as a number, so such
            // partial entries become zero. An empty minimum design pressure is left empty here:
            // the range check reads it as "0", and the save further down stores a fixed value for
            // it.
            if (csUnitValueMinDesignPressure.TextBoxComponent.Text == "-." || csUnitValueMinDesignPressure.TextBoxComponent.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMinDesignPressure.TextBoxComponent.Text.Trim() == "-")
            {
                csUnitValueMinDesignPressure.TextBoxComponent.Text = sEmpty;
            }
            // Same rule for the maximum design pressure; an empty box stays empty.
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text == "-." || csUnitValueMaxDesignPressure.TextBoxComponent.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMaxDesignPressure.TextBoxComponent.Text.Trim() == "-")
            {
                csUnitValueMaxDesignPressure.TextBoxComponent.Text = sEmpty;
            }
            // Same rule for the minimum design temperature; an empty box stays empty.
            if (csUnitValueMinDesignTemperature.TextBoxComponent.Text == "-." || csUnitValueMinDesignTemperature.TextBoxComponent.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMinDesignTemperature.TextBoxComponent.Text.Trim() == "-")
            {
                csUnitValueMinDesignTemperature.TextBoxComponent.Text = sEmpty;
            }
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "-." || csUnitValueMaxDesignTemperature.TextBoxComponent.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueMaxDesignTemperature.TextBoxComponent.Text.Trim() == "-")
            {
                csUnitValueMaxDesignTemperature.TextBoxComponent.Text = sEmpty;
            }

            // Unlike the design fields, an empty ambient minimum is also replaced by the formatted
            // zero, because the ambient texts are later parsed with no empty-string fallback when
            // copied into ProjectBL.
            if (csUnitValueAmbientMinimum.TextBoxComponent.Text == string.Empty || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-" || csUnitValueAmbientMinimum.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMinimum.TextBoxComponent.Text == "-.")
            {
                csUnitValueAmbientMinimum.TextBoxComponent.Text = sEmpty;
            }
            // After this, the maximum ambient text is either user input or the culture-formatted
            // zero, which the range check and the save below can parse.
            if (csUnitValueAmbientMax.TextBoxComponent.Text == string.Empty || csUnitValueAmbientMax.TextBoxComponent.Text == "-" || csUnitValueAmbientMax.TextBoxComponent.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || csUnitValueAmbientMax.TextBoxComponent.Text == "-.")
            {
                csUnitValueAmbientMax.TextBoxComponent.Text = sEmpty;
            }

            // Range checks run in the order ambient, design pressure, design temperature and stop
            // at the first failure. Example: minimum 25 and maximum 10 gives 25 > 10, so the error
            // is shown, the maximum box is cleared and focused, and SaveData returns before
            // anything is written to ProjectBL or saved. Equal values pass.
            if (Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMax.TextBoxComponent.Text))
            {
                RadMessageBox.Show("Maximun Ambient temperature should be greater than or equal to Minimun Ambient temperature", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                // On the next attempt the cleared maximum is empty, and the normalization above
                // turns it back into zero, so with a positive minimum this check fails again until
                // a maximum is typed.
                csUnitValueAmbientMax.TextBoxComponent.Text = "";
                csUnitValueAmbientMax.Focus();
                this.ActiveControl = csUnitValueAmbientMax;
                return;
            }
            // An empty design box counts as 0 here only for the comparison. Example: minimum 5
            // with an empty maximum compares 5 > 0 and is rejected, while an empty minimum with
            // maximum 5 passes.
            if (Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignPressure.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignPressure.TextBoxComponent.Text))
            {
                RadMessageBox.Show("Maximun Design Pressure should be greater than or equal to Minimun Design Pressure", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                // The cleared maximum stays empty, because the earlier normalization leaves empty
                // design boxes alone, so the next attempt compares the minimum against 0 again.
                csUnitValueMaxDesignPressure.TextBoxComponent.Text = "";
                csUnitValueMaxDesignPressure.Focus();
                this.ActiveControl = csUnitValueMaxDesignPressure;
                return;
            }

            // Same rule for design temperature; a negative minimum with an empty maximum, e.g. -20
            // against 0, passes the check.
            if (Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignTemperature.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignTemperature.TextBoxComponent.Text))
            {
                RadMessageBox.Show("Maximun Design temperature should be greater than or equal to Minimun Design temperature", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                csUnitValueMaxDesignTemperature.TextBoxComponent.Text = "";
                csUnitValueMaxDesignTemperature.Focus();
                this.ActiveControl = csUnitValueMaxDesignTemperature;
                return;
            }

            // No further validation message follows; from here the inputs are copied. Unit
            // drop-downs pass SelectedValue through Convert.ToInt32, which yields 0 when
            // SelectedValue is null.
            ProjectBL.MinAmbientTempUnit = Convert.ToInt32(csUnitValueAmbientMinimum.DropDownComponent.SelectedValue);
            ProjectBL.MaxAmbientTempUnit = Convert.ToInt32(csUnitValueAmbientMax.DropDownComponent.SelectedValue);
            // Both ambient texts now hold either user input or the formatted zero, so they are
            // parsed without an empty fallback.
            ProjectBL.MaximumAmbientTemp = Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text);
            ProjectBL.MinimumAmbientTemp = Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text);
            // The available air supply text gets no normalization in this method, so it has to
            // hold a number in the current culture's format when the save starts.
            ProjectBL.AvailableAirSupply = Convert.ToDouble(csUnitValueAvailableAirSupply.TextBoxComponent.Text);
            ProjectBL.AvailableAirSupplyUnit = Convert.ToInt32(csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue);
            // These customer and commercial fields are taken from the controls' Text, not
            // SelectedValue, so ProjectBL receives the displayed strings; the commercial ones feed
            // the customer update below.
            ProjectBL.ProjectName = radTxtproject.Text;
            ProjectBL.Customer = radddlCustName.Text;
            ProjectBL.DeliveryTime = radddlDeliveryTime.Text;
            ProjectBL.DeliveryTerms = radddlDeliveryTerms.Text;
            ProjectBL.Warranty = radddlWarranty.Text;
            ProjectBL.BidValidity = radddlBidValidity.Text;
            ProjectBL.PaymentConditions = radddlPaymentCond.Text;

            // The customer ID comes from a lookup by the trimmed name, while ProjectBL.Customer
            // keeps the untrimmed text.
            ProjectBL.CustomerID = BL.CPQ.CommonBL.CustomerExistOrNot_Name(radddlCustName.Text.Trim());

            // The commercial terms are written to the customer just resolved from the typed name.
            BL.CPQ.CommonBL.UpdateCustomerCommercialInfo(ProjectBL.CustomerID, ProjectBL.DeliveryTime, ProjectBL.DeliveryTerms, ProjectBL.PaymentConditions, ProjectBL.BidValidity, ProjectBL.Warranty);

            // A null SelectedValue gives contact ID 0 through Convert.ToInt32.
            ProjectBL.CustContactID = Convert.ToInt32(csDropDownContactPerson.SelectedValue);
            // A picker still at its MinDate counts as no date chosen; SubmissionDate then keeps
            // whatever ProjectBL already held.
            if (radDateTimePickerSubmissionDate.Value != radDateTimePickerSubmissionDate.MinDate)
            {
                ProjectBL.SubmissionDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(radDateTimePickerSubmissionDate.Value);
            }

            // Only a new project gets its creation date, project date, initial status date and
            // owning user; in Edit mode this method leaves these untouched.
            if (formMode == Shared.CommonShared.FormMode.Add)
            {
                ProjectBL.CreateDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(radDateTimePicker_createDate.Value);
                // ProjectDate and ChangeStatusDate take the current time, while CreateDate comes
                // from the create-date picker.
                ProjectBL.ProjectDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                ProjectBL.ChangeStatusDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                ProjectBL.UserID = Shared.CommonShared.LoginUserId;
            }


            if (formMode == Shared.CommonShared.FormMode.Edit)
            {
                // This comparison relies on ProjectBL.QuoteStatus still holding the earlier
                // status, so it must run before QuoteStatus is overwritten from the drop-down
                // below; otherwise the two would always match and the status date would never
                // change.
                if (ProjectBL.QuoteStatus != Convert.ToInt32(CSddlQuoteStatus.DropDownListElement.SelectedValue))
                {
                    ProjectBL.ChangeStatusDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);

                    // The new status date is also shown on the form so the display matches what
                    // gets saved.
                    radDateTimeStatusDate.Text = ProjectBL.ChangeStatusDate.ToString();
                }
            }

            // QuoteStatus is taken from the drop-down in both Add and Edit mode.
            ProjectBL.QuoteStatus = Convert.ToInt32(CSddlQuoteStatus.SelectedValue);
            // QuotedPrice is set to 0 on every save.
            ProjectBL.QuotedPrice = 0;

            ProjectBL.CustomerAddress = radtxtboxcustaddress.Text;
            ProjectBL.Currency = Convert.ToInt32(radddlCurrency.SelectedValue);
            ProjectBL.CustomerEmail = radtxtCustEmail.Text;
            ProjectBL.CustomerPhone = radtxtphone.Text;

            // Industry and process are resolved by looking up their displayed names, whereas
            // region and most other lists use SelectedValue directly.
            int indId = BL.CPQ.CommonBL.GetIndustryIDForIndustryName(Convert.ToString(CSddlIndustry.Text));

            ProjectBL.Industry = indId;
            ProjectBL.Region = Convert.ToInt32(CSddlRegion.SelectedValue);

            int ProcessID = BL.CPQ.CommonBL.GetProcessIDForProcessName(Convert.ToString(CSddlProcess.Text));

            ProjectBL.Process = ProcessID;
            ProjectBL.OtherIndustry = radtxtboxotherindustry.Text;
            ProjectBL.OtherProcess = radTxtboxotherprocess.Text;
            ProjectBL.ProjectType = Convert.ToInt32(csddlTypeofInquiry.SelectedValue);
            ProjectBL.FailPosition = Convert.ToInt32(ddlFailPosition.SelectedValue);
            // Each heading is written only when its box has text; clearing a box leaves the
            // previous heading in ProjectBL rather than blanking it.
            if (txtCond1.Text != string.Empty)
            {
                ProjectBL.FirstHeading = txtCond1.Text;
            }
            if (txtCond2.Text != string.Empty)
            {
                ProjectBL.SecondHeading = txtCond2.Text;
            }
            if (txtCond3.Text != string.Empty)
            {
                ProjectBL.ThirdHeading = txtCond3.Text;
            }
            if (txtCond4.Text != string.Empty)
            {
                ProjectBL.FourthHeading = txtCond4.Text;
            }
            if (txtCond5.Text != string.Empty)
            {
                ProjectBL.FifthHeading = txtCond5.Text;
            }
            ProjectBL.Fluid = Convert.ToInt32(ddlFluid.SelectedValue);

            // Only an empty design value reaches this branch, because partial entries were turned
            // into zero above. It is stored as the fixed value -777777.7777777, which keeps an
            // untouched field apart from an entered 0.
            if (csUnitValueMinDesignPressure.TextBoxComponent.Text == string.Empty)
            {
                ProjectBL.MinDesignPressure = -777777.7777777;
            }
            else
            {
                ProjectBL.MinDesignPressure = Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text);
            }
            ProjectBL.MinDesignPressureUnit = Convert.ToInt32(csUnitValueMinDesignPressure.DropDownComponent.SelectedValue);
            // Same rule for the maximum design pressure, and below for both design temperatures.
            if (csUnitValueMaxDesignPressure.TextBoxComponent.Text == string.Empty)
            {
                ProjectBL.MaxDesignPressure = -777777.7777777;
            }
            else
            {
                ProjectBL.MaxDesignPressure = Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text);
            }
            ProjectBL.MaxDesignPressureUnit = Convert.ToInt32(csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue);
            if (csUnitValueMinDesignTemperature.TextBoxComponent.Text == string.Empty)
            {
                ProjectBL.MinDesignTemperature = -777777.7777777;
            }
            else
            {
                ProjectBL.MinDesignTemperature = Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text);
            }
            ProjectBL.MinDesignTemperatureUnit = Convert.ToInt32(csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue);
            if (csUnitValueMaxDesignTemperature.TextBoxComponent.Text == string.Empty)
            {
                ProjectBL.MaxDesignTemperature = -777777.7777777;
            }
            else
            {
                ProjectBL.MaxDesignTemperature = Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text);
            }
            ProjectBL.MaxDesignTemperatureUnit = Convert.ToInt32(csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue);
            // Noise and attenuation get their zero from SetStrokeFormat instead of the
            // "n"-formatted zero. This check also treats an empty box and a lone "," as
            // incomplete, so "," is caught even where it is not the culture's decimal separator.
            if (txtMaximumAllowableNoise.Text.Trim() == string.Empty || txtMaximumAllowableNoise.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtMaximumAllowableNoise.Text.Trim() == "-" || txtMaximumAllowableNoise.Text.Trim() == ",")
            {
                txtMaximumAllowableNoise.Text = BL.CPQ.CommonBL.SetStrokeFormat(Convert.ToDouble("0"));
            }
            if (txtAdditionalAttenuation.Text.Trim() == string.Empty || txtAdditionalAttenuation.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtAdditionalAttenuation.Text.Trim() == "-" || txtAdditionalAttenuation.Text.Trim() == ",")
            {
                txtAdditionalAttenuation.Text = BL.CPQ.CommonBL.SetStrokeFormat(Convert.ToDouble("0"));
            }



            // Velocity limits and all tolerances fall back to the "n"-formatted zero computed at
            // the start.
            if (txtLiquidVelocityLimit.Text.Trim() == string.Empty || txtLiquidVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtLiquidVelocityLimit.Text.Trim() == "-" || txtLiquidVelocityLimit.Text.Trim() == "-.")
            {
                txtLiquidVelocityLimit.Text = sEmpty;
            }
            if (txtCavitatingVelocityLimit.Text.Trim() == string.Empty || txtCavitatingVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtCavitatingVelocityLimit.Text.Trim() == "-" || txtCavitatingVelocityLimit.Text.Trim() == "-.")
            {
                txtCavitatingVelocityLimit.Text = sEmpty;
            }
            if (txtGasVelocityLimit.Text.Trim() == string.Empty || txtGasVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtGasVelocityLimit.Text.Trim() == "-" || txtGasVelocityLimit.Text.Trim() == "-.")
            {
                txtGasVelocityLimit.Text = sEmpty;
            }
            // The flashing velocity limit alone takes its zero from SetCommonFormat, while the two
            // kinetic energy limits use SetStrokeFormat.
            if (txtFlashingVelocityLimit.Text.Trim() == string.Empty || txtFlashingVelocityLimit.Text.Trim() == "-" || txtFlashingVelocityLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtFlashingVelocityLimit.Text.Trim() == "-.")
            {
                txtFlashingVelocityLimit.Text = BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble("0.0"));
            }
            if (txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == string.Empty || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-" || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforsubcriticalflowsLimit.Text.Trim() == "-.")
            {
                txtKineticEnergyforsubcriticalflowsLimit.Text = BL.CPQ.CommonBL.SetStrokeFormat(Convert.ToDouble("0"));
            }

            if (txtKineticEnergyforcriticalflowsLimit.Text.Trim() == string.Empty || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-" || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforcriticalflowsLimit.Text.Trim() == "-.")
            {
                txtKineticEnergyforcriticalflowsLimit.Text = BL.CPQ.CommonBL.SetStrokeFormat(Convert.ToDouble("0"));
            }
            // Every text parsed by Convert.ToDecimal below has been through one of these
            // fallbacks, so none of them is empty at that point.
            if (txtLiquidVelocityTolerance.Text.Trim() == string.Empty || txtLiquidVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtLiquidVelocityTolerance.Text.Trim() == "-" || txtLiquidVelocityTolerance.Text.Trim() == "-.")
            {
                txtLiquidVelocityTolerance.Text = sEmpty;
            }
            if (txtCavitatingVelocityTolerance.Text.Trim() == string.Empty || txtCavitatingVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtCavitatingVelocityTolerance.Text.Trim() == "-" || txtCavitatingVelocityTolerance.Text.Trim() == "-.")
            {
                txtCavitatingVelocityTolerance.Text = sEmpty;
            }
            if (txtFlashingVelocityTolerance.Text.Trim() == string.Empty || txtFlashingVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtFlashingVelocityTolerance.Text.Trim() == "-" || txtFlashingVelocityTolerance.Text.Trim() == "-.")
            {
                txtFlashingVelocityTolerance.Text = sEmpty;
            }
            if (txtGasVelocityTolerance.Text.Trim() == string.Empty || txtGasVelocityTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtGasVelocityTolerance.Text.Trim() == "-" || txtGasVelocityTolerance.Text.Trim() == "-.")
            {
                txtGasVelocityTolerance.Text = sEmpty;
            }
            if (txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == string.Empty || txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == "-" || txtKineticEnergyforsubcriticalflowsTolerance.Text.Trim() == "-.")
            {
                txtKineticEnergyforsubcriticalflowsTolerance.Text = sEmpty;
            }
            if (txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == string.Empty || txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator || txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == "-" || txtKineticEnergyforcriticalflowsTolerance.Text.Trim() == "-.")
            {
                txtKineticEnergyforcriticalflowsTolerance.Text = sEmpty;
            }

            // Convert.ToDecimal parses with the current culture, the same culture used for the "n"
            // zero; e.g. "0,00" under de-DE becomes 0m.
            ProjectBL.MaximumAllowableNoise = Convert.ToDecimal(txtMaximumAllowableNoise.Text.ToString());
            ProjectBL.AdditionalAttenuation = Convert.ToDecimal(txtAdditionalAttenuation.Text.ToString());
            ProjectBL.LiquidVelocityLimit = Convert.ToDecimal(txtLiquidVelocityLimit.Text.ToString());
            ProjectBL.CavitatingVelocityLimit = Convert.ToDecimal(txtCavitatingVelocityLimit.Text.ToString());
            ProjectBL.GasVelocityLimit = Convert.ToDecimal(txtGasVelocityLimit.Text.ToString());
            // Unit selections are stored as integer IDs taken from SelectedValue.
            ProjectBL.GasFlowRateUnit = Convert.ToInt32(ddlGasFlowRate.SelectedValue);
            ProjectBL.LiquidFlowRateUnit = Convert.ToInt32(ddlLiquidFLowRate.SelectedValue);
            ProjectBL.PressureUnit = Convert.ToInt32(ddlPressure.SelectedValue);
            ProjectBL.TemperatureUnit = Convert.ToInt32(ddlTemperature.SelectedValue);
            ProjectBL.ViscosityUnit = Convert.ToInt32(ddlViscocity.SelectedValue);
            ProjectBL.VelocityUnit = Convert.ToInt32(ddlVelocity.SelectedValue);
            // The kinetic energy unit is not read from any control; it is always set to 10.
            ProjectBL.KineticEnergyUnit = Convert.ToInt32(10);
            ProjectBL.DensityUnit = Convert.ToInt32(ddlDensity.SelectedValue);
            ProjectBL.LiquidVelocityUOM = Convert.ToInt32(ddlLiquidVelocityUOM.SelectedValue);
            ProjectBL.CavitatingVelocityUOM = Convert.ToInt32(ddlCavitatingVelocityUOM.SelectedValue);
            ProjectBL.LiquidVelocityTolerance = Convert.ToDecimal(txtLiquidVelocityTolerance.Text.ToString());
            ProjectBL.CavitatingVelocityTolerance = Convert.ToDecimal(txtCavitatingVelocityTolerance.Text.ToString());
            ProjectBL.GasVelocityTolerance = Convert.ToDecimal(txtGasVelocityTolerance.Text.ToString());
            ProjectBL.FlashingVelocityLimit = Convert.ToDecimal(txtFlashingVelocityLimit.Text.ToString());
            ProjectBL.KineticEnergyforsubcriticalflowsLimit = Convert.ToDecimal(txtKineticEnergyforsubcriticalflowsLimit.Text.ToString());
            ProjectBL.KineticEnergyforcriticalflowsLimit = Convert.ToDecimal(txtKineticEnergyforcriticalflowsLimit.Text.ToString());
            ProjectBL.KineticEnergyforsubcriticalflowsTolerance = Convert.ToDecimal(txtKineticEnergyforsubcriticalflowsTolerance.Text.ToString());
            ProjectBL.KineticEnergyforcriticalflowsTolerance = Convert.ToDecimal(txtKineticEnergyforcriticalflowsTolerance.Text.ToString());
            ProjectBL.FlashingVelocityTolerance = Convert.ToDecimal(txtFlashingVelocityTolerance.Text.ToString());
            ProjectBL.UnitSystem = Convert.ToInt32(ddlUnitSystem.SelectedValue);
            // The radio buttons are tested in the order 100, 80, 90; if none of the three is
            // checked, PercentOpen keeps its previous value.
            if (rdbtn100.IsChecked)
            {
                ProjectBL.PercentOpen = Convert.ToInt32(Shared.CommonShared.PercentOpen.OneHundred_Percent);
            }
            else if (rdbtn80.IsChecked)
            {
                ProjectBL.PercentOpen = Convert.ToInt32(Shared.CommonShared.PercentOpen.Eighty_Percent);
            }
            else if (rdbtn90.IsChecked)
            {
                ProjectBL.PercentOpen = Convert.ToInt32(Shared.CommonShared.PercentOpen.Ninety_Percent);
            }

            // Each driving-conditions flag mirrors its checkbox; unlike the headings above, an
            // unchecked box does overwrite the flag with false.
            if (radChkboxDrvCondFirstHeading.Checked)
            {
                ProjectBL.IsDrivingConditionsFirst = true;
            }
            else
            {
                ProjectBL.IsDrivingConditionsFirst = false;
            }

            if (radChkboxDrvCondSecondHeading.Checked)
            {
                ProjectBL.IsDrivingConditionsSecond = true;
            }
            else
            {
                ProjectBL.IsDrivingConditionsSecond = false;
            }
            if (radChkboxDrvCondThirdHeading.Checked)
            {
                ProjectBL.IsDrivingConditionsThird = true;
            }
            else
            {
                ProjectBL.IsDrivingConditionsThird = false;
            }
            if (radChkboxDrvCondFourthHeading.Checked)
            {
                ProjectBL.IsDrivingConditionsFourth = true;
            }
            else
            {
                ProjectBL.IsDrivingConditionsFourth = false;
            }
            if (radChkboxDrvCondFifthHeading.Checked)
            {
                ProjectBL.IsDrivingConditionsFifth = true;
            }
            else
            {
                ProjectBL.IsDrivingConditionsFifth = false;
            }

            // An empty safety factor is saved as 0; any other text is parsed as a decimal in the
            // current culture.
            ProjectBL.ActuatorSafetyFactor = Convert.ToDecimal(radtxtboxActSafetyFactor.Text == string.Empty ? "0" : radtxtboxActSafetyFactor.Text);
            ProjectBL.SpringSafetyFactor = Convert.ToDecimal(radtxtboxSpringSafetyFactor.Text == string.Empty ? "0" : radtxtboxSpringSafetyFactor.Text);

            // Material, valve and trim choices are stored as their SelectedValue IDs, 0 when
            // nothing is selected.
            ProjectBL.ActuatorMaterial = Convert.ToInt32(csddlActMaterial.SelectedValue);
            ProjectBL.BodyMaterial = Convert.ToInt32(csddlBodyMat.SelectedValue);
            ProjectBL.PackingMaterial = Convert.ToInt32(csddlPackingMat.SelectedValue);
            ProjectBL.GasketMaterial = Convert.ToInt32(csddlGasketMat.SelectedValue);
            ProjectBL.FlowDirection = Convert.ToInt32(csddlFlowDir.SelectedValue);
            ProjectBL.Valves = Convert.ToInt32(csddlValve.SelectedValue);
            ProjectBL.Actuator = Convert.ToInt32(csddlActuator.SelectedValue);
            ProjectBL.RetainerType = Convert.ToInt32(csddlRetainerType.SelectedValue);
            ProjectBL.TrimType = Convert.ToInt32(csddlTrimType.SelectedValue);
            ProjectBL.TrimCharacteristic = Convert.ToInt32(csddlTrimChar.SelectedValue);
            ProjectBL.BodyStyle = Convert.ToInt32(csddlBodyStyle.SelectedValue);

            // ReducedTrimSize mirrors the checkbox state.
            if (Convert.ToBoolean(radchkboxReducedTrimSize.Checked))
            {
                ProjectBL.ReducedTrimSize = true;
            }
            else
            {
                ProjectBL.ReducedTrimSize = false;
            }
            ProjectBL.City = csTextboxCity.Text;
            ProjectBL.Country = Convert.ToInt32(csddlcountry.SelectedValue);
            ProjectBL.CustomerCountry = Convert.ToInt32(csddlCustcountry.SelectedValue);
            ProjectBL.OfferNo = csTxtboxOfferNo.Text;
            ProjectBL.InquiryNo = csTxtboxInquiryNo.Text;



            // An empty pincode is written back to the box as "0", so the form and
            // ProjectBL.Pincode show the same value; Pincode stays a string.
            if (csTextboxPincode.Text == string.Empty)
            {
                csTextboxPincode.Text = "0";
            }
            ProjectBL.Pincode = csTextboxPincode.Text;
            ProjectBL.InquiryDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(radDateTimePickerInquiryDate.Value);
            // The "---Select---" placeholder is stored as an empty end user.
            ProjectBL.EndUser = radddlEndUser.Text == "---Select---" ? string.Empty : radddlEndUser.Text;
            ProjectBL.EPCContractor = csTextboxEPC.Text;
            ProjectBL.RepresentativeAddress = radtxtAddress.Text;
            ProjectBL.RepresentativeEmail = radtxtEmail.Text;
            ProjectBL.RepresentativeName = radddlRepName.Text;
            ProjectBL.RepresentativePhone = radtxtRepPhone.Text;


            ProjectBL.SubmissionType = Convert.ToInt32(csDropDownSubType.SelectedValue);
            ProjectBL.CustRefNo = radTextBoxCustRef.Text;
            // RevisedBy is set to the logged-in user's name on every save, whether adding or
            // editing.
            ProjectBL.RevisedBy = Shared.CommonShared.UserName;
            // The offer revision number must be integer text; it is parsed with Convert.ToInt32
            // and has no empty fallback.
            ProjectBL.ProjectRevNo = Convert.ToInt32(csTbOfferRevNo.Text);

            // The offer revision date and the PO date follow the same MinDate rule as the
            // submission date.
            if (radDateTimeOfferRevDate.Value != radDateTimeOfferRevDate.MinDate)
            {
                ProjectBL.OfferRevDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(radDateTimeOfferRevDate.Value);
            }

            if (radDTPPODate.Value != radDTPPODate.MinDate)
            {
                ProjectBL.PODate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(radDTPPODate.Value);
            }

            ProjectBL.PONumber = Convert.ToString(txtPONumber.Text);
            ProjectBL.OfferType = Convert.ToInt32(csddlOfferType.SelectedValue);
            ProjectBL.CreatedBy = radtxtCreatedby.Text;
            // ModifiedBy is looked up from the login user ID, and the modified-date picker is
            // updated so the form shows the new time.
            ProjectBL.ModifiedBy = BL.CPQ.CommonBL.GetUserFullName(Shared.CommonShared.LoginUserId);
            radDateTimeModifiedDate.Value = DateTime.Now;
            ProjectBL.ModifiedDate = BL.CPQ.CommonBL.ConverttoEnglishdateformat(DateTime.Now);
            ProjectBL.Notes = radTextBoxNotes.Text;
            ProjectBL.Customer_PO = radTextCustPO.Text;
            ProjectBL.CustContact = csDropDownContactPerson.DropDownListElement.Text;
            ProjectBL.CustContactEmail = csTextboxContEmail.Text;
            ProjectBL.CustContactPhone = csTextboxContPhone.Text;
            ProjectBL.CustVATNo = csTextboxVATNo.Text;
            ProjectBL.ProjProdType = Convert.ToInt32(radDrpProdType.SelectedValue);
            // If SelectedValue is null, Convert.ToInt32 returns 0 instead of throwing, so the
            // first test is false and the null test makes the condition true. Either 9999 or no
            // selection stores the text typed into the drop-down's editor as the other product
            // type; any other selection clears it.
            if ((Convert.ToInt32(radDrpProdType.SelectedValue) == 9999) || (radDrpProdType.SelectedValue == null))
            {
                ProjectBL.OtherProjProdType = radDrpProdType.DropDownListElement.TextBox.Text;
            }
            else
            {
                ProjectBL.OtherProjProdType = "";
            }
            // Convert.ToString turns a null selection into an empty string.
            ProjectBL.UserHandling = Convert.ToString(radDrpUserHandling.SelectedValue);
            // The purchasing correction factor is overwritten only when the box has text; an empty
            // box keeps the earlier factor.
            if (radtxtbxPurchasingFactor.Text != string.Empty)
            {
                ProjectBL.PurchasingCorrectionFactor = Convert.ToDecimal(radtxtbxPurchasingFactor.Text.ToString());
            }

            // All values are on ProjectBL before Save is called; the grid refresh and the title
            // change run only after Save returns without an exception.
            ProjectBL.Save();
            CommonAL.ProjectManager.radGridProjects.MasterTemplate.Refresh();
            this.Text = "Project";
        }
    }
}
