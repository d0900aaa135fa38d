namespace AL.CPQ.Forms
{
    public partial class MainForm : Telerik.WinControls.UI.RadRibbonForm
    {
        /// <summary>
        /// Layout and init stay suspended until every ribbon element is configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            radLabelStatus = new Telerik.WinControls.UI.RadLabelElement();
            ribbonTab7 = new Telerik.WinControls.UI.RibbonTab();
            radRibbonBarGroup3 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbtnPrint = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup2 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnImport = new Telerik.WinControls.UI.RadButtonElement();
            rbtnExport = new Telerik.WinControls.UI.RadButtonElement();
            rbtnExportAll = new Telerik.WinControls.UI.RadDropDownButtonElement();
            radMenuItemProjectManager = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemCustList = new Telerik.WinControls.UI.RadMenuItem();
            ribbonTab8 = new Telerik.WinControls.UI.RibbonTab();
            ribbonTab9 = new Telerik.WinControls.UI.RibbonTab();
            radRibbonBarGroup4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radRibbonBarButtonGroup2 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            radRibbonBarButtonGroup4 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            rbtnaqua = new Telerik.WinControls.UI.RadButtonElement();
            rbtnBreeze = new Telerik.WinControls.UI.RadButtonElement();
            rbtnwindows7 = new Telerik.WinControls.UI.RadButtonElement();
            rbtnDesert = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
            rbgNew = new Telerik.WinControls.UI.RadRibbonBarGroup();
            btnelmtProduct = new Telerik.WinControls.UI.RadButtonElement();
            btnelmtCopy = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElement4 = new Telerik.WinControls.UI.RadButtonElement();
            documentContainer1 = new Telerik.WinControls.UI.Docking.DocumentContainer();
            radDock1 = new Telerik.WinControls.UI.Docking.RadDock();
            rbtnVS2012Light = new Telerik.WinControls.UI.RadButtonElement();
            rbtnTelerikMetro = new Telerik.WinControls.UI.RadButtonElement();
            rbtnMetroBlue = new Telerik.WinControls.UI.RadButtonElement();
            rbtnMetroTouch = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarButtonGroup1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            rbtnITPMgmt = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarButtonGroup3 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            radRibbonBarGroup5 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnOffice2007 = new Telerik.WinControls.UI.RadButtonElement();
            rbtnOffice2010Blue = new Telerik.WinControls.UI.RadButtonElement();
            rbtnOffice2010Silver = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup12 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonElementMetro = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElementMetroBlue = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElementMetroTouch = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup13 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonVS2012Light = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
            ribbonTab1 = new Telerik.WinControls.UI.RibbonTab();
            radRibbonBarGroup1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radDropDownButtonElement1 = new Telerik.WinControls.UI.RadDropDownButtonElement();
            radMenuAddProject = new Telerik.WinControls.UI.RadMenuItem();
            radMenuLineItem = new Telerik.WinControls.UI.RadMenuItem();
            radDropDownButtonElement2 = new Telerik.WinControls.UI.RadDropDownButtonElement();
            radMenuItemSave = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemSaveandClose = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemSaveasRevision = new Telerik.WinControls.UI.RadMenuItem();
            rbtnSaveAll = new Telerik.WinControls.UI.RadButtonElement();
            radDropDownButtonElement3 = new Telerik.WinControls.UI.RadDropDownButtonElement();
            radMenuItemCopyProject = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemCopyLineItem = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemCopyto = new Telerik.WinControls.UI.RadMenuItem();
            rbtnDelete = new Telerik.WinControls.UI.RadButtonElement();
            rbtnRevision = new Telerik.WinControls.UI.RadRibbonBarGroup();
            btnRevision = new Telerik.WinControls.UI.RadButtonElement();
            btnCompareRevision = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup20 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radBtnSynchServer = new Telerik.WinControls.UI.RadButtonElement();
            rbtn_Orderlock = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtn_orderlocked = new Telerik.WinControls.UI.RadButtonElement();
            rbtn_ITP = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonElement7 = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup19 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonElement9 = new Telerik.WinControls.UI.RadButtonElement();
            radbtn_Refresh = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbtnRefresh = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup27 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbtnProjectFilter = new Telerik.WinControls.UI.RadButtonElement();
            ribbonTab3 = new Telerik.WinControls.UI.RibbonTab();
            radRibbonBarGroup7 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnProjectManager = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup8 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnCustomerPreferenece = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup11 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonElement8 = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup9 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnRepresentative = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup10 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnCustomer = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup21 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnUser = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup22 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbuttonNewUser = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup23 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonElement10 = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup24 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonManageTimer = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup25 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radBtnDocPath = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup26 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radBtnDBbackup = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup28 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbtnDBRestore = new Telerik.WinControls.UI.RadButtonElement();
            ribbonTab6 = new Telerik.WinControls.UI.RibbonTab();
            radRibbonBarGroup17 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbtnCompSave = new Telerik.WinControls.UI.RadDropDownButtonElement();
            radMenuItemSaveComp = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemSaveAndCloseComp = new Telerik.WinControls.UI.RadMenuItem();
            radMenuItemSaveasRevisionComp = new Telerik.WinControls.UI.RadMenuItem();
            radbtnSCompPrint = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup6 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnComponentAdd = new Telerik.WinControls.UI.RadDropDownButtonElement();
            rbtnComponentRemove = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup14 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radbuttonClear = new Telerik.WinControls.UI.RadButtonElement();
            radButtonSetDefault = new Telerik.WinControls.UI.RadButtonElement();
            radButtonClearDefault = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup15 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radButtonClearAll = new Telerik.WinControls.UI.RadButtonElement();
            radButtonSetDefaultAll = new Telerik.WinControls.UI.RadButtonElement();
            radButtonClearDefaultAll = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup18 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radBtnTrimCv = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup16 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnCalculate = new Telerik.WinControls.UI.RadButtonElement();
            rbtnRefreshDrawing = new Telerik.WinControls.UI.RadButtonElement();
            rbtnPriceCalculate = new Telerik.WinControls.UI.RadButtonElement();
            radrbtn_BOM = new Telerik.WinControls.UI.RadRibbonBarGroup();
            rbtnPartsList = new Telerik.WinControls.UI.RadButtonElement();
            radrbtnLeadtime = new Telerik.WinControls.UI.RadRibbonBarGroup();
            radDDLList = new Telerik.WinControls.UI.RadDropDownListElement();
            radddlLineItemRevisions = new Telerik.WinControls.UI.RadDropDownListElement();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            radlblProjectName = new Telerik.WinControls.UI.RadLabel();
            rbtnComponentSave = new Telerik.WinControls.UI.RadButtonElement();
            rbtnPrint = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElement5 = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElement6 = new Telerik.WinControls.UI.RadButtonElement();
            radButtonElement3 = new Telerik.WinControls.UI.RadButtonElement();
            rbtnSave = new Telerik.WinControls.UI.RadButtonElement();
            radRibbonBarGroup29 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            btnViewLog = new Telerik.WinControls.UI.RadButtonElement();
            ((System.ComponentModel.ISupportInitialize)(radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(documentContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radDock1)).BeginInit();
            radDock1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radRibbonBar1)).BeginInit();
            radRibbonBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radDDLList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radddlLineItemRevisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radlblProjectName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // radStatusStrip1
            // 
            radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] { radLabelStatus });
            radStatusStrip1.Location = new System.Drawing.Point(0, 671);
            radStatusStrip1.Name = "radStatusStrip1";
            radStatusStrip1.Size = new System.Drawing.Size(1292, 24);
            radStatusStrip1.SizingGrip = false;
            radStatusStrip1.TabIndex = 1;
            radStatusStrip1.Text = "radStatusStrip1";
            radStatusStrip1.Visible = false;
            // 
            // radLabelStatus
            // 
            radLabelStatus.AutoSize = false;
            radLabelStatus.Bounds = new System.Drawing.Rectangle(0, 0, 200, 18);
            radLabelStatus.Name = "radLabelStatus";
            radStatusStrip1.SetSpring(radLabelStatus, false);
            radLabelStatus.TextWrap = true;
            radLabelStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // ribbonTab7
            // 
            ribbonTab7.AccessibleDescription = "View";
            ribbonTab7.AccessibleName = "View";
            ribbonTab7.AutoEllipsis = false;
            ribbonTab7.IsSelected = true;
            ribbonTab7.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarGroup3, radRibbonBarGroup2 });
            ribbonTab7.Name = "ribbonTab7";
            ribbonTab7.Text = "View";
            ribbonTab7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup3
            // 
            radRibbonBarGroup3.AccessibleDescription = "Print";
            radRibbonBarGroup3.AccessibleName = "Print";
            radRibbonBarGroup3.AutoSize = false;
            radRibbonBarGroup3.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            radRibbonBarGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] { radbtnPrint });
            radRibbonBarGroup3.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup3.MaxSize = new System.Drawing.Size(0, 50);
            radRibbonBarGroup3.MinSize = new System.Drawing.Size(20, 50);
            radRibbonBarGroup3.Name = "radRibbonBarGroup3";
            radRibbonBarGroup3.Text = "";
            radRibbonBarGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radbtnPrint
            // 
            radbtnPrint.AccessibleDescription = "Print";
            radbtnPrint.AccessibleName = "Print";
            radbtnPrint.AutoSize = false;
            radbtnPrint.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radbtnPrint.Font = new System.Drawing.Font("Segoe UI", 8F);
            radbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("radbtnPrint.Image")));
            radbtnPrint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnPrint.Name = "radbtnPrint";
            radbtnPrint.Text = "Print";
            radbtnPrint.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radbtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbtnPrint.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbtnPrint.Click += new System.EventHandler(radbtnPrint_Click);
            // 
            // radRibbonBarGroup2
            // 
            radRibbonBarGroup2.AccessibleDescription = "Import/Export";
            radRibbonBarGroup2.AccessibleName = "Import/Export";
            radRibbonBarGroup2.AutoSize = false;
            radRibbonBarGroup2.Bounds = new System.Drawing.Rectangle(0, 0, 173, 55);
            radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnImport, rbtnExport, rbtnExportAll });
            radRibbonBarGroup2.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup2.MaxSize = new System.Drawing.Size(0, 50);
            radRibbonBarGroup2.MinSize = new System.Drawing.Size(20, 50);
            radRibbonBarGroup2.Name = "radRibbonBarGroup2";
            radRibbonBarGroup2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            radRibbonBarGroup2.Text = "";
            radRibbonBarGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnImport
            // 
            rbtnImport.AccessibleDescription = "Import";
            rbtnImport.AccessibleName = "Import";
            rbtnImport.AutoSize = false;
            rbtnImport.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnImport.Enabled = false;
            rbtnImport.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnImport.Image = ((System.Drawing.Image)(resources.GetObject("rbtnImport.Image")));
            rbtnImport.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnImport.Name = "rbtnImport";
            rbtnImport.ShouldPaint = false;
            rbtnImport.Text = "Import";
            rbtnImport.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnImport.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnImport.Click += new System.EventHandler(rbtnImport_Click_2);
            // 
            // rbtnExport
            // 
            rbtnExport.AccessibleDescription = "Export";
            rbtnExport.AccessibleName = "Export";
            rbtnExport.AutoSize = false;
            rbtnExport.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnExport.Enabled = false;
            rbtnExport.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnExport.Image = ((System.Drawing.Image)(resources.GetObject("rbtnExport.Image")));
            rbtnExport.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnExport.Name = "rbtnExport";
            rbtnExport.Text = "Export";
            rbtnExport.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnExport.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnExport.Click += new System.EventHandler(rbtnExport_Click_1);
            // 
            // rbtnExportAll
            // 
            rbtnExportAll.AccessibleDescription = "Export All";
            rbtnExportAll.AccessibleName = "Export All";
            rbtnExportAll.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            rbtnExportAll.ClickMode = Telerik.WinControls.ClickMode.Press;
            rbtnExportAll.ClipDrawing = false;
            rbtnExportAll.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            rbtnExportAll.Enabled = false;
            rbtnExportAll.ExpandArrowButton = false;
            rbtnExportAll.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            rbtnExportAll.Image = ((System.Drawing.Image)(resources.GetObject("rbtnExportAll.Image")));
            rbtnExportAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnExportAll.Items.AddRange(new Telerik.WinControls.RadItem[] { radMenuItemProjectManager, radMenuItemCustList });
            rbtnExportAll.MaxSize = new System.Drawing.Size(0, 0);
            rbtnExportAll.MinSize = new System.Drawing.Size(0, 0);
            rbtnExportAll.Name = "rbtnExportAll";
            rbtnExportAll.ShowArrow = false;
            rbtnExportAll.Text = "Export All";
            rbtnExportAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnExportAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnExportAll.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            rbtnExportAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            rbtnExportAll.Click += new System.EventHandler(rbtnExportAll_Click);
            // 
            // radMenuItemProjectManager
            // 
            radMenuItemProjectManager.AccessibleDescription = "Project Manager";
            radMenuItemProjectManager.AccessibleName = "Project Manager";
            radMenuItemProjectManager.Name = "radMenuItemProjectManager";
            radMenuItemProjectManager.Text = "Project Manager";
            radMenuItemProjectManager.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemCustList
            // 
            radMenuItemCustList.AccessibleDescription = "Customer List";
            radMenuItemCustList.AccessibleName = "Customer List";
            radMenuItemCustList.Name = "radMenuItemCustList";
            radMenuItemCustList.Text = "Customer List";
            radMenuItemCustList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // ribbonTab8
            // 
            ribbonTab8.AccessibleDescription = "View";
            ribbonTab8.AccessibleName = "View";
            ribbonTab8.AutoEllipsis = false;
            ribbonTab8.IsSelected = true;
            ribbonTab8.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarGroup3, radRibbonBarGroup2 });
            ribbonTab8.Name = "ribbonTab8";
            ribbonTab8.Text = "View";
            ribbonTab8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // ribbonTab9
            // 
            ribbonTab9.AccessibleDescription = "View";
            ribbonTab9.AccessibleName = "View";
            ribbonTab9.AutoEllipsis = false;
            ribbonTab9.IsSelected = true;
            ribbonTab9.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarGroup3, radRibbonBarGroup2 });
            ribbonTab9.Name = "ribbonTab9";
            ribbonTab9.Text = "View";
            ribbonTab9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup4
            // 
            radRibbonBarGroup4.AccessibleDescription = "Apply Themes";
            radRibbonBarGroup4.AccessibleName = "Apply Themes";
            radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarButtonGroup2, radRibbonBarButtonGroup4 });
            radRibbonBarGroup4.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup4.MaxSize = new System.Drawing.Size(0, 0);
            radRibbonBarGroup4.MinSize = new System.Drawing.Size(0, 0);
            radRibbonBarGroup4.Name = "radRibbonBarGroup4";
            radRibbonBarGroup4.Text = "Apply Themes";
            radRibbonBarGroup4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup2
            // 
            radRibbonBarButtonGroup2.Name = "radRibbonBarButtonGroup2";
            radRibbonBarButtonGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup4
            // 
            radRibbonBarButtonGroup4.AccessibleDescription = "radRibbonBarButtonGroup4";
            radRibbonBarButtonGroup4.AccessibleName = "radRibbonBarButtonGroup4";
            radRibbonBarButtonGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnaqua, rbtnBreeze, rbtnwindows7 });
            radRibbonBarButtonGroup4.Name = "radRibbonBarButtonGroup4";
            radRibbonBarButtonGroup4.Orientation = System.Windows.Forms.Orientation.Vertical;
            radRibbonBarButtonGroup4.Text = "radRibbonBarButtonGroup4";
            radRibbonBarButtonGroup4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnaqua
            // 
            rbtnaqua.AccessibleDescription = "radButtonElement2";
            rbtnaqua.AccessibleName = "radButtonElement2";
            rbtnaqua.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            rbtnaqua.Name = "rbtnaqua";
            rbtnaqua.ShowBorder = false;
            rbtnaqua.Text = "aqua ";
            rbtnaqua.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            rbtnaqua.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnBreeze
            // 
            rbtnBreeze.AccessibleDescription = "radButtonElement3";
            rbtnBreeze.AccessibleName = "radButtonElement3";
            rbtnBreeze.Margin = new System.Windows.Forms.Padding(2, 0, 2, 5);
            rbtnBreeze.Name = "rbtnBreeze";
            rbtnBreeze.ShowBorder = false;
            rbtnBreeze.Text = "Breeze";
            rbtnBreeze.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            rbtnBreeze.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnwindows7
            // 
            rbtnwindows7.AccessibleDescription = "radButtonElement5";
            rbtnwindows7.AccessibleName = "radButtonElement5";
            rbtnwindows7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 5);
            rbtnwindows7.Name = "rbtnwindows7";
            rbtnwindows7.ShowBorder = false;
            rbtnwindows7.Text = "windows7";
            rbtnwindows7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            rbtnwindows7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnDesert
            // 
            rbtnDesert.AccessibleDescription = "radButtonElement2";
            rbtnDesert.AccessibleName = "radButtonElement2";
            rbtnDesert.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            rbtnDesert.Name = "rbtnDesert";
            rbtnDesert.ShowBorder = false;
            rbtnDesert.Text = "Desert";
            rbtnDesert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            rbtnDesert.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement1
            // 
            radButtonElement1.AccessibleDescription = "radButtonElement2";
            radButtonElement1.AccessibleName = "radButtonElement2";
            radButtonElement1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            radButtonElement1.Name = "radButtonElement1";
            radButtonElement1.ShowBorder = false;
            radButtonElement1.Text = "Desert";
            radButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            radButtonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement2
            // 
            radButtonElement2.AccessibleDescription = "radButtonElement2";
            radButtonElement2.AccessibleName = "radButtonElement2";
            radButtonElement2.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            radButtonElement2.Name = "radButtonElement2";
            radButtonElement2.ShowBorder = false;
            radButtonElement2.Text = "Desert";
            radButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            radButtonElement2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbgNew
            // 
            rbgNew.AccessibleDescription = "New";
            rbgNew.AccessibleName = "New";
            rbgNew.Items.AddRange(new Telerik.WinControls.RadItem[] { btnelmtProduct, btnelmtCopy });
            rbgNew.Margin = new System.Windows.Forms.Padding(0);
            rbgNew.MaxSize = new System.Drawing.Size(0, 0);
            rbgNew.MinSize = new System.Drawing.Size(0, 0);
            rbgNew.Name = "rbgNew";
            rbgNew.Text = "New";
            rbgNew.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnelmtProduct
            // 
            btnelmtProduct.AccessibleDescription = "Product";
            btnelmtProduct.AccessibleName = "Product";
            btnelmtProduct.AutoSize = true;
            btnelmtProduct.Name = "btnelmtProduct";
            btnelmtProduct.Text = "Product";
            btnelmtProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnelmtProduct.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnelmtCopy
            // 
            btnelmtCopy.AccessibleDescription = "copy";
            btnelmtCopy.AccessibleName = "copy";
            btnelmtCopy.Name = "btnelmtCopy";
            btnelmtCopy.Text = "copy";
            btnelmtCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnelmtCopy.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement4
            // 
            radButtonElement4.AccessibleDescription = "Metro";
            radButtonElement4.AccessibleName = "Metro";
            radButtonElement4.Name = "radButtonElement4";
            radButtonElement4.Text = "Metro";
            radButtonElement4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // documentContainer1
            // 
            documentContainer1.Name = "documentContainer1";
            documentContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            documentContainer1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            // 
            // radDock1
            // 
            radDock1.Controls.Add(documentContainer1);
            radDock1.Dock = System.Windows.Forms.DockStyle.Fill;
            radDock1.DocumentManager.DocumentInsertOrder = Telerik.WinControls.UI.Docking.DockWindowInsertOrder.InFront;
            radDock1.DocumentTabsAlignment = Telerik.WinControls.UI.TabStripAlignment.Left;
            radDock1.IsCleanUpTarget = true;
            radDock1.Location = new System.Drawing.Point(0, 115);
            radDock1.MainDocumentContainer = documentContainer1;
            radDock1.Name = "radDock1";
            radDock1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            radDock1.ShowDocumentCloseButton = true;
            radDock1.ShowToolCloseButton = true;
            radDock1.Size = new System.Drawing.Size(1292, 556);
            radDock1.TabIndex = 5;
            radDock1.TabStop = false;
            radDock1.Text = "radDock1";
            radDock1.DockWindowClosing += new Telerik.WinControls.UI.Docking.DockWindowCancelEventHandler(radDock1_DockWindowClosing);
            radDock1.ActiveWindowChanged += new Telerik.WinControls.UI.Docking.DockWindowEventHandler(radDock1_ActiveWindowChanged);
            radDock1.Click += new System.EventHandler(radDock1_Click);
            // 
            // rbtnVS2012Light
            // 
            rbtnVS2012Light.AccessibleDescription = "VS2012Light";
            rbtnVS2012Light.AccessibleName = "VS2012Light";
            rbtnVS2012Light.Name = "rbtnVS2012Light";
            rbtnVS2012Light.Text = "VS2012Light";
            rbtnVS2012Light.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnTelerikMetro
            // 
            rbtnTelerikMetro.AccessibleDescription = "Metro";
            rbtnTelerikMetro.AccessibleName = "Metro";
            rbtnTelerikMetro.Name = "rbtnTelerikMetro";
            rbtnTelerikMetro.Text = "Metro";
            rbtnTelerikMetro.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnMetroBlue
            // 
            rbtnMetroBlue.AccessibleDescription = "Metro Blue";
            rbtnMetroBlue.AccessibleName = "Metro Blue";
            rbtnMetroBlue.Name = "rbtnMetroBlue";
            rbtnMetroBlue.Text = "Metro Blue";
            rbtnMetroBlue.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnMetroTouch
            // 
            rbtnMetroTouch.AccessibleDescription = "Metro Touch";
            rbtnMetroTouch.AccessibleName = "Metro Touch";
            rbtnMetroTouch.Name = "rbtnMetroTouch";
            rbtnMetroTouch.Text = "Metro Touch";
            rbtnMetroTouch.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup1
            // 
            radRibbonBarButtonGroup1.AccessibleDescription = "radRibbonBarButtonGroup1";
            radRibbonBarButtonGroup1.AccessibleName = "radRibbonBarButtonGroup1";
            radRibbonBarButtonGroup1.Name = "radRibbonBarButtonGroup1";
            radRibbonBarButtonGroup1.Orientation = System.Windows.Forms.Orientation.Vertical;
            radRibbonBarButtonGroup1.ShowBackColor = false;
            radRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup1";
            radRibbonBarButtonGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnITPMgmt
            // 
            rbtnITPMgmt.AccessibleDescription = "ITP Management";
            rbtnITPMgmt.AccessibleName = "ITP Management";
            rbtnITPMgmt.AutoSize = false;
            rbtnITPMgmt.Bounds = new System.Drawing.Rectangle(0, 0, 50, 60);
            rbtnITPMgmt.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnITPMgmt.Name = "rbtnITPMgmt";
            rbtnITPMgmt.Text = "";
            rbtnITPMgmt.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnITPMgmt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnITPMgmt.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup3
            // 
            radRibbonBarButtonGroup3.AccessibleDescription = "radRibbonBarButtonGroup3";
            radRibbonBarButtonGroup3.AccessibleName = "radRibbonBarButtonGroup3";
            radRibbonBarButtonGroup3.Name = "radRibbonBarButtonGroup3";
            radRibbonBarButtonGroup3.Orientation = System.Windows.Forms.Orientation.Vertical;
            radRibbonBarButtonGroup3.Text = "radRibbonBarButtonGroup3";
            radRibbonBarButtonGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup5
            // 
            radRibbonBarGroup5.AccessibleDescription = "Apply Themes";
            radRibbonBarGroup5.AccessibleName = "Apply Themes";
            radRibbonBarGroup5.Alignment = System.Drawing.ContentAlignment.TopLeft;
            radRibbonBarGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnOffice2007, rbtnOffice2010Blue, rbtnOffice2010Silver });
            radRibbonBarGroup5.Name = "radRibbonBarGroup5";
            radRibbonBarGroup5.Orientation = System.Windows.Forms.Orientation.Vertical;
            radRibbonBarGroup5.ShouldPaint = true;
            radRibbonBarGroup5.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            radRibbonBarGroup5.StretchVertically = true;
            radRibbonBarGroup5.Text = "";
            radRibbonBarGroup5.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            radRibbonBarGroup5.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            radRibbonBarGroup5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnOffice2007
            // 
            rbtnOffice2007.AccessibleDescription = "Office2007";
            rbtnOffice2007.AccessibleName = "Office2007";
            rbtnOffice2007.Name = "rbtnOffice2007";
            rbtnOffice2007.Text = "Office2007";
            rbtnOffice2007.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            rbtnOffice2007.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnOffice2007.Click += new System.EventHandler(rbtnOffice2007_Click);
            // 
            // rbtnOffice2010Blue
            // 
            rbtnOffice2010Blue.AccessibleDescription = "Office2010Blue";
            rbtnOffice2010Blue.AccessibleName = "Office2010Blue";
            rbtnOffice2010Blue.Name = "rbtnOffice2010Blue";
            rbtnOffice2010Blue.Text = "Office2010Blue";
            rbtnOffice2010Blue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            rbtnOffice2010Blue.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnOffice2010Blue.Click += new System.EventHandler(rbtnOffice2010Blue_Click);
            // 
            // rbtnOffice2010Silver
            // 
            rbtnOffice2010Silver.AccessibleDescription = "Office2010Silver";
            rbtnOffice2010Silver.AccessibleName = "Office2010Silver";
            rbtnOffice2010Silver.Name = "rbtnOffice2010Silver";
            rbtnOffice2010Silver.Text = "Office2010Silver";
            rbtnOffice2010Silver.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            rbtnOffice2010Silver.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnOffice2010Silver.Click += new System.EventHandler(rbtnOffice2010Silver_Click);
            // 
            // radRibbonBarGroup12
            // 
            radRibbonBarGroup12.AccessibleDescription = "Metro";
            radRibbonBarGroup12.AccessibleName = "Metro";
            radRibbonBarGroup12.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonElementMetro, radButtonElementMetroBlue, radButtonElementMetroTouch });
            radRibbonBarGroup12.Name = "radRibbonBarGroup12";
            radRibbonBarGroup12.Orientation = System.Windows.Forms.Orientation.Vertical;
            radRibbonBarGroup12.Text = "";
            radRibbonBarGroup12.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            radRibbonBarGroup12.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElementMetro
            // 
            radButtonElementMetro.AccessibleDescription = "Metro";
            radButtonElementMetro.AccessibleName = "Metro";
            radButtonElementMetro.Name = "radButtonElementMetro";
            radButtonElementMetro.Text = "Metro";
            radButtonElementMetro.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            radButtonElementMetro.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonElementMetro.Click += new System.EventHandler(radButtonElementMetro_Click);
            // 
            // radButtonElementMetroBlue
            // 
            radButtonElementMetroBlue.AccessibleDescription = "Metro Blue";
            radButtonElementMetroBlue.AccessibleName = "Metro Blue";
            radButtonElementMetroBlue.Name = "radButtonElementMetroBlue";
            radButtonElementMetroBlue.Text = "Metro Blue";
            radButtonElementMetroBlue.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            radButtonElementMetroBlue.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonElementMetroBlue.Click += new System.EventHandler(radButtonElementMetroBlue_Click);
            // 
            // radButtonElementMetroTouch
            // 
            radButtonElementMetroTouch.AccessibleDescription = "Metro Touch";
            radButtonElementMetroTouch.AccessibleName = "Metro Touch";
            radButtonElementMetroTouch.Name = "radButtonElementMetroTouch";
            radButtonElementMetroTouch.Text = "Metro Touch";
            radButtonElementMetroTouch.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            radButtonElementMetroTouch.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonElementMetroTouch.Click += new System.EventHandler(radButtonElementMetroTouch_Click);
            // 
            // radRibbonBarGroup13
            // 
            radRibbonBarGroup13.AccessibleDescription = "Visual Studio";
            radRibbonBarGroup13.AccessibleName = "Visual Studio";
            radRibbonBarGroup13.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonVS2012Light });
            radRibbonBarGroup13.Name = "radRibbonBarGroup13";
            radRibbonBarGroup13.Orientation = System.Windows.Forms.Orientation.Vertical;
            radRibbonBarGroup13.Text = "";
            radRibbonBarGroup13.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonVS2012Light
            // 
            radButtonVS2012Light.AccessibleDescription = "VS2012Light";
            radButtonVS2012Light.AccessibleName = "VS2012Light";
            radButtonVS2012Light.Name = "radButtonVS2012Light";
            radButtonVS2012Light.Text = "VS2012Light";
            radButtonVS2012Light.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            radButtonVS2012Light.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonVS2012Light.Click += new System.EventHandler(radButtonVS2012Light_Click);
            // 
            // radRibbonBar1
            // 
            radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] { ribbonTab1, ribbonTab3, ribbonTab6 });
            radRibbonBar1.Controls.Add(pictureBox1);
            radRibbonBar1.Controls.Add(radlblProjectName);
            radRibbonBar1.Location = new System.Drawing.Point(0, 0);
            radRibbonBar1.MaximumSize = new System.Drawing.Size(0, 115);
            radRibbonBar1.Name = "radRibbonBar1";
            radRibbonBar1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            radRibbonBar1.RootElement.MaxSize = new System.Drawing.Size(0, 115);
            radRibbonBar1.Size = new System.Drawing.Size(1292, 115);
            radRibbonBar1.StartButtonImage = ((System.Drawing.Image)(resources.GetObject("radRibbonBar1.StartButtonImage")));
            radRibbonBar1.TabIndex = 0;
            radRibbonBar1.Text = "AlneRen - Sizing and Selection Software";
            radRibbonBar1.CommandTabSelecting += new Telerik.WinControls.UI.CommandTabSelectingEventHandler(radRibbonBar1_CommandTabSelecting_1);
            ((Telerik.WinControls.UI.RadRibbonBarElement)(radRibbonBar1.GetChildAt(0))).Text = "AlneRen - Sizing and Selection Software";
            // 
            // ribbonTab1
            // 
            ribbonTab1.AccessibleDescription = "File";
            ribbonTab1.AccessibleName = "File";
            ribbonTab1.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            ribbonTab1.Font = new System.Drawing.Font("Segoe UI", 8F);
            ribbonTab1.IsSelected = false;
            ribbonTab1.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarGroup1, radRibbonBarGroup2, radRibbonBarGroup3, rbtnRevision, radRibbonBarGroup20, rbtn_Orderlock, rbtn_ITP, radRibbonBarGroup19, radbtn_Refresh, radRibbonBarGroup27 });
            ribbonTab1.Name = "ribbonTab1";
            ribbonTab1.Text = "Record";
            ribbonTab1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup1
            // 
            radRibbonBarGroup1.AccessibleDescription = "Group 1";
            radRibbonBarGroup1.AccessibleName = "Group 1";
            radRibbonBarGroup1.AutoSize = false;
            radRibbonBarGroup1.Bounds = new System.Drawing.Rectangle(0, 0, 260, 55);
            radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] { radDropDownButtonElement1, radDropDownButtonElement2, rbtnSaveAll, radDropDownButtonElement3, rbtnDelete });
            radRibbonBarGroup1.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup1.MaxSize = new System.Drawing.Size(0, 50);
            radRibbonBarGroup1.MinSize = new System.Drawing.Size(0, 0);
            radRibbonBarGroup1.Name = "radRibbonBarGroup1";
            radRibbonBarGroup1.ScaleTransform = new System.Drawing.SizeF(1F, 1F);
            radRibbonBarGroup1.Text = "";
            radRibbonBarGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownButtonElement1
            // 
            radDropDownButtonElement1.AccessibleDescription = "New";
            radDropDownButtonElement1.AccessibleName = "New";
            radDropDownButtonElement1.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            radDropDownButtonElement1.ArrowPosition = Telerik.WinControls.UI.DropDownButtonArrowPosition.Right;
            radDropDownButtonElement1.AutoSize = false;
            radDropDownButtonElement1.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radDropDownButtonElement1.ClickMode = Telerik.WinControls.ClickMode.Press;
            radDropDownButtonElement1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            radDropDownButtonElement1.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            radDropDownButtonElement1.ExpandArrowButton = false;
            radDropDownButtonElement1.Font = new System.Drawing.Font("Segoe UI", 8F);
            radDropDownButtonElement1.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElement1.Image")));
            radDropDownButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radDropDownButtonElement1.Items.AddRange(new Telerik.WinControls.RadItem[] { radMenuAddProject, radMenuLineItem });
            radDropDownButtonElement1.Name = "radDropDownButtonElement1";
            radDropDownButtonElement1.ShowArrow = false;
            radDropDownButtonElement1.Text = "New";
            radDropDownButtonElement1.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radDropDownButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radDropDownButtonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radDropDownButtonElement1.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(radDropDownButtonElement1_DropDownClosing);
            // 
            // radMenuAddProject
            // 
            radMenuAddProject.AccessibleDescription = "Project";
            radMenuAddProject.AccessibleName = "Project";
            radMenuAddProject.ClickMode = Telerik.WinControls.ClickMode.Press;
            radMenuAddProject.Name = "radMenuAddProject";
            radMenuAddProject.Text = "Project";
            radMenuAddProject.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuLineItem
            // 
            radMenuLineItem.AccessibleDescription = "Line Item";
            radMenuLineItem.AccessibleName = "Line Item";
            radMenuLineItem.ClickMode = Telerik.WinControls.ClickMode.Press;
            radMenuLineItem.Name = "radMenuLineItem";
            radMenuLineItem.Text = "Line Item";
            radMenuLineItem.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownButtonElement2
            // 
            radDropDownButtonElement2.AccessibleDescription = "radDropDownButtonElement2";
            radDropDownButtonElement2.AccessibleName = "radDropDownButtonElement2";
            radDropDownButtonElement2.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            radDropDownButtonElement2.AutoSize = false;
            radDropDownButtonElement2.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radDropDownButtonElement2.ClickMode = Telerik.WinControls.ClickMode.Press;
            radDropDownButtonElement2.ClipDrawing = false;
            radDropDownButtonElement2.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            radDropDownButtonElement2.ExpandArrowButton = false;
            radDropDownButtonElement2.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            radDropDownButtonElement2.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElement2.Image")));
            radDropDownButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radDropDownButtonElement2.Items.AddRange(new Telerik.WinControls.RadItem[] { radMenuItemSave, radMenuItemSaveandClose, radMenuItemSaveasRevision });
            radDropDownButtonElement2.Margin = new System.Windows.Forms.Padding(0);
            radDropDownButtonElement2.MaxSize = new System.Drawing.Size(50, 50);
            radDropDownButtonElement2.MinSize = new System.Drawing.Size(50, 50);
            radDropDownButtonElement2.Name = "radDropDownButtonElement2";
            radDropDownButtonElement2.Padding = new System.Windows.Forms.Padding(0);
            radDropDownButtonElement2.ShowArrow = false;
            radDropDownButtonElement2.Text = "Save";
            radDropDownButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radDropDownButtonElement2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radDropDownButtonElement2.DropDownOpening += new System.ComponentModel.CancelEventHandler(radDropDownButtonElement2_DropDownOpening);
            radDropDownButtonElement2.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(radDropDownButtonElement2_DropDownClosing);
            // 
            // radMenuItemSave
            // 
            radMenuItemSave.AccessibleDescription = "Save";
            radMenuItemSave.AccessibleName = "Save";
            radMenuItemSave.Name = "radMenuItemSave";
            radMenuItemSave.Text = "Save";
            radMenuItemSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemSaveandClose
            // 
            radMenuItemSaveandClose.AccessibleDescription = "Save and Close";
            radMenuItemSaveandClose.AccessibleName = "Save and Close";
            radMenuItemSaveandClose.Name = "radMenuItemSaveandClose";
            radMenuItemSaveandClose.Text = "Save and Close";
            radMenuItemSaveandClose.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemSaveasRevision
            // 
            radMenuItemSaveasRevision.AccessibleDescription = "Save as new revision";
            radMenuItemSaveasRevision.AccessibleName = "Save as new revision";
            radMenuItemSaveasRevision.Name = "radMenuItemSaveasRevision";
            radMenuItemSaveasRevision.Text = "Save as new revision";
            radMenuItemSaveasRevision.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // rbtnSaveAll
            // 
            rbtnSaveAll.AccessibleDescription = "Save All";
            rbtnSaveAll.AccessibleName = "Save All";
            rbtnSaveAll.AutoSize = false;
            rbtnSaveAll.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnSaveAll.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSaveAll.Image")));
            rbtnSaveAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnSaveAll.Name = "rbtnSaveAll";
            rbtnSaveAll.Text = "Save All";
            rbtnSaveAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnSaveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnSaveAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnSaveAll.Click += new System.EventHandler(rbtnSaveAll_Click);
            // 
            // radDropDownButtonElement3
            // 
            radDropDownButtonElement3.AccessibleDescription = "Copy";
            radDropDownButtonElement3.AccessibleName = "Copy";
            radDropDownButtonElement3.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            radDropDownButtonElement3.ClickMode = Telerik.WinControls.ClickMode.Press;
            radDropDownButtonElement3.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            radDropDownButtonElement3.ExpandArrowButton = false;
            radDropDownButtonElement3.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElement3.Image")));
            radDropDownButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radDropDownButtonElement3.Items.AddRange(new Telerik.WinControls.RadItem[] { radMenuItemCopyProject, radMenuItemCopyLineItem, radMenuItemCopyto });
            radDropDownButtonElement3.MaxSize = new System.Drawing.Size(50, 48);
            radDropDownButtonElement3.MinSize = new System.Drawing.Size(50, 48);
            radDropDownButtonElement3.Name = "radDropDownButtonElement3";
            radDropDownButtonElement3.ShowArrow = false;
            radDropDownButtonElement3.Text = "Copy";
            radDropDownButtonElement3.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radDropDownButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radDropDownButtonElement3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radDropDownButtonElement3.DropDownOpening += new System.ComponentModel.CancelEventHandler(radDropDownButtonElement3_DropDownOpening);
            radDropDownButtonElement3.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(radDropDownButtonElement3_DropDownClosing);
            // 
            // radMenuItemCopyProject
            // 
            radMenuItemCopyProject.AccessibleDescription = "Copy Project";
            radMenuItemCopyProject.AccessibleName = "Copy Project";
            radMenuItemCopyProject.Name = "radMenuItemCopyProject";
            radMenuItemCopyProject.Text = "Copy Project";
            radMenuItemCopyProject.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemCopyLineItem
            // 
            radMenuItemCopyLineItem.AccessibleDescription = "Copy Line Items (LI)";
            radMenuItemCopyLineItem.AccessibleName = "Copy Line Items (LI)";
            radMenuItemCopyLineItem.Name = "radMenuItemCopyLineItem";
            radMenuItemCopyLineItem.Text = "Copy Line Items (LI)";
            radMenuItemCopyLineItem.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemCopyto
            // 
            radMenuItemCopyto.AccessibleDescription = "Copy LI to other Project";
            radMenuItemCopyto.AccessibleName = "Copy LI to other Project";
            radMenuItemCopyto.Name = "radMenuItemCopyto";
            radMenuItemCopyto.Text = "Copy LI to other Project";
            radMenuItemCopyto.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnDelete
            // 
            rbtnDelete.AccessibleDescription = "Delete";
            rbtnDelete.AccessibleName = "Delete";
            rbtnDelete.AutoSize = false;
            rbtnDelete.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnDelete.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("rbtnDelete.Image")));
            rbtnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnDelete.Name = "rbtnDelete";
            rbtnDelete.Text = "Delete";
            rbtnDelete.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnDelete.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnDelete.Click += new System.EventHandler(rbtnDelete_Click);
            // 
            // rbtnRevision
            // 
            rbtnRevision.AccessibleDescription = "Revisions";
            rbtnRevision.AccessibleName = "Revisions";
            rbtnRevision.Alignment = System.Drawing.ContentAlignment.TopLeft;
            rbtnRevision.AutoSize = false;
            rbtnRevision.Bounds = new System.Drawing.Rectangle(0, 0, 115, 55);
            rbtnRevision.Enabled = false;
            rbtnRevision.Items.AddRange(new Telerik.WinControls.RadItem[] { btnRevision, btnCompareRevision });
            rbtnRevision.Margin = new System.Windows.Forms.Padding(0);
            rbtnRevision.MaxSize = new System.Drawing.Size(120, 55);
            rbtnRevision.MinSize = new System.Drawing.Size(120, 55);
            rbtnRevision.Name = "rbtnRevision";
            rbtnRevision.Text = "Revisions";
            rbtnRevision.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // btnRevision
            // 
            btnRevision.AccessibleDescription = "Revision";
            btnRevision.AccessibleName = "Revision";
            btnRevision.AutoSize = false;
            btnRevision.Bounds = new System.Drawing.Rectangle(0, 0, 52, 48);
            btnRevision.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            btnRevision.Font = new System.Drawing.Font("Segoe UI", 8F);
            btnRevision.Image = ((System.Drawing.Image)(resources.GetObject("btnRevision.Image")));
            btnRevision.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnRevision.Name = "btnRevision";
            btnRevision.Text = "Revision";
            btnRevision.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            btnRevision.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnRevision.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            btnRevision.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            btnRevision.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            btnRevision.Click += new System.EventHandler(btnRevision_Click);
            // 
            // btnCompareRevision
            // 
            btnCompareRevision.AccessibleDescription = "CompareRevision";
            btnCompareRevision.AccessibleName = "CompareRevision";
            btnCompareRevision.AutoSize = false;
            btnCompareRevision.Bounds = new System.Drawing.Rectangle(0, 0, 52, 48);
            btnCompareRevision.Font = null;
            btnCompareRevision.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            btnCompareRevision.Image = ((System.Drawing.Image)(resources.GetObject("btnCompareRevision.Image")));
            btnCompareRevision.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnCompareRevision.Name = "btnCompareRevision";
            btnCompareRevision.Shape = null;
            btnCompareRevision.Text = "Compare";
            btnCompareRevision.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            btnCompareRevision.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnCompareRevision.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            btnCompareRevision.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            btnCompareRevision.Click += new System.EventHandler(btnCompareRevision_Click);
            // 
            // radRibbonBarGroup20
            // 
            radRibbonBarGroup20.AccessibleDescription = "With Server";
            radRibbonBarGroup20.AccessibleName = "With Server";
            radRibbonBarGroup20.AutoSize = false;
            radRibbonBarGroup20.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            radRibbonBarGroup20.Items.AddRange(new Telerik.WinControls.RadItem[] { radBtnSynchServer });
            radRibbonBarGroup20.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup20.Name = "radRibbonBarGroup20";
            radRibbonBarGroup20.Text = "";
            radRibbonBarGroup20.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radBtnSynchServer
            // 
            radBtnSynchServer.AccessibleDescription = "Synch";
            radBtnSynchServer.AccessibleName = "Synch";
            radBtnSynchServer.AutoSize = false;
            radBtnSynchServer.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radBtnSynchServer.Font = new System.Drawing.Font("Segoe UI", 8F);
            radBtnSynchServer.Image = ((System.Drawing.Image)(resources.GetObject("radBtnSynchServer.Image")));
            radBtnSynchServer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radBtnSynchServer.Name = "radBtnSynchServer";
            radBtnSynchServer.Text = "Synch";
            radBtnSynchServer.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radBtnSynchServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radBtnSynchServer.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radBtnSynchServer.Click += new System.EventHandler(radBtnSynchServer_Click);
            // 
            // rbtn_Orderlock
            // 
            rbtn_Orderlock.AccessibleDescription = "Order Lock";
            rbtn_Orderlock.AccessibleName = "Order Lock";
            rbtn_Orderlock.AutoSize = false;
            rbtn_Orderlock.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            rbtn_Orderlock.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtn_orderlocked });
            rbtn_Orderlock.Margin = new System.Windows.Forms.Padding(0);
            rbtn_Orderlock.MaxSize = new System.Drawing.Size(0, 55);
            rbtn_Orderlock.MinSize = new System.Drawing.Size(60, 55);
            rbtn_Orderlock.Name = "rbtn_Orderlock";
            rbtn_Orderlock.Text = "";
            rbtn_Orderlock.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtn_orderlocked
            // 
            rbtn_orderlocked.AccessibleDescription = "rbtn_Orderlocked";
            rbtn_orderlocked.AccessibleName = "rbtn_Orderlocked";
            rbtn_orderlocked.AutoSize = false;
            rbtn_orderlocked.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtn_orderlocked.DefaultSize = new System.Drawing.Size(0, 0);
            rbtn_orderlocked.Enabled = false;
            rbtn_orderlocked.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtn_orderlocked.Image = ((System.Drawing.Image)(resources.GetObject("rbtn_orderlocked.Image")));
            rbtn_orderlocked.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtn_orderlocked.MaxSize = new System.Drawing.Size(0, 0);
            rbtn_orderlocked.MinSize = new System.Drawing.Size(0, 0);
            rbtn_orderlocked.Name = "rbtn_orderlocked";
            rbtn_orderlocked.Text = "Order";
            rbtn_orderlocked.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtn_orderlocked.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtn_orderlocked.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtn_orderlocked.Click += new System.EventHandler(rbtn_orderlocked_Click);
            // 
            // rbtn_ITP
            // 
            rbtn_ITP.AccessibleDescription = "ITP";
            rbtn_ITP.AccessibleName = "ITP";
            rbtn_ITP.AutoSize = false;
            rbtn_ITP.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            rbtn_ITP.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonElement7 });
            rbtn_ITP.Margin = new System.Windows.Forms.Padding(0);
            rbtn_ITP.MaxSize = new System.Drawing.Size(0, 55);
            rbtn_ITP.MinSize = new System.Drawing.Size(60, 55);
            rbtn_ITP.Name = "rbtn_ITP";
            rbtn_ITP.Text = "";
            rbtn_ITP.ToolTipText = "ITP";
            rbtn_ITP.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            rbtn_ITP.Click += new System.EventHandler(rbtn_ITP_Click);
            // 
            // radButtonElement7
            // 
            radButtonElement7.AccessibleDescription = "ITP";
            radButtonElement7.AccessibleName = "ITP";
            radButtonElement7.AutoSize = false;
            radButtonElement7.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radButtonElement7.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement7.Image")));
            radButtonElement7.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement7.Name = "radButtonElement7";
            radButtonElement7.Text = "ITP";
            radButtonElement7.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonElement7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonElement7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonElement7.Click += new System.EventHandler(radButtonElement7_Click);
            // 
            // radRibbonBarGroup19
            // 
            radRibbonBarGroup19.AccessibleDescription = "Proposal";
            radRibbonBarGroup19.AccessibleName = "Proposal";
            radRibbonBarGroup19.AutoSize = false;
            radRibbonBarGroup19.Bounds = new System.Drawing.Rectangle(0, 0, 63, 55);
            radRibbonBarGroup19.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonElement9 });
            radRibbonBarGroup19.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup19.Name = "radRibbonBarGroup19";
            radRibbonBarGroup19.Text = "";
            radRibbonBarGroup19.ToolTipText = "Proposal";
            radRibbonBarGroup19.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radButtonElement9
            // 
            radButtonElement9.AccessibleDescription = "Prpposal";
            radButtonElement9.AccessibleName = "Proposal";
            radButtonElement9.AutoSize = false;
            radButtonElement9.Bounds = new System.Drawing.Rectangle(0, 0, 53, 48);
            radButtonElement9.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement9.Image")));
            radButtonElement9.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement9.Name = "radButtonElement9";
            radButtonElement9.Text = "Proposal";
            radButtonElement9.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonElement9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonElement9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonElement9.Click += new System.EventHandler(radButtonElement9_Click);
            // 
            // radbtn_Refresh
            // 
            radbtn_Refresh.AccessibleDescription = "Refresh";
            radbtn_Refresh.AccessibleName = "Refresh";
            radbtn_Refresh.AutoSize = false;
            radbtn_Refresh.Bounds = new System.Drawing.Rectangle(0, 0, 63, 55);
            radbtn_Refresh.Font = null;
            radbtn_Refresh.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            radbtn_Refresh.Items.AddRange(new Telerik.WinControls.RadItem[] { radbtnRefresh });
            radbtn_Refresh.Margin = new System.Windows.Forms.Padding(0);
            radbtn_Refresh.Name = "radbtn_Refresh";
            radbtn_Refresh.Text = "";
            radbtn_Refresh.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radbtnRefresh
            // 
            radbtnRefresh.AccessibleDescription = "Refresh";
            radbtnRefresh.AccessibleName = "Refresh";
            radbtnRefresh.AutoSize = false;
            radbtnRefresh.Bounds = new System.Drawing.Rectangle(0, 0, 53, 48);
            radbtnRefresh.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            radbtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("radbtnRefresh.Image")));
            radbtnRefresh.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnRefresh.Name = "radbtnRefresh";
            radbtnRefresh.Text = "Refresh";
            radbtnRefresh.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radbtnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbtnRefresh.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbtnRefresh.Click += new System.EventHandler(radbtnRefresh_Click);
            // 
            // radRibbonBarGroup27
            // 
            radRibbonBarGroup27.AutoSize = false;
            radRibbonBarGroup27.Bounds = new System.Drawing.Rectangle(0, 0, 85, 55);
            radRibbonBarGroup27.Items.AddRange(new Telerik.WinControls.RadItem[] { radbtnProjectFilter });
            radRibbonBarGroup27.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup27.Name = "radRibbonBarGroup27";
            radRibbonBarGroup27.Text = "";
            radRibbonBarGroup27.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radbtnProjectFilter
            // 
            radbtnProjectFilter.AccessibleDescription = "Filter Projects";
            radbtnProjectFilter.AccessibleName = "Filter Projects";
            radbtnProjectFilter.AutoSize = false;
            radbtnProjectFilter.Bounds = new System.Drawing.Rectangle(-1, 0, 80, 48);
            radbtnProjectFilter.Image = AL.Properties.Resources.Projects_Filter;
            radbtnProjectFilter.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnProjectFilter.Name = "radbtnProjectFilter";
            radbtnProjectFilter.Text = "Filter Projects";
            radbtnProjectFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbtnProjectFilter.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbtnProjectFilter.Click += new System.EventHandler(radbtnProjectFilter_Click);
            // 
            // ribbonTab3
            // 
            ribbonTab3.AccessibleDescription = "Preferences";
            ribbonTab3.AccessibleName = "Preferences";
            ribbonTab3.Font = new System.Drawing.Font("Segoe UI", 8F);
            ribbonTab3.IsSelected = true;
            ribbonTab3.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarGroup7, radRibbonBarGroup8, radRibbonBarGroup11, radRibbonBarGroup9, radRibbonBarGroup10, radRibbonBarGroup21, radRibbonBarGroup22, radRibbonBarGroup23, radRibbonBarGroup24, radRibbonBarGroup25, radRibbonBarGroup26, radRibbonBarGroup28, radRibbonBarGroup29 });
            ribbonTab3.Name = "ribbonTab3";
            ribbonTab3.Text = "Manage";
            ribbonTab3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup7
            // 
            radRibbonBarGroup7.AccessibleDescription = "Projects";
            radRibbonBarGroup7.AccessibleName = "Projects";
            radRibbonBarGroup7.AutoSize = false;
            radRibbonBarGroup7.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            radRibbonBarGroup7.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnProjectManager });
            radRibbonBarGroup7.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup7.MaxSize = new System.Drawing.Size(0, 55);
            radRibbonBarGroup7.MinSize = new System.Drawing.Size(20, 55);
            radRibbonBarGroup7.Name = "radRibbonBarGroup7";
            radRibbonBarGroup7.Text = "";
            radRibbonBarGroup7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnProjectManager
            // 
            rbtnProjectManager.AccessibleDescription = "Projects";
            rbtnProjectManager.AccessibleName = "Projects";
            rbtnProjectManager.AutoSize = false;
            rbtnProjectManager.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnProjectManager.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnProjectManager.Image = ((System.Drawing.Image)(resources.GetObject("rbtnProjectManager.Image")));
            rbtnProjectManager.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnProjectManager.Name = "rbtnProjectManager";
            rbtnProjectManager.Text = "Projects";
            rbtnProjectManager.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnProjectManager.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnProjectManager.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnProjectManager.Click += new System.EventHandler(rbtnProjectManager_Click);
            // 
            // radRibbonBarGroup8
            // 
            radRibbonBarGroup8.AccessibleDescription = "Preferences";
            radRibbonBarGroup8.AccessibleName = "Preferences";
            radRibbonBarGroup8.AutoSize = false;
            radRibbonBarGroup8.Bounds = new System.Drawing.Rectangle(0, 0, 98, 55);
            radRibbonBarGroup8.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnCustomerPreferenece });
            radRibbonBarGroup8.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup8.MaxSize = new System.Drawing.Size(0, 50);
            radRibbonBarGroup8.MinSize = new System.Drawing.Size(20, 50);
            radRibbonBarGroup8.Name = "radRibbonBarGroup8";
            radRibbonBarGroup8.Text = "";
            radRibbonBarGroup8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnCustomerPreferenece
            // 
            rbtnCustomerPreferenece.AccessibleDescription = "User Preferences";
            rbtnCustomerPreferenece.AccessibleName = "User Preferences";
            rbtnCustomerPreferenece.AutoSize = false;
            rbtnCustomerPreferenece.Bounds = new System.Drawing.Rectangle(0, 0, 85, 48);
            rbtnCustomerPreferenece.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnCustomerPreferenece.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCustomerPreferenece.Image")));
            rbtnCustomerPreferenece.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnCustomerPreferenece.Name = "rbtnCustomerPreferenece";
            rbtnCustomerPreferenece.Text = "User Preference";
            rbtnCustomerPreferenece.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnCustomerPreferenece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnCustomerPreferenece.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnCustomerPreferenece.Click += new System.EventHandler(rbtnCustomerPreferenece_Click);
            // 
            // radRibbonBarGroup11
            // 
            radRibbonBarGroup11.AccessibleDescription = "Synchronisation";
            radRibbonBarGroup11.AccessibleName = "Synchronisation";
            radRibbonBarGroup11.AutoSize = false;
            radRibbonBarGroup11.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            radRibbonBarGroup11.Enabled = false;
            radRibbonBarGroup11.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonElement8 });
            radRibbonBarGroup11.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup11.MaxSize = new System.Drawing.Size(0, 50);
            radRibbonBarGroup11.MinSize = new System.Drawing.Size(20, 50);
            radRibbonBarGroup11.Name = "radRibbonBarGroup11";
            radRibbonBarGroup11.Text = "";
            radRibbonBarGroup11.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radButtonElement8
            // 
            radButtonElement8.AccessibleDescription = "Synch";
            radButtonElement8.AccessibleName = "Synch";
            radButtonElement8.AutoSize = false;
            radButtonElement8.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radButtonElement8.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonElement8.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement8.Image")));
            radButtonElement8.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement8.Name = "radButtonElement8";
            radButtonElement8.Text = "Synch";
            radButtonElement8.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonElement8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonElement8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup9
            // 
            radRibbonBarGroup9.AccessibleDescription = "Representative";
            radRibbonBarGroup9.AccessibleName = "Representative";
            radRibbonBarGroup9.AutoSize = false;
            radRibbonBarGroup9.Bounds = new System.Drawing.Rectangle(0, 0, 93, 55);
            radRibbonBarGroup9.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnRepresentative });
            radRibbonBarGroup9.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup9.MaxSize = new System.Drawing.Size(0, 55);
            radRibbonBarGroup9.MinSize = new System.Drawing.Size(20, 55);
            radRibbonBarGroup9.Name = "radRibbonBarGroup9";
            radRibbonBarGroup9.Text = "";
            radRibbonBarGroup9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnRepresentative
            // 
            rbtnRepresentative.AccessibleDescription = "User";
            rbtnRepresentative.AccessibleName = "User";
            rbtnRepresentative.AutoSize = false;
            rbtnRepresentative.Bounds = new System.Drawing.Rectangle(0, 0, 80, 48);
            rbtnRepresentative.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            rbtnRepresentative.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnRepresentative.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRepresentative.Image")));
            rbtnRepresentative.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnRepresentative.Name = "rbtnRepresentative";
            rbtnRepresentative.Text = "Representative";
            rbtnRepresentative.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnRepresentative.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnRepresentative.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnRepresentative.Click += new System.EventHandler(rbtnRepresentative_Click);
            // 
            // radRibbonBarGroup10
            // 
            radRibbonBarGroup10.AccessibleDescription = "Customer";
            radRibbonBarGroup10.AccessibleName = "Customer";
            radRibbonBarGroup10.AutoSize = false;
            radRibbonBarGroup10.Bounds = new System.Drawing.Rectangle(0, 0, 72, 55);
            radRibbonBarGroup10.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnCustomer });
            radRibbonBarGroup10.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup10.MaxSize = new System.Drawing.Size(0, 0);
            radRibbonBarGroup10.MinSize = new System.Drawing.Size(0, 0);
            radRibbonBarGroup10.Name = "radRibbonBarGroup10";
            radRibbonBarGroup10.Text = "";
            radRibbonBarGroup10.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnCustomer
            // 
            rbtnCustomer.AccessibleDescription = "Customer";
            rbtnCustomer.AccessibleName = "Customer";
            rbtnCustomer.AutoSize = false;
            rbtnCustomer.Bounds = new System.Drawing.Rectangle(0, 0, 60, 48);
            rbtnCustomer.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnCustomer.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCustomer.Image")));
            rbtnCustomer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnCustomer.Name = "rbtnCustomer";
            rbtnCustomer.Text = "Customer";
            rbtnCustomer.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnCustomer.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnCustomer.Click += new System.EventHandler(rbtnCustomer_Click);
            // 
            // radRibbonBarGroup21
            // 
            radRibbonBarGroup21.AutoSize = false;
            radRibbonBarGroup21.Bounds = new System.Drawing.Rectangle(0, 0, 72, 55);
            radRibbonBarGroup21.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnUser });
            radRibbonBarGroup21.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup21.Name = "radRibbonBarGroup21";
            radRibbonBarGroup21.Text = "";
            radRibbonBarGroup21.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnUser
            // 
            rbtnUser.AccessibleDescription = "User";
            rbtnUser.AccessibleName = "User";
            rbtnUser.AutoSize = false;
            rbtnUser.Bounds = new System.Drawing.Rectangle(0, 0, 60, 48);
            rbtnUser.Image = ((System.Drawing.Image)(resources.GetObject("rbtnUser.Image")));
            rbtnUser.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnUser.Name = "rbtnUser";
            rbtnUser.Text = "End User";
            rbtnUser.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnUser.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnUser.Click += new System.EventHandler(rbtnUser_Click);
            // 
            // radRibbonBarGroup22
            // 
            radRibbonBarGroup22.AutoSize = false;
            radRibbonBarGroup22.Bounds = new System.Drawing.Rectangle(0, 0, 72, 55);
            radRibbonBarGroup22.Items.AddRange(new Telerik.WinControls.RadItem[] { radbuttonNewUser });
            radRibbonBarGroup22.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup22.Name = "radRibbonBarGroup22";
            radRibbonBarGroup22.Text = "";
            radRibbonBarGroup22.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radbuttonNewUser
            // 
            radbuttonNewUser.AccessibleDescription = "radbtnNewUser";
            radbuttonNewUser.AccessibleName = "radbtnNewUser";
            radbuttonNewUser.AutoSize = false;
            radbuttonNewUser.Bounds = new System.Drawing.Rectangle(0, 0, 60, 48);
            radbuttonNewUser.Enabled = false;
            radbuttonNewUser.Image = ((System.Drawing.Image)(resources.GetObject("radbuttonNewUser.Image")));
            radbuttonNewUser.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbuttonNewUser.Name = "radbuttonNewUser";
            radbuttonNewUser.Text = "App Users";
            radbuttonNewUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbuttonNewUser.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbuttonNewUser.Click += new System.EventHandler(radbuttonNewUser_Click);
            // 
            // radRibbonBarGroup23
            // 
            radRibbonBarGroup23.AccessibleDescription = "Release Locks";
            radRibbonBarGroup23.AccessibleName = "Release Locks";
            radRibbonBarGroup23.AutoSize = false;
            radRibbonBarGroup23.Bounds = new System.Drawing.Rectangle(0, 0, 93, 55);
            radRibbonBarGroup23.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonElement10 });
            radRibbonBarGroup23.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup23.Name = "radRibbonBarGroup23";
            radRibbonBarGroup23.Text = "Release Locks";
            radRibbonBarGroup23.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radButtonElement10
            // 
            radButtonElement10.AccessibleDescription = "Release Lock";
            radButtonElement10.AccessibleName = "Release Lock";
            radButtonElement10.AutoSize = false;
            radButtonElement10.Bounds = new System.Drawing.Rectangle(0, 0, 80, 48);
            radButtonElement10.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement10.Image")));
            radButtonElement10.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement10.Name = "radButtonElement10";
            radButtonElement10.Text = "Release Lock";
            radButtonElement10.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonElement10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonElement10.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonElement10.Click += new System.EventHandler(radButtonElement10_Click);
            // 
            // radRibbonBarGroup24
            // 
            radRibbonBarGroup24.AutoSize = false;
            radRibbonBarGroup24.Bounds = new System.Drawing.Rectangle(0, 0, 72, 55);
            radRibbonBarGroup24.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonManageTimer });
            radRibbonBarGroup24.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup24.Name = "radRibbonBarGroup24";
            radRibbonBarGroup24.Text = "";
            radRibbonBarGroup24.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radButtonManageTimer
            // 
            radButtonManageTimer.AccessibleDescription = "Timer Settings";
            radButtonManageTimer.AccessibleName = "Timer Settings";
            radButtonManageTimer.AutoSize = false;
            radButtonManageTimer.Bounds = new System.Drawing.Rectangle(0, 0, 60, 48);
            radButtonManageTimer.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            radButtonManageTimer.Image = ((System.Drawing.Image)(resources.GetObject("radButtonManageTimer.Image")));
            radButtonManageTimer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonManageTimer.Name = "radButtonManageTimer";
            radButtonManageTimer.Text = "Set Timer";
            radButtonManageTimer.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonManageTimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonManageTimer.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonManageTimer.Click += new System.EventHandler(radButtonManageTimer_Click);
            // 
            // radRibbonBarGroup25
            // 
            radRibbonBarGroup25.AutoSize = false;
            radRibbonBarGroup25.Bounds = new System.Drawing.Rectangle(0, 0, 72, 55);
            radRibbonBarGroup25.Items.AddRange(new Telerik.WinControls.RadItem[] { radBtnDocPath });
            radRibbonBarGroup25.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup25.Name = "radRibbonBarGroup25";
            radRibbonBarGroup25.Text = "";
            radRibbonBarGroup25.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radBtnDocPath
            // 
            radBtnDocPath.AccessibleDescription = "Doc. Path";
            radBtnDocPath.AccessibleName = "Doc. Path";
            radBtnDocPath.AutoSize = false;
            radBtnDocPath.Bounds = new System.Drawing.Rectangle(0, 0, 60, 48);
            radBtnDocPath.Image = ((System.Drawing.Image)(resources.GetObject("radBtnDocPath.Image")));
            radBtnDocPath.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radBtnDocPath.Name = "radBtnDocPath";
            radBtnDocPath.Text = "Doc. Path";
            radBtnDocPath.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radBtnDocPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radBtnDocPath.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radBtnDocPath.Click += new System.EventHandler(radBtnDocPath_Click);
            // 
            // radRibbonBarGroup26
            // 
            radRibbonBarGroup26.AccessibleDescription = "radRibbonBarGroup26";
            radRibbonBarGroup26.AccessibleName = "radRibbonBarGroup26";
            radRibbonBarGroup26.AutoSize = false;
            radRibbonBarGroup26.Bounds = new System.Drawing.Rectangle(0, 0, 78, 55);
            radRibbonBarGroup26.Items.AddRange(new Telerik.WinControls.RadItem[] { radBtnDBbackup });
            radRibbonBarGroup26.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup26.Name = "radRibbonBarGroup26";
            radRibbonBarGroup26.Text = "";
            radRibbonBarGroup26.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnDBbackup
            // 
            radBtnDBbackup.AccessibleDescription = "Database";
            radBtnDBbackup.AccessibleName = "Database";
            radBtnDBbackup.AutoSize = false;
            radBtnDBbackup.Bounds = new System.Drawing.Rectangle(0, 0, 65, 48);
            radBtnDBbackup.Image = ((System.Drawing.Image)(resources.GetObject("radBtnDBbackup.Image")));
            radBtnDBbackup.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radBtnDBbackup.Name = "radBtnDBbackup";
            radBtnDBbackup.Text = "DB Backup";
            radBtnDBbackup.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radBtnDBbackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radBtnDBbackup.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radBtnDBbackup.Click += new System.EventHandler(radBtnDBbackup_Click);
            // 
            // radRibbonBarGroup28
            // 
            radRibbonBarGroup28.AccessibleDescription = "DB Restore";
            radRibbonBarGroup28.AccessibleName = "DB Restore";
            radRibbonBarGroup28.Items.AddRange(new Telerik.WinControls.RadItem[] { radbtnDBRestore });
            radRibbonBarGroup28.Name = "radRibbonBarGroup28";
            radRibbonBarGroup28.Text = "DB Restore";
            radRibbonBarGroup28.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radbtnDBRestore
            // 
            radbtnDBRestore.AccessibleDescription = "DB Restore";
            radbtnDBRestore.AccessibleName = "DB Restore";
            radbtnDBRestore.AutoSize = false;
            radbtnDBRestore.BackColor = System.Drawing.Color.Transparent;
            radbtnDBRestore.Bounds = new System.Drawing.Rectangle(0, 0, 65, 47);
            radbtnDBRestore.Image = ((System.Drawing.Image)(resources.GetObject("radbtnDBRestore.Image")));
            radbtnDBRestore.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnDBRestore.Name = "radbtnDBRestore";
            radbtnDBRestore.Text = "DB Restore";
            radbtnDBRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbtnDBRestore.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbtnDBRestore.Click += new System.EventHandler(radbtnDBRestore_Click);
            // 
            // ribbonTab6
            // 
            ribbonTab6.AccessibleDescription = "Selection";
            ribbonTab6.AccessibleName = "Selection";
            ribbonTab6.IsSelected = false;
            ribbonTab6.Items.AddRange(new Telerik.WinControls.RadItem[] { radRibbonBarGroup17, radRibbonBarGroup6, radRibbonBarGroup14, radRibbonBarGroup15, radRibbonBarGroup18, radRibbonBarGroup16, radrbtn_BOM, radrbtnLeadtime });
            ribbonTab6.Name = "ribbonTab6";
            ribbonTab6.Text = "Components";
            ribbonTab6.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radRibbonBarGroup17
            // 
            radRibbonBarGroup17.AccessibleDescription = "Record";
            radRibbonBarGroup17.AccessibleName = "Record";
            radRibbonBarGroup17.AutoSize = false;
            radRibbonBarGroup17.Bounds = new System.Drawing.Rectangle(0, 0, 110, 55);
            radRibbonBarGroup17.Items.AddRange(new Telerik.WinControls.RadItem[] { radbtnCompSave, radbtnSCompPrint });
            radRibbonBarGroup17.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup17.Name = "radRibbonBarGroup17";
            radRibbonBarGroup17.Text = "";
            radRibbonBarGroup17.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radbtnCompSave
            // 
            radbtnCompSave.AccessibleDescription = "radDropDownButtonElement2";
            radbtnCompSave.AccessibleName = "radDropDownButtonElement2";
            radbtnCompSave.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            radbtnCompSave.AutoSize = false;
            radbtnCompSave.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radbtnCompSave.ClickMode = Telerik.WinControls.ClickMode.Press;
            radbtnCompSave.ClipDrawing = false;
            radbtnCompSave.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            radbtnCompSave.ExpandArrowButton = false;
            radbtnCompSave.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            radbtnCompSave.Image = ((System.Drawing.Image)(resources.GetObject("radbtnCompSave.Image")));
            radbtnCompSave.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnCompSave.Items.AddRange(new Telerik.WinControls.RadItem[] { radMenuItemSaveComp, radMenuItemSaveAndCloseComp, radMenuItemSaveasRevisionComp });
            radbtnCompSave.Margin = new System.Windows.Forms.Padding(0);
            radbtnCompSave.MaxSize = new System.Drawing.Size(50, 50);
            radbtnCompSave.MinSize = new System.Drawing.Size(50, 50);
            radbtnCompSave.Name = "radbtnCompSave";
            radbtnCompSave.Padding = new System.Windows.Forms.Padding(0);
            radbtnCompSave.ShowArrow = false;
            radbtnCompSave.Text = "Save";
            radbtnCompSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbtnCompSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbtnCompSave.DropDownOpening += new System.ComponentModel.CancelEventHandler(radDropDownButtonElement2_DropDownOpening);
            radbtnCompSave.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(radbtnCompSave_DropDownClosing);
            // 
            // radMenuItemSaveComp
            // 
            radMenuItemSaveComp.AccessibleDescription = "Save";
            radMenuItemSaveComp.AccessibleName = "Save";
            radMenuItemSaveComp.Name = "radMenuItemSaveComp";
            radMenuItemSaveComp.Text = "Save";
            radMenuItemSaveComp.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemSaveAndCloseComp
            // 
            radMenuItemSaveAndCloseComp.AccessibleDescription = "Save and Close";
            radMenuItemSaveAndCloseComp.AccessibleName = "Save and Close";
            radMenuItemSaveAndCloseComp.Name = "radMenuItemSaveAndCloseComp";
            radMenuItemSaveAndCloseComp.Text = "Save and Close";
            radMenuItemSaveAndCloseComp.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuItemSaveasRevisionComp
            // 
            radMenuItemSaveasRevisionComp.AccessibleDescription = "Save as new revision";
            radMenuItemSaveasRevisionComp.AccessibleName = "Save as new revision";
            radMenuItemSaveasRevisionComp.Name = "radMenuItemSaveasRevisionComp";
            radMenuItemSaveasRevisionComp.Text = "Save as new revision";
            radMenuItemSaveasRevisionComp.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radbtnSCompPrint
            // 
            radbtnSCompPrint.AccessibleDescription = "Print";
            radbtnSCompPrint.AccessibleName = "Print";
            radbtnSCompPrint.AutoSize = false;
            radbtnSCompPrint.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radbtnSCompPrint.Font = new System.Drawing.Font("Segoe UI", 8F);
            radbtnSCompPrint.Image = ((System.Drawing.Image)(resources.GetObject("radbtnSCompPrint.Image")));
            radbtnSCompPrint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnSCompPrint.Name = "radbtnSCompPrint";
            radbtnSCompPrint.Text = "Print";
            radbtnSCompPrint.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radbtnSCompPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbtnSCompPrint.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbtnSCompPrint.Click += new System.EventHandler(radbtnSCompPrint_Click);
            // 
            // radRibbonBarGroup6
            // 
            radRibbonBarGroup6.AccessibleDescription = "Component";
            radRibbonBarGroup6.AccessibleName = "Component";
            radRibbonBarGroup6.AutoSize = false;
            radRibbonBarGroup6.Bounds = new System.Drawing.Rectangle(0, 0, 110, 55);
            radRibbonBarGroup6.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnComponentAdd, rbtnComponentRemove });
            radRibbonBarGroup6.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup6.MaxSize = new System.Drawing.Size(0, 55);
            radRibbonBarGroup6.MinSize = new System.Drawing.Size(20, 55);
            radRibbonBarGroup6.Name = "radRibbonBarGroup6";
            radRibbonBarGroup6.Text = "";
            radRibbonBarGroup6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnComponentAdd
            // 
            rbtnComponentAdd.AccessibleDescription = "Add";
            rbtnComponentAdd.AccessibleName = "Add";
            rbtnComponentAdd.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            rbtnComponentAdd.AutoSize = false;
            rbtnComponentAdd.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnComponentAdd.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            rbtnComponentAdd.ExpandArrowButton = false;
            rbtnComponentAdd.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnComponentAdd.Image = ((System.Drawing.Image)(resources.GetObject("rbtnComponentAdd.Image")));
            rbtnComponentAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnComponentAdd.Name = "rbtnComponentAdd";
            rbtnComponentAdd.ShowArrow = false;
            rbtnComponentAdd.Text = "Add";
            rbtnComponentAdd.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnComponentAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnComponentAdd.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnComponentAdd.Click += new System.EventHandler(rbtnComponentAdd_Click);
            // 
            // rbtnComponentRemove
            // 
            rbtnComponentRemove.AccessibleDescription = "Remove";
            rbtnComponentRemove.AccessibleName = "Remove";
            rbtnComponentRemove.AutoSize = false;
            rbtnComponentRemove.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnComponentRemove.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnComponentRemove.Image = ((System.Drawing.Image)(resources.GetObject("rbtnComponentRemove.Image")));
            rbtnComponentRemove.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnComponentRemove.Name = "rbtnComponentRemove";
            rbtnComponentRemove.Text = "Remove";
            rbtnComponentRemove.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnComponentRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnComponentRemove.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnComponentRemove.Click += new System.EventHandler(rbtnComponentRemove_Click);
            // 
            // radRibbonBarGroup14
            // 
            radRibbonBarGroup14.AccessibleDescription = "Current Component";
            radRibbonBarGroup14.AccessibleName = "Current Component";
            radRibbonBarGroup14.AutoSize = false;
            radRibbonBarGroup14.Bounds = new System.Drawing.Rectangle(0, 0, 200, 55);
            radRibbonBarGroup14.Items.AddRange(new Telerik.WinControls.RadItem[] { radbuttonClear, radButtonSetDefault, radButtonClearDefault });
            radRibbonBarGroup14.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup14.MaxSize = new System.Drawing.Size(0, 55);
            radRibbonBarGroup14.MinSize = new System.Drawing.Size(20, 55);
            radRibbonBarGroup14.Name = "radRibbonBarGroup14";
            radRibbonBarGroup14.Text = "";
            radRibbonBarGroup14.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radbuttonClear
            // 
            radbuttonClear.AccessibleDescription = "Clear";
            radbuttonClear.AccessibleName = "Clear";
            radbuttonClear.AutoSize = false;
            radbuttonClear.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radbuttonClear.Font = new System.Drawing.Font("Segoe UI", 8F);
            radbuttonClear.Image = ((System.Drawing.Image)(resources.GetObject("radbuttonClear.Image")));
            radbuttonClear.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbuttonClear.Name = "radbuttonClear";
            radbuttonClear.Text = "Clear";
            radbuttonClear.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radbuttonClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radbuttonClear.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radbuttonClear.Click += new System.EventHandler(radbuttonClear_Click);
            // 
            // radButtonSetDefault
            // 
            radButtonSetDefault.AccessibleDescription = "Set Defaults";
            radButtonSetDefault.AccessibleName = "Set Defaults";
            radButtonSetDefault.AutoSize = false;
            radButtonSetDefault.Bounds = new System.Drawing.Rectangle(0, 0, 65, 48);
            radButtonSetDefault.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonSetDefault.Image = ((System.Drawing.Image)(resources.GetObject("radButtonSetDefault.Image")));
            radButtonSetDefault.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonSetDefault.Name = "radButtonSetDefault";
            radButtonSetDefault.Text = "Set Defaults";
            radButtonSetDefault.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonSetDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonSetDefault.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonSetDefault.Click += new System.EventHandler(radButtonSetDefault_Click);
            // 
            // radButtonClearDefault
            // 
            radButtonClearDefault.AccessibleDescription = "Clear Default";
            radButtonClearDefault.AccessibleName = "Clear Default";
            radButtonClearDefault.AutoSize = true;
            radButtonClearDefault.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonClearDefault.Image = ((System.Drawing.Image)(resources.GetObject("radButtonClearDefault.Image")));
            radButtonClearDefault.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonClearDefault.Name = "radButtonClearDefault";
            radButtonClearDefault.Text = "Clear Defaults";
            radButtonClearDefault.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonClearDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonClearDefault.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonClearDefault.Click += new System.EventHandler(radButtonClearDefault_Click);
            // 
            // radRibbonBarGroup15
            // 
            radRibbonBarGroup15.AccessibleDescription = "All Components";
            radRibbonBarGroup15.AccessibleName = "All Components";
            radRibbonBarGroup15.AutoSize = false;
            radRibbonBarGroup15.Bounds = new System.Drawing.Rectangle(0, 0, 245, 55);
            radRibbonBarGroup15.Items.AddRange(new Telerik.WinControls.RadItem[] { radButtonClearAll, radButtonSetDefaultAll, radButtonClearDefaultAll });
            radRibbonBarGroup15.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup15.MaxSize = new System.Drawing.Size(0, 55);
            radRibbonBarGroup15.MinSize = new System.Drawing.Size(20, 55);
            radRibbonBarGroup15.Name = "radRibbonBarGroup15";
            radRibbonBarGroup15.Text = "";
            radRibbonBarGroup15.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonClearAll
            // 
            radButtonClearAll.AccessibleDescription = "Clear All";
            radButtonClearAll.AccessibleName = "Clear All";
            radButtonClearAll.AutoSize = false;
            radButtonClearAll.Bounds = new System.Drawing.Rectangle(0, 0, 65, 48);
            radButtonClearAll.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonClearAll.Image = ((System.Drawing.Image)(resources.GetObject("radButtonClearAll.Image")));
            radButtonClearAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonClearAll.Name = "radButtonClearAll";
            radButtonClearAll.Text = "Clear All";
            radButtonClearAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonClearAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonClearAll.Click += new System.EventHandler(radButtonClearAll_Click);
            // 
            // radButtonSetDefaultAll
            // 
            radButtonSetDefaultAll.AccessibleDescription = "Set Defaults All";
            radButtonSetDefaultAll.AccessibleName = "Set Defaults All";
            radButtonSetDefaultAll.AutoSize = true;
            radButtonSetDefaultAll.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonSetDefaultAll.Image = ((System.Drawing.Image)(resources.GetObject("radButtonSetDefaultAll.Image")));
            radButtonSetDefaultAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonSetDefaultAll.Name = "radButtonSetDefaultAll";
            radButtonSetDefaultAll.Text = "Set Defaults All";
            radButtonSetDefaultAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonSetDefaultAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonSetDefaultAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonSetDefaultAll.Click += new System.EventHandler(radButtonSetDefaultAll_Click);
            // 
            // radButtonClearDefaultAll
            // 
            radButtonClearDefaultAll.AccessibleDescription = "Clear Defaults All";
            radButtonClearDefaultAll.AccessibleName = "Clear Defaults All";
            radButtonClearDefaultAll.AutoSize = true;
            radButtonClearDefaultAll.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonClearDefaultAll.Image = ((System.Drawing.Image)(resources.GetObject("radButtonClearDefaultAll.Image")));
            radButtonClearDefaultAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonClearDefaultAll.Name = "radButtonClearDefaultAll";
            radButtonClearDefaultAll.Text = "Clear Defaults All";
            radButtonClearDefaultAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonClearDefaultAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonClearDefaultAll.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radButtonClearDefaultAll.Click += new System.EventHandler(radButtonClearDefaultAll_Click);
            // 
            // radRibbonBarGroup18
            // 
            radRibbonBarGroup18.AccessibleDescription = "Cv Selctn";
            radRibbonBarGroup18.AccessibleName = "Cv Selctn";
            radRibbonBarGroup18.AutoSize = false;
            radRibbonBarGroup18.Bounds = new System.Drawing.Rectangle(0, 0, 61, 55);
            radRibbonBarGroup18.Items.AddRange(new Telerik.WinControls.RadItem[] { radBtnTrimCv });
            radRibbonBarGroup18.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup18.MinSize = new System.Drawing.Size(20, 56);
            radRibbonBarGroup18.Name = "radRibbonBarGroup18";
            radRibbonBarGroup18.Text = "";
            radRibbonBarGroup18.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnTrimCv
            // 
            radBtnTrimCv.AccessibleDescription = "Trim/Cv";
            radBtnTrimCv.AccessibleName = "Trim/Cv";
            radBtnTrimCv.AutoSize = false;
            radBtnTrimCv.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            radBtnTrimCv.Font = new System.Drawing.Font("Segoe UI", 8F);
            radBtnTrimCv.Image = ((System.Drawing.Image)(resources.GetObject("radBtnTrimCv.Image")));
            radBtnTrimCv.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radBtnTrimCv.Name = "radBtnTrimCv";
            radBtnTrimCv.Text = "Trim/Cv";
            radBtnTrimCv.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radBtnTrimCv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radBtnTrimCv.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radBtnTrimCv.Click += new System.EventHandler(radBtnTrimCv_Click);
            // 
            // radRibbonBarGroup16
            // 
            radRibbonBarGroup16.AccessibleDescription = "Calculate";
            radRibbonBarGroup16.AccessibleName = "Calculate";
            radRibbonBarGroup16.AutoSize = true;
            radRibbonBarGroup16.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnCalculate, rbtnRefreshDrawing, rbtnPriceCalculate });
            radRibbonBarGroup16.Margin = new System.Windows.Forms.Padding(0);
            radRibbonBarGroup16.Name = "radRibbonBarGroup16";
            radRibbonBarGroup16.Text = "";
            radRibbonBarGroup16.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnCalculate
            // 
            rbtnCalculate.AccessibleDescription = "Calculate";
            rbtnCalculate.AccessibleName = "Calculate";
            rbtnCalculate.AutoSize = false;
            rbtnCalculate.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnCalculate.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnCalculate.Image = ((System.Drawing.Image)(resources.GetObject("rbtnCalculate.Image")));
            rbtnCalculate.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnCalculate.Name = "rbtnCalculate";
            rbtnCalculate.Text = "Calculate";
            rbtnCalculate.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnCalculate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnCalculate.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnCalculate.Click += new System.EventHandler(rbtnCalculate_Click);
            // 
            // rbtnRefreshDrawing
            // 
            rbtnRefreshDrawing.AccessibleDescription = "Refresh Drawing";
            rbtnRefreshDrawing.AccessibleName = "Refresh Drawing";
            rbtnRefreshDrawing.AutoSize = false;
            rbtnRefreshDrawing.Bounds = new System.Drawing.Rectangle(0, 0, 95, 48);
            rbtnRefreshDrawing.Image = ((System.Drawing.Image)(resources.GetObject("rbtnRefreshDrawing.Image")));
            rbtnRefreshDrawing.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnRefreshDrawing.Name = "rbtnRefreshDrawing";
            rbtnRefreshDrawing.Text = "Drawing/Price";
            rbtnRefreshDrawing.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnRefreshDrawing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnRefreshDrawing.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            rbtnRefreshDrawing.Click += new System.EventHandler(rbtnRefreshDrawing_Click);
            // 
            // rbtnPriceCalculate
            // 
            rbtnPriceCalculate.AccessibleDescription = "Price Calculate";
            rbtnPriceCalculate.AccessibleName = "Price Calculate";
            rbtnPriceCalculate.AutoSize = false;
            rbtnPriceCalculate.Bounds = new System.Drawing.Rectangle(0, 0, 77, 48);
            rbtnPriceCalculate.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnPriceCalculate.Image = ((System.Drawing.Image)(resources.GetObject("rbtnPriceCalculate.Image")));
            rbtnPriceCalculate.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnPriceCalculate.Name = "rbtnPriceCalculate";
            rbtnPriceCalculate.Text = "Price Calculate";
            rbtnPriceCalculate.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnPriceCalculate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnPriceCalculate.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            rbtnPriceCalculate.Click += new System.EventHandler(rbtnPriceCalculate_Click);
            // 
            // radrbtn_BOM
            // 
            radrbtn_BOM.AccessibleDescription = "BOM";
            radrbtn_BOM.AccessibleName = "BOM";
            radrbtn_BOM.AutoSize = false;
            radrbtn_BOM.Bounds = new System.Drawing.Rectangle(0, 0, 60, 55);
            radrbtn_BOM.Items.AddRange(new Telerik.WinControls.RadItem[] { rbtnPartsList });
            radrbtn_BOM.Margin = new System.Windows.Forms.Padding(0);
            radrbtn_BOM.Name = "radrbtn_BOM";
            radrbtn_BOM.Text = "";
            radrbtn_BOM.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // rbtnPartsList
            // 
            rbtnPartsList.AccessibleDescription = "radButtonElement9";
            rbtnPartsList.AccessibleName = "radButtonElement9";
            rbtnPartsList.AutoSize = false;
            rbtnPartsList.Bounds = new System.Drawing.Rectangle(0, 0, 50, 48);
            rbtnPartsList.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            rbtnPartsList.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnPartsList.Image = null;
            rbtnPartsList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnPartsList.Name = "rbtnPartsList";
            rbtnPartsList.Text = "Part List";
            rbtnPartsList.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnPartsList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnPartsList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            rbtnPartsList.Click += new System.EventHandler(rbtnPartsList_Click);
            // 
            // radrbtnLeadtime
            // 
            radrbtnLeadtime.AccessibleDescription = "Lead Time";
            radrbtnLeadtime.AccessibleName = "Lead Time";
            radrbtnLeadtime.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            radrbtnLeadtime.AutoSize = false;
            radrbtnLeadtime.Bounds = new System.Drawing.Rectangle(0, -1, 205, 55);
            radrbtnLeadtime.Items.AddRange(new Telerik.WinControls.RadItem[] { radDDLList, radddlLineItemRevisions });
            radrbtnLeadtime.Margin = new System.Windows.Forms.Padding(0);
            radrbtnLeadtime.MaxSize = new System.Drawing.Size(272, 55);
            radrbtnLeadtime.MinSize = new System.Drawing.Size(272, 55);
            radrbtnLeadtime.Name = "radrbtnLeadtime";
            radrbtnLeadtime.Text = " Tag - Item No                       Rev No";
            radrbtnLeadtime.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // radDDLList
            // 
            radDDLList.AccessibleName = "radDropDownListElement1";
            radDDLList.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            radDDLList.ArrowButtonMinWidth = 17;
            radDDLList.AutoCompleteAppend = null;
            radDDLList.AutoCompleteDataSource = null;
            radDDLList.AutoCompleteDisplayMember = null;
            radDDLList.AutoCompleteSuggest = null;
            radDDLList.AutoCompleteValueMember = null;
            radDDLList.AutoSize = false;
            radDDLList.Bounds = new System.Drawing.Rectangle(-1, 9, 120, 20);
            radDDLList.DataMember = "";
            radDDLList.DataSource = null;
            radDDLList.DefaultItemsCountInDropDown = 6;
            radDDLList.DefaultValue = null;
            radDDLList.DisplayMember = "";
            radDDLList.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            radDDLList.DropDownAnimationEnabled = true;
            radDDLList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radDDLList.EditableElementText = "";
            radDDLList.EditorElement = radDDLList;
            radDDLList.EditorManager = null;
            radDDLList.Filter = null;
            radDDLList.FilterExpression = "";
            radDDLList.Focusable = true;
            radDDLList.FormatString = "";
            radDDLList.FormattingEnabled = true;
            radDDLList.ItemHeight = 18;
            radDDLList.MaxDropDownItems = 0;
            radDDLList.MaxLength = 32767;
            radDDLList.MaxSize = new System.Drawing.Size(150, 0);
            radDDLList.MaxValue = null;
            radDDLList.MinSize = new System.Drawing.Size(140, 0);
            radDDLList.MinValue = null;
            radDDLList.Name = "radDDLList";
            radDDLList.NullValue = null;
            radDDLList.Owner = null;
            radDDLList.OwnerOffset = 0;
            radDDLList.ShowImageInEditorArea = true;
            radDDLList.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            radDDLList.StretchVertically = false;
            radDDLList.Value = null;
            radDDLList.ValueMember = "";
            radDDLList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radDDLList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radDDLList_SelectedIndexChanged);
            // 
            // radddlLineItemRevisions
            // 
            radddlLineItemRevisions.AccessibleDescription = "radddlLineItemRevisions";
            radddlLineItemRevisions.AccessibleName = "radddlLineItemRevisions";
            radddlLineItemRevisions.ArrowButtonMinWidth = 17;
            radddlLineItemRevisions.AutoCompleteAppend = null;
            radddlLineItemRevisions.AutoCompleteDataSource = null;
            radddlLineItemRevisions.AutoCompleteDisplayMember = null;
            radddlLineItemRevisions.AutoCompleteSuggest = null;
            radddlLineItemRevisions.AutoCompleteValueMember = null;
            radddlLineItemRevisions.AutoSize = false;
            radddlLineItemRevisions.Bounds = new System.Drawing.Rectangle(8, 8, 70, 20);
            radddlLineItemRevisions.DataMember = "";
            radddlLineItemRevisions.DataSource = null;
            radddlLineItemRevisions.DefaultItemsCountInDropDown = 6;
            radddlLineItemRevisions.DefaultValue = null;
            radddlLineItemRevisions.DisplayMember = "";
            radddlLineItemRevisions.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            radddlLineItemRevisions.DropDownAnimationEnabled = true;
            radddlLineItemRevisions.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radddlLineItemRevisions.EditableElementText = "";
            radddlLineItemRevisions.EditorElement = radddlLineItemRevisions;
            radddlLineItemRevisions.EditorManager = null;
            radddlLineItemRevisions.Filter = null;
            radddlLineItemRevisions.FilterExpression = "";
            radddlLineItemRevisions.Focusable = true;
            radddlLineItemRevisions.FormatString = "";
            radddlLineItemRevisions.FormattingEnabled = true;
            radddlLineItemRevisions.ItemHeight = 18;
            radddlLineItemRevisions.MaxDropDownItems = 0;
            radddlLineItemRevisions.MaxLength = 32767;
            radddlLineItemRevisions.MaxValue = null;
            radddlLineItemRevisions.MinSize = new System.Drawing.Size(140, 0);
            radddlLineItemRevisions.MinValue = null;
            radddlLineItemRevisions.Name = "radddlLineItemRevisions";
            radddlLineItemRevisions.NullValue = null;
            radddlLineItemRevisions.Owner = null;
            radddlLineItemRevisions.OwnerOffset = 0;
            radddlLineItemRevisions.ShowImageInEditorArea = true;
            radddlLineItemRevisions.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            radddlLineItemRevisions.StretchVertically = false;
            radddlLineItemRevisions.Value = null;
            radddlLineItemRevisions.ValueMember = "";
            radddlLineItemRevisions.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            radddlLineItemRevisions.SelectedValueChanged += new Telerik.WinControls.UI.Data.ValueChangedEventHandler(radddlLineItemRevisions_SelectedValueChanged);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(1090, 61);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(270, 53);
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // radlblProjectName
            // 
            radlblProjectName.Location = new System.Drawing.Point(814, 90);
            radlblProjectName.Name = "radlblProjectName";
            radlblProjectName.Size = new System.Drawing.Size(79, 18);
            radlblProjectName.TabIndex = 7;
            radlblProjectName.Text = "Project Name :";
            radlblProjectName.Visible = false;
            // 
            // rbtnComponentSave
            // 
            rbtnComponentSave.AccessibleDescription = "Save";
            rbtnComponentSave.AccessibleName = "Save";
            rbtnComponentSave.AutoSize = false;
            rbtnComponentSave.Bounds = new System.Drawing.Rectangle(0, 0, 50, 60);
            rbtnComponentSave.Image = ((System.Drawing.Image)(resources.GetObject("rbtnComponentSave.Image")));
            rbtnComponentSave.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnComponentSave.Name = "rbtnComponentSave";
            rbtnComponentSave.Text = "Save";
            rbtnComponentSave.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnComponentSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnComponentSave.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnPrint
            // 
            rbtnPrint.AccessibleDescription = "Print";
            rbtnPrint.AccessibleName = "Print";
            rbtnPrint.AutoSize = false;
            rbtnPrint.Bounds = new System.Drawing.Rectangle(0, 0, 50, 60);
            rbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("rbtnPrint.Image")));
            rbtnPrint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnPrint.Name = "rbtnPrint";
            rbtnPrint.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement5
            // 
            radButtonElement5.AccessibleDescription = "radButtonElement5";
            radButtonElement5.AccessibleName = "radButtonElement5";
            radButtonElement5.AutoSize = false;
            radButtonElement5.Bounds = new System.Drawing.Rectangle(0, 0, 50, 60);
            radButtonElement5.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            radButtonElement5.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement5.Image")));
            radButtonElement5.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement5.Name = "radButtonElement5";
            radButtonElement5.Text = "radButtonElement5";
            radButtonElement5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement6
            // 
            radButtonElement6.AccessibleDescription = "radButtonElement5";
            radButtonElement6.AccessibleName = "radButtonElement5";
            radButtonElement6.AutoSize = false;
            radButtonElement6.Bounds = new System.Drawing.Rectangle(0, 0, 50, 60);
            radButtonElement6.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            radButtonElement6.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement6.Image")));
            radButtonElement6.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement6.Name = "radButtonElement6";
            radButtonElement6.Text = "radButtonElement5";
            radButtonElement6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement3
            // 
            radButtonElement3.AccessibleDescription = "rbtn_Orderlocked";
            radButtonElement3.AccessibleName = "rbtn_Orderlocked";
            radButtonElement3.AutoSize = false;
            radButtonElement3.Bounds = new System.Drawing.Rectangle(0, 0, 50, 50);
            radButtonElement3.DefaultSize = new System.Drawing.Size(0, 0);
            radButtonElement3.Font = new System.Drawing.Font("Segoe UI", 8F);
            radButtonElement3.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement3.Image")));
            radButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonElement3.MaxSize = new System.Drawing.Size(0, 0);
            radButtonElement3.MinSize = new System.Drawing.Size(0, 0);
            radButtonElement3.Name = "radButtonElement3";
            radButtonElement3.Text = "Order";
            radButtonElement3.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            radButtonElement3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            radButtonElement3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rbtnSave
            // 
            rbtnSave.AccessibleDescription = "Save";
            rbtnSave.AccessibleName = "Save";
            rbtnSave.AutoSize = false;
            rbtnSave.Bounds = new System.Drawing.Rectangle(0, 0, 50, 50);
            rbtnSave.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            rbtnSave.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("rbtnSave.Image")));
            rbtnSave.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbtnSave.Name = "rbtnSave";
            rbtnSave.Padding = new System.Windows.Forms.Padding(0);
            rbtnSave.Text = "Save";
            rbtnSave.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            rbtnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            rbtnSave.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            rbtnSave.Click += new System.EventHandler(rbtnSave_Click);
            // 
            // radRibbonBarGroup29
            // 
            radRibbonBarGroup29.AutoSize = false;
            radRibbonBarGroup29.Bounds = new System.Drawing.Rectangle(0, 0, 72, 55);
            radRibbonBarGroup29.Items.AddRange(new Telerik.WinControls.RadItem[] { btnViewLog });
            radRibbonBarGroup29.Name = "radRibbonBarGroup29";
            radRibbonBarGroup29.Text = "";
            radRibbonBarGroup29.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnViewLog
            // 
            btnViewLog.AccessibleDescription = "View Log";
            btnViewLog.AccessibleName = "View Log";
            btnViewLog.AutoSize = false;
            btnViewLog.Bounds = new System.Drawing.Rectangle(0, 0, 60, 48);
            btnViewLog.Image = ((System.Drawing.Image)(resources.GetObject("btnViewLog.Image")));
            btnViewLog.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnViewLog.Name = "btnViewLog";
            btnViewLog.Text = "View Log";
            btnViewLog.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            btnViewLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnViewLog.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            btnViewLog.Click += new System.EventHandler(btnViewLog_Click);
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1292, 695);
            Controls.Add(radDock1);
            Controls.Add(radStatusStrip1);
            Controls.Add(radRibbonBar1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            IsMdiContainer = true;
            KeyPreview = true;
            MainMenuStrip = null;
            Name = "MainForm";
            RootElement.ApplyShapeToControl = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "AlneRen - Sizing and Selection Software";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(MainForm_FormClosed);
            Load += new System.EventHandler(MainForm_Load);
            MdiChildActivate += new System.EventHandler(MainForm_MdiChildActivate);
            KeyDown += new System.Windows.Forms.KeyEventHandler(MainForm_KeyDown);
            Resize += new System.EventHandler(MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(documentContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radDock1)).EndInit();
            radDock1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radRibbonBar1)).EndInit();
            radRibbonBar1.ResumeLayout(false);
            radRibbonBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(radDDLList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radddlLineItemRevisions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radlblProjectName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
