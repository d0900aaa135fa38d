using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Web;
using Microsoft.Reporting.WinForms;
using UOMConversion;

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : AL.Common.MDIChild
    {
        #region Properties
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyProject));
            this.radGroupBoxPricing = new Telerik.WinControls.UI.RadGroupBox();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.radPanelModifyProject = new Telerik.WinControls.UI.RadPanel();
            this.radPanelProject1 = new Telerik.WinControls.UI.RadPanel();
            this.radPageView_Project = new Telerik.WinControls.UI.RadPageView();
            this.ProjectInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPanelProject2 = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxPlantInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonAddProcess = new Telerik.WinControls.UI.RadButton();
            this.radButtonAddIndustry = new Telerik.WinControls.UI.RadButton();
            this.radLabelcountry = new Telerik.WinControls.UI.RadLabel();
            this.csddlcountry = new AL.Common.DraviNo.CsDropDown();
            this.radLabelRegion = new Telerik.WinControls.UI.RadLabel();
            this.CSddlRegion = new AL.Common.DraviNo.CsDropDown();
            this.radLabelindustry = new Telerik.WinControls.UI.RadLabel();
            this.radTxtboxotherprocess = new AL.DraviNo.CsTextbox();
            this.CSddlIndustry = new Telerik.WinControls.UI.RadDropDownList();
            this.radtxtboxotherindustry = new AL.DraviNo.CsTextbox();
            this.CSddlProcess = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelProcess = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonRepresentativeDet = new Telerik.WinControls.UI.RadButton();
            this.radddlRepName = new Telerik.WinControls.UI.RadDropDownList();
            this.radtxtAddress = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radlblAddress = new Telerik.WinControls.UI.RadLabel();
            this.radtxtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radlblEmail = new Telerik.WinControls.UI.RadLabel();
            this.radtxtRepPhone = new Telerik.WinControls.UI.RadTextBox();
            this.radlblPhone = new Telerik.WinControls.UI.RadLabel();
            this.radlblName = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxIndustryDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.radddlEndUser = new Telerik.WinControls.UI.RadDropDownList();
            this.radButtonAddEndUser = new Telerik.WinControls.UI.RadButton();
            this.csTextboxEPC = new AL.DraviNo.CsTextbox();
            this.radLabelEPCContractor = new Telerik.WinControls.UI.RadLabel();
            this.radLabelEndUser = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxcustomerDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.radButtonAddCustomer = new Telerik.WinControls.UI.RadButton();
            this.radlblcontactmailAst = new Telerik.WinControls.UI.RadLabel();
            this.csDropDownContactPerson = new Telerik.WinControls.UI.RadDropDownList();
            this.radTextCustPO = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.csTextboxContPhone = new AL.DraviNo.CsTextbox();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.csTextboxContEmail = new AL.DraviNo.CsTextbox();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.csTextboxVATNo = new AL.DraviNo.CsTextbox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radddlCustName = new Telerik.WinControls.UI.RadDropDownList();
            this.csddlCustcountry = new AL.Common.DraviNo.CsDropDown();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.csTextboxPincode = new AL.DraviNo.CsTextbox();
            this.radLabelPincode = new Telerik.WinControls.UI.RadLabel();
            this.csTextboxCity = new AL.DraviNo.CsTextbox();
            this.radLabelCity = new Telerik.WinControls.UI.RadLabel();
            this.radtxtboxcustaddress = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radlblcustomer = new Telerik.WinControls.UI.RadLabel();
            this.radLabelCustAddress = new Telerik.WinControls.UI.RadLabel();
            this.radtxtphone = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtCustEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelCustphone = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxProjectDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.radDrpProdType = new AL.Common.DraviNo.CsDropDown();
            this.radDrpUserHandling = new Telerik.WinControls.UI.RadDropDownList();
            this.radLblUsersHandling = new Telerik.WinControls.UI.RadLabel();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.csddlTypeofInquiry = new AL.Common.DraviNo.CsDropDown();
            this.radTbLines = new Telerik.WinControls.UI.RadTextBox();
            this.radTbQuantity = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.csDropDownSubType = new Telerik.WinControls.UI.RadDropDownList();
            this.radDateTimeModifiedDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radDateTimePicker_createDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxModifedBy = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxNotes = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimeStatusDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.CSddlQuoteStatus = new AL.Common.DraviNo.CsDropDown();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radTbRevisedBy = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimeOfferRevDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radlblnquiryDate = new Telerik.WinControls.UI.RadLabel();
            this.radLabelCreatedby = new Telerik.WinControls.UI.RadLabel();
            this.csTbOfferRevNo = new AL.DraviNo.CsTextbox();
            this.radtxtCreatedby = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.csddlOfferType = new AL.Common.DraviNo.CsDropDown();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxCustRef = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radlblofferAst = new Telerik.WinControls.UI.RadLabel();
            this.radlblofferNO = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerInquiryDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radlblDueDate = new Telerik.WinControls.UI.RadLabel();
            this.radlblQuotestatus = new Telerik.WinControls.UI.RadLabel();
            this.csTxtboxOfferNo = new AL.DraviNo.CsTextbox();
            this.csTxtboxInquiryNo = new AL.DraviNo.CsTextbox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radlblInquiryNo = new Telerik.WinControls.UI.RadLabel();
            this.radddlCurrency = new Telerik.WinControls.UI.RadDropDownList();
            this.radlblproject = new Telerik.WinControls.UI.RadLabel();
            this.radlblsubmissinDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerSubmissionDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radTxtproject = new Telerik.WinControls.UI.RadTextBox();
            this.radBtnCreateFolder = new Telerik.WinControls.UI.RadButton();
            this.ProjectPreferences = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageView2 = new Telerik.WinControls.UI.RadPageView();
            this.radPageEngineeringUnits = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblKPa = new Telerik.WinControls.UI.RadLabel();
            this.ddlDensity = new Telerik.WinControls.UI.RadDropDownList();
            this.lbldensity = new Telerik.WinControls.UI.RadLabel();
            this.lblKineticEnergy = new Telerik.WinControls.UI.RadLabel();
            this.ddlPressure = new Telerik.WinControls.UI.RadDropDownList();
            this.lblPressure = new Telerik.WinControls.UI.RadLabel();
            this.ddlVelocity = new Telerik.WinControls.UI.RadDropDownList();
            this.lblVelocity = new Telerik.WinControls.UI.RadLabel();
            this.lblViscosity = new Telerik.WinControls.UI.RadLabel();
            this.ddlTemperature = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlViscocity = new Telerik.WinControls.UI.RadDropDownList();
            this.lblTemperature = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblUnitSystem = new Telerik.WinControls.UI.RadLabel();
            this.ddlUnitSystem = new AL.Common.DraviNo.CsDropDown();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblGasFlowRate = new Telerik.WinControls.UI.RadLabel();
            this.ddlGasFlowRate = new Telerik.WinControls.UI.RadDropDownList();
            this.lblLiquidFLowRate = new Telerik.WinControls.UI.RadLabel();
            this.ddlLiquidFLowRate = new Telerik.WinControls.UI.RadDropDownList();
            this.radPageGlobalSizingParam = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel42 = new Telerik.WinControls.UI.RadLabel();
            this.ddlCavitatingVelocityUOM = new Telerik.WinControls.UI.RadDropDownList();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCavitatingVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtCavitatingVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.lbldBA2 = new Telerik.WinControls.UI.RadLabel();
            this.lbldBA1 = new Telerik.WinControls.UI.RadLabel();
            this.lblKPa2 = new Telerik.WinControls.UI.RadLabel();
            this.lblKPa1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.lblTolerance = new Telerik.WinControls.UI.RadLabel();
            this.lblLimit = new Telerik.WinControls.UI.RadLabel();
            this.lblKineticEnergyforcriticalflows = new Telerik.WinControls.UI.RadLabel();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.lblKineticEnergyforsubcriticalflows = new Telerik.WinControls.UI.RadLabel();
            this.lblFlashingVelocity = new Telerik.WinControls.UI.RadLabel();
            this.txtAdditionalAttenuation = new Telerik.WinControls.UI.RadTextBox();
            this.ddlFlashingVelocityUOM = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlLiquidVelocityUOM = new Telerik.WinControls.UI.RadDropDownList();
            this.txtKineticEnergyforcriticalflowsTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtKineticEnergyforsubcriticalflowsLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtKineticEnergyforsubcriticalflowsTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtKineticEnergyforcriticalflowsLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtFlashingVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtFlashingVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtLiquidVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtGasVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtGasVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtLiquidVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtMaximumAllowableNoise = new Telerik.WinControls.UI.RadTextBox();
            this.lblMaximumLiquidVelocity = new Telerik.WinControls.UI.RadLabel();
            this.radchkboxReducedTrimSize = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox10 = new Telerik.WinControls.UI.RadGroupBox();
            this.rdbtn80 = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbtn100 = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbtn90 = new Telerik.WinControls.UI.RadRadioButton();
            this.radPageViewProcessData = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBoxRenameServiceConditions = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox14 = new Telerik.WinControls.UI.RadGroupBox();
            this.csUnitValueAmbientMax = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueAmbientMinimum = new AL.Common.DraviNo.CsUnitValueInput1();
            this.radlblAmbientMax = new Telerik.WinControls.UI.RadLabel();
            this.radlblAmbientMin = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radChkboxDrvCondFifthHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondFourthHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondThirdHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondSecondHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondFirstHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radlblDrivingcond = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.ddlFluid = new Telerik.WinControls.UI.RadDropDownList();
            this.csUnitValueMaxDesignTemperature = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueMaxDesignPressure = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueMinDesignTemperature = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueMinDesignPressure = new AL.Common.DraviNo.CsUnitValueInput1();
            this.txtCond3 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtCond5 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtCond4 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtCond2 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtCond1 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewActuation = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblActuator = new Telerik.WinControls.UI.RadLabel();
            this.radlblValve = new Telerik.WinControls.UI.RadLabel();
            this.csddlActuator = new AL.Common.DraviNo.CsDropDown();
            this.csddlValve = new AL.Common.DraviNo.CsDropDown();
            this.radGroupBoxAct = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblActMaterial = new Telerik.WinControls.UI.RadLabel();
            this.lblFailDirection = new Telerik.WinControls.UI.RadLabel();
            this.ddlFailPosition = new Telerik.WinControls.UI.RadDropDownList();
            this.radtxtboxSpringSafetyFactor = new Telerik.WinControls.UI.RadTextBox();
            this.lblAvailableAirSupply = new Telerik.WinControls.UI.RadLabel();
            this.radtxtboxActSafetyFactor = new Telerik.WinControls.UI.RadTextBox();
            this.csUnitValueAvailableAirSupply = new AL.Common.DraviNo.CsUnitValueInput1();
            this.radlblSpringSafetyFac = new Telerik.WinControls.UI.RadLabel();
            this.csddlActMaterial = new AL.Common.DraviNo.CsDropDown();
            this.radlblActSafetyFac = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxValve = new Telerik.WinControls.UI.RadGroupBox();
            this.csddlTrimChar = new AL.Common.DraviNo.CsDropDown();
            this.radlblGasketMaterial = new Telerik.WinControls.UI.RadLabel();
            this.radlblTrimChar = new Telerik.WinControls.UI.RadLabel();
            this.radlblPackingMaterial = new Telerik.WinControls.UI.RadLabel();
            this.csddlRetainerType = new AL.Common.DraviNo.CsDropDown();
            this.radlblBodyMaterial = new Telerik.WinControls.UI.RadLabel();
            this.radlblRetainerType = new Telerik.WinControls.UI.RadLabel();
            this.csddlFlowDir = new AL.Common.DraviNo.CsDropDown();
            this.radlblFlowDir = new Telerik.WinControls.UI.RadLabel();
            this.csddlTrimType = new AL.Common.DraviNo.CsDropDown();
            this.radlblTrimType = new Telerik.WinControls.UI.RadLabel();
            this.csddlGasketMat = new AL.Common.DraviNo.CsDropDown();
            this.csddlBodyStyle = new AL.Common.DraviNo.CsDropDown();
            this.csddlPackingMat = new AL.Common.DraviNo.CsDropDown();
            this.radlblBodyStyle = new Telerik.WinControls.UI.RadLabel();
            this.csddlBodyMat = new AL.Common.DraviNo.CsDropDown();
            this.ddlProfileName = new Telerik.WinControls.UI.RadDropDownList();
            this.lblProfileName = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewPricing = new Telerik.WinControls.UI.RadPageViewPage();
            this.rdgroupboxActuator = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox9 = new Telerik.WinControls.UI.RadGroupBox();
            this.rgvProjectAdder = new Telerik.WinControls.UI.RadGridView();
            this.radGroupBox8 = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblPurchasingFactor = new Telerik.WinControls.UI.RadLabel();
            this.radtxtbxPurchasingFactor = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radBtnEditCommData = new Telerik.WinControls.UI.RadButton();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.radddlDeliveryTerms = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.radddlPaymentCond = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.radddlDeliveryTime = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.radddlWarranty = new Telerik.WinControls.UI.RadDropDownList();
            this.radddlBidValidity = new Telerik.WinControls.UI.RadDropDownList();
            this.radlblPONumber = new Telerik.WinControls.UI.RadLabel();
            this.txtPONumber = new Telerik.WinControls.UI.RadTextBox();
            this.radlblPODate = new Telerik.WinControls.UI.RadLabel();
            this.radDTPPODate = new Telerik.WinControls.UI.RadDateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxPricing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelModifyProject)).BeginInit();
            this.radPanelModifyProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelProject1)).BeginInit();
            this.radPanelProject1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView_Project)).BeginInit();
            this.radPageView_Project.SuspendLayout();
            this.ProjectInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelProject2)).BeginInit();
            this.radPanelProject2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxPlantInfo)).BeginInit();
            this.radGroupBoxPlantInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddIndustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelcountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlcountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelindustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtboxotherprocess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlIndustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxotherindustry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonRepresentativeDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlRepName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtRepPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxIndustryDetails)).BeginInit();
            this.radGroupBoxIndustryDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radddlEndUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddEndUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxEPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEPCContractor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEndUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxcustomerDetails)).BeginInit();
            this.radGroupBoxcustomerDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblcontactmailAst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csDropDownContactPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextCustPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxContPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxContEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxVATNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlCustName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlCustcountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxPincode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPincode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxcustaddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblcustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCustAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCustEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCustphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxProjectDetails)).BeginInit();
            this.radGroupBoxProjectDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDrpProdType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDrpUserHandling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblUsersHandling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTypeofInquiry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTbLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTbQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csDropDownSubType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimeModifiedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker_createDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxModifedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimeStatusDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlQuoteStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTbRevisedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimeOfferRevDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblnquiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCreatedby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTbOfferRevNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCreatedby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlOfferType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxCustRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblofferAst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblofferNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerInquiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblQuotestatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTxtboxOfferNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTxtboxInquiryNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblInquiryNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblproject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblsubmissinDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerSubmissionDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtproject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBtnCreateFolder)).BeginInit();
            this.ProjectPreferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).BeginInit();
            this.radPageView2.SuspendLayout();
            this.radPageEngineeringUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblKPa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKineticEnergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblViscosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlViscocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblUnitSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUnitSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblGasFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGasFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLiquidFLowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLiquidFLowRate)).BeginInit();
            this.radPageGlobalSizingParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).BeginInit();
            this.radGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCavitatingVelocityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCavitatingVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCavitatingVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldBA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbldBA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKPa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKPa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKineticEnergyforcriticalflows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblKineticEnergyforsubcriticalflows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFlashingVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalAttenuation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFlashingVelocityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLiquidVelocityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforcriticalflowsTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforsubcriticalflowsLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforsubcriticalflowsTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforcriticalflowsLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlashingVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlashingVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiquidVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGasVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGasVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiquidVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumAllowableNoise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaximumLiquidVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radchkboxReducedTrimSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox10)).BeginInit();
            this.radGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdbtn80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbtn100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbtn90)).BeginInit();
            this.radPageViewProcessData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxRenameServiceConditions)).BeginInit();
            this.radGroupBoxRenameServiceConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox14)).BeginInit();
            this.radGroupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAmbientMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAmbientMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondFifthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondFourthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondThirdHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondSecondHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondFirstHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDrivingcond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFluid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCond3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCond5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCond4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCond2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCond1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            this.radPageViewActuation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblActuator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlActuator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxAct)).BeginInit();
            this.radGroupBoxAct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblActMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFailDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFailPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxSpringSafetyFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvailableAirSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxActSafetyFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSpringSafetyFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlActMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblActSafetyFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxValve)).BeginInit();
            this.radGroupBoxValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTrimChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblGasketMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTrimChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPackingMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlRetainerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBodyMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRetainerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlFlowDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblFlowDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTrimType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTrimType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlGasketMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlBodyStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlPackingMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBodyStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlBodyMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfileName)).BeginInit();
            this.radPageViewPricing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgroupboxActuator)).BeginInit();
            this.rdgroupboxActuator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox9)).BeginInit();
            this.radGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvProjectAdder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvProjectAdder.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox8)).BeginInit();
            this.radGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPurchasingFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtbxPurchasingFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radBtnEditCommData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlDeliveryTerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlPaymentCond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlDeliveryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlWarranty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlBidValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPONumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPONumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPODate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDTPPODate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBoxPricing
            // 
            this.radGroupBoxPricing.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxPricing.HeaderText = "";
            this.radGroupBoxPricing.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxPricing.Name = "radGroupBoxPricing";
            this.radGroupBoxPricing.Size = new System.Drawing.Size(200, 100);
            this.radGroupBoxPricing.TabIndex = 0;
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Collapsed = true;
            this.radSplitContainer1.IsCleanUpTarget = true;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            // 
            // 
            // 
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(481, 118);
            this.radSplitContainer1.SplitterWidth = 4;
            this.radSplitContainer1.TabIndex = 0;
            this.radSplitContainer1.TabStop = false;
            // 
            // radPanelModifyProject
            // 
            this.radPanelModifyProject.Controls.Add(this.radPanelProject1);
            this.radPanelModifyProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelModifyProject.Location = new System.Drawing.Point(0, 0);
            this.radPanelModifyProject.Name = "radPanelModifyProject";
            this.radPanelModifyProject.Size = new System.Drawing.Size(1358, 612);
            this.radPanelModifyProject.TabIndex = 1;
            // 
            // radPanelProject1
            // 
            this.radPanelProject1.Controls.Add(this.radPageView_Project);
            this.radPanelProject1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelProject1.Location = new System.Drawing.Point(0, 0);
            this.radPanelProject1.Name = "radPanelProject1";
            this.radPanelProject1.Size = new System.Drawing.Size(1358, 612);
            this.radPanelProject1.TabIndex = 20;
            // 
            // radPageView_Project
            // 
            this.radPageView_Project.AutoScroll = true;
            this.radPageView_Project.Controls.Add(this.ProjectInfo);
            this.radPageView_Project.Controls.Add(this.ProjectPreferences);
            this.radPageView_Project.Controls.Add(this.radPageViewPricing);
            this.radPageView_Project.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView_Project.Location = new System.Drawing.Point(0, 0);
            this.radPageView_Project.Name = "radPageView_Project";
            this.radPageView_Project.SelectedPage = this.ProjectInfo;
            this.radPageView_Project.Size = new System.Drawing.Size(1358, 612);
            this.radPageView_Project.TabIndex = 0;
            this.radPageView_Project.Text = "radPageView1";
            // 
            // ProjectInfo
            // 
            this.ProjectInfo.Controls.Add(this.radPanelProject2);
            this.ProjectInfo.Location = new System.Drawing.Point(10, 37);
            this.ProjectInfo.Name = "ProjectInfo";
            this.ProjectInfo.Size = new System.Drawing.Size(1337, 564);
            this.ProjectInfo.Text = "Project Information";
            // 
            // radPanelProject2
            // 
            this.radPanelProject2.AutoScroll = true;
            this.radPanelProject2.Controls.Add(this.radGroupBoxPlantInfo);
            this.radPanelProject2.Controls.Add(this.radGroupBox2);
            this.radPanelProject2.Controls.Add(this.radGroupBoxIndustryDetails);
            this.radPanelProject2.Controls.Add(this.radGroupBoxcustomerDetails);
            this.radPanelProject2.Controls.Add(this.radGroupBoxProjectDetails);
            this.radPanelProject2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelProject2.Location = new System.Drawing.Point(0, 0);
            this.radPanelProject2.Name = "radPanelProject2";
            this.radPanelProject2.Size = new System.Drawing.Size(1337, 564);
            this.radPanelProject2.TabIndex = 23;
            // 
            // radGroupBoxPlantInfo
            // 
            this.radGroupBoxPlantInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxPlantInfo.Controls.Add(this.radButtonAddProcess);
            this.radGroupBoxPlantInfo.Controls.Add(this.radButtonAddIndustry);
            this.radGroupBoxPlantInfo.Controls.Add(this.radLabelcountry);
            this.radGroupBoxPlantInfo.Controls.Add(this.csddlcountry);
            this.radGroupBoxPlantInfo.Controls.Add(this.radLabelRegion);
            this.radGroupBoxPlantInfo.Controls.Add(this.CSddlRegion);
            this.radGroupBoxPlantInfo.Controls.Add(this.radLabelindustry);
            this.radGroupBoxPlantInfo.Controls.Add(this.radTxtboxotherprocess);
            this.radGroupBoxPlantInfo.Controls.Add(this.CSddlIndustry);
            this.radGroupBoxPlantInfo.Controls.Add(this.radtxtboxotherindustry);
            this.radGroupBoxPlantInfo.Controls.Add(this.CSddlProcess);
            this.radGroupBoxPlantInfo.Controls.Add(this.radLabelProcess);
            this.radGroupBoxPlantInfo.HeaderText = "Plant Information";
            this.radGroupBoxPlantInfo.Location = new System.Drawing.Point(1000, 237);
            this.radGroupBoxPlantInfo.Name = "radGroupBoxPlantInfo";
            this.radGroupBoxPlantInfo.Size = new System.Drawing.Size(425, 234);
            this.radGroupBoxPlantInfo.TabIndex = 42;
            this.radGroupBoxPlantInfo.Text = "Plant Information";
            // 
            // radButtonAddProcess
            // 
            this.radButtonAddProcess.Enabled = false;
            this.radButtonAddProcess.Image = ((System.Drawing.Image)(resources.GetObject("radButtonAddProcess.Image")));
            this.radButtonAddProcess.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAddProcess.Location = new System.Drawing.Point(245, 62);
            this.radButtonAddProcess.Name = "radButtonAddProcess";
            this.radButtonAddProcess.Size = new System.Drawing.Size(20, 22);
            this.radButtonAddProcess.TabIndex = 40;
            this.radButtonAddProcess.Click += new System.EventHandler(this.radButtonAddProcess_Click);
            // 
            // radButtonAddIndustry
            // 
            this.radButtonAddIndustry.Image = ((System.Drawing.Image)(resources.GetObject("radButtonAddIndustry.Image")));
            this.radButtonAddIndustry.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonAddIndustry.Location = new System.Drawing.Point(245, 27);
            this.radButtonAddIndustry.Name = "radButtonAddIndustry";
            this.radButtonAddIndustry.Size = new System.Drawing.Size(20, 22);
            this.radButtonAddIndustry.TabIndex = 39;
            this.radButtonAddIndustry.Click += new System.EventHandler(this.radButtonAddIndustry_Click);
            // 
            // radLabelcountry
            // 
            this.radLabelcountry.Location = new System.Drawing.Point(5, 102);
            this.radLabelcountry.Name = "radLabelcountry";
            this.radLabelcountry.Size = new System.Drawing.Size(46, 18);
            this.radLabelcountry.TabIndex = 25;
            this.radLabelcountry.Text = "Country";
            // 
            // csddlcountry
            // 
            this.csddlcountry.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlcountry.Location = new System.Drawing.Point(87, 102);
            this.csddlcountry.Name = "csddlcountry";
            // 
            // 
            // 
            this.csddlcountry.RootElement.StretchVertically = true;
            this.csddlcountry.Size = new System.Drawing.Size(155, 20);
            this.csddlcountry.TabIndex = 35;
            // 
            // radLabelRegion
            // 
            this.radLabelRegion.Location = new System.Drawing.Point(5, 136);
            this.radLabelRegion.Name = "radLabelRegion";
            this.radLabelRegion.Size = new System.Drawing.Size(41, 18);
            this.radLabelRegion.TabIndex = 5;
            this.radLabelRegion.Text = "Region";
            // 
            // CSddlRegion
            // 
            this.CSddlRegion.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.CSddlRegion.Enabled = false;
            this.CSddlRegion.Location = new System.Drawing.Point(87, 136);
            this.CSddlRegion.Name = "CSddlRegion";
            // 
            // 
            // 
            this.CSddlRegion.RootElement.StretchVertically = true;
            this.CSddlRegion.Size = new System.Drawing.Size(155, 20);
            this.CSddlRegion.TabIndex = 36;
            this.CSddlRegion.Text = "csDropDown3";
            this.CSddlRegion.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.CSddlRegion_SelectedIndexChanged);
            // 
            // radLabelindustry
            // 
            this.radLabelindustry.Location = new System.Drawing.Point(5, 28);
            this.radLabelindustry.Name = "radLabelindustry";
            this.radLabelindustry.Size = new System.Drawing.Size(47, 18);
            this.radLabelindustry.TabIndex = 3;
            this.radLabelindustry.Text = "Industry";
            // 
            // radTxtboxotherprocess
            // 
            this.radTxtboxotherprocess.DecimalAllowed = false;
            this.radTxtboxotherprocess.Location = new System.Drawing.Point(269, 64);
            this.radTxtboxotherprocess.MaxLength = 255;
            this.radTxtboxotherprocess.Name = "radTxtboxotherprocess";
            this.radTxtboxotherprocess.negativeSign = null;
            this.radTxtboxotherprocess.NumericEntry = false;
            this.radTxtboxotherprocess.Size = new System.Drawing.Size(155, 20);
            this.radTxtboxotherprocess.TabIndex = 34;
            // 
            // CSddlIndustry
            // 
            this.CSddlIndustry.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.CSddlIndustry.Location = new System.Drawing.Point(87, 28);
            this.CSddlIndustry.Name = "CSddlIndustry";
            // 
            // 
            // 
            this.CSddlIndustry.RootElement.StretchVertically = true;
            this.CSddlIndustry.Size = new System.Drawing.Size(155, 20);
            this.CSddlIndustry.TabIndex = 31;
            this.CSddlIndustry.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.CSddlIndustry_SelectedIndexChanged_1);
            // 
            // radtxtboxotherindustry
            // 
            this.radtxtboxotherindustry.DecimalAllowed = false;
            this.radtxtboxotherindustry.Location = new System.Drawing.Point(269, 28);
            this.radtxtboxotherindustry.MaxLength = 255;
            this.radtxtboxotherindustry.Name = "radtxtboxotherindustry";
            this.radtxtboxotherindustry.negativeSign = null;
            this.radtxtboxotherindustry.NumericEntry = false;
            this.radtxtboxotherindustry.Size = new System.Drawing.Size(155, 20);
            this.radtxtboxotherindustry.TabIndex = 32;
            // 
            // CSddlProcess
            // 
            this.CSddlProcess.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.CSddlProcess.Location = new System.Drawing.Point(87, 64);
            this.CSddlProcess.Name = "CSddlProcess";
            // 
            // 
            // 
            this.CSddlProcess.RootElement.StretchVertically = true;
            this.CSddlProcess.Size = new System.Drawing.Size(155, 20);
            this.CSddlProcess.TabIndex = 33;
            this.CSddlProcess.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.CSddlProcess_SelectedIndexChanged);
            // 
            // radLabelProcess
            // 
            this.radLabelProcess.Location = new System.Drawing.Point(5, 64);
            this.radLabelProcess.Name = "radLabelProcess";
            this.radLabelProcess.Size = new System.Drawing.Size(44, 18);
            this.radLabelProcess.TabIndex = 4;
            this.radLabelProcess.Text = "Process";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radButtonRepresentativeDet);
            this.radGroupBox2.Controls.Add(this.radddlRepName);
            this.radGroupBox2.Controls.Add(this.radtxtAddress);
            this.radGroupBox2.Controls.Add(this.radlblAddress);
            this.radGroupBox2.Controls.Add(this.radtxtEmail);
            this.radGroupBox2.Controls.Add(this.radlblEmail);
            this.radGroupBox2.Controls.Add(this.radtxtRepPhone);
            this.radGroupBox2.Controls.Add(this.radlblPhone);
            this.radGroupBox2.Controls.Add(this.radlblName);
            this.radGroupBox2.HeaderText = "Representative Details";
            this.radGroupBox2.Location = new System.Drawing.Point(0, 477);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(1320, 93);
            this.radGroupBox2.TabIndex = 73;
            this.radGroupBox2.Text = "Representative Details";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
        #endregion _region_properties

    }
}
