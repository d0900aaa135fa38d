/*
 * Fills the sizing part of the line-item form from the LineItemBL model and copies several of its
 * values into static CommonShared fields that other code reads. BindSizingData is the entry point:
 * it resets the two-phase and special-trim controls, resolves the valve model, then binds
 * calculation type, pipe, fluid, design, noise, cavitation, condition and orifice data in a fixed
 * order. In Update mode the bind methods restore saved selections; in New mode BindDesignData
 * widens the design temperatures to the ambient range. SetHigherModelIfNeeded switches the valve
 * series to a larger model when noise, kinetic energy or model rules call for it, and
 * SetPipeOdWallThickness_In recalculates inlet OD, wall thickness and ID from the chosen size and
 * schedule.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using UOMConversion;
using Shared;
using BL.CPQ;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region Public Methods/ Functions/ Procedures

        /// <summary>
        /// Public entry that hands auto valve sizing to the business layer; it reads and writes no
        /// form control itself.
        /// </summary>
        public void SetAutoValveSize()
        {
            LineItemBL.SetAutoValveSize_BL();
        }

        /// <summary>
        /// Selects HigherModelID in the valve series list when the current sizing exceeds a limit,
        /// but only if rated CV is above 1.3, the user has not changed attributes, the air supply
        /// spec exists and is not Custom, and the model on the service conditions is still
        /// currentModelID.
        /// </summary>
        private void SetHigherModelIfNeeded(int currentModelID, int HigherModelID)
        {
            // Check if CV > 1.3
            if (LineItemBL.ServiceConditions.ratedCV <= 1.3)
                return;

            // Check if USER did any changes to Attributes
            if (UserSelectedAttributeExists() == false)
            {

                // Set by the first condition that meets any upsizing rule; no further conditions
                // are checked after that.
                Boolean isUpSize = false;

                // Worst-case noise across all conditions, reduced by the extra attenuation.
                // Example: max noise 90 and attenuation 5 give 85, which triggers upsizing only if
                // MaxAllowableNoise is below 85.
                double maxNoiseLevel = LineItemBL.ServiceConditions.Max(s => s.Noise.value);
                double noise = maxNoiseLevel - Convert.ToDouble(LineItemBL.AdditionalAttenuation);

                double maxKineticEnergy = LineItemBL.ServiceConditions.Max(s => s.KE.value);
                // Defaults to the subcritical tolerance; it switches to the critical-flow
                // tolerance below if the critical-flow warning ID is present.
                double kensToleranceLimit = Convert.ToDouble(LineItemBL.KineticEnergyforsubcriticalflowsTolerance);



                // Starts as 20 null entries. Each existing condition with a non-blank warning list
                // replaces the whole array, so after the loop it holds the trimmed IDs of the last
                // such condition, or the 20 nulls if no condition has warnings.
                String[] arrWSS = new String[20];
                for (int sc = 0; sc < CommonShared.MaxServiceConditions; sc++)
                {
                    if (LineItemBL.ServiceConditions[sc].ServiceConditionExist)
                    {
                        if (LineItemBL.ServiceConditions[sc].SizingWarningIDs.Trim() != string.Empty)
                        {
                            // The list is comma separated, and entries may have spaces around
                            // them, so each piece is trimmed before the string comparison at the
                            // Contains check.
                            arrWSS = LineItemBL.ServiceConditions[sc].SizingWarningIDs.Split(',');
                            for (int i = 0; i < arrWSS.Length; i++)
                            {
                                arrWSS[i] = arrWSS[i].TrimStart().TrimEnd();
                            }
                        }
                    }
                }

                // The length is never zero here, because the array starts with 20 slots and Split
                // always returns at least one element.
                if (arrWSS.Length > 0)
                {
                    // The enum value is compared as its integer text, because the warning IDs are
                    // stored as strings.
                    if (arrWSS.Contains(((int)Shared.CommonShared.SizingWarnings.kensToleranceWarningInCriticalFlows).ToString()))
                    {
                        kensToleranceLimit = Convert.ToDouble(LineItemBL.KineticEnergyforcriticalflowsTolerance);
                    }
                }

                // Requires that specs are loaded and that the air supply spec was not set by hand.
                // It also requires that the model on the service conditions is the one the caller
                // named. If the spec set is empty, the short-circuit stops before the indexer is
                // read.
                if (LineItemBL.SpecSet.Count > 0 && LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply] != null &&  LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply].Status != Shared.CommonShared.SpecStatus.Custom && LineItemBL.ServiceConditions.valveModelID == currentModelID && LineItemBL.ServiceConditions.ratedCV > 1.3)
                {
                    
                    // The noise and kinetic-energy tests use the maxima computed above rather than
                    // this condition's own values, so either of them fires on the first existing
                    // condition. Only the XL default-mode test depends on the individual
                    // condition.
                    for (int sc = 0; sc < CommonShared.MaxServiceConditions; sc++)
                    {
                        if (LineItemBL.ServiceConditions[sc].ServiceConditionExist)
                        {
                            if (noise > Convert.ToDouble(LineItemBL.MaxAllowableNoise))
                            {
                                isUpSize = true;
                                break;
                            }
                            else if (maxKineticEnergy > kensToleranceLimit)
                            {
                                isUpSize = true;
                                break;
                            }
                            else if (currentModelID == (int)CommonShared.CVModels.XL && LineItemBL.ServiceConditions[sc].Status == (int)CommonShared.SizingStatus.BeingUsedinDefaultMode)
                            {
                                isUpSize = true;
                                break;
                            }
                        }
                    }
                    if (isUpSize)
                    {
                        // Changing the series selection here is done in code, so any
                        // selection-change handling on that list runs as a side effect of the
                        // upsizing.
                        ddlCValveSeries.SelectedValue = HigherModelID;


                        if (LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply] != null)
                        {
                            // Marks the air supply as Calculated, which keeps it out of the Custom
                            // state that would block this method on later runs.
                            LineItemBL.SpecSet[Shared.CommonShared.Attributes.AvailableAirSupply].Status = CommonShared.SpecStatus.Calculated;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the form and binds every sizing section from LineItemBL, so call it after
        /// LineItemBL holds the line item to show.
        /// </summary>
        private void BindSizingData()
        {
            chkTwoPhase.Checked = false;
            // chkTwoPhase was just cleared, so the calculation type list is always enabled at this
            // point. BindFluidData may tick two-phase again in Update mode.
            ddlCalculationType.Enabled = chkTwoPhase.Checked != true;


            chkSpecialTrim.Checked = false;
            chkSpecialTrim.Enabled = true;

            // Copies the custom valve coefficients into static CommonShared fields. Code that
            // reads CommonShared instead of LineItemBL sees the values for this line item only
            // after this method runs.
            CommonShared.CustomRatedCv = LineItemBL.CustomRatedCv;
            CommonShared.CustomFl = LineItemBL.CustomFl;
            CommonShared.CustomXt = LineItemBL.CustomXt;
            CommonShared.CustomFd = LineItemBL.CustomFd;
            CommonShared.CustomSigmaMR = LineItemBL.CustomSigmaMR;

            ddlFlashingVelocityUOM.Enabled = false;

            // Looks up the component of the Valve product type; the check below treats a result of
            // zero or less as no valve selected.
            LineItemBL.ServiceConditions.valveModelID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
            if (LineItemBL.ServiceConditions.valveModelID > 0 && LineItemBL.SpecSet.Count > 0)
            {
                // A product ID is assigned only when a valve model exists and specs are loaded,
                // which avoids working on an empty spec set.
                LineItemBL.AssignProductID(LineItemBL.ServiceConditions.valveModelID);
            }
            // The order matters: pipe data is bound before fluid data, and design data sets the
            // CommonShared design units and limits before the noise, cavitation and condition
            // sections are bound.
            BindCalculationTypeData();
            BindPipeData();
            BindFluidData();
            BindDesignData();
            BindNoiseData();
            BindCavitationData();
            BindConditions();
            BindOrificeGridsData();
        }

        private void BindCalculationTypeData()
        {
            // Calculation Type
            ddlCalculationType.DisplayMember = "TempUnitDesc";
            ddlCalculationType.ValueMember = "UnitId";
            // Unlike the other unit lists, this one is requested with a fixed second argument, not
            // LineItemBL.UnitSystem. The first entry is then selected.
            ddlCalculationType.DataSource = CommonBL.getUnit(CommonShared.UnitType.CalculationType, 300);
            ddlCalculationType.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds three fluid lists from CommonShared.FluidDataList, ordered by Rank, and in Update
        /// mode restores the saved fluids and the two-phase state.
        /// </summary>
        public void BindFluidData()
        {
            try
            {
                #region    ComboBox Bindings

                ddlSinglePhaseFluid.DisplayMember = "FluidName";
                ddlSinglePhaseFluid.ValueMember = "FluidID";
                // The single-phase list keeps states 8001 and 8002 plus fluid 9999. The liquid
                // list below keeps 8001 and the gas list keeps 8002, and both also keep 9999. The
                // projected property names must match DisplayMember and ValueMember.
                ddlSinglePhaseFluid.DataSource =
                    (from f in CommonShared.FluidDataList
                     where (f.FluidStateID == 8001 || f.FluidStateID == 8002 || f.FluidID == 9999)
                     orderby f.Rank
                     select new { FluidName = f.FluidName, FluidID = f.FluidID });

                ddlLiquidFluid.DisplayMember = "FluidName";
                ddlLiquidFluid.ValueMember = "FluidID";
                ddlLiquidFluid.DataSource =
                    (from f in CommonShared.FluidDataList
                     where (f.FluidStateID == 8001 || f.FluidID == 9999)
                     orderby f.Rank
                     select new { FluidName = f.FluidName, FluidID = f.FluidID });
                ddlLiquidFluid.SelectedIndex = 0;

                ddlGasFluid.DisplayMember = "FluidName";
                ddlGasFluid.ValueMember = "FluidID";
                ddlGasFluid.DataSource = (from f in CommonShared.FluidDataList
                                          where (f.FluidStateID == 8002 || f.FluidID == 9999)
                                          orderby f.Rank
                                          select new { FluidName = f.FluidName, FluidID = f.FluidID });
                ddlGasFluid.SelectedIndex = 0;

                // In New mode the lists keep the first entries selected above, and the
                // single-phase list keeps its default selection.
                if (FormMode == CommonShared.FormMode.Update)
                {
                    if (LineItemBL.FluidDataTwoPhase == true)
                    {
                        chkTwoPhase.Checked = true;
                        ddlLiquidFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                        ddlGasFluid.SelectedValue = LineItemBL.FluidDataSecondFluid;
                        // Fluid 9999 carries a user-entered name, so after the selection its text
                        // is replaced with the saved name.
                        if (LineItemBL.FluidDataFirstFluid == 9999)
                        {
                            ddlLiquidFluid.Text = LineItemBL.OtherFirstFluidName;
                        }
                        if (LineItemBL.FluidDataSecondFluid == 9999)
                        {
                            ddlGasFluid.Text = LineItemBL.OtherSecondFluidName;
                        }
                    }
                    else
                    {
                        chkTwoPhase.Checked = false;
                        if (LineItemBL.FluidDataFirstFluid == 9999)
                        {
                            // The flag is true only while the selection is assigned, so anything
                            // that runs during that assignment sees it set. It is cleared again
                            // before the text or colours are changed.
                            bSinglePhaseFluid = true;
                            ddlSinglePhaseFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                            bSinglePhaseFluid = false;
                            // An empty saved name falls back to the text OTHER, so the box is
                            // never left blank for fluid 9999.
                            ddlSinglePhaseFluid.Text = ((LineItemBL.OtherFirstFluidName == "" ? "OTHER" : LineItemBL.OtherFirstFluidName));
                        }
                        else
                        {
                            bSinglePhaseFluid = true;
                            ddlSinglePhaseFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                            bSinglePhaseFluid = false;
                            // The white reset applies only to a listed fluid, so the yellow
                            // highlight from an earlier binding does not carry over.
                            ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.White;
                            ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = System.Drawing.Color.White;
                            ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = System.Drawing.Color.White;
                        }

                        // Highlights the fluid box in yellow for a pseudo-mixture or a user-named
                        // fluid. This check runs after the white reset, so yellow wins when a
                        // listed fluid is a pseudo-mixture.
                        if (LineItemBL.ServiceConditions.FluidDetails.FluidType == (int)CommonShared.FluidType.PseudoMixture || LineItemBL.FluidDataFirstFluid == 9999)
                        {
                            ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = System.Drawing.Color.Yellow;
                            ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = System.Drawing.Color.Yellow;
                            ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = System.Drawing.Color.Yellow;
                        }
                    }
                }
                #endregion ComboBox Bindings

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Binds the design pressure and temperature units and limits, then works out the shutoff
        /// pressure and the minimum and maximum temperatures in degrees Fahrenheit. It stores these
        /// in CommonShared and LineItemBL.ServiceConditions.
        /// </summary>
        private void BindDesignData()
        {
            {
                // Design Data
                rddlDesignPressUnits.DisplayMember = "TempUnitDesc";
                rddlDesignPressUnits.ValueMember = "UnitId";
                rddlDesignPressUnits.DataSource = CommonBL.getUnit(CommonShared.UnitType.DesignPressure, LineItemBL.UnitSystem);

                //available air names
                rddlAvailableAirSupply.DisplayMember = "TempUnitDesc";
                rddlAvailableAirSupply.ValueMember = "UnitId";
                // Air supply uses the same design-pressure unit list, built from the same unit
                // system.
                rddlAvailableAirSupply.DataSource = CommonBL.getUnit(CommonShared.UnitType.DesignPressure, LineItemBL.UnitSystem);


                rddlDesignTempUnits.DisplayMember = "TempUnitDesc";
                rddlDesignTempUnits.ValueMember = "UnitId";
                rddlDesignTempUnits.DataSource = CommonBL.getUnit(CommonShared.UnitType.Temperature, LineItemBL.UnitSystem);

            }


            rddlDesignPressUnits.SelectedValue = LineItemBL.DesignDataPressureUnit;
            rddlDesignTempUnits.SelectedValue = LineItemBL.DesignDataTemperatureUnit;
            // These static copies are what other code reads as the current design units, so they
            // must be set before the temperature conversions further down.
            CommonShared.designPressUnit = LineItemBL.DesignDataPressureUnit;
            CommonShared.designTempUnit = LineItemBL.DesignDataTemperatureUnit;
            // InvalidValue marks an unset limit. Such a limit leaves its text box untouched and
            // does not update the static value.
            if (LineItemBL.DesignDataPressureMin != CommonShared.InvalidValue)
            {
                txtMinPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMin);
                CommonShared.DesignMinPress = LineItemBL.DesignDataPressureMin;
            }
            if (LineItemBL.DesignDataPressureMax != CommonShared.InvalidValue)
            {
                txtMaxPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMax);
                CommonShared.DesignMaxPress = LineItemBL.DesignDataPressureMax;
            }

            //Shutoff Pressure
            radDrpShutOffUnit.DisplayMember = "Units";
            radDrpShutOffUnit.ValueMember = "UnitId";
            radDrpShutOffUnit.DataSource = BindAbsolutePressureUnits();
            if (FormMode == CommonShared.FormMode.New)
            {
                // New line items start the shutoff unit at the absolute counterpart of the project
                // pressure unit.
                radDrpShutOffUnit.SelectedValue = Convert.ToString(UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(LineItemBL.ProjectBL.PressureUnit)));
            }


            if (LineItemBL.DesignDataPressureMax != CommonShared.InvalidValue)
            {
                // When the maximum is valid but zero, neither txtShutOff nor ShutOffPressure is
                // changed here.
                if (CommonShared.DesignMaxPress != 0)
                {
                    // The shutoff defaults to the formatted maximum design pressure, parsed back
                    // and rounded to 4 decimals.
                    txtShutOff.Text = Math.Round(Convert.ToDouble(txtMaxPress.Text), 4).ToString();

                    // The handler is detached so that moving the unit in code does not trigger its
                    // change logic on the default value. It is reattached right after so later
                    // user changes are still handled.
                    radDrpShutOffUnit.SelectedIndexChanged -= radDrpShutOffUnit_SelectedIndexChanged;
                    radDrpShutOffUnit.SelectedValue = Convert.ToString(UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue)));
                    radDrpShutOffUnit.SelectedIndexChanged += radDrpShutOffUnit_SelectedIndexChanged;

                    //Shutoff Pressure
                    CommonShared.ShutOffPressure = UnitConversion.ConvertPressureBar(Convert.ToDouble(CommonShared.DesignMaxPress), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(radDrpShutOffUnit.SelectedValue)), UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(rddlDesignPressUnits.SelectedValue)));
                }
            }
            else
            {
                txtShutOff.Text = "0";
                CommonShared.ShutOffPressure = 0;
            }


            // Set Temperature Values
            double ConvertedAmbientTempMin, ConvertedAmbientTempMax;

            // For a new item, the design temperature range is widened to cover the ambient range,
            // after converting the ambient limits into the design temperature unit. Example:
            // design minimum 20 and ambient minimum -10 give a design minimum of -10.
            if (FormMode == CommonShared.FormMode.New)
            {
                ConvertedAmbientTempMin = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.MinimumAmbientTemp, (long)LineItemBL.MinAmbientTempUnit, CommonShared.designTempUnit);
                ConvertedAmbientTempMax = UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.MaximumAmbientTemp, (long)LineItemBL.MaxAmbientTempUnit, CommonShared.designTempUnit);

                // An unset minimum also takes the ambient value, so a new item always gets a
                // minimum temperature.
                if (LineItemBL.DesignDataTemperatureMin > ConvertedAmbientTempMin || LineItemBL.DesignDataTemperatureMin == CommonShared.InvalidValue)
                    LineItemBL.DesignDataTemperatureMin = ConvertedAmbientTempMin;

                if (LineItemBL.DesignDataTemperatureMax < ConvertedAmbientTempMax)
                    LineItemBL.DesignDataTemperatureMax = ConvertedAmbientTempMax;



                if (LineItemBL.DesignDataTemperatureMin != CommonShared.InvalidValue)
                {
                    txtMinTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMin);
                }
                if (LineItemBL.DesignDataTemperatureMax != CommonShared.InvalidValue)
                {
                    txtMaxTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMax);
                }




            }
            else
            {

                //Somes times design data tempeatures can also have the invalid value 
                if (LineItemBL.DesignDataTemperatureMin != CommonShared.InvalidValue)
                {
                    txtMinTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMin);
                }
                if (LineItemBL.DesignDataTemperatureMax != CommonShared.InvalidValue)
                {
                    txtMaxTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMax);
                }

            }


            CommonShared.DesignMinTemp = LineItemBL.DesignDataTemperatureMin;
            // The Fahrenheit values come from the formatted text in the boxes, not from the stored
            // doubles. A blank box leaves the previous value in ServiceConditions.
            if (txtMinTemp.Text.Trim() != string.Empty)
            {
                LineItemBL.ServiceConditions.minTempDegF = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMinTemp.Text), CommonShared.designTempUnit, (long)UomData.Temperature.degreesFahrenheit);
            }
            CommonShared.DesignMaxTemp = LineItemBL.DesignDataTemperatureMax;
            if (txtMaxTemp.Text.Trim() != string.Empty)
            {
                LineItemBL.ServiceConditions.maxTempDegF = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMaxTemp.Text), CommonShared.designTempUnit, (long)UomData.Temperature.degreesFahrenheit);
            }

        }

        /// <summary>
        /// Binds the pipe unit list and size lists, greys the computed ID boxes, and in Update mode
        /// restores the sizes, schedules, OD, wall thickness and derived ID.
        /// </summary>
        private void BindPipeData()
        {
            ddlPipeDataUnit.DisplayMember = "TempUnitDesc";
            ddlPipeDataUnit.ValueMember = "UnitId";
            ddlPipeDataUnit.DataSource = CommonBL.getUnit(CommonShared.UnitType.Pipe, LineItemBL.UnitSystem);
            // Unit system 301 picks the first pipe unit and any other system picks the second.
            // Update mode may override this below.
            if (LineItemBL.UnitSystem == 301)
                ddlPipeDataUnit.SelectedIndex = 0;
            else
                ddlPipeDataUnit.SelectedIndex = 1;

            // FillPipeSize runs after the unit is chosen, so the size lists are filled for that
            // unit.
            FillPipeSize();

            txtIDIn.TextBoxElement.Fill.BackColor = System.Drawing.Color.LightGray;
            txtIDIn.TextBoxElement.TextBoxItem.BackColor = System.Drawing.Color.LightGray;
            txtIDOut.TextBoxElement.Fill.BackColor = System.Drawing.Color.LightGray;
            txtIDOut.TextBoxElement.TextBoxItem.BackColor = System.Drawing.Color.LightGray;

            if (FormMode == CommonShared.FormMode.Update)
            {
                // The saved pipe type is matched by its text. If there is no match, IndexOf
                // returns -1 and index 3 is used instead.
                ddlPipeDataUnit.SelectedIndex = ddlPipeDataUnit.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataType)) < 0 ? 3 : ddlPipeDataUnit.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataType));
                ddlSizeIn.SelectedValue = LineItemBL.PipeDataSizeIn;
                ddlSizeOut.SelectedValue = LineItemBL.PipeDataSizeOut;
                // Only the special user size enables the free-text size box. A stored -1 means no
                // value and shows as empty.
                if (Convert.ToInt32(ddlSizeIn.SelectedValue) != (int)UomData.PipingSize.SpecialUserSpec)
                {
                    txtOtherPipeSizeIn.Text = "";
                    txtOtherPipeSizeIn.Enabled = false;
                }
                else
                {
                    if (LineItemBL.OtherPipeSizeIn == -1)
                    {
                        txtOtherPipeSizeIn.Text = "";
                    }
                    else
                    {
                        txtOtherPipeSizeIn.Text = LineItemBL.OtherPipeSizeIn.ToString();
                    }

                    txtOtherPipeSizeIn.Enabled = true;
                }

                if (Convert.ToInt32(ddlSizeOut.SelectedValue) != (int)UomData.PipingSize.SpecialUserSpec)
                {
                    txtOtherPipeSizeOut.Text = "";
                    txtOtherPipeSizeOut.Enabled = false;
                }
                else
                {
                    if (LineItemBL.OtherPipeSizeOut == -1)
                    {
                        txtOtherPipeSizeOut.Text = "";
                    }
                    else
                    {
                        txtOtherPipeSizeOut.Text = LineItemBL.OtherPipeSizeOut.ToString();
                    }
                    txtOtherPipeSizeOut.Enabled = true;
                }
                // Schedules are matched by text the same way, with index 3 used when there is no
                // match.
                ddlSchIn.SelectedIndex = ddlSchIn.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchIn)) < 0 ? 3 : ddlSchIn.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchIn));
                ddlSchOut.SelectedIndex = ddlSchOut.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchOut)) < 0 ? 3 : ddlSchOut.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchOut));

                // A standard schedule is forced to list-only style. The special user schedule uses
                // an editable style so the saved custom schedule can be shown as text.
                if (Convert.ToInt32(ddlSchIn.SelectedValue) != (int)UomData.PipingSchedule.SpecialUserSpec)
                {
                    ddlSchIn.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                    ddlSchIn.SelectedValue = LineItemBL.PipeDataSchIn;
                }
                else
                {
                    ddlSchIn.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                    ddlSchIn.Text = LineItemBL.OtherPipeDataSchIn.ToString();
                }

                if (Convert.ToInt32(ddlSchOut.SelectedValue) != (int)UomData.PipingSchedule.SpecialUserSpec)
                {
                    ddlSchOut.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                    ddlSchOut.SelectedValue = LineItemBL.PipeDataSchOut;
                }
                else
                {
                    ddlSchOut.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                    ddlSchOut.Text = LineItemBL.OtherPipeDataSchOut.ToString();
                }

                // -1 is the "not set" marker for OD and wall thickness and shows as an empty box.
                if (LineItemBL.PipeDataODIn == -1)
                {
                    txtODIn.Text = "";
                }
                else
                {
                    txtODIn.Text = Convert.ToString(LineItemBL.PipeDataODIn);
                }

                if (LineItemBL.PipeDataWallThickIn == -1)
                {
                    txtwallThickIn.Text = "";
                }
                else if(ddlSizeIn.Text.Trim()=="")
                {
                    txtwallThickIn.Text = "";
                }
                else
                {
                    txtwallThickIn.Text = Convert.ToString(LineItemBL.PipeDataWallThickIn);
                }

                // The inside diameter is OD minus twice the wall thickness. Example: OD 4.5 and
                // wall 0.237 give 4.026. The check uses the stored values, so the ID can appear
                // even when the wall box was blanked for an empty size.
                if (LineItemBL.PipeDataODIn == -1 || LineItemBL.PipeDataWallThickIn == -1)
                {
                    txtIDIn.Text = "";
                }
                else
                {
                    txtIDIn.Text = Convert.ToString(LineItemBL.PipeDataODIn - 2 * LineItemBL.PipeDataWallThickIn);
                }

                if (LineItemBL.PipeDataODOut == -1)
                {
                    txtODOut.Text = "";
                }
                else
                {
                    txtODOut.Text = Convert.ToString(LineItemBL.PipeDataODOut);
                }

                if (LineItemBL.PipeDataWallThickOut == -1)
                {
                    txtwallThickOut.Text = "";
                }
                else if (ddlSizeOut.Text.Trim() == "")
                {
                    txtwallThickOut.Text = "";
                }
                else
                {
                    txtwallThickOut.Text = Convert.ToString(LineItemBL.PipeDataWallThickOut);
                }

                if (LineItemBL.PipeDataODOut == -1 || LineItemBL.PipeDataWallThickOut == -1)
                {
                    txtIDOut.Text = "";
                }
                else
                {
                    txtIDOut.Text = Convert.ToString(LineItemBL.PipeDataODOut - 2 * LineItemBL.PipeDataWallThickOut);
                }
            }
        }


        /// <summary>
        /// Recalculates inlet OD, wall thickness and ID from the selected size, schedule and unit.
        /// It does nothing unless both the size and the schedule have a selection.
        /// </summary>
        private void SetPipeOdWallThickness_In()
        {
            if ((ddlSizeIn.SelectedValue != null) && (ddlSchIn.SelectedValue != null))
            {
                if (Convert.ToInt32(ddlSizeIn.SelectedValue) != (int)UomData.PipingSize.SpecialUserSpec)
                {
                    // Works out the schedule to use for the OD lookup. A special user schedule is
                    // looked up as TinyDiameter.
                    int schId = 0;
                    if (Convert.ToInt32(ddlSchIn.SelectedValue) == (int)UomData.PipingSchedule.SpecialUserSpec)
                    {
                        schId = (int)UomData.PipingSchedule.TinyDiameter;
                    }
                    else
                    {
                        schId = Convert.ToInt32(ddlSchIn.SelectedValue.ToString());
                    }

                    // In inch-schedule and mm-schedule units, certain sizes are always looked up
                    // with the Special schedule, whatever schedule is selected.
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == (int)UomData.PipeUoMs.in_sch)
                    {
                        if (Convert.ToInt32(ddlSizeIn.SelectedValue) == (int)UomData.PipingSize.p5x160 || Convert.ToInt32(ddlSizeIn.SelectedValue) == (int)UomData.PipingSize.p6x160 || Convert.ToInt32(ddlSizeIn.SelectedValue) == (int)UomData.PipingSize.p6)
                        {
                            schId = (int)UomData.PipingSchedule.Special;
                        }
                    }
                    else if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == (int)UomData.PipeUoMs.mm_sch)
                    {
                        if (Convert.ToInt32(ddlSizeIn.SelectedValue) == (int)UomData.PipingSize.r750x48p3 || Convert.ToInt32(ddlSizeIn.SelectedValue) == (int)UomData.PipingSize.r750x50x6p2 || Convert.ToInt32(ddlSizeIn.SelectedValue) == (int)UomData.PipingSize.r450mmx420mm4p6)
                        {
                            schId = (int)UomData.PipingSchedule.Special;
                        }
                    }

                    // The OD depends on the size, the adjusted schedule and the unit.
                    txtODIn.Text = DesignDataBL.GetODData(Convert.ToInt32(ddlSizeIn.SelectedValue.ToString()), schId, Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
                }
                else
                {
                    // A special user size looks up its OD with the special user schedule.
                    txtODIn.Text = DesignDataBL.GetODData(Convert.ToInt32(ddlSizeIn.SelectedValue.ToString()), (int)UomData.PipingSchedule.SpecialUserSpec, Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
                }

                if (ddlSizeIn.Text.Trim() == "")
                {
                    txtODIn.Text = "";
                    txtwallThickIn.Text = "";
                }
                else
                {
                    // The wall thickness lookup takes the schedule as selected in ddlSchIn, not
                    // the adjusted schId used for OD.
                    txtwallThickIn.Text = DesignDataBL.GetWallThickData(Convert.ToInt32(ddlSizeIn.SelectedValue.ToString()), Convert.ToInt32(ddlSchIn.SelectedValue.ToString()), Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
                }

                // The ID is derived only when both boxes have text, as OD minus twice the wall
                // thickness. A blank size clears all three boxes.
                if (txtODIn.Text.Trim() == "" || txtwallThickIn.Text.Trim() == "")
                {
                    txtIDIn.Text = "";
                }
                else
                {
                    double dODIn = Convert.ToDouble(txtODIn.Text);
                    double dWallThickIn = Convert.ToDouble(txtwallThickIn.Text);
                    txtIDIn.Text = Convert.ToString(dODIn - 2 * dWallThickIn);
                }
            }
        }
        #endregion

    }
}
