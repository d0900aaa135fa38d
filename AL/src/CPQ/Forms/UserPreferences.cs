/*
 * Builds the user preferences dialog. The constructor creates a preferences business object in
 * edit mode for the logged-in user and loads it. It then fills the drop-downs on the tabbed pages
 * from lookup tables, enum values or small tables built in code. Once the lists are bound, it
 * records the active profile's id and runs the company, project type, default filter and profile
 * binding steps. Finally it hides three tabs, and shows the custom personalization tab only when a
 * shared flag is set. The private preferences field and the public BaseBL field refer to the same
 * object, so both see the same loaded state.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DL;
using BL;
using BL.CPQ;
using Shared;
using AL.Common;
using AL.Common.DraviNo;
using BL.Common;
using System.Diagnostics;
using AL.CPQ.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace AL.CPQ.Forms
{
    public partial class UserPreferences : ModalForm
    {

        #region Declaration

        /// <summary>
        /// Starts as an empty table rather than null, so code that reads it before it is filled
        /// finds zero rows instead of throwing.
        /// </summary>
        private DataTable dtProfileName = new DataTable();
        private DataTable dtPersonalization = new DataTable();
        private DataTable dtActivePreferencegrid = new DataTable();
        /// <summary>
        /// Field initializers run before the constructor body, so this object already exists when
        /// the constructor assigns it to BaseBL and calls Load. It is created in edit mode for the
        /// logged-in user id, and its last argument is zero.
        /// </summary>
        private UserPreferencesBL UserPreferencesBL = new UserPreferencesBL(CommonShared.FormMode.Edit, Shared.CommonShared.LoginUserId, 0);
        /// <summary>
        /// Public reference to the same object as the private preferences field. A caller holding
        /// the form can reach the loaded business object through this base type without knowing the
        /// concrete class.
        /// </summary>
        public BaseBL BaseBL;

        public UserPreferencesPersonalization UserPreferencesPersonalization;
        public int ProfileID;
        public int UserID;
        /// <summary>
        /// Holds the active profile's id as it was when the constructor ran. It is taken before
        /// GetActiveProfile and BindProfile, so it keeps that value whatever those calls do later.
        /// </summary>
        private int hiddenProfileId;
        private bool RefreshProjGridforDefaultFilter;
        /// <summary>
        /// Copied from the business object after Load, so it reflects the mode the object ended up
        /// in, not only the edit mode passed when it was created.
        /// </summary>
        public Shared.CommonShared.FormMode formMode;
        public string name = "Sam";
        private Hashtable hashTbl;
        public string profile = null;
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than held per
        /// dialog.
        /// </summary>
        private static int profileID;
        private bool checkUnitSystemChange;

        /// <summary>
        /// Container for designer-created components. Like the control fields below it has no
        /// initializer, so every control stays null until InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RadLabel lblProfileName;
        private RadDropDownList ddlProfileName;
        private System.Windows.Forms.GroupBox groupBox2;
        private RadGroupBox radGroupBox1;
        private RadPageView radPageView1;
        private RadPageViewPage PreparedByDefault;
        private RadGroupBox radGroupBox2;
        private RadLabel lblUserEmail;
        private RadLabel lblUserType;
        private RadLabel lblUserPhone;
        private RadTextBoxControl txtUserEmail;
        private RadTextBoxControl txtUserName;
        private RadLabel lblUserName;
        private RadTextBoxControl txtUserPhone;
        private RadTextBoxControl txtUserType;
        private RadPageViewPage radPageViewActuation;
        private RadGroupBox radGroupBox6;
        private RadLabel lblAvailableAirSupply;
        private RadDropDownList ddlFailPosition;
        private RadLabel lblFaildirection;
        private RadPageViewPage radPageViewProcessData;
        private RadGroupBox radGroupBoxRenameServiceConditions;
        private RadTextBoxControl txtThirdHeading;
        private RadLabel lblThirdHeading;
        private RadLabel lblMinDesignPressure;
        private RadLabel lblMaxDesignPressure;
        private RadLabel lblMinDesignTemperature;
        private RadLabel lblMaxDesignTemperature;
        private RadDropDownList ddlFluid;
        private RadLabel lblFluid;
        private RadTextBoxControl txtFifthHeading;
        private RadLabel lblSecondHeading;
        private RadLabel lblFirstHeading;
        private RadTextBoxControl txtFourthHeading;
        private RadLabel lblFifthHeading;
        private RadTextBoxControl txtSecondHeading;
        private RadLabel lblFourthHeading;
        private RadTextBoxControl txtFirstHeading;
        private RadPageViewPage radPageGlobalSizingParam;
        private RadGroupBox radGroupBox7;
        private RadPageViewPage radPageEngineeringUnits;
        private RadGroupBox radGroupBox5;
        private RadDropDownList ddlPressure;
        private RadLabel lblPressure;
        private RadDropDownList ddlVelocity;
        private RadLabel lblVelocity;
        private RadLabel lblViscosity;
        private RadDropDownList ddlTemperature;
        private RadDropDownList ddlViscocity;
        private RadLabel lblTemperature;
        private RadGroupBox radGroupBox8;
        private RadDropDownList ddlGasFlowRate;
        private RadLabel lblGasFlowRate;
        private RadDropDownList ddlLiquidFLowRate;
        private RadLabel lblLiquidFLowRate;
        private RadPageViewPage radPageViewRegionalSettings;
        private RadGroupBox radGroupBox9;
        private RadCheckBox CheckConfirmDelete;
        private RadLabel lblNote;
        private RadDropDownList ddlCurrency;
        private RadLabel lblCurrency;
        private RadDropDownList ddlselectLang;
        private RadLabel lblSelectLanguage;
        private RadButton btnSave;
        private RadButton btnClose;
        private RadButton btnSaveAs;
        private RadButton btnHelp;
        private RadButton btnApply;
        private RadButton btnDelete;
        private CsUnitValueInput1 csUnitValueMinDesignPressure;
        private CsUnitValueInput1 csUnitValueMaxDesignPressure;
        private CsUnitValueInput1 csUnitValueMaxDesignTemperature;
        private CsUnitValueInput1 csUnitValueMinDesignTemperature;
        private CsUnitValueInput1 csUnitValueAvailableAirSupply;
        private RadRadioButton rdbt100;
        private RadRadioButton rdbt90;
        private RadTextBox txtMaximumAllowableNoise;
        private RadTextBox txtLiquidVelocityLimit;
        private RadTextBox txtCavitatingVelocityLimit;
        private RadTextBox txtCavitatingVelocityTolerance;
        private RadGroupBox radGroupBoxopenlinear;
        private RadRadioButton rdbt80;
        private RadPageViewPage radPageViewPageGeneralDefaults;
        private RadGroupBox radGroupBox11;
        private RadLabel radlblSpringSafetyFac;
        private RadLabel radlblActSafetyFac;
        private RadCheckBox radchkboxReducedTrimSize;
        private RadTextBox radtxtboxSpringSafetyFactor;
        private RadTextBox radtxtboxActSafetyFactor;
        private RadCheckBox radChkboxDrvCondFifthHeading;
        private RadCheckBox radChkboxDrvCondFourthHeading;
        private RadCheckBox radChkboxDrvCondThirdHeading;
        private RadCheckBox radChkboxDrvCondSecondHeading;
        private RadCheckBox radChkboxDrvCondFirstHeading;
        private RadTextBoxControl txttenthHeading;
        private RadTextBoxControl txtninthheading;
        private RadTextBoxControl txtboxEighthheading;
        private RadTextBoxControl txtSeventhheading;
        private RadTextBoxControl txtSixthHeading;
        private RadLabel radlblDrivingcond;
        private CsDropDown csddlGasketMat;
        private RadLabel radlblGasketMaterial;
        private CsDropDown csddlPackingMat;
        private RadLabel radlblPackingMaterial;
        private CsDropDown csddlBodyMat;
        private RadLabel radlblBodyMaterial;
        private CsDropDown csddlActMaterial;
        private RadLabel radlblActMaterial;
        private CsDropDown csddlTypeofInquiry;
        private RadLabel radlblTypeofInquiry;
        private RadLabel radlblUnitSystem;
        private RadGroupBox radGroupBox3;
        private CsDropDown ddlUnitSystem;
        private RadPageViewPage radPagePersonalization;
        private RadGroupBox radGroupBox12;
        private RadButton radbtnRemoveAll;
        private RadButton radbtnRemove;
        private RadButton radbtnDown;
        private RadButton radbtnUp;
        private RadGridView RadLineitemSelectedComp;
        private RadGridView RadLineitemAllComp;
        private RadButton RadbtnAddAll;
        private RadButton radbtnAdd;
        private RadGroupBox radGroupBoxValve;
        private RadGroupBox radGroupBoxAct;
        private CsDropDown csddlActuator;
        private RadLabel radlblActuator;
        private CsDropDown csddlValve;
        private RadLabel radlblValve;
        private CsDropDown csddlTrimChar;
        private RadLabel radlblTrimChar;
        private CsDropDown csddlRetainerType;
        private RadLabel radlblRetainerType;
        private CsDropDown csddlFlowDir;
        private RadLabel radlblFlowDir;
        private CsDropDown csddlTrimType;
        private RadLabel radlblTrimType;
        private CsDropDown csddlBodyStyle;
        private RadLabel radlblBodyStyle;
        private RadGroupBox radGroupBox10;
        private RadGroupBox radGroupBox4;
        private RadGroupBox radGroupBox13;
        private CsDropDown csddlManSite;
        private RadLabel radlblManSite;
        private CsDropDown csddlCompanyname;
        private RadLabel radlblCompanyName;
        private RadTextBox radtxtEmail;
        private RadLabel radlblEmail;
        private RadTextBox radtxtName;
        private RadLabel radlblName;
        private RadTextBoxControl radtxtAddress;
        private RadLabel radlblAddress;
        private RadTextBox radtxtRepPhone;
        private RadLabel radlblPhone;
        private CsDropDown csddlProjType;
        private RadLabel radLabel1;
        private RadGroupBox radGroupBox14;
        private CsUnitValueInput1 csUnitValueAmbientMax;
        private CsUnitValueInput1 csUnitValueAmbientMinimum;
        private RadLabel radlblAmbientMax;
        private RadLabel radlblAmbientMin;
        private RadTextBox radTextBox1;
        private RadTextBox radTextBox2;
        private RadPanel pnlSaveAs;
        private RadLabel radlblProfilenameAsterisk;
        private RadButton btnCancel;
        private RadButton btnOk;
        private RadTextBox txtSaveAsProfileName;
        private RadLabel lblSaveAsProfileName;
        private RadThemeManager radThemeManager1;
        private RadLabel lblKineticEnergy;
        private System.Windows.Forms.Label lblFlashingVelocity;
        private RadTextBox txtKineticEnergyforcriticalflowsLimit;
        private System.Windows.Forms.Label lblVelocityToleranceflashingfluids;
        private System.Windows.Forms.Label lblKineticEnergyforcriticalflows;
        private System.Windows.Forms.Label lblMaxVelocityflashingfluids;
        private RadTextBox txtKineticEnergyforsubcriticalflowsLimit;
        private RadTextBox txtFlashingVelocityTolerance;
        private RadTextBox txtKineticEnergyforsubcriticalflowsTolerance;
        private RadTextBox txtFlashingVelocityLimit;
        private System.Windows.Forms.Label lblKineticEnergyforsubcriticalflows;
        private RadTextBox txtKineticEnergyforcriticalflowsTolerance;
        private RadTextBox txtLiquidVelocityTolerance;
        private RadTextBox txtGasVelocityTolerance;
        private RadTextBox txtGasVelocityLimit;
        private RadTextBoxControl txtuserLastName;
        private RadTextBoxControl txtPassword;
        private RadTextBoxControl txtSignature;
        private RadTextBoxControl txtCheckedBy;
        private RadTextBoxControl txtApprovedBy;
        private RadLabel radLabel6;
        private RadLabel radLabel5;
        private RadLabel radLabel4;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadTextBox txtAdditionalAttenuation;
        private System.Windows.Forms.Label lblAdditionalAttenuation;
        private System.Windows.Forms.Label lblMaximumAllowableNoise;
        private RadDropDownList ddlLiquidVelocityUOM;
        private System.Windows.Forms.Label lblKineticEnergyforcriticalflowsUOM;
        private System.Windows.Forms.Label lblKineticEnergyforsubcriticalflowsUOM;
        private System.Windows.Forms.Label lblAdditionalAttenuationUOM;
        private System.Windows.Forms.Label lblMaximumAllowableNoiseUOM;
        private System.Windows.Forms.Label lblMach;
        private RadDropDownList ddlDensity;
        private RadLabel lbldensity;
        private RadLabel lblKPa;
        private RadDropDownList ddlFlashingVelocityUOM;
        private System.Windows.Forms.Label lblGasVelocity;
        private System.Windows.Forms.Label lblLiquidVelocity;
        private RadPageViewPage radPagePersonalizationCustom;
        private RadGridView radGridPersonalization;
        private System.Windows.Forms.Label label1;
        private RadDropDownList ddlCavitatingVelocityUOM;
        private RadCheckBox radchkValidSpecoptions;
        private RadDropDownList radddldefaultfilter;
        private RadLabel radlbldefaultfilter;
        private RadGroupBox radGroupBox15;
        private RadButton btnBrowseReportPath;
        private RadLabel radLabel8;
        private RadTextBoxControl txtReportDownloadPath;

        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters here. The business object loads first. The controls are
        /// created next, and every binding step works on those controls, so it must come after
        /// InitializeComponent. The profile steps run only after all drop-downs have their items.
        /// </summary>
        public UserPreferences()
        {

            BaseBL = UserPreferencesBL;
            // Loads the preferences through the base reference. The form mode is read only after
            // this call, so that it reflects what Load set up.
            BaseBL.Load();
            formMode = UserPreferencesBL.FormMode;
            // All control fields are null before this line. Moving any of the binding lines that
            // follow above it would make them throw on a null control.
            InitializeComponent();
            FillUnits();

            // The value member is set before the data source, so the list already knows which
            // column to use for values when it binds.
            ddlUnitSystem.ValueMember = "UnitsType";
            ddlUnitSystem.DataSource = BL.CPQ.CommonBL.GetUnitSystem();

            // Add fluids to the fluid dropdown in "Process Data"

            ddlFluid.DisplayMember = "FluidName";
            ddlFluid.ValueMember = "FluidID";
            // Fills the fluid list on the process data page. Each item shows the FluidName column
            // and carries the FluidID column as its value.
            ddlFluid.DataSource = BL.CPQ.CommonBL.BindFluidDDL_ForPreferences();

            BindLanguage();

            // Currency
            ddlCurrency.DataSource = BL.CPQ.CommonBL.GetCurrecyDetails();
            // Here the display and value members are set after the data source is assigned, unlike
            // the unit system and fluid lists above.
            ddlCurrency.DisplayMember = "CurrencyCode";
            ddlCurrency.ValueMember = "ID";

            // Add Project Types to the dropdown
            Array arrProductTypes = Enum.GetValues(typeof(CommonShared.ProjectType));
            // Each enum member becomes one item, with its name as the text and its integer as the
            // value. For example, a member whose value is 2 shows its name and yields 2 as the
            // selected value. Adding a member to the enum adds an item here with no other change.
            foreach (CommonShared.ProjectType enmor in arrProductTypes)
            {
                csddlTypeofInquiry.Items.Add(new RadListDataItem(enmor.ToString(), (int)enmor));
            }

            // These empty tables are replaced by the lookup results below. Only the three material
            // tables get an extra blank row.
            DataTable dtBodyMaterials = new DataTable();
            DataTable dtPackingMaterials = new DataTable();
            DataTable dtGasketMaterials = new DataTable();
            DataTable dtBodyStyle = new DataTable();
            DataTable dtTrimType = new DataTable();
            DataTable dtFlowDirection = new DataTable();
            DataTable dtRetainerType = new DataTable();
            DataTable dtTrimCharacteristic = new DataTable();


            #region Drop-down select for radpageview1              
            // Every validity lookup on this page uses the same product as its second argument, so
            // the options shown are the ones valid for that product. The actuator material list is
            // the one exception.
            dtBodyMaterials = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.ValveActuatorAttr.BodyMaterial, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            // NewRow takes its columns from the lookup result. Only ValueID is set, so the row's
            // other columns stay DBNull and the row shows as a blank entry.
            DataRow emptyRowBody = dtBodyMaterials.NewRow();
            emptyRowBody["ValueID"] = 0;
            // Rows.Add appends the row, so the blank choice with value 0 sits after all the real
            // materials. A stored value of 0 can then be shown as no selection. The packing and
            // gasket tables below get the same kind of row.
            dtBodyMaterials.Rows.Add(emptyRowBody);


            dtPackingMaterials = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.PackingMatrial, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            // Add empty row
            DataRow emptyRowPacking = dtPackingMaterials.NewRow();
            emptyRowPacking["ValueID"] = 0;
            dtPackingMaterials.Rows.Add(emptyRowPacking);

            dtGasketMaterials = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.GasketMatrial, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            DataRow emptyRowGasket = dtGasketMaterials.NewRow();
            emptyRowGasket["ValueID"] = 0;
            dtGasketMaterials.Rows.Add(emptyRowGasket);

            // Body style, trim type, flow direction, retainer type and trim characteristic get no
            // blank row. Their lists hold only the values the lookup returns.
            dtBodyStyle = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.BodyStyle, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            dtTrimType = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.TrimCharacter, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            dtFlowDirection = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.FlowDirection, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            dtRetainerType = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.InnerValveassembly, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            dtTrimCharacteristic = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.PortDesign, (int)CommonShared.Product.ISAT88SizeSelectionUS);
            // Built in code, not loaded from the database. It holds exactly four valve products,
            // each row pairing the product's integer value with the product itself for display.
            DataTable dtValveProducts = new DataTable();
            dtValveProducts.Columns.Add("ValueId", typeof(int));
            dtValveProducts.Columns.Add("ValueName", typeof(string));
            dtValveProducts.Rows.Add(new object[] { (int)CommonShared.Product.ISAT88SizeSelectionUS, CommonShared.Product.ISAT88SizeSelectionUS });
            dtValveProducts.Rows.Add(new object[] { (int)CommonShared.Product.ISAT150SizeSelectionUS, CommonShared.Product.ISAT150SizeSelectionUS });
            dtValveProducts.Rows.Add(new object[] { (int)CommonShared.Product.DSAT, CommonShared.Product.DSAT });
            dtValveProducts.Rows.Add(new object[] { (int)CommonShared.Product.ISAT89SizeSelectionUS, CommonShared.Product.ISAT89SizeSelectionUS });


            // Built in code with exactly two actuator products, in the same two-column layout as
            // the valve table.
            DataTable dtActuators = new DataTable();
            dtActuators.Columns.Add("ValueId", typeof(int));
            dtActuators.Columns.Add("ValueName", typeof(string));
            dtActuators.Rows.Add(new object[] { (int)CommonShared.Product.Actuator_Desktop, CommonShared.Product.Actuator_Desktop });
            dtActuators.Rows.Add(new object[] { (int)CommonShared.Product.ActuatorOnlyWeb, CommonShared.Product.ActuatorOnlyWeb });

            csddlBodyMat.ValueMember = "ValueID";
            // Binding assigns the data source after the value member is set, the same pattern used
            // for each drop-down below.
            csddlBodyMat.DataSource = dtBodyMaterials;

            csddlGasketMat.ValueMember = "ValueID";
            csddlGasketMat.DataSource = dtGasketMaterials;

            csddlPackingMat.ValueMember = "ValueID";
            csddlPackingMat.DataSource = dtPackingMaterials;

            csddlBodyStyle.ValueMember = "ValueID";
            csddlBodyStyle.DataSource = dtBodyStyle;

            csddlTrimType.ValueMember = "ValueID";
            csddlTrimType.DataSource = dtTrimType;

            csddlFlowDir.ValueMember = "ValueID";
            csddlFlowDir.DataSource = dtFlowDirection;

            csddlRetainerType.ValueMember = "ValueID";
            csddlRetainerType.DataSource = dtRetainerType;

            csddlTrimChar.ValueMember = "ValueID";
            csddlTrimChar.DataSource = dtTrimCharacteristic;

            csddlValve.ValueMember = "ValueID";
            csddlValve.DataSource = dtValveProducts;
            // Preselects the same product that the material and trim lookups above were filtered
            // by, so the valve choice and those lists agree when the dialog opens.
            csddlValve.SelectedValue = CommonShared.Product.ISAT88SizeSelectionUS;

            csddlActuator.ValueMember = "ValueID";
            csddlActuator.DataSource = dtActuators;
            // Preselects the actuator product that the actuator material lookup below is filtered
            // by.
            csddlActuator.SelectedValue = CommonShared.Product.Actuator_Desktop;

            csddlActMaterial.ValueMember = "ValueID";
            // This is the only lookup here filtered by an actuator product instead of the valve
            // product.
            csddlActMaterial.DataSource = BL.CPQ.CommonBL.GetValidityData((int)CommonShared.Attributes.ActuatorBodyMaterial, (int)CommonShared.Product.Actuator_Desktop);

            Array arrFailPosition = Enum.GetValues(typeof(CommonShared.FailPosition));

            // Same pattern as the project type list: the enum name is the item text and its
            // integer is the item value.
            foreach (CommonShared.FailPosition enmor in arrFailPosition)
            {
                ddlFailPosition.Items.Add(new RadListDataItem(enmor.ToString(), (int)enmor));
            }
            #endregion

            // Captured after all lists are bound and before the profile steps run, so it records
            // the active profile as it stood when the dialog opened.
            hiddenProfileId = BL.CPQ.CommonBL.ActiveProfile.ProfileID;
            BindCompanyName();

            // All data sources above are already assigned by now, so any value these steps set on
            // the drop-downs has items to match against.
            BindProjectType();
            BindDefaultFilter();
            // Runs before BindProfile, in the order the constructor requires.
            GetActiveProfile();
            BindProfile();

            // Pages are looked up by their Name, so renaming a page in the designer means changing
            // these strings too. Collapsing the tab item hides the tab header; the page itself
            // stays in the collection.
            var PageCountTab2 = radPageView1.Pages["radPageViewActuation"];
            ((RadElement)PageCountTab2.Item).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // This tab is collapsed every time, whatever the preferences hold.
            var PageCountTab6 = radPageView1.Pages["radPageViewPageGeneralDefaults"];
            ((RadElement)PageCountTab6.Item).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // This tab is also hidden every time. The custom personalization tab handled below is
            // the one that can appear.
            var PageCountTab5 = radPageView1.Pages["radPagePersonalization"];
            ((RadElement)PageCountTab5.Item).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // Depends only on the shared flag. When it is true the custom tab is shown; otherwise
            // it is collapsed like the three tabs above.
            if (Shared.CommonShared.IsPersonalizationCustom == true)
            {
                var PersonalizeCustom = radPageView1.Pages["radPagePersonalizationCustom"];
                ((RadElement)PersonalizeCustom.Item).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
            else
            {
                // Same page lookup as the true branch. Only the visibility differs, so the tab is
                // explicitly hidden rather than left in whatever state the designer gave it.
                var PersonalizeCustom = radPageView1.Pages["radPagePersonalizationCustom"];
                ((RadElement)PersonalizeCustom.Item).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            }
        }



        /// <summary>
        /// Called from the constructor after InitializeComponent, because it binds a control that
        /// must already exist.
        /// </summary>
        private void BindLanguage()
        {
            // Loads the language list once, each time the dialog is constructed.
            DataTable dtLang = BL.CPQ.CommonBL.getLanguage();
            ddlselectLang.DataSource = dtLang;
            // Each entry shows the Language column and returns the Id column as its selected
            // value. Here the members are set after the data source, like the currency list.
            ddlselectLang.DisplayMember = "Language";
            ddlselectLang.ValueMember = "Id";
        }

        #endregion Constructor
    }
}
