/*
 * Fills the pipe-data fields of the line-item form and sets up the service-conditions grid. For
 * the outlet pipe, it reads the size, schedule and unit drop-downs, fetches outer diameter and
 * wall thickness through DesignDataBL, and sets the inner diameter to OD minus twice the wall. The
 * two schedule-fill methods rebind the inlet or outlet schedule list for a given size. They keep
 * the earlier choice when the new list still has it, and otherwise pick schedule 10027 in create
 * mode. BindPipeSizeWhenBlank picks an inlet pipe size from the spec's body size when none is
 * chosen. BindConditions builds the grid's columns, rows, labels and read-only cells, and in edit
 * mode shows saved inputs, runs the rule engine and then shows outputs.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

using AL.CPQ;
using AL.Common;
using AL.Common.DraviNo;
using AL.Properties;

using Shared;
using BL;
using BL.CPQ;
using RuleEngine;
using ISAValveSizing_v01;
using DL;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region " --DESIGN FUNCTIONS--"

        #region PIPE DATA TAB

        /// <summary>
        /// Works out the outlet OD, wall thickness and ID text boxes from the current drop-down
        /// choices. Nothing changes unless both outlet size and outlet schedule have a selected
        /// value. The ID is filled only when both OD and wall thickness come back non-blank.
        /// </summary>
        private void SetPipeOdWallThickness_Out()
        {
            if (ddlSizeOut.SelectedValue != null && ddlSchOut.SelectedValue != null)
            {
                // For a size value of 9999, the schedule mapping below is skipped and the OD
                // lookup always uses schedule 10027.
                if (Convert.ToInt32(ddlSizeOut.SelectedValue) != 9999)
                {
                    int iPipeSchedID = 0;

                    // Schedule 9999 is the entry the fill methods show as "Other"; for the OD
                    // lookup it is replaced by schedule 10027.
                    if (Convert.ToInt32(ddlSchOut.SelectedValue) == 9999)
                    {
                        iPipeSchedID = 10027; // STd Schedule for Hole in Wall
                    }
                    else
                    {
                        iPipeSchedID = Convert.ToInt32(ddlSchOut.SelectedValue.ToString());
                    }

                    // For unit 15017 with sizes 51080, 51106 or 206, and for unit 194 with sizes
                    // 50686, 50704 or 50731, the OD lookup gets schedule 0 whatever schedule is
                    // selected.
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)
                    {
                        // Half-inch sizes: no Sch L, and no Sch XXS for 0.375 OD
                        //2.06 OD Sch 160 Wall Thickness :0.218 & 1.80 OD Sch 160 Wall Thickness : 0.343
                        if (Convert.ToInt32(ddlSizeOut.SelectedValue) == 51080
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 51106
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 206)
                        {
                            iPipeSchedID = 0;
                        }
                    }
                    else if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 194)
                    {
                        if (Convert.ToInt32(ddlSizeOut.SelectedValue) == 50686
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 50704
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 50731)
                        {
                            iPipeSchedID = 0;
                        }
                    }

                    txtODOut.Text = DesignDataBL.GetODData(Convert.ToInt32(ddlSizeOut.SelectedValue.ToString()), iPipeSchedID, Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
                }
                else
                {
                    txtODOut.Text = DesignDataBL.GetODData(Convert.ToInt32(ddlSizeOut.SelectedValue.ToString()), 10027, Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
                }

                // if pipe size is "Other" and Size value is "blank", make the OD as "blank"
                if (ddlSizeOut.Text.Trim() == "")
                {
                    txtODOut.Text = "";
                    txtwallThickOut.Text = "";
                }
                else
                {
                    //Get the Thickness 
                    txtwallThickOut.Text = DesignDataBL.GetWallThickData(Convert.ToInt32(ddlSizeOut.SelectedValue.ToString())
                            , Convert.ToInt32(ddlSchOut.SelectedValue.ToString())
                            , Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()));
                }

                //Calculate the ID Here
                if (txtODOut.Text.Trim() == "" || txtwallThickOut.Text.Trim() == "")
                {
                    txtIDOut.Text = ""; return;
                }
                // Parsing uses the current culture; text that is not a number throws a
                // FormatException.
                double dTemp1 = Convert.ToDouble(txtODOut.Text);
                double dTemp2 = Convert.ToDouble(txtwallThickOut.Text);
                // Example: OD 4.5 and wall 0.237 give ID 4.5 − 2 × 0.237 = 4.026.
                txtIDOut.Text = Convert.ToString(dTemp1 - (2 * dTemp2));
            }
        }

        /// <summary>
        /// Rebinds the inlet schedule list for the given size id and unit, and tries to keep the
        /// schedule the user had. The current selection is read before DataSource is replaced,
        /// because rebinding can change SelectedValue.
        /// </summary>
        private void FillSchIn_SizeIn(int pipeSizeInID, int pipeSizeUnit)
        {
            int currentSelection = 0;
            if (ddlSchIn.SelectedValue != null)
            {
                currentSelection = Convert.ToInt32(ddlSchIn.SelectedValue.ToString());
            }

            // The new empty table is thrown away for the lookup result. When the lookup returns
            // null, nothing is rebound and the old list and selection stay.
            DataTable dtSchedule = new DataTable();
            dtSchedule = DesignDataBL.GetPipeScheduleData(pipeSizeInID, pipeSizeUnit);
            if (dtSchedule != null)
            {
                //Below code renames "NA" with "Other".
                dtSchedule.AsEnumerable()
                .Where(s => Convert.ToString(s["PipeSchedID"]).Equals(Convert.ToString(9999)))
                .ToList()
                .ForEach(D => D.SetField("PipeSchedule", "Other"));

                // Display and value members are set before DataSource so the new binding uses
                // these columns.
                ddlSchIn.DisplayMember = "PipeSchedule";
                ddlSchIn.ValueMember = "PipeSchedID";
                ddlSchIn.DataSource = dtSchedule;

                // The filter is built by concatenation. With no earlier selection,
                // currentSelection is 0 and only a row with id 0 would match. Example: earlier
                // 10027, and the new table has 10027, so it stays selected.
                DataRow[] drs = dtSchedule.Select("PipeSchedID = " + currentSelection).ToArray();
                if (drs.Count() > 0)
                {
                    ddlSchIn.SelectedValue = currentSelection;
                }
                else if (FormMode == CommonShared.FormMode.Create)
                {
                    //If the new size didn't have the schedule that is selected previously, then select the Std schedule 
                    ddlSchIn.SelectedValue = 10027; //Std Schedule for "Hole in the wall"
                }

                // This block runs only when the selected schedule value is 0. Then, for unit 15017
                // with inlet size 51080, 51106 or 206, or for unit 194 with inlet size 50686,
                // 50704 or 50731, the selection moves to 9999, the entry shown as "Other".
                if (ddlSchIn.SelectedValue != null && Convert.ToInt32(ddlSchIn.SelectedValue) == 0 && ddlPipeDataUnit.SelectedValue != null && ddlSchIn.SelectedValue != null)
                {
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)
                    {
                        // Half-inch sizes: no Sch L, and no Sch XXS for 0.375 OD
                        // 2.06 OD Sch 160 Wall Thickness : 0.218 & 1.80 OD Sch 160 Wall Thickness :0.343
                        if (Convert.ToInt32(ddlSchIn.SelectedValue) == 9999
                            || Convert.ToInt32(ddlSizeIn.SelectedValue) == 51080
                            || Convert.ToInt32(ddlSizeIn.SelectedValue) == 51106
                            || Convert.ToInt32(ddlSizeIn.SelectedValue) == 206)
                        {
                            ddlSchIn.SelectedValue = 9999;
                        }
                    }
                    else if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 194)
                    {
                        if ((Convert.ToInt32(ddlSchIn.SelectedValue) == 9999)
                            || (Convert.ToInt32(ddlSizeIn.SelectedValue) == 50686)
                            || (Convert.ToInt32(ddlSizeIn.SelectedValue) == 50704)
                            || (Convert.ToInt32(ddlSizeIn.SelectedValue) == 50731))
                        {
                            ddlSchIn.SelectedValue = 9999;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Outlet twin of FillSchIn_SizeIn, using ddlSchOut and ddlSizeOut with the same rules and
        /// ids. A change to one of the two should be made in the other as well.
        /// </summary>
        private void FillSchOut_SizeOut(int pipeSizeOutID, int pipeSizeUnit)
        {
            int currentSelection = 0;
            if (ddlSchOut.SelectedValue != null)
            {
                currentSelection = Convert.ToInt32(ddlSchOut.SelectedValue.ToString());
            }

            // A null lookup result leaves the outlet list and its selection unchanged.
            DataTable dtSchedule = new DataTable();
            dtSchedule = DesignDataBL.GetPipeScheduleData(pipeSizeOutID, pipeSizeUnit);
            if (dtSchedule != null)
            {
                //Below code renames "NA" with "Other".
                dtSchedule.AsEnumerable()
                .Where(s => Convert.ToString(s["PipeSchedID"]).Equals(Convert.ToString(9999)))
                .ToList()
                .ForEach(D => D.SetField("PipeSchedule", "Other"));

                ddlSchOut.DisplayMember = "PipeSchedule";
                ddlSchOut.ValueMember = "PipeSchedID";
                ddlSchOut.DataSource = dtSchedule;

                // Keeps the earlier outlet schedule when the rebound table still has it. An empty
                // selection becomes 0 in the filter.
                DataRow[] drs = dtSchedule.Select("PipeSchedID = " + currentSelection).ToArray();
                if (drs.Count() > 0)
                {
                    ddlSchOut.SelectedValue = currentSelection;
                }
                else if (FormMode == CommonShared.FormMode.Create)
                {
                    //If the new size didn't have the schedule that is selected previously, then select the Std schedule 
                    ddlSchOut.SelectedValue = 10027; //Std Schedule for "Hole in the wall"
                }

                // As on the inlet side, the size-specific move to 9999 happens only while the
                // selected outlet schedule value is 0.
                if (ddlSchOut.SelectedValue != null && Convert.ToInt32(ddlSchOut.SelectedValue) == 0 && ddlPipeDataUnit.SelectedValue != null && ddlSchOut.SelectedValue != null)
                {
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)
                    {
                        // Half-inch sizes: no Sch L, and no Sch XXS for 0.375 OD
                        // 2.06 OD Sch 160 Wall Thickness : 0.218 & 1.80 OD Sch 160 Wall Thickness :0.343
                        if (Convert.ToInt32(ddlSchOut.SelectedValue) == 9999
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 51080
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 51106
                            || Convert.ToInt32(ddlSizeOut.SelectedValue) == 206)
                        {
                            ddlSchOut.SelectedValue = 9999;
                        }
                    }
                    else if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 194)
                    {
                        if ((Convert.ToInt32(ddlSchOut.SelectedValue) == 9999)
                            || (Convert.ToInt32(ddlSizeOut.SelectedValue) == 50686)
                            || (Convert.ToInt32(ddlSizeOut.SelectedValue) == 50704)
                            || (Convert.ToInt32(ddlSizeOut.SelectedValue) == 50731))
                        {
                            ddlSchOut.SelectedValue = 9999;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is called when "Check Spec" event is fired only and always for the first PipeSize
        /// When the Pipe Size pick list in the Pipe Data tab is blank (when Spec is checked), then bind the pipe size from the Spec
        /// For Other pipe sizes, the "Check Spec" will set the body size and the Pipe size
        /// </summary>
        private void BindPipeSizeWhenBlank()
        {
            double bodySize = 0;
            // Only index 0 triggers the binding; any size the user has already picked is left
            // alone.
            if (ddlSizeIn.SelectedIndex == 0)
            {
                // Needs a non-empty spec set and a body-size attribute with a positive ValueId.
                // Otherwise nothing changes, not even the model's pipe size ids.
                if (LineItemBL.SpecSet.Count > 0 && LineItemBL.SpecSet[CommonShared.Attributes.cvBodySize] != null
                    && LineItemBL.SpecSet[CommonShared.Attributes.cvBodySize].ValueId > 0)
                {
                    string bodySizeText = CommonShared.GetString(LineItemBL.SpecSet[CommonShared.Attributes.cvBodySize].ValueId);
                    // The body size is read as display text from the string table and then turned
                    // into a number by BodySizeNum.
                    bodySize = LineItemBL.BodySizeNum(bodySizeText);

                    //Get the PipeSizeID based on the BodySize and schedule STD
                    DataRow dr = CommonShared.dtPipeSize_ForValveSizeCompare.Select("PipeSize >= " + bodySize.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".") + " AND PipeSchedID = " + 10027).FirstOrDefault();
                    if (dr != null)
                    {
                        // Inlet and outlet are both set to the same id, in ServiceConditions and
                        // in the PipeDataSize fields. When no row matches, the earlier
                        // inletPipeSizeId stays and is still used below.
                        LineItemBL.ServiceConditions.inletPipeSizeId = LineItemBL.ServiceConditions.outletPipeSizeId = LineItemBL.SetCulture_ConvertDouble(dr["PipeSizeID"].ToString());
                        LineItemBL.PipeDataSizeIn = LineItemBL.PipeDataSizeOut = Convert.ToInt32(LineItemBL.ServiceConditions.inletPipeSizeId);
                    }

                    int PipeSizeID = Convert.ToInt32(LineItemBL.ServiceConditions.inletPipeSizeId);
                    // Under unit 194 the drop-down values are PipeSizeMM_ID values, so the id is
                    // mapped through the table. When no row matches, the unmapped id is used.
                    if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue.ToString()) == 194)
                    {
                        DataRow pSize = CommonShared.dtPipeSize_ForValveSizeCompare.Select("PipeSizeID = " + PipeSizeID + " AND PipeSchedID = " + 10027).FirstOrDefault();
                        if (pSize != null)
                        {
                            PipeSizeID = Convert.ToInt32(pSize["PipeSizeMM_ID"]);
                        }
                    }
                    // Only the inlet drop-down is set here, though the model's outlet id was
                    // updated above.
                    ddlSizeIn.SelectedValue = PipeSizeID;
                }
            }
        }

        #endregion

        #region " --LINE CONDITIONS--"

        /// <summary>
        /// Builds the service-conditions grid and its related controls by appending columns and
        /// rows, so each call adds another full set. In edit mode it loads saved values and
        /// results; in create mode it marks the result tabs as not yet done.
        /// </summary>
        private void BindConditions()
        {
            // The custom trim group is shown whether or not special trim is checked.
            radgrpCustomTrim.Visible = true;/* always show even if "My Trim" unchecked */;
            chkSpecialTrim.Checked = LineItemBL.IsSpecialTrim; //binds the data for the first time only

            // The calculation type is set on the model before any inputs are shown or rules are
            // run.
            LineItemBL.ServiceConditions.calculationType = 8006;

            #region " -Set Some txtboxes as ReadOnly and UOMs as centre-align-"

            // RR and RN are for display only; the gray fill shows users they can't be typed into.
            txtRR.ReadOnly = true;              //Must always be set as ReadOnly
            txtRN.ReadOnly = true;
            txtRR.TextBoxElement.Fill.BackColor = System.Drawing.Color.LightGray;
            txtRR.TextBoxElement.TextBoxItem.BackColor = System.Drawing.Color.LightGray;
            txtRN.TextBoxElement.Fill.BackColor = System.Drawing.Color.LightGray;
            txtRN.TextBoxElement.TextBoxItem.BackColor = System.Drawing.Color.LightGray;

            txtRR.TextAlign = HorizontalAlignment.Right;
            txtRN.TextAlign = HorizontalAlignment.Right;
            txtODIn.TextAlign = HorizontalAlignment.Right;
            txtODOut.TextAlign = HorizontalAlignment.Right;
            txtwallThickIn.TextAlign = HorizontalAlignment.Right;
            txtwallThickOut.TextAlign = HorizontalAlignment.Right;
            txtIDIn.TextAlign = HorizontalAlignment.Right;
            txtIDOut.TextAlign = HorizontalAlignment.Right;
            txtMinPress.TextAlign = HorizontalAlignment.Right;
            txtMaxPress.TextAlign = HorizontalAlignment.Right;
            txtMinTemp.TextAlign = HorizontalAlignment.Right;
            txtMaxTemp.TextAlign = HorizontalAlignment.Right;
            txtOtherPipeSizeIn.TextAlign = HorizontalAlignment.Right;        // Unit 'MM'/'Inch' 
            txtOtherPipeSizeOut.TextAlign = HorizontalAlignment.Right;       // Unit 'MM'/'Inch'

            #endregion

            #region " --ADD GRID COLUMNS--"

            // Column layout: column 0 holds row labels (read-only), column 1 a combo column named
            // from string 4023, then one column per service condition.
            rgvServiceConditions.TableElement.TableHeaderHeight = 24;

            rgvServiceConditions.Columns.Add(CommonShared.GetString(4022));
            rgvServiceConditions.Columns[0].ReadOnly = true;

            GridViewComboBoxColumn combo = new GridViewComboBoxColumn(CommonShared.GetString(4023), CommonShared.GetString(4023));
            rgvServiceConditions.Columns.Add(combo);

            foreach (ServiceCondition sc in LineItemBL.ServiceConditions)
            {
                // Each condition column is keyed by name plus number, so two conditions with the
                // same name stay separate; the header shows only the name.
                rgvServiceConditions.Columns.Add(sc.CondName + sc.CondNumber);
                rgvServiceConditions.Columns[sc.CondName + sc.CondNumber].HeaderText = sc.CondName; 
            }

            // One row is added for each gridRowIndex member. Later code reaches rows by fixed
            // index up to 27, so the enum needs at least 28 members.
            for (int i = 0; i < Enum.GetNames(typeof(gridRowIndex)).Length; i++)
            {
                rgvServiceConditions.Rows.AddNew();
            }
            foreach (GridViewRowInfo row in rgvServiceConditions.Rows)
            {
                row.Height = 20;
            }

            // Widths by position: label column 130, combo column 108, each condition column 84 and
            // right-aligned for numbers.
            foreach (GridViewDataColumn column in rgvServiceConditions.Columns)
            {
                if (column.Index == 0)
                {
                    column.Width = 130;
                    column.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                }
                else if (column.Index == 1)
                {
                    column.Width = 108;
                    column.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                }
                else
                {
                    column.Width = 84;
                    column.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                }
            }

            rgvServiceConditions_SetRowLabels();

            #endregion

            #region " --SET SOME CELLS AS READ ONLY--"

            // Starts at 2 to skip the label and combo columns. Row 27 is editable in the condition
            // columns only when special trim is checked.
            for (int condition = 2; condition < rgvServiceConditions.Columns.Count; condition++)
            {
                if (chkSpecialTrim.Checked)
                {
                    rgvServiceConditions.Rows[27].Cells[condition].ReadOnly = false; //Readonly for "√RD" input in "In/Out Conditions"
                }
                else
                {
                    rgvServiceConditions.Rows[27].Cells[condition].ReadOnly = true;
                }
            }
            // UOM values are filled after the rows and labels exist, since they write into grid
            // cells.
            rgvServiceConditions_SetUOMValues();
            CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = System.Drawing.Color.Transparent;
            rpvpOrifice.Image = Resources.Hyphen_gray;

            // In edit mode, the saved custom trim values are copied into CommonShared first. The
            // saved inputs are then shown, the rules run on LineItemBL, and only then are the
            // outputs shown, so they reflect that run.
            if (FormMode == CommonShared.FormMode.Edit)
            {
                CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim;
                if (CommonShared.IsCustomTrim)
                {/* Need CommonShared Var for custom trim input error message*/
                    CommonShared.CustomRatedCv = LineItemBL.CustomRatedCv;
                    CommonShared.CustomFl = LineItemBL.CustomFl;
                    CommonShared.CustomSigmaMR = LineItemBL.CustomSigmaMR;
                    CommonShared.CustomXt = LineItemBL.CustomXt;
                    CommonShared.CustomFd = LineItemBL.CustomFd;
                }
                rgvServiceConditions_DisplayInputs();
                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, false, false);
                rgvServiceConditions_DisplayOutputs();
                rgvServiceConditions_SetFluidStateDetails(-1, false);
            }
            else
            {
                // In create mode every result tab shows the cross image, and the fluid-state call
                // is made with its flag set to true.
                rpvpSizing.Image = Resources.Cross;
                rpvpNoise.Image = Resources.Cross;
                rpvpFlowCurve.Image = Resources.Cross;
                rpvpDrawing.Image = Resources.Cross;
                rpvpCavitation.Image = Resources.Cross;
                rgvServiceConditions_SetFluidStateDetails(-1, true);
            }

            // Pinning the label and combo columns keeps them in view while the condition columns
            // scroll sideways.
            rgvServiceConditions.Columns[0].IsPinned = true; rgvServiceConditions.Columns[1].IsPinned = true;/* freez pane for quick-look*/
            // UOM read-only states are applied last, after any edit-mode display has filled the
            // grid.
            rgvServiceConditions_SetUOMReadOnly();
            #endregion
        }
      
        /// <summary>
        /// Writes each row's label into column 0, mostly from the string table by id. Row 5 uses
        /// fixed English text instead. Each line targets its own row, so their order has no effect.
        /// Rows 0 to 27 must already exist.
        /// </summary>
        private void rgvServiceConditions_SetRowLabels()
        {
            rgvServiceConditions.Rows[1].Cells[0].Value = CommonShared.GetString(4001);
            rgvServiceConditions.Rows[0].Cells[0].Value = CommonShared.GetString(4000);
            rgvServiceConditions.Rows[2].Cells[0].Value = CommonShared.GetString(4002);
            rgvServiceConditions.Rows[3].Cells[0].Value = CommonShared.GetString(4003);
            rgvServiceConditions.Rows[4].Cells[0].Value = CommonShared.GetString(4004);
            rgvServiceConditions.Rows[6].Cells[0].Value = CommonShared.GetString(4005);
            rgvServiceConditions.Rows[7].Cells[0].Value = CommonShared.GetString(63041);
            rgvServiceConditions.Rows[8].Cells[0].Value = CommonShared.GetString(4008);
            rgvServiceConditions.Rows[9].Cells[0].Value = CommonShared.GetString(4011);
            rgvServiceConditions.Rows[10].Cells[0].Value = CommonShared.GetString(4010);
            rgvServiceConditions.Rows[11].Cells[0].Value = CommonShared.GetString(4012);
            rgvServiceConditions.Rows[12].Cells[0].Value = CommonShared.GetString(4013);
            rgvServiceConditions.Rows[13].Cells[0].Value = CommonShared.GetString(4007);
            rgvServiceConditions.Rows[14].Cells[0].Value = CommonShared.GetString(4017);
            rgvServiceConditions.Rows[15].Cells[0].Value = CommonShared.GetString(4041);
            rgvServiceConditions.Rows[16].Cells[0].Value = CommonShared.GetString(4080);
            rgvServiceConditions.Rows[17].Cells[0].Value = CommonShared.GetString(4021);
            rgvServiceConditions.Rows[18].Cells[0].Value = CommonShared.GetString(4014);
            rgvServiceConditions.Rows[19].Cells[0].Value = CommonShared.GetString(63052);
            rgvServiceConditions.Rows[20].Cells[0].Value = CommonShared.GetString(4042);
            rgvServiceConditions.Rows[5].Cells[0].Value = "Diffuser Inlet Pressure";
            rgvServiceConditions.Rows[21].Cells[0].Value = CommonShared.GetString(4019);
            rgvServiceConditions.Rows[22].Cells[0].Value = CommonShared.GetString(4043);
            rgvServiceConditions.Rows[23].Cells[0].Value = CommonShared.GetString(4044);
            rgvServiceConditions.Rows[24].Cells[0].Value = CommonShared.GetString(4045);
            rgvServiceConditions.Rows[25].Cells[0].Value = CommonShared.GetString(4018);
            rgvServiceConditions.Rows[26].Cells[0].Value = CommonShared.GetString(506);
            rgvServiceConditions.Rows[27].Cells[0].Value = CommonShared.GetString(4046);
        }  

        #endregion

        #endregion
    }
}
