/*
 * Builds a one-row DataTable holding the header fields of a calculation sheet for the current line
 * item. It covers tag, customer, project, quote, application, phase, valve specification text,
 * process fluid, a row of CV values and downstream pipe size and schedule. GetCalsheethHeader
 * first defines every column, including columns whose count depends on ServiceConditions.Count and
 * on the CV data returned for the valve. It then fills a single detached row from this partial
 * class's properties (SpecSet, ServiceConditions, ProjectBL, pipe data) and the static
 * CommonShared lookups, and appends that row last. Two small string helpers shorten text to ten
 * characters or to one digit after the first dot.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;


using Shared;
using BL.Common;
using System.Globalization;



namespace BL.CPQ
{
    #region"Class_Noteshow"

    /// <summary>
    /// Summary description for LineItemBL.
    /// </summary>
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        /// <summary>
        /// Returns a table with one row. Columns such as ValveDia0, Req%CV0 and CV0 carry index
        /// suffixes, so their count and names vary with the number of service conditions and the
        /// width of the CV data.
        /// </summary>
        public DataTable GetCalsheethHeader()
        {

            #region"GetHeader"
            // Called before anything is read into the row. The phase and Process Fluid branches
            // below read fluid state IDs.
            SetFluidStateID();
            DataTable dtCalsheetHeader = new DataTable();
            DataRow drNew = dtCalsheetHeader.NewRow();

            dtCalsheetHeader.Columns.Add("Tag No");
            dtCalsheetHeader.Columns.Add("Customer");
            dtCalsheetHeader.Columns.Add("Project");
            dtCalsheetHeader.Columns.Add("Item No.");
            dtCalsheetHeader.Columns.Add("Enquiry Ref");
            dtCalsheetHeader.Columns.Add("Application");
            dtCalsheetHeader.Columns.Add("Quote No.");
            dtCalsheetHeader.Columns.Add("ItemDescription");
            dtCalsheetHeader.Columns.Add("phase");
            dtCalsheetHeader.Columns.Add("Date");
            dtCalsheetHeader.Columns.Add("AppVersion"); 

            // DL v2.6.0 EPC Data
            dtCalsheetHeader.Columns.Add("Process Fluid");
            dtCalsheetHeader.Columns.Add("Valve Series/Model");

            dtCalsheetHeader.Columns.Add("Trim Type");
            dtCalsheetHeader.Columns.Add("Flow Characteristic");
            dtCalsheetHeader.Columns.Add("Valve Size");
            dtCalsheetHeader.Columns.Add("Rated Cv");  
            // Additional Data
            dtCalsheetHeader.Columns.Add("Valve Type");

            dtCalsheetHeader.Columns.Add("OutletPipeDiameterUnit");
            dtCalsheetHeader.Columns.Add("InletPipeDiameterUnit");
            dtCalsheetHeader.Columns.Add("DownStreamPipeSizeUnit");
            dtCalsheetHeader.Columns.Add("DownStreamPipeSize");

            dtCalsheetHeader.Columns.Add("DownstreamPipeSch");

            #region " Additional Data "
            // Adds four columns per service condition, suffixed by index. With 3 conditions this
            // creates ValveDia0..2, InletPipeDiameter0..2, OutletPipeDiameter0..2 and Req%CV0..2.
            // The loop near the end writes into these columns by the same names.
            for (int i = 0; i < ServiceConditions.Count; i++)
            {
                dtCalsheetHeader.Columns.Add("ValveDia" + i.ToString());
                dtCalsheetHeader.Columns.Add("InletPipeDiameter" + i.ToString());
                dtCalsheetHeader.Columns.Add("OutletPipeDiameter" + i.ToString());

                dtCalsheetHeader.Columns.Add("Req%CV" + i.ToString());
            }
            #endregion
            #region"DS_DATA"
            // Tag, Customer and Quote No. are cut to MaxLength characters and Project to
            // EPCMaxLength. With MaxLength 20, a 25-character tag keeps its first 20 characters.
            // Both branches write the same column and differ only in the truncation.
            string sValue = Tag;
            if (sValue.Length > MaxLength)
            {
                sValue = sValue.Substring(0, MaxLength);
                drNew["Tag No"] = sValue;
            }
            else
            {
                drNew["Tag No"] = sValue;
            }

            // Falls back to GetCustomerShortNmae only when ProjectBL.Customer is exactly the empty
            // string.
            sValue = ProjectBL.Customer == "" ? GetCustomerShortNmae() : ProjectBL.Customer;
            if (sValue.Length > MaxLength)
            {
                sValue = sValue.Substring(0, MaxLength);
                drNew["Customer"] = sValue;
            }
            else
            {
                drNew["Customer"] = sValue;
            }

            sValue = ProjectBL.ProjectName;
            if (sValue.Length > EPCMaxLength)
            {
                sValue = sValue.Substring(0, EPCMaxLength);
                drNew["Project"] = sValue;
            }
            else
            {
                drNew["Project"] = ProjectBL.ProjectName;
            }

            drNew["Item No."] = ItemNumber;

            drNew["Enquiry Ref"] = ProjectBL.CustRefNo;

            // When Application is 9999, the free text in OtherApplication is shown. Any other ID
            // is turned into a localized string in the report language.
            if (Application == 9999)
                drNew["Application"] = OtherApplication;
            else
                drNew["Application"] = CommonShared.GetString(CommonShared.ReportLanguage, Application);

            sValue = ProjectBL.OfferNo;
            if (sValue.Length > MaxLength)
            {
               sValue= sValue.Substring(0, MaxLength);
               drNew["Quote No."] = sValue;
            }
            else
            {
                drNew["Quote No."] = sValue;
            }

            //Handling of phase based on the fluid state id value.

            if (ServiceConditions.FluidDetails.FluidStateID == 8001 || ServiceConditions.FluidDetails.FluidStateID == 8002)
            {
                drNew["phase"] = "Single";
            }
            else
            {
                drNew["phase"] = "Two-Phase";
            }
            #endregion"DS_DATA"

            #region"EPC_DATA"

            // DL v2.6.0 EPC Data



            string sSeries = String.Empty;
            // Each SpecSet attribute below follows the same pattern. A missing attribute or
            // ValueId 0 leaves the text empty, and ValueId 9999 takes the free text in Other. Any
            // other ID uses ValueStr with every "***" removed, so "ABC***" becomes "ABC".
            if (SpecSet[CommonShared.Attributes.Series] != null && SpecSet[CommonShared.Attributes.Series].ValueId != 0)
            {
                //Get the Series free text
                if(SpecSet[CommonShared.Attributes.Series].ValueId == 9999 )
                {
                    sSeries = SpecSet[CommonShared.Attributes.Series].Other;
                }
                else
                {
                    sSeries = SpecSet[CommonShared.Attributes.Series].ValueStr.Replace("***", "");
                }
            }
            drNew["Valve Series/Model"] = sSeries;

            string sTrim = String.Empty;
            if (SpecSet[CommonShared.Attributes.Trim] != null && SpecSet[CommonShared.Attributes.Trim].ValueId != 0)
            {
                //Get the Trim free text
                if(SpecSet[CommonShared.Attributes.Trim].ValueId == 9999)
                {
                    sTrim = SpecSet[CommonShared.Attributes.Trim].Other;
                }
                else
                {
                    sTrim = SpecSet[CommonShared.Attributes.Trim].ValueStr.Replace("***", "");
                }
            }
            drNew["Trim Type"] = sTrim;

            string sCharacteristic = String.Empty;
            if (SpecSet[CommonShared.Attributes.Characteristic] != null && SpecSet[CommonShared.Attributes.Characteristic].ValueId != 0)
            {
                //Get the Characteristice free text
                if(SpecSet[CommonShared.Attributes.Characteristic].ValueId == 9999 )
                {
                    sCharacteristic = SpecSet[CommonShared.Attributes.Characteristic].Other;
                }
                else
                {
                    sCharacteristic = SpecSet[CommonShared.Attributes.Characteristic].ValueStr.Replace("***", "");
                }
            }
            drNew["Flow Characteristic"] = sCharacteristic; //Characteristic

            string sValve = String.Empty;
            // A component ID of -1 skips the lookup and leaves Valve Type empty. Otherwise the
            // valve's ParentProductId from dtProductMaster is shown as a localized name. The
            // Select expects a row with that ID, and an empty result would throw at [0].
            int iValveModelId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
            if (iValveModelId != -1)
            {
                int  sValveprent = Convert.ToInt32( CommonShared.dtProductMaster.Select("ID=" + iValveModelId)[0]["ParentProductId"]);
                sValve = CommonShared.GetString(CommonShared.ReportLanguage, sValveprent);
            }
            drNew["Valve Type"] = sValve;

            string sValveSize = String.Empty; 
            if (SpecSet[CommonShared.Attributes.ValveSize] != null && SpecSet[CommonShared.Attributes.ValveSize].ValueId != 0)
            {
                if (SpecSet[CommonShared.Attributes.ValveSize].ValueId == 9999)
                {
                    sValveSize = SpecSet[CommonShared.Attributes.ValveSize].Other;
                }
                else
                {
                    sValveSize = SpecSet[CommonShared.Attributes.ValveSize].ValueStr.Replace("***", "");
                }
            } 

            drNew["Valve Size"] = sValveSize;

            string sRatedCv = String.Empty;
            if (SpecSet[CommonShared.Attributes.RatedCv] != null && SpecSet[CommonShared.Attributes.RatedCv].ValueId != 0)
            {
                if (SpecSet[CommonShared.Attributes.RatedCv].ValueId == 9999)
                {
                    sRatedCv = SpecSet[CommonShared.Attributes.RatedCv].Other;
                }
                else
                {
                    // Unlike the other attributes, the Rated Cv text is a lookup of the ValueId
                    // through the GetString overload without the report language.
                    sRatedCv = CommonShared.GetString(SpecSet[CommonShared.Attributes.RatedCv].ValueId);
                }
            }

            drNew["Rated Cv"] = sRatedCv;

            // Valve class and end connection have no column of their own and feed only
            // ItemDescription.
            string sValveClass = String.Empty;
            if (SpecSet[CommonShared.Attributes.ValveClass] != null && SpecSet[CommonShared.Attributes.ValveClass].ValueId != 0)
            {
                if(SpecSet[CommonShared.Attributes.ValveClass].ValueId == 9999)
                {
                    sValveClass = SpecSet[CommonShared.Attributes.ValveClass].Other;
                }
                else
                {
                    sValveClass = SpecSet[CommonShared.Attributes.ValveClass].ValueStr.Replace("***", "");
                }
            }

            string sConnectionSize = String.Empty;
            if (SpecSet[CommonShared.Attributes.EndConnection] != null && SpecSet[CommonShared.Attributes.EndConnection].ValueId != 0)
            {
                //Get the End Connection Free text
                if(SpecSet[CommonShared.Attributes.EndConnection].ValueId == 9999)
                {
                    sConnectionSize = SpecSet[CommonShared.Attributes.EndConnection].Other;
                }
                else
                {

                    sConnectionSize = SpecSet[CommonShared.Attributes.EndConnection].ValueStr.Replace("***", "");
                }
            }
            // For the four listed valve model IDs, the end connection is left out. For example,
            // series "X", size "2", class "300" and connection "RF" give "X , 2 , 300 , RF"
            // normally and "X , 2 , 300" for those models. Empty parts still keep their
            // separators.
            if (iValveModelId != 77998 &&
                iValveModelId != 75732 && 
                iValveModelId != 77999 &&
                iValveModelId != 76662)
            {
                drNew["ItemDescription"] = sSeries + " , " + sValveSize + " , " + sValveClass + " , " + sConnectionSize;
            }
            else
            {
                drNew["ItemDescription"] = sSeries + " , " + sValveSize + " , " + sValveClass ;
            }
             
            // Uses the current local time. In .NET format strings, "/" is replaced by the current
            // culture's date separator, and "MMMM" in the version line gives the culture's full
            // month name.
            drNew["Date"] = "Date :      " + System.DateTime.Now.ToString("MM/dd/yyyy");
            drNew["AppVersion"] = "v" + CommonShared.AppVersion + " Date:" + CommonShared.ReleaseDate.ToString("dd MMMM yyyy");

            #region " Double Value Conversion "

            // Fluid names are looked up by FluidID in the custom fluids table. SingleOrDefault
            // returns null when no row matches and throws when more than one row has the same ID.
            DataTable CustFluidsTable = CommonBL.CustomFluids();
           
            DataRow drCurrentFluid = CustFluidsTable.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);

            //To obtain the fluid name for custom fluids


                if ((ServiceConditions.FluidDetails.FluidStateID != 8003))
                {

                    if ((ServiceConditions.FluidDetails.FluidStateID == 8001 && OtherFluidStateID == 0) || OtherFluidStateID == 8001)
                    {
                        // Fluid 8063 uses its localized string with "##" removed. Other fluids use
                        // the custom-fluid name. That name is replaced by OtherFirstFluidName when
                        // it reads "OTHER" and the free-text name is not empty.
                        if (FluidDataFirstFluid == 8063)
                        {
                            drNew["Process Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                            drNew["Process Fluid"] = drNew["Process Fluid"].ToString().Replace("##", String.Empty);
                        }
                        else if (drCurrentFluid != null)
                        {

                            drNew["Process Fluid"] = drCurrentFluid["FluidName"].ToString();
                            if (drNew["Process Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                            {
                                drNew["Process Fluid"] = OtherFirstFluidName;
                            }

                        }
                    }
                    else if ((ServiceConditions.FluidDetails.FluidStateID == 8002 && OtherFluidStateID == 0) || OtherFluidStateID == 8002)
                    {
                        if (FluidDataFirstFluid == 8063)
                        {
                            drNew["Process Fluid"] = CommonShared.GetString(CommonShared.ReportLanguage, FluidDataFirstFluid);
                            drNew["Process Fluid"] = drNew["Process Fluid"].ToString().Replace("##", String.Empty);
                        }
                        else if (drCurrentFluid != null)
                        {
                            drNew["Process Fluid"] = drCurrentFluid["FluidName"].ToString();
                            if (drNew["Process Fluid"].ToString() == "OTHER" && OtherFirstFluidName != "" && OtherFirstFluidName != string.Empty)
                            {
                                drNew["Process Fluid"] = OtherFirstFluidName;
                            }
                        }
                    }
                }

                else
                {
                    // For state 8003, both fluids are named and joined with "/", so "Water" and
                    // "Air" give "Water/Air". An ID of zero or one not found leaves its side
                    // empty, as in "Water/". Here a name of "OTHER" or blank is replaced by the
                    // free-text name even if that is empty.
                    string Fisrt = String.Empty;
                    string Second = String.Empty;
                    if (FluidDataFirstFluid != 0)
                    {
                        var drCurrentFluidsec = CustFluidsTable.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataFirstFluid);
                        if (drCurrentFluidsec != null)
                        {
                            Fisrt = drCurrentFluidsec["FluidName"].ToString();
                            if (drCurrentFluidsec["FluidName"].ToString() == "OTHER" || drCurrentFluidsec["FluidName"].ToString() == "")
                            {
                                Fisrt = OtherFirstFluidName;
                            }
                        }
                    }
                    if (FluidDataSecondFluid != 0)
                    {
                        var drCurrentFluidsec = CustFluidsTable.AsEnumerable().SingleOrDefault(r => r.Field<int>("FluidID") == FluidDataSecondFluid);
                        if (drCurrentFluidsec != null)
                        {
                            Second = drCurrentFluidsec["FluidName"].ToString();
                            if (drCurrentFluidsec["FluidName"].ToString() == "OTHER" || drCurrentFluidsec["FluidName"].ToString() == "")
                            {
                                Second = OtherSecondFluidName;
                            }
                        }
                    }

                    drNew["Process Fluid"] = Fisrt + "/" + Second;

                }
            #endregion

            #region" DS_DATA 2ND PART"

            #region"CV COlUMN FOR DATASEHEET HEADERS"
            // CV columns are built only when the RatedCv attribute is present. GetCvData returns a
            // table whose first row holds values in columns named "PO" + n + "0", which the loops
            // below read.
            if (SpecSet[CommonShared.Attributes.RatedCv] != null)
             {
                DataTable dtCValue = new DataTable();
                DataTable dtNewvalue = new DataTable();
                dtNewvalue.Columns.Add("CV");

                int iValveStyle = 0;
                if (SpecSet[CommonShared.Attributes.ValveStyle] != null)
                {
                    iValveStyle = SpecSet[CommonShared.Attributes.ValveStyle].ValueId;
                }
                dtCValue = ServiceConditions.GetCvData(GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve)), LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, 8006, iValveStyle);
                // Stores the same valve component ID passed to GetCvData on ServiceConditions.
                ServiceConditions.valveModelID =GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
                if ((dtCValue != null))
                {
                    #region"DegreetoPercentConversion"
                    // When PercentOpen uses unit 4040 and PO100 is positive,
                    // convertPercentToDegree rewrites dtCValue in place through ref before any
                    // value is copied out.
                    if (ServiceConditions[0].PercentOpen.uomId == 4040 && dtCValue.Columns.Contains("PO100"))
                    {
                        if (Convert.ToDouble(dtCValue.Rows[0]["PO100"]) > 0)
                        {
                            convertPercentToDegree(ref dtCValue);
                        }
                    }
                    #endregion"DegreetoPercentConversion"

                    // Builds a one-column list with a leading 0, followed by PO10, PO20 and so on
                    // in order. The "." in each value is swapped for the current culture's decimal
                    // separator, so "12.5" becomes "12,5" under a comma culture. If dtCValue has
                    // exactly the ten columns PO10..PO100, this list has 11 rows.
                    for (int i = 0; i <= dtCValue.Columns.Count; i++)
                    {
                        if (i == 0)
                        {
                            dtNewvalue.Rows.Add(0);
                        }
                        if (i != 0 && dtCValue.Rows[0]["PO" + i + "0"] != null)
                        {
                            dtNewvalue.Rows.Add(dtCValue.Rows[0]["PO" + i + "0"].ToString().Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        }
                    }

                    for (int j = 0; j <= dtCValue.Columns.Count - 1; j++)
                    {
                        dtCalsheetHeader.Columns.Add("CV" + j.ToString());
                    }

                    // j is raised at the start of the body and lowered after the read, so row j+1
                    // of the list goes into CV{j} and the leading 0 is never copied. In the
                    // ten-column example, CV0..CV9 receive PO10..PO100. A raised value of 11 is
                    // not copied.
                    for (int j = 0; j <= dtCValue.Columns.Count; j++)
                    {
                        j++;
                        if (j != 11)
                        {
                            string sCV = Convert.ToString(dtNewvalue.Rows[j]["CV"]);
                            j--;
                            drNew["CV" + j.ToString()] = sCV;
                        }
                    }
                }

            }
            #endregion"CV COlUMN FOR DATASEHEET HEADERS"

            #region" Additional Data "
            // Existing service conditions get the valve size and the inlet and outlet OD values in
            // their columns. Others get a single space in Req%CV and leave their other columns
            // unset. Req%CV is not filled for existing conditions here.
            for (int i = 0; i < ServiceConditions.Count; i++)
            {


                if (ServiceConditions[i].ServiceConditionExist)
                    {
                    drNew["ValveDia" + i.ToString()] = sValveSize;
                    drNew["InletPipeDiameter" + i.ToString()] = PipeDataODIn ;
                    drNew["OutletPipeDiameter" + i.ToString()] = PipeDataODOut ;
                }
                else
                {
                    drNew["Req%CV" + i.ToString()] = " ";
                }
            }
            #endregion


            #region"PipeDetails"
            DataTable dtPipeSize = CommonShared.GetPipeSize();

            string sIn = PipeDataSizeIn.ToString();
            string sOut = PipeDataSizeOut.ToString();
            string sFilter = string.Empty;
            // Chooses the lookup column by pipe-size unit, matching the outlet size ID. For
            // example, DN with size 50 gives "PipeSizeMM_ID in('50')". Any other unit leaves the
            // filter empty.
            if (PipeDataType == Convert.ToInt32(CommonShared.PipeSizeUnit.NB))//15017
            {
                sFilter = "PipeSizeID in('" + sOut + "')";
            }
            else if (PipeDataType == Convert.ToInt32(CommonShared.PipeSizeUnit.DN))//194
            {
                sFilter = "PipeSizeMM_ID in('" + sOut + "')";
            }


            if (sFilter != null)
            {
                // When the DN filter was built for size 9999, the free-text OtherPipeSizeOut is
                // shown with "." turned into "," and an inch mark appended, so 2.5 becomes 2,5". A
                // value of -1 gives an empty cell.
                if (sFilter == "PipeSizeID in 9999" || sFilter == "PipeSizeMM_ID in 9999" || sFilter == "PipeSizeMM_ID in('9999')" )
                {
                    if (OtherPipeSizeOut == -1)
                    {
                        drNew["DownStreamPipeSize"] = string.Empty;
                    }
                    else
                    {
                        drNew["DownStreamPipeSize"] = OtherPipeSizeOut.ToString().Replace(".", ",") + '"';
                    }
                }
                else if (sIn != "")
                {
                    // Only the first matching row is used, and no match would throw at [0]. An
                    // empty filter makes Select return all rows, so the first pipe size row is
                    // used. A description of "OTHER" is replaced by OtherPipeSizeOut in the
                    // culture's decimal format with an inch mark.
                    DataRow[] drIn = dtPipeSize.Select(sFilter);
                    if (drIn[0]["PipeSizePrintDesc"].ToString() != null)
                    {
                        drNew["DownStreamPipeSize"] = drIn[0]["PipeSizePrintDesc"].ToString();
                        if (drNew["DownStreamPipeSize"].ToString() == "OTHER")
                        {
                            drNew["DownStreamPipeSize"] = OtherPipeSizeOut.ToString().Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + '"';
                        }
                    }


                }
                else
                {
                    drNew["DownStreamPipeSize"] = string.Empty;
                }
            }
            #endregion
            // A schedule of 9999 shows the free-text OtherPipeDataSchOut. Any other ID is shown as
            // its localized string.
            if (PipeDataSchOut == 9999)
            {
                drNew["DownstreamPipeSch"] = OtherPipeDataSchOut;
            }
            else
            {
                drNew["DownstreamPipeSch"] = CommonShared.GetString(CommonShared.ReportLanguage, PipeDataSchOut);
            }
            // All three unit columns receive the same text, derived from PipeDataType.
            drNew["InletPipeDiameterUnit"] = CommonShared.GetString(PipeDataType);
            drNew["OutletPipeDiameterUnit"] = CommonShared.GetString(PipeDataType);
            drNew["DownStreamPipeSizeUnit"] = CommonShared.GetString(PipeDataType);


            #endregion"DS_DATA 2ND PART"

            // The row is appended only after every column, including the CV columns added above,
            // exists and has been filled.
            dtCalsheetHeader.Rows.Add(drNew);

            return dtCalsheetHeader;

            #endregion"EPC_DATA"
            #endregion"GetHeader"
        }

        /// <summary>
        /// Keeps at most the first ten characters, so "ABCDEFGHIJKL" becomes "ABCDEFGHIJ" and
        /// shorter strings return unchanged.
        /// </summary>
        public string RemoveCharvalve(string sValue)
        {

            if (sValue.Length > 10)
            {
                sValue = sValue.Remove(10, sValue.Length - 10);
            }
            return sValue;
        }

        /// <summary>
        /// Keeps at most one character after the first dot, so "12.345" becomes "12.3" and text
        /// without a dot is unchanged. When the dot is the last character, as in "12.", the cut
        /// index passes the end of the string and Remove throws ArgumentOutOfRangeException.
        /// </summary>
        public string RemoveCharvale(string sValue)
        {

            if (sValue.Contains("."))
            {
                int iDecimalIndex = sValue.IndexOf(".");
                iDecimalIndex += 2;
                sValue = sValue.Remove(iDecimalIndex, sValue.Length - iDecimalIndex);
            }
            return sValue;
        }
       
    }

    #endregion"Class_Noteshow"

}
