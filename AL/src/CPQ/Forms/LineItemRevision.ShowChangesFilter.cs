/*
 * Filters the revision comparison grid down to changed values when the show-changes box is
 * checked, and picks a branch by the exact Name of the selected tree node. The Selection branch
 * pairs rows of one table through their ATT_ID and ATT_ID1 columns, then keeps differing pairs and
 * unpaired rows. Every other branch copies four columns from the rows it keeps, and each kept row
 * has IsValueChanged true. Except for Selection, a branch whose bound table has no rows calls a
 * loader instead of filtering. With nothing bound, GetLatestAndPreviousRevData runs, and with the
 * box unchecked GetCompareData runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AL.Common;
using RGV = Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using SPLPDFMerger;
using ISAValveSizing_v01;


namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : AL.Common.ModalForm
    {
        /// <summary>
        /// Narrows the comparison grid to the values that differ between the two chosen revisions,
        /// for whichever section node is selected in the tree. The grid's current DataSource is
        /// both the input and the output: each branch reads the bound table, builds a filtered copy
        /// and rebinds it.
        /// </summary>
        private void ShowChanges()
        {
            // No branch edits the bound table's rows. Each one only reads them and adds new rows
            // to a separate table, so the unfiltered data stays as it was until the grid is
            // pointed at the new table.
            try
            {
                // Only the checked state filters. When unchecked, the full comparison for the
                // selected node is reloaded instead.
                if (chkShowChanges.Checked == true)
	            {
                    // With nothing bound yet there is nothing to filter, so both revisions are
                    // loaded first (see the else branch).
                    if (rgvLineItemRevPrevious.DataSource != null)
                    {
                        // With no node selected, the method does nothing, because the branch is
                        // chosen by the node's Name.
                        if (trvCompareLineItem.SelectedNode != null)
                        {
                            #region Selection                                                            
                            // Node names are compared with exact, case-sensitive string equality.
                            // A Name that matches none of the branches below, such as "service
                            // conditions" in lower case, falls through every else-if, and the grid
                            // keeps its current binding.
                            if (trvCompareLineItem.SelectedNode.Name.ToString() == "Selection")
                            {
                                // The grid must currently be bound to a DataTable. Any other
                                // source makes this cast throw, and the catch below rethrows it.
                                DataTable dt_AttGrid = (DataTable)rgvLineItemRevPrevious.DataSource;
                                // Clone copies the schema without rows, so the filtered table has
                                // the same columns and the grid keeps its layout.
                                DataTable dt_AttGridFilter = dt_AttGrid.Clone();
                                // DR is reused on every pass. Each NewRow call returns a new
                                // detached row with the filtered table's schema, and that row only
                                // joins the table at Rows.Add.
                                DataRow DR;

                                // Unlike the section branches below, an empty bound table here
                                // triggers no load. The loop is skipped, the filtered table stays
                                // empty and the grid is left as it was.
                                if (dt_AttGrid.Rows.Count > 0)
                                {
                                    // The loop walks the original table by index and adds only to
                                    // the clone, so the rows being iterated never change. Each row
                                    // is judged on its own, so both halves of a pair can each
                                    // yield a row. For example, row A with ATT_ID 1 and ATT_ID1 2
                                    // finds B, and B with ATT_ID 2 and ATT_ID1 1 finds A. A row
                                    // whose ATT_ID1 equals its own ATT_ID can also find itself.
                                    for (int i = 0; i < dt_AttGrid.Rows.Count; i++)
                                    {
                                        // This is a self-lookup within the same table. Each row
                                        // searches for the row whose ATT_ID equals its own
                                        // ATT_ID1, which pairs one revision's attribute with the
                                        // other's. A null ATT_ID1 becomes 0, so the lookup
                                        // searches for ATT_ID=0. The id is converted to Int32
                                        // first, so the filter text is always a plain number.
                                        DataRow[] drarr = dt_AttGrid.Select("ATT_ID=" + Convert.ToInt32(dt_AttGrid.Rows[i]["ATT_ID1"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ATT_ID1"]));
                                        // Only the first match, drarr[0], is used if several rows
                                        // share that ATT_ID.
                                        if (drarr.Length > 0)
                                        {
                                            // Keeps only pairs where the partner's ATT_ID1 points
                                            // back at this row's ATT_ID. A null on either side
                                            // counts as 0.
                                            if (Convert.ToInt32(dt_AttGrid.Rows[i]["ATT_ID"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ATT_ID"]) == Convert.ToInt32(drarr[0]["ATT_ID1"] == DBNull.Value ? 0 : drarr[0]["ATT_ID1"]))
                                            {
                                                // A pair is shown only when the value ids differ. It
                                                // also needs both change flags set, on this row and
                                                // on its partner. A null flag counts as false here,
                                                // so that row is dropped.
                                                if (Convert.ToInt32(dt_AttGrid.Rows[i]["VALUE_ID"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["VALUE_ID"]) != Convert.ToInt32(drarr[0]["VALUE_ID1"] == DBNull.Value ? 0 : drarr[0]["VALUE_ID1"]))
                                                {
                                                    // The flag tests run only after the value ids are
                                                    // found to differ. Convert.ToBoolean accepts a bool,
                                                    // the strings "True" or "False" in any letter case,
                                                    // or a number, where any non-zero value counts as
                                                    // true. Other text throws FormatException, which
                                                    // ends the whole call through the catch at the
                                                    // bottom.
                                                    if (Convert.ToBoolean(dt_AttGrid.Rows[i]["IsValueChanged"] == DBNull.Value ? false : dt_AttGrid.Rows[i]["IsValueChanged"]))
                                                    {
                                                        // Worked example: a row with ATT_ID 7, ATT_ID1 9,
                                                        // VALUE_ID 30 and IsValueChanged true looks up
                                                        // ATT_ID=9. It finds a partner with ATT_ID1 7,
                                                        // VALUE_ID1 31 and IsValueChanged1 true. Then 7
                                                        // equals 7, 30 differs from 31 and both flags are
                                                        // true, so a row is added. If the partner's
                                                        // VALUE_ID1 were 30, or its IsValueChanged1 false,
                                                        // this row would add nothing.
                                                        if (Convert.ToBoolean(drarr[0]["IsValueChanged1"] == DBNull.Value ? false : drarr[0]["IsValueChanged1"]))
                                                        {
                                                            // The new row is assembled from two sources. The
                                                            // unsuffixed columns come from this row and the "1"
                                                            // columns come from the matched partner.
                                                            DR = dt_AttGridFilter.NewRow();
                                                            // Nulls in the source are written as 0 for the
                                                            // numeric columns and as empty text for the text
                                                            // columns. A cell that was blank in the unfiltered
                                                            // grid therefore shows 0 or nothing once filtered.
                                                            // Every column name written here must exist in the
                                                            // cloned schema, or the indexer throws
                                                            // ArgumentException.
                                                            DR["RevNo"] = Convert.ToInt32(dt_AttGrid.Rows[i]["RevNo"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["RevNo"]);
                                                            DR["ProductId"] = Convert.ToInt32(dt_AttGrid.Rows[i]["ProductId"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ProductId"]);
                                                            // Convert.ToString turns any non-null value into its
                                                            // text form before it is stored.
                                                            DR["Product"] = Convert.ToString(dt_AttGrid.Rows[i]["Product"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Product"]);
                                                            // The row's own ATT_ID is kept, so the filtered
                                                            // table still carries the ids that the pairing above
                                                            // depends on.
                                                            DR["ATT_ID"] = Convert.ToInt32(dt_AttGrid.Rows[i]["ATT_ID"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ATT_ID"]);
                                                            DR["Attribute"] = Convert.ToString(dt_AttGrid.Rows[i]["Attribute"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Attribute"]);
                                                            // VALUE_ID here and VALUE_ID1 below are the two ids
                                                            // the test above found to differ, so each paired row
                                                            // shows both sides of the change.
                                                            DR["VALUE_ID"] = Convert.ToInt32(dt_AttGrid.Rows[i]["VALUE_ID"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["VALUE_ID"]);
                                                            DR["Value"] = Convert.ToString(dt_AttGrid.Rows[i]["Value"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Value"]);
                                                            // In the copy a null flag becomes true, even though
                                                            // the test above read a null as false. This path
                                                            // only runs when the flag was already true, so the
                                                            // result is the same.
                                                            DR["IsValueChanged"] = Convert.ToBoolean(dt_AttGrid.Rows[i]["IsValueChanged"] == DBNull.Value ? true : dt_AttGrid.Rows[i]["IsValueChanged"]);

                                                            // The partner columns come from drarr[0], not from
                                                            // this row's own "1" columns.
                                                            DR["RevNo1"] = Convert.ToInt32(drarr[0]["RevNo1"] == DBNull.Value ? 0 : drarr[0]["RevNo1"]);
                                                            DR["ProductId1"] = Convert.ToInt32(drarr[0]["ProductId1"] == DBNull.Value ? 0 : drarr[0]["ProductId1"]);
                                                            DR["Product1"] = Convert.ToString(drarr[0]["Product1"] == DBNull.Value ? "" : drarr[0]["Product1"]);
                                                            // In a matched pair this value equals the row's own
                                                            // ATT_ID, because the check above required the
                                                            // partner's ATT_ID1 to point back at it. In the
                                                            // example above, ATT_ID 7 is stored with ATT_ID1 7.
                                                            DR["ATT_ID1"] = Convert.ToInt32(drarr[0]["ATT_ID1"] == DBNull.Value ? 0 : drarr[0]["ATT_ID1"]);
                                                            DR["Attribute1"] = Convert.ToString(drarr[0]["Attribute1"] == DBNull.Value ? "" : drarr[0]["Attribute1"]);
                                                            // VALUE_ID1 comes from the same partner row whose
                                                            // value id was compared above, so in the example it
                                                            // stores 31 beside VALUE_ID 30.
                                                            DR["VALUE_ID1"] = Convert.ToInt32(drarr[0]["VALUE_ID1"] == DBNull.Value ? 0 : drarr[0]["VALUE_ID1"]);
                                                            DR["Value1"] = Convert.ToString(drarr[0]["Value1"] == DBNull.Value ? "" : drarr[0]["Value1"]);
                                                            // The test above already required this flag to be
                                                            // true, so this path always stores true.
                                                            DR["IsValueChanged1"] = Convert.ToBoolean(drarr[0]["IsValueChanged1"] == DBNull.Value ? true : drarr[0]["IsValueChanged1"]);

                                                            // Rows added here and in the unmatched branch
                                                            // together make up the count that is checked before
                                                            // rebinding.
                                                            dt_AttGridFilter.Rows.Add(DR);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A row with no partner is always kept. Its attribute
                                            // exists on one side only, so it counts as a change
                                            // regardless of its flags. Both halves are copied from
                                            // the row itself.
                                            DR = dt_AttGridFilter.NewRow();
                                            // Worked example: a row whose ATT_ID1 is null looks up
                                            // ATT_ID=0. If no row has ATT_ID 0, the lookup is
                                            // empty and the row lands here. It is kept even when
                                            // both of its flags are false.
                                            DR["RevNo"] = Convert.ToInt32(dt_AttGrid.Rows[i]["RevNo"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["RevNo"]);
                                            DR["ProductId"] = Convert.ToInt32(dt_AttGrid.Rows[i]["ProductId"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ProductId"]);
                                            DR["Product"] = Convert.ToString(dt_AttGrid.Rows[i]["Product"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Product"]);
                                            DR["ATT_ID"] = Convert.ToInt32(dt_AttGrid.Rows[i]["ATT_ID"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ATT_ID"]);
                                            DR["Attribute"] = Convert.ToString(dt_AttGrid.Rows[i]["Attribute"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Attribute"]);
                                            DR["VALUE_ID"] = Convert.ToInt32(dt_AttGrid.Rows[i]["VALUE_ID"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["VALUE_ID"]);
                                            DR["Value"] = Convert.ToString(dt_AttGrid.Rows[i]["Value"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Value"]);
                                            // Here a null flag is stored as true, which marks the
                                            // unmatched row as changed.
                                            DR["IsValueChanged"] = Convert.ToBoolean(dt_AttGrid.Rows[i]["IsValueChanged"] == DBNull.Value ? true : dt_AttGrid.Rows[i]["IsValueChanged"]);

                                            // The "1" columns are read from this same row, because
                                            // there is no partner to take them from.
                                            DR["RevNo1"] = Convert.ToInt32(dt_AttGrid.Rows[i]["RevNo1"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["RevNo1"]);
                                            DR["ProductId1"] = Convert.ToInt32(dt_AttGrid.Rows[i]["ProductId1"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ProductId1"]);
                                            DR["Product1"] = Convert.ToString(dt_AttGrid.Rows[i]["Product1"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Product1"]);
                                            // A null ATT_ID1 is stored as 0, the same value that
                                            // the lookup above searched for.
                                            DR["ATT_ID1"] = Convert.ToInt32(dt_AttGrid.Rows[i]["ATT_ID1"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["ATT_ID1"]);
                                            DR["Attribute1"] = Convert.ToString(dt_AttGrid.Rows[i]["Attribute1"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Attribute1"]);
                                            DR["VALUE_ID1"] = Convert.ToInt32(dt_AttGrid.Rows[i]["VALUE_ID1"] == DBNull.Value ? 0 : dt_AttGrid.Rows[i]["VALUE_ID1"]);
                                            DR["Value1"] = Convert.ToString(dt_AttGrid.Rows[i]["Value1"] == DBNull.Value ? "" : dt_AttGrid.Rows[i]["Value1"]);
                                            DR["IsValueChanged1"] = Convert.ToBoolean(dt_AttGrid.Rows[i]["IsValueChanged1"] == DBNull.Value ? true : dt_AttGrid.Rows[i]["IsValueChanged1"]);

                                            // Each unmatched row adds exactly one row, so the
                                            // filtered table always has at least as many rows as
                                            // the bound table has unmatched rows.
                                            dt_AttGridFilter.Rows.Add(DR);
                                        }
                                    }
                                }
                                // Clone never returns null, so only the row count matters. When
                                // nothing differs, the grid is left bound to the unfiltered table
                                // rather than emptied.
                                if (dt_AttGridFilter != null)
                                {
                                    // Worked example: take 10 bound rows where every row has a
                                    // partner and no pair passes the tests. The filtered table has
                                    // 0 rows, the grid is not rebound and all 10 rows stay
                                    // visible.
                                    if (dt_AttGridFilter.Rows.Count > 0)
                                    {
                                        // The grid is cleared first so it drops the old binding
                                        // before taking the new table.
                                        rgvLineItemRevPrevious.DataSource = null;
                                        // Once bound, this filtered clone is the table that the
                                        // next call reads as its input.
                                        rgvLineItemRevPrevious.DataSource = dt_AttGridFilter;
                                    }
                                }
                            }
                            #endregion

                            #region Service Conditions
                            
                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Conditions")
                                {
                                    // This branch and most sections below read the columns
                                    // Attributes, LineItemLatest, LineItemPrevious and
                                    // IsValueChanged by name. If the bound table lacks any of
                                    // them, the first row access throws ArgumentException.
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    // Clone keeps every column of the bound table, including any
                                    // beyond the four copied below, so the grid's column set does
                                    // not change.
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    // A table with rows is filtered. An empty table is replaced by
                                    // the combined table that the else branch builds.
                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            // Row refers to a row of the bound table. Its values
                                            // are only read here, never written.
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            // Only rows whose IsValueChanged is true are kept.
                                            // Convert.ToBoolean throws on a DBNull in that column,
                                            // so the column must be filled on every row.
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                // Only these four columns are copied. Any other
                                                // column in the cloned schema keeps its default
                                                // value.
                                                DR = dt_ServCondFilter.NewRow();

                                                // The four values are copied as objects with no
                                                // conversion, so a null stays DBNull. The Selection
                                                // branch, by contrast, writes 0 or empty text.
                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                // Rows reach this line only with IsValueChanged
                                                // true, so the stored flag is true.
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        // Unlike Selection, this rebinds even when no row passed
                                        // the filter, so the grid can end up empty.
                                        rgvLineItemRevPrevious.DataSource = null;
                                        // Worked example: if three of eight rows have
                                        // IsValueChanged true, the grid is rebound to a table of
                                        // those three rows. If none do, it is rebound to an empty
                                        // table.
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // When the bound table has no rows, a combined table is
                                        // built instead. It holds all five service conditions,
                                        // each preceded by a label row with empty values and the
                                        // flag set to false.
                                        DataTable dtServiceCondition = new DataTable();
                                        // These four columns match the names the filter above
                                        // reads, so a later call with the box checked can filter
                                        // this table without a missing-column error.
                                        dtServiceCondition.Columns.Add("Attributes", typeof(string));
                                        dtServiceCondition.Columns.Add("LineItemLatest", typeof(string));
                                        dtServiceCondition.Columns.Add("LineItemPrevious", typeof(string));
                                        // The column is typed as Boolean, so each label row's
                                        // false flag reads back as false in the filter. The five
                                        // label rows are therefore dropped whenever this table is
                                        // filtered.
                                        dtServiceCondition.Columns.Add("IsValueChanged", typeof(Boolean));

                                        // NewRow returns a detached row with this schema, and the
                                        // variable row is reused for each of the five labels.
                                        DataRow row = dtServiceCondition.NewRow();
                                        row["Attributes"] = "Service Condition -1";
                                        row["LineItemLatest"] = "";
                                        row["LineItemPrevious"] = "";
                                        row["IsValueChanged"] = false;
                                        dtServiceCondition.Rows.Add(row);

                                        // Index 0 belongs to the "Service Condition -1" label
                                        // above it, and so on up to index 4. Merge appends the
                                        // returned rows by column name, so their order follows the
                                        // label rows.
                                        dtServiceCondition.Merge(GetServiceConditions(0, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));

                                        // Worked example of the final order: label -1, then the
                                        // rows from index 0, then label -2 and the rows from index
                                        // 1, and so on, ending with label -5 and the rows from
                                        // index 4.
                                        row = dtServiceCondition.NewRow();
                                        row["Attributes"] = "Service Condition -2";
                                        row["LineItemLatest"] = "";
                                        row["LineItemPrevious"] = "";
                                        row["IsValueChanged"] = false;
                                        dtServiceCondition.Rows.Add(row);

                                        // Merge(DataTable) adds any column that the returned table
                                        // has but this one lacks. The combined table can therefore
                                        // end up wider than the four columns defined above.
                                        dtServiceCondition.Merge(GetServiceConditions(1, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));

                                        row = dtServiceCondition.NewRow();
                                        row["Attributes"] = "Service Condition -3";
                                        row["LineItemLatest"] = "";
                                        row["LineItemPrevious"] = "";
                                        row["IsValueChanged"] = false;
                                        dtServiceCondition.Rows.Add(row);

                                        dtServiceCondition.Merge(GetServiceConditions(2, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));

                                        row = dtServiceCondition.NewRow();
                                        row["Attributes"] = "Service Condition -4";
                                        row["LineItemLatest"] = "";
                                        row["LineItemPrevious"] = "";
                                        row["IsValueChanged"] = false;
                                        dtServiceCondition.Rows.Add(row);

                                        dtServiceCondition.Merge(GetServiceConditions(3, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));

                                        row = dtServiceCondition.NewRow();
                                        row["Attributes"] = "Service Condition -5";
                                        row["LineItemLatest"] = "";
                                        row["LineItemPrevious"] = "";
                                        row["IsValueChanged"] = false;
                                        dtServiceCondition.Rows.Add(row);

                                        // After this last merge, the table holds the five label
                                        // rows, each followed by what the loader returned for its
                                        // index.
                                        dtServiceCondition.Merge(GetServiceConditions(4, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));

                                        // This combined table is bound unfiltered. Filtering
                                        // happens on a later call, once the grid holds rows.
                                        rgvLineItemRevPrevious.DataSource = null;
                                        // The combined table is built in full before it is bound,
                                        // so the grid goes straight from the empty table to the
                                        // finished one.
                                        rgvLineItemRevPrevious.DataSource = dtServiceCondition;
                                    }
                                }
                            #endregion

                            #region Service Condition-1
                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-1")
                                {
                                    // Each numbered condition node filters its bound table in the
                                    // same way as the Service Conditions node. Only the empty-grid
                                    // action differs: it fetches one index instead of building the
                                    // combined table.
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // The node "Service Condition-N" maps to index N-1. The
                                        // returned table is not bound here.
                                        GetServiceConditions(0, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Service Condition-2

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-2")
                                {
                                    // The cast assumes the grid holds a DataTable, as left by the
                                    // previous load or filter for this node.
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 1 corresponds to node "Service Condition-2".
                                        GetServiceConditions(1, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Service Condition-3

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-3")
                                {
                                    // Clone runs before the row count is checked. For an empty
                                    // bound table it yields an empty clone, which goes unused when
                                    // the else branch runs.
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 2 corresponds to node "Service Condition-3".
                                        GetServiceConditions(2, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Service Condition-4

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-4")
                                {
                                    // Rows are visited in the bound table's order and Rows.Add
                                    // appends them, so kept rows keep their relative order in the
                                    // filtered grid.
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 3 corresponds to node "Service Condition-4".
                                        GetServiceConditions(3, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Service Condition-5
                            
                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-5")
                                {
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 4 corresponds to node "Service Condition-5".
                                        GetServiceConditions(4, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                } 
                            #endregion

                            #region Service Condition-6

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-6")
                                {


                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 5 corresponds to node "Service Condition-6". The
                                        // combined view under "Service Conditions" only covers
                                        // indices 0 to 4.
                                        GetServiceConditions(5, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Service Condition-7

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-7")
                                {
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 6 corresponds to node "Service Condition-7".
                                        GetServiceConditions(6, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }

                                }
                            #endregion

                            #region Service Condition-8

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-8")
                                {
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 7 corresponds to node "Service Condition-8".
                                        GetServiceConditions(7, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Service Condition-9

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-9")
                                {
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 8 corresponds to node "Service Condition-9".
                                        GetServiceConditions(8, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }

                                }
                            #endregion

                            #region Service Condition-10

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Service Condition-10")
                                {
                                    // Index 9 is the highest index that any tree node here passes
                                    // to GetServiceConditions.
                                    DataTable dt_ServCond = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ServCondFilter = dt_ServCond.Clone();
                                    DataRow DR;

                                    if (dt_ServCond.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ServCond.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ServCond.Rows[i];
                                            
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_ServCondFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ServCondFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ServCondFilter;
                                    }
                                    else
                                    {
                                        // Index 9 corresponds to node "Service Condition-10".
                                        GetServiceConditions(9, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Pipe Line Data
                            
                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Pipe Line Data")
                                {
                                    // Pipe Line Data uses the same four-column test as the
                                    // service-condition nodes, so its bound table must use the
                                    // LineItemLatest and LineItemPrevious column names.
                                    DataTable dt_PipeLineData = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_PipeLineDataFilter = dt_PipeLineData.Clone();
                                    DataRow DR;

                                    if (dt_PipeLineData.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_PipeLineData.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_PipeLineData.Rows[i];
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_PipeLineDataFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_PipeLineDataFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_PipeLineDataFilter;
                                    }
                                    else
                                    {
                                        // With an empty grid, the pipe line data for the two
                                        // revisions is fetched. The returned value is not bound
                                        // here.
                                        GetPipeLineData(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Design Conditions

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Design Conditions")
                                {
                                    // Design Conditions uses the same rule. Rows without a true
                                    // IsValueChanged are dropped, and a table with no changed rows
                                    // rebinds the grid to zero rows.
                                    DataTable dt_DesignConditions = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_DesignConditionsFilter = dt_DesignConditions.Clone();
                                    DataRow DR;

                                    if (dt_DesignConditions.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_DesignConditions.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_DesignConditions.Rows[i];
                                            if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                DR = dt_DesignConditionsFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItemLatest"] = Row["LineItemLatest"];
                                                DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_DesignConditionsFilter.Rows.Add(DR);
                                            }
                                        }

                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_DesignConditionsFilter;
                                    }
                                    else
                                    {
                                        // With an empty grid, the design conditions for the two
                                        // revisions are fetched. The returned value is not bound
                                        // here.
                                        GetDesignConditions(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                    }
                                }
                            #endregion

                            #region Item Information

                                else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Item Information")
                                {
                                    // Here the test also depends on the table's schema, and that
                                    // schema check is repeated for every row.
                                    DataTable dt_ProductData = (DataTable)rgvLineItemRevPrevious.DataSource;
                                    DataTable dt_ProductDataFilter = dt_ProductData.Clone();
                                    DataRow DR;

                                    if (dt_ProductData.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt_ProductData.Rows.Count; i++)
                                        {
                                            DataRow Row = dt_ProductData.Rows[i];
                                            // This section's table names its revision columns
                                            // LineItem0 and LineItem1 instead of LineItemLatest
                                            // and LineItemPrevious. Those names must match the
                                            // table that is bound for this node. With a single
                                            // revision there is no LineItem1 and no row is kept.
                                            if (dt_ProductData.Columns.Contains("LineItem1") && Row["Attributes"] == Row["Attributes"] && Row["LineItem0"] != Row["LineItem1"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                            {
                                                // Because && stops at the first false operand,
                                                // Row["LineItem1"] is never read when the column is
                                                // missing. Reading it would throw ArgumentException.
                                                DR = dt_ProductDataFilter.NewRow();

                                                DR["Attributes"] = Row["Attributes"];
                                                DR["LineItem0"] = Row["LineItem0"];
                                                DR["LineItem1"] = Row["LineItem1"];
                                                DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                dt_ProductDataFilter.Rows.Add(DR);
                                            }
                                        }

                                        // With no LineItem1 column, no row passes, so the grid is
                                        // rebound to an empty table with the original columns.
                                        rgvLineItemRevPrevious.DataSource = null;
                                        rgvLineItemRevPrevious.DataSource = dt_ProductDataFilter;
                                    }
                                    else
                                    {
                                        // With an empty grid, the revision grid is rebound rather
                                        // than fetched for a pair of revisions.
                                        BindRevisionGrid();
                                    }
                                }

                            #endregion

                            #region Fluid Data

                                    else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Fluid Data")
                                    {
                                        // Fluid Data uses the same four-column test. A table
                                        // without an IsValueChanged column throws on its first
                                        // row, before the grid is touched.
                                        DataTable dt_FluidData = (DataTable)rgvLineItemRevPrevious.DataSource;
                                        DataTable dt_FluidDataFilter = dt_FluidData.Clone();
                                        DataRow DR;

                                        if (dt_FluidData.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < dt_FluidData.Rows.Count; i++)
                                            {
                                                DataRow Row = dt_FluidData.Rows[i];
                                                if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                                {
                                                    DR = dt_FluidDataFilter.NewRow();

                                                    DR["Attributes"] = Row["Attributes"];
                                                    DR["LineItemLatest"] = Row["LineItemLatest"];
                                                    DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                    DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                    dt_FluidDataFilter.Rows.Add(DR);
                                                }
                                            }

                                            rgvLineItemRevPrevious.DataSource = null;
                                            rgvLineItemRevPrevious.DataSource = dt_FluidDataFilter;
                                        }
                                        else
                                        {
                                            // With an empty grid, the fluid data for the two
                                            // revisions is fetched. The returned value is not
                                            // bound here.
                                            GetFluidData(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                                        }

                                    }
                            #endregion

                            #region Sizing

                                    else if (trvCompareLineItem.SelectedNode.Name.ToString() == "Sizing")
                                    {
                                        // Sizing filters in the same way. Unlike the other
                                        // sections, its empty-grid action needs neither combo box.
                                        DataTable dt_Sizing = (DataTable)rgvLineItemRevPrevious.DataSource;
                                        DataTable dt_SizingFilter = dt_Sizing.Clone();
                                        DataRow DR;

                                        if (dt_Sizing.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < dt_Sizing.Rows.Count; i++)
                                            {
                                                DataRow Row = dt_Sizing.Rows[i];
                                                
                                                if (Row["Attributes"] == Row["Attributes"] && Row["LineItemPrevious"] != Row["LineItemLatest"] && Convert.ToBoolean(Row["IsValueChanged"]))
                                                {
                                                    DR = dt_SizingFilter.NewRow();

                                                    DR["Attributes"] = Row["Attributes"];
                                                    DR["LineItemLatest"] = Row["LineItemLatest"];
                                                    DR["LineItemPrevious"] = Row["LineItemPrevious"];
                                                    DR["IsValueChanged"] = Convert.ToBoolean(Row["IsValueChanged"]);

                                                    dt_SizingFilter.Rows.Add(DR);
                                                }
                                            }

                                            rgvLineItemRevPrevious.DataSource = null;
                                            rgvLineItemRevPrevious.DataSource = dt_SizingFilter;
                                        }
                                        else
                                        {
                                            // This reload takes no revision ids, unlike the other
                                            // sections.
                                            GetSizing();
                                        }
                                    }
                            #endregion
                        }
                    }
                    else
                    {
                        // Revision ids come from the two combo boxes. Convert.ToInt32 turns a null
                        // SelectedValue into 0.
                        GetLatestAndPreviousRevData(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue));
                    }
                }
                else
                {
                    // The unfiltered comparison is looked up by node name. With no node
                    // selected, nothing is reloaded, as above.
                    if (trvCompareLineItem.SelectedNode != null)
                        GetCompareData(trvCompareLineItem.SelectedNode.Name.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure in the branches, such as a failed cast or conversion, reaches here
                // and is thrown on to the caller of ShowChanges. Each branch assigns DataSource
                // only after its table is complete, so after a failure the grid keeps the binding
                // it had before the call.
                throw ex;
            }
        }

    }
}
