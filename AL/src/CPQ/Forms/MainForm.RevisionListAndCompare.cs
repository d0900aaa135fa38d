/*
 * Partial MainForm code that runs ribbon and dock actions: removing sync scopes, deleting projects
 * and line items, the line-item picker and its revision list, customer, representative and ITP
 * dialogs, revision comparison, and bulk enabling or disabling of ribbon controls. radDDLListBind
 * rebuilds the shared dtLi table from the Project Manager line-item grid and binds radDDLList to
 * it. Selecting an entry then runs radDDLList_SelectedIndexChanged, which reads dtLi back, fills
 * the revision combo, and opens the line item in a document window. While these controls are
 * rebound, their change handlers are detached so that setting a data source or selection does not
 * open windows. The shared fields they set (MaxRevision, MaxProjectRevision, the *2 identifiers,
 * LineItemBL, hasRevisions) live on the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AL.CPQ.Forms;
using Shared;
using Telerik.WinControls.UI.Docking;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using System.Data.SqlClient;
using DL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class MainForm : Telerik.WinControls.UI.RadRibbonForm
    {
        #region static sync api helper methods
        /// <summary>
        /// Removes the named sync scope from the client database, the server database or both. Any
        /// exception is swallowed, so the caller gets no signal of failure.
        /// </summary>
        public static void DeprovisionScope(string scopeName, DBSyncSide syncSide)
        {
            // Both deprovisioning objects are built before the switch. Each connection must
            // therefore cast to SqlConnection even when only one side is used; otherwise the cast
            // throws before any work is done.
            SqlSyncScopeDeprovisioning clientDeprovisioning = new SqlSyncScopeDeprovisioning((SqlConnection)CommonShared.UserConnection);
            SqlSyncScopeDeprovisioning serverDeprovisioning = new SqlSyncScopeDeprovisioning((SqlConnection)CommonShared.ServerConnection);
            switch (syncSide)
            {
                case DBSyncSide.Client:
                    {
                        try
                        {
                            clientDeprovisioning.DeprovisionScope(scopeName);
                        }
                        catch { }
                        break;
                    }
                case DBSyncSide.Server:
                    {
                        try
                        {
                            serverDeprovisioning.DeprovisionScope(scopeName);
                        }
                        catch { }
                        break;
                    }
                // The client and server calls share one try, so if the client call throws, the
                // server scope is not attempted.
                case DBSyncSide.Both:
                    {
                        try
                        {
                            clientDeprovisioning.DeprovisionScope(scopeName);
                            serverDeprovisioning.DeprovisionScope(scopeName);
                        }
                        catch { }
                        break;
                    }
            }
        }
        #endregion

        #region Button events
        
        private void radDock1_Click(object sender, EventArgs e)
        {
        }
       
        /// <summary>
        /// Hands the delete to ProjectCommonOperation.DeleteProject. Only when it returns true are
        /// the Project Manager grid rebound and refocused and the line-item column mode reset; on
        /// false, only the status text changes.
        /// </summary>
        private void DeleteProjectInDelete_Click(ProjectManager frmProjectManager, String Project_GUID, int Project_ID, int UserID)
        {
            Cursor.Current = Cursors.AppStarting;
            CommonAL.SetStatusText("Deleting Project...");
            BL.CPQ.ProjectCommonOperation objOperation = new BL.CPQ.ProjectCommonOperation();
            if (objOperation.DeleteProject(Project_GUID, Project_ID, UserID))
            {
                frmProjectManager.BindGrid();
                frmProjectManager.GridFocus();
                CommonAL.ProjectManager.SetLineItemColumnMode();
                CommonAL.SetStatusText("Record(s) Deleted");
            }
            else
            {
                CommonAL.SetStatusText("Deleting Project Failed.");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gathers every line item checked in the active grid and deletes them in a single
        /// DeleteLineItemOperation call. For each checked row, GetSelectedLineitem is queried by
        /// project GUID, user ID and line-item GUID, and one Edit-mode LineItemBL is added for
        /// every row it returns. One checked row can therefore add several entries to the list.
        /// </summary>
        private void DeleteLineItemsInDelete_Click(ProjectManager frmProjectManager, RadGridView ActiveGridView)
        {
            CommonAL.SetStatusText("Deleting Line Item(s)...");
            Cursor.Current = Cursors.AppStarting;
            List<BL.CPQ.LineItemBL> LineItemCol = new List<BL.CPQ.LineItemBL>();
            BL.CPQ.LineItemOperation objLineItemOperation = new BL.CPQ.LineItemOperation();
            DataTable dtLIPrev = null;
            // Reads radGridProjects.CurrentRow, so a project row must be current when this runs,
            // or a NullReferenceException is thrown before anything is deleted.
            CommonAL.ProjectManager.currIndex = CommonAL.ProjectManager.radGridProjects.CurrentRow.Index;
            for (int i = 0; i < ActiveGridView.Rows.Count; i++)
            {
                // Column 0 is the check box. Convert.ToBoolean turns a null cell into false, so
                // rows with unset check boxes are skipped.
                if (Convert.ToBoolean(ActiveGridView.Rows[i].Cells[0].Value) == true)
                {
                    dtLIPrev = BL.CPQ.CommonBL.GetSelectedLineitem(Convert.ToString(ActiveGridView.Rows[i].Cells["ProjectGUID"].Value), Convert.ToInt32(ActiveGridView.Rows[i].Cells["UserID"].Value), Convert.ToString(ActiveGridView.Rows[i].Cells["LineItemGUID"].Value));
                    for (int j = 0; j < dtLIPrev.Rows.Count; j++)
                    {
                        BL.CPQ.LineItemBL LIBL = new BL.CPQ.LineItemBL(CommonShared.FormMode.Edit, Convert.ToInt32(dtLIPrev.Rows[j]["ProjectID"]), Convert.ToInt32(dtLIPrev.Rows[j]["UserID"]), Convert.ToInt32(dtLIPrev.Rows[j]["LineItemID"]), Convert.ToInt32(dtLIPrev.Rows[j]["RevNo"]), Convert.ToInt32(dtLIPrev.Rows[j]["ProjectRevNo"]), Convert.ToString(dtLIPrev.Rows[j]["ProjectGUID"]), Convert.ToString(dtLIPrev.Rows[j]["LineItemGUID"]));
                        LineItemCol.Add(LIBL);
                    }
                }
            }
            // With no checked rows, nothing is deleted and the status just returns to Ready.
            if (LineItemCol.Count > 0)
            {
                if (objLineItemOperation.DeleteLineItemOperation(LineItemCol))
                {
                    // The line-item grid's current row is cleared before Refreshgrid reloads the
                    // grids after a successful delete.
                    CommonAL.ProjectManager.radGridLineitems.CurrentRow = null;
                    CommonAL.ProjectManager.Refreshgrid();                   
                    CommonAL.SetStatusText("Record(s) Deleted");
                }
                else
                {
                    CommonAL.SetStatusText("Deleting Line Item Failed.");
                }
            }
            else
            {
                CommonAL.SetStatusText("Ready");
            }
            
            Cursor.Current = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// F3 is a calculate shortcut that fires only when the active document window hosts a
        /// Lineitems form. The active window is cast to HostWindow, so a different window type
        /// there throws.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content is Lineitems)
                {
                    rbtnCalculate_Click(null, null);
                }
            }
        }
        
        #region Linitem Revision code
        /// <summary>
        /// Handles a pick in the line-item list. It looks up the chosen entry in dtLi, loads that
        /// line item's revisions into radddlLineItemRevisions, and stores the highest line and
        /// project revision numbers. It then loads the line item in View mode and, when its status
        /// is Open, shows it in a document window. If an older revision is selected, the window and
        /// the ribbon are switched to read-only.
        /// </summary>
        public void radDDLList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (radDDLList.SelectedValue != null)
            {
                Cursor.Current = Cursors.AppStarting;
                // results[0] assumes dtLi holds at least one row whose LineItemGUID equals the
                // selected value; an empty match throws IndexOutOfRangeException.
                DataRow[] results = CommonAL.MainForm.dtLi.Select("LineItemGUID = '" + Convert.ToString(radDDLList.SelectedValue) + "'");
                DataTable dt2 = BL.CPQ.CommonBL.GetlineitembyProjectRevNo(Convert.ToString(results[0]["ProjectGUID"]), Convert.ToInt32(results[0]["UserID"]), Convert.ToString(results[0]["LineItemGUID"]));
                CommonAL.MainForm.MaxRevision = BL.CPQ.CommonBL.GetMaxRevFromLineitem(Convert.ToString(results[0]["ProjectGUID"]), Convert.ToInt32(results[0]["UserID"]), Convert.ToString(results[0]["LineItemGUID"]));
                CommonAL.MainForm.MaxProjectRevision = BL.CPQ.CommonBL.GetMaxRevFromProject(Convert.ToInt32(results[0]["UserID"]), Convert.ToString(results[0]["ProjectGUID"]));
                // The revision combo's value-changed handler is detached while its data source and
                // selection are replaced, then reattached. Without this, the rebinding itself
                // would fire radddlLineItemRevisions_SelectedValueChanged.
                radddlLineItemRevisions.SelectedValueChanged -= new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);
                radddlLineItemRevisions.DataSource = null;
                radddlLineItemRevisions.DataSource = dt2;
                radddlLineItemRevisions.DisplayMember = "DisplayRevNo";
                radddlLineItemRevisions.ValueMember = "DisplayRevNo";
                // The combo's values are DisplayRevNo strings of the form "projectRev.lineRev".
                // With MaxProjectRevision 2 and MaxRevision 3, the key is "2.3", which selects the
                // latest revision if a row carries that DisplayRevNo.
                radddlLineItemRevisions.SelectedValue = Convert.ToString(CommonAL.MainForm.MaxProjectRevision + "." +CommonAL.MainForm.MaxRevision);
                radddlLineItemRevisions.SelectedValueChanged += new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);

                // Copies the identifiers of the matching dtLi row into the *2 fields. The integer
                // fields are read by ordinal 2 to 6, so dtLi must hold ProjectID, UserID,
                // LineItemID, RevNo and ProjectRevNo at those positions in that order. If several
                // rows match, the last one wins.
                DataRow[] result = dtLi.Select("LineItemGUID = '" + Convert.ToString(radDDLList.SelectedValue) + "'");
                foreach (DataRow dr in result)
                {
                    ProjectID2 = Convert.ToInt32(dr[2]);
                    UserID2 = Convert.ToInt32(dr[3]);
                    LineItemID2 = Convert.ToInt32(dr[4]);
                    RevNo2 = Convert.ToInt32(dr[5]);
                    ProjectRevNo2 = Convert.ToInt32(dr[6]);

                    ProjectGUID2 = Convert.ToString(dr["ProjectGUID"]);
                    LineItemGUID2 = Convert.ToString(dr["LineItemGUID"]);
                }
               
                // Loads the line item in View mode. If GetList returns no rows, no window opens
                // and only the cursor is reset.
                LineItemBL = new BL.CPQ.LineItemBL(Shared.CommonShared.FormMode.View, ProjectID2, UserID2, LineItemID2, RevNo2, ProjectRevNo2, ProjectGUID2, LineItemGUID2);
                LineItemBL.GetList();
                if (LineItemBL.RowCount > 0)
                {
                    // Only line items whose status equals LineitemStatus.Open get a window; any
                    // other status leaves the status text and the windows as they were.
                    if (Convert.ToInt32(LineItemBL["LineItemStatus"]) == Convert.ToInt32(CommonShared.LineitemStatus.Open))
                    {
                             Form f = Application.OpenForms["MainForm"];
                             RadDock radDock = (RadDock)f.Controls["radDock1"];
                             // Keeps at most one line-item document open. A Lineitems window that
                             // already shows the same project GUID, user, line-item GUID and RevNo
                             // ends the method without opening another. Any other Lineitems window
                             // is closed; for example, a window showing RevNo 1 of the same item
                             // is closed when RevNo 2 is picked.
                             foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
                             {
                                 if (((HostWindow)window).Content is Lineitems)
                                 {
                                     if (((Lineitems)((HostWindow)window).Content).LineItemBL.ProjectGUID == ProjectGUID2 &&
                                      ((Lineitems)((HostWindow)window).Content).LineItemBL.UserID == UserID2 &&
                                      ((Lineitems)((HostWindow)window).Content).LineItemBL.LineItemGUID == LineItemGUID2 &&
                                      ((Lineitems)((HostWindow)window).Content).LineItemBL.RevNo == RevNo2)
                                     {
                                         return;
                                     }
                                     else
                                     {
                                         ((HostWindow)window).Close();
                                     }
                                 }
                             }
                        

                        CommonAL.SetStatusText("Opening Record...");
                        Lineitems lineitem = new Lineitems(LineItemBL);
                        lineitem.Text = "LI: " + LineItemBL.Tag;
                        // Docks the new form as a document on the right, brings it to the front
                        // and refreshes the dock layout.
                        HostWindow hw = (HostWindow)radDock.DockControl(lineitem, DockPosition.Right, DockType.Document);
                        hw.EnsureVisible();
                        CommonAL.MainForm.RefreshRadDock();
                        int lastindex1 = -1;
                        int lastindex2 = -1;
                        // Splits the selected "projectRev.lineRev" value, so "2.1" gives
                        // lastindex2 = 2 and lastindex1 = 1. Without a dot, both stay -1, which
                        // counts as older than any maximum of 0 or more.
                        if (radddlLineItemRevisions.SelectedValue != null)
                        {
                            string[] ccc = radddlLineItemRevisions.SelectedValue.ToString().Split('.');
                            if (ccc.Length >= 2)
                            {
                                lastindex1 = Convert.ToInt32(ccc[1]);
                                lastindex2 = Convert.ToInt32(ccc[0]);
                            }

                            if (Convert.ToInt32(LineItemBL["RevNo"]) >= 0)
                            {
                                // A revision is older if either part is below its maximum. For
                                // example, "2.1" against maxima 2 and 3 gives 1 < 3, so
                                // hasRevisions is set and both the line-item form and the ribbon
                                // are disabled, leaving the item read-only.
                                if (lastindex1 < CommonAL.MainForm.MaxRevision || lastindex2 < CommonAL.MainForm.MaxProjectRevision)
                                {
                                    CommonAL.MainForm.hasRevisions = true;
                                    lineitem.disablecontrol();
                                    disableControls();
                                }
                            }
                        }
                        CommonAL.SetStatusText("Ready");
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Save-as-revision (both variants) and lead time are available only for a record that is
        /// not new (IsNew false). The check is re-applied whenever the ribbon's TabIndexChanged
        /// event fires.
        /// </summary>
        private void radRibbonBar1_TabIndexChanged(object sender, EventArgs e)
        {
            if (IsNew)
            {
                radMenuItemSaveasRevision.Enabled = false;
                radMenuItemSaveasRevisionComp.Enabled = false;
                radrbtnLeadtime.Enabled = false;
            }
            else
            {
                radMenuItemSaveasRevision.Enabled = true;
                radMenuItemSaveasRevisionComp.Enabled = true;
                radrbtnLeadtime.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds dtLi from the Project Manager line-item grid, rebinds radDDLList to it, and
        /// tries to reselect the entry whose text was selected before.
        /// </summary>
        public void radDDLListBind()
        {
            // If dtLi already holds rows of another project, the method leaves everything
            // untouched. For example, if dtLi's first row has ProjectID 7 and the current project
            // row's first cell is 9, it returns at once.
            if ((dtLi.Rows.Count > 0))
                if (Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells[0].Value) != Convert.ToInt32(dtLi.Rows[0]["ProjectID"]))
                    return;
            string radDDLListText;
            // Nothing is rebuilt when the list has no selection and no items. Otherwise, the text
            // of the current selection is kept for reselecting after the rebind.
            if (radDDLList.SelectedItem != null || radDDLList.Items.Count>0)
            {
                 radDDLListText = Convert.ToString(radDDLList.SelectedItem);
                
            }
            else
                return;
            int index = 0;
            // The selection handler is detached for the whole rebuild, so clearing the data source
            // and setting SelectedIndex do not open a line-item window.
            radDDLList.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radDDLList_SelectedIndexChanged);
            CommonAL.MainForm.radDDLList.DataSource = null;
            
            // Each grid row i becomes dtLi row i, with column 0 holding i. Desc joins Tag and
            // description, e.g. Tag "A1" and description "Pump" give "A1-Pump".
            CommonAL.MainForm.dtLi.Clear();

            for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
            {
                if (CommonAL.MainForm != null)
                {
                    DataRow dr = CommonAL.MainForm.dtLi.NewRow();

                    dr[0] = i;
                    dr["Desc"] = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["Tag"].Value) + "-" + Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineitemDescription"].Value);
                    // ProjectID comes from the current project row, not from the line-item row, so
                    // every entry carries the selected project's ID.
                    dr["ProjectID"] = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                    dr["UserID"] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value);
                    dr["LineItemID"] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value);
                    dr["RevNo"] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value);
                    dr["ProjectRevNo"] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value);
                    dr["Tag"] = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["Tag"].Value);
                    dr["LineitemDescription"] = CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineitemDescription"].Value;
                    dr["ProjectGUID"] = CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectGUID"].Value;
                    dr["LineItemGUID"] = CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value;
                    CommonAL.MainForm.dtLi.Rows.InsertAt(dr, i);
                }
            }

            if (CommonAL.MainForm != null)
            {
                CommonAL.MainForm.radDDLList.DataSource = null;
                CommonAL.MainForm.radDDLList.DisplayMember = "Desc";
                CommonAL.MainForm.radDDLList.ValueMember = "LineItemGUID";
                CommonAL.MainForm.radDDLList.DataSource = CommonAL.MainForm.dtLi;
                // Matches the saved text against the new items. A match selects that item;
                // non-empty text with no match leaves index 0, the first item. Empty saved text
                // sets index to -1 on each pass, so nothing is selected unless an item's text is
                // also empty.
                for (int j = 0; j < CommonAL.MainForm.radDDLList.Items.Count; j++)
                {
                    if (radDDLListText == "")
                    { index = -1; }
                    
                    if (CommonAL.MainForm.radDDLList.Items[j].Text == radDDLListText)
                    {
                        index = j;
                        break;
                    }
                }
                // Set while the handler is still detached, so restoring the selection does not
                // reopen the line item.
                CommonAL.MainForm.radDDLList.SelectedIndex = index;
            }
            radDDLList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radDDLList_SelectedIndexChanged);
        }
        #endregion linitem revision code

        #region Customer and Representative control code
        /// <summary>
        /// Opens the modal customer dialog only when no project or line-item editor is open;
        /// otherwise the click does nothing and shows no message.
        /// </summary>
        private void rbtnCustomer_Click(object sender, EventArgs e)
        {
            if (CheckAnyProjectOrLineItemOpen())
            {
                CommonAL.SetStatusText("Managing Customer Details...");
                Customer objMstCust = new Customer();
                objMstCust.ShowDialog();
                CommonAL.SetStatusText("Ready");
            }
        }

        /// <summary>
        /// Same guard as the customer button, here for the modal representative dialog.
        /// </summary>
        private void rbtnRepresentative_Click(object sender, EventArgs e)
        {
            if (CheckAnyProjectOrLineItemOpen())
            {
                CommonAL.SetStatusText("Managing Representative Details...");
                Representative objRepresentative = new Representative();
                objRepresentative.ShowDialog();
                CommonAL.SetStatusText("Ready");

            }
        }

        /// <summary>
        /// Returns false if any document window in radDock1 hosts a ModifyProject or Lineitems
        /// form, and true otherwise, including when no documents are open. Every document window is
        /// cast to HostWindow.
        /// </summary>
        private bool CheckAnyProjectOrLineItemOpen()
        {
            bool Flag = true;
            Form f = Application.OpenForms["MainForm"];
            RadDock radDock = (RadDock)f.Controls["radDock1"];
            foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
            {
                if (((HostWindow)window).Content is ModifyProject || ((HostWindow)window).Content is Lineitems)
                {
                    Flag = false;
                }
            }
            return Flag;
        }
        #endregion

        #region ITP Button Click

        private void rbtn_ITP_Click(object sender, EventArgs e)
        {
            int iRowCount = CommonAL.ProjectManager.radGridProjects.RowCount;
        }

        /// <summary>
        /// Opens ITP management for the current project row's ID, revision and GUID. After the
        /// modal dialog closes, the line item's ITP data is reloaded when the active dock window is
        /// named "Lineitems1". RowCount &gt; 0 is checked, but CurrentRow must also be set.
        /// </summary>
        private void radButtonElement7_Click(object sender, EventArgs e)
        {
            if (CommonAL.ProjectManager.radGridProjects.RowCount > 0)
            {
                ProjectInfo objProject = new ProjectInfo();
                objProject.Project_ID = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                objProject.Project_RevisionNo = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value);
                objProject.Project_GUID = Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value);
                ITPManagement frmITPManagement = new ITPManagement(objProject);
                frmITPManagement.ShowDialog();
                if (Convert.ToString(radDock1.ActiveWindow.Name) == "Lineitems1")
                {
                    Lineitems objlineitem = (Lineitems)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content;
                    objlineitem.LoadITP();
                }
            }
        }

        #endregion

        #region Compare Revision
        /// <summary>
        /// Runs only when the active document hosts the Project Manager and its active grid has
        /// rows. For the line-item grid, it refuses if the current line item is open in a Lineitems
        /// window or its project is open in ModifyProject. Otherwise exactly one checked row with
        /// RevNo above 0 opens the LineItemRevision dialog. For the project grid, it refuses if the
        /// project or any listed line item is open, and otherwise just resets the status.
        /// </summary>
        private void btnCompareRevision_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            if (((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content is ProjectManager)
            {
                ProjectManager frmProjectManager = (ProjectManager)((Telerik.WinControls.UI.Docking.HostWindow)radDock1.ActiveWindow).Content;
                RadGridView ActiveGridView = frmProjectManager.ActiveGrid;
                if (ActiveGridView.RowCount > 0)
                {
                    if (ActiveGridView.Name == "radGridLineitems")
                    {
                        Form f = Application.OpenForms["MainForm"];
                        RadDock radDock = (RadDock)f.Controls["radDock1"];
                        foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)window).Content is Lineitems)
                            {
                                // The open-window test compares project ID, user ID, line-item ID
                                // and RevNo against the grid's current row as it was at click
                                // time, before checked rows are made current below.
                                if (((Lineitems)((HostWindow)window).Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value) &&
                                 ((Lineitems)((HostWindow)window).Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value) &&
                                 ((Lineitems)((HostWindow)window).Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value) &&
                                 ((Lineitems)((HostWindow)window).Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["RevNo"].Value)
                                 )
                                {
                                    RadMessageBox.Show("The action can't be completed because line item is already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    window.EnsureVisible();
                                    CommonAL.SetStatusText("Ready");
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                        }

                        foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)window).Content is ModifyProject)
                            {
                                if (((ModifyProject)((HostWindow)window).Content).ProjectBL.UserID == (Convert.ToInt32(ActiveGridView.CurrentRow.Cells["UserID"].Value)) &&
                                    ((ModifyProject)((HostWindow)window).Content).ProjectBL.ProjectID == (Convert.ToInt32(ActiveGridView.CurrentRow.Cells["ProjectID"].Value)))
                                {
                                    RadMessageBox.Show("The action can't be completed because its project is open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    window.EnsureVisible();
                                    CommonAL.SetStatusText("Ready");
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                        }
                        int Selectedrows = 0;
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                        {
                            if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells[0].Value))
                            {
                                Selectedrows++;
                                // Every checked row is made current in turn, so with exactly one
                                // checked row, CurrentRow is that row when RevNo is read below.
                                CommonAL.ProjectManager.radGridLineitems.Rows[i].IsCurrent = true;
                            }
                        }
                        if (Selectedrows == 1)
                        {
                            // RevNo 0 means there is no earlier revision to compare, so the user
                            // gets a message; RevNo 1 or more opens the dialog.
                            if (Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["RevNo"].Value) > 0)
                            {
                                LineItemRevision objLineitemRevision = new LineItemRevision(CommonAL.RevisionFor.LineItem);
                                CommonAL.SetStatusText("Ready");
                                // The previous-revision grid is made visible before the modal
                                // dialog opens.
                                objLineitemRevision.rgvLineItemRevPrevious.Visible = true;
                                objLineitemRevision.ShowDialog();

                            }
                            else
                            {
                                RadMessageBox.Show("The action can't be completed because Line Items has no revision.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            }
                        }
                        else
                        {
                            RadMessageBox.Show("The action can't be completed because multiple Line Items are selected.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        }
                        // Rebinds the line-item grid whether or not the dialog was shown, after
                        // the IsCurrent changes made above.
                        CommonAL.ProjectManager.BindLineitemGrid();
                    }
                    else if (ActiveGridView.Name == "radGridProjects")
                    {
                        Form f = Application.OpenForms["MainForm"];
                        RadDock radDock = (RadDock)f.Controls["radDock1"];
                        foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)window).Content is ModifyProject)
                            {
                                if (((ModifyProject)((HostWindow)window).Content).ProjectBL.UserID == (Convert.ToInt32(ActiveGridView.CurrentRow.Cells["UserID"].Value)) &&
                                    ((ModifyProject)((HostWindow)window).Content).ProjectBL.ProjectID == (Convert.ToInt32(ActiveGridView.CurrentRow.Cells["ProjectID"].Value)))
                                {
                                    RadMessageBox.Show("The action can't be completed because project is already open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    window.EnsureVisible();
                                    CommonAL.SetStatusText("Ready");
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                        }
                        // Every line-item row is compared with every open Lineitems window, and
                        // the first match stops the action.
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                        {
                            foreach (DockWindow window in radDock.DockWindows.DocumentWindows)
                            {
                                if (((HostWindow)window).Content is Lineitems)
                                {
                                    if (((Lineitems)((HostWindow)window).Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectID"].Value) &&
                                     ((Lineitems)((HostWindow)window).Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value) &&
                                     ((Lineitems)((HostWindow)window).Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value) &&
                                     ((Lineitems)((HostWindow)window).Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value)
                                     )
                                    {
                                        RadMessageBox.Show("The action can't be completed because its line item is open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                        window.EnsureVisible();
                                        CommonAL.SetStatusText("Ready");
                                        Cursor.Current = Cursors.Default;
                                        return;
                                    }
                                }
                            }
                        }

                        CommonAL.SetStatusText("Ready");
                    }

                }

            }
        }
        #endregion
	#region Enable and disable controls
	/// <summary>
	/// Puts the ribbon in read-only mode for viewing an older revision. Save, calculate, revision,
	/// order-lock and several ribbon groups are disabled, while radDDLList stays enabled so another
	/// line item can still be picked.
	/// </summary>
	public void disableControls()

    {
        rbtnSave.Enabled = false;
        rbtnSaveAll.Enabled = false;
        radbtnCompSave.Enabled = false;
        rbtnCalculate.Enabled = false;
        radRibbonBarGroup1.Enabled = false;
        radRibbonBarGroup2.Enabled = false;
        radRibbonBarGroup3.Enabled = false;
        rbtnRevision.Enabled = false;
        radRibbonBarGroup14.Enabled = false;
        radRibbonBarGroup20.Enabled = false;
        rbtn_Orderlock.Enabled = false;
        radBtnTrimCv.Enabled = false;
        radRibbonBarGroup6.Enabled = false;
        radRibbonBarGroup15.Enabled = false;
        rbtnProjectManager.Enabled = false;
        radRibbonBarGroup8.Enabled = false;
        radRibbonBarGroup11.Enabled = false;
        radRibbonBarGroup9.Enabled = false;
        radRibbonBarGroup10.Enabled = false;
        radDDLList.Enabled = true;
    }
	
    /// <summary>
    /// Re-enables the same controls disableControls turns off, except rbtnRevision, which is not
    /// set here and keeps its current state.
    /// </summary>
    public void enableControls()

    {
        rbtnSave.Enabled = true;
        rbtnSaveAll.Enabled = true;
        radbtnCompSave.Enabled = true;
        rbtnCalculate.Enabled = true;
        radRibbonBarGroup1.Enabled = true;
        radRibbonBarGroup2.Enabled = true;
        radRibbonBarGroup3.Enabled = true;
        radRibbonBarGroup14.Enabled = true;
        radRibbonBarGroup20.Enabled = true;
        rbtn_Orderlock.Enabled = true;
        radBtnTrimCv.Enabled = true;
        radRibbonBarGroup6.Enabled = true;
        radRibbonBarGroup15.Enabled = true;
        rbtnProjectManager.Enabled = true;
        radRibbonBarGroup8.Enabled = true;
        radRibbonBarGroup11.Enabled = true;
        radRibbonBarGroup9.Enabled = true;
        radRibbonBarGroup10.Enabled = true;
        radDDLList.Enabled = true;
    }
	#endregion
    }
}
