/*
 * Positions and sizes the representative, end-user, customer and project-detail controls, and
 * wires their event handlers.
 */
using AL.Common;
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
        /// <summary>
        /// Button images are loaded from the form's embedded resources by control-specific keys.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyProject));
            radButtonRepresentativeDet.Image = (System.Drawing.Image)(resources.GetObject("radButtonRepresentativeDet.Image"));
            radButtonRepresentativeDet.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonRepresentativeDet.Location = new System.Drawing.Point(250, 21);
            radButtonRepresentativeDet.Name = "radButtonRepresentativeDet";
            radButtonRepresentativeDet.Size = new System.Drawing.Size(20, 20);
            radButtonRepresentativeDet.TabIndex = 41;
            radButtonRepresentativeDet.Click += new System.EventHandler(radButtonRepresentativeDet_Click);
            // 
            // radddlRepName
            // 
            radddlRepName.AutoSize = false;
            radddlRepName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            radddlRepName.Location = new System.Drawing.Point(94, 21);
            radddlRepName.MaxLength = 60;
            radddlRepName.Name = "radddlRepName";
            radddlRepName.Size = new System.Drawing.Size(155, 20);
            radddlRepName.TabIndex = 37;
            radddlRepName.SelectedIndexChanged += radddlRepName_SelectedIndexChanged;
            // 'radtxtAddress
            radtxtAddress.AcceptsReturn = true;
            radtxtAddress.Location = new System.Drawing.Point(665, 21);
            radtxtAddress.MaxLength = 100;
            radtxtAddress.Multiline = true;
            radtxtAddress.Name = "radtxtAddress";
            radtxtAddress.Size = new System.Drawing.Size(155, 59);
            radtxtAddress.TabIndex = 40;
            radtxtAddress.TextChanged += new System.EventHandler(radtxtAddress_TextChanged);
            radtxtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(radtxtAddress_KeyDown);
            // 'radlblAddress
            radlblAddress.Location = new System.Drawing.Point(553, 21);
            radlblAddress.Name = "radlblAddress";
            radlblAddress.Size = new System.Drawing.Size(46, 18);
            radlblAddress.TabIndex = 31;
            radlblAddress.Text = "Address";
            // 'radtxtEmail
            radtxtEmail.Location = new System.Drawing.Point(94, 60);
            radtxtEmail.MaxLength = 40;
            radtxtEmail.Name = "radtxtEmail";
            radtxtEmail.Size = new System.Drawing.Size(155, 20);
            radtxtEmail.TabIndex = 38;
            radtxtEmail.Leave += new System.EventHandler(radtxtEmail_Leave);
            // 'radlblEmail
            radlblEmail.Location = new System.Drawing.Point(3, 61);
            radlblEmail.Name = "radlblEmail";
            radlblEmail.Size = new System.Drawing.Size(33, 18);
            radlblEmail.TabIndex = 29;
            radlblEmail.Text = "Email";
            // 'radtxtRepPhone
            radtxtRepPhone.Location = new System.Drawing.Point(371, 21);
            radtxtRepPhone.MaxLength = 30;
            radtxtRepPhone.Name = "radtxtRepPhone";
            radtxtRepPhone.Size = new System.Drawing.Size(155, 20);
            radtxtRepPhone.TabIndex = 39;
            // 'radlblPhone
            radlblPhone.Location = new System.Drawing.Point(272, 22);
            radlblPhone.Name = "radlblPhone";
            radlblPhone.Size = new System.Drawing.Size(38, 18);
            radlblPhone.TabIndex = 27;
            radlblPhone.Text = "Phone";
            // 'radlblName
            radlblName.Location = new System.Drawing.Point(3, 22);
            radlblName.Name = "radlblName";
            radlblName.Size = new System.Drawing.Size(36, 18);
            radlblName.TabIndex = 25;
            radlblName.Text = "Name";
            // 'radGroupBoxIndustryDetails
            radGroupBoxIndustryDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            radGroupBoxIndustryDetails.Controls.Add(radddlEndUser);
            radGroupBoxIndustryDetails.Controls.Add(radButtonAddEndUser);
            radGroupBoxIndustryDetails.Controls.Add(csTextboxEPC);
            radGroupBoxIndustryDetails.Controls.Add(radLabelEPCContractor);
            radGroupBoxIndustryDetails.Controls.Add(radLabelEndUser);
            radGroupBoxIndustryDetails.HeaderText = "End User";
            radGroupBoxIndustryDetails.Location = new System.Drawing.Point(653, 237);
            radGroupBoxIndustryDetails.Name = "radGroupBoxIndustryDetails";
            radGroupBoxIndustryDetails.Size = new System.Drawing.Size(337, 234);
            radGroupBoxIndustryDetails.TabIndex = 41;
            radGroupBoxIndustryDetails.Text = "End User";
            // 'radddlEndUser
            radddlEndUser.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            radddlEndUser.Location = new System.Drawing.Point(102, 28);
            radddlEndUser.Name = "radddlEndUser";
            radddlEndUser.Size = new System.Drawing.Size(204, 20);
            radddlEndUser.TabIndex = 29;
            radddlEndUser.SelectedIndexChanged += radddlEndUser_SelectedIndexChanged;
            // 'radButtonAddEndUser
            radButtonAddEndUser.Image = (System.Drawing.Image)(resources.GetObject("radButtonAddEndUser.Image"));
            radButtonAddEndUser.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonAddEndUser.Location = new System.Drawing.Point(312, 27);
            radButtonAddEndUser.Name = "radButtonAddEndUser";
            radButtonAddEndUser.Size = new System.Drawing.Size(20, 22);
            radButtonAddEndUser.TabIndex = 37;
            radButtonAddEndUser.Click += new System.EventHandler(radButtonAddEndUser_Click);
            // 'csTextboxEPC
            csTextboxEPC.DecimalAllowed = false;
            csTextboxEPC.Location = new System.Drawing.Point(102, 64);
            csTextboxEPC.MaxLength = 100;
            csTextboxEPC.Name = "csTextboxEPC";
            csTextboxEPC.negativeSign = null;
            csTextboxEPC.NumericEntry = false;
            csTextboxEPC.Size = new System.Drawing.Size(230, 20);
            csTextboxEPC.TabIndex = 50;
            csTextboxEPC.TextChanged += csTextboxEPC_TextChanged;
            csTextboxEPC.KeyPress += csTextboxEPC_KeyPress;
            // 'radLabelEPCContractor
            radLabelEPCContractor.Location = new System.Drawing.Point(5, 65);
            radLabelEPCContractor.Name = "radLabelEPCContractor";
            radLabelEPCContractor.Size = new System.Drawing.Size(56, 18);
            radLabelEPCContractor.TabIndex = 33;
            radLabelEPCContractor.Text = "EPC Contr";
            // 'radLabelEndUser
            radLabelEndUser.Location = new System.Drawing.Point(5, 28);
            radLabelEndUser.Name = "radLabelEndUser";
            radLabelEndUser.Size = new System.Drawing.Size(51, 18);
            radLabelEndUser.TabIndex = 31;
            radLabelEndUser.Text = "End User";
            // 'radGroupBoxcustomerDetails
            radGroupBoxcustomerDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            radGroupBoxcustomerDetails.Controls.Add(radButtonAddCustomer);
            radGroupBoxcustomerDetails.Controls.Add(radlblcontactmailAst);
            radGroupBoxcustomerDetails.Controls.Add(csDropDownContactPerson);
            radGroupBoxcustomerDetails.Controls.Add(radTextCustPO);
            radGroupBoxcustomerDetails.Controls.Add(radLabel29);
            radGroupBoxcustomerDetails.Controls.Add(csTextboxContPhone);
            radGroupBoxcustomerDetails.Controls.Add(radLabel27);
            radGroupBoxcustomerDetails.Controls.Add(radLabel28);
            radGroupBoxcustomerDetails.Controls.Add(csTextboxContEmail);
            radGroupBoxcustomerDetails.Controls.Add(radLabel15);
            radGroupBoxcustomerDetails.Controls.Add(csTextboxVATNo);
            radGroupBoxcustomerDetails.Controls.Add(radLabel14);
            radGroupBoxcustomerDetails.Controls.Add(radddlCustName);
            radGroupBoxcustomerDetails.Controls.Add(csddlCustcountry);
            radGroupBoxcustomerDetails.Controls.Add(radLabel13);
            radGroupBoxcustomerDetails.Controls.Add(csTextboxPincode);
            radGroupBoxcustomerDetails.Controls.Add(radLabelPincode);
            radGroupBoxcustomerDetails.Controls.Add(csTextboxCity);
            radGroupBoxcustomerDetails.Controls.Add(radLabelCity);
            radGroupBoxcustomerDetails.Controls.Add(radtxtboxcustaddress);
            radGroupBoxcustomerDetails.Controls.Add(radlblcustomer);
            radGroupBoxcustomerDetails.Controls.Add(radLabelCustAddress);
            radGroupBoxcustomerDetails.Controls.Add(radtxtphone);
            radGroupBoxcustomerDetails.Controls.Add(radtxtCustEmail);
            radGroupBoxcustomerDetails.Controls.Add(radLabelCustphone);
            radGroupBoxcustomerDetails.HeaderText = "Customer Details";
            radGroupBoxcustomerDetails.Location = new System.Drawing.Point(0, 237);
            radGroupBoxcustomerDetails.Name = "radGroupBoxcustomerDetails";
            radGroupBoxcustomerDetails.Size = new System.Drawing.Size(640, 234);
            radGroupBoxcustomerDetails.TabIndex = 40;
            radGroupBoxcustomerDetails.Text = "Customer Details";
            // 'radButtonAddCustomer
            radButtonAddCustomer.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            radButtonAddCustomer.Image = (System.Drawing.Image)(resources.GetObject("radButtonAddCustomer.Image"));
            radButtonAddCustomer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            radButtonAddCustomer.ImageScalingSize = new System.Drawing.Size(0, 0);
            radButtonAddCustomer.Location = new System.Drawing.Point(250, 27);
            radButtonAddCustomer.Name = "radButtonAddCustomer";
            radButtonAddCustomer.Size = new System.Drawing.Size(20, 20);
            radButtonAddCustomer.TabIndex = 80;
            radButtonAddCustomer.ToolTipTextNeeded += radButtonAddCustomer_ToolTipTextNeeded;
            radButtonAddCustomer.Click += new System.EventHandler(radButtonAddCustomer_Click);
            // 'radlblcontactmailAst
            radlblcontactmailAst.ForeColor = System.Drawing.Color.Red;
            radlblcontactmailAst.Location = new System.Drawing.Point(63, 24);
            radlblcontactmailAst.Name = "radlblcontactmailAst";
            radlblcontactmailAst.Size = new System.Drawing.Size(11, 18);
            radlblcontactmailAst.TabIndex = 78;
            radlblcontactmailAst.Text = "*";
            // 'csDropDownContactPerson
            csDropDownContactPerson.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            csDropDownContactPerson.Location = new System.Drawing.Point(371, 136);
            csDropDownContactPerson.Name = "csDropDownContactPerson";
            csDropDownContactPerson.RootElement.StretchVertically = true;
            csDropDownContactPerson.Size = new System.Drawing.Size(260, 22);
            csDropDownContactPerson.TabIndex = 26;
            csDropDownContactPerson.SelectedIndexChanged += csDropDownContactPerson_SelectedIndexChanged;
            // 
            // radTextCustPO
            // 
            radTextCustPO.Location = new System.Drawing.Point(371, 102);
            radTextCustPO.MaxLength = 255;
            radTextCustPO.Name = "radTextCustPO";
            radTextCustPO.Size = new System.Drawing.Size(260, 20);
            radTextCustPO.TabIndex = 25;
            // 
            // radLabel29
            // 
            radLabel29.Location = new System.Drawing.Point(272, 103);
            radLabel29.Name = "radLabel29";
            radLabel29.Size = new System.Drawing.Size(72, 18);
            radLabel29.TabIndex = 41;
            radLabel29.Text = "Customer PO";
            // 'csTextboxContPhone
            csTextboxContPhone.DecimalAllowed = false;
            csTextboxContPhone.Location = new System.Drawing.Point(371, 207);
            csTextboxContPhone.MaxLength = 30;
            csTextboxContPhone.Name = "csTextboxContPhone";
            csTextboxContPhone.negativeSign = null;
            csTextboxContPhone.NumericEntry = false;
            csTextboxContPhone.Size = new System.Drawing.Size(260, 20);
            csTextboxContPhone.TabIndex = 28;
            // 'radLabel27
            radLabel27.Location = new System.Drawing.Point(272, 208);
            radLabel27.Name = "radLabel27";
            radLabel27.Size = new System.Drawing.Size(80, 18);
            radLabel27.TabIndex = 39;
            radLabel27.Text = "Contact Phone";
            // 'radLabel28
            radLabel28.Location = new System.Drawing.Point(272, 137);
            radLabel28.Name = "radLabel28";
            radLabel28.Size = new System.Drawing.Size(82, 18);
            radLabel28.TabIndex = 37;
            radLabel28.Text = "Contact Person";
            // 'csTextboxContEmail
            csTextboxContEmail.DecimalAllowed = false;
            csTextboxContEmail.Location = new System.Drawing.Point(371, 171);
            csTextboxContEmail.MaxLength = 100;
            csTextboxContEmail.Name = "csTextboxContEmail";
            csTextboxContEmail.negativeSign = null;
            csTextboxContEmail.NumericEntry = false;
            csTextboxContEmail.Size = new System.Drawing.Size(260, 20);
            csTextboxContEmail.TabIndex = 27;
            csTextboxContEmail.KeyPress += csTextboxContEmail_KeyPress;
            csTextboxContEmail.Leave += csTextboxContEmail_Leave;
            // 'radLabel15
            radLabel15.Location = new System.Drawing.Point(272, 172);
            radLabel15.Name = "radLabel15";
            radLabel15.Size = new System.Drawing.Size(75, 18);
            radLabel15.TabIndex = 33;
            radLabel15.Text = "Contact Email";
            // 'csTextboxVATNo
            csTextboxVATNo.DecimalAllowed = false;
            csTextboxVATNo.Location = new System.Drawing.Point(371, 27);
            csTextboxVATNo.MaxLength = 25;
            csTextboxVATNo.Name = "csTextboxVATNo";
            csTextboxVATNo.negativeSign = null;
            csTextboxVATNo.NumericEntry = false;
            csTextboxVATNo.Size = new System.Drawing.Size(260, 20);
            csTextboxVATNo.TabIndex = 22;
            csTextboxVATNo.KeyPress += csTextboxVATNo_KeyPress;
            // 'radLabel14
            radLabel14.Location = new System.Drawing.Point(272, 29);
            radLabel14.Name = "radLabel14";
            radLabel14.Size = new System.Drawing.Size(48, 18);
            radLabel14.TabIndex = 31;
            radLabel14.Text = "VAT No ";
            // 'radddlCustName
            radddlCustName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            radddlCustName.Location = new System.Drawing.Point(94, 27);
            radddlCustName.Name = "radddlCustName";
            radddlCustName.RootElement.StretchVertically = true;
            radddlCustName.Size = new System.Drawing.Size(155, 20);
            radddlCustName.TabIndex = 17;
            radddlCustName.SelectedIndexChanged += radddlCustName_SelectedIndexChanged;
            // 
            // csddlCustcountry
            // 
            csddlCustcountry.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            csddlCustcountry.Location = new System.Drawing.Point(94, 206);
            csddlCustcountry.Name = "csddlCustcountry";
            csddlCustcountry.RootElement.StretchVertically = true;
            csddlCustcountry.Size = new System.Drawing.Size(155, 20);
            csddlCustcountry.TabIndex = 21;
            csddlCustcountry.SelectedIndexChanged += csddlCustcountry_SelectedIndexChanged;
            // 
            // radLabel13
            // 
            radLabel13.Location = new System.Drawing.Point(3, 207);
            radLabel13.Name = "radLabel13";
            radLabel13.Size = new System.Drawing.Size(46, 18);
            radLabel13.TabIndex = 30;
            radLabel13.Text = "Country";
            // 'csTextboxPincode
            csTextboxPincode.DecimalAllowed = false;
            csTextboxPincode.Location = new System.Drawing.Point(94, 171);
            csTextboxPincode.MaxLength = 6;
            csTextboxPincode.Name = "csTextboxPincode";
            csTextboxPincode.negativeSign = null;
            csTextboxPincode.NumericEntry = false;
            csTextboxPincode.Size = new System.Drawing.Size(155, 20);
            csTextboxPincode.TabIndex = 20;
            csTextboxPincode.Enter += csTextboxPincode_Enter;
            csTextboxPincode.KeyPress += csTextboxPincode_KeyPress;
            // 'radLabelPincode
            radLabelPincode.Location = new System.Drawing.Point(3, 172);
            radLabelPincode.Name = "radLabelPincode";
            radLabelPincode.Size = new System.Drawing.Size(46, 18);
            radLabelPincode.TabIndex = 23;
            radLabelPincode.Text = "Pincode";
            // 'csTextboxCity
            csTextboxCity.DecimalAllowed = false;
            csTextboxCity.Location = new System.Drawing.Point(94, 136);
            csTextboxCity.MaxLength = 20;
            csTextboxCity.Name = "csTextboxCity";
            csTextboxCity.negativeSign = null;
            csTextboxCity.NumericEntry = false;
            csTextboxCity.Size = new System.Drawing.Size(155, 20);
            csTextboxCity.TabIndex = 19;
            csTextboxCity.KeyPress += csTextboxCity_KeyPress;
            // 'radLabelCity
            radLabelCity.Location = new System.Drawing.Point(3, 137);
            radLabelCity.Name = "radLabelCity";
            radLabelCity.Size = new System.Drawing.Size(25, 18);
            radLabelCity.TabIndex = 21;
            radLabelCity.Text = "City";
            // 'radtxtboxcustaddress
            radtxtboxcustaddress.AcceptsReturn = true;
            radtxtboxcustaddress.Location = new System.Drawing.Point(94, 62);
            radtxtboxcustaddress.MaxLength = 100;
            radtxtboxcustaddress.Multiline = true;
            radtxtboxcustaddress.Name = "radtxtboxcustaddress";
            radtxtboxcustaddress.Size = new System.Drawing.Size(155, 59);
            radtxtboxcustaddress.TabIndex = 18;
            radtxtboxcustaddress.TextChanged += new System.EventHandler(radtxtboxcustaddress_TextChanged);
            radtxtboxcustaddress.KeyPress += radtxtboxcustaddress_KeyPress;
            // 'radlblcustomer
            radlblcustomer.Location = new System.Drawing.Point(3, 28);
            radlblcustomer.Name = "radlblcustomer";
            radlblcustomer.Size = new System.Drawing.Size(55, 18);
            radlblcustomer.TabIndex = 0;
            radlblcustomer.Text = "Customer";
            // 'radLabelCustAddress
            radLabelCustAddress.Location = new System.Drawing.Point(3, 62);
            radLabelCustAddress.Name = "radLabelCustAddress";
            radLabelCustAddress.Size = new System.Drawing.Size(85, 18);
            radLabelCustAddress.TabIndex = 14;
            radLabelCustAddress.Text = "Customer Addr.";
            // 'radtxtphone
            radtxtphone.Location = new System.Drawing.Point(371, 64);
            radtxtphone.MaxLength = 30;
            radtxtphone.Name = "radtxtphone";
            radtxtphone.Size = new System.Drawing.Size(260, 20);
            radtxtphone.TabIndex = 23;
            // 'radtxtCustEmail
            radtxtCustEmail.Location = new System.Drawing.Point(532, 29);
            radtxtCustEmail.MaxLength = 35;
            radtxtCustEmail.Name = "radtxtCustEmail";
            radtxtCustEmail.Size = new System.Drawing.Size(10, 20);
            radtxtCustEmail.TabIndex = 24;
            radtxtCustEmail.Visible = false;
            radtxtCustEmail.Leave += radtxtCustEmail_Leave;
            // 'radLabelCustphone
            radLabelCustphone.Location = new System.Drawing.Point(272, 65);
            radLabelCustphone.Name = "radLabelCustphone";
            radLabelCustphone.Size = new System.Drawing.Size(89, 18);
            radLabelCustphone.TabIndex = 16;
            radLabelCustphone.Text = "Customer Phone";
            // 'radGroupBoxProjectDetails
            radGroupBoxProjectDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            radGroupBoxProjectDetails.Controls.Add(radDTPPODate);
            radGroupBoxProjectDetails.Controls.Add(radlblPODate);
            radGroupBoxProjectDetails.Controls.Add(radlblPONumber);
            radGroupBoxProjectDetails.Controls.Add(txtPONumber);
            radGroupBoxProjectDetails.Controls.Add(radLabel36);
            radGroupBoxProjectDetails.Controls.Add(radDrpProdType);
            radGroupBoxProjectDetails.Controls.Add(radDrpUserHandling);
            radGroupBoxProjectDetails.Controls.Add(radLblUsersHandling);
            radGroupBoxProjectDetails.Controls.Add(radLabel30);
            radGroupBoxProjectDetails.Controls.Add(csddlTypeofInquiry);
            radGroupBoxProjectDetails.Controls.Add(radTbLines);
            radGroupBoxProjectDetails.Controls.Add(radTbQuantity);
            radGroupBoxProjectDetails.Controls.Add(radLabel32);
            radGroupBoxProjectDetails.Controls.Add(radLabel31);
            radGroupBoxProjectDetails.Controls.Add(csDropDownSubType);
            radGroupBoxProjectDetails.Controls.Add(radDateTimeModifiedDate);
            radGroupBoxProjectDetails.Controls.Add(radDateTimePicker_createDate);
            radGroupBoxProjectDetails.Controls.Add(radLabel17);
            radGroupBoxProjectDetails.Controls.Add(radLabel26);
            radGroupBoxProjectDetails.Controls.Add(radTextBoxModifedBy);
            radGroupBoxProjectDetails.Controls.Add(radLabel25);
            radGroupBoxProjectDetails.Controls.Add(radTextBoxNotes);
            radGroupBoxProjectDetails.Controls.Add(radLabel24);
            radGroupBoxProjectDetails.Controls.Add(radDateTimeStatusDate);
            radGroupBoxProjectDetails.Controls.Add(radLabel23);
            radGroupBoxProjectDetails.Controls.Add(CSddlQuoteStatus);
            radGroupBoxProjectDetails.Controls.Add(radLabel22);
            radGroupBoxProjectDetails.Controls.Add(radTbRevisedBy);
            radGroupBoxProjectDetails.Controls.Add(radLabel21);
            radGroupBoxProjectDetails.Controls.Add(radDateTimeOfferRevDate);
            radGroupBoxProjectDetails.Controls.Add(radLabel20);
            radGroupBoxProjectDetails.Controls.Add(radlblnquiryDate);
            radGroupBoxProjectDetails.Controls.Add(radLabelCreatedby);
            radGroupBoxProjectDetails.Controls.Add(csTbOfferRevNo);
            radGroupBoxProjectDetails.Controls.Add(radtxtCreatedby);
            radGroupBoxProjectDetails.Controls.Add(radLabel19);
            radGroupBoxProjectDetails.Controls.Add(csddlOfferType);
            radGroupBoxProjectDetails.Controls.Add(radLabel18);
            radGroupBoxProjectDetails.Controls.Add(radTextBoxCustRef);
            radGroupBoxProjectDetails.Controls.Add(radLabel16);
            radGroupBoxProjectDetails.Controls.Add(radlblofferAst);
            radGroupBoxProjectDetails.Controls.Add(radlblofferNO);
            radGroupBoxProjectDetails.Controls.Add(radDateTimePickerInquiryDate);
            radGroupBoxProjectDetails.Controls.Add(radlblDueDate);
            radGroupBoxProjectDetails.Controls.Add(radlblQuotestatus);
            radGroupBoxProjectDetails.Controls.Add(csTxtboxOfferNo);
            radGroupBoxProjectDetails.Controls.Add(csTxtboxInquiryNo);
            radGroupBoxProjectDetails.Controls.Add(radLabel1);
            radGroupBoxProjectDetails.Controls.Add(radlblInquiryNo);
            radGroupBoxProjectDetails.Controls.Add(radddlCurrency);
            radGroupBoxProjectDetails.Controls.Add(radlblproject);
            radGroupBoxProjectDetails.Controls.Add(radlblsubmissinDate);
            radGroupBoxProjectDetails.Controls.Add(radDateTimePickerSubmissionDate);
            radGroupBoxProjectDetails.Controls.Add(radTxtproject);
            radGroupBoxProjectDetails.Controls.Add(radBtnCreateFolder);
            radGroupBoxProjectDetails.Dock = System.Windows.Forms.DockStyle.Top;
            radGroupBoxProjectDetails.HeaderText = "Project Details";
            radGroupBoxProjectDetails.Location = new System.Drawing.Point(0, 0);
            radGroupBoxProjectDetails.Name = "radGroupBoxProjectDetails";
            radGroupBoxProjectDetails.Size = new System.Drawing.Size(1425, 231);
            radGroupBoxProjectDetails.TabIndex = 39;
            radGroupBoxProjectDetails.Text = "Project Details";
            // 'radLabel36
            radLabel36.ForeColor = System.Drawing.Color.Red;
            radLabel36.Location = new System.Drawing.Point(79, 25);
            radLabel36.Name = "radLabel36";
            radLabel36.Size = new System.Drawing.Size(11, 18);
            radLabel36.TabIndex = 109;
            radLabel36.Text = "*";
            radLabel36.Visible = false;
            // 'radDrpProdType
            radDrpProdType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            radDrpProdType.Location = new System.Drawing.Point(94, 217);
            radDrpProdType.Name = "radDrpProdType";
            radDrpProdType.RootElement.StretchVertically = true;
            radDrpProdType.Size = new System.Drawing.Size(155, 20);
            radDrpProdType.TabIndex = 108;
            radDrpProdType.Visible = false;
            radDrpProdType.SelectedIndexChanged += radDrpProdType_SelectedIndexChanged;
            // 
            // radDrpUserHandling
            // 
            radDrpUserHandling.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            radDrpUserHandling.Location = new System.Drawing.Point(371, 56);
            radDrpUserHandling.Name = "radDrpUserHandling";
            radDrpUserHandling.RootElement.StretchVertically = true;
            radDrpUserHandling.Size = new System.Drawing.Size(155, 20);
            radDrpUserHandling.TabIndex = 7;
            // 'radLblUsersHandling
            radLblUsersHandling.Location = new System.Drawing.Point(272, 57);
            radLblUsersHandling.Name = "radLblUsersHandling";
            radLblUsersHandling.Size = new System.Drawing.Size(69, 18);
            radLblUsersHandling.TabIndex = 85;
            radLblUsersHandling.Text = "Managed By";
            // 'radLabel30
            radLabel30.Location = new System.Drawing.Point(3, 217);
            radLabel30.Name = "radLabel30";
            radLabel30.Size = new System.Drawing.Size(72, 18);
            radLabel30.TabIndex = 83;
            radLabel30.Text = "Product Type";
            radLabel30.Visible = false;
            // 'csddlTypeofInquiry
            csddlTypeofInquiry.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            csddlTypeofInquiry.Location = new System.Drawing.Point(94, 56);
            csddlTypeofInquiry.Name = "csddlTypeofInquiry";
            csddlTypeofInquiry.RootElement.StretchVertically = true;
            csddlTypeofInquiry.Size = new System.Drawing.Size(155, 20);
            csddlTypeofInquiry.TabIndex = 2;
            csddlTypeofInquiry.VisualListItemFormatting += new VisualListItemFormattingEventHandler(csddlTypeofInquiry_VisualListItemFormatting);
            csddlTypeofInquiry.ToolTipTextNeeded += csddlTypeofInquiry_ToolTipTextNeeded;
            // 'radTbLines
            radTbLines.Enabled = false;
            radTbLines.Location = new System.Drawing.Point(1190, 56);
            radTbLines.Name = "radTbLines";
            radTbLines.ReadOnly = true;
            radTbLines.Size = new System.Drawing.Size(155, 20);
            radTbLines.TabIndex = 107;
            // 'radTbQuantity
            radTbQuantity.Enabled = false;
            radTbQuantity.Location = new System.Drawing.Point(1190, 23);
            radTbQuantity.Name = "radTbQuantity";
            radTbQuantity.ReadOnly = true;
            radTbQuantity.Size = new System.Drawing.Size(155, 20);
            radTbQuantity.TabIndex = 106;
            // 'radLabel32
            radLabel32.Location = new System.Drawing.Point(1106, 57);
            radLabel32.Name = "radLabel32";
            radLabel32.Size = new System.Drawing.Size(31, 18);
            radLabel32.TabIndex = 67;
            radLabel32.Text = "Lines";
            // 'radLabel31
            radLabel31.Location = new System.Drawing.Point(1106, 24);
            radLabel31.Name = "radLabel31";
            radLabel31.Size = new System.Drawing.Size(49, 18);
            radLabel31.TabIndex = 77;
            radLabel31.Text = "Quantity";
            // 'csDropDownSubType
            csDropDownSubType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            csDropDownSubType.Location = new System.Drawing.Point(665, 56);
            csDropDownSubType.Name = "csDropDownSubType";
            csDropDownSubType.RootElement.StretchVertically = true;
            csDropDownSubType.Size = new System.Drawing.Size(155, 20);
            csDropDownSubType.TabIndex = 12;
            // 
            // radDateTimeModifiedDate
            // 
            radDateTimeModifiedDate.CustomFormat = "dd-MM-yyyy hh:mm tt";
            radDateTimeModifiedDate.Enabled = false;
            radDateTimeModifiedDate.Format = DateTimePickerFormat.Custom;
            radDateTimeModifiedDate.Location = new System.Drawing.Point(925, 197);
            radDateTimeModifiedDate.Name = "radDateTimeModifiedDate";
            radDateTimeModifiedDate.Size = new System.Drawing.Size(155, 20);
            radDateTimeModifiedDate.TabIndex = 105;
            radDateTimeModifiedDate.TabStop = false;
            radDateTimeModifiedDate.Text = "10-12-2020 03:36 AM";
            radDateTimeModifiedDate.Value = new DateTime(2020, 12, 10, 3, 36, 0, 0);
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimeModifiedDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimeModifiedDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((RadMaskedEditBoxElement)((RadControl)radDateTimeModifiedDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Text = "10-12-2020 03:36 AM";
            ((RadMaskedEditBoxElement)((RadControl)radDateTimeModifiedDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Enabled = false;
            // 
            // radDateTimePicker_createDate
            // 
            radDateTimePicker_createDate.CustomFormat = "dd-MM-yyyy hh:mm tt";
            radDateTimePicker_createDate.Enabled = false;
            radDateTimePicker_createDate.Format = DateTimePickerFormat.Custom;
            radDateTimePicker_createDate.Location = new System.Drawing.Point(925, 56);
            radDateTimePicker_createDate.Name = "radDateTimePicker_createDate";
            radDateTimePicker_createDate.Size = new System.Drawing.Size(155, 20);
            radDateTimePicker_createDate.TabIndex = 103;
            radDateTimePicker_createDate.TabStop = false;
            radDateTimePicker_createDate.Text = "05-09-2019 12:00 PM";
            radDateTimePicker_createDate.Value = new DateTime(2019, 9, 5, 12, 0, 0, 0);
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimePicker_createDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimePicker_createDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((RadMaskedEditBoxElement)((RadControl)radDateTimePicker_createDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Text = "05-09-2019 12:00 PM";
            ((RadMaskedEditBoxElement)((RadControl)radDateTimePicker_createDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Enabled = false;
            // 
            // radLabel17
            // 
            radLabel17.Location = new System.Drawing.Point(3, 57);
            radLabel17.Name = "radLabel17";
            radLabel17.Size = new System.Drawing.Size(71, 18);
            radLabel17.TabIndex = 71;
            radLabel17.Text = "Enquiry Type";
            // 
            // radLabel26
            // 
            radLabel26.Location = new System.Drawing.Point(840, 198);
            radLabel26.Name = "radLabel26";
            radLabel26.Size = new System.Drawing.Size(78, 18);
            radLabel26.TabIndex = 68;
            radLabel26.Text = "Modified Date";
            // 
            // radTextBoxModifedBy
            // 
            radTextBoxModifedBy.Enabled = false;
            radTextBoxModifedBy.Location = new System.Drawing.Point(925, 161);
            radTextBoxModifedBy.Name = "radTextBoxModifedBy";
            radTextBoxModifedBy.ReadOnly = true;
            radTextBoxModifedBy.Size = new System.Drawing.Size(155, 20);
            radTextBoxModifedBy.TabIndex = 104;
            // 
            // radLabel25
            // 
            radLabel25.Location = new System.Drawing.Point(840, 162);
            radLabel25.Name = "radLabel25";
            radLabel25.Size = new System.Drawing.Size(66, 18);
            radLabel25.TabIndex = 66;
            radLabel25.Text = "Modified By";
            // 
            // radTextBoxNotes
            // 
            radTextBoxNotes.AcceptsReturn = true;
            radTextBoxNotes.Location = new System.Drawing.Point(925, 92);
            radTextBoxNotes.MaxLength = 255;
            radTextBoxNotes.Multiline = true;
            radTextBoxNotes.Name = "radTextBoxNotes";
            radTextBoxNotes.Size = new System.Drawing.Size(155, 54);
            radTextBoxNotes.TabIndex = 16;
            // 
            // radLabel24
            // 
            radLabel24.Location = new System.Drawing.Point(840, 91);
            radLabel24.Name = "radLabel24";
            radLabel24.Size = new System.Drawing.Size(36, 18);
            radLabel24.TabIndex = 64;
            radLabel24.Text = "Notes";
            // 
            // radDateTimeStatusDate
            // 
            radDateTimeStatusDate.CustomFormat = "dd-MM-yyyy";
            radDateTimeStatusDate.Enabled = false;
            radDateTimeStatusDate.Format = DateTimePickerFormat.Custom;
            radDateTimeStatusDate.Location = new System.Drawing.Point(665, 161);
            radDateTimeStatusDate.Name = "radDateTimeStatusDate";
            radDateTimeStatusDate.Size = new System.Drawing.Size(155, 20);
            radDateTimeStatusDate.TabIndex = 101;
            radDateTimeStatusDate.TabStop = false;
            radDateTimeStatusDate.Text = "05-09-2019";
            radDateTimeStatusDate.Value = new DateTime(2019, 9, 5, 0, 0, 0, 0);
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimeStatusDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimeStatusDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((RadMaskedEditBoxElement)((RadControl)radDateTimeStatusDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Text = "05-09-2019";
            ((RadMaskedEditBoxElement)((RadControl)radDateTimeStatusDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Enabled = false;
            // 
            // radLabel23
            // 
            radLabel23.Location = new System.Drawing.Point(545, 162);
            radLabel23.Name = "radLabel23";
            radLabel23.Size = new System.Drawing.Size(105, 18);
            radLabel23.TabIndex = 62;
            radLabel23.Text = "Change Status Date";
            // 
            // CSddlQuoteStatus
            // 
            CSddlQuoteStatus.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            CSddlQuoteStatus.Location = new System.Drawing.Point(665, 125);
            CSddlQuoteStatus.Name = "CSddlQuoteStatus";
            CSddlQuoteStatus.RootElement.StretchVertically = true;
            CSddlQuoteStatus.Size = new System.Drawing.Size(155, 20);
            CSddlQuoteStatus.TabIndex = 14;
            CSddlQuoteStatus.SelectedIndexChanged += CSddlQuoteStatus_SelectedIndexChanged;
            CSddlQuoteStatus.VisualListItemFormatting += new VisualListItemFormattingEventHandler(CSddlQuoteStatus_VisualListItemFormatting);
            // 
            // radLabel22
            // 
            radLabel22.Location = new System.Drawing.Point(545, 57);
            radLabel22.Name = "radLabel22";
            radLabel22.Size = new System.Drawing.Size(90, 18);
            radLabel22.TabIndex = 59;
            radLabel22.Text = "Submission Type";
            // 
            // radTbRevisedBy
            // 
            radTbRevisedBy.Enabled = false;
            radTbRevisedBy.Location = new System.Drawing.Point(665, 23);
            radTbRevisedBy.Name = "radTbRevisedBy";
            radTbRevisedBy.ReadOnly = true;
            radTbRevisedBy.Size = new System.Drawing.Size(155, 20);
            radTbRevisedBy.TabIndex = 11;
            // 
            // radLabel21
            // 
            radLabel21.Location = new System.Drawing.Point(545, 24);
            radLabel21.Name = "radLabel21";
            radLabel21.Size = new System.Drawing.Size(60, 18);
            radLabel21.TabIndex = 57;
            radLabel21.Text = "Revised By";
            // 
            // radDateTimeOfferRevDate
            // 
            radDateTimeOfferRevDate.CustomFormat = "dd-MM-yyyy";
            radDateTimeOfferRevDate.Format = DateTimePickerFormat.Custom;
            radDateTimeOfferRevDate.Location = new System.Drawing.Point(371, 197);
            radDateTimeOfferRevDate.Name = "radDateTimeOfferRevDate";
            radDateTimeOfferRevDate.Size = new System.Drawing.Size(155, 20);
            radDateTimeOfferRevDate.TabIndex = 100;
            radDateTimeOfferRevDate.TabStop = false;
            radDateTimeOfferRevDate.Text = "05-09-2019";
            radDateTimeOfferRevDate.Value = new DateTime(2019, 9, 5, 0, 0, 0, 0);
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimeOfferRevDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.Primitives.TextPrimitive)((RadControl)radDateTimeOfferRevDate).GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0)).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((RadMaskedEditBoxElement)((RadControl)radDateTimeOfferRevDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Text = "05-09-2019";
            ((RadMaskedEditBoxElement)((RadControl)radDateTimeOfferRevDate).GetChildAt(0).GetChildAt(2).GetChildAt(1)).Enabled = false;
            // 
            // radLabel20
            // 
            radLabel20.Location = new System.Drawing.Point(272, 198);
            radLabel20.Name = "radLabel20";
            radLabel20.Size = new System.Drawing.Size(79, 18);
            radLabel20.TabIndex = 53;
            radLabel20.Text = "Offer Rev Date";
            // 
            // radlblnquiryDate
            // 
            radlblnquiryDate.Location = new System.Drawing.Point(840, 57);
            radlblnquiryDate.Name = "radlblnquiryDate";
            radlblnquiryDate.Size = new System.Drawing.Size(72, 18);
            radlblnquiryDate.TabIndex = 28;
            radlblnquiryDate.Text = "Created Date";
            // 
            // radLabelCreatedby
            // 
            radLabelCreatedby.Location = new System.Drawing.Point(840, 24);
            radLabelCreatedby.Name = "radLabelCreatedby";
            radLabelCreatedby.Size = new System.Drawing.Size(60, 18);
            radLabelCreatedby.TabIndex = 17;
            radLabelCreatedby.Text = "Created By";
            // 
            // csTbOfferRevNo
            // 
            csTbOfferRevNo.DecimalAllowed = false;
            csTbOfferRevNo.Location = new System.Drawing.Point(371, 161);
            csTbOfferRevNo.MaxLength = 3;
            csTbOfferRevNo.Name = "csTbOfferRevNo";
            csTbOfferRevNo.negativeSign = null;
            csTbOfferRevNo.NumericEntry = false;
            csTbOfferRevNo.Size = new System.Drawing.Size(155, 20);
            csTbOfferRevNo.TabIndex = 10;
            csTbOfferRevNo.Text = "0";
            csTbOfferRevNo.TextChanged += csTbOfferRevNo_TextChanged;
            // 
            // radtxtCreatedby
            // 
            radtxtCreatedby.Enabled = false;
            radtxtCreatedby.Location = new System.Drawing.Point(925, 23);
            radtxtCreatedby.Name = "radtxtCreatedby";
            radtxtCreatedby.ReadOnly = true;
            radtxtCreatedby.Size = new System.Drawing.Size(155, 20);
            radtxtCreatedby.TabIndex = 102;
            // 
            // radLabel19
            // 
            radLabel19.Location = new System.Drawing.Point(272, 162);
            radLabel19.Name = "radLabel19";
            radLabel19.Size = new System.Drawing.Size(80, 18);
            radLabel19.TabIndex = 51;
            radLabel19.Text = "Project Rev No";
            // 
            // csddlOfferType
            // 
            csddlOfferType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
            csddlOfferType.Location = new System.Drawing.Point(371, 91);
            csddlOfferType.Name = "csddlOfferType";
            csddlOfferType.RootElement.StretchVertically = true;
            csddlOfferType.Size = new System.Drawing.Size(155, 20);
            csddlOfferType.TabIndex = 8;
            csddlOfferType.SelectedIndexChanged += csddlOfferType_SelectedIndexChanged;
            // 
            // radLabel18
            // 
            radLabel18.Location = new System.Drawing.Point(272, 92);
            radLabel18.Name = "radLabel18";
            radLabel18.Size = new System.Drawing.Size(59, 18);
            radLabel18.TabIndex = 49;
            radLabel18.Text = "Offer Type";
            // 
            // radTextBoxCustRef
            // 
            radTextBoxCustRef.AcceptsReturn = true;
            radTextBoxCustRef.Location = new System.Drawing.Point(94, 126);
            radTextBoxCustRef.MaxLength = 100;
            radTextBoxCustRef.Multiline = true;
            radTextBoxCustRef.Name = "radTextBoxCustRef";
            radTextBoxCustRef.Size = new System.Drawing.Size(155, 95);
            radTextBoxCustRef.TabIndex = 5;
            radTextBoxCustRef.TextChanged += radTextBoxCustRef_TextChanged;
            radTextBoxCustRef.KeyPress += radTextBoxCustRef_KeyPress;
            // 
            // radLabel16
            // 
            radLabel16.Location = new System.Drawing.Point(3, 125);
            radLabel16.Name = "radLabel16";
            radLabel16.Size = new System.Drawing.Size(72, 18);
            radLabel16.TabIndex = 45;
            radLabel16.Text = "Cust Enq Ref.";
        }
    }
}
