namespace AL.CPQ.Forms
{
    partial class EndUser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndUser));
            this.btnAddCust = new Telerik.WinControls.UI.RadButton();
            this.radddlCustomer = new Telerik.WinControls.UI.RadDropDownList();
            this.CheckCopyFromCust = new Telerik.WinControls.UI.RadCheckBox();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.btnClear = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnModify = new Telerik.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.radddlEndUser = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.EndUserGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.radTxtAddress = new Telerik.WinControls.UI.RadTextBox();
            this.csddCountry = new AL.Common.DraviNo.CsDropDown();
            this.radtxtPincode = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtVatno = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtCity = new Telerik.WinControls.UI.RadTextBox();
            this.checkIsActive = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radtxtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radEmail = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radTxtphone = new Telerik.WinControls.UI.RadTextBox();
            this.radTxtName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckCopyFromCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlEndUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndUserGroupBox)).BeginInit();
            this.EndUserGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtPincode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtVatno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddCust
            // 
            this.btnAddCust.Location = new System.Drawing.Point(465, 59);
            this.btnAddCust.Name = "btnAddCust";
            this.btnAddCust.Size = new System.Drawing.Size(62, 24);
            this.btnAddCust.TabIndex = 13;
            this.btnAddCust.Text = "Add";
            this.btnAddCust.Click += new System.EventHandler(this.btnAddCust_Click);
            // 
            // radddlCustomer
            // 
            this.radddlCustomer.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radddlCustomer.Location = new System.Drawing.Point(237, 61);
            this.radddlCustomer.Name = "radddlCustomer";
            this.radddlCustomer.Size = new System.Drawing.Size(214, 20);
            this.radddlCustomer.TabIndex = 12;
            this.radddlCustomer.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radddlCustomer_SelectedIndexChanged);
            // 
            // CheckCopyFromCust
            // 
            this.CheckCopyFromCust.Location = new System.Drawing.Point(69, 61);
            this.CheckCopyFromCust.Name = "CheckCopyFromCust";
            this.CheckCopyFromCust.Size = new System.Drawing.Size(124, 18);
            this.CheckCopyFromCust.TabIndex = 11;
            this.CheckCopyFromCust.Text = "Copy from Customer";
            this.CheckCopyFromCust.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.CheckCopyFromCust_ToggleStateChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(536, 556);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 24);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(457, 556);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 24);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(372, 556);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(289, 556);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 24);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(203, 556);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 24);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(118, 556);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(62, 24);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "Modify";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(34, 556);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(62, 24);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // radddlEndUser
            // 
            this.radddlEndUser.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radddlEndUser.Location = new System.Drawing.Point(237, 21);
            this.radddlEndUser.Name = "radddlEndUser";
            this.radddlEndUser.Size = new System.Drawing.Size(214, 20);
            this.radddlEndUser.TabIndex = 2;
            this.radddlEndUser.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radddlEndUser_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(108, 24);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(110, 22);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "List of End Users";
            // 
            // EndUserGroupBox
            // 
            this.EndUserGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.EndUserGroupBox.Controls.Add(this.radTxtAddress);
            this.EndUserGroupBox.Controls.Add(this.csddCountry);
            this.EndUserGroupBox.Controls.Add(this.radtxtPincode);
            this.EndUserGroupBox.Controls.Add(this.radtxtVatno);
            this.EndUserGroupBox.Controls.Add(this.radtxtCity);
            this.EndUserGroupBox.Controls.Add(this.checkIsActive);
            this.EndUserGroupBox.Controls.Add(this.radLabel9);
            this.EndUserGroupBox.Controls.Add(this.radLabel8);
            this.EndUserGroupBox.Controls.Add(this.radLabel7);
            this.EndUserGroupBox.Controls.Add(this.radLabel6);
            this.EndUserGroupBox.Controls.Add(this.radtxtEmail);
            this.EndUserGroupBox.Controls.Add(this.radEmail);
            this.EndUserGroupBox.Controls.Add(this.radLabel5);
            this.EndUserGroupBox.Controls.Add(this.radTxtphone);
            this.EndUserGroupBox.Controls.Add(this.radTxtName);
            this.EndUserGroupBox.Controls.Add(this.radLabel4);
            this.EndUserGroupBox.Controls.Add(this.radLabel3);
            this.EndUserGroupBox.Controls.Add(this.radLabel2);
            this.EndUserGroupBox.HeaderText = "End User Details";
            this.EndUserGroupBox.Location = new System.Drawing.Point(58, 105);
            this.EndUserGroupBox.Name = "EndUserGroupBox";
            this.EndUserGroupBox.Size = new System.Drawing.Size(469, 431);
            this.EndUserGroupBox.TabIndex = 0;
            this.EndUserGroupBox.Text = "End User Details";
            // 
            // radTxtAddress
            // 
            this.radTxtAddress.AcceptsReturn = true;
            this.radTxtAddress.AutoSize = false;
            this.radTxtAddress.Location = new System.Drawing.Point(179, 166);
            this.radTxtAddress.MaxLength = 250;
            this.radTxtAddress.Multiline = true;
            this.radTxtAddress.Name = "radTxtAddress";
            this.radTxtAddress.Size = new System.Drawing.Size(214, 42);
            this.radTxtAddress.TabIndex = 6;
            // 
            // csddCountry
            // 
            this.csddCountry.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddCountry.Location = new System.Drawing.Point(179, 266);
            this.csddCountry.Name = "csddCountry";
            this.csddCountry.Size = new System.Drawing.Size(214, 20);
            this.csddCountry.TabIndex = 8;
            this.csddCountry.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddCountry_SelectedIndexChanged);
            // 
            // radtxtPincode
            // 
            this.radtxtPincode.Location = new System.Drawing.Point(179, 353);
            this.radtxtPincode.MaxLength = 50;
            this.radtxtPincode.Name = "radtxtPincode";
            this.radtxtPincode.Size = new System.Drawing.Size(214, 20);
            this.radtxtPincode.TabIndex = 10;
            this.radtxtPincode.TextChanged += new System.EventHandler(this.radtxtPincode_TextChanged);
            // 
            // radtxtVatno
            // 
            this.radtxtVatno.Location = new System.Drawing.Point(179, 313);
            this.radtxtVatno.MaxLength = 50;
            this.radtxtVatno.Name = "radtxtVatno";
            this.radtxtVatno.Size = new System.Drawing.Size(214, 20);
            this.radtxtVatno.TabIndex = 9;
            this.radtxtVatno.TextChanged += new System.EventHandler(this.radtxtVatno_TextChanged);
            // 
            // radtxtCity
            // 
            this.radtxtCity.Location = new System.Drawing.Point(179, 225);
            this.radtxtCity.MaxLength = 50;
            this.radtxtCity.Name = "radtxtCity";
            this.radtxtCity.Size = new System.Drawing.Size(214, 20);
            this.radtxtCity.TabIndex = 7;
            this.radtxtCity.TextChanged += new System.EventHandler(this.radtxtCity_TextChanged);
            // 
            // checkIsActive
            // 
            this.checkIsActive.Location = new System.Drawing.Point(179, 391);
            this.checkIsActive.Name = "checkIsActive";
            this.checkIsActive.Size = new System.Drawing.Size(51, 18);
            this.checkIsActive.TabIndex = 11;
            this.checkIsActive.Text = "Active";
            this.checkIsActive.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(63, 353);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(46, 18);
            this.radLabel9.TabIndex = 59;
            this.radLabel9.Text = "Pincode";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(63, 313);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(45, 18);
            this.radLabel8.TabIndex = 58;
            this.radLabel8.Text = "VAT No";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(63, 271);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(46, 18);
            this.radLabel7.TabIndex = 57;
            this.radLabel7.Text = "Country";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(63, 225);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(25, 18);
            this.radLabel6.TabIndex = 56;
            this.radLabel6.Text = "City";
            // 
            // radtxtEmail
            // 
            this.radtxtEmail.Location = new System.Drawing.Point(179, 80);
            this.radtxtEmail.MaxLength = 50;
            this.radtxtEmail.Name = "radtxtEmail";
            this.radtxtEmail.Size = new System.Drawing.Size(214, 20);
            this.radtxtEmail.TabIndex = 4;
            this.radtxtEmail.TextChanged += new System.EventHandler(this.radtxtEmail_TextChanged);
            // 
            // radEmail
            // 
            this.radEmail.Location = new System.Drawing.Point(63, 80);
            this.radEmail.Name = "radEmail";
            this.radEmail.Size = new System.Drawing.Size(33, 18);
            this.radEmail.TabIndex = 51;
            this.radEmail.Text = "Email";
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.Red;
            this.radLabel5.Location = new System.Drawing.Point(162, 44);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(11, 18);
            this.radLabel5.TabIndex = 50;
            this.radLabel5.Text = "*";
            // 
            // radTxtphone
            // 
            this.radTxtphone.Location = new System.Drawing.Point(179, 122);
            this.radTxtphone.MaxLength = 50;
            this.radTxtphone.Name = "radTxtphone";
            this.radTxtphone.Size = new System.Drawing.Size(214, 20);
            this.radTxtphone.TabIndex = 5;
            this.radTxtphone.TextChanged += new System.EventHandler(this.radTxtphone_TextChanged);
            // 
            // radTxtName
            // 
            this.radTxtName.Location = new System.Drawing.Point(179, 44);
            this.radTxtName.MaxLength = 50;
            this.radTxtName.Name = "radTxtName";
            this.radTxtName.Size = new System.Drawing.Size(214, 20);
            this.radTxtName.TabIndex = 3;
            this.radTxtName.TextChanged += new System.EventHandler(this.radTxtName_TextChanged);
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(63, 122);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(38, 18);
            this.radLabel4.TabIndex = 52;
            this.radLabel4.Text = "Phone";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(63, 166);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(46, 18);
            this.radLabel3.TabIndex = 55;
            this.radLabel3.Text = "Address";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(63, 44);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(36, 18);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "Name";
            // 
            // EndUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(620, 604);
            this.Controls.Add(this.btnAddCust);
            this.Controls.Add(this.radddlCustomer);
            this.Controls.Add(this.CheckCopyFromCust);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.radddlEndUser);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.EndUserGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EndUser";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "End User";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EndUser_FormClosing);
            this.Load += new System.EventHandler(this.EndUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnAddCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckCopyFromCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlEndUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndUserGroupBox)).EndInit();
            this.EndUserGroupBox.ResumeLayout(false);
            this.EndUserGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtPincode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtVatno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadGroupBox EndUserGroupBox;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox radTxtphone;
        private Telerik.WinControls.UI.RadTextBox radTxtName;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnModify;
        private Telerik.WinControls.UI.RadButton btnDelete;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnClear;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList radddlEndUser;
        private Telerik.WinControls.UI.RadLabel radEmail;
        private Telerik.WinControls.UI.RadTextBox radtxtEmail;
        private Telerik.WinControls.UI.RadTextBox radtxtCity;
        private Telerik.WinControls.UI.RadCheckBox checkIsActive;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadTextBox radtxtPincode;
        private Telerik.WinControls.UI.RadTextBox radtxtVatno;
        private Telerik.WinControls.UI.RadCheckBox CheckCopyFromCust;
        private Telerik.WinControls.UI.RadDropDownList radddlCustomer;
        private Telerik.WinControls.UI.RadButton btnAddCust;
        private AL.Common.DraviNo.CsDropDown csddCountry;
        private Telerik.WinControls.UI.RadTextBox radTxtAddress;
    }
}
