/*
 * Builds the one-row DataTable that an actuator datasheet report binds to, using this line item's
 * service conditions, actuator sizing, spec set and project data. It first refreshes the fluid
 * state and loads the project, then declares every column the report expects. After that it fills
 * one row from live values, shared lookup tables and one query for stored actuator sizing values.
 * Element 0 of ServiceConditions and of ActuatorSizings is read without any count check, so both
 * need at least one entry before this is called.
 */
using System;
using System.Linq;
using System.Data;
using BL.Common;
using BL;
using Shared;
using System.Globalization;
using UOMConversion;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL,ILineItemBL
    {

        #region "Methods"

        /// <summary>
        /// Every value is written into the single dRow, which is attached to the table only at the
        /// end. Columns that no branch writes stay DBNull, so the report shows them blank.
        /// </summary>
        public DataTable GetActuatorData()
        {
            // Both calls run before any read: the fluid state ids and the ProjectBL properties
            // (EndUser, ProjectName, OfferNo and others) are used further down.
            SetFluidStateID();
            ProjectBL.Load();
            
            DataTable dtActuator = new DataTable();
            // NewRow is taken before any column exists. Columns added later still apply to this
            // row, because it is not attached until Rows.Add at the end.
            DataRow dRow = dtActuator.NewRow();
            // Columns.Add(string) makes string-typed columns. Numbers assigned below, such as the
            // pressure maxima or Quantity, are stored in their string form.
            dtActuator.Columns.Add("RevNo");
            dtActuator.Columns.Add("TAG");
            dtActuator.Columns.Add("phase");
            dtActuator.Columns.Add("Max. Avl. Air Press.Unit");
            dtActuator.Columns.Add("Max. Avl. Air Press.");
            dtActuator.Columns.Add("Min. Avl. Air Press.Unit");
            dtActuator.Columns.Add("Min. Avl. Air Press.");
            dtActuator.Columns.Add("ProductDescription");
            dtActuator.Columns.Add("Application");
            dtActuator.Columns.Add("PidNo");
            dtActuator.Columns.Add("AppVersion");
            dtActuator.Columns.Add("RevisionDate");
            dtActuator.Columns.Add("FluidDataFirstFluid");
            dtActuator.Columns.Add("FluidDataSecondFluid");
            dtActuator.Columns.Add("PipeDataSizeIn");
            dtActuator.Columns.Add("PipeDataSizeOut");
            dtActuator.Columns.Add("PipeDataSchIn");
            dtActuator.Columns.Add("PipeDataSchOut");
            dtActuator.Columns.Add("DesignDataPressureMin");
            dtActuator.Columns.Add("DesignDataPressureMax");
            dtActuator.Columns.Add("DsgnPressUnit");
            dtActuator.Columns.Add("DesignDataTemperatureMin");
            dtActuator.Columns.Add("DesignDataTemperatureMax");
            dtActuator.Columns.Add("DsgnTempUnit");
            dtActuator.Columns.Add("PEDRequired");
            dtActuator.Columns.Add("DesignDataPressureUnit");
            dtActuator.Columns.Add("DesignDataTemperatureUnit");
            dtActuator.Columns.Add("Pipe Size & Sch. In");
            dtActuator.Columns.Add("Pipe Size & Sch. Out");
            dtActuator.Columns.Add("Customer");
            dtActuator.Columns.Add("Project");
            dtActuator.Columns.Add("Quantity");
            dtActuator.Columns.Add("CurrDate");
            dtActuator.Columns.Add("ShutOff");
            dtActuator.Columns.Add("ShutOffUnit");
            dtActuator.Columns.Add("ShutOffClass");
            dtActuator.Columns.Add("AllowableNoise");
            dtActuator.Columns.Add("AdditionalAtenuation");
            dtActuator.Columns.Add("EndUser");
            dtActuator.Columns.Add("Item");
            dtActuator.Columns.Add("Date");
            dtActuator.Columns.Add("ApplicationFactor");
            dtActuator.Columns.Add("FrequencyFactor");
            dtActuator.Columns.Add("Notes");
            dtActuator.Columns.Add("EngineeringNote4");
            dtActuator.Columns.Add("EngineeringNote2");
            dtActuator.Columns.Add("EngineeringNote3");
            dtActuator.Columns.Add("CustomerNotes");
            dtActuator.Columns.Add("CustomerNote2");
            dtActuator.Columns.Add("CustomerNote3");
            dtActuator.Columns.Add("CustomerNote4");
            dtActuator.Columns.Add("Type");
            dtActuator.Columns.Add("InquiryNo");
            dtActuator.Columns.Add("PreparedBy");
            dtActuator.Columns.Add("Quotation");
            dtActuator.Columns.Add("EPC");
            dtActuator.Columns.Add("AddressLine1");
            dtActuator.Columns.Add("AddressLine2");
            dtActuator.Columns.Add("AddressLine3");
            dtActuator.Columns.Add("AddressLine4");
            dtActuator.Columns.Add("Enquiry Ref");
            dtActuator.Columns.Add("media");
            dtActuator.Columns.Add("FluidState");
            dtActuator.Columns.Add("RevDescription");

            // Adds one Fluid/FluidState pair per service condition; three conditions give
            // Fluid0..Fluid2 and FluidState0..FluidState2. The loop near the end fills only the
            // pairs whose condition exists.
            for (int i = 0; i < ServiceConditions.Count; i++)
            {
                dtActuator.Columns.Add("Fluid" + i);
                dtActuator.Columns.Add("FluidState" + i);
            }
           

            dtActuator.Columns.Add("PipeDataSizeInSchIn");
            dtActuator.Columns.Add("PipeDataSizeOutSchOut");

            #region "Revision Column"
            dtActuator.Columns.Add("MADEBY");
            dtActuator.Columns.Add("CHKBY");
            dtActuator.Columns.Add("APPROV. BY");

            // Six fixed revision slots with their descriptions and dates. This method declares
            // them but assigns none of them.
            dtActuator.Columns.Add("RevNo0");
            dtActuator.Columns.Add("RevNo1");
            dtActuator.Columns.Add("RevNo2");
            dtActuator.Columns.Add("RevNo3");
            dtActuator.Columns.Add("RevNo4");
            dtActuator.Columns.Add("RevNo5");
            dtActuator.Columns.Add("RevDescription0");
            dtActuator.Columns.Add("RevDescription1");
            dtActuator.Columns.Add("RevDescription2");
            dtActuator.Columns.Add("RevDescription3");
            dtActuator.Columns.Add("RevDescription4");
            dtActuator.Columns.Add("RevDescription5");
            dtActuator.Columns.Add("LineItemRevisionDate0");
            dtActuator.Columns.Add("LineItemRevisionDate1");
            dtActuator.Columns.Add("LineItemRevisionDate2");
            dtActuator.Columns.Add("LineItemRevisionDate3");
            dtActuator.Columns.Add("LineItemRevisionDate4");
            dtActuator.Columns.Add("LineItemRevisionDate5");
            #endregion
            dtActuator.Columns.Add("Name");            
            dtActuator.Columns.Add("Address");
            dtActuator.Columns.Add("Phone");
            dtActuator.Columns.Add("Email");
            dtActuator.Columns.Add("PipeDataType");
            dtActuator.Columns.Add("lblRepresentativeName");
            dtActuator.Columns.Add("lblRepresentativeEmail");
            dtActuator.Columns.Add("lblRepresentativePhone");
            dtActuator.Columns.Add("lblRepresentativeAddress");
            dtActuator.Columns.Add("lblRepresentativeContact");           

            //====For reports
            dtActuator.Columns.Add("Valve Series/Model");
            dtActuator.Columns.Add("MaximumPressureDropUnit");
            dtActuator.Columns.Add("MaximumInletPressure");
            dtActuator.Columns.Add("MaximumInletPressureUnit");
            dtActuator.Columns.Add("MaximumPressureDrop");
            dtActuator.Columns.Add("Temperature");
            dtActuator.Columns.Add("TemperatureUnit");            
            dtActuator.Columns.Add("Valve Size");
            dtActuator.Columns.Add("Valve Model");
            dtActuator.Columns.Add("Eq.Avail.AirSupply");           
            dtActuator.Columns.Add("Required Torque");
            dtActuator.Columns.Add("Safety Factor");
            dtActuator.Columns.Add("Total Torque with Safety factor");
            dtActuator.Columns.Add("Control Module");


            // Both arrays are sized to the condition count. A slot whose condition does not exist
            // stays 0, so Max() never returns less than 0 when any condition is missing. For
            // example, drops {12.5, 0, 8} give 12.5.
            double[] pressureDrops = new double[ServiceConditions.Count];
            double[] inletPressures = new double[ServiceConditions.Count];

            for (int i = 0; i < ServiceConditions.Count; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist)
                {
                    pressureDrops[i] = Convert.ToDouble(CommonBL.SetCommonFormat(this.ServiceConditions[i].PD.value).Trim());
                    inletPressures[i] = Convert.ToDouble(CommonBL.SetCommonFormat(this.ServiceConditions[i].P1.value).Trim());
                }
            }

            // A uomId of 0 on condition 0 means no unit of its own, so the label comes from the
            // line-level PressureUnit. Only condition 0's unit is used, even though the value is
            // the maximum over all conditions.
            if (this.ServiceConditions[0].PD.uomId == 0)
            {
                dRow["MaximumPressureDropUnit"] = UOMConversion.UnitConversion.GetAbsolutePressure(PressureUnit).Trim();
            }
            else {
                dRow["MaximumPressureDropUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)this.ServiceConditions[0].PD.uomId);
            }
            
            // The largest drop over all conditions, not the drop of condition 0.
            dRow["MaximumPressureDrop"] = pressureDrops.Max();
            dRow["TemperatureUnit"] = CommonShared.GetString(DesignDataTemperatureUnit);

            // Same fallback as the drop unit: uomId 0 takes PressureUnit, and any other id is
            // looked up in the report language.
            if (this.ServiceConditions[0].P1.uomId == 0)
            {
                dRow["MaximumInletPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, PressureUnit).Trim();
            }
            else {
                dRow["MaximumInletPressureUnit"] = CommonShared.GetString(CommonShared.ReportLanguage, (int)this.ServiceConditions[0].P1.uomId).Trim();
            }
            // Shows the design maximum temperature, not a per-condition temperature.
            dRow["Temperature"] = DesignDataTemperatureMax;
            
            dRow["MaximumInletPressure"] = inletPressures.Max();
            // The design pressure unit id goes through GetAbsolutePressureID and then
            // GetAbsolutePressure to give the label. Convert.ToUInt32 throws if the unit is
            // negative.
            dRow["ShutOffUnit"] = UnitConversion.GetAbsolutePressure(UnitConversion.GetAbsolutePressureID(Convert.ToUInt32(DesignDataPressureUnit)));

            // GetComponentIdOfCompType returns -1 when there is no component of the actuator type.
            // The torque block below is then skipped, and the id is also compared with the NL
            // product further down.
            int componentId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ActuatorType));
            // Display names come from the Media and Frequency columns. The numeric factors come
            // from the cached shared tables. When no application factor row is found, both factors
            // stay 0 and both display columns stay blank.
            DataTable dtAppFac = CommonBL.ApplicationFactor(ActuatorSizings[0].ApplicationFactorID);
            double freqFactor=0, appFactor=0;

            if (dtAppFac.Rows.Count > 0)
            {
                dRow["ApplicationFactor"] = dtAppFac.Rows[0]["Media"];
                DataTable dtAppFre = CommonBL.FrequencyFactor(ActuatorSizings[0].FrequencyFactorID);
                dRow["FrequencyFactor"] = dtAppFre.Rows[0]["Frequency"];
                //Reading values
                DataRow[] drowFreqVal = CommonShared.dtActFrequencyFactor.Select("FrequencyID = " + ActuatorSizings[0].FrequencyFactorID);
                if (drowFreqVal != null && drowFreqVal.Count() > 0)
                {
                    freqFactor = Convert.ToDouble(drowFreqVal[0]["Factor"]);
                }
                DataRow[] drowAppVal = CommonShared.dtActApplicationFactor.Select("MediaID = " + ActuatorSizings[0].ApplicationFactorID);
                if (drowAppVal != null && drowAppVal.Count() > 0)
                {
                    appFactor = Convert.ToDouble(drowAppVal[0]["Factor"]);
                }
            }
            // The two factors are added, not multiplied. A frequency factor of 1.0 and an
            // application factor of 0.25 give 1.25.
            double totalFactor = freqFactor + appFactor;

            //Required Torque
            if (componentId != -1)
            {
                // Without this spec entry all three torque columns stay blank. An empty ValueStr
                // is stored as "0", so the total then becomes 0 too.
                if (SpecSet[CommonShared.Attributes.ActSerSpeFreqTorFacReqTorque] != null)
                {
                    dRow["Required Torque"] = (SpecSet[CommonShared.Attributes.ActSerSpeFreqTorFacReqTorque].ValueStr == "") ? "0" : SpecSet[CommonShared.Attributes.ActSerSpeFreqTorFacReqTorque].ValueStr;

                    double requiredTorque = Convert.ToDouble(dRow["Required Torque"]);
                    // The product goes through a string and back, after "***" markers are
                    // stripped, before the safety factor is applied. Both conversions use the
                    // current culture.
                    string prod = Convert.ToString(requiredTorque * totalFactor);
                    // A stored safety factor of 0 counts as 1, both in the display and in the
                    // total below. Required torque 100 with total
                    // factor 1.25 and safety factor 1.5 gives 187.5.
                    dRow["Safety Factor"] = Convert.ToString(ActuatorSizings[0].SafetyFactor == 0 ? 1 : ActuatorSizings[0].SafetyFactor);
                    dRow["Total Torque with Safety factor"] = Convert.ToString((Convert.ToDouble(prod.Replace("***", "")) * (ActuatorSizings[0].SafetyFactor == 0 ? 1 : ActuatorSizings[0].SafetyFactor)));
                }
            }       
           
            // A ValueId of 0 leaves Valve Size blank. 9999 takes the free text in Other, and any
            // other id takes ValueStr with "***" removed.
            if (SpecSet[CommonShared.Attributes.ValveSize] != null)
            {
                
                if (SpecSet[CommonShared.Attributes.ValveSize].ValueId != 0)
                {
                    if (SpecSet[CommonShared.Attributes.ValveSize].ValueId == 9999)
                        dRow["Valve Size"] = SpecSet[CommonShared.Attributes.ValveSize].Other;
                    else
                        dRow["Valve Size"] = SpecSet[CommonShared.Attributes.ValveSize].ValueStr.Replace("***", "");
                }
            }

            // Collects "model , type , leak class , actuator" for the Valve Series/Model column.
            // Each valve part is followed by " , ", so "M1 , T2 , IV , " plus the actuator name.
            // Without an actuator the text ends in " , ".
            string strValveModel = string.Empty;

            if (SpecSet[CommonShared.Attributes.ValveModel] != null)
            {
                // Unlike size and type, the model is taken whenever the spec exists, including
                // ValueId 0. "***" and "[Other]" are removed from the text.
                dRow["Valve Model"] = SpecSet[CommonShared.Attributes.ValveModel].ValueStr.Replace("***", "").Replace("[Other]","");
                strValveModel = strValveModel + dRow["Valve Model"];
                strValveModel = strValveModel + " , ";
            }

            if (SpecSet[CommonShared.Attributes.ValveType] != null)
            {
                if (SpecSet[CommonShared.Attributes.ValveType].ValueId != 0)
                {
                    if (SpecSet[CommonShared.Attributes.ValveType].ValueId == 9999)
                        strValveModel = strValveModel + SpecSet[CommonShared.Attributes.ValveType].Other;
                    else
                        strValveModel = strValveModel + SpecSet[CommonShared.Attributes.ValveType].ValueStr.Replace("***", "");
                    strValveModel = strValveModel + " , ";

                }
            }

            //Leak class is not displayed for these valves
            var valveComponentId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.BiTorqSeriesType));
            // The series-type component id is compared with four fixed ids. -1, the no-component
            // result, is not among them, so the leak class is shown in that case.
            if (valveComponentId != 77998 && valveComponentId != 75732 && valveComponentId != 77999 && valveComponentId != 76662)
            {
                if (SpecSet[CommonShared.Attributes.LeakageClass] != null)
                {
                    if (SpecSet[CommonShared.Attributes.LeakageClass].ValueId != 0)
                    {
                        if (SpecSet[CommonShared.Attributes.LeakageClass].ValueId == 9999)
                            strValveModel = strValveModel + SpecSet[CommonShared.Attributes.LeakageClass].Other;
                        else
                            strValveModel = strValveModel + SpecSet[CommonShared.Attributes.LeakageClass].ValueStr.Replace("***", "");
                        strValveModel = strValveModel + " , ";
                    }
                }
            }

            // Same lookup as componentId above; -1 leaves the actuator part out of the model text.
            int actuatorModelCompId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ActuatorType));

            if (actuatorModelCompId != -1)
            {
                strValveModel = strValveModel + CommonShared.GetString(actuatorModelCompId);
            }

            
            dRow["Valve Series/Model"] = strValveModel;

            // Only the state ids 8001 and 8002 give "Single"; every other state id, 8003 included,
            // gives "Two-phase".
            if (ServiceConditions.FluidDetails.FluidStateID == 8001 || ServiceConditions.FluidDetails.FluidStateID  == 8002)
            {
                dRow["phase"] = "Single";
            }
            else
            {
                dRow["phase"] = "Two-phase";
            }


            // ReleaseDate is formatted with the current culture, so the month name follows that
            // culture.
            dRow["AppVersion"] = "v" + CommonShared.AppVersion + " Date:"+ CommonShared.ReleaseDate.ToString("dd MMMM yyyy"); 
            // In "MM/dd/yyyy" the slash is the current culture's date separator, so the output
            // changes with the culture. The leading space is part of the stored value.
            dRow["Date"] = " " + DateTime.Now.ToString("MM/dd/yyyy");

            int lineItemID = LineItemID;
            int projectId = ProjectBL.ProjectID;
            // The product ids are joined with commas and then split again. Empty entries are
            // dropped, so an empty Components list gives no rows.
            string strRecMod = string.Join(",", Components.Select(a => a.ProductId)); 
            string[] stringSeparators = new string[] { "," };
            string[] result = strRecMod.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
            // Each split entry becomes an int row in a one-column table. Convert.ToInt32 throws on
            // an entry that is not a whole number.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            foreach (var s in result)
                dt.Rows.Add(Convert.ToInt32(s));

            for (int j = 0; j < dt.Rows.Count; j++)
            {
                int pid = Convert.ToInt32(dt.Rows[j]["ID"]);
                if (pid == (int)CommonShared.Products.NL)
                {
                    // Selects by componentId rather than pid. Nothing is read if no product
                    // master row has that id.
                    DataRow[] drProduct = CommonShared.dtProductMaster.Select("ID=" + componentId + "");
                    if (drProduct.Length > 0)
                    {
                        var vv = Convert.ToInt32(drProduct[0]["ParentProductId"]);
                    }
                }
            }

            // Loads the stored sizing values for this project and line item. Rows whose second
            // column (index 1) is DBNull are deleted, walking backwards so that deletion never
            // shifts a row not yet checked. AcceptChanges then removes rows that were only marked
            // deleted, so Rows.Count counts just the kept rows.
            DataTable dtActuatorvalue = DL.Common.CommonDL.ActuatorSizingValue(projectId, lineItemID);
            if (dtActuatorvalue.Rows.Count > 0)
            {
                for (var i = (dtActuatorvalue.Rows.Count - 1); i >= 0; i--)
                {
                    if (dtActuatorvalue.Rows[i][(1)] == DBNull.Value)
                    {
                        dtActuatorvalue.Rows[i].Delete();
                    }
                }
                dtActuatorvalue.AcceptChanges();

                if (dtActuatorvalue.Rows.Count > 0)
                {
                    // The supply pressures come from the first kept row and are skipped when the
                    // actuator component id is the NL product. Max and Min share one unit column,
                    // AvailableSuppUnit. Eq.Avail.AirSupply is the minimum after passing through
                    // RemoveCharvale.
                    if (componentId != (int)CommonShared.Products.NL)
                    {

                        dRow["Max. Avl. Air Press."] = dtActuatorvalue.Rows[0]["SupplyPressureMax"];
                        dRow["Min. Avl. Air Press."] = dtActuatorvalue.Rows[0]["SupplyPressureMin"];
                        dRow["Max. Avl. Air Press.Unit"] = CommonShared.GetString(Convert.ToInt32(dtActuatorvalue.Rows[0]["AvailableSuppUnit"]));
                        dRow["Min. Avl. Air Press.Unit"] = CommonShared.GetString(Convert.ToInt32(dtActuatorvalue.Rows[0]["AvailableSuppUnit"]));
                        dRow["Eq.Avail.AirSupply"] = RemoveCharvale(dtActuatorvalue.Rows[0]["SupplyPressureMin"].ToString());
                       
                    }
                }
            }

            // Same pattern for EndUser, Tag, Quotation, Customer and InquiryNo: anything longer
            // than MaxLength is cut to its first MaxLength characters, so with MaxLength 10,
            // "ABCDEFGHIJKL" becomes "ABCDEFGHIJ". A null value would throw at .Length.
            string strVar;
            strVar = ProjectBL.EndUser;
            if (strVar.Length > MaxLength)
            {
                strVar = strVar.Substring(0, MaxLength);
                dRow["EndUser"] = strVar;
            }
            else
            {
                dRow["EndUser"] = strVar;
            }
            

            string strPRName;
            // Project and EPC are cut at EPCMaxLength rather than MaxLength.
            strPRName = ProjectBL.ProjectName; 
            if (strPRName.Length > EPCMaxLength)
            {
                strPRName = strPRName.Substring(0, EPCMaxLength);
                dRow["Project"] = strPRName;
            }
            else
            {
                dRow["Project"] = ProjectBL.ProjectName;
            }
            
            
            string strTagName;
            strTagName = Tag;
            if (strTagName.Length > MaxLength)
            {
                strTagName = strTagName.Substring(0, MaxLength);
                dRow["TAG"] = strTagName;
            }
            else
            {
                dRow["TAG"] = strTagName;
            }

            
            dRow["Item"] = ItemNumber;
            // Trim is called directly on the note properties, so each of them must be non-null.
            dRow["Notes"] = DataSheetNotes.Trim();
            
            dRow["EngineeringNote2"] = EngineeringNote2.Trim();
            dRow["EngineeringNote3"] = EngineeringNote3.Trim();
            dRow["EngineeringNote4"] = EngineeringNote4.Trim();
            dRow["PreparedBy"] = CommonBL.GetUserName(CommonShared.LoginUserId);
            
            string strProjeOfferNo;
            strProjeOfferNo = ProjectBL.OfferNo;
            if (strProjeOfferNo.Length > MaxLength)
            {
                strProjeOfferNo = strProjeOfferNo.Substring(0, MaxLength);
                dRow["Quotation"] = strProjeOfferNo;
            }
            else
            {
                dRow["Quotation"] = strProjeOfferNo;
            }
            
            dRow["ProductDescription"] = ProductDescription;

            string strEPCContractorName;
            strEPCContractorName = ProjectBL.EPCContractor;
            if (strEPCContractorName.Length > EPCMaxLength)
            {
                strEPCContractorName = strEPCContractorName.Substring(0, EPCMaxLength);
                dRow["EPC"] = strEPCContractorName;
            }
            else
            {
                dRow["EPC"] = strEPCContractorName;
            }
         
            string strProjeEndUseCustomer;
            // An empty project customer falls back to GetCustomerShortNmae before the MaxLength
            // cut.
            strProjeEndUseCustomer = ProjectBL.Customer == "" ? GetCustomerShortNmae() : ProjectBL.Customer;
            if (strProjeEndUseCustomer.Length > MaxLength)
            {
                strProjeEndUseCustomer = strProjeEndUseCustomer.Substring(0, MaxLength);
                dRow["Customer"] = strProjeEndUseCustomer;
            }
            else
            {
                dRow["Customer"] = strProjeEndUseCustomer;
            }

            //Application
            if (Application == 9999)
                dRow["Application"] = OtherApplication;
            else
                dRow["Application"] = CommonShared.GetString(CommonShared.ReportLanguage, Application).ToString();
            
            dRow["PidNo"] = PidNo;

            // The date is formatted "dd-MMM-yy" with the current culture inside ToString. The
            // en-US provider only wraps that finished string. Splitting on '-' and upper-casing
            // the first letter of the middle part turns a month text "mar" into "Mar".
            CultureInfo provider = CultureInfo.CreateSpecificCulture("en-US");
            string format = "{0:dd-MMM-yy}";
            string[] splitDate = string.Format(provider, format, DateTime.Now.Date.ToString("dd-MMM-yy")).Split('-');
            var rr = splitDate[1].First();
            string mm = rr.ToString().ToUpper() + splitDate[1].Substring(1);
            dRow["RevisionDate"] = splitDate[0] + "-" + mm + "-" + splitDate[2];

            dRow["FluidDataFirstFluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
            dRow["FluidDataSecondFluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataSecondFluid);

            // SingleOrDefault throws if two rows share the FluidID and returns null if none does.
            // Field<int> throws if FluidID is DBNull.
            DataTable dtCustomFluids = CommonBL.CustomFluids();
            var val = dtCustomFluids.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
            // A nonzero OtherFluidStateID overrides the condition state when choosing between the
            // 8001 and 8002 branches. Both branches fill media the same way. If neither matches,
            // media stays blank and so do the Fluid{i} columns copied from it.
            if (ServiceConditions.FluidDetails.FluidStateID != 8003)
            {
                if ((this.ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001)
                {
                    // Fluid 8063 is shown by its localized string with "##" removed. Every other
                    // fluid uses the custom fluid name, and "OTHER" is replaced by
                    // OtherFirstFluidName only when that name is non-empty.
                    if (FluidDataFirstFluid == 8063)
                    {
                        dRow["media"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                        dRow["media"] = dRow["media"].ToString().Replace("##", string.Empty);
                    }
                    else
                    {
                        if (val != null)
                        {

                            dRow["media"] = val["FluidName"].ToString();
                            if (dRow["media"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                            {
                                dRow["media"] = OtherFirstFluidName;
                            }
                        }
                    }
                }
                else if ((this.ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002)
                {
                    if (FluidDataFirstFluid == 8063)
                    {
                        dRow["media"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                        dRow["media"] = dRow["media"].ToString().Replace("##", string.Empty);
                    }
                    else
                    {
                        if (val != null)
                        {
                            dRow["media"] = val["FluidName"].ToString();
                            if (dRow["media"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                            {
                                dRow["media"] = OtherFirstFluidName;
                            }
                        }
                    }
                }
            }
            else
            {
                // For state 8003 media becomes "first/second". A fluid id of 0 or a missing row
                // leaves its side empty, giving "A/", for example. A name of "OTHER" or "" is
                // replaced by the matching Other name, even when that name is empty.
                dRow["FluidState"] = "Liquid / Gas";
                var firstFluidName = string.Empty;
                var SecondFluidName = string.Empty;
                if (FluidDataFirstFluid != 0)
                {                    
                    var firstFluidRow = dtCustomFluids.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
                    if (firstFluidRow != null)
                    {
                        firstFluidName = firstFluidRow["FluidName"].ToString();
                        if (firstFluidRow["FluidName"].ToString() == "OTHER" || firstFluidRow["FluidName"].ToString() == "")
                        {
                            firstFluidName = OtherFirstFluidName;
                        }
                    }
                }
                if (FluidDataSecondFluid != 0)
                {                    
                    var secondFluidRow = dtCustomFluids.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataSecondFluid);
                    if (secondFluidRow != null)
                    {
                        SecondFluidName = secondFluidRow["FluidName"].ToString();
                        if (secondFluidRow["FluidName"].ToString() == "OTHER" || secondFluidRow["FluidName"].ToString() == "")
                        {
                            SecondFluidName = OtherSecondFluidName;
                        }
                    }
                }
                dRow["media"] = firstFluidName + "/" + SecondFluidName;
            }

            string strRepresentName;
            strRepresentName = ProjectBL.RepresentativeName;
            // The representative name has its own limit, RepresentativeNameLength.
            if (strRepresentName.Length > RepresentativeNameLength)
            {
                strRepresentName = strRepresentName.Substring(0, RepresentativeNameLength);
                dRow["Name"] = strRepresentName;
            }
            else
            {
                dRow["Name"] = strRepresentName;
            }


           
            dRow["Email"] = ProjectBL.RepresentativeEmail;
            // "phone" matches the "Phone" column because DataTable column lookup falls back to a
            // case-insensitive match when no exact name exists.
            dRow["phone"] = ProjectBL.RepresentativePhone;

            dRow["Quantity"] = Quantity;
            dRow["Enquiry Ref"] = ProjectBL.CustRefNo; 
            // This value is overwritten for each existing condition in the loop below, so the last
            // existing condition's state is the one left in FluidState.
            dRow["FluidState"] = CommonShared.GetString((int)ServiceConditions.FluidDetails.FluidStateID); 

            // A ShutOffPress of 0 falls back to DesignDataShutOff. The value is rounded to 4
            // decimals, so 12.345678 becomes 12.3457.
            dRow["ShutOff"] = Convert.ToString(Math.Round((ActuatorSizings[0].ShutOffPress == 0 ? DesignDataShutOff : ActuatorSizings[0].ShutOffPress), 4));


            //Inquiry No
            string strProjeInquiryNumber;
            strProjeInquiryNumber = ProjectBL.InquiryNo;
            if (strProjeInquiryNumber.Length > MaxLength)
            {
                strProjeInquiryNumber = strProjeInquiryNumber.Substring(0, MaxLength);
                dRow["InquiryNo"] = strProjeInquiryNumber;
            }
            else
            {
                dRow["InquiryNo"] = strProjeInquiryNumber;
            }

            // Every existing condition receives the same media text. FluidState{i} holds that
            // condition's own state. Conditions that do not exist leave their pair blank.
            for (int i = 0; i < ServiceConditions.Count; i++)
            {
                if (ServiceConditions[i].ServiceConditionExist)
                {
                    dRow["Fluid" + i] = dRow["media"];
                    dRow["FluidState"] = CommonShared.GetString(ServiceConditions[i].FluidStateID_Cond);
                    dRow["FluidState" + i] = dRow["FluidState"];
                }
            }

            
            // The table always comes back with exactly one row.
            dtActuator.Rows.Add(dRow);
            return dtActuator;
        }

        #endregion
    }
}
