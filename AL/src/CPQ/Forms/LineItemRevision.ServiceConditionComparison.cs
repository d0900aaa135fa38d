/*
 * Builds a side-by-side comparison of one numbered service condition for the line item selected in
 * the project manager's line item grid, between a latest and a previous revision. It first
 * rebuilds the columns of the rgvLineItemRevPrevious grid. It then fetches the condition's data
 * for both revisions through CommonBL and fills a fixed list of attribute rows with formatted
 * "value unit" text for each side. Each row gets an IsValueChanged flag, and the matching child of
 * the comparison tree is turned red when any flag is set. The filled DataTable is returned to the
 * caller; the grid's current row is read but never changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelerikW = Telerik.WinControls.UI;
using CommonAL = AL.CPQ.CommonAL;
using PDF = PdfSharp.Pdf;
using PDFIO = PdfSharp.Pdf.IO;
using PDFModule = PdfSharp.Drawing.Layout;
using System.Linq;
using Shared;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : AL.Common.ModalForm
    {
        # region "Line item tree node click - get Service Conditions"

        /// <summary>
        /// Condition is a zero-based condition index, used in four places: the column header, the
        /// data query, and the tree node index. LatestRevNo and PreviousRevNo select the two
        /// revisions to compare. The returned table always has 28 rows in a fixed order, with
        /// Attributes, LineItemLatest, LineItemPrevious and IsValueChanged columns. Value cells are
        /// filled only when matching rows exist for both revisions. A row must be current in
        /// ProjectManager.radGridLineitems, because the headers and both queries read its Tag,
        /// LineItemGUID, ProjectGUID and UserID cells.
        /// </summary>
        private DataTable GetServiceConditions(int Condition, int LatestRevNo, int PreviousRevNo)
        {
            // The grid is rebuilt on every call, so old columns are removed first. Without this,
            // clicking several conditions in turn would keep adding duplicate columns.
            if (rgvLineItemRevPrevious.Columns.Count > 0)
            {
                rgvLineItemRevPrevious.Columns.Clear();
            }

            // colIndex counts only the columns that are actually created, so it stays in step with
            // the order in which columns are added to the grid.
            int colIndex = 0;
            TelerikW.GridViewTextBoxColumn[] columns = new TelerikW.GridViewTextBoxColumn[22];

            // The enum's declaration order decides the left-to-right order of the grid columns.
            // Enum values that have no case in the switch below add no column.
            foreach (CommonShared.ServiceConditions serviceCondition in Enum.GetValues(typeof(CommonShared.ServiceConditions)))
            {
                switch (serviceCondition)
                {
                    // Each column's Name and FieldName are the enum member's own name. Only the
                    // header text, width and visibility differ from case to case.
                    case CommonShared.ServiceConditions.ServiceConditions:
						columns[colIndex] = new TelerikW::GridViewTextBoxColumn();
						columns[colIndex].Name = serviceCondition.ToString();
						columns[colIndex].FieldName = serviceCondition.ToString();
						// The header shows the index counted from one, so Condition 0 is displayed
						// as "Service Condition - 1".
						columns[colIndex].HeaderText = "Service Condition - " + (Condition + 1);
						columns[colIndex].Width = 331;
						columns[colIndex].IsVisible = true;
						rgvLineItemRevPrevious.Columns.Add(columns[colIndex]);
						colIndex += 1;
                        break;
                    // The two revision columns are labelled with the selected line item's Tag plus
                    // the revision number.
                    case CommonShared.ServiceConditions.LineitemRevNoLatest:
						columns[colIndex] = new TelerikW::GridViewTextBoxColumn();
						columns[colIndex].Name = serviceCondition.ToString();
						columns[colIndex].FieldName = serviceCondition.ToString();
						// For example, a Tag of "X1" and LatestRevNo 3 give the header "X1 [ 3 ]
						// ", including the trailing space.
						columns[colIndex].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + (LatestRevNo) + " ] ";
						columns[colIndex].Width = 331;
						columns[colIndex].IsVisible = true;
						rgvLineItemRevPrevious.Columns.Add(columns[colIndex]);
						colIndex += 1;
                        break;
                    // This is the same as the latest column, but the revision number comes from
                    // PreviousRevNo.
                    case CommonShared.ServiceConditions.LineitemRevNoPrevious:
						columns[colIndex] = new TelerikW::GridViewTextBoxColumn();
						columns[colIndex].Name = serviceCondition.ToString();
						columns[colIndex].FieldName = serviceCondition.ToString();
						columns[colIndex].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + (PreviousRevNo) + " ] ";
						columns[colIndex].Width = 331;
						columns[colIndex].IsVisible = true;
						rgvLineItemRevPrevious.Columns.Add(columns[colIndex]);
						colIndex += 1;
                        break;
                    // This column is added to the grid but kept hidden, with zero width and
                    // IsVisible false, so it is never shown to the user.
                    case CommonShared.ServiceConditions.ValueChange:
						columns[colIndex] = new TelerikW::GridViewTextBoxColumn();
						columns[colIndex].Name = serviceCondition.ToString();
						columns[colIndex].FieldName = serviceCondition.ToString();
						columns[colIndex].HeaderText = serviceCondition.ToString();
						columns[colIndex].Width = 0;
						columns[colIndex].IsVisible = false;
						rgvLineItemRevPrevious.Columns.Add(columns[colIndex]);
                        colIndex += 1;
                        break;
                }
            }

            // Both queries use the same line item, project and user taken from the current grid
            // row, and the same Condition. Only the revision number differs: LatestRevNo here,
            // PreviousRevNo on the next line.
            DataTable dtLatest = BL.CPQ.CommonBL.GetLineItemServiceConditions(Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), LatestRevNo, Condition);
            DataTable dtPrevious = BL.CPQ.CommonBL.GetLineItemServiceConditions(Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), PreviousRevNo, Condition);

            // This result table is built in memory and is independent of the two fetched tables.
            // Its rows are labels, and each revision is a column.
            DataTable dtSC = new System.Data.DataTable();
            dtSC.Columns.Add("LineItemLatest", typeof(string));
            dtSC.Columns.Add("LineItemPrevious", typeof(string));
            dtSC.Columns.Add("Attributes", typeof(string));
            // IsValueChanged stays DBNull on any row that the comparison below does not fill. Such
            // rows do not match the later "IsValueChanged = True" filter.
            dtSC.Columns.Add("IsValueChanged", typeof(bool));

            // The row index is the only link between these label rows and the fill code further
            // down, which writes values by index (for example, row 17 for CV). Inserting or
            // reordering a row here without changing those indices would put values next to the
            // wrong labels.
            dtSC.Rows.Add();
            // Most labels come from CommonShared.GetString, keyed by a numeric string id. Rows 19
            // and 26 use literal text instead.
            dtSC.Rows[0]["Attributes"] = CommonShared.GetString(4001);

            dtSC.Rows.Add();
            dtSC.Rows[1]["Attributes"] = CommonShared.GetString(4000);

            dtSC.Rows.Add();
            dtSC.Rows[2]["Attributes"] = CommonShared.GetString(4002);

            dtSC.Rows.Add();
            dtSC.Rows[3]["Attributes"] = CommonShared.GetString(4003);

            dtSC.Rows.Add();
            dtSC.Rows[4]["Attributes"] = CommonShared.GetString(4004);

            dtSC.Rows.Add();
            dtSC.Rows[5]["Attributes"] = CommonShared.GetString(4005);

            dtSC.Rows.Add();
            dtSC.Rows[6]["Attributes"] = CommonShared.GetString(63041);

            dtSC.Rows.Add();
            dtSC.Rows[7]["Attributes"] = CommonShared.GetString(4008);

            dtSC.Rows.Add();
            dtSC.Rows[8]["Attributes"] = CommonShared.GetString(4011);

            dtSC.Rows.Add();
            dtSC.Rows[9]["Attributes"] = CommonShared.GetString(4010);

            dtSC.Rows.Add();
            dtSC.Rows[10]["Attributes"] = CommonShared.GetString(4012);

            dtSC.Rows.Add();
            dtSC.Rows[11]["Attributes"] = CommonShared.GetString(4013);

            dtSC.Rows.Add();
            dtSC.Rows[12]["Attributes"] = CommonShared.GetString(4007);

            dtSC.Rows.Add();
            dtSC.Rows[13]["Attributes"] = CommonShared.GetString(4017);

            dtSC.Rows.Add();
            dtSC.Rows[14]["Attributes"] = CommonShared.GetString(4041);

            dtSC.Rows.Add();
            dtSC.Rows[15]["Attributes"] = CommonShared.GetString(1148);

            dtSC.Rows.Add();
            dtSC.Rows[16]["Attributes"] = CommonShared.GetString(4021);

            dtSC.Rows.Add();
            dtSC.Rows[17]["Attributes"] = CommonShared.GetString(4014);

            dtSC.Rows.Add();
            dtSC.Rows[18]["Attributes"] = CommonShared.GetString(2193);

            dtSC.Rows.Add();
            // Row 19 gets the literal label "KE". Its values are filled from the KE and KEUnit
            // fields.
            dtSC.Rows[19]["Attributes"] = "KE";

            dtSC.Rows.Add();
            dtSC.Rows[20]["Attributes"] = CommonShared.GetString(4020);

            dtSC.Rows.Add();
            dtSC.Rows[21]["Attributes"] = CommonShared.GetString(4019);

            dtSC.Rows.Add();
            dtSC.Rows[22]["Attributes"] = CommonShared.GetString(4043);

            dtSC.Rows.Add();
            dtSC.Rows[23]["Attributes"] = CommonShared.GetString(4044);

            dtSC.Rows.Add();
            dtSC.Rows[24]["Attributes"] = CommonShared.GetString(4045);

            dtSC.Rows.Add();
            dtSC.Rows[25]["Attributes"] = CommonShared.GetString(4018);

            dtSC.Rows.Add();
            // Rows 26 and 27 get labels here, but the code below writes no values to them. Their
            // value cells and IsValueChanged stay DBNull.
            dtSC.Rows[26]["Attributes"] = "Valve Size";

            dtSC.Rows.Add();
            dtSC.Rows[27]["Attributes"] = CommonShared.GetString(4046);

            // If either revision returns no rows, or returns null, the table comes back with
            // labels only. No row is then flagged, so the tree node is turned black.
            if (dtLatest != null && dtLatest.Rows.Count > 0 && dtPrevious != null && dtPrevious.Rows.Count > 0)
            {
                // Each row of the latest revision is paired with a previous-revision row by
                // LineItemID. If several latest rows pair up, each later one overwrites the same
                // result rows, so the last pairing wins.
                for (int c = 0; c < dtLatest.Rows.Count; c++)
                {
                    // The filter string is built from the integer id, for example "LineItemID=57".
                    // Only dr[0], the first match, is used below.
                    DataRow[] dr = dtPrevious.Select("LineItemID=" + Convert.ToInt32(dtLatest.Rows[c]["LineItemID"]));
                    if (dr.Length > 0)
                    {
                        // Values are filled only when both rows belong to the same project and
                        // line item and carry different RevNo values. If LatestRevNo equals
                        // PreviousRevNo, this test fails, nothing is filled, and the node stays
                        // black.
                        if (Convert.ToInt32(dtLatest.Rows[c]["ProjectID"]) == Convert.ToInt32(dr[0]["ProjectID"]) && Convert.ToInt32(dtLatest.Rows[c]["LineItemID"]) == Convert.ToInt32(dr[0]["LineItemID"]) && Convert.ToInt32(dtLatest.Rows[c]["RevNo"]) != Convert.ToInt32(dr[0]["RevNo"]))
                        {
                            // Pattern used for most rows: a DBNull value becomes 0 and is
                            // formatted as a number, then a space and the unit text looked up from
                            // the unit id are appended. A DBNull unit is looked up as id 0. Liquid
                            // flow uses two decimals, so 12.5 becomes "12.50" followed by its unit
                            // text.
                            dtSC.Rows[1]["LineItemLatest"] = string.Format("{0:0.00}", Convert.ToDecimal(dtLatest.Rows[c]["FlowRateLiquid"] == DBNull.Value ? 0 : dtLatest.Rows[c]["FlowRateLiquid"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["FlowRateLiquidUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["FlowRateLiquidUnit"]));
                            dtSC.Rows[1]["LineItemPrevious"] = string.Format("{0:0.00}", Convert.ToDecimal(dr[0]["FlowRateLiquid"] == DBNull.Value ? 0 : dr[0]["FlowRateLiquid"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["FlowRateLiquidUnit"] == DBNull.Value ? 0 : dr[0]["FlowRateLiquidUnit"]));

                            // The change flag compares the formatted strings, not the raw numbers.
                            // Small differences lost in rounding are therefore not flagged, while
                            // a change of unit alone is flagged even if the number is the same.
                            if (dtSC.Rows[1]["LineItemLatest"].ToString().Trim() != dtSC.Rows[1]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[1]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[1]["IsValueChanged"] = false;

                            // Gas flow and most of the rows below use three decimals. With this
                            // format, 1.2341 and 1.2344 both become "1.234" and count as
                            // unchanged. Since DBNull turns into 0, a missing value and a stored
                            // zero also look the same.
                            dtSC.Rows[0]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["FlowRateGas"] == DBNull.Value ? 0 : dtLatest.Rows[c]["FlowRateGas"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["FlowRateGasUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["FlowRateGasUnit"]));
                            dtSC.Rows[0]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["FlowRateGas"] == DBNull.Value ? 0 : dr[0]["FlowRateGas"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["FlowRateGasUnit"] == DBNull.Value ? 0 : dr[0]["FlowRateGasUnit"]));

                            if (dtSC.Rows[0]["LineItemLatest"].ToString().Trim() != dtSC.Rows[0]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[0]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[0]["IsValueChanged"] = false;


                            // The string.Format calls in this block pass no format provider. The
                            // decimal separator therefore follows the current culture, and since
                            // both sides are formatted the same way, the comparison is unaffected.
                            dtSC.Rows[2]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["UpStreamPressure"] == DBNull.Value ? 0 : dtLatest.Rows[c]["UpStreamPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["UpStreamPressureUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["UpStreamPressureUnit"]));
                            dtSC.Rows[2]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["UpStreamPressure"] == DBNull.Value ? 0 : dr[0]["UpStreamPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["UpStreamPressureUnit"] == DBNull.Value ? 0 : dr[0]["UpStreamPressureUnit"]));

                            if (dtSC.Rows[2]["LineItemLatest"].ToString().Trim() != dtSC.Rows[2]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[2]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[2]["IsValueChanged"] = false;

                            dtSC.Rows[3]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["DownStreamPressure"] == DBNull.Value ? 0 : dtLatest.Rows[c]["DownStreamPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["DownStreamPressureUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["DownStreamPressureUnit"]));
                            dtSC.Rows[3]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["DownStreamPressure"] == DBNull.Value ? 0 : dr[0]["DownStreamPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["DownStreamPressureUnit"] == DBNull.Value ? 0 : dr[0]["DownStreamPressureUnit"]));

                            if (dtSC.Rows[3]["LineItemLatest"].ToString().Trim() != dtSC.Rows[3]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[3]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[3]["IsValueChanged"] = false;

                            dtSC.Rows[4]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["PressureDifferential"] == DBNull.Value ? 0 : dtLatest.Rows[c]["PressureDifferential"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["PressureDifferentialUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["PressureDifferentialUnit"]));
                            dtSC.Rows[4]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["PressureDifferential"] == DBNull.Value ? 0 : dr[0]["PressureDifferential"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["PressureDifferentialUnit"] == DBNull.Value ? 0 : dr[0]["PressureDifferentialUnit"]));


                            if (dtSC.Rows[4]["LineItemLatest"].ToString().Trim() != dtSC.Rows[4]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[4]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[4]["IsValueChanged"] = false;

                            dtSC.Rows[5]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["Temperature"] == DBNull.Value ? 0 : dtLatest.Rows[c]["Temperature"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["TemperatureUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["TemperatureUnit"]));
                            dtSC.Rows[5]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["Temperature"] == DBNull.Value ? 0 : dr[0]["Temperature"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["TemperatureUnit"] == DBNull.Value ? 0 : dr[0]["TemperatureUnit"]));

                            if (dtSC.Rows[5]["LineItemLatest"].ToString().Trim() != dtSC.Rows[5]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[5]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[5]["IsValueChanged"] = false;

                            // Rows are filled out of label order; here the T2 fields go to row 14.
                            // The row index, not the position in this sequence, decides where each
                            // value appears.
                            dtSC.Rows[14]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["T2"] == DBNull.Value ? 0 : dtLatest.Rows[c]["T2"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["T2Unit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["T2Unit"]));
                            dtSC.Rows[14]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["T2"] == DBNull.Value ? 0 : dr[0]["T2"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["T2Unit"] == DBNull.Value ? 0 : dr[0]["T2Unit"]));

                            if (dtSC.Rows[14]["LineItemLatest"].ToString().Trim() != dtSC.Rows[14]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[14]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[14]["IsValueChanged"] = false;

                            // The VapourPressure fields fill row 6, which is the row labelled by
                            // lookup id 63041 above.
                            dtSC.Rows[6]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["VapourPressure"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VapourPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["VapourPressureUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VapourPressureUnit"]));
                            dtSC.Rows[6]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["VapourPressure"] == DBNull.Value ? 0 : dr[0]["VapourPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["VapourPressureUnit"] == DBNull.Value ? 0 : dr[0]["VapourPressureUnit"]));

                            if (dtSC.Rows[6]["LineItemLatest"].ToString().Trim() != dtSC.Rows[6]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[6]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[6]["IsValueChanged"] = false;

                            dtSC.Rows[12]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["CriticalPressure"] == DBNull.Value ? 0 : dtLatest.Rows[c]["CriticalPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["CriticalPressureUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["CriticalPressureUnit"]));
                            dtSC.Rows[12]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["CriticalPressure"] == DBNull.Value ? 0 : dr[0]["CriticalPressure"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["CriticalPressureUnit"] == DBNull.Value ? 0 : dr[0]["CriticalPressureUnit"]));

                            if (dtSC.Rows[12]["LineItemLatest"].ToString().Trim() != dtSC.Rows[12]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[12]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[12]["IsValueChanged"] = false;

                            dtSC.Rows[7]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["InletDensity"] == DBNull.Value ? 0 : dtLatest.Rows[c]["InletDensity"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["InletDensityUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["InletDensityUnit"]));
                            dtSC.Rows[7]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["InletDensity"] == DBNull.Value ? 0 : dr[0]["InletDensity"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["InletDensityUnit"] == DBNull.Value ? 0 : dr[0]["InletDensityUnit"]));

                            if (dtSC.Rows[7]["LineItemLatest"].ToString().Trim() != dtSC.Rows[7]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[7]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[7]["IsValueChanged"] = false;

                            dtSC.Rows[15]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["OutletDensity"] == DBNull.Value ? 0 : dtLatest.Rows[c]["OutletDensity"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["OutletDensityUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["OutletDensityUnit"]));
                            dtSC.Rows[15]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["OutletDensity"] == DBNull.Value ? 0 : dr[0]["OutletDensity"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["OutletDensityUnit"] == DBNull.Value ? 0 : dr[0]["OutletDensityUnit"]));

                            if (dtSC.Rows[15]["LineItemLatest"].ToString().Trim() != dtSC.Rows[15]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[15]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[15]["IsValueChanged"] = false;

                            dtSC.Rows[9]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["Viscosity"] == DBNull.Value ? 0 : dtLatest.Rows[c]["Viscosity"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["ViscosityUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["ViscosityUnit"]));
                            dtSC.Rows[9]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["Viscosity"] == DBNull.Value ? 0 : dr[0]["Viscosity"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["ViscosityUnit"] == DBNull.Value ? 0 : dr[0]["ViscosityUnit"]));


                            if (dtSC.Rows[9]["LineItemLatest"].ToString().Trim() != dtSC.Rows[9]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[9]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[9]["IsValueChanged"] = false;

                            // Molecular weight, compressibility factor and specific heat ratio are
                            // written as bare three-decimal numbers, with no unit text appended.
                            dtSC.Rows[8]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["MolecularWeight"] == DBNull.Value ? 0 : dtLatest.Rows[c]["MolecularWeight"]));
                            dtSC.Rows[8]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["MolecularWeight"] == DBNull.Value ? 0 : dr[0]["MolecularWeight"]));

                            if (dtSC.Rows[8]["LineItemLatest"].ToString().Trim() != dtSC.Rows[8]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[8]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[8]["IsValueChanged"] = false;

                            dtSC.Rows[10]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["CompressibilityFactor"] == DBNull.Value ? 0 : dtLatest.Rows[c]["CompressibilityFactor"]));
                            dtSC.Rows[10]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["CompressibilityFactor"] == DBNull.Value ? 0 : dr[0]["CompressibilityFactor"]));

                            if (dtSC.Rows[10]["LineItemLatest"].ToString().Trim() != dtSC.Rows[10]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[10]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[10]["IsValueChanged"] = false;

                            dtSC.Rows[11]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["SpecificHeatRatio"] == DBNull.Value ? 0 : dtLatest.Rows[c]["SpecificHeatRatio"]));
                            dtSC.Rows[11]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["SpecificHeatRatio"] == DBNull.Value ? 0 : dr[0]["SpecificHeatRatio"]));

                            if (dtSC.Rows[11]["LineItemLatest"].ToString().Trim() != dtSC.Rows[11]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[11]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[11]["IsValueChanged"] = false;

                            // For CV, a DBNull value is replaced by the marker -4444.0 rather than
                            // 0. A stored value of -4444 is treated the same way. Convert.ToString
                            // of that double gives "-4444", which is what this test looks for on
                            // either side.
                            if (Convert.ToString(Convert.ToDouble(dtLatest.Rows[c]["CV"] == DBNull.Value ? -4444.0 : dtLatest.Rows[c]["CV"])).Trim() == "-4444" || Convert.ToString(Convert.ToDouble(dr[0]["CV"] == DBNull.Value ? -4444.0 : dr[0]["CV"])).Trim() == "-4444")
                            {
                                // Within this branch, each side is handled separately. A marked
                                // side shows the text "CNC*" and the other side is formatted
                                // normally. For example, a latest CV of 25.5 with a previous
                                // DBNull gives "25.500" against "CNC*", and the row is flagged as
                                // changed.
                                if (Convert.ToString(Convert.ToDouble(dtLatest.Rows[c]["CV"] == DBNull.Value ? -4444.0 : dtLatest.Rows[c]["CV"])).Trim() == "-4444")
                                    dtSC.Rows[17]["LineItemLatest"] = "CNC*";
                                else
                                    dtSC.Rows[17]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["CV"] == DBNull.Value ? 0 : dtLatest.Rows[c]["CV"]));

                                // A DBNull can never reach the ToDecimal fallback of 0 in these
                                // else arms, because DBNull was already turned into -4444 and
                                // caught by the test above.
                                if (Convert.ToString(Convert.ToDouble(dr[0]["CV"] == DBNull.Value ? -4444.0 : dr[0]["CV"])).Trim() == "-4444")
                                    dtSC.Rows[17]["LineItemPrevious"] = "CNC*";
                                else
                                    dtSC.Rows[17]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["CV"] == DBNull.Value ? 0 : dr[0]["CV"]));
                            }
                            else
                            {
                                // Here neither side is the marker, so both sides are plain
                                // three-decimal numbers with no unit text.
                                dtSC.Rows[17]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["CV"] == DBNull.Value ? 0 : dtLatest.Rows[c]["CV"]));
                                dtSC.Rows[17]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["CV"] == DBNull.Value ? 0 : dr[0]["CV"]));
                            }

                            // If both sides are marked, both show "CNC*" and the row is not
                            // flagged, even if the stored values differ.
                            if (dtSC.Rows[17]["LineItemLatest"].ToString().Trim() != dtSC.Rows[17]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[17]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[17]["IsValueChanged"] = false;

                            // Percent open, choke drop, noise and the velocities follow the same
                            // "number, space, looked-up unit" pattern, each going to its own fixed
                            // row index.
                            dtSC.Rows[18]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["PercentOpen"] == DBNull.Value ? 0 : dtLatest.Rows[c]["PercentOpen"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["PercentOpenUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["PercentOpenUnit"]));
                            dtSC.Rows[18]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["PercentOpen"] == DBNull.Value ? 0 : dr[0]["PercentOpen"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["PercentOpenUnit"] == DBNull.Value ? 0 : dr[0]["PercentOpenUnit"]));

                            if (dtSC.Rows[18]["LineItemLatest"].ToString().Trim() != dtSC.Rows[18]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[18]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[18]["IsValueChanged"] = false;

                            dtSC.Rows[13]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["ChokeDrop"] == DBNull.Value ? 0 : dtLatest.Rows[c]["ChokeDrop"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["ChokeDropUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["ChokeDropUnit"]));
                            dtSC.Rows[13]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["ChokeDrop"] == DBNull.Value ? 0 : dr[0]["ChokeDrop"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["ChokeDropUnit"] == DBNull.Value ? 0 : dr[0]["ChokeDropUnit"]));

                            if (dtSC.Rows[13]["LineItemLatest"].ToString().Trim() != dtSC.Rows[13]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[13]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[13]["IsValueChanged"] = false;

                            // The Noise fields fill row 25. Row 26, which comes next in label
                            // order, is not written anywhere in this method.
                            dtSC.Rows[25]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["Noise"] == DBNull.Value ? 0 : dtLatest.Rows[c]["Noise"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["NoiseUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["NoiseUnit"]));
                            dtSC.Rows[25]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["Noise"] == DBNull.Value ? 0 : dr[0]["Noise"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["NoiseUnit"] == DBNull.Value ? 0 : dr[0]["NoiseUnit"]));

                            if (dtSC.Rows[25]["LineItemLatest"].ToString().Trim() != dtSC.Rows[25]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[25]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[25]["IsValueChanged"] = false;

                            dtSC.Rows[20]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["VelocityPipeInlet"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VelocityPipeInlet"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["VelocityPipeInletUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VelocityPipeInletUnit"]));
                            dtSC.Rows[20]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["VelocityPipeInlet"] == DBNull.Value ? 0 : dr[0]["VelocityPipeInlet"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["VelocityPipeInletUnit"] == DBNull.Value ? 0 : dr[0]["VelocityPipeInletUnit"]));

                            if (dtSC.Rows[20]["LineItemLatest"].ToString().Trim() != dtSC.Rows[20]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[20]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[20]["IsValueChanged"] = false;

                            dtSC.Rows[21]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["VelocityValveOutlet"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VelocityValveOutlet"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["VelocityValveOutletUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VelocityValveOutletUnit"]));
                            dtSC.Rows[21]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["VelocityValveOutlet"] == DBNull.Value ? 0 : dr[0]["VelocityValveOutlet"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["VelocityValveOutletUnit"] == DBNull.Value ? 0 : dr[0]["VelocityValveOutletUnit"]));


                            if (dtSC.Rows[21]["LineItemLatest"].ToString().Trim() != dtSC.Rows[21]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[21]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[21]["IsValueChanged"] = false;


                            // Warning is copied as raw text with no number formatting; a DBNull
                            // becomes the string "0". The change flag therefore compares the exact
                            // stored text after trimming.
                            dtSC.Rows[16]["LineItemLatest"] = Convert.ToString(dtLatest.Rows[c]["Warning"] == DBNull.Value ? 0 : dtLatest.Rows[c]["Warning"]);
                            dtSC.Rows[16]["LineItemPrevious"] = Convert.ToString(dr[0]["Warning"] == DBNull.Value ? 0 : dr[0]["Warning"]);

                            if (dtSC.Rows[16]["LineItemLatest"].ToString().Trim() != dtSC.Rows[16]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[16]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[16]["IsValueChanged"] = false;


                            dtSC.Rows[22]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["VelocityPipeOutlet"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VelocityPipeOutlet"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["VelocityPipeOutletUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["VelocityPipeOutletUnit"]));
                            dtSC.Rows[22]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["VelocityPipeOutlet"] == DBNull.Value ? 0 : dr[0]["VelocityPipeOutlet"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["VelocityPipeOutletUnit"] == DBNull.Value ? 0 : dr[0]["VelocityPipeOutletUnit"]));

                            if (dtSC.Rows[22]["LineItemLatest"].ToString().Trim() != dtSC.Rows[22]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[22]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[22]["IsValueChanged"] = false;


                            // Both Mach rows use the fixed suffix " Mach No" instead of a unit
                            // lookup. For example, 0.3 is shown as "0.300 Mach No".
                            dtSC.Rows[23]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["MachValveOutlet"] == DBNull.Value ? 0 : dtLatest.Rows[c]["MachValveOutlet"])) + " Mach No";
                            dtSC.Rows[23]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["MachValveOutlet"] == DBNull.Value ? 0 : dr[0]["MachValveOutlet"])) + " Mach No";

                            if (dtSC.Rows[23]["LineItemLatest"].ToString().Trim() != dtSC.Rows[23]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[23]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[23]["IsValueChanged"] = false;


                            dtSC.Rows[24]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["MachPipeOutlet"] == DBNull.Value ? 0 : dtLatest.Rows[c]["MachPipeOutlet"])) + " Mach No";
                            dtSC.Rows[24]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["MachPipeOutlet"] == DBNull.Value ? 0 : dr[0]["MachPipeOutlet"])) + " Mach No";


                            if (dtSC.Rows[24]["LineItemLatest"].ToString().Trim() != dtSC.Rows[24]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[24]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[24]["IsValueChanged"] = false;


                            // KE is written last, but into row 19, the row given the literal label
                            // "KE" above.
                            dtSC.Rows[19]["LineItemLatest"] = string.Format("{0:0.000}", Convert.ToDecimal(dtLatest.Rows[c]["KE"] == DBNull.Value ? 0 : dtLatest.Rows[c]["KE"])) + " " + CommonShared.GetString(Convert.ToInt32(dtLatest.Rows[c]["KEUnit"] == DBNull.Value ? 0 : dtLatest.Rows[c]["KEUnit"]));
                            dtSC.Rows[19]["LineItemPrevious"] = string.Format("{0:0.000}", Convert.ToDecimal(dr[0]["KE"] == DBNull.Value ? 0 : dr[0]["KE"])) + " " + CommonShared.GetString(Convert.ToInt32(dr[0]["KEUnit"] == DBNull.Value ? 0 : dr[0]["KEUnit"]));

                            if (dtSC.Rows[19]["LineItemLatest"].ToString().Trim() != dtSC.Rows[19]["LineItemPrevious"].ToString().Trim())
                                dtSC.Rows[19]["IsValueChanged"] = true;
                            else
                                dtSC.Rows[19]["IsValueChanged"] = false;
                        }
                    }
                }
            }

            // Appending the bool gives the filter "IsValueChanged = True". Rows whose flag was
            // never set hold DBNull and are not selected.
            DataRow[] drr = dtSC.Select("IsValueChanged = " + true);

            // Marks the Condition-th child of the fourth child under the "Sizing" tree node: red
            // if any attribute changed between the two revisions, black otherwise. That node path
            // must exist for the given Condition index.
            if (drr != null && drr.Count() > 0)
                trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[Condition].ForeColor = System.Drawing.Color.Red;
            else
                trvCompareLineItem.Nodes["Sizing"].Nodes[3].Nodes[Condition].ForeColor = System.Drawing.Color.Black;

            // The table is returned even when nothing was filled. In that case it holds the 28
            // labels with empty value cells.
            return dtSC;
        }

        # endregion "Line item tree node click - get Service Conditions"
    }
}
