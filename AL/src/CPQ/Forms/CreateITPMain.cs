/*
 * Edits one inspection and test plan held in an ITPManagementBL object that the caller passes in.
 * On load, the form titles itself from the object's mode and header fields, binds its surveillance
 * agencies to a general-info grid and binds its detail rows to a category grid, adding extra text
 * and agency drop-down columns at runtime. The left page view works as a category filter: each
 * page change hides detail rows of other categories and shows only the columns switched on by that
 * category's row in dtCategoryColumnDetails. Equal descriptions in adjacent rows are drawn as
 * merged cells, and row heights grow with multi-line text. Save and save-as-revision both stop
 * when no detail row is checked, clear the data of unchecked rows, call the BL object and copy its
 * resulting ITP identifiers into CommonAL.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BL;
using BL.Common;
using BL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Convert = System.Convert;


namespace AL.CPQ.Forms
{
    #region Class CreateITPMain

    public partial class CreateITPMain : Form
    {
        #region variable declaration

        /// <summary>
        /// Business object shared with the caller and the source of both grids' data. The grids
        /// bind to its collections, so checkbox toggles and cell edits end up in its rows, and the
        /// save handlers read that state back from the same collection.
        /// </summary>
        private ITPManagementBL ITPManagementBL;
        /// <summary>
        /// Copied from the BL object in the constructor, but the handlers in this class read
        /// ITPManagementBL.FormMode directly.
        /// </summary>
        public CommonShared.FormMode FormMode;
        /// <summary>
        /// Gate read by both page-view handlers. While it is false, SelectedPageChanging cancels
        /// every page switch and SelectedPageChanged returns at once.
        /// </summary>
        public bool isCellValidate = true;

        #endregion

        #region Constructor

        public CreateITPMain()
        {
        }

        /// <summary>
        /// The BL object is stored before InitializeComponent runs. The Load handler dereferences
        /// ITPManagementBL straight away, so the form must be built through this constructor with a
        /// non-null argument.
        /// </summary>
        public CreateITPMain(ITPManagementBL pITPManagementBL)
        {
            ITPManagementBL = pITPManagementBL;
            FormMode = pITPManagementBL.FormMode;
            InitializeComponent();
        }

        #endregion

        #region Form events

        /// <summary>
        /// Order matters here: the title and pinned columns are set up first, then general info is
        /// bound, then the runtime columns are created, then the detail rows are bound and merged,
        /// and finally the General page is applied.
        /// </summary>
        private void CreateITPMain_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            // Save as Revision starts disabled in Create mode and enabled in Modify mode. After
            // the first successful Save, btnSave_Click_1 enables it.
            if (ITPManagementBL.FormMode == CommonShared.FormMode.Create)
            {
                Text = "Create ITP";
                btnSaveAsRevision.Enabled = false;
            }
            else if (ITPManagementBL.FormMode == CommonShared.FormMode.Modify)
            {
                Text = "Modify ITP";
                btnSaveAsRevision.Enabled = true;
            }
            // The mode title gets a suffix built from the header fields, in the shape "Create
            // ITP(ITP Ref:<name>  / Description:<text>  / Type:<type>  / Applicable To:<value> /
            // Revision:<number> )".
            Text += "(ITP Ref:" + Convert.ToString(ITPManagementBL.ITP_Name) +
                "  / Description:" + Convert.ToString(ITPManagementBL.ITP_Description) +
                "  / Type:" + CommonShared.GetString(ITPManagementBL.TypeID) +
                "  / Applicable To:" + CommonShared.GetString(ITPManagementBL.ITP_Applicable_To_ID) +
                " / Revision:" + Convert.ToString(ITPManagementBL.ITP_RevisionNo) + " )";

            // These three designer columns sit at indexes 0, 1 and 3, the same indexes
            // MergeVertically groups. They are pinned so they stay in view while the wide grid
            // scrolls sideways, and they are read-only.
            rgvITPCategoryDetails.MasterTemplate.Columns[Convert.ToString(CommonShared.ITPGridColumn.Item_Desc)].IsPinned = true;
            rgvITPCategoryDetails.MasterTemplate.Columns[Convert.ToString(CommonShared.ITPGridColumn.Item_Desc)].ReadOnly = true;
            rgvITPCategoryDetails.MasterTemplate.Columns[Convert.ToString(CommonShared.ITPGridColumn.SubItem_Desc)].IsPinned = true;
            rgvITPCategoryDetails.MasterTemplate.Columns[Convert.ToString(CommonShared.ITPGridColumn.SubItem_Desc)].ReadOnly = true;
            rgvITPCategoryDetails.MasterTemplate.Columns[Convert.ToString(CommonShared.ITPGridColumn.Quality_Plan_Desc)].IsPinned = true;
            rgvITPCategoryDetails.MasterTemplate.Columns[Convert.ToString(CommonShared.ITPGridColumn.Quality_Plan_Desc)].ReadOnly = true;
            // The general grid is bound only when agencies exist. SetAgencyTitles reads its rows,
            // so this binding has to come before the agency columns are titled below.
            if (ITPManagementBL.ITPSurveillanceAgencies.Count > 0)
            {
                rgvITPGeneralInfo.DataSource = ITPManagementBL.ITPSurveillanceAgencies;
            }
            // The runtime columns and the detail binding exist only when there are detail rows.
            // Otherwise the grid's DataSource stays null, the save handlers fall back to
            // ITPManagementBL.ITP_DTLSet, and SetDetailColumnVisible silently skips the missing
            // columns.
            if (ITPManagementBL.ITP_DTLSet.Count > 0)
            {
                // Each runtime column's Name is the ITPGridColumn enum name, so lookups by enum
                // match it. Its FieldName binds it to the matching ITP_DTL property, and MaxLength
                // caps typed input at 250 characters.
                GridViewTextBoxColumn gridViewTextBoxColumn15 = new GridViewTextBoxColumn();
                gridViewTextBoxColumn15.Name = Convert.ToString(CommonShared.ITPGridColumn.AdditionalNotes);
                gridViewTextBoxColumn15.HeaderText = "Additional Notes";
                gridViewTextBoxColumn15.FieldName = "Additional_Notes";
                gridViewTextBoxColumn15.Width = 150;
                gridViewTextBoxColumn15.MaxLength = 250;
                gridViewTextBoxColumn15.Multiline = true;
                rgvITPCategoryDetails.Columns.Add(gridViewTextBoxColumn15);

                // Standards is shown but cannot be edited in the grid. The save handlers set it to
                // null on unchecked rows.
                GridViewTextBoxColumn gridViewTextBoxColumn11 = new GridViewTextBoxColumn();
                gridViewTextBoxColumn11.Name = Convert.ToString(CommonShared.ITPGridColumn.Standards);
                gridViewTextBoxColumn11.HeaderText = "Standards";
                gridViewTextBoxColumn11.FieldName = "Standards";
                gridViewTextBoxColumn11.Width = 150;
                gridViewTextBoxColumn11.MaxLength = 250;
                gridViewTextBoxColumn11.Multiline = true;
                gridViewTextBoxColumn11.ReadOnly = true;
                rgvITPCategoryDetails.Columns.Add(gridViewTextBoxColumn11);

                GridViewTextBoxColumn gridViewTextBoxColumn13 = new GridViewTextBoxColumn();
                gridViewTextBoxColumn13.Name = Convert.ToString(CommonShared.ITPGridColumn.VerifyingDocuments);
                gridViewTextBoxColumn13.HeaderText = "Verifying Documents";
                gridViewTextBoxColumn13.FieldName = "Verifying_Documents";
                gridViewTextBoxColumn13.Width = 150;
                gridViewTextBoxColumn13.MaxLength = 250;
                rgvITPCategoryDetails.Columns.Add(gridViewTextBoxColumn13);

                GridViewTextBoxColumn gridViewTextBoxColumn12 = new GridViewTextBoxColumn();
                gridViewTextBoxColumn12.Name = Convert.ToString(CommonShared.ITPGridColumn.AcceptanceCriteria);
                gridViewTextBoxColumn12.HeaderText = "Acceptance Criteria ";
                gridViewTextBoxColumn12.FieldName = "Acceptance_Criterias";
                gridViewTextBoxColumn12.Width = 150;
                gridViewTextBoxColumn12.MaxLength = 250;
                rgvITPCategoryDetails.Columns.Add(gridViewTextBoxColumn12);

                // One lookup table feeds all four agency combo columns. If it has no rows, no
                // agency columns are added, and both the visibility code and SetAgencyTitles skip
                // them through their Contains checks.
                DataTable dataTable = ITPManagementBL.GetITPAgency();
                if (dataTable.Rows.Count > 0)
                {
                    // Each combo stores Agency_Ref_ID in the row's AgencyN field and displays the
                    // matching Agency_Name. The save handlers write 0 into these fields for
                    // unchecked rows.
                    GridViewComboBoxColumn gridViewComboBoxColumn1 = new GridViewComboBoxColumn();
                    gridViewComboBoxColumn1.Name = Convert.ToString(CommonShared.ITPGridColumn.Agency1);
                    gridViewComboBoxColumn1.HeaderText = "Agency 1";
                    gridViewComboBoxColumn1.DataSource = dataTable;
                    gridViewComboBoxColumn1.ValueMember = "Agency_Ref_ID";
                    gridViewComboBoxColumn1.DisplayMember = "Agency_Name";
                    gridViewComboBoxColumn1.FieldName = "Agency1";
                    gridViewComboBoxColumn1.Width = 150;
                    gridViewComboBoxColumn1.DataType = typeof(int);

                    GridViewComboBoxColumn gridViewComboBoxColumn2 = new GridViewComboBoxColumn();
                    gridViewComboBoxColumn2.Name = Convert.ToString(CommonShared.ITPGridColumn.Agency2);
                    gridViewComboBoxColumn2.HeaderText = "Agency 2";
                    gridViewComboBoxColumn2.DataSource = dataTable;
                    gridViewComboBoxColumn2.ValueMember = "Agency_Ref_ID";
                    gridViewComboBoxColumn2.DisplayMember = "Agency_Name";
                    gridViewComboBoxColumn2.FieldName = "Agency2";
                    gridViewComboBoxColumn2.Width = 150;
                    gridViewComboBoxColumn2.DataType = typeof(int);

                    GridViewComboBoxColumn gridViewComboBoxColumn3 = new GridViewComboBoxColumn();
                    gridViewComboBoxColumn3.Name = Convert.ToString(CommonShared.ITPGridColumn.Agency3);
                    gridViewComboBoxColumn3.HeaderText = "Agency 3";
                    gridViewComboBoxColumn3.DataSource = dataTable;
                    gridViewComboBoxColumn3.ValueMember = "Agency_Ref_ID";
                    gridViewComboBoxColumn3.DisplayMember = "Agency_Name";
                    gridViewComboBoxColumn3.FieldName = "Agency3";
                    gridViewComboBoxColumn3.Width = 150;

                    GridViewComboBoxColumn gridViewComboBoxColumn4 = new GridViewComboBoxColumn();
                    gridViewComboBoxColumn4.Name = Convert.ToString(CommonShared.ITPGridColumn.Agency4);
                    gridViewComboBoxColumn4.HeaderText = "Agency 4";
                    gridViewComboBoxColumn4.DataSource = dataTable;
                    gridViewComboBoxColumn4.ValueMember = "Agency_Ref_ID";
                    gridViewComboBoxColumn4.DisplayMember = "Agency_Name";
                    gridViewComboBoxColumn4.FieldName = "Agency4";
                    gridViewComboBoxColumn4.Width = 150;
                    rgvITPCategoryDetails.Columns.Add(gridViewComboBoxColumn1);
                    rgvITPCategoryDetails.Columns.Add(gridViewComboBoxColumn2);
                    rgvITPCategoryDetails.Columns.Add(gridViewComboBoxColumn3);
                    rgvITPCategoryDetails.Columns.Add(gridViewComboBoxColumn4);

                    // This replaces the "Agency N" headers with the Organization values from the
                    // first four general-info rows. That only works because general info was bound
                    // earlier in this method.
                    SetAgencyTitles();
                }

                GridViewTextBoxColumn gridViewTextBoxColumn16 = new GridViewTextBoxColumn();
                gridViewTextBoxColumn16.Name = Convert.ToString(CommonShared.ITPGridColumn.ProcedureReference);
                gridViewTextBoxColumn16.HeaderText = "Procedure Reference";
                gridViewTextBoxColumn16.FieldName = "Procedure_Reference";
                gridViewTextBoxColumn16.Width = 150;
                gridViewTextBoxColumn16.MaxLength = 250;
                gridViewTextBoxColumn16.Multiline = true;
                rgvITPCategoryDetails.Columns.Add(gridViewTextBoxColumn16);

                // With generation off, only the designer columns and the columns added above
                // appear, each matched to data by its FieldName.
                rgvITPCategoryDetails.AutoGenerateColumns = false;
                // Binding happens after all columns exist. DefineGridViewHTMLView must follow it
                // because it styles the bound rows.
                rgvITPCategoryDetails.DataSource = ITPManagementBL.ITP_DTLSet;
                DefineGridViewHTMLView();
            }
            // The designer already selects the General page, so the changed handler is called
            // directly. This makes its visibility logic run even when the selection does not
            // change.
            pvITPCategory.SelectedPage = pvITPCategory.Pages["pvpITPGeneralInfo"];
            pvITPCategory_SelectedPageChanged(this, null);
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Button Events

        private void btnExit_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveAsRevision_Click(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Applies the selected category page. For General, only the general-info grid is shown.
        /// For any other page, the detail grid shows just that category's rows and columns, then
        /// the first visible row becomes current.
        /// </summary>
        private void pvITPCategory_SelectedPageChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.AppStarting;
            // When the gate is off, both grids are left as they are. SelectedPageChanging cancels
            // the switch in the same state.
            if (!isCellValidate)
            {
                return;
            }

            // Both grids are hidden first so that exactly one of them is visible afterwards.
            rgvITPCategoryDetails.Visible = false;
            rgvITPGeneralInfo.Visible = false;

            // The page Tag holds the category id as text. The General page is compared with the
            // General enum value, and the other pages' tags, 18001 to 18009, are compared with
            // each row's CATEGORY_ID.
            if (Convert.ToInt32(pvITPCategory.SelectedPage.Tag) == (int)CommonShared.ITPCategory.General)
            {
                rgvITPGeneralInfo.Visible = true;
            }
            else
            {
                // For example, on the Cleaning page (Tag "18004") only rows whose CATEGORY_ID
                // converts to 18004 stay visible. Hidden rows remain bound, so the save handlers
                // still see every category's rows.
                foreach (GridViewRowInfo r in rgvITPCategoryDetails.Rows)
                {
                    if (Convert.ToInt32(r.Cells[Convert.ToString(CommonShared.ITPGridColumn.CATEGORY_ID)].Value) == Convert.ToInt32(pvITPCategory.SelectedPage.Tag))
                    {
                        r.IsVisible = true;
                    }
                    else
                    {
                        r.IsVisible = false;
                    }
                }
                // Headers are refreshed on every switch, so an Organization edited on the General
                // page shows up in the agency headers.
                SetAgencyTitles();

                rgvITPCategoryDetails.Visible = true;
                // First reset: every optional column is hidden and the checkbox column is shown. A
                // category with no row in dtCategoryColumnDetails therefore shows only the
                // checkbox column. Designer columns are indexed directly, while runtime columns go
                // through SetDetailColumnVisible because they may not exist.
                rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Item_Desc)].IsVisible = false;
                rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.SubItem_Desc)].IsVisible = false;
                rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.CheckUnCheck)].IsVisible = true;
                rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Quality_Plan_Desc)].IsVisible = false;
                SetDetailColumnVisible(CommonShared.ITPGridColumn.Standards, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.AcceptanceCriteria, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.VerifyingDocuments, false);
                rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Extent_Of_Inspection)].IsVisible = false;

                SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency1, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency2, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency3, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency4, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.AdditionalNotes, false);
                SetDetailColumnVisible(CommonShared.ITPGridColumn.ProcedureReference, false);
                if (ITPManagementBL.dtCategoryColumnDetails.Rows.Count > 0)
                {
                    // The filter reads like "ITP_Category_ID=18004". Only the first matching row
                    // is used, and each of its flag columns is converted to bool to set one
                    // column's visibility.
                    DataRow[] dataRows = ITPManagementBL.dtCategoryColumnDetails.Select("ITP_Category_ID=" + Convert.ToInt32(pvITPCategory.SelectedPage.Tag));
                    if (dataRows.Length > 0)
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Item_Desc)].IsVisible = Convert.ToBoolean(dataRows[0]["Item"]);
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.SubItem_Desc)].IsVisible = Convert.ToBoolean(dataRows[0]["SubItem"]);
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Quality_Plan_Desc)].IsVisible = Convert.ToBoolean(dataRows[0]["Quality_Plan"]);
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.Standards, Convert.ToBoolean(dataRows[0]["Standard"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.AcceptanceCriteria, Convert.ToBoolean(dataRows[0]["Acceptance_Criteria"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.VerifyingDocuments, Convert.ToBoolean(dataRows[0]["Verifying_Document"]));

                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Extent_Of_Inspection)].IsVisible = Convert.ToBoolean(dataRows[0]["Extent_Of_Inspection"]);
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency1, Convert.ToBoolean(dataRows[0]["Agency1"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency2, Convert.ToBoolean(dataRows[0]["Agency2"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency3, Convert.ToBoolean(dataRows[0]["Agency3"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.Agency4, Convert.ToBoolean(dataRows[0]["Agency4"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.AdditionalNotes, Convert.ToBoolean(dataRows[0]["Additional_Notes"]));
                        SetDetailColumnVisible(CommonShared.ITPGridColumn.ProcedureReference, Convert.ToBoolean(dataRows[0]["Procedure_Reference"]));
                    }
                }
                rgvITPCategoryDetails.MasterTemplate.Refresh();

                // The first visible row becomes current and selected, so the current row belongs
                // to the shown category. CellClick toggles the checkbox through CurrentRow.
                if (rgvITPCategoryDetails.Rows.Count > 0)
                {
                    for (int rowindex = 0; rowindex < rgvITPCategoryDetails.Rows.Count; rowindex++)
                    {
                        if (rgvITPCategoryDetails.Rows[rowindex].IsVisible)
                        {
                            rgvITPCategoryDetails.Rows[rowindex].IsCurrent = true;
                            rgvITPCategoryDetails.Rows[rowindex].IsSelected = true;
                            break;
                        }
                    }
                }
            }
            // Fill mode spreads the visible columns across the grid width, recalculated after the
            // column set has changed.
            rgvITPCategoryDetails.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Visibility is set only when a column with the enum's name exists. Runtime columns are
        /// absent when Load found no detail rows, and agency columns are also absent when the
        /// agency lookup was empty.
        /// </summary>
        private void SetDetailColumnVisible(CommonShared.ITPGridColumn column, bool isVisible)
        {
            string name = Convert.ToString(column);
            if (rgvITPCategoryDetails.Columns.Contains(name))
            {
                rgvITPCategoryDetails.Columns[name].IsVisible = isVisible;
            }
        }

        /// <summary>
        /// Indexes 0, 1 and 3 are Item_Desc, SubItem_Desc and Quality_Plan_Desc in designer order.
        /// Runtime columns are appended after them, so these indexes do not move. Sorting is turned
        /// off on every column because the merged look depends on the current row order.
        /// </summary>
        private void DefineGridViewHTMLView()
        {
            this.MergeVertically(this.rgvITPCategoryDetails, 0, 1, 3);

            for (Int32 i = 0; i < rgvITPCategoryDetails.Columns.Count; i++)
            {
                rgvITPCategoryDetails.Columns[i].AllowSort = false;
            }
        }

        /// <summary>
        /// Walks the rows in order and keeps an anchor row, the first row of the current run. Each
        /// later row is compared with the anchor column by column, using string values with null
        /// read as empty, so null and "" merge. A match opens the border between the two cells and
        /// hides the lower text. The first mismatch makes that row the new anchor and stops
        /// comparing its remaining columns, so a later column merges only while every earlier
        /// column also matched.
        /// </summary>
        private void MergeVertically(RadGridView radGridView, params Int32[] columnIndexes)
        {
            GridViewRowInfo rowToMerge = null;

            // Example with Item_Desc values A, A, B: row 2 matches row 1, so its Item text becomes
            // transparent. Row 3 differs, so its text is drawn black and row 3 becomes the anchor.
            // Because the loop breaks there, row 3's SubItem and Quality Plan cells are not
            // restyled in that pass.
            foreach (GridViewRowInfo row in radGridView.Rows)
            {
                if (rowToMerge != null)
                {
                    string valueToMerge = string.Empty;
                    string curentValue = string.Empty;

                    foreach (Int32 colIndex in columnIndexes)
                    {
                        GridViewCellInfo cellToMerge = rowToMerge.Cells[colIndex];
                        GridViewCellInfo currentCell = row.Cells[colIndex];

                        valueToMerge = cellToMerge != null && cellToMerge.Value != null ? cellToMerge.Value.ToString() : string.Empty;
                        curentValue = currentCell != null && currentCell.Value != null ? currentCell.Value.ToString() : string.Empty;

                        // Both cells are recolored on every comparison. SetCellBorders keeps a
                        // transparent top border, so a cell opened upward while it was the current
                        // row stays open when it later serves as the anchor.
                        this.SetCellBorders(cellToMerge, Color.FromArgb(209, 225, 245));
                        this.SetCellBorders(currentCell, Color.FromArgb(209, 225, 245));

                        // When all compared columns match, the anchor stays put, so in a run of
                        // three equal rows both later rows are compared with the first.
                        if (valueToMerge == curentValue)
                        {
                            cellToMerge.Style.BorderBottomColor = System.Drawing.Color.Transparent;
                            currentCell.Style.BorderTopColor = System.Drawing.Color.Transparent;
                            currentCell.Style.ForeColor = System.Drawing.Color.Transparent;
                        }
                        else
                        {
                            // The text is drawn black so this row shows its value as the first row
                            // of a new run.
                            currentCell.Style.ForeColor = System.Drawing.Color.Black;
                            rowToMerge = row;
                            break;
                        }
                    }
                }
                else
                {
                    rowToMerge = row;
                }
            }
        }

        /// <summary>
        /// Turns on a custom four-sided border in the given color. The top edge is left alone when
        /// it is transparent, so a merge made on an earlier comparison is not undone.
        /// </summary>
        private void SetCellBorders(GridViewCellInfo cell, Color color)
        {
            cell.Style.CustomizeBorder = true;
            cell.Style.BorderBoxStyle = BorderBoxStyle.FourBorders;
            cell.Style.BorderLeftColor = color;
            cell.Style.BorderRightColor = color;
            cell.Style.BorderBottomColor = color;
            if (cell.Style.BorderTopColor != Color.Transparent)
            {
                cell.Style.BorderTopColor = color;
            }
        }

        /// <summary>
        /// Cancels the page switch while isCellValidate is false and allows it otherwise.
        /// </summary>
        private void pvITPCategory_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            if (!isCellValidate)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            return;
        }

        /// <summary>
        /// Wired to btnSave's Click in the designer. It proceeds only when at least one detail row
        /// is checked, then clears unchecked rows, stamps versions, saves and records the resulting
        /// identifiers.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            // The grid's DataSource is null when Load found no detail rows. In that case the BL
            // object's own set is scanned instead.
            ITP_DTLSet iTP_DTLSetTemp = (ITP_DTLSet)rgvITPCategoryDetails.DataSource ?? ITPManagementBL.ITP_DTLSet;
            // isChecked stays true only when no row has CheckUnCheck set. The first checked row
            // ends the scan.
            bool isChecked = true;
            foreach (ITP_DTL iTP_DTL in iTP_DTLSetTemp)
            {
                if (Convert.ToBoolean(iTP_DTL.CheckUnCheck))
                {
                    isChecked = false;
                    break;
                }
            }
            if (isChecked)
            {
                RadMessageBox.Show(CommonShared.Translate("You have not checked any ITP. This ITP will not be saved."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            else
            {
                // Unchecked rows are reset before saving: Standards and notes become null, all
                // four agency ids become 0, and the extent becomes 100, the top of the 0 to 100
                // range of the Extent_Of_Inspection column.
                foreach (ITP_DTL iTP_DTL in iTP_DTLSetTemp)
                {
                    if (!iTP_DTL.CheckUnCheck)
                    {
                        iTP_DTL.Standards = null;
                        iTP_DTL.Agency1 = 0;
                        iTP_DTL.Agency2 = 0;
                        iTP_DTL.Agency3 = 0;
                        iTP_DTL.Agency4 = 0;
                        iTP_DTL.Additional_Notes = null;
                        iTP_DTL.Extent_Of_Inspection = 100;
                    }
                }
                // Both the created and modified fields are stamped with the current application
                // and database versions just before Save.
                ITPManagementBL.CreatedAppVersion = CommonAL.GetApplicationVersion();
                ITPManagementBL.CreatedDBVersion = BL.CPQ.CommonBL.GetDBVersion();
                ITPManagementBL.ModifiedAppVersion = CommonAL.GetApplicationVersion();
                ITPManagementBL.ModifiedDBVersion = BL.CPQ.CommonBL.GetDBVersion();
                ITPManagementBL.Save();
                RadMessageBox.Show(CommonShared.Translate("ITP saved successfully."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                // These values are read after Save returns and kept in CommonAL's LastUsed fields.
                CommonAL.LastUsed_ITP_GUID = ITPManagementBL.ITP_GUID;
                CommonAL.LastUsed_ITP_ID = ITPManagementBL.ITP_ID;
                CommonAL.LastUsed_ITP_RevisionNo = ITPManagementBL.ITP_RevisionNo;
                // The title becomes plain "Modify ITP", without the ITP Ref suffix that Load
                // added, and Save as Revision is enabled.
                Text = "Modify ITP";
                btnSaveAsRevision.Enabled = true;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Wired to btnSaveAsRevision's Click. It runs the same checked-row test and clearing of
        /// unchecked rows as the save handler, then calls SaveAsRevision without stamping versions,
        /// and copies the identifiers into CommonAL afterwards.
        /// </summary>
        private void btnSaveAsRevision_Click_1(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            ITP_DTLSet iTP_DTLSetTemp = (ITP_DTLSet)rgvITPCategoryDetails.DataSource ?? ITPManagementBL.ITP_DTLSet;
            bool isChecked = true;
            foreach (ITP_DTL iTP_DTL in iTP_DTLSetTemp)
            {
                if (Convert.ToBoolean(iTP_DTL.CheckUnCheck))
                {
                    isChecked = false;
                    break;
                }
            }
            if (isChecked)
            {
                RadMessageBox.Show(CommonShared.Translate("You have not checked any ITP. This ITP revision will not be saved."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            else
            {
                foreach (ITP_DTL iTP_DTL in iTP_DTLSetTemp)
                {
                    if (!iTP_DTL.CheckUnCheck)
                    {
                        iTP_DTL.Standards = null;
                        iTP_DTL.Agency1 = 0;
                        iTP_DTL.Agency2 = 0;
                        iTP_DTL.Agency3 = 0;
                        iTP_DTL.Agency4 = 0;
                        iTP_DTL.Additional_Notes = null;
                        iTP_DTL.Extent_Of_Inspection = 100;
                    }
                }
                ITPManagementBL.SaveAsRevision();

                RadMessageBox.Show(CommonShared.Translate("ITP revised successfully."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                CommonAL.LastUsed_ITP_GUID = ITPManagementBL.ITP_GUID;
                CommonAL.LastUsed_ITP_ID = ITPManagementBL.ITP_ID;
                CommonAL.LastUsed_ITP_RevisionNo = ITPManagementBL.ITP_RevisionNo;
            }
        }

        /// <summary>
        /// Sets the AgencyN header, for N from 1 to 4, to the Organization value in general-info
        /// row N-1, falling back to "AgencyN" when that value is empty. It does nothing when the
        /// general grid has no rows, which leaves the "Agency N" headers set at column creation,
        /// written with a space.
        /// </summary>
        private void SetAgencyTitles()
        {
            if (rgvITPGeneralInfo.Rows.Count > 0)
            {
                if (rgvITPCategoryDetails.Columns.Contains(Convert.ToString(CommonShared.ITPGridColumn.Agency1)))
                {
                    if (!string.IsNullOrEmpty(rgvITPGeneralInfo.Rows[0].Cells["Surveillance_Organization"].Value.ToString()))
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency1)].HeaderText = rgvITPGeneralInfo.Rows[0].Cells["Surveillance_Organization"].Value.ToString();
                    }
                    else
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency1)].HeaderText = "Agency1";
                    }
                }
                if (rgvITPCategoryDetails.Columns.Contains(Convert.ToString(CommonShared.ITPGridColumn.Agency2)))
                {
                    if (!string.IsNullOrEmpty(rgvITPGeneralInfo.Rows[1].Cells["Surveillance_Organization"].Value.ToString()))
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency2)].HeaderText = rgvITPGeneralInfo.Rows[1].Cells["Surveillance_Organization"].Value.ToString();
                    }
                    else
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency2)].HeaderText = "Agency2";
                    }
                }
                if (rgvITPCategoryDetails.Columns.Contains(Convert.ToString(CommonShared.ITPGridColumn.Agency3)))
                {
                    if (!string.IsNullOrEmpty(rgvITPGeneralInfo.Rows[2].Cells["Surveillance_Organization"].Value.ToString()))
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency3)].HeaderText = rgvITPGeneralInfo.Rows[2].Cells["Surveillance_Organization"].Value.ToString();
                    }
                    else
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency3)].HeaderText = "Agency3";
                    }
                }
                if (rgvITPCategoryDetails.Columns.Contains(Convert.ToString(CommonShared.ITPGridColumn.Agency4)))
                {
                    if (!string.IsNullOrEmpty(rgvITPGeneralInfo.Rows[3].Cells["Surveillance_Organization"].Value.ToString()))
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency4)].HeaderText = rgvITPGeneralInfo.Rows[3].Cells["Surveillance_Organization"].Value.ToString();
                    }
                    else
                    {
                        rgvITPCategoryDetails.Columns[Convert.ToString(CommonShared.ITPGridColumn.Agency4)].HeaderText = "Agency4";
                    }
                }
            }
        }

        /// <summary>
        /// Checkbox clicks turn off row editing and flip the value in code instead. Any other
        /// column turns editing on. For agency columns, F2 and F4 are sent to the focused grid so
        /// that editing starts and the drop-down opens on a single click.
        /// </summary>
        private void rgvITPCategoryDetails_CellClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                if (e.Column.Name == Convert.ToString(CommonShared.ITPGridColumn.CheckUnCheck))
                {
                    rgvITPCategoryDetails.AllowEditRow = false;
                }
                else
                {
                    rgvITPCategoryDetails.AllowEditRow = true;
                    if (e.Column.Name == Convert.ToString(CommonShared.ITPGridColumn.Agency1) || e.Column.Name == Convert.ToString(CommonShared.ITPGridColumn.Agency2) || e.Column.Name == Convert.ToString(CommonShared.ITPGridColumn.Agency3) || e.Column.Name == Convert.ToString(CommonShared.ITPGridColumn.Agency4))
                    {
                        SendKeys.Send("{F2}");
                        SendKeys.Send("{F4}");
                    }
                }
                // A header click gives -1 for the row or column index, and an empty grid has no
                // current row. Both cases skip the toggle.
                if (e.RowIndex != -1 && e.ColumnIndex != -1 && rgvITPCategoryDetails.MasterView.Rows.Count != 0)
                {
                    if (e.Column.Name == Convert.ToString(CommonShared.ITPGridColumn.CheckUnCheck))
                    {
                        // Convert.ToInt32 maps true to 1, and false and null to 0, so a box that
                        // has never been set becomes true on its first click.
                        if (Convert.ToInt32(rgvITPCategoryDetails.CurrentRow.Cells["CheckUnCheck"].Value) == 0)
                        {
                            rgvITPCategoryDetails.CurrentRow.Cells["CheckUnCheck"].Value = true;
                        }
                        else
                        {
                            rgvITPCategoryDetails.CurrentRow.Cells["CheckUnCheck"].Value = false;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Each cell's tooltip carries its full text, so clipped text can still be read. The row is
        /// then made tall enough for the cell's line count.
        /// </summary>
        private void rgvITPCategoryDetails_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.ToolTipText = e.CellElement.Text;
            // Lines are counted by turning CRLF into ";" and splitting on ";", so a semicolon in
            // the text also counts as a line. For example, "a\r\nb\r\nc" gives 3 pieces and needs
            // 60 px. The height only ever grows and never shrinks.
            if (e.CellElement.RowInfo.Height < (Convert.ToString(e.CellElement.Value).Replace("\r\n", ";").Split(';')).Length * 20)
            {
                e.CellElement.RowInfo.Height = (Convert.ToString(e.CellElement.Value).Replace("\r\n", ";").Split(';')).Length * 20;
            }
        }

        /// <summary>
        /// Wired to btnExit's Click in the designer. It closes the form without saving.
        /// </summary>
        private void btnExit_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
    }
    #endregion
}
