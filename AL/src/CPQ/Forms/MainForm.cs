/*
 * Hosts the application's main ribbon window, which keeps project and line-item editors as
 * document tabs in a RadDock alongside a permanent Project Manager tab. The constructor applies
 * the custom theme, builds the dtLi table and opens the Project Manager through the shared
 * CommonAL.ProjectManager reference. When the active tab changes, the line-item ribbon tab and the
 * project-name label are shown or hidden. When a tab closes, the user may be asked to save, the
 * close is cancelled if the save fails, the Project Manager grids are refreshed and, on networked
 * setups, record locks are released or updated through BL.CPQ.CommonBL.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using System.Xml.Serialization;
using BL;
using BL.Common;
using Shared;
using RuleEngine;
using System.Data.SqlClient;
using Telerik.WinControls.Data;
using System.Net.NetworkInformation;


namespace AL.CPQ.Forms
{
    public partial class MainForm : RadRibbonForm
    {
        /// <summary>
        /// Instance state shared with other parts of the partial class; only a few of these fields
        /// are read in the code below.
        /// </summary>
        private int idx_rgvSpecSet;
        public bool IsLISaved = false;
        private bool IsNew;
        public bool IsNewLineItem;
        public bool IsNewProject;
        public bool SaveCloseClk;
        private BL.CPQ.LineItemBL LineItemBL;
        public DataTable dtLi;
        public int ProjectID1 = 0;
        public int LIBLProjectID1 = 0;
        public int UserID1 = 0;
        public int LineItemID1 = 0;
        public int RevNo1 = 0;
        public int ProjectRevNo1 = 0;
        public int ProjectID_Temp = 0;
        public int LIBLProjectID_Temp = 0;
        public int UserID_Temp = 0;
        public int LineItemID_Temp = 0;
        public int RevNo_Temp = 0;
        public int ProjectRevNo_Temp = 0;
        public string tag_itemString;
        public string Tag1;
        public bool DoNotExecuteDDL = false;
        private int ProjectID2 = 0;
        private int UserID2 = 0;
        private int LineItemID2 = 0;
        private int RevNo2 = 0;
        private int ProjectRevNo2 = 0;
        public string ProjectGUID2;
        public string LineItemGUID2;
        public bool hasRevisions = false;
        public int MaxRevision = 0;
        public int MaxProjectRevision = 0;
        /// <summary>
        /// Set to true only while the tab-closing handler saves a line item, and reset to false
        /// once that item has been handled.
        /// </summary>
        public bool savecallfrom_radDock1_DockWindowClosing;
        public bool SaveFlag = true;
        /// <summary>
        /// Read when a line-item tab closes: only when this is true is the user asked whether to
        /// save.
        /// </summary>
        public bool IsValueChange;
        private Microsoft.Office.Interop.Excel.Application xlCommonApp;

        private System.ComponentModel.IContainer components;
        private RadRibbonBar radRibbonBar1;
        private RibbonTab ribbonTab1;
        private RadRibbonBarGroup radRibbonBarGroup1;
        private RadButtonElement rbtnDelete;
        private RadRibbonBarGroup radRibbonBarGroup2;
        private RadButtonElement rbtnImport;
        private RadButtonElement rbtnExport;
        private RadRibbonBarGroup radRibbonBarGroup3;
        private RibbonTab ribbonTab3;
        private RibbonTab ribbonTab6;
        private RibbonTab ribbonTab7;
        private RibbonTab ribbonTab8;
        private RibbonTab ribbonTab9;
        private RadRibbonBarGroup radRibbonBarGroup4;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup2;
        private RadButtonElement rbtnDesert;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup4;
        private RadButtonElement rbtnaqua;
        private RadButtonElement rbtnBreeze;
        private RadButtonElement rbtnwindows7;
        private RadButtonElement radButtonElement1;
        private RadButtonElement radButtonElement2;
        private RadRibbonBarGroup radRibbonBarGroup5;
        private RadButtonElement rbtnOffice2007;
        private RadButtonElement rbtnOffice2010Blue;
        private RadButtonElement rbtnOffice2010Silver;
        private RadButtonElement rbtnSaveAll;
        private RadRibbonBarGroup radRibbonBarGroup6;
        private RadButtonElement rbtnComponentRemove;
        private RadRibbonBarGroup rbgNew;
        private RadButtonElement btnelmtProduct;
        private RadButtonElement btnelmtCopy;
        private RadButtonElement radButtonElement4;
        private RadRibbonBarGroup radRibbonBarGroup8;
        private RadRibbonBarGroup radRibbonBarGroup11;
        private DocumentContainer documentContainer1;
        public RadDock radDock1;
        private RadButtonElement rbtnCustomerPreferenece;
        private RadRibbonBarGroup radRibbonBarGroup9;
        private RadButtonElement rbtnRepresentative;
        private RadButtonElement radButtonElement8;
        private RadRibbonBarGroup radRibbonBarGroup12;
        private RadRibbonBarGroup radRibbonBarGroup13;
        private RadButtonElement rbtnVS2012Light;
        private RadButtonElement rbtnTelerikMetro;
        private RadButtonElement rbtnMetroBlue;
        private RadButtonElement rbtnMetroTouch;
        private RadButtonElement radButtonElementMetro;
        private RadButtonElement radButtonElementMetroBlue;
        private RadButtonElement radButtonElementMetroTouch;
        private RadButtonElement radButtonVS2012Light;
        private RadRibbonBarGroup radRibbonBarGroup14;
        private RadButtonElement radbuttonClear;
        private RadButtonElement radButtonSetDefault;
        private RadButtonElement radButtonClearDefault;
        private RadRibbonBarGroup radRibbonBarGroup15;
        private RadButtonElement radButtonClearAll;
        private RadButtonElement radButtonSetDefaultAll;
        private RadButtonElement radButtonClearDefaultAll;
        public RadDropDownButtonElement radDropDownButtonElement1;
        private RadMenuItem radMenuAddProject;
        private RadMenuItem radMenuLineItem;
        private RadDropDownButtonElement rbtnComponentAdd;
        private RadRibbonBarGroup radRibbonBarGroup7;
        private RadButtonElement rbtnProjectManager;
        private RadRibbonBarGroup radRibbonBarGroup16;
        public RadLabelElement radLabelStatus;
        public RadStatusStrip radStatusStrip1;
        private RadRibbonBarGroup radRibbonBarGroup17;
        private RadButtonElement rbtnComponentSave;
        private RadDropDownButtonElement radbtnCompSave;
        private RadRibbonBarGroup radRibbonBarGroup18;
        private RadButtonElement radBtnTrimCv;
        public RadButtonElement rbtnCalculate;
        private RadRibbonBarGroup rbtnRevision;
        private RadButtonElement btnRevision;
        private RadButtonElement rbtnPrint;
        private RadRibbonBarGroup radrbtn_BOM;
        private RadButtonElement rbtnPartsList;
        private RadButtonElement radButtonElement5;
        private RadButtonElement radButtonElement6;
        private RadButtonElement radbtnPrint;
        private RadButtonElement radbtnSCompPrint;
        private RadRibbonBarGroup radrbtnLeadtime;
        public RadDropDownListElement radDDLList;
        private RadRibbonBarGroup radRibbonBarGroup20;
        private RadButtonElement radBtnSynchServer;
        private RadRibbonBarGroup rbtn_Orderlock;
        private RadButtonElement rbtn_orderlocked;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup1;
        private RadRibbonBarGroup radRibbonBarGroup10;
        private RadButtonElement rbtnCustomer;
        private RadRibbonBarGroup rbtn_ITP;
        private RadButtonElement rbtnITPMgmt;
        private RadButtonElement radButtonElement7;
        private RadButtonElement radButtonElement3;
        private RadButtonElement btnCompareRevision;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup3;
        public RadDropDownListElement radddlLineItemRevisions;
        public RadDropDownButtonElement radDropDownButtonElement2;
        private RadMenuItem radMenuItemSave;
        private RadMenuItem radMenuItemSaveasRevision;
        private RadButtonElement rbtnSave;
        private RadMenuItem radMenuItemProjectManager;
        private RadMenuItem radMenuItemCustList;
        private RadRibbonBarGroup radRibbonBarGroup19;
        private RadButtonElement radButtonElement9;
        private RadMenuItem radMenuItemSaveComp;
        private RadMenuItem radMenuItemSaveasRevisionComp;
        private RadRibbonBarGroup radRibbonBarGroup21;
        private RadButtonElement rbtnUser;
        private RadMenuItem radMenuItemSaveandClose;
        private RadMenuItem radMenuItemSaveAndCloseComp;
        private RadRibbonBarGroup radRibbonBarGroup22;
        private RadButtonElement radbuttonNewUser;
        private RadRibbonBarGroup radRibbonBarGroup23;
        private RadButtonElement radButtonElement10;
        public RadButtonElement rbtnPriceCalculate;
        private RadRibbonBarGroup radRibbonBarGroup24;
        private RadButtonElement radButtonManageTimer;
        public RadButtonElement rbtnRefreshDrawing;
        private RadRibbonBarGroup radRibbonBarGroup25;
        private RadButtonElement radBtnDocPath;
        private RadButtonElement radbtnRefresh;
        private RadRibbonBarGroup radbtn_Refresh;
        private RadRibbonBarGroup radRibbonBarGroup26;
        private RadButtonElement radBtnDBbackup;
        private RadDropDownButtonElement rbtnExportAll;
        private RadDropDownButtonElement radDropDownButtonElement3;
        private RadMenuItem radMenuItemCopyProject;
        private RadMenuItem radMenuItemCopyto;
        private RadMenuItem radMenuItemCopyLineItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        public RadLabel radlblProjectName;
        private RadRibbonBarGroup radRibbonBarGroup27;
        private RadButtonElement radbtnProjectFilter;
        private RadRibbonBarGroup radRibbonBarGroup28;
        private RadButtonElement radbtnDBRestore;
        private RadRibbonBarGroup radRibbonBarGroup29;
        private RadButtonElement btnViewLog;

        /// <summary>
        /// The Project Manager is opened here, after InitializeComponent and the dtLi setup, so it
        /// is docked as the first document tab.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Document context menus are switched off through the dock's service, and the
            // container gets an empty ContextMenu, so right-clicking a tab shows no menu.
            Telerik.WinControls.UI.Docking.ContextMenuService menuService = this.radDock1.GetService<Telerik.WinControls.UI.Docking.ContextMenuService>();
            menuService.AllowDocumentContextMenu = false;
            this.documentContainer1.ContextMenu = new ContextMenu();
            //Set Default Theme
            ThemeResolutionService.LoadPackageFile(Application.StartupPath + ".\\Custom_Theme\\TelerikMetroRedExtended.tssp");
            ThemeResolutionService.ApplicationThemeName = "TelerikMetroRedExtended";
            // The caption is the application title, then " - v" and the version, then a hyphen and
            // the release date written with the day, the full month name and a four-digit year.
            this.Text = CommonShared.AppTitle + " - v" + CommonShared.AppVersion + "-" + CommonShared.ReleaseDate.ToString("dd MMMM yyyy");
            WindowState = FormWindowState.Maximized;
            // dtLi gets eleven untyped columns and no rows; other code fills it using these column
            // names, so renaming a column here would break lookups such as row["Tag"].
            dtLi = new System.Data.DataTable();
            dtLi.Columns.Add(new System.Data.DataColumn("Id"));
            dtLi.Columns.Add(new System.Data.DataColumn("Desc"));
            dtLi.Columns.Add(new System.Data.DataColumn("ProjectID"));
            dtLi.Columns.Add(new System.Data.DataColumn("UserID"));
            dtLi.Columns.Add(new System.Data.DataColumn("LineItemID"));
            dtLi.Columns.Add(new System.Data.DataColumn("RevNo"));
            dtLi.Columns.Add(new System.Data.DataColumn("ProjectRevNo"));
            dtLi.Columns.Add(new System.Data.DataColumn("Tag"));
            dtLi.Columns.Add(new System.Data.DataColumn("LineitemDescription"));
            dtLi.Columns.Add(new System.Data.DataColumn("ProjectGUID"));
            dtLi.Columns.Add(new System.Data.DataColumn("LineItemGUID"));
            showProjectManager();
        }
        /// <summary>
        /// For menus on document tabs, every item whose text is exactly "Close" is disabled; other
        /// menu types and tool windows keep their items.
        /// </summary>
        void menuService_ContextMenuDisplaying(object sender, Telerik.WinControls.UI.Docking.ContextMenuDisplayingEventArgs e)
        {
            if (e.MenuType == Telerik.WinControls.UI.Docking.ContextMenuType.DockWindow && e.DockWindow.DockTabStrip is DocumentTabStrip)
            {
                for (int i = 0; i < e.MenuItems.Count; i++)
                {
                    RadMenuItemBase item = e.MenuItems[i];
                    if (item.Text == "Close")
                    {
                        item.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a single Project Manager: it is created and docked the first time, and on later
        /// calls the existing tab is found and brought forward. The Home ribbon tab is selected
        /// either way.
        /// </summary>
        private void showProjectManager()
        {
            this.Cursor = Cursors.AppStarting;
            if (CommonAL.ProjectManager == null)
            {
                CommonAL.ProjectManager = new ProjectManager();
                CommonAL.ProjectManager.Text = "Project Manager";
                // The Project Manager is docked as a document that fills the dock area.
                this.radDock1.DockControl(CommonAL.ProjectManager, DockPosition.Fill, DockType.Document);
                (this.radDock1.DockWindows.DocumentWindows[0] as TabPanel).TabStripItem.ShowCloseButton = false;
                CommonAL.ProjectManager.Show();
            }
            else
            {
                // The tab is found by the type of its content, not by its name, and the loop stops
                // at the first match.
                foreach (DockWindow window in this.radDock1.DockWindows.DocumentWindows)
                {
                    if (((HostWindow)window).Content is ProjectManager)
                    {

                        window.EnsureVisible();


                        break;
                    }
                }
            }
            this.radRibbonBar1.RibbonBarElement.TabStripElement.SelectedItem = this.ribbonTab1;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// ApplyTheme clears the theme recorded in CommonAL.AppTheme before applying the new one,
        /// then records the new name so the next call knows what to clear. Clearing has to happen
        /// before the name is overwritten.
        /// </summary>
        private void ApplyTheme(string ThemeName)
        {
            this.Cursor = Cursors.AppStarting;
            //Apply Theme
            ThemeResolutionService.ClearTheme(CommonAL.AppTheme);
            ThemeResolutionService.ApplicationThemeName = ThemeName;
            CommonAL.AppTheme = ThemeName;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets each document tab's caption from its hosted form's text. Titles shorter than 25
        /// characters are shown in full. Longer ones are cut to 22 characters plus "...", so a
        /// 30-character title becomes a 25-character caption. The tooltip always holds the full
        /// text.
        /// </summary>
        public void RefreshRadDock()
        {
            foreach (DockWindow window in this.radDock1.DockWindows.DocumentWindows)
            {
                if (((HostWindow)window).Content.Text.Length < 25)
                {
                    window.Text = ((HostWindow)window).Content.Text;
                }
                else
                {
                    window.Text = ((HostWindow)window).Content.Text.Substring(0, 22) + "...";
                }
                window.ToolTipText = ((HostWindow)window).Content.Text;
            }
        }

        /// <summary>
        /// Chooses the ribbon state by the type of the active MDI child. Any other child type
        /// leaves the ribbon unchanged. Here the line-item tab is Hidden, while
        /// radDock1_ActiveWindowChanged uses Collapsed, which takes no layout space.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild is Lineitems)
            {
                this.ribbonTab6.Visibility = ElementVisibility.Visible;
                radlblProjectName.Visible = true;
            }
            else if (this.ActiveMdiChild is ProjectManager)
            {
                this.ribbonTab6.Visibility = ElementVisibility.Hidden;
                this.ribbonTab1.IsSelected = true;
                radlblProjectName.Visible = false;
            }
        }

        /// <summary>
        /// Tabs are identified by window name. A window whose name contains "Lineitems" must host a
        /// Lineitems form, or the cast below throws. Every other window hides the line-item ribbon
        /// tab and selects the Home tab.
        /// </summary>
        private void radDock1_ActiveWindowChanged(object sender, Telerik.WinControls.UI.Docking.DockWindowEventArgs e)
        {
            if (e.DockWindow.Name.Contains("Lineitems"))
            {
                this.ribbonTab6.Visibility = ElementVisibility.Visible;
                radlblProjectName.Visible = true;
                // The project name is read from the active window's line item through its
                // ProjectBL.
                radlblProjectName.Text = "Project Name : " + ((Lineitems)((HostWindow)this.radDock1.ActiveWindow).Content).LineItemBL.ProjectBL.ProjectName;
            }
            else
            {
                this.ribbonTab6.Visibility = ElementVisibility.Collapsed;
                this.ribbonTab1.IsSelected = true;
                radlblProjectName.Visible = false;
            }
            // The status text is reset on every tab change, whatever kind of tab becomes active.
            CommonAL.SetStatusText("Ready");
        }

        /// <summary>
        /// e.NewWindow is the tab being closed. Setting e.Cancel keeps it open. Tabs are told apart
        /// by window name; names matching none of the branches close without any extra work.
        /// </summary>
        private void radDock1_DockWindowClosing(object sender, DockWindowCancelEventArgs e)
        {
            // The Project Manager tab can never close; the close is cancelled and a warning is
            // shown.
            if (e.NewWindow.Name.Contains("ProjectManager"))
            {
                e.Cancel = true;
                RadMessageBox.Show("Project Manager cannot be closed.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            if (e.NewWindow.Name.Contains("Lineitems"))
            {
                // enableControls runs for every closing line-item tab, before any save prompt and
                // whether or not the close is later cancelled.
                enableControls();

                if (this.radDock1.ActiveWindow != null)
                {
                    // The dock is found again through the open form named "MainForm" and its
                    // control "radDock1". This needs both names to stay as they are; if the form
                    // is not found, m is null and the next line throws.
                    Form m = Application.OpenForms["MainForm"];
                    RadDock ParentRadDock = (m.Controls["radDock1"] as RadDock);

                    // Only the Lineitems document that is actually closing is examined, and the
                    // loop breaks after handling it.
                    foreach (DockWindow window in ParentRadDock.DockWindows.DocumentWindows)
                    {
                        if (window == e.NewWindow && ((HostWindow)window).Content is Lineitems)
                        {
                            Lineitems _lineitems = (Lineitems)((HostWindow)window).Content;
                            savecallfrom_radDock1_DockWindowClosing = true;
                            // Save-as-revision is switched off before saving, so closing a tab
                            // does a plain save and not a new revision.
                            CommonAL.MainForm.SaveAsNewRevision = false;
                            _lineitems.ResetCommonSharedPressure();
                            if (IsValueChange)
                            {
                                this.DialogResult = RadMessageBox.Show("Do you want to save the Line Item ?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                                if (this.DialogResult == DialogResult.Yes)
                                {
                                    // After Save, either mandatory-field flag cancels the close,
                                    // so the tab stays open for the missing Item or Tag value.
                                    _lineitems.Save();
                                    if (_lineitems.Itemfieldismandatory)
                                    {
                                        e.Cancel = true;
                                    }

                                    if (_lineitems.Tagfieldismandatory)
                                    {
                                        e.Cancel = true;
                                    }

                                    // A new line item rebinds the Project Manager's line-item
                                    // grid. An existing one runs Refreshgrid here. In both cases
                                    // Refreshgrid runs once more below.
                                    if (_lineitems.FormMode == CommonShared.FormMode.New)
                                    {
                                        CommonAL.ProjectManager.BindLineitemGrid();

                                    }
                                    else
                                    {
                                        CommonAL.ProjectManager.Refreshgrid();
                                    }

                                    CommonAL.ProjectManager.Refreshgrid();
                                }
                            }
                            // On networked setups the user's locks are released whenever the
                            // closing line item holds a lock, whether the user chose to save or
                            // not and even if the close was cancelled above.
                            if (CommonShared.IsNetworkEnabled)
                            {
                                if (_lineitems.LineItemBL.Islocked)
                                    BL.CPQ.CommonBL.ReleaseLocks(CommonShared.LoginUserId);
                            }
                            // The flag is cleared before leaving the loop, so later saves that do
                            // not come from a tab close see it as false.
                            savecallfrom_radDock1_DockWindowClosing = false;
                            break;
                        }
                    }
                }
            }
            else if (e.NewWindow.Name.Contains("ModifyProject") && this.radDock1.ActiveWindow != null)
            {
                // There are two paths. If the active window is also a project editor, the closing
                // project's lock is updated and the prompt appears only when needed. Otherwise the user's project
                // lock is released and the prompt always appears.
                if (radDock1.ActiveWindow.Name.Contains("ModifyProject"))
                {
                    // UpdateProjectLock is given the closing project's GUID and revision number,
                    // with 0 and false as its other two arguments.
                    if (CommonShared.IsNetworkEnabled)
                    {
                        ModifyProject _ModifyProject = (ModifyProject)((HostWindow)e.NewWindow).Content;
                        // The lock update targets the project in the closing window.
                        BL.CPQ.CommonBL.UpdateProjectLock(_ModifyProject.ProjectBL.ProjectGUID, 0, false, _ModifyProject.ProjectBL.ProjectRevNo);
                    }
                    ModifyProject x = (ModifyProject)((HostWindow)e.NewWindow).Content;

                    // The prompt is skipped when SaveCloseClk is set, or when the project reports
                    // that it has nothing to save.
                    if (SaveCloseClk == false && x.NeedSaving == true)
                    {
                        this.DialogResult = RadMessageBox.Show("Do you want to save Project?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if (this.DialogResult == DialogResult.Yes)
                        {
                            x.Save();
                            // CommonShared.IsProjectSave is set by Save. When it is false the
                            // close is cancelled, so the unsaved editor stays open.
                            if (CommonShared.IsProjectSave == false)
                            {
                                e.Cancel = true;
                            }

                            // A newly created project rebinds the project grid and gives it focus,
                            // so the new row appears. An existing project only refreshes the grid.
                            if (x.formMode == CommonShared.FormMode.New)
                            {
                                CommonAL.ProjectManager.BindGrid();
                                CommonAL.ProjectManager.GridFocus();
                            }
                            else
                            {
                                CommonAL.ProjectManager.Refreshgrid();
                            }

                            // Once a project is saved it is no longer new, so the save-as-revision
                            // menu items and the lead-time group become available.
                            if (CommonShared.IsProjectSave == true)
                            {
                                this.radMenuItemSaveasRevision.Enabled = true;
                                this.radMenuItemSaveasRevisionComp.Enabled = true;
                                radrbtnLeadtime.Enabled = true;
                                IsNewProject = false;
                            }
                        }


                    }
                }

                else
                {

                    // Here the lock is released for the logged-in user, not updated for one
                    // project GUID as in the branch above.
                    if (CommonShared.IsNetworkEnabled)
                        BL.CPQ.CommonBL.ReleaseProjectLock(CommonShared.LoginUserId);

                    ModifyProject x = (ModifyProject)((HostWindow)e.NewWindow).Content;


                    // In this branch the prompt always appears; SaveCloseClk and NeedSaving are
                    // not checked. The save outcome is then handled exactly as in the branch
                    // above.
                    this.DialogResult = RadMessageBox.Show("Do you want to save Project?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (this.DialogResult == DialogResult.Yes)
                    {
                        x.Save();
                        if (CommonShared.IsProjectSave == false)
                        {
                            e.Cancel = true;
                        }
                        if (x.formMode == CommonShared.FormMode.New)
                        {
                            CommonAL.ProjectManager.BindGrid();
                            CommonAL.ProjectManager.GridFocus();
                        }
                        else
                        {
                            CommonAL.ProjectManager.Refreshgrid();
                        }

                        if (CommonShared.IsProjectSave == true)
                        {
                            this.radMenuItemSaveasRevision.Enabled = true;
                            this.radMenuItemSaveasRevisionComp.Enabled = true;
                            radrbtnLeadtime.Enabled = true;
                            IsNewProject = false;
                        }
                    }
                }
            }

            return;

        }
    }
}
