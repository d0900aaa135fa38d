namespace AL.CPQ.Forms
{
    partial class CreateITPMain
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
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateITPMain));
            this.pvITPCategory = new Telerik.WinControls.UI.RadPageView();
            this.pvpITPGeneralInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpRegulationDesignStd = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpMaterialTestingCertification = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpFinishedComponent = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpCleaning = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpPainting = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpPackingForwarding = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpCertification = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpCertificate = new Telerik.WinControls.UI.RadPageViewPage();
            this.pvpOtherActivities = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgvITPCategoryDetails = new Telerik.WinControls.UI.RadGridView();
            this.rgvITPGeneralInfo = new Telerik.WinControls.UI.RadGridView();
            this.btnExit = new Telerik.WinControls.UI.RadButton();
            this.btnSaveAsRevision = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.pvITPCategory)).BeginInit();
            this.pvITPCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPCategoryDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPCategoryDetails.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPGeneralInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPGeneralInfo.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveAsRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.SuspendLayout();
            // 
            // pvITPCategory
            // 
            this.pvITPCategory.Controls.Add(this.pvpITPGeneralInfo);
            this.pvITPCategory.Controls.Add(this.pvpRegulationDesignStd);
            this.pvITPCategory.Controls.Add(this.pvpMaterialTestingCertification);
            this.pvITPCategory.Controls.Add(this.pvpFinishedComponent);
            this.pvITPCategory.Controls.Add(this.pvpCleaning);
            this.pvITPCategory.Controls.Add(this.pvpPainting);
            this.pvITPCategory.Controls.Add(this.pvpPackingForwarding);
            this.pvITPCategory.Controls.Add(this.pvpCertification);
            this.pvITPCategory.Controls.Add(this.pvpCertificate);
            this.pvITPCategory.Controls.Add(this.pvpOtherActivities);
            this.pvITPCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.pvITPCategory.Location = new System.Drawing.Point(0, 0);
            this.pvITPCategory.Margin = new System.Windows.Forms.Padding(0);
            this.pvITPCategory.Name = "pvITPCategory";
            this.pvITPCategory.SelectedPage = this.pvpITPGeneralInfo;
            this.pvITPCategory.Size = new System.Drawing.Size(219, 687);
            this.pvITPCategory.TabIndex = 1;
            this.pvITPCategory.Text = "ITP Category";
            this.pvITPCategory.ViewMode = Telerik.WinControls.UI.PageViewMode.Backstage;
            this.pvITPCategory.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.pvITPCategory_SelectedPageChanging);
            this.pvITPCategory.SelectedPageChanged += new System.EventHandler(this.pvITPCategory_SelectedPageChanged);
            // 
            // pvpITPGeneralInfo
            // 
            this.pvpITPGeneralInfo.Location = new System.Drawing.Point(305, 4);
            this.pvpITPGeneralInfo.Name = "pvpITPGeneralInfo";
            this.pvpITPGeneralInfo.Size = new System.Drawing.Size(0, 679);
            this.pvpITPGeneralInfo.Tag = "0";
            this.pvpITPGeneralInfo.Text = "ITP General Info";
            // 
            // pvpRegulationDesignStd
            // 
            this.pvpRegulationDesignStd.Location = new System.Drawing.Point(305, 4);
            this.pvpRegulationDesignStd.Name = "pvpRegulationDesignStd";
            this.pvpRegulationDesignStd.Size = new System.Drawing.Size(0, 679);
            this.pvpRegulationDesignStd.Tag = "18001";
            this.pvpRegulationDesignStd.Text = "Regulation & Design Standard";
            // 
            // pvpMaterialTestingCertification
            // 
            this.pvpMaterialTestingCertification.Location = new System.Drawing.Point(305, 4);
            this.pvpMaterialTestingCertification.Name = "pvpMaterialTestingCertification";
            this.pvpMaterialTestingCertification.Size = new System.Drawing.Size(0, 679);
            this.pvpMaterialTestingCertification.Tag = "18002";
            this.pvpMaterialTestingCertification.Text = "Material Testing & Certification";
            // 
            // pvpFinishedComponent
            // 
            this.pvpFinishedComponent.Location = new System.Drawing.Point(305, 4);
            this.pvpFinishedComponent.Name = "pvpFinishedComponent";
            this.pvpFinishedComponent.Size = new System.Drawing.Size(0, 679);
            this.pvpFinishedComponent.Tag = "18003";
            this.pvpFinishedComponent.Text = "Finished Component";
            // 
            // pvpCleaning
            // 
            this.pvpCleaning.Location = new System.Drawing.Point(305, 4);
            this.pvpCleaning.Name = "pvpCleaning";
            this.pvpCleaning.Size = new System.Drawing.Size(0, 679);
            this.pvpCleaning.Tag = "18004";
            this.pvpCleaning.Text = "Cleaning";
            // 
            // pvpPainting
            // 
            this.pvpPainting.Location = new System.Drawing.Point(305, 4);
            this.pvpPainting.Name = "pvpPainting";
            this.pvpPainting.Size = new System.Drawing.Size(0, 679);
            this.pvpPainting.Tag = "18005";
            this.pvpPainting.Text = "Painting";
            // 
            // pvpPackingForwarding
            // 
            this.pvpPackingForwarding.Location = new System.Drawing.Point(305, 4);
            this.pvpPackingForwarding.Name = "pvpPackingForwarding";
            this.pvpPackingForwarding.Size = new System.Drawing.Size(0, 679);
            this.pvpPackingForwarding.Tag = "18006";
            this.pvpPackingForwarding.Text = "Packing & Forwarding";
            // 
            // pvpCertification
            // 
            this.pvpCertification.Location = new System.Drawing.Point(305, 4);
            this.pvpCertification.Name = "pvpCertification";
            this.pvpCertification.Size = new System.Drawing.Size(0, 679);
            this.pvpCertification.Tag = "18007";
            this.pvpCertification.Text = "Certification";
            // 
            // pvpCertificate
            // 
            this.pvpCertificate.Location = new System.Drawing.Point(305, 4);
            this.pvpCertificate.Name = "pvpCertificate";
            this.pvpCertificate.Size = new System.Drawing.Size(0, 679);
            this.pvpCertificate.Tag = "18008";
            this.pvpCertificate.Text = "Certificate";
            // 
            // pvpOtherActivities
            // 
            this.pvpOtherActivities.Location = new System.Drawing.Point(305, 4);
            this.pvpOtherActivities.Name = "pvpOtherActivities";
            this.pvpOtherActivities.Size = new System.Drawing.Size(0, 679);
            this.pvpOtherActivities.Tag = "18009";
            this.pvpOtherActivities.Text = "Other Activities";
            // 
            // rgvITPCategoryDetails
            // 
            this.rgvITPCategoryDetails.Location = new System.Drawing.Point(222, 22);
            // 
            // rgvITPCategoryDetails
            // 
            this.rgvITPCategoryDetails.MasterTemplate.AllowAddNewRow = false;
            this.rgvITPCategoryDetails.MasterTemplate.AllowCellContextMenu = false;
            this.rgvITPCategoryDetails.MasterTemplate.AllowColumnChooser = false;
            this.rgvITPCategoryDetails.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvITPCategoryDetails.MasterTemplate.AllowColumnReorder = false;
            this.rgvITPCategoryDetails.MasterTemplate.AllowDeleteRow = false;
            this.rgvITPCategoryDetails.MasterTemplate.AllowDragToGroup = false;
            this.rgvITPCategoryDetails.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.FieldName = "Item_Desc";
            gridViewTextBoxColumn1.HeaderText = "Items";
            gridViewTextBoxColumn1.Name = "Item_Desc";
            gridViewTextBoxColumn1.Width = 222;
            gridViewTextBoxColumn2.FieldName = "SubItem_Desc";
            gridViewTextBoxColumn2.HeaderText = "Sub Items";
            gridViewTextBoxColumn2.Name = "SubItem_Desc";
            gridViewTextBoxColumn2.Width = 222;
            gridViewCheckBoxColumn1.FieldName = "CheckUnCheck";
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Name = "CheckUnCheck";
            gridViewCheckBoxColumn1.Width = 59;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "Quality_Plan_Desc";
            gridViewTextBoxColumn3.HeaderText = "Quality Control & Mfg. Activity";
            gridViewTextBoxColumn3.Name = "Quality_Plan_Desc";
            gridViewTextBoxColumn3.Width = 326;
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.Expression = "";
            gridViewDecimalColumn1.FieldName = "Extent_Of_Inspection";
            gridViewDecimalColumn1.HeaderText = "Extent of Inspection (%)";
            gridViewDecimalColumn1.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            gridViewDecimalColumn1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn1.Name = "Extent_Of_Inspection";
            gridViewDecimalColumn1.Width = 297;
            gridViewTextBoxColumn4.FieldName = "ITP_Link_ID";
            gridViewTextBoxColumn4.HeaderText = "ITP_L_ID";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.Name = "ITP_Link_ID";
            gridViewTextBoxColumn5.FieldName = "CATEGORY_ID";
            gridViewTextBoxColumn5.HeaderText = "ITP_CATEGORY_ID";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "CATEGORY_ID";
            gridViewTextBoxColumn6.FieldName = "Standards_Valid";
            gridViewTextBoxColumn6.HeaderText = "Standards_Valid";
            gridViewTextBoxColumn6.IsVisible = false;
            gridViewTextBoxColumn6.Name = "Standards_Valid";
            gridViewTextBoxColumn7.FieldName = "Acceptance_Criterias_Valid";
            gridViewTextBoxColumn7.HeaderText = "Acceptance_Criterias_Valid";
            gridViewTextBoxColumn7.IsVisible = false;
            gridViewTextBoxColumn7.Name = "Acceptance_Criterias_Valid";
            gridViewTextBoxColumn8.FieldName = "Verifying_Documents_Valid";
            gridViewTextBoxColumn8.HeaderText = "Verifying_Documents_Valid";
            gridViewTextBoxColumn8.IsVisible = false;
            gridViewTextBoxColumn8.Name = "Verifying_Documents_Valid";
            gridViewTextBoxColumn9.FieldName = "ScrSeq";
            gridViewTextBoxColumn9.HeaderText = "ScrSeq";
            gridViewTextBoxColumn9.IsVisible = false;
            gridViewTextBoxColumn9.Name = "ScrSeq";
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.rgvITPCategoryDetails.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.rgvITPCategoryDetails.Name = "rgvITPCategoryDetails";
            this.rgvITPCategoryDetails.Size = new System.Drawing.Size(1143, 624);
            this.rgvITPCategoryDetails.TabIndex = 3;
            this.rgvITPCategoryDetails.Text = "radGridView1";
            this.rgvITPCategoryDetails.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvITPCategoryDetails_CellFormatting);
            this.rgvITPCategoryDetails.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvITPCategoryDetails_CellClick);
            // 
            // rgvITPGeneralInfo
            // 
            this.rgvITPGeneralInfo.Location = new System.Drawing.Point(222, 8);
            // 
            // rgvITPGeneralInfo
            // 
            this.rgvITPGeneralInfo.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.rgvITPGeneralInfo.MasterTemplate.AllowAddNewRow = false;
            this.rgvITPGeneralInfo.MasterTemplate.AllowCellContextMenu = false;
            this.rgvITPGeneralInfo.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvITPGeneralInfo.MasterTemplate.AllowDragToGroup = false;
            this.rgvITPGeneralInfo.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn10.FieldName = "Surveillance_Agency_ID";
            gridViewTextBoxColumn10.HeaderText = "Surveillance_Agency_ID";
            gridViewTextBoxColumn10.IsVisible = false;
            gridViewTextBoxColumn10.Name = "Surveillance_Agency_ID";
            gridViewTextBoxColumn11.FieldName = "Surveillance_Name";
            gridViewTextBoxColumn11.HeaderText = "Surveillance Agency";
            gridViewTextBoxColumn11.MaxLength = 50;
            gridViewTextBoxColumn11.Name = "Surveillance_Name";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 329;
            gridViewTextBoxColumn12.FieldName = "Surveillance_Organization";
            gridViewTextBoxColumn12.HeaderText = "Organization";
            gridViewTextBoxColumn12.MaxLength = 50;
            gridViewTextBoxColumn12.Name = "Surveillance_Organization";
            gridViewTextBoxColumn12.Width = 329;
            gridViewTextBoxColumn13.FieldName = "Surveillance_ContactDetails";
            gridViewTextBoxColumn13.HeaderText = "Contact Name, Phone and Email";
            gridViewTextBoxColumn13.MaxLength = 200;
            gridViewTextBoxColumn13.Name = "Surveillance_ContactDetails";
            gridViewTextBoxColumn13.Width = 387;
            gridViewTextBoxColumn14.FieldName = "Surveillance_Notification";
            gridViewTextBoxColumn14.HeaderText = "Surveillance Notification";
            gridViewTextBoxColumn14.MaxLength = 200;
            gridViewTextBoxColumn14.Name = "Surveillance_Notification";
            gridViewTextBoxColumn14.Width = 329;
            gridViewTextBoxColumn15.FieldName = "ITP_ID";
            gridViewTextBoxColumn15.HeaderText = "ITP_ID";
            gridViewTextBoxColumn15.IsVisible = false;
            gridViewTextBoxColumn15.Name = "ITP_ID";
            this.rgvITPGeneralInfo.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.rgvITPGeneralInfo.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.rgvITPGeneralInfo.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.rgvITPGeneralInfo.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.rgvITPGeneralInfo.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.rgvITPGeneralInfo.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.rgvITPGeneralInfo.Name = "rgvITPGeneralInfo";
            this.rgvITPGeneralInfo.Size = new System.Drawing.Size(1140, 278);
            this.rgvITPGeneralInfo.TabIndex = 2;
            this.rgvITPGeneralInfo.Text = "radGridView1";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(1174, 655);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 24);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click_1);
            // 
            // btnSaveAsRevision
            // 
            this.btnSaveAsRevision.Location = new System.Drawing.Point(1034, 655);
            this.btnSaveAsRevision.Name = "btnSaveAsRevision";
            this.btnSaveAsRevision.Size = new System.Drawing.Size(110, 24);
            this.btnSaveAsRevision.TabIndex = 5;
            this.btnSaveAsRevision.Text = "Save as Revision";
            this.btnSaveAsRevision.Click += new System.EventHandler(this.btnSaveAsRevision_Click_1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(894, 655);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // CreateITPMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1362, 687);
            this.Controls.Add(this.pvITPCategory);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSaveAsRevision);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.rgvITPCategoryDetails);
            this.Controls.Add(this.rgvITPGeneralInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateITPMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreateITPMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CreateITPMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pvITPCategory)).EndInit();
            this.pvITPCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPCategoryDetails.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPCategoryDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPGeneralInfo.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvITPGeneralInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveAsRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadPageView pvITPCategory;
        private Telerik.WinControls.UI.RadPageViewPage pvpITPGeneralInfo;
        private Telerik.WinControls.UI.RadPageViewPage pvpRegulationDesignStd;
        private Telerik.WinControls.UI.RadPageViewPage pvpMaterialTestingCertification;
        private Telerik.WinControls.UI.RadPageViewPage pvpFinishedComponent;
        private Telerik.WinControls.UI.RadPageViewPage pvpCleaning;
        private Telerik.WinControls.UI.RadPageViewPage pvpPainting;
        private Telerik.WinControls.UI.RadPageViewPage pvpPackingForwarding;
        private Telerik.WinControls.UI.RadPageViewPage pvpCertification;
        private Telerik.WinControls.UI.RadPageViewPage pvpCertificate;
        private Telerik.WinControls.UI.RadPageViewPage pvpOtherActivities;
        private Telerik.WinControls.UI.RadGridView rgvITPCategoryDetails;
        private Telerik.WinControls.UI.RadGridView rgvITPGeneralInfo;
        private Telerik.WinControls.UI.RadButton btnExit;
        private Telerik.WinControls.UI.RadButton btnSaveAsRevision;
        private Telerik.WinControls.UI.RadButton btnSave;
    }
}
