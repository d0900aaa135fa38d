/*
 * Keeps the orifice-plate section of a line item in step between the form's dropdowns and the
 * business object's per-plate arrays, for up to four plates. Showing a plate count reveals that
 * many size/Cv rows, and newly shown rows are seeded from the plate before them. SetOrificeCount
 * copies the chosen sizes, Cv values and table lookups into ServiceConditions arrays, with index 0
 * for the valve and 1 to 4 for the plates. CalculateOrifice validates the inputs before
 * recalculating, and the results grid is coloured against the configured limits. Plate size items
 * are marked red when they fall outside the range from body size to outlet pipe size.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using DL;
using RuleEngine;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region Orifice Sizing
        /// <summary>
        /// Each array gets ORIFICE_COUNT + 1 slots: slot 0 holds the valve's own values and slots 1
        /// to N hold the plates, so 3 plates give arrays of length 4. The arrays are new on every
        /// call, so any slot not written below stays 0. With a count of 0 only slot 0 is filled.
        /// </summary>
        private void SetOrificeCount()
        {
            ServiceConditions.ORIFICE_COUNT = LineItemBL.Orifice_NumberOfPlates;
            LineItemBL.ServiceConditions.KVSelected_Orifice = new double[ServiceConditions.ORIFICE_COUNT + 1];
            LineItemBL.ServiceConditions.CVSelected_Orifice = new double[ServiceConditions.ORIFICE_COUNT + 1];
            LineItemBL.ServiceConditions.PlateSizeIN_Orifice = new double[ServiceConditions.ORIFICE_COUNT + 1];
            LineItemBL.ServiceConditions.PlateSizeMM_Orifice = new double[ServiceConditions.ORIFICE_COUNT + 1];
            LineItemBL.ServiceConditions.FLSelected_Orifice = new double[ServiceConditions.ORIFICE_COUNT + 1];
            LineItemBL.ServiceConditions.PlateSizeID_Orifice = new double[ServiceConditions.ORIFICE_COUNT + 1];

            // One flow-coefficient row, found by plate 1's size ID, supplies FL and hole diameter
            // for slot 0 and for every plate slot below, not just plate 1. When no row matches,
            // FirstOrDefault returns null and those slots keep 0.
            DataRow drMultiHoleFL = CommonShared.dtFlowCoefficients_PlateCV.Select(" Sizemm_ID = " + LineItemBL.Orifice_Plate1SizeID).FirstOrDefault();
            if (drMultiHoleFL != null)
            {
                // Only positive table values are copied, so a zero or negative FL or diameter
                // leaves the slot at 0.
                if (Convert.ToDouble(drMultiHoleFL["FL"]) > 0)
                    LineItemBL.ServiceConditions.FLSelected_Orifice[0] = Convert.ToDouble(drMultiHoleFL["FL"]);
                if (Convert.ToDouble(drMultiHoleFL["HoleDia"]) > 0)
                    LineItemBL.ServiceConditions.PlateSizeMM_Orifice[0] = Convert.ToDouble(drMultiHoleFL["HoleDia"]);
            }
            // The hole count goes to Orifice_NumberOfHoles only when the row gives a positive
            // value. Orifice_HoleCount is copied whenever a row is found, so it can carry a count
            // set earlier.
            DataRow drMultiHoleNoOfHoles = CommonShared.dtFlowCoefficients_PlateCV.Select(" Sizemm_ID = " + LineItemBL.Orifice_Plate1SizeID).FirstOrDefault();
            if (drMultiHoleNoOfHoles != null)
            {
                if (Convert.ToDouble(drMultiHoleFL["NoOfHoles"]) > 0)
                    LineItemBL.Orifice_NumberOfHoles = Convert.ToInt32(drMultiHoleNoOfHoles["NoOfHoles"]);
                LineItemBL.ServiceConditions.Orifice_HoleCount = LineItemBL.Orifice_NumberOfHoles;
            }

            // Kv is derived from Cv with the 0.865 factor used for every slot here, so a rated Cv
            // of 120 gives a Kv of 103.8.
            LineItemBL.ServiceConditions.KVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV * 0.865;
            LineItemBL.ServiceConditions.CVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV;

            if (LineItemBL.Orifice_NumberOfPlates > 0)
            {
                if (ddlPlate1Cv.SelectedValue != null)
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[1] = Convert.ToDouble(ddlPlate1Cv.Text) * 0.865;
                    LineItemBL.Orifice_Plate1CvValue = LineItemBL.ServiceConditions.CVSelected_Orifice[1] = Convert.ToDouble(ddlPlate1Cv.Text);
                          
                }
                else
                {
                    // With nothing selected, the stored Cv is used and the dropdown is switched to
                    // its other-entry item showing that number. For example, a stored 45.5 shows
                    // as "45.5" and gives a Kv of 39.3575.
                    LineItemBL.ServiceConditions.KVSelected_Orifice[1] = LineItemBL.Orifice_Plate1CvValue * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[1] = LineItemBL.Orifice_Plate1CvValue;
                    ddlPlate1Cv.SelectedIndex = ddlPlate1Cv.Items.IndexOf(CommonShared.GetString((int)CommonShared.Fields.OtherEntry));
                    ddlPlate1Cv.SelectedValue = Convert.ToInt32(CommonShared.Fields.OtherEntry);
                    ddlPlate1Cv.Text = LineItemBL.Orifice_Plate1CvValue.ToString();
                }

                if (drMultiHoleFL != null)
                {
                    if (Convert.ToDouble(drMultiHoleFL["FL"]) > 0)
                        LineItemBL.ServiceConditions.FLSelected_Orifice[1] = Convert.ToDouble(drMultiHoleFL["FL"]);
                    if (Convert.ToDouble(drMultiHoleFL["HoleDia"]) > 0)
                        LineItemBL.ServiceConditions.PlateSizeMM_Orifice[1] = Convert.ToDouble(drMultiHoleFL["HoleDia"]);
                }

                // A stored size ID of 0 means no size has been kept, so the dropdown's current
                // value is taken. NoOfSizeCvControlsPopulation clears the IDs of plates 2 to 4 to
                // 0 for exactly this fallback.
                if (LineItemBL.Orifice_Plate1SizeID == 0 && ddlPlate1Size.SelectedValue != null)
                {
                    LineItemBL.Orifice_Plate1SizeID = Convert.ToInt32(ddlPlate1Size.SelectedValue);
                }

                LineItemBL.ServiceConditions.PlateSizeID_Orifice[1] = LineItemBL.Orifice_Plate1SizeID;
            }

            // Plate 2 follows the same steps as plate 1, writing slot 2 and the plate 2 stored
            // values.
            if (LineItemBL.Orifice_NumberOfPlates > 1)
            {
                if (ddlPlate2Cv.SelectedValue != null)
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[2] = Convert.ToDouble(ddlPlate2Cv.Text) * 0.865;
                    LineItemBL.Orifice_Plate2CvValue = LineItemBL.ServiceConditions.CVSelected_Orifice[2] = Convert.ToDouble(ddlPlate2Cv.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[2] = LineItemBL.Orifice_Plate2CvValue * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[2] = LineItemBL.Orifice_Plate2CvValue;
                    ddlPlate2Cv.SelectedIndex = ddlPlate1Cv.Items.IndexOf(CommonShared.GetString((int)CommonShared.Fields.OtherEntry));
                    ddlPlate2Cv.SelectedValue = Convert.ToInt32(CommonShared.Fields.OtherEntry);
                    ddlPlate2Cv.Text = LineItemBL.Orifice_Plate2CvValue.ToString();
                }

                if (drMultiHoleFL != null)
                {
                    if (Convert.ToDouble(drMultiHoleFL["FL"]) > 0)
                        LineItemBL.ServiceConditions.FLSelected_Orifice[2] = Convert.ToDouble(drMultiHoleFL["FL"]);
                    if (Convert.ToDouble(drMultiHoleFL["HoleDia"]) > 0)
                        LineItemBL.ServiceConditions.PlateSizeMM_Orifice[2] = Convert.ToDouble(drMultiHoleFL["HoleDia"]);
                }

                if (LineItemBL.Orifice_Plate2SizeID == 0 && ddlPlate2Size.SelectedValue != null)
                {
                    LineItemBL.Orifice_Plate2SizeID = Convert.ToInt32(ddlPlate2Size.SelectedValue);
                }

                LineItemBL.ServiceConditions.PlateSizeID_Orifice[2] = LineItemBL.Orifice_Plate2SizeID;
            }

            // Plate 3 repeats the pattern for slot 3.
            if (LineItemBL.Orifice_NumberOfPlates > 2)
            {
                if (ddlPlate3Cv.SelectedValue != null)
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[3] = Convert.ToDouble(ddlPlate3Cv.Text) * 0.865;
                    LineItemBL.Orifice_Plate3CvValue = LineItemBL.ServiceConditions.CVSelected_Orifice[3] = Convert.ToDouble(ddlPlate3Cv.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[3] = LineItemBL.Orifice_Plate3CvValue * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[3] = LineItemBL.Orifice_Plate3CvValue;
                    ddlPlate3Cv.SelectedIndex = ddlPlate1Cv.Items.IndexOf(CommonShared.GetString((int)CommonShared.Fields.OtherEntry));
                    ddlPlate3Cv.SelectedValue = Convert.ToInt32(CommonShared.Fields.OtherEntry);
                    ddlPlate3Cv.Text = LineItemBL.Orifice_Plate3CvValue.ToString();
                }

                if (drMultiHoleFL != null)
                {
                    if (Convert.ToDouble(drMultiHoleFL["FL"]) > 0)
                        LineItemBL.ServiceConditions.FLSelected_Orifice[3] = Convert.ToDouble(drMultiHoleFL["FL"]);
                    if (Convert.ToDouble(drMultiHoleFL["HoleDia"]) > 0)
                        LineItemBL.ServiceConditions.PlateSizeMM_Orifice[3] = Convert.ToDouble(drMultiHoleFL["HoleDia"]);
                }

                if (LineItemBL.Orifice_Plate3SizeID == 0 && ddlPlate3Size.SelectedValue != null)
                {
                    LineItemBL.Orifice_Plate3SizeID = Convert.ToInt32(ddlPlate3Size.SelectedValue);
                }

                LineItemBL.ServiceConditions.PlateSizeID_Orifice[3] = LineItemBL.Orifice_Plate3SizeID;
            }

            // Plate 4 repeats the pattern for slot 4, the last slot the arrays can hold when four
            // plates are chosen.
            if (LineItemBL.Orifice_NumberOfPlates > 3)
            {
                if (ddlPlate4Cv.SelectedValue != null)
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[4] = Convert.ToDouble(ddlPlate4Cv.Text) * 0.865;
                    LineItemBL.Orifice_Plate4CvValue = LineItemBL.ServiceConditions.CVSelected_Orifice[4] = Convert.ToDouble(ddlPlate4Cv.Text);
                }
                else
                {
                    LineItemBL.ServiceConditions.KVSelected_Orifice[4] = LineItemBL.Orifice_Plate4CvValue * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[4] = LineItemBL.Orifice_Plate4CvValue;

                    ddlPlate4Cv.SelectedIndex = ddlPlate1Cv.Items.IndexOf(CommonShared.GetString((int)CommonShared.Fields.OtherEntry));
                    ddlPlate4Cv.SelectedValue = Convert.ToInt32(CommonShared.Fields.OtherEntry);
                    ddlPlate4Cv.Text = LineItemBL.Orifice_Plate4CvValue.ToString();
                }
                if (drMultiHoleFL != null)
                {
                    if (Convert.ToDouble(drMultiHoleFL["FL"]) > 0)
                        LineItemBL.ServiceConditions.FLSelected_Orifice[4] = Convert.ToDouble(drMultiHoleFL["FL"]);
                    if (Convert.ToDouble(drMultiHoleFL["HoleDia"]) > 0)
                        LineItemBL.ServiceConditions.PlateSizeMM_Orifice[4] = Convert.ToDouble(drMultiHoleFL["HoleDia"]);
                }

                if (LineItemBL.Orifice_Plate4SizeID == 0 && ddlPlate4Size.SelectedValue != null)
                {
                    LineItemBL.Orifice_Plate4SizeID = Convert.ToInt32(ddlPlate4Size.SelectedValue);
                }
                LineItemBL.ServiceConditions.PlateSizeID_Orifice[4] = LineItemBL.Orifice_Plate4SizeID;
            }
        }
        /// <summary>
        /// Hiding rows 2 to 4 first matters because Plate2Visible, Plate3Visible and Plate4Visible
        /// act only on a hidden row. A row shown again is therefore re-seeded, while plate 1's row
        /// is always left showing.
        /// </summary>
        private void NoOfSizeCvControlsPopulation()
        {
            lblPlate1.Visible = ddlPlate1Size.Visible = ddlPlate1Cv.Visible = true;
            lblPlate2.Visible = ddlPlate2Size.Visible = ddlPlate2Cv.Visible = false;
            lblPlate3.Visible = ddlPlate3Size.Visible = ddlPlate3Cv.Visible = false;
            lblPlate4.Visible = ddlPlate4Size.Visible = ddlPlate4Cv.Visible = false;

            // Outside loading, a change in plate count drops the stored size and Cv of plates 2 to
            // 4. SetOrificeCount then reads those plates from their freshly seeded dropdowns
            // rather than from old values.
            if (!ISLoad)
            {
                LineItemBL.Orifice_Plate2SizeID = 0;
                LineItemBL.Orifice_Plate2CvValue = 0;
                LineItemBL.Orifice_Plate3SizeID = 0;
                LineItemBL.Orifice_Plate3CvValue = 0;
                LineItemBL.Orifice_Plate4SizeID = 0;
                LineItemBL.Orifice_Plate4CvValue = 0;
            }

            // Plate counts of 2, 3 or 4 show that many rows, in order. Any other count leaves only
            // plate 1's row visible.
            if (LineItemBL.Orifice_NumberOfPlates == 4)
            {
                Plate2Visible();
                Plate3Visible();
                Plate4Visible();
            }
            else if (LineItemBL.Orifice_NumberOfPlates == 3)
            {
                Plate2Visible();
                Plate3Visible();
            }
            else if (LineItemBL.Orifice_NumberOfPlates == 2)
            {
                Plate2Visible();
            }

            // The size colours are redone after the rows change, because the Plate*Visible calls
            // may have changed which sizes are selected.
            HighlightInvalidPlateSize();
        }
        /// <summary>
        /// Runs only when the row is hidden, so calling it on a row already shown keeps the user's
        /// choices. During load the row is shown without seeding, which keeps loaded values.
        /// </summary>
        private void Plate2Visible()
        {
            if (!ddlPlate2Cv.Visible)
            {
                lblPlate2.Visible = ddlPlate2Size.Visible = ddlPlate2Cv.Visible = true;
                if (!ISLoad)
                {
                    if (ddlPlate1Size.SelectedValue != null)
                    {
                        ddlPlate2Size.SelectedValue = ddlPlate1Size.SelectedValue;
                    }

                    // Plate 1's Cv is copied only when it is a list value. An other-entry or empty
                    // Cv instead selects the second-to-last item, so with 10 items index 8 is
                    // chosen.
                    if (ddlPlate1Cv.SelectedValue != null && Convert.ToInt32(ddlPlate1Cv.SelectedValue) != (int)CommonShared.Fields.OtherEntry)
                    {
                        ddlPlate2Cv.SelectedValue = ddlPlate1Cv.SelectedValue;
                    }
                    else
                    {
                        ddlPlate2Cv.SelectedIndex = ddlPlate2Cv.Items.Count - 2;
                    }
                }
            }
        }
        /// <summary>
        /// Seeds plate 3 from plate 2 in the same way as Plate2Visible. There is no ISLoad check,
        /// so it seeds even during load.
        /// </summary>
        private void Plate3Visible()
        {
            if (!ddlPlate3Cv.Visible)
            {
                lblPlate3.Visible = ddlPlate3Size.Visible = ddlPlate3Cv.Visible = true;
                if (ddlPlate2Size.SelectedValue != null)
                {
                    ddlPlate3Size.SelectedValue = ddlPlate2Size.SelectedValue;
                }

                if (ddlPlate2Cv.SelectedValue != null && Convert.ToInt32(ddlPlate2Cv.SelectedValue) != (int)CommonShared.Fields.OtherEntry)
                {
                    ddlPlate3Cv.SelectedValue = ddlPlate2Cv.SelectedValue;
                }
                else
                {
                    ddlPlate3Cv.SelectedIndex = ddlPlate3Cv.Items.Count - 2;
                }
            }
        }
        /// <summary>
        /// Seeds plate 4 from plate 3 in the same way, also without an ISLoad check.
        /// </summary>
        private void Plate4Visible()
        {
            if (!ddlPlate4Cv.Visible)
            {
                lblPlate4.Visible = ddlPlate4Size.Visible = ddlPlate4Cv.Visible = true;
                if (ddlPlate3Size.SelectedValue != null)
                {
                    ddlPlate4Size.SelectedValue = ddlPlate3Size.SelectedValue;
                }

                if (ddlPlate3Cv.SelectedValue != null && Convert.ToInt32(ddlPlate3Cv.SelectedValue) != (int)CommonShared.Fields.OtherEntry)
                {
                    ddlPlate4Cv.SelectedValue = ddlPlate3Cv.SelectedValue;
                }
                else
                {
                    ddlPlate4Cv.SelectedIndex = ddlPlate4Cv.Items.Count - 2;
                }
            }
        }
        /// <summary>
        /// IsCalledFromPlateDetailsButton is true only while the recalculation and grid load run,
        /// and is reset afterwards. The recalculation runs only when the details table is missing
        /// or has no rows, so existing results are reused.
        /// </summary>
        private void LoadOrificeHeaderResults()
        {
            IsCalledFromPlateDetailsButton = true;
            if (LineItemBL.ServiceConditions.dtOrificeDataDetails == null || LineItemBL.ServiceConditions.dtOrificeDataDetails.Rows.Count <= 0)
            {
                ReCalculateOrifice();
            }
            LoadOrificeHeaderResultsGrid();
            IsCalledFromPlateDetailsButton = false;
        }
        /// <summary>
        /// Setting DataSource to null before assigning the header table makes the grid rebind even
        /// when it is the same table object.
        /// </summary>
        private void LoadOrificeHeaderResultsGrid()
        {
            rgvOrificeResults.DataSource = null;
            rgvOrificeResults.DataSource = LineItemBL.ServiceConditions.dtOrificeHeaderDataDetails;
            rgvOrificeResults.TableElement.TableHeaderHeight = 24;
            rgvOrificeResults.Refresh();

            // The limits and tolerances are read on every load, so changed settings take effect
            // the next time the grid is shown.
            double GasVelocityLimit = Convert.ToDouble(LineItemBL.GasVelocityLimit);
            double GasVelocityTolerance = Convert.ToDouble(LineItemBL.GasVelocityTolerance);
            double Kecr = Convert.ToDouble(LineItemBL.KineticEnergyforsubcriticalflowsLimit);
            double KecrTolerance = Convert.ToDouble(LineItemBL.KineticEnergyforsubcriticalflowsTolerance);

            // Column i maps to service condition i - 1. Column 0 holds the row captions.
            for (int i = 1; i <= CommonShared.MaxServiceConditions; i++)
            {
                // Only existing, non-liquid conditions are coloured; other columns keep whatever
                // colour they already had. The code reads rows 0 to 2 by position, so the table
                // must have at least three rows and MaxServiceConditions + 1 columns.
                if (LineItemBL.ServiceConditions[i - 1].ServiceConditionExist && LineItemBL.ServiceConditions[i - 1].FluidStateID_Cond != (int)CommonShared.FluidState.Liquid)
                {
                    rgvOrificeResults.Rows[2].Cells[i].Style.ForeColor = Color.Black;
                    var GasVelocity = Convert.ToDouble(rgvOrificeResults.Rows[2].Cells[i].Value);
                    // Gas velocity is black at or below the limit, orange above the limit but
                    // below the tolerance, and red at or above the tolerance. With a limit of 100
                    // and a tolerance of 120, 95 is black, 110 is orange and 120 is red.
                    if (GasVelocity > GasVelocityLimit)
                    {
                        if (GasVelocity > GasVelocityLimit && GasVelocity < GasVelocityTolerance)
                            rgvOrificeResults.Rows[2].Cells[i].Style.ForeColor = Color.Orange;
                        else
                            rgvOrificeResults.Rows[2].Cells[i].Style.ForeColor = Color.Red;
                    }

                    rgvOrificeResults.Rows[0].Cells[i].Style.ForeColor = Color.Black;
                    var kecr = Convert.ToDouble(rgvOrificeResults.Rows[0].Cells[i].Value);
                    // Row 0 uses the same three bands, with the kinetic energy limit and its
                    // tolerance.
                    if (kecr > Kecr)
                    {
                        if (kecr > Kecr && kecr < KecrTolerance)
                            rgvOrificeResults.Rows[0].Cells[i].Style.ForeColor = Color.Orange;
                        else
                            rgvOrificeResults.Rows[0].Cells[i].Style.ForeColor = Color.Red;
                    }
                    rgvOrificeResults.Rows[1].Cells[i].Style.ForeColor = Color.Black;
                    var Noise = Convert.ToDouble(rgvOrificeResults.Rows[1].Cells[i].Value);

                    // Noise has no orange band: it is red only above MaxAllowableNoise and black
                    // otherwise.
                    if (Noise > Convert.ToDouble(LineItemBL.MaxAllowableNoise))
                        rgvOrificeResults.Rows[1].Cells[i].Style.ForeColor = Color.Red;
                    else
                        rgvOrificeResults.Rows[1].Cells[i].Style.ForeColor = Color.Black;
                }
            }
            // Column 0 holds the captions, so it is wider and left-aligned. The value columns are
            // narrower and right-aligned.
            foreach (Telerik.WinControls.UI.GridViewDataColumn gvdc in rgvOrificeResults.Columns)
            {
                if (gvdc.Index == 0)
                {
                    gvdc.Width = 145;
                    gvdc.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                }
                else
                {
                    gvdc.Width = 76;
                    gvdc.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                }
            }
        }
        /// <summary>
        /// The first item in the plate-count dropdown means no plates, so the orifice is removed
        /// and all four rows are hidden. Highlighting runs in either case.
        /// </summary>
        private void OrificeTabSelected()
        {
            if (ddlNoOfPlates.SelectedIndex == 0)
            {
                RemoveOrifice();
                lblPlate1.Visible = ddlPlate1Size.Visible = ddlPlate1Cv.Visible = false;
                lblPlate2.Visible = ddlPlate2Size.Visible = ddlPlate2Cv.Visible = false;
                lblPlate3.Visible = ddlPlate3Size.Visible = ddlPlate3Cv.Visible = false;
                lblPlate4.Visible = ddlPlate4Size.Visible = ddlPlate4Cv.Visible = false;
            }
            HighlightInvalidPlateSize();
        }
        /// <summary>
        /// The upper bound is the outlet pipe size in inches, found by its print description with
        /// single quotes doubled for the DataTable filter. Select(...)[0] needs a matching row, and
        /// each plate size dropdown needs a selected item for the later SelectedIndex lookups.
        /// </summary>
        private void HighlightInvalidPlateSize()
        {
            double sizein = 0, tdensize = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizePrintDesc = '" + ddlSizeOut.Text.Replace("'", "''") + "'")[0]["PipeSizeIn"]));
            double bodysize = 0;
            // The lower bound is the outlet body size from the spec set. When that is missing or
            // not positive, the service conditions' valve size is used instead.
            if (LineItemBL.SpecSet[CommonShared.Attributes.BODYSIZE_OUTLET] != null)
            {
                bodysize = Convert.ToDouble(LineItemBL.BodySizeNum(LineItemBL.SpecSet[CommonShared.Attributes.BODYSIZE_OUTLET].ValueStr));
            }
            if (bodysize <= 0)
                bodysize = LineItemBL.ServiceConditions.valveSize;

            // A size is red when it is below the body size or above the outlet pipe size, and
            // black otherwise. With a body of 2 and an outlet of 4, 1.5 and 6 are red and 3 is
            // black. Items with value 0 or other-entry are skipped and keep their colour.
            for (int index = 0; index < ddlPlate1Size.Items.Count; index++)
            {
                if (Convert.ToInt32(ddlPlate1Size.Items[index].Value) != 0 && Convert.ToInt32(ddlPlate1Size.Items[index].Value) != (int)CommonShared.Fields.OtherEntry)
                {
                    sizein = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlPlate1Size.Items[index].Value))[0]["PipeSizeIn"]));
                    if (sizein < bodysize || sizein > tdensize)
                    {
                        ddlPlate1Size.Items[index].ForeColor = Color.Red;
                    }
                    else
                    {
                        ddlPlate1Size.Items[index].ForeColor = Color.Black;
                    }
                }
            }
            // A red selected item turns the dropdown's text box pink; otherwise the box is
            // transparent.
            if (ddlPlate1Size.Items[ddlPlate1Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate1Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate1Size.DropDownListElement.TextBox.BackColor = Color.Transparent;

            // Plate 2's sizes use the same bounds and colouring as plate 1, even when its row is
            // hidden.
            for (int index = 0; index < ddlPlate2Size.Items.Count; index++)
            {
                if (Convert.ToInt32(ddlPlate2Size.Items[index].Value) != 0 && Convert.ToInt32(ddlPlate2Size.Items[index].Value) != (int)CommonShared.Fields.OtherEntry)
                {
                    sizein = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlPlate2Size.Items[index].Value))[0]["PipeSizeIn"]));
                    if (sizein < bodysize || sizein > tdensize)
                    {
                        ddlPlate2Size.Items[index].ForeColor = Color.Red;
                    }
                    else
                    {
                        ddlPlate2Size.Items[index].ForeColor = Color.Black;
                    }
                }
            }
            if (ddlPlate2Size.Items[ddlPlate2Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate2Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate2Size.DropDownListElement.TextBox.BackColor = Color.Transparent;


            // Plate 3's sizes use the same bounds and colouring.
            for (int index = 0; index < ddlPlate3Size.Items.Count; index++)
            {
                if (Convert.ToInt32(ddlPlate3Size.Items[index].Value) != 0 && Convert.ToInt32(ddlPlate3Size.Items[index].Value) != (int)CommonShared.Fields.OtherEntry)
                {
                    sizein = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlPlate3Size.Items[index].Value))[0]["PipeSizeIn"]));
                    if (sizein < bodysize || sizein > tdensize)
                    {
                        ddlPlate3Size.Items[index].ForeColor = Color.Red;
                    }
                    else
                    {
                        ddlPlate3Size.Items[index].ForeColor = Color.Black;
                    }
                }
            }
            if (ddlPlate3Size.Items[ddlPlate3Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate3Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate3Size.DropDownListElement.TextBox.BackColor = Color.Transparent;


            // Plate 4's sizes use the same bounds and colouring.
            for (int index = 0; index < ddlPlate4Size.Items.Count; index++)
            {
                if (Convert.ToInt32(ddlPlate4Size.Items[index].Value) != 0 && Convert.ToInt32(ddlPlate4Size.Items[index].Value) != (int)CommonShared.Fields.OtherEntry)
                {
                    sizein = LineItemBL.SetCulture_ConvertDouble(Convert.ToString(CommonShared.dtPipeSize_Ref.Select("PipeSizeID = " + Convert.ToInt32(ddlPlate4Size.Items[index].Value))[0]["PipeSizeIn"]));
                    if (sizein < bodysize || sizein > tdensize)
                    {
                        ddlPlate4Size.Items[index].ForeColor = Color.Red;
                    }
                    else
                    {
                        ddlPlate4Size.Items[index].ForeColor = Color.Black;
                    }
                }
            }
            if (ddlPlate4Size.Items[ddlPlate4Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate4Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate4Size.DropDownListElement.TextBox.BackColor = Color.Transparent;
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// returns false. ReCalculateOrifice runs only after every check passes, and the method
        /// then returns true.
        /// </summary>
        private bool CalculateOrifice()
        {
            if (!LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist == true))
            {
                RadMessageBox.Show("No Service Condition Exists.", CommonShared.AppTitle);
                return false;
            }

            // A non-transparent fill on the main Calculate button is taken to mean the control
            // valve results are out of date, so the orifice calculation is refused until that has
            // been run.
            if (CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor != Color.Transparent)
            {
                if (LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist == true))
                {
                    RadMessageBox.Show("Please calculate for Control Valve first!", CommonShared.AppTitle);
                    return false;
                }
            }

            // A plate count with no selection or only blank text is rejected before any Cv is
            // examined.
            if (ddlNoOfPlates.SelectedValue == null || ddlNoOfPlates.Text.Trim() == "")
            {
                RadMessageBox.Show("Please select valid No. of Plates", CommonShared.AppTitle);
                ddlPlate1Cv.Focus();
                return false;
            }

            // Only an other-entry Cv is typed by the user, so only that case is parsed. TryParse
            // uses the current culture, so "12,5" may pass or fail depending on the locale.
            if (ddlPlate1Cv.SelectedValue != null && Convert.ToInt32(ddlPlate1Cv.SelectedValue) == (int)CommonShared.Fields.OtherEntry)
            {
                double cv = 0;
                bool isDigit = double.TryParse(ddlPlate1Cv.Text, out cv);
                if (!isDigit)
                {
                    RadMessageBox.Show("Please enter Valid Cv for Plate 1.", CommonShared.AppTitle);
                    ddlPlate1Cv.DropDownListElement.TextBox.Focus();
                    return false;
                }
            }

            // Plate 2's other-entry Cv is checked the same way. Hidden rows are checked too,
            // because no visibility test is made.
            if (ddlPlate2Cv.SelectedValue != null && Convert.ToInt32(ddlPlate2Cv.SelectedValue) == (int)CommonShared.Fields.OtherEntry)
            {
                double cv = 0;
                bool isDigit = double.TryParse(ddlPlate2Cv.Text, out cv);
                if (!isDigit)
                {
                    RadMessageBox.Show("Please enter Valid Cv for Plate 2.", CommonShared.AppTitle);
                    ddlPlate2Cv.DropDownListElement.TextBox.Focus();
                    return false;
                }
            }

            // Plate 3's other-entry Cv is checked the same way.
            if (ddlPlate3Cv.SelectedValue != null && Convert.ToInt32(ddlPlate3Cv.SelectedValue) == (int)CommonShared.Fields.OtherEntry)
            {
                double cv = 0;
                bool isDigit = double.TryParse(ddlPlate3Cv.Text, out cv);
                if (!isDigit)
                {
                    RadMessageBox.Show("Please enter Valid Cv for Plate 3.", CommonShared.AppTitle);
                    ddlPlate3Cv.DropDownListElement.TextBox.Focus();
                    return false;
                }
            }

            // Plate 4's other-entry Cv is the last check before recalculation.
            if (ddlPlate4Cv.SelectedValue != null && Convert.ToInt32(ddlPlate4Cv.SelectedValue) == (int)CommonShared.Fields.OtherEntry)
            {
                double cv = 0;
                bool isDigit = double.TryParse(ddlPlate4Cv.Text, out cv);
                if (!isDigit)
                {
                    RadMessageBox.Show("Please enter Valid Cv for Plate 4.", CommonShared.AppTitle);
                    ddlPlate4Cv.DropDownListElement.TextBox.Focus();
                    return false;
                }
            }
            ReCalculateOrifice();
            return true;
        }
        #endregion
    }
}
