/*
 * Loads a stored line item into the edit form, copies a line item inside a SQL transaction, checks
 * whether an item number is already in use, and fills in defaults and range checks for the
 * actuator air-supply fields. SetEditData copies LineItemBL into the controls. While it runs, it
 * holds the shared ISLoad flag true, and AirSupplyRangeCheck reads that flag to decide whether it
 * may rewrite values. RebindActSpecOptions and AirSupplyRangeCheck both look up the actuator and
 * valve component ids on LineItemBL. Both then work on the same minimum and maximum air-supply
 * text boxes and unit dropdown, using UnitConversion to convert the values to psig for comparison.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls;
using AL.Common;
using BL.Common;
using DL.Common;
using DL.CPQ;
using BL.CPQ;
using Shared;
using UOMConversion;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Methods

        /// <summary>
        /// Makes the actuator page of rpvLineItem visible whenever it is called, whatever ProdType
        /// holds.
        /// </summary>
        public void ShowHideActuatorTab(int ProdType)
        {
            rpvLineItem.Pages["rpvpActuator"].Item.Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Points the tag grid at the tag descriptions held by LineItemBL. The master template is
        /// then refreshed so the grid redraws its rows from that list.
        /// </summary>
        private void BindTagGrid()
        {
            rgvTagInfo.DataSource = LineItemBL.TagDescriptions;
            rgvTagInfo.MasterTemplate.Refresh();
        }

        /// <summary>
        /// Copies every stored value of the current LineItemBL into the form controls. ISLoad is
        /// saved and forced true for the whole method, so code that checks it, such as the clamping
        /// in AirSupplyRangeCheck, treats these assignments as loading rather than user edits. The
        /// saved value is put back on the last line.
        /// </summary>
        private void SetEditData()
        {
            bool original_state;
            original_state = ISLoad;
            ISLoad = true;
            lineitemid = LineItemBL.LineItemID;
            tagName = LineItemBL.Tag;

            // Finds the dtManufacturingsite row whose LocationStringID equals
            // LineItemBL.LocationID and selects that row's LocationStringCode. SingleOrDefault
            // yields 0 when no row matches and throws when more than one row does.
            csddlManufacturingsite.SelectedValue = (from loc in dtManufacturingsite.AsEnumerable()
                                                    where loc.Field<int>("LocationStringID") == Convert.ToInt32(LineItemBL.LocationID)
                                                    select Convert.ToInt32(loc["LocationStringCode"])).SingleOrDefault();

            txtTag.Text = LineItemBL.Tag;
            radlblitemval.Text = LineItemBL.Item.ToString();
            radTbSeqNo.Text = LineItemBL.SeqNo.ToString();
            radTbItemNo.Text = LineItemBL.ItemNumber;
            radtxtReprsentativeName.Text = LineItemBL.ProjectBL.RepresentativeName;
            // The project's "---Select---" placeholder counts as no representative. The assignment
            // expression clears LineItemBL.RepresentativeName and passes the same empty string on
            // to the text box.
            if (radtxtReprsentativeName.Text == "---Select---")
                radtxtReprsentativeName.Text = (LineItemBL.RepresentativeName = "");
            txtProductDescription.Text = LineItemBL.ProductDescription;
            txtQuantity.Text = LineItemBL.Quantity.ToString();

            //to avoid setting of the date to current date while editing line item
            if (LineItemBL.ProjectDate != DateTime.MinValue && CommonAL.MainForm.IsLISaved == false)
                DateProject.Text = LineItemBL.ProjectDate.ToString();

            //to avoid setting of the date to current date while editing line item
            if (LineItemBL.RequiredDate != DateTime.MinValue && CommonAL.MainForm.IsLISaved == false)
                DateRequired.Text = LineItemBL.RequiredDate.ToString();

            //to avoid setting of the date to current date while editing line item
            if (CommonAL.MainForm.IsLISaved == false)
                DateRevision.Text = LineItemBL.RevisionDate.ToString();

            txtNotes.Text = LineItemBL.Notes;
            txtRevision.Text = LineItemBL.ProjectRevNo.ToString();
            radTxtLineItemRev.Text = LineItemBL.RevNo.ToString();
            txtLineNo.Text = LineItemBL.PidNo;
            txtPIDNo.Text = LineItemBL.LineNo;

            //to avoid setting of the date to current date while editing line item
            if (LineItemBL.CreationDate != DateTime.MinValue && CommonAL.MainForm.IsLISaved == false)
                DateCreation.Text = LineItemBL.CreationDate.ToString();

            txtRevisionComments.Text = LineItemBL.RevisionComments;
            // The prepared-by box shows the full user name that CommonBL resolves from
            // LineItemBL.UserID, not the id itself.
            txtPreparedBy.Text = BL.CPQ.CommonBL.GetUserFullName(LineItemBL.UserID);
            radtxtModifiedBy.Text = LineItemBL.LastModifiedBy;

            //to avoid setting of the date to current date while editing line item
            if (CommonAL.MainForm.IsLISaved == false)
                radDateModifiedDate.Value = LineItemBL.ModifiedDate;
            // The company is selected here and selected again near the end, after the
            // manufacturing site is set a second time.
            csddlCompanyName.SelectedValue = LineItemBL.CompanyName;

            // For industry and process, the dropdown value is set from the stored id and the
            // visible text from the name CommonBL looks up for that id. Application gets only its
            // value.
            csddlIndustry.SelectedValue = Convert.ToInt32(LineItemBL.Industry);
            csddlIndustry.Text = BL.CPQ.CommonBL.GetIndustryNameforID(LineItemBL.Industry);
            csddlProcess.SelectedValue = Convert.ToInt32(LineItemBL.Process);
            csddlProcess.Text = BL.CPQ.CommonBL.GetProcessNameforID(LineItemBL.Process);
            csddlApplication.SelectedValue = Convert.ToInt32(LineItemBL.Application);
            radtxtboxIndustryOther.Text = LineItemBL.OtherIndustry;
            radtxtboxProcessOther.Text = LineItemBL.OtherProcess;
            radtxtboxApplicationOther.Text = LineItemBL.OtherApplication;

            txtMaxNoiseDBA.Text = Convert.ToString(Convert.ToDouble(LineItemBL.MaxAllowableNoise));
            txtadditinalAttenuation.Text = Convert.ToString(Convert.ToDouble(LineItemBL.AdditionalAttenuation));
            txtLiquidVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.LiquidVelocityLimit));
            txtGasVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.GasVelocityLimit));
            ddlDensity.SelectedValue = Convert.ToInt32(LineItemBL.DensityUnit);
            radchkboxReducedTrimSize.Checked = LineItemBL.ReducedTrimSize;
            csUnitValueAmbientMax.DropDownComponent.SelectedValue = LineItemBL.MaxAmbientTempUnit;
            // Order matters here: the text and unit must be set before the next line reads
            // csUnitValueAmbientMax.Value. That line converts the value and its uomId to unit id
            // 14 and stores the result in CommonShared.MaxAmbient.
            csUnitValueAmbientMax.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(LineItemBL.MaximumAmbientTemp));
            CommonShared.MaxAmbient = UnitConversion.ConvertTemperature(Convert.ToDouble(csUnitValueAmbientMax.Value.value), Convert.ToInt32(csUnitValueAmbientMax.Value.uomId), 14);
            csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = LineItemBL.MinAmbientTempUnit;
            csUnitValueAmbientMinimum.TextBoxComponent.Text = BL.CPQ.CommonBL.UnitValueFormat_temperature(Convert.ToDouble(LineItemBL.MinimumAmbientTemp));
            // Same sequence for the minimum ambient temperature. The converted value lands in
            // CommonShared.MinAmbient and depends on the text and unit set just above.
            CommonShared.MinAmbient = UnitConversion.ConvertTemperature(Convert.ToDouble(csUnitValueAmbientMinimum.Value.value), Convert.ToInt32(csUnitValueAmbientMinimum.Value.uomId), 14);
            ddlLiquidVelocityUOM.SelectedValue = Convert.ToInt32(LineItemBL.VelocityUnit);
            // The flashing handler is attached before the flashing value is set, so setting that
            // value can raise it while ISLoad is still true. The liquid handler is attached only
            // after the liquid value was set, so that assignment does not reach it.
            ddlFlashingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlFlashingVelocityUOM_SelectedIndexChanged);
            ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(LineItemBL.VelocityUnit);
            ddlLiquidVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlLiquidVelocityUOM_SelectedIndexChanged);
            txtLiquidVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.LiquidVelocityTolerance));
            txtGasVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.GasVelocityTolerance));
            txtFlashingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.FlashingVelocityLimit));
            txtKineticEnergyforsubcriticalflowsLimit.Text = Convert.ToString(LineItemBL.KineticEnergyforsubcriticalflowsLimit);
            txtKineticEnergyforcriticalflowsLimit.Text = Convert.ToString(LineItemBL.KineticEnergyforcriticalflowsLimit);
            txtKineticEnergyforsubcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.KineticEnergyforsubcriticalflowsTolerance));
            txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.KineticEnergyforcriticalflowsTolerance));
            txtFlashingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.FlashingVelocityTolerance));

            // ValveSizingGask is compared with two fixed codes to pick the real-gas or ideal-gas
            // option. Any other code leaves both radio buttons as they already were.
            if (LineItemBL.ValveSizingGask == 70600)
            { rbRealGas.IsChecked = true; }
            else if (LineItemBL.ValveSizingGask == 70601)
            { rbIdealGas.IsChecked = true; }
            // PercentOpen is matched against 100, 80 and 90. Any other value
            // leaves limitPercentOpen and the radio buttons unchanged.
            if (LineItemBL.PercentOpen == 100)
            {
                rbpercentopen100.IsChecked = true;
                LineItemBL.ServiceConditions.limitPercentOpen = 100;
            }
            else if (LineItemBL.PercentOpen == 80)
            {
                rbpercentopen80.IsChecked = true;
                LineItemBL.ServiceConditions.limitPercentOpen = 80;
            }
            else if (LineItemBL.PercentOpen == 90)
            {
                rbpercentopen90.IsChecked = true;
                LineItemBL.ServiceConditions.limitPercentOpen = 90;
            }

            // Cuts the created-version string at the "(Debug Mode)" marker. Remove(ind) drops the
            // marker and everything after it, so "abc (Debug Mode)" becomes "abc " and keeps the
            // trailing space.
            string createdVersion = LineItemBL.CreatedAppVersion;
            if (createdVersion.Contains("(Debug Mode)"))
            {
                int ind = createdVersion.IndexOf("(Debug Mode)");
                createdVersion = createdVersion.Remove(ind);
            }
            // Keeps the label caption only up to and including its first colon, then appends the
            // version, so repeated loads replace the old version instead of adding to it. Example:
            // "Created:xyz" becomes "Created:" plus the new version. With no colon, index is -1,
            // so Remove(0) empties any non-empty caption before the version is appended.
            string _tempstr = radlblCreatedVersion.Text.Trim();
            int index = _tempstr.IndexOf(":");
            if (_tempstr.Length != index + 1) _tempstr = _tempstr.Remove(index + 1);
            radlblCreatedVersion.Text = _tempstr + createdVersion;

            // Same stripping and label rebuild for the modified version, reusing the
            // createdVersion variable.
            createdVersion = LineItemBL.ModifiedAppVersion;
            if (createdVersion.Contains("(Debug Mode)"))
            {
                int ind = createdVersion.IndexOf("(Debug Mode)");
                createdVersion = createdVersion.Remove(ind);
            }
            _tempstr = radblModifiedVersion.Text.Trim();
            index = _tempstr.IndexOf(":");
            if (_tempstr.Length != index + 1) _tempstr = _tempstr.Remove(index + 1);
            radblModifiedVersion.Text = _tempstr + createdVersion;

            // Repeats the site lookup from the top, wrapped in Convert.ToInt32, after the other
            // controls have been filled. The site and company selections are therefore applied
            // last.
            csddlManufacturingsite.SelectedValue = Convert.ToInt32(dtManufacturingsite.AsEnumerable().Where(loc => loc.Field<int>("LocationStringID") == Convert.ToInt32(LineItemBL.LocationID)).Select(loc => Convert.ToInt32(loc["LocationStringCode"])).SingleOrDefault());
            csddlCompanyName.SelectedValue = LineItemBL.CompanyName;

            // Sets DrivingCondExist on the service conditions at indices 0 through 4, one
            // assignment per index.
            LineItemBL.ServiceConditions[0].DrivingCondExist = true;
            LineItemBL.ServiceConditions[1].DrivingCondExist = true;
            LineItemBL.ServiceConditions[2].DrivingCondExist = true;
            LineItemBL.ServiceConditions[3].DrivingCondExist = true;
            LineItemBL.ServiceConditions[4].DrivingCondExist = true;

            txtFirstHeading.Text = LineItemBL.FirstHeading;
            txtSecondHeading.Text = LineItemBL.SecondHeading;
            txtThirdHeading.Text = LineItemBL.ThirdHeading;
            txtFourthHeading.Text = LineItemBL.FourthHeading;
            txtFifthHeading.Text = LineItemBL.FifthHeading;
            radtxtCustNotes.Text = LineItemBL.CustomerNotes;
            radtxtEngNotes.Text = LineItemBL.EngineeringNotes;
            radtxtDataSheet.Text = LineItemBL.DataSheetNotes;
            radtxtCalculationNotes.Text = LineItemBL.CalculationNotes;
            csDrpLIService.SelectedValue = LineItemBL.Services;
            radTextServiceOther.Text = LineItemBL.ServicesOther;
            // Puts ISLoad back to the value it had on entry, so a caller that was already loading
            // stays in loading mode.
            ISLoad = original_state;
        }

        /// <summary>
        /// Starts a transaction on LineItemBL's connection and stores it in the shared
        /// BaseBL.SqlTransaction, where LineItemBL.Copy can reach it. The copy is committed on
        /// success. On any exception it is rolled back, and the bare throw rethrows the original
        /// exception.
        /// </summary>
        public override void Copy()
        {
            BaseBL.SqlTransaction = LineItemBL.SqlConnection.BeginTransaction();
            try
            {
                LineItemBL.Copy();
                BaseBL.SqlTransaction.Commit();
            }
            catch
            {
                BaseBL.SqlTransaction.Rollback();
                throw;
            }
            
        }

        /// <summary>
        /// Returns the count that ItemNumberExistOrNot reports for the trimmed item number,
        /// together with the project GUID, login user id and this line item's GUID. Single quotes
        /// are doubled first, as required inside a SQL string literal; for example, O'Neil becomes
        /// O''Neil.
        /// </summary>
        private int CheckItemNumber()
        {
            int count = 0;
            count = BL.CPQ.CommonBL.ItemNumberExistOrNot(radTbItemNo.Text.Trim().Replace("'", "''"), LineItemBL.ProjectGUID, CommonShared.LoginUserId, LineItemBL.LineItemGUID);
            return count;
        }
        /// <summary>
        /// Works only when the actuator component is not None and a valve component exists; -1 is
        /// treated as no component. It fills a missing air-supply unit and minimum, limits the
        /// maximum by actuator type, and, when one spec attribute has a value, sets the safety
        /// factor and torque totals.
        /// </summary>
        public void RebindActSpecOptions()
        {
            try
            {
                int actuatorType = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ActuatorStudy));
                int valveType = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));

                if (actuatorType != Convert.ToInt32(CommonShared.ActuatorType.None) && valveType != -1)
                {

                    // When the unit or the minimum is missing, the unit comes from the project
                    // pressure unit. An absolute unit is swapped for its gauge counterpart through
                    // GetGaugePressureID.
                    if ((rddlAvailableAirSupply.SelectedValue == null || txtAvailableAirSupplyMin.Text == ""))
                    {
                        if (IsPressureUnitAbsolute(LineItemBL.ProjectBL.PressureUnit))
                        {
                            rddlAvailableAirSupply.SelectedValue = Convert.ToInt32(GetGaugePressureID(LineItemBL.ProjectBL.PressureUnit));
                        }
                        else
                        {
                            rddlAvailableAirSupply.SelectedValue = Convert.ToInt32(LineItemBL.ProjectBL.PressureUnit);
                        }
                        // An empty minimum defaults by actuator type. Both GPAS types get "30" and
                        // both GPAV types get "45", written as-is whatever unit is selected. Other
                        // types get 30 converted from unit id 4 into the selected unit and rounded
                        // to an int.
                        if (txtAvailableAirSupplyMin.Text == "")
                        {
                            if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS2KADSBR))
                            {
                                txtAvailableAirSupplyMin.Text = "30";
                            }
                            else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS4KADSBR))
                            {
                                txtAvailableAirSupplyMin.Text = "30";
                            }
                            else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV2KADSBR))
                            {
                                txtAvailableAirSupplyMin.Text = "45";
                            }
                            else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV4KADSBR))
                            {
                                txtAvailableAirSupplyMin.Text = "45";
                            }
                            else
                            {
                                txtAvailableAirSupplyMin.Text = Convert.ToString(Convert.ToInt32(UnitConversion.ConvertPressure(Convert.ToDouble(30), 4, Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
                            }
                        }
                        // The equivalent box shows the minimum converted to psig and rounded to
                        // four decimals. Each "." is replaced by the culture's separator first, so
                        // "30.5" still parses where a comma is the separator.
                        radTxtEquiAirSupply.Text = Math.Round(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)), 4).ToString();
                    }

                    // For GPAS2K, a maximum that is empty or above 120 psig is reset to 120
                    // converted from unit id 4 into the selected unit. The empty check
                    // short-circuits, so an empty text is never parsed.
                    if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS2KADSBR))
                    {
                        if (this.txtAvailableAirSupplyMax.Text == "" || UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)) > 120.0)
                        {
                            this.txtAvailableAirSupplyMax.Text = "120";
                            this.txtAvailableAirSupplyMax.Text = Convert.ToString(Convert.ToInt32(UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text), 4, Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue))));
                        }
                    }
                    else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS4KADSBR))
                    {
                        // For GPAS4K, the same rule applies with a cap of 100 psig. The result is
                        // rounded to an int in the selected unit.
                        if (this.txtAvailableAirSupplyMax.Text == "" || UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)) > 100.0)
                        {
                            this.txtAvailableAirSupplyMax.Text = "100";
                            this.txtAvailableAirSupplyMax.Text = Convert.ToString(Convert.ToInt32(UnitConversion.ConvertPressure(Convert.ToDouble(100), 4, Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue))));
                        }
                    }
                    else if ((actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV2KADSBR) || actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV4KADSBR)) && (this.txtAvailableAirSupplyMax.Text == "" || UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue), 4) == 90.0 || UnitConversion.ConvertPressureBar(Convert.ToDouble(this.txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue), 4) == 90.0 && actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV4KADSBR)))
                    {
                        // For both GPAV types, the maximum becomes 90 converted into the selected
                        // unit, without integer rounding. This happens when the text is empty or
                        // when converting it to unit id 4 gives exactly 90. Because && binds
                        // tighter than ||, the ConvertPressureBar comparison only counts for
                        // GPAV4K.
                        this.txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble(90), 4, Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)));
                    }

                    // Safety factor and torque are handled only when attribute
                    // (CommonShared.Attributes)73415 exists with a non-empty ValueStr. An empty
                    // safety factor becomes 1 when there is no actuator sizing. Otherwise it takes
                    // the first sizing's SafetyFactor, with 0 replaced by 1. A safety factor
                    // already typed in is kept.
                    if (this.LineItemBL.SpecSet[(CommonShared.Attributes)73415] != null && this.LineItemBL.SpecSet[(CommonShared.Attributes)73415].ValueStr != null && this.LineItemBL.SpecSet[(CommonShared.Attributes)73415].ValueStr != "")
                    {
                        if (this.LineItemBL.ActuatorSizings.Count == 0 && this.radTxtSafetyFactor.Text == "")
                            this.radTxtSafetyFactor.Text = "1";
                        else if (this.LineItemBL.ActuatorSizings.Count != 0 && this.radTxtSafetyFactor.Text == "")
                            this.radTxtSafetyFactor.Text = Convert.ToString(this.LineItemBL.ActuatorSizings[0].SafetyFactor == 0 ? 1 : this.LineItemBL.ActuatorSizings[0].SafetyFactor);
                        // CalculateActTotalTorque runs first so txtTotalTorque is current. Total
                        // torque with safety factor is then the total torque, or the required
                        // torque if the total is empty, times the factor; for example, 200 × 1.5 =
                        // 300.
                        this.CalculateActTotalTorque(actuatorType);

                        if (radTxtReqTorque.Text != string.Empty)
                            radTxtTotTorqueWSF.Text = Convert.ToString(Convert.ToDouble(txtTotalTorque.Text == "" ? radTxtReqTorque.Text : txtTotalTorque.Text) * Convert.ToDouble(radTxtSafetyFactor.Text));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns false after showing a message when the air supply is out of range on the
        /// actuator page, and true otherwise. Without both an actuator and a valve component, or
        /// without any service condition marked as existing, it returns true and changes nothing.
        /// </summary>
        public bool AirSupplyRangeCheck()
        {
            int valveType = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
            int actuatorType = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ActuatorStudy));

            if (actuatorType != -1 && valveType != -1)
            {


                if (LineItemBL.ServiceConditions.Where(s => s.ServiceConditionExist == true).Count() > 0)
                {
                    // A minimum that is blank, "-", a lone decimal separator or "-" followed by
                    // the separator cannot be parsed. Such text is replaced by 30 converted from
                    // unit id 4 into the selected unit, rounded to an int.
                    if ((txtAvailableAirSupplyMin.Text == string.Empty || txtAvailableAirSupplyMin.Text == null || txtAvailableAirSupplyMin.Text == "-" || txtAvailableAirSupplyMin.Text == "" || txtAvailableAirSupplyMin.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() || txtAvailableAirSupplyMin.Text == "-" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString()))
                    {
                        txtAvailableAirSupplyMin.Text = Convert.ToString(Convert.ToInt32(UnitConversion.ConvertPressure(Convert.ToDouble(30), 4, Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
                    }

                    // Same rule for the maximum, with a default of 100 converted from unit id 4.
                    if ((txtAvailableAirSupplyMax.Text == string.Empty || txtAvailableAirSupplyMax.Text == null || txtAvailableAirSupplyMax.Text == "-" || txtAvailableAirSupplyMax.Text == "" || txtAvailableAirSupplyMax.Text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString() || txtAvailableAirSupplyMax.Text == "-" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString()))
                    {
                        txtAvailableAirSupplyMax.Text = Convert.ToString(Convert.ToInt32(UnitConversion.ConvertPressure(Convert.ToDouble(100), 4, Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))));
                    }
                    // Both bounds are converted to psig and rounded to whole numbers with
                    // Math.Round's default to-even rule. So 90.4 and 90.5 both become 90 and pass
                    // a 90 limit, while 90.6 becomes 91 and fails it.
                    var AvailAirSupplyMax = Math.Round(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(txtAvailableAirSupplyMax.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)));
                    var AvailAirSupplyMin = Math.Round(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)));

                    // For the GPAV types, a maximum above 90 psig is rewritten to 90 in the
                    // selected unit, but only outside loading. This keeps SetEditData from
                    // altering stored values.
                    if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS2KADSBR) || actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS4KADSBR) || actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV2KADSBR) || actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV4KADSBR))
                    {
                        if (actuatorType != Convert.ToInt32(CommonShared.ActuatorType.None) && valveType != -1)
                        {
                            if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV2KADSBR))
                            {
                                if (AvailAirSupplyMax > 90 && !ISLoad)
                                {
                                    txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("90".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), 4, Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)));
                                }
                            }
                            else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV4KADSBR))
                            {
                                if (AvailAirSupplyMax > 90 && !ISLoad)
                                {
                                    txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("90".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), 4, Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue)));
                                }
                            }
                        }
                    }
                    // Range messages appear only when the selected page's Tag is "Actuator"; on
                    // any other page this block is skipped. Both bounds must lie inside 30–120
                    // psig for GPAS2K, 30–100 for GPAS4K, and 45–90 for either GPAV type. For
                    // example, a GPAV minimum of 40 shows the message and returns false.
                    if (Convert.ToString(rpvLineItem.SelectedPage.Tag) == "Actuator")
                    {
                        if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS2KADSBR))
                        {
                            if (AvailAirSupplyMin < 30 || AvailAirSupplyMin > 120 || AvailAirSupplyMax < 30 || AvailAirSupplyMax > 120)
                            {
                                RadMessageBox.Show("Available Air Supply value should be in range of 30 to 120 psig.".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return false;
                            }
                        }
                        else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAS4KADSBR))
                        {
                            if (AvailAirSupplyMin < 30 || AvailAirSupplyMin > 100 || AvailAirSupplyMax < 30 || AvailAirSupplyMax > 100)
                            {
                                RadMessageBox.Show("Available Air Supply value should be in range of 30 to 100 psig.".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return false;
                            }
                        }
                        else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV2KADSBR))
                        {
                            if (AvailAirSupplyMin < 45 || AvailAirSupplyMin > 90 || AvailAirSupplyMax < 45 || AvailAirSupplyMax > 90)
                            {
                                RadMessageBox.Show("Available Air Supply value should be in range of 45 to 90 psig.".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return false;
                            }
                        }
                        else if (actuatorType == Convert.ToInt32(CommonShared.ActuatorType.GPAV4KADSBR))
                        {
                            if (AvailAirSupplyMin < 45 || AvailAirSupplyMin > 90 || AvailAirSupplyMax < 45 || AvailAirSupplyMax > 90)
                            {
                                RadMessageBox.Show("Available Air Supply value should be in range of 45 to 90 psig.".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return false;
                            }
                        }
                    }
                }
            }
            // Reached when no range test failed, including every case where the checks above were
            // skipped.
            return true;
        }
        #endregion
    }
}
