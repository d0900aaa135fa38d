/*
 * Builds the single-row table of title-block labels and values behind the drawing preview report,
 * decides a line item's fluid state, and re-runs option rules on its specs. GetDrawingReportData
 * first calls GetDrawingData, which must set FigureNum and dtDimensionFigdata. It then reads
 * SpecSet, Components, ProjectBL and the flow-coefficient numbers to fill the row, and merges the
 * result with the dimension data. The rule methods wrap ResetSpecEvaluateRule or
 * RuleEngine.EvaluateRules, then recompute each spec's IsSpecial flag from the option matching its
 * current ValueId. For attributes in CommonShared.SizingAttributeList, the value-setting methods
 * take Spec_RecalculateSizing off the spec's RecalculateSizing event for the change and put it
 * back afterwards.
 */
#region Using Directives...

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;

using Shared;
using DL.CPQ;

using BL.Common;




using System.Data.SqlClient;
#endregion

namespace BL.CPQ
{
    public partial class LineItemBL : Common.BaseBL, Shared.ILineItemBL
    {

        #region Methods...


        /// <summary>
        /// Returns drawing data in a data table format that is used for preview drawing report
        /// </summary>
        /// <returns></returns>
        public DataTable GetDrawingReportData()
        {
            // Every column is created untyped, so each cell holds a string. Label cells are filled
            // on every call, but the row is added only when dimension data and a figure number
            // exist; otherwise the caller gets the full column set with no rows.
            DataTable dtDrgData = new DataTable();
            try
            {

                dtDrgData.Columns.Add("DrawingFileName");
                dtDrgData.Columns.Add("InchUnit");
                dtDrgData.Columns.Add("MMUnit");
                dtDrgData.Columns.Add("lblApplication");
                dtDrgData.Columns.Add("lblProject");
                dtDrgData.Columns.Add("lblTag");
                dtDrgData.Columns.Add("lblDateVer");
                dtDrgData.Columns.Add("Application");
                dtDrgData.Columns.Add("Project");
                dtDrgData.Columns.Add("Tag");
                dtDrgData.Columns.Add("DateVer");
                dtDrgData.Columns.Add("lblModel");
                dtDrgData.Columns.Add("lblActuator");
                dtDrgData.Columns.Add("lblSize");
                dtDrgData.Columns.Add("lblAirTo");
                dtDrgData.Columns.Add("lblBy");
                dtDrgData.Columns.Add("lblCustomer");
                dtDrgData.Columns.Add("lblItem");
                dtDrgData.Columns.Add("lblRating");
                dtDrgData.Columns.Add("lblFail");
                dtDrgData.Columns.Add("lblDate");
                dtDrgData.Columns.Add("lblSheet");
                dtDrgData.Columns.Add("lblEndConn");
                dtDrgData.Columns.Add("lblSpring");
                dtDrgData.Columns.Add("lblThirdAngle");
                dtDrgData.Columns.Add("lblPONumber");
                dtDrgData.Columns.Add("lblRevision");
                dtDrgData.Columns.Add("lblTrimType");
                dtDrgData.Columns.Add("lblTrimCv");
                dtDrgData.Columns.Add("lblSerialNo");
                dtDrgData.Columns.Add("Model");
                dtDrgData.Columns.Add("Actuator");
                dtDrgData.Columns.Add("Size");
                dtDrgData.Columns.Add("AirTo");
                dtDrgData.Columns.Add("By");
                dtDrgData.Columns.Add("Customer");
                dtDrgData.Columns.Add("Item");
                dtDrgData.Columns.Add("Rating");
                dtDrgData.Columns.Add("FailPos");
                dtDrgData.Columns.Add("Date");
                dtDrgData.Columns.Add("Sheet");
                dtDrgData.Columns.Add("EndConn");
                dtDrgData.Columns.Add("Spring");
                dtDrgData.Columns.Add("PONumber");
                dtDrgData.Columns.Add("Revision");
                dtDrgData.Columns.Add("TrimType");
                dtDrgData.Columns.Add("TrimCv");
                dtDrgData.Columns.Add("SerialNo");
                dtDrgData.Columns.Add("FlowDirection");
                dtDrgData.Columns.Add("AM");
                dtDrgData.Columns.Add("EM");
                dtDrgData.Columns.Add("FM");
                dtDrgData.Columns.Add("JM");
                dtDrgData.Columns.Add("KM");
                dtDrgData.Columns.Add("OfferNo");
                dtDrgData.Columns.Add("EndUser");
                DataRow dr = dtDrgData.NewRow();

                // Labels use CommonShared.CurrentLanguage, the UI language, while translated
                // values further down use CommonShared.ReportLanguage, so labels and values can
                // come out in different languages.
                dr["lblApplication"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9005);//Application (form)
                dr["lblProject"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9014);//Project
                dr["lblTag"] = CommonShared.GetString(CommonShared.CurrentLanguage, 17011);//Tag
                dr["lblDateVer"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9077);
                dr["lblModel"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9094);//Model no	
                dr["lblActuator"] = CommonShared.GetString(CommonShared.CurrentLanguage, 505);//Actuator
                dr["lblSize"] = CommonShared.GetString(CommonShared.CurrentLanguage, 506);//Size
                dr["lblAirTo"] = CommonShared.GetString(CommonShared.CurrentLanguage, 1041);//fail position
                dr["lblBy"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9095);	//By
                dr["lblCustomer"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9012);//Customer
                dr["lblItem"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9096);//Item
                dr["lblRating"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9097);//Rating	
                dr["lblFail"] = CommonShared.GetString(CommonShared.CurrentLanguage, 1041);//Fail position
                dr["lblDate"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9098);//Date
                dr["lblSheet"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9099);	//Sheet
                dr["lblEndConn"] = CommonShared.GetString(CommonShared.CurrentLanguage, 1007);//End connection	
                dr["lblSpring"] = CommonShared.GetString(CommonShared.CurrentLanguage, 10025);//Spring rate
                dr["lblThirdAngle"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9104);//3rd	Angle Projection
                dr["lblPONumber"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9100);//PO Number
                dr["lblRevision"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9101);//Revision
                dr["lblTrimType"] = CommonShared.GetString(CommonShared.CurrentLanguage, 1039);//Trim Type
                dr["lblTrimCv"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9102);//Yellow boxed Trim Cv field
                dr["lblSerialNo"] = CommonShared.GetString(CommonShared.CurrentLanguage, 9103);//Serial #


                // This must run before the checks below, because it fills FigureNum and
                // dtDimensionFigdata, and both gate the whole value section.
                GetDrawingData();

                dr["DrawingFileName"] = "\\CPQ\\Drawings\\" + FigureNum;
                if ((dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0) && FigureNum != String.Empty)
                {
                    dr["DrawingFileName"] = "\\CPQ\\Drawings\\" + FigureNum;
                    // Each figure row's Weight is converted from pounds to kilograms with the
                    // factor 0.453592 and two decimals, then followed by the text for string id
                    // 15019. For example, a Weight of 10 becomes "4.54" plus that text.
                    dr["InchUnit"] = CommonShared.GetString(CommonShared.CurrentLanguage, 266).ToLower();
                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        dr["MMUnit"] = (Convert.ToDouble(dtDimensionFigdata.Rows[0]["Weight"]) * 0.453592).ToString("f2") + " " + CommonShared.GetString(CommonShared.CurrentLanguage, 15019);
                    }
                    else
                    {
                        dr["MMUnit"] = String.Empty; 
                    }
                    // Application is used as a string id in the report language, not as display
                    // text.
                    dr["Application"] = CommonShared.GetString(CommonShared.ReportLanguage, Application);




                    // OfferNo, EndUser, Customer and Tag are each cut to their first MaxLength
                    // characters. If MaxLength were 10, a 14-character offer number would keep
                    // only its first 10 characters. ProjectBL is read here before the null checks
                    // further down.
                    string OfferNo = this.ProjectBL.OfferNo;


                    if (OfferNo.Length > MaxLength)
                    {
                        OfferNo = OfferNo.Substring(0, MaxLength);
                        dr["OfferNo"] = OfferNo;
                    }
                    else
                        dr["OfferNo"] = OfferNo;

                    string EndUser = this.ProjectBL.EndUser;


                    if (EndUser.Length > MaxLength)
                    {
                        EndUser = EndUser.Substring(0, MaxLength);
                        dr["EndUser"] = EndUser;
                    }
                    else
                        dr["EndUser"] = EndUser;

                    if (this.ProjectBL != null)
                    {
                        dr["Project"] = ProjectBL.ProjectName;
                    }
                    else
                    {
                        dr["Project"] = String.Empty;
                    }
                    if (ProjectBL != null)
                    {
                        // An empty custname falls back to GetCustomerShortNmae(). When ProjectBL
                        // is null, the Customer cell is never assigned and stays DBNull rather
                        // than an empty string.
                        string CustShortName = custname == "" ? GetCustomerShortNmae() : custname;
                        if (CustShortName.Length > MaxLength)
                        {
                            CustShortName = CustShortName.Substring(0, MaxLength);
                            dr["Customer"] = CustShortName;
                        }
                        else
                            dr["Customer"] = CustShortName;
                    }
                    string strTag = Tag;
                    if (strTag.Length > MaxLength)
                    {
                        strTag = strTag.Substring(0, MaxLength);
                        dr["Tag"] = strTag;
                    }
                    else
                        dr["Tag"] = Tag;
                    // Clears every spec's IsAttValueStrLoaded flag before the ValueStr reads
                    // below.
                    for (int i = 0; i < SpecSet.Count; i++)
                    {
                        SpecSet[i].IsAttValueStrLoaded = false;
                    }
                    // GetComponentIdOfCompType returns -1 when no component of the type exists,
                    // which the Model and Actuator branches test for. The same id is reused
                    // further down as an index into Components for the end connection text.
                    int model5068Id = GetComponentIdOfCompType(System.Convert.ToInt32(CommonShared.ProductType.ValveSizing));
                    // The format gives a two-digit day, abbreviated month name and four-digit
                    // year, followed by the fixed text and the application version.
                    dr["DateVer"] = DateTime.Now.ToString("dd-MMM-yyyy") + " / JALDANIX Controls - " + Shared.CommonShared.AppVersion;
                    dr["Date"] = RevisionDate;
                    dr["Sheet"] = string.Empty;
                    dr["Revision"] = LineItemDisplayRevNo;
                    dr["PONumber"] = string.Empty;
                    dr["By"] = PreparedBy;
                    dr["Item"] = Item;

                    if (model5068Id != -1)
                    {

                        dr["Model"] = CommonShared.GetString(CommonShared.ReportLanguage, model5068Id);
                    }
                    else
                    {
                        dr["Model"] = String.Empty;
                    }
                    if (GetComponentIdOfCompType(System.Convert.ToInt32(CommonShared.ProductType.Actuator)) != -1)
                    {
                        dr["Actuator"] = CommonShared.GetString(CommonShared.ReportLanguage, GetComponentIdOfCompType(System.Convert.ToInt32(CommonShared.ProductType.Actuator)));
                    }
                    else
                    {
                        dr["Actuator"] = String.Empty;
                    }
                    if (SpecSet[CommonShared.Attributes.SizeinInches] != null)
                    {
                        strvalue = SpecSet[CommonShared.Attributes.SizeinInches].ValueStr;
                        // reg is a shared regular expression; every match is removed from the
                        // value string before it goes into the cell. The same cleanup is applied
                        // to Size, Rating, TrimType, FlowDirection, TrimCv and EndConn.
                        dr["Size"] = (reg.Replace(strvalue, String.Empty));
                    }
                    else
                    {
                        dr["Size"] = String.Empty;
                    }
                    if (SpecSet[CommonShared.Attributes.PressureRating] != null)
                    {
                        // When a hand-wheel component is present, its Description is appended to
                        // the pressure rating, giving "rating / description"; otherwise the rating
                        // is shown alone.
                        if (Components[(int)CommonShared.ProductType.HandWheel] == null)
                        {
                            strvalue = SpecSet[CommonShared.Attributes.PressureRating].ValueStr;
                            dr["Rating"] = (reg.Replace(strvalue, String.Empty));
                        }
                        else
                        {
                            strvalue = SpecSet[CommonShared.Attributes.PressureRating].ValueStr + " / " + Components[(int)CommonShared.ProductType.HandWheel][CommonShared.Attributes.Description].ValueStr;
                            dr["Rating"] = (reg.Replace(strvalue, String.Empty));
                        }
                    }
                    else
                    {
                        dr["Rating"] = String.Empty;
                    }
                    // AirTo is written as the opposite of the fail position. Only the exact,
                    // case-sensitive value "Close" gives "Open"; any other value, including an
                    // empty one, gives "Close". These two words are literal text and are not
                    // translated.
                    if (SpecSet[CommonShared.Attributes.FinalActionSpring] != null)
                    {
                        dr["FailPos"] = SpecSet[CommonShared.Attributes.FinalActionSpring].ValueStr;
                        if (SpecSet[CommonShared.Attributes.FinalActionSpring].ValueStr == "Close")
                        {
                            dr["AirTo"] = "Open";
                        }
                        else
                        {
                            dr["AirTo"] = "Close";
                        }
                    }

                    else
                    {
                        dr["FailPos"] = String.Empty;
                        dr["AirTo"] = String.Empty;
                    }
                    if (SpecSet[CommonShared.Attributes.SpringRange] != null)
                    {

                        dr["Spring"] = SpecSet[CommonShared.Attributes.SpringRange].ValueStr;
                    }
                    else
                    {
                        dr["Spring"] = String.Empty;
                    }
                    if (SpecSet[CommonShared.Attributes.CvDesignTravel] != null)
                    {
                        // Only CvDesignTravel is checked for null, but TrimStyle is read as well.
                        // A missing TrimStyle throws, and the catch below then returns the table
                        // without a row.
                        strvalue = SpecSet[CommonShared.Attributes.TrimStyle].ValueStr + " / " + SpecSet[CommonShared.Attributes.CvDesignTravel].ValueStr;
                        dr["TrimType"] = (reg.Replace(strvalue, String.Empty));
                    }
                    else
                    {
                        dr["TrimType"] = String.Empty;
                    }
                    if (SpecSet[CommonShared.Attributes.FlowDirection] != null)
                    {
                        strvalue = SpecSet[CommonShared.Attributes.FlowDirection].ValueStr;
                        dr["FlowDirection"] = (reg.Replace(strvalue, String.Empty));
                    }
                    else
                    {
                        dr["FlowDirection"] = String.Empty;
                    }

                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        // Dimensions A, E, F, J and K come from the first figure row in inches and
                        // are converted to millimetres with two decimals. For example, 2 becomes
                        // "50.80" and 1.25 becomes "31.75".
                        dr["AM"] = (Convert.ToDouble(dtDimensionFigdata.Rows[0]["A"]) * 25.4).ToString("f2");
                    }
                    else
                    {
                        dr["AM"] = String.Empty;
                    }
                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        dr["EM"] = (Convert.ToDouble(dtDimensionFigdata.Rows[0]["E"]) * 25.4).ToString("f2");
                    }
                    else
                    {
                        dr["EM"] = String.Empty;
                    }
                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        dr["FM"] = (Convert.ToDouble(dtDimensionFigdata.Rows[0]["F"]) * 25.4).ToString("f2");
                    }
                    else
                    {
                        dr["FM"] = String.Empty;
                    }
                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        dr["JM"] = (Convert.ToDouble(dtDimensionFigdata.Rows[0]["J"]) * 25.4).ToString("f2");
                    }
                    else
                    {
                        dr["JM"] = String.Empty;
                    }
                    if (dtDimensionFigdata != null && dtDimensionFigdata.Rows.Count > 0)
                    {
                        dr["KM"] = (Convert.ToDouble(dtDimensionFigdata.Rows[0]["K"]) * 25.4).ToString("f2");
                    }
                    else
                    {
                        dr["KM"] = String.Empty;
                    }

                    #region To Get the Cv Value to Display in Drawing


                    // The Cv lookup is keyed by the valve-sizing component id, the
                    // flow-coefficient line and reference numbers, the constant 8006, and the
                    // ValueId of the PressureInclass spec. That ValueId falls back to 0 when the
                    // spec is absent.
                    int compTypeIDValveSizing = GetComponentIdOfCompType(System.Convert.ToInt32(CommonShared.ProductType.ValveSizing));
                    int processConnIDForCv = 0;
                    if (SpecSet[CommonShared.Attributes.PressureInclass] != null)
                    {
                        processConnIDForCv = SpecSet[CommonShared.Attributes.PressureInclass].ValueId;
                    }

                    DataTable dtCVvalue = ServiceConditions.GetCvData(compTypeIDValveSizing, LineNum_FlowCoefficient, ReferenceNum_FlowCoefficient, 8006, processConnIDForCv);
                    if (dtCVvalue != null && dtCVvalue.Rows.Count > 0)
                    {
                        // The first returned row's PO100 value is appended to the trim size. For
                        // example, trim size "T" with PO100 of 12.5 gives "T Cv:12.5" before the
                        // reg cleanup.
                        strvalue = SpecSet[CommonShared.Attributes.TrimSize].ValueStr + " Cv:" + System.Convert.ToDouble(dtCVvalue.Rows[0]["PO100"]).ToString();
                        dr["TrimCv"] = (reg.Replace(strvalue, String.Empty));
                    }
                    else
                    {
                        dr["TrimCv"] = String.Empty;
                    }
                    #endregion

                    dr["SerialNo"] = String.Empty;

                    // EndConn prefers style plus size separated by a space, then size alone, then
                    // empty. When the valve-sizing component itself is missing, the cell is left
                    // DBNull.
                    if (Components[model5068Id] != null)
                    {
                        if (Components[model5068Id].SpecSet[CommonShared.Attributes.EndConnectionStyle] != null && Components[model5068Id].SpecSet[CommonShared.Attributes.EndConnectionSize] != null)
                        {
                            strvalue = Components[model5068Id].SpecSet[CommonShared.Attributes.EndConnectionStyle].ValueStr + " " + Components[model5068Id].SpecSet[CommonShared.Attributes.EndConnectionSize].ValueStr;
                            dr["EndConn"] = (reg.Replace(strvalue, String.Empty));
                        }
                        else if (Components[model5068Id].SpecSet[CommonShared.Attributes.EndConnectionSize] != null)
                        {
                            strvalue = Components[model5068Id].SpecSet[CommonShared.Attributes.EndConnectionSize].ValueStr;
                            dr["EndConn"] = (reg.Replace(strvalue, String.Empty));
                        }
                        else
                        {
                            dr["EndConn"] = String.Empty;
                        }
                    }
                    dtDrgData.Rows.Add(dr);


                    // The merged result replaces the table, so the returned table carries both the
                    // title-block columns and the dimension figure columns.
                    dtDrgData = MergeDataTables(dtDrgData, dtDimensionFigdata);
                }





                return dtDrgData;
            }
            catch (System.Exception)
            {
                // Any exception is swallowed and the table built so far is returned. The caller
                // then sees missing or partial data rather than an error.
                return dtDrgData;
            }
            finally
            {
                dtDrgData.Dispose();
            }
        }


        #region Fluid ID Configuration and Determination Methods

        /// <summary>
        /// Sets ServiceConditions.FluidDetails from the fluid-data fields, choosing between three
        /// cases: two-phase, a listed fluid, or first fluid 9999.
        /// </summary>
        private void SetFluidStateID()
        {


            // In the two-phase case the liquid and gas fluid ids are stored separately and the
            // method returns early. FluidDetails.FluidID is therefore left unchanged on this path.
            if (FluidDataTwoPhase)
            {
                ServiceConditions.FluidDetails.FluidStateID = (int)CommonShared.PhaseType.LiquidVapor;
                ServiceConditions.FluidDetails.FluidID_Liquid = FluidDataFirstFluid;
                ServiceConditions.FluidDetails.FluidID_Gas = FluidDataSecondFluid;
                return;
            }
            if (FluidDataFirstFluid != 9999)//Some Specail Value
            {
                // The fluid's state comes from the first entry in CommonShared.FluidDataList with
                // a matching FluidID. If no entry matches, the existing FluidStateID is kept.
                var fltDat = (from f in CommonShared.FluidDataList
                                             where f.FluidID == FluidDataFirstFluid
                                             select new
                                             {
                                                 f.FluidStateID,
                                                 f.FluidPC,
                                                 f.FluidTC,
                                                 f.FluidMW
                                             }).ToArray();
                if (fltDat.Length > 0)
                {
                    ServiceConditions.FluidDetails.FluidStateID = fltDat[0].FluidStateID;
                }

            }
            else
            {
                int FluidStateID = ((int)CommonShared.PhaseType.Gas); //defaults to Gas if none of the conditions are entered
                // Scans service conditions 0 through 4 and takes the state of the first one marked
                // ServiceConditionExist. For example, if only conditions 2 and 3 are filled,
                // condition 2's FluidStateID_Cond is used; if none are filled, the state stays
                // Gas.
                for (int i = 0; i < 5; i++)
                {
                    if (ServiceConditions[i].ServiceConditionExist) //has a value entered
                    {
                        FluidStateID = ServiceConditions[i].FluidStateID_Cond;
                        break;
                    }
                }
                ServiceConditions.FluidDetails.FluidStateID = FluidStateID;
            }



            // Applies to both single-phase paths, including first fluid 9999, which is stored as
            // the fluid id.
            ServiceConditions.FluidDetails.FluidID = FluidDataFirstFluid;

        }
        #endregion

        #region Rule Methods

        /// <summary>
        /// Copies per-attribute settings from the first row of
        /// RefDataDL.GetSpecAdditionalProperties onto Spec. When that lookup returns no rows, none
        /// of the Spec properties are touched, including CompSeq and ParentProductId.
        /// </summary>
        private void SetSpecAdditionalProperties(Spec Spec, int CompTypeId)
        {
            DataTable dt = RefDataDL.GetSpecAdditionalProperties(Spec.ProductId, 0, Spec.AttribId);

            // parentProductId and tempProductId act as a one-entry cache. Consecutive specs from
            // the same product reuse the parent id, and a parent id of 0 always forces a new
            // GetParentProductID call.
            if (parentProductId == 0 || tempProductId != Spec.ProductId)
            {
                tempProductId = Spec.ProductId;
                parentProductId = GetParentProductID(Spec.ProductId);
            }
            int compSeq = 1;
            // Maps the component type to a sort order: valve sizing 1, actuator 2, accessories 3,
            // spare parts 4, and any other type 5.
            switch (CompTypeId)
            {
                case (int)CommonShared.ProductType.ValveSizing:
                    compSeq = 1;
                    break;
                case (int)CommonShared.ProductType.Actuator:
                    compSeq = 2;
                    break;
                case (int)CommonShared.ProductType.Accessories:
                    compSeq = 3;
                    break;
                case (int)CommonShared.ProductType.SpareParts:
                    compSeq = 4;
                    break;
                default:
                    compSeq = 5;
                    break;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Flags read through the IsNullOrEmpty test become false when the column is DBNull
                // or empty. IsNonEditable, Drawing, IsGroupMaster, GroupNameID and ScrSeq are
                // converted directly, so those columns must hold values.
                Spec.IsUIAttribute = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["IsUIAttribute"])) ? false : Convert.ToBoolean(dt.Rows[0]["IsUIAttribute"]);

                Spec.IgnoreFromRule = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["IgnoreFromRule"])) ? false : Convert.ToBoolean(dt.Rows[0]["IgnoreFromRule"]);

                Spec.IsNonEditable = Convert.ToBoolean(dt.Rows[0]["IsNonEditable"]);
                Spec.IsDrawing = Convert.ToBoolean(dt.Rows[0]["Drawing"]);
                Spec.IsGroupMaster = Convert.ToBoolean(dt.Rows[0]["IsGroupMaster"]);
                Spec.GroupNameID = Convert.ToInt32(dt.Rows[0]["GroupNameID"]);
                // A DBNull AttributeColor is stored as 0.
                Spec.AttributeColor = Convert.ToInt32(dt.Rows[0]["AttributeColor"] == DBNull.Value ? 0 : dt.Rows[0]["AttributeColor"]);

                Spec.AffectsValveSizing = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["AffectsValveSizing"])) ? false : Convert.ToBoolean(dt.Rows[0]["AffectsValveSizing"]);
                Spec.AffectsActuatorSizing = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["AffectsActuatorSizing"])) ? false : Convert.ToBoolean(dt.Rows[0]["AffectsActuatorSizing"]);
                Spec.AllowNA = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["AllowNA"])) ? false : Convert.ToBoolean(dt.Rows[0]["AllowNA"]);
                Spec.AllowOther = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["AllowOther"])) ? false : Convert.ToBoolean(dt.Rows[0]["AllowOther"]);
                Spec.IsAttrShowOnlyValidValues = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["IsAttrShowOnlyValidValues"])) ? false : Convert.ToBoolean(dt.Rows[0]["IsAttrShowOnlyValidValues"]);
                
                Spec.AffectsPricing = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["Pricing"])) ? false : Convert.ToBoolean(dt.Rows[0]["Pricing"]);
                Spec.ParentProductId = parentProductId;
                Spec.CompSeq = compSeq;
                Spec.SpecScrSeq = Convert.ToInt32(dt.Rows[0]["ScrSeq"]);
                Spec.ConvertDecimalSeperator = String.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["ConvertDecimalSeperator"])) ? false : Convert.ToBoolean(dt.Rows[0]["ConvertDecimalSeperator"]);

                // MaterialpopulationonDrawingAttId, CostingPartId and SparePartId are read only
                // for drawing attributes, with DBNull mapped to 0. Non-drawing specs always get 0
                // for all three.
                if (Spec.IsDrawing)
                {
                    Spec.MaterialpopulationonDrawingAttId = dt.Rows[0]["MaterialpopulationonDrawingAttId"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["MaterialpopulationonDrawingAttId"]);
                    Spec.CostingPartId = dt.Rows[0]["CostingPartId"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["CostingPartId"]);
                    Spec.SparePartId = dt.Rows[0]["SparePartId"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["SparePartId"]);
                }
                else
                {
                    Spec.MaterialpopulationonDrawingAttId = 0;
                    Spec.CostingPartId = 0;
                    Spec.SparePartId = 0;
                }
                Spec.ParentProductId = parentProductId;
                //this is for "others"
                if (Spec.ValueId == 9999)
                {
                    // When the spec's selected ValueId is 9999, the free text in Spec.Other is
                    // copied into every option with that ValueId, both as its display string and
                    // as its Other value.
                    foreach (SpecOption sop in Spec.SpecOptionSet)
                    {
                        if (sop.ValueId == 9999)
                        {
                            sop.ValueStr = Spec.Other;
                            sop.Other = Spec.Other;

                        }
                    }
                }
                //this is for "others"
            }
        }

        public void Spec_RecalculatePricing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handler for a spec's RecalculateSizing event. It only flags the service conditions for
        /// recalculation and does not size anything itself.
        /// </summary>
        public void Spec_RecalculateSizing(object sender, EventArgs e)
        {
            ServiceConditions.IsReCalculate = true;
        }

        /// <summary>
        /// Does nothing when Components is empty. Otherwise it rebuilds all option lists and rules
        /// in this order: clear options, drop rule headers, reload rules per component, evaluate,
        /// then reset each spec.
        /// </summary>
        public void ResetComponents()
        {
            if (Components.Count > 0)
            {
                foreach (Spec sp in this.SpecSet)
                {
                    // Options are removed one at a time from the front until the set is empty.
                    // IsSpecOptionLoaded is then set to false for each spec.
                    while (sp.SpecOptionSet.Count > 0)
                    {
                        sp.SpecOptionSet.Remove(sp.SpecOptionSet[0]);
                    }
                    sp.IsSpecOptionLoaded = false;
                }
                // An empty header array together with IsGlobalRulesLoaded set to false makes the
                // rule headers be treated as not loaded before Components.LoadRules runs.
                arrRuleSetHdr = new IRuleSetHdr[0];
                IsGlobalRulesLoaded = false;
                foreach (BL.Common.Component pc in Components)
                {
                    Components.LoadRules(pc);
                }
                RuleEngine.RuleEngine.EvaluateRules(this, true);
                foreach (Spec Spec in this.SpecSet)
                {
                    ResetSpecEvaluateRule(Spec, false);
                    var lstSpecOption = Spec.SpecOptionSet.ToList();
                    // IsSpecial becomes true when the option matching the current ValueId is not
                    // valid under the re-evaluated rules. Specs whose ValueId has no option are
                    // left unchanged.
                    SpecOption so = (SpecOption)lstSpecOption.Find(_so => _so.ValueId == Spec.ValueId);

                    if (so != null)
                    {
                        Spec.IsSpecial = lstSpecOption.Find(_so => _so.ValueId == Spec.ValueId).isValid ? false : true;
                        Spec.IsAttStrLoaded = false;
                        Spec.IsAttValueStrLoaded = false;
                    }
                }
            }

        }


        /// <summary>
        /// Clears CanGenerateModelCode on every component, evaluates all rules, then recomputes
        /// IsSpecial for each spec whose current value is still among its options.
        /// </summary>
        public void CheckSpecSetForValidity(Spec pSpec)
        {
            foreach (BL.Common.Component pc in Components)
            {
                pc.CanGenerateModelCode = false;
            }
            RuleEngine.RuleEngine.EvaluateRules(this, true);
            foreach (Spec Spec in this.SpecSet)
            {
                if (pSpec != null)
                {
                    // When pSpec is given, the spec sharing its AttribId is skipped, so the
                    // attribute being edited keeps its current IsSpecial and loaded flags.
                    if ((Spec.SpecOptionSet.ToList().Find(_so => _so.ValueId == Spec.ValueId) == null) || (pSpec.AttribId == Spec.AttribId))
                        continue;
                }
                else if (Spec.SpecOptionSet.ToList().Find(_so => _so.ValueId == Spec.ValueId) == null)
                    continue;

                Spec.IsSpecial = Spec.SpecOptionSet.ToList().Find(_so => _so.ValueId == Spec.ValueId).isValid ? false : true;
                Spec.IsAttStrLoaded = false;
                Spec.IsAttValueStrLoaded = false;

            }
        }

        /// <summary>
        /// For sizing attributes, the sizing handler is detached around ResetSpecEvaluateRule.
        /// Changes made during that reset therefore do not set ServiceConditions.IsReCalculate.
        /// </summary>
        public void CheckSizingPricingAttributeEvaluateRules(Spec Spec, bool FullRefreshRequired = false)
        {

            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(Spec.AttribId))
            {
                // Removing a newly created delegate works because delegates with the same target
                // and method compare equal. If the handler was not attached, the removal does
                // nothing.
                Spec.RecalculateSizing -= new EventHandler(Spec_RecalculateSizing);
            }



            ResetSpecEvaluateRule(Spec, FullRefreshRequired);

            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(Spec.AttribId))
            {
                // Reattaches the handler, so a sizing attribute ends up subscribed after this call
                // even if it was not subscribed before.
                Spec.RecalculateSizing += new EventHandler(Spec_RecalculateSizing);
            }
        }


        /// <summary>
        /// PricingValueId changes only when pValueID is one of the spec's options; any other id
        /// leaves it as it was.
        /// </summary>
        public void SetPricingValueID(Spec pSpec, int pValueID, CommonShared.SpecStatus pSpecStatus)
        {
            if (pSpec.SpecOptionSet.Where(_so => _so.ValueId == pValueID).FirstOrDefault() != null)
            {
                pSpec.PricingValueId = pValueID;
            }
        }

        /// <summary>
        /// An unknown pValueID changes nothing. For a known one, rules are reset with a full
        /// refresh, Status is set before ValueId, and rules are reset again with the new value. The
        /// sizing handler is detached for the whole sequence.
        /// </summary>
        public void CheckSizingPricingAttributeSetValueEvaluateRules(Spec pSpec, int pValueID, CommonShared.SpecStatus pSpecStatus)
        {
            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(pSpec.AttribId))
            {
                pSpec.RecalculateSizing -= new EventHandler(Spec_RecalculateSizing);
            }
            if (pSpec.SpecOptionSet.Where(_so => _so.ValueId == pValueID).FirstOrDefault() != null)
            {
                ResetSpecEvaluateRule(pSpec, true);
                pSpec.Status = pSpecStatus;
                pSpec.ValueId = pValueID;
                ResetSpecEvaluateRule(pSpec, true);
            }

            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(pSpec.AttribId))
            {
                pSpec.RecalculateSizing += new EventHandler(Spec_RecalculateSizing);
            }
        }

        /// <summary>
        /// Same status and value change as the rule-evaluating variant, but without calling
        /// ResetSpecEvaluateRule. Only the value is stored, with the sizing handler detached around
        /// it.
        /// </summary>
        public void CheckSizingPricingAttributeSetValueEvaluateSpecOutRules(Spec pSpec, int pValueID, CommonShared.SpecStatus pSpecStatus)
        {
            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(pSpec.AttribId))
            {
                pSpec.RecalculateSizing -= new EventHandler(Spec_RecalculateSizing);
            }
            if (pSpec.SpecOptionSet.Where(_so => _so.ValueId == pValueID).FirstOrDefault() != null)
            {
                pSpec.Status = pSpecStatus;
                pSpec.ValueId = pValueID;
            }

            if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(pSpec.AttribId))
            {
                pSpec.RecalculateSizing += new EventHandler(Spec_RecalculateSizing);
            }
        }

        #endregion

        #endregion

    }
}
