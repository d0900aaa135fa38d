/*
 * Handles the main form's ribbon commands: creating a new project or line item document, saving,
 * switching themes, user preferences, and the clear and set-default buttons that act on the line
 * item in the active dock window. New documents are wrapped by radDock1 as right-docked document
 * tabs, and only one ModifyProject or one Lineitems document may be open at a time. The save
 * handlers save the active or every document, then refresh the ProjectManager grids and call
 * RefreshRadDock. The clear and default handlers take the active window's content as Lineitems,
 * where each component page's Tag holds its component id, then rerun rules, calculations and
 * bindings. State is shared through static CommonShared flags and the CommonAL.ProjectManager and
 * CommonAL.MainForm instances.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

using Shared;
using BL.CPQ;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using BL.Common;
using BL;
using DL;
using System.Data.Sql;
using UOMConversion;
using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        /// <summary>
        /// Runs as the New dropdown closes. ClickedItem is null when the menu closes without a
        /// choice, and then nothing happens. Otherwise the item's Text picks the branch, and any
        /// text other than "Project" or "Line Item" falls through with no effect.
        /// </summary>
        public void radDropDownButtonElement1_DropDownClosing(object sender, RadPopupClosingEventArgs args)
        {
            if (((RadDropDownButtonElement)sender).DropDownMenu.ClickedItem != null)
                switch (((RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text)
                {
                    case "Project":

                        // Finds the dock through Application.OpenForms and the control name
                        // "radDock1", then scans its document windows so a second project document
                        // is never created while one is already open.
                        Form form = System.Windows.Forms.Application.OpenForms["MainForm"];

                        RadDock dock = (RadDock)(dynamic)form.Controls["radDock1"];
                        foreach (DockWindow dw in dock.DockWindows.DocumentWindows)
                        {
                            if (((HostWindow)(dynamic)dw).Content is ModifyProject)
                            {
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                // The handler is detached before the modal message box and
                                // attached again after it, so the popup can't run this method
                                // again while the box is up. Both paths return with exactly one
                                // subscription in place.
                                radDropDownButtonElement1.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement1_DropDownClosing);
                                Telerik.WinControls.RadMessageBox.Show("The action can't be completed because project is already open.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                                dw.EnsureVisible();
                                radDropDownButtonElement1.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement1_DropDownClosing);
                                return;
                            }
                        }
                        // The new ModifyProject gets a ProjectBL in New mode for the logged-in
                        // user, with zero ids and an empty string, so it starts with no existing
                        // project record behind it.
                        IsNewProject = true;
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                        ModifyProject modifyProject = new ModifyProject(new ProjectBL(CommonShared.FormMode.New, CommonShared.LoginUserId, 0, 0, ""));
                        CommonAL.SetStatusText("Creating New....");
                        modifyProject.Text = "New Project";
                        // DockControl wraps the form in a HostWindow as a document tab docked
                        // right. Show and EnsureVisible then bring that tab to the front before
                        // the wait cursor is reset.
                        HostWindow hostWindow = radDock1.DockControl(modifyProject, DockPosition.Right, DockType.Document);
                        modifyProject.Show();
                        hostWindow.EnsureVisible();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        break;

                    case "Line Item":
                        // A line item always needs a selected project. The new LineItemBL takes
                        // the project id from cell 0, plus RevNo and ProjectGUID, from the current
                        // project row. With an empty project grid the menu choice does nothing.
                        if ((CommonAL.ProjectManager.radGridProjects.RowCount > 0))
                        {
                            Form form1 = System.Windows.Forms.Application.OpenForms["MainForm"];

                            RadDock dockMain = (RadDock)(dynamic)form1.Controls["radDock1"];
                            foreach (DockWindow dw in dockMain.DockWindows.DocumentWindows)
                            {
                                if (((HostWindow)(dynamic)dw).Content is Lineitems)
                                {
                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                    radDropDownButtonElement1.DropDownClosing -= new RadPopupClosingEventHandler(radDropDownButtonElement1_DropDownClosing);
                                    Telerik.WinControls.RadMessageBox.Show("The action can't be completed because line item is already open.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                                    dw.EnsureVisible();
                                    radDropDownButtonElement1.DropDownClosing += new RadPopupClosingEventHandler(radDropDownButtonElement1_DropDownClosing);
                                    return;
                                }
                            }

                            IsNewLineItem = true;
                            // Save-as-revision and lead-time commands are turned off while the
                            // new, unsaved line item is being created.
                            radMenuItemSaveasRevision.Enabled = false;
                            radMenuItemSaveasRevisionComp.Enabled = false;
                            radrbtnLeadtime.Enabled = false;
                            // create line item in new window rather than in ModifyProject
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                            Lineitems lineitems = new Lineitems(new LineItemBL(CommonShared.FormMode.New, Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells[0].Value), CommonShared.LoginUserId, 0, 0, Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value), Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value), ""));
                            CommonAL.SetStatusText("Creating New....");
                            lineitems.Text = "New Line Item";

                            #region FS Changes    
                            // SelectedIndexChanged is detached while the list's data source is
                            // emptied and rebuilt, so radDDLList_SelectedIndexChanged does not run
                            // for each step. It is attached again only after SelectedIndex is set
                            // to -1, which leaves the list with nothing selected.
                            this.radDDLList.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radDDLList_SelectedIndexChanged);
                            this.radDDLList.DataSource = null;
                            dtLi.Rows.Clear();

                            // Rebuilds dtLi with one row per line item grid row, inserted at index
                            // i so the order matches the grid. Column 1 joins Tag and description
                            // with a dash: Tag "FV-101" and description "Inlet" give
                            // "FV-101-Inlet". Column 2 takes the project id from the current
                            // project row, not from the line item row.
                            for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                            {
                                if (CommonAL.MainForm != null)
                                {
                                    DataRow dr = CommonAL.MainForm.dtLi.NewRow();
                                    dr[0] = i;
                                    dr[1] = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["Tag"].Value) + "-" + Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineitemDescription"].Value);
                                    dr[2] = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                                    dr[3] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["UserID"].Value);
                                    dr[4] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value);
                                    dr[5] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value);
                                    dr[6] = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectRevNo"].Value);
                                    dr[7] = Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["Tag"].Value);
                                    dr[8] = CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineitemDescription"].Value;
                                    dr[9] = CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["ProjectGUID"].Value;
                                    dr[10] = CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value;
                                    CommonAL.MainForm.dtLi.Rows.InsertAt(dr, i);
                                }
                            }

                            this.radDDLList.DisplayMember = "Desc";
                            this.radDDLList.ValueMember = "LineItemGUID";
                            // An empty table is not bound; the list gets a null data source
                            // instead.
                            this.radDDLList.DataSource = dtLi.Rows.Count > 0 ? dtLi : null;

                            // These fields record the project context for the new line item.
                            // RevNo1 is set only when the line item grid has rows, so with none it
                            // keeps whatever value it held before.
                            this.ProjectID1 = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value);
                            this.UserID1 = Shared.CommonShared.LoginUserId;
                            if (CommonAL.ProjectManager.radGridLineitems.RowCount > 0)
                            {
                                this.RevNo1 = Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.CurrentRow.Cells["RevNo"].Value);
                            }
                            this.ProjectRevNo1 = Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value);

                            this.radDDLList.SelectedIndex = -1;
                            this.radDDLList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radDDLList_SelectedIndexChanged);

                            // The revisions list is emptied with its SelectedValueChanged handler
                            // detached, so clearing it does not start a revision load.
                            this.radddlLineItemRevisions.SelectedValueChanged -= new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);
                            this.radddlLineItemRevisions.DataSource = null;
                            this.radddlLineItemRevisions.SelectedValueChanged += new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);

                            #endregion

                            // IsCalledFromCreateNewLineItem is true only while DockControl runs.
                            // Code reached during docking can tell this is a new item, and the
                            // flag is false again before Show.
                            lineitems.LineItemBL.IsCalledFromCreateNewLineItem = true;
                            HostWindow lineItemHostWindow = radDock1.DockControl(lineitems, DockPosition.Right, DockType.Document);
                            lineitems.LineItemBL.IsCalledFromCreateNewLineItem = false;
                            lineitems.Show();
                            lineItemHostWindow.EnsureVisible();
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;


                        }
                        break;

                }
        }
        /// <summary>
        /// Each theme button passes a fixed theme name to ApplyTheme.
        /// </summary>
        private void rbtnOffice2010Blue_Click(object sender, EventArgs e)
        {
            ApplyTheme("Office2010Blue");
        }

        private void rbtnOffice2007_Click(object sender, EventArgs e)
        {
            ApplyTheme("Office2007");
        }

        private void rbtnOffice2010Silver_Click(object sender, EventArgs e)
        {
            ApplyTheme("Office2007Silver");
        }

        private void rbtnNew_Click(object sender, EventArgs e)
        {

            if (((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content is ProjectManager)
            {
                ProjectManager pm = (ProjectManager)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
            }

        }

        /// <summary>
        /// Saves the active MDI child if there is one, then the active dock document. A project
        /// save refreshes the project grid. A line item still in New mode after Save rebinds the
        /// line item grid; any other line item refreshes the whole grid.
        /// </summary>
        private void rbtnSave_Click(object sender, EventArgs e)
        {
            if (((MDIChild)this.ActiveMdiChild) != null)
                ((MDIChild)this.ActiveMdiChild).Save();


            if (((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content is ModifyProject)
            {
                ModifyProject mp = (ModifyProject)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
                mp.Save();
                CommonAL.ProjectManager.Refreshgrid();
            }
            else
            {
                if (((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content is Lineitems)
                {
                    Lineitems mp = (Lineitems)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
                    mp.Save();

                    // FormMode is read after Save.
                    if (mp.FormMode == CommonShared.FormMode.New)
                        CommonAL.ProjectManager.BindLineitemGrid();
                    else
                        CommonAL.ProjectManager.Refreshgrid();
                }
            }

            RefreshRadDock();

            CommonAL.SetStatusText("Record(s) Saved");
        }

        /// <summary>
        /// Saves every document window. Each window's content must be an MDIChild for the cast to
        /// succeed. A ModifyProject is marked as no longer needing a save only when
        /// CommonShared.IsProjectSave is set after its Save call.
        /// </summary>
        private void rbtnSaveAll_Click(object sender, EventArgs e)
        {
            foreach (DockWindow dw in radDock1.DockWindows.DocumentWindows)
            {
                ((MDIChild)((HostWindow)(dynamic)dw).Content).Save();

                if (((MDIChild)((HostWindow)(dynamic)dw).Content) is ModifyProject && Shared.CommonShared.IsProjectSave)
                {
                    ModifyProject mp = (ModifyProject)((MDIChild)((HostWindow)(dynamic)dw).Content);
                    mp.NeedSaving = false;
                }
            }
            // One grid refresh and focus change follow the whole loop, not each document.
            CommonAL.ProjectManager.Refreshgrid();
            CommonAL.ProjectManager.radGridProjects.Focus();

            RefreshRadDock();

            CommonAL.SetStatusText("Record(s) Saved");

        }

        private void radButtonElementMetro_Click(object sender, EventArgs e)
        {
            ApplyTheme("TelerikMetro");
        }

        private void radButtonElementMetroBlue_Click(object sender, EventArgs e)
        {
            ApplyTheme("TelerikMetroBlue");
        }

        private void radButtonElementMetroTouch_Click(object sender, EventArgs e)
        {
            ApplyTheme("TelerikMetroTouch");
        }

        private void radButtonVS2012Light_Click(object sender, EventArgs e)
        {
            ApplyTheme("VisualStudio2012Light");
        }

        /// <summary>
        /// The preferences dialog is modal. After it closes, the active profile id is reloaded for
        /// the logged-in user and the profile is loaded. IsPersonalizationCustom then chooses
        /// whether the line item grid columns come from user preferences or from the general
        /// preferences, before the grid is refreshed.
        /// </summary>
        private void rbtnCustomerPreferenece_Click(object sender, EventArgs e)
        {
            CommonAL.SetStatusText("Managing User Preferences...");
            UserPreferences frm = new UserPreferences();
            frm.ShowDialog();

            CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(CommonShared.LoginUserId);
            CommonBL.loadActiveProfile();
            if (CommonShared.IsPersonalizationCustom)
            {
                CommonAL.ProjectManager.LoadLineItemGridColumnsFromUserPreferences();
            }
            else
            {
                CommonAL.ProjectManager.LoadLineItemGridColumnsFromPreferences();
            }

            CommonAL.ProjectManager.Refreshgrid();

            CommonAL.SetStatusText("Ready");
        }

        private void rbtnProjectPreferences_Click(object sender, EventArgs e)
        {
            CommonAL.SetStatusText("Managing Project Preferences...");
        }



        /// <summary>
        /// Clears only the selected component page of the active line item. The active window's
        /// content must be a Lineitems. A page count above one means component pages exist beyond
        /// the first. A Tag of 0 means the selected page is not a component page, and then nothing
        /// is cleared.
        /// </summary>
        public void radbuttonClear_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.AppStarting;

            Lineitems li = (Lineitems)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;

            #region Original Clear button Code
            if (li.rpvComponent.Pages.Count > 1)
            {
                var id = Convert.ToInt32(li.rpvComponent.SelectedPage.Tag);
                if (id != 0)
                {
                    CommonAL.SetStatusText("Clearing component...");
                    // Special and custom trim are reset in both the static CommonShared flags and
                    // the line item's BL, and the check boxes are set from those values, so the
                    // three stay in step.
                    CommonShared.IsSpecialTrim = li.LineItemBL.IsSpecialTrim = false;
                    li.chkSpecialTrim.Checked = li.LineItemBL.IsSpecialTrim;
                    CommonShared.IsCustomTrim = li.LineItemBL.IsCustomTrim = false;
                    li.chkCustomPctOpen.Checked = CommonShared.IsCustomTrim;

                    li.LineItemBL.Components[id].Clear();
                    li.LineItemBL.CheckSpecSetForValidity(null);
                    // After the spec set changes, the loop makes current the first row whose Spec
                    // has the current row's AttribId, then scrolls it into view before the
                    // template is refreshed.
                    if (li.rgvSpecSet.CurrentRow != null)
                    {
                        BL.Common.Spec currentRowSpec = li.rgvSpecSet.CurrentRow.DataBoundItem as BL.Common.Spec;
                        if (currentRowSpec != null)
                        {
                            for (int i = 0; i < li.rgvSpecSet.Rows.Count; i++)
                            {
                                BL.Common.Spec spec = li.rgvSpecSet.Rows[i].DataBoundItem as BL.Common.Spec;
                                if (spec.AttribId == currentRowSpec.AttribId)
                                {
                                    li.rgvSpecSet.CurrentRow = li.rgvSpecSet.Rows[i];
                                    li.SetGridCurrentRowEnsureVisible();
                                    break;
                                }
                            }
                        }
                    }
                    li.rgvSpecSet.MasterTemplate.Refresh();

                    // After the component's specs are cleared, its costing and spare parts are
                    // removed and the flow coefficient line and reference numbers are zeroed.
                    // bClickClearAll is set before the service condition outputs are cleared and
                    // the flow curve is rebound.
                    li.RemoveCosting(id);
                    li.RemoveSparePart(id);
                    li.LineItemBL.LineNum_FlowCoefficient = 0;
                    li.LineItemBL.ReferenceNum_FlowCoefficient = 0;
                    CommonShared.bClickClearAll = true;
                    li.rgvServiceConditions_ClearOutPuts();
                    li.BindFlowCurve();

                    li.ClearActuatorSpecValues();

                    // The drawing picture is emptied, and both image pages are updated with true.
                    li.pictureBoxDrawing.Image = null;
                    li.rpvpDrawingImage(true);
                    li.rpvpCostingImage(true);

                    CommonAL.SetStatusText("Ready");
                }
            }
            #endregion

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills default values for the selected component page. IsActCalcClicked is set to true
        /// here and is not reset in this method.
        /// </summary>
        public void radButtonSetDefault_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            Lineitems li = (Lineitems)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
            li.LineItemBL.IsActCalcClicked = true;
            if (li.rpvComponent.Pages.Count > 1)
            {
                RadPageViewPage page = li.rpvComponent.SelectedPage;
                var id = Convert.ToInt32(page.Tag);
                if (id != 0)
                {
                    CommonAL.SetStatusText("Setting Defaults...");

                    // When the component of type 50002 exists, Calculate runs first with the
                    // set-defaults flags raised. Those flags are lowered and IsPipeSizeIncremental
                    // is cleared before DesignDataEvaluateRules, but callSetDefault_ClearDefault
                    // stays true until after that call.
                    int compCvFlowModel = li.LineItemBL.GetComponentIdOfCompType(50002); //lets check the control valve flow curve exists if not no actuator calculation is required
                    if (compCvFlowModel > 0)
                    {
                        li.callSetDefault_ClearDefault = true;
                        li.avoidDefaultPreferenceSel = true;
                        li.LineItemBL.IsCalledFromSetDefaults = true;
                        li.Calculate(); // Added for optimal cv calculation on first click.
                        li.LineItemBL.IsCalledFromSetDefaults = false;
                        li.avoidDefaultPreferenceSel = false;
                        li.LineItemBL.IsPipeSizeIncremental = false;
                        li.DesignDataEvaluateRules();
                        li.callSetDefault_ClearDefault = false;
                    }
                    // SetDefault is called with true for the one selected component.
                    li.LineItemBL.Components[id].SetDefault(true);

                    // The flow curve, actuator options and actuator calculation are redone only in
                    // the same case that ran Calculate above.
                    if (compCvFlowModel > 0)
                    {
                        li.BindFlowCurve();

                        li.RebindActSpecOptions();
                        li.ActuatorCal();
                    }
                  
                    li.BindCosting(true);
                    li.BindSparePart(true);

                    CommonAL.SetStatusText("Ready");
                }

                // making the focus on currently selected spec in specification tab
                idx_rgvSpecSet = 0;
                // idx_rgvSpecSet is reset to 0. Selecting the default page and then the original
                // page again makes the page view change pages back to the component. This happens
                // even when the selected page's Tag is 0.
                li.rpvComponent.SelectedPage = li.rpvpDefault;

                li.rpvComponent.SelectedPage = page;

                if (li.rgvSpecSet.DataSource != null)
                {
                    if (li.rgvSpecSet.CurrentRow != null)
                    {
                        BL.Common.Spec currentRowSpec = li.rgvSpecSet.CurrentRow.DataBoundItem as BL.Common.Spec;
                        if (currentRowSpec != null)
                        {
                            for (int i = 0; i < li.rgvSpecSet.Rows.Count; i++)
                            {
                                BL.Common.Spec spec = li.rgvSpecSet.Rows[i].DataBoundItem as BL.Common.Spec;
                                if (spec.AttribId == currentRowSpec.AttribId)
                                {
                                    li.rgvSpecSet.CurrentRow = li.rgvSpecSet.Rows[i];
                                    li.SetGridCurrentRowEnsureVisible();
                                    break;
                                }
                            }
                        }
                    }
                }
                li.rgvSpecSet.MasterTemplate.Refresh();
                li.rpvpDrawingImage(true);
                li.rpvpCostingImage(true);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears defaults on the selected component page. Unlike the Clear button, it passes Clear
        /// a list of three spec statuses, SpRE, SpVE and SpRV, and it then evaluates the rules
        /// across the whole line item.
        /// </summary>
        public void radButtonClearDefault_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            Lineitems li = (Lineitems)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
            if (li.rpvComponent.Pages.Count > 1)
            {
                var id = Convert.ToInt32(li.rpvComponent.SelectedPage.Tag);
                if (id != 0)
                {
                    CommonAL.SetStatusText("Clearing Defaults...");

                    li.LineItemBL.Components[id].Clear(new CommonShared.SpecStatus[] { CommonShared.SpecStatus.SpRE, CommonShared.SpecStatus.SpVE,CommonShared.SpecStatus.SpRV });

                    // when you clear default it has to go through rule engine and get effected by the rules with the attributes already selected by clicking defaults button.
                    RuleEngine.RuleEngine.EvaluateRules(li.LineItemBL, true);
                    // For every spec that still has a value selected (ValueId not 0), the option
                    // with that ValueId sets IsSpecial to the opposite of its isValid. Its
                    // attribute and value string flags are marked as not loaded.
                    if (li.rgvSpecSet.DataSource != null)
                    {
                        for (int i = 0; i < li.rgvSpecSet.Rows.Count; i++)
                        {
                            BL.Common.Spec spec = li.rgvSpecSet.Rows[i].DataBoundItem as BL.Common.Spec;

                            if (spec.ValueId != 0)
                            {
                                foreach (ISpecOption option in spec.SpecOptionSet)
                                {
                                    SpecOption op = option as SpecOption;

                                    if (spec.ValueId == op.ValueId)
                                    {
                                        spec.IsSpecial = !op.isValid;

                                        spec.IsAttStrLoaded = false;
                                        spec.IsAttValueStrLoaded = false;
                                    }
                                }
                            }

                        }
                    }
                    if (li.rgvSpecSet.DataSource != null)
                    {
                        if (li.rgvSpecSet.CurrentRow != null)
                        {
                            BL.Common.Spec currentRowSpec = li.rgvSpecSet.CurrentRow.DataBoundItem as BL.Common.Spec;

                            if (currentRowSpec != null)
                            {
                                for (int i = 0; i < li.rgvSpecSet.Rows.Count; i++)
                                {
                                    BL.Common.Spec spec = li.rgvSpecSet.Rows[i].DataBoundItem as BL.Common.Spec;
                                    if (spec.AttribId == currentRowSpec.AttribId)
                                    {
                                        li.rgvSpecSet.CurrentRow = li.rgvSpecSet.Rows[i];
                                        li.SetGridCurrentRowEnsureVisible();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    li.rgvSpecSet.MasterTemplate.Refresh();
                    // As with Clear, costing and spare parts for the component are removed, and
                    // the flow coefficient numbers are zeroed before the outputs are cleared.
                    li.RemoveCosting(id);
                    li.RemoveSparePart(id);
                    li.LineItemBL.LineNum_FlowCoefficient = 0;
                    li.LineItemBL.ReferenceNum_FlowCoefficient = 0;

                    CommonShared.bClickClearAll = true;
                    li.rgvServiceConditions_ClearOutPuts();
                    li.BindFlowCurve();
                    // Actuator spec values are cleared only when an ACT component is present
                    // (GetComponentIdOfCompType is not -1) and the type 50002 component id is
                    // positive.
                    if (li.LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.ACT) != -1
                        && li.LineItemBL.GetComponentIdOfCompType(50002) > 0)
                    {
                        li.ClearActuatorSpecValues();
                    }
                    CommonAL.SetStatusText("Ready");
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears every component page, starting at page index 1, so the first page is skipped.
        /// Trim flags and IsOrificePlateAccepted are reset first.
        /// </summary>
        public void radButtonClearAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            Lineitems li = (Lineitems)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
            if (li.rpvComponent.Pages.Count > 1)
            {
                CommonAL.SetStatusText("Clearing component(s)...");
                CommonShared.IsSpecialTrim = li.LineItemBL.IsSpecialTrim = false;
                li.chkSpecialTrim.Checked = li.LineItemBL.IsSpecialTrim;
                CommonShared.IsCustomTrim = li.LineItemBL.IsCustomTrim = false;
                li.chkCustomPctOpen.Checked = CommonShared.IsCustomTrim;
                li.LineItemBL.IsOrificePlateAccepted = 0;
                for (int i = 1; i < li.rpvComponent.Pages.Count; i++)
                {
                    // The (int) cast unboxes Tag, so Tag must hold a boxed int here, while the
                    // costing and spare part calls use Convert.ToInt32.
                    li.LineItemBL.Components[(int)li.rpvComponent.Pages[i].Tag].Clear();
                    li.RemoveCosting(Convert.ToInt32(li.rpvComponent.Pages[i].Tag));
                    li.RemoveSparePart(Convert.ToInt32(li.rpvComponent.Pages[i].Tag));


                }
                // Rules are evaluated once, after every component has been cleared, rather than
                // once for each page.
                RuleEngine.RuleEngine.EvaluateRules(li.LineItemBL, true);

                li.LineItemBL.LineNum_FlowCoefficient = 0;
                li.LineItemBL.ReferenceNum_FlowCoefficient = 0;
                CommonShared.bClickClearAll = true;
                li.rgvServiceConditions_ClearOutPuts();

                if (li.rgvSpecSet.DataSource != null)
                {
                    if (li.rgvSpecSet.CurrentRow != null)
                    {
                        BL.Common.Spec currentRowSpec = li.rgvSpecSet.CurrentRow.DataBoundItem as BL.Common.Spec;

                        if (currentRowSpec != null)
                        {
                            for (int i = 0; i < li.rgvSpecSet.Rows.Count; i++)
                            {
                                BL.Common.Spec spec = li.rgvSpecSet.Rows[i].DataBoundItem as BL.Common.Spec;
                                if (spec.AttribId == currentRowSpec.AttribId)
                                {
                                    li.rgvSpecSet.CurrentRow = li.rgvSpecSet.Rows[i];
                                    li.SetGridCurrentRowEnsureVisible();
                                    break;
                                }
                            }
                        }
                    }
                }

                li.rgvSpecSet.MasterTemplate.Refresh();

                // As in the clear-defaults handler, the actuator values are cleared and the
                // costing image updated only when an ACT component and a positive type 50002
                // component both exist.
                if (li.LineItemBL.GetComponentIdOfCompType((int)Shared.CommonShared.ProductType.ACT) != -1 && li.LineItemBL.GetComponentIdOfCompType(50002) > 0)
                {
                    li.ClearActuatorSpecValues();
                    li.rpvpCostingImage(true);
                }

                li.pictureBoxDrawing.Image = null;
                li.rpvpDrawingImage(true);
                CommonAL.SetStatusText("Ready");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills defaults for every component page. IsActSetDefaultAll is true for the whole run
        /// and is reset at the end, even when there are no component pages. idx_rgvSpecSet keeps
        /// the current spec row index, or 0 when there is no current row.
        /// </summary>
        public void radButtonSetDefaultAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            Lineitems li = (Lineitems)((HostWindow)(dynamic)this.radDock1.ActiveWindow).Content;
            li.LineItemBL.IsActCalcClicked = true;
            li.LineItemBL.IsActSetDefaultAll = true;
            // making the focus on currently selected spec in specification tab
            idx_rgvSpecSet = 0;
            if (li.rgvSpecSet.CurrentRow != null)
            {
                idx_rgvSpecSet = li.rgvSpecSet.CurrentRow.Index;
            }

            if (li.rpvComponent.Pages.Count > 1)
            {
                CommonAL.SetStatusText("Setting defaults for all components...");

                // The calculation before defaults follows the single-component handler, except
                // that callSetDefault_ClearDefault is already false when DesignDataEvaluateRules
                // runs.
                int compCvFlowModel = li.LineItemBL.GetComponentIdOfCompType(50002); //lets check the control valve flow curve exists if not no actuator calculation is required
                if (compCvFlowModel > 0)
                {
                    li.callSetDefault_ClearDefault = true;
                    li.avoidDefaultPreferenceSel = true;
                    li.LineItemBL.IsCalledFromSetDefaults = true;
                    // optimal Cv calculation for new line item when defaults all clicked
                    li.Calculate();
                    li.LineItemBL.IsCalledFromSetDefaults = false;

                    li.avoidDefaultPreferenceSel = false;
                    li.LineItemBL.IsPipeSizeIncremental = false;
                    li.callSetDefault_ClearDefault = false;
                    li.DesignDataEvaluateRules();

                }
                // The calculate button's fill colour is saved before the defaults loop and written
                // back afterwards, so any colour change made during SetDefault does not remain.
                Color myColor = CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor;

                for (int i = 1; i < li.rpvComponent.Pages.Count; i++)
                {
                    // Only the first component page is called with true. With pages 0 to 3, page 1
                    // gets SetDefault(true), pages 2 and 3 get false, and page 0 is skipped.
                    li.LineItemBL.Components[(int)li.rpvComponent.Pages[i].Tag].SetDefault(i == 1 ? true : false);
                }
                CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = myColor;


                if (compCvFlowModel > 0)
                {
                    li.BindFlowCurve();

                    li.RebindActSpecOptions();
                    li.ActuatorCal();
                }

                li.rpvpCostingImage(true);
                li.rpvpDrawingImage(true);

                // The selected page is read and assigned back unchanged.
                RadPageViewPage page = li.rpvComponent.SelectedPage;
                li.rpvComponent.SelectedPage = page;

                // The current spec row is reselected by AttribId and scrolled into view, as in the
                // other handlers, before the template is refreshed.
                if (li.rgvSpecSet.DataSource != null)
                {
                    if (li.rgvSpecSet.CurrentRow != null)
                    {
                        BL.Common.Spec currentRowSpec = li.rgvSpecSet.CurrentRow.DataBoundItem as BL.Common.Spec;

                        if (currentRowSpec != null)
                        {
                            for (int i = 0; i < li.rgvSpecSet.Rows.Count; i++)
                            {
                                BL.Common.Spec spec = li.rgvSpecSet.Rows[i].DataBoundItem as BL.Common.Spec;
                                if (spec.AttribId == currentRowSpec.AttribId)
                                {
                                    li.rgvSpecSet.CurrentRow = li.rgvSpecSet.Rows[i];
                                    li.SetGridCurrentRowEnsureVisible();
                                    break;
                                }
                            }
                        }
                    }
                }

                li.rgvSpecSet.MasterTemplate.Refresh();



                CommonAL.SetStatusText("Ready");
            }
            li.LineItemBL.IsActSetDefaultAll = false;
            Cursor.Current = Cursors.Default;
        }

        private void saveDefaultClick(Lineitems li)
        {
            CommonAL.MainForm.RefreshRadDock();
        }

    }
}
