/*
 * Declares the controls and working fields of the ModifyProject MDI child form, and builds the
 * form so it opens with its lists already filled. The constructor keeps the passed ProjectBL as
 * BaseBL, creates the designer controls, and runs the unit, profile, user, customer,
 * representative, end-user and line-count binders in a fixed order. It then loads enum values,
 * fluid rows and validity tables (CAST valve attributes, PS actuator construction) from
 * BL.CPQ.CommonBL into drop-downs. The small helpers below copy ProjectBL values or CommonBL query
 * results into text boxes and lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Windows.Forms;
using AL.Common.DraviNo;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using BL.CPQ;
using System.Drawing.Imaging;

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : AL.Common.MDIChild
    {
        private bool checkLoadComplete;
        private RadPanel radPanelModifyProject;
        private RadPageView radPageView_Project;
        /// <summary>
        /// Win32 SendMessage from user32.dll places a message straight into a window's procedure
        /// and returns the handler's result; the int return is that raw result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
        private static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        /// <summary>
        /// Win32 PostMessage from user32.dll queues a message for the window's thread and returns
        /// at once; false means it could not be queued.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        /// <summary>
        /// Windows message id for a key pressed while Alt is held or for F10, the system-key path.
        /// </summary>
        private const uint WM_SYSKEYDOWN = 0x104;
        /// <summary>
        /// Windows message id for a left mouse button press in a window's client area.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        /// <summary>
        /// Copied from ProjectBL.FormMode in the constructor; it is public, so other code can read
        /// or change the mode after construction.
        /// </summary>
        public Shared.CommonShared.FormMode formMode;
        private int Projectid;
        private RadPageViewPage ProjectInfo;
        private RadPageViewPage ProjectPreferences;
        /// <summary>
        /// These caches start as empty tables rather than null, so code that reads their Rows
        /// before any query has filled them finds zero rows instead of a null reference.
        /// </summary>
        private DataTable dtProfileName = new DataTable();
        private DataTable dtCountry = new DataTable();
        private DataTable dt_custCont = new DataTable();
        private DataTable dtCust = new DataTable();
        private DataTable dtEndUser = new DataTable();
        private DataTable dtRepres = new DataTable();
        /// <summary>
        /// Starts as false for every new form instance and is public, so its value can be set from
        /// outside the form.
        /// </summary>
        public bool isCustomerInActive = false;
        private RadPanel radPanelProject2;
        private RadPageView radPageView2;
        private RadPageViewPage radPageViewActuation;
        /// <summary>
        /// Filled at the end of the constructor with the characters the operating system rejects in
        /// file names; stays null until then.
        /// </summary>
        private char[] Invalidchars;
        /// <summary>
        /// Excel interop application reference; it holds a live COM object once assigned, and it is
        /// null until that happens.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application xlCommonApp;
        public string Projectnames;
        private string ProjectName = string.Empty;
        private string Temp = "";
        public int ProjectID;
        public bool NeedSaving;
        /// <summary>
        /// Starts false for each new form; no step in this constructor changes it.
        /// </summary>
        private bool checkUnitSystemChange = false;
        private int count;
        private IContainer components;
        private RadPanel radPanelProject1;
        private RadGroupBox radGroupBox6;
        private CsUnitValueInput1 csUnitValueAvailableAirSupply;
        private RadLabel lblAvailableAirSupply;
        private RadDropDownList ddlFailPosition;
        private RadLabel lblFailDirection;
        private RadPageViewPage radPageViewProcessData;
        private RadGroupBox radGroupBoxRenameServiceConditions;
        private CsUnitValueInput1 csUnitValueMaxDesignPressure;
        private CsUnitValueInput1 csUnitValueMinDesignPressure;
        private RadTextBoxControl txtCond3;
        private RadLabel radLabel12;
        private RadLabel radLabel7;
        private RadLabel radLabel8;
        private CsUnitValueInput1 csUnitValueMaxDesignTemperature;
        private CsUnitValueInput1 csUnitValueMinDesignTemperature;
        private RadLabel radLabel9;
        private RadLabel radLabel10;
        private RadDropDownList ddlFluid;
        private RadLabel radLabel6;
        private RadLabel radLabel2;
        private RadTextBoxControl txtCond5;
        private RadLabel radLabel3;
        private RadTextBoxControl txtCond4;
        private RadLabel radLabel4;
        private RadTextBoxControl txtCond2;
        private RadLabel radLabel5;
        private RadTextBoxControl txtCond1;
        private RadPageViewPage radPageGlobalSizingParam;
        private RadGroupBox radGroupBox7;
        private RadRadioButton rdbtn100;
        private RadRadioButton rdbtn80;
        private RadRadioButton rdbtn90;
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
        private RadGroupBox radGroupBox4;
        private RadDropDownList ddlGasFlowRate;
        private RadLabel lblGasFlowRate;
        private RadDropDownList ddlLiquidFLowRate;
        private RadLabel lblLiquidFLowRate;
        private RadGroupBox radGroupBox10;
        private RadTextBox radtxtboxSpringSafetyFactor;
        private RadTextBox radtxtboxActSafetyFactor;
        private RadLabel radlblSpringSafetyFac;
        private RadLabel radlblActSafetyFac;
        private RadCheckBox radchkboxReducedTrimSize;
        private CsDropDown csddlActMaterial;
        private RadLabel radlblActMaterial;
        private CsDropDown csddlGasketMat;
        private RadLabel radlblGasketMaterial;
        private CsDropDown csddlPackingMat;
        private RadLabel radlblPackingMaterial;
        private CsDropDown csddlBodyMat;
        private RadLabel radlblBodyMaterial;
        private RadCheckBox radChkboxDrvCondFifthHeading;
        private RadCheckBox radChkboxDrvCondFourthHeading;
        private RadCheckBox radChkboxDrvCondThirdHeading;
        private RadCheckBox radChkboxDrvCondSecondHeading;
        private RadCheckBox radChkboxDrvCondFirstHeading;
        private RadLabel radlblDrivingcond;
        private RadLabel lblProfileName;
        private RadDropDownList ddlProfileName;
        private RadSplitContainer radSplitContainer1;
        private RadGroupBox radGroupBox3;
        private CsDropDown ddlUnitSystem;
        private RadLabel radlblUnitSystem;
        private RadGroupBox radGroupBoxValve;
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
        private RadGroupBox radGroupBoxAct;
        private RadGroupBox rdgroupboxActuator;
        private CsDropDown csddlActuator;
        private RadLabel radlblActuator;
        private CsDropDown csddlValve;
        private RadLabel radlblValve;
        private RadGroupBox radGroupBox14;
        private CsUnitValueInput1 csUnitValueAmbientMax;
        private CsUnitValueInput1 csUnitValueAmbientMinimum;
        private RadLabel radlblAmbientMax;
        private RadLabel radlblAmbientMin;
        private RadTextBox radTextBox1;
        private RadTextBox radTextBox2;
        private RadGroupBox radGroupBox2;
        public RadDropDownList radddlRepName;
        private RadTextBoxControl radtxtAddress;
        private RadLabel radlblAddress;
        private RadTextBox radtxtEmail;
        private RadLabel radlblEmail;
        private RadTextBox radtxtRepPhone;
        private RadLabel radlblPhone;
        private RadLabel radlblName;
        private RadGroupBox radGroupBoxIndustryDetails;
        private DraviNo.CsTextbox csTextboxEPC;
        private CsDropDown csddlcountry;
        private RadLabel radLabelEPCContractor;
        private RadLabel radLabelcountry;
        private RadLabel radLabelEndUser;
        private RadLabel radLabelindustry;
        private RadLabel radLabelProcess;
        private CsDropDown CSddlRegion;
        private RadLabel radLabelRegion;
        public RadDropDownList CSddlProcess;
        public RadDropDownList CSddlIndustry;
        private RadGroupBox radGroupBoxcustomerDetails;
        private RadLabel radLabel28;
        private DraviNo.CsTextbox csTextboxContEmail;
        private RadLabel radLabel15;
        private DraviNo.CsTextbox csTextboxVATNo;
        private RadLabel radLabel14;
        public RadDropDownList radddlCustName;
        private CsDropDown csddlCustcountry;
        private RadLabel radLabel13;
        private DraviNo.CsTextbox csTextboxPincode;
        private RadLabel radLabelPincode;
        private DraviNo.CsTextbox csTextboxCity;
        private RadLabel radLabelCity;
        private RadTextBoxControl radtxtboxcustaddress;
        private RadLabel radlblcustomer;
        private RadLabel radLabelCustAddress;
        private RadTextBox radtxtphone;
        private RadTextBox radtxtCustEmail;
        private RadLabel radLabelCustphone;
        private RadGroupBox radGroupBoxProjectDetails;
        private RadLabel radLabel26;
        private RadTextBox radTextBoxModifedBy;
        private RadLabel radLabel25;
        private RadTextBoxControl radTextBoxNotes;
        private RadLabel radLabel24;
        private RadDateTimePicker radDateTimeStatusDate;
        private RadLabel radLabel23;
        private CsDropDown CSddlQuoteStatus;
        private RadLabel radLabel22;
        private RadTextBox radTbRevisedBy;
        private RadLabel radLabel21;
        private RadDateTimePicker radDateTimeOfferRevDate;
        private RadLabel radLabel20;
        public DraviNo.CsTextbox csTbOfferRevNo;
        private RadLabel radLabel19;
        private CsDropDown csddlOfferType;
        private RadLabel radLabel18;
        private RadLabel radlblofferAst;
        private RadLabel radlblofferNO;
        private RadDateTimePicker radDateTimePickerInquiryDate;
        private RadLabel radlblDueDate;
        private RadLabel radlblQuotestatus;
        private DraviNo.CsTextbox csTxtboxOfferNo;
        private RadLabel radLabel1;
        private RadLabel radLabelCreatedby;
        private RadTextBox radtxtCreatedby;
        private RadDropDownList radddlCurrency;
        private RadLabel radlblproject;
        private RadLabel radlblsubmissinDate;
        private RadDateTimePicker radDateTimePickerSubmissionDate;
        private RadLabel radlblnquiryDate;
        private RadTextBox radTxtproject;
        private RadTextBox radTextCustPO;
        private RadLabel radLabel29;
        private DraviNo.CsTextbox csTextboxContPhone;
        private RadLabel radLabel27;
        private DraviNo.CsTextbox radTxtboxotherprocess;
        private DraviNo.CsTextbox radtxtboxotherindustry;
        private RadLabel radLabel17;
        private RadDropDownList ddlLiquidVelocityUOM;
        private RadTextBox txtKineticEnergyforcriticalflowsTolerance;
        private RadTextBox txtKineticEnergyforsubcriticalflowsLimit;
        private RadTextBox txtKineticEnergyforsubcriticalflowsTolerance;
        private RadTextBox txtKineticEnergyforcriticalflowsLimit;
        private RadTextBox txtFlashingVelocityTolerance;
        private RadTextBox txtFlashingVelocityLimit;
        private RadTextBox txtLiquidVelocityTolerance;
        private RadTextBox txtGasVelocityTolerance;
        private RadTextBox txtGasVelocityLimit;
        private RadLabel radLabel11;
        private RadTextBox txtLiquidVelocityLimit;
        private RadTextBox txtMaximumAllowableNoise;
        private RadLabel lblMaximumLiquidVelocity;
        private RadDateTimePicker radDateTimePicker_createDate;
        private RadDateTimePicker radDateTimeModifiedDate;
        private RadDropDownList csDropDownSubType;
        private RadDropDownList csDropDownContactPerson;
        private RadDropDownList ddlFlashingVelocityUOM;
        private RadTextBox txtAdditionalAttenuation;
        private RadLabel radlblcontactmailAst;
        private RadTextBox radTbLines;
        private RadTextBox radTbQuantity;
        private RadLabel radLabel32;
        private RadLabel radLabel31;
        private RadLabel lblKineticEnergy;
        private CsDropDown csddlTypeofInquiry;
        private RadDropDownList radDrpUserHandling;
        private RadLabel radLblUsersHandling;
        private RadLabel radLabel30;
        private RadTextBoxControl radTextBoxCustRef;
        private RadLabel radLabel16;
        private DraviNo.CsTextbox csTxtboxInquiryNo;
        private RadLabel radlblInquiryNo;
        private RadLabel lbldensity;
        private RadDropDownList ddlDensity;
        private RadLabel lblFlashingVelocity;
        private RadLabel lblKineticEnergyforsubcriticalflows;
        private RadLabel lblTolerance;
        private RadLabel lblLimit;
        private RadLabel lblKineticEnergyforcriticalflows;
        private RadLabel radLabel33;
        private RadLabel radLabel34;
        private RadLabel lbldBA2;
        private RadLabel lbldBA1;
        private RadLabel lblKPa2;
        private RadLabel lblKPa1;
        private RadLabel radLabel35;
        private RadLabel lblKPa;
        private CsDropDown radDrpProdType;
        private RadButton radButtonAddCustomer;
        private RadButton radButtonRepresentativeDet;
        private RadButton radButtonAddEndUser;
        public RadDropDownList radddlEndUser;
        private RadLabel radLabel36;
        private RadGroupBox radGroupBoxPlantInfo;
        private RadPageViewPage radPageViewPricing;
        private RadGroupBox radGroupBoxPricing;
        private RadLabel radlblPurchasingFactor;
        private RadTextBox radtxtbxPurchasingFactor;
        private RadButton radBtnCreateFolder;
        private RadButton radButtonAddIndustry;
        private RadButton radButtonAddProcess;
        private RadLabel radLabel41;
        private RadLabel radLabel40;
        private RadLabel radLabel39;
        private RadLabel radLabel38;
        private RadLabel radLabel37;
        private RadDropDownList radddlBidValidity;
        private RadDropDownList radddlWarranty;
        private RadDropDownList radddlDeliveryTime;
        private RadDropDownList radddlPaymentCond;
        private RadDropDownList radddlDeliveryTerms;
        private RadGroupBox radGroupBox1;
        private RadButton radBtnEditCommData;
        private RadGridView rgvProjectAdder;
        private RadGroupBox radGroupBox8;
        private RadGroupBox radGroupBox9;
        private RadDropDownList ddlCavitatingVelocityUOM;
        private Label label1;
        private RadTextBox txtCavitatingVelocityLimit;
        private RadTextBox txtCavitatingVelocityTolerance;
        private RadLabel radLabel42;
        private RadDateTimePicker radDTPPODate;
        private RadLabel radlblPODate;
        private RadLabel radlblPONumber;
        private RadTextBox txtPONumber;

        /// <summary>
        /// The caller passes in the project business object. Its FormMode and data drive what the
        /// form shows, and every list is bound here before the form appears.
        /// </summary>
        public ModifyProject(BL.CPQ.ProjectBL ProjectBL)
        {

            // Stored as the very first step, ahead of InitializeComponent and every Bind helper,
            // so the business object is in place for each of them.
            BaseBL = ProjectBL;
            InitializeComponent();
         
            // Removing a delegate with -= drops one matching subscription if one exists; if none
            // is attached, nothing changes and no exception is thrown. After this line, setting
            // the inquiry date does not run radDateTimePickerInquiryDate_ValueChanged until the
            // handler is attached again.
            this.radDateTimePickerInquiryDate.ValueChanged -= new EventHandler(this.radDateTimePickerInquiryDate_ValueChanged);
            this.formMode = ProjectBL.FormMode;
            // Binders run in this order: unit system and units first, then profile, users,
            // countries, customers, representatives and end users, and last the quantity and line
            // counts for the current project.
            BindUnitSystem();
            FillUnits();

            BindProfile();
            BindUsersHandling();
            BindCustCountry();
            BindCustomer();
            BindRepresentative();
            BindEndUser();
            // This call reads row 0 of a query result, so it throws if CommonBL returns no rows
            // for this project GUID and revision.
            BindQuantity_LineNumber();

            // Enum.GetValues returns the members sorted by their underlying values, so the
            // fail-position list follows numeric order and not the order of declaration.
            Array arrFailPosition = Enum.GetValues(typeof(Shared.CommonShared.FailPosition));
            foreach (Shared.CommonShared.FailPosition FailPosition in arrFailPosition)
            {
                // Each item shows the member's name and carries its integer value. For example, a
                // member whose value is 2 adds an item with its own name as text and 2 as the
                // value.
                ddlFailPosition.Items.Add(new RadListDataItem(FailPosition.ToString(),(int) FailPosition));
            }
            
            // One item is added for each fluid row, using FluidName as text and FluidID as value;
            // a DBNull FluidID makes Convert.ToInt32 throw InvalidCastException.
            DataTable dtFluid = BL.CPQ.CommonBL.BindFluidDDL_ForPreferences();
            foreach (DataRow dr in dtFluid.Rows)
            {
                ddlFluid.Items.Add(new RadListDataItem(dr["FluidName"].ToString(), Convert.ToInt32(dr["FluidID"])));
            }

            // The first assignment creates an empty table that GetValidityData then replaces; the
            // table actually bound is the one the query returns.
            DataTable dtBodyMat = new DataTable();
            dtBodyMat = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.ValveActuatorAttr.VALVEBODYMATERIAL),Convert.ToInt32(Shared.CommonShared.Product.CAST));
            // NewRow takes each column's default, DBNull unless the column defines another. This
            // adds one extra entry at the end of the body-material list with ValueID 0 and no
            // other data.
            DataRow drow = dtBodyMat.NewRow();
            drow["ValueID"] = 0;
            dtBodyMat.Rows.Add(drow);
            
            DataTable dtPackingMat = new DataTable();
            dtPackingMat = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.PackingMaterial), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            // The packing-material list gets the same trailing ValueID 0 row as the body
            // materials, giving it a zero-valued choice as well.
            DataRow drow1 = dtPackingMat.NewRow();
            drow1["ValueID"] = 0;
            dtPackingMat.Rows.Add(drow1);

            DataTable dtGasketMat = new DataTable();
            dtGasketMat = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.GasketMaterial), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            // The gasket-material list gets the same trailing ValueID 0 row; these three material
            // lists are the only ones in this constructor to get one.
            DataRow drow2 = dtGasketMat.NewRow();
            drow2["ValueID"] = 0;
            dtGasketMat.Rows.Add(drow2);
            
            // The body style, trim type, flow direction, retainer type and trim characteristic
            // lists are bound exactly as queried, with no extra zero row, so the only values they
            // offer are the ones stored for CAST.
            DataTable dtBodyStyle = new DataTable();
            dtBodyStyle = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.BodyStyle), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            
            DataTable dtTrimType = new DataTable();
            dtTrimType = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.TrimType), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            
            DataTable dtFlowDir = new DataTable();
            dtFlowDir = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.FlowDirection), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            
            DataTable dtRetainerType = new DataTable();
            dtRetainerType = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.RetainerType), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            
            DataTable dtTrimChar = new DataTable();
            dtTrimChar = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.TrimCharacteristic), Convert.ToInt32(Shared.CommonShared.Product.CAST));
            

            // Valve types do not come from a query. This small two-column table is built in memory
            // with the four product kinds offered on this form.
            DataTable dtValveType = new DataTable();
            dtValveType.Columns.Add("ValueId", typeof(System.Int32));
            dtValveType.Columns.Add("ValueName", typeof(System.String));
            // Each row pairs the product's integer value with the product itself in the string
            // column ValueName, so the list offers only these four products.
            dtValveType.Rows.Add(Convert.ToInt32(Shared.CommonShared.Product.CAST), Shared.CommonShared.Product.CAST);
            dtValveType.Rows.Add(Convert.ToInt32(Shared.CommonShared.Product.CAST_2), Shared.CommonShared.Product.CAST_2);
            dtValveType.Rows.Add(Convert.ToInt32(Shared.CommonShared.Product.G), Shared.CommonShared.Product.G);
            dtValveType.Rows.Add(Convert.ToInt32(Shared.CommonShared.Product.CRYO), Shared.CommonShared.Product.CRYO);

            // ValueMember is set before DataSource for each list, so selected values come from
            // ValueID as soon as the rows are bound.
            csddlBodyMat.ValueMember = "ValueID";
            csddlBodyMat.DataSource = dtBodyMat;

            csddlGasketMat.ValueMember = "ValueID";
            csddlGasketMat.DataSource = dtGasketMat;

            csddlPackingMat.ValueMember = "ValueID";
            csddlPackingMat.DataSource = dtPackingMat;

            csddlBodyStyle.ValueMember = "ValueID";
            csddlBodyStyle.DataSource = dtBodyStyle;

            csddlTrimType.ValueMember = "ValueID";
            csddlTrimType.DataSource = dtTrimType;

            csddlFlowDir.ValueMember = "ValueID";
            csddlFlowDir.DataSource = dtFlowDir;

            csddlRetainerType.ValueMember = "ValueID";
            csddlRetainerType.DataSource = dtRetainerType;

            csddlTrimChar.ValueMember = "ValueID";
            csddlTrimChar.DataSource = dtTrimChar;

            // The valve list is bound to the in-memory product table built above, not to a
            // validity query.
            csddlValve.ValueMember = "ValueID";
            csddlValve.DataSource = dtValveType;
            // The initial valve selection is set here, after binding, because a SelectedValue
            // assigned before DataSource has no items to match against.
            csddlValve.SelectedValue = Shared.CommonShared.Product.CAST;

            // Actuator types are likewise built in memory, here with two product kinds, and the
            // list starts on PS.
            DataTable dtActuatorType = new DataTable();
            dtActuatorType.Columns.Add("ValueId", typeof(System.Int32));
            dtActuatorType.Columns.Add("ValueName", typeof(System.String));
            dtActuatorType.Rows.Add(Convert.ToInt32(Shared.CommonShared.Product.PS), Shared.CommonShared.Product.PS);
            dtActuatorType.Rows.Add(Convert.ToInt32(Shared.CommonShared.Product.HM), Shared.CommonShared.Product.HM);

            csddlActuator.ValueMember = "ValueID";
            csddlActuator.DataSource = dtActuatorType;
            csddlActuator.SelectedValue = Shared.CommonShared.Product.PS;

            DataTable dtActMaterial = new DataTable();
            // Actuator construction choices are looked up for the PS product, while the valve
            // attribute lists above are all looked up for CAST.
            dtActMaterial = BL.CPQ.CommonBL.GetValidityData(Convert.ToInt32(Shared.CommonShared.Attributes.ACTUATORCONSTRUCTION), Convert.ToInt32(Shared.CommonShared.Product.PS));
            
            csddlActMaterial.ValueMember = "ValueID";
            csddlActMaterial.DataSource = dtActMaterial;
            // The actuation tab stays in radPageView2 but its tab item is collapsed, so it is
            // hidden from view and takes no space in the strip.
            radPageView2.Pages["radPageViewActuation"].Item.Visibility = ElementVisibility.Collapsed;
            // Done last, so the field is filled only once every binding step above has finished
            // without throwing.
            Invalidchars = System.IO.Path.GetInvalidFileNameChars();

        }

        /// <summary>
        /// Copies the representative's address, email and phone from ProjectBL into the three
        /// read-out boxes. It should be called after ProjectBL holds the chosen representative's
        /// details; otherwise the boxes show whatever values ProjectBL currently has.
        /// </summary>
        public void representativeName()
        {

            // Each box's Text is overwritten in turn, so earlier edits in these boxes are lost on
            // every call.
            radtxtAddress.Text = ProjectBL.RepresentativeAddress;
            radtxtEmail.Text = ProjectBL.RepresentativeEmail;
            radtxtRepPhone.Text = ProjectBL.RepresentativePhone;
        }

        /// <summary>
        /// Binds the list of all users to the user-handling drop-down so that each user appears by
        /// short name.
        /// </summary>
        private void BindUsersHandling()
        {
            DataTable dtUserDet = BL.CPQ.CommonBL.GetAllUsers();
            // DataSource is assigned before ValueMember and DisplayMember. Both then point to
            // ShortName, so the text shown and the SelectedValue are the same string, and two
            // users with the same short name cannot be told apart.
            radDrpUserHandling.DataSource = dtUserDet;
            radDrpUserHandling.ValueMember = "ShortName";
            radDrpUserHandling.DisplayMember = "ShortName";
        }

        /// <summary>
        /// Shows the current project's total quantity and line count from the first row that
        /// CommonBL returns for its GUID and revision.
        /// </summary>
        private void BindQuantity_LineNumber()
        {
            // Keyed by both GUID and revision number, so each revision of a project reports its
            // own counts.
            DataTable dt_Qty_LineNo = BL.CPQ.CommonBL.GetLineItemCount(this.ProjectBL.ProjectGUID, this.ProjectBL.ProjectRevNo);
            // Rows[0] throws IndexOutOfRangeException on an empty result. A DBNull cell becomes an
            // empty string through Convert.ToString, so a null quantity or line count shows as a
            // blank box rather than as zero.
            radTbQuantity.Text = Convert.ToString(dt_Qty_LineNo.Rows[0]["Quantity"]);
            radTbLines.Text = Convert.ToString(dt_Qty_LineNo.Rows[0]["LineNumber"]);
        }

        
    }

    }
