namespace AL.CPQ.Forms
{
    partial class SelectionDetails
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewHyperlinkColumn gridViewHyperlinkColumn1 = new Telerik.WinControls.UI.GridViewHyperlinkColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionDetails));
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.Value = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radtxtEngineeringNote = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtCustomerNote = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.rgvSpecOptions = new Telerik.WinControls.UI.RadGridView();
            this.radGBSpecDescription = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblPTViolationDetails = new Telerik.WinControls.UI.RadLabel();
            this.radlblDescription = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblRevisionNo = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox8 = new Telerik.WinControls.UI.RadGroupBox();
            this.picbxImage = new System.Windows.Forms.PictureBox();
            this.radGBOtherSimilarTo = new Telerik.WinControls.UI.RadGroupBox();
            this.chkSimilarTo = new Telerik.WinControls.UI.RadCheckBox();
            this.radtxtOther = new Telerik.WinControls.UI.RadTextBox();
            this.radlblOther = new Telerik.WinControls.UI.RadLabel();
            this.radlblSimilarTo = new Telerik.WinControls.UI.RadLabel();
            this.ddlSimilarTo = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.chkSimilarToPricing = new Telerik.WinControls.UI.RadCheckBox();
            this.ddlSimilarToPricing = new Telerik.WinControls.UI.RadDropDownList();
            this.spnRevision = new Telerik.WinControls.UI.RadSpinEditor();
            this.ValueDetails = new Telerik.WinControls.UI.RadPageViewPage();
            this.radlblConflictval = new Telerik.WinControls.UI.RadLabel();
            this.radlblSelectedAttr = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnFindConflict = new Telerik.WinControls.UI.RadButton();
            this.radGBRuleDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.dgvPTRuleTable = new Telerik.WinControls.UI.RadGridView();
            this.rgvRuleSetHdr = new Telerik.WinControls.UI.RadGridView();
            this.rgvRules = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.Value.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEngineeringNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCustomerNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvSpecOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvSpecOptions.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGBSpecDescription)).BeginInit();
            this.radGBSpecDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPTViolationDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRevisionNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox8)).BeginInit();
            this.radGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGBOtherSimilarTo)).BeginInit();
            this.radGBOtherSimilarTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimilarTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSimilarTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSimilarTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimilarToPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSimilarToPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRevision)).BeginInit();
            this.ValueDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblConflictval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSelectedAttr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFindConflict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGBRuleDetails)).BeginInit();
            this.radGBRuleDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPTRuleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPTRuleTable.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRuleSetHdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRuleSetHdr.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRules.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.radPageView1);
            this.radGroupBox5.HeaderText = "";
            this.radGroupBox5.Location = new System.Drawing.Point(1, 3);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(1218, 586);
            this.radGroupBox5.TabIndex = 1;
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.Value);
            this.radPageView1.Controls.Add(this.ValueDetails);
            this.radPageView1.Location = new System.Drawing.Point(5, 0);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.Value;
            this.radPageView1.Size = new System.Drawing.Size(1208, 586);
            this.radPageView1.TabIndex = 0;
            this.radPageView1.Text = "radPageView1";
            this.radPageView1.SelectedPageChanged += new System.EventHandler(this.radPageView1_SelectedPageChanged);
            // 
            // Value
            // 
            this.Value.Controls.Add(this.radGroupBox3);
            this.Value.Controls.Add(this.radGroupBox4);
            this.Value.Controls.Add(this.radGroupBox1);
            this.Value.Controls.Add(this.radGBSpecDescription);
            this.Value.Controls.Add(this.radGroupBox2);
            this.Value.Location = new System.Drawing.Point(10, 37);
            this.Value.Name = "Value";
            this.Value.Size = new System.Drawing.Size(1187, 538);
            this.Value.Text = "Value";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.btnnCancel);
            this.radGroupBox3.Controls.Add(this.btnOK);
            this.radGroupBox3.HeaderText = "";
            this.radGroupBox3.Location = new System.Drawing.Point(974, 483);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(210, 52);
            this.radGroupBox3.TabIndex = 19;
            // 
            // btnnCancel
            // 
            this.btnnCancel.Location = new System.Drawing.Point(117, 13);
            this.btnnCancel.Name = "btnnCancel";
            this.btnnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnnCancel.TabIndex = 4;
            this.btnnCancel.Text = "Cancel";
            this.btnnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(23, 13);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.radtxtEngineeringNote);
            this.radGroupBox4.Controls.Add(this.radtxtCustomerNote);
            this.radGroupBox4.Controls.Add(this.radLabel2);
            this.radGroupBox4.Controls.Add(this.radLabel1);
            this.radGroupBox4.HeaderText = "Note";
            this.radGroupBox4.Location = new System.Drawing.Point(-10, 461);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(630, 96);
            this.radGroupBox4.TabIndex = 15;
            this.radGroupBox4.Text = "Note";
            // 
            // radtxtEngineeringNote
            // 
            this.radtxtEngineeringNote.Location = new System.Drawing.Point(124, 60);
            this.radtxtEngineeringNote.MaxLength = 256;
            this.radtxtEngineeringNote.Name = "radtxtEngineeringNote";
            this.radtxtEngineeringNote.Size = new System.Drawing.Size(497, 20);
            this.radtxtEngineeringNote.TabIndex = 12;
            // 
            // radtxtCustomerNote
            // 
            this.radtxtCustomerNote.Location = new System.Drawing.Point(124, 30);
            this.radtxtCustomerNote.MaxLength = 256;
            this.radtxtCustomerNote.Name = "radtxtCustomerNote";
            this.radtxtCustomerNote.Size = new System.Drawing.Size(497, 20);
            this.radtxtCustomerNote.TabIndex = 11;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(13, 60);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(94, 18);
            this.radLabel2.TabIndex = 10;
            this.radLabel2.Text = "Engineering Note";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(13, 32);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(82, 18);
            this.radLabel1.TabIndex = 9;
            this.radLabel1.Text = "Customer Note";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.rgvSpecOptions);
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(-10, -18);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(319, 473);
            this.radGroupBox1.TabIndex = 12;
            // 
            // rgvSpecOptions
            // 
            this.rgvSpecOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgvSpecOptions.Location = new System.Drawing.Point(2, 18);
            // 
            // 
            // 
            this.rgvSpecOptions.MasterTemplate.AllowAddNewRow = false;
            this.rgvSpecOptions.MasterTemplate.AllowDeleteRow = false;
            this.rgvSpecOptions.MasterTemplate.AllowEditRow = false;
            this.rgvSpecOptions.MasterTemplate.AllowRowResize = false;
            this.rgvSpecOptions.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.Disable;
            gridViewTextBoxColumn1.FieldName = "ValueStr";
            gridViewTextBoxColumn1.HeaderText = "Value";
            gridViewTextBoxColumn1.Name = "colSpecOptionValueStr";
            gridViewTextBoxColumn1.Width = 294;
            this.rgvSpecOptions.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1});
            this.rgvSpecOptions.MasterTemplate.EnableSorting = false;
            this.rgvSpecOptions.Name = "rgvSpecOptions";
            this.rgvSpecOptions.ShowGroupPanel = false;
            this.rgvSpecOptions.Size = new System.Drawing.Size(315, 453);
            this.rgvSpecOptions.TabIndex = 1;
            this.rgvSpecOptions.Text = "radGridView1";
            this.rgvSpecOptions.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.rgvSpecOptions_RowFormatting);
            this.rgvSpecOptions.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvSpecOptions_CellClick);
            this.rgvSpecOptions.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvSpecOptions_CellDoubleClick);
            // 
            // radGBSpecDescription
            // 
            this.radGBSpecDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGBSpecDescription.Controls.Add(this.radlblPTViolationDetails);
            this.radGBSpecDescription.Controls.Add(this.radlblDescription);
            this.radGBSpecDescription.HeaderText = "Details";
            this.radGBSpecDescription.Location = new System.Drawing.Point(678, 3);
            this.radGBSpecDescription.Name = "radGBSpecDescription";
            this.radGBSpecDescription.Size = new System.Drawing.Size(506, 452);
            this.radGBSpecDescription.TabIndex = 14;
            this.radGBSpecDescription.Text = "Details";
            // 
            // radlblPTViolationDetails
            // 
            this.radlblPTViolationDetails.AutoSize = false;
            this.radlblPTViolationDetails.ForeColor = System.Drawing.Color.Red;
            this.radlblPTViolationDetails.Location = new System.Drawing.Point(14, 99);
            this.radlblPTViolationDetails.Name = "radlblPTViolationDetails";
            this.radlblPTViolationDetails.Size = new System.Drawing.Size(487, 36);
            this.radlblPTViolationDetails.TabIndex = 0;
            this.radlblPTViolationDetails.Text = "PT Violation Details";
            // 
            // radlblDescription
            // 
            this.radlblDescription.AutoSize = false;
            this.radlblDescription.Location = new System.Drawing.Point(21, 29);
            this.radlblDescription.Name = "radlblDescription";
            this.radlblDescription.Size = new System.Drawing.Size(480, 67);
            this.radlblDescription.TabIndex = 7;
            this.radlblDescription.Text = "No Description Available.";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radlblRevisionNo);
            this.radGroupBox2.Controls.Add(this.radGroupBox8);
            this.radGroupBox2.Controls.Add(this.radGBOtherSimilarTo);
            this.radGroupBox2.Controls.Add(this.spnRevision);
            this.radGroupBox2.HeaderText = "";
            this.radGroupBox2.Location = new System.Drawing.Point(315, 3);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(357, 452);
            this.radGroupBox2.TabIndex = 13;
            // 
            // radlblRevisionNo
            // 
            this.radlblRevisionNo.Location = new System.Drawing.Point(8, 18);
            this.radlblRevisionNo.Name = "radlblRevisionNo";
            this.radlblRevisionNo.Size = new System.Drawing.Size(57, 18);
            this.radlblRevisionNo.TabIndex = 9;
            this.radlblRevisionNo.Text = "Revision #";
            this.radlblRevisionNo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radlblRevisionNo.Visible = false;
            // 
            // radGroupBox8
            // 
            this.radGroupBox8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox8.Controls.Add(this.picbxImage);
            this.radGroupBox8.HeaderText = "Image";
            this.radGroupBox8.Location = new System.Drawing.Point(8, 179);
            this.radGroupBox8.Name = "radGroupBox8";
            this.radGroupBox8.Size = new System.Drawing.Size(344, 268);
            this.radGroupBox8.TabIndex = 8;
            this.radGroupBox8.Text = "Image";
            // 
            // picbxImage
            // 
            this.picbxImage.Location = new System.Drawing.Point(2, 25);
            this.picbxImage.Name = "picbxImage";
            this.picbxImage.Size = new System.Drawing.Size(337, 238);
            this.picbxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picbxImage.TabIndex = 0;
            this.picbxImage.TabStop = false;
            this.picbxImage.WaitOnLoad = true;
            // 
            // radGBOtherSimilarTo
            // 
            this.radGBOtherSimilarTo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGBOtherSimilarTo.Controls.Add(this.chkSimilarTo);
            this.radGBOtherSimilarTo.Controls.Add(this.radtxtOther);
            this.radGBOtherSimilarTo.Controls.Add(this.radlblOther);
            this.radGBOtherSimilarTo.Controls.Add(this.radlblSimilarTo);
            this.radGBOtherSimilarTo.Controls.Add(this.ddlSimilarTo);
            this.radGBOtherSimilarTo.Controls.Add(this.radLabel3);
            this.radGBOtherSimilarTo.Controls.Add(this.chkSimilarToPricing);
            this.radGBOtherSimilarTo.Controls.Add(this.ddlSimilarToPricing);
            this.radGBOtherSimilarTo.HeaderText = "";
            this.radGBOtherSimilarTo.Location = new System.Drawing.Point(8, 48);
            this.radGBOtherSimilarTo.Name = "radGBOtherSimilarTo";
            this.radGBOtherSimilarTo.Size = new System.Drawing.Size(344, 125);
            this.radGBOtherSimilarTo.TabIndex = 7;
            // 
            // chkSimilarTo
            // 
            this.chkSimilarTo.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSimilarTo.Location = new System.Drawing.Point(104, 51);
            this.chkSimilarTo.Name = "chkSimilarTo";
            this.chkSimilarTo.Size = new System.Drawing.Size(15, 15);
            this.chkSimilarTo.TabIndex = 11;
            this.chkSimilarTo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSimilarTo.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkSimilarTo_ToggleStateChanged);
            // 
            // radtxtOther
            // 
            this.radtxtOther.Location = new System.Drawing.Point(125, 19);
            this.radtxtOther.MaxLength = 50;
            this.radtxtOther.Name = "radtxtOther";
            this.radtxtOther.Size = new System.Drawing.Size(184, 20);
            this.radtxtOther.TabIndex = 10;
            this.radtxtOther.TextChanged += new System.EventHandler(this.radtxtOther_TextChanged);
            this.radtxtOther.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radtxtOther_KeyUp);
            // 
            // radlblOther
            // 
            this.radlblOther.Location = new System.Drawing.Point(11, 21);
            this.radlblOther.Name = "radlblOther";
            this.radlblOther.Size = new System.Drawing.Size(35, 18);
            this.radlblOther.TabIndex = 9;
            this.radlblOther.Text = "Other";
            this.radlblOther.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radlblSimilarTo
            // 
            this.radlblSimilarTo.Location = new System.Drawing.Point(11, 55);
            this.radlblSimilarTo.Name = "radlblSimilarTo";
            this.radlblSimilarTo.Size = new System.Drawing.Size(56, 18);
            this.radlblSimilarTo.TabIndex = 8;
            this.radlblSimilarTo.Text = "Similar To";
            this.radlblSimilarTo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ddlSimilarTo
            // 
            this.ddlSimilarTo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlSimilarTo.Location = new System.Drawing.Point(126, 51);
            this.ddlSimilarTo.Name = "ddlSimilarTo";
            this.ddlSimilarTo.Size = new System.Drawing.Size(183, 20);
            this.ddlSimilarTo.TabIndex = 0;
            this.ddlSimilarTo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlSimilarTo_SelectedIndexChanged);
            this.ddlSimilarTo.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.ddlSimilarTo_VisualListItemFormatting);
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(11, 87);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(83, 18);
            this.radLabel3.TabIndex = 12;
            this.radLabel3.Text = "Price Similar To";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkSimilarToPricing
            // 
            this.chkSimilarToPricing.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSimilarToPricing.Location = new System.Drawing.Point(104, 88);
            this.chkSimilarToPricing.Name = "chkSimilarToPricing";
            this.chkSimilarToPricing.Size = new System.Drawing.Size(15, 15);
            this.chkSimilarToPricing.TabIndex = 11;
            this.chkSimilarToPricing.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSimilarToPricing.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkSimilarToPricing_ToggleStateChanged);
            // 
            // ddlSimilarToPricing
            // 
            this.ddlSimilarToPricing.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlSimilarToPricing.Location = new System.Drawing.Point(126, 84);
            this.ddlSimilarToPricing.Name = "ddlSimilarToPricing";
            this.ddlSimilarToPricing.Size = new System.Drawing.Size(183, 20);
            this.ddlSimilarToPricing.TabIndex = 0;
            this.ddlSimilarToPricing.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlSimilarToPricing_SelectedIndexChanged);
            this.ddlSimilarToPricing.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.ddlSimilarToPricing_VisualListItemFormatting);
            // 
            // spnRevision
            // 
            this.spnRevision.Enabled = false;
            this.spnRevision.Location = new System.Drawing.Point(99, 18);
            this.spnRevision.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spnRevision.Name = "spnRevision";
            this.spnRevision.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.spnRevision.Size = new System.Drawing.Size(65, 18);
            this.spnRevision.TabIndex = 4;
            this.spnRevision.TabStop = false;
            this.spnRevision.Visible = false;
            // 
            // ValueDetails
            // 
            this.ValueDetails.Controls.Add(this.radlblConflictval);
            this.ValueDetails.Controls.Add(this.radlblSelectedAttr);
            this.ValueDetails.Controls.Add(this.radGroupBox6);
            this.ValueDetails.Controls.Add(this.radGBRuleDetails);
            this.ValueDetails.Location = new System.Drawing.Point(10, 37);
            this.ValueDetails.Name = "ValueDetails";
            this.ValueDetails.Size = new System.Drawing.Size(1187, 538);
            this.ValueDetails.Text = "Find Conflict";
            // 
            // radlblConflictval
            // 
            this.radlblConflictval.AutoSize = false;
            this.radlblConflictval.Location = new System.Drawing.Point(16, 511);
            this.radlblConflictval.Name = "radlblConflictval";
            this.radlblConflictval.Size = new System.Drawing.Size(480, 24);
            this.radlblConflictval.TabIndex = 20;
            this.radlblConflictval.Text = "No Description Available.";
            // 
            // radlblSelectedAttr
            // 
            this.radlblSelectedAttr.AutoSize = false;
            this.radlblSelectedAttr.Location = new System.Drawing.Point(16, 483);
            this.radlblSelectedAttr.Name = "radlblSelectedAttr";
            this.radlblSelectedAttr.Size = new System.Drawing.Size(480, 22);
            this.radlblSelectedAttr.TabIndex = 21;
            this.radlblSelectedAttr.Text = "No Description Available.";
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox6.Controls.Add(this.btnCancel);
            this.radGroupBox6.Controls.Add(this.btnFindConflict);
            this.radGroupBox6.HeaderText = "";
            this.radGroupBox6.Location = new System.Drawing.Point(1052, 483);
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Size = new System.Drawing.Size(132, 52);
            this.radGroupBox6.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(30, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFindConflict
            // 
            this.btnFindConflict.Location = new System.Drawing.Point(27, 28);
            this.btnFindConflict.Name = "btnFindConflict";
            this.btnFindConflict.Size = new System.Drawing.Size(94, 24);
            this.btnFindConflict.TabIndex = 4;
            this.btnFindConflict.Text = "Find Conflict";
            this.btnFindConflict.Visible = false;
            this.btnFindConflict.Click += new System.EventHandler(this.btnFindConflict_Click);
            // 
            // radGBRuleDetails
            // 
            this.radGBRuleDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGBRuleDetails.Controls.Add(this.dgvPTRuleTable);
            this.radGBRuleDetails.Controls.Add(this.rgvRuleSetHdr);
            this.radGBRuleDetails.Controls.Add(this.rgvRules);
            this.radGBRuleDetails.HeaderText = "Rule Details";
            this.radGBRuleDetails.Location = new System.Drawing.Point(-2, 0);
            this.radGBRuleDetails.Name = "radGBRuleDetails";
            this.radGBRuleDetails.Size = new System.Drawing.Size(1186, 477);
            this.radGBRuleDetails.TabIndex = 17;
            this.radGBRuleDetails.Text = "Rule Details";
            // 
            // dgvPTRuleTable
            // 
            this.dgvPTRuleTable.AutoScroll = true;
            this.dgvPTRuleTable.Location = new System.Drawing.Point(700, 232);
            // 
            // 
            // 
            this.dgvPTRuleTable.MasterTemplate.AllowAddNewRow = false;
            this.dgvPTRuleTable.MasterTemplate.AllowColumnReorder = false;
            this.dgvPTRuleTable.MasterTemplate.AllowDeleteRow = false;
            this.dgvPTRuleTable.MasterTemplate.AllowDragToGroup = false;
            this.dgvPTRuleTable.MasterTemplate.AllowEditRow = false;
            this.dgvPTRuleTable.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.dgvPTRuleTable.MasterTemplate.EnableFiltering = true;
            this.dgvPTRuleTable.Name = "dgvPTRuleTable";
            this.dgvPTRuleTable.ShowGroupPanel = false;
            this.dgvPTRuleTable.Size = new System.Drawing.Size(476, 238);
            this.dgvPTRuleTable.TabIndex = 3;
            this.dgvPTRuleTable.Text = "radGridView1";
            this.dgvPTRuleTable.Visible = false;
            // 
            // rgvRuleSetHdr
            // 
            this.rgvRuleSetHdr.AutoScroll = true;
            this.rgvRuleSetHdr.Location = new System.Drawing.Point(6, 22);
            // 
            // 
            // 
            this.rgvRuleSetHdr.MasterTemplate.AllowAddNewRow = false;
            this.rgvRuleSetHdr.MasterTemplate.AllowColumnReorder = false;
            this.rgvRuleSetHdr.MasterTemplate.AllowDeleteRow = false;
            this.rgvRuleSetHdr.MasterTemplate.AllowDragToGroup = false;
            this.rgvRuleSetHdr.MasterTemplate.AllowEditRow = false;
            this.rgvRuleSetHdr.MasterTemplate.AutoGenerateColumns = false;
            this.rgvRuleSetHdr.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn2.FieldName = "RuleSetId";
            gridViewTextBoxColumn2.HeaderText = "Rule Set Id";
            gridViewTextBoxColumn2.Name = "colRuleSetId";
            gridViewTextBoxColumn2.Width = 91;
            gridViewHyperlinkColumn1.FieldName = "RuleSetName";
            gridViewHyperlinkColumn1.HeaderText = "Rule Set Name";
            gridViewHyperlinkColumn1.Name = "colRuleSetName";
            gridViewHyperlinkColumn1.Width = 771;
            gridViewTextBoxColumn3.HeaderText = "Product";
            gridViewTextBoxColumn3.Name = "Product";
            gridViewTextBoxColumn3.Width = 233;
            gridViewImageColumn1.HeaderText = "";
            gridViewImageColumn1.Name = "InvalidRule";
            gridViewImageColumn1.Width = 82;
            this.rgvRuleSetHdr.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn2,
            gridViewHyperlinkColumn1,
            gridViewTextBoxColumn3,
            gridViewImageColumn1});
            this.rgvRuleSetHdr.MasterTemplate.EnableFiltering = true;
            this.rgvRuleSetHdr.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvRuleSetHdr.Name = "rgvRuleSetHdr";
            this.rgvRuleSetHdr.ShowGroupPanel = false;
            this.rgvRuleSetHdr.Size = new System.Drawing.Size(1175, 204);
            this.rgvRuleSetHdr.TabIndex = 1;
            this.rgvRuleSetHdr.Text = "radGridView1";
            this.rgvRuleSetHdr.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvRuleSetHdr_CellFormatting);
            this.rgvRuleSetHdr.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvRuleSetHdr_CellClick);
            // 
            // rgvRules
            // 
            this.rgvRules.AutoScroll = true;
            this.rgvRules.Location = new System.Drawing.Point(6, 232);
            // 
            // 
            // 
            this.rgvRules.MasterTemplate.AllowAddNewRow = false;
            this.rgvRules.MasterTemplate.AllowColumnReorder = false;
            this.rgvRules.MasterTemplate.AllowDeleteRow = false;
            this.rgvRules.MasterTemplate.AllowDragToGroup = false;
            this.rgvRules.MasterTemplate.AllowEditRow = false;
            this.rgvRules.MasterTemplate.EnableFiltering = true;
            this.rgvRules.Name = "rgvRules";
            this.rgvRules.ShowGroupPanel = false;
            this.rgvRules.Size = new System.Drawing.Size(1175, 238);
            this.rgvRules.TabIndex = 2;
            this.rgvRules.Text = "rgvRules";
            this.rgvRules.SelectionChanged += new System.EventHandler(this.rgvRules_SelectionChanged);
            this.rgvRules.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvRules_CellClick);
            // 
            // SelectionDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1220, 590);
            this.Controls.Add(this.radGroupBox5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectionDetails";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectionDetails";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectionDetails_FormClosing);
            this.Load += new System.EventHandler(this.SelectionDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.Value.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEngineeringNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCustomerNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvSpecOptions.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvSpecOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGBSpecDescription)).EndInit();
            this.radGBSpecDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radlblPTViolationDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRevisionNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox8)).EndInit();
            this.radGroupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picbxImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGBOtherSimilarTo)).EndInit();
            this.radGBOtherSimilarTo.ResumeLayout(false);
            this.radGBOtherSimilarTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimilarTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSimilarTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSimilarTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimilarToPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSimilarToPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRevision)).EndInit();
            this.ValueDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radlblConflictval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSelectedAttr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).EndInit();
            this.radGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFindConflict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGBRuleDetails)).EndInit();
            this.radGBRuleDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPTRuleTable.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPTRuleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRuleSetHdr.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRuleSetHdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRules.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage Value;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadTextBox radtxtEngineeringNote;
        private Telerik.WinControls.UI.RadTextBox radtxtCustomerNote;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGridView rgvSpecOptions;
        private Telerik.WinControls.UI.RadGroupBox radGBSpecDescription;
        private Telerik.WinControls.UI.RadLabel radlblPTViolationDetails;
        private Telerik.WinControls.UI.RadLabel radlblDescription;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radlblRevisionNo;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox8;
        private System.Windows.Forms.PictureBox picbxImage;
        private Telerik.WinControls.UI.RadGroupBox radGBOtherSimilarTo;
        private Telerik.WinControls.UI.RadCheckBox chkSimilarTo;
        private Telerik.WinControls.UI.RadTextBox radtxtOther;
        private Telerik.WinControls.UI.RadLabel radlblOther;
        private Telerik.WinControls.UI.RadLabel radlblSimilarTo;
        private Telerik.WinControls.UI.RadDropDownList ddlSimilarTo;
        private Telerik.WinControls.UI.RadSpinEditor spnRevision;
        private Telerik.WinControls.UI.RadPageViewPage ValueDetails;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox6;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnFindConflict;
        private Telerik.WinControls.UI.RadGroupBox radGBRuleDetails;
        private Telerik.WinControls.UI.RadGridView dgvPTRuleTable;
        private Telerik.WinControls.UI.RadGridView rgvRuleSetHdr;
        private Telerik.WinControls.UI.RadGridView rgvRules;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadButton btnnCancel;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadCheckBox chkSimilarToPricing;
        private Telerik.WinControls.UI.RadDropDownList ddlSimilarToPricing;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radlblConflictval;
        private Telerik.WinControls.UI.RadLabel radlblSelectedAttr;
    }
}
