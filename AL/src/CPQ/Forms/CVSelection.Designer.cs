namespace AL.CPQ.Forms
{
    partial class CVSelection
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CVSelection));
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.radPanelGroupSelection = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxEqualPercent = new Telerik.WinControls.UI.RadGroupBox();
            this.rbpercentopen70_EP = new Telerik.WinControls.UI.RadRadioButton();
            this.rbpercentopen100_EP = new Telerik.WinControls.UI.RadRadioButton();
            this.rbpercentopen90_EP = new Telerik.WinControls.UI.RadRadioButton();
            this.rbpercentopen80_EP = new Telerik.WinControls.UI.RadRadioButton();
            this.btnFlowCurve = new Telerik.WinControls.UI.RadButton();
            this.radGridViewSelection = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBoxLinear = new Telerik.WinControls.UI.RadGroupBox();
            this.rbpercentopen100 = new Telerik.WinControls.UI.RadRadioButton();
            this.rbpercentopen90 = new Telerik.WinControls.UI.RadRadioButton();
            this.rbpercentopen80 = new Telerik.WinControls.UI.RadRadioButton();
            this.radGroupBoxShow = new Telerik.WinControls.UI.RadGroupBox();
            this.btnProcess = new Telerik.WinControls.UI.RadButton();
            this.radChkBoxXt = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkBoxKv = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkBoxFl = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkBoxFd = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkBoxCv = new Telerik.WinControls.UI.RadCheckBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.radPanelValveSelectionCv = new Telerik.WinControls.UI.RadPanel();
            this.radGridViewValveSelectionCv_Custom = new Telerik.WinControls.UI.RadGridView();
            this.radGridViewValveSelectionCv = new Telerik.WinControls.UI.RadGridView();
            this.RadPanelTreeview = new Telerik.WinControls.UI.RadPanel();
            this.radCvGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelGroupSelection)).BeginInit();
            this.radPanelGroupSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxEqualPercent)).BeginInit();
            this.radGroupBoxEqualPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen70_EP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen100_EP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen90_EP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen80_EP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFlowCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewSelection.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxLinear)).BeginInit();
            this.radGroupBoxLinear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxShow)).BeginInit();
            this.radGroupBoxShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxXt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxKv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxFl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxFd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxCv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelValveSelectionCv)).BeginInit();
            this.radPanelValveSelectionCv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv_Custom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv_Custom.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelTreeview)).BeginInit();
            this.RadPanelTreeview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCvGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(846, 664);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "Breeze";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // radPanelGroupSelection
            // 
            this.radPanelGroupSelection.Controls.Add(this.radGroupBoxEqualPercent);
            this.radPanelGroupSelection.Controls.Add(this.btnFlowCurve);
            this.radPanelGroupSelection.Controls.Add(this.radGridViewSelection);
            this.radPanelGroupSelection.Location = new System.Drawing.Point(1, 7);
            this.radPanelGroupSelection.Name = "radPanelGroupSelection";
            this.radPanelGroupSelection.Size = new System.Drawing.Size(452, 195);
            this.radPanelGroupSelection.TabIndex = 9;
            this.radPanelGroupSelection.ThemeName = "Windows8";
            // 
            // radGroupBoxEqualPercent
            // 
            this.radGroupBoxEqualPercent.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxEqualPercent.Controls.Add(this.rbpercentopen70_EP);
            this.radGroupBoxEqualPercent.Controls.Add(this.rbpercentopen100_EP);
            this.radGroupBoxEqualPercent.Controls.Add(this.rbpercentopen90_EP);
            this.radGroupBoxEqualPercent.Controls.Add(this.rbpercentopen80_EP);
            this.radGroupBoxEqualPercent.HeaderText = "% open (Equal Percent)";
            this.radGroupBoxEqualPercent.Location = new System.Drawing.Point(29, 236);
            this.radGroupBoxEqualPercent.Name = "radGroupBoxEqualPercent";
            this.radGroupBoxEqualPercent.Size = new System.Drawing.Size(386, 39);
            this.radGroupBoxEqualPercent.TabIndex = 62;
            this.radGroupBoxEqualPercent.Text = "% open (Equal Percent)";
            this.radGroupBoxEqualPercent.Visible = false;
            // 
            // rbpercentopen70_EP
            // 
            this.rbpercentopen70_EP.Location = new System.Drawing.Point(77, 19);
            this.rbpercentopen70_EP.Name = "rbpercentopen70_EP";
            this.rbpercentopen70_EP.Size = new System.Drawing.Size(42, 18);
            this.rbpercentopen70_EP.TabIndex = 3;
            this.rbpercentopen70_EP.Text = "70%";
            this.rbpercentopen70_EP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen70_EP_ToggleStateChanged);
            // 
            // rbpercentopen100_EP
            // 
            this.rbpercentopen100_EP.Location = new System.Drawing.Point(246, 19);
            this.rbpercentopen100_EP.Name = "rbpercentopen100_EP";
            this.rbpercentopen100_EP.Size = new System.Drawing.Size(48, 18);
            this.rbpercentopen100_EP.TabIndex = 2;
            this.rbpercentopen100_EP.Text = "100%";
            this.rbpercentopen100_EP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen100_EP_ToggleStateChanged);
            // 
            // rbpercentopen90_EP
            // 
            this.rbpercentopen90_EP.Location = new System.Drawing.Point(190, 19);
            this.rbpercentopen90_EP.Name = "rbpercentopen90_EP";
            this.rbpercentopen90_EP.Size = new System.Drawing.Size(42, 18);
            this.rbpercentopen90_EP.TabIndex = 1;
            this.rbpercentopen90_EP.Text = "90%";
            this.rbpercentopen90_EP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen90_EP_ToggleStateChanged);
            // 
            // rbpercentopen80_EP
            // 
            this.rbpercentopen80_EP.Location = new System.Drawing.Point(134, 19);
            this.rbpercentopen80_EP.Name = "rbpercentopen80_EP";
            this.rbpercentopen80_EP.Size = new System.Drawing.Size(42, 18);
            this.rbpercentopen80_EP.TabIndex = 0;
            this.rbpercentopen80_EP.Text = "80%";
            this.rbpercentopen80_EP.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen80_EP_ToggleStateChanged);
            // 
            // btnFlowCurve
            // 
            this.btnFlowCurve.Location = new System.Drawing.Point(267, 190);
            this.btnFlowCurve.Name = "btnFlowCurve";
            this.btnFlowCurve.Size = new System.Drawing.Size(100, 28);
            this.btnFlowCurve.TabIndex = 2;
            this.btnFlowCurve.Text = "Graph";
            this.btnFlowCurve.ThemeName = "Breeze";
            // 
            // radGridViewSelection
            // 
            this.radGridViewSelection.AutoScroll = true;
            this.radGridViewSelection.HideSelection = true;
            this.radGridViewSelection.Location = new System.Drawing.Point(14, 7);
            // 
            // 
            // 
            this.radGridViewSelection.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewSelection.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewSelection.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewSelection.MasterTemplate.AllowColumnResize = false;
            this.radGridViewSelection.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewSelection.MasterTemplate.AllowEditRow = false;
            this.radGridViewSelection.MasterTemplate.AllowRowResize = false;
            this.radGridViewSelection.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.AllowResize = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.EnableExpressionEditor = true;
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Name = "ALL";
            gridViewCheckBoxColumn1.ReadOnly = true;
            gridViewCheckBoxColumn1.Width = 43;
            gridViewTextBoxColumn1.FieldName = "SelectionCondition";
            gridViewTextBoxColumn1.HeaderText = "Driving Condition";
            gridViewTextBoxColumn1.Name = "SelectionCondition";
            gridViewTextBoxColumn1.Width = 181;
            gridViewTextBoxColumn2.FieldName = "Cv";
            gridViewTextBoxColumn2.HeaderText = "Required Cv";
            gridViewTextBoxColumn2.Name = "Cv";
            gridViewTextBoxColumn2.Width = 197;
            this.radGridViewSelection.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2});
            this.radGridViewSelection.MasterTemplate.EnableSorting = false;
            this.radGridViewSelection.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewSelection.Name = "radGridViewSelection";
            this.radGridViewSelection.ShowGroupPanel = false;
            this.radGridViewSelection.Size = new System.Drawing.Size(421, 183);
            this.radGridViewSelection.TabIndex = 1;
            this.radGridViewSelection.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewSelection_CellClick);
            // 
            // radGroupBoxLinear
            // 
            this.radGroupBoxLinear.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxLinear.Controls.Add(this.rbpercentopen100);
            this.radGroupBoxLinear.Controls.Add(this.rbpercentopen90);
            this.radGroupBoxLinear.Controls.Add(this.rbpercentopen80);
            this.radGroupBoxLinear.HeaderText = "% Open";
            this.radGroupBoxLinear.Location = new System.Drawing.Point(478, 79);
            this.radGroupBoxLinear.Name = "radGroupBoxLinear";
            this.radGroupBoxLinear.Size = new System.Drawing.Size(353, 46);
            this.radGroupBoxLinear.TabIndex = 61;
            this.radGroupBoxLinear.Text = "% Open";
            // 
            // rbpercentopen100
            // 
            this.rbpercentopen100.Location = new System.Drawing.Point(278, 16);
            this.rbpercentopen100.Name = "rbpercentopen100";
            this.rbpercentopen100.Size = new System.Drawing.Size(48, 18);
            this.rbpercentopen100.TabIndex = 2;
            this.rbpercentopen100.Text = "100%";
            this.rbpercentopen100.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen100_ToggleStateChanged);
            // 
            // rbpercentopen90
            // 
            this.rbpercentopen90.Location = new System.Drawing.Point(194, 16);
            this.rbpercentopen90.Name = "rbpercentopen90";
            this.rbpercentopen90.Size = new System.Drawing.Size(42, 18);
            this.rbpercentopen90.TabIndex = 1;
            this.rbpercentopen90.Text = "90%";
            this.rbpercentopen90.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen90_ToggleStateChanged);
            // 
            // rbpercentopen80
            // 
            this.rbpercentopen80.Location = new System.Drawing.Point(110, 16);
            this.rbpercentopen80.Name = "rbpercentopen80";
            this.rbpercentopen80.Size = new System.Drawing.Size(42, 18);
            this.rbpercentopen80.TabIndex = 0;
            this.rbpercentopen80.Text = "80%";
            this.rbpercentopen80.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbpercentopen80_ToggleStateChanged);
            // 
            // radGroupBoxShow
            // 
            this.radGroupBoxShow.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.Controls.Add(this.btnProcess);
            this.radGroupBoxShow.Controls.Add(this.radChkBoxXt);
            this.radGroupBoxShow.Controls.Add(this.radChkBoxKv);
            this.radGroupBoxShow.Controls.Add(this.radChkBoxFl);
            this.radGroupBoxShow.Controls.Add(this.radChkBoxFd);
            this.radGroupBoxShow.Controls.Add(this.radChkBoxCv);
            this.radGroupBoxShow.HeaderText = "Show";
            this.radGroupBoxShow.Location = new System.Drawing.Point(478, 10);
            this.radGroupBoxShow.Name = "radGroupBoxShow";
            this.radGroupBoxShow.Size = new System.Drawing.Size(353, 46);
            this.radGroupBoxShow.TabIndex = 0;
            this.radGroupBoxShow.Text = "Show";
            // 
            // btnProcess
            // 
            this.btnProcess.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnProcess.Location = new System.Drawing.Point(849, 20);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(100, 28);
            this.btnProcess.TabIndex = 9;
            this.btnProcess.Text = "Get Cv Data";
            this.btnProcess.ThemeName = "Breeze";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // radChkBoxXt
            // 
            this.radChkBoxXt.Location = new System.Drawing.Point(262, 18);
            this.radChkBoxXt.Name = "radChkBoxXt";
            this.radChkBoxXt.Size = new System.Drawing.Size(31, 18);
            this.radChkBoxXt.TabIndex = 4;
            this.radChkBoxXt.Text = "Xt";
            this.radChkBoxXt.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkBoxXt_ToggleStateChanged);
            // 
            // radChkBoxKv
            // 
            this.radChkBoxKv.Location = new System.Drawing.Point(312, 18);
            this.radChkBoxKv.Name = "radChkBoxKv";
            this.radChkBoxKv.Size = new System.Drawing.Size(32, 18);
            this.radChkBoxKv.TabIndex = 3;
            this.radChkBoxKv.Text = "Kv";
            this.radChkBoxKv.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkBoxKv_ToggleStateChanged);
            this.radChkBoxKv.Visible = true;
            // 
            // radChkBoxFl
            // 
            this.radChkBoxFl.Location = new System.Drawing.Point(212, 18);
            this.radChkBoxFl.Name = "radChkBoxFl";
            this.radChkBoxFl.Size = new System.Drawing.Size(28, 18);
            this.radChkBoxFl.TabIndex = 2;
            this.radChkBoxFl.Text = "Fl";
            this.radChkBoxFl.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkBoxFl_ToggleStateChanged);
            // 
            // radChkBoxFd
            // 
            this.radChkBoxFd.Location = new System.Drawing.Point(162, 18);
            this.radChkBoxFd.Name = "radChkBoxFd";
            this.radChkBoxFd.Size = new System.Drawing.Size(32, 18);
            this.radChkBoxFd.TabIndex = 1;
            this.radChkBoxFd.Text = "Fd";
            this.radChkBoxFd.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkBoxFd_ToggleStateChanged);
            // 
            // radChkBoxCv
            // 
            this.radChkBoxCv.Location = new System.Drawing.Point(110, 18);
            this.radChkBoxCv.Name = "radChkBoxCv";
            this.radChkBoxCv.Size = new System.Drawing.Size(33, 18);
            this.radChkBoxCv.TabIndex = 0;
            this.radChkBoxCv.Text = "Cv";
            this.radChkBoxCv.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(731, 664);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.ThemeName = "Breeze";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // radPanelValveSelectionCv
            // 
            this.radPanelValveSelectionCv.Controls.Add(this.radGridViewValveSelectionCv_Custom);
            this.radPanelValveSelectionCv.Controls.Add(this.radGridViewValveSelectionCv);
            this.radPanelValveSelectionCv.Location = new System.Drawing.Point(3, 207);
            this.radPanelValveSelectionCv.Name = "radPanelValveSelectionCv";
            this.radPanelValveSelectionCv.Size = new System.Drawing.Size(961, 496);
            this.radPanelValveSelectionCv.TabIndex = 6;
            // 
            // radGridViewValveSelectionCv_Custom
            // 
            this.radGridViewValveSelectionCv_Custom.Location = new System.Drawing.Point(11, 422);
            // 
            // 
            // 
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowColumnResize = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowEditRow = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.AllowRowResize = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.EnableSorting = false;
            this.radGridViewValveSelectionCv_Custom.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewValveSelectionCv_Custom.Name = "radGridViewValveSelectionCv_Custom";
            this.radGridViewValveSelectionCv_Custom.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridViewValveSelectionCv_Custom.ReadOnly = true;
            this.radGridViewValveSelectionCv_Custom.ShowGroupPanel = false;
            this.radGridViewValveSelectionCv_Custom.ShowNoDataText = false;
            this.radGridViewValveSelectionCv_Custom.Size = new System.Drawing.Size(933, 31);
            this.radGridViewValveSelectionCv_Custom.TabIndex = 2;
            // 
            // radGridViewValveSelectionCv
            // 
            this.radGridViewValveSelectionCv.Location = new System.Drawing.Point(12, 9);
            // 
            // 
            // 
            this.radGridViewValveSelectionCv.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowColumnResize = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowEditRow = false;
            this.radGridViewValveSelectionCv.MasterTemplate.AllowRowResize = false;
            this.radGridViewValveSelectionCv.MasterTemplate.EnableFiltering = true;
            this.radGridViewValveSelectionCv.MasterTemplate.EnableSorting = false;
            this.radGridViewValveSelectionCv.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewValveSelectionCv.Name = "radGridViewValveSelectionCv";
            this.radGridViewValveSelectionCv.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridViewValveSelectionCv.ReadOnly = true;
            this.radGridViewValveSelectionCv.ShowGroupPanel = false;
            this.radGridViewValveSelectionCv.ShowNoDataText = false;
            this.radGridViewValveSelectionCv.Size = new System.Drawing.Size(933, 427);
            this.radGridViewValveSelectionCv.TabIndex = 0;
            this.radGridViewValveSelectionCv.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewValveSelectionCv_CellClick);
            this.radGridViewValveSelectionCv.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewValveSelectionCv_CellDoubleClick);
            // 
            // RadPanelTreeview
            // 
            this.RadPanelTreeview.Controls.Add(this.radCvGroupBox);
            this.RadPanelTreeview.Location = new System.Drawing.Point(883, 17);
            this.RadPanelTreeview.Name = "RadPanelTreeview";
            this.RadPanelTreeview.Size = new System.Drawing.Size(81, 82);
            this.RadPanelTreeview.TabIndex = 7;
            this.RadPanelTreeview.ThemeName = "Windows8";
            this.RadPanelTreeview.Visible = false;
            // 
            // radCvGroupBox
            // 
            this.radCvGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radCvGroupBox.HeaderText = "";
            this.radCvGroupBox.Location = new System.Drawing.Point(11, 7);
            this.radCvGroupBox.Name = "radCvGroupBox";
            this.radCvGroupBox.Size = new System.Drawing.Size(479, 41);
            this.radCvGroupBox.TabIndex = 1;
            this.radCvGroupBox.Visible = false;
            // 
            // CVSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 702);
            this.Controls.Add(this.radGroupBoxLinear);
            this.Controls.Add(this.radGroupBoxShow);
            this.Controls.Add(this.RadPanelTreeview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.radPanelGroupSelection);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.radPanelValveSelectionCv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVSelection";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trim/Cv Selection";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.CVSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelGroupSelection)).EndInit();
            this.radPanelGroupSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxEqualPercent)).EndInit();
            this.radGroupBoxEqualPercent.ResumeLayout(false);
            this.radGroupBoxEqualPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen70_EP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen100_EP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen90_EP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen80_EP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFlowCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewSelection.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxLinear)).EndInit();
            this.radGroupBoxLinear.ResumeLayout(false);
            this.radGroupBoxLinear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbpercentopen80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxShow)).EndInit();
            this.radGroupBoxShow.ResumeLayout(false);
            this.radGroupBoxShow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxXt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxKv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxFl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxFd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkBoxCv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelValveSelectionCv)).EndInit();
            this.radPanelValveSelectionCv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv_Custom.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv_Custom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewValveSelectionCv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelTreeview)).EndInit();
            this.RadPanelTreeview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCvGroupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnFlowCurve;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadPanel radPanelGroupSelection;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxShow;
        private Telerik.WinControls.UI.RadCheckBox radChkBoxXt;
        private Telerik.WinControls.UI.RadCheckBox radChkBoxKv;
        private Telerik.WinControls.UI.RadCheckBox radChkBoxFl;
        private Telerik.WinControls.UI.RadCheckBox radChkBoxFd;
        private Telerik.WinControls.UI.RadCheckBox radChkBoxCv;
        private Telerik.WinControls.UI.RadGridView radGridViewSelection;
        private Telerik.WinControls.UI.RadGridView radGridViewValveSelectionCv;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadPanel radPanelValveSelectionCv;
        private Telerik.WinControls.UI.RadPanel RadPanelTreeview;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxLinear;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen100;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen90;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen80;
        private Telerik.WinControls.UI.RadGroupBox radCvGroupBox;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxEqualPercent;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen70_EP;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen100_EP;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen90_EP;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen80_EP;
        private Telerik.WinControls.UI.RadButton btnProcess;
        private Telerik.WinControls.UI.RadGridView radGridViewValveSelectionCv_Custom;
    }
}
