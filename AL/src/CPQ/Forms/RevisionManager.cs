/*
 * Shows the revision history of one line item or one project in a grid and lets the user add or
 * roll back a revision. The constructor fixes the mode, and the grid is filled from the row
 * currently selected in the main project or line item grid. Create only opens a log box, and the
 * box's OK button sends the top grid row's identifiers and the trimmed message to the business
 * layer. Revert acts on that same top row. After a successful change the dialog's grid is rebuilt
 * first and the main window's grid second, because the rebuild reads the main grid's current row.
 * The mode field is read by every handler, and each action shows a busy cursor until it ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Modal dialog that lists revisions of either the selected line item or the selected project,
    /// chosen once at construction, and lets the user create or revert a revision. It reads the
    /// current rows of CommonAL.ProjectManager's grids and refreshes them after changes.
    /// </summary>
    public class RevisionManager : AL.Common.ModalForm
    {
        /// <summary>
        /// Assigned once by the constructor and read by every handler. With a value other than
        /// LineItem or Project, BindRevisionGrid loads nothing and the action handlers only reset
        /// the cursor.
        /// </summary>
        private CommonAL.RevisionFor RevisionFor;
        public LineItemBL LineItemBLSaveAs;
        private System.ComponentModel.IContainer components;
        public RadGridView rgvLineItemRevision;
        private RadPanel radPnlRevisionBtn;
        private RadButton radbtnRevertRev;
        private RadButton rbtnCreateRev;
        private RadButton rbtnCloseRev;
        public RadGroupBox radGroupBoxLogmsg;
        private RadButton radbtnLogmsgOk;
        private RadButton radbtnlogmsgClear;
        private RadButton radbtnlogmsgCancel;
        private RadTextBoxControl radtxtboxLogmsg;
        public RadGridView rgvProjectRevision;
        public bool SaveAsNewRevision { get; set; }
        /// <summary>
        /// The grid is loaded here, so the matching row in ProjectManager (radGridLineitems or
        /// radGridProjects) must already be current when the dialog is built.
        /// </summary>
        public RevisionManager(CommonAL.RevisionFor pRevisionFor)
        {
            // Must come before BindRevisionGrid, which fills these grids by column name and by
            // column position.
            InitializeComponent();
            // Set before the first bind because BindRevisionGrid chooses its branch from this
            // value.
            RevisionFor = pRevisionFor;
            BindRevisionGrid();
        }
        /// <summary>
        /// Currency lookup table that the line item and project branches share. It is replaced on
        /// every bind.
        /// </summary>
        DataTable dtcurrency = new DataTable();

        /// <summary>
        /// Rebuilds the visible grid from the database. The grid is cleared first, so calling this
        /// again after a create or revert replaces the rows instead of appending to them.
        /// </summary>
        private void BindRevisionGrid()
        {
            // Reloaded on each rebind, so currency codes reflect the database at the time of the
            // latest create or revert.
            dtcurrency = CommonBL.GetCurrecyDetails();
            if (RevisionFor == CommonAL.RevisionFor.LineItem)
            {
                // The project grid is a child control of the line item grid, placed at the same
                // origin. Hiding it exposes the line item grid underneath.
                rgvProjectRevision.Visible = false;
                DataTable dtRevision = new DataTable();

                // These three strings are declared outside the loop, but every branch below
                // assigns all three. No row inherits another row's prices.
                string strDisplayDiscountML = string.Empty;
                string strDisplayDiscountCN = string.Empty;
                string strDisplayDiscountNet = string.Empty;
                rgvLineItemRevision.Rows.Clear();
                // The revision history is keyed by the line item GUID, project GUID and user of
                // the row currently selected in the main line item grid.
                dtRevision = CommonBL.GetRevisionData(Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemGUID"].Value), Convert.ToString(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value));
                // The status text stays at this value until Close or an action handler sets
                // another one.
                CommonAL.SetStatusText("Managing Revisions...");
                // Row order here is the order in which GetRevisionData returns the rows. Create
                // and revert treat the first added row as the latest revision.
                for (int i = 0; i < dtRevision.Rows.Count; i++)
                {
                    string strApplication = string.Empty;
                    // Application code 9999 shows the user's free-text OtherApplication when one
                    // is present. Otherwise, and for every other code, the localized string for
                    // the code is shown.
                    if (Convert.ToInt32(dtRevision.Rows[i]["Application"]) == 9999 && (dtRevision.Rows[i]["OtherApplication"].ToString() != string.Empty))
                        strApplication = dtRevision.Rows[i]["OtherApplication"].ToString();
                    else if (Convert.ToInt32(dtRevision.Rows[i]["Application"]) == 9999 && (dtRevision.Rows[i]["OtherApplication"].ToString() == string.Empty))
                        strApplication = Shared.CommonShared.GetString((int)Convert.ToInt32(dtRevision.Rows[i]["Application"]));
                    else
                        strApplication = Shared.CommonShared.GetString((int)Convert.ToInt32(dtRevision.Rows[i]["Application"]));

                    // For IsPriceCF rows, all three price cells hold the text of string 50038
                    // instead of an amount. rgvLineItemRevision_CellFormatting compares against
                    // that same text to left-align them.
                    if (Convert.ToBoolean(dtRevision.Rows[i]["IsPriceCF"]))
                    {
                        strDisplayDiscountML = Shared.CommonShared.GetString(50038);
                        strDisplayDiscountCN = Shared.CommonShared.GetString(50038);
                        strDisplayDiscountNet = Shared.CommonShared.GetString(50038);
                    }
                    else
                    {
                        // The currency query below unboxes ID with a direct int cast, so that
                        // column must be Int32. The revision side goes through Convert.ToInt32 and
                        // also accepts other numeric types.
                        string label = string.Empty;
                        // If no currency row matches CurrencyID, label is null and the price text
                        // ends in empty parentheses.
                        label = (from DataRow dr in dtcurrency.Rows where (int)dr["ID"] == Convert.ToInt32(dtRevision.Rows[i]["CurrencyID"]) select (string)dr["CurrencyCode"]).FirstOrDefault();

                        // The bare "0.00" without a currency code is used only when all three
                        // prices are DBNull. Any other row gets each value followed by its code,
                        // e.g. ListPrice 1250.50 with code EUR gives "1250.50 (EUR)".
                        if (dtRevision.Rows[i]["ListPrice"] is System.DBNull && dtRevision.Rows[i]["CNPrice"] is System.DBNull && dtRevision.Rows[i]["NetPrice"] is System.DBNull)
                        {
                            // The text is fixed, so the price columns show "0.00" with no currency
                            // suffix for this row.
                            strDisplayDiscountML = "0.00";
                            strDisplayDiscountCN = "0.00";
                            strDisplayDiscountNet = "0.00";
                        }
                        else
                        {
                            // When only some prices are DBNull, each null one converts to an empty
                            // string. For example, a null ListPrice with CNPrice 980.00 and code
                            // USD gives " (USD)" and "980.00 (USD)".
                            strDisplayDiscountML = dtRevision.Rows[i]["ListPrice"].ToString() + " (" + label + ")";
                            strDisplayDiscountCN = dtRevision.Rows[i]["CNPrice"].ToString() + " (" + label + ")";
                            strDisplayDiscountNet = dtRevision.Rows[i]["NetPrice"].ToString() + " (" + label + ")";
                        }

                    }

                    // Values are positional and must follow the column order in
                    // InitializeComponent. RevNo fills the hidden RevisionNo column, and
                    // LineItemDisplayRevNo fills the visible "Rev No" column.
                    rgvLineItemRevision.Rows.Add(
                    dtRevision.Rows[i]["RevNo"]
                    , dtRevision.Rows[i]["LineItemDisplayRevNo"]
                    , dtRevision.Rows[i]["Tag"]
                    , dtRevision.Rows[i]["Item"]
                    , strApplication
                    , dtRevision.Rows[i]["Quantity"]
                    , strDisplayDiscountML
                    , dtRevision.Rows[i]["CNMultiplier"]
                    , strDisplayDiscountCN
                    , dtRevision.Rows[i]["MarkUp"]
                    , strDisplayDiscountNet
                    , dtRevision.Rows[i]["LeadTime"]
                    , dtRevision.Rows[i]["LineItemID"]
                    , dtRevision.Rows[i]["ProjectID"]
                    , dtRevision.Rows[i]["UserID"]
                    , (Convert.ToDateTime(dtRevision.Rows[i]["CreationDate"]).ToString("yyyy-MM-dd"))
                    , (dtRevision.Rows[i]["RevisionComments"])
                    , dtRevision.Rows[i]["ProjectRevNo"]);
                }

                // Create and revert both act on Rows[0], so the top row is also made the selected
                // and current one.
                if (rgvLineItemRevision.RowCount > 0)
                {
                    rgvLineItemRevision.Rows[0].IsSelected = true;
                    rgvLineItemRevision.Rows[0].IsCurrent = true;
                    // Scrolls the grid so that the selected top row is in view after a rebind.
                    rgvLineItemRevision.Rows[0].EnsureVisible();

                }
            }
            else if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                // Shown over the line item grid, which it covers because it is nested inside that
                // grid at position 0,0.
                rgvProjectRevision.Visible = true;
                DataTable dtProjectRev = new DataTable();
                rgvProjectRevision.Rows.Clear();
                // Keyed by the GUID and user of the row currently selected in the main project
                // grid. That row must exist when the dialog is built or rebound.
                dtProjectRev = CommonBL.GetProjectRevisionData(Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value));
                CommonAL.SetStatusText("Managing Revisions...");
                // Rows are added only when a user name is set, so with an empty UserName the
                // project grid stays empty.
                if (Shared.CommonShared.UserName != "")
                {
                    // Each returned row becomes one grid row, in the order the query returns them.
                    for (int j = 0; j < dtProjectRev.Rows.Count; j++)
                    {
                        string strCurrencyCode = string.Empty;
                        // Same lookup as the line item branch, but keyed by the Currency column.
                        // No match leaves the Currency cell null.
                        strCurrencyCode = (from DataRow dr in dtcurrency.Rows where (int)dr["ID"] == Convert.ToInt32(dtProjectRev.Rows[j]["Currency"]) select (string)dr["CurrencyCode"]).FirstOrDefault();
                        // A DBNull submission date is replaced by DateTime.MinValue, which the
                        // SubmissionDate column then formats with its dd-MMM-yyyy pattern.
                        // AwardDate is passed through unchanged, nulls included.
                        DateTime dtSbmDateNull = DateTime.MinValue;
                        if (dtProjectRev.Rows[j]["SubmissionDate"] == System.DBNull.Value)
                        {
                            dtSbmDateNull = DateTime.MinValue;
                        }
                        else
                        {
                            dtSbmDateNull = Convert.ToDateTime(dtProjectRev.Rows[j]["SubmissionDate"]);
                        }
                        // The 14 values match the 14 columns in InitializeComponent by position.
                        // The "Created By" cell gets the signed-in UserName for every row, not a
                        // value from the query.
                        rgvProjectRevision.Rows.Add(dtProjectRev.Rows[j]["ProjectRevNo"],
                                       dtProjectRev.Rows[j]["ProjectId"]
                                       , dtProjectRev.Rows[j]["ProjectName"]
                                       , dtProjectRev.Rows[j]["Customer"]
                                       , dtSbmDateNull
                                       , dtProjectRev.Rows[j]["AwardDate"]
                                       , dtProjectRev.Rows[j]["QuotedPrice"]
                                       , strCurrencyCode
                                       , Shared.CommonShared.UserName
                                       , (dtProjectRev.Rows[j]["RevisionComment"] == System.DBNull.Value ? "" : dtProjectRev.Rows[j]["RevisionComment"])
                                       , dtProjectRev.Rows[j]["UserId"]
                                       , dtProjectRev.Rows[j]["ProjectType"]
                                       , dtProjectRev.Rows[j]["QuoteStatus"]
                                       , dtProjectRev.Rows[j]["ProjectGUID"]
                                       );

                        // This runs on every pass, so after the loop the first row added is
                        // selected and current. With no rows the loop body never runs, so Rows[0]
                        // is never read.
                        rgvProjectRevision.Rows[0].IsSelected = true;
                        rgvProjectRevision.Rows[0].IsCurrent = true;
                        rgvProjectRevision.Rows[0].EnsureVisible();
                    }
                }
            }
        }

        /// <summary>
        /// Only opens the log message box. The revision itself is created by the OK button.
        /// </summary>
        private void rbtnCreateRev_Click(object sender, EventArgs e)
        {
            // Only the box is shown. Nothing is written until OK is pressed, and Cancel or Close
            // leave the data unchanged.
            radGroupBoxLogmsg.Visible = true;
            // Focus goes to the message box so the user can type at once.
            radtxtboxLogmsg.Focus();
        }

        private void rbtnCloseRev_Click(object sender, EventArgs e)
        {
            if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                // Stores the selected project row index and checkandfocus = 2 on ProjectManager
                // before the dialog closes.
                CommonAL.ProjectManager.currIndex = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
                CommonAL.ProjectManager.checkandfocus = 2;
            }
            // Resets the "Managing Revisions..." status that the bind set.
            CommonAL.SetStatusText("Ready");
            // No data is written here. The status reset and the ProjectManager fields above are
            // the only side effects.
            Close();
        }

        private void radbtnRevertRev_Click(object sender, EventArgs e)
        {
            // AppStarting is shown while the revert runs and is reset to Default at the end of the
            // method.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Each branch reads only its own grid. The other grid stays empty for the whole life
            // of the dialog.
            if (RevisionFor == CommonAL.RevisionFor.LineItem)
            {
                // Revision number 0 is never reverted. The check reads the current row, but the
                // revert works on Rows[0].
                if ((rgvLineItemRevision.Rows.Count > 0) && (Convert.ToInt32(rgvLineItemRevision.CurrentRow.Cells["RevisionNo"].Value) != 0))
                {
                    // The latest line item revision is deleted only when it and the one below it
                    // belong to the same project revision. In every case both grids are rebound
                    // afterwards.
                    if (Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectRevNo"].Value) == Convert.ToInt32(rgvLineItemRevision.Rows[1].Cells["ProjectRevNo"].Value))
                    {
                        // The status text is set just before the delete and updated just after it.
                        CommonAL.SetStatusText("Reverting Line Item Revision...");
                        // Every identifier comes from the top row, so the latest revision is the
                        // one removed, whichever row the user selected.
                        LineItemBL objLineItemBL = new LineItemBL(Shared.CommonShared.FormMode.Revert, Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectID"].Value), Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["UserID"].Value),
                                                       Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["LineItemID"].Value), Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["RevisionNo"].Value),
                                                       Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectRevNo"].Value), Convert.ToString(rgvLineItemRevision.Rows[0].Cells["ProjectGUID"].Value), Convert.ToString(rgvLineItemRevision.Rows[0].Cells["LineItemGUID"].Value));
                        // The business object runs in Revert mode and deletes that one line item
                        // revision.
                        objLineItemBL.Delete();
                        CommonAL.SetStatusText("Line Item Revision Reverted.");
                    }
                    // checkandfocus is reset before BindLineitemGrid rebuilds ProjectManager's
                    // line item grid.
                    CommonAL.ProjectManager.checkandfocus = 0;
                    // The dialog's grid is rebound first because BindRevisionGrid reads
                    // radGridLineitems.CurrentRow. It therefore still sees the row that was
                    // current before the main grid is rebuilt.
                    BindRevisionGrid();
                    CommonAL.ProjectManager.BindLineitemGrid();
                }
            }
            else if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                // As with line items, project revision 0 cannot be reverted.
                if (Convert.ToInt32(rgvProjectRevision.CurrentRow.Cells["RevNo"].Value) != 0)
                {
                    // The status text is set before the business call, and the message after the
                    // call reports a revert whatever the result.
                    CommonAL.SetStatusText("Reverting Project Revision...");

                    // A new operation object is created for each revert.
                    BL.CPQ.ProjectCommonOperation projectOperation = new BL.CPQ.ProjectCommonOperation();
                    // All four values below come from the top row, so the latest project revision
                    // is the one reverted. The revision number is read from the visible RevNo
                    // column.
                    string strGUID = Convert.ToString(rgvProjectRevision.Rows[0].Cells["ProjectGUID"].Value);
                    int strProjectId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["ProjectID"].Value);
                    int strUserId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["UserID"].Value);
                    int strProjectRevId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["RevNo"].Value);

                    // The grids are rebound only on success, but the status text reports the
                    // revert whatever the result.
                    if (projectOperation.RevertProjectRevision(strGUID, strProjectId, strProjectRevId, strUserId))
                    {
                        // Rebinding here reads radGridProjects.CurrentRow, which has not yet been
                        // rebuilt, so the history still matches the selected project.
                        BindRevisionGrid();
                        // The project row index is taken before BindGrid and restored afterwards
                        // so the same position stays selected after the rebind.
                        int index = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
                        // Rebuilds the main project grid. This can move its current row, which is
                        // why the index is saved just before.
                        CommonAL.ProjectManager.BindGrid();
                        CommonAL.ProjectManager.radGridProjects.CurrentRow = CommonAL.ProjectManager.radGridProjects.Rows[index];
                    }
                    CommonAL.SetStatusText("Project Revision Reverted.");
                }
            }
            // Runs on every path through the method, including when the revert is refused or no
            // branch matches.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// OK in the log box creates the revision, using the trimmed message and the top (latest)
        /// row's identifiers. On failure the box stays open with the typed text kept.
        /// </summary>
        private void radbtnLogmsgOk_Click(object sender, EventArgs e)
        {
            // The AppStarting cursor stays on while the business call runs and is reset on the
            // last line.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            if (RevisionFor == CommonAL.RevisionFor.LineItem)
            {
                // The main line item grid must have rows. Otherwise nothing happens and the log
                // box stays open with its text.
                if (CommonAL.ProjectManager.radGridLineitems.Rows.Count > 0)
                {
                    string strLineItemGUID = string.Empty;
                    string strProjectGUID = string.Empty;
                    // The history must hold at least one row, because every identifier below is
                    // read from Rows[0].
                    if (rgvLineItemRevision.Rows.Count > 0)
                    {
                        // Identifiers come from the latest revision row, not from the row the user
                        // selected.
                        int strProjectID = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectID"].Value);
                        int strUserId = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["UserID"].Value);
                        int strLineItemID = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["LineItemID"].Value);
                        int strRevisionNo = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["RevisionNo"].Value);
                        int strProjectRevNo = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectRevNo"].Value);

                        // ReviseLineItem returns a bool, and only true leads to the cleanup and
                        // rebind below.
                        var objLIOperation = new BL.CPQ.LineItemOperation();
                        // Empty strings are passed for both GUIDs here, while the numeric IDs come
                        // from Rows[0].
                        if (objLIOperation.ReviseLineItem(strLineItemGUID, strProjectID, strProjectRevNo, strProjectGUID, strLineItemID, strRevisionNo, strUserId, radtxtboxLogmsg.Text.Trim()))
                        {
                            // On success the box is closed and cleared, so the next Create starts
                            // with an empty message.
                            radGroupBoxLogmsg.Visible = false;
                            radtxtboxLogmsg.Text = "";
                            // checkandfocus is reset and the dialog's grid is rebound before the
                            // main line item grid, as in the revert handler.
                            CommonAL.ProjectManager.checkandfocus = 0;
                            BindRevisionGrid();
                            CommonAL.ProjectManager.BindLineitemGrid();
                        }
                    }
                }
            }
            else if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                // Both the main project grid and this history grid must have rows, because the
                // identifiers are read from Rows[0].
                if (CommonAL.ProjectManager.radGridProjects.RowCount > 0 && rgvProjectRevision.Rows.Count > 0)
                {
                    // The GUID, project, user and revision number of the latest project revision
                    // are what ReviseProject revises from.
                    string strGUID = Convert.ToString(rgvProjectRevision.Rows[0].Cells["ProjectGUID"].Value);
                    int strProjectId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["ProjectID"].Value);
                    int strUserId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["UserID"].Value);
                    int strProjectRevNo = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["RevNo"].Value);

                    // Stays null when the main line item grid has no rows, so ReviseProject
                    // receives null rather than an empty list.
                    List<Shared.LineItem_Parameter> liItemCollection = null;
                    // The list is built only when the main line item grid has rows.
                    if (CommonAL.ProjectManager.radGridLineitems.RowCount > 0)
                    {
                        liItemCollection = new List<Shared.LineItem_Parameter>();
                        // Every line item row in the main grid is sent with its current revision
                        // numbers, so the new project revision covers all of them.
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                        {
                            // One parameter object is built for each main grid row, with the
                            // identifiers ReviseProject needs for that row.
                            Shared.LineItem_Parameter obj = new Shared.LineItem_Parameter();
                            obj.ProjectID = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectID"].Value);
                            obj.Project_GUID = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectGUID"].Value);
                            obj.LineItemGUID = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value);
                            obj.UserId = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value);
                            obj.LineItemID = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value);
                            // RevNo and ProjectRevNo are read from the main grid, so each line
                            // item is sent at the revision it currently shows there.
                            obj.RevNo = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value);
                            obj.Project_RevisionNo = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value);
                            liItemCollection.Add(obj);
                        }

                    }

                    // ReviseProject returns a bool. A false result leaves the box open with the
                    // message kept, and the grid is not rebound.
                    BL.CPQ.ProjectCommonOperation projectOperation = new BL.CPQ.ProjectCommonOperation();
                    if (projectOperation.ReviseProject(strGUID, strProjectId, strProjectRevNo, strUserId, radtxtboxLogmsg.Text.Trim(), liItemCollection))
                    {
                        // The box is hidden and cleared only after ReviseProject succeeds.
                        radGroupBoxLogmsg.Visible = false;
                        radtxtboxLogmsg.Text = "";
                        // Only this dialog's grid is rebound. The main project grid and
                        // checkandfocus are left unchanged on this path.
                        BindRevisionGrid();
                    }
                }
            }
            // Reached on every path, including when a precondition fails and nothing is sent.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Public, non-interactive project revision used from outside the dialog. It saves through
        /// SaveReviseProject and does not refresh any grid.
        /// </summary>
        public void ReviseProject()
        {
            // The busy cursor covers the whole save and is reset at the end of the method.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            if (RevisionFor == CommonAL.RevisionFor.Project)
            {
                // Needs rows in both the main project grid and the history grid, because the
                // values below read Rows[0] and the main grid's current row.
                if (CommonAL.ProjectManager.radGridProjects.RowCount > 0 && rgvProjectRevision.Rows.Count > 0)
                {
                    string strGUID = string.Empty;
                    // When the top revision row has no GUID, the GUID of the project currently
                    // selected in the main grid is used, if that one is not empty.
                    if (Convert.ToString(rgvProjectRevision.Rows[0].Cells["ProjectGUID"].Value) == string.Empty && Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value) != string.Empty)
                        strGUID = Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value);
                    else
                        strGUID = Convert.ToString(rgvProjectRevision.Rows[0].Cells["ProjectGUID"].Value);

                    // The project, user and revision number always come from the top history row,
                    // even when the GUID came from the main grid.
                    int strProjectId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["ProjectID"].Value);
                    int strUserId = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["UserID"].Value);
                    int strProjectRevNo = Convert.ToInt32(rgvProjectRevision.Rows[0].Cells["RevNo"].Value);

                    // The line item list follows the same rule as the OK handler: null when the
                    // main line item grid has no rows, otherwise one entry per row.
                    List<Shared.LineItem_Parameter> liItemCollection = null;
                    if (CommonAL.ProjectManager.radGridLineitems.RowCount > 0)
                    {
                        liItemCollection = new List<Shared.LineItem_Parameter>();
                        // The loop covers every main grid row, not only the selected one.
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                        {
                            Shared.LineItem_Parameter obj = new Shared.LineItem_Parameter();
                            obj.ProjectID = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectID"].Value);
                            // As in the OK handler, each line item's project and line item GUIDs
                            // are carried, which the copy loads it by.
                            obj.Project_GUID = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectGUID"].Value);
                            obj.LineItemGUID = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value);
                            obj.UserId = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value);
                            obj.LineItemID = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value);
                            obj.RevNo = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value);
                            obj.Project_RevisionNo = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value);
                            liItemCollection.Add(obj);
                        }

                    }

                    // A new operation object is created for each call.
                    BL.CPQ.ProjectCommonOperation projectOperation = new BL.CPQ.ProjectCommonOperation();
                    // The message is whatever the log box holds, trimmed. If the user never typed
                    // into it, an empty string is sent.
                    projectOperation.SaveReviseProject(strGUID, strProjectId, strProjectRevNo, strUserId, radtxtboxLogmsg.Text.Trim(), liItemCollection);

                }
            }

            // Reset whether or not anything was saved.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }
        /// <summary>
        /// Public entry point that runs the same line item revision as the OK button, with the same
        /// refresh on success.
        /// </summary>
        public void ReviseLineItesm()
        {
            // The busy cursor covers the whole call and is reset at the end of the method.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            if (RevisionFor == CommonAL.RevisionFor.LineItem)
            {
                // The same preconditions as the OK handler apply: the main line item grid and the
                // history grid must both have rows.
                if (CommonAL.ProjectManager.radGridLineitems.Rows.Count > 0)
                {
                    string strLineItemGUID = string.Empty;
                    string strProjectGUID = string.Empty;

                    // Every identifier below is read from Rows[0], so this guard keeps an empty
                    // history from being indexed.
                    if (rgvLineItemRevision.Rows.Count > 0)
                    {
                        int strProjectID = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectID"].Value);
                        int strUserId = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["UserID"].Value);
                        int strLineItemID = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["LineItemID"].Value);
                        int strRevisionNo = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["RevisionNo"].Value);
                        int strProjectRevNo = Convert.ToInt32(rgvLineItemRevision.Rows[0].Cells["ProjectRevNo"].Value);

                        // A new operation object is created for each call.
                        var objLIOperation = new BL.CPQ.LineItemOperation();
                        // Empty GUIDs are sent here as well, and the message comes from the log
                        // box, trimmed.
                        if (objLIOperation.ReviseLineItem(strLineItemGUID, strProjectID, strProjectRevNo, strProjectGUID, strLineItemID, strRevisionNo, strUserId, radtxtboxLogmsg.Text.Trim()))
                        {
                            // On success the box is hidden and cleared, checkandfocus is reset,
                            // and the dialog's grid is rebound before the main line item grid.
                            radGroupBoxLogmsg.Visible = false;
                            radtxtboxLogmsg.Text = "";
                            CommonAL.ProjectManager.checkandfocus = 0;
                            BindRevisionGrid();
                            CommonAL.ProjectManager.BindLineitemGrid();
                        }
                    }
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Clears the message but keeps the box open and focused for retyping.
        /// </summary>
        private void radbtnlogmsgClear_Click(object sender, EventArgs e)
        {
            // Only the text is cleared. The box stays visible, and no revision is created.
            radtxtboxLogmsg.Text = "";
            radtxtboxLogmsg.Focus();
        }

        /// <summary>
        /// Hides the box and drops the typed text, so the next Create starts empty.
        /// </summary>
        private void radbtnlogmsgCancel_Click(object sender, EventArgs e)
        {
            // Nothing is sent, so the database is not changed.
            radGroupBoxLogmsg.Visible = false;
            radtxtboxLogmsg.Text = "";
        }

        /// <summary>
        /// Amounts are right-aligned, and the text of string 50038 is left-aligned in the three
        /// price columns. The cast assumes these cells hold strings, which BindRevisionGrid always
        /// stores.
        /// </summary>
        private void rgvLineItemRevision_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Every cell in every column gets 5 pixels of horizontal padding. Only the three price
            // columns below also change their alignment.
            e.CellElement.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            if (e.CellElement.ColumnInfo.Name == "ListPrice")
            {
                // The localized text is fetched again on each formatting call, so it always
                // matches what BindRevisionGrid wrote into the cell.
                if ((string)e.CellElement.RowInfo.Cells["ListPrice"].Value == Shared.CommonShared.GetString(50038))
                    e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                else
                    e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            // Same rule as ListPrice, applied to the CN price column.
            if (e.CellElement.ColumnInfo.Name == "CNPrice")
            {
                if ((string)e.CellElement.RowInfo.Cells["CNPrice"].Value == Shared.CommonShared.GetString(50038))
                    e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                else
                    e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            // Same rule, applied to the net price column.
            if (e.CellElement.ColumnInfo.Name == "NetPrice")
            {
                if ((string)e.CellElement.RowInfo.Cells["NetPrice"].Value == Shared.CommonShared.GetString(50038))
                    e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                else
                    e.CellElement.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Clearing the items suppresses the grid's built-in context menu, so no sort, copy or
        /// column commands are offered.
        /// </summary>
        private void rgvLineItemRevision_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Runs on every right-click, so the menu never has any items.
            e.ContextMenu.Items.Clear();
        }

        private void rgvProjectRevision_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only padding is set here. Each project column keeps the alignment from its
            // definition in InitializeComponent.
            e.CellElement.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        }

        /// <summary>
        /// Same suppression as the line item grid.
        /// </summary>
        private void rgvProjectRevision_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu.Items.Clear();
        }

        /// <summary>
        /// When called with disposing true, the designer component container is released, then the
        /// base form disposes its own resources.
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
        /// Defines both grids with fixed column orders that BindRevisionGrid's positional Rows.Add
        /// depends on. Adding, editing, deleting, drag-to-group and user sorting are turned off on
        /// both grids. The project grid is placed inside the line item grid, and the log box sits
        /// in the bottom-docked button panel next to the Create, Revert and Close buttons. The
        /// message box accepts up to 255 characters, with multiple lines and Enter for new lines.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn7 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn8 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn9 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn10 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn11 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn12 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn13 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn14 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn15 = new GridViewTextBoxColumn();
            GridViewDateTimeColumn gridViewDateTimeColumn1 = new GridViewDateTimeColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn16 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn17 = new GridViewTextBoxColumn();
            SortDescriptor sortDescriptor1 = new SortDescriptor();
            SortDescriptor sortDescriptor2 = new SortDescriptor();
            GridViewTextBoxColumn gridViewTextBoxColumn18 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn19 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn20 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn21 = new GridViewTextBoxColumn();
            GridViewDateTimeColumn gridViewDateTimeColumn2 = new GridViewDateTimeColumn();
            GridViewDateTimeColumn gridViewDateTimeColumn3 = new GridViewDateTimeColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn22 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn23 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn24 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn25 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn26 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn27 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn28 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn29 = new GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevisionManager));
            this.rgvLineItemRevision = new RadGridView();
            this.rgvProjectRevision = new RadGridView();
            this.radGroupBoxLogmsg = new RadGroupBox();
            this.radtxtboxLogmsg = new RadTextBoxControl();
            this.radbtnlogmsgCancel = new RadButton();
            this.radbtnLogmsgOk = new RadButton();
            this.radbtnlogmsgClear = new RadButton();
            this.radPnlRevisionBtn = new RadPanel();
            this.rbtnCloseRev = new RadButton();
            this.radbtnRevertRev = new RadButton();
            this.rbtnCreateRev = new RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision.MasterTemplate)).BeginInit();
            this.rgvLineItemRevision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvProjectRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvProjectRevision.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxLogmsg)).BeginInit();
            this.radGroupBoxLogmsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxLogmsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnlogmsgCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnLogmsgOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnlogmsgClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnlRevisionBtn)).BeginInit();
            this.radPnlRevisionBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCloseRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnRevertRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCreateRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rgvLineItemRevision
            // 
            this.rgvLineItemRevision.Controls.Add(this.rgvProjectRevision);
            this.rgvLineItemRevision.Location = new System.Drawing.Point(0, 0);
            this.rgvLineItemRevision.MasterTemplate.AllowAddNewRow = false;
            this.rgvLineItemRevision.MasterTemplate.AllowDeleteRow = false;
            this.rgvLineItemRevision.MasterTemplate.AllowDragToGroup = false;
            this.rgvLineItemRevision.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.HeaderText = "Rev No";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "RevisionNo";
            gridViewTextBoxColumn1.SortOrder = RadSortOrder.Descending;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn2.HeaderText = "Rev No";
            gridViewTextBoxColumn2.Name = "RevNo";
            gridViewTextBoxColumn2.SortOrder = RadSortOrder.Descending;
            gridViewTextBoxColumn2.Width = 60;
            gridViewTextBoxColumn3.HeaderText = "Tag";
            gridViewTextBoxColumn3.Name = "Tag";
            gridViewTextBoxColumn3.Width = 70;
            gridViewTextBoxColumn4.HeaderText = "Line Item Description";
            gridViewTextBoxColumn4.Name = "LineitemDescription";
            gridViewTextBoxColumn4.Width = 150;
            gridViewTextBoxColumn5.HeaderText = "Application";
            gridViewTextBoxColumn5.Name = "Application";
            gridViewTextBoxColumn5.Width = 80;
            gridViewTextBoxColumn6.HeaderText = "Qty";
            gridViewTextBoxColumn6.Name = "Quantity";
            gridViewTextBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn6.Width = 40;
            gridViewTextBoxColumn7.HeaderText = "List Price";
            gridViewTextBoxColumn7.Name = "ListPrice";
            gridViewTextBoxColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn7.Width = 70;
            gridViewTextBoxColumn8.HeaderText = "CN Multiplier";
            gridViewTextBoxColumn8.Name = "CNMultiplier";
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn9.HeaderText = "CN Price";
            gridViewTextBoxColumn9.Name = "CNPrice";
            gridViewTextBoxColumn9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn9.Width = 70;
            gridViewTextBoxColumn10.HeaderText = "Discount ";
            gridViewTextBoxColumn10.Name = "Discount";
            gridViewTextBoxColumn10.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn10.Width = 90;
            gridViewTextBoxColumn11.HeaderText = "Net Price";
            gridViewTextBoxColumn11.Name = "NetPrice";
            gridViewTextBoxColumn11.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn11.Width = 70;
            gridViewTextBoxColumn12.HeaderText = "Lead Time (Weeks)";
            gridViewTextBoxColumn12.ImageLayout = System.Windows.Forms.ImageLayout.Tile;
            gridViewTextBoxColumn12.Name = "LeadTime (Week)";
            gridViewTextBoxColumn12.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn12.Width = 130;
            gridViewTextBoxColumn13.HeaderText = "LineitemId";
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.Name = "LineitemId";
            gridViewTextBoxColumn14.HeaderText = "ProjectId";
            gridViewTextBoxColumn14.IsVisible = false;
            gridViewTextBoxColumn14.Name = "ProjectId";
            gridViewTextBoxColumn15.HeaderText = "UserId";
            gridViewTextBoxColumn15.IsVisible = false;
            gridViewTextBoxColumn15.Name = "UserId";
            gridViewDateTimeColumn1.FilteringMode = GridViewTimeFilteringMode.DateTime;
            gridViewDateTimeColumn1.FormatString = "{0:dd-MMM-yyyy}";
            gridViewDateTimeColumn1.HeaderText = "Creation Date";
            gridViewDateTimeColumn1.Name = "CreationDate";
            gridViewDateTimeColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn1.Width = 110;
            gridViewTextBoxColumn16.HeaderText = "Comments";
            gridViewTextBoxColumn16.Name = "RevisionComments";
            gridViewTextBoxColumn16.Width = 238;
            gridViewTextBoxColumn17.HeaderText = "ProjectRevNo";
            gridViewTextBoxColumn17.IsVisible = false;
            gridViewTextBoxColumn17.Name = "ProjectRevNo";
            this.rgvLineItemRevision.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17});
            this.rgvLineItemRevision.MasterTemplate.EnableSorting = false;
            sortDescriptor1.Direction = System.ComponentModel.ListSortDirection.Descending;
            sortDescriptor1.PropertyName = "RevisionNo";
            sortDescriptor2.Direction = System.ComponentModel.ListSortDirection.Descending;
            sortDescriptor2.PropertyName = "RevNo";
            this.rgvLineItemRevision.MasterTemplate.SortDescriptors.AddRange(new SortDescriptor[] {
            sortDescriptor1,
            sortDescriptor2});
            this.rgvLineItemRevision.Name = "rgvLineItemRevision";
            this.rgvLineItemRevision.Size = new System.Drawing.Size(1294, 350);
            this.rgvLineItemRevision.TabIndex = 0;
            this.rgvLineItemRevision.Text = "radGridView1";
            this.rgvLineItemRevision.CellFormatting += new CellFormattingEventHandler(this.rgvLineItemRevision_CellFormatting);
            this.rgvLineItemRevision.ContextMenuOpening += new ContextMenuOpeningEventHandler(this.rgvLineItemRevision_ContextMenuOpening);
            // 
            // rgvProjectRevision
            // 
            this.rgvProjectRevision.Location = new System.Drawing.Point(0, 0);
            this.rgvProjectRevision.MasterTemplate.AllowAddNewRow = false;
            this.rgvProjectRevision.MasterTemplate.AllowDeleteRow = false;
            this.rgvProjectRevision.MasterTemplate.AllowDragToGroup = false;
            this.rgvProjectRevision.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn18.HeaderText = "Rev No";
            gridViewTextBoxColumn18.Name = "RevNo";
            gridViewTextBoxColumn18.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn18.Width = 90;
            gridViewTextBoxColumn19.HeaderText = "ProjectId";
            gridViewTextBoxColumn19.IsVisible = false;
            gridViewTextBoxColumn19.Name = "ProjectId";
            gridViewTextBoxColumn20.HeaderText = "Project Name";
            gridViewTextBoxColumn20.Name = "ProjectName";
            gridViewTextBoxColumn20.Width = 200;
            gridViewTextBoxColumn21.HeaderText = "Customer";
            gridViewTextBoxColumn21.Name = "Customer";
            gridViewTextBoxColumn21.Width = 150;
            gridViewDateTimeColumn2.FormatString = "{0:dd-MMM-yyyy}";
            gridViewDateTimeColumn2.HeaderText = "Submission Date";
            gridViewDateTimeColumn2.Name = "SubmissionDate";
            gridViewDateTimeColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn2.Width = 150;
            gridViewDateTimeColumn3.FilteringMode = GridViewTimeFilteringMode.DateTime;
            gridViewDateTimeColumn3.FormatString = "{0:dd-MMM-yyyy}";
            gridViewDateTimeColumn3.HeaderText = "Award Date";
            gridViewDateTimeColumn3.Name = "AwardDate";
            gridViewDateTimeColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn3.Width = 150;
            gridViewTextBoxColumn22.HeaderText = "Quoted Price";
            gridViewTextBoxColumn22.Name = "QuotedPrice";
            gridViewTextBoxColumn22.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn22.Width = 100;
            gridViewTextBoxColumn23.HeaderText = "Currency";
            gridViewTextBoxColumn23.Name = "Currency";
            gridViewTextBoxColumn23.Width = 100;
            gridViewTextBoxColumn24.HeaderText = "Created By";
            gridViewTextBoxColumn24.Name = "UserName";
            gridViewTextBoxColumn24.Width = 100;
            gridViewTextBoxColumn25.HeaderText = "Comments";
            gridViewTextBoxColumn25.Name = "Comments";
            gridViewTextBoxColumn25.Width = 220;
            gridViewTextBoxColumn26.HeaderText = "UserId";
            gridViewTextBoxColumn26.IsVisible = false;
            gridViewTextBoxColumn26.Name = "UserId";
            gridViewTextBoxColumn27.HeaderText = "ProjectType";
            gridViewTextBoxColumn27.IsVisible = false;
            gridViewTextBoxColumn27.Name = "ProjectType";
            gridViewTextBoxColumn28.HeaderText = "Status";
            gridViewTextBoxColumn28.IsVisible = false;
            gridViewTextBoxColumn28.Name = "Status";
            gridViewTextBoxColumn28.Width = 100;
            gridViewTextBoxColumn29.HeaderText = "ProjectGUID";
            gridViewTextBoxColumn29.IsVisible = false;
            gridViewTextBoxColumn29.Name = "ProjectGUID";
            this.rgvProjectRevision.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn18,
            gridViewTextBoxColumn19,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewDateTimeColumn2,
            gridViewDateTimeColumn3,
            gridViewTextBoxColumn22,
            gridViewTextBoxColumn23,
            gridViewTextBoxColumn24,
            gridViewTextBoxColumn25,
            gridViewTextBoxColumn26,
            gridViewTextBoxColumn27,
            gridViewTextBoxColumn28,
            gridViewTextBoxColumn29});
            this.rgvProjectRevision.MasterTemplate.EnableSorting = false;
            this.rgvProjectRevision.Name = "rgvProjectRevision";
            this.rgvProjectRevision.Size = new System.Drawing.Size(1283, 338);
            this.rgvProjectRevision.TabIndex = 1;
            this.rgvProjectRevision.CellFormatting += new CellFormattingEventHandler(this.rgvProjectRevision_CellFormatting);
            this.rgvProjectRevision.ContextMenuOpening += new ContextMenuOpeningEventHandler(this.rgvProjectRevision_ContextMenuOpening);
            // 
            // radGroupBoxLogmsg
            // 
            this.radGroupBoxLogmsg.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxLogmsg.Controls.Add(this.radtxtboxLogmsg);
            this.radGroupBoxLogmsg.Controls.Add(this.radbtnlogmsgCancel);
            this.radGroupBoxLogmsg.Controls.Add(this.radbtnLogmsgOk);
            this.radGroupBoxLogmsg.Controls.Add(this.radbtnlogmsgClear);
            this.radGroupBoxLogmsg.HeaderText = "Log Message:";
            this.radGroupBoxLogmsg.Location = new System.Drawing.Point(459, 3);
            this.radGroupBoxLogmsg.Name = "radGroupBoxLogmsg";
            this.radGroupBoxLogmsg.Size = new System.Drawing.Size(367, 123);
            this.radGroupBoxLogmsg.TabIndex = 0;
            this.radGroupBoxLogmsg.Text = "Log Message:";
            // 
            // radtxtboxLogmsg
            // 
            this.radtxtboxLogmsg.AcceptsReturn = true;
            this.radtxtboxLogmsg.Location = new System.Drawing.Point(5, 21);
            this.radtxtboxLogmsg.MaxLength = 255;
            this.radtxtboxLogmsg.Multiline = true;
            this.radtxtboxLogmsg.Name = "radtxtboxLogmsg";
            this.radtxtboxLogmsg.Size = new System.Drawing.Size(286, 97);
            this.radtxtboxLogmsg.TabIndex = 8;
            // 
            // radbtnlogmsgCancel
            // 
            this.radbtnlogmsgCancel.Location = new System.Drawing.Point(296, 54);
            this.radbtnlogmsgCancel.Name = "radbtnlogmsgCancel";
            this.radbtnlogmsgCancel.Size = new System.Drawing.Size(60, 24);
            this.radbtnlogmsgCancel.TabIndex = 5;
            this.radbtnlogmsgCancel.Text = "Cancel";
            this.radbtnlogmsgCancel.Click += new System.EventHandler(this.radbtnlogmsgCancel_Click);
            // 
            // radbtnLogmsgOk
            // 
            this.radbtnLogmsgOk.Location = new System.Drawing.Point(296, 22);
            this.radbtnLogmsgOk.Name = "radbtnLogmsgOk";
            this.radbtnLogmsgOk.Size = new System.Drawing.Size(60, 24);
            this.radbtnLogmsgOk.TabIndex = 4;
            this.radbtnLogmsgOk.Text = "OK";
            this.radbtnLogmsgOk.Click += new System.EventHandler(this.radbtnLogmsgOk_Click);
            // 
            // radbtnlogmsgClear
            // 
            this.radbtnlogmsgClear.Location = new System.Drawing.Point(296, 86);
            this.radbtnlogmsgClear.Name = "radbtnlogmsgClear";
            this.radbtnlogmsgClear.Size = new System.Drawing.Size(60, 24);
            this.radbtnlogmsgClear.TabIndex = 3;
            this.radbtnlogmsgClear.Text = "Clear";
            this.radbtnlogmsgClear.Click += new System.EventHandler(this.radbtnlogmsgClear_Click);
            // 
            // radPnlRevisionBtn
            // 
            this.radPnlRevisionBtn.BackColor = System.Drawing.SystemColors.Window;
            this.radPnlRevisionBtn.Controls.Add(this.radGroupBoxLogmsg);
            this.radPnlRevisionBtn.Controls.Add(this.rbtnCloseRev);
            this.radPnlRevisionBtn.Controls.Add(this.radbtnRevertRev);
            this.radPnlRevisionBtn.Controls.Add(this.rbtnCreateRev);
            this.radPnlRevisionBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPnlRevisionBtn.Location = new System.Drawing.Point(0, 356);
            this.radPnlRevisionBtn.Name = "radPnlRevisionBtn";
            this.radPnlRevisionBtn.Size = new System.Drawing.Size(1286, 129);
            this.radPnlRevisionBtn.TabIndex = 1;
            // 
            // rbtnCloseRev
            // 
            this.rbtnCloseRev.Location = new System.Drawing.Point(1164, 86);
            this.rbtnCloseRev.Name = "rbtnCloseRev";
            this.rbtnCloseRev.Size = new System.Drawing.Size(110, 24);
            this.rbtnCloseRev.TabIndex = 2;
            this.rbtnCloseRev.Text = "Close";
            this.rbtnCloseRev.Click += new System.EventHandler(this.rbtnCloseRev_Click);
            // 
            // radbtnRevertRev
            // 
            this.radbtnRevertRev.Location = new System.Drawing.Point(1164, 54);
            this.radbtnRevertRev.Name = "radbtnRevertRev";
            this.radbtnRevertRev.Size = new System.Drawing.Size(110, 24);
            this.radbtnRevertRev.TabIndex = 1;
            this.radbtnRevertRev.Text = "Revert Revision";
            this.radbtnRevertRev.Click += new System.EventHandler(this.radbtnRevertRev_Click);
            // 
            // rbtnCreateRev
            // 
            this.rbtnCreateRev.Location = new System.Drawing.Point(1164, 22);
            this.rbtnCreateRev.Name = "rbtnCreateRev";
            this.rbtnCreateRev.Size = new System.Drawing.Size(110, 24);
            this.rbtnCreateRev.TabIndex = 0;
            this.rbtnCreateRev.Text = "Create Revision";
            this.rbtnCreateRev.Click += new System.EventHandler(this.rbtnCreateRev_Click);
            // 
            // RevisionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 485);
            this.Controls.Add(this.radPnlRevisionBtn);
            this.Controls.Add(this.rgvLineItemRevision);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 155);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RevisionManager";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Revision Manager";
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision)).EndInit();
            this.rgvLineItemRevision.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvProjectRevision.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvProjectRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxLogmsg)).EndInit();
            this.radGroupBoxLogmsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxLogmsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnlogmsgCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnLogmsgOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnlogmsgClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPnlRevisionBtn)).EndInit();
            this.radPnlRevisionBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCloseRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnRevertRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnCreateRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
