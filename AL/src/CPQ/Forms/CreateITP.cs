/*
 * Collects the settings for a new ITP in a modal dialog and then opens CreateITPMain with them.
 * The two-argument constructor stores the project and the requested scope, then builds the
 * controls. Load uses that scope only to set the radio buttons, and it fills the product list.
 * Each Add click reads the radio buttons, the text boxes and the product selection at that moment.
 * It packs them into an ITP_Parameter and a new ITPManagementBL, and it opens the editor only when
 * the name is not blank.
 */
using System;
using System.Data;

using Telerik.WinControls.UI.Data;
using BL.CPQ;
using Shared;

namespace AL.CPQ.Forms {
    public class CreateITP : AL.Common.ModalForm {
        /// <summary>
        /// Null until the first Add click; each click replaces it with a new instance.
        /// </summary>
        BL.CPQ.ITPManagementBL ITPManagementBL = null;
        /// <summary>
        /// Read only by Load to pick the starting radio button; Add reads the radio buttons instead
        /// of this field.
        /// </summary>
        int ITP_For_ID = 0;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadGroupBox gbCreateITP;
        private Telerik.WinControls.UI.RadTextBox txtITPName;
        private Telerik.WinControls.UI.RadLabel lblITPName;
        private Telerik.WinControls.UI.RadDropDownList ddlProductType;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadLabel lblCreateITP;
        private Telerik.WinControls.UI.RadTextBox txtITPDescription;
        private Telerik.WinControls.UI.RadLabel lblProductType;
        private Telerik.WinControls.UI.RadLabel lblITPDescription;
        private Telerik.WinControls.UI.RadRadioButton rbUserLibrary;
        private Telerik.WinControls.UI.RadRadioButton rbProject;

        /// <summary>
        /// Replaced by the constructor argument; its ID, GUID and revision are read only when
        /// Project is checked at click time.
        /// </summary>
        ProjectInfo ProjectInfo = new ProjectInfo();

        public CreateITP() {
        }

        /// <summary>
        /// This is the overload that builds the controls; the parameterless one never calls
        /// InitializeComponent.
        /// </summary>
        public CreateITP(ProjectInfo pProjectInfo,int pITP_For_ID) {
            ProjectInfo = pProjectInfo;
            ITP_For_ID = pITP_For_ID;
            InitializeComponent();
        }

        private void CreateITP_Load(object sender, EventArgs e) {
            this.Text = CommonShared.Translate("Create ITP");
            // An ITP_For_ID matching neither value leaves the designer default, Project checked.
            if (ITP_For_ID == Convert.ToInt32(CommonShared.ITPFor.Project)) {
                rbProject.IsChecked = true;
                rbUserLibrary.IsChecked = false;
            }
            else if (ITP_For_ID == Convert.ToInt32(CommonShared.ITPFor.User_Library)) {
                rbProject.IsChecked = false;
                rbUserLibrary.IsChecked = true;
            }
            BindProductType();
        }

        /// <summary>
        /// Convert.ToString on the tblITP_Product enum members gives their names, which must match
        /// the column names of the returned table.
        /// </summary>
        private void BindProductType() {
            DataTable dt;
            dt = BL.CPQ.CommonBL.GetITPProductList();
            if (dt.Rows.Count > 0) {
                ddlProductType.DisplayMember = Convert.ToString(CommonShared.tblITP_Product.ProductTitle);
                ddlProductType.ValueMember = Convert.ToString(CommonShared.tblITP_Product.ProductNo);
                ddlProductType.DataSource = dt;
            }
            else {
                // An empty result clears any earlier binding instead of binding a table with no
                // rows.
                ddlProductType.DataSource = null;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            ITP_Parameter objITP_Parameter = new ITP_Parameter();

            // New mode with ITP ID and revision both 0, as set below.
            objITP_Parameter.FormMode = CommonShared.FormMode.New;

            // Library plans carry no project: ID and revision become 0 and the GUID becomes empty
            // whenever Project is not checked.
            objITP_Parameter.Project_ID = Convert.ToInt32(rbProject.IsChecked ? ProjectInfo.Project_ID : 0);
            objITP_Parameter.Project_GUID = Convert.ToString(rbProject.IsChecked ? ProjectInfo.Project_GUID : string.Empty);
            objITP_Parameter.Project_RevisionNo = Convert.ToInt32(rbProject.IsChecked ? ProjectInfo.Project_RevisionNo : 0);
            objITP_Parameter.ITP_ID = Convert.ToInt32(0);
            objITP_Parameter.ITP_RevisionNo = Convert.ToInt32(0);
            // The creator is the logged-in user at the moment of the click.
            objITP_Parameter.Created_By = CommonShared.LoginUserId;
            objITP_Parameter.ITP_For_ID = rbProject.IsChecked ? Convert.ToInt32(CommonShared.ITPFor.Project) : Convert.ToInt32(CommonShared.ITPFor.User_Library);

            // The name and description are set on the BL object after construction, not on the
            // parameter object.
            ITPManagementBL = new BL.CPQ.ITPManagementBL(objITP_Parameter);
            // The name is stored untrimmed; Trim is used only for the blank check below.
            ITPManagementBL.ITP_Name = Convert.ToString(txtITPName.Text);
            ITPManagementBL.ITP_Description = Convert.ToString(txtITPDescription.Text);

            // The product list is disabled, so this is whatever row binding selected; if no rows
            // were returned, SelectedValue is null and Convert.ToInt32 yields 0.
            ITPManagementBL.ITP_Applicable_To_ID = Convert.ToInt32(ddlProductType.SelectedValue);
            // Scope comes from the radio button at click time, the same value set on the
            // parameter's ITP_For_ID.
            ITPManagementBL.ITP_For_ID = Convert.ToInt32(rbProject.IsChecked ? Convert.ToInt32(CommonShared.ITPFor.Project) : Convert.ToInt32(CommonShared.ITPFor.User_Library));
            // Every plan created here is of the Standard type.
            ITPManagementBL.TypeID = Convert.ToInt32(CommonShared.ITPType.Standard);

            // A name of only spaces counts as blank, so nothing opens and this dialog stays
            // visible; all fields above are still read first.
            if (txtITPName.Text.Trim().Length > 0) {
                CreateITPMain objCreateITPMain = new CreateITPMain(ITPManagementBL);
                // Blocks until the plan editor closes, and only then ends this dialog.
                objCreateITPMain.ShowDialog();
                // A result rather than Close, so the caller decides when the form is disposed; a
                // bare Hide would leave the windows its ShowDialog disabled disabled.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void ddlProductType_SelectedIndexChanged(object sender, PositionChangedEventArgs e) {
            // Runs on every selection change, including the one raised when the list is first
            // bound.
            ddlProductType.AccessibilityRequested = false;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Setting a result ends the modal loop, just as Add does with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing) {
            // components is never assigned in InitializeComponent, so only the base disposal runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Load, both button clicks and the selection change. Project
        /// starts On, the product list is disabled, and the name and description are capped at 50
        /// and 200 characters.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateITP));
            this.gbCreateITP = new Telerik.WinControls.UI.RadGroupBox();
            this.txtITPName = new Telerik.WinControls.UI.RadTextBox();
            this.lblITPName = new Telerik.WinControls.UI.RadLabel();
            this.ddlProductType = new Telerik.WinControls.UI.RadDropDownList();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.lblCreateITP = new Telerik.WinControls.UI.RadLabel();
            this.txtITPDescription = new Telerik.WinControls.UI.RadTextBox();
            this.lblProductType = new Telerik.WinControls.UI.RadLabel();
            this.lblITPDescription = new Telerik.WinControls.UI.RadLabel();
            this.rbUserLibrary = new Telerik.WinControls.UI.RadRadioButton();
            this.rbProject = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbCreateITP)).BeginInit();
            this.gbCreateITP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtITPName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblITPName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProductType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateITP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtITPDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblITPDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUserLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCreateITP
            // 
            this.gbCreateITP.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbCreateITP.Controls.Add(this.txtITPName);
            this.gbCreateITP.Controls.Add(this.lblITPName);
            this.gbCreateITP.Controls.Add(this.ddlProductType);
            this.gbCreateITP.Controls.Add(this.btnCancel);
            this.gbCreateITP.Controls.Add(this.btnAdd);
            this.gbCreateITP.Controls.Add(this.lblCreateITP);
            this.gbCreateITP.Controls.Add(this.txtITPDescription);
            this.gbCreateITP.Controls.Add(this.lblProductType);
            this.gbCreateITP.Controls.Add(this.lblITPDescription);
            this.gbCreateITP.Controls.Add(this.rbUserLibrary);
            this.gbCreateITP.Controls.Add(this.rbProject);
            this.gbCreateITP.HeaderText = "";
            this.gbCreateITP.Location = new System.Drawing.Point(1, 1);
            this.gbCreateITP.Name = "gbCreateITP";
            this.gbCreateITP.Size = new System.Drawing.Size(485, 245);
            this.gbCreateITP.TabIndex = 8;
            // 
            // txtITPName
            // 
            this.txtITPName.Location = new System.Drawing.Point(137, 96);
            this.txtITPName.MaxLength = 50;
            this.txtITPName.Name = "txtITPName";
            this.txtITPName.Size = new System.Drawing.Size(331, 20);
            this.txtITPName.TabIndex = 7;
            // 
            // lblITPName
            // 
            this.lblITPName.Location = new System.Drawing.Point(23, 96);
            this.lblITPName.Name = "lblITPName";
            this.lblITPName.Size = new System.Drawing.Size(54, 18);
            this.lblITPName.TabIndex = 3;
            this.lblITPName.Text = "ITP Name";
            // 
            // ddlProductType
            // 
            this.ddlProductType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlProductType.Enabled = false;
            this.ddlProductType.Location = new System.Drawing.Point(137, 61);
            this.ddlProductType.Name = "ddlProductType";
            this.ddlProductType.Size = new System.Drawing.Size(229, 20);
            this.ddlProductType.TabIndex = 9;
            this.ddlProductType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlProductType_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(247, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(137, 210);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 24);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblCreateITP
            // 
            this.lblCreateITP.Location = new System.Drawing.Point(23, 21);
            this.lblCreateITP.Name = "lblCreateITP";
            this.lblCreateITP.Size = new System.Drawing.Size(57, 18);
            this.lblCreateITP.TabIndex = 0;
            this.lblCreateITP.Text = "Create ITP";
            // 
            // txtITPDescription
            // 
            this.txtITPDescription.AutoSize = false;
            this.txtITPDescription.Location = new System.Drawing.Point(137, 128);
            this.txtITPDescription.MaxLength = 200;
            this.txtITPDescription.Multiline = true;
            this.txtITPDescription.Name = "txtITPDescription";
            this.txtITPDescription.Size = new System.Drawing.Size(331, 61);
            this.txtITPDescription.TabIndex = 6;
            // 
            // lblProductType
            // 
            this.lblProductType.Location = new System.Drawing.Point(23, 61);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(72, 18);
            this.lblProductType.TabIndex = 1;
            this.lblProductType.Text = "Product Type";
            // 
            // lblITPDescription
            // 
            this.lblITPDescription.Location = new System.Drawing.Point(23, 131);
            this.lblITPDescription.Name = "lblITPDescription";
            this.lblITPDescription.Size = new System.Drawing.Size(81, 18);
            this.lblITPDescription.TabIndex = 2;
            this.lblITPDescription.Text = "ITP Description";
            // 
            // rbUserLibrary
            // 
            this.rbUserLibrary.Location = new System.Drawing.Point(222, 21);
            this.rbUserLibrary.Name = "rbUserLibrary";
            this.rbUserLibrary.Size = new System.Drawing.Size(80, 18);
            this.rbUserLibrary.TabIndex = 4;
            this.rbUserLibrary.Text = "User Library";
            // 
            // rbProject
            // 
            this.rbProject.Location = new System.Drawing.Point(137, 20);
            this.rbProject.Name = "rbProject";
            this.rbProject.Size = new System.Drawing.Size(55, 18);
            this.rbProject.TabIndex = 3;
            this.rbProject.TabStop = true;
            this.rbProject.Text = "Project";
            this.rbProject.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // CreateITP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 246);
            this.Controls.Add(this.gbCreateITP);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateITP";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create ITP";
            this.Load += new System.EventHandler(this.CreateITP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbCreateITP)).EndInit();
            this.gbCreateITP.ResumeLayout(false);
            this.gbCreateITP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtITPName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblITPName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateITP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtITPDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblITPDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUserLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
