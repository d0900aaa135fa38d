/*
 * Builds the fluid-data comparison between two revisions of the line item selected in the project
 * manager grid. GetFluidData first rebuilds the columns of rgvLineItemRevPrevious, with headers
 * showing the item's Tag and each revision number. It then loads fluid data for both revisions
 * through CommonBL.GetFluidData and reduces them to a single "Fluid" row holding a display string
 * per revision and a changed flag. Finally it colours the first child of the "Sizing" node in
 * trvCompareLineItem red or black from that flag, and returns the table to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AL.Common;
using Telerik.WinControls.UI;
using DL.CPQ;
using BL.CPQ;
using RuleEngine;
using UOMConversion;
using System.Linq;
using Shared;
namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
        /// <summary>
        /// Both revision numbers are only passed through to the column headers and the data
        /// lookups. The line item, project and user come from the current row of
        /// CommonAL.ProjectManager.radGridLineitems, so that grid must have a current row before
        /// this is called. The method also changes two controls on this form as side effects.
        /// </summary>
        private DataTable GetFluidData(int LatestRevNo,int PreviousRevNo)
            {
                // Clearing first means repeated calls rebuild the grid's columns rather than
                // adding a second set next to the old ones.
                if (rgvLineItemRevPrevious.Columns.Count > 0)
                {
                    rgvLineItemRevPrevious.Columns.Clear();
                }

                // i counts the columns actually created and indexes gridcolumns; only the enum
                // values matched below take a slot, so the array is never filled past four
                // entries.
                int i = 0;
                GridViewTextBoxColumn[] gridcolumns = new GridViewTextBoxColumn[22];


                // Enum.GetValues returns the values in their declared order, so the grid's column
                // order follows the order of ServiceConditions. Values without a case below are
                // skipped and produce no column.
                foreach (Shared.CommonShared.ServiceConditions serviceCondition in Enum.GetValues(typeof(Shared.CommonShared.ServiceConditions)))
                {
                    switch (serviceCondition)
                    {
                        case CommonShared.ServiceConditions.Fluid:
                            {
                                gridcolumns[i] = new GridViewTextBoxColumn();
                                // Name and FieldName are both the enum name, for example "Fluid",
                                // so a column can be looked up by its ServiceConditions value's
                                // text.
                                gridcolumns[i].Name = serviceCondition.ToString();
                                gridcolumns[i].FieldName = serviceCondition.ToString();
                                gridcolumns[i].HeaderText = "Fluid Data";
                                gridcolumns[i].Width = 331;
                                gridcolumns[i].IsVisible = true;
                                rgvLineItemRevPrevious.Columns.Add(gridcolumns[i]);
                                i++;
                                break;
                            }
                        case CommonShared.ServiceConditions.Latest:
                            {
                                gridcolumns[i] = new GridViewTextBoxColumn();
                                gridcolumns[i].Name = serviceCondition.ToString();
                                gridcolumns[i].FieldName = serviceCondition.ToString();
                                // The header combines the selected item's Tag cell with the
                                // revision number; a Tag of "P-101" and LatestRevNo 3 give "P-101
                                // [ 3 ] ".
                                gridcolumns[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + LatestRevNo + " ] ";
                                gridcolumns[i].Width = 331;
                                gridcolumns[i].IsVisible = true;
                                rgvLineItemRevPrevious.Columns.Add(gridcolumns[i]);
                                i++;
                                break;
                            }
                        case CommonShared.ServiceConditions.Previous:
                            {
                                gridcolumns[i] = new GridViewTextBoxColumn();
                                gridcolumns[i].Name = serviceCondition.ToString();
                                gridcolumns[i].FieldName = serviceCondition.ToString();
                                gridcolumns[i].HeaderText = CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value + " [ " + PreviousRevNo + " ] "; ;
                                gridcolumns[i].Width = 331;
                                gridcolumns[i].IsVisible = true;
                                rgvLineItemRevPrevious.Columns.Add(gridcolumns[i]);
                                i++;
                                break;
                            }
                        // The LineItemID column is added with zero width and IsVisible false, so
                        // it exists in the grid without being shown.
                        case CommonShared.ServiceConditions.LineItemID:
                            {
                                gridcolumns[i] = new GridViewTextBoxColumn();
                                gridcolumns[i].Name = serviceCondition.ToString();
                                gridcolumns[i].FieldName = serviceCondition.ToString();
                                gridcolumns[i].HeaderText = serviceCondition.ToString();
                                gridcolumns[i].Width = 0;
                                gridcolumns[i].IsVisible = false;
                                rgvLineItemRevPrevious.Columns.Add(gridcolumns[i]);
                                i++;
                                break;
                            }
                    }
                }

                // Both tables are fetched with the same line item, project and user IDs and differ
                // only in the revision number. Convert.ToInt32 turns a null cell value into 0,
                // while a missing current row throws before any query is made.
                DataTable dtFluidDataLatest = CommonBL.GetFluidData(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), LatestRevNo);
                DataTable dtFluibDataPrevious = CommonBL.GetFluidData(Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value), PreviousRevNo);

                // The result always has exactly one row whose Attributes column is "Fluid". Every
                // later step writes into Rows[0], and nothing else adds rows.
                DataTable dtResult = new DataTable();
                dtResult.Columns.Add("LineItemLatest", typeof(string));
                dtResult.Columns.Add("LineItemPrevious", typeof(string));
                dtResult.Columns.Add("Attributes", typeof(string));
                dtResult.Columns.Add("IsValueChanged", typeof(bool)); ; ;
                for (int k = 0; k < 1; k++)
                {
                    dtResult.Rows.Add();
                }
                dtResult.Rows[0]["Attributes"] = "Fluid";
            

                // When either revision has no data, the comparison is skipped. LineItemLatest,
                // LineItemPrevious and IsValueChanged then stay DBNull, the Select below matches
                // nothing, and the tree node is painted black.
                if (dtFluidDataLatest != null && dtFluidDataLatest.Rows.Count > 0 && dtFluibDataPrevious != null && dtFluibDataPrevious.Rows.Count > 0)
                {
                    // Each latest row overwrites the same result row, so when several rows
                    // qualify, the last one processed decides the values shown.
                    for (int i1 = 0; i1 < dtFluidDataLatest.Rows.Count; i1++)
                    {
                        // The filter becomes text such as "LineItemID=42". Only the first matching
                        // previous row, drfluidDataPrevious[0], is compared.
                        DataRow[] drfluidDataPrevious = dtFluibDataPrevious.Select("LineItemID=" + Convert.ToInt32(dtFluidDataLatest.Rows[i1]["LineItemID"]));

                        if (drfluidDataPrevious.Length > 0)
                        {
                            // Values are filled only when project and line item agree and the
                            // RevNo values differ. If both queries return rows with the same
                            // RevNo, the result row stays empty apart from Attributes.
                            if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["ProjectID"]) == Convert.ToInt32(drfluidDataPrevious[0]["ProjectID"]) && Convert.ToInt32(dtFluidDataLatest.Rows[i1]["LineItemID"]) == Convert.ToInt32(drfluidDataPrevious[0]["LineItemID"]) && Convert.ToInt32(dtFluidDataLatest.Rows[i1]["RevNo"]) != Convert.ToInt32(drfluidDataPrevious[0]["RevNo"]))
                            {
                                //FLUID
                                if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataTwoPhase"]) == 0)
                                {
                                    // A first-fluid code of 9999 takes its display text from
                                    // OtherFirstFluidName instead of the CommonShared.GetString
                                    // lookup. Each revision is resolved on its own, so one side
                                    // can use the name column while the other uses the lookup.
                                    if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]) == 9999 || Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]) == 9999)
                                    {
                                        if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]) == 9999)
                                        {
                                            dtResult.Rows[0]["LineItemLatest"] = Convert.ToString(dtFluidDataLatest.Rows[i1]["OtherFirstFluidName"]);
                                        }
                                        else
                                        {
                                            dtResult.Rows[0]["LineItemLatest"] = Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]));
                                        }

                                        if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]) == 9999)
                                        {
                                            dtResult.Rows[0]["LineItemPrevious"] = Convert.ToString(drfluidDataPrevious[0]["OtherFirstFluidName"]);
                                        }
                                        else
                                        {
                                            dtResult.Rows[0]["LineItemPrevious"] = Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]));
                                        }

                                    }
                                    else
                                    {
                                        dtResult.Rows[0]["LineItemLatest"] = Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]));
                                        dtResult.Rows[0]["LineItemPrevious"] = Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]));
                                    }

                                    // Both strings are trimmed before an ordinal, case-sensitive
                                    // comparison, so surrounding spaces do not count as a change
                                    // but a difference in letter case does.
                                    if (dtResult.Rows[0]["LineItemLatest"].ToString().Trim() != dtResult.Rows[0]["LineItemPrevious"].ToString().Trim())
                                    {
                                        dtResult.Rows[0]["IsValueChanged"] = true;
                                    }
                                    else
                                    {
                                        dtResult.Rows[0]["IsValueChanged"] = false;
                                    }
                                }
                                // This check reads the previous revision's flag and runs
                                // independently of the block above. When both revisions are
                                // single-phase, the same strings and flag are computed again with
                                // the same result.
                                if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataTwoPhase"]) == 0)
                                {
                                    if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]) == 9999 || Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]) == 9999)
                                    {
                                        if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]) == 9999)
                                        {
                                            dtResult.Rows[0]["LineItemLatest"] = Convert.ToString(dtFluidDataLatest.Rows[i1]["OtherFirstFluidName"]);
                                        }
                                        else
                                        {
                                            dtResult.Rows[0]["LineItemLatest"] = Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]));
                                        }

                                        if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]) == 9999)
                                        {
                                            dtResult.Rows[0]["LineItemPrevious"] = Convert.ToString(drfluidDataPrevious[0]["OtherFirstFluidName"]);
                                        }
                                        else
                                        {
                                            dtResult.Rows[0]["LineItemPrevious"] = Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]));
                                        }
                                    }
                                    else
                                    {
                                        dtResult.Rows[0]["LineItemLatest"] = Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]));
                                        dtResult.Rows[0]["LineItemPrevious"] = Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]));
                                    }

                                    if (dtResult.Rows[0]["LineItemLatest"].ToString().Trim() != dtResult.Rows[0]["LineItemPrevious"].ToString().Trim())
                                    {
                                        dtResult.Rows[0]["IsValueChanged"] = true;
                                    }
                                    else
                                    {
                                        dtResult.Rows[0]["IsValueChanged"] = false;
                                    }
                                }
                                // This block runs when either revision is two-phase, and it runs
                                // after the single-phase blocks. When only one side is two-phase,
                                // its strings and flag replace anything written above.
                                if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataTwoPhase"]) == 1 || Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataTwoPhase"]) == 1)
                                {

                                    // These two strings are built only in the 9999 branch below;
                                    // the other branch writes straight into the result row.
                                    string fluiddata = string.Empty;
                                    string fluiddataPrevious = string.Empty;
                                    // When any of the four fluid codes is 9999, both sides are
                                    // assembled as "first / second". Each part is resolved
                                    // separately, from its Other...Name column when the code is
                                    // 9999 and through GetString otherwise, whether or not that
                                    // side's own two-phase flag is set.
                                    if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]) == 9999 || Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]) == 9999 || Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataSecondFluid"]) == 9999 || Convert.ToInt32(drfluidDataPrevious[0]["FluidDataSecondFluid"]) == 9999)
                                    {
                                        if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]) == 9999)
                                        {
                                            fluiddata = fluiddata + Convert.ToString(dtFluidDataLatest.Rows[i1]["OtherFirstFluidName"]);
                                        }
                                        else
                                        {
                                            fluiddata = fluiddata + Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]));
                                        }
                                        if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataSecondFluid"]) == 9999)
                                        {
                                            // Joining with " / " gives, for example, a latest
                                            // value of "Water / Air" when the first code resolves
                                            // to "Water" and the second to "Air".
                                            fluiddata = fluiddata + " / " + Convert.ToString(dtFluidDataLatest.Rows[i1]["OtherSecondFluidName"]);
                                        }
                                        else
                                        {
                                            fluiddata = fluiddata + " / " + Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataSecondFluid"]));
                                        }
                                        if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]) == 9999)
                                        {
                                            fluiddataPrevious = fluiddataPrevious + Convert.ToString(drfluidDataPrevious[0]["OtherFirstFluidName"]);
                                        }
                                        else
                                        {
                                            fluiddataPrevious = fluiddataPrevious + Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]));
                                        }
                                        if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataSecondFluid"]) == 9999)
                                        {
                                            fluiddataPrevious = fluiddataPrevious + " / " + Convert.ToString(drfluidDataPrevious[0]["OtherSecondFluidName"]);
                                        }
                                        else
                                        {
                                            fluiddataPrevious = fluiddataPrevious + " / " + Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataSecondFluid"]));
                                        }
                                        dtResult.Rows[0]["LineItemLatest"] = fluiddata;
                                        dtResult.Rows[0]["LineItemPrevious"] = fluiddataPrevious;
                                    }
                                    else
                                    {
                                        // Without any 9999 code, each side is formatted by its own
                                        // flag: a two-phase revision shows "first / second", and a
                                        // single-phase revision shows only its first fluid.
                                        // Comparing a single-phase "Water" with a two-phase "Water
                                        // / Air" therefore reports a change.
                                        if (Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataTwoPhase"]) == 1)
                                        {
                                            dtResult.Rows[0]["LineItemLatest"] = Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"])) + " / " + Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataSecondFluid"]));
                                        }
                                        else
                                        {
                                            dtResult.Rows[0]["LineItemLatest"] = Shared.CommonShared.GetString(Convert.ToInt32(dtFluidDataLatest.Rows[i1]["FluidDataFirstFluid"]));
                                        }
                                        if (Convert.ToInt32(drfluidDataPrevious[0]["FluidDataTwoPhase"]) == 1)
                                        {
                                            dtResult.Rows[0]["LineItemPrevious"] = Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"])) + " / " + Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataSecondFluid"]));
                                        }
                                        else
                                        {
                                            dtResult.Rows[0]["LineItemPrevious"] = Shared.CommonShared.GetString(Convert.ToInt32(drfluidDataPrevious[0]["FluidDataFirstFluid"]));
                                        }
                                    }
                                    // The flag compares the final display strings rather than the
                                    // raw codes, so two different codes that resolve to the same
                                    // text count as unchanged.
                                    if (dtResult.Rows[0]["LineItemLatest"].ToString().Trim() != dtResult.Rows[0]["LineItemPrevious"].ToString().Trim())
                                    {
                                        dtResult.Rows[0]["IsValueChanged"] = true;
                                    }
                                    else
                                    {
                                        dtResult.Rows[0]["IsValueChanged"] = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // Concatenating the bool produces the filter "IsValueChanged = True". A DBNull
                // flag from a skipped comparison does not match it.
                DataRow[] dr = dtResult.Select("IsValueChanged = " + true);
               
                if (dr != null && dr.Count() > 0)
                {
                    // The first child of the "Sizing" node is shown in red when the fluid data
                    // differs between the two revisions. It is set back to black otherwise, which
                    // resets the colour left by an earlier call.
                    trvCompareLineItem.Nodes["Sizing"].Nodes[0].ForeColor = Color.Red;
                }
                else
                {
                    trvCompareLineItem.Nodes["Sizing"].Nodes[0].ForeColor = Color.Black;
                }
                // The returned table has columns LineItemLatest, LineItemPrevious, Attributes and
                // IsValueChanged. These names differ from the FieldNames given to the grid columns
                // above.
                return dtResult;
            }
    }
}
