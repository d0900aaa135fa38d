/*
 * Loads and restores the orifice-plate section of the line item form: the plate-count list, four
 * plate-size lists and four plate Cv lists, plus the orifice results grid. BindOrificeGridsData is
 * the entry point: it fills the plate-count list, builds the size lists through
 * SetOrificeDropdowns (which in turn rebuilds the Cv lists), and only when an orifice plate is
 * accepted calls BindOrificeData to put the saved selections back. Selections are kept in
 * LineItemBL, and each Cv list is rebuilt from the Cv row of the size chosen in the matching size
 * list, so sizes must be bound and selected before Cv lists are built.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using Shared;
using static Shared.CommonShared;
using AL.Common;
using AL.Common.DraviNo;
using AL.CPQ.Forms;

using BL.Common;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Orifice

        /// <summary>
        /// Restores the saved orifice selections only while ISLoad is set; outside loading only the
        /// grid and header results are refreshed. The accepted case restores count, sizes and Cv
        /// values, then sets each Cv list's style and colour; otherwise the count resets and the
        /// calculate button is coloured red.
        /// </summary>
        private void BindOrificeData()
        {
            if (ISLoad)
            {
                if (LineItemBL.IsOrificePlateAccepted == 1)
                {
                    // Count is applied first so that NoOfSizeCvControlsPopulation below runs
                    // against the restored count before the size values are set.
                    ddlNoOfPlates.SelectedValue = LineItemBL.Orifice_NumberOfPlatesID;
                    if (LineItemBL.Orifice_NumberOfPlatesID > 0)
                    {
                        // The plate count is parsed from the string GetString returns for the
                        // selected ID, so that string must be numeric or Convert.ToInt16 throws.
                        LineItemBL.Orifice_NumberOfPlates = Convert.ToInt16(Shared.CommonShared.GetString(LineItemBL.Orifice_NumberOfPlatesID));
                        // A restored count clears the calculate button's fill, the opposite of the
                        // red fill set when no plate is accepted.
                        btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.Transparent;
                    }
                    NoOfSizeCvControlsPopulation();
                    ddlPlate1Size.SelectedValue = LineItemBL.Orifice_Plate1SizeID;
                    ddlPlate2Size.SelectedValue = LineItemBL.Orifice_Plate2SizeID;
                    ddlPlate3Size.SelectedValue = LineItemBL.Orifice_Plate3SizeID;
                    ddlPlate4Size.SelectedValue = LineItemBL.Orifice_Plate4SizeID;

                    // Looks up the saved Cv by its text among the list items. When no item
                    // matches, SelectedValue stays null and the 9999 entry is selected instead,
                    // with the saved number kept as the typed text so it is not lost.
                    ddlPlate1Cv.SelectedIndex = ddlPlate1Cv.Items.IndexOf(LineItemBL.Orifice_Plate1CvValue.ToString());
                    if (ddlPlate1Cv.SelectedValue == null)
                    {
                        ddlPlate1Cv.SelectedIndex = ddlPlate1Cv.Items.IndexOf(Shared.CommonShared.GetString(9999));
                        ddlPlate1Cv.SelectedValue = 9999;
                        ddlPlate1Cv.Text = LineItemBL.Orifice_Plate1CvValue.ToString();
                    }

                    ddlPlate2Cv.SelectedIndex = ddlPlate2Cv.Items.IndexOf(LineItemBL.Orifice_Plate2CvValue.ToString());
                    if (ddlPlate2Cv.SelectedValue == null)
                    {
                        ddlPlate2Cv.SelectedIndex = ddlPlate2Cv.Items.IndexOf(Shared.CommonShared.GetString(9999));
                        ddlPlate2Cv.SelectedValue = 9999;
                        ddlPlate2Cv.Text = LineItemBL.Orifice_Plate2CvValue.ToString();
                    }


                    ddlPlate3Cv.SelectedIndex = ddlPlate3Cv.Items.IndexOf(LineItemBL.Orifice_Plate3CvValue.ToString());
                    if (ddlPlate3Cv.SelectedValue == null)
                    {
                        ddlPlate3Cv.SelectedIndex = ddlPlate3Cv.Items.IndexOf(Shared.CommonShared.GetString(9999));
                        ddlPlate3Cv.SelectedValue = 9999;
                        ddlPlate3Cv.Text = LineItemBL.Orifice_Plate3CvValue.ToString();
                    }


                    ddlPlate4Cv.SelectedIndex = ddlPlate4Cv.Items.IndexOf(LineItemBL.Orifice_Plate4CvValue.ToString());
                    if (ddlPlate4Cv.SelectedValue == null)
                    {
                        ddlPlate4Cv.SelectedIndex = ddlPlate4Cv.Items.IndexOf(Shared.CommonShared.GetString(9999));
                        ddlPlate4Cv.SelectedValue = 9999;
                        ddlPlate4Cv.Text = LineItemBL.Orifice_Plate4CvValue.ToString();
                    }

                    // Coloring of other item dropdowns -- Start
                    if (Convert.ToInt32(ddlPlate1Cv.SelectedValue) == 9999)
                    {
                        // The 9999 entry switches the list to DropDown so its text can be edited,
                        // and marks it yellow on the fill, text box and editable element; any
                        // other entry goes back to the select-only DropDownList style with
                        // transparent colours.
                        ddlPlate1Cv.DropDownStyle = RadDropDownStyle.DropDown;
                        ddlPlate1Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Yellow;
                        ddlPlate1Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                        ddlPlate1Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                    }
                    else
                    {
                        ddlPlate1Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                        ddlPlate1Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Transparent;
                        ddlPlate1Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                        ddlPlate1Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;
                    }

                    if (Convert.ToInt32(ddlPlate2Cv.SelectedValue) == 9999)
                    {
                        ddlPlate2Cv.DropDownStyle = RadDropDownStyle.DropDown;
                        ddlPlate2Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Yellow;
                        ddlPlate2Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                        ddlPlate2Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                    }
                    else
                    {
                        ddlPlate2Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                        ddlPlate2Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Transparent;
                        ddlPlate2Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                        ddlPlate2Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;
                    }

                    if (Convert.ToInt32(ddlPlate3Cv.SelectedValue) == 9999)
                    {
                        ddlPlate3Cv.DropDownStyle = RadDropDownStyle.DropDown;
                        ddlPlate3Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Yellow;
                        ddlPlate3Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                        ddlPlate3Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                    }
                    else
                    {
                        ddlPlate3Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                        ddlPlate3Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Transparent;
                        ddlPlate3Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                        ddlPlate3Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;
                    }

                    if (Convert.ToInt32(ddlPlate4Cv.SelectedValue) == 9999)
                    {
                        ddlPlate4Cv.DropDownStyle = RadDropDownStyle.DropDown;
                        ddlPlate4Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Yellow;
                        ddlPlate4Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                        ddlPlate4Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                    }
                    else
                    {
                        ddlPlate4Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                        ddlPlate4Cv.DropDownListElement.TextBox.Fill.BackColor = Color.Transparent;
                        ddlPlate4Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                        ddlPlate4Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;
                    }
                    // Coloring of other item dropdowns -- end

                    SetOrificeCount();

                }
                else
                {
                    // No accepted plate: the count falls back to the first entry and the calculate
                    // button gets a red fill (255, 102, 102).
                    ddlNoOfPlates.SelectedIndex = 0;
                    btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);

                }

            }
            // Runs on every call, loading or not, so the grid and header results always reflect
            // the current service conditions.
            BindOrificeGridData();
            LoadOrificeHeaderResults();
        }

        /// <summary>
        /// Rebinds the grid to the orifice detail table held in the service conditions.
        /// </summary>
        private void BindOrificeGridData()
        {
            // Clearing the source first drops the grid's current binding before the same table
            // reference is assigned again.
            rgvOrificeDetails.DataSource = null;
            rgvOrificeDetails.DataSource = LineItemBL.ServiceConditions.dtOrificeDataDetails;
            rgvOrificeDetails.Refresh();
        }

        /// <summary>
        /// It is use for binding orifice grid data
        /// </summary>
        private void BindOrificeGridsData()
        {
            // Plate-count choices come from CommonBL for the current language; the text column is
            // shown and StringID is the value that Orifice_NumberOfPlatesID is matched against.
            var dtNoOfPlates = BL.CPQ.CommonBL.NoOfPlates(Convert.ToInt32(Shared.CommonShared.CurrentLanguage));
            ddlNoOfPlates.DisplayMember = "String";
            ddlNoOfPlates.ValueMember = "StringID";
            ddlNoOfPlates.DataSource = dtNoOfPlates;
            ddlNoOfPlates.Padding = new Padding(5, 0, 0, 0);

            // Size and Cv lists must exist before BindOrificeData tries to select saved values in
            // them.
            SetOrificeDropdowns();

            if (LineItemBL.IsOrificePlateAccepted == 1)
            {
                BindOrificeData();

            }
            SetOrificeStatusImages();
            SetOrificeSpecAttributes();
        }

        /// <summary>
        /// It is use for orifice dropdowns
        /// </summary>
        private void SetOrificeDropdowns()
        {
            // Builds the four plate-size lists from the pipe size table and selects a size in
            // each, then rebuilds the Cv lists for those sizes. Rows whose PipeSizeID is 9999 get
            // "Other" written into PipeSizeIn before copying.
            var dt = DesignDataBL.GetPipeSizeData();
            var item = dt.AsEnumerable().Where(s => Convert.ToString(s["PipeSizeID"]).Equals(Convert.ToString(9999))).ToList();
            item.ForEach(D => { D.SetField("PipeSizeIn", "Other"); });
            DataTable Plate_dt = new DataTable();
            // Clone copies only the schema, so the object array below must list values in the same
            // column order as the pipe size table.
            Plate_dt = dt.Clone();
            // Copies every row except the last one of the source table. PipeSizePrintDesc has each
            // "." replaced by the current culture's decimal separator, for example "1.5" shows as
            // "1,5" under a culture that uses a comma.
            for (int item1 = 0; item1 < dt.Rows.Count - 1; item1++)
            {
                Plate_dt.Rows.Add(new object[] {
                      dt.Rows[item1]["PipeSizeMM"].ToString(),
                      Convert.ToInt16(dt.Rows[item1]["Rank"]),
                      Convert.ToInt32(dt.Rows[item1]["PipeSizeID"]), 
                      dt.Rows[item1]["PipeSize"].ToString(),
                      dt.Rows[item1]["PipeSizeIn"].ToString(),
                      dt.Rows[item1]["PipeSizePrintDesc"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator),
                       Convert.ToInt32(dt.Rows[item1]["PipeSizeMM_ID"])  });
            }



            string PipeSizeID = "PipeSizeID";
            // Default size is the PipeSizeID whose print description equals the outlet size text;
            // single quotes are doubled for the filter expression. Indexing [0] expects a match
            // and throws if the text is not found in dtPipeSize_Ref.
            int iSelectedValue = Convert.ToInt32(Convert.ToString(Shared.CommonShared.dtPipeSize_Ref.Select("PipeSizePrintDesc = '" + ddlSizeOut.Text.Replace("'", "''") + "'")[0]["PipeSizeID"]));

            // In metric units the default is replaced by the plate row whose PipeSizeMM_ID equals
            // PipeDataSizeOut; if none matches, the outlet-text default stays.
            if (ddlPipeDataUnit.SelectedValue != null && Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()) == (int)PipeSizeUnit.Metric)
            {
                var dtPipeSizeUnit_Ref = Plate_dt.Select("PipeSizeMM_ID = " + LineItemBL.PipeDataSizeOut).FirstOrDefault();
                if (dtPipeSizeUnit_Ref != null)
                    iSelectedValue = Convert.ToInt32(dtPipeSizeUnit_Ref["PipeSizeID"]);

            }

            // Saved IDs are read before any binding so the selections below use the stored values.
            int plate1SizeID = LineItemBL.Orifice_Plate1SizeID;
            int plate2SizeID = LineItemBL.Orifice_Plate2SizeID;
            int plate3SizeID = LineItemBL.Orifice_Plate3SizeID;
            int plate4SizeID = LineItemBL.Orifice_Plate4SizeID;

            // Lists are bound only once, when they have no source yet; later calls only change the
            // selection. Plate 1 takes the table itself and the others take copies, so each list
            // has its own table.
            if (ddlPlate1Size.DataSource == null)
            {
                ddlPlate1Size.DisplayMember = "PipeSizePrintDesc";
                ddlPlate1Size.ValueMember = PipeSizeID;
                ddlPlate1Size.DataSource = Plate_dt;
            }
            if (ddlPlate2Size.DataSource == null)
            {
                ddlPlate2Size.DisplayMember = "PipeSizePrintDesc";
                ddlPlate2Size.ValueMember = PipeSizeID;
                ddlPlate2Size.DataSource = Plate_dt.Copy();
            }
            if (ddlPlate3Size.DataSource == null)
            {
                ddlPlate3Size.DisplayMember = "PipeSizePrintDesc";
                ddlPlate3Size.ValueMember = PipeSizeID;
                ddlPlate3Size.DataSource = Plate_dt.Copy();
            }
            if (ddlPlate4Size.DataSource == null)
            {
                ddlPlate4Size.DisplayMember = "PipeSizePrintDesc";
                ddlPlate4Size.ValueMember = PipeSizeID;
                ddlPlate4Size.DataSource = Plate_dt.Copy();
            }

            // A saved size above 0 wins; 0 or less means nothing saved, so the default size is
            // used. Example: saved IDs 12, 0, 0, 0 give plate 1 size 12 and plates 2 to 4 the
            // outlet default.
            ddlPlate1Size.SelectedValue = plate1SizeID > 0 ? plate1SizeID : iSelectedValue;
            ddlPlate2Size.SelectedValue = plate2SizeID > 0 ? plate2SizeID : iSelectedValue;
            ddlPlate3Size.SelectedValue = plate3SizeID > 0 ? plate3SizeID : iSelectedValue;
            ddlPlate4Size.SelectedValue = plate4SizeID > 0 ? plate4SizeID : iSelectedValue;

            SetOrifice_PlateCvDropdowns();

            HighlightInvalidPlateSize();
        }

        /// <summary>
        /// It is use for orifice Plate Cv dropdowns
        /// </summary>
        private void SetOrifice_PlateCvDropdowns()
        {
            // Saved Cv values are read before the Cv lists are rebuilt so they can be re-selected
            // afterwards.
            double plate1CvValue = LineItemBL.Orifice_Plate1CvValue;
            double plate2CvValue = LineItemBL.Orifice_Plate2CvValue;
            double plate3CvValue = LineItemBL.Orifice_Plate3CvValue;
            double plate4CvValue = LineItemBL.Orifice_Plate4CvValue;

            SetOrifice_PlateCv1Dropdown();
            SetOrifice_PlateCv2Dropdown();
            SetOrifice_PlateCv3Dropdown();
            SetOrifice_PlateCv4Dropdown();


            // A saved Cv above 0 is looked up by text; otherwise plate 1 takes the first entry and
            // each later plate copies the previous plate's index. Example: plate 1 saved at index
            // 2, plates 2 to 4 unsaved, so all take index 2 of their own lists, which may hold
            // different values.
            ddlPlate1Cv.SelectedIndex = plate1CvValue > 0 ? ddlPlate1Cv.Items.IndexOf(plate1CvValue.ToString()) : 0;
            ddlPlate2Cv.SelectedIndex = plate2CvValue > 0 ? ddlPlate2Cv.Items.IndexOf(plate2CvValue.ToString()) : ddlPlate1Cv.SelectedIndex;
            ddlPlate3Cv.SelectedIndex = plate3CvValue > 0 ? ddlPlate3Cv.Items.IndexOf(plate3CvValue.ToString()) : ddlPlate2Cv.SelectedIndex;
            ddlPlate4Cv.SelectedIndex = plate4CvValue > 0 ? ddlPlate4Cv.Items.IndexOf(plate4CvValue.ToString()) : ddlPlate3Cv.SelectedIndex;

        }

        /// <summary>
        /// It is use for orifice Plate Cv1 dropdowns
        /// </summary>
        private void SetOrifice_PlateCv1Dropdown()
        {
            // Stores the plate 1 size in both LineItemBL and the service conditions, then builds
            // the Cv list from that size's Cv row. If no row matches the size, the list keeps its
            // previous source.
            LineItemBL.Orifice_Plate1SizeID = LineItemBL.ServiceConditions.Orifice_Plate1SizeID = Convert.ToInt32(ddlPlate1Size.SelectedValue);
            DataRow dtSizeValues = Shared.CommonShared.dtFlowCoefficients_PlateCV.Select(" Sizemm_ID = " + LineItemBL.Orifice_Plate1SizeID).FirstOrDefault();

            if (dtSizeValues != null)
            {
                // Columns added without a type are string columns. CV4 is added first with ID 1,
                // down to CV1 with ID 4, skipping any value of 0 or less. Example: CV4 0, CV3 5,
                // CV2 8, CV1 12 gives rows (2, 5), (3, 8), (4, 12), then the 9999 entry.
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("CvID");
                dtTemp.Columns.Add("Cv");
                if (Convert.ToDouble(dtSizeValues["CV4"]) > 0)
                {
                    dtTemp.Rows.Add(1, Convert.ToDouble(dtSizeValues["CV4"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV3"]) > 0)
                {
                    dtTemp.Rows.Add(2, Convert.ToDouble(dtSizeValues["CV3"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV2"]) > 0)
                {
                    dtTemp.Rows.Add(3, Convert.ToDouble(dtSizeValues["CV2"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV1"]) > 0)
                {
                    dtTemp.Rows.Add(4, Convert.ToDouble(dtSizeValues["CV1"]));
                }

                // The 9999 entry is always appended last, after the real Cv values.
                dtTemp.Rows.Add(9999, Shared.CommonShared.GetString(9999));

                ddlPlate1Cv.DisplayMember = "Cv";
                ddlPlate1Cv.ValueMember = "CvID";
                ddlPlate1Cv.DataSource = dtTemp.Copy();

            }
        }

        /// <summary>
        /// It is use for orifice Plate Cv2 dropdowns
        /// </summary>
        private void SetOrifice_PlateCv2Dropdown()
        {
            // Same steps as the plate 1 list, driven by the plate 2 size; the size ID is written
            // to LineItemBL and the service conditions before the lookup.
            LineItemBL.Orifice_Plate2SizeID = LineItemBL.ServiceConditions.Orifice_Plate2SizeID = Convert.ToInt32(ddlPlate2Size.SelectedValue);
            DataRow dtSizeValues = Shared.CommonShared.dtFlowCoefficients_PlateCV.Select(" Sizemm_ID = " + LineItemBL.Orifice_Plate2SizeID).FirstOrDefault();

            if (dtSizeValues != null)
            {
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("CvID");
                dtTemp.Columns.Add("Cv");
                if (Convert.ToDouble(dtSizeValues["CV4"]) > 0)
                {
                    dtTemp.Rows.Add(1, Convert.ToDouble(dtSizeValues["CV4"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV3"]) > 0)
                {
                    dtTemp.Rows.Add(2, Convert.ToDouble(dtSizeValues["CV3"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV2"]) > 0)
                {
                    dtTemp.Rows.Add(3, Convert.ToDouble(dtSizeValues["CV2"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV1"]) > 0)
                {
                    dtTemp.Rows.Add(4, Convert.ToDouble(dtSizeValues["CV1"]));
                }
                dtTemp.Rows.Add(9999, Shared.CommonShared.GetString(9999));

                ddlPlate2Cv.DisplayMember = "Cv";
                ddlPlate2Cv.ValueMember = "CvID";
                ddlPlate2Cv.DataSource = dtTemp.Copy();

            }

        }

        /// <summary>
        /// It is use for orifice Plate Cv3 dropdowns
        /// </summary>
        private void SetOrifice_PlateCv3Dropdown()
        {
            // Same steps as the plate 1 list, driven by the plate 3 size and filling the plate 3
            // Cv list.
            LineItemBL.Orifice_Plate3SizeID = LineItemBL.ServiceConditions.Orifice_Plate3SizeID = Convert.ToInt32(ddlPlate3Size.SelectedValue);
            DataRow dtSizeValues = Shared.CommonShared.dtFlowCoefficients_PlateCV.Select(" Sizemm_ID = " + LineItemBL.Orifice_Plate3SizeID).FirstOrDefault();
            if (dtSizeValues != null)
            {
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("CvID");
                dtTemp.Columns.Add("Cv");
                if (Convert.ToDouble(dtSizeValues["CV4"]) > 0)
                {
                    dtTemp.Rows.Add(1, Convert.ToDouble(dtSizeValues["CV4"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV3"]) > 0)
                {
                    dtTemp.Rows.Add(2, Convert.ToDouble(dtSizeValues["CV3"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV2"]) > 0)
                {
                    dtTemp.Rows.Add(3, Convert.ToDouble(dtSizeValues["CV2"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV1"]) > 0)
                {
                    dtTemp.Rows.Add(4, Convert.ToDouble(dtSizeValues["CV1"]));
                }
                dtTemp.Rows.Add(9999, Shared.CommonShared.GetString(9999));

                ddlPlate3Cv.DisplayMember = "Cv";
                ddlPlate3Cv.ValueMember = "CvID";
                ddlPlate3Cv.DataSource = dtTemp.Copy();

            }
        }

        /// <summary>
        /// It is use for orifice Plate Cv4 dropdowns
        /// </summary>
        private void SetOrifice_PlateCv4Dropdown()
        {
            // Same steps as the plate 1 list, driven by the plate 4 size and filling the plate 4
            // Cv list.
            LineItemBL.Orifice_Plate4SizeID = LineItemBL.ServiceConditions.Orifice_Plate4SizeID = Convert.ToInt32(ddlPlate4Size.SelectedValue);
            DataRow dtSizeValues = Shared.CommonShared.dtFlowCoefficients_PlateCV.Select("Sizemm_ID = " + LineItemBL.Orifice_Plate4SizeID).FirstOrDefault();

            if (dtSizeValues != null)
            {
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("CvID");
                dtTemp.Columns.Add("Cv");
                if (Convert.ToDouble(dtSizeValues["CV4"]) > 0)
                {
                    dtTemp.Rows.Add(1, Convert.ToDouble(dtSizeValues["CV4"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV3"]) > 0)
                {
                    dtTemp.Rows.Add(2, Convert.ToDouble(dtSizeValues["CV3"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV2"]) > 0)
                {
                    dtTemp.Rows.Add(3, Convert.ToDouble(dtSizeValues["CV2"]));
                }
                if (Convert.ToDouble(dtSizeValues["CV1"]) > 0)
                {
                    dtTemp.Rows.Add(4, Convert.ToDouble(dtSizeValues["CV1"]));
                }
                dtTemp.Rows.Add(9999, Shared.CommonShared.GetString(9999));

                ddlPlate4Cv.DisplayMember = "Cv";
                ddlPlate4Cv.ValueMember = "CvID";
                ddlPlate4Cv.DataSource = dtTemp.Copy();
            }
        }

        /// <summary>
        /// It is use for orifice grid Formating
        /// </summary>
        private void OrificeGridFormatting()
        {
            // Does nothing until the grid has columns, so it only takes effect after a data source
            // has been bound.
            if (rgvOrificeDetails != null && rgvOrificeDetails.ColumnCount > 0)
            {
                rgvOrificeDetails.TableElement.TableHeaderHeight = 24;
                int columnWidth = 130;
                // The loop below sets column 0 to 170, so that is the width the first column ends
                // with.
                rgvOrificeDetails.Columns[0].Width = columnWidth;
                rgvOrificeDetails.ReadOnly = true;
                foreach (var column in rgvOrificeDetails.Columns)
                {

                    // The first two columns are left aligned labels; every other column is right
                    // aligned and 100 wide.
                    if (column.Index == 0)
                    {
                        column.Width = 170;
                        column.TextAlignment = ContentAlignment.MiddleLeft;
                        continue;
                    }
                    else if (column.Index == 1)
                    {
                        column.Width = 50;
                        column.TextAlignment = ContentAlignment.MiddleLeft;
                        continue;
                    }
                    else
                        column.Width = 100;
                    // Only columns from index 2 on get here, because the first two branches
                    // continue before this line.
                    column.TextAlignment = ContentAlignment.MiddleRight;
                }


            }
        }

        #endregion
    }
}
