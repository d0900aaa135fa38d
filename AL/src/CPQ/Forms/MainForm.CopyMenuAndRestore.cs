/*
 * Runs MainForm's copy drop-down menu and a few ribbon buttons. When the copy drop-down closes,
 * the clicked item's text picks one action: copy the selected project, copy the checked line items
 * together with their revision rows, or open a dialog that copies line items to another project.
 * When the drop-down opens, the line-item copy entries are enabled or disabled from the active
 * grid and its checked boxes. The other handlers show or hide a project-name label by ribbon tab,
 * open a date filter, rebuild the shared SQL connections after a restore prompt, and show log
 * text. State is shared through CommonAL.ProjectManager, the CommonShared connection fields and
 * ProjectManager's checkandfocus value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using BL = BL;
using DL;
using Shared;
using BL.CPQ;
using BL.Common;
using System.Data.SqlClient;
using UOMConversion;



namespace AL.CPQ.Forms

{
    public partial class MainForm : RadRibbonForm

    {
        #region Event Handelers
        /// <summary>
        /// The handler detaches itself on entry and reattaches at the end. This way, hiding the
        /// drop-down menu from inside the "Copy LI to other Project" branch does not raise this
        /// same handler again while it is still running.
        /// </summary>
        private void radDropDownButtonElement3_DropDownClosing(object sender, RadPopupClosingEventArgs args)
        {
            radDropDownButtonElement3.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement3_DropDownClosing);
            // ClickedItem is null when the menu closes without a click; then no branch runs and
            // the handler only reattaches itself.
            if (((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem != null)
            {
                // The three checks below are separate if statements rather than else-if, but each
                // compares the trimmed item text, so at most one matches. The active dock window
                // is cast to HostWindow, so that cast throws if the active window is some other
                // kind.
                if (((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Copy Project" && ((HostWindow)radDock1.ActiveWindow).Content is ProjectManager)
                {
                    ProjectManager prjmanager;
                    prjmanager = (ProjectManager)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content;
                    
                    RadGridView currentgrid = prjmanager.ActiveGrid;
                    CommonAL.SetStatusText("Copying Record(s)...");

                    // If the projects grid is active, its current row is copied. Otherwise the
                    // else-if below takes the current row of the shared ProjectManager's projects
                    // grid, so a project can still be copied while its line-item grid has focus.
                    if (currentgrid.Name == "radGridProjects")
                    {
                        if (currentgrid.RowCount > 0)
                        {
                            string ids = Convert.ToString(currentgrid.CurrentRow.Cells["ProjectGUID"].Value);
                            int id = Convert.ToInt32(currentgrid.CurrentRow.Cells["ProjectID"].Value);
                            // The UserID cell is read into seqno and passed as the last argument
                            // of CopyProject.
                            int seqno = Convert.ToInt32(currentgrid.CurrentRow.Cells["UserID"].Value);
                            int prrevno = Convert.ToInt32(currentgrid.CurrentRow.Cells["RevNo"].Value);
                            string prj = Convert.ToString(currentgrid.CurrentRow.Cells["ProjectName"].Value);
                            ProjectCommonOperation pCOp = new ProjectCommonOperation();
                            // CopyProject reports success as a bool; only on true is the grid
                            // rebound and focused, otherwise the status bar shows the failure
                            // text.
                            if (pCOp.CopyProject(ids, id, prrevno, prj, seqno))
                            {
                                // checkandfocus is set to 2 only while BindGrid and GridFocus run,
                                // then returned to 0, so that later binds of this ProjectManager
                                // do not see the value 2.
                                prjmanager.checkandfocus = 2;
                                prjmanager.BindGrid();
                                prjmanager.GridFocus();
                                prjmanager.checkandfocus = 0;
                                CommonAL.SetStatusText("Record(s) Copied");
                            }
                            else
                            {
                                CommonAL.SetStatusText("Copying Project Failed.");
                            }
                        }
                    }
                    else if (currentgrid.Name != "radGridProjects" && CommonAL.ProjectManager.radGridProjects.RowCount > 0 && CommonAL.ProjectManager.radGridProjects != null)
                    {
                        string ids = Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value);
                        int id = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                        int seqno = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value);
                        int prrevno = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value);
                        string prj = Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectName"].Value);
                        ProjectCommonOperation pCOp = new ProjectCommonOperation();
                        if (pCOp.CopyProject(ids, id, prrevno, prj, seqno))
                        {
                            prjmanager.checkandfocus = 2;
                            prjmanager.BindGrid();
                            prjmanager.GridFocus();
                            prjmanager.checkandfocus = 0;
                            CommonAL.SetStatusText("Record(s) Copied");
                        }
                        else
                        {
                            CommonAL.SetStatusText("Copying Project Failed.");
                        }
                    }
                }
                // Copies every checked line item, with all rows that GetSelectedLineitemForCopy
                // returns for it, as new line items in the same project.
                if (((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Copy Line Items (LI)" && ((HostWindow)radDock1.ActiveWindow).Content is ProjectManager)
                {
                    ProjectManager prjManager;
                    prjManager = (ProjectManager)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content;
                    RadGridView currentgrid = prjManager.ActiveGrid;
                    CommonAL.SetStatusText("Copying Record(s)...");

                    // If the line-item grid is active, its rows are scanned; the else branch
                    // further down does the same scan on the shared ProjectManager's line-item
                    // grid.
                    if (currentgrid.Name == "radGridLineitems")
                    {
                        // lineItemid and lineItemguid live outside the row loop. They carry the
                        // identifiers held after the last Copy() call to the rows processed after
                        // it. A source row whose revision differs from the grid row is saved as a
                        // revision of the copy made before it.
                        int lineItemid = 0;
                        string lineItemguid = string.Empty;
                        for (int i = 0; i < currentgrid.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(currentgrid.Rows[i].Cells["chkboxlineitem"].Value) == true)
                            {


                                // Loads the source rows for one checked line item, looked up by
                                // its ProjectGUID, UserID and LineItemGUID. Each row supplies
                                // ProjectID, UserID, LineItemID, RevNo, ProjectRevNo and both
                                // GUIDs.
                                DataTable dt = CommonBL.GetSelectedLineitemForCopy(Convert.ToString(currentgrid.Rows[i].Cells["ProjectGUID"].Value), Convert.ToInt32(currentgrid.Rows[i].Cells["UserID"].Value), Convert.ToString(currentgrid.Rows[i].Cells["LineItemGUID"].Value));

                                long MaxItem = 0;
                                int MaxItemNumber = 0;
                                // The item counters are fetched once per checked line item, from
                                // the project of the first returned row. If no rows come back they
                                // stay 0 and the inner loop does not run.
                                if (dt.Rows.Count > 0)
                                {
                                    MaxItem = CommonBL.GetMaxitem(Convert.ToString(dt.Rows[0]["ProjectGUID"]), Convert.ToInt32(dt.Rows[0]["UserID"]));
                                    MaxItemNumber = CommonBL.GetMaxitemNumber(Convert.ToString(dt.Rows[0]["ProjectGUID"]), Convert.ToInt32(dt.Rows[0]["UserID"]));
                                }
                                // The rows are walked from last to first. For example, if the
                                // table lists rev 0 then rev 1 and the grid shows rev 1, then rev
                                // 1 is copied first as a new line item, and rev 0 is copied next
                                // using the id and GUID kept from that copy.
                                for (int j = dt.Rows.Count - 1; j >= 0; j--)
                                {
                                    // The object is built in Copy mode from the source row's
                                    // identifiers; the assignments below then replace its
                                    // ownership, lock, date and numbering fields before saving.
                                    LineItemBL active_LineItem = new LineItemBL(CommonShared.FormMode.Copy, Convert.ToInt32(dt.Rows[j]["ProjectID"]), Convert.ToInt32(dt.Rows[j]["UserID"]), Convert.ToInt32(dt.Rows[j]["LineItemID"]), Convert.ToInt32(dt.Rows[j]["RevNo"]), Convert.ToInt32(dt.Rows[j]["ProjectRevNo"]), Convert.ToString(dt.Rows[j]["ProjectGUID"]), Convert.ToString(dt.Rows[j]["LineItemGUID"]));
                                    // Every copied row takes the RevNo and ProjectRevNo shown in
                                    // the grid row, not those of its own source row.
                                    active_LineItem.revNo = Convert.ToInt32(currentgrid.Rows[i].Cells["RevNo"].Value);
                                    active_LineItem.projectrevNo = Convert.ToInt32(currentgrid.Rows[i].Cells["ProjectRevNo"].Value);
                                    // SeqNo is asked for again for each row, so each copy gets the
                                    // maximum as it stands at that moment.
                                    active_LineItem.SeqNo = CommonBL.GetMaxSeqNo(active_LineItem.ProjectBL.ProjectGUID, active_LineItem.ProjectBL.UserID);
                               
                                    // The copy starts unlocked (lockedby 0), with the logged-in
                                    // user as preparer, last modifier and owner.
                                    active_LineItem.Islocked = false;
                                    active_LineItem.PreparedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                                    active_LineItem.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                                    active_LineItem.lockedby = 0;
                                    active_LineItem.UserID = CommonShared.LoginUserId;
                                    // Each date is passed through ConverttoEnglishdateformat, and
                                    // CreationDate is taken from the current time rather than from
                                    // the source row.
                                    active_LineItem.RevisionDate = CommonBL.ConverttoEnglishdateformat(active_LineItem.RevisionDate);

                                    active_LineItem.CreationDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                                    active_LineItem.RequiredDate = CommonBL.ConverttoEnglishdateformat(active_LineItem.RequiredDate);
                                    active_LineItem.ModifiedDate = CommonBL.ConverttoEnglishdateformat(active_LineItem.ModifiedDate);

                                    // checkandfocus on the shared ProjectManager is set to 1 and
                                    // left at that value for the Refreshgrid call after the loop.
                                    CommonAL.ProjectManager.checkandfocus = 1;
                                    // Rows of one checked line item get consecutive Item values
                                    // but the same ItemNumber. For example, if GetMaxitem returns
                                    // 7 and three rows come back, the copies get Items 7, 8 and 9.
                                    // Convert.ToInt32 throws OverflowException if MaxItem exceeds
                                    // int.MaxValue.
                                    active_LineItem.Item = Convert.ToInt32(MaxItem);
                                    active_LineItem.ItemNumber = Convert.ToString(MaxItemNumber);
                                    MaxItem++;
                                    // A row whose revisions equal the grid row's is saved as a new
                                    // line item. Any other row is flagged as a revision copy and
                                    // takes the LineItemID and LineItemGUID kept from earlier
                                    // copies.
                                    if (Convert.ToInt32(dt.Rows[j]["RevNo"]) == Convert.ToInt32(currentgrid.Rows[i].Cells["RevNo"].Value) && Convert.ToInt32(dt.Rows[j]["ProjectRevNo"]) == Convert.ToInt32(currentgrid.Rows[i].Cells["ProjectRevNo"].Value))
                                    {
                                        active_LineItem.IsForCopyLineitem = false;
                                    }
                                    else
                                    {
                                        active_LineItem.IsForCopyLineitem = true;
                                        active_LineItem.IsForCopyRevision = true;
                                        active_LineItem.LineItemID = lineItemid;
                                        active_LineItem.LineItemGUID = lineItemguid;
                                    }
                                    active_LineItem.LineItemStatus = Convert.ToInt32(CommonShared.LineitemStatus.Active);
                                    // After Copy(), the line item's GUID (only for a matching row)
                                    // and its ID (for every row) are kept so that later rows in
                                    // this loop can refer to them.
                                    active_LineItem.Copy();
                                    if (Convert.ToInt32(dt.Rows[j]["RevNo"]) == Convert.ToInt32(currentgrid.Rows[i].Cells["RevNo"].Value) && Convert.ToInt32(dt.Rows[j]["ProjectRevNo"]) == Convert.ToInt32(currentgrid.Rows[i].Cells["ProjectRevNo"].Value))
                                    {
                                        lineItemguid = active_LineItem.LineItemGUID;
                                        string Tag = active_LineItem.Tag;
                                    }
                                    lineItemid = active_LineItem.LineItemID;

                                }
                            }
                        }
                        // The current row is cleared before Refreshgrid, and the drop-down lists
                        // are rebound. This happens even when no row was checked.
                        CommonAL.ProjectManager.radGridLineitems.CurrentRow = null;
                        CommonAL.ProjectManager.Refreshgrid();
                        radDDLListBind();
                    }
                    else if (currentgrid.Name != "radGridLineitems")
                    {
                        int lineItemid = 0;
                        string lineItemguid = string.Empty;
                        // Same steps as the branch above, but taken from
                        // CommonAL.ProjectManager.radGridLineitems because the active grid is not
                        // the line-item grid.
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["chkboxlineitem"].Value) == true)
                            {
                                    // The source rows, item counters, per-row field overrides and
                                    // the carried ID/GUID work exactly as in the branch above.
                                    DataTable dt = CommonBL.GetSelectedLineitemForCopy(Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectGUID"].Value), Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value), Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value));
                                    long MaxItem = 0;
                                    int MaxItemNumber = 0;
                                    if (dt.Rows.Count > 0)
                                    {
                                        MaxItem = CommonBL.GetMaxitem(Convert.ToString(dt.Rows[0]["ProjectGUID"]), Convert.ToInt32(dt.Rows[0]["UserID"]));
                                        MaxItemNumber = CommonBL.GetMaxitemNumber(Convert.ToString(dt.Rows[0]["ProjectGUID"]), Convert.ToInt32(dt.Rows[0]["UserID"]));
                                    }
                                    for (int j = dt.Rows.Count - 1; j >= 0; j--)
                                    {
                                        LineItemBL active_LineItem = new LineItemBL(CommonShared.FormMode.Copy, Convert.ToInt32(dt.Rows[j]["ProjectID"]), Convert.ToInt32(dt.Rows[j]["UserID"]), Convert.ToInt32(dt.Rows[j]["LineItemID"]), Convert.ToInt32(dt.Rows[j]["RevNo"]), Convert.ToInt32(dt.Rows[j]["ProjectRevNo"]), Convert.ToString(dt.Rows[j]["ProjectGUID"]), Convert.ToString(dt.Rows[j]["LineItemGUID"]));
                                        active_LineItem.revNo = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value);
                                        active_LineItem.projectrevNo = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value);
                                        active_LineItem.SeqNo = CommonBL.GetMaxSeqNo(active_LineItem.ProjectBL.ProjectGUID, active_LineItem.ProjectBL.UserID);
                                   
                                        
                                        active_LineItem.Islocked = false;
                                        active_LineItem.PreparedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                                        active_LineItem.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                                        active_LineItem.lockedby = 0;
                                        active_LineItem.UserID = CommonShared.LoginUserId;
                                        active_LineItem.RevisionDate = CommonBL.ConverttoEnglishdateformat(active_LineItem.RevisionDate);


                                        active_LineItem.CreationDate = CommonBL.ConverttoEnglishdateformat(DateTime.Now);
                                        active_LineItem.RequiredDate = CommonBL.ConverttoEnglishdateformat(active_LineItem.RequiredDate);
                                        active_LineItem.ModifiedDate = CommonBL.ConverttoEnglishdateformat(active_LineItem.ModifiedDate);
                                        CommonAL.ProjectManager.checkandfocus = 1;
                                        active_LineItem.Item = Convert.ToInt32(MaxItem);
                                        active_LineItem.ItemNumber = Convert.ToString(MaxItemNumber);
                                        MaxItem++;
                                        if (Convert.ToInt32(dt.Rows[j]["RevNo"]) == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value) && Convert.ToInt32(dt.Rows[j]["ProjectRevNo"]) == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value))
                                        {
                                            active_LineItem.IsForCopyLineitem = false;
                                        }
                                        else
                                        {
                                            active_LineItem.IsForCopyLineitem = true;
                                            active_LineItem.IsForCopyRevision = true;
                                            active_LineItem.LineItemID = lineItemid;
                                            active_LineItem.LineItemGUID = lineItemguid;
                                        }
                                        active_LineItem.LineItemStatus = Convert.ToInt32(CommonShared.LineitemStatus.Active);
                                        active_LineItem.Copy();
                                        if (Convert.ToInt32(dt.Rows[j]["RevNo"]) == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value) && Convert.ToInt32(dt.Rows[j]["ProjectRevNo"]) == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value))
                                        {
                                            lineItemguid = active_LineItem.LineItemGUID;
                                            string Tag = active_LineItem.Tag;
                                        }
                                        lineItemid = active_LineItem.LineItemID;
                                    }
                            }
                        }
                        CommonAL.ProjectManager.radGridLineitems.CurrentRow = null;
                        CommonAL.ProjectManager.Refreshgrid();
                        radDDLListBind();
                    
                    }
                }
                // This text is compared in upper case, so this entry matches regardless of letter
                // case, unlike the two entries above.
                if (((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim().ToUpper() == "Copy LI to other Project".ToUpper())
                {
                            bool ischecked = false;
                            if (((HostWindow)radDock1.ActiveWindow).Content is ProjectManager)
                            {
                                ProjectManager ActiveControl;
                                ActiveControl = (ProjectManager)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content;
                                RadGridView currentgrid = ActiveControl.ActiveGrid;
                                // Runs only when the active grid is the line-item grid and has
                                // rows; otherwise the dialog does not open.
                                if (currentgrid.RowCount > 0 && ActiveControl.ActiveGrid.Name=="radGridLineitems")
                                {
                                    for (int i = 0; i < currentgrid.Rows.Count; i++)
                                    {
                                        // This branch tests the first cell by index 0, where the
                                        // other branches use the named chkboxlineitem column. It
                                        // stops at the first checked row, since one is enough to
                                        // open the dialog.
                                        if (Convert.ToBoolean(currentgrid.Rows[i].Cells[0].Value) == true)
                                        {
                                            ischecked = true;
                                            break;
                                        }
                                    }
                                    if (ischecked)
                                    {
                                        ((Telerik.WinControls.UI.RadPopupControlBase)((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu).Hide();
                                        // The dialog gets the ProjectID of the grid's current row.
                                        // The static LineItemBL.CopytoOtherProject flag is set
                                        // before the modal dialog opens and is not reset here.
                                        CopyData li = new CopyData(Convert.ToInt32(ActiveControl.ActiveGrid.CurrentRow.Cells["ProjectID"].Value));
                                        LineItemBL.CopytoOtherProject = true;
                                        li.ShowDialog();
                                    }
                                }
                            }
                }
            }
            radDropDownButtonElement3.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement3_DropDownClosing);
        }

        /// <summary>
        /// Sets which copy entries are enabled before the menu shows. The project copy entry is
        /// never changed here.
        /// </summary>
        private void radDropDownButtonElement3_DropDownOpening(object sender, CancelEventArgs e)
        {
            // This test compares the hosted control's Name with "ProjectManager" rather than
            // checking its type, as the closing handler does.
            if (Convert.ToString(((HostWindow)radDock1.ActiveWindow).Content.Name) == "ProjectManager")
            {
                ProjectManager prjmanager;
                prjmanager = (ProjectManager)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content;
                RadGridView currentgrid = prjmanager.ActiveGrid;

                if (Convert.ToString(((HostWindow)radDock1.ActiveWindow).Content.Name) == "ProjectManager")
                {
                    // With the projects grid active, both line-item copy entries are disabled.
                    if (((ProjectManager)((HostWindow)radDock1.ActiveWindow).Content).ActiveGrid.Name == "radGridProjects")
                    {
                        radMenuItemCopyto.Enabled = false;
                        radMenuItemCopyLineItem.Enabled = false;
                    }
                    else if (((ProjectManager)((HostWindow)radDock1.ActiveWindow).Content).ActiveGrid.Name == "radGridLineitems")
                    {
                        // Counts the rows whose chkboxlineitem cell is true; one checked row is
                        // enough to enable both line-item entries. If the active grid is neither
                        // the projects grid nor the line-item grid, both entries keep their
                        // previous state.
                        int count = 0;
                        for (int i = 0; i < currentgrid.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(currentgrid.Rows[i].Cells["chkboxlineitem"].Value) == true)
                            {
                                count++;
                            }
                        }
                        if (count > 0)
                        {
                            radMenuItemCopyto.Enabled = true;
                            radMenuItemCopyLineItem.Enabled = true;
                        }
                        else
                        {
                            radMenuItemCopyLineItem.Enabled = false;
                            radMenuItemCopyto.Enabled = false;
                        }
                    }
                   
                }
                else
                {
                    radMenuItemCopyto.Enabled = false;
                }
            }
            else
            {
                // When the active window is not a ProjectManager, only radMenuItemCopyto is
                // disabled; radMenuItemCopyLineItem keeps its last state.
                radMenuItemCopyto.Enabled = false;
            }
        }

        private void radMenuItemSave_Click(object sender, EventArgs e)
        {
        }

        private void documentContainer1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows radlblProjectName only while the "Components" tab is being selected, and hides it
        /// for any other tab. A null MainForm or a null new tab leaves the label unchanged.
        /// </summary>
        private void radRibbonBar1_CommandTabSelecting_1(object sender, CommandTabSelectingEventArgs args)
        {
            if (CommonAL.MainForm != null)
            {
                if (args.NewCommandTab != null)
                {
                    if (args.NewCommandTab.Text == "Components")
                    {
                        CommonAL.MainForm.radlblProjectName.Visible = true;
                    }
                    else
                    {
                        CommonAL.MainForm.radlblProjectName.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the modal FilterProjectbyDate dialog only when a ProjectManager is the active
        /// document; otherwise the click does nothing.
        /// </summary>
        private void radbtnProjectFilter_Click(object sender, EventArgs e)
        {
            if (((HostWindow)radDock1.ActiveWindow).Content is ProjectManager)
            {

                FilterProjectbyDate ItemFilter = new FilterProjectbyDate();

                ItemFilter.ShowDialog();
            }
        }

        private void radbtnDBRestore_Click(object sender, EventArgs e)
        {
            // The form and the dock are found by name, through Application.OpenForms and the
            // Controls collection. Each document window is cast to HostWindow.
            Form mf = System.Windows.Forms.Application.OpenForms["MainForm"];
            Telerik.WinControls.UI.Docking.RadDock parent = (Telerik.WinControls.UI.Docking.RadDock)mf.Controls["radDock1"];
            // The restore is refused, with a message, if any open document hosts a Lineitems or
            // ModifyProject control. The check stops at the first such window.
            foreach (Telerik.WinControls.UI.Docking.DockWindow dw in parent.DockWindows.DocumentWindows)
            {
                if (((HostWindow)dw).Content is Lineitems)
                {
                    RadMessageBox.Show("Please close the opened Line Item .", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                else if (((HostWindow)dw).Content is ModifyProject)
                {
                    RadMessageBox.Show("Please close the opened Project .", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
            }

            // Nothing runs unless the user answers Yes to the warning that existing quotes will be
            // removed.
            if (RadMessageBox.Show("Existing quotes will be removed on restoring the database, Do you want to continue?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                SqlDataBaseRestoreBackUp loginForm = new SqlDataBaseRestoreBackUp(false);

                // The old AppConnection is kept before all four shared connection fields are
                // replaced with new SqlConnection objects built from the stored connection
                // strings, so that its state can still be checked afterwards.
                SqlConnection oldconn = CommonShared.AppConnection;
                CommonShared.DBAConnection = new SqlConnection(CommonShared.DBAConnectionString);
                CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
                CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
                CommonShared.ServerConnection = new SqlConnection(CommonShared.ServerConnectionString);

                // Only when the old application connection was not Closed are the new user and DBA
                // connections opened. The DBA connection is closed right after in either case,
                // while the user connection stays open.
                if (oldconn.State != ConnectionState.Closed)
                {
                    CommonShared.UserConnection.Open();
                    CommonShared.DBAConnection.Open();
                }

                CommonShared.DBAConnection.Close();

                // The shared project grid is rebound to show the data after the restore, then the
                // wait cursor set above is cleared.
                CommonAL.ProjectManager.BindGrid();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the LogWritingText of the first row that GetLogWriting returns, or "No data
        /// Found." when it returns no rows. Any exception is caught and nothing is shown.
        /// </summary>
        private void btnViewLog_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable result = new DataTable();
                result = CommonBL.GetLogWriting();
                if (result.Rows.Count > 0)
                {
                    RadMessageBox.Show(Convert.ToString(result.Rows[0]["LogWritingText"]), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                else
                {
                    RadMessageBox.Show("No data Found.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            catch (Exception ex)
            { 
            
            }
        }


        #endregion


        #region Dispose
        /// <summary>
        /// Disposes the components container only on an explicit dispose (disposing true) and when
        /// it exists, then always lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
