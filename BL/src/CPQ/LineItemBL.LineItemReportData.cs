/*
 * Builds a one-row DataTable of line-item datasheet fields for a report. It first adds a fixed set
 * of text columns, plus a Fluid/FluidState pair for each service condition, then fills the row
 * from the line item's own properties, ProjectBL, actuator sizing rows, the pipe-size and
 * custom-fluid tables and localized strings from CommonShared. Many text values are cut to
 * MaxLength, EPCMaxLength or the representative length limits. The row is added to the table part
 * way through, and later assignments still reach it because the same DataRow object keeps being
 * written. Revision history for up to six revisions is then fetched, and one lettered column group
 * (A to F) is added and filled for each revision row.
 */
using System;
using System.Data;
using System.Text;
using System.Net.Mail;
using DL.Common;
using BL.Common;
using UOMConversion;
using Shared;
using System.Linq;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        #region methods
        /// <summary>
        /// Returns a new table with exactly one row, whose columns are all string-typed because
        /// Columns.Add(name) is used with no type. Values assigned from numbers, such as Quantity
        /// or the rounded noise, are stored as their text.
        /// </summary>
        public DataTable GetLineItem()
        {
            // Both calls run before any value is read. The fluid state in ServiceConditions and
            // the ProjectBL properties used below are only read after them.
            SetFluidStateID();
            ProjectBL.Load();
            DataTable dtRptFile = new DataTable();
            // The row is created before any column exists and is filled by column name only after
            // the columns below are added.
            DataRow rptSr = dtRptFile.NewRow();
            dtRptFile.Columns.Add("RevNo");
            dtRptFile.Columns.Add("TAG");
            dtRptFile.Columns.Add("Phase");
            dtRptFile.Columns.Add("Max Avl Air Press");
            dtRptFile.Columns.Add("Min Avl Air Press");
            dtRptFile.Columns.Add("ProductDescription");
            dtRptFile.Columns.Add("Application");
            dtRptFile.Columns.Add("PidNo");
            dtRptFile.Columns.Add("AppVersion");
            dtRptFile.Columns.Add("RevisionDate");
            dtRptFile.Columns.Add("FluidDataFirstFluid");
            dtRptFile.Columns.Add("FluidDataSecondFluid");
            dtRptFile.Columns.Add("PipeDataSizeIn");
            dtRptFile.Columns.Add("PipeDataSizeOut");
            dtRptFile.Columns.Add("PipeDataSchIn");
            dtRptFile.Columns.Add("PipeDataSchOut");
            dtRptFile.Columns.Add("DesignDataPressureMin");
            dtRptFile.Columns.Add("DesignDataPressureMax");
            dtRptFile.Columns.Add("DsgnPressUnit");
            dtRptFile.Columns.Add("DesignDataTemperatureMin");
            dtRptFile.Columns.Add("DesignDataTemperatureMax");
            dtRptFile.Columns.Add("DsgnTempUnit");
            dtRptFile.Columns.Add("PEDRequired");
            dtRptFile.Columns.Add("DesignDataPressureUnit");
            dtRptFile.Columns.Add("DesignDataTemperatureUnit");
            dtRptFile.Columns.Add("MaximumInletPressureUnit");
            dtRptFile.Columns.Add("Gas M.W.Unit");
            dtRptFile.Columns.Add("Pipe Size & Sch. In");
            dtRptFile.Columns.Add("Pipe Size & Sch. Out");
            dtRptFile.Columns.Add("Customer");
            dtRptFile.Columns.Add("Project");
            dtRptFile.Columns.Add("Quantity");
            dtRptFile.Columns.Add("CurrDate");
            dtRptFile.Columns.Add("ShutOff");
            dtRptFile.Columns.Add("ShutOffClass");
            dtRptFile.Columns.Add("AllowableNoise");
            dtRptFile.Columns.Add("AdditionalAtenuation");
            dtRptFile.Columns.Add("EndUser");
            dtRptFile.Columns.Add("Item");
            dtRptFile.Columns.Add("Date");
            dtRptFile.Columns.Add("Notes");
            dtRptFile.Columns.Add("EngineeringNote4");
            dtRptFile.Columns.Add("EngineeringNote2");
            dtRptFile.Columns.Add("EngineeringNote3");
            dtRptFile.Columns.Add("CustomerNotes");
            dtRptFile.Columns.Add("CustomerNote2");
            dtRptFile.Columns.Add("CustomerNote3");
            dtRptFile.Columns.Add("CustomerNote4");
            dtRptFile.Columns.Add("Type");
            dtRptFile.Columns.Add("InquiryNo");
            dtRptFile.Columns.Add("PreparedBy");
            dtRptFile.Columns.Add("Quotation");
            dtRptFile.Columns.Add("EPC");
            dtRptFile.Columns.Add("AddressLine1");
            dtRptFile.Columns.Add("AddressLine2");
            dtRptFile.Columns.Add("AddressLine3");
            dtRptFile.Columns.Add("AddressLine4");
            dtRptFile.Columns.Add("Enquiry Ref");
            dtRptFile.Columns.Add("Fluid");
            dtRptFile.Columns.Add("FluidState");
            dtRptFile.Columns.Add("RevDescription");
            // Adds one Fluid{i} and FluidState{i} pair per service condition, e.g. Fluid0,
            // FluidState0, Fluid1, FluidState1 for two conditions. They are filled in the loop
            // near the end, which walks the same count.
            for (int i = 0; i < ServiceConditions.Count; i++)
            {
                dtRptFile.Columns.Add("Fluid" + i);
                dtRptFile.Columns.Add("FluidState" + i);
            }

            dtRptFile.Columns.Add("PipeDataSizeInSchIn");
            dtRptFile.Columns.Add("PipeDataSizeOutSchOut");
            dtRptFile.Columns.Add("MADEBY");
            dtRptFile.Columns.Add("CHKBY");
            dtRptFile.Columns.Add("APPROV. BY");
            dtRptFile.Columns.Add("RevNo0");
            dtRptFile.Columns.Add("RevNo1");
            dtRptFile.Columns.Add("RevNo2");
            dtRptFile.Columns.Add("RevNo3");
            dtRptFile.Columns.Add("RevNo4");
            dtRptFile.Columns.Add("RevNo5");
            dtRptFile.Columns.Add("RevDescription0");
            dtRptFile.Columns.Add("RevDescription1");
            dtRptFile.Columns.Add("RevDescription2");
            dtRptFile.Columns.Add("RevDescription3");
            dtRptFile.Columns.Add("RevDescription4");
            dtRptFile.Columns.Add("RevDescription5");
            dtRptFile.Columns.Add("LineItemRevisionDate0");
            dtRptFile.Columns.Add("LineItemRevisionDate1");
            dtRptFile.Columns.Add("LineItemRevisionDate2");
            dtRptFile.Columns.Add("LineItemRevisionDate3");
            dtRptFile.Columns.Add("LineItemRevisionDate4");
            dtRptFile.Columns.Add("LineItemRevisionDate5");

            dtRptFile.Columns.Add("Name");
            dtRptFile.Columns.Add("Address");
            dtRptFile.Columns.Add("Phone");
            dtRptFile.Columns.Add("Email");
            dtRptFile.Columns.Add("PipeDataType");
            dtRptFile.Columns.Add("lblRepresentativeName");
            dtRptFile.Columns.Add("lblRepresentativeEmail");
            dtRptFile.Columns.Add("lblRepresentativePhone");
            dtRptFile.Columns.Add("lblRepresentativeAddress");
            dtRptFile.Columns.Add("lblRepresentativeContact");

            // Trim is called directly on the four note properties, so each is expected to be
            // non-null here.
            rptSr["CustomerNotes"] = CustomerNotes.Trim();
            rptSr["CustomerNote2"] = CustomerNote2.Trim();
            rptSr["CustomerNote3"] = CustomerNote3.Trim();
            rptSr["CustomerNote4"] = CustomerNote4.Trim();
            // Each representative label gets its caption plus a colon only when the matching value
            // is non-empty. Only the name is trimmed before the check, so a name of spaces gives
            // no label, while an email of spaces still gets one.
            if (ProjectBL.RepresentativeName.Trim() != string.Empty)
            {
                rptSr["lblRepresentativeName"] = CommonShared.ReportHeaderLabels.NAME + ":";
            }
            else
            {
                rptSr["lblRepresentativeName"] = string.Empty;
            }
            if (ProjectBL.RepresentativeEmail != string.Empty)
            {
                rptSr["lblRepresentativeEmail"] = CommonShared.ReportHeaderLabels.EMAIL + ":";
            }
            else
            {
                rptSr["lblRepresentativeEmail"] = string.Empty;
            }
            if (ProjectBL.RepresentativePhone != string.Empty)
            {
                rptSr["lblRepresentativePhone"] = CommonShared.ReportHeaderLabels.PHONE + ":";
            }
            else
            {
                rptSr["lblRepresentativePhone"] = string.Empty;
            }
            if (ProjectBL.RepresentativeAddress != string.Empty)
            {
                rptSr["lblRepresentativeAddress"] = CommonShared.ReportHeaderLabels.ADDRESS + ":";
            }
            else
            {
                rptSr["lblRepresentativeAddress"] = string.Empty;
            }

            // The section heading shows when at least one of the four representative values passed
            // its own check above.
            if (ProjectBL.RepresentativeName.Trim() != string.Empty || ProjectBL.RepresentativeEmail != string.Empty || ProjectBL.RepresentativePhone != string.Empty || ProjectBL.RepresentativeAddress != string.Empty)
            {
                rptSr["lblRepresentativeContact"] = "Representative Contact";
            }
            else
            {
                rptSr["lblRepresentativeContact"] = string.Empty;
            }
            // Fluid states 8001 and 8002 print as "Single". Every other state, including 8003,
            // which is handled as liquid/gas further down, prints as "Two-Phase".
            if ((ServiceConditions.FluidDetails.FluidStateID == 8001) || (ServiceConditions.FluidDetails.FluidStateID == 8002))
            {
                rptSr["Phase"] = "Single";
            }
            else
            {
                rptSr["Phase"] = "Two-Phase";
            }
            // Example: version text V and a release date of 1 March give "vV Date:01 March"
            // followed by the year, with the month name taken from the current culture.
            rptSr["AppVersion"] = "v" + CommonShared.AppVersion +" Date:" + CommonShared.ReleaseDate.ToString("dd MMMM yyyy");
            // The padding spaces after the colon are part of the printed text. The '/' in the
            // custom format is replaced by the current culture's date separator.
            rptSr["Date"] = "Date :         " + DateTime.Now.ToString("MM/dd/yyyy");
            var lineitemID = LineItemID;
            var projectId = this.ProjectBL.ProjectID;

            // Actuator sizing rows for this project and line item supply the available air
            // pressure range.
            DataTable dtSelectValue = CommonDL.ActuatorSizingValue(projectId, lineitemID);
            if (dtSelectValue.Rows.Count > 0)
            {
                // Walks backwards so that deleting a row never shifts the index of a row still to
                // be checked. Rows whose second column is DBNull are dropped.
                for (int i = dtSelectValue.Rows.Count - 1; i >= 0; i--)
                {
                    if (dtSelectValue.Rows[i][1] == DBNull.Value)
                    {
                        dtSelectValue.Rows[i].Delete();
                    }
                }
                // AcceptChanges removes the rows marked deleted, so Rows.Count and Rows[0] below
                // only see the surviving rows.
                dtSelectValue.AcceptChanges();

                // The air pressure values are printed only when at least one row survived and the
                // component found for the ISA190PP product type is not the KGX value.
                int CompId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ISA190PP));
                if (((dtSelectValue.Rows.Count != 0) && (CompId != (int)HardCodeValues.KGX)))
                {
                    // Max and min share the unit from AvailableSuppUnit of the same first row,
                    // converted to its display string.
                    rptSr["Max Avl Air Press"] = RemoveCharvale(dtSelectValue.Rows[0]["SupplyPressureMax"].ToString()) + " " + CommonShared.GetString(Convert.ToInt32(dtSelectValue.Rows[0]["AvailableSuppUnit"]));
                    rptSr["Min Avl Air Press"] = RemoveCharvale(dtSelectValue.Rows[0]["SupplyPressureMin"].ToString()) + " " + CommonShared.GetString(Convert.ToInt32(dtSelectValue.Rows[0]["AvailableSuppUnit"]));
                }
            }

            // End user, quotation, customer and inquiry number are cut to MaxLength, while
            // project, tag and EPC use EPCMaxLength. Shorter values pass through unchanged.
            string sEndUserValue = ProjectBL.EndUser;
            if (sEndUserValue.Length > MaxLength)
            {
                sEndUserValue = sEndUserValue.Substring(0, MaxLength);
                rptSr["EndUser"] = sEndUserValue;
            }
            else
            {
                rptSr["EndUser"] = sEndUserValue;
            }

            string sProjectValue = ProjectBL.ProjectName;
            if (sProjectValue.Length > EPCMaxLength)
            {
                sProjectValue = sProjectValue.Substring(0, EPCMaxLength);
                rptSr["Project"] = sProjectValue;
            }
            else
            {
                rptSr["Project"] = ProjectBL.ProjectName;
            }

            string sTAGValue = Tag;
            if (sTAGValue.Length > EPCMaxLength)
            {
                sTAGValue = sTAGValue.Substring(0, EPCMaxLength);
                rptSr["TAG"] = sTAGValue;
            }
            else
            {
                rptSr["TAG"] = sTAGValue;
            }
            rptSr["Item"] = ItemNumber;
            rptSr["Notes"] = DataSheetNotes.Trim();
            rptSr["EngineeringNote2"] = EngineeringNote2.Trim();
            rptSr["EngineeringNote3"] = EngineeringNote3.Trim();
            rptSr["EngineeringNote4"] = EngineeringNote4.Trim();
            // The preparer is the name of the user currently logged in, not the owner of the line
            // item.
            rptSr["PreparedBy"] = CommonBL.GetUserName(CommonShared.LoginUserId);
            string sQuotationValue = ProjectBL.OfferNo;
            if (sQuotationValue.Length > MaxLength)
            {
                sQuotationValue = sQuotationValue.Substring(0, MaxLength);
                rptSr["Quotation"] = sQuotationValue;
            }
            else
            {
                rptSr["Quotation"] = sQuotationValue;
            }
            rptSr["ProductDescription"] = ProductDescription;
            string sEPCValue = this.ProjectBL.EPCContractor;

            if (sEPCValue.Length > EPCMaxLength)
            {
                sEPCValue = sEPCValue.Substring(0, EPCMaxLength);
                rptSr["EPC"] = sEPCValue;
            }
            else
            {
                rptSr["EPC"] = sEPCValue;
            }
            // An empty Customer falls back to GetCustomerShortNmae. Only "" triggers this, so a
            // customer of spaces is printed as is.
            string sCustomerValue = this.ProjectBL.Customer == "" ? this.GetCustomerShortNmae() : this.ProjectBL.Customer;
            if (sCustomerValue.Length > MaxLength)
            {
                sCustomerValue = sCustomerValue.Substring(0, MaxLength);
                rptSr["Customer"] = sCustomerValue;
            }
            else
            {
                rptSr["Customer"] = sCustomerValue;
            }

            // Application 9999 prints the free-text OtherApplication. Any other value is looked up
            // as a report-language string.
            if (Application == 9999)
            {
                rptSr["Application"] = OtherApplication;
            }
            else
            {
                rptSr["Application"] = CommonShared.GetString(CommonShared.ReportLanguage, Application);
            }
            rptSr["PidNo"] = PidNo;
            // The date is turned into text by ToString with the current culture, then split on
            // '-'. The first letter of the month part is upper-cased, so "05-mar-24" becomes
            // "05-Mar-24".
            string[] DateString = String.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), "{0:dd-MMM-yy}", DateTime.Now.Date.ToString("dd-MMM-yy")).Split('-');
            string Month = DateString[1].First().ToString().ToUpper() + DateString[1].Substring(1);
            rptSr["RevisionDate"] = DateString[0] + "-" + Month + "-" + DateString[2];
            rptSr["FluidDataFirstFluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
            rptSr["FluidDataSecondFluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataSecondFluid);

            // The pipe-size table is filtered with a DataTable.Select expression on the ID column
            // that matches PipeDataType. The size is quoted, e.g. 4 with inch units gives
            // "PipeSizeID in('4')".
            DataTable dtPipeSize = Shared.CommonShared.GetPipeSize();
            string pipeDataSizeIn = "'" + PipeDataSizeIn + "'", pipeDataSizeOut = "'" + PipeDataSizeOut + "'";

            // If PipeDataType is neither inch nor mm, the filter stays an empty string.
            string strFilterIn = string.Empty;
            if (this.PipeDataType == Convert.ToInt32(CommonShared.PipeSizeUnit.inch))
            {
                strFilterIn = "PipeSizeID in(" + pipeDataSizeIn + ")";
            }
            else if (this.PipeDataType == Convert.ToInt32(CommonShared.PipeSizeUnit.mm))
            {
                strFilterIn = "PipeSizeMM_ID in(" + pipeDataSizeIn + ")";
            }

            // Matching is done on the whole filter text, so only the exact strings listed here
            // take the 9999 path.
            switch (strFilterIn)
            {
                case "PipeSizeID in 9999":
                case "PipeSizeID in('9999')":
                case "PipeSizeMM_ID in('9999')":
                    // An OtherPipeSizeIn of -1 clears both the size and PipeDataType. Any other
                    // value is printed with ',' as the decimal mark and an inch sign, e.g. 2.5
                    // gives 2,5".
                    if (OtherPipeSizeIn == -1)
                    {
                        rptSr["PipeDataSizeIn"] = string.Empty;
                        rptSr["PipeDataType"] = string.Empty;
                    }
                    else
                        rptSr["PipeDataSizeIn"] = OtherPipeSizeIn.ToString().Replace(".", ",") + '"';
                    break;
                
                default:
                    if (strFilterIn != null)
                    {
                        // An empty or zero size leaves PipeDataSizeIn empty instead of querying
                        // the table.
                        if(pipeDataSizeIn != "''" && pipeDataSizeIn !="'0'")
                        {
                            // Select returns an array, and dr[0] is read only when at least one
                            // pipe size row matches the filter.
                            var dr = dtPipeSize.Select(strFilterIn);
                            if (dr.Length > 0 && dr[0]["PipeSizePrintDesc"].ToString() != null)
                            {
                                rptSr["PipeDataSizeIn"] = dr[0]["PipeSizePrintDesc"].ToString().Replace(".", ",");
                                // A size whose print text is "OTHER" is replaced by
                                // OtherPipeSizeIn, formatted the same way as on the 9999 path.
                                if (rptSr["PipeDataSizeIn"].ToString() == "OTHER")
                                {
                                    rptSr["PipeDataSizeIn"] = OtherPipeSizeIn.ToString().Replace(".", ",") + '"';
                                }
                            }
                        }
                        else
                        {
                            rptSr["PipeDataSizeIn"] = string.Empty;
                        }
                    }
                    break;
            }
            string strFilterOut = string.Empty;
            if (this.PipeDataType == Convert.ToInt32(CommonShared.PipeSizeUnit.inch))
            {
                strFilterOut = "PipeSizeID in(" + pipeDataSizeOut + ")";
            }
            else if (this.PipeDataType == Convert.ToInt32(CommonShared.PipeSizeUnit.mm))
            {
                strFilterOut = "PipeSizeMM_ID in(" + pipeDataSizeOut + ")";
            }

            // The outlet side mirrors the inlet side. It also accepts the unquoted mm form as
            // 9999, and an empty filter sends it to the empty-value branch.
            switch (strFilterOut)
            {
                case "PipeSizeID in 9999":
                case "PipeSizeID in('9999')":
                case "PipeSizeMM_ID in 9999":
                case "PipeSizeMM_ID in('9999')":
                    if (OtherPipeSizeOut == -1)
                    {
                        rptSr["PipeDataSizeOut"] = string.Empty;
                        rptSr["PipeDataType"] = string.Empty;
                    }
                    else
                        rptSr["PipeDataSizeOut"] = OtherPipeSizeOut.ToString().Replace(".", ",") + '"';
                    break;
                
                default:
                    if(strFilterOut != string.Empty && pipeDataSizeOut != "''" && pipeDataSizeOut != "'0'")
                    {
                        var dr = dtPipeSize.Select(strFilterOut);
                        if (dr.Length > 0 && dr[0]["PipeSizePrintDesc"].ToString() != null)
                        {
                            rptSr["PipeDataSizeOut"] = dr[0]["PipeSizePrintDesc"].ToString();
                            if (rptSr["PipeDataSizeOut"].ToString() == "OTHER")
                            {
                                // Unlike the inlet, an "OTHER" outlet size uses the current
                                // culture's decimal separator instead of a fixed ','.
                                rptSr["PipeDataSizeOut"] = OtherPipeSizeOut.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + '"';
                            }
                        }
                    }
                    else
                    {
                        rptSr["PipeDataSizeOut"] = string.Empty;
                    }
                    break;
            }
            // Schedule 9999 prints the free-text OtherPipeDataSch value. Any other value is a
            // report-language string lookup.
            if (PipeDataSchIn == System.Convert.ToInt32(9999))
            {
                rptSr["PipeDataSchIn"] = OtherPipeDataSchIn;
            }
            else
            {
                rptSr["PipeDataSchIn"] = CommonShared.GetString(CommonShared.ReportLanguage, PipeDataSchIn);
            }
            if (PipeDataSchOut == System.Convert.ToInt32(9999))
            {
                rptSr["PipeDataSchOut"] = OtherPipeDataSchOut;
            }
            else
            {
                rptSr["PipeDataSchOut"] = CommonShared.GetString(CommonShared.ReportLanguage, PipeDataSchOut);
            }
            // Size and schedule are joined with no separator here and with " / " in the "Pipe Size
            // & Sch." columns, e.g. size 2,5" and schedule S give 2,5"S and 2,5" / S.
            rptSr["PipeDataSizeInSchIn"] = rptSr["PipeDataSizeIn"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + rptSr["PipeDataSchIn"].ToString();
            rptSr["PipeDataSizeOutSchOut"] = rptSr["PipeDataSizeOut"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + rptSr["PipeDataSchOut"].ToString();
            // These values come after the pipe fields because the combined columns read
            // PipeDataSizeIn, PipeDataSchIn and their outlet pairs from the row, so those must be
            // set first.
            rptSr["DesignDataPressureMin"] = DesignDataPressureMin;
            rptSr["DesignDataTemperatureMin"] = DesignDataTemperatureMin;
            rptSr["Pipe Size & Sch. In"] = rptSr["PipeDataSizeIn"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + " / " + rptSr["PipeDataSchIn"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            rptSr["Pipe Size & Sch. Out"] = rptSr["PipeDataSizeOut"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + " / " + rptSr["PipeDataSchOut"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            rptSr["DesignDataPressureMax"] = DesignDataPressureMax;
            // Only the maximum temperature has its '.' swapped for the culture decimal separator.
            // The other design values are stored as they are.
            rptSr["DesignDataTemperatureMax"] = DesignDataTemperatureMax.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            rptSr["PEDRequired"] = PEDRequired;
            rptSr["DesignDataPressureUnit"] = CommonShared.GetUnits(DesignDataPressureUnit);
            rptSr["DesignDataTemperatureUnit"] = CommonShared.GetUnits(DesignDataTemperatureUnit);
            // Unlike the other lookups, this label uses CurrentLanguage rather than
            // ReportLanguage.
            rptSr["Gas M.W.Unit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 198);
            DataTable dt = CommonBL.CustomFluids();
            // SingleOrDefault yields null when no custom fluid has this ID and throws if more than
            // one row does. q is reused by both single-state branches below.
            var q = dt.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
            // The liquid/gas state joins the two fluid names with "/". A name that is "OTHER" or
            // empty is replaced by the matching Other fluid name, and an ID of 0 leaves that side
            // empty, e.g. "Water/" when only the first fluid is set.
            if ((this.ServiceConditions.FluidDetails.FluidStateID == 8003))
            {
                // The FluidState value set here is replaced further down by the localized state
                // string, so only Fluid keeps the result of this branch.
                rptSr["FluidState"] = "Liquid / Gas";
                string firstFluidName = string.Empty, secondFluidName = string.Empty;
                if (FluidDataFirstFluid != 0)
                {
                    var fluidData = dt.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
                    if (fluidData != null)
                    {
                        firstFluidName = fluidData["FluidName"].ToString();
                        if (fluidData["FluidName"].ToString() == "OTHER" || fluidData["FluidName"].ToString() == "")
                        {
                            firstFluidName = OtherFirstFluidName;
                        }
                    }
                }
                if (FluidDataSecondFluid != 0)
                {
                    var fluidData = dt.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataSecondFluid);
                    if (fluidData != null)
                    {
                        secondFluidName = fluidData["FluidName"].ToString();
                        if (fluidData["FluidName"].ToString() == "OTHER" || fluidData["FluidName"].ToString() == "")
                        {
                            secondFluidName = OtherSecondFluidName;
                        }
                    }

                }
                rptSr["Fluid"] = firstFluidName + "/" + secondFluidName;
            }
            else if ((this.ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001)
            {
                // The OtherLiquid fluid prints its report-language string with every "##" removed.
                if (FluidDataFirstFluid == (int)IBAFluids.OtherLiquid)
                {
                    rptSr["Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                    rptSr["Fluid"] = rptSr["Fluid"].ToString().Replace("##", string.Empty);
                }
                else if (q != null)
                {
                    rptSr["Fluid"] = q["FluidName"].ToString();
                    // A custom fluid named "OTHER" is replaced by OtherFirstFluidName only when
                    // that name is non-empty; otherwise "OTHER" is printed.
                    if (rptSr["Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                    {
                        rptSr["Fluid"] = OtherFirstFluidName;
                    }
                }
            }
            else if ((this.ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002)
            {
                if (FluidDataFirstFluid == (int)IBAFluids.OtherLiquid)
                {
                    rptSr["Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                    rptSr["Fluid"] = rptSr["Fluid"].ToString().Replace("##", string.Empty);
                }
                else if (q != null)
                {
                    rptSr["Fluid"] = q["FluidName"].ToString();
                    if (rptSr["Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                    {
                        rptSr["Fluid"] = OtherFirstFluidName;
                    }
                }
            }
            // The representative address and name are cut to their own length limits. Email and
            // phone are copied in full.
            string sAddress = this.ProjectBL.RepresentativeAddress;
            if (sAddress.Length > RepresentativeAddressMaxLength)
            {
                sAddress = sAddress.Substring(0, RepresentativeAddressMaxLength);
                rptSr["Address"] = sAddress;
            }
            else
            {
                rptSr["Address"] = sAddress;
            }
            string sRepName = this.ProjectBL.RepresentativeName;
            if (sRepName.Length > RepresentativeNameLength)
            {
                sRepName = sRepName.Substring(0, RepresentativeNameLength);
                rptSr["Name"] = sRepName;
            }
            else
            {
                rptSr["Name"] = sRepName;
            }
            rptSr["Email"] = ProjectBL.RepresentativeEmail;
            // DataTable column lookup falls back to a case-insensitive match, so "phone" fills the
            // Phone column.
            rptSr["phone"] = ProjectBL.RepresentativePhone;
            rptSr["Quantity"] = Quantity;
            rptSr["Enquiry Ref"] = this.ProjectBL.CustRefNo;
            // Overwrites any FluidState set in the fluid branches with the localized string for
            // the current fluid state ID.
            rptSr["FluidState"] = CommonShared.GetString(this.ServiceConditions.FluidDetails.FluidStateID);
            // The shut-off pressure comes from the first actuator sizing, or from the CommonShared
            // defaults when there is none. Either way it is shown with the absolute-pressure unit
            // text.
            if (this.ActuatorSizings.Count > 0)
            {
                rptSr["ShutOff"] = SetCommonFormat(this.ActuatorSizings[0].ShutOffPress) + " " + UnitConversion.GetAbsolutePressure(this.ActuatorSizings[0].ShutOffPressUnit);
            }
            else
            {
                rptSr["ShutOff"] = CommonShared.ShutOffPressure + " " + UnitConversion.GetAbsolutePressure(CommonShared.ShutOffPressureUnit);
            }
            string strvAlveClass = string.Empty;
            // When the balanced-trim attribute exists but its value is empty, ShutOffClass is left
            // unset. The reg pattern's matches are removed from a non-empty value.
            if (SpecSet[CommonShared.Attributes.BALANCED_TRIM] != null)
            {
                if (Convert.ToString(SpecSet[CommonShared.Attributes.BALANCED_TRIM].ValueStr) != string.Empty)
                {
                    strvAlveClass = SpecSet[CommonShared.Attributes.BALANCED_TRIM].ValueStr;
                    rptSr["ShutOffClass"] = reg.Replace(strvAlveClass, string.Empty);
                }
            }
            else
            {
                rptSr["ShutOffClass"] = string.Empty;
            }
            // Math.Round with no mode rounds halves to even, so 72.5 gives 72 and 73.5 gives 74.
            rptSr["AllowableNoise"] = Math.Round(MaxAllowableNoise, 0);
            rptSr["AdditionalAtenuation"] = AdditionalAttenuation;
            string sInquiryValue = ProjectBL.InquiryNo;
            if (sInquiryValue.Length > MaxLength)
            {
                sInquiryValue = sInquiryValue.Substring(0, MaxLength);
                rptSr["InquiryNo"] = sInquiryValue;
            }
            else
            {
                rptSr["InquiryNo"] = sInquiryValue;
            }

            #region Fluid Data Other Condition's
            // For each existing condition, the shared Fluid text is copied to Fluid{i}, and
            // FluidState is overwritten with that condition's state before being copied. After the
            // loop, FluidState holds the state of the last existing condition.
            for (int i = 0; i < ServiceConditions.Count; i++)
            {
                if (this.ServiceConditions[i].ServiceConditionExist)
                {
                    rptSr["Fluid" + i] = rptSr["Fluid"];
                    rptSr["FluidState"] = CommonShared.GetString(ServiceConditions[i].FluidStateID_Cond);
                    rptSr["FluidState" + i] = rptSr["FluidState"];
                }
            }
            #endregion
            // The row joins the table here. The address and revision values set later go into this
            // same row object.
            dtRptFile.Rows.Add(rptSr);


            // Manufacturing site 11081 prints a fixed multi-line company address. Every other site
            // gets only the field captions with empty values.
            if (this.ProjectBL.Manufacutringsite == System.Convert.ToInt32(11081))
            {
                rptSr["AddressLine1"] = "Sample Valve Works Srl";
                rptSr["AddressLine2"] = "Via Esempio km 1,5" + Environment.NewLine + "00000 SAMPLETOWN - ITALY";
                rptSr["AddressLine3"] = "P.I./C.F. 00000000000";
                rptSr["AddressLine4"] = "Email: info@valveworks.example" + Environment.NewLine + "www.valveworks.example ";
            }
            else
            {
                rptSr["AddressLine1"] = "";
                rptSr["AddressLine2"] = "," + Environment.NewLine;
                rptSr["AddressLine3"] = "Phone: ";
                rptSr["AddressLine4"] = "Email: " + Environment.NewLine + " ";
            }

            // Up to the last six revisions are shown. Example: RevNo 3 gives rCount 4 over
            // revisions 0 to 3, while RevNo 8 gives rCount 6 over revisions 3 to 8. RevNo -1 gives
            // 0, which is raised to 1.
            int pRevNo = RevNo;
            int rCount = pRevNo < 6 ? pRevNo + 1 : 6;
            rCount = rCount == 0 ? 1 : rCount;
            pRevNo = RevNo < 6 ? 0 : pRevNo - 5;
            DataTable dtRevision = new DataTable();
            DataTable dtRevision1 = new DataTable();
            DataTable dtUserDetails = new DataTable();
            DataTable dtUserDetails1 = new DataTable();
            for (int i = 0; i < rCount; i++)
            {
                // Each pass fetches one revision number. When several rows come back, only the
                // last row is kept, so each pass adds at most one row to dtRevision1.
                dtRevision = CommonBL.GetRevisoinData(Convert.ToInt32(this.LineItemID), Convert.ToInt32(this.ProjectID), Convert.ToInt32(Shared.CommonShared.LoginUserId), pRevNo);
                if (dtRevision.Rows.Count > 1)
                {
                    DataTable dtDuplicate = dtRevision.Clone();
                    DataRow dr = dtRevision.Rows[dtRevision.Rows.Count - 1];
                    dtDuplicate.ImportRow(dr);
                    dtRevision.Clear();
                    dtRevision = dtDuplicate.Copy();
                }
                if (dtRevision.Rows.Count > 0)
                {
                    // Signature details are looked up from the revision's LastModifiedBy value.
                    dtUserDetails = CommonDL.getUserRevisionSignatureDetails(dtRevision.Rows[0]["LastModifiedBy"].ToString());
                }
                // Merge with no primary key appends rows, so both merged tables grow in revision
                // order.
                dtRevision1.Merge(dtRevision);
                dtUserDetails1.Merge(dtUserDetails);
                pRevNo = pRevNo + 1;
            }

            // One letter per displayed revision. dtRevision1 holds at most rCount rows, and rCount
            // is never above six, so j stays within these letters.
            char[] chararr = { 'A', 'B', 'C', 'D', 'E', 'F' };
            for (int j = 0; j < dtRevision1.Rows.Count; j++)
            {
                dtRptFile.Columns.Add("LineItemRevisionDate" + chararr[j]);
                dtRptFile.Columns.Add("RevDescription" + chararr[j]);
                dtRptFile.Columns.Add("RevNo" + chararr[j]);

                dtRptFile.Columns.Add("MADEBY" + chararr[j]);
                dtRptFile.Columns.Add("CHKBY" + chararr[j]);
                dtRptFile.Columns.Add("APPROV. BY" + chararr[j]);

                // The revision date is the one stored with the revision, formatted the same way
                // as RevisionDate.
                string[] Revisionstring = String.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), "{0:dd-MMM-yy}", Convert.ToDateTime(dtRevision1.Rows[j]["RevisionDate"]).ToString("dd-MMM-yy")).Split('-');
                string Month1 = Revisionstring[1].First().ToString().ToUpper() + Revisionstring[1].Substring(1);
                rptSr["LineItemRevisionDate" + chararr[j]] = Revisionstring[0] + "-" + Month1 + "-" + Revisionstring[2];
                // Revision 0 reads "FIRST ISSUE" and any higher number reads "REVISION". A
                // negative number leaves the description unset.
                if (Convert.ToInt32(dtRevision1.Rows[j]["RevNo"]) > 0)
                {
                    rptSr["RevDescription" + chararr[j]] = "REVISION";
                }
                else if (Convert.ToInt32(dtRevision1.Rows[j]["RevNo"]) == 0)
                {
                    rptSr["RevDescription" + chararr[j]] = "FIRST ISSUE";
                }

                rptSr["RevNo" + chararr[j]] = dtRevision1.Rows[j]["RevNo"];

                // Row j of dtUserDetails1 is read in step with row j of dtRevision1, so the two
                // merged tables are expected to line up row for row. All three entries use the
                // CREATEDBY caption as their prefix.
                rptSr["MADEBY" + chararr[j]] = CommonShared.ReportHeaderLabels.CREATEDBY + "/" + dtUserDetails1.Rows[j]["ShortName"];
                rptSr["CHKBY" + chararr[j]] = CommonShared.ReportHeaderLabels.CREATEDBY + "/" + dtUserDetails1.Rows[j]["CheckedBy"];
                rptSr["APPROV. BY" + chararr[j]] = CommonShared.ReportHeaderLabels.CREATEDBY + "/" + dtUserDetails1.Rows[j]["ApprovedBy"];
            }


            return dtRptFile;

        }
        #endregion

    }

}
