namespace AL.CPQ.Forms
{
    partial class CommercialOptionManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommercialOptionManager));
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn8 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn9 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn10 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageDeliveryTerms = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnAddDeliveryTerms = new Telerik.WinControls.UI.RadButton();
            this.radtxtAddDeliveryTerms = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnDeliveryTermsDown = new Telerik.WinControls.UI.RadButton();
            this.radbtnDeliveryTermsUp = new Telerik.WinControls.UI.RadButton();
            this.rgvAllDeliveryTerms = new Telerik.WinControls.UI.RadGridView();
            this.radPagePaymentConditions = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox12 = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnAddPaymentCond = new Telerik.WinControls.UI.RadButton();
            this.radtxtPaymentcond = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnPaymentCondDown = new Telerik.WinControls.UI.RadButton();
            this.radbtnPaymentCondUp = new Telerik.WinControls.UI.RadButton();
            this.rgvAllPaymentCond = new Telerik.WinControls.UI.RadGridView();
            this.radPageDeliveryTime = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnAddDeliveryTime = new Telerik.WinControls.UI.RadButton();
            this.radtxtDeliveryTime = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnDeliveryTimeDown = new Telerik.WinControls.UI.RadButton();
            this.radbtnDeliveryTimeUp = new Telerik.WinControls.UI.RadButton();
            this.rgvAllDeliveryTime = new Telerik.WinControls.UI.RadGridView();
            this.radPageWarranty = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnAddWarranty = new Telerik.WinControls.UI.RadButton();
            this.radtxtWarranty = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnWarrantyDown = new Telerik.WinControls.UI.RadButton();
            this.radbtnWarrantyUp = new Telerik.WinControls.UI.RadButton();
            this.rgvAllWarranty = new Telerik.WinControls.UI.RadGridView();
            this.radPageBidValidity = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnAddBidValidity = new Telerik.WinControls.UI.RadButton();
            this.radtxtBidValidity = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnBidValidityDown = new Telerik.WinControls.UI.RadButton();
            this.radbtnBidValidityUp = new Telerik.WinControls.UI.RadButton();
            this.rgvAllBidValidity = new Telerik.WinControls.UI.RadGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageDeliveryTerms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddDeliveryTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddDeliveryTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTermsDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTermsUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTerms.MasterTemplate)).BeginInit();
            this.radPagePaymentConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox12)).BeginInit();
            this.radGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddPaymentCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtPaymentcond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnPaymentCondDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnPaymentCondUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllPaymentCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllPaymentCond.MasterTemplate)).BeginInit();
            this.radPageDeliveryTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddDeliveryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtDeliveryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTimeDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTimeUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTime.MasterTemplate)).BeginInit();
            this.radPageWarranty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnWarrantyDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnWarrantyUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllWarranty.MasterTemplate)).BeginInit();
            this.radPageBidValidity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddBidValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtBidValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnBidValidityDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnBidValidityUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllBidValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllBidValidity.MasterTemplate)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radPageView1);
            this.radGroupBox1.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.radGroupBox1.HeaderText = "Commercial Data";
            this.radGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(1174, 441);
            this.radGroupBox1.TabIndex = 14;
            this.radGroupBox1.Text = "Commercial Data";
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageDeliveryTerms);
            this.radPageView1.Controls.Add(this.radPagePaymentConditions);
            this.radPageView1.Controls.Add(this.radPageDeliveryTime);
            this.radPageView1.Controls.Add(this.radPageWarranty);
            this.radPageView1.Controls.Add(this.radPageBidValidity);
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView1.Location = new System.Drawing.Point(2, 18);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageDeliveryTerms;
            this.radPageView1.Size = new System.Drawing.Size(1170, 421);
            this.radPageView1.TabIndex = 51;
            this.radPageView1.Text = "radPageView1";
            this.radPageView1.ThemeName = "TelerikMetroBlue";
            this.radPageView1.ViewMode = Telerik.WinControls.UI.PageViewMode.Backstage;
            // 
            // radPageDeliveryTerms
            // 
            this.radPageDeliveryTerms.Controls.Add(this.radGroupBox3);
            this.radPageDeliveryTerms.Location = new System.Drawing.Point(305, 4);
            this.radPageDeliveryTerms.Name = "radPageDeliveryTerms";
            this.radPageDeliveryTerms.Size = new System.Drawing.Size(861, 413);
            this.radPageDeliveryTerms.Text = "Delivery Terms";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.radbtnAddDeliveryTerms);
            this.radGroupBox3.Controls.Add(this.radtxtAddDeliveryTerms);
            this.radGroupBox3.Controls.Add(this.radbtnDeliveryTermsDown);
            this.radGroupBox3.Controls.Add(this.radbtnDeliveryTermsUp);
            this.radGroupBox3.Controls.Add(this.rgvAllDeliveryTerms);
            this.radGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox3.HeaderText = "Delivery Terms";
            this.radGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(861, 413);
            this.radGroupBox3.TabIndex = 3;
            this.radGroupBox3.Text = "Delivery Terms";
            // 
            // radbtnAddDeliveryTerms
            // 
            this.radbtnAddDeliveryTerms.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radbtnAddDeliveryTerms.Image = ((System.Drawing.Image)(resources.GetObject("radbtnAddDeliveryTerms.Image")));
            this.radbtnAddDeliveryTerms.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnAddDeliveryTerms.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.radbtnAddDeliveryTerms.Location = new System.Drawing.Point(741, 24);
            this.radbtnAddDeliveryTerms.Name = "radbtnAddDeliveryTerms";
            this.radbtnAddDeliveryTerms.Size = new System.Drawing.Size(20, 20);
            this.radbtnAddDeliveryTerms.TabIndex = 84;
            this.radbtnAddDeliveryTerms.Click += new System.EventHandler(this.radbtnAddDeliveryTerms_Click);
            // 
            // radtxtAddDeliveryTerms
            // 
            this.radtxtAddDeliveryTerms.AutoSize = false;
            this.radtxtAddDeliveryTerms.Location = new System.Drawing.Point(32, 24);
            this.radtxtAddDeliveryTerms.Multiline = true;
            this.radtxtAddDeliveryTerms.Name = "radtxtAddDeliveryTerms";
            this.radtxtAddDeliveryTerms.Size = new System.Drawing.Size(690, 58);
            this.radtxtAddDeliveryTerms.TabIndex = 83;
            // 
            // radbtnDeliveryTermsDown
            // 
            this.radbtnDeliveryTermsDown.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnDeliveryTermsDown.ForeColor = System.Drawing.Color.Black;
            this.radbtnDeliveryTermsDown.Location = new System.Drawing.Point(741, 187);
            this.radbtnDeliveryTermsDown.Name = "radbtnDeliveryTermsDown";
            this.radbtnDeliveryTermsDown.Size = new System.Drawing.Size(84, 24);
            this.radbtnDeliveryTermsDown.TabIndex = 44;
            this.radbtnDeliveryTermsDown.Text = "Down";
            this.radbtnDeliveryTermsDown.Click += new System.EventHandler(this.radbtnDeliveryTermsDown_Click);
            // 
            // radbtnDeliveryTermsUp
            // 
            this.radbtnDeliveryTermsUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnDeliveryTermsUp.ForeColor = System.Drawing.Color.Black;
            this.radbtnDeliveryTermsUp.Location = new System.Drawing.Point(741, 155);
            this.radbtnDeliveryTermsUp.Name = "radbtnDeliveryTermsUp";
            this.radbtnDeliveryTermsUp.Size = new System.Drawing.Size(84, 24);
            this.radbtnDeliveryTermsUp.TabIndex = 43;
            this.radbtnDeliveryTermsUp.Text = "Up";
            this.radbtnDeliveryTermsUp.Click += new System.EventHandler(this.radbtnDeliveryTermsUp_Click);
            // 
            // rgvAllDeliveryTerms
            // 
            this.rgvAllDeliveryTerms.EnableGestures = false;
            this.rgvAllDeliveryTerms.EnableHotTracking = false;
            this.rgvAllDeliveryTerms.Location = new System.Drawing.Point(32, 102);
            // 
            // rgvAllDeliveryTerms
            // 
            this.rgvAllDeliveryTerms.MasterTemplate.AllowAddNewRow = false;
            this.rgvAllDeliveryTerms.MasterTemplate.AllowDeleteRow = false;
            this.rgvAllDeliveryTerms.MasterTemplate.AllowDragToGroup = false;
            this.rgvAllDeliveryTerms.MasterTemplate.AllowEditRow = false;
            gridViewDecimalColumn1.FieldName = "ID";
            gridViewDecimalColumn1.HeaderText = "ID";
            gridViewDecimalColumn1.IsVisible = false;
            gridViewDecimalColumn1.Name = "ID";
            gridViewTextBoxColumn1.FieldName = "Details";
            gridViewTextBoxColumn1.HeaderText = "Details";
            gridViewTextBoxColumn1.Name = "Details";
            gridViewTextBoxColumn1.Width = 669;
            gridViewDecimalColumn2.FieldName = "Sequence";
            gridViewDecimalColumn2.HeaderText = "Sequence";
            gridViewDecimalColumn2.IsVisible = false;
            gridViewDecimalColumn2.Name = "DdeliveryTermsSeq";
            this.rgvAllDeliveryTerms.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn1,
            gridViewTextBoxColumn1,
            gridViewDecimalColumn2});
            this.rgvAllDeliveryTerms.MasterTemplate.EnableFiltering = true;
            this.rgvAllDeliveryTerms.MasterTemplate.EnableGrouping = false;
            this.rgvAllDeliveryTerms.MasterTemplate.EnableSorting = false;
            this.rgvAllDeliveryTerms.MasterTemplate.ShowColumnHeaders = false;
            this.rgvAllDeliveryTerms.Name = "rgvAllDeliveryTerms";
            // 
            // 
            // 
            this.rgvAllDeliveryTerms.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.rgvAllDeliveryTerms.RootElement.Enabled = true;
            this.rgvAllDeliveryTerms.RootElement.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            this.rgvAllDeliveryTerms.Size = new System.Drawing.Size(690, 306);
            this.rgvAllDeliveryTerms.TabIndex = 3;
            this.rgvAllDeliveryTerms.Text = "radGridView2";
            this.rgvAllDeliveryTerms.Click += new System.EventHandler(this.rgvAllDeliveryTerms_Click);
            // 
            // radPagePaymentConditions
            // 
            this.radPagePaymentConditions.Controls.Add(this.radGroupBox12);
            this.radPagePaymentConditions.Location = new System.Drawing.Point(305, 4);
            this.radPagePaymentConditions.Name = "radPagePaymentConditions";
            this.radPagePaymentConditions.Size = new System.Drawing.Size(861, 413);
            this.radPagePaymentConditions.Text = "Payment Conditions";
            // 
            // radGroupBox12
            // 
            this.radGroupBox12.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox12.Controls.Add(this.radbtnAddPaymentCond);
            this.radGroupBox12.Controls.Add(this.radtxtPaymentcond);
            this.radGroupBox12.Controls.Add(this.radbtnPaymentCondDown);
            this.radGroupBox12.Controls.Add(this.radbtnPaymentCondUp);
            this.radGroupBox12.Controls.Add(this.rgvAllPaymentCond);
            this.radGroupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox12.HeaderText = "Payment Conditions";
            this.radGroupBox12.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox12.Name = "radGroupBox12";
            this.radGroupBox12.Size = new System.Drawing.Size(861, 413);
            this.radGroupBox12.TabIndex = 2;
            this.radGroupBox12.Text = "Payment Conditions";
            // 
            // radbtnAddPaymentCond
            // 
            this.radbtnAddPaymentCond.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radbtnAddPaymentCond.Image = ((System.Drawing.Image)(resources.GetObject("radbtnAddPaymentCond.Image")));
            this.radbtnAddPaymentCond.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnAddPaymentCond.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.radbtnAddPaymentCond.Location = new System.Drawing.Point(753, 38);
            this.radbtnAddPaymentCond.Name = "radbtnAddPaymentCond";
            this.radbtnAddPaymentCond.Size = new System.Drawing.Size(20, 20);
            this.radbtnAddPaymentCond.TabIndex = 84;
            this.radbtnAddPaymentCond.Click += new System.EventHandler(this.radbtnAddPaymentCond_Click);
            // 
            // radtxtPaymentcond
            // 
            this.radtxtPaymentcond.AutoSize = false;
            this.radtxtPaymentcond.Location = new System.Drawing.Point(32, 24);
            this.radtxtPaymentcond.Multiline = true;
            this.radtxtPaymentcond.Name = "radtxtPaymentcond";
            this.radtxtPaymentcond.Size = new System.Drawing.Size(690, 58);
            this.radtxtPaymentcond.TabIndex = 83;
            // 
            // radbtnPaymentCondDown
            // 
            this.radbtnPaymentCondDown.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnPaymentCondDown.ForeColor = System.Drawing.Color.Black;
            this.radbtnPaymentCondDown.Location = new System.Drawing.Point(740, 168);
            this.radbtnPaymentCondDown.Name = "radbtnPaymentCondDown";
            this.radbtnPaymentCondDown.Size = new System.Drawing.Size(84, 24);
            this.radbtnPaymentCondDown.TabIndex = 44;
            this.radbtnPaymentCondDown.Text = "Down";
            this.radbtnPaymentCondDown.Click += new System.EventHandler(this.radbtnPaymentCondDown_Click);
            // 
            // radbtnPaymentCondUp
            // 
            this.radbtnPaymentCondUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnPaymentCondUp.ForeColor = System.Drawing.Color.Black;
            this.radbtnPaymentCondUp.Location = new System.Drawing.Point(740, 136);
            this.radbtnPaymentCondUp.Name = "radbtnPaymentCondUp";
            this.radbtnPaymentCondUp.Size = new System.Drawing.Size(84, 24);
            this.radbtnPaymentCondUp.TabIndex = 43;
            this.radbtnPaymentCondUp.Text = "Up";
            this.radbtnPaymentCondUp.Click += new System.EventHandler(this.radbtnPaymentCondUp_Click);
            // 
            // rgvAllPaymentCond
            // 
            this.rgvAllPaymentCond.EnableGestures = false;
            this.rgvAllPaymentCond.EnableHotTracking = false;
            this.rgvAllPaymentCond.Location = new System.Drawing.Point(32, 102);
            // 
            // rgvAllPaymentCond
            // 
            this.rgvAllPaymentCond.MasterTemplate.AllowAddNewRow = false;
            this.rgvAllPaymentCond.MasterTemplate.AllowDeleteRow = false;
            this.rgvAllPaymentCond.MasterTemplate.AllowDragToGroup = false;
            this.rgvAllPaymentCond.MasterTemplate.AllowEditRow = false;
            gridViewDecimalColumn3.FieldName = "ID";
            gridViewDecimalColumn3.HeaderText = "ID";
            gridViewDecimalColumn3.IsVisible = false;
            gridViewDecimalColumn3.Name = "ID";
            gridViewDecimalColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.FieldName = "Details";
            gridViewTextBoxColumn2.HeaderText = "Details";
            gridViewTextBoxColumn2.Name = "Details";
            gridViewTextBoxColumn2.Width = 669;
            gridViewDecimalColumn4.FieldName = "Sequence";
            gridViewDecimalColumn4.HeaderText = "Sequence";
            gridViewDecimalColumn4.IsVisible = false;
            gridViewDecimalColumn4.Name = "PaymentCondSeq";
            this.rgvAllPaymentCond.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn3,
            gridViewTextBoxColumn2,
            gridViewDecimalColumn4});
            this.rgvAllPaymentCond.MasterTemplate.EnableFiltering = true;
            this.rgvAllPaymentCond.MasterTemplate.EnableGrouping = false;
            this.rgvAllPaymentCond.MasterTemplate.EnableSorting = false;
            this.rgvAllPaymentCond.MasterTemplate.ShowColumnHeaders = false;
            this.rgvAllPaymentCond.Name = "rgvAllPaymentCond";
            // 
            // 
            // 
            this.rgvAllPaymentCond.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.rgvAllPaymentCond.RootElement.Enabled = true;
            this.rgvAllPaymentCond.RootElement.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            this.rgvAllPaymentCond.Size = new System.Drawing.Size(690, 306);
            this.rgvAllPaymentCond.TabIndex = 3;
            this.rgvAllPaymentCond.Text = "RadLineitemAllComp";
            this.rgvAllPaymentCond.Click += new System.EventHandler(this.rgvAllPaymentCond_Click);
            // 
            // radPageDeliveryTime
            // 
            this.radPageDeliveryTime.Controls.Add(this.radGroupBox4);
            this.radPageDeliveryTime.Location = new System.Drawing.Point(305, 4);
            this.radPageDeliveryTime.Name = "radPageDeliveryTime";
            this.radPageDeliveryTime.Size = new System.Drawing.Size(861, 413);
            this.radPageDeliveryTime.Text = "Delivery Time";
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.radbtnAddDeliveryTime);
            this.radGroupBox4.Controls.Add(this.radtxtDeliveryTime);
            this.radGroupBox4.Controls.Add(this.radbtnDeliveryTimeDown);
            this.radGroupBox4.Controls.Add(this.radbtnDeliveryTimeUp);
            this.radGroupBox4.Controls.Add(this.rgvAllDeliveryTime);
            this.radGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox4.HeaderText = "Delivery Time";
            this.radGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(861, 413);
            this.radGroupBox4.TabIndex = 3;
            this.radGroupBox4.Text = "Delivery Time";
            // 
            // radbtnAddDeliveryTime
            // 
            this.radbtnAddDeliveryTime.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radbtnAddDeliveryTime.Image = ((System.Drawing.Image)(resources.GetObject("radbtnAddDeliveryTime.Image")));
            this.radbtnAddDeliveryTime.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnAddDeliveryTime.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.radbtnAddDeliveryTime.Location = new System.Drawing.Point(741, 24);
            this.radbtnAddDeliveryTime.Name = "radbtnAddDeliveryTime";
            this.radbtnAddDeliveryTime.Size = new System.Drawing.Size(20, 20);
            this.radbtnAddDeliveryTime.TabIndex = 84;
            this.radbtnAddDeliveryTime.Click += new System.EventHandler(this.radbtnAddDeliveryTime_Click);
            // 
            // radtxtDeliveryTime
            // 
            this.radtxtDeliveryTime.AutoSize = false;
            this.radtxtDeliveryTime.Location = new System.Drawing.Point(32, 24);
            this.radtxtDeliveryTime.Multiline = true;
            this.radtxtDeliveryTime.Name = "radtxtDeliveryTime";
            this.radtxtDeliveryTime.Size = new System.Drawing.Size(690, 58);
            this.radtxtDeliveryTime.TabIndex = 83;
            // 
            // radbtnDeliveryTimeDown
            // 
            this.radbtnDeliveryTimeDown.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnDeliveryTimeDown.ForeColor = System.Drawing.Color.Black;
            this.radbtnDeliveryTimeDown.Location = new System.Drawing.Point(741, 195);
            this.radbtnDeliveryTimeDown.Name = "radbtnDeliveryTimeDown";
            this.radbtnDeliveryTimeDown.Size = new System.Drawing.Size(84, 24);
            this.radbtnDeliveryTimeDown.TabIndex = 44;
            this.radbtnDeliveryTimeDown.Text = "Down";
            this.radbtnDeliveryTimeDown.Click += new System.EventHandler(this.radbtnDeliveryTimeDown_Click);
            // 
            // radbtnDeliveryTimeUp
            // 
            this.radbtnDeliveryTimeUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnDeliveryTimeUp.ForeColor = System.Drawing.Color.Black;
            this.radbtnDeliveryTimeUp.Location = new System.Drawing.Point(741, 163);
            this.radbtnDeliveryTimeUp.Name = "radbtnDeliveryTimeUp";
            this.radbtnDeliveryTimeUp.Size = new System.Drawing.Size(84, 24);
            this.radbtnDeliveryTimeUp.TabIndex = 43;
            this.radbtnDeliveryTimeUp.Text = "Up";
            this.radbtnDeliveryTimeUp.Click += new System.EventHandler(this.radbtnDeliveryTimeUp_Click);
            // 
            // rgvAllDeliveryTime
            // 
            this.rgvAllDeliveryTime.EnableGestures = false;
            this.rgvAllDeliveryTime.EnableHotTracking = false;
            this.rgvAllDeliveryTime.Location = new System.Drawing.Point(32, 102);
            // 
            // rgvAllDeliveryTime
            // 
            this.rgvAllDeliveryTime.MasterTemplate.AllowAddNewRow = false;
            this.rgvAllDeliveryTime.MasterTemplate.AllowDeleteRow = false;
            this.rgvAllDeliveryTime.MasterTemplate.AllowDragToGroup = false;
            this.rgvAllDeliveryTime.MasterTemplate.AllowEditRow = false;
            gridViewDecimalColumn5.FieldName = "ID";
            gridViewDecimalColumn5.HeaderText = "ID";
            gridViewDecimalColumn5.IsVisible = false;
            gridViewDecimalColumn5.Name = "ID";
            gridViewTextBoxColumn3.FieldName = "Details";
            gridViewTextBoxColumn3.HeaderText = "Details";
            gridViewTextBoxColumn3.Name = "Details";
            gridViewTextBoxColumn3.Width = 669;
            gridViewDecimalColumn6.FieldName = "Sequence";
            gridViewDecimalColumn6.HeaderText = "Sequence";
            gridViewDecimalColumn6.IsVisible = false;
            gridViewDecimalColumn6.Name = "DeliveryTimeSeq";
            this.rgvAllDeliveryTime.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn5,
            gridViewTextBoxColumn3,
            gridViewDecimalColumn6});
            this.rgvAllDeliveryTime.MasterTemplate.EnableFiltering = true;
            this.rgvAllDeliveryTime.MasterTemplate.EnableGrouping = false;
            this.rgvAllDeliveryTime.MasterTemplate.EnableSorting = false;
            this.rgvAllDeliveryTime.MasterTemplate.ShowColumnHeaders = false;
            this.rgvAllDeliveryTime.Name = "rgvAllDeliveryTime";
            // 
            // 
            // 
            this.rgvAllDeliveryTime.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.rgvAllDeliveryTime.RootElement.Enabled = true;
            this.rgvAllDeliveryTime.RootElement.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            this.rgvAllDeliveryTime.Size = new System.Drawing.Size(690, 306);
            this.rgvAllDeliveryTime.TabIndex = 3;
            this.rgvAllDeliveryTime.Text = "radGridView4";
            this.rgvAllDeliveryTime.Click += new System.EventHandler(this.rgvAllDeliveryTime_Click);
            // 
            // radPageWarranty
            // 
            this.radPageWarranty.Controls.Add(this.radGroupBox2);
            this.radPageWarranty.Location = new System.Drawing.Point(305, 4);
            this.radPageWarranty.Name = "radPageWarranty";
            this.radPageWarranty.Size = new System.Drawing.Size(861, 413);
            this.radPageWarranty.Text = "Warranty";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radbtnAddWarranty);
            this.radGroupBox2.Controls.Add(this.radtxtWarranty);
            this.radGroupBox2.Controls.Add(this.radbtnWarrantyDown);
            this.radGroupBox2.Controls.Add(this.radbtnWarrantyUp);
            this.radGroupBox2.Controls.Add(this.rgvAllWarranty);
            this.radGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox2.HeaderText = "Warranty";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(861, 413);
            this.radGroupBox2.TabIndex = 3;
            this.radGroupBox2.Text = "Warranty";
            // 
            // radbtnAddWarranty
            // 
            this.radbtnAddWarranty.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radbtnAddWarranty.Image = ((System.Drawing.Image)(resources.GetObject("radbtnAddWarranty.Image")));
            this.radbtnAddWarranty.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnAddWarranty.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.radbtnAddWarranty.Location = new System.Drawing.Point(741, 24);
            this.radbtnAddWarranty.Name = "radbtnAddWarranty";
            this.radbtnAddWarranty.Size = new System.Drawing.Size(20, 20);
            this.radbtnAddWarranty.TabIndex = 84;
            this.radbtnAddWarranty.Click += new System.EventHandler(this.radbtnAddWarranty_Click);
            // 
            // radtxtWarranty
            // 
            this.radtxtWarranty.AutoSize = false;
            this.radtxtWarranty.Location = new System.Drawing.Point(32, 24);
            this.radtxtWarranty.Multiline = true;
            this.radtxtWarranty.Name = "radtxtWarranty";
            this.radtxtWarranty.Size = new System.Drawing.Size(690, 58);
            this.radtxtWarranty.TabIndex = 83;
            // 
            // radbtnWarrantyDown
            // 
            this.radbtnWarrantyDown.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnWarrantyDown.ForeColor = System.Drawing.Color.Black;
            this.radbtnWarrantyDown.Location = new System.Drawing.Point(741, 176);
            this.radbtnWarrantyDown.Name = "radbtnWarrantyDown";
            this.radbtnWarrantyDown.Size = new System.Drawing.Size(84, 24);
            this.radbtnWarrantyDown.TabIndex = 44;
            this.radbtnWarrantyDown.Text = "Down";
            this.radbtnWarrantyDown.Click += new System.EventHandler(this.radbtnWarrantyDown_Click);
            // 
            // radbtnWarrantyUp
            // 
            this.radbtnWarrantyUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnWarrantyUp.ForeColor = System.Drawing.Color.Black;
            this.radbtnWarrantyUp.Location = new System.Drawing.Point(741, 144);
            this.radbtnWarrantyUp.Name = "radbtnWarrantyUp";
            this.radbtnWarrantyUp.Size = new System.Drawing.Size(84, 24);
            this.radbtnWarrantyUp.TabIndex = 43;
            this.radbtnWarrantyUp.Text = "Up";
            this.radbtnWarrantyUp.Click += new System.EventHandler(this.radbtnWarrantyUp_Click);
            // 
            // rgvAllWarranty
            // 
            this.rgvAllWarranty.EnableGestures = false;
            this.rgvAllWarranty.EnableHotTracking = false;
            this.rgvAllWarranty.Location = new System.Drawing.Point(32, 102);
            // 
            // rgvAllWarranty
            // 
            this.rgvAllWarranty.MasterTemplate.AllowAddNewRow = false;
            this.rgvAllWarranty.MasterTemplate.AllowDeleteRow = false;
            this.rgvAllWarranty.MasterTemplate.AllowDragToGroup = false;
            this.rgvAllWarranty.MasterTemplate.AllowEditRow = false;
            gridViewDecimalColumn7.FieldName = "ID";
            gridViewDecimalColumn7.HeaderText = "ID";
            gridViewDecimalColumn7.IsVisible = false;
            gridViewDecimalColumn7.Name = "ID";
            gridViewTextBoxColumn4.HeaderText = "Details";
            gridViewTextBoxColumn4.Name = "Details";
            gridViewTextBoxColumn4.Width = 669;
            gridViewDecimalColumn8.FieldName = "Sequence";
            gridViewDecimalColumn8.HeaderText = "Sequence";
            gridViewDecimalColumn8.IsVisible = false;
            gridViewDecimalColumn8.Name = "WarrantySeq";
            this.rgvAllWarranty.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn7,
            gridViewTextBoxColumn4,
            gridViewDecimalColumn8});
            this.rgvAllWarranty.MasterTemplate.EnableFiltering = true;
            this.rgvAllWarranty.MasterTemplate.EnableGrouping = false;
            this.rgvAllWarranty.MasterTemplate.EnableSorting = false;
            this.rgvAllWarranty.MasterTemplate.ShowColumnHeaders = false;
            this.rgvAllWarranty.Name = "rgvAllWarranty";
            // 
            // 
            // 
            this.rgvAllWarranty.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.rgvAllWarranty.RootElement.Enabled = true;
            this.rgvAllWarranty.RootElement.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            this.rgvAllWarranty.Size = new System.Drawing.Size(690, 306);
            this.rgvAllWarranty.TabIndex = 3;
            this.rgvAllWarranty.Text = "radGridView6";
            this.rgvAllWarranty.Click += new System.EventHandler(this.rgvAllWarranty_Click);
            // 
            // radPageBidValidity
            // 
            this.radPageBidValidity.Controls.Add(this.radGroupBox5);
            this.radPageBidValidity.Location = new System.Drawing.Point(305, 4);
            this.radPageBidValidity.Name = "radPageBidValidity";
            this.radPageBidValidity.Size = new System.Drawing.Size(861, 413);
            this.radPageBidValidity.Text = "Bid Validity";
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.radbtnAddBidValidity);
            this.radGroupBox5.Controls.Add(this.radtxtBidValidity);
            this.radGroupBox5.Controls.Add(this.radbtnBidValidityDown);
            this.radGroupBox5.Controls.Add(this.radbtnBidValidityUp);
            this.radGroupBox5.Controls.Add(this.rgvAllBidValidity);
            this.radGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox5.HeaderText = "Bid Validity";
            this.radGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(861, 413);
            this.radGroupBox5.TabIndex = 3;
            this.radGroupBox5.Text = "Bid Validity";
            // 
            // radbtnAddBidValidity
            // 
            this.radbtnAddBidValidity.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.radbtnAddBidValidity.Image = ((System.Drawing.Image)(resources.GetObject("radbtnAddBidValidity.Image")));
            this.radbtnAddBidValidity.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radbtnAddBidValidity.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.radbtnAddBidValidity.Location = new System.Drawing.Point(741, 24);
            this.radbtnAddBidValidity.Name = "radbtnAddBidValidity";
            this.radbtnAddBidValidity.Size = new System.Drawing.Size(20, 20);
            this.radbtnAddBidValidity.TabIndex = 84;
            this.radbtnAddBidValidity.Click += new System.EventHandler(this.radbtnAddBidValidity_Click);
            // 
            // radtxtBidValidity
            // 
            this.radtxtBidValidity.AutoSize = false;
            this.radtxtBidValidity.Location = new System.Drawing.Point(32, 24);
            this.radtxtBidValidity.Multiline = true;
            this.radtxtBidValidity.Name = "radtxtBidValidity";
            this.radtxtBidValidity.Size = new System.Drawing.Size(690, 58);
            this.radtxtBidValidity.TabIndex = 83;
            // 
            // radbtnBidValidityDown
            // 
            this.radbtnBidValidityDown.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnBidValidityDown.ForeColor = System.Drawing.Color.Black;
            this.radbtnBidValidityDown.Location = new System.Drawing.Point(740, 168);
            this.radbtnBidValidityDown.Name = "radbtnBidValidityDown";
            this.radbtnBidValidityDown.Size = new System.Drawing.Size(84, 24);
            this.radbtnBidValidityDown.TabIndex = 44;
            this.radbtnBidValidityDown.Text = "Down";
            this.radbtnBidValidityDown.Click += new System.EventHandler(this.radbtnBidValidityDown_Click);
            // 
            // radbtnBidValidityUp
            // 
            this.radbtnBidValidityUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radbtnBidValidityUp.ForeColor = System.Drawing.Color.Black;
            this.radbtnBidValidityUp.Location = new System.Drawing.Point(740, 136);
            this.radbtnBidValidityUp.Name = "radbtnBidValidityUp";
            this.radbtnBidValidityUp.Size = new System.Drawing.Size(84, 24);
            this.radbtnBidValidityUp.TabIndex = 43;
            this.radbtnBidValidityUp.Text = "Up";
            this.radbtnBidValidityUp.Click += new System.EventHandler(this.radbtnBidValidityUp_Click);
            // 
            // rgvAllBidValidity
            // 
            this.rgvAllBidValidity.EnableGestures = false;
            this.rgvAllBidValidity.EnableHotTracking = false;
            this.rgvAllBidValidity.Location = new System.Drawing.Point(32, 102);
            // 
            // rgvAllBidValidity
            // 
            this.rgvAllBidValidity.MasterTemplate.AllowAddNewRow = false;
            this.rgvAllBidValidity.MasterTemplate.AllowDeleteRow = false;
            this.rgvAllBidValidity.MasterTemplate.AllowDragToGroup = false;
            this.rgvAllBidValidity.MasterTemplate.AllowEditRow = false;
            gridViewDecimalColumn9.FieldName = "ID";
            gridViewDecimalColumn9.HeaderText = "ID";
            gridViewDecimalColumn9.IsVisible = false;
            gridViewDecimalColumn9.Name = "ID";
            gridViewTextBoxColumn5.FieldName = "Details";
            gridViewTextBoxColumn5.HeaderText = "Details";
            gridViewTextBoxColumn5.Name = "Details";
            gridViewTextBoxColumn5.Width = 669;
            gridViewDecimalColumn10.FieldName = "Sequence";
            gridViewDecimalColumn10.HeaderText = "Sequence";
            gridViewDecimalColumn10.IsVisible = false;
            gridViewDecimalColumn10.Name = "BidValiditySeq";
            gridViewDecimalColumn10.Width = 47;
            this.rgvAllBidValidity.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn9,
            gridViewTextBoxColumn5,
            gridViewDecimalColumn10});
            this.rgvAllBidValidity.MasterTemplate.EnableFiltering = true;
            this.rgvAllBidValidity.MasterTemplate.EnableGrouping = false;
            this.rgvAllBidValidity.MasterTemplate.EnableSorting = false;
            this.rgvAllBidValidity.MasterTemplate.ShowColumnHeaders = false;
            this.rgvAllBidValidity.Name = "rgvAllBidValidity";
            // 
            // 
            // 
            this.rgvAllBidValidity.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.rgvAllBidValidity.RootElement.Enabled = true;
            this.rgvAllBidValidity.RootElement.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            this.rgvAllBidValidity.Size = new System.Drawing.Size(690, 306);
            this.rgvAllBidValidity.TabIndex = 3;
            this.rgvAllBidValidity.Text = "radGridView8";
            this.rgvAllBidValidity.Click += new System.EventHandler(this.rgvAllBidValidity_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Location = new System.Drawing.Point(2, 447);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1172, 42);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(390, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 24);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(527, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CommercialOptionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1174, 493);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommercialOptionManager";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commercial Option Manager";
            this.Load += new System.EventHandler(this.CommercialOptionManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageDeliveryTerms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddDeliveryTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddDeliveryTerms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTermsDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTermsUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTerms.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTerms)).EndInit();
            this.radPagePaymentConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox12)).EndInit();
            this.radGroupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddPaymentCond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtPaymentcond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnPaymentCondDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnPaymentCondUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllPaymentCond.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllPaymentCond)).EndInit();
            this.radPageDeliveryTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddDeliveryTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtDeliveryTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTimeDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDeliveryTimeUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTime.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllDeliveryTime)).EndInit();
            this.radPageWarranty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddWarranty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtWarranty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnWarrantyDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnWarrantyUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllWarranty.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllWarranty)).EndInit();
            this.radPageBidValidity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAddBidValidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtBidValidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnBidValidityDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnBidValidityUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllBidValidity.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvAllBidValidity)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageDeliveryTerms;
        private Telerik.WinControls.UI.RadPageViewPage radPagePaymentConditions;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox12;
        private Telerik.WinControls.UI.RadButton radbtnPaymentCondDown;
        private Telerik.WinControls.UI.RadButton radbtnPaymentCondUp;
        private Telerik.WinControls.UI.RadGridView rgvAllPaymentCond;
        private Telerik.WinControls.UI.RadPageViewPage radPageDeliveryTime;
        private Telerik.WinControls.UI.RadPageViewPage radPageWarranty;
        private Telerik.WinControls.UI.RadPageViewPage radPageBidValidity;
        private Telerik.WinControls.UI.RadButton radbtnAddPaymentCond;
        private Telerik.WinControls.UI.RadTextBox radtxtPaymentcond;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadButton radbtnAddDeliveryTerms;
        private Telerik.WinControls.UI.RadTextBox radtxtAddDeliveryTerms;
        private Telerik.WinControls.UI.RadButton radbtnDeliveryTermsDown;
        private Telerik.WinControls.UI.RadButton radbtnDeliveryTermsUp;
        private Telerik.WinControls.UI.RadGridView rgvAllDeliveryTerms;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadButton radbtnAddDeliveryTime;
        private Telerik.WinControls.UI.RadTextBox radtxtDeliveryTime;
        private Telerik.WinControls.UI.RadButton radbtnDeliveryTimeDown;
        private Telerik.WinControls.UI.RadButton radbtnDeliveryTimeUp;
        private Telerik.WinControls.UI.RadGridView rgvAllDeliveryTime;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadButton radbtnAddWarranty;
        private Telerik.WinControls.UI.RadTextBox radtxtWarranty;
        private Telerik.WinControls.UI.RadButton radbtnWarrantyDown;
        private Telerik.WinControls.UI.RadButton radbtnWarrantyUp;
        private Telerik.WinControls.UI.RadGridView rgvAllWarranty;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadButton radbtnAddBidValidity;
        private Telerik.WinControls.UI.RadTextBox radtxtBidValidity;
        private Telerik.WinControls.UI.RadButton radbtnBidValidityDown;
        private Telerik.WinControls.UI.RadButton radbtnBidValidityUp;
        private Telerik.WinControls.UI.RadGridView rgvAllBidValidity;
        private System.Windows.Forms.GroupBox groupBox2;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadButton btnClose;
    }
}
