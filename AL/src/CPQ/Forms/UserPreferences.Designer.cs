namespace AL.CPQ.Forms
{
    public partial class UserPreferences : AL.Common.ModalForm
    {      
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblProfileName = new Telerik.WinControls.UI.RadLabel();
            this.ddlProfileName = new Telerik.WinControls.UI.RadDropDownList();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnHelp = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.btnSaveAs = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewRegionalSettings = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox9 = new Telerik.WinControls.UI.RadGroupBox();
            this.radddldefaultfilter = new Telerik.WinControls.UI.RadDropDownList();
            this.radlbldefaultfilter = new Telerik.WinControls.UI.RadLabel();
            this.radchkValidSpecoptions = new Telerik.WinControls.UI.RadCheckBox();
            this.ddlselectLang = new Telerik.WinControls.UI.RadDropDownList();
            this.pnlSaveAs = new Telerik.WinControls.UI.RadPanel();
            this.radlblProfilenameAsterisk = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.txtSaveAsProfileName = new Telerik.WinControls.UI.RadTextBox();
            this.lblSaveAsProfileName = new Telerik.WinControls.UI.RadLabel();
            this.CheckConfirmDelete = new Telerik.WinControls.UI.RadCheckBox();
            this.lblNote = new Telerik.WinControls.UI.RadLabel();
            this.ddlCurrency = new Telerik.WinControls.UI.RadDropDownList();
            this.lblCurrency = new Telerik.WinControls.UI.RadLabel();
            this.lblSelectLanguage = new Telerik.WinControls.UI.RadLabel();
            this.radPageEngineeringUnits = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox8 = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblUnitSystem = new Telerik.WinControls.UI.RadLabel();
            this.ddlUnitSystem = new AL.Common.DraviNo.CsDropDown();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblGasFlowRate = new Telerik.WinControls.UI.RadLabel();
            this.lblLiquidFLowRate = new Telerik.WinControls.UI.RadLabel();
            this.ddlGasFlowRate = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlLiquidFLowRate = new Telerik.WinControls.UI.RadDropDownList();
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
            this.radPageGlobalSizingParam = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.ddlCavitatingVelocityUOM = new Telerik.WinControls.UI.RadDropDownList();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGasVelocity = new System.Windows.Forms.Label();
            this.lblLiquidVelocity = new System.Windows.Forms.Label();
            this.ddlFlashingVelocityUOM = new Telerik.WinControls.UI.RadDropDownList();
            this.lblMach = new System.Windows.Forms.Label();
            this.lblKineticEnergyforcriticalflowsUOM = new System.Windows.Forms.Label();
            this.lblKineticEnergyforsubcriticalflowsUOM = new System.Windows.Forms.Label();
            this.lblAdditionalAttenuationUOM = new System.Windows.Forms.Label();
            this.lblMaximumAllowableNoiseUOM = new System.Windows.Forms.Label();
            this.lblMaximumAllowableNoise = new System.Windows.Forms.Label();
            this.txtAdditionalAttenuation = new Telerik.WinControls.UI.RadTextBox();
            this.lblAdditionalAttenuation = new System.Windows.Forms.Label();
            this.ddlLiquidVelocityUOM = new Telerik.WinControls.UI.RadDropDownList();
            this.txtKineticEnergyforcriticalflowsTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.lblKineticEnergyforsubcriticalflows = new System.Windows.Forms.Label();
            this.lblKineticEnergyforcriticalflows = new System.Windows.Forms.Label();
            this.lblMaxVelocityflashingfluids = new System.Windows.Forms.Label();
            this.txtKineticEnergyforsubcriticalflowsLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtFlashingVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtKineticEnergyforsubcriticalflowsTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtFlashingVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtKineticEnergyforcriticalflowsLimit = new Telerik.WinControls.UI.RadTextBox();
            this.lblVelocityToleranceflashingfluids = new System.Windows.Forms.Label();
            this.lblFlashingVelocity = new System.Windows.Forms.Label();
            this.txtLiquidVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtGasVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.radchkboxReducedTrimSize = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBoxopenlinear = new Telerik.WinControls.UI.RadGroupBox();
            this.rdbt80 = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbt90 = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbt100 = new Telerik.WinControls.UI.RadRadioButton();
            this.txtGasVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtLiquidVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtCavitatingVelocityLimit = new Telerik.WinControls.UI.RadTextBox();
            this.txtCavitatingVelocityTolerance = new Telerik.WinControls.UI.RadTextBox();
            this.txtMaximumAllowableNoise = new Telerik.WinControls.UI.RadTextBox();
            this.radPageViewProcessData = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBoxRenameServiceConditions = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox14 = new Telerik.WinControls.UI.RadGroupBox();
            this.csUnitValueAmbientMax = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueAmbientMinimum = new AL.Common.DraviNo.CsUnitValueInput1();
            this.radlblAmbientMax = new Telerik.WinControls.UI.RadLabel();
            this.radlblAmbientMin = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.txttenthHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtninthheading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtboxEighthheading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtSeventhheading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtSixthHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radChkboxDrvCondFifthHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondFourthHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondThirdHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondSecondHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radChkboxDrvCondFirstHeading = new Telerik.WinControls.UI.RadCheckBox();
            this.radlblDrivingcond = new Telerik.WinControls.UI.RadLabel();
            this.lblFluid = new Telerik.WinControls.UI.RadLabel();
            this.ddlFluid = new Telerik.WinControls.UI.RadDropDownList();
            this.csUnitValueMaxDesignTemperature = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueMaxDesignPressure = new AL.Common.DraviNo.CsUnitValueInput1();
            this.lblMaxDesignTemperature = new Telerik.WinControls.UI.RadLabel();
            this.csUnitValueMinDesignTemperature = new AL.Common.DraviNo.CsUnitValueInput1();
            this.csUnitValueMinDesignPressure = new AL.Common.DraviNo.CsUnitValueInput1();
            this.txtThirdHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtFifthHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtFourthHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtSecondHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtFirstHeading = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblMinDesignTemperature = new Telerik.WinControls.UI.RadLabel();
            this.lblThirdHeading = new Telerik.WinControls.UI.RadLabel();
            this.lblMinDesignPressure = new Telerik.WinControls.UI.RadLabel();
            this.lblMaxDesignPressure = new Telerik.WinControls.UI.RadLabel();
            this.lblSecondHeading = new Telerik.WinControls.UI.RadLabel();
            this.lblFirstHeading = new Telerik.WinControls.UI.RadLabel();
            this.lblFifthHeading = new Telerik.WinControls.UI.RadLabel();
            this.lblFourthHeading = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewActuation = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.radlblValve = new Telerik.WinControls.UI.RadLabel();
            this.radlblActuator = new Telerik.WinControls.UI.RadLabel();
            this.csddlValve = new AL.Common.DraviNo.CsDropDown();
            this.csddlActuator = new AL.Common.DraviNo.CsDropDown();
            this.radGroupBoxAct = new Telerik.WinControls.UI.RadGroupBox();
            this.radtxtboxSpringSafetyFactor = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtboxActSafetyFactor = new Telerik.WinControls.UI.RadTextBox();
            this.radlblActMaterial = new Telerik.WinControls.UI.RadLabel();
            this.lblFaildirection = new Telerik.WinControls.UI.RadLabel();
            this.ddlFailPosition = new Telerik.WinControls.UI.RadDropDownList();
            this.lblAvailableAirSupply = new Telerik.WinControls.UI.RadLabel();
            this.radlblSpringSafetyFac = new Telerik.WinControls.UI.RadLabel();
            this.csUnitValueAvailableAirSupply = new AL.Common.DraviNo.CsUnitValueInput1();
            this.radlblActSafetyFac = new Telerik.WinControls.UI.RadLabel();
            this.csddlActMaterial = new AL.Common.DraviNo.CsDropDown();
            this.radGroupBoxValve = new Telerik.WinControls.UI.RadGroupBox();
            this.csddlTrimChar = new AL.Common.DraviNo.CsDropDown();
            this.radlblTrimChar = new Telerik.WinControls.UI.RadLabel();
            this.csddlRetainerType = new AL.Common.DraviNo.CsDropDown();
            this.radlblRetainerType = new Telerik.WinControls.UI.RadLabel();
            this.csddlFlowDir = new AL.Common.DraviNo.CsDropDown();
            this.radlblFlowDir = new Telerik.WinControls.UI.RadLabel();
            this.csddlTrimType = new AL.Common.DraviNo.CsDropDown();
            this.radlblTrimType = new Telerik.WinControls.UI.RadLabel();
            this.csddlBodyStyle = new AL.Common.DraviNo.CsDropDown();
            this.radlblBodyStyle = new Telerik.WinControls.UI.RadLabel();
            this.radlblBodyMaterial = new Telerik.WinControls.UI.RadLabel();
            this.radlblGasketMaterial = new Telerik.WinControls.UI.RadLabel();
            this.csddlBodyMat = new AL.Common.DraviNo.CsDropDown();
            this.radlblPackingMaterial = new Telerik.WinControls.UI.RadLabel();
            this.csddlPackingMat = new AL.Common.DraviNo.CsDropDown();
            this.csddlGasketMat = new AL.Common.DraviNo.CsDropDown();
            this.radPagePersonalization = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox12 = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnRemoveAll = new Telerik.WinControls.UI.RadButton();
            this.radbtnRemove = new Telerik.WinControls.UI.RadButton();
            this.radbtnDown = new Telerik.WinControls.UI.RadButton();
            this.radbtnUp = new Telerik.WinControls.UI.RadButton();
            this.RadLineitemSelectedComp = new Telerik.WinControls.UI.RadGridView();
            this.RadLineitemAllComp = new Telerik.WinControls.UI.RadGridView();
            this.RadbtnAddAll = new Telerik.WinControls.UI.RadButton();
            this.radbtnAdd = new Telerik.WinControls.UI.RadButton();
            this.radPageViewPageGeneralDefaults = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox11 = new Telerik.WinControls.UI.RadGroupBox();
            this.csddlTypeofInquiry = new AL.Common.DraviNo.CsDropDown();
            this.radlblTypeofInquiry = new Telerik.WinControls.UI.RadLabel();
            this.PreparedByDefault = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtuserLastName = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtSignature = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtCheckedBy = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtApprovedBy = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.lblUserName = new Telerik.WinControls.UI.RadLabel();
            this.lblUserEmail = new Telerik.WinControls.UI.RadLabel();
            this.lblUserPhone = new Telerik.WinControls.UI.RadLabel();
            this.txtUserEmail = new Telerik.WinControls.UI.RadTextBoxControl();
            this.lblUserType = new Telerik.WinControls.UI.RadLabel();
            this.txtUserName = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtUserPhone = new Telerik.WinControls.UI.RadTextBoxControl();
            this.txtUserType = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radGroupBox13 = new Telerik.WinControls.UI.RadGroupBox();
            this.radtxtAddress = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radlblAddress = new Telerik.WinControls.UI.RadLabel();
            this.radtxtRepPhone = new Telerik.WinControls.UI.RadTextBox();
            this.radtxtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radlblPhone = new Telerik.WinControls.UI.RadLabel();
            this.radlblEmail = new Telerik.WinControls.UI.RadLabel();
            this.radtxtName = new Telerik.WinControls.UI.RadTextBox();
            this.radlblName = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox10 = new Telerik.WinControls.UI.RadGroupBox();
            this.csddlProjType = new AL.Common.DraviNo.CsDropDown();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.csddlManSite = new AL.Common.DraviNo.CsDropDown();
            this.radlblManSite = new Telerik.WinControls.UI.RadLabel();
            this.csddlCompanyname = new AL.Common.DraviNo.CsDropDown();
            this.radlblCompanyName = new Telerik.WinControls.UI.RadLabel();
            this.radPagePersonalizationCustom = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGridPersonalization = new Telerik.WinControls.UI.RadGridView();
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.radGroupBox15 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnBrowseReportPath = new Telerik.WinControls.UI.RadButton();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.txtReportDownloadPath = new Telerik.WinControls.UI.RadTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProfileName)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewRegionalSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox9)).BeginInit();
            this.radGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radddldefaultfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlbldefaultfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radchkValidSpecoptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlselectLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSaveAs)).BeginInit();
            this.pnlSaveAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblProfilenameAsterisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveAsProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSaveAsProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckConfirmDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectLanguage)).BeginInit();
            this.radPageEngineeringUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox8)).BeginInit();
            this.radGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblUnitSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUnitSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblGasFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLiquidFLowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGasFlowRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLiquidFLowRate)).BeginInit();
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
            this.radPageGlobalSizingParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).BeginInit();
            this.radGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCavitatingVelocityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFlashingVelocityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalAttenuation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLiquidVelocityUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforcriticalflowsTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforsubcriticalflowsLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlashingVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforsubcriticalflowsTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlashingVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKineticEnergyforcriticalflowsLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiquidVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGasVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radchkboxReducedTrimSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxopenlinear)).BeginInit();
            this.radGroupBoxopenlinear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdbt80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbt90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbt100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGasVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLiquidVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCavitatingVelocityLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCavitatingVelocityTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximumAllowableNoise)).BeginInit();
            this.radPageViewProcessData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxRenameServiceConditions)).BeginInit();
            this.radGroupBoxRenameServiceConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox14)).BeginInit();
            this.radGroupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAmbientMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAmbientMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttenthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtninthheading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtboxEighthheading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeventhheading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSixthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondFifthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondFourthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondThirdHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondSecondHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChkboxDrvCondFirstHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDrivingcond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFluid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFluid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxDesignTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFifthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFourthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinDesignTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblThirdHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinDesignPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxDesignPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecondHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFirstHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFifthHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFourthHeading)).BeginInit();
            this.radPageViewActuation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblActuator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlActuator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxAct)).BeginInit();
            this.radGroupBoxAct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxSpringSafetyFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxActSafetyFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblActMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFaildirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFailPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvailableAirSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblSpringSafetyFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblActSafetyFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlActMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxValve)).BeginInit();
            this.radGroupBoxValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTrimChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTrimChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlRetainerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRetainerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlFlowDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblFlowDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTrimType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTrimType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlBodyStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBodyStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblBodyMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblGasketMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlBodyMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPackingMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlPackingMat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlGasketMat)).BeginInit();
            this.radPagePersonalization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox12)).BeginInit();
            this.radGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnRemoveAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLineitemSelectedComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLineitemSelectedComp.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLineitemAllComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLineitemAllComp.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadbtnAddAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnAdd)).BeginInit();
            this.radPageViewPageGeneralDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox11)).BeginInit();
            this.radGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTypeofInquiry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTypeofInquiry)).BeginInit();
            this.PreparedByDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtuserLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprovedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox13)).BeginInit();
            this.radGroupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtRepPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox10)).BeginInit();
            this.radGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.csddlProjType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlManSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblManSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlCompanyname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblCompanyName)).BeginInit();
            this.radPagePersonalizationCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPersonalization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPersonalization.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox15)).BeginInit();
            this.radGroupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowseReportPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportDownloadPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProfileName
            // 
            this.lblProfileName.Location = new System.Drawing.Point(37, 3);
            this.lblProfileName.MaximumSize = new System.Drawing.Size(71, 20);
            this.lblProfileName.MinimumSize = new System.Drawing.Size(71, 20);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.RootElement.MaxSize = new System.Drawing.Size(71, 20);
            this.lblProfileName.RootElement.MinSize = new System.Drawing.Size(71, 20);
            this.lblProfileName.Size = new System.Drawing.Size(71, 20);
            this.lblProfileName.TabIndex = 1;
            this.lblProfileName.Text = "Profile Name";
            // 
            // ddlProfileName
            // 
            this.ddlProfileName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlProfileName.Location = new System.Drawing.Point(132, 3);
            this.ddlProfileName.Name = "ddlProfileName";
            this.ddlProfileName.Size = new System.Drawing.Size(110, 20);
            this.ddlProfileName.TabIndex = 1;
            this.ddlProfileName.Text = "Default Profile";
            this.ddlProfileName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlProfileName_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnApply);
            this.groupBox2.Controls.Add(this.btnHelp);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnSaveAs);
            this.groupBox2.Location = new System.Drawing.Point(3, 458);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(845, 42);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(542, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 24);
            this.btnDelete.TabIndex = 32;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(617, 12);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 24);
            this.btnApply.TabIndex = 33;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(769, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(70, 24);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.Visible = false;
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
            this.btnClose.Location = new System.Drawing.Point(693, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(466, 12);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(70, 24);
            this.btnSaveAs.TabIndex = 31;
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radPageView1);
            this.radGroupBox1.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.radGroupBox1.HeaderText = "User Defaults and Preferences";
            this.radGroupBox1.Location = new System.Drawing.Point(3, 29);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(1156, 430);
            this.radGroupBox1.TabIndex = 13;
            this.radGroupBox1.Text = "User Defaults and Preferences";
            this.radGroupBox1.Click += new System.EventHandler(this.UserPreferences_Load);
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewRegionalSettings);
            this.radPageView1.Controls.Add(this.radPageEngineeringUnits);
            this.radPageView1.Controls.Add(this.radPageGlobalSizingParam);
            this.radPageView1.Controls.Add(this.radPageViewProcessData);
            this.radPageView1.Controls.Add(this.radPageViewActuation);
            this.radPageView1.Controls.Add(this.radPagePersonalization);
            this.radPageView1.Controls.Add(this.radPageViewPageGeneralDefaults);
            this.radPageView1.Controls.Add(this.PreparedByDefault);
            this.radPageView1.Controls.Add(this.radPagePersonalizationCustom);
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView1.Location = new System.Drawing.Point(2, 18);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.PreparedByDefault;
            this.radPageView1.Size = new System.Drawing.Size(1152, 410);
            this.radPageView1.TabIndex = 51;
            this.radPageView1.Text = "radPageView1";
            this.radPageView1.ThemeName = "TelerikMetroBlue";
            this.radPageView1.ViewMode = Telerik.WinControls.UI.PageViewMode.Backstage;
            // 
            // radPageViewRegionalSettings
            // 
            this.radPageViewRegionalSettings.Controls.Add(this.radGroupBox9);
            this.radPageViewRegionalSettings.Location = new System.Drawing.Point(305, 4);
            this.radPageViewRegionalSettings.Name = "radPageViewRegionalSettings";
            this.radPageViewRegionalSettings.Size = new System.Drawing.Size(843, 402);
            this.radPageViewRegionalSettings.Text = "General Default";
            // 
            // radGroupBox9
            // 
            this.radGroupBox9.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox9.Controls.Add(this.radddldefaultfilter);
            this.radGroupBox9.Controls.Add(this.radlbldefaultfilter);
            this.radGroupBox9.Controls.Add(this.radchkValidSpecoptions);
            this.radGroupBox9.Controls.Add(this.ddlselectLang);
            this.radGroupBox9.Controls.Add(this.pnlSaveAs);
            this.radGroupBox9.Controls.Add(this.CheckConfirmDelete);
            this.radGroupBox9.Controls.Add(this.lblNote);
            this.radGroupBox9.Controls.Add(this.ddlCurrency);
            this.radGroupBox9.Controls.Add(this.lblCurrency);
            this.radGroupBox9.Controls.Add(this.lblSelectLanguage);
            this.radGroupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox9.HeaderText = "General Default";
            this.radGroupBox9.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox9.Name = "radGroupBox9";
            this.radGroupBox9.Size = new System.Drawing.Size(843, 402);
            this.radGroupBox9.TabIndex = 0;
            this.radGroupBox9.Text = "General Default";
            // 
            // radddldefaultfilter
            // 
            this.radddldefaultfilter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radddldefaultfilter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radddldefaultfilter.Location = new System.Drawing.Point(327, 109);
            this.radddldefaultfilter.Name = "radddldefaultfilter";
            this.radddldefaultfilter.Size = new System.Drawing.Size(110, 20);
            this.radddldefaultfilter.TabIndex = 27;
            // 
            // radlbldefaultfilter
            // 
            this.radlbldefaultfilter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlbldefaultfilter.Location = new System.Drawing.Point(183, 109);
            this.radlbldefaultfilter.MaximumSize = new System.Drawing.Size(73, 20);
            this.radlbldefaultfilter.MinimumSize = new System.Drawing.Size(51, 20);
            this.radlbldefaultfilter.Name = "radlbldefaultfilter";
            this.radlbldefaultfilter.RootElement.MaxSize = new System.Drawing.Size(73, 20);
            this.radlbldefaultfilter.RootElement.MinSize = new System.Drawing.Size(51, 20);
            this.radlbldefaultfilter.Size = new System.Drawing.Size(73, 20);
            this.radlbldefaultfilter.TabIndex = 28;
            this.radlbldefaultfilter.Text = "Filter Projects";
            // 
            // radchkValidSpecoptions
            // 
            this.radchkValidSpecoptions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radchkValidSpecoptions.Location = new System.Drawing.Point(183, 173);
            this.radchkValidSpecoptions.MaximumSize = new System.Drawing.Size(315, 20);
            this.radchkValidSpecoptions.MinimumSize = new System.Drawing.Size(315, 20);
            this.radchkValidSpecoptions.Name = "radchkValidSpecoptions";
            this.radchkValidSpecoptions.RootElement.MaxSize = new System.Drawing.Size(315, 20);
            this.radchkValidSpecoptions.RootElement.MinSize = new System.Drawing.Size(315, 20);
            this.radchkValidSpecoptions.Size = new System.Drawing.Size(315, 20);
            this.radchkValidSpecoptions.TabIndex = 26;
            this.radchkValidSpecoptions.Text = "Show valid spec values";
            // 
            // ddlselectLang
            // 
            this.ddlselectLang.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlselectLang.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlselectLang.Location = new System.Drawing.Point(327, 47);
            this.ddlselectLang.Name = "ddlselectLang";
            this.ddlselectLang.Size = new System.Drawing.Size(110, 20);
            this.ddlselectLang.TabIndex = 10;
            this.ddlselectLang.Text = "English";
            this.ddlselectLang.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlselectLang_SelectedIndexChanged);
            // 
            // pnlSaveAs
            // 
            this.pnlSaveAs.Controls.Add(this.radlblProfilenameAsterisk);
            this.pnlSaveAs.Controls.Add(this.btnCancel);
            this.pnlSaveAs.Controls.Add(this.btnOk);
            this.pnlSaveAs.Controls.Add(this.txtSaveAsProfileName);
            this.pnlSaveAs.Controls.Add(this.lblSaveAsProfileName);
            this.pnlSaveAs.Location = new System.Drawing.Point(198, 242);
            this.pnlSaveAs.Name = "pnlSaveAs";
            this.pnlSaveAs.Size = new System.Drawing.Size(317, 104);
            this.pnlSaveAs.TabIndex = 13;
            this.pnlSaveAs.Visible = false;
            // 
            // radlblProfilenameAsterisk
            // 
            this.radlblProfilenameAsterisk.ForeColor = System.Drawing.Color.Red;
            this.radlblProfilenameAsterisk.Location = new System.Drawing.Point(89, 24);
            this.radlblProfilenameAsterisk.Name = "radlblProfilenameAsterisk";
            this.radlblProfilenameAsterisk.Size = new System.Drawing.Size(11, 18);
            this.radlblProfilenameAsterisk.TabIndex = 4;
            this.radlblProfilenameAsterisk.Text = "*";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(204, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(116, 64);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(62, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            // 
            // txtSaveAsProfileName
            // 
            this.txtSaveAsProfileName.Location = new System.Drawing.Point(116, 24);
            this.txtSaveAsProfileName.MaxLength = 50;
            this.txtSaveAsProfileName.Name = "txtSaveAsProfileName";
            this.txtSaveAsProfileName.Size = new System.Drawing.Size(166, 20);
            this.txtSaveAsProfileName.TabIndex = 1;
            // 
            // lblSaveAsProfileName
            // 
            this.lblSaveAsProfileName.Location = new System.Drawing.Point(12, 26);
            this.lblSaveAsProfileName.Name = "lblSaveAsProfileName";
            this.lblSaveAsProfileName.Size = new System.Drawing.Size(71, 18);
            this.lblSaveAsProfileName.TabIndex = 0;
            this.lblSaveAsProfileName.Text = "Profile Name";
            // 
            // CheckConfirmDelete
            // 
            this.CheckConfirmDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckConfirmDelete.Location = new System.Drawing.Point(183, 141);
            this.CheckConfirmDelete.MaximumSize = new System.Drawing.Size(315, 20);
            this.CheckConfirmDelete.MinimumSize = new System.Drawing.Size(315, 20);
            this.CheckConfirmDelete.Name = "CheckConfirmDelete";
            this.CheckConfirmDelete.RootElement.MaxSize = new System.Drawing.Size(315, 20);
            this.CheckConfirmDelete.RootElement.MinSize = new System.Drawing.Size(315, 20);
            this.CheckConfirmDelete.Size = new System.Drawing.Size(315, 20);
            this.CheckConfirmDelete.TabIndex = 12;
            this.CheckConfirmDelete.Text = "Show confirmation message before delete.";
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblNote.Location = new System.Drawing.Point(183, 205);
            this.lblNote.MaximumSize = new System.Drawing.Size(450, 20);
            this.lblNote.MinimumSize = new System.Drawing.Size(315, 20);
            this.lblNote.Name = "lblNote";
            this.lblNote.RootElement.MaxSize = new System.Drawing.Size(450, 20);
            this.lblNote.RootElement.MinSize = new System.Drawing.Size(315, 20);
            this.lblNote.Size = new System.Drawing.Size(439, 20);
            this.lblNote.TabIndex = 25;
            this.lblNote.Text = "Note : Application needs to restart in order to apply selected User Interface Lan" +
                "guage .";
            // 
            // ddlCurrency
            // 
            this.ddlCurrency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCurrency.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddlCurrency.Location = new System.Drawing.Point(327, 77);
            this.ddlCurrency.Name = "ddlCurrency";
            this.ddlCurrency.Size = new System.Drawing.Size(110, 20);
            this.ddlCurrency.TabIndex = 11;
            this.ddlCurrency.Text = "Euro";
            this.ddlCurrency.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCurrency_SelectedIndexChanged);
            this.ddlCurrency.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.ddlCurrency_VisualListItemFormatting);
            this.ddlCurrency.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.ddlCurrency_ToolTipTextNeeded);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCurrency.Location = new System.Drawing.Point(183, 77);
            this.lblCurrency.MaximumSize = new System.Drawing.Size(51, 20);
            this.lblCurrency.MinimumSize = new System.Drawing.Size(51, 20);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.RootElement.MaxSize = new System.Drawing.Size(51, 20);
            this.lblCurrency.RootElement.MinSize = new System.Drawing.Size(51, 20);
            this.lblCurrency.Size = new System.Drawing.Size(51, 20);
            this.lblCurrency.TabIndex = 23;
            this.lblCurrency.Text = "Currency";
            // 
            // lblSelectLanguage
            // 
            this.lblSelectLanguage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSelectLanguage.Location = new System.Drawing.Point(183, 47);
            this.lblSelectLanguage.MaximumSize = new System.Drawing.Size(127, 20);
            this.lblSelectLanguage.MinimumSize = new System.Drawing.Size(127, 20);
            this.lblSelectLanguage.Name = "lblSelectLanguage";
            this.lblSelectLanguage.RootElement.MaxSize = new System.Drawing.Size(127, 20);
            this.lblSelectLanguage.RootElement.MinSize = new System.Drawing.Size(127, 20);
            this.lblSelectLanguage.Size = new System.Drawing.Size(127, 20);
            this.lblSelectLanguage.TabIndex = 21;
            this.lblSelectLanguage.Text = "User Interface Language";
            // 
            // radPageEngineeringUnits
            // 
            this.radPageEngineeringUnits.Controls.Add(this.radGroupBox8);
            this.radPageEngineeringUnits.Location = new System.Drawing.Point(305, 4);
            this.radPageEngineeringUnits.Name = "radPageEngineeringUnits";
            this.radPageEngineeringUnits.Size = new System.Drawing.Size(843, 402);
            this.radPageEngineeringUnits.Text = "Engineering Units";
            // 
            // radGroupBox8
            // 
            this.radGroupBox8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox8.Controls.Add(this.radlblUnitSystem);
            this.radGroupBox8.Controls.Add(this.ddlUnitSystem);
            this.radGroupBox8.Controls.Add(this.radGroupBox3);
            this.radGroupBox8.Controls.Add(this.radGroupBox5);
            this.radGroupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox8.HeaderText = "Engineering Units";
            this.radGroupBox8.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox8.Name = "radGroupBox8";
            this.radGroupBox8.Size = new System.Drawing.Size(843, 402);
            this.radGroupBox8.TabIndex = 0;
            this.radGroupBox8.Text = "Engineering Units";
            // 
            // radlblUnitSystem
            // 
            this.radlblUnitSystem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblUnitSystem.Location = new System.Drawing.Point(157, 21);
            this.radlblUnitSystem.MaximumSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.MinimumSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.Name = "radlblUnitSystem";
            this.radlblUnitSystem.RootElement.MaxSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.RootElement.MinSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.Size = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.TabIndex = 53;
            this.radlblUnitSystem.Text = "Unit System";
            // 
            // ddlUnitSystem
            // 
            this.ddlUnitSystem.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlUnitSystem.Location = new System.Drawing.Point(279, 21);

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
