namespace AL.CPQ.Forms
{
    partial class LineItemRevision
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor3 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor4 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Item Information");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Fluid Data");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Pipe Line Data");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Design Conditions");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Service Condition-1");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Service Condition-2");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Service Condition-3");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Service Condition-4");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Service Condition-5");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Service Condition-6");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Service Condition-7");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Service Condition-8");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Service Condition-9");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Service Condition-10");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Service Conditions", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Sizing", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Selection");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineItemRevision));
            this.rgvLineItemRevPrevious = new Telerik.WinControls.UI.RadGridView();
            this.rgvLineItemRevision = new Telerik.WinControls.UI.RadGridView();
            this.rgvLineItemRevLatest = new Telerik.WinControls.UI.RadGridView();
            this.chkShowChanges = new Telerik.WinControls.UI.RadCheckBox();
            this.lblShowChanges = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.trvCompareLineItem = new System.Windows.Forms.TreeView();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.RadcomparePreviousRevision = new Telerik.WinControls.UI.RadDropDownList();
            this.RadcompareLatestRevision = new Telerik.WinControls.UI.RadDropDownList();
            this.lineItemName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevPrevious)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevPrevious.MasterTemplate)).BeginInit();
            this.rgvLineItemRevPrevious.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevLatest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevLatest.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadcomparePreviousRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadcompareLatestRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rgvLineItemRevPrevious
            // 
            this.rgvLineItemRevPrevious.Controls.Add(this.rgvLineItemRevision);
            this.rgvLineItemRevPrevious.Location = new System.Drawing.Point(278, 95);
            this.rgvLineItemRevPrevious.MasterTemplate.AllowAddNewRow = false;
            this.rgvLineItemRevPrevious.MasterTemplate.AllowColumnReorder = false;
            this.rgvLineItemRevPrevious.MasterTemplate.AllowDeleteRow = false;
            this.rgvLineItemRevPrevious.MasterTemplate.AllowDragToGroup = false;
            this.rgvLineItemRevPrevious.MasterTemplate.AllowEditRow = false;
            this.rgvLineItemRevPrevious.MasterTemplate.EnableFiltering = true;
            this.rgvLineItemRevPrevious.MasterTemplate.EnableSorting = false;
            this.rgvLineItemRevPrevious.Name = "rgvLineItemRevPrevious";
            this.rgvLineItemRevPrevious.ReadOnly = true;
            this.rgvLineItemRevPrevious.Size = new System.Drawing.Size(995, 468);
            this.rgvLineItemRevPrevious.TabIndex = 1;
            this.rgvLineItemRevPrevious.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.rgvLineItemRevPrevious_RowFormatting);
            this.rgvLineItemRevPrevious.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvProjectRevision_ContextMenuOpening);
            // 
            // rgvLineItemRevision
            // 
            this.rgvLineItemRevision.Location = new System.Drawing.Point(280, 135);
            this.rgvLineItemRevision.MasterTemplate.AllowAddNewRow = false;
            this.rgvLineItemRevision.MasterTemplate.AllowDeleteRow = false;
            this.rgvLineItemRevision.MasterTemplate.AllowDragToGroup = false;
            this.rgvLineItemRevision.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.HeaderText = "Rev No";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "RevisionNo";
            gridViewTextBoxColumn1.SortOrder = Telerik.WinControls.UI.RadSortOrder.Descending;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn1.Width = 95;
            gridViewTextBoxColumn2.HeaderText = "Rev No";
            gridViewTextBoxColumn2.Name = "RevNo";
            gridViewTextBoxColumn2.SortOrder = Telerik.WinControls.UI.RadSortOrder.Descending;
            gridViewTextBoxColumn3.HeaderText = "Tag";
            gridViewTextBoxColumn3.Name = "Tag";
            gridViewTextBoxColumn3.Width = 150;
            gridViewTextBoxColumn4.HeaderText = "Line Item Description";
            gridViewTextBoxColumn4.Name = "LineitemDescription";
            gridViewTextBoxColumn4.Width = 185;
            gridViewTextBoxColumn5.HeaderText = "Application";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "Application";
            gridViewTextBoxColumn5.Width = 80;
            gridViewTextBoxColumn6.HeaderText = "Qty";
            gridViewTextBoxColumn6.Name = "Quantity";
            gridViewTextBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn6.Width = 55;
            gridViewTextBoxColumn7.HeaderText = "List Price";
            gridViewTextBoxColumn7.Name = "ListPrice";
            gridViewTextBoxColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn7.Width = 95;
            gridViewTextBoxColumn8.HeaderText = "CN Multiplier";
            gridViewTextBoxColumn8.Name = "CNMultiplier";
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn8.Width = 105;
            gridViewTextBoxColumn9.HeaderText = "CN Price";
            gridViewTextBoxColumn9.Name = "CNPrice";
            gridViewTextBoxColumn9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn9.Width = 75;
            gridViewTextBoxColumn10.HeaderText = "Discount ";
            gridViewTextBoxColumn10.Name = "Discount";
            gridViewTextBoxColumn10.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn10.Width = 95;
            gridViewTextBoxColumn11.HeaderText = "Net Price";
            gridViewTextBoxColumn11.Name = "NetPrice";
            gridViewTextBoxColumn11.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn11.Width = 75;
            gridViewTextBoxColumn12.HeaderText = "Lead Time (Weeks)";
            gridViewTextBoxColumn12.ImageLayout = System.Windows.Forms.ImageLayout.Tile;
            gridViewTextBoxColumn12.IsVisible = false;
            gridViewTextBoxColumn12.Name = "LeadTime (Week)";
            gridViewTextBoxColumn12.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn12.Width = 135;
            gridViewTextBoxColumn13.HeaderText = "LineitemId";
            gridViewTextBoxColumn13.IsVisible = false;
            gridViewTextBoxColumn13.Name = "LineitemId";
            gridViewTextBoxColumn14.HeaderText = "ProjectId";
            gridViewTextBoxColumn14.IsVisible = false;
            gridViewTextBoxColumn14.Name = "ProjectId";
            gridViewTextBoxColumn15.HeaderText = "UserId";
            gridViewTextBoxColumn15.IsVisible = false;
            gridViewTextBoxColumn15.Name = "UserId";
            gridViewDateTimeColumn1.FilteringMode = Telerik.WinControls.UI.GridViewTimeFilteringMode.Time;
            gridViewDateTimeColumn1.FormatString = "{0:dd-MMM-yyyy}";
            gridViewDateTimeColumn1.HeaderText = "Creation Date";
            gridViewDateTimeColumn1.Name = "CreationDate";
            gridViewDateTimeColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn1.Width = 115;
            gridViewTextBoxColumn16.HeaderText = "Comments";
            gridViewTextBoxColumn16.Name = "RevisionComments";
            gridViewTextBoxColumn16.Width = 275;
            gridViewTextBoxColumn17.HeaderText = "ProjectRevNo";
            gridViewTextBoxColumn17.IsVisible = false;
            gridViewTextBoxColumn17.Name = "ProjectRevNo";
            this.rgvLineItemRevision.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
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
            sortDescriptor3.Direction = System.ComponentModel.ListSortDirection.Descending;
            sortDescriptor3.PropertyName = "RevisionNo";
            sortDescriptor4.Direction = System.ComponentModel.ListSortDirection.Descending;
            sortDescriptor4.PropertyName = "RevNo";
            this.rgvLineItemRevision.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor3,
            sortDescriptor4});
            this.rgvLineItemRevision.Name = "rgvLineItemRevision";
            this.rgvLineItemRevision.Size = new System.Drawing.Size(172, 98);
            this.rgvLineItemRevision.TabIndex = 3;
            this.rgvLineItemRevision.Text = "radGridView1";
            this.rgvLineItemRevision.Visible = false;
            this.rgvLineItemRevision.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvLineItemRevision_ContextMenuOpening);
            this.rgvLineItemRevision.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.rgvLineItemRevision_ToolTipTextNeeded);
            // 
            // rgvLineItemRevLatest
            // 
            this.rgvLineItemRevLatest.Location = new System.Drawing.Point(1065, 342);
            this.rgvLineItemRevLatest.MasterTemplate.AllowAddNewRow = false;
            this.rgvLineItemRevLatest.MasterTemplate.AllowColumnReorder = false;
            this.rgvLineItemRevLatest.MasterTemplate.AllowDeleteRow = false;
            this.rgvLineItemRevLatest.MasterTemplate.AllowDragToGroup = false;
            this.rgvLineItemRevLatest.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn18.FieldName = "RevNo";
            gridViewTextBoxColumn18.HeaderText = "Rev No";
            gridViewTextBoxColumn18.Name = "RevNo";
            gridViewTextBoxColumn18.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn19.FieldName = "ProductId";
            gridViewTextBoxColumn19.HeaderText = "ProductId";
            gridViewTextBoxColumn19.IsVisible = false;
            gridViewTextBoxColumn19.Name = "ProductId";
            gridViewTextBoxColumn20.FieldName = "Product";
            gridViewTextBoxColumn20.HeaderText = "Product";
            gridViewTextBoxColumn20.Name = "Product";
            gridViewTextBoxColumn20.Width = 120;
            gridViewTextBoxColumn21.FieldName = "ATT_ID";
            gridViewTextBoxColumn21.HeaderText = "Attribute Id";
            gridViewTextBoxColumn21.IsVisible = false;
            gridViewTextBoxColumn21.Name = "ATT_ID";
            gridViewTextBoxColumn21.Width = 80;
            gridViewTextBoxColumn22.FieldName = "Attribute";
            gridViewTextBoxColumn22.HeaderText = "Attribute";
            gridViewTextBoxColumn22.Name = "Attribute";
            gridViewTextBoxColumn22.Width = 170;
            gridViewTextBoxColumn23.FieldName = "VALUE_ID";
            gridViewTextBoxColumn23.HeaderText = "Value Id";
            gridViewTextBoxColumn23.IsVisible = false;
            gridViewTextBoxColumn23.Name = "VALUE_ID";
            gridViewTextBoxColumn23.Width = 80;
            gridViewTextBoxColumn24.FieldName = "Value";
            gridViewTextBoxColumn24.HeaderText = "Values";
            gridViewTextBoxColumn24.Name = "Value";
            gridViewTextBoxColumn24.Width = 170;
            gridViewTextBoxColumn25.FieldName = "IsValueChanged";
            gridViewTextBoxColumn25.HeaderText = "IsValueChanged";
            gridViewTextBoxColumn25.IsVisible = false;
            gridViewTextBoxColumn25.Name = "IsValueChanged";
            this.rgvLineItemRevLatest.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn18,
            gridViewTextBoxColumn19,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewTextBoxColumn22,
            gridViewTextBoxColumn23,
            gridViewTextBoxColumn24,
            gridViewTextBoxColumn25});
            this.rgvLineItemRevLatest.MasterTemplate.EnableFiltering = true;
            this.rgvLineItemRevLatest.MasterTemplate.EnableSorting = false;
            this.rgvLineItemRevLatest.Name = "rgvLineItemRevLatest";
            this.rgvLineItemRevLatest.ReadOnly = true;
            this.rgvLineItemRevLatest.Size = new System.Drawing.Size(94, 83);
            this.rgvLineItemRevLatest.TabIndex = 2;
            this.rgvLineItemRevLatest.Visible = false;
            this.rgvLineItemRevLatest.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.rgvLineItemRevLatest_RowFormatting);
            this.rgvLineItemRevLatest.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvLineItemRevLatest_ContextMenuOpening);
            // 
            // chkShowChanges
            // 
            this.chkShowChanges.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowChanges.Location = new System.Drawing.Point(1024, 35);
            this.chkShowChanges.Name = "chkShowChanges";
            this.chkShowChanges.Size = new System.Drawing.Size(15, 15);
            this.chkShowChanges.TabIndex = 12;
            this.chkShowChanges.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkShowChanges.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkShowChanges.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkShowChanges_ToggleStateChanged);
            // 
            // lblShowChanges
            // 
            this.lblShowChanges.Location = new System.Drawing.Point(1045, 32);
            this.lblShowChanges.Name = "lblShowChanges";
            this.lblShowChanges.Size = new System.Drawing.Size(170, 18);
            this.lblShowChanges.TabIndex = 13;
            this.lblShowChanges.Text = "Show Only Differential Attributes";
            this.lblShowChanges.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.trvCompareLineItem);
            this.radPanel2.Controls.Add(this.radLabel3);
            this.radPanel2.Location = new System.Drawing.Point(4, 95);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(268, 468);
            this.radPanel2.TabIndex = 15;
            // 
            // trvCompareLineItem
            // 
            this.trvCompareLineItem.Location = new System.Drawing.Point(6, 23);
            this.trvCompareLineItem.Name = "trvCompareLineItem";
            treeNode1.Name = "Item Information";
            treeNode1.Tag = "6";
            treeNode1.Text = "Item Information";
            treeNode2.Name = "Fluid Data";
            treeNode2.Text = "Fluid Data";
            treeNode3.Name = "Pipe Line Data";
            treeNode3.Tag = "16";
            treeNode3.Text = "Pipe Line Data";
            treeNode4.Name = "Design Conditions";
            treeNode4.Tag = "17";
            treeNode4.Text = "Design Conditions";
            treeNode5.Name = "Service Condition-1";
            treeNode5.Tag = "101";
            treeNode5.Text = "Service Condition-1";
            treeNode6.Name = "Service Condition-2";
            treeNode6.Tag = "102";
            treeNode6.Text = "Service Condition-2";
            treeNode7.Name = "Service Condition-3";
            treeNode7.Tag = "103";
            treeNode7.Text = "Service Condition-3";
            treeNode8.Name = "Service Condition-4";
            treeNode8.Tag = "104";
            treeNode8.Text = "Service Condition-4";
            treeNode9.Name = "Service Condition-5";
            treeNode9.Text = "Service Condition-5";
            treeNode10.Name = "Service Condition-6";
            treeNode10.Text = "Service Condition-6";
            treeNode11.Name = "Service Condition-7";
            treeNode11.Text = "Service Condition-7";
            treeNode12.Name = "Service Condition-8";
            treeNode12.Text = "Service Condition-8";
            treeNode13.Name = "Service Condition-9";
            treeNode13.Text = "Service Condition-9";
            treeNode14.Name = "Service Condition-10";
            treeNode14.Text = "Service Condition-10";
            treeNode15.Name = "Service Conditions";
            treeNode15.Tag = "15";
            treeNode15.Text = "Service Conditions";
            treeNode16.Name = "Sizing";
            treeNode16.Tag = "1";
            treeNode16.Text = "Sizing";
            treeNode17.Checked = true;
            treeNode17.Name = "Selection";
            treeNode17.Tag = "2";
            treeNode17.Text = "Selection";
            this.trvCompareLineItem.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode16,
            treeNode17});
            this.trvCompareLineItem.Size = new System.Drawing.Size(252, 442);
            this.trvCompareLineItem.TabIndex = 3;
            this.trvCompareLineItem.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvCompareLineItem_NodeMouseClick);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(3, 5);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(118, 18);
            this.radLabel3.TabIndex = 1;
            this.radLabel3.Text = "Attributes to Compare";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.RadcomparePreviousRevision);
            this.radPanel1.Controls.Add(this.RadcompareLatestRevision);
            this.radPanel1.Controls.Add(this.lineItemName);
            this.radPanel1.Controls.Add(this.lblShowChanges);
            this.radPanel1.Controls.Add(this.chkShowChanges);
            this.radPanel1.Controls.Add(this.radLabel5);
            this.radPanel1.Controls.Add(this.label64);
            this.radPanel1.Controls.Add(this.label63);
            this.radPanel1.Location = new System.Drawing.Point(4, 3);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(1269, 72);
            this.radPanel1.TabIndex = 16;
            // 
            // RadcomparePreviousRevision
            // 
            this.RadcomparePreviousRevision.Location = new System.Drawing.Point(842, 30);
            this.RadcomparePreviousRevision.Name = "RadcomparePreviousRevision";
            this.RadcomparePreviousRevision.Size = new System.Drawing.Size(140, 20);
            this.RadcomparePreviousRevision.TabIndex = 651;
            this.RadcomparePreviousRevision.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.RadcomparePreviousRevision_SelectedIndexChanged);
            // 
            // RadcompareLatestRevision
            // 
            this.RadcompareLatestRevision.Location = new System.Drawing.Point(657, 30);
            this.RadcompareLatestRevision.Name = "RadcompareLatestRevision";
            this.RadcompareLatestRevision.Size = new System.Drawing.Size(140, 20);
            this.RadcompareLatestRevision.TabIndex = 650;
            this.RadcompareLatestRevision.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.RadcompareLatestRevision_SelectedIndexChanged);
            // 
            // lineItemName
            // 
            this.lineItemName.Enabled = false;
            this.lineItemName.Location = new System.Drawing.Point(264, 30);
            this.lineItemName.Name = "lineItemName";
            this.lineItemName.ReadOnly = true;
            this.lineItemName.Size = new System.Drawing.Size(223, 20);
            this.lineItemName.TabIndex = 648;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(3, 3);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(181, 18);
            this.radLabel5.TabIndex = 0;
            this.radLabel5.Text = "Line Item and Revision Information";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Location = new System.Drawing.Point(149, 34);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(109, 13);
            this.label64.TabIndex = 641;
            this.label64.Text = "Current Line Item";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Location = new System.Drawing.Point(511, 34);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(112, 13);
            this.label63.TabIndex = 638;
            this.label63.Text = "Compare Revision";
            // 
            // LineItemRevision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 569);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.rgvLineItemRevLatest);
            this.Controls.Add(this.rgvLineItemRevPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 155);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineItemRevision";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Revision Comparision";
            this.Load += new System.EventHandler(this.LineItemRevision_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevPrevious.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevPrevious)).EndInit();
            this.rgvLineItemRevPrevious.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevLatest.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvLineItemRevLatest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowChanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowChanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadcomparePreviousRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadcompareLatestRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
