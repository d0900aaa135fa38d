/*
 * Saves the custom-trim flow-curve choices made on the line-item form into the shared spec set and
 * the custom curve strings. Each button handler calls CustomTrim_FlowCurveSave and runs Calculate
 * when it returns true; otherwise it marks a recalculation as needed and tints the main Calculate
 * button. The save first copies size, Cv display and failsafe travel values from the
 * selection-attribute grid into LineItemBL.SpecSet when one of three specs holds ValueId 9999.
 * When the custom % open box is checked, it then checks the percent-open grid and stroke data and
 * writes semicolon-joined Cv, Fl, Sigma MR, Xt and Fd strings to both LineItemBL and CommonShared.
 * IsCustomTrim is always assigned to CommonShared and LineItemBL together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BL.CPQ;
using DL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Attributes = Shared.CommonShared.Attributes;
using SpecStatus = Shared.CommonShared.SpecStatus;
using ProductType = Shared.CommonShared.ProductType;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Checks the custom % opening text box. Empty text passes, and so does any value from 1 to
        /// 100 inclusive. For example, "1" and "100" return true, while "0.5" or "150" show the
        /// message, move focus to the box and return false. The plot handler calls it first, and
        /// CustomTrim_FlowCurveSave calls it again when both custom text boxes are filled.
        /// </summary>
        bool PlotCustomCv()
        {
            bool bReturnValue = true;
            if (this.txtFlowCurveCustomPctOpen.Text.Trim() != "")
            {
                if (Convert.ToDouble(this.txtFlowCurveCustomPctOpen.Text.Trim()) < 1 ||
                    Convert.ToDouble(this.txtFlowCurveCustomPctOpen.Text.Trim()) > 100)
                {
                    RadMessageBox.Show("Please enter Custom % Opening within 1 to 100 range.",
                        Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    this.txtFlowCurveCustomPctOpen.Focus();
                    bReturnValue = false;
                }
            }

            return bReturnValue;
        }

        /// <summary>
        /// Returns false only from the early validation returns inside the percent-open block.
        /// Every path that reaches the end returns true, including the case where none of the three
        /// custom flags is set and nothing is done.
        /// </summary>
        bool CustomTrim_FlowCurveSave()
        {
            bool bReturnValue = true;

            // Any one of the checkbox, the shared flag or the LineItemBL flag opens the save. When
            // all three are false, the method skips the work and returns true.
            if (this.chkCustomPctOpen.Checked || Shared.CommonShared.IsCustomTrim || LineItemBL.IsCustomTrim)
            {
                this.rgvFlowCurveSelectionAttribs.Focus();
                //Capturing Trim Size,CvDisplay and FailSafeTravelDisplayValue

                if ((null != LineItemBL.SpecSet[(Attributes) 506] &&
                     LineItemBL.SpecSet[(Attributes) 506].ValueId == 9999) || (null != LineItemBL.SpecSet[(Attributes) 61880] &&
                                                    LineItemBL.SpecSet[(Attributes) 61880].ValueId == 9999) || (null != LineItemBL.SpecSet[(Attributes) 4015] &&
                                                    LineItemBL.SpecSet[(Attributes) 4015].ValueId == 9999))
                {
                    // Both flags are set to true here. If the custom % open box is unchecked, the
                    // else branch at the end resets them to false in the same call.
                    Shared.CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = true;
                    // The grid's DataSource is cast to a DataTable. A null or empty table skips
                    // all of the trim copying below.
                    DataTable dtRatedCVsStrokes = (DataTable) this.rgvFlowCurveSelectionAttribs.DataSource;

                    if (dtRatedCVsStrokes != null)
                    {
                        if (dtRatedCVsStrokes.Rows.Count > 0)
                        {
                            string strTrim20Size = "";
                            string cvDisplay = "";
                            string Trim20FailsafeTravel = "";
                            var strTrim20FailsafeTravelDisplay = "";

                            // Each lookup takes the first row whose AttrID column equals the
                            // spec's AttribId. When no row matches, dtRowData stays null and the
                            // target string stays "".
                            DataRow dtRowData = null;
                            if (null != LineItemBL.SpecSet[(Attributes) 506])
                            {
                                dtRowData = dtRatedCVsStrokes
                                    .Select("AttrID = " + LineItemBL.SpecSet[(Attributes) 506].AttribId)
                                    .FirstOrDefault();
                            }
                            if (dtRowData != null)
                            {
                                strTrim20Size = dtRowData["Value"].ToString();
                            }

                            // This lookup reuses dtRowData. If nothing matches, the row found for
                            // 506 is replaced by null, so cvDisplay keeps "".
                            dtRowData = dtRatedCVsStrokes
                                .Select("AttrID = " + LineItemBL.SpecSet[(Attributes) 61880].AttribId)
                                .FirstOrDefault();
                            if (dtRowData != null)
                            {
                                cvDisplay = dtRowData["Value"].ToString();
                            }
                            // A grid value that is empty or "Other" falls back to the spec's own
                            // ValueStr, but only when its ValueId is positive.
                            if (cvDisplay == "" || cvDisplay == "Other")
                            {
                                if ((null != LineItemBL.SpecSet[(Attributes) 61880] &&
                                     LineItemBL.SpecSet[(Attributes) 61880].ValueId > 0))
                                {
                                    cvDisplay = LineItemBL.SpecSet[(Attributes) 61880].ValueStr;
                                }
                            }

                            //70538 - Generic Lookup for Trim 20 Failsafe Travel
                            if (null != LineItemBL.SpecSet[(Attributes) 70538])
                            {
                                // This lookup runs only when spec 70538 exists.
                                // Trim20FailsafeTravel keeps "" when the spec or the row is
                                // missing.
                                dtRowData = dtRatedCVsStrokes
                                    .Select("AttrID = " + LineItemBL.SpecSet[(Attributes) 70538].AttribId)
                                    .FirstOrDefault();
                                if (dtRowData != null)
                                {
                                    Trim20FailsafeTravel = dtRowData["Value"].ToString();
                                }
                            }

                            // The display value has three outcomes. If spec 1046 is absent, it is
                            // "NA". If the spec exists but no row matches, it stays "". If a row
                            // is found, its value is formatted by SetCommonFormat when it parses
                            // as a number, and otherwise the raw text is kept.
                            if (null != LineItemBL.SpecSet[(Attributes) 1046])
                            {
                                dtRowData = dtRatedCVsStrokes
                                    .Select("AttrID = " + LineItemBL.SpecSet[(Attributes) 1046].AttribId)
                                    .FirstOrDefault();
                                if (dtRowData != null)
                                {
                                    double db = 0;

                                    // The '.' in the stored text is replaced by the current
                                    // culture's decimal separator before TryParse, which uses the
                                    // current culture. For example, "1.5" becomes "1,5" under a
                                    // comma culture and parses as 1.5.
                                    if (Double.TryParse(
                                        dtRowData["Value"].ToString()
                                            .Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out db))
                                    {
                                        strTrim20FailsafeTravelDisplay = BL.CPQ.CommonBL.SetCommonFormat(db);
                                    }
                                    else
                                    {
                                        strTrim20FailsafeTravelDisplay = dtRowData["Value"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strTrim20FailsafeTravelDisplay = "NA";
                            }

                            // This test only moves focus back to the attribute grid when the size
                            // is usable (or spec 506 is absent or unset) but no Cv display was
                            // found. It changes no data.
                            if ((strTrim20Size != "" && strTrim20Size != "Other") ||
                                (LineItemBL.SpecSet[(Attributes) 506] == null ||
                                 (LineItemBL.SpecSet[(Attributes) 506].ValueId == 0)))
                            {
                                if (cvDisplay == "" || cvDisplay == "Other")
                                {
                                    this.rgvFlowCurveSelectionAttribs.Focus();
                                }
                            }

                            // Sizes that contain "DN" skip normalisation and lookup. Other sizes
                            // lose '*' and '"' characters before the lookup. For example, 2"*
                            // becomes 2" and then 2, with only the outer spaces trimmed each time,
                            // before ChangeSizeFormate runs.
                            if (!(strTrim20Size.Contains("DN")))
                            {
                                if (strTrim20Size.Contains("*"))
                                {
                                    strTrim20Size = strTrim20Size.Replace('*', ' ');
                                    strTrim20Size = strTrim20Size.Trim();
                                }

                                if (strTrim20Size.Contains("\""))
                                {
                                    strTrim20Size = strTrim20Size.Replace('"', ' ');
                                    strTrim20Size = strTrim20Size.Trim();
                                }
                                DataRow dr;
                                strTrim20Size = LineItemBL.ChangeSizeFormate(strTrim20Size);
                                // The size is matched against the String column of
                                // CommonShared.dtStrings. Single quotes are doubled so they stay
                                // literal in the filter expression; for example, 1'2 is searched
                                // as '1''2'.
                                dr = Shared.CommonShared.dtStrings.Select("String = '" + (strTrim20Size ?? "").Replace("'", "''") + "'")
                                    .FirstOrDefault();
                                // The first column of the matched row becomes the ValueId. This
                                // happens only when the current ValueId is not 9999, so a custom
                                // size keeps its 9999 marker.
                                if (dr != null && null != LineItemBL.SpecSet[(Attributes) 506] &&
                                    LineItemBL.SpecSet[(Attributes) 506].ValueId != 9999)
                                {
                                    LineItemBL.SpecSet[(Attributes) 506].ValueId = Convert.ToInt32(dr[0]);
                                }
                            }

                            // When present, the rated Cv spec is marked as calculated and custom (9999),
                            // and its text is taken from the current rated Cv. Later steps may
                            // overwrite it with the last stroke value.
                            if (null != LineItemBL.SpecSet[(Attributes) 4015])
                            {
                                LineItemBL.SpecSet[(Attributes) 4015].Status = SpecStatus.CALCULATED;
                                LineItemBL.SpecSet[(Attributes) 4015].ValueId = 9999;
                                LineItemBL.SpecSet[(Attributes) 4015].Other =
                                    BL.CPQ.CommonBL.SetCvStrokeFormat(LineItemBL.ServiceConditions.ratedCV);
                                LineItemBL.SpecSet[(Attributes) 4015].ValueStr =
                                    BL.CPQ.CommonBL.SetCvStrokeFormat(LineItemBL.ServiceConditions.ratedCV);
                            }

                            // When the size spec keeps 9999, the cleaned size text becomes both
                            // its Other and ValueStr. Spec 61880 is then marked calculated with
                            // ValueId 9999 without a null check.
                            if (null != LineItemBL.SpecSet[(Attributes) 506] &&
                                LineItemBL.SpecSet[(Attributes) 506].ValueId == 9999)
                            {
                                LineItemBL.SpecSet[(Attributes) 506].Other = strTrim20Size;
                                LineItemBL.SpecSet[(Attributes) 506].ValueStr = strTrim20Size;
                                LineItemBL.SpecSet[(Attributes) 61880].Status = SpecStatus.CALCULATED;
                                LineItemBL.SpecSet[(Attributes) 61880].ValueId = 9999;
                            }
                        }
                    }
                }

                // This block needs the percent-open grid. It can override spec 4015 and ratedCV
                // with the last stroke value and rebuilds every custom curve string.
                if (this.chkCustomPctOpen.Checked)
                {
                    DataTable dtPctOpen = (DataTable) this.rgvFlowCurvePctOpen.DataSource;
                    bool valueChanged = true;
                    if (dtPctOpen != null)
                    {
                        if (dtPctOpen.Rows.Count > 0)
                        {
                            string strLanguage = "";
                            // strCount is the number of stroke values checked. It is 10 by default
                            // and 9 when the scotch-yoke component's parent product is 802.
                            // strLanguage is the localized column name that the row filters below
                            // search on.
                            int strCount = 10;
                            int strProductId = 801; //Control valve
                            int strComponentId =
                                LineItemBL.GetComponentIdOfCompType((int) ProductType.ACTUATOR_SCOTCH_YOKE);
                            // LineItemBL.Components is indexed by the component id returned for
                            // the scotch-yoke type. The branch depends only on that component's
                            // ParentProductID.
                            if (LineItemBL.Components[strComponentId].ParentProductID == 802)
                            {
                                // if Reciprocating Actuator
                                strLanguage = CommonShared.GetString(CommonShared.CurrentLanguage, 4040);
                                strProductId = 802; //Reciprocating Actuator; 
                                strCount = 9;
                            }
                            else // For Scotch York Actuator
                            {
                                strLanguage = CommonShared.GetString(CommonShared.CurrentLanguage, 4016);
                                strProductId = 801; //Control valve
                                strCount = 10;
                            }
                               
                            DataRow dtPctCvRow = dtPctOpen.Select("[" + strLanguage + "] = '% Cv'").FirstOrDefault();
                            double ratedCv = LineItemBL.ServiceConditions.ratedCV;
                            double ratedcvconverted = 100;
                            // GetStrokeCvData turns the percent-open table into stroke Cv data,
                            // and only its first row is used as the stroke row.
                            var dataTable = GetStrokeCvData(dtPctOpen);
                            var dataRow = dataTable.Select().FirstOrDefault();
                            // This test checks that there is a stroke row and that it does not
                            // have fewer than strCount + 1 cells. For example, with
                            // strCount = 10 it needs column 0 plus ten values, eleven cells in
                            // all, before the per-value loop below runs.
                            if (dataRow == null || dataRow.ItemArray.Count() < strCount + 1)
                            {
                                // A missing or short stroke row is rejected only when both custom
                                // text boxes are empty. If either box has text, the method goes on
                                // without updating spec 4015 or ratedCV.
                                if (this.txtFlowCurveCustomPctOpen.Text.Trim() == "" &&
                                    this.txtFlowCurveCustomCv.Text.Trim() == "")
                                {
                                    valueChanged = false;
                                    // The upper end of the message follows strCount: 10 * 10 gives
                                    // "10 to 100" and 9 * 10 gives "10 to 90".
                                    RadMessageBox.Show("Please enter valid % Open data for 10 to " + strCount*10 + " Cv.",
                                        Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    this.rgvFlowCurvePctOpen.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                // Cells 1 to strCount are checked. A cell counts as empty when
                                // removing every '0' leaves nothing: "0" and "" fail, while "10"
                                // becomes "1" and passes. One empty cell rejects the save only
                                // when both custom text boxes are blank.
                                for (int i = 1; i < strCount + 1; i++)
                                {
                                    if (dataRow[i].ToString().Replace("0", "") == "" &&
                                        this.txtFlowCurveCustomPctOpen.Text.Trim() == "" &&
                                        this.txtFlowCurveCustomCv.Text.Trim() == "")
                                    {
                                        valueChanged = false;
                                        RadMessageBox.Show(
                                            "Please enter valid % Open data for 10 to " + strCount*10 + " Cv.",
                                            Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                        this.rgvFlowCurvePctOpen.Focus();
                                        return false;
                                    }
                                }

                                // The cell at index strCount, the last value checked, becomes the
                                // text of spec 4015. This replaces the rated Cv text set earlier
                                // in the method.
                                LineItemBL.SpecSet[(Attributes) 4015].Other =
                                    BL.CPQ.CommonBL.SetCvStrokeFormat(Convert.ToDouble(dataRow[strCount]));
                                LineItemBL.SpecSet[(Attributes) 4015].ValueStr =
                                    BL.CPQ.CommonBL.SetCvStrokeFormat(Convert.ToDouble(dataRow[strCount]));
                                LineItemBL.ServiceConditions.ratedCV =
                                    Convert.ToDouble(
                                        BL.CPQ.CommonBL.SetCvStrokeFormat(Convert.ToDouble(dataRow[strCount].ToString())));
                            }
                            DataRow dtPctFreeRow = null;
                            DataRow dtPctSigmaRow = null;
                            DataRow dtPctXTRow = null;
                            DataRow dtPctFDRow = null;
                            // Fluid state 8001 reads the Fl and Sigma MR rows, 8002 reads Xt and
                            // Fd, and 8003 reads Fl and Xt. Rows not read here stay null, and the
                            // string rebuild below skips them.
                            if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8001)
                            {
                                dtPctFreeRow =
                                    dtPctOpen.Select("[" + strLanguage + "] = 'Fl'")
                                        .FirstOrDefault();
                                dtPctSigmaRow =
                                    dtPctOpen.Select("[" + strLanguage + "] = 'Sigma MR'")
                                        .FirstOrDefault();
                                // With both custom boxes empty, a short Fl or Sigma MR row makes
                                // the save return false without a message.
                                if (this.txtFlowCurveCustomPctOpen.Text.Trim() == "" &&
                                    this.txtFlowCurveCustomCv.Text.Trim() == "" &&
                                    (dtPctFreeRow.ItemArray.Count() < strCount + 1 ||
                                     dtPctSigmaRow.ItemArray.Count() < strCount + 1))
                                {
                                    valueChanged = false;
                                    return false;
                                }
                            }
                            else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8002)
                            {
                                // This match accepts 'Xт', which has a Cyrillic letter, and the
                                // Latin 'Xt', as the 8003 branch and the later re-read do.
                                dtPctXTRow =
                                    dtPctOpen.Select("[" + strLanguage + "] = 'Xт' OR [" + strLanguage + "] = 'Xt'")
                                        .FirstOrDefault();
                                dtPctFDRow =
                                    dtPctOpen.Select("[" + strLanguage + "] = 'Fd'")
                                        .FirstOrDefault();
                                if (this.txtFlowCurveCustomPctOpen.Text.Trim() == "" &&
                                    this.txtFlowCurveCustomCv.Text.Trim() == "" &&
                                    (dtPctXTRow.ItemArray.Count() < strCount + 1 ||
                                     dtPctFDRow.ItemArray.Count() < strCount + 1))
                                {
                                    return false;
                                }
                            }
                            else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8003)
                            {
                                dtPctFreeRow =
                                    dtPctOpen.Select("[" + strLanguage + "] = 'Fl'")
                                        .FirstOrDefault();
                                dtPctXTRow =
                                    dtPctOpen.Select("[" + strLanguage + "] = 'Xт' OR [" + strLanguage + "] = 'Xt'")
                                        .FirstOrDefault();
                                // The same short-row check as the other fluid states, nested here.
                                // It returns false without a message only when both custom boxes
                                // are empty.
                                if (this.txtFlowCurveCustomPctOpen.Text.Trim() == "" &&
                                    this.txtFlowCurveCustomCv.Text.Trim() == "")
                                {
                                    if (dtPctFreeRow.ItemArray.Count() < strCount + 1 ||
                                        dtPctXTRow.ItemArray.Count() < strCount + 1)
                                    {
                                        return false;
                                    }
                                }
                            }

                            // bReturnValue is never changed from true in this method, so
                            // valueChanged keeps the value it had.
                            if (valueChanged)
                            {
                                valueChanged = bReturnValue;
                            }

                            if (!valueChanged) return false;
                            
                            if (dataRow != null)
                            {
                                // Each string is built the same way. The row's cells are joined
                                // with ';', and the current culture's decimal separator is
                                // replaced by '.', so the stored text uses '.'. For example, cells
                                // 12,5 and 20 under a comma culture give "…;12.5;20".
                                LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = "";
                                LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = string.Join(";", dataRow.ItemArray);
                                LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = CommonShared.CustomRatedCv.Replace(
                                    CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                // For product 802, each string gets one fixed trailing value: ";0"
                                // for rated Cv, ";0.9" for Fl, ";1" for Sigma MR and Fd, and
                                // ";0.7" for Xt. It is appended to both the LineItemBL and
                                // CommonShared copies, so they stay identical.
                                if (strProductId == 802)
                                {
                                    LineItemBL.CustomRatedCv += ";0";
                                    CommonShared.CustomRatedCv += ";0";
                                }
                            }
                            if (dtPctFreeRow != null)
                            {
                                LineItemBL.CustomFl = CommonShared.CustomFl = "";
                                LineItemBL.CustomFl = CommonShared.CustomFl =  string.Join(";", dtPctFreeRow.ItemArray);
                                LineItemBL.CustomFl = CommonShared.CustomFl = CommonShared.CustomFl.Replace(
                                    CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                if (strProductId == 802)
                                {
                                    LineItemBL.CustomFl += ";0.9";
                                    CommonShared.CustomFl += ";0.9";
                                }
                            }
                            if (dtPctSigmaRow != null)
                            {
                                LineItemBL.CustomSigmaMR = CommonShared.CustomSigmaMR = "";
                                LineItemBL.CustomSigmaMR =CommonShared.CustomSigmaMR = string.Join(";", dtPctSigmaRow.ItemArray);
                                LineItemBL.CustomSigmaMR = CommonShared.CustomSigmaMR = CommonShared.CustomSigmaMR.Replace(
                                    CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                if (strProductId == 802)
                                {
                                    LineItemBL.CustomSigmaMR += ";1";
                                    CommonShared.CustomSigmaMR += ";1";
                                }
                            }
                            if (dtPctXTRow != null)
                            {
                                LineItemBL.CustomXt = CommonShared.CustomXt = "";
                                LineItemBL.CustomXt = CommonShared.CustomXt = string.Join(";", dtPctXTRow.ItemArray);
                                LineItemBL.CustomXt = CommonShared.CustomXt = CommonShared.CustomXt.Replace(
                                    CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                if (strProductId == 802)
                                {
                                    LineItemBL.CustomXt += ";0.7";
                                    CommonShared.CustomXt += ";0.7";
                                }
                            }
                            if (dtPctFDRow != null)
                            {
                                LineItemBL.CustomFd = CommonShared.CustomFd = "";
                                LineItemBL.CustomFd = CommonShared.CustomFd = string.Join(";", dtPctFDRow.ItemArray);
                                LineItemBL.CustomFd = CommonShared.CustomFd = CommonShared.CustomFd.Replace(
                                    CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                if (strProductId == 802)
                                {
                                    LineItemBL.CustomFd += ";1";
                                    CommonShared.CustomFd += ";1";
                                }
                            }

                            // When both custom text boxes are filled, the range check runs again
                            // and every curve string is rebuilt from a fresh read of the
                            // percent-open grid.
                            if (this.txtFlowCurveCustomCv.Text.Trim() != "" &&
                                this.txtFlowCurveCustomPctOpen.Text.Trim() != "")
                            {
                                if (!PlotCustomCv())
                                {
                                    return false;
                                }
                                dtPctOpen = (DataTable) this.rgvFlowCurvePctOpen.DataSource;
                                if (dtPctOpen != null && dtPctOpen.Rows.Count > 0)
                                {
                                    // If the stroke table has no rows, a curve is built from the
                                    // current ratedCV at 100 percent through
                                    // LineItemBL.Custom_PercentOpen. Its first row then becomes
                                    // the rated Cv string.
                                    if (dataTable == null || dataTable.Rows.Count <= 0)
                                    {
                                        ratedCv = LineItemBL.ServiceConditions.ratedCV;
                                        ratedcvconverted = 100;
                                        dataTable = LineItemBL.Custom_PercentOpen(ratedCv, ratedcvconverted);
                                    }
                                    dataRow = dataTable.Select().FirstOrDefault();
                                    // The rows are read again by fluid state, using the same
                                    // filters as the first pass. The rows from that pass stay in
                                    // place for any fluid state not listed.
                                    if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8001)
                                    {
                                        dtPctFreeRow =
                                            dtPctOpen.Select("[" + strLanguage + "] = 'Fl'")
                                                .FirstOrDefault();
                                        dtPctSigmaRow =
                                            dtPctOpen.Select("[" + strLanguage + "] = 'Sigma MR'")
                                                .FirstOrDefault();
                                    }
                                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8002)
                                    {
                                        dtPctXTRow =
                                            dtPctOpen.Select("[" + strLanguage + "] = 'Xт' OR [" + strLanguage + "] = 'Xt'")
                                                .FirstOrDefault();
                                        dtPctFDRow =
                                            dtPctOpen.Select("[" + strLanguage + "] = 'Fd'")
                                                .FirstOrDefault();
                                    }
                                    else if (LineItemBL.ServiceConditions.FluidDetails.FluidStateID == 8003)
                                    {
                                        dtPctFreeRow =
                                            dtPctOpen.Select("[" + strLanguage + "] = 'Fl'")
                                                .FirstOrDefault();
                                        dtPctXTRow =
                                            dtPctOpen.Select("[" + strLanguage + "] = 'Xт' OR [" + strLanguage + "] = 'Xt'")
                                                .FirstOrDefault();
                                    }
                                    if (dataRow != null)
                                    {
                                        LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = "";
                                        LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = string.Join(";", dataRow.ItemArray);
                                        LineItemBL.CustomRatedCv = CommonShared.CustomRatedCv = CommonShared.CustomRatedCv.Replace(
                                            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                        if (strProductId == 802)
                                        {
                                            LineItemBL.CustomRatedCv += ";0";
                                            CommonShared.CustomRatedCv += ";0";
                                        }
                                    }
                                    if (dtPctFreeRow != null)
                                    {
                                        LineItemBL.CustomFl = CommonShared.CustomFl = "";
                                        LineItemBL.CustomFl = CommonShared.CustomFl =string.Join(";", dtPctFreeRow.ItemArray);
                                        LineItemBL.CustomFl = CommonShared.CustomFl = CommonShared.CustomFl.Replace(
                                            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                        if (strProductId == 802)
                                        {
                                            LineItemBL.CustomFl += ";0.9";
                                            CommonShared.CustomFl += ";0.9";
                                        }
                                    }
                                    if (dtPctSigmaRow != null)
                                    {
                                        LineItemBL.CustomSigmaMR = CommonShared.CustomSigmaMR = "";
                                        LineItemBL.CustomSigmaMR = CommonShared.CustomSigmaMR = string.Join(";", dtPctSigmaRow.ItemArray);
                                        LineItemBL.CustomSigmaMR = CommonShared.CustomSigmaMR = CommonShared.CustomSigmaMR.Replace(
                                            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                        if (strProductId == 802)
                                        {
                                            LineItemBL.CustomSigmaMR += ";1";
                                            CommonShared.CustomSigmaMR += ";1";
                                        }
                                    }
                                    if (dtPctXTRow != null)
                                    {
                                        LineItemBL.CustomXt = CommonShared.CustomXt = "";
                                        LineItemBL.CustomXt = CommonShared.CustomXt = string.Join(";", dtPctXTRow.ItemArray);
                                        LineItemBL.CustomXt = CommonShared.CustomXt = CommonShared.CustomXt.Replace(
                                            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                        if (strProductId == 802)
                                        {
                                            LineItemBL.CustomXt += ";0.7";
                                            CommonShared.CustomXt += ";0.7";
                                        }
                                    }
                                    if (dtPctFDRow != null)
                                    {
                                        LineItemBL.CustomFd = CommonShared.CustomFd = "";
                                        LineItemBL.CustomFd = CommonShared.CustomFd = string.Join(";", dtPctFDRow.ItemArray);
                                        LineItemBL.CustomFd = CommonShared.CustomFd = CommonShared.CustomFd.Replace(
                                            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                        if (strProductId == 802)
                                        {
                                            LineItemBL.CustomFd += ";1";
                                            CommonShared.CustomFd += ";1";
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The flags are set to true for any checked-box path that reaches this point.
                    // The spec-set grid is refreshed so it shows the updated spec values.
                    Shared.CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = true;
                    rgvSpecSet.MasterTemplate.Refresh(null);
                }
                else
                {
                    // With the custom % open box unchecked, the custom text is cleared, the plot
                    // and accept buttons are disabled and both flow-curve grids become read-only.
                    // Both flags are reset to false, even if they were set to true earlier in this
                    // call.
                    this.txtFlowCurveCustomPctOpen.Text = "";
                    this.txtFlowCurveCustomCv.Text = "";
                    this.txtFlowCurveCustomPctOpen.Enabled = false;
                    this.txtFlowCurveCustomCv.Enabled = false;
                    this.btnFlowCurvePlotCv.Enabled = false;
                    this.btnFlowCurveAccept.Enabled = false;
                    this.rgvFlowCurvePctOpen.ReadOnly = true;
                    this.rgvFlowCurveSelectionAttribs.ReadOnly = true;

                    Shared.CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = false;
                }
            }

            return true;
        }

        /// <summary>
        /// The plot handler first commits any pending cell edit in the percent-open grid unless
        /// EndeditExecuted_FlowCurvePctOpen says this was already done. It then validates the
        /// custom % opening, rebinds the 10 to 100 percent data and saves.
        /// </summary>
        private void btnFlowCurvePlotCv_Click(object sender, EventArgs e)
        {
            if (!EndeditExecuted_FlowCurvePctOpen)
            {
                this.rgvFlowCurvePctOpen.EndEdit();
            }
            // If the range check fails, the handler stops here: nothing is rebound or saved, and
            // the Calculate button stays as it was.
            if (PlotCustomCv())
            {
                Flowcurve_Bind10To100PctData();
                if (CustomTrim_FlowCurveSave())
                {
                    Calculate();
                }
                else
                {
                    // A failed save leaves the calculation pending. IsCalculateRequired is set,
                    // and the main Calculate button is tinted RGB(255, 102, 102).
                    LineItemBL.IsCalculateRequired = true;
                    CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor =
                        System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (102)))),
                            ((int) (((byte) (102)))));
                }
            }
        }

        /// <summary>
        /// The save handler calls the save directly, without committing grid edits or rebinding the
        /// percent data first, and then follows the same calculate-or-flag rule as the plot
        /// handler.
        /// </summary>
        private void btnFlowCurveSave_Click(object sender, EventArgs e)
        {
            if (CustomTrim_FlowCurveSave())
            {
                Calculate();
            }
            else
            {
                LineItemBL.IsCalculateRequired = true;
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor =
                    System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (102)))),
                        ((int) (((byte) (102)))));
            }
        }

    }

}
