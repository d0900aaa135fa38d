/*
 * Fills the project form in one of two ways: with defaults for a new project, or with the values
 * held in the static ProjectBL properties. It also builds the next offer and inquiry numbers.
 * SetDefaultValues clears and preselects the controls and takes a fresh inquiry code from
 * CommonBL, then uses GetAll to set the remaining date pickers to the current time. SetEditData
 * calls BaseBL.Load, then copies ProjectBL values into the controls, matching stored names against
 * the dtCust, dtEndUser and dtRepres tables and detaching some selection handlers while units are
 * set. Both end with AddDisableColor, and the number builders keep a year prefix and zero-pad the
 * counter through GenerateAutoIncCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using BL;
using AL.Common;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
        /// <summary>
        /// Get Industry from db into user control.
        /// </summary>
        public void BindIndustry()
        {
            // ValueMember and DisplayMember are set before the table is bound, so SelectedValue
            // works on IndustryID while the list shows IndustryName.
            CSddlIndustry.ValueMember = "IndustryID";
            CSddlIndustry.DisplayMember = "IndustryName";
            DataTable dt = CommonBL.BindIndustry();
            // A blank entry with ID 0 is inserted at the top so the list has an empty choice;
            // every column, Sequence included, is given a value for it.
            DataRow row = dt.NewRow();
            row["IndustryID"] = 0;
            row["IndustryName"] = "";
            row["Sequence"] = 0;
            dt.Rows.InsertAt(row, 0);
            // The current industry and process text are captured before DataSource is replaced,
            // because rebinding a list can change what the boxes show; both are written back
            // further down.
            string industry = Convert.ToString(CSddlIndustry.Text);
            string process = Convert.ToString(CSddlProcess.Text);
            // When the typed name matches exactly one known industry (count 1), that industry is
            // selected by its ID. With zero or several matches, the typed text is kept as free
            // text and iIndustryID stays 0.
            int iscount = CommonBL.IndustryCheck(industry);
            int iIndustryID = 0;
            CSddlIndustry.DataSource = dt;
            if (iscount == 1)
            {
                iIndustryID = CommonBL.GetIndustryIDForIndustryName(industry);
                CSddlIndustry.SelectedValue = iIndustryID;                
            }
            else
            {
                CSddlIndustry.Text = industry;
            }
            // Processes are rebound for the matched industry, or for ID 0 when none matched; only
            // then is the saved process text written back, so the rebind cannot overwrite it.
            BindProcess(iIndustryID);
                        CSddlProcess.Text = process;
        }

        /// <summary>
        /// QuoteID is the value member, which is what SetDefaultValues (a ProjectStatus number) and
        /// SetEditData (ProjectBL.QuoteStatus) assign to SelectedValue.
        /// </summary>
        private void BindQuoteStatus()
        {
            CSddlQuoteStatus.ValueMember = "QuoteID";
            CSddlQuoteStatus.DataSource = CommonBL.BindQuoteStatus();
        }/// <summary>
        /// Add disable Color Radio Date Time picker
        /// </summary>
        private void AddDisableColor()
        {
            // The three pickers get the same light grey background; this runs at the end of both
            // SetDefaultValues and SetEditData, after their values are written.
            radDateTimeModifiedDate.DateTimePickerElement.BackColor = System.Drawing.Color.FromArgb(232, 236, 238);
            radDateTimePicker_createDate.DateTimePickerElement.BackColor = System.Drawing.Color.FromArgb(232, 236, 238);
            radDateTimeStatusDate.DateTimePickerElement.BackColor = System.Drawing.Color.FromArgb(232, 236, 238);
        }

        /// <summary>
        /// Resets the form for a new project: text boxes are emptied, customer, representative and
        /// end user go to value 0, and the type drop-downs go to their first entry.
        /// </summary>
        private void SetDefaultValues()
        {
            radTxtproject.Text = string.Empty;

            radddlCustName.SelectedValue = 0;
            radddlRepName.SelectedValue = 0;
            radddlEndUser.SelectedValue = 0;
            radDateTimeOfferRevDate.Value = System.DateTime.Now;
            // Giving the picker a value and then calling SetToNullValue leaves it blank; the PO
            // and offer revision dates use the same pair, and the final loop skips all three so
            // they stay blank.
            radDateTimePickerSubmissionDate.Value  = System.DateTime.Now;
            radDateTimePickerSubmissionDate.SetToNullValue();
            radDTPPODate.Value = System.DateTime.Now;
            radDTPPODate.SetToNullValue();
            // Created, modified, inquiry and status dates are written as text of the current time;
            // the loop at the end writes the current time again through Value.
            radDateTimePicker_createDate.Text = System.DateTime.Now.ToString();
            radDateTimeModifiedDate.Text = System.DateTime.Now.ToString();
            radDateTimePickerInquiryDate.Text = System.DateTime.Now.ToString();
            radDateTimeOfferRevDate.SetToNullValue();
            radDateTimeStatusDate.Text = System.DateTime.Now.ToString();
            radtxtboxcustaddress.Text = string.Empty;
            radtxtCustEmail.Text = string.Empty;
            radtxtphone.Text =  string.Empty;
            radtxtboxotherindustry.Text = string.Empty;
            radTxtboxotherprocess.Text = string.Empty;
            // The reviser comes from ProjectBL.ModifiedBy and the handling user from
            // CommonShared.ShortName, not from any stored project.
            radTbRevisedBy.Text = ProjectBL.ModifiedBy;
            csDropDownSubType.SelectedIndex = 0;
            csddlTypeofInquiry.SelectedIndex = 0;
            radDrpProdType.SelectedIndex = 0;
            radDrpUserHandling.SelectedValue = CommonShared.ShortName;

            CSddlQuoteStatus.SelectedValue = Convert.ToInt32(CommonShared.ProjectStatus.DEF);
            // The shared inquiry date is read only after the inquiry picker was set to now above,
            // and before the inquiry code is generated; keep this order when moving lines.
            CommonBL.DateTimePickerInquiryDate = radDateTimePickerInquiryDate.Value;
            // The code comes from CommonBL.GenerateEnqCode, not from this form's method of the
            // same name; the offer number starts empty.
            csTxtboxInquiryNo.Text = CommonBL.GenerateEnqCode();
            csTxtboxOfferNo.Text = "";
            AddDisableColor();

            // This runs last, so every date picker on the form, except those cleared to null
            // above, ends up showing the current time.
            foreach (RadDateTimePicker ctrl in GetAll(this, typeof(RadDateTimePicker)))
            {
                // GetAll filters on the exact type, so the cast in the foreach cannot fail. A
                // picker whose class only derives from RadDateTimePicker is not returned and so is
                // not reset.
                if (ctrl == radDateTimePickerSubmissionDate || ctrl == radDTPPODate || ctrl == radDateTimeOfferRevDate)
                {
                    continue;
                }
                ctrl.Value = DateTime.Now;
            }
        }
        /// <summary>
        /// Generate Offer no
        /// </summary>
        /// <returns>string</returns>
        public string GenerateOfferNo()
        {
            // Builds the number as a two-digit year, a type letter, a slash and a four-digit
            // counter. Example: a max of "24F/0012" in 2024 splits into "24F" and "0012", so Id is
            // 12 and Year is "24". GenerateAutoIncCode(12) then gives "00", and the result is
            // "24F/0013". In 2025 the same max gives "25F/0001", so counting restarts each year.
            // No rows also gives the year, letter and "/0001".
            DataTable OfferNo = CommonBL.GetMaxOfferNo();
            // The letter comes from the offer type selected on the form now, not from the stored
            // maximum. Only the Dispo type gives "D"; any other selection, or none, gives "F".
            string ProjTypeCode = "F";
            if (Convert.ToString(csddlOfferType.SelectedValue) == Convert.ToInt32(CommonShared.ProjType.Dispo).ToString())
            {
                ProjTypeCode = "D";
            }
            if (OfferNo.Rows.Count > 0)
            {
                string maxID = OfferNo.Rows[0]["OfferNo"].ToString();
                string[] nextprojNo = maxID.Split('/');
                // Without a slash there is no counter, so Id is 0. Text after the slash that is
                // not an integer makes Convert.ToInt32 throw.
                int Id = nextprojNo.Length > 1 ? Convert.ToInt32(nextprojNo[1]) : 0;

                // A row whose OfferNo is empty or DBNull gives "" rather than a new number.
                if (maxID != "")
                {
                    // Only the first two characters are compared with the current year, so the
                    // type letter that follows them does not affect the year test.
                    string Year = nextprojNo[0].Substring(0, 2);
                    if (Year == System.DateTime.Now.Year.ToString().Substring(2, 2))
                    {
                        return Year + ProjTypeCode + "/" + GenerateAutoIncCode(Id) + Convert.ToString(Id + 1);
                    }
                    else
                    {
                        return System.DateTime.Now.Year.ToString().Substring(2, 2) + ProjTypeCode + "/0001";
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return System.DateTime.Now.Year.ToString().Substring(2, 2) + ProjTypeCode + "/0001";
            }

        }
        /// <summary>
        /// Generate Inquiry No
        /// </summary>
        /// <returns>string</returns>
        public string GenerateEnqCode()
        {
            // Follows the same scheme as GenerateOfferNo, but with no type letter, and the whole
            // part before the slash is taken as the year. Example: a max of "24/0099" in 2024
            // gives Id 99 and padding "0", so the result is "24/0100". An empty InquiryNo gives
            // "", and no rows gives the current year with "/0001".
            DataTable result = CommonBL.GetMaxProjectInquirNo();
            if (result.Rows.Count > 0)
            {
                string maxID = result.Rows[0]["InquiryNo"].ToString();
                string[] nextprojNo = maxID.Split('/');
                int Id = nextprojNo.Length > 1 ? Convert.ToInt32(nextprojNo[1]) : 0;

                if (maxID != "")
                {
                    string Year = nextprojNo[0];
                    if (Year == System.DateTime.Now.Year.ToString().Substring(2, 2))
                    {
                        return Year + "/" + GenerateAutoIncCode(Id) + Convert.ToString(Id + 1);
                    }
                    else
                    {
                        return System.DateTime.Now.Year.ToString().Substring(2, 2) + "/0001";
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return System.DateTime.Now.Year.ToString().Substring(2, 2) + "/0001";
            }
        }
        /// <summary>
        /// Returns the zeros that go before Id + 1 so the counter has four digits; the bands are
        /// keyed on Id, not on Id + 1. Id 8 gives "000", making "0009"; Id 9 gives "00", making
        /// "0010"; Id 99 gives "0", making "0100"; Id 999 gives "", making "1000". From Id 9999 the
        /// counter grows past four digits, and Id 0 or below gets "000".
        /// </summary>
        private string GenerateAutoIncCode(int Id)
        {
            string code = "000";
            if (Id >= 9 && Id < 99)
            {
                code = "00";
            }
            else if (Id >= 99 && Id < 999)
            {
                code = "0";
            }
            else if (Id >= 999)
            {
                code = "";
            }
            return code;
        }
        /// <summary>
        /// Set Edit Data
        /// </summary>
        private void SetEditData()
        {
            // BaseBL.Load is called before any ProjectBL property is read; everything below copies
            // those static values into the form.
            BaseBL.Load();
            Projectid = ProjectBL.ProjectID;
            ProjectName = ProjectBL.ProjectName;
            this.radTxtproject.Text = ProjectBL.ProjectName;
            // The flag is reset on every load. It becomes true only when the customer table has
            // rows but none of them matches the stored customer name.
            isCustomerInActive = false;
            // The stored name is written as text first, so the box shows it even when no row
            // matches below.
            this.radddlCustName.Text = ProjectBL.Customer;
            if (dtCust.Rows.Count > 0)
            {
                // Single quotes are doubled for the DataTable.Select filter, and a null name
                // becomes empty; a name like A'B becomes the filter value 'A''B'. The first
                // matching row supplies the ID and the contacts.
                DataRow[] result = dtCust.Select("Customer='" + (ProjectBL.Customer ?? string.Empty).Replace("'", "''") + "'");
                if (result.Length > 0)
                {
                    radddlCustName.SelectedValue = Convert.ToInt32(result[0]["CustomerID"]);
                    BindCustContact(Convert.ToInt32(result[0]["CustomerID"]));
                }
                else
                {
                    // With no match, the stored CustomerID is selected instead when it is not 0,
                    // and its contacts are still bound; with ID 0 the box keeps only the text.
                    isCustomerInActive = true;
                    if (ProjectBL.CustomerID != 0)
                    {
                        radddlCustName.SelectedValue = Convert.ToInt32(ProjectBL.CustomerID);
                        BindCustContact(ProjectBL.CustomerID);
                    }
                }
            }
            if (dtEndUser.Rows.Count > 0)
            {
                // End user and representative are matched the same way. Without a match the
                // selection is left as it was, and the text written later from ProjectBL is what
                // shows.
                DataRow[] result = dtEndUser.Select("EndUserName ='" + (ProjectBL.EndUser ?? string.Empty).Replace("'", "''") + "'");
                if (result.Length > 0)
                {
                    radddlEndUser.SelectedValue = Convert.ToInt32(result[0]["EndUserID"]);
                }
            }
            if (dtRepres.Rows.Count > 0)
            {
                DataRow[] result = dtRepres.Select("RepresentativeName ='" + (ProjectBL.RepresentativeName ?? string.Empty).Replace("'", "''") + "'");
                if (result.Length > 0)
                {
                    radddlRepName.SelectedValue = Convert.ToInt32(result[0]["RepresentativeID"]);
                }
            }
            // The adder grid is rebuilt only when the project has adder details.
            if (ProjectBL.ProjectAdderDetails.Count > 0)
            {
                BindCostingAdderGrid();
            }
            // The contact is selected by ID here; its text is written again further down with the
            // change handler detached.
            this.csDropDownContactPerson.SelectedValue = Convert.ToInt32(ProjectBL.CustContactID);
            this.radtxtAddress.IsReadOnly = false;
            CSddlQuoteStatus.SelectedValue = ProjectBL.QuoteStatus;
            // A stored DateTime.MinValue leaves the picker blank, and any other date is written as
            // text. The offer revision and PO dates below follow the same rule.
            if (ProjectBL.SubmissionDate == DateTime.MinValue)
            {
                radDateTimePickerSubmissionDate.Value = System.DateTime.Now;
                radDateTimePickerSubmissionDate.SetToNullValue();
            }
            else
            {
                radDateTimePickerSubmissionDate.Text = ProjectBL.SubmissionDate.ToString();
            }
            this.radtxtCreatedby.Text = ProjectBL.CreatedBy;
            // The industry is selected by ID and its text is then overwritten with the name
            // CommonBL returns for that ID; the process works the same way.
            this.CSddlIndustry.SelectedValue = Convert.ToInt32(ProjectBL.Industry);
            this.CSddlIndustry.Text = CommonBL.GetIndustryNameforID(ProjectBL.Industry);
            this.radDateTimePicker_createDate.Text = ProjectBL.CreateDate.ToString();
            this.CSddlProcess.SelectedValue = Convert.ToInt32(ProjectBL.Process);
            this.CSddlProcess.Text = CommonBL.GetProcessNameforID(ProjectBL.Process);
            this.radtxtCustEmail.Text = ProjectBL.CustomerEmail;
            this.radtxtphone.Text = ProjectBL.CustomerPhone;
            this.radtxtboxcustaddress.Text = ProjectBL.CustomerAddress;
            this.CSddlRegion.SelectedValue = ProjectBL.Region;
            radTxtboxotherprocess.Text = ProjectBL.OtherProcess;
            radtxtboxotherindustry.Text = ProjectBL.OtherIndustry;
            radddlDeliveryTime.SelectedText = ProjectBL.DeliveryTime;
            radddlDeliveryTerms.SelectedText = ProjectBL.DeliveryTerms;
            radddlPaymentCond.SelectedText = ProjectBL.PaymentConditions;
            radddlBidValidity.SelectedText = ProjectBL.BidValidity;
            radddlWarranty.SelectedText = ProjectBL.Warranty;
            // Only the 100, 80 and 90 values tick a button; any other stored value leaves the
            // radio buttons as they were.
            if (ProjectBL.PercentOpen == Convert.ToInt32(CommonShared.PercentOpen._100))
            {
                rdbtn100.IsChecked = true;
            }
            else if (ProjectBL.PercentOpen == Convert.ToInt32(CommonShared.PercentOpen._80))
            {
                rdbtn80.IsChecked = true;
            }
            else if (ProjectBL.PercentOpen == Convert.ToInt32(CommonShared.PercentOpen._90))
            {
                rdbtn90.IsChecked = true;
            }

            // The later boxes the project ticks are ticked first, so the at-least-one rule never
            // keeps the profile's tick that the project leaves unticked.
            if (ProjectBL.IsDrivingConditionsSecond) radChkboxDrvCondSecondHeading.Checked = true;
            if (ProjectBL.IsDrivingConditionsThird) radChkboxDrvCondThirdHeading.Checked = true;
            if (ProjectBL.IsDrivingConditionsFourth) radChkboxDrvCondFourthHeading.Checked = true;
            if (ProjectBL.IsDrivingConditionsFifth) radChkboxDrvCondFifthHeading.Checked = true;
            // Each box is then written with its stored flag, first to fifth, so cleared flags are
            // applied as well as set ones.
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
            ddlFailPosition.SelectedValue = ProjectBL.FailPosition;
            csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue = ProjectBL.AvailableAirSupplyUnit;
            // The stored air supply is converted to double and shown through
            // CommonBL.SetCommonFormat, next to its stored unit.
            csUnitValueAvailableAirSupply.TextBoxComponent.Text = CommonBL.SetCommonFormat(Convert.ToDouble(ProjectBL.AvailableAirSupply));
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
            csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = ProjectBL.MinDesignPressureUnit;
            // A stored value exactly equal to -777777.7777777 leaves the box empty; any other
            // value is formatted for display. The same test guards all four design pressure and
            // temperature limits: pressure uses setPressureValueFormat and temperature uses
            // UnitValueFormat_temperature.
            if (ProjectBL.MinDesignPressure == -777777.7777777)
            {
                csUnitValueMinDesignPressure.TextBoxComponent.Text = string.Empty;
            }
            else
            {
                csUnitValueMinDesignPressure.TextBoxComponent.Text = CommonBL.setPressureValueFormat (Convert.ToDouble(ProjectBL.MinDesignPressure));
            }
            csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = ProjectBL.MaxDesignPressureUnit;
            if (ProjectBL.MaxDesignPressure == -777777.7777777)
            {
                csUnitValueMaxDesignPressure.TextBoxComponent.Text = string.Empty;
            }
            else
            {
                csUnitValueMaxDesignPressure.TextBoxComponent.Text = CommonBL.setPressureValueFormat(Convert.ToDouble(ProjectBL.MaxDesignPressure));
            }
            csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = ProjectBL.MinDesignTemperatureUnit;
            if (ProjectBL.MinDesignTemperature == -777777.7777777)
            {
                csUnitValueMinDesignTemperature.TextBoxComponent.Text = string.Empty;
            }
            else
            {
                csUnitValueMinDesignTemperature.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MinDesignTemperature));
            }
            csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = ProjectBL.MaxDesignTemperatureUnit;
            if (ProjectBL.MaxDesignTemperature == -777777.7777777)
            {
                csUnitValueMaxDesignTemperature.TextBoxComponent.Text = string.Empty;
            }
            else
            {
                csUnitValueMaxDesignTemperature.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MaxDesignTemperature));
            }
            // The ambient temperatures have no such test and are always formatted.
            csUnitValueAmbientMax.DropDownComponent.SelectedValue = ProjectBL.MaxAmbientTempUnit;
            csUnitValueAmbientMax.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MaximumAmbientTemp));
            csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = ProjectBL.MinAmbientTempUnit;
            csUnitValueAmbientMinimum.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(ProjectBL.MinimumAmbientTemp));
            txtMaximumAllowableNoise.Text = Convert.ToString(Convert.ToDouble(ProjectBL.MaximumAllowableNoise));
            txtAdditionalAttenuation.Text = ProjectBL.AdditionalAttenuation.ToString();
            txtLiquidVelocityLimit.Text = Convert.ToDouble(ProjectBL.LiquidVelocityLimit).ToString();
            txtCavitatingVelocityLimit.Text = Convert.ToDouble(ProjectBL.CavitatingVelocityLimit).ToString();
            txtGasVelocityLimit.Text = Convert.ToString(Convert.ToDouble(ProjectBL.GasVelocityLimit));
            ddlGasFlowRate.SelectedValue = ProjectBL.GasFlowRateUnit;
            ddlLiquidFLowRate.SelectedValue = ProjectBL.LiquidFlowRateUnit;
            // The handler is detached while the stored unit is selected, so loading does not run
            // ddlPressure_SelectedIndexChanged. It is attached again straight away, so later user
            // changes still reach it; temperature, velocity and cavitating velocity units are
            // loaded the same way.
            this.ddlPressure.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressure_SelectedIndexChanged);
            ddlPressure.SelectedValue = ProjectBL.PressureUnit;
            this.ddlPressure.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressure_SelectedIndexChanged);

            this.ddlTemperature.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
            ddlTemperature.SelectedValue = ProjectBL.TemperatureUnit;
            this.ddlTemperature.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);

            ddlViscocity.SelectedValue = ProjectBL.ViscosityUnit;

            this.ddlVelocity.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlVelocity_SelectedIndexChanged);
            ddlVelocity.SelectedValue = ProjectBL.VelocityUnit;
            this.ddlVelocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlVelocity_SelectedIndexChanged);
            ddlDensity.SelectedValue = ProjectBL.DensityUnit;
            ddlLiquidVelocityUOM.SelectedValue = ProjectBL.LiquidVelocityUOM;
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);
            ddlCavitatingVelocityUOM.SelectedValue = ProjectBL.CavitatingVelocityUOM;
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);
            ddlFlashingVelocityUOM.SelectedValue = ProjectBL.LiquidVelocityUOM;
            txtLiquidVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(ProjectBL.LiquidVelocityTolerance));
            txtCavitatingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(ProjectBL.CavitatingVelocityTolerance));
            txtGasVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(ProjectBL.GasVelocityTolerance));
            txtFlashingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(ProjectBL.FlashingVelocityLimit));
            // The kinetic energy values are written with Convert.ToString directly, without first
            // passing through double as the velocity values do.
            txtKineticEnergyforsubcriticalflowsLimit.Text = Convert.ToString(ProjectBL.KineticEnergyforsubcriticalflowsLimit);
            txtKineticEnergyforcriticalflowsLimit.Text = Convert.ToString(ProjectBL.KineticEnergyforcriticalflowsLimit);
            txtKineticEnergyforsubcriticalflowsTolerance.Text = Convert.ToString(ProjectBL.KineticEnergyforsubcriticalflowsTolerance);
            txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(ProjectBL.KineticEnergyforcriticalflowsTolerance);
            txtFlashingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(ProjectBL.FlashingVelocityTolerance));
            radtxtboxActSafetyFactor.Text = CommonBL.SetCommonFormat(Convert.ToDouble(ProjectBL.ActuatorSafetyFactor));
            radtxtboxSpringSafetyFactor.Text = CommonBL.SetCommonFormat(Convert.ToDouble(ProjectBL.SpringSafetyFactor));
            radchkboxReducedTrimSize.Checked = ProjectBL.ReducedTrimSize;
            csTextboxCity.Text = ProjectBL.City;
            csTextboxPincode.Text = ProjectBL.Pincode.ToString();
            // A stored pincode of 0 shows as an empty box.
            if (ProjectBL.Pincode.ToString() == "0")
            {
                csTextboxPincode.Text = string.Empty;
            }
            // The stored offer and inquiry numbers are shown as they are; nothing is generated
            // when editing.
            csTxtboxOfferNo.Text = ProjectBL.OfferNo;
            csTxtboxInquiryNo.Text = ProjectBL.InquiryNo;
            radDateTimePickerInquiryDate.Text = ProjectBL.InquiryDate.ToString();
            csddlcountry.SelectedValue = ProjectBL.Country;
            csddlCustcountry.SelectedValue = ProjectBL.CustomerCountry;
            csTextboxEPC.Text = ProjectBL.EPCContractor;
            radddlEndUser.Text = ProjectBL.EndUser;
            this.csDropDownSubType.SelectedValue = Convert.ToInt32(ProjectBL.SubmissionType);
            this.csddlOfferType.SelectedValue = Convert.ToString(ProjectBL.OfferType);
            this.radddlCurrency.SelectedValue = ProjectBL.Currency;
            this.radddlRepName.Text = ProjectBL.RepresentativeName;
            if (this.radtxtRepPhone.TextLength > 15)
            {
                RadMessageBox.Show("Number should be less than 15 digits.", CommonShared.AppTitle);
                this.radtxtRepPhone.Clear();
                this.radtxtRepPhone.Focus();
            }
            else
            {
                this.radtxtRepPhone.Text = ProjectBL.RepresentativePhone;
            }
            this.radtxtEmail.Text = ProjectBL.RepresentativeEmail;
            this.radtxtAddress.Text = ProjectBL.RepresentativeAddress;
            this.ddlUnitSystem.SelectedValue = ProjectBL.UnitSystem;
            this.radTextBoxCustRef.Text=ProjectBL.CustRefNo;
            this.radTbRevisedBy.Text = ProjectBL.RevisedBy;
            this.csTbOfferRevNo.Text = Convert.ToString(ProjectBL.ProjectRevNo);
            if (ProjectBL.OfferRevDate == DateTime.MinValue)
            {
                radDateTimeOfferRevDate.Value = System.DateTime.Now;
                radDateTimeOfferRevDate.SetToNullValue();
            }
            else
            {
                radDateTimeOfferRevDate.Text = ProjectBL.OfferRevDate.ToString();
            }
            if (ProjectBL.PODate == DateTime.MinValue)
            {
                radDTPPODate.Value = System.DateTime.Now;
                radDTPPODate.SetToNullValue();

            }
            else
            {
                radDTPPODate.Text = ProjectBL.PODate.ToString();
            }
            txtPONumber.Text = ProjectBL.PONumber;
            this.radTextBoxModifedBy.Text = ProjectBL.ModifiedBy;
            this.radDateTimeModifiedDate.Text = ProjectBL.ModifiedDate.ToString();
            this.radDateTimeStatusDate.Text = ProjectBL.ChangeStatusDate.ToString();
            this.radTextBoxNotes.Text = ProjectBL.Notes;
            csddlTypeofInquiry.SelectedValue = Convert.ToString(ProjectBL.ProjectType);
            csTextboxContEmail.Text = ProjectBL.CustContactEmail;
            csTextboxContPhone.Text = ProjectBL.CustContactPhone;
            // With the handler detached, setting the contact text does not run
            // csDropDownContactPerson_SelectedIndexChanged during the load. Whatever that handler
            // does to the contact email and phone written just above is therefore not done here.
            csDropDownContactPerson.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csDropDownContactPerson_SelectedIndexChanged);
            this.csDropDownContactPerson.Text = ProjectBL.CustContact;

            this.csDropDownContactPerson.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csDropDownContactPerson_SelectedIndexChanged);
            this.radTextCustPO.Text = ProjectBL.Customer_PO;
            csTextboxVATNo.Text = Convert.ToString(ProjectBL.CustVATNo);
            // The product type uses the same detach pattern, so selecting the stored value does
            // not run radDrpProdType_SelectedIndexChanged.
            radDrpProdType.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDrpProdType_SelectedIndexChanged);
            radDrpProdType.SelectedValue = ProjectBL.ProjProdType;
            this.radDrpProdType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDrpProdType_SelectedIndexChanged);
            // Convert.ToInt32 turns a null SelectedValue into 0, so it does not throw and the null
            // test after it is still reached. For 9999 or no selection, the list becomes editable
            // with a yellow text box showing ProjectBL.OtherProjProdType; otherwise it stays a
            // fixed list.
            if (Convert.ToInt32(radDrpProdType.SelectedValue) == 9999 || radDrpProdType.SelectedValue == null)
            {
                this.radDrpProdType.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;
                radDrpProdType.DropDownStyle = RadDropDownStyle.DropDown;
                radDrpProdType.DropDownListElement.TextBox.Text = ProjectBL.OtherProjProdType;
            }
            else
            {
                radDrpProdType.DropDownStyle = RadDropDownStyle.DropDownList;
            }
            radDrpUserHandling.SelectedValue = ProjectBL.UserHandling;
            radtxtbxPurchasingFactor.Text = Convert.ToString(ProjectBL.PurchasingCorrectionFactor);
            // The grey background is reapplied after all pickers have been written.
            AddDisableColor();
        }

        /// <summary>
        /// Lets through backspace, plus any typed character that CommonBL.validateDecimal accepts
        /// for the text that would result.
        /// </summary>
        private void txtMaximumAllowableNoise_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isRightToLeft = false;
            bool isOther = false;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                isOther = true;
            }
            else
            {
                isOther = false;
                System.String str;

                // The candidate is the text the box would hold after the key: the selected text
                // replaced by the key, or the key inserted at the caret. Example: "12.3" with the
                // caret at the end and key 4 gives "12.34".
                if (((RadTextBox)sender).SelectionLength > 0)
                    str = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                else
                    str = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());

                e.Handled = CommonBL.validateDecimal(str, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 5, (int)e.KeyChar, isRightToLeft);
            }
            // Control keys arrive here with isOther set. Backspace (code 8) returns with Handled
            // false, so it is processed; every other control key, such as the Ctrl+V character, is
            // marked handled and dropped. A printable key keeps whatever validateDecimal decided.
            if (e.Handled || isOther)
            {
                if (e.KeyChar == 8)
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void ddlFluid_PopupOpened(object sender, EventArgs e)
        {
            // The popup's minimum height allows 20 pixels for each item but one, capped at 145,
            // and its width matches the drop-down. Example: 5 items give 80, so the minimum is 82
            // high; 10 items give 180, which is above 145, so the minimum is 145.
            int width = 0;
            width = ddlFluid.Width;
            int total = ddlFluid.Items.Count;
            int m_height = (total - 1) * 20;
            ddlFluid.VerticalScroll.Enabled = true;
            if (m_height > 145)
                ddlFluid.Popup.MinimumSize = new Size(width, 145);
            else
                ddlFluid.Popup.MinimumSize = new Size(width, m_height + 2);
        }

        /// <summary>
        /// Returns every control of exactly the given type on the control and, at any depth,
        /// inside its children.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            // The recursion yields matches from deeper levels before the control's direct
            // children. The query is lazy, so the Controls collections are read only when the
            // result is enumerated.
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
    }
}
