/*
 * Drives the orifice plate part of the line item form by copying the plate count and plate sizes
 * from the dropdowns into LineItemBL and its ServiceConditions. It then runs the sizing
 * calculation in orifice mode, fills the result grids and writes the outcome into the orifice spec
 * attributes before the rules run again. ReCalculateOrifice and RemoveOrifice both end by calling
 * SetOrificeSpecAttributes. LineItemBL.IsOrificePlateAccepted and Orifice_NumberOfPlates are the
 * shared state that decides which spec values are written and which status image the orifice page
 * shows. Spec attributes missing from SpecSet are skipped, not created.
 */
using System;
using System.Linq;
using System.Text;
using Shared;
using static Shared.CommonShared;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AL.Common;
using RuleEngine;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Writes the kit spec and the four plate size specs, marking each one written as Changed.
        /// Plate N's size spec gets the id of dropdown N's text only when the plate is accepted and
        /// the plate count is at least N. For example, with two plates Size and Size2 take the ids
        /// from dropdowns 1 and 2, while Size3 and Size4 get the NA id. With the plate not
        /// accepted, every size spec gets NA.
        /// </summary>
        private void SetOrificeSpecAttributes()
        {
            if (LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit] != null)
            {
                // The suppress flag is set here only when the kit spec exists, but it is cleared
                // at the end in every case.
                LineItemBL.SupperessSpecoutRule = true;
                if (LineItemBL.IsOrificePlateAccepted > 0)
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit].ValueId = 29;//Orifice();
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit].Status = SpecStatus.Changed;
                }
                else
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit].ValueId = 30; //No Orifice
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit].Status = SpecStatus.Changed;
                }
            }
            if (LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size] != null)
            {
                if (LineItemBL.IsOrificePlateAccepted > 0 && LineItemBL.Orifice_NumberOfPlates >= 1)
                {
                    // The id is looked up from the dropdown's displayed text, trimmed, rather than
                    // taken from its SelectedValue.
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size].ValueId = CommonBL.GetStringIDForString(ddlPlate1Size.Text.Trim());
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size].Status = SpecStatus.Changed;
                }
                else
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size].ValueId = 50240; //NA()
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size].Status = SpecStatus.Changed;
                }
            }
            if (LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size2] != null)
            {
                if (LineItemBL.IsOrificePlateAccepted > 0 && LineItemBL.Orifice_NumberOfPlates >= 2)
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size2].ValueId = CommonBL.GetStringIDForString(ddlPlate2Size.Text.Trim());
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size2].Status = SpecStatus.Changed;
                }
                else
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size2].ValueId = 50240; //NA()
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size2].Status = SpecStatus.Changed;
                }
            }
            if (LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size3] != null)
            {
                if (LineItemBL.IsOrificePlateAccepted > 0 && LineItemBL.Orifice_NumberOfPlates >= 3)
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size3].ValueId = CommonBL.GetStringIDForString(ddlPlate3Size.Text.Trim());
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size3].Status = SpecStatus.Changed;
                }
                else
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size3].ValueId = 50240; //NA()
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size3].Status = SpecStatus.Changed;
                }
            }
            if (LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size4] != null)
            {
                if (LineItemBL.IsOrificePlateAccepted > 0 && LineItemBL.Orifice_NumberOfPlates >= 4)
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size4].ValueId = CommonBL.GetStringIDForString(ddlPlate4Size.Text.Trim());
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size4].Status = SpecStatus.Changed;
                }
                else
                {
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size4].ValueId = 50240; //NA()
                    LineItemBL.SpecSet[Attributes.Style_TYP_Orificekit_Size4].Status = SpecStatus.Changed;
                }
            }

            // The flag is cleared before EvaluateRules, so the evaluation does not run with it
            // set. The spec grid template is refreshed afterwards so the new values are shown.
            LineItemBL.SupperessSpecoutRule = false;
            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true, false);
            ((GridViewTemplate)rgvSpecSet.MasterTemplate).Refresh();
        }

        /// <summary>
        /// Order matters: the inputs, stages, valve size, rating group and outlet area must all be
        /// set before CalculateSizing reads them. The grids, the warning, the accepted flag and the
        /// spec attributes are only updated after the sizing has run.
        /// </summary>
        private void ReCalculateOrifice()
        {
            if (ddlNoOfPlates.SelectedValue != null)
            {
                // The selected value is an id; the plate count is the string stored for that id,
                // parsed as an integer, so a non-numeric string makes Convert.ToInt16 throw. An id
                // of 0 leaves the previous count in place.
                LineItemBL.Orifice_NumberOfPlatesID = Convert.ToInt16(ddlNoOfPlates.SelectedValue);

                if (LineItemBL.Orifice_NumberOfPlatesID > 0)
                {
                    LineItemBL.Orifice_NumberOfPlates = Convert.ToInt16(CommonShared.GetString(LineItemBL.Orifice_NumberOfPlatesID));
                    SetOrificeCount();
                }
            }

            if (ddlPlate1Size.SelectedValue != null)
            {
                // The chained assignment stores the same size id on both the line item and the
                // service conditions. A null selection keeps whatever id was there before.
                LineItemBL.Orifice_Plate1SizeID = LineItemBL.ServiceConditions.Orifice_Plate1SizeID = Convert.ToInt32(ddlPlate1Size.SelectedValue);
            }

            if (ddlPlate2Size.SelectedValue != null)
            {
                LineItemBL.Orifice_Plate2SizeID = LineItemBL.ServiceConditions.Orifice_Plate2SizeID = Convert.ToInt32(ddlPlate2Size.SelectedValue);
            }

            if (ddlPlate3Size.SelectedValue != null)
            {
                LineItemBL.Orifice_Plate3SizeID = LineItemBL.ServiceConditions.Orifice_Plate3SizeID = Convert.ToInt32(ddlPlate3Size.SelectedValue);
            }

            if (ddlPlate4Size.SelectedValue != null)
            {
                LineItemBL.Orifice_Plate4SizeID = LineItemBL.ServiceConditions.Orifice_Plate4SizeID = Convert.ToInt32(ddlPlate4Size.SelectedValue);
            }

            AssignInputsToBL();
            string strStages;
            // Stages come from the top flange type spec's text. Any N/A spelling, with or without
            // the "***" prefix, gives stages 0 and stageID 0. Otherwise the asterisks are trimmed
            // from both ends and the rest is parsed, so "***3" becomes 3, and text that is not a
            // number throws. A missing spec or empty text leaves the earlier stage values
            // unchanged.
            if (LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType] != null && LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueStr != "")
            {
                if (LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueStr == "N/A" ||
                    LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueStr == "***N/A" ||
                    LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueStr == "NA" ||
                    LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueStr == "***NA")
                {
                    // In the N/A case only the user-input copy of Stages is set to 0, not
                    // ServiceConditions.Stages itself.
                    LineItemBL.ServiceConditions._sizingDataFromUserInput.Stages = 0;
                    LineItemBL.ServiceConditions.stageID = 0;
                }
                else
                {
                    strStages = LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueStr;
                    if (strStages.Contains('*'))
                        strStages = strStages.Trim('*');
                    LineItemBL.ServiceConditions.Stages = LineItemBL.ServiceConditions._sizingDataFromUserInput.Stages = Convert.ToInt32(strStages);
                    LineItemBL.ServiceConditions.stageID = LineItemBL.SpecSet[Attributes.Style_TYP_TopFlangeType].ValueId;
                }
            }

            // For this model id, a stage count of zero or less is replaced by one stage with its
            // fixed stage id.
            if (LineItemBL.ServiceConditions.valveModelID == 70537 && LineItemBL.ServiceConditions.Stages <= 0)
            {
                LineItemBL.ServiceConditions.Stages = LineItemBL.ServiceConditions._sizingDataFromUserInput.Stages = 1;
                LineItemBL.ServiceConditions.stageID = 10010;
            }

            LineItemBL.ServiceConditions.valveSize = LineItemBL.ServiceConditions._sizingDataFromUserInput.valveSize;

            // The flow coefficient line and reference numbers are copied only when no valve size
            // came from the user input.
            if (LineItemBL.ServiceConditions.valveSize == 0)
            {
                LineItemBL.ServiceConditions.LineNum_FlowCoefficient = LineItemBL.LineNum_FlowCoefficient;
                LineItemBL.ServiceConditions.ReferenceNum_FlowCoefficient = LineItemBL.ReferenceNum_FlowCoefficient;
                // The size is taken from the valve size spec's row. With no spec or no matching
                // row the size stays 0, and the outlet area below falls back to the pipe's.
                if (LineItemBL.SpecSet[Attributes.ValveSize] != null)
                {
                    DataRow[] drs = CommonShared.dtvalvesize_ref.Select("ValveSizeID = " + LineItemBL.SpecSet[Attributes.ValveSize].ValueId);
                    DataRow dr = drs.FirstOrDefault();
                    if (dr != null)
                    {
                        LineItemBL.ServiceConditions.valveSize = LineItemBL.ServiceConditions._sizingDataFromUserInput.valveSize = Convert.ToDouble(dr["ValveSizeIn"]);
                    }
                }
            }

            // A rating group already set on the service conditions is kept; the spec value is used
            // only when the stored one is 0.
            if (LineItemBL.ServiceConditions.ratingGroupID == 0)
            {
                if (LineItemBL.SpecSet[Attributes.RatingGroup] != null)
                {
                    LineItemBL.ServiceConditions.ratingGroupID = LineItemBL.SpecSet[Attributes.RatingGroup].ValueId;
                }
            }
            // The outlet area is π/4·d², with d in inches. If a row matches both the size and the
            // rating group, its InOutDiaMM divided by 25.4 replaces the nominal size. For example,
            // 50.8 mm gives 2 in and an area of about 3.1416. Without such a row the nominal valve
            // size is used as d, despite the variable's name.
            if (LineItemBL.ServiceConditions.valveSize > 0 && LineItemBL.ServiceConditions.ratingGroupID > 0)
            {
                double dblValveSizeMM = LineItemBL.ServiceConditions.valveSize;

                // DataTable.Select expressions need a period as the decimal separator, so a
                // culture's separator is swapped out; for example, "1,5" becomes "1.5". Without
                // the swap the filter would fail or match nothing.
                DataRow[] drs = CommonShared.dtFlowCoefficients_ValveDiameters.Select("ValveSizeIn = " + LineItemBL.ServiceConditions.valveSize.ToString().Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".") + " AND RatingGroupID = " + LineItemBL.ServiceConditions.ratingGroupID);
                DataRow dr = drs.FirstOrDefault();
                if (dr != null)
                {
                    dblValveSizeMM = Convert.ToDouble(dr["InOutDiaMM"]);
                    dblValveSizeMM = dblValveSizeMM / 25.4;//change from mm to in
                }

                LineItemBL.ServiceConditions.valveOutletArea = 0.7853981633974483 * dblValveSizeMM * dblValveSizeMM;

            }
            else
            {
                LineItemBL.ServiceConditions.valveOutletArea = LineItemBL.ServiceConditions.pipeOutletArea;
            }

            // IsOrificeCalculation stays true only around CalculateSizing and the percent open
            // conversion below, and it is reset right after them.
            LineItemBL.ServiceConditions.IsOrificeCalculation = true;
            LineItemBL.ServiceConditions.IsPreliminaryCalculation = false;
            LineItemBL.ServiceConditions.CalculateSizing();

            // Each existing condition's percent open is converted from unit 4016 into the unit of
            // condition 0 and stored with that unit. After this, every existing condition shares
            // condition 0's unit.
            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                if (LineItemBL.ServiceConditions[i].ServiceConditionExist)
                {
                    LineItemBL.ServiceConditions[i].PercentOpen = new tUnitValue(UOMConversion.UnitConversion.ConvertEstTravel(LineItemBL.ServiceConditions[i].PercentOpen.value, 4016L, (long)LineItemBL.ServiceConditions[0].PercentOpen.uomId, 90), LineItemBL.ServiceConditions[0].PercentOpen.uomId);
                }
            }

            LineItemBL.ServiceConditions.IsOrificeCalculation = false;

            // The result tables are filled first, then bound to the grids and then formatted;
            // binding before filling would show stale rows.
            SetOrificeResultData();//Set the gridview datatables woth sizingResults
            BindOrificeData();
            OrificeGridFormatting();

            // The warning is shown only when it holds more than whitespace.
            if (LineItemBL.ServiceConditions.OrificeCalcP1GreaterWarning.Trim() != string.Empty)
            {
                RadMessageBox.Show(LineItemBL.ServiceConditions.OrificeCalcP1GreaterWarning.Trim(), CommonShared.AppTitle);
            }

            // The plate is marked accepted only when there is at least one plate; otherwise the
            // flag keeps its old value. ClearOrifice paints the calculate button red, and a
            // completed run here sets it back to transparent.
            if (LineItemBL.Orifice_NumberOfPlates > 0)
            {
                LineItemBL.IsOrificePlateAccepted = 1;
            }
            btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = System.Drawing.Color.Transparent;
            // Runs last so the spec values reflect the accepted flag and the plate count set
            // above.
            SetOrificeSpecAttributes();
        }

        /// <summary>
        /// IsOrificePlateAccepted is zeroed before ClearOrifice, so the status image there becomes
        /// the gray hyphen. With the flag at 0, SetOrificeSpecAttributes then writes the no-orifice
        /// kit id and NA to every plate size spec that exists.
        /// </summary>
        private void RemoveOrifice()
        {
            LineItemBL.IsOrificePlateAccepted = 0;
            LineItemBL.Orifice_NumberOfPlates = 0;
            LineItemBL.Orifice_NumberOfPlatesID = 0;
            LineItemBL.Orifice_NumberOfHoles = 0;
            LineItemBL.Orifice_PipeDataSizeIn = 0;
            LineItemBL.Orifice_PipeDataSizeOut = 0;
            LineItemBL.Orifice_PipeDataSchIn = 0;
            LineItemBL.Orifice_PipeDataSchOut = 0;
            LineItemBL.Orifice_Plate1SizeID = 0;
            LineItemBL.Orifice_Plate2SizeID = 0;
            LineItemBL.Orifice_Plate3SizeID = 0;
            LineItemBL.Orifice_Plate4SizeID = 0;
            LineItemBL.Orifice_Plate1CvValue = 0;
            LineItemBL.Orifice_Plate2CvValue = 0;
            LineItemBL.Orifice_Plate3CvValue = 0;
            LineItemBL.Orifice_Plate4CvValue = 0;

            ClearOrifice();
            SetOrificeSpecAttributes();
        }

        private void ClearOrifice()
        {
            // A fixed count of five conditions is walked, and only existing ones are reset. Each
            // orifice result is set to zero in its own unit id, and Orifice_Cv is set to a plain
            // 0.
            for (int i = 0; i < 5; i++)
            {
                if (LineItemBL.ServiceConditions[i].ServiceConditionExist)
                {
                    LineItemBL.ServiceConditions[i].Orifice_StaticP2Plate_Kpaa = new tUnitValue(0.0, 10L);
                    LineItemBL.ServiceConditions[i].Orifice_DeltaPForSizing_Kpaa = new tUnitValue(0.0, 10L);
                    LineItemBL.ServiceConditions[i].Orifice_DeltaPPermanentkPa_Plate = new tUnitValue(0.0, 10L);
                    LineItemBL.ServiceConditions[i].Orifice_P2_DownstreamOrificePlate_kPaA = new tUnitValue(0.0, 10L);
                    LineItemBL.ServiceConditions[i].Orifice_Cv = 0;
                    LineItemBL.ServiceConditions[i].Orifice_Velocity_Outlet_mpsec = new tUnitValue(0.0, 153L);
                    LineItemBL.ServiceConditions[i].Orifice_Mo_Outlet = new tUnitValue(0.0, 197L);
                    LineItemBL.ServiceConditions[i].Orifice_PlateNoise_dBA = new tUnitValue(0.0, 50L);
                    LineItemBL.ServiceConditions[i].Orifice_SystemNoise_dBA = new tUnitValue(0.0, 50L);
                }
            }

            // The tables are emptied in place and rebound, so the grids show no rows while keeping
            // their columns. A null table is skipped, and its grid is left as it was.
            if (LineItemBL.ServiceConditions.dtOrificeDataDetails != null)
            {
                LineItemBL.ServiceConditions.dtOrificeDataDetails.Clear();
                rgvOrificeDetails.DataSource = LineItemBL.ServiceConditions.dtOrificeDataDetails;
            }
            if (LineItemBL.ServiceConditions.dtOrificeHeaderDataDetails != null)
            {
                LineItemBL.ServiceConditions.dtOrificeHeaderDataDetails.Clear();
                rgvOrificeResults.DataSource = LineItemBL.ServiceConditions.dtOrificeHeaderDataDetails;
            }
            SetOrificeStatusImages();
            btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = System.Drawing.Color.FromArgb(255, 102, 102);
        }

        /// <summary>
        /// Picks one of three images for the orifice page. An accepted plate with a missing or
        /// empty detail table shows a cross, and one with detail rows shows a tick.
        /// </summary>
        private void SetOrificeStatusImages()
        {
            if (LineItemBL.IsOrificePlateAccepted == 0)//not selected by customer
            {
                rpvpOrifice.Image = AL.Properties.Resources.Hyphen_gray;
            }
            else if (LineItemBL.ServiceConditions.dtOrificeDataDetails == null || LineItemBL.ServiceConditions.dtOrificeDataDetails.Rows.Count <= 0)
            {
                rpvpOrifice.Image = AL.Properties.Resources.Cross;
            }
            else
            {
                rpvpOrifice.Image = AL.Properties.Resources.Tick;
            }

        }



    }
}
