namespace AL.CPQ.Forms
{
    partial class ProjectManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectManager));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn2 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn3 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn22 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn4 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn23 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn24 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn25 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn26 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn3 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn27 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn28 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn29 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn30 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn31 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn32 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn33 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn34 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn35 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn36 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn37 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn38 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn39 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn40 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn41 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn42 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn43 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn44 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            radSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            radGridProjects = new Telerik.WinControls.UI.RadGridView();
            radlblProjects = new Telerik.WinControls.UI.RadLabel();
            radBtnRefresh = new Telerik.WinControls.UI.RadButton();
            btnSaveFilters = new Telerik.WinControls.UI.RadButton();
            radbtnClearFilters = new Telerik.WinControls.UI.RadButton();
            SlidingPanel = new Telerik.WinControls.UI.RadPanel();
            splitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            radGridLineitems = new Telerik.WinControls.UI.RadGridView();
            radLineitemHeaderCheckbox = new Telerik.WinControls.UI.RadCheckBox();
            splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            radSummaryGrid = new Telerik.WinControls.UI.RadGridView();
            radlblsummary = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radSplitContainer1)).BeginInit();
            radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPanel1)).BeginInit();
            splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radSplitContainer2)).BeginInit();
            radSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPanel3)).BeginInit();
            splitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radGridProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radGridProjects.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radlblProjects)).BeginInit();
            radlblProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radBtnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnSaveFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radbtnClearFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SlidingPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel4)).BeginInit();
            splitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radGridLineitems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radGridLineitems.MasterTemplate)).BeginInit();
            radGridLineitems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radLineitemHeaderCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel2)).BeginInit();
            splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radSummaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radSummaryGrid.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radlblsummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // radButton1
            // 
            radButton1.Image = (System.Drawing.Image)resources.GetObject("radButton1.Image");
            // 
            // radSplitContainer1
            // 
            radSplitContainer1.Controls.Add(splitPanel1);
            radSplitContainer1.Controls.Add(splitPanel2);
            radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            radSplitContainer1.Name = "radSplitContainer1";
            // 
            // 
            // 
            radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            radSplitContainer1.Size = new System.Drawing.Size(992, 460);
            radSplitContainer1.SplitterWidth = 4;
            radSplitContainer1.TabIndex = 0;
            radSplitContainer1.TabStop = false;
            radSplitContainer1.Text = "radSplitContainer1";
            // 
            // splitPanel1
            // 
            splitPanel1.Controls.Add(radSplitContainer2);
            splitPanel1.Location = new System.Drawing.Point(0, 0);
            splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            splitPanel1.Size = new System.Drawing.Size(740, 460);
            splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2489879F, 0F);
            splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(221, 0);
            splitPanel1.TabIndex = 0;
            splitPanel1.TabStop = false;
            splitPanel1.Text = "splitPanel1";
            // 
            // radSplitContainer2
            // 
            radSplitContainer2.Controls.Add(splitPanel3);
            radSplitContainer2.Controls.Add(splitPanel4);
            radSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            radSplitContainer2.Location = new System.Drawing.Point(0, 0);
            radSplitContainer2.Name = "radSplitContainer2";
            radSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            radSplitContainer2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            radSplitContainer2.Size = new System.Drawing.Size(740, 460);
            radSplitContainer2.SplitterWidth = 4;
            radSplitContainer2.TabIndex = 0;
            radSplitContainer2.TabStop = false;
            radSplitContainer2.Text = "radSplitContainer2";
            // 
            // splitPanel3
            // 
            splitPanel3.Controls.Add(radGridProjects);
            splitPanel3.Controls.Add(radlblProjects);
            splitPanel3.Location = new System.Drawing.Point(0, 0);
            splitPanel3.Name = "splitPanel3";
            // 
            // 
            // 
            splitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            splitPanel3.Size = new System.Drawing.Size(740, 228);
            splitPanel3.TabIndex = 0;
            splitPanel3.TabStop = false;
            splitPanel3.Text = "splitPanel3";
            // 
            // radGridProjects
            // 
            radGridProjects.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            radGridProjects.Cursor = System.Windows.Forms.Cursors.Default;
            radGridProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            radGridProjects.EnableHotTracking = false;
            radGridProjects.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            radGridProjects.ForeColor = System.Drawing.Color.Black;
            radGridProjects.HideSelection = true;
            radGridProjects.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            radGridProjects.Location = new System.Drawing.Point(0, 25);
            radGridProjects.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            radGridProjects.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Top;
            radGridProjects.MasterTemplate.AllowAddNewRow = false;
            radGridProjects.MasterTemplate.AllowColumnReorder = false;
            radGridProjects.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn7.EnableExpressionEditor = false;
            gridViewTextBoxColumn7.HeaderText = "Project ID";
            gridViewTextBoxColumn7.IsVisible = false;
            gridViewTextBoxColumn7.Name = "ProjectID";
            gridViewTextBoxColumn7.Width = 5;
            gridViewImageColumn1.AllowFiltering = false;
            gridViewImageColumn1.AllowResize = false;
            gridViewImageColumn1.AllowSort = false;
            gridViewImageColumn1.HeaderText = "";
            gridViewImageColumn1.IsVisible = false;
            gridViewImageColumn1.Name = "Lock";
            gridViewImageColumn1.Width = 20;
            gridViewImageColumn2.AllowFiltering = false;
            gridViewImageColumn2.AllowResize = false;
            gridViewImageColumn2.AllowSort = false;
            gridViewImageColumn2.HeaderText = "";
            gridViewImageColumn2.Name = "NotesImg";
            gridViewImageColumn2.Width = 20;
            gridViewTextBoxColumn8.EnableExpressionEditor = false;
            gridViewTextBoxColumn8.FieldName = "Enquiry Number";
            gridViewTextBoxColumn8.HeaderText = "Enq. No";
            gridViewTextBoxColumn8.Name = "Enq.No.";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 60;
            gridViewDateTimeColumn1.CustomFormat = "";
            gridViewDateTimeColumn1.EnableExpressionEditor = false;
            gridViewDateTimeColumn1.FieldName = "Enquiry Date";
            gridViewDateTimeColumn1.FilteringMode = Telerik.WinControls.UI.GridViewTimeFilteringMode.Date;
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            gridViewDateTimeColumn1.FormatString = "{0: dd/MM/yy}";
            gridViewDateTimeColumn1.HeaderText = "Enq. Date";
            gridViewDateTimeColumn1.Name = "EnqDate";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 72;
            gridViewDateTimeColumn2.EnableExpressionEditor = false;
            gridViewDateTimeColumn2.FieldName = "Submission Date";
            gridViewDateTimeColumn2.FilteringMode = Telerik.WinControls.UI.GridViewTimeFilteringMode.Date;
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn2.FormatString = "{0: ddd - dd/MM/yy}";
            gridViewDateTimeColumn2.HeaderText = "Submission Date";
            gridViewDateTimeColumn2.Name = "SubmissionDate";
            gridViewDateTimeColumn2.ReadOnly = true;
            gridViewDateTimeColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn2.Width = 72;
            gridViewTextBoxColumn10.EnableExpressionEditor = false;
            gridViewTextBoxColumn10.FieldName = "Submission Type";
            gridViewTextBoxColumn10.HeaderText = "Submission Type";
            gridViewTextBoxColumn10.Name = "SubType";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 64;
            gridViewTextBoxColumn11.EnableExpressionEditor = false;
            gridViewTextBoxColumn11.FieldName = "Customer Enquiry Reference";
            gridViewTextBoxColumn11.HeaderText = "Cust. Enq. Ref.";
            gridViewTextBoxColumn11.Name = "RFQ Description";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 78;
            gridViewTextBoxColumn12.EnableExpressionEditor = false;
            gridViewTextBoxColumn12.FieldName = "Customer";
            gridViewTextBoxColumn12.HeaderText = "Customer";
            gridViewTextBoxColumn12.Name = "Customer";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 80;
            gridViewTextBoxColumn13.EnableExpressionEditor = false;
            gridViewTextBoxColumn13.FieldName = "Contact Person";
            gridViewTextBoxColumn13.HeaderText = "Cont. Person";
            gridViewTextBoxColumn13.Name = "CustomerContact";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 74;
            gridViewTextBoxColumn14.EnableExpressionEditor = false;
            gridViewTextBoxColumn14.FieldName = "End User";
            gridViewTextBoxColumn14.HeaderText = "End User";
            gridViewTextBoxColumn14.Name = "EndUser";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 64;
            gridViewTextBoxColumn15.EnableExpressionEditor = false;
            gridViewTextBoxColumn15.FieldName = "Project Name / Plant Location";
            gridViewTextBoxColumn15.HeaderText = "Proj Name/Plant Loc.";
            gridViewTextBoxColumn15.Name = "ProjectName";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 114;
            gridViewComboBoxColumn1.EnableExpressionEditor = false;
            gridViewComboBoxColumn1.FieldName = "Product Type";
            gridViewComboBoxColumn1.HeaderText = "Prod Type";
            gridViewComboBoxColumn1.Name = "ProductType";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 69;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "Lines";
            gridViewDecimalColumn1.HeaderText = "Lines";
            gridViewDecimalColumn1.Name = "Lines";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 44;
            gridViewDecimalColumn2.EnableExpressionEditor = false;
            gridViewDecimalColumn2.FieldName = "Quantity";
            gridViewDecimalColumn2.HeaderText = "Qty";
            gridViewDecimalColumn2.Name = "Qty";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 36;
            gridViewTextBoxColumn16.EnableExpressionEditor = false;
            gridViewTextBoxColumn16.FieldName = "User";
            gridViewTextBoxColumn16.HeaderText = "User";
            gridViewTextBoxColumn16.Name = "User";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 57;
            gridViewTextBoxColumn17.EnableExpressionEditor = false;
            gridViewTextBoxColumn17.FieldName = "Offer Number";
            gridViewTextBoxColumn17.HeaderText = "Offer No";
            gridViewTextBoxColumn17.Name = "OfferNo";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 57;
            gridViewTextBoxColumn18.EnableExpressionEditor = false;
            gridViewTextBoxColumn18.FieldName = "Revision Number";
            gridViewTextBoxColumn18.HeaderText = "Rev No";
            gridViewTextBoxColumn18.Name = "RevNo";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn18.Width = 36;
            gridViewDecimalColumn3.EnableExpressionEditor = false;
            gridViewDecimalColumn3.FieldName = "Cost Value";
            gridViewDecimalColumn3.HeaderText = "Value ($)";
            gridViewDecimalColumn3.IsVisible = false;
            gridViewDecimalColumn3.Name = "CostValue";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 49;
            gridViewTextBoxColumn19.EnableExpressionEditor = false;
            gridViewTextBoxColumn19.FieldName = "Quote Status";
            gridViewTextBoxColumn19.HeaderText = "Status";
            gridViewTextBoxColumn19.Name = "QuoteStatus";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.Width = 57;
            gridViewTextBoxColumn20.EnableExpressionEditor = false;
            gridViewTextBoxColumn20.FieldName = "Comments";
            gridViewTextBoxColumn20.HeaderText = "Comments";
            gridViewTextBoxColumn20.Multiline = true;
            gridViewTextBoxColumn20.Name = "Comments";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.StretchVertically = false;
            gridViewTextBoxColumn20.Width = 64;
            gridViewTextBoxColumn21.EnableExpressionEditor = false;
            gridViewTextBoxColumn21.FieldName = "Created By";
            gridViewTextBoxColumn21.HeaderText = "Created By";
            gridViewTextBoxColumn21.Name = "CreatedBy";
            gridViewTextBoxColumn21.ReadOnly = true;
            gridViewTextBoxColumn21.Width = 49;
            gridViewDateTimeColumn3.EnableExpressionEditor = false;
            gridViewDateTimeColumn3.FieldName = "Created Date";
            gridViewDateTimeColumn3.FilteringMode = Telerik.WinControls.UI.GridViewTimeFilteringMode.Date;
            gridViewDateTimeColumn3.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn3.FormatString = "{0: dd-MM-yy}";
            gridViewDateTimeColumn3.HeaderText = "Created Date";
            gridViewDateTimeColumn3.Name = "CreatedDateTime";
            gridViewDateTimeColumn3.ReadOnly = true;
            gridViewDateTimeColumn3.Width = 72;
            gridViewTextBoxColumn22.EnableExpressionEditor = false;
            gridViewTextBoxColumn22.FieldName = "Modified By";
            gridViewTextBoxColumn22.HeaderText = "Modified By";
            gridViewTextBoxColumn22.Name = "ModifiedByDate";
            gridViewTextBoxColumn22.ReadOnly = true;
            gridViewTextBoxColumn22.Width = 49;
            gridViewDateTimeColumn4.EnableExpressionEditor = false;
            gridViewDateTimeColumn4.FieldName = "Modified Date";
            gridViewDateTimeColumn4.FilteringMode = Telerik.WinControls.UI.GridViewTimeFilteringMode.All;
            gridViewDateTimeColumn4.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn4.FormatString = "{0: dd-MM-yy hh:mm tt}";
            gridViewDateTimeColumn4.HeaderText = "Modified Date";
            gridViewDateTimeColumn4.Name = "ModifiedDate";
            gridViewDateTimeColumn4.ReadOnly = true;
            gridViewDateTimeColumn4.Width = 61;
            gridViewTextBoxColumn23.EnableExpressionEditor = false;
            gridViewTextBoxColumn23.HeaderText = "UserId";
            gridViewTextBoxColumn23.IsVisible = false;
            gridViewTextBoxColumn23.Name = "UserId";
            gridViewTextBoxColumn23.Width = 5;
            gridViewTextBoxColumn24.HeaderText = "ProjectGUID";
            gridViewTextBoxColumn24.IsVisible = false;
            gridViewTextBoxColumn24.Name = "ProjectGUID";
            gridViewTextBoxColumn25.HeaderText = "ProjStatus";
            gridViewTextBoxColumn25.IsVisible = false;
            gridViewTextBoxColumn25.Name = "ProjStatus";
            radGridProjects.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn7,
            gridViewImageColumn1,
            gridViewImageColumn2,
            gridViewTextBoxColumn8,
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewComboBoxColumn1,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17,
            gridViewTextBoxColumn18,
            gridViewDecimalColumn3,
            gridViewTextBoxColumn19,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewDateTimeColumn3,
            gridViewTextBoxColumn22,
            gridViewDateTimeColumn4,
            gridViewTextBoxColumn23,
            gridViewTextBoxColumn24,
            gridViewTextBoxColumn25});
            radGridProjects.MasterTemplate.EnableFiltering = true;
            radGridProjects.MasterTemplate.EnableGrouping = false;
            radGridProjects.MasterTemplate.MultiSelect = true;
            radGridProjects.MasterTemplate.ShowFilteringRow = false;
            radGridProjects.MasterTemplate.ShowHeaderCellButtons = true;
            radGridProjects.MasterTemplate.ShowRowHeaderColumn = false;
            radGridProjects.Name = "radGridProjects";
            radGridProjects.RightToLeft = System.Windows.Forms.RightToLeft.No;
            radGridProjects.ShowGroupPanel = false;
            radGridProjects.ShowHeaderCellButtons = true;
            radGridProjects.Size = new System.Drawing.Size(740, 203);
            radGridProjects.TabIndex = 1;
            radGridProjects.Text = "radGridProjects";
            radGridProjects.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(radGridProjects_RowFormatting);
            radGridProjects.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(radGridProjects_CellFormatting);
            radGridProjects.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(radGridProjects_ViewCellFormatting);
            radGridProjects.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(radGridProjects_CellClick);
            radGridProjects.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(radGridProjects_CellDoubleClick);
            radGridProjects.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(radGridProjects_ContextMenuOpening);
            radGridProjects.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(radGridProjects_DataBindingComplete);
            radGridProjects.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(radGridProjects_FilterChanged);
            radGridProjects.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(radGridProjects_ToolTipTextNeeded);
            radGridProjects.ScreenTipNeeded += new Telerik.WinControls.ScreenTipNeededEventHandler(radGridProjects_ScreenTipNeeded);
            radGridProjects.Enter += new System.EventHandler(radGridProjects_Enter);
            radGridProjects.KeyDown += new System.Windows.Forms.KeyEventHandler(radGridProjects_KeyDown);
            // 
            // radlblProjects
            // 
            radlblProjects.AllowDrop = true;
            radlblProjects.AllowShowFocusCues = true;
            radlblProjects.AutoSize = false;
            radlblProjects.Controls.Add(radBtnRefresh);
            radlblProjects.Controls.Add(btnSaveFilters);
            radlblProjects.Controls.Add(radbtnClearFilters);
            radlblProjects.Controls.Add(SlidingPanel);
            radlblProjects.Dock = System.Windows.Forms.DockStyle.Top;
            radlblProjects.Font = new System.Drawing.Font("Cambria", 13.75F, System.Drawing.FontStyle.Bold);
            radlblProjects.ForeColor = System.Drawing.Color.FromArgb(0, 72, 136);
            radlblProjects.Location = new System.Drawing.Point(0, 0);
            radlblProjects.Name = "radlblProjects";
            radlblProjects.Size = new System.Drawing.Size(740, 25);
            radlblProjects.TabIndex = 1;
            radlblProjects.Text = "Project:";
            radlblProjects.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            radlblProjects.UseMnemonic = false;
            // 
            // radBtnRefresh
            // 
            radBtnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            radBtnRefresh.BackColor = System.Drawing.Color.Transparent;
            radBtnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            radBtnRefresh.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            radBtnRefresh.Image = (System.Drawing.Image)resources.GetObject("radBtnRefresh.Image");
            radBtnRefresh.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radBtnRefresh.ImageScalingSize = new System.Drawing.Size(20, 20);
            radBtnRefresh.Location = new System.Drawing.Point(634, 0);
            radBtnRefresh.Margin = new System.Windows.Forms.Padding(0);
            radBtnRefresh.Name = "radBtnRefresh";
            radBtnRefresh.RootElement.Shape = null;
            radBtnRefresh.RootElement.ShouldPaint = false;
            radBtnRefresh.Size = new System.Drawing.Size(30, 23);
            radBtnRefresh.TabIndex = 51;
            radBtnRefresh.Click += new System.EventHandler(radBtnRefresh_Click);
            // 
            // btnSaveFilters
            // 
            btnSaveFilters.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnSaveFilters.BackColor = System.Drawing.Color.Transparent;
            btnSaveFilters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnSaveFilters.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            btnSaveFilters.Image = (System.Drawing.Image)resources.GetObject("btnSaveFilters.Image");
            btnSaveFilters.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnSaveFilters.ImageScalingSize = new System.Drawing.Size(20, 20);
            btnSaveFilters.Location = new System.Drawing.Point(669, 0);
            btnSaveFilters.Margin = new System.Windows.Forms.Padding(0);
            btnSaveFilters.Name = "btnSaveFilters";
            btnSaveFilters.RootElement.Shape = null;
            btnSaveFilters.RootElement.ShouldPaint = false;
            btnSaveFilters.Size = new System.Drawing.Size(30, 23);
            btnSaveFilters.TabIndex = 50;
            btnSaveFilters.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(btnSaveFilters_ToolTipTextNeeded);
            btnSaveFilters.Click += new System.EventHandler(btnSaveFilters_Click);
            // 
            // radbtnClearFilters
            // 
            radbtnClearFilters.Anchor = System.Windows.Forms.AnchorStyles.Right;
            radbtnClearFilters.BackColor = System.Drawing.Color.Transparent;
            radbtnClearFilters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            radbtnClearFilters.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            radbtnClearFilters.Image = (System.Drawing.Image)resources.GetObject("radbtnClearFilters.Image");
            radbtnClearFilters.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radbtnClearFilters.ImageScalingSize = new System.Drawing.Size(20, 20);
            radbtnClearFilters.Location = new System.Drawing.Point(704, 0);
            radbtnClearFilters.Margin = new System.Windows.Forms.Padding(0);
            radbtnClearFilters.Name = "radbtnClearFilters";
            radbtnClearFilters.RootElement.Shape = null;
            radbtnClearFilters.RootElement.ShouldPaint = false;
            radbtnClearFilters.Size = new System.Drawing.Size(30, 23);
            radbtnClearFilters.TabIndex = 43;
            radbtnClearFilters.Click += new System.EventHandler(radbtnClearFilters_Click);
            // 
            // SlidingPanel
            // 
            SlidingPanel.Location = new System.Drawing.Point(738, 28);
            SlidingPanel.Name = "SlidingPanel";
            SlidingPanel.Size = new System.Drawing.Size(229, 439);
            SlidingPanel.TabIndex = 0;
            SlidingPanel.Text = "SlidingPanel";
            // 
            // splitPanel4
            // 
            splitPanel4.Controls.Add(radGridLineitems);
            splitPanel4.Location = new System.Drawing.Point(0, 232);
            splitPanel4.Name = "splitPanel4";
            // 
            // 
            // 
            splitPanel4.RootElement.MinSize = new System.Drawing.Size(25, 25);
            splitPanel4.Size = new System.Drawing.Size(740, 228);
            splitPanel4.TabIndex = 1;
            splitPanel4.TabStop = false;
            splitPanel4.Text = "splitPanel4";
            // 
            // radGridLineitems
            // 
            radGridLineitems.AllowDrop = true;
            radGridLineitems.AutoScroll = true;
            radGridLineitems.Controls.Add(radLineitemHeaderCheckbox);
            radGridLineitems.Dock = System.Windows.Forms.DockStyle.Fill;
            radGridLineitems.EnableHotTracking = false;
            radGridLineitems.HideSelection = true;
            radGridLineitems.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            radGridLineitems.MasterTemplate.AllowAddNewRow = false;
            radGridLineitems.MasterTemplate.AllowColumnReorder = false;
            radGridLineitems.MasterTemplate.AllowDeleteRow = false;
            radGridLineitems.MasterTemplate.AllowDragToGroup = false;
            radGridLineitems.MasterTemplate.AllowRowReorder = true;
            gridViewCheckBoxColumn1.AllowResize = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.Name = "chkboxlineitem";
            gridViewTextBoxColumn26.HeaderText = "LineItem ID";
            gridViewTextBoxColumn26.IsVisible = false;
            gridViewTextBoxColumn26.Name = "LineItemID";
            gridViewTextBoxColumn26.Width = 80;
            gridViewImageColumn3.HeaderText = "                             ";
            gridViewImageColumn3.Name = "Lock";
            gridViewTextBoxColumn27.AllowSort = false;
            gridViewTextBoxColumn27.FieldName = "Item Number";
            gridViewTextBoxColumn27.HeaderText = "Item No";
            gridViewTextBoxColumn27.Name = "LineitemDescription";
            gridViewTextBoxColumn27.ReadOnly = true;
            gridViewTextBoxColumn27.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn27.Width = 150;
            gridViewDecimalColumn4.HeaderText = "ItemSeq";
            gridViewDecimalColumn4.IsVisible = false;
            gridViewDecimalColumn4.Name = "ItemSeq";
            gridViewDecimalColumn4.Width = 80;
            gridViewTextBoxColumn28.FieldName = "Tag";
            gridViewTextBoxColumn28.HeaderText = "Tag";
            gridViewTextBoxColumn28.Name = "Tag";
            gridViewTextBoxColumn28.ReadOnly = true;
            gridViewTextBoxColumn28.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn28.Width = 250;
            gridViewTextBoxColumn29.FieldName = "Revision Number";
            gridViewTextBoxColumn29.HeaderText = "Rev No";
            gridViewTextBoxColumn29.Name = "LineItemDisplayRevNo";
            gridViewTextBoxColumn29.ReadOnly = true;
            gridViewTextBoxColumn29.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn29.Width = 120;
            gridViewTextBoxColumn30.HeaderText = "RevNo";
            gridViewTextBoxColumn30.IsVisible = false;
            gridViewTextBoxColumn30.Name = "RevNo";
            gridViewTextBoxColumn30.ReadOnly = true;
            gridViewTextBoxColumn30.Width = 80;
            gridViewTextBoxColumn31.FieldName = "Quantity_Info";
            gridViewTextBoxColumn31.HeaderText = "Qty";
            gridViewTextBoxColumn31.Name = "Quantity_Info";
            gridViewTextBoxColumn31.ReadOnly = true;
            gridViewTextBoxColumn31.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn31.Width = 120;
            gridViewDecimalColumn5.FieldName = "Cost Price";
            gridViewDecimalColumn5.HeaderText = "Cost Price ($)";
            gridViewDecimalColumn5.IsVisible = false;
            gridViewDecimalColumn5.Name = "CostPrice";
            gridViewDecimalColumn5.ReadOnly = true;
            gridViewDecimalColumn5.Width = 120;
            gridViewTextBoxColumn32.FieldName = "MarkUp";
            gridViewTextBoxColumn32.HeaderText = "MarkUp(%)";
            gridViewTextBoxColumn32.IsVisible = false;
            gridViewTextBoxColumn32.Name = "MarkUp";
            gridViewTextBoxColumn32.ReadOnly = true;
            gridViewTextBoxColumn32.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn32.Width = 95;
            gridViewDecimalColumn6.FieldName = "Customer Price";
            gridViewDecimalColumn6.HeaderText = "Customer Price ($)";
            gridViewDecimalColumn6.IsVisible = false;
            gridViewDecimalColumn6.Name = "CustomerPrice";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.Width = 150;
            gridViewTextBoxColumn33.FieldName = "Costing_Discount";
            gridViewTextBoxColumn33.HeaderText = "Discount(%)";
            gridViewTextBoxColumn33.IsVisible = false;
            gridViewTextBoxColumn33.Name = "Costing_Discount";
            gridViewTextBoxColumn33.ReadOnly = true;
            gridViewTextBoxColumn33.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn33.Width = 95;
            gridViewTextBoxColumn34.FieldName = "Net Price";
            gridViewTextBoxColumn34.HeaderText = "Net Price ($)";
            gridViewTextBoxColumn34.IsVisible = false;
            gridViewTextBoxColumn34.Name = "NetPrice";
            gridViewTextBoxColumn34.ReadOnly = true;
            gridViewTextBoxColumn34.Width = 100;
            gridViewTextBoxColumn35.HeaderText = "ProjectRevNo";
            gridViewTextBoxColumn35.IsVisible = false;
            gridViewTextBoxColumn35.Name = "ProjectRevNo";
            gridViewTextBoxColumn35.Width = 60;
            gridViewTextBoxColumn36.HeaderText = "UserId";
            gridViewTextBoxColumn36.IsVisible = false;
            gridViewTextBoxColumn36.Name = "UserId";
            gridViewTextBoxColumn36.Width = 60;
            gridViewTextBoxColumn37.HeaderText = "ProjectID";
            gridViewTextBoxColumn37.IsVisible = false;
            gridViewTextBoxColumn37.Name = "ProjectID";
            gridViewTextBoxColumn38.HeaderText = "SeqNo";
            gridViewTextBoxColumn38.IsVisible = false;
            gridViewTextBoxColumn38.Name = "SeqNo";
            gridViewTextBoxColumn39.HeaderText = "ProjectGUID";
            gridViewTextBoxColumn39.IsVisible = false;
            gridViewTextBoxColumn39.Name = "ProjectGUID";
            gridViewTextBoxColumn40.HeaderText = "LineItemGUID";
            gridViewTextBoxColumn40.IsVisible = false;
            gridViewTextBoxColumn40.Name = "LineItemGUID";
            gridViewTextBoxColumn44.HeaderText = "LineItemStatus";
            gridViewTextBoxColumn44.IsVisible = false;
            gridViewTextBoxColumn44.Name = "LineItemStatus";
            radGridLineitems.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn26,
            gridViewImageColumn3,
            gridViewTextBoxColumn27,
            gridViewDecimalColumn4,
            gridViewTextBoxColumn28,
            gridViewTextBoxColumn29,
            gridViewTextBoxColumn30,
            gridViewTextBoxColumn31,
            gridViewDecimalColumn5,
            gridViewTextBoxColumn32,
            gridViewDecimalColumn6,
            gridViewTextBoxColumn33,
            gridViewTextBoxColumn34,
            gridViewTextBoxColumn35,
            gridViewTextBoxColumn36,
            gridViewTextBoxColumn37,
            gridViewTextBoxColumn38,
            gridViewTextBoxColumn39,
            gridViewTextBoxColumn40,
            gridViewTextBoxColumn44});
            radGridLineitems.MasterTemplate.EnableFiltering = true;
            radGridLineitems.MasterTemplate.EnableGrouping = false;
            radGridLineitems.MasterTemplate.ShowFilteringRow = false;
            radGridLineitems.MasterTemplate.ShowHeaderCellButtons = true;
            radGridLineitems.MasterTemplate.ShowRowHeaderColumn = false;
            radGridLineitems.Name = "radGridLineitems";
            radGridLineitems.ShowHeaderCellButtons = true;
            radGridLineitems.Size = new System.Drawing.Size(740, 228);
            radGridLineitems.StandardTab = true;
            radGridLineitems.TabIndex = 2;
            radGridLineitems.Text = "radGridLineitems";
            radGridLineitems.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(radGridLineitems_RowFormatting);
            radGridLineitems.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(radGridLineitems_CellFormatting);
            radGridLineitems.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(radGridLineitems_ViewCellFormatting);
            radGridLineitems.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(radGridLineitems_CellEndEdit);
            radGridLineitems.ValueChanged += new System.EventHandler(radGridLineitems_ValueChanged);
            radGridLineitems.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(radGridLineitems_CellClick);
            radGridLineitems.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(radGridLineitems_CellDoubleClick);
            radGridLineitems.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(radGridLineitems_ContextMenuOpening);
            radGridLineitems.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(radGridLineitems_ToolTipTextNeeded);
            radGridLineitems.ScreenTipNeeded += new Telerik.WinControls.ScreenTipNeededEventHandler(radGridLineitems_ScreenTipNeeded);
            radGridLineitems.Enter += new System.EventHandler(radGridLineitems_Enter);
            radGridLineitems.KeyDown += new System.Windows.Forms.KeyEventHandler(radGridLineitems_KeyDown);
            // 
            // radLineitemHeaderCheckbox
            // 
            radLineitemHeaderCheckbox.Location = new System.Drawing.Point(17, 7);
            radLineitemHeaderCheckbox.Name = "radLineitemHeaderCheckbox";
            radLineitemHeaderCheckbox.Size = new System.Drawing.Size(15, 15);
            radLineitemHeaderCheckbox.TabIndex = 0;
            radLineitemHeaderCheckbox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(radLineitemHeaderCheckbox_ToggleStateChanged);
            // 
            // splitPanel2
            // 
            splitPanel2.Controls.Add(radSummaryGrid);
            splitPanel2.Controls.Add(radlblsummary);
            splitPanel2.Location = new System.Drawing.Point(744, 0);
            splitPanel2.Name = "splitPanel2";
            // 
            // 
            // 
            splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            splitPanel2.Size = new System.Drawing.Size(248, 460);
            splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2489879F, 0F);
            splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(222, 0);
            splitPanel2.TabIndex = 1;
            splitPanel2.TabStop = false;
            splitPanel2.Text = "splitPanel2";
            // 
            // radSummaryGrid
            // 
            radSummaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            radSummaryGrid.EnableGestures = false;
            radSummaryGrid.EnableHotTracking = false;
            radSummaryGrid.Location = new System.Drawing.Point(0, 25);
            // 
            // 
            // 
            radSummaryGrid.MasterTemplate.AllowAddNewRow = false;
            radSummaryGrid.MasterTemplate.AllowDeleteRow = false;
            radSummaryGrid.MasterTemplate.AllowDragToGroup = false;
            radSummaryGrid.MasterTemplate.AllowEditRow = false;
            radSummaryGrid.MasterTemplate.AllowRowResize = false;
            radSummaryGrid.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn41.HeaderText = "Attribute Name";
            gridViewTextBoxColumn41.Name = "AttributeName";
            gridViewTextBoxColumn41.Width = 124;
            gridViewTextBoxColumn42.HeaderText = "Value";
            gridViewTextBoxColumn42.Name = "Value";
            gridViewTextBoxColumn42.Width = 124;
            gridViewTextBoxColumn43.HeaderText = "IsHeaderRow";
            gridViewTextBoxColumn43.IsVisible = false;
            gridViewTextBoxColumn43.Name = "IsHeaderRow";
            gridViewTextBoxColumn43.Width = 15;
            radSummaryGrid.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn41,
            gridViewTextBoxColumn42,
            gridViewTextBoxColumn43});
            radSummaryGrid.MasterTemplate.EnableGrouping = false;
            radSummaryGrid.MasterTemplate.EnableSorting = false;
            radSummaryGrid.MasterTemplate.ShowColumnHeaders = false;
            radSummaryGrid.MasterTemplate.ShowFilteringRow = false;
            radSummaryGrid.MasterTemplate.ShowRowHeaderColumn = false;
            radSummaryGrid.Name = "radSummaryGrid";
            radSummaryGrid.ShowGroupPanel = false;
            radSummaryGrid.Size = new System.Drawing.Size(248, 435);
            radSummaryGrid.TabIndex = 4;
            radSummaryGrid.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(radSummaryGrid_RowFormatting_1);
            radSummaryGrid.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(radSummaryGrid_CellFormatting_1);
            // 
            // radlblsummary
            // 
            radlblsummary.AutoSize = false;
            radlblsummary.Dock = System.Windows.Forms.DockStyle.Top;
            radlblsummary.Font = new System.Drawing.Font("Cambria", 13.75F, System.Drawing.FontStyle.Bold);
            radlblsummary.ForeColor = System.Drawing.Color.FromArgb(0, 72, 136);
            radlblsummary.Location = new System.Drawing.Point(0, 0);
            radlblsummary.Name = "radlblsummary";
            radlblsummary.Size = new System.Drawing.Size(248, 25);
            radlblsummary.TabIndex = 3;
            radlblsummary.Text = "      Summary";
            // 
            // ProjectManager
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(992, 460);
            Controls.Add(radSplitContainer1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "ProjectManager";
            RootElement.ApplyShapeToControl = true;
            Text = "ProjectManager";
            Load += new System.EventHandler(ProjectManager_Load);
            ((System.ComponentModel.ISupportInitialize)(radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radSplitContainer1)).EndInit();
            radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitPanel1)).EndInit();
            splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radSplitContainer2)).EndInit();
            radSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitPanel3)).EndInit();
            splitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radGridProjects.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radGridProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radlblProjects)).EndInit();
            radlblProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radBtnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnSaveFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radbtnClearFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SlidingPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel4)).EndInit();
            splitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radGridLineitems.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radGridLineitems)).EndInit();
            radGridLineitems.ResumeLayout(false);
            radGridLineitems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(radLineitemHeaderCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel2)).EndInit();
            splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radSummaryGrid.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radSummaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radlblsummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer2;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        public Telerik.WinControls.UI.RadGridView radGridProjects;
        public Telerik.WinControls.UI.RadLabel radlblProjects;
        public Telerik.WinControls.UI.RadCheckBox radLineitemHeaderCheckbox;
        private Telerik.WinControls.UI.RadPanel SlidingPanel;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        public Telerik.WinControls.UI.RadGridView radSummaryGrid;
        private Telerik.WinControls.UI.RadLabel radlblsummary;
        private Telerik.WinControls.UI.SplitPanel splitPanel4;
        public Telerik.WinControls.UI.RadGridView radGridLineitems;
        private Telerik.WinControls.UI.RadButton radbtnClearFilters;
        private Telerik.WinControls.UI.RadButton btnSaveFilters;
        private Telerik.WinControls.UI.RadButton radBtnRefresh;
    }
}
