namespace AL.CPQ.Forms
{
    partial class UserPreferences
    {
        /// <summary>
        /// The General Defaults, Prepared By and personalization pages, the profile list and the
        /// form itself.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // radPageViewPageGeneralDefaults
            // 
            this.radPageViewPageGeneralDefaults.Controls.Add(this.radGroupBox2);
            this.radPageViewPageGeneralDefaults.Controls.Add(this.radGroupBox4);
            this.radPageViewPageGeneralDefaults.Controls.Add(this.radGroupBox10);
            this.radPageViewPageGeneralDefaults.Name = "radPageViewPageGeneralDefaults";
            this.radPageViewPageGeneralDefaults.Size = new System.Drawing.Size(943, 402);
            this.radPageViewPageGeneralDefaults.Text = "General Defaults";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.Location = new System.Drawing.Point(6, 6);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(440, 230);
            this.radGroupBox2.TabIndex = 0;
            this.radGroupBox2.Text = "User";
            this.radGroupBox2.HeaderText = "User";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(10, 22);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(110, 18);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 22);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(290, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // lblUserLastName
            // 
            this.lblUserLastName = new Telerik.WinControls.UI.RadLabel();
            this.lblUserLastName.Location = new System.Drawing.Point(10, 52);
            this.lblUserLastName.Name = "lblUserLastName";
            this.lblUserLastName.Size = new System.Drawing.Size(110, 18);
            this.lblUserLastName.TabIndex = 2;
            this.lblUserLastName.Text = "Name";
            // 
            // txtuserLastName
            // 
            this.txtuserLastName.Location = new System.Drawing.Point(130, 52);
            this.txtuserLastName.Name = "txtuserLastName";
            this.txtuserLastName.Size = new System.Drawing.Size(290, 20);
            this.txtuserLastName.TabIndex = 3;
            // 
            // lblUserEmail
            // 
            this.lblUserEmail.Location = new System.Drawing.Point(10, 82);
            this.lblUserEmail.Name = "lblUserEmail";
            this.lblUserEmail.Size = new System.Drawing.Size(110, 18);
            this.lblUserEmail.TabIndex = 4;
            this.lblUserEmail.Text = "E-mail";
            // 
            // txtUserEmail
            // 
            this.txtUserEmail.Location = new System.Drawing.Point(130, 82);
            this.txtUserEmail.Name = "txtUserEmail";
            this.txtUserEmail.Size = new System.Drawing.Size(290, 20);
            this.txtUserEmail.TabIndex = 5;
            // 
            // lblUserPhone
            // 
            this.lblUserPhone.Location = new System.Drawing.Point(10, 112);
            this.lblUserPhone.Name = "lblUserPhone";
            this.lblUserPhone.Size = new System.Drawing.Size(110, 18);
            this.lblUserPhone.TabIndex = 6;
            this.lblUserPhone.Text = "Phone";
            // 
            // txtUserPhone
            // 
            this.txtUserPhone.Location = new System.Drawing.Point(130, 112);
            this.txtUserPhone.Name = "txtUserPhone";
            this.txtUserPhone.Size = new System.Drawing.Size(290, 20);
            this.txtUserPhone.TabIndex = 7;
            // 
            // lblUserType
            // 
            this.lblUserType.Location = new System.Drawing.Point(10, 142);
            this.lblUserType.Name = "lblUserType";
            this.lblUserType.Size = new System.Drawing.Size(110, 18);
            this.lblUserType.TabIndex = 8;
            this.lblUserType.Text = "User Type";
            // 
            // txtUserType
            // 
            this.txtUserType.Location = new System.Drawing.Point(130, 142);
            this.txtUserType.Name = "txtUserType";
            this.txtUserType.Size = new System.Drawing.Size(290, 20);
            this.txtUserType.TabIndex = 9;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(10, 172);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(110, 18);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 172);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(290, 20);
            this.txtPassword.TabIndex = 11;
            this.radGroupBox2.Controls.Add(this.lblUserName);
            this.radGroupBox2.Controls.Add(this.txtUserName);
            this.radGroupBox2.Controls.Add(this.lblUserLastName);
            this.radGroupBox2.Controls.Add(this.txtuserLastName);
            this.radGroupBox2.Controls.Add(this.lblUserEmail);
            this.radGroupBox2.Controls.Add(this.txtUserEmail);
            this.radGroupBox2.Controls.Add(this.lblUserPhone);
            this.radGroupBox2.Controls.Add(this.txtUserPhone);
            this.radGroupBox2.Controls.Add(this.lblUserType);
            this.radGroupBox2.Controls.Add(this.txtUserType);
            this.radGroupBox2.Controls.Add(this.radLabel4);
            this.radGroupBox2.Controls.Add(this.txtPassword);
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.Location = new System.Drawing.Point(452, 6);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(480, 280);
            this.radGroupBox4.TabIndex = 1;
            this.radGroupBox4.Text = "Representative";
            this.radGroupBox4.HeaderText = "Representative";
            // 
            // radlblName
            // 
            this.radlblName.Location = new System.Drawing.Point(10, 22);
            this.radlblName.Name = "radlblName";
            this.radlblName.Size = new System.Drawing.Size(130, 18);
            this.radlblName.TabIndex = 0;
            this.radlblName.Text = "Name";
            // 
            // radtxtName
            // 
            this.radtxtName.Location = new System.Drawing.Point(150, 22);
            this.radtxtName.Name = "radtxtName";
            this.radtxtName.Size = new System.Drawing.Size(310, 20);
            this.radtxtName.TabIndex = 1;
            // 
            // radlblPhone
            // 
            this.radlblPhone.Location = new System.Drawing.Point(10, 52);
            this.radlblPhone.Name = "radlblPhone";
            this.radlblPhone.Size = new System.Drawing.Size(130, 18);
            this.radlblPhone.TabIndex = 2;
            this.radlblPhone.Text = "Phone";
            // 
            // radtxtRepPhone
            // 
            this.radtxtRepPhone.Location = new System.Drawing.Point(150, 52);
            this.radtxtRepPhone.Name = "radtxtRepPhone";
            this.radtxtRepPhone.Size = new System.Drawing.Size(310, 20);
            this.radtxtRepPhone.TabIndex = 3;
            // 
            // radlblEmail
            // 
            this.radlblEmail.Location = new System.Drawing.Point(10, 82);
            this.radlblEmail.Name = "radlblEmail";
            this.radlblEmail.Size = new System.Drawing.Size(130, 18);
            this.radlblEmail.TabIndex = 4;
            this.radlblEmail.Text = "E-mail";
            // 
            // radtxtEmail
            // 
            this.radtxtEmail.Location = new System.Drawing.Point(150, 82);
            this.radtxtEmail.Name = "radtxtEmail";
            this.radtxtEmail.Size = new System.Drawing.Size(310, 20);
            this.radtxtEmail.TabIndex = 5;
            // 
            // radlblAddress
            // 
            this.radlblAddress.Location = new System.Drawing.Point(10, 112);
            this.radlblAddress.Name = "radlblAddress";
            this.radlblAddress.Size = new System.Drawing.Size(130, 18);
            this.radlblAddress.TabIndex = 6;
            this.radlblAddress.Text = "Address";
            // 
            // radtxtAddress
            // 
            this.radtxtAddress.Location = new System.Drawing.Point(150, 112);
            this.radtxtAddress.Name = "radtxtAddress";
            this.radtxtAddress.Size = new System.Drawing.Size(310, 20);
            this.radtxtAddress.TabIndex = 7;
            // 
            // radlblCompanyName
            // 
            this.radlblCompanyName.Location = new System.Drawing.Point(10, 142);
            this.radlblCompanyName.Name = "radlblCompanyName";
            this.radlblCompanyName.Size = new System.Drawing.Size(130, 18);
            this.radlblCompanyName.TabIndex = 8;
            this.radlblCompanyName.Text = "Company Name";
            // 
            // csddlCompanyname
            // 
            this.csddlCompanyname.Location = new System.Drawing.Point(150, 142);
            this.csddlCompanyname.Name = "csddlCompanyname";
            this.csddlCompanyname.Size = new System.Drawing.Size(310, 20);
            this.csddlCompanyname.TabIndex = 9;
            // 
            // radlblManSite
            // 
            this.radlblManSite.Location = new System.Drawing.Point(10, 172);
            this.radlblManSite.Name = "radlblManSite";
            this.radlblManSite.Size = new System.Drawing.Size(130, 18);
            this.radlblManSite.TabIndex = 10;
            this.radlblManSite.Text = "Manufacturing Site";
            // 
            // csddlManSite
            // 
            this.csddlManSite.Location = new System.Drawing.Point(150, 172);
            this.csddlManSite.Name = "csddlManSite";
            this.csddlManSite.Size = new System.Drawing.Size(310, 20);
            this.csddlManSite.TabIndex = 11;
            // 
            // radlblTypeofInquiry
            // 
            this.radlblTypeofInquiry.Location = new System.Drawing.Point(10, 202);
            this.radlblTypeofInquiry.Name = "radlblTypeofInquiry";
            this.radlblTypeofInquiry.Size = new System.Drawing.Size(130, 18);
            this.radlblTypeofInquiry.TabIndex = 12;
            this.radlblTypeofInquiry.Text = "Type of Inquiry";
            // 
            // csddlTypeofInquiry
            // 
            this.csddlTypeofInquiry.Location = new System.Drawing.Point(150, 202);
            this.csddlTypeofInquiry.Name = "csddlTypeofInquiry";
            this.csddlTypeofInquiry.Size = new System.Drawing.Size(310, 20);
            this.csddlTypeofInquiry.TabIndex = 13;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(10, 232);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(130, 18);
            this.radLabel5.TabIndex = 14;
            this.radLabel5.Text = "Project Type";
            // 
            // csddlProjType
            // 
            this.csddlProjType.Location = new System.Drawing.Point(150, 232);
            this.csddlProjType.Name = "csddlProjType";
            this.csddlProjType.Size = new System.Drawing.Size(310, 20);
            this.csddlProjType.TabIndex = 15;
            this.radGroupBox4.Controls.Add(this.radlblName);
            this.radGroupBox4.Controls.Add(this.radtxtName);
            this.radGroupBox4.Controls.Add(this.radlblPhone);
            this.radGroupBox4.Controls.Add(this.radtxtRepPhone);
            this.radGroupBox4.Controls.Add(this.radlblEmail);
            this.radGroupBox4.Controls.Add(this.radtxtEmail);
            this.radGroupBox4.Controls.Add(this.radlblAddress);
            this.radGroupBox4.Controls.Add(this.radtxtAddress);
            this.radGroupBox4.Controls.Add(this.radlblCompanyName);
            this.radGroupBox4.Controls.Add(this.csddlCompanyname);
            this.radGroupBox4.Controls.Add(this.radlblManSite);
            this.radGroupBox4.Controls.Add(this.csddlManSite);
            this.radGroupBox4.Controls.Add(this.radlblTypeofInquiry);
            this.radGroupBox4.Controls.Add(this.csddlTypeofInquiry);
            this.radGroupBox4.Controls.Add(this.radLabel5);
            this.radGroupBox4.Controls.Add(this.csddlProjType);
            // 
            // radGroupBox10
            // 
            this.radGroupBox10.Location = new System.Drawing.Point(6, 292);
            this.radGroupBox10.Name = "radGroupBox10";
            this.radGroupBox10.Size = new System.Drawing.Size(926, 56);
            this.radGroupBox10.TabIndex = 2;
            this.radGroupBox10.Text = "Report Download Path";
            this.radGroupBox10.HeaderText = "Report Download Path";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(10, 24);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(120, 18);
            this.radLabel8.TabIndex = 0;
            this.radLabel8.Text = "Report Path";
            // 
            // txtReportDownloadPath
            // 
            this.txtReportDownloadPath.Location = new System.Drawing.Point(140, 22);
            this.txtReportDownloadPath.Name = "txtReportDownloadPath";
            this.txtReportDownloadPath.Size = new System.Drawing.Size(680, 20);
            this.txtReportDownloadPath.TabIndex = 1;
            this.txtReportDownloadPath.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.txtReportDownloadPath_ToolTipTextNeeded);
            // 
            // btnBrowseReportPath
            // 
            this.btnBrowseReportPath.Location = new System.Drawing.Point(830, 20);
            this.btnBrowseReportPath.Name = "btnBrowseReportPath";
            this.btnBrowseReportPath.Size = new System.Drawing.Size(80, 24);
            this.btnBrowseReportPath.TabIndex = 2;
            this.btnBrowseReportPath.Text = "Browse";
            this.btnBrowseReportPath.Click += new System.EventHandler(this.btnBrowseReportPath_Click);
            this.radGroupBox10.Controls.Add(this.radLabel8);
            this.radGroupBox10.Controls.Add(this.txtReportDownloadPath);
            this.radGroupBox10.Controls.Add(this.btnBrowseReportPath);
            this.csddlCompanyname.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlCompanyname_SelectedIndexChanged);
            this.csddlManSite.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlManSite_SelectedIndexChanged);
            this.csddlTypeofInquiry.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlTypeofInquiry_SelectedIndexChanged);
            this.radtxtEmail.Leave += new System.EventHandler(this.radtxtEmail_Leave);
            this.txtUserEmail.Leave += new System.EventHandler(this.txtUserEmail_Leave);
            this.txtPassword.PasswordChar = '*';
            // 
            // PreparedByDefault
            // 
            this.PreparedByDefault.Controls.Add(this.radGroupBox11);
            this.PreparedByDefault.Name = "PreparedByDefault";
            this.PreparedByDefault.Size = new System.Drawing.Size(943, 402);
            this.PreparedByDefault.Text = "Prepared By";
            // 
            // radGroupBox11
            // 
            this.radGroupBox11.Location = new System.Drawing.Point(6, 6);
            this.radGroupBox11.Name = "radGroupBox11";
            this.radGroupBox11.Size = new System.Drawing.Size(600, 130);
            this.radGroupBox11.TabIndex = 0;
            this.radGroupBox11.Text = "Prepared By";
            this.radGroupBox11.HeaderText = "Prepared By";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(10, 22);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(110, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Checked By";
            // 
            // txtCheckedBy
            // 
            this.txtCheckedBy.Location = new System.Drawing.Point(130, 22);
            this.txtCheckedBy.Name = "txtCheckedBy";
            this.txtCheckedBy.Size = new System.Drawing.Size(450, 20);
            this.txtCheckedBy.TabIndex = 1;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(10, 52);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(110, 18);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "Approved By";
            // 
            // txtApprovedBy
            // 
            this.txtApprovedBy.Location = new System.Drawing.Point(130, 52);
            this.txtApprovedBy.Name = "txtApprovedBy";
            this.txtApprovedBy.Size = new System.Drawing.Size(450, 20);
            this.txtApprovedBy.TabIndex = 3;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(10, 82);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(110, 18);
            this.radLabel3.TabIndex = 4;
            this.radLabel3.Text = "Signature";
            // 
            // txtSignature
            // 
            this.txtSignature.Location = new System.Drawing.Point(130, 82);
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(450, 20);
            this.txtSignature.TabIndex = 5;
            this.radGroupBox11.Controls.Add(this.radLabel1);
            this.radGroupBox11.Controls.Add(this.txtCheckedBy);
            this.radGroupBox11.Controls.Add(this.radLabel2);
            this.radGroupBox11.Controls.Add(this.txtApprovedBy);
            this.radGroupBox11.Controls.Add(this.radLabel3);
            this.radGroupBox11.Controls.Add(this.txtSignature);
            // 
            // RadLineitemAllComp
            // 
            this.RadLineitemAllComp.Location = new System.Drawing.Point(10, 22);
            this.RadLineitemAllComp.Name = "RadLineitemAllComp";
            this.RadLineitemAllComp.Size = new System.Drawing.Size(380, 330);
            this.RadLineitemAllComp.TabIndex = 0;
            this.RadLineitemAllComp.ReadOnly = true;
            this.RadLineitemAllComp.MultiSelect = true;
            // 
            // radbtnAdd
            // 
            this.radbtnAdd.Location = new System.Drawing.Point(400, 60);
            this.radbtnAdd.Name = "radbtnAdd";
            this.radbtnAdd.Size = new System.Drawing.Size(110, 24);
            this.radbtnAdd.TabIndex = 1;
            this.radbtnAdd.Text = "Add >";
            this.radbtnAdd.Click += new System.EventHandler(this.radbtnAdd_Click);
            // 
            // RadbtnAddAll
            // 
            this.RadbtnAddAll.Location = new System.Drawing.Point(400, 90);
            this.RadbtnAddAll.Name = "RadbtnAddAll";
            this.RadbtnAddAll.Size = new System.Drawing.Size(110, 24);
            this.RadbtnAddAll.TabIndex = 2;
            this.RadbtnAddAll.Text = "Add All >>";
            this.RadbtnAddAll.Click += new System.EventHandler(this.RadbtnAddAll_Click);
            // 
            // radbtnUp
            // 
            this.radbtnUp.Location = new System.Drawing.Point(400, 210);
            this.radbtnUp.Name = "radbtnUp";
            this.radbtnUp.Size = new System.Drawing.Size(110, 24);
            this.radbtnUp.TabIndex = 5;
            this.radbtnUp.Text = "Up";
            this.radbtnUp.Click += new System.EventHandler(this.radbtnUp_Click_1);
            // 
            // radbtnDown
            // 
            this.radbtnDown.Location = new System.Drawing.Point(400, 240);
            this.radbtnDown.Name = "radbtnDown";
            this.radbtnDown.Size = new System.Drawing.Size(110, 24);
            this.radbtnDown.TabIndex = 6;
            this.radbtnDown.Text = "Down";
            this.radbtnDown.Click += new System.EventHandler(this.radbtnDown_Click);
            // 
            // RadLineitemSelectedComp
            // 
            this.RadLineitemSelectedComp.Location = new System.Drawing.Point(520, 22);
            this.RadLineitemSelectedComp.Name = "RadLineitemSelectedComp";
            this.RadLineitemSelectedComp.Size = new System.Drawing.Size(380, 330);
            this.RadLineitemSelectedComp.TabIndex = 7;
            this.RadLineitemSelectedComp.ReadOnly = true;
            this.radbtnRemove.Click += new System.EventHandler(this.radbtnRemove_Click);
            this.radbtnRemoveAll.Click += new System.EventHandler(this.radbtnRemoveAll_Click);
            this.radGroupBox12.Name = "radGroupBox12";
            this.radGroupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox12.HeaderText = "Line Item Grid Columns";
            // 
            // radbtnRemove
            // 
            this.radbtnRemove.Location = new System.Drawing.Point(400, 120);
            this.radbtnRemove.Name = "radbtnRemove";
            this.radbtnRemove.Size = new System.Drawing.Size(110, 24);
            this.radbtnRemove.TabIndex = 3;
            this.radbtnRemove.Text = "< Remove";
            // 
            // radbtnRemoveAll
            // 
            this.radbtnRemoveAll.Location = new System.Drawing.Point(400, 150);
            this.radbtnRemoveAll.Name = "radbtnRemoveAll";
            this.radbtnRemoveAll.Size = new System.Drawing.Size(110, 24);
            this.radbtnRemoveAll.TabIndex = 4;
            this.radbtnRemoveAll.Text = "<< Remove All";
            this.radGroupBox12.Controls.Add(this.RadLineitemAllComp);
            this.radGroupBox12.Controls.Add(this.radbtnAdd);
            this.radGroupBox12.Controls.Add(this.RadbtnAddAll);
            this.radGroupBox12.Controls.Add(this.radbtnUp);
            this.radGroupBox12.Controls.Add(this.radbtnDown);
            this.radGroupBox12.Controls.Add(this.RadLineitemSelectedComp);
            this.RadLineitemAllComp.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("AttributeName") { HeaderText = "Attribute", FieldName = "AttributeName", IsVisible = true });
            this.RadLineitemAllComp.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("AttributeID") { HeaderText = "AttributeID", FieldName = "AttributeID", IsVisible = false });
            this.RadLineitemAllComp.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ProductTypeId") { HeaderText = "ProductTypeId", FieldName = "ProductTypeId", IsVisible = false });
            this.RadLineitemSelectedComp.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("AttributeName") { HeaderText = "Attribute", FieldName = "AttributeName", IsVisible = true });
            this.RadLineitemSelectedComp.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("AttributeID") { HeaderText = "AttributeID", FieldName = "AttributeID", IsVisible = false });
            this.RadLineitemSelectedComp.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("ProductTypeId") { HeaderText = "ProductTypeId", FieldName = "ProductTypeId", IsVisible = false });
            // 
            // radPagePersonalizationCustom
            // 
            this.radPagePersonalizationCustom.Controls.Add(this.radGroupBox13);
            this.radPagePersonalizationCustom.Name = "radPagePersonalizationCustom";
            this.radPagePersonalizationCustom.Size = new System.Drawing.Size(943, 402);
            this.radPagePersonalizationCustom.Text = "Personalization";
            // 
            // radGroupBox13
            // 
            this.radGroupBox13.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox13.Name = "radGroupBox13";
            this.radGroupBox13.Size = new System.Drawing.Size(943, 402);
            this.radGroupBox13.TabIndex = 0;
            this.radGroupBox13.Text = "Personalization";
            this.radGroupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox13.HeaderText = "Personalization";
            // 
            // radGridPersonalization
            // 
            this.radGridPersonalization.Location = new System.Drawing.Point(10, 22);
            this.radGridPersonalization.Name = "radGridPersonalization";
            this.radGridPersonalization.Size = new System.Drawing.Size(920, 370);
            this.radGridPersonalization.TabIndex = 0;
            this.radGridPersonalization.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridPersonalization_CellEditorInitialized);
            this.radGroupBox13.Controls.Add(this.radGridPersonalization);
            // 
            // radGroupBox15
            // 
            this.radGroupBox15.Location = new System.Drawing.Point(6, 240);
            this.radGroupBox15.Name = "radGroupBox15";
            this.radGroupBox15.Size = new System.Drawing.Size(440, 46);
            this.radGroupBox15.TabIndex = 3;
            this.radGroupBox15.HeaderText = "";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(10, 16);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(420, 18);
            this.radLabel6.TabIndex = 0;
            this.radLabel6.Text = "";
            this.radGroupBox15.Controls.Add(this.radLabel6);
            this.radPageViewPageGeneralDefaults.Controls.Add(this.radGroupBox15);
            // 
            // lblProfileName
            // 
            this.lblProfileName.Location = new System.Drawing.Point(6, 4);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(120, 18);
            this.lblProfileName.TabIndex = 0;
            this.lblProfileName.Text = "Profile Name";
            // 
            // UserPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 503);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.ddlProfileName);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.groupBox2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPreferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Preferences";
            this.Load += new System.EventHandler(this.UserPreferences_Load);
        }
    }
}
