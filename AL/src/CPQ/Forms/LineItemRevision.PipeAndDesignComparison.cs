/*
 * Builds two side-by-side revision comparisons for the line item selected in
 * CommonAL.ProjectManager.radGridLineitems: one for pipe line data and one for design conditions.
 * Each method resets the columns of rgvLineItemRevPrevious, fetches the same line item at two
 * revision numbers through CommonBL, and fills a fixed-shape DataTable with one row per attribute.
 * Each row holds the latest text, the previous text, the attribute label and an IsValueChanged
 * flag. A section node under "Sizing" in trvCompareLineItem is then painted red if any flag is
 * true, otherwise black. Both methods read the grid's CurrentRow, so a line item must be selected
 * before either is called.
 */
using System;
using System.Windows.Forms;
using AL.Common;
using AL.CPQ;
using Telerik.WinControls.UI;
using System.Data;
using System.Linq;
using Shared;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
        #region Private methods

        /// <summary>
        /// Get Pipe line data
        /// </summary>
        /// <param name="LatestRevNo">LatestRevNo</param>
        /// <param name="PreviousRevNo">PreviousRevNo</param>
        /// <returns>return dtPipeLineDataCompareLatest</returns>
        private DataTable GetPipeLineData(int LatestRevNo, int PreviousRevNo)
        {
            #region grid Columns Binding
            // Works in three stages: it rebuilds the grid columns, builds an eight-row table of
            // inlet/outlet pipe attributes from the two revisions, and colors tree node Sizing/1
            // from the flags. Existing columns are cleared first, so calling this after
            // GetDesignConditions (or the reverse) leaves only this section's columns on the grid.
            if (rgvLineItemRevPrevious.Columns.Count > 0)
            {
                rgvLineItemRevPrevious.Columns.Clear();
            }

            // i counts the columns added so far and indexes the Column array. Each of the four
            // switch cases fills one slot, so at most four of the 22 slots are used.
            int i = 0;
            GridViewTextBoxColumn[] Column = new GridViewTextBoxColumn[22];
            // Enum.GetValues returns members in ascending order of their underlying values, so the
            // grid's column order follows the enum's value order, not the order of the cases
            // below. Enum members without a case add no column.
            foreach (CommonShared.ServiceConditions enumitem in Enum.GetValues(typeof(CommonShared.ServiceConditions)))
            {
                switch (enumitem)
                {
                    // The first visible column carries the attribute label text and is headed with
                    // this section's title.
                    case CommonShared.ServiceConditions.SurgeVesselsAttribute:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = "Pipe Line Data";
                        Column[i].Width = 331;
                        Column[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                    // The header is built from the selected row's Tag cell and the latest
                    // revision; for a tag "SV-1" and LatestRevNo 3 it reads "SV-1 [ 3 ] ",
                    // including the trailing space.
                    case CommonShared.ServiceConditions.SurgeVesselVolume:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + LatestRevNo + " ] ";
                        Column[i].Width = 331;
                        Column[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                    // Same header pattern as the column above but with PreviousRevNo, so the two
                    // visible value columns can be told apart only by the bracketed revision
                    // number.
                    case CommonShared.ServiceConditions.SurgeVesselVolumeUnit:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + PreviousRevNo + " ] ";
                        Column[i].Width = 331;
                        Column[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                    // This column is added with zero width and hidden, so it exists on the grid by
                    // name but is not shown to the user.
                    case CommonShared.ServiceConditions.SurgeVesselPressure:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = enumitem.ToString();
                        Column[i].Width = 0;
                        Column[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                }
            }
            #endregion

            // dtPipeLineDataLastRev holds the LatestRevNo data, dtPipeLineData holds the
            // PreviousRevNo data, and dtPipeLineDataCompareLatest is the table this method builds
            // and returns.
            DataTable dtPipeLineDataLastRev, dtPipeLineData,
                dtPipeLineDataCompareLatest;
            // Both fetches take LineItemID, ProjectID and UserID from the current grid row and
            // differ only in the revision number. If CurrentRow is null these reads throw before
            // any data is loaded.
            dtPipeLineDataLastRev = CommonBL.GetPipeLineData(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), LatestRevNo);
            dtPipeLineData = CommonBL.GetPipeLineData(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), PreviousRevNo);
            // The result has four columns. LineItemLatest and LineItemPrevious hold display text,
            // Attributes holds the label, and IsValueChanged is a bool that is left DBNull on rows
            // that are never compared.
            dtPipeLineDataCompareLatest = new DataTable();
            dtPipeLineDataCompareLatest.Columns.Add("LineItemLatest", typeof(string));
            dtPipeLineDataCompareLatest.Columns.Add("LineItemPrevious", typeof(string));
            dtPipeLineDataCompareLatest.Columns.Add("Attributes", typeof(string));
            dtPipeLineDataCompareLatest.Columns.Add("IsValueChanged", typeof(bool));
            // Exactly eight rows are always created, even when no data comes back. The code below
            // addresses them by index 0 to 7, so the labels and the value assignments must stay in
            // the same order.
            for (i = 0; i < 8; i++)
            {
                dtPipeLineDataCompareLatest.Rows.Add();
            }
            // Even rows are inlet attributes and odd rows are outlet attributes, in pairs: size,
            // schedule, outer diameter, wall thickness.
            dtPipeLineDataCompareLatest.Rows[0]["Attributes"] = "Inlet Pipe Size";
            dtPipeLineDataCompareLatest.Rows[1]["Attributes"] = "Outlet Pipe Size";
            dtPipeLineDataCompareLatest.Rows[2]["Attributes"] = "Inlet Pipe Schedule";
            dtPipeLineDataCompareLatest.Rows[3]["Attributes"] = "Outlet Pipe Schedule";
            dtPipeLineDataCompareLatest.Rows[4]["Attributes"] = "Inlet Pipe O.D.";
            dtPipeLineDataCompareLatest.Rows[5]["Attributes"] = "Outlet Pipe O.D.";
            dtPipeLineDataCompareLatest.Rows[6]["Attributes"] = "Inlet Pipe Wall Thickness";
            dtPipeLineDataCompareLatest.Rows[7]["Attributes"] = "Outlet Pipe Wall Thickness";
            // If either revision returns null or no rows, the comparison is skipped. The eight
            // rows then keep only their labels, every IsValueChanged stays DBNull, and the tree
            // node ends up black.
            if (dtPipeLineDataLastRev != null && dtPipeLineDataLastRev.Rows.Count > 0
                && dtPipeLineData != null && dtPipeLineData.Rows.Count > 0)
            {
                // Every row of the latest revision is visited, and each match writes into the same
                // eight result rows. If several rows match, the values from the last matching row
                // are the ones that remain.
                for (int row = 0; row < dtPipeLineDataLastRev.Rows.Count; row++)
                {
                    // The filter is a DataTable expression such as "LineItemID=42". Only the first
                    // matching row of the previous revision (rows[0]) is compared; any further
                    // matches are ignored.
                    DataRow[] rows = dtPipeLineData.Select("LineItemID=" + Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["LineItemID"]));
                    if (rows.Length > 0)
                    {
                        // The values are filled only when project and line item agree and the two
                        // RevNo values differ. For example, if LatestRevNo equals PreviousRevNo
                        // and the rows carry those numbers, nothing is written and all flags stay
                        // DBNull.
                        if (Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["ProjectID"]) ==
                                Convert.ToInt32(rows[0]["ProjectID"])
                                && Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["LineItemID"]) ==
                                Convert.ToInt32(rows[0]["LineItemID"])
                                && Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["RevNo"])
                            != Convert.ToInt32(rows[0]["RevNo"]))
                        {
                            // A DBNull inlet size is replaced with 0 before conversion. The
                            // integer goes through CommonShared.GetString, and the text of
                            // PipeDataType is appended after a space. PipeDataType has no DBNull
                            // substitution, so it must hold a value convertible to an integer.
                            dtPipeLineDataCompareLatest.Rows[0]["LineItemLatest"] =
                                CommonShared.GetString(Convert.ToInt32((dtPipeLineDataLastRev.Rows[row]["PipeDataSizeIn"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataSizeIn"])))
                                + " "
                                + CommonShared.GetString(Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["PipeDataType"]));

                            // Built the same way from the previous revision's matched row, so the
                            // two strings are directly comparable.
                            dtPipeLineDataCompareLatest.Rows[0]["LineItemPrevious"] =
                               Convert.ToString(CommonShared.GetString(Convert.ToInt32((rows[0]["PipeDataSizeIn"] == DBNull.Value ? 0 : rows[0]["PipeDataSizeIn"])))
                                + " "
                                + CommonShared.GetString(Convert.ToInt32(rows[0]["PipeDataType"])));

                            // The change test is a plain string comparison after trimming both
                            // sides. Any difference in the size text or in the appended type text
                            // marks the row as changed.
                            if (dtPipeLineDataCompareLatest.Rows[0]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[0]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[0]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[0]["IsValueChanged"] = false;
                            }

                            // Outlet size follows the inlet pattern and uses PipeDataSizeOut with
                            // the same shared PipeDataType suffix.
                            dtPipeLineDataCompareLatest.Rows[1]["LineItemLatest"] =
                       CommonShared.GetString(Convert.ToInt32((dtPipeLineDataLastRev.Rows[row]["PipeDataSizeOut"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataSizeOut"])))
                       + " "
                       + CommonShared.GetString(Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["PipeDataType"]));

                            dtPipeLineDataCompareLatest.Rows[1]["LineItemPrevious"] =
                               CommonShared.GetString(Convert.ToInt32((rows[0]["PipeDataSizeOut"] == DBNull.Value ? 0 : rows[0]["PipeDataSizeOut"])))
                                + " "
                                + CommonShared.GetString(Convert.ToInt32(rows[0]["PipeDataType"]));

                            if (dtPipeLineDataCompareLatest.Rows[1]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[1]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[1]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[1]["IsValueChanged"] = false;
                            }

                            // Schedules are shown without a type suffix; a DBNull schedule becomes
                            // 0 and is passed through CommonShared.GetString like the sizes.
                            dtPipeLineDataCompareLatest.Rows[2]["LineItemLatest"] =
                             CommonShared.GetString(Convert.ToInt32((dtPipeLineDataLastRev.Rows[row]["PipeDataSchIn"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataSchIn"])));

                            dtPipeLineDataCompareLatest.Rows[2]["LineItemPrevious"] =
                                CommonShared.GetString(Convert.ToInt32((rows[0]["PipeDataSchIn"] == DBNull.Value ? 0 : rows[0]["PipeDataSchIn"])));

                            if (dtPipeLineDataCompareLatest.Rows[2]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[2]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[2]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[2]["IsValueChanged"] = false;
                            }

                            // Outlet schedule is built and compared exactly like the inlet
                            // schedule in row 2, but reads PipeDataSchOut.
                            dtPipeLineDataCompareLatest.Rows[3]["LineItemLatest"] =
                              CommonShared.GetString(Convert.ToInt32((dtPipeLineDataLastRev.Rows[row]["PipeDataSchOut"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataSchOut"])));

                            dtPipeLineDataCompareLatest.Rows[3]["LineItemPrevious"] =
                               CommonShared.GetString(Convert.ToInt32((rows[0]["PipeDataSchOut"] == DBNull.Value ? 0 : rows[0]["PipeDataSchOut"])));

                            if (dtPipeLineDataCompareLatest.Rows[3]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[3]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[3]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[3]["IsValueChanged"] = false;
                            }

                            // Outer diameter is rendered as a decimal with exactly three places in
                            // the current culture, so 4.5 becomes "4.500" and a DBNull value
                            // becomes "0.000", followed by the type text.
                            dtPipeLineDataCompareLatest.Rows[4]["LineItemLatest"] =
                             string.Format("{0:0.000}", Convert.ToDecimal((dtPipeLineDataLastRev.Rows[row]["PipeDataODIn"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataODIn"])))
                               + " "
                               + CommonShared.GetString(Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["PipeDataType"]));

                            dtPipeLineDataCompareLatest.Rows[4]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["PipeDataODIn"] == DBNull.Value ? 0 : rows[0]["PipeDataODIn"])))
                                 + " "
                                 + CommonShared.GetString(Convert.ToInt32(rows[0]["PipeDataType"]));

                            // The comparison is made on the rounded text, so values that differ
                            // only beyond the third decimal compare as equal. For example, 4.5001
                            // and 4.5004 both render as "4.500" and are not flagged.
                            if (dtPipeLineDataCompareLatest.Rows[4]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[4]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[4]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[4]["IsValueChanged"] = false;
                            }

                            // Outlet outer diameter uses the same three-decimal format and suffix
                            // as row 4.
                            dtPipeLineDataCompareLatest.Rows[5]["LineItemLatest"] =
                         string.Format("{0:0.000}", Convert.ToDecimal((dtPipeLineDataLastRev.Rows[row]["PipeDataODOut"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataODOut"])))
                           + " "
                           + CommonShared.GetString(Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["PipeDataType"]));

                            dtPipeLineDataCompareLatest.Rows[5]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["PipeDataODOut"] == DBNull.Value ? 0 : rows[0]["PipeDataODOut"])))
                                 + " "
                                 + CommonShared.GetString(Convert.ToInt32(rows[0]["PipeDataType"]));

                            if (dtPipeLineDataCompareLatest.Rows[5]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[5]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[5]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[5]["IsValueChanged"] = false;
                            }

                            // Wall thickness uses the same three-decimal rendering as the
                            // diameters, so the same rounding rule decides whether a change is
                            // flagged.
                            dtPipeLineDataCompareLatest.Rows[6]["LineItemLatest"] =
                        string.Format("{0:0.000}", Convert.ToDecimal((dtPipeLineDataLastRev.Rows[row]["PipeDataWallThickIn"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataWallThickIn"])))
                          + " "
                          + CommonShared.GetString(Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["PipeDataType"]));

                            dtPipeLineDataCompareLatest.Rows[6]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["PipeDataWallThickIn"] == DBNull.Value ? 0 : rows[0]["PipeDataWallThickIn"])))
                                 + " "
                                 + CommonShared.GetString(Convert.ToInt32(rows[0]["PipeDataType"]));

                            if (dtPipeLineDataCompareLatest.Rows[6]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[6]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[6]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[6]["IsValueChanged"] = false;
                            }

                            // Outlet wall thickness fills the last of the eight rows and is
                            // compared like row 6.
                            dtPipeLineDataCompareLatest.Rows[7]["LineItemLatest"] =
                   string.Format("{0:0.000}", Convert.ToDecimal((dtPipeLineDataLastRev.Rows[row]["PipeDataWallThickOut"] == DBNull.Value ? 0 : dtPipeLineDataLastRev.Rows[row]["PipeDataWallThickOut"])))
                     + " "
                     + CommonShared.GetString(Convert.ToInt32(dtPipeLineDataLastRev.Rows[row]["PipeDataType"]));

                            dtPipeLineDataCompareLatest.Rows[7]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["PipeDataWallThickOut"] == DBNull.Value ? 0 : rows[0]["PipeDataWallThickOut"])))
                                 + " "
                                 + CommonShared.GetString(Convert.ToInt32(rows[0]["PipeDataType"]));

                            if (dtPipeLineDataCompareLatest.Rows[7]["LineItemLatest"].ToString().Trim() !=
                                dtPipeLineDataCompareLatest.Rows[7]["LineItemPrevious"].ToString().Trim())
                            {
                                dtPipeLineDataCompareLatest.Rows[7]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtPipeLineDataCompareLatest.Rows[7]["IsValueChanged"] = false;
                            }
                        }
                    }
                }
            }
            // Concatenating the bool produces the filter "IsValueChanged = True". Rows whose flag
            // is still DBNull do not match, so they never count as changed.
            DataRow[] drValChanged = dtPipeLineDataCompareLatest.Select("IsValueChanged = " + true + "");
            if (drValChanged != null && drValChanged.Count() > 0)
            {
                // Node index 1 under "Sizing" represents pipe line data. It turns red when at
                // least one attribute differs between the two revisions.
                trvCompareLineItem.Nodes["Sizing"].Nodes[1].ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                trvCompareLineItem.Nodes["Sizing"].Nodes[1].ForeColor = System.Drawing.Color.Black;
            }
            // The table is returned even when nothing was compared. The caller then receives eight
            // labelled rows with empty value cells.
            return dtPipeLineDataCompareLatest;
        }

        /// <summary>
        /// Get Design Conditions
        /// </summary>
        /// <param name="LatestRevNo">LatestRevNo</param>
        /// <param name="PreviousRevNo">PreviousRevNo</param>
        /// <returns>returns dtDesignConditionsCompareLatest</returns>
        private DataTable GetDesignConditions(int LatestRevNo, int PreviousRevNo)
        {
            #region grid Columns Binding
            // Works the same way as GetPipeLineData, but for design conditions. It clears and
            // rebuilds the grid columns, builds a five-row table of temperature and pressure
            // attributes, and colors tree node Sizing/2. Because the columns are cleared, only one
            // section's column layout is on the grid at a time.
            if (rgvLineItemRevPrevious.Columns.Count > 0)
            {
                rgvLineItemRevPrevious.Columns.Clear();
            }

            // Column layout is identical to the pipe section: a label column, a latest-revision
            // column, a previous-revision column and a hidden zero-width column, ordered by the
            // enum's underlying values.
            int i = 0;
            GridViewTextBoxColumn[] Column = new GridViewTextBoxColumn[22];
            foreach (CommonShared.ServiceConditions enumitem in Enum.GetValues(typeof(CommonShared.ServiceConditions)))
            {
                switch (enumitem)
                {
                    // Only the label column's header differs from the pipe section, reading
                    // "Design Conditions".
                    case CommonShared.ServiceConditions.SurgeVesselsAttribute:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = "Design Conditions";
                        Column[i].Width = 331;
                        Column[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                    // For a tag "SV-1" and LatestRevNo 3, this header reads "SV-1 [ 3 ] ".
                    case CommonShared.ServiceConditions.SurgeVesselVolume:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + LatestRevNo + " ] ";
                        Column[i].Width = 331;
                        Column[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                    // This header carries the previous revision number in brackets in the same
                    // format.
                    case CommonShared.ServiceConditions.SurgeVesselVolumeUnit:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + PreviousRevNo + " ] ";
                        Column[i].Width = 331;
                        Column[i].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                    // This column is hidden and given zero width, as in the pipe section.
                    case CommonShared.ServiceConditions.SurgeVesselPressure:
                        Column[i] = new GridViewTextBoxColumn();
                        Column[i].Name = enumitem.ToString();
                        Column[i].FieldName = enumitem.ToString();
                        Column[i].HeaderText = enumitem.ToString();
                        Column[i].Width = 0;
                        Column[i].IsVisible = false;
                        rgvLineItemRevPrevious.Columns.Add(Column[i]);
                        i++;
                        break;
                }
            }
            #endregion

            // dtDesignConditionsLastRev holds the LatestRevNo data, dtDesignConditions holds the
            // PreviousRevNo data, and dtDesignConditionsCompareLatest is the table this method
            // builds and returns.
            DataTable dtDesignConditionsLastRev, dtDesignConditions,
                dtDesignConditionsCompareLatest;
            // Both calls take the same three ids from the current grid row, so a selected line
            // item is required here as well.
            dtDesignConditionsLastRev = CommonBL.GetDesignConditions(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), LatestRevNo);
            dtDesignConditions = CommonBL.GetDesignConditions(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), PreviousRevNo);
            // The result uses the same four-column shape as the pipe table, so both tables can be
            // shown through the same grid columns.
            dtDesignConditionsCompareLatest = new DataTable();
            dtDesignConditionsCompareLatest.Columns.Add("LineItemLatest", typeof(string));
            dtDesignConditionsCompareLatest.Columns.Add("LineItemPrevious", typeof(string));
            dtDesignConditionsCompareLatest.Columns.Add("Attributes", typeof(string));
            dtDesignConditionsCompareLatest.Columns.Add("IsValueChanged", typeof(bool));
            // Five rows are always created and then addressed by fixed index: 0 and 1 for
            // temperatures, 2 for shut-off pressure, 3 and 4 for design pressures.
            for (i = 0; i < 5; i++)
            {
                dtDesignConditionsCompareLatest.Rows.Add();
            }
            dtDesignConditionsCompareLatest.Rows[0]["Attributes"] = "Min Design Temp.";
            dtDesignConditionsCompareLatest.Rows[1]["Attributes"] = "Max Design Temp.";
            dtDesignConditionsCompareLatest.Rows[2]["Attributes"] = "Shut Off Press.";
            dtDesignConditionsCompareLatest.Rows[3]["Attributes"] = "Min Design Press. ";
            dtDesignConditionsCompareLatest.Rows[4]["Attributes"] = "Max Design Press. ";
            // If either revision is missing or empty, the rows keep only their labels and their
            // flags stay DBNull, so node Sizing/2 is painted black.
            if (dtDesignConditionsLastRev != null && dtDesignConditionsLastRev.Rows.Count > 0
                && dtDesignConditions != null && dtDesignConditions.Rows.Count > 0)
            {
                // As in the pipe section, each matching latest row overwrites the same five result
                // rows, so the last match determines what is shown.
                for (int row = 0; row < dtDesignConditionsLastRev.Rows.Count; row++)
                {
                    // Only the first previous-revision row with the same LineItemID takes part in
                    // the comparison.
                    DataRow[] rows = dtDesignConditions.Select("LineItemID=" + Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["LineItemID"]));
                    if (rows.Length > 0)
                    {
                        // Values are written only when project and line item match and the RevNo
                        // values differ. Identical revision numbers leave the table unfilled.
                        if (Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["ProjectID"]) ==
                                Convert.ToInt32(rows[0]["ProjectID"])
                                && Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["LineItemID"]) ==
                                Convert.ToInt32(rows[0]["LineItemID"])
                                && Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["RevNo"])
                            != Convert.ToInt32(rows[0]["RevNo"]))
                        {
                            // Minimum temperature is shown with three decimals and the text of
                            // DesignDataTemperatureUnit, for example "-10.000 " followed by the
                            // unit text. A DBNull temperature becomes "0.000", but the unit column
                            // has no DBNull substitution.
                            dtDesignConditionsCompareLatest.Rows[0]["LineItemLatest"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((dtDesignConditionsLastRev.Rows[row]["DesignDataTemperatureMin"] == DBNull.Value ? 0 : dtDesignConditionsLastRev.Rows[row]["DesignDataTemperatureMin"]))) + " " + CommonShared.GetString(Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["DesignDataTemperatureUnit"]));

                            dtDesignConditionsCompareLatest.Rows[0]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["DesignDataTemperatureMin"] == DBNull.Value ? 0 : rows[0]["DesignDataTemperatureMin"]))) + " " + CommonShared.GetString(Convert.ToInt32(rows[0]["DesignDataTemperatureUnit"]));

                            if (dtDesignConditionsCompareLatest.Rows[0]["LineItemLatest"].ToString().Trim() !=
                                dtDesignConditionsCompareLatest.Rows[0]["LineItemPrevious"].ToString().Trim())
                            {
                                dtDesignConditionsCompareLatest.Rows[0]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtDesignConditionsCompareLatest.Rows[0]["IsValueChanged"] = false;
                            }

                            // Maximum temperature reuses the same DesignDataTemperatureUnit suffix
                            // as the minimum, so a unit change flags both temperature rows.
                            dtDesignConditionsCompareLatest.Rows[1]["LineItemLatest"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((dtDesignConditionsLastRev.Rows[row]["DesignDataTemperatureMax"] == DBNull.Value ? 0 : dtDesignConditionsLastRev.Rows[row]["DesignDataTemperatureMax"]))) + " " + CommonShared.GetString(Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["DesignDataTemperatureUnit"]));

                            dtDesignConditionsCompareLatest.Rows[1]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["DesignDataTemperatureMax"] == DBNull.Value ? 0 : rows[0]["DesignDataTemperatureMax"]))) + " " + CommonShared.GetString(Convert.ToInt32(rows[0]["DesignDataTemperatureUnit"]));

                            if (dtDesignConditionsCompareLatest.Rows[1]["LineItemLatest"].ToString().Trim() !=
                                dtDesignConditionsCompareLatest.Rows[1]["LineItemPrevious"].ToString().Trim())
                            {
                                dtDesignConditionsCompareLatest.Rows[1]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtDesignConditionsCompareLatest.Rows[1]["IsValueChanged"] = false;
                            }

                            // Shut-off pressure is shown as a bare three-decimal number without a
                            // unit suffix, so only a numeric change after rounding can flag this
                            // row.
                            dtDesignConditionsCompareLatest.Rows[2]["LineItemLatest"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((dtDesignConditionsLastRev.Rows[row]["DesignDataShutOff"] == DBNull.Value ? 0 : dtDesignConditionsLastRev.Rows[row]["DesignDataShutOff"])));

                            dtDesignConditionsCompareLatest.Rows[2]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["DesignDataShutOff"] == DBNull.Value ? 0 : rows[0]["DesignDataShutOff"])));

                            if (dtDesignConditionsCompareLatest.Rows[2]["LineItemLatest"].ToString().Trim() !=
                                dtDesignConditionsCompareLatest.Rows[2]["LineItemPrevious"].ToString().Trim())
                            {
                                dtDesignConditionsCompareLatest.Rows[2]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtDesignConditionsCompareLatest.Rows[2]["IsValueChanged"] = false;
                            }

                            // Minimum design pressure is suffixed with the text of
                            // DesignDataPressureUnit, in the same format as the temperatures.
                            dtDesignConditionsCompareLatest.Rows[3]["LineItemLatest"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((dtDesignConditionsLastRev.Rows[row]["DesignDataPressureMin"] == DBNull.Value ? 0 : dtDesignConditionsLastRev.Rows[row]["DesignDataPressureMin"]))) + " " + CommonShared.GetString(Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["DesignDataPressureUnit"]));

                            dtDesignConditionsCompareLatest.Rows[3]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["DesignDataPressureMin"] == DBNull.Value ? 0 : rows[0]["DesignDataPressureMin"]))) + " " + CommonShared.GetString(Convert.ToInt32(rows[0]["DesignDataPressureUnit"]));

                            if (dtDesignConditionsCompareLatest.Rows[3]["LineItemLatest"].ToString().Trim() !=
                                dtDesignConditionsCompareLatest.Rows[3]["LineItemPrevious"].ToString().Trim())
                            {
                                dtDesignConditionsCompareLatest.Rows[3]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtDesignConditionsCompareLatest.Rows[3]["IsValueChanged"] = false;
                            }

                            // Maximum design pressure shares DesignDataPressureUnit with row 3, so
                            // a unit change between revisions marks both pressure rows as changed.
                            dtDesignConditionsCompareLatest.Rows[4]["LineItemLatest"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((dtDesignConditionsLastRev.Rows[row]["DesignDataPressureMax"] == DBNull.Value ? 0 : dtDesignConditionsLastRev.Rows[row]["DesignDataPressureMax"]))) + " " + CommonShared.GetString(Convert.ToInt32(dtDesignConditionsLastRev.Rows[row]["DesignDataPressureUnit"]));

                            dtDesignConditionsCompareLatest.Rows[4]["LineItemPrevious"] =
                                string.Format("{0:0.000}", Convert.ToDecimal((rows[0]["DesignDataPressureMax"] == DBNull.Value ? 0 : rows[0]["DesignDataPressureMax"]))) + " " + CommonShared.GetString(Convert.ToInt32(rows[0]["DesignDataPressureUnit"]));

                            // The comparison is on trimmed text, so the three-decimal rounding
                            // decides equality here too.
                            if (dtDesignConditionsCompareLatest.Rows[4]["LineItemLatest"].ToString().Trim() !=
                                dtDesignConditionsCompareLatest.Rows[4]["LineItemPrevious"].ToString().Trim())
                            {
                                dtDesignConditionsCompareLatest.Rows[4]["IsValueChanged"] = true;
                            }
                            else
                            {
                                dtDesignConditionsCompareLatest.Rows[4]["IsValueChanged"] = false;
                            }
                        }
                    }
                }
            }
            // This is the same "IsValueChanged = True" filter as in the pipe section; unfilled
            // DBNull flags are not counted as changes.
            DataRow[] drValChanged = dtDesignConditionsCompareLatest.Select("IsValueChanged = " + true + "");
            if (drValChanged != null && drValChanged.Count() > 0)
            {
                // Node index 2 under "Sizing" represents design conditions, and it turns red if
                // any of the five rows differ.
                trvCompareLineItem.Nodes["Sizing"].Nodes[2].ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                trvCompareLineItem.Nodes["Sizing"].Nodes[2].ForeColor = System.Drawing.Color.Black;
            }
            // The returned table always has five labelled rows, with value cells filled only when
            // a matching pair of revisions was found.
            return dtDesignConditionsCompareLatest;
        }

        #endregion
    }
}
