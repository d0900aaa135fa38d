/*
 * The partial MainForm handles two UI events. The first reloads the line-item revision chosen in
 * radddlLineItemRevisions into a single Lineitems document window and decides whether that window
 * may be edited. The second runs the command picked from the Save drop-down (Save, Save and Close,
 * or Save as new revision) against whichever ModifyProject or Lineitems document is active in
 * radDock1. Both handlers read and write form state shared with the rest of MainForm: dtLi, the
 * radDDLList selection, the *2 key fields, SaveFlag, SaveAsNewRevision, IsLISaved and the
 * MaxRevision/MaxProjectRevision limits. The limits set by a new-revision save feed the lock
 * decision in the reload handler.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using AL;
using BL.CPQ;
using DL.CPQ;
using Shared;
using ISAValveSizing_v01;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using BL.Common;
using AL.Common;
using System.Web.Services;

using SPLPDFMerger;
using Telerik.WinControls.UI.Data;


namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        #region Event Handling
        /// <summary>
        /// Selection handler for the revisions drop-down. Its value is a "projectRev.rev" string,
        /// so "3.1" gives ProjectRevNo2 = 3 and RevNo2 = 1. A value without a dot splits into a
        /// single part and leaves the previous revision numbers untouched. A non-numeric part makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public void radddlLineItemRevisions_SelectedValueChanged(object sender, Telerik.WinControls.UI.Data.ValueChangedEventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            // Looks up the line item chosen in radDDLList. If no row matches, the loop does not
            // run and the *2 fields keep the values from the previous selection.
            System.Data.DataRow[] row1 = dtLi.Select("LineItemGUID = '" + Convert.ToString(radDDLList.SelectedValue) + "'");

            foreach (DataRow dr in row1)
            {
                // ProjectID, UserID and LineItemID are read from the third, fourth and fifth
                // columns by position, so the column order of dtLi must not change.
                ProjectID2 = Convert.ToInt32(dr[2]);
                UserID2 = Convert.ToInt32(dr[3]);
                LineItemID2 = Convert.ToInt32(dr[4]);
                ProjectGUID2 = Convert.ToString(dr["ProjectGUID"]);
                LineItemGUID2 = Convert.ToString(dr["LineItemGUID"]);
                if (radddlLineItemRevisions.SelectedValue != null)
                {
                    string[] revisions = radddlLineItemRevisions.SelectedValue.ToString().Split('.');
                    if (revisions.Length >= 2)
                    {
                        RevNo2 = Convert.ToInt32(revisions[1]) ;
                        ProjectRevNo2 = Convert.ToInt32(revisions[0]) ;

                    }
                }

            }
            // The business object is built in Modify mode from the keys gathered above. GetList
            // loads it, and a RowCount of zero skips the whole reload, leaving the current windows
            // as they are.
            LineItemBL = new BL.CPQ.LineItemBL(CommonShared.FormMode.Modify, ProjectID2, UserID2, LineItemID2, RevNo2, ProjectRevNo2, ProjectGUID2, LineItemGUID2);
            LineItemBL.GetList();
            if (LineItemBL.RowCount > 0)
            {
                // Every open Lineitems document is closed before the new one is docked, so at most
                // one line-item document is open after a revision switch.
                Form mdiMain = Application.OpenForms["MainForm"];
                RadDock raddockLineitem = (RadDock)mdiMain.Controls["radDock1"];
                // SaveFlag stays true for the whole reload and is cleared at the end of the
                // method, including on the path where nothing was loaded.
                SaveFlag = true;
                foreach (DockWindow win in raddockLineitem.DockWindows.DocumentWindows)
                {
                    if (((HostWindow)win).Content is Lineitems)
                    {
                        ((DockWindow)((HostWindow)win)).Close();
                    }
                }

                CommonAL.SetStatusText("Opening Record...");
                Lineitems lineitems = new Lineitems(LineItemBL);
                // The tab caption is "LI: " followed by the loaded record's Tag.
                lineitems.Text = "LI: " + LineItemBL.Tag;
                HostWindow liWindow = raddockLineitem.DockControl(lineitems, DockPosition.Fill, DockType.Document);
                liWindow.EnsureVisible();

                CommonAL.MainForm.RefreshRadDock();
                // A line item with status Won is made read-only in both the document and the
                // ribbon.
                if (Convert.ToInt32(LineItemBL["LineItemStatus"]) == Convert.ToInt32(CommonShared.LineitemStatus.Won))
                {
                    lineitems.disablecontrol();
                    disableControls();
                }

                // rev and projrev default to -1 when nothing is selected or the value has no dot.
                // Because -1 is below any non-negative maximum, such a selection is treated as an
                // older revision and locked.
                int rev = -1;
                int projrev = -1;
                if (radddlLineItemRevisions.SelectedValue != null)
                {
                    string[] revisions = radddlLineItemRevisions.SelectedValue.ToString().Split('.');
                    if (revisions.Length >= 2)
                    {
                        rev = Convert.ToInt32(revisions[1]) ;
                        projrev = Convert.ToInt32(revisions[0]);
                    }
                }
                // Example: with MaxRevision 2 and MaxProjectRevision 3, selecting "3.1" gives rev
                // 1 < 2, so the form is locked and hasRevisions is set. Selecting "3.2" meets both
                // maxima and leaves this block.
                if (Convert.ToInt32(LineItemBL["RevNo"]) >= 0)
                {
                    if (rev < CommonAL.MainForm.MaxRevision || projrev < CommonAL.MainForm.MaxProjectRevision)
                    {
                        CommonAL.MainForm.hasRevisions = true;
                        lineitems.disablecontrol();
                        disableControls();
                    }
                }
                CommonAL.SetStatusText("Ready");

                // The Won and revision checks are evaluated again here. The enable/disable call
                // made last in the method is the one that leaves the ribbon in its final state.
                if (Convert.ToInt32(LineItemBL["LineItemStatus"]) == Convert.ToInt32(CommonShared.LineitemStatus.Won))
                {
                    disableControls();
                }
                else
                {
                    if (Convert.ToInt32(LineItemBL["RevNo"]) >= 0 && (rev < CommonAL.MainForm.MaxRevision || projrev < CommonAL.MainForm.MaxProjectRevision))
                    {
                        CommonAL.MainForm.hasRevisions = true;
                        lineitems.disablecontrol();
                        disableControls();
                    }
                    else
                    {
                        enableControls();
                    }
                }
                // This last check decides the final state. It locks on Won or on either revision
                // being below its maximum, without the RevNo >= 0 condition used above, and
                // otherwise enables the controls.
                if (Convert.ToInt32(LineItemBL["LineItemStatus"]) == Convert.ToInt32(CommonShared.LineitemStatus.Won) || rev < CommonAL.MainForm.MaxRevision || projrev < CommonAL.MainForm.MaxProjectRevision)
                {
                    lineitems.disablecontrol();
                    disableControls();
                }
                else
                {
                    enableControls();
                }
            }
            // The cursor and SaveFlag are restored on both the loaded and not-loaded paths.
            Cursor.Current = Cursors.Default;
            SaveFlag = false;


        }


        /// <summary>
        /// Runs when the Save drop-down closes and dispatches on the trimmed text of the clicked
        /// item. A null ClickedItem (menu dismissed without a choice) or any other text does
        /// nothing.
        /// </summary>
        public void radDropDownButtonElement2_DropDownClosing(object sender, RadPopupClosingEventArgs args)
        {
            if (((RadDropDownButtonElement)sender).DropDownMenu.ClickedItem != null)
            {
                if (((RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Save")
                {
                    // A plain save clears SaveAsNewRevision so the child forms do not create a
                    // revision.
                    SaveAsNewRevision = false;
                    // Any active MDI child is cast to MDIChild and saved before the docked
                    // document is handled.
                    if (this.ActiveMdiChild != null)
                        ((AL.Common.MDIChild)this.ActiveMdiChild).Save();

                    // The active dock window is cast to HostWindow, and its content type chooses
                    // the project or line-item save path.
                    if (((HostWindow)this.radDock1.ActiveWindow).Content is ModifyProject)
                    {
                        ModifyProject modifyProject = (ModifyProject)((HostWindow)this.radDock1.ActiveWindow).Content;
                        // The handler is detached while the child saves and attached again
                        // afterwards. This stops a DropDownClosing raised on this element during
                        // the save from re-entering this method.
                        radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        modifyProject.Save();
                        radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);


                        // A copied project is a new record, so the project grid is rebound and
                        // focused. An existing project only needs a grid refresh.
                        if (modifyProject.formMode == CommonShared.FormMode.Copy)
                        {
                            CommonAL.ProjectManager.BindGrid();
                            CommonAL.ProjectManager.GridFocus();
                        }
                        else
                        {
                            CommonAL.ProjectManager.Refreshgrid();
                        }
                        // The ribbon's revision and lead-time commands are enabled, and the form
                        // marked as neither new nor needing saving, only when the shared
                        // IsProjectSave flag reports success.
                        if (Shared.CommonShared.IsProjectSave == true)
                        {
                            radMenuItemSaveasRevision.Enabled = true;
                            radMenuItemSaveasRevisionComp.Enabled = true;
                            radrbtnLeadtime.Enabled = true;
                            IsNewProject = false;
                            modifyProject.NeedSaving = false;
                        }
                    }
                    else if (((HostWindow)this.radDock1.ActiveWindow).Content is Lineitems)
                    {
                        Lineitems lineitemsForm = (Lineitems)((HostWindow)this.radDock1.ActiveWindow).Content;
                        radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        lineitemsForm.Save();
                        radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        // Copy mode rebinds the line-item grid before refreshing. Modify mode only
                        // refreshes.
                        if (lineitemsForm.FormMode == CommonShared.FormMode.Copy)
                        {
                            CommonAL.ProjectManager.BindLineitemGrid();
                            CommonAL.ProjectManager.Refreshgrid();
                        }
                        else
                        {
                            CommonAL.ProjectManager.Refreshgrid();
                        }
                    }
                    // Re-syncs every document tab except "Project" with its content text. Text
                    // under 25 characters is used as is. A 30-character text becomes its first 22
                    // characters plus "...", 25 characters in all. The tooltip always holds the
                    // full text.
                    foreach (DockWindow win in this.radDock1.DockWindows.DocumentWindows)
                    {
                        if (win.Text.ToString() != ("Project"))
                        {
                            if (((HostWindow)win).Content.Text.Length < 25)
                            {
                                win.Text = ((HostWindow)win).Content.Text;
                            }
                            else
                            {
                                win.Text = ((HostWindow)win).Content.Text.Substring(0, 22) + "...";
                            }
                            win.ToolTipText = ((HostWindow)win).Content.Text;
                        }
                    }

                    CommonAL.SetStatusText("Record(s) Saved");
                    // IsLISaved is read after the save, so the revision commands are enabled only
                    // once a line item has been stored.
                    if (IsLISaved == true)
                    {
                        radMenuItemSaveasRevision.Enabled = true;
                        radMenuItemSaveasRevisionComp.Enabled = true;
                        radrbtnLeadtime.Enabled = true;
                        IsNewLineItem = false;
                    }
                }
                else if (((RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Save and Close")
                {
                    // Save and Close follows the same save sequence as Save and then closes the
                    // active document.
                    SaveAsNewRevision = false;
                    if (this.ActiveMdiChild != null)
                        ((AL.Common.MDIChild)this.ActiveMdiChild).Save();

                    if (((HostWindow)this.radDock1.ActiveWindow).Content is ModifyProject)
                    {
                        ModifyProject modifyProject = (ModifyProject)((HostWindow)this.radDock1.ActiveWindow).Content;
                        radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        modifyProject.Save();
                        radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        // On save-and-close the project lock is cleared for this project revision,
                        // but only when networking is enabled and the save succeeded.
                        if (CommonShared.IsNetworkEnabled == true && Shared.CommonShared.IsProjectSave == true)
                        {
                            CommonBL.UpdateProjectLock(modifyProject.ProjectBL.ProjectGUID, 0, false, modifyProject.ProjectBL.ProjectRevNo);
                        }


                        // The same grid rebinding rule as plain Save applies to a copied project.
                        if (modifyProject.formMode == CommonShared.FormMode.Copy)
                        {
                            CommonAL.ProjectManager.BindGrid();
                            CommonAL.ProjectManager.GridFocus();
                        }
                        else
                        {
                            CommonAL.ProjectManager.Refreshgrid();
                        }
                        if (Shared.CommonShared.IsProjectSave == true)
                        {
                            // The project window is closed only when IsProjectSave reports
                            // success, so a failed save keeps the form open. SaveCloseClk is true
                            // only for the duration of that close call.
                            SaveCloseClk = true;
                            this.radDock1.ActiveWindow.Close();
                            radMenuItemSaveasRevision.Enabled = true;
                            radMenuItemSaveasRevisionComp.Enabled = true;
                            radrbtnLeadtime.Enabled = true;
                            IsNewProject = false;
                            SaveCloseClk = false;
                        }

                    }
                    else if (((HostWindow)this.radDock1.ActiveWindow).Content is Lineitems)
                    {
                        Lineitems lineitemsForm = (Lineitems)((HostWindow)this.radDock1.ActiveWindow).Content;
                        radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        lineitemsForm.Save();
                        radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        if (lineitemsForm.FormMode == CommonShared.FormMode.Copy)
                        {
                            CommonAL.ProjectManager.BindLineitemGrid();
                            CommonAL.ProjectManager.Refreshgrid();
                        }
                        else
                        {
                            CommonAL.ProjectManager.Refreshgrid();
                        }
                        // For a line item, locks held by the logged-in user are released when
                        // networking is on and the record is locked. The window is then closed
                        // without checking the save result.
                        if (CommonShared.IsNetworkEnabled && lineitemsForm.LineItemBL.Islocked)
                        {
                            CommonBL.ReleaseLocks(Shared.CommonShared.LoginUserId);
                        }
                        this.radDock1.ActiveWindow.Close();
                    }
                    foreach (DockWindow win in this.radDock1.DockWindows.DocumentWindows)
                    {
                        if (win.Text.ToString() != "Project")
                        {
                            if (((HostWindow)win).Content.Text.Length < 25)
                            {
                                win.Text = ((HostWindow)win).Content.Text;
                            }
                            else
                            {
                                win.Text = ((HostWindow)win).Content.Text.Substring(0, 22) + "...";
                            }
                            win.ToolTipText = ((HostWindow)win).Content.Text;
                        }
                    }

                    CommonAL.SetStatusText("Record(s) Saved");
                    if (IsLISaved == true)
                    {
                        radMenuItemSaveasRevision.Enabled = true;
                        radMenuItemSaveasRevisionComp.Enabled = true;
                        radrbtnLeadtime.Enabled = true;
                        IsNewLineItem = false;
                    }
                }
                else if (((RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Save as new revision")
                {
                    // Save as new revision sets SaveAsNewRevision before any save, so the child
                    // Save calls below run in revision mode unless the flag is cleared again.
                    Cursor.Current = Cursors.AppStarting;
                    SaveAsNewRevision = true;
                    if (((HostWindow)this.radDock1.ActiveWindow).Content is ModifyProject)
                    {
                        Form mdiMain = Application.OpenForms["MainForm"];
                        RadDock raddockLineitem = (RadDock)mdiMain.Controls["radDock1"];
                        // A project revision is refused while any of its line items is open. A
                        // line item counts as open when an open Lineitems document matches a row
                        // of radGridLineitems on ProjectID, UserID, LineItemID and RevNo. The
                        // matching window is brought forward and the method returns before
                        // anything is saved.
                        for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                        {
                            foreach (DockWindow win in raddockLineitem.DockWindows.DocumentWindows)
                            {
                                if (((HostWindow)win).Content is Lineitems && ((Lineitems)((HostWindow)win).Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value))
                                {
                                    radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                                    RadMessageBox.Show("The action can't be completed because its line item is open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    win.EnsureVisible();
                                    CommonAL.SetStatusText("Ready");
                                    Cursor.Current = Cursors.Default;
                                    radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                                    return;
                                }
                            }
                        }
                        // flag stays -1 unless an open ModifyProject matches the current project
                        // row by UserID and ProjectID. Single quotes in the name are doubled
                        // before the lookup, so "Pump's" is passed as "Pump''s".
                        int flag = -1;
                        foreach (DockWindow win in raddockLineitem.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)win).Content is ModifyProject)
                            {
                                if (((ModifyProject)((HostWindow)win).Content).ProjectBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value) && ((ModifyProject)((HostWindow)win).Content).ProjectBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value))
                                {
                                    flag = CommonBL.ProjectExistOrNot(((ModifyProject)((HostWindow)win).Content).ProjectBL.ProjectName.Trim().Replace("'", "''"), ((ModifyProject)((HostWindow)win).Content).ProjectBL.ProjectGUID);
                                    break;
                                }
                            }
                        }
                        // The project is saved first. A revision is then created whenever flag is
                        // not -1, whatever other value ProjectExistOrNot returned.
                        ModifyProject f = ((ModifyProject)((HostWindow)this.radDock1.ActiveWindow).Content);
                        radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        f.Save();
                        radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        if (flag != -1)
                        {

                            RevisionManager mngr = new RevisionManager(CommonAL.RevisionFor.Project);
                            mngr.ReviseProject();
                            // The offer revision box is parsed and incremented after the revision,
                            // so "4" becomes "5". Non-numeric text makes Convert.ToInt32 throw.
                            int revisionNo = Convert.ToInt32(f.csTbOfferRevNo.Text);
                            revisionNo++;
                            f.csTbOfferRevNo.Text = revisionNo.ToString();

                        }
                        CommonAL.ProjectManager.Refreshgrid();

                        // As with plain Save, the revision and lead-time commands are enabled only
                        // when IsProjectSave reports success.
                        if (Shared.CommonShared.IsProjectSave == true)
                        {
                            radMenuItemSaveasRevision.Enabled = true;
                            radMenuItemSaveasRevisionComp.Enabled = true;
                            radrbtnLeadtime.Enabled = true;
                            IsNewProject = false;
                        }

                    }
                    else if (((HostWindow)this.radDock1.ActiveWindow).Content is Lineitems)
                    {
                        // A line-item revision is refused while any project document is open,
                        // regardless of which project it shows.
                        Form mdiMain = Application.OpenForms["MainForm"];
                        RadDock raddockLineitem = (RadDock)mdiMain.Controls["radDock1"];
                        foreach (DockWindow win in raddockLineitem.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)win).Content is ModifyProject)
                            {
                                radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                                RadMessageBox.Show("The action can't be completed because its project is open.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                win.EnsureVisible();
                                CommonAL.SetStatusText("Ready");
                                Cursor.Current = Cursors.Default;
                                radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                                return;
                            }
                        }
                        // The open line item must match the current grid row on five keys,
                        // including ProjectRevNo. Only then does LineItemExistOrNot set flag.
                        int flag = -1;
                        foreach (DockWindow win in raddockLineitem.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)win).Content is Lineitems)
                            {
                                if (((Lineitems)((HostWindow)win).Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["UserID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["LineItemID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.ProjectRevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["ProjectRevNo"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["RevNo"].Value))
                                {
                                    flag = CommonBL.LineItemExistOrNot(((Lineitems)((HostWindow)win).Content).LineItemBL.ProjectGUID, ((Lineitems)((HostWindow)win).Content).LineItemBL.UserID, ((Lineitems)((HostWindow)win).Content).LineItemBL.LineItemGUID, ((Lineitems)((HostWindow)win).Content).LineItemBL.ProjectRevNo, ((Lineitems)((HostWindow)win).Content).LineItemBL.RevNo);
                                    break;
                                }
                            }
                        }
                        // With no matching open line item, SaveAsNewRevision is cleared and the
                        // form is saved as an ordinary save.
                        if (flag == -1)
                        {
                            SaveAsNewRevision = false;

                            Lineitems lineitemsForm = (Lineitems)((HostWindow)this.radDock1.ActiveWindow).Content;
                            radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                            lineitemsForm.Save();
                            radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                        }
                        else
                        {
                            // Otherwise the grid is scanned for the first row whose line item is
                            // open, and only then is the active form saved. If no row matches an
                            // open window, nothing is saved on this path.
                            for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                            {
                                foreach (DockWindow win in raddockLineitem.DockWindows.DocumentWindows)
                                {
                                    if (((HostWindow)win).Content is Lineitems && ((Lineitems)((HostWindow)win).Content).LineItemBL.ProjectID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.UserID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.LineItemID == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value) && ((Lineitems)((HostWindow)win).Content).LineItemBL.RevNo == Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value))
                                    {
                                        RevisionManager mngr = new RevisionManager(CommonAL.RevisionFor.LineItem);
                                        Lineitems lineitemsForm = (Lineitems)((HostWindow)this.radDock1.ActiveWindow).Content;

                                        radDropDownButtonElement2.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                                        lineitemsForm.Save();
                                        ((Control)lineitemsForm.txtRevision).Text = LineItemDisplayRev.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                        radDropDownButtonElement2.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
                                        // Setting i to RowCount together with break ends both
                                        // loops after the first match.
                                        i = CommonAL.ProjectManager.radGridLineitems.RowCount;
                                        break;

                                    }
                                }
                            }

                        }
                        // After the save, the revision list for the selected line item is rebuilt.
                        // The maximum line-item and project revisions are refreshed so the reload
                        // handler compares against the new limits.
                        DataRow[] dv = CommonAL.MainForm.dtLi.Select("LineItemGUID = '" + Convert.ToString(radDDLList.SelectedValue) + "'");
                        DataTable dt = CommonBL.GetlineitembyProjectRevNo(Convert.ToString(dv[0]["ProjectGUID"]), Convert.ToInt32(dv[0]["UserID"]), Convert.ToString(dv[0]["LineItemGUID"]));
                        CommonAL.MainForm.MaxRevision = CommonBL.GetMaxRevFromLineitem(Convert.ToString(dv[0]["ProjectGUID"]), Convert.ToInt32(dv[0]["UserID"]), Convert.ToString(dv[0]["LineItemGUID"]));
                        CommonAL.MainForm.MaxProjectRevision = CommonBL.GetMaxRevFromProject(Convert.ToInt32(dv[0]["UserID"]), Convert.ToString(dv[0]["ProjectGUID"]));
                        // The DefaultView is sorted by DisplayRevNo descending, so the newest
                        // revision is listed first.
                        dt.DefaultView.Sort = "DisplayRevNo Desc";
                        // SelectedValueChanged is detached while the list is rebound, so resetting
                        // DataSource does not trigger a reload of the document. Setting DataSource
                        // to null first drops the old binding.
                        radddlLineItemRevisions.SelectedValueChanged -= new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);
                        radddlLineItemRevisions.DataSource = null;
                        radddlLineItemRevisions.DataSource = dt;
                        // Display and value members are both DisplayRevNo, the "projectRev.rev"
                        // string that the selection handler splits.
                        radddlLineItemRevisions.DisplayMember = "DisplayRevNo";
                        radddlLineItemRevisions.ValueMember = "DisplayRevNo";
                        radddlLineItemRevisions.SelectedValueChanged += new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);
                        CommonAL.ProjectManager.RefreshLineItem();
                    }

                    // This check applies to both the project and line-item paths. It also rebuilds
                    // navigation once a line item has been saved.
                    if (IsLISaved == true)
                    {
                        radMenuItemSaveasRevision.Enabled = true;
                        radMenuItemSaveasRevisionComp.Enabled = true;
                        radrbtnLeadtime.Enabled = true;
                        IsNewLineItem = false;
                        BindNavigation();
                    }
                }
            }
        }
        #endregion
    }
}
