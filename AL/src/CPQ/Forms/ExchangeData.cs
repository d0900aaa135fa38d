/*
 * Shows a dialog over a DataSet of exchanged project data. It lists the newest revision of each
 * line item in a checkbox grid and imports the checked items into the project selected in
 * CommonAL.ProjectManager's grid. Load fills the grid through BindImportGrid. The header checkbox,
 * CellEndEdit and ValueChanged keep the row checks and the select-all box in step, sharing the
 * CheckAllFlag field. The Import click renames clashing tags in dsImport table 1 in place, then
 * builds a filtered data set per matching row and passes each one to a single LineItemBL. Finally
 * it rebinds the manager's line item grid, sets the status text and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Telerik.WinControls;
using DL;
using BL;
using BL.CPQ;
using System.Data;
using Telerik.WinControls.UI;

// The program's identity: export writes it into each exchange file's header (AppGuid), and
// import takes only files that carry it.
[assembly: System.Runtime.InteropServices.Guid("1d0efe80-8301-4158-b8dc-9cc04f42ca66")]

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Dialog that lists the latest revision of each line item in the exchanged data set and
    /// imports the checked items into the project currently selected in the project manager grid.
    /// </summary>
    public class ExchangeData : RadForm
    {
        string exportFileName = string.Empty;
        string fileImp = string.Empty;
        /// <summary>
        /// Set only while CellEndEdit clears the header checkbox, so the toggle handler leaves the
        /// row checkboxes as they are.
        /// </summary>
        bool CheckAllFlag;
        /// <summary>
        /// The constructor replaces this with the caller's DataSet. That is a reference, so the tag
        /// renames made by the Import click are written into the caller's tables as well.
        /// </summary>
        DataSet dsImport = new DataSet();

        private IContainer components = null;
        private RadGroupBox radGrpBoxExport;
        private RadButton radbtnExportClose;
        private RadButton radbtnExport;
        private RadTextBox radtxtboxProject;
        private RadLabel radlblProject;
        private RadButton radbtnbrowse;
        private RadTextBox radtxtboxFilename;
        private RadLabel radlblImportProject;
        private RadLabel radlblImportItem;
        private RadGroupBox radGrpBoxImport;
        private RadGridView radGridViewImport;
        private RadButton radbtnImportClose;
        private RadButton radbtnImort;
        private RadTextBox radtxtboxImportProject;
        private RadLabel radlblExportFilename;
        /// <summary>
        /// Placed inside the grid's controls as a select-all box for the checkbox column.
        /// BindImportGrid decides whether it is visible.
        /// </summary>
        public RadCheckBox radImportHeaderCheckbox;
        
        /// <summary>
        /// Table 0 must hold at least one row, of which only the first is carried into each import.
        /// Table 1 holds the line items with LineItemID, Tag, Item, Quantity, RevNo, ProjectID and
        /// ProjectRevNo. Every table after table 0 needs ProjectID, RevNo, LineItemID and
        /// ProjectRevNo columns.
        /// </summary>
        public ExchangeData(DataSet dsImp)
        {
            // Must run first, because it creates the grid that the next lines configure and that
            // Load later fills.
            InitializeComponent();
            dsImport = dsImp;
            radGridViewImport.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        }

        private void ExchangeData_Load_1(object sender, EventArgs e)
        {
            // With no header row the grid stays empty. With no project in the manager grid the
            // project name stays blank.
            if (dsImport.Tables[0].Rows.Count > 0)
            {
                // BindImportGrid checks table 0 again and reads rows only from table 1, so the two
                // tables play different roles: table 0 is the header, table 1 the items.
                BindImportGrid(dsImport);
                
                if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
                {
                    // The name comes from the same CurrentRow that the Import click reads
                    // ProjectID, UserID, RevNo and ProjectGUID from. It therefore names the
                    // project that receives the items, as long as the selection in the manager
                    // does not change before Import is clicked.
                    radtxtboxImportProject.Text = CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectName"].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Two passes, both only when the manager has a project: first clashing tags in table 1 are
        /// renamed in place, then the checked items are imported.
        /// </summary>
        private void radbtnImort_Click(object sender, EventArgs e)
        {
            // One clash counter for the whole click. Only the branch for tags that already contain
            // "Import" raises it, while the plain-tag branch below only reads it.
            int count = 0;
            if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
            {
                // Cells[0] is the checkbox column. Dataset rows are paired with checked grid rows
                // by RevNo alone, and each pair is compared against every line item tag already in
                // the project.
                for (int i = 0, j = this.radGridViewImport.Rows.Count; i < j; i++)
                {
                    for (int k = 0, l = dsImport.Tables[1].Rows.Count; k < l; k++)
                    {
                        for (int m = 0, n = CommonAL.ProjectManager.radGridLineitems.RowCount; m < n; m++)
                        {
                            if (Convert.ToBoolean(this.radGridViewImport.Rows[i].Cells[0].Value) && Convert.ToInt32(this.radGridViewImport.Rows[i].Cells["RevNo"].Value) == Convert.ToInt32(dsImport.Tables[1].Rows[k]["RevNo"]))
                            {
                                // A tag that already carries "Import" is renamed only on an exact
                                // match with an existing tag. count runs across the whole click,
                                // so the first clash gets " - Import" and later ones " -
                                // Import-2", " - Import-3" and so on.
                                if (dsImport.Tables[1].Rows[k]["Tag"].ToString().Contains("Import"))
                                {
                                    // object.Equals compares the raw cell value with the raw
                                    // DataRow value, so a match needs the same type as well as the
                                    // same value. The plain-tag branch below compares against the
                                    // ToString form instead.
                                    if (object.Equals(CommonAL.ProjectManager.radGridLineitems.Rows[m].Cells["Tag"].Value,
                                        dsImport.Tables[1].Rows[k]["Tag"]))
                                    {
                                        count++;
                                        // Long tags are cut to 243 characters before the suffix,
                                        // so 243 + " - Import-1" (11) gives 254, within the 255
                                        // limit of the text boxes.
                                        if (dsImport.Tables[1].Rows[k]["Tag"].ToString().Length < 245)
                                        {
                                            if (count == 1)
                                            {
                                                // Substring over the tag's full length keeps the
                                                // whole tag, so the result is the unchanged tag with
                                                // the suffix added. For example, "Valve Import" on
                                                // the first clash becomes "Valve Import - Import".
                                                dsImport.Tables[1].Rows[k]["Tag"] = dsImport.Tables[1].Rows[k]["Tag"]
                                                                                        .ToString()
                                                                                        .Substring(0,
                                                                                                   dsImport.Tables[1].Rows
                                                                                                       [k]["Tag"].
                                                                                                       ToString().Length) +
                                                                                    " - Import";
                                            }
                                            else
                                            {
                                                dsImport.Tables[1].Rows[k]["Tag"] = dsImport.Tables[1].Rows[k]["Tag"]
                                                                                        .ToString().Substring(0,
                                                                                                              dsImport.
                                                                                                                  Tables
                                                                                                                  [1].
                                                                                                                  Rows[k]
                                                                                                                  ["Tag"]
                                                                                                                  .
                                                                                                                  ToString
                                                                                                                  ().
                                                                                                                  Length) +
                                                                                    " - Import-" + count;
                                            }
                                        }
                                        else
                                        {
                                            // At 245 characters or more the numbered suffix is
                                            // used even on the first clash. A 300-character tag
                                            // clashing first becomes its first 243 characters plus
                                            // " - Import-1", which is 254 characters.
                                            dsImport.Tables[1].Rows[k]["Tag"] = dsImport.Tables[1].Rows[k]["Tag"]
                                                                                    .ToString().Substring(0, 243) +
                                                                                " - Import-" + count;
                                        }
                                    }
                                }
                                else if (object.Equals(CommonAL.ProjectManager.radGridLineitems.Rows[m].Cells["Tag"].Value,
                                         dsImport.Tables[1].Rows[k]["Tag"].ToString()))
                                {
                                    // count is not raised in this branch, so the suffix reflects
                                    // only the clashes counted so far by the "Import" branch
                                    // during this click.
                                    if (dsImport.Tables[1].Rows[k]["Tag"].ToString().Length < 245)
                                    {
                                        if (count == 1)
                                        {
                                            dsImport.Tables[1].Rows[k]["Tag"] = dsImport.Tables[1].Rows[k]["Tag"]
                                                                                    .ToString()
                                                                                    .Substring(0,
                                                                                               dsImport.Tables[1].Rows[k]
                                                                                                   ["Tag"].ToString().
                                                                                                   Length) + " - Import";
                                        }
                                        else
                                        {
                                            dsImport.Tables[1].Rows[k]["Tag"] = dsImport.Tables[1].Rows[k]["Tag"]
                                                                                    .ToString().Substring(0,
                                                                                                          dsImport.
                                                                                                              Tables
                                                                                                              [1].
                                                                                                              Rows[k][
                                                                                                                  "Tag"].
                                                                                                              ToString()
                                                                                                              .Length) +
                                                                                " - Import-" + count;
                                        }
                                    }
                                    else
                                    {
                                        // Same cut as above: 243 characters are kept so the
                                        // numbered suffix still fits within 255.
                                        dsImport.Tables[1].Rows[k]["Tag"] = dsImport.Tables[1].Rows[k]["Tag"].ToString
                                                                                ().Substring(0, 243) + " - Import-" +
                                                                            count;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // RevNoImp never changes here, so every import passes 0 as revNoImp.
            int lineItemId = 0;
            int RevNoImp = 0;
            // Checked again because the import pass uses CurrentRow of the project grid, which
            // only exists when the grid has rows.
            if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
            {
                // Reassigned to a fresh clone for every table below, so each table added to a
                // per-row data set is a separate object.
                DataTable tbl = new DataTable();
                // One business object is built in Copy mode from the selected project and reused
                // for every item, so flags set for one item carry into the next.
                LineItemBL objLineItem = new LineItemBL(CommonShared.FormMode.Copy,
                                                        Convert.ToInt32(CommonAL.ProjectManager.radGridProjects
                                                                            .CurrentRow.Cells["ProjectID"].Value),
                                                        Convert.ToInt32(
                                                            CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells[
                                                                "UserID"].Value), Int32.Parse("0"), Int32.Parse("0"),
                                                        Convert.ToInt32(
                                                            CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells[
                                                                "RevNo"].Value),
                                                        Convert.ToString(
                                                            CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells[
                                                                "ProjectGUID"].Value), String.Empty);

                // The outer loop only looks for the first checked row. The inner pass imports
                // every checked row and the break keeps it from running again. With nothing
                // checked, nothing is imported and the form stays open.
                for (int i = 0, j = radGridViewImport.Rows.Count; i < j; i++)
                {
                    if (Convert.ToBoolean(radGridViewImport.Rows[i].Cells[0].Value))
                    {
                        for (int p = 0, q = radGridViewImport.Rows.Count; p < q; p++)
                        {
                            // Only checked rows reach the table 1 scan. The same check is repeated
                            // inside it, so an unchecked row imports nothing even if its
                            // LineItemID appears in table 1.
                            if (Convert.ToBoolean(radGridViewImport.Rows[p].Cells[0].Value))
                            {
                                // Every row of table 1 is scanned for each checked grid row. With
                                // c checked items and t rows in table 1, that is c × t
                                // comparisons.
                                for (int l = 0, m = dsImport.Tables[1].Rows.Count; l < m; l++)
                                {
                                    // Rows are matched by LineItemID, so every revision row of a
                                    // checked item in table 1 is imported, not only the latest one
                                    // shown in the grid.
                                    if (Convert.ToBoolean(radGridViewImport.Rows[p].Cells[0].Value) &&
                                        Convert.ToInt32(radGridViewImport.Rows[p].Cells["LineItemID"].Value) ==
                                        Convert.ToInt32(dsImport.Tables[1].Rows[l]["LineItemID"]))
                                    {
                                        // lineItemId holds the previous imported item, and the
                                        // flags are left alone for the first one. Another row with
                                        // the same LineItemID sets IsForCopyLineitem. A new
                                        // LineItemID clears it and resets displayRevNo.
                                        if (lineItemId != 0)
                                        {
                                            if (lineItemId !=
                                                Convert.ToInt32(dsImport.Tables[1].Rows[l]["LineItemID"]))
                                            {
                                                objLineItem.IsForCopyLineitem = false;
                                                objLineItem.displayRevNo = 0;
                                            }
                                            else
                                            {
                                                objLineItem.IsForCopyLineitem = true;
                                            }
                                        }

                                        // The four keys come from the data set row, not the grid
                                        // row. Each revision row of an item therefore gets its own
                                        // filtered data set and its own Import call.
                                        int _prjId = Convert.ToInt32(dsImport.Tables[1].Rows[l]["ProjectID"]);
                                        int _RevNo = Convert.ToInt32(dsImport.Tables[1].Rows[l]["RevNo"]);
                                        int _liNo = Convert.ToInt32(dsImport.Tables[1].Rows[l]["LineItemID"]);
                                        int _prjRevNo = Convert.ToInt32(dsImport.Tables[1].Rows[l]["ProjectRevNo"]);

                                        // Each row gets its own data set with the same table
                                        // layout. Clone copies the schema without rows, table 0
                                        // keeps only its first row, and the other tables keep rows
                                        // matching all four keys of this row.
                                        DataSet dsimp = new DataSet();

                                        // Clone copies each table's schema and name without rows.
                                        // Names stay unique inside dsimp because they all come
                                        // from the one source set.
                                        for (int k = 0, o = dsImport.Tables.Count; k < o; k++)
                                        {
                                            tbl = dsImport.Tables[k].Clone();
                                            if (k == 0)
                                            {
                                                tbl.ImportRow(dsImport.Tables[k].Rows[0]);
                                            }
                                            else
                                            {
                                                for (int n = 0, r = dsImport.Tables[k].Rows.Count; n < r; n++)
                                                {
                                                    // A row is kept only when all four keys equal this
                                                    // row's values. A DBNull in any of these columns
                                                    // makes Convert.ToInt32 throw, which ends the whole
                                                    // import at that row.
                                                    if (Convert.ToInt32(dsImport.Tables[k].Rows[n]["ProjectID"]) ==
                                                        _prjId &&
                                                        Convert.ToInt32(dsImport.Tables[k].Rows[n]["RevNo"]) == _RevNo
                                                        &&
                                                        Convert.ToInt32(dsImport.Tables[k].Rows[n]["LineItemID"]) ==
                                                        _liNo &&
                                                        Convert.ToInt32(dsImport.Tables[k].Rows[n]["ProjectRevNo"]) ==
                                                        _prjRevNo)
                                                        tbl.ImportRow(dsImport.Tables[k].Rows[n]);
                                                }
                                            }
                                            dsimp.Tables.Add(tbl);
                                        }
                                        // Replaced for every imported row. The business object
                                        // only ever sees the data set built for the current row.
                                        objLineItem.dsImport = dsimp;
                                        // Table 1 was filtered by this row's own keys, so row 0
                                        // carries this row's LineItemID.
                                        lineItemId = Convert.ToInt32(dsimp.Tables[1].Rows[0]["LineItemID"]);
                                        // The target project, revision and GUID always come from
                                        // the manager's current row, never from the imported data.
                                        objLineItem.projectId = Convert.ToInt32(
                                            CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].
                                                Value);
                                        // prevNo and projectGUIDImp, like projectId above, are set
                                        // again on every row from the manager's current row,
                                        // matching the values passed to the constructor.
                                        objLineItem.prevNo =
                                            Convert.ToInt32(
                                                CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].
                                                    Value);
                                        objLineItem.projectGUIDImp =
                                            CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].
                                                Value.ToString();
                                        // Here the user is the logged-in user, while the
                                        // constructor received the UserID cell of the selected
                                        // project row.
                                        objLineItem.userId = CommonShared.LoginUserId;
                                        objLineItem.ProjectBL.IsForCopyProject = true;
                                        objLineItem.revNoImp = RevNoImp;
                                        // One call per matching table 1 row. A checked item with
                                        // revisions 1 and 2 in table 1 gives two calls: the first
                                        // leaves the flags as built, and the second runs with
                                        // IsForCopyLineitem true because its LineItemID matches
                                        // lineItemId.
                                        objLineItem.Import();
                                    }
                                }
                            }
                        }
                        // Runs once after all checked items are imported.
                        CommonAL.ProjectManager.BindLineitemGrid();
                        // Reached only after the loops above finish. An exception from Import
                        // skips the rebind, the status text and the close, and the dialog stays
                        // open.
                        CommonAL.SetStatusText("Record(s) Import Successfully");
                        this.Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Closing raises FormClosing, which sets the "Window Closed" status text.
        /// </summary>
        private void radbtnExportClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void radbtnImportClose_Click(object sender, EventArgs e)
        {
            this.Close();
            // FormClosing also sets this text when the form closes.
            CommonAL.SetStatusText("Window Closed");
        }

        /// <summary>
        /// The parameter hides the dsImport field. Load passes that same field, so both names refer
        /// to one set here.
        /// </summary>
        private void BindImportGrid(DataSet dsImport)
        {
            if (dsImport.Tables[0].Rows.Count>0)
            {
                // Table 1 is the source of every row shown in the grid.
                DataTable dataView=dsImport.Tables[1];
                DataTable tbl=new DataTable();
                for (int i = 0; i < dsImport.Tables[1].Rows.Count; i++)
                {
                   dataView= dsImport.Tables[1];
                }
                
                // Keeps five columns, then one row per LineItemID with the highest RevNo. With
                // revisions 1, 2 and 3 of an item, only revision 3 is listed.
                DataView view = new DataView(dataView);
                // ToTable with distinct false keeps duplicate rows for the grouping that follows.
                // Each of the five names must be a column of table 1.
                tbl = view.ToTable(false, new string[] { "LineItemID", "Tag", "Item", "Quantity", "RevNo" });
                // returns only the 1 row, with the highest Rev Number for a given Lineitem ID
                if (tbl.Rows.Count > 0)
                tbl =
                    tbl.AsEnumerable().GroupBy(r => new { LineItemID = r["LineItemID"] })
                        .Select(g => g.OrderByDescending(r => r["RevNo"]).First()).CopyToDataTable();

                // tbl holds the grouped result when it had rows. The count guard above is needed
                // because CopyToDataTable throws on an empty sequence. If two rows share a
                // LineItemID and the top RevNo, the stable sort keeps the one that comes first in
                // table order.
                for (int i = 0, j = tbl.Rows.Count; i < j; i++)
                {
                    // The first value lands in the checkbox column and is replaced on the next
                    // line. The rest follow the column order LineItemID, Tag, Item, Quantity,
                    // RevNo.
                    this.radGridViewImport.Rows.Add(new object[] 
                    { tbl.Rows[i]["LineItemID"], tbl.Rows[i]["LineItemID"], tbl.Rows[i]["Tag"], tbl.Rows[i]["Item"], tbl.Rows[i]["Quantity"],tbl.Rows[i]["RevNo"]});
                    // Index i matches the row just added because the grid starts empty and rows
                    // are appended in order.
                    this.radGridViewImport.Rows[i].Cells[0].Value = false;
                }
                // A select-all box is only shown when there are at least two items.
                if (tbl.Rows.Count <= 1)
                {
                    radImportHeaderCheckbox.Visible = false;
                }
                else
                {
                    radImportHeaderCheckbox.Visible = true;
                }
            }
        }

        private void radGridViewImport_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Clearing the items leaves the grid with no context menu commands.
            e.ContextMenu.Items.Clear();
        }

        private void radImportHeaderCheckbox_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Checking the header checks every row. Unchecking it clears every row only when the
            // user did it, not when CellEndEdit clears it.
            if (radImportHeaderCheckbox.Checked)
            {
                for (int i = 0; i < this.radGridViewImport.Rows.Count; i++)
                {
                    this.radGridViewImport.Rows[i].Cells[0].Value = true;
                }
            }
            else if (!radImportHeaderCheckbox.Checked && !CheckAllFlag)
            {
                for (int i = 0; i < this.radGridViewImport.Rows.Count; i++)
                {
                    this.radGridViewImport.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// Runs after each cell edit and recounts every checkbox, so the header always reflects the
        /// whole grid rather than the last change. With 3 rows of which 2 are checked, count is 2,
        /// so the header is cleared under the flag. With no rows, 0 equals 0 and the header is
        /// checked.
        /// </summary>
        private void radGridViewImport_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            int count = 0;
            for (int i = 0; i < this.radGridViewImport.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.radGridViewImport.Rows[i].Cells[0].Value) == true)
                {
                    count++;
                }
            }
            // Setting the header when all rows are checked raises the toggle handler, which sets
            // the rows to true again with no change.
            if (this.radGridViewImport.Rows.Count == count) radImportHeaderCheckbox.Checked = true;
            else
            {
                // The flag stops the toggle handler from unchecking the rest of the rows when only
                // one was cleared.
                CheckAllFlag = true;
                radImportHeaderCheckbox.Checked = false;
                CheckAllFlag = false;
            }
        }

        private void radGridViewImport_ValueChanged(object sender, EventArgs e)
        {
            // Ending the edit commits a checkbox click at once, so CellEndEdit runs and resyncs
            // the header.
            this.radGridViewImport.EndEdit();
        }

        /// <summary>
        /// Runs for every way the form closes, whether by a Close button, after an import, or from
        /// the window frame.
        /// </summary>
        private void ExchangeData_FormClosing(object sender, FormClosingEventArgs e)
        {
            CommonAL.SetStatusText("Window Closed");
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order matters: Cells[0] is the checkbox, and BindImportGrid adds row values in
        /// this order.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new GridViewCheckBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExchangeData));
            this.radGrpBoxExport = new RadGroupBox();
            this.radbtnbrowse = new RadButton();
            this.radtxtboxFilename = new RadTextBox();
            this.radbtnExportClose = new RadButton();
            this.radbtnExport = new RadButton();
            this.radlblExportFilename = new RadLabel();
            this.radtxtboxProject = new RadTextBox();
            this.radlblProject = new RadLabel();
            this.radGrpBoxImport = new RadGroupBox();
            this.radGridViewImport = new RadGridView();
            this.radImportHeaderCheckbox = new RadCheckBox();
            this.radlblImportItem = new RadLabel();
            this.radbtnImportClose = new RadButton();
            this.radbtnImort = new RadButton();
            this.radtxtboxImportProject = new RadTextBox();
            this.radlblImportProject = new RadLabel();
            ((ISupportInitialize)(this.radGrpBoxExport)).BeginInit();
            this.radGrpBoxExport.SuspendLayout();
            ((ISupportInitialize)(this.radbtnbrowse)).BeginInit();
            ((ISupportInitialize)(this.radtxtboxFilename)).BeginInit();
            ((ISupportInitialize)(this.radbtnExportClose)).BeginInit();
            ((ISupportInitialize)(this.radbtnExport)).BeginInit();
            ((ISupportInitialize)(this.radlblExportFilename)).BeginInit();
            ((ISupportInitialize)(this.radtxtboxProject)).BeginInit();
            ((ISupportInitialize)(this.radlblProject)).BeginInit();
            ((ISupportInitialize)(this.radGrpBoxImport)).BeginInit();
            this.radGrpBoxImport.SuspendLayout();
            ((ISupportInitialize)(this.radGridViewImport)).BeginInit();
            ((ISupportInitialize)(this.radGridViewImport.MasterTemplate)).BeginInit();
            this.radGridViewImport.SuspendLayout();
            ((ISupportInitialize)(this.radImportHeaderCheckbox)).BeginInit();
            ((ISupportInitialize)(this.radlblImportItem)).BeginInit();
            ((ISupportInitialize)(this.radbtnImportClose)).BeginInit();
            ((ISupportInitialize)(this.radbtnImort)).BeginInit();
            ((ISupportInitialize)(this.radtxtboxImportProject)).BeginInit();
            ((ISupportInitialize)(this.radlblImportProject)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGrpBoxExport
            // 
            this.radGrpBoxExport.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpBoxExport.Controls.Add(this.radbtnbrowse);
            this.radGrpBoxExport.Controls.Add(this.radtxtboxFilename);
            this.radGrpBoxExport.Controls.Add(this.radbtnExportClose);
            this.radGrpBoxExport.Controls.Add(this.radbtnExport);
            this.radGrpBoxExport.Controls.Add(this.radlblExportFilename);
            this.radGrpBoxExport.Controls.Add(this.radtxtboxProject);
            this.radGrpBoxExport.Controls.Add(this.radlblProject);
            this.radGrpBoxExport.HeaderText = "Export";
            this.radGrpBoxExport.Location = new Point(1, 12);
            this.radGrpBoxExport.Name = "radGrpBoxExport";
            this.radGrpBoxExport.Size = new Size(457, 339);
            this.radGrpBoxExport.TabIndex = 0;
            this.radGrpBoxExport.Text = "Export";
            // 
            // radbtnbrowse
            // 
            this.radbtnbrowse.Location = new Point(358, 92);
            this.radbtnbrowse.Name = "radbtnbrowse";
            this.radbtnbrowse.Size = new Size(33, 20);
            this.radbtnbrowse.TabIndex = 10;
            this.radbtnbrowse.Text = "....";
            // 
            // radtxtboxFilename
            // 
            this.radtxtboxFilename.Location = new Point(113, 92);
            this.radtxtboxFilename.MaxLength = 255;
            this.radtxtboxFilename.Name = "radtxtboxFilename";
            this.radtxtboxFilename.Size = new Size(243, 20);
            this.radtxtboxFilename.TabIndex = 9;
            // 
            // radbtnExportClose
            // 
            this.radbtnExportClose.Location = new Point(347, 143);
            this.radbtnExportClose.Name = "radbtnExportClose";
            this.radbtnExportClose.Size = new Size(87, 24);
            this.radbtnExportClose.TabIndex = 6;
            this.radbtnExportClose.Text = "Close";
            this.radbtnExportClose.Click += new EventHandler(this.radbtnExportClose_Click);
            // 
            // radbtnExport
            // 
            this.radbtnExport.Location = new Point(254, 143);
            this.radbtnExport.Name = "radbtnExport";
            this.radbtnExport.Size = new Size(87, 24);
            this.radbtnExport.TabIndex = 5;
            this.radbtnExport.Text = "Export";
            // 
            // radlblExportFilename
            // 
            this.radlblExportFilename.Location = new Point(15, 92);
            this.radlblExportFilename.Name = "radlblExportFilename";
            this.radlblExportFilename.Size = new Size(56, 18);
            this.radlblExportFilename.TabIndex = 2;
            this.radlblExportFilename.Text = "File Name";
            // 
            // radtxtboxProject
            // 
            this.radtxtboxProject.Location = new Point(113, 43);
            this.radtxtboxProject.MaxLength = 255;
            this.radtxtboxProject.Name = "radtxtboxProject";
            this.radtxtboxProject.ReadOnly = true;
            this.radtxtboxProject.Size = new Size(278, 20);
            this.radtxtboxProject.TabIndex = 1;
            // 
            // radlblProject
            // 
            this.radlblProject.Location = new Point(15, 43);
            this.radlblProject.Name = "radlblProject";
            this.radlblProject.Size = new Size(41, 18);
            this.radlblProject.TabIndex = 0;
            this.radlblProject.Text = "Project";
            // 
            // radGrpBoxImport
            // 
            this.radGrpBoxImport.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpBoxImport.Controls.Add(this.radGridViewImport);
            this.radGrpBoxImport.Controls.Add(this.radlblImportItem);
            this.radGrpBoxImport.Controls.Add(this.radbtnImportClose);
            this.radGrpBoxImport.Controls.Add(this.radbtnImort);
            this.radGrpBoxImport.Controls.Add(this.radtxtboxImportProject);
            this.radGrpBoxImport.Controls.Add(this.radlblImportProject);
            this.radGrpBoxImport.HeaderText = "Import";
            this.radGrpBoxImport.Location = new Point(1, 12);
            this.radGrpBoxImport.Name = "radGrpBoxImport";
            this.radGrpBoxImport.Size = new Size(779, 339);
            this.radGrpBoxImport.TabIndex = 1;
            this.radGrpBoxImport.Text = "Import";
            // 
            // radGridViewImport
            // 
            this.radGridViewImport.Controls.Add(this.radImportHeaderCheckbox);
            this.radGridViewImport.Location = new Point(113, 87);
            this.radGridViewImport.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewImport.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewImport.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewImport.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Name = "CheckboxImport";
            gridViewCheckBoxColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.Width = 60;
            gridViewTextBoxColumn1.HeaderText = "LineItem ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "LineItemID";
            gridViewTextBoxColumn2.FieldName = "Tag";
            gridViewTextBoxColumn2.HeaderText = "Tag";
            gridViewTextBoxColumn2.Name = "Tag";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 329;
            gridViewTextBoxColumn3.FieldName = "Item";
            gridViewTextBoxColumn3.HeaderText = "Line Item Description";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "Lineitemdesc";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 200;
            gridViewTextBoxColumn4.FieldName = "Quantity";
            gridViewTextBoxColumn4.HeaderText = "Quantity";
            gridViewTextBoxColumn4.Name = "Quantity";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = ContentAlignment.MiddleRight;
            gridViewTextBoxColumn4.Width = 157;
            gridViewTextBoxColumn5.HeaderText = "Rev No";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "RevNo";
            this.radGridViewImport.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
                gridViewCheckBoxColumn1,
                gridViewTextBoxColumn1,
                gridViewTextBoxColumn2,
                gridViewTextBoxColumn3,
                gridViewTextBoxColumn4,
                gridViewTextBoxColumn5});
            this.radGridViewImport.MasterTemplate.EnableGrouping = false;
            this.radGridViewImport.Name = "radGridViewImport";
            this.radGridViewImport.Size = new Size(565, 191);
            this.radGridViewImport.TabIndex = 12;
            this.radGridViewImport.Text = "radGridView1";
            this.radGridViewImport.CellEndEdit += new GridViewCellEventHandler(this.radGridViewImport_CellEndEdit);
            this.radGridViewImport.ValueChanged += new EventHandler(this.radGridViewImport_ValueChanged);
            this.radGridViewImport.ContextMenuOpening += new ContextMenuOpeningEventHandler(this.radGridViewImport_ContextMenuOpening);
            // 
            // radImportHeaderCheckbox
            // 
            this.radImportHeaderCheckbox.Location = new Point(41, 8);
            this.radImportHeaderCheckbox.Name = "radImportHeaderCheckbox";
            this.radImportHeaderCheckbox.Size = new Size(15, 15);
            this.radImportHeaderCheckbox.TabIndex = 1;
            this.radImportHeaderCheckbox.ToggleStateChanged += new StateChangedEventHandler(this.radImportHeaderCheckbox_ToggleStateChanged);
            // 
            // radlblImportItem
            // 
            this.radlblImportItem.Location = new Point(15, 87);
            this.radlblImportItem.Name = "radlblImportItem";
            this.radlblImportItem.Size = new Size(89, 18);
            this.radlblImportItem.TabIndex = 7;
            this.radlblImportItem.Text = "Item Description";
            // 
            // radbtnImportClose
            // 
            this.radbtnImportClose.Location = new Point(587, 304);
            this.radbtnImportClose.Name = "radbtnImportClose";
            this.radbtnImportClose.Size = new Size(90, 24);
            this.radbtnImportClose.TabIndex = 6;
            this.radbtnImportClose.Text = "Close";
            this.radbtnImportClose.Click += new EventHandler(this.radbtnImportClose_Click);
            // 
            // radbtnImort
            // 
            this.radbtnImort.Location = new Point(472, 304);
            this.radbtnImort.Name = "radbtnImort";
            this.radbtnImort.Size = new Size(90, 24);
            this.radbtnImort.TabIndex = 5;
            this.radbtnImort.Text = "Import";
            this.radbtnImort.Click += new EventHandler(this.radbtnImort_Click);
            // 
            // radtxtboxImportProject
            // 
            this.radtxtboxImportProject.Location = new Point(113, 43);
            this.radtxtboxImportProject.MaxLength = 255;
            this.radtxtboxImportProject.Name = "radtxtboxImportProject";
            this.radtxtboxImportProject.ReadOnly = true;
            this.radtxtboxImportProject.Size = new Size(339, 20);
            this.radtxtboxImportProject.TabIndex = 1;
            // 
            // radlblImportProject
            // 
            this.radlblImportProject.Location = new Point(15, 43);
            this.radlblImportProject.Name = "radlblImportProject";
            this.radlblImportProject.Size = new Size(41, 18);
            this.radlblImportProject.TabIndex = 0;
            this.radlblImportProject.Text = "Project";
            // 
            // ExchangeData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(781, 374);
            this.Controls.Add(this.radGrpBoxImport);
            this.Controls.Add(this.radGrpBoxExport);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExchangeData";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Exchange Data";
            this.FormClosing += new FormClosingEventHandler(this.ExchangeData_FormClosing);
            this.Load += new EventHandler(this.ExchangeData_Load_1);
            ((ISupportInitialize)(this.radGrpBoxExport)).EndInit();
            this.radGrpBoxExport.ResumeLayout(false);
            this.radGrpBoxExport.PerformLayout();
            ((ISupportInitialize)(this.radbtnbrowse)).EndInit();
            ((ISupportInitialize)(this.radtxtboxFilename)).EndInit();
            ((ISupportInitialize)(this.radbtnExportClose)).EndInit();
            ((ISupportInitialize)(this.radbtnExport)).EndInit();
            ((ISupportInitialize)(this.radlblExportFilename)).EndInit();
            ((ISupportInitialize)(this.radtxtboxProject)).EndInit();
            ((ISupportInitialize)(this.radlblProject)).EndInit();
            ((ISupportInitialize)(this.radGrpBoxImport)).EndInit();
            this.radGrpBoxImport.ResumeLayout(false);
            this.radGrpBoxImport.PerformLayout();
            ((ISupportInitialize)(this.radGridViewImport.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.radGridViewImport)).EndInit();
            this.radGridViewImport.ResumeLayout(false);
            this.radGridViewImport.PerformLayout();
            ((ISupportInitialize)(this.radImportHeaderCheckbox)).EndInit();
            ((ISupportInitialize)(this.radlblImportItem)).EndInit();
            ((ISupportInitialize)(this.radbtnImportClose)).EndInit();
            ((ISupportInitialize)(this.radbtnImort)).EndInit();
            ((ISupportInitialize)(this.radtxtboxImportProject)).EndInit();
            ((ISupportInitialize)(this.radlblImportProject)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
