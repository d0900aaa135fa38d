/*
 * Handles the main form's ribbon buttons that act on whichever docked window is active: clearing
 * component defaults and calculating on a Lineitems form, adding or removing its component pages,
 * and copying or deleting projects or line items in a ProjectManager form. Each handler finds its
 * target by casting the content of radDock1's active HostWindow. Most handlers switch the cursor
 * to AppStarting and report progress through CommonAL.SetStatusText. The real work is passed to
 * methods on the form and its LineItemBL or to BL.CPQ static helpers. Deletes check open document
 * windows and, with networking enabled, lock state before any data changes, and they ask for
 * confirmation only when the active profile's ConfirmOnDeletion is set. The Calculate handler
 * raises a set of flags on the Lineitems form and its LineItemBL before activeform.Calculate and
 * lowers them at set points afterwards.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using RE = RuleEngine;
using PdfSharp;

namespace AL.CPQ.Forms
{
    using Common = Shared.CommonShared;

    public partial class MainForm : RadRibbonForm
    {
        public void radButtonClearDefaultAll_Click(object sender, EventArgs e)
        {
            // The cursor is restored at the end of the method whether or not there is anything to
            // clear.
            Cursor.Current = Cursors.AppStarting; 
            // The active dock window must host a Lineitems form; the direct casts throw
            // InvalidCastException otherwise, before any state has changed.
            Lineitems activeform = (Lineitems)((HostWindow)radDock1.ActiveWindow).Content;

            // With one page or none, nothing is cleared and only the cursor is reset.
            if (activeform.rpvComponent.Pages.Count > 1)
            {
                CommonAL.SetStatusText("Clearing Component(s) Defaults...");

                // Starts at index 1, so the first page is skipped. Each later page's Tag is used
                // as an index into LineItemBL.Components through an unboxing cast, which needs the
                // Tag to hold a boxed int. Converted, the same Tag is also the key for removing
                // that page's costing and spare parts.
                for (int i = 1; i < activeform.rpvComponent.Pages.Count; i++)
                {
                    // Clears values whose status is DEFAULT, NOVALUE or Assigned; values with any
                    // other status stay on the component.
                    activeform.LineItemBL.Components[(int)activeform.rpvComponent.Pages[i].Tag].Clear(new Common.SpecStatus[] { Common.SpecStatus.DEFAULT, Common.SpecStatus.NOVALUE, Common.SpecStatus.Assigned });
                    activeform.RemoveCosting(Convert.ToInt32(activeform.rpvComponent.Pages[i].Tag));
                    activeform.RemoveSparePart(Convert.ToInt32(activeform.rpvComponent.Pages[i].Tag));
                }

                // Rules are re-evaluated once for the whole line item after every page has been
                // cleared, not once per component.
                RE.RuleEngine.EvaluateRules(activeform.LineItemBL, true, false);

                #region Setting Isspecial for one that are unavailable in the valid SpecOption

                // Spec rows are only touched when the grid is bound, and the option validity is
                // read after the rule evaluation above.
                if (activeform.rgvSpecSet.DataSource != null)
                {
                    for (int i = 0; i < activeform.rgvSpecSet.Rows.Count; i++)
                    {
                        BL.Common.Spec spec = (BL.Common.Spec)activeform.rgvSpecSet.Rows[i].DataBoundItem;

                        // A ValueId of 0 means there is no value to check, so the spec is skipped.
                        // For a spec with ValueId 12 whose option with ValueId 12 has isValid
                        // false, IsSpecial becomes true. If no option matches, the spec is left
                        // unchanged.
                        if (spec.ValueId != 0)
                        {
                            foreach (BL.Common.SpecOption specOption in spec.SpecOptionSet)
                            {
                                if (spec.ValueId == specOption.ValueId)
                                {
                                    spec.IsSpecial = !specOption.isValid;
                                    // Both loaded flags are reset along with IsSpecial, so the
                                    // attribute text is not treated as already loaded for a spec
                                    // whose special state may have changed.
                                    spec.IsAttStrLoaded = false;
                                    spec.IsAttValueStrLoaded = false;
                                }
                            }
                        }
                    }
                }

                #endregion Setting Isspecial for one that are unavailable in the valid SpecOption

                #region assigning the current row to the same attribute row that was present before the clear all
                // Re-selects the first row whose AttribId matches the spec of the current row and
                // scrolls it into view, keeping the user on the same attribute after the clear.
                if (activeform.rgvSpecSet.DataSource != null)
                {
                    if (activeform.rgvSpecSet.CurrentRow != null)
                    {
                        BL.Common.Spec spec = (BL.Common.Spec)activeform.rgvSpecSet.CurrentRow.DataBoundItem;

                        if (spec != null)
                        {
                            for (int i = 0; i < activeform.rgvSpecSet.Rows.Count; i++)
                            {
                                BL.Common.Spec spec2 = (BL.Common.Spec)activeform.rgvSpecSet.Rows[i].DataBoundItem;
                                if (spec2.AttribId == spec.AttribId)
                                {
                                    activeform.rgvSpecSet.CurrentRow = activeform.rgvSpecSet.Rows[i];
                                    activeform.SetGridCurrentRowEnsureVisible();
                                    break;
                                }
                            }
                        }
                    }
                 }
                #endregion

                // The master template is refreshed so the grid redraws the spec values changed
                // above.
                activeform.rgvSpecSet.MasterTemplate.Refresh();

                activeform.LineItemBL.LineNum_FlowCoefficient = 0;
                activeform.LineItemBL.ReferenceNum_FlowCoefficient = 0;

                // Common.bClickClearAll is a static flag on the shared type; it is set here and
                // not reset in this method, so other code still sees it after the handler returns.
                Common.bClickClearAll = true;

                // Service condition outputs are cleared before the flow curve is rebound from the
                // cleared line item.
                activeform.rgvServiceConditions_ClearOutPuts();
                activeform.BindFlowCurve();

                // Size and DSV are reset only when a control valve component exists (id not -1),
                // the actuator assembly id is greater than 0, and both specs are present in
                // SpecSet. The two tests use different limits, so an actuator id of 0 does not
                // qualify.
                if (activeform.LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Common.ProductType.CONTROLVALVE)) != -1)
                {
                    if (activeform.LineItemBL.GetComponentIdOfCompType((int)Common.ProductType.ACTUATORASSEMBLY) > 0
                        && activeform.LineItemBL.SpecSet[Common.Attributes.Size] != null && activeform.LineItemBL.SpecSet[Common.Attributes.DSV] != null)
                    {
                        activeform.LineItemBL.SpecSet[Common.Attributes.Size].ValueId = 0;
                        activeform.LineItemBL.SpecSet[Common.Attributes.DSV].ValueId = 0;
                    }
                }

                CommonAL.SetStatusText("Ready.");
            }

            Cursor.Current = Cursors.Default;
        }

        private void rbtnComponentAdd_Click(object sender, EventArgs e)
        {
            // The active window must host a Lineitems form; all the work is passed to
            // ShowComponentAddScreen, and the status reads Ready once it returns.
            Cursor.Current = Cursors.AppStarting; 
            CommonAL.SetStatusText("Adding Components...");
            Lineitems activeform = (Lineitems)((HostWindow)(radDock1.ActiveWindow)).Content;
            activeform.ShowComponentAddScreen();
            CommonAL.SetStatusText("Ready");
            Cursor.Current = Cursors.Default;
        }

        private void rbtnComponentRemove_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            Lineitems activeform = (Lineitems)((HostWindow)(radDock1.ActiveWindow)).Content;
            // Nothing happens unless there is at least one page and the selected page is not the
            // form's default page.
            if(activeform.rpvComponent.Pages.Count>0)
            {
                RadPageViewPage page = activeform.rpvComponent.SelectedPage;
                if (page != activeform.rpvpDefault)
                {
                    CommonAL.SetStatusText("Removing component...");
                    // With ConfirmOnDeletion off, the selected page is removed directly, with no
                    // prompt and no removal of related components.
                    if (BL.CPQ.CommonBL.ActiveProfile.ConfirmOnDeletion == true)
                    {
                        // The label is taken from the shared RadMessageBox instance and given the
                        // page text with UseMnemonic off, so an ampersand in the page name shows
                        // as itself rather than as an access-key marker. Its Text is reused in the
                        // plain remove prompts below.
                        RadLabel label = (((RadMessageBox.Instance.Controls["radlabel1"]) as Telerik.WinControls.UI.RadLabel));
                        label.UseMnemonic = false;
                        label.Text = page.Text;

                        // Pages are matched by their Tag value. rpvComponent_PageRemoving takes
                        // values from the same space, which is why related components are removed
                        // below by their ProductId values.
                        if (Convert.ToInt32(page.Tag) == 62059)
                        {
                            // Both checks look at every component on the line item by ProductId,
                            // not at the pages.
                            bool pneumaticAirsetExist = activeform.LineItemBL.Components.Exists(c => c.ProductId == 71730);
                            bool pneumaticRelayExist = activeform.LineItemBL.Components.Exists(c => c.ProductId == 71956);

                            // In each YesNoCancel branch below, Yes removes the page and the
                            // related components, No removes only the page, and Cancel removes
                            // nothing. The selected page is always removed before the related
                            // components.
                            if (pneumaticAirsetExist == true && pneumaticRelayExist != false)
                            {
                                DialogResult dr = RadMessageBox.Show(Common.Translate("You are removing Pneumatic Single Effect: Do you want to remove Airset and Tubing & Fittings too ?"), Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                    activeform.rpvComponent_PageRemoving(71730, "MainForm");
                                    activeform.rpvComponent_PageRemoving(71956, "MainForm");
                                }
                                else if(dr == DialogResult.No)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                }
                            }
                            else if (pneumaticAirsetExist == true)
                            {
                                DialogResult dr = RadMessageBox.Show(Common.Translate("You are removing Pneumatic Single Effect: Do you want to remove Airset too ?"), Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                    activeform.rpvComponent_PageRemoving(71730, "MainForm");
                                }
                                else if (dr == DialogResult.No)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                }
                            }
                            else if (pneumaticRelayExist == true)
                            {
                                DialogResult dr = RadMessageBox.Show(Common.Translate("You are removing Pneumatic Single Effect: Do you want to remove Tubing & Fittings too ?"), Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                    activeform.rpvComponent_PageRemoving(71956, "MainForm");
                                }
                                else if (dr == DialogResult.No)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                }
                            }
                            else
                            {
                                // With no related component present, the prompt falls back to the
                                // plain question, where only Yes removes the page; No and Cancel
                                // both keep it.
                                if (RadMessageBox.Show("Do you want to remove '" + label.Text + "'?", Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question) == DialogResult.Yes)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                }
                            }
                        }
                        else if (Convert.ToInt32(page.Tag) == 76664 || Convert.ToInt32(page.Tag) == 76663)
                        {
                            // Both tag values share the same ProductId check for a related
                            // component.
                            bool SRVExist = activeform.LineItemBL.Components.Exists(c => c.ProductId == 72312);

                            if (SRVExist == true)
                            {
                                // Translate receives the already built sentence, including the
                                // name that Common.GetString returns for the tag.
                                DialogResult dr = RadMessageBox.Show(Common.Translate("You are removing " + Common.GetString(Convert.ToInt32(page.Tag)) + ": Do you want to remove SRV Actuator too ?"), Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                    activeform.rpvComponent_PageRemoving(72312, "MainForm");
                                }
                                else if (dr == DialogResult.No)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                }
                            }
                            else
                            {
                                if (RadMessageBox.Show("Do you want to remove '" + label.Text + "'?", Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question) == DialogResult.Yes)
                                {
                                    activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                                }
                            }
                        }
                        else if (RadMessageBox.Show("Do you want to remove '" + label.Text + "'?", Common.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question) == DialogResult.Yes)
                        {
                            activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                        }
                    }
                    else
                    {
                        // This path skips the checks for related components entirely.
                        activeform.rpvComponent_PageRemoving(Convert.ToInt32(page.Tag), "MainForm");
                    }
                    CommonAL.SetStatusText("Ready");
                }
            }
            // Runs on every path, including when nothing was removed.
            Cursor.Current = Cursors.Default;
        }

        private void rbtnCopy_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            // Copy only acts when the active window hosts a ProjectManager; otherwise it just
            // returns focus to the ribbon tab.
            if (((HostWindow)(radDock1.ActiveWindow)).Content is ProjectManager)
            {
                ProjectManager activeform = (ProjectManager)((HostWindow)(radDock1.ActiveWindow)).Content;
                RadGridView dg = activeform.ActiveGrid;

                CommonAL.SetStatusText("Copying Record(s)...");

                // The active grid decides what is copied: the current project row, or every
                // checked line item row.
                if (dg.Name == "radGridProjects")
                {
                    // Only the current row is copied. An empty grid copies nothing and leaves the
                    // status at Copying Record(s)....
                    if (dg.RowCount > 0)
                    {
                        string projectGUID = Convert.ToString(dg.CurrentRow.Cells["ProjectGUID"].Value);
                        int projectId = Convert.ToInt32(dg.CurrentRow.Cells["ProjectID"].Value);
                        int userId = Convert.ToInt32(dg.CurrentRow.Cells["UserID"].Value);
                        int projectRevNoOld = Convert.ToInt32(dg.CurrentRow.Cells["RevNo"].Value);
                        string projectName = Convert.ToString(dg.CurrentRow.Cells["ProjectName"].Value);


                        BL.CPQ.ProjectCommonOperation projectCommonOperation = new BL.CPQ.ProjectCommonOperation();

                        // CopyProject performs the whole copy from the five identifying values
                        // read from the current row, and its boolean result picks the status
                        // message.
                        bool copyStatus = projectCommonOperation.CopyProject(projectGUID, projectId, projectRevNoOld, projectName, userId);
                        if (copyStatus == true)
                        {
                            // checkandfocus is set to 2 only while BindGrid and GridFocus run and
                            // is put back to 0 right after.
                            activeform.checkandfocus = 2;
                            activeform.BindGrid();
                            activeform.GridFocus();
                            activeform.checkandfocus = 0;
                            CommonAL.SetStatusText("Record(s) Copied");
                        }
                        else
                        {
                            CommonAL.SetStatusText("Copying Project Failed.");
                        }
                    }
                }
                else if (dg.Name == "radGridLineitems")
                {
                    // These carry the new line item's identity from one copied revision to the
                    // next. They are declared outside the row loop, so their values also remain
                    // from one checked row to the next.
                    int lineitemid = 0;
                    string lineitemguid = string.Empty;

                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        // Each checked row fetches its line item together with its revisions as a
                        // DataTable through GetSelectedLineitemForCopy.
                        if (Convert.ToBoolean(dg.Rows[i].Cells["chkboxlineitem"].Value) == true)
                        {
                            DataTable lineitemswithrevision = BL.CPQ.CommonBL.GetSelectedLineitemForCopy(Convert.ToString(dg.Rows[i].Cells["ProjectGUID"].Value), Convert.ToInt32(dg.Rows[i].Cells["UserID"].Value), Convert.ToString(dg.Rows[i].Cells["LineItemGUID"].Value));

                            long itemsequence = 0;
                            int itemnumber = 0;

                            // The starting item sequence and item number are fetched once per
                            // checked row, from the first returned row's project and user. When no
                            // rows come back, both stay 0 and the loop below copies nothing.
                            if (lineitemswithrevision.Rows.Count > 0)
                            {
                                itemsequence = BL.CPQ.CommonBL.GetMaxitem(Convert.ToString(lineitemswithrevision.Rows[0]["ProjectGUID"]), Convert.ToInt32(lineitemswithrevision.Rows[0]["UserID"]));
                                itemnumber = BL.CPQ.CommonBL.GetMaxitemNumber(Convert.ToString(lineitemswithrevision.Rows[0]["ProjectGUID"]), Convert.ToInt32(lineitemswithrevision.Rows[0]["UserID"]));
                            }

                            // Revisions are processed from the last table row back to the first.
                            // The copy of the selected revision saves its new GUID, and every copy
                            // saves its new LineItemID, so revision copies processed after it are
                            // attached to that new line item.
                            for (int k = lineitemswithrevision.Rows.Count - 1; k >= 0; k--)
                            {
                                BL.CPQ.LineItemBL LItemBL = new BL.CPQ.LineItemBL(Common.FormMode.COPY, Convert.ToInt32(lineitemswithrevision.Rows[k]["ProjectID"]), Convert.ToInt32(lineitemswithrevision.Rows[k]["UserID"]), Convert.ToInt32(lineitemswithrevision.Rows[k]["LineItemID"]), Convert.ToInt32(lineitemswithrevision.Rows[k]["RevNo"]), Convert.ToInt32(lineitemswithrevision.Rows[k]["ProjectRevNo"]), Convert.ToString(lineitemswithrevision.Rows[k]["ProjectGUID"]), Convert.ToString(lineitemswithrevision.Rows[k]["LineItemGUID"]));
                                // revNo and projectrevNo come from the selected grid row, not from
                                // the revision row being copied.
                                LItemBL.revNo = Convert.ToInt32(dg.Rows[i].Cells["RevNo"].Value);
                                LItemBL.projectrevNo = Convert.ToInt32(dg.Rows[i].Cells["ProjectRevNo"].Value);

                                // Each copy gets a fresh SeqNo and is unlocked. Whatever the
                                // source row held, it is assigned to the logged-in user as
                                // preparer, last modifier and owner.
                                LItemBL.SeqNo = BL.CPQ.CommonBL.GetMaxSeqNo(LItemBL.ProjectBL.ProjectGUID, LItemBL.ProjectBL.UserID);
                                LItemBL.Islocked = false;
                                LItemBL.PreparedBy = BL.CPQ.CommonBL.GetUserFullName(Common.LoginUserId);
                                LItemBL.LastModifiedBy = BL.CPQ.CommonBL.GetUserFullName(Common.LoginUserId);
                                LItemBL.lockedby = 0;
                                LItemBL.UserID = Common.LoginUserId;
                                CommonAL.ProjectManager.checkandfocus = 1;
                                // Item takes the current sequence, and the sequence then advances,
                                // so each revision gets its own Item while ItemNumber stays the
                                // same for all of them. For example, a starting sequence of 5 with
                                // three revisions gives Items 5, 6 and 7, all sharing one
                                // ItemNumber.
                                LItemBL.Item = Convert.ToInt32(itemsequence);
                                LItemBL.ItemNumber = Convert.ToString(itemnumber);
                                itemsequence++;
                                // A row whose RevNo and ProjectRevNo both equal the selected grid
                                // row's is copied as a new line item. Any other row is copied as a
                                // revision, using the id and GUID saved from earlier iterations.
                                if ((Convert.ToInt32(lineitemswithrevision.Rows[k]["RevNo"]) == Convert.ToInt32(dg.Rows[i].Cells["RevNo"].Value)) && (Convert.ToInt32(lineitemswithrevision.Rows[k]["ProjectRevNo"]) == Convert.ToInt32(dg.Rows[i].Cells["ProjectRevNo"].Value)))//copying the selected revision of the lineitem
                                {
                                    LItemBL.IsForCopyLineitem = false;
                                }
                                else// copying lineitems with revisions that's why incremental
                                {
                                    LItemBL.IsForCopyLineitem = true;
                                    LItemBL.IsForCopyRevision = true;
                                    LItemBL.LineItemID = lineitemid;
                                    LItemBL.LineItemGUID = lineitemguid;
                                }
                                //// Status Change New Line Item

                                LItemBL.LineItemStatus = Convert.ToInt32(Common.LineitemStatus.NEW);
                                // Copy must run before the id and GUID are read back below,
                                // because the values read after it are what later revisions attach
                                // to.
                                LItemBL.Copy();
                                if ((Convert.ToInt32(lineitemswithrevision.Rows[k]["RevNo"]) == Convert.ToInt32(dg.Rows[i].Cells["RevNo"].Value)) && (Convert.ToInt32(lineitemswithrevision.Rows[k]["ProjectRevNo"]) == Convert.ToInt32(dg.Rows[i].Cells["ProjectRevNo"].Value)))//copying the selected revision of the lineitem
                                {
                                    lineitemguid = LItemBL.LineItemGUID;
                                }
                                lineitemid = LItemBL.LineItemID;
                            }
                        }
                    }
                    // Both rebinds run even when no row was checked.
                    activeform.BindLineitemGrid();
                    radDDLListBind();
                }
            }
            ribbonTab1.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void rbtnDelete_Click(object sender, EventArgs e)
        {
            // Delete acts only on a ProjectManager window whose active grid has rows; otherwise
            // only the focus steps at the end run.
            if (((HostWindow)(radDock1.ActiveWindow)).Content is ProjectManager)
            {
                ProjectManager activeform = (ProjectManager)((HostWindow)(radDock1.ActiveWindow)).Content;
                RadGridView dg = activeform.ActiveGrid;

                if (dg.RowCount > 0)
                {
                    Cursor.Current = Cursors.AppStarting;

                    if (dg.Name == "radGridProjects")
                    {
                        // The dock is found through the open form named MainForm and its control
                        // named radDock1, not through this instance's field.
                        Form mainForm = Application.OpenForms["MainForm"];
                        RadDock thisdock = (RadDock)mainForm.Controls["radDock1"];

                        string projectGUID = Convert.ToString(dg.CurrentRow.Cells["ProjectGUID"].Value);       
                        int projectID = Convert.ToInt32(dg.CurrentRow.Cells["ProjectID"].Value);
                        int userId = Convert.ToInt32(dg.CurrentRow.Cells["UserID"].Value);                     
                        // A project cannot be deleted while a ModifyProject window for the same
                        // user and project id is open. The first such window is brought into view,
                        // and the handler returns before any data changes.
                        foreach (DockWindow doc in thisdock.DockWindows.DocumentWindows)
                        {                           
                            if (((HostWindow)(doc)).Content is ModifyProject && ((ModifyProject)((HostWindow)(doc)).Content).ProjectBL.UserID == Convert.ToInt32(dg.CurrentRow.Cells["UserID"].Value) && ((ModifyProject)((HostWindow)(doc)).Content).ProjectBL.ProjectID == Convert.ToInt32(dg.CurrentRow.Cells["ProjectID"].Value))
                            {
                                Cursor.Current = Cursors.Default;
                                RadMessageBox.Show("The action can't be completed because project is already open.", Common.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                                doc.EnsureVisible();
                                return;
                            }
                        }

                        // The same check runs for open Lineitems windows of that project and user,
                        // whatever line item or revision they show.
                        foreach (DockWindow doc in thisdock.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)(doc)).Content is Lineitems && ((Lineitems)((HostWindow)(doc)).Content).LineItemBL.ProjectID == Convert.ToInt32(dg.CurrentRow.Cells["ProjectID"].Value) && ((Lineitems)((HostWindow)(doc)).Content).LineItemBL.UserID == Convert.ToInt32(dg.CurrentRow.Cells["UserID"].Value))
                            {
                                Cursor.Current = Cursors.Default;
                                RadMessageBox.Show("The action can't be completed because line item is already open.", Common.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                                doc.EnsureVisible();
                                return;
                            }
                        }

                        // The cursor is reset before the lock checks, so the message boxes that
                        // follow show the default cursor.
                        Cursor.Current = Cursors.Default;
                       
                        // Lock checks only run with networking enabled. Deletion is blocked only
                        // when ProjectLocked reads exactly "True" and ProjectLockedBy is a
                        // different user, so a project locked by the logged-in user can still be
                        // deleted.
                        if (Common.IsNetworkEnabled == true)
                        {
                            DataTable projectLockedStatusInfo = BL.CPQ.CommonBL.GetProjLockedStatus(projectGUID, Convert.ToInt32(dg.CurrentRow.Cells["RevNo"].Value));

                            if ((Convert.ToString(projectLockedStatusInfo.Rows[0]["ProjectLocked"]) != "") && (Convert.ToString(projectLockedStatusInfo.Rows[0]["ProjectLocked"]) == "True") && (Convert.ToInt32(projectLockedStatusInfo.Rows[0]["ProjectLockedBy"]) != Common.LoginUserId))
                            {
                                RadMessageBox.Show("Project is in Locked state! delete operation cannot be performed !", Common.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                                return;
                            }
                        }
                        
                        #region Checking If LineItem Are In Lock State Before Deleting Project

                        bool LockState = false;

                        if (Common.IsNetworkEnabled == true)
                        {
                            // A READ-mode LineItemBL with line item id 0 and an empty GUID is used
                            // only to list the project's line items for this revision. The scan
                            // stops at the first row whose LILocked is set.
                            BL.CPQ.LineItemBL lineItemBL = new BL.CPQ.LineItemBL(Common.FormMode.READ, projectID, userId, 0, 0, Convert.ToInt32(dg.CurrentRow.Cells["RevNo"].Value), projectGUID, "");

                            lineItemBL.GetList();

                            if (lineItemBL.RowCount > 0)
                            {
                                for (int i = 0; i < lineItemBL.RowCount; i++)
                                {
                                    lineItemBL.CurrentRow = i;
                                    // A null or empty LILocked counts as unlocked;
                                    // Convert.ToBoolean is only reached for a non-empty value.
                                    if ((object)lineItemBL["LILocked"] != null && Convert.ToString(lineItemBL["LILocked"]) != "" && Convert.ToBoolean(lineItemBL["LILocked"]) == true)
                                    {
                                        LockState = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // LockState can only become true with networking enabled. Returning here
                        // also skips the focus steps at the end of the handler.
                        if (LockState == true)
                        {
                            RadMessageBox.Show("One or more lineItem is in Locked state! delete operation cannot be performed !", Common.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                            return;
                        }
                        #endregion

                         // The proposal revision is deleted along with the project on both paths.
                         if (BL.CPQ.CommonBL.ActiveProfile.ConfirmOnDeletion == true)
                        {    
                            this.DialogResult = RadMessageBox.Show("Do you want to delete selected project ? ", Common.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);  
                            if (this.DialogResult == DialogResult.Yes)
                            {
                                // The project is deleted first, and then DeleteProposalRevision
                                // runs with the same GUID and user id.
                                DeleteProjectInDelete_Click(activeform, projectGUID, projectID, userId);
                                BL.CPQ.CommonBL.DeleteProposalRevision(projectGUID, userId);
                            }
                            else
                            {
                                CommonAL.SetStatusText("Ready");
                            }
                        }
                        else
                        {
                            DeleteProjectInDelete_Click(activeform, projectGUID, projectID, userId);
                            BL.CPQ.CommonBL.DeleteProposalRevision(projectGUID, userId);
                        }
                    }
                    else if (dg.Name == "radGridLineitems")
                    {
                        // Each row checked in the first column is validated in turn. An open
                        // Lineitems window with the same project, user, line item id and revision
                        // stops the handler, and with networking enabled the first locked line
                        // item ends the scan.
                        bool isLineItemLocked = false;
                        for (int i = 0; i < dg.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dg.Rows[i].Cells[0].Value) == true)
                            {
                                Form mainForm = Application.OpenForms["MainForm"];
                                RadDock thisdock = (RadDock)mainForm.Controls["radDock1"];

                                foreach (DockWindow doc in thisdock.DockWindows.DocumentWindows)
                                {
                                    if (((HostWindow)(doc)).Content is Lineitems && ((Lineitems)((HostWindow)(doc)).Content).LineItemBL.ProjectID == Convert.ToInt32(dg.Rows[i].Cells["ProjectID"].Value) && ((Lineitems)((HostWindow)(doc)).Content).LineItemBL.UserID == Convert.ToInt32(dg.Rows[i].Cells["UserID"].Value) && ((Lineitems)((HostWindow)(doc)).Content).LineItemBL.LineItemID == Convert.ToInt32(dg.Rows[i].Cells["LineItemID"].Value) && ((Lineitems)((HostWindow)(doc)).Content).LineItemBL.RevNo == Convert.ToInt32(dg.Rows[i].Cells["RevNo"].Value))
                                    {
                                        Cursor.Current = Cursors.Default;
                                        RadMessageBox.Show("The action can't be completed because line item is still open.", Common.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                                        doc.EnsureVisible();
                                        Cursor.Current = Cursors.Default;
                                        return;
                                    }

                                }

                                if (Common.IsNetworkEnabled == true)
                                {
                                    // The lock state is looked up by the row's LineItemGUID.
                                    if (BL.CPQ.CommonBL.IsLineItemLocked(Convert.ToString(dg.Rows[i].Cells["LineItemGUID"].Value)) == true)
                                    {
                                        isLineItemLocked = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (isLineItemLocked == true)
                        {
                            RadMessageBox.Show("The action can't be completed because one or more LineItem is in locked state.", Common.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                            return;
                        }

                        // The delete goes ahead only if at least one row is ticked in the
                        // chkboxlineitem column; with none ticked, no prompt appears and nothing
                        // is deleted.
                        bool isLineitemSelected = false;
                        for (int i = 0; i < dg.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dg.Rows[i].Cells["chkboxlineitem"].Value) == true)
                            {
                                isLineitemSelected = true;
                                break;
                            }
                        }

                        if (isLineitemSelected == true)
                        {
                            if (BL.CPQ.CommonBL.ActiveProfile.ConfirmOnDeletion == true)
                            {
                                this.DialogResult = RadMessageBox.Show("Do you want to delete selected Line Item(s) ?", Common.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                                if (this.DialogResult == DialogResult.Yes)
                                {
                                    // DeleteLineItemsInDelete_Click receives the grid itself and
                                    // works from its rows. radDDLListBind runs only after an
                                    // actual delete.
                                    DeleteLineItemsInDelete_Click(activeform, dg);
                                    radDDLListBind();
                                }
                                else
                                {
                                    CommonAL.SetStatusText("Ready");
                                }
                            }
                            else
                            {
                                DeleteLineItemsInDelete_Click(activeform, dg);
                                radDDLListBind();
                            }
                        }
                    }
                }
            }
            // Reached only when no check returned early: the delete button is made unfocusable and
            // focus moves to the ribbon tab.
            rbtnDelete.CanFocus = false;
            ribbonTab1.Focus();
        }

        private void rbtnProjectManager_Click(object sender, EventArgs e)
        {
            showProjectManager();
        }
        #region Calculate
        /// <summary>
        /// The flags set before Calculate are cleared again after it succeeds. If Calculate returns
        /// false, those flags are cleared and the method returns without running the steps below.
        /// </summary>
        public void rbtnCalculate_Click(object sender, EventArgs e)
        {
            CommonAL.SetStatusText("Calculating...");
            Cursor.Current = Cursors.AppStarting;

            // The active window must host a Lineitems form. SetDesignData runs after
            // IsActCalcClicked is raised and before Calculate, so Calculate works on the design
            // data gathered with that flag set.
            Lineitems activeform = (Lineitems)((HostWindow)(radDock1.ActiveWindow)).Content;
            activeform.LineItemBL.IsActCalcClicked = true;
            activeform.SetDesignData();
            activeform.avoidDefaultPreferenceSel = true;
            activeform.LineItemBL.IsAutoValveSeriesAdded = false;
            activeform.LineItemBL.IsCalledFromCalculateButton = true;
            activeform.callSetDefault_ClearDefault = true;
            // On failure the cursor and status are restored as well, and IsAutoValveSeriesAdded
            // keeps the false it was given above.
            if (!activeform.Calculate())
            {
                activeform.LineItemBL.IsActCalcClicked = false;
                activeform.avoidDefaultPreferenceSel = false;
                activeform.LineItemBL.IsCalledFromCalculateButton = false;
                activeform.callSetDefault_ClearDefault = false;
                Cursor.Current = Cursors.Default;
                CommonAL.SetStatusText("Ready");
                return;
            }
            // On success, avoidDefaultPreferenceSel and callSetDefault_ClearDefault are lowered
            // and IsPipeSizeIncremental is cleared before DesignDataEvaluateRules.
            // IsCalledFromCalculateButton stays raised until that evaluation finishes.
            activeform.callSetDefault_ClearDefault = false;
            activeform.avoidDefaultPreferenceSel = false;
            activeform.LineItemBL.IsPipeSizeIncremental = false;
            activeform.DesignDataEvaluateRules();
            activeform.LineItemBL.IsCalledFromCalculateButton = false;

            // The second design-data pass runs only when there is more than one page and both a
            // control valve and an actuator assembly component are present (each id not -1). It
            // runs with IsCalculateClicked raised.
            if (activeform.rpvComponent.Pages.Count > 1 && activeform.LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Common.ProductType.CONTROLVALVE)) != -1 && activeform.LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Common.ProductType.ACTUATORASSEMBLY)) != -1)
            {
                activeform.LineItemBL.IsCalculateClicked = true;
                activeform.SetDesignData();
                activeform.DesignDataEvaluateRules();
            }
            // IsCalculateClicked is cleared on every success path, whether or not the second pass
            // ran.
            activeform.LineItemBL.IsCalculateClicked = false;
            // The costing image is updated only after all rule evaluation for this calculation is
            // done.
            activeform.rpvpCostingImage(true);

            // The cursor is reset before the actuator options are rebound and ActuatorCal runs, so
            // those steps run with the default cursor.
            Cursor.Current = Cursors.Default;
            activeform.RebindActSpecOptions();
            activeform.ActuatorCal();
            // The Calculate button fill is reset to transparent only on the success path.
            rbtnCalculate.ButtonFillElement.BackColor = System.Drawing.Color.Transparent;
            CommonAL.SetStatusText("Calculation(s) Performed");            
           
        }
        #endregion
    }
}
