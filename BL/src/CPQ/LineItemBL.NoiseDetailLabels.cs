/*
 * Builds a one-row DataTable of text for displaying noise details: the headings for each computed
 * quantity, the unit strings shown beside them, and header values describing the project and line
 * item. The column schema is declared first, and then a single DataRow is filled from three
 * sources. Headings come from localized strings that CommonShared.GetString looks up by numeric
 * id. Units come either from the first ServiceConditions entry or from fixed literals. Header
 * values are read from members of this partial class and from ProjectBL, and any value longer than
 * one of the three length constants is cut with Substring before it is stored.
 */
using System;
using System.Data;
using BL.Common;
using DL;
using Shared;
using UOMConversion;

namespace BL.CPQ
{
    /// <summary>
    /// Line item business logic layer class.
    /// </summary>
    /// 
    public partial class LineItemBL : BaseBL, ILineItemBL
    {
        #region MemberVariables
        /// <summary>
        /// Upper bound, in characters, for the Application, Tag, Customer, InqRefNo, EndUser and
        /// QuoteNo cells; longer text keeps only its first 25 characters.
        /// </summary>
        private const int MaxLength = 25;
        /// <summary>
        /// Upper bound for the EpcContractor and ProjectName cells, which allow twice as much text
        /// as the other header values.
        /// </summary>
        private const int EPCMaxLength = 50;
        /// <summary>
        /// Upper bound for the short Project cell only, so one project name can appear twice in the
        /// row: cut to 23 characters under Project and to 50 under ProjectName.
        /// </summary>
        private const int detailInfoprojectlength = 23;
        #endregion

        #region Properties
       
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns Noise Details Labels.
        /// </summary>
        /// <returns></returns>
        public DataTable GetNoiseDetailsLabels()
        {
            // The table has no name, and every column added below uses the default DataColumn
            // type, string, so every cell holds text or DBNull.
            var dataTable = new DataTable();

            // The try block only rethrows and then disposes, so any exception from a lookup or a
            // Substring reaches the caller unchanged.
            try
            {
                // Columns whose names start with lbl hold heading text, the UnitG and UnitL
                // columns hold the matching unit text, and the last groups hold header headings
                // and their values; callers find cells by these exact names.
                dataTable.Columns.Add("lblTemp");
                dataTable.Columns.Add("lblP1");
                dataTable.Columns.Add("lblP2");
                dataTable.Columns.Add("lblFlowRate");
                dataTable.Columns.Add("lblk");
                dataTable.Columns.Add("lblFp");
                dataTable.Columns.Add("lblFlp");
                dataTable.Columns.Add("lblFl");
                dataTable.Columns.Add("lblReqCv");
                dataTable.Columns.Add("lblT2");
                dataTable.Columns.Add("lblInletDensity");
                dataTable.Columns.Add("lblOutletDensity");
                dataTable.Columns.Add("lblFd");
                dataTable.Columns.Add("lblDi");
                dataTable.Columns.Add("lblAn");
                dataTable.Columns.Add("lblStp");
                dataTable.Columns.Add("lblAlpha");
                dataTable.Columns.Add("lblX");
                dataTable.Columns.Add("lblXvcc");
                dataTable.Columns.Add("lblXc");
                dataTable.Columns.Add("lblXb");
                dataTable.Columns.Add("lblXce");
                dataTable.Columns.Add("lblPvc");
                dataTable.Columns.Add("lblDj");
                dataTable.Columns.Add("lblRegime");
                dataTable.Columns.Add("lblWa");
                dataTable.Columns.Add("lblWm");
                dataTable.Columns.Add("lblLwi");
                dataTable.Columns.Add("lblTvc");
                dataTable.Columns.Add("lblCvc");
                dataTable.Columns.Add("lblMvc");
                dataTable.Columns.Add("lblPeakFreq");
                dataTable.Columns.Add("lblClause7");
                dataTable.Columns.Add("lblC2");
                dataTable.Columns.Add("lblMo");
                dataTable.Columns.Add("lblLg");
                dataTable.Columns.Add("lblLpi");
                dataTable.Columns.Add("lblPs");
                dataTable.Columns.Add("lblFs");
                dataTable.Columns.Add("lblDeltaTl");
                dataTable.Columns.Add("lblFr");
                dataTable.Columns.Add("lblFo");
                dataTable.Columns.Add("lblFg");
                dataTable.Columns.Add("lblrhos");
                dataTable.Columns.Add("lblLpAe");
                dataTable.Columns.Add("lblReduction");
                dataTable.Columns.Add("lblPredictedNoise");
                dataTable.Columns.Add("lblCp");
                dataTable.Columns.Add("lblCl");
                dataTable.Columns.Add("lblDo");
                dataTable.Columns.Add("lblTp");
                dataTable.Columns.Add("lblRingFreq");
                dataTable.Columns.Add("lblDpc");
                dataTable.Columns.Add("lblXf");
                dataTable.Columns.Add("lblXfz");
                dataTable.Columns.Add("lblUvc");
                dataTable.Columns.Add("lblNcav");
                dataTable.Columns.Add("lblNturb");
                dataTable.Columns.Add("lblTlfr");
                dataTable.Columns.Add("lblNstr");
                dataTable.Columns.Add("lblFpturb");
                dataTable.Columns.Add("lblFpcav");
                dataTable.Columns.Add("lblTlturb");
                dataTable.Columns.Add("lblTlcav");
                dataTable.Columns.Add("lblLpae1m");
                dataTable.Columns.Add("lblAddAtten");
                dataTable.Columns.Add("lblAllowableNoise");
                // The unit columns follow the same order as the heading columns above, but several
                // names differ from their heading partner, for example UnitGLpAe1m beside lblLpAe
                // and UnitLDpa beside lblDpc, so a column cannot be found by swapping prefixes
                // alone.
                dataTable.Columns.Add("UnitGTemp");
                dataTable.Columns.Add("UnitGP1");
                dataTable.Columns.Add("UnitGP2");

                dataTable.Columns.Add("UnitGFlowRate");

                dataTable.Columns.Add("UnitGK");
                dataTable.Columns.Add("UnitGFp");
                dataTable.Columns.Add("UnitGFlp");
                dataTable.Columns.Add("UnitGFl");
                dataTable.Columns.Add("UnitGReqCv");
                dataTable.Columns.Add("UnitGT2");
                dataTable.Columns.Add("UnitGInletDensity");
                dataTable.Columns.Add("UnitGOutletDensity");
                dataTable.Columns.Add("UnitGFd");
                dataTable.Columns.Add("UnitGDi");
                dataTable.Columns.Add("UnitGAn");
                dataTable.Columns.Add("UnitGStp");
                dataTable.Columns.Add("UnitGAlpha");
                dataTable.Columns.Add("UnitGX");
                dataTable.Columns.Add("UnitGXvcc");
                dataTable.Columns.Add("UnitGXc");
                dataTable.Columns.Add("UnitGXb");
                dataTable.Columns.Add("UnitGXce");
                dataTable.Columns.Add("UnitGPvc");
                dataTable.Columns.Add("UnitGDj");
                dataTable.Columns.Add("UnitGRegime");
                dataTable.Columns.Add("UnitGWa");
                dataTable.Columns.Add("UnitGWm");
                dataTable.Columns.Add("UnitGLwi");
                dataTable.Columns.Add("UnitGTvc");
                dataTable.Columns.Add("UnitGCvc");
                dataTable.Columns.Add("UnitGMvc");
                dataTable.Columns.Add("UnitGPeakFreq");
                dataTable.Columns.Add("UnitGClause7");
                dataTable.Columns.Add("UnitGC2");
                dataTable.Columns.Add("UnitGMo");
                dataTable.Columns.Add("UnitGLg");
                dataTable.Columns.Add("UnitGLpi");
                dataTable.Columns.Add("UnitGPs");
                dataTable.Columns.Add("UnitGFs");
                dataTable.Columns.Add("UnitGDeltaTl");
                dataTable.Columns.Add("UnitGFr");
                dataTable.Columns.Add("UnitGFo");
                dataTable.Columns.Add("UnitGFg");
                dataTable.Columns.Add("UnitGrhos");
                dataTable.Columns.Add("UnitGLpAe1m");
                dataTable.Columns.Add("UnitGReduction");
                dataTable.Columns.Add("UnitGPredictedNoise");
                dataTable.Columns.Add("UnitLCp");
                dataTable.Columns.Add("UnitLCl");
                dataTable.Columns.Add("UnitLDo");
                dataTable.Columns.Add("UnitLTp");
                dataTable.Columns.Add("UnitLRingFreq");
                dataTable.Columns.Add("UnitLDpa");
                dataTable.Columns.Add("UnitLXf");
                dataTable.Columns.Add("UnitLXfz");
                dataTable.Columns.Add("UnitLUvc");
                dataTable.Columns.Add("UnitLnCav");
                dataTable.Columns.Add("UnitLnTurb");
                dataTable.Columns.Add("UnitLTlfr");
                dataTable.Columns.Add("UnitLNstr");
                dataTable.Columns.Add("UnitLFpTurb");
                dataTable.Columns.Add("UnitLFpCav");
                dataTable.Columns.Add("UnitLTlTurb");
                dataTable.Columns.Add("UnitLTlCav");
                dataTable.Columns.Add("UnitLLpae");
                dataTable.Columns.Add("UnitLAddAtt");
                dataTable.Columns.Add("lblApplication");
                dataTable.Columns.Add("lblProject");
                dataTable.Columns.Add("lblTag");
                dataTable.Columns.Add("lblDateVer");
                dataTable.Columns.Add("Application");
                dataTable.Columns.Add("Project");
                dataTable.Columns.Add("Tag");
                dataTable.Columns.Add("DateVer");
                dataTable.Columns.Add("AllowableNoise");
                dataTable.Columns.Add("AddAtten");
                dataTable.Columns.Add("Type");
                dataTable.Columns.Add("lblCustomer");
                dataTable.Columns.Add("lblInqRefNo");
                dataTable.Columns.Add("lblProjectUnit");
                dataTable.Columns.Add("lblEndUser");
                dataTable.Columns.Add("lblQuoteNo");
                dataTable.Columns.Add("lblItem");
                dataTable.Columns.Add("lblvalveNo");
                dataTable.Columns.Add("lblPocontctNo");
                dataTable.Columns.Add("lblPreparedBy");
                dataTable.Columns.Add("lblQuantity");
                dataTable.Columns.Add("Customer");
                dataTable.Columns.Add("InqRefNo");
                dataTable.Columns.Add("ProjectName");
                dataTable.Columns.Add("EpcContractor");
                dataTable.Columns.Add("EndUser");
                dataTable.Columns.Add("QuoteNo");
                dataTable.Columns.Add("RevNo");
                dataTable.Columns.Add("ItemNo");
                dataTable.Columns.Add("valveNo");
                dataTable.Columns.Add("PocontctNo");
                dataTable.Columns.Add("PreparedBy");
                dataTable.Columns.Add("Quantity");



                // Only this one row is ever created, and every assignment below writes into it
                // before it is added to the table.
                var dr = dataTable.NewRow();

                // These calls pass only a string id, while the header headings further down pass
                // CommonShared.CurrentLanguage explicitly to another overload.
                dr["lblTemp"] = CommonShared.GetString(4005);
                dr["lblP1"] = CommonShared.GetString(4117);
                dr["lblP2"] = CommonShared.GetString(4118);

                dr["lblFlowRate"] = CommonShared.GetString(9028);

                // ToLower uses the current culture's casing rules, so this heading is shown
                // lowercase whatever case the stored string has.
                dr["lblk"] = CommonShared.GetString(1142).ToLower();
                dr["lblFp"] = CommonShared.GetString(1143);
                dr["lblFlp"] = CommonShared.GetString(1144);
                dr["lblFl"] = CommonShared.GetString(1145);
                dr["lblReqCv"] = CommonShared.GetString(4014);
                dr["lblT2"] = CommonShared.GetString(1146);
                dr["lblInletDensity"] = CommonShared.GetString(1147);
                dr["lblOutletDensity"] = CommonShared.GetString(1148);
                dr["lblFd"] = CommonShared.GetString(1149);
                dr["lblDi"] = CommonShared.GetString(1123);
                dr["lblAn"] = CommonShared.GetString(1151);
                dr["lblStp"] = CommonShared.GetString(1152);
                dr["lblAlpha"] = CommonShared.GetString(1153);
                dr["lblX"] = CommonShared.GetString(1154);
                dr["lblXvcc"] = CommonShared.GetString(1155);
                dr["lblXc"] = CommonShared.GetString(1156);
                dr["lblXb"] = CommonShared.GetString(1157);
                dr["lblXce"] = CommonShared.GetString(1158);
                dr["lblPvc"] = CommonShared.GetString(1159);
                dr["lblDj"] = CommonShared.GetString(1128);
                dr["lblRegime"] = CommonShared.GetString(4093);
                dr["lblWa"] = CommonShared.GetString(1133);
                dr["lblWm"] = CommonShared.GetString(1130);
                dr["lblLwi"] = CommonShared.GetString(1163);
                dr["lblTvc"] = CommonShared.GetString(1164);
                dr["lblCvc"] = CommonShared.GetString(1180);
                dr["lblMvc"] = CommonShared.GetString(1166);
                dr["lblPeakFreq"] = CommonShared.GetString(1167);
                dr["lblClause7"] = CommonShared.GetString(4101);
                dr["lblC2"] = CommonShared.GetString(1168);
                dr["lblMo"] = CommonShared.GetString(1169);
                dr["lblLg"] = CommonShared.GetString(1170);
                dr["lblLpi"] = CommonShared.GetString(1171);
                dr["lblPs"] = CommonShared.GetString(1172);
                dr["lblFs"] = CommonShared.GetString(1173);
                dr["lblDeltaTl"] = CommonShared.GetString(1174);
                dr["lblFr"] = CommonShared.GetString(1175);
                dr["lblFo"] = CommonShared.GetString(1176);
                dr["lblFg"] = CommonShared.GetString(1177);
                dr["lblrhos"] = CommonShared.GetString(1178);
                dr["lblLpAe"] = CommonShared.GetString(1141);
                dr["lblReduction"] = CommonShared.GetString(4114);
                dr["lblPredictedNoise"] = CommonShared.GetString(4073);
                dr["lblCp"] = CommonShared.GetString(1120);
                dr["lblCl"] = CommonShared.GetString(1121);
                dr["lblDo"] = CommonShared.GetString(1122);
                dr["lblTp"] = CommonShared.GetString(1124);
                dr["lblRingFreq"] = CommonShared.GetString(4055);
                dr["lblDpc"] = CommonShared.GetString(1125);
                dr["lblXf"] = CommonShared.GetString(1126);
                dr["lblXfz"] = CommonShared.GetString(1127);
                dr["lblUvc"] = CommonShared.GetString(1129);
                dr["lblNcav"] = CommonShared.GetString(1131);
                dr["lblNturb"] = CommonShared.GetString(1132);
                dr["lblTlfr"] = CommonShared.GetString(1134);
                dr["lblNstr"] = CommonShared.GetString(1136);
                dr["lblFpturb"] = CommonShared.GetString(1137);
                dr["lblFpcav"] = CommonShared.GetString(1138);
                dr["lblTlturb"] = CommonShared.GetString(1139);
                dr["lblTlcav"] = CommonShared.GetString(1140);
                dr["lblLpae1m"] = CommonShared.GetString(1179);
                dr["lblAddAtten"] = CommonShared.GetString(4031);
                // This heading is a literal rather than a GetString lookup, so it reads the same
                // in every language.
                dr["lblAllowableNoise"] = "Allowable Noise"; 

                // These four units follow the unit of measure chosen on the first service
                // condition, converted to an int id for GetUnits. Indexing with [0] requires
                // ServiceConditions to hold at least one entry.
                dr["UnitGTemp"] = Shared.CommonShared.GetUnits(Convert.ToInt32(ServiceConditions[0].Temperature.uomId));
                dr["UnitGP1"] = Shared.CommonShared.GetUnits(Convert.ToInt32(ServiceConditions[0].P1.uomId));
                dr["UnitGP2"] = Shared.CommonShared.GetUnits(Convert.ToInt32(ServiceConditions[0].P2.uomId));

                dr["UnitGFlowRate"] = CommonShared.GetUnits(Convert.ToInt32(ServiceConditions[0].FlowRateGas.uomId));

                


                // From here on the units are fixed literals that do not depend on the service
                // condition's units; an empty string leaves the unit cell blank for that quantity.
                dr["UnitGK"] = "";
                dr["UnitGFp"] = "";
                dr["UnitGFlp"] = "";
                dr["UnitGFl"] = "";
                dr["UnitGReqCv"] = "gpm";
                dr["UnitGT2"] = "K";
                dr["UnitGInletDensity"] = "kg/m3";
                dr["UnitGOutletDensity"] = "kg/m3";
                dr["UnitGFd"] = "";
                dr["UnitGDi"] = "m";
                dr["UnitGAn"] = "";
                dr["UnitGStp"] = "";
                dr["UnitGAlpha"] = "";
                dr["UnitGX"] = "";
                dr["UnitGXvcc"] = "";
                dr["UnitGXc"] = "";
                dr["UnitGXb"] = "";
                dr["UnitGXce"] = "";
                dr["UnitGPvc"] = "pa";
                dr["UnitGDj"] = "m";
                dr["UnitGRegime"] = "";
                dr["UnitGWa"] = "W";
                dr["UnitGWm"] = "W";
                dr["UnitGLwi"] = "dBA";
                dr["UnitGTvc"] = "K";
                dr["UnitGCvc"] = "m/s";
                dr["UnitGMvc"] = "";
                dr["UnitGPeakFreq"] = "dBA";
                dr["UnitGClause7"] = "";
                dr["UnitGC2"] = "m/s";
                dr["UnitGMo"] = "";
                dr["UnitGLg"] = "dBA";
                dr["UnitGLpi"] = "dBA";
                dr["UnitGPs"] = "pa";
                dr["UnitGFs"] = "Hz";
                dr["UnitGDeltaTl"] = "dBA";
                dr["UnitGFr"] = "Hz";
                dr["UnitGFo"] = "Hz";
                dr["UnitGFg"] = "Hz";
                dr["UnitGrhos"] = "kg/m3";
                dr["UnitGLpAe1m"] = "dBA";
                dr["UnitGReduction"] = "dBA";
                dr["UnitGPredictedNoise"] = "dBA";
                dr["UnitLCp"] = "m/s";
                dr["UnitLCl"] = "m/s";
                dr["UnitLDo"] = "m";
                dr["UnitLTp"] = "m";
                dr["UnitLRingFreq"] = "Hz";
                dr["UnitLDpa"] = "pa";
                dr["UnitLXf"] = "";
                dr["UnitLXfz"] = "";
                dr["UnitLUvc"] = "m/s";
                dr["UnitLnCav"] = "";
                dr["UnitLnTurb"] = "";
                dr["UnitLTlfr"] = "dBA";
                dr["UnitLNstr"] = "";
                dr["UnitLFpTurb"] = "Hz";
                dr["UnitLFpCav"] = "Hz";
                dr["UnitLTlTurb"] = "dBA";
                dr["UnitLTlCav"] = "dBA";
                dr["UnitLLpae"] = "dBA";
                dr["UnitLAddAtt"] = "dBA";
                // These four headings pass CommonShared.CurrentLanguage, while the Application
                // value below is looked up with CommonShared.ReportLanguage, so headings and that
                // value can come from different languages.
                dr["lblApplication"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9005);
                dr["lblProject"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9014);
                dr["lblTag"] = CommonShared.GetString(CommonShared.CurrentLanguage, 17011);
                dr["lblDateVer"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9077);
                // An empty OtherApplication means Application is used as a string id and
                // translated. Any other text is shown as typed, cut to MaxLength, for example a
                // 40-character entry keeps its first 25 characters.
                if (OtherApplication == string.Empty)
                {
                    dr["Application"] = CommonShared.GetString(CommonShared.ReportLanguage, Application);
                }
                else
                {
                    var appString = OtherApplication;
                    // The comparison is strictly greater than, so text of exactly 25 characters is
                    // kept whole.
                    if (appString.Length > MaxLength)
                    {
                        appString = appString.Substring(0, MaxLength);
                        dr["Application"] = appString;
                    }
                    else
                    {
                        dr["Application"] = appString;   
                    }
                }
                // When ProjectBL is null, the Project cell is never assigned and stays DBNull.
                if (ProjectBL != null)
                {
                    // ProjectName must be non-null here because its Length is read next.
                    var projectString = ProjectBL.ProjectName;
                    
                    // Example: a 40-character project name is stored as its first 23 characters
                    // here, while the ProjectName cell below keeps all 40 because its limit is 50.
                    if (projectString.Length > detailInfoprojectlength)
                    {
                        projectString = projectString.Substring(0, detailInfoprojectlength);
                        dr["Project"] = projectString;
                    }
                    else
                    {
                        dr["Project"] = projectString;   
                    }
                }
                // PreparedBy is copied without any length limit, unlike the header values around
                // it.
                dr["PreparedBy"] = PreparedBy;
                // Tag is read without a ProjectBL check and must be non-null, because its Length
                // is read next.
                var tagString = Tag;
                
                if (tagString.Length > MaxLength)
                {
                    tagString = tagString.Substring(0, MaxLength);
                    dr["Tag"] = tagString;
                }
                else
                {
                    dr["Tag"] = tagString;   
                }
                if (ProjectBL != null)
                {
                    // An empty custname falls back to GetCustomerShortNmae; any other value is
                    // used as given and then cut to MaxLength like the other header values.
                    var Customer = custname == "" ? GetCustomerShortNmae() : custname;
                    if (Customer.Length > MaxLength)
                    {
                        Customer = Customer.Substring(0, MaxLength);
                        dr["Customer"] = Customer;
                    }
                    else
                    {
                        dr["Customer"] = Customer;   
                    }
                }
                // When ProjectBL is not set, the project fields below are written as empty
                // strings, matching the Project and Customer blocks above, which check for null.
                var InqRefNo = ProjectBL != null ? ProjectBL.InquiryNo : "";
                
                // Example: a 30-character inquiry number keeps only its first 25 characters. The
                // empty fallback is never cut and is stored as an empty string.
                if (InqRefNo.Length > MaxLength)
                {
                    InqRefNo = InqRefNo.Substring(0, MaxLength);
                    dr["InqRefNo"] = InqRefNo;
                }
                else
                {
                    dr["InqRefNo"] = InqRefNo;   
                }

                // Quantity is copied as is, with no length check.
                dr["Quantity"] = Quantity;

                var projectUnit = ProjectBL != null ? ProjectBL.EPCContractor : "";
                
                // The EPC contractor is stored in the EpcContractor column, while the
                // lblProjectUnit heading column is never assigned in this method and stays DBNull.
                if (projectUnit.Length > EPCMaxLength)
                {
                    projectUnit = projectUnit.Substring(0, EPCMaxLength);
                    dr["EpcContractor"] = projectUnit;
                }
                else
                {
                    dr["EpcContractor"] = projectUnit;   
                }
                var ProjectName = ProjectBL != null ? ProjectBL.ProjectName : "";
               
                // This repeats the ProjectName read from the Project block with the larger
                // EPCMaxLength limit, giving a long and a short form of the same name.
                if (ProjectName.Length > EPCMaxLength)
                {
                    ProjectName = ProjectName.Substring(0, EPCMaxLength);
                    dr["ProjectName"] = ProjectName;
                }
                else
                {
                    dr["ProjectName"] = ProjectName;   
                }
                var EndUser = ProjectBL != null ? ProjectBL.EndUser : "";
                
                // End user text over 25 characters is cut the same way as the customer name.
                if (EndUser.Length > MaxLength)
                {
                    EndUser = EndUser.Substring(0, MaxLength);
                    dr["EndUser"] = EndUser;
                }
                else
                {
                    dr["EndUser"] = EndUser;   
                }
                var QuoteNo = ProjectBL != null ? ProjectBL.OfferNo : "";
                
                // QuoteNo is filled from ProjectBL.OfferNo. The RevNo column is declared in the
                // schema but receives no value here.
                if (QuoteNo.Length > MaxLength)
                {
                    QuoteNo = QuoteNo.Substring(0, MaxLength);
                    dr["QuoteNo"] = QuoteNo;
                }
                else
                {
                    dr["QuoteNo"] = QuoteNo;   
                }

                dataTable.Columns.Add("Item");

                // The item number goes into ItemNo, not into the Item column declared just above.
                dr["ItemNo"] = Item;
                // DateTime.Now gives local time, formatted as a two-digit day, the current
                // culture's abbreviated month name and a four-digit year, followed by " / ", fixed
                // product text and CommonShared.AppVersion.
                dr["DateVer"] = DateTime.Now.ToString("dd-MMM-yyyy") + " / TORTAZA Valves - " + CommonShared.AppVersion;


                // The allowable noise and additional attenuation values are stored as they are,
                // with no unit conversion or length limit. They sit beside the lblAllowableNoise
                // and lblAddAtten headings set earlier.
                dr["AllowableNoise"] = MaxAllowableNoise;
                dr["AddAtten"] = AdditionalAttenuation;
                // The Type cell always holds the same fixed literal.
                dr["Type"] = "IEC";
                // The row is added only after every cell is set, so callers see either one
                // complete row or the exception.
                dataTable.Rows.Add(dr);
                // The caller receives a table with exactly one row, read by the column names
                // declared above.
                return dataTable;
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // this catch adds no handling of its own.
                throw;
            }
            finally
            {
                // The finally block runs after the return value has been chosen, and it also runs
                // on the rethrow path.
                dataTable.Dispose();
            }
        }
        #endregion   
    }
}
