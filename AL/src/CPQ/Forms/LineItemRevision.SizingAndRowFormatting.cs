/*
 * Builds a side-by-side comparison of two revisions of the current line item in
 * rgvLineItemRevPrevious and styles its rows. GetSizing lays out the grid columns from the
 * ServiceConditions enum. It then stacks a heading row and the merged detail rows for fluid,
 * pipeline, design and service conditions into one four-column table, binds it, and colours the
 * Sizing tree node. GetServiceConditions builds the ten service-condition blocks the same way and
 * returns them for GetSizing to merge; it also rebuilds the grid columns, so GetSizing must
 * restore the first header afterwards. The RowFormatting handler reads each bound row's
 * IsValueChanged and Attributes cells to colour changed rows and bold the headings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AL.Common;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DL;
using BL;

namespace AL.CPQ.Forms
{
    public partial class LineItemRevision : ModalForm
    {
        /// <summary>
        /// Reads the revision numbers from RadcompareLatestRevision and RadcomparePreviousRevision
        /// and the Tag of the current row in the project manager's line item grid, so that grid
        /// needs a current row when this runs.
        /// </summary>
        private void GetSizing()
        {
            // Clearing first means each call starts from an empty column set; otherwise every
            // refresh would append another four columns beside the old ones.
            if (this.rgvLineItemRevPrevious.Columns.Count > 0)
            {
                this.rgvLineItemRevPrevious.Columns.Clear();
            }
            int iCol = 0;
            // iCol counts the columns actually added. Only four enum members are handled below, so
            // most of the 22 slots stay null; the grid's Columns collection is what keeps the
            // columns.
            GridViewTextBoxColumn[] col = new GridViewTextBoxColumn[22];
        
            // Enum.GetValues returns the members in order of their numeric values, so that order
            // decides the left-to-right column order. Members without a case below are skipped.
            foreach (CommonShared.ServiceConditions StringValue in Enum.GetValues(typeof(CommonShared.ServiceConditions)))
            {
                switch (StringValue)
                {
                    case CommonShared.ServiceConditions.Attributes:
                        col[iCol] = new GridViewTextBoxColumn();
                        // Name and FieldName both take the enum member's name, so each column
                        // binds to the DataTable column of the same name built below (for example,
                        // LineItemLatest binds to dtFinalComparision's "LineItemLatest").
                        col[iCol].Name = StringValue.ToString();
                            col[iCol].FieldName = StringValue.ToString();
                        col[iCol].HeaderText = "Service Conditions";
                        col[iCol].Width = 331;
                        col[iCol].IsVisible = true;

                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;

                    case CommonShared.ServiceConditions.LineItemLatest:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                            col[iCol].FieldName = StringValue.ToString();

                        // The header joins the line item Tag with the latest revision number. For
                        // example, Tag "A1" and revision 3 give "A1 [ 3 ] ". A null SelectedValue
                        // converts to 0.
                        col[iCol].HeaderText = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value) + " [ " + Convert.ToInt32(RadcompareLatestRevision.SelectedValue) + " ] ";
                        col[iCol].Width = 331;
                        col[iCol].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;

                    case CommonShared.ServiceConditions.LineItemPrevious:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                            col[iCol].FieldName = StringValue.ToString();
                        // The same format, but with the previous revision number, so the two value
                        // columns are told apart only by the number in brackets.
                        col[iCol].HeaderText = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value) + " [ " + Convert.ToInt32(RadcomparePreviousRevision.SelectedValue) + " ] ";
                        col[iCol].Width = 331;
                        col[iCol].IsVisible =  true;
                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;

                    case CommonShared.ServiceConditions.IsValueChanged:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                            col[iCol].FieldName = StringValue.ToString();
                        col[iCol].HeaderText = StringValue.ToString();
                        // The column stays bound so RowFormatting can read each row's
                        // IsValueChanged cell, but zero width and IsVisible false keep it off
                        // screen.
                        col[iCol].Width = 0;
                        col[iCol].IsVisible = false;

                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;
                }
            }
           
            {
                // These four column names must match the enum names used as FieldName above;
                // renaming either side breaks the binding for that column.
                var dtFinalComparision = new DataTable();
                dtFinalComparision.Columns.Add("Attributes", typeof(string));
                dtFinalComparision.Columns.Add("LineItemLatest", typeof(string));
                dtFinalComparision.Columns.Add("LineItemPrevious", typeof(string));
                dtFinalComparision.Columns.Add("IsValueChanged", typeof(bool));

                //Get the Fluid Data
                {
                    // A heading row with blank values. IsValueChanged is false so it never counts
                    // as a change in the Select below, and RowFormatting picks it up by its text
                    // to draw it bold.
                    var dr = dtFinalComparision.NewRow();
                    dr["Attributes"] = "Fluid Data";
                    dr["LineItemLatest"] = "";
                    dr["LineItemPrevious"] = "";
                    dr["IsValueChanged"] = false;
                    dtFinalComparision.Rows.Add(dr);
                    // The table has no primary key, so Merge appends the fluid rows after the
                    // heading instead of matching them. The latest revision id is passed first and
                    // the previous one second, matching the column order.
                    dtFinalComparision.Merge(GetFluidData(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                }
                //Geth the Pipe Line Data
                {
                    var dr = dtFinalComparision.NewRow();
                    dr["Attributes"] = "Pipe Line Data";
                    dr["LineItemLatest"] = "";
                    dr["LineItemPrevious"] = "";
                    dr["IsValueChanged"] = false;
                    dtFinalComparision.Rows.Add(dr);
                    // Pipeline rows land directly under the "Pipe Line Data" heading because each
                    // heading is added just before its own Merge.
                    dtFinalComparision.Merge(GetPipeLineData(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                }
                //Geth the Design Conditions
                {
                    var dr = dtFinalComparision.NewRow();
                    dr["Attributes"] = "Design Conditions";
                    dr["LineItemLatest"] = "";
                    dr["LineItemPrevious"] = "";
                    dr["IsValueChanged"] = false;
                    dtFinalComparision.Rows.Add(dr);
                    // Same pattern for design conditions; the heading-then-merge order is what
                    // keeps each section under its title.
                    dtFinalComparision.Merge(GetDesignConditions(Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                }
                //Geth the Service Conditions
                {
                    var dr = dtFinalComparision.NewRow();
                    dr["Attributes"] = "Service Conditions";
                    dr["LineItemLatest"] = "";
                    dr["LineItemPrevious"] = "";
                    dr["IsValueChanged"] = false;
                    dtFinalComparision.Rows.Add(dr);
                    // The parameterless overload also clears and rebuilds the grid columns and
                    // recolours the fourth child of the Sizing node before it returns its rows.
                    dtFinalComparision.Merge(GetServiceConditions());
                }
                // Must run after GetServiceConditions, which leaves the first column titled
                // "Service Conditions"; this renames it to "Sizing" for the combined view.
                this.rgvLineItemRevPrevious.Columns[0].HeaderText = "Sizing";
                // Setting DataSource to null first detaches the previous table, so assigning the
                // new one rebinds the grid from scratch.
                this.rgvLineItemRevPrevious.DataSource = null;
                this.rgvLineItemRevPrevious.DataSource = dtFinalComparision;
                // Concatenating true yields the filter "IsValueChanged = True". Rows holding
                // DBNull do not match. Because the service-condition rows are merged in, a change
                // there also turns the Sizing node red.
                DataRow[] drIsValueChanged = dtFinalComparision.Select("IsValueChanged = " + true);
                if (drIsValueChanged != null && drIsValueChanged.Count() > 0)
                {
                    // The node is looked up by its key "Sizing"; black is set explicitly so a node
                    // that was red from an earlier comparison is reset when nothing differs.
                    trvCompareLineItem.Nodes["Sizing"].ForeColor = Color.Red;
                }
                else
                {
                    trvCompareLineItem.Nodes["Sizing"].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Returns the ten service-condition blocks without binding them; the caller merges and
        /// binds. Its column rebuild and node colouring happen on every call, including the call
        /// from GetSizing.
        /// </summary>
        private DataTable GetServiceConditions()
        {
            if (this.rgvLineItemRevPrevious.Columns.Count > 0)
            {
                this.rgvLineItemRevPrevious.Columns.Clear();
            }
            // Same column layout as GetSizing, except that the first header is "Service
            // Conditions"; the counter and array play the same roles.
            int iCol = 0;
            GridViewTextBoxColumn[] col = new GridViewTextBoxColumn[22];

            // The columns come from the same enum loop, so the grid's column order here matches
            // the order GetSizing produces.
            foreach (CommonShared.ServiceConditions StringValue in Enum.GetValues(typeof(CommonShared.ServiceConditions)))
            {
                switch (StringValue)
                {
                    case CommonShared.ServiceConditions.Attributes:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                        col[iCol].FieldName = StringValue.ToString();
                        col[iCol].HeaderText = "Service Conditions";
                        col[iCol].Width = 331;
                        col[iCol].IsVisible = true;

                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;

                    case CommonShared.ServiceConditions.LineItemLatest:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                        col[iCol].FieldName = StringValue.ToString();

                        col[iCol].HeaderText = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value) + " [ " + Convert.ToInt32(RadcompareLatestRevision.SelectedValue) + " ] ";
                        col[iCol].Width = 331;
                        col[iCol].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;

                    case CommonShared.ServiceConditions.LineItemPrevious:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                        col[iCol].FieldName = StringValue.ToString();
                        col[iCol].HeaderText = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["Tag"].Value) + " [ " + Convert.ToInt32(RadcomparePreviousRevision.SelectedValue) + " ] ";
                        col[iCol].Width = 331;
                        col[iCol].IsVisible = true;
                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;

                    case CommonShared.ServiceConditions.IsValueChanged:
                        col[iCol] = new GridViewTextBoxColumn();
                        col[iCol].Name = StringValue.ToString();
                        col[iCol].FieldName = StringValue.ToString();
                        col[iCol].HeaderText = StringValue.ToString();
                        col[iCol].Width = 0;
                        col[iCol].IsVisible = false;

                        rgvLineItemRevPrevious.Columns.Add(col[iCol]);
                        iCol += 1;
                        break;
                }
            }

            {
                //Select all Service Conditions.That is Service Condition1 to Service Condition 10 respectively
                var dtFinalComparision = new DataTable();
                // Same four columns as the table in GetSizing, so the two tables line up when
                // GetSizing merges this one into its own.
                dtFinalComparision.Columns.Add("Attributes", typeof(string));
                dtFinalComparision.Columns.Add("LineItemLatest", typeof(string));
                dtFinalComparision.Columns.Add("LineItemPrevious", typeof(string));
                dtFinalComparision.Columns.Add("IsValueChanged", typeof(bool));
                {
                    //Service Condition -1
                    {
                        // The heading labels are one-based and the index passed to the
                        // three-argument GetServiceConditions is zero-based, so "Service Condition
                        // -1" pairs with 0 and, for example, "Service Condition -3" pairs with 2.
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -1";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        // Each block's rows are appended right after its heading (no primary key),
                        // and the revision ids follow the latest-then-previous order used by the
                        // other sections.
                        dtFinalComparision.Merge(GetServiceConditions(0, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -2";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        dtFinalComparision.Merge(GetServiceConditions(1, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }

                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -3";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;

                        dtFinalComparision.Rows.Add(dr);
                        // Index 2 supplies the third block; the heading, its false IsValueChanged
                        // flag and the merge order repeat for every block through index 9.
                        dtFinalComparision.Merge(GetServiceConditions(2, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }

                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -4";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        dtFinalComparision.Merge(GetServiceConditions(3, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -5";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        // Index 4 fills the fifth block; its heading row keeps the same blank
                        // values and false flag as the others.
                        dtFinalComparision.Merge(GetServiceConditions(4, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -6";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        dtFinalComparision.Merge(GetServiceConditions(5, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -7";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        // Index 6 fills the seventh block, still under the heading added just
                        // before the merge.
                        dtFinalComparision.Merge(GetServiceConditions(6, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -8";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        dtFinalComparision.Merge(GetServiceConditions(7, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -9";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        dtFinalComparision.Merge(GetServiceConditions(8, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                    {
                        DataRow dr = dtFinalComparision.NewRow();
                        dr["Attributes"] = "Service Condition -10";
                        dr["LineItemLatest"] = "";
                        dr["LineItemPrevious"] = "";
                        dr["IsValueChanged"] = false;
                        dtFinalComparision.Rows.Add(dr);
                        // The last block uses index 9, so the ten calls cover indexes 0 through 9
                        // in ascending order.
                        dtFinalComparision.Merge(GetServiceConditions(9, Convert.ToInt32(RadcompareLatestRevision.SelectedValue), Convert.ToInt32(RadcomparePreviousRevision.SelectedValue)));
                    }
                }
                // When reached from GetSizing, this header is replaced by "Sizing" once the call
                // returns.
                this.rgvLineItemRevPrevious.Columns[0].HeaderText = "Service Conditions"; 
                DataRow[] drIsValueChanged = dtFinalComparision.Select("IsValueChanged = " + true);
                if (drIsValueChanged != null && drIsValueChanged.Count() > 0)
                {
                    // Nodes[3] is the fourth child of the Sizing node, so that node needs at least
                    // four children. It turns red when any row in these ten blocks is flagged as
                    // changed.
                    trvCompareLineItem.Nodes["Sizing"].Nodes[3].ForeColor = Color.Red;
                }
                else
                {
                    trvCompareLineItem.Nodes["Sizing"].Nodes[3].ForeColor = Color.Black;
                }
                // The table is returned unbound; GetSizing merges it into the full comparison.
                return dtFinalComparision;
            }
        }

        /// <summary>
        /// The checks run in sequence, and a later block overrides what an earlier one set. Row
        /// elements are reused as the grid scrolls, so each branch sets fill, gradient, colours and
        /// font explicitly rather than leaving earlier values in place.
        /// </summary>
        private void rgvLineItemRevPrevious_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // Rows whose IsValueChanged is DBNull skip all formatting here, as do grids whose
            // template has no IsValueChanged column.
            if (e.RowElement.RowInfo.Cells["IsValueChanged"].Value != DBNull.Value && e.RowElement.TableElement.ViewInfo.ViewTemplate.Columns.Contains(CommonShared.ServiceConditions.IsValueChanged.ToString()))
            {
                // A true flag gives red text on a plain white row. A false flag resets the row to
                // black, so a reused element does not keep red from another row.
                if (Convert.ToBoolean(e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.IsValueChanged.ToString()].Value == DBNull.Value ? false : e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.IsValueChanged.ToString()].Value))
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    e.RowElement.BackColor = System.Drawing.Color.White;
                    e.RowElement.ForeColor = System.Drawing.Color.Red;
                    Font rgvProductFont = new System.Drawing.Font("Segoe", 8, FontStyle.Regular);
                    e.RowElement.Font = rgvProductFont;
                }
                else
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    e.RowElement.BackColor = System.Drawing.Color.White;
                    e.RowElement.ForeColor = System.Drawing.Color.Black;
                    Font rgvProductFont = new System.Drawing.Font("Segoe", 8, FontStyle.Regular);
                    e.RowElement.Font = rgvProductFont;
                }

                // Heading detection runs only for unchanged rows in grids with an Attributes
                // column; the heading rows built above always carry false, so they reach this
                // check.
                if (e.RowElement.TableElement.ViewInfo.ViewTemplate.Columns.Contains(CommonShared.ServiceConditions.Attributes.ToString()) && !Convert.ToBoolean(e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.IsValueChanged.ToString()].Value))
                {
                    // The matched texts are the four section titles, "Service Conditions", and
                    // "Service Condition -1" through "-5". Rows with those exact texts get the
                    // bold azure heading look.
                    if ((string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Service Condition -1" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Service Condition -2" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Service Condition -3" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Service Condition -5" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Service Condition -4" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Fluid Data" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Pipe Line Data" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Design Conditions" || (string)e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.Attributes.ToString()].Value == "Service Conditions")
                    {
                        e.RowElement.DrawFill = true;
                        e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Vista;
                        e.RowElement.BackColor = System.Drawing.Color.Azure;
                        e.RowElement.ForeColor = System.Drawing.Color.Black;
                        Font rgvProductFont = new System.Drawing.Font("Segoe", 8, FontStyle.Bold);
                        e.RowElement.Font = rgvProductFont;
                    }
                }
                // Applies only when the bound data has a ProductID column. Unchanged rows with
                // ProductID 0 get the azure bold style but keep the foreground colour set earlier.
                if (e.RowElement.TableElement.ViewInfo.ViewTemplate.Columns.Contains("ProductID") && e.RowElement.RowInfo.Cells["IsValueChanged"].Value != DBNull.Value && e.RowElement.RowInfo.Cells["ProductID"].Value != DBNull.Value && !Convert.ToBoolean(e.RowElement.RowInfo.Cells[CommonShared.ServiceConditions.IsValueChanged.ToString()].Value) && Convert.ToInt32(e.RowElement.RowInfo.Cells["ProductID"].Value) == 0)
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Vista;
                    e.RowElement.BackColor = System.Drawing.Color.Azure;
                    Font rgvProductFont = new System.Drawing.Font("Segoe", 8, FontStyle.Bold);
                    e.RowElement.Font = rgvProductFont;
                }

                // Runs last, so when chkShowChanges is checked it resets every row to black
                // regular text on white and overrides both the red change colouring and the
                // heading styles.
                if (chkShowChanges.Checked == true)
                {
                    e.RowElement.DrawFill = true;
                    e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
                    e.RowElement.BackColor = System.Drawing.Color.White;
                    e.RowElement.ForeColor = System.Drawing.Color.Black;
                    Font rgvProductFont = new System.Drawing.Font("Segoe", 8, FontStyle.Regular);
                    e.RowElement.Font = rgvProductFont;
                }
            }
        }

        private void rgvLineItemRevLatest_RowFormatting(object sender, RowFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Cancelling the event stops the grid's built-in context menu from opening on the
        /// latest-revision grid.
        /// </summary>
        private void rgvLineItemRevLatest_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Likewise suppresses the built-in context menu on the revision list grid.
        /// </summary>
        private void rgvLineItemRevision_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The sender is a cell element; cells of other types or columns leave the tooltip text
        /// untouched.
        /// </summary>
        void rgvLineItemRevision_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement dataCell = sender as GridDataCellElement;
            if (dataCell != null && dataCell.ColumnInfo.Name == "RevisionComments")
            {
                // Shows the full RevisionComments value as the tooltip, so comments too long for
                // the column width can still be read.
                e.ToolTipText = Convert.ToString(dataCell.RowInfo.Cells["RevisionComments"].Value);
            }
        }

        /// <summary>
        /// Stores the clicked node's Tag and text in the form's fields, then loads the comparison
        /// for that node's text.
        /// </summary>
        private void trvCompareLineItem_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A Tag that converts to an int is required; a null Tag gives 0. If the conversion
                // fails, neither field changes and GetCompareData is not called.
                iTagNo = Convert.ToInt32(e.Node.Tag);
                sAttributeHeader = e.Node.Text;

                // The node's display text is passed as the attribute header, so the comparison
                // depends on the tree node text itself.
                GetCompareData(sAttributeHeader);
            }
            catch (Exception ex)
            {
                // Any failure from the conversion or the comparison load is shown as a message
                // prefixed with "-" under CommonShared.AppTitle instead of escaping the click
                // handler.
                RadMessageBox.Show("-" + ex.Message, CommonShared.AppTitle);
            }
        }    

    }
}
