/*
 * Holds the state of the Lineitems form, an MDIChild: two UOM index constants, boolean flags for
 * loading, editing, right-clicks and fluid choices, torque, price and limit values, and references
 * to the Telerik and Windows Forms controls on its pages. Nothing here runs; each field gets only
 * its initializer or the CLR default of false, 0 or null when the form is constructed. Apart from
 * the static OtherTextStr, these are instance members, so all members of one Lineitems form read
 * and write one shared set of values, and a handler sees whatever another member last stored.
 * Public fields and controls can also be set from other forms, so their values may change from
 * outside between events.
 */
using System.Linq;
using System.Windows.Forms;
using BL.CPQ;
using AL.Common;
using Telerik.WinControls.UI;
using Shared;
using BL.Common;
using Telerik.Charting;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        //UOM indexes for specific grids
        private const int IndexofTemperaturedegF = 100;
        /// <summary>
        /// IndexofTemperaturedegF and IndexofFluidState are compile-time constants, so their values
        /// are copied into every place that uses them. Keep the two values distinct from each other
        /// and from any real UOM index used by the same grids.
        /// </summary>
        private const int IndexofFluidState = 101;

        /// <summary>
        /// This is public so the caller can set it before the form runs. It starts false, so any
        /// path that doesn't set it is treated as not coming from the plate-details button.
        /// </summary>
        public bool IsCalledFromPlateDetailsButton = false;

        /// <summary>
        /// This starts false and is a plain field, so it keeps its value between end-edit events on
        /// rgvFlowCurvePctOpen until code resets it.
        /// </summary>
        bool EndeditExecuted_FlowCurvePctOpen = false;

        /// <summary>
        /// The three bClear flags start false and each covers one fluid property (density, MW, Z),
        /// so they can be set on their own.
        /// </summary>
        bool bClearDensity = false;
        /// <summary>
        /// A field with no access modifier, like this one, is private to Lineitems in C#, so only
        /// the class's own members can set or clear it.
        /// </summary>
        bool bClearMW = false;
        /// <summary>
        /// Each of the three clear flags is a separate bool, so any of their eight on/off
        /// combinations (2 × 2 × 2) can occur.
        /// </summary>
        bool bClearZ = false;

        /// <summary>
        /// bOtherFluid and bSinglePhaseFluid are separate flags, so both can be true at the same
        /// time. Nothing in their declarations keeps them exclusive.
        /// </summary>
        bool bOtherFluid = false;
        /// <summary>
        /// With both starting false, the pair begins in the one of its four combinations where
        /// neither flag is set.
        /// </summary>
        bool bSinglePhaseFluid = false;

        /// <summary>
        /// This is public so outside code can ask for fluid data to be bound. Its default of false
        /// means no binding is asked for.
        /// </summary>
        public bool bBindFluidData = false;

        /// <summary>
        /// There is one right-click flag per grid, so a right-click on one grid does not change the
        /// state kept for the other.
        /// </summary>
        bool CheckRightMouseClick_FlowCurvePctOpen = false;
        /// <summary>
        /// Named after the rgvServiceConditions grid declared among the controls; it is a plain
        /// form field, not a property of that grid, so the grid itself keeps no record of it.
        /// </summary>
        bool CheckRightMouseClick_rgvServiceConditions = false;
        /// <summary>
        /// The last mouse-move cell on the cavitation grid starts at column 0 and row 0. That is a
        /// valid cell index, so it can't tell "not moved yet" apart from the first cell.
        /// </summary>
        int grdcolIndexCav_MouseMove = 0;
        /// <summary>
        /// Row and column sit in two separate ints rather than one cell value, so code that records
        /// a new position must write both, or the pair ends up mixing two different cells.
        /// </summary>
        int grdrowIndexCav_MouseMove = 0;
        /// <summary>
        /// Private, unlike the public IsCalledFromPlateDetailsButton, so only members of Lineitems
        /// can set this flag, while the plate-details flag can also be set by a caller.
        /// </summary>
        bool IsCalledfromCustomFluid = false;

        #region Torque values

        /// <summary>
        /// Required torques are kept with and without the safety factor. The "with" values are
        /// doubles starting at 0, so a torque that was never computed looks like a zero torque.
        /// </summary>
        double dBTOReqTorqueWithSF = 0;
        /// <summary>
        /// Each with-SF double has a private text box of matching name among the controls, such as
        /// txtRPETOReqTorqueWithSF. Nothing in these declarations binds the two, so a new number
        /// shows in the box only if code copies it there.
        /// </summary>
        double dETOReqTorqueWithSF = 0;
        /// <summary>
        /// Torques held as doubles can differ in the last bits after arithmetic, so an equality
        /// test between two computed values can fail even when their decimal values agree. For
        /// example, 0.1 + 0.2 == 0.3 is false for doubles.
        /// </summary>
        double dBTCReqTorqueWithSF = 0;
        /// <summary>
        /// Four with-SF values are declared in all, one each for BTO, ETO, BTC and ETC, matching
        /// the four safety-factor boxes further down.
        /// </summary>
        double dETCReqTorqueWithSF = 0;
        /// <summary>
        /// Without-SF values are declared for BTO and ETC only, so those are the two cases whose
        /// with and without figures can both be kept in fields.
        /// </summary>
        double dBTOReqTorqueWithoutSF = 0;
        /// <summary>
        /// With dETCReqTorqueWithSF and this field, both ETC figures can be held at the same time,
        /// each keeping its last assigned value on its own.
        /// </summary>
        double dETCReqTorqueWithoutSF = 0;
        /// <summary>
        /// These torque results are public fields, not properties, so other forms can read and
        /// write them directly with no checks.
        /// </summary>
        public double dTorqueWithSafetyFactor;
        /// <summary>
        /// No initializer, so the CLR sets it to 0.0 at construction, the same starting value as
        /// the explicit '= 0' on the private torque doubles.
        /// </summary>
        public double dBasicTorque;
        /// <summary>
        /// Any caller can assign this public field at any time, so code in Lineitems that reads it
        /// can't assume it still holds what this form last wrote.
        /// </summary>
        public double dValveTorquOpen;
        /// <summary>
        /// Declared without a default, like dBasicTorque; reading it before any assignment gives
        /// 0.0 and raises no error.
        /// </summary>
        public double dvalveEndOpen;
        /// <summary>
        /// As a plain double, it accepts a negative value or NaN without complaint; the declaration
        /// enforces no range.
        /// </summary>
        public double dBreakOut;
        /// <summary>
        /// The last of six public torque doubles in this block. Together with the six private ones
        /// above, each form holds twelve torque values.
        /// </summary>
        public double dSeatingActuator;
        /// <summary>
        /// Region markers only fold text in the editor. This bool and the two after it are ordinary
        /// private fields and are not tied to the torque values at run time.
        /// </summary>
        bool checkBindUnit = false;
        /// <summary>
        /// A stored flag, not a computed property, so it keeps its last assigned value even if the
        /// grid contents change afterwards.
        /// </summary>
        bool checkServiceCond_Valid = false;
        /// <summary>
        /// Unlike the two right-click flags above, this one names no grid, so one value serves
        /// whichever member sets it.
        /// </summary>
        bool bMouseRightClick = false;
        #endregion Torque values

        /// <summary>
        /// OldValue starts as an empty string, not null, so string comparisons against it need no
        /// null check.
        /// </summary>
        string OldValue = "";
        /// <summary>
        /// No initializer, so it is null until assigned; code must check for null before using its
        /// members.
        /// </summary>
        RadListVisualItem clickedItem;
        /// <summary>
        /// No initializer, so it holds the default for SpecOption until code stores a value.
        /// </summary>
        SpecOption LastRightClickedSpecOption;
        /// <summary>
        /// The three column-index ints have no initializer and start at 0, which is also a real
        /// column index. Unlike idx_rgvSpecSet, they have no -1 marker meaning none.
        /// </summary>
        int columnindexforMenu;
        /// <summary>
        /// The copy source and the paste target are separate fields, so a stored source column
        /// stays put while a target column is chosen.
        /// </summary>
        int columnindextoCopy;
        /// <summary>
        /// When both indexes hold the same number, source and target are the same column; at
        /// construction both are 0, so they agree until one is set.
        /// </summary>
        int columnindextoPaste;
        /// <summary>
        /// lineitemid starts at 0 until a line item is assigned.
        /// </summary>
        int lineitemid = 0;
        /// <summary>
        /// No initializer, so it starts false, the same value the other flags get from an explicit
        /// '= false'.
        /// </summary>
        bool ISLoad;
        /// <summary>
        /// idx_rgvSpecSet starts at -1, which is never a valid grid row index, so readers must
        /// check for it before indexing rows.
        /// </summary>
        int idx_rgvSpecSet = -1;
        /// <summary>
        /// An int with no initializer, so it is 0 until assigned. As with lineitemid, a 0 here
        /// can't be told apart from a real id of 0.
        /// </summary>
        int unitId_FromGridView;
        /// <summary>
        /// ShutOffUnitprevious is a long starting at 0 and holds the shut-off unit chosen before
        /// the current one.
        /// </summary>
        long ShutOffUnitprevious = 0;

        /// <summary>
        /// Prices use decimal, while the engineering values use double. Decimal keeps base-10
        /// amounts exact, so sums of prices and discounts don't pick up binary rounding errors.
        /// </summary>
        decimal netprice = 0;
        /// <summary>
        /// The int literal 0 converts to decimal implicitly, so no m suffix is needed. netprice and
        /// adderprice are separate fields, so changing one leaves the other as it was.
        /// </summary>
        decimal adderprice = 0;
        /// <summary>
        /// AdderpricingScreenSeq is an int sequence counter starting at 0.
        /// </summary>
        int AdderpricingScreenSeq = 0;

       
        #region Private Variables
        /// <summary>
        /// Temperature
        /// </summary>
        double MaxTemp = 0;
        /// <summary>
        /// The min and max fields for temperature and pressure all start at 0, so a range that was
        /// never filled reads as 0 to 0. It is not flagged as missing.
        /// </summary>
        double MinTemp = 0;

        /// <summary>
        /// Pressure
        /// </summary>
        double MaxPress = 0;
        /// <summary>
        /// As plain doubles, MinPress can be set larger than MaxPress. The declarations don't
        /// enforce Min &lt;= Max, so comparisons must not assume it.
        /// </summary>
        double MinPress = 0;
        /// <summary>
        /// The design limits are kept apart from the operating MaxTemp, MinTemp, MaxPress and
        /// MinPress, so the two sets can be checked against each other.
        /// </summary>
        double DesignMaxTemp = 0;
        /// <summary>
        /// While DesignMinTemp and DesignMaxTemp are both still 0, a between-the-limits check
        /// passes only for exactly 0.
        /// </summary>
        double DesignMinTemp = 0;
        /// <summary>
        /// A double holds no unit, so DesignMaxPress is a bare number. The only design-pressure
        /// unit control among these fields is rddlDesignPressUnits, and nothing here links the two.
        /// </summary>
        double DesignMaxPress = 0;
        double DesignMinPress = 0;
        /// <summary>
        /// MaxP1, MaxDP and the ambient limits also default to 0. A real limit of 0 can't be told
        /// apart from an unset one.
        /// </summary>
        double MaxP1 = 0;
        /// <summary>
        /// MaxP1 and MaxDP are separate doubles, so one can be set while the other is still 0.
        /// </summary>
        double MaxDP = 0;
        /// <summary>
        /// MaxAmbient and MinAmbient are doubles, while csUnitValueAmbientMax and
        /// csUnitValueAmbientMinimum are CsUnitValueInput1 controls; a value moves between them
        /// only if code copies it.
        /// </summary>
        double MaxAmbient = 0;
        double MinAmbient = 0;
        #endregion
        /// <summary>
        /// The form starts in Blank mode until a caller or load path sets another mode.
        /// </summary>
        public CommonShared.FormMode FormMode = CommonShared.FormMode.Blank;

        /// <summary>
        /// IsLaodFromDB starts false, so the form is treated as not loaded from the database until
        /// code sets the flag.
        /// </summary>
        private bool IsLaodFromDB = false;

        /// <summary>
        /// The three FormLoad flags are separate for valve, actuator and positioner, so each
        /// component can be marked loaded on its own.
        /// </summary>
        public bool FormLoad_Valve = false;
        /// <summary>
        /// Public and independent of FormLoad_Valve, so a caller can mark the actuator as loaded
        /// while the valve flag is still false.
        /// </summary>
        public bool FormLoad_Actuator = false;
        public bool FormLoad_Positioner = false;
        /// <summary>
        /// avoidDefaultPreferenceSel and callSetDefault_ClearDefault are public so callers can
        /// change the default-selection behaviour before the form handles its events.
        /// </summary>
        public bool avoidDefaultPreferenceSel = false;
        /// <summary>
        /// Both are plain public bools, so setting one has no effect on the other, or on any menu
        /// item, until some code reads it.
        /// </summary>
        public bool callSetDefault_ClearDefault = false;
        /// <summary>
        /// ComponentBL starts null, so any use before it is assigned will throw a
        /// NullReferenceException.
        /// </summary>
        ComponentBL ComponentBL = null;
        /// <summary>
        /// The mandatory flags for item and tag default to false, so neither field is required
        /// unless a caller turns it on.
        /// </summary>
        public bool Itemfieldismandatory = false;
        /// <summary>
        /// Like Itemfieldismandatory, this is only a bool; setting it changes nothing on txtTag
        /// until some code checks it.
        /// </summary>
        public bool Tagfieldismandatory = false;
        /// <summary>
        /// The discount type defaults to Discount, the type used when no other type is picked.
        /// </summary>
        CommonShared.DiscountTypes SelectedDiscountType = CommonShared.DiscountTypes.Discount;

        /// <summary>
        /// OtherTextStr is static, so every Lineitems instance shares one value. A change made in
        /// one open form is seen by all the others.
        /// </summary>
        public static string OtherTextStr = "";

        /// <summary>
        /// This variable contains the unitId of pipe diameter and OD values  while opening the Lineitem screen from quote screen,
        /// This is used to set default value when there is no unitId while binding dataSource. 
        /// </summary>
        private int oldunitid;

        #region Controls
        /// <summary>
        /// The designer's component container starts null. The controls below are declared only
        /// here, so each one stays null until it is created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// GroupBoxPricing and rgbPricing are two separate RadGroupBox fields with pricing in their
        /// names, and only rgbPricing is public.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox GroupBoxPricing;
        /// <summary>
        /// rgvPricingGrid, rgvPricing and rgvLineItemPricing are three separate grid fields. Only
        /// rgvPricing is public, so outside forms reach that one and not the other two.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvPricingGrid;
        private Telerik.WinControls.UI.RadSplitContainer rscActuator;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        /// <summary>
        /// Among all RadPageViewPage fields only rpvpDefault is public; the other pages, and this
        /// page view, are private to Lineitems.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView rpvLineItem;
        private Telerik.WinControls.UI.RadPageViewPage rpvpLineitemInfo;
        private Telerik.WinControls.UI.RadPageViewPage rpvpSizingConstraints;
        private Telerik.WinControls.UI.RadPageViewPage rpvpSizing;
        private Telerik.WinControls.UI.RadPageViewPage rpvpActuator;
        private Telerik.WinControls.UI.RadPageViewPage rpvpOrifice;
        private Telerik.WinControls.UI.RadPageViewPage rpvpNoise;
        private Telerik.WinControls.UI.RadPageViewPage rpvpCavitation;
        private Telerik.WinControls.UI.RadPageViewPage rpvpDrawing;
        private Telerik.WinControls.UI.RadPageViewPage rpvpFlowCurve;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer2;
        private Telerik.WinControls.UI.SplitPanel splitPanel4;
        /// <summary>
        /// Typed MasterGridViewTemplate, not RadGridView, despite the rgv prefix, so it exposes
        /// template members such as columns and rows rather than those of a grid control.
        /// </summary>
        private Telerik.WinControls.UI.MasterGridViewTemplate rgvSizingDetails;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerFlowcurve;
        private Telerik.WinControls.UI.SplitPanel splitPanel5;
        private Telerik.WinControls.UI.SplitPanel splitPanel6;
        /// <summary>
        /// Two private flags carry this grid's name, EndeditExecuted_FlowCurvePctOpen and
        /// CheckRightMouseClick_FlowCurvePctOpen. Both are form fields, so the grid itself keeps
        /// neither.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvFlowCurvePctOpen;
        /// <summary>
        /// A System.Windows.Forms.Label among mostly Telerik controls. Label and RadLabel are
        /// different classes, so a helper typed for one can't take the other except through a
        /// common base such as Control.
        /// </summary>
        private System.Windows.Forms.Label lblFlowCurveInfo;
        /// <summary>
        /// The only chart control among these fields.
        /// </summary>
        private Telerik.WinControls.UI.RadChartView radChartView1;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer5;
        private Telerik.WinControls.UI.SplitPanel splitPanel8;
        /// <summary>
        /// Like rgvSizingDetails, radGridView3 and radGridView2 are MasterGridViewTemplate objects
        /// despite their names, not RadGridView controls.
        /// </summary>
        private Telerik.WinControls.UI.MasterGridViewTemplate radGridView3;
        private Telerik.WinControls.UI.MasterGridViewTemplate radGridView2;
        /// <summary>
        /// checkServiceCond_Valid is a separate bool, so nothing in these declarations ties this
        /// grid's cell values to that flag.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvServiceConditions;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer3;
        private Telerik.WinControls.UI.RadGroupBox radGrpDesignData;
        private Telerik.WinControls.UI.RadGroupBox radGrpCalculationType;
        private Telerik.WinControls.UI.RadGroupBox radGrpMinControllableCv;
        private Telerik.WinControls.UI.RadGroupBox radGrpPipeData;
        private Telerik.WinControls.UI.RadLabel LblPipeSch;
        private Telerik.WinControls.UI.RadLabel LblPipeOD;
        private Telerik.WinControls.UI.RadLabel LblPipeWallthck;
        private Telerik.WinControls.UI.RadLabel LblPipeSize;
        /// <summary>
        /// ddlSchOut and ddlSchIn are CsDropDown controls from AL.Common.DraviNo, while ddlSizeOut
        /// and ddlSizeIn are RadDropDownList. The schedule and size lists for the same side are
        /// therefore different control types.
        /// </summary>
        private AL.Common.DraviNo.CsDropDown ddlSchOut;
        private AL.Common.DraviNo.CsDropDown ddlSchIn;
        private Telerik.WinControls.UI.RadDropDownList ddlSizeOut;
        private Telerik.WinControls.UI.RadDropDownList ddlSizeIn;
        /// <summary>
        /// Pipe data is declared as In and Out pairs: size and schedule lists, OD, wall-thickness
        /// and ID boxes, and other-size boxes. The pairs are independent fields, so editing one
        /// side leaves the other unchanged.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblPipeOut;
        private Telerik.WinControls.UI.RadLabel lblPipeIn;
        private Telerik.WinControls.UI.RadGroupBox radGrpFluidData;
        private Telerik.WinControls.UI.RadLabel lblGasFluid;
        private Telerik.WinControls.UI.RadLabel lblLiquidFluid;
        /// <summary>
        /// chkTwoPhase is a RadCheckBox and bSinglePhaseFluid is a bool held elsewhere, so the two
        /// agree only if code copies one into the other.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox chkTwoPhase;
        private Telerik.WinControls.UI.RadPageView radPageView3;
        /// <summary>
        /// The eight pages whose names end in fi match by name the eight RadPanel fields below, for
        /// example rpvpLpifi with radPanelLpi and rpvpTLfi with radPanelTL.
        /// </summary>
        private Telerik.WinControls.UI.RadPageViewPage rpvpNoiseDetails;
        private Telerik.WinControls.UI.RadPageViewPage rpvpLpifi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpEtaSfi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpGxfi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpGyfi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpTLfi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpLpe1mfi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpLpiRfi;
        private Telerik.WinControls.UI.RadPageViewPage rpvpLpiSfi;
        private Telerik.WinControls.UI.RadPanel radPanelLpi;
        private Telerik.WinControls.UI.RadPanel radPanelEtas;
        private Telerik.WinControls.UI.RadPanel radPanelGx;
        private Telerik.WinControls.UI.RadPanel radPanelGy;
        private Telerik.WinControls.UI.RadPanel radPanelTL;
        private Telerik.WinControls.UI.RadPanel radPanelLpe1m;
        private Telerik.WinControls.UI.RadPanel radPanelLpiR;
        private Telerik.WinControls.UI.RadPanel radPanelLpiS;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox6;
        /// <summary>
        /// txtPreparedBy is a RadTextBoxControl, while many boxes further down are RadTextBox.
        /// These are different Telerik classes, so changing a field from one to the other changes
        /// its type everywhere it is used.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl txtPreparedBy;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel68;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox8;
        /// <summary>
        /// txtRevision is public, unlike most controls, so code outside this form can read or
        /// change the revision text directly.
        /// </summary>
        public Telerik.WinControls.UI.RadTextBoxControl txtRevision;
        /// <summary>
        /// Five RadDateTimePicker fields are declared: DateRevision, DateProject, DateCreation,
        /// DateRequired and radDateModifiedDate. Each holds its own date, so setting one sets none
        /// of the others.
        /// </summary>
        private Telerik.WinControls.UI.RadDateTimePicker DateRevision;
        private Telerik.WinControls.UI.RadLabel radLabel84;
        private Telerik.WinControls.UI.RadLabel radLabel85;
        private Telerik.WinControls.UI.RadLabel radLabel86;
        private Telerik.WinControls.UI.RadDateTimePicker DateProject;
        private Telerik.WinControls.UI.RadDateTimePicker DateCreation;
        private Telerik.WinControls.UI.RadDateTimePicker DateRequired;
        /// <summary>
        /// A text box holds a string, so a line number here must be parsed before numeric use. For
        /// example, "10" parses to 10, but "10a" fails.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl txtLineNo;
        private Telerik.WinControls.UI.RadLabel radLabel87;
        private Telerik.WinControls.UI.RadLabel radLabel88;
        private Telerik.WinControls.UI.RadLabel radLabel89;
        private Telerik.WinControls.UI.RadLabel radLabel90;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox9;
        /// <summary>
        /// rgvTagInfo is private, unlike rgvSpecSet and rgvPricing, so only members of Lineitems
        /// can change its rows.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvTagInfo;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox10;
        private Telerik.WinControls.UI.RadTextBoxControl txtProductDescription;
        private Telerik.WinControls.UI.RadLabel radLabel91;
        private Telerik.WinControls.UI.RadLabel radLabel92;
        private Telerik.WinControls.UI.RadLabel radLabel93;
        /// <summary>
        /// lblTag and txtTag are separate controls, and Tagfieldismandatory changes neither of them
        /// by itself.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl txtTag;
        private Telerik.WinControls.UI.RadLabel lblTag;
        private Telerik.WinControls.UI.RadLabel radLabel94;
        private Telerik.WinControls.UI.RadTextBoxControl txtNotes;
        private Telerik.WinControls.UI.RadTextBoxControl txtRevisionComments;
        /// <summary>
        /// pictureBoxDrawing is public so other code can set or read the drawing image.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBoxDrawing;
        private Telerik.WinControls.UI.RadTextBox txtwallThickOut;
        private Telerik.WinControls.UI.RadTextBox txtODOut;
        private Telerik.WinControls.UI.RadTextBox txtwallThickIn;
        private Telerik.WinControls.UI.RadTextBox txtODIn;
        private Telerik.WinControls.UI.RadTextBoxControl radTextBoxControl10;
        /// <summary>
        /// Despite its ddl prefix this is a RadTextBoxControl, a text box; csddlCompanyName,
        /// declared further down, is the CsDropDown of that name.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl ddlCompanyName;
        /// <summary>
        /// ddlSinglePhaseFluid is public, while the gas and liquid fluid lists are private, so only
        /// the single-phase list can be reached from outside the form.
        /// </summary>
        public Telerik.WinControls.UI.RadDropDownList ddlSinglePhaseFluid;
        /// <summary>
        /// The selections in ddlGasFluid and ddlLiquidFluid are held in the controls themselves,
        /// apart from the bOtherFluid and bSinglePhaseFluid flags.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlGasFluid;
        private Telerik.WinControls.UI.RadDropDownList ddlLiquidFluid;
        private Telerik.WinControls.UI.RadGridView rgvFlowCurveSelectionAttribs;
        /// <summary>
        /// A plain WinForms Panel, not a RadPanel like radPanel11 and the others.
        /// </summary>
        private System.Windows.Forms.Panel EmptyPanel;
        /// <summary>
        /// Four quantity-named boxes are declared: txtQuantity, txtItemQty, txb_LineItemQty and
        /// radTxb_CostingQty, all RadTextBox. A value typed in one appears in another only if code
        /// copies it.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtQuantity;
        /// <summary>
        /// By name, these three Other boxes pair with csddlApplication, csddlProcess and
        /// csddlIndustry. Their text belongs to this form, while the static OtherTextStr is one
        /// string shared by every Lineitems form.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl radtxtboxApplicationOther;
        private Telerik.WinControls.UI.RadTextBoxControl radtxtboxProcessOther;
        private Telerik.WinControls.UI.RadTextBoxControl radtxtboxIndustryOther;
        /// <summary>
        /// lblNoDimensionFound is a WinForms Label, while lblDimDataRNF further down is a RadLabel;
        /// both are separate from the rgvDimension grid.
        /// </summary>
        private System.Windows.Forms.Label lblNoDimensionFound;
        private Telerik.WinControls.UI.RadGridView rgvDimension;
        private Telerik.WinControls.UI.RadPanel radpanelIndustry;
        private Telerik.WinControls.UI.RadLabel radLabel69;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel67;
        /// <summary>
        /// Despite the shared csddl prefix, only csddlApplication is a CsDropDown; csddlProcess and
        /// csddlIndustry are RadDropDownList.
        /// </summary>
        private AL.Common.DraviNo.CsDropDown csddlApplication;
        private Telerik.WinControls.UI.RadDropDownList csddlProcess;
        private Telerik.WinControls.UI.RadDropDownList csddlIndustry;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel spltPnlSpecSet;
        /// <summary>
        /// The spec-set grid, the component page view and the pricing controls are public so other
        /// forms can work with them directly.
        /// </summary>
        public Telerik.WinControls.UI.RadGridView rgvSpecSet;
        public Telerik.WinControls.UI.RadPageView rpvComponent;
        private Telerik.WinControls.UI.SplitPanel spltPnlPricing;
        public Telerik.WinControls.UI.RadGroupBox rgbPricing;
        public Telerik.WinControls.UI.RadGridView rgvPricing;
        /// <summary>
        /// A second noise page view, separate from radPageView3. Its pages rpvpGasNoise and
        /// rpvpLiquidNoise match by name the grids rgvGasNoise and rgvLiquidNoise.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView rpvNoise_Selection;
        private Telerik.WinControls.UI.RadPageViewPage rpvpGasNoise;
        private Telerik.WinControls.UI.RadPageViewPage rpvpLiquidNoise;
        private Telerik.WinControls.UI.RadGridView rgvGasNoise;
        private Telerik.WinControls.UI.RadGridView rgvLiquidNoise;
        /// <summary>
        /// grpboxEditCondName, btneditCondName_OK and txtEditCondName share the EditCondName part
        /// of their names and are all private.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox grpboxEditCondName;
        private Telerik.WinControls.UI.RadButton btneditCondName_OK;
        private Telerik.WinControls.UI.RadTextBox txtEditCondName;
        /// <summary>
        /// Another CsDropDown. With ddlSchOut, ddlSchIn, csddlApplication, csddlCompanyName and
        /// ddlPipeDataUnit, that makes six CsDropDown fields in all.
        /// </summary>
        private AL.Common.DraviNo.CsDropDown csddlManufacturingsite;
        private Telerik.WinControls.UI.RadLabel radlblManufacturingsite;
        /// <summary>
        /// The valve, actuator and positioner series and type dropdowns are public, so outside code
        /// can change the selection and set off this form's handlers for them.
        /// </summary>
        public Telerik.WinControls.UI.RadDropDownList ddlCActuatorSeries;
        public Telerik.WinControls.UI.RadDropDownList ddlCValveType;
        public Telerik.WinControls.UI.RadDropDownList ddlCActuatorType;
        public Telerik.WinControls.UI.RadDropDownList ddlCValveSeries;
        /// <summary>
        /// This field is a RadGridView even though its name says CheckBox. Treat it as a grid
        /// wherever it is used.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView CheckBox_ShowAllParts;
        public Telerik.WinControls.UI.RadPageViewPage rpvpDefault;
        /// <summary>
        /// Three PictureBox fields are declared. pictureBoxDrawing is public, while this one and
        /// pctOrifice are private, so only the drawing box can be reached from outside.
        /// </summary>
        private System.Windows.Forms.PictureBox FlowDirectionPictureBox;
        private Telerik.WinControls.UI.RadGridView rgv_condLabel_Point;
        private Telerik.WinControls.UI.RadLabel lblDimDataRNF;
        private Telerik.WinControls.UI.RadLabel lblDrawingRNF;
        /// <summary>
        /// There is one free-text other-size box per side. A size typed here is a string, held
        /// apart from the selection in ddlSizeOut or ddlSizeIn.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtOtherPipeSizeOut;
        private Telerik.WinControls.UI.RadTextBox txtOtherPipeSizeIn;
        /// <summary>
        /// Public, like the valve and actuator series and type lists, so a caller can change the
        /// positioner series selection directly.
        /// </summary>
        public Telerik.WinControls.UI.RadDropDownList ddlCPositionerSeries;
        private Telerik.WinControls.UI.RadPageViewPage rpvpPricing;
        private AL.Common.DraviNo.CsDropDown csddlCompanyName;
        private Telerik.WinControls.UI.RadTextBoxControl radtxtReprsentativeName;
        private Telerik.WinControls.UI.RadLabel radlblRepresentName;
        /// <summary>
        /// Two context menus are declared, radContextMenuSpecGrid and radContextMenuSpecDropdown,
        /// together with one RadContextMenuManager.
        /// </summary>
        private Telerik.WinControls.UI.RadContextMenu radContextMenuSpecGrid;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager;
        /// <summary>
        /// Ten RadMenuItem fields and three separators are declared. Set-default and clear-default
        /// items come in component and all versions, and the public flag
        /// callSetDefault_ClearDefault is not tied to any of them in these declarations.
        /// </summary>
        private Telerik.WinControls.UI.RadMenuItem radMenuItemClearSpec;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemClearComponent;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSetDefaultComponent;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemClearDefaultComponent;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemClearAll;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSetDefaultAll;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemClearDefaultAll;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCalculate;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemTrimCvSelection;
        private Telerik.WinControls.UI.RadLabel radlblitemval;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox14;
        private Telerik.WinControls.UI.RadTextBoxControl radtxtCustNotes;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox13;
        private Telerik.WinControls.UI.RadTextBoxControl radtxtEngNotes;
        /// <summary>
        /// grdcolIndexCav_MouseMove and grdrowIndexCav_MouseMove are form fields, not grid
        /// properties, so they keep their values if rgvCavitation's rows change, and a stored row
        /// index can then point past the last row.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvCavitation;
        private Telerik.WinControls.UI.RadContextMenu radContextMenuSpecDropdown;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemFindConflict;
        /// <summary>
        /// ddlPipeDataUnit is a CsDropDown. The unit labels lblWallUnit, lblIDUnit and lblODUnit
        /// are separate RadLabel fields, so their text follows a unit change only if code sets it.
        /// </summary>
        private AL.Common.DraviNo.CsDropDown ddlPipeDataUnit;
        private Telerik.WinControls.UI.RadLabel lblWallUnit;
        /// <summary>
        /// A button, while bOtherFluid is a separate bool; clicking the button changes the flag
        /// only through code that sets it.
        /// </summary>
        private Telerik.WinControls.UI.RadButton radbtnOtherFluid;
        private Telerik.WinControls.UI.RadPanel radPanel15;
        /// <summary>
        /// Text boxes hold strings, so a price shown here must be parsed back to decimal.
        /// decimal.Parse("12.50") under a culture with '.' as the decimal mark gives exactly
        /// 12.50m, while a double would hold the nearest binary value.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtDiscountedUnitPrice;
        private Telerik.WinControls.UI.RadLabel disUnitPrice;
        private Telerik.WinControls.UI.RadPanel radPanel11;
        private Telerik.WinControls.UI.RadTextBox radtxtboxDisAmt;
        private Telerik.WinControls.UI.RadLabel radlblDisAmt;
        private Telerik.WinControls.UI.RadPanel radPanel16;
        private Telerik.WinControls.UI.RadLabel radlbltotalNetPrice;
        /// <summary>
        /// radtxtboxTotalNetPrice and radtxtboxTotalUnitPrice are separate boxes, and the netprice
        /// decimal is separate again. The shown total and the stored value agree only when code
        /// writes one from the other.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radtxtboxTotalNetPrice;
        private Telerik.WinControls.UI.RadTextBox radtxtboxTotalUnitPrice;
        private Telerik.WinControls.UI.RadLabel radlblTotalunitPrice;
        private Telerik.WinControls.UI.RadPanel radPanel17;
        private Telerik.WinControls.UI.RadLabel radlblAdderTotal;
        /// <summary>
        /// Separate from the adderprice decimal, and from radtxtboxotherAdderTotalCosting and
        /// AdderQuateTotal, which are two more adder-total boxes.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radtxtboxotherAdderTotal;
        private Telerik.WinControls.UI.RadPanel radPanel18;
        /// <summary>
        /// Currency values are spread over several controls: ddlCurrency, txtCurrencyForQuote and
        /// txtCurrencyExchangRate here, plus radDropDown_Currency and radTxb_CurrencyExchangeRate
        /// further down. Each holds its own value.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblCurrencyForQuote;
        private Telerik.WinControls.UI.RadLabel lblCurrencyExchangRate;
        private Telerik.WinControls.UI.RadTextBox txtCurrencyExchangRate;
        private Telerik.WinControls.UI.RadTextBox txtCurrencyForQuote;
        /// <summary>
        /// rgvLineItemAdderPricing and rgvLineItemAdderCosting are two grids; rows added to one are
        /// not in the other unless code adds them to both.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView rgvLineItemAdderPricing;
        private Telerik.WinControls.UI.RadTextBox txtTotalLPrice;
        private Telerik.WinControls.UI.RadTextBox txtTotalCNPrice;
        private Telerik.WinControls.UI.RadTextBox txtTotalPrice;
        private Telerik.WinControls.UI.RadGridView rgvLineItemPricing;
        private Telerik.WinControls.UI.RadLabel lblTotalPrice;
        private Telerik.WinControls.UI.RadPanel rpnlCurrency;
        /// <summary>
        /// rcbSalesPrice and rcbDiscount are separate RadCheckBox controls with independent checked
        /// states, so both can be on at once.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox rcbSalesPrice;
        private Telerik.WinControls.UI.RadTextBox txtSalePrice;
        private Telerik.WinControls.UI.RadLabel lblDiscountType;
        /// <summary>
        /// ddlDiscountType shows a choice, while SelectedDiscountType stores one; they match only
        /// after code copies one to the other.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlDiscountType;
        private Telerik.WinControls.UI.RadDropDownList radddlDisAppOn;
        private Telerik.WinControls.UI.RadLabel radlblDisAppOn;
        private Telerik.WinControls.UI.RadCheckBox rcbDiscount;
        private Telerik.WinControls.UI.RadLabel lblMultiplier;
        /// <summary>
        /// txtDiscount and txtMultiplier are separate boxes, so a discount and a multiplier can
        /// both hold text at the same time.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtDiscount;
        private Telerik.WinControls.UI.RadTextBox txtMultiplier;
        /// <summary>
        /// ddlCurrency and radDropDown_Currency are two RadDropDownList fields for currency; a
        /// selection in one doesn't change the other.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlCurrency;
        private Telerik.WinControls.UI.RadLabel lblCurrency;
        private Telerik.WinControls.UI.RadLabel lblCurrencySymbolforDropDown;
        /// <summary>
        /// rcbShowZeroPrices is a RadCheckBox, while checkBox_ShowZeroPrice further down is a
        /// WinForms CheckBox. The two show-zero-price boxes each keep their own checked state.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox rcbShowZeroPrices;
        private Telerik.WinControls.UI.RadLabel lblCurrancyCFQ;
        private Telerik.WinControls.UI.RadLabel lblCurrancyDisAmt;
        private Telerik.WinControls.UI.RadLabel lblCurrancyDisUniPri;
        private Telerik.WinControls.UI.RadLabel lblItemQty;
        private Telerik.WinControls.UI.RadTextBox txtItemQty;
        private Telerik.WinControls.UI.RadTextBoxControl txtPIDNo;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadGroupBox rdgroupboxActuator;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox11;
        private Telerik.WinControls.UI.RadPanel radPanel12;
        /// <summary>
        /// These UOM captions are WinForms Labels, while most captions on the form are RadLabel;
        /// the two types can't be swapped without changing every use.
        /// </summary>
        private System.Windows.Forms.Label lblAdditionalAttenuationUOM;
        private System.Windows.Forms.Label lblMaximumAllowableNoiseUOM;
        private System.Windows.Forms.Label lblMach;
        private System.Windows.Forms.Label lblKineticEnergyforcriticalflowsUOM;
        private System.Windows.Forms.Label lblKineticEnergyforsubcriticalflowsUOM;
        /// <summary>
        /// Six limit-and-tolerance pairs are declared, for gas, liquid, flashing and cavitating
        /// velocity and for kinetic energy in critical and subcritical flows. Each pair is two
        /// RadTextBox fields.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtadditinalAttenuation;
        /// <summary>
        /// Only flashing, liquid and cavitating velocity have UOM dropdowns; the kinetic-energy
        /// pairs have WinForms UOM labels instead.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlFlashingVelocityUOM;
        private Telerik.WinControls.UI.RadDropDownList ddlLiquidVelocityUOM;
        private Telerik.WinControls.UI.RadTextBox txtLiquidVelocityTolerance;
        private Telerik.WinControls.UI.RadTextBox txtKineticEnergyforcriticalflowsTolerance;
        private Telerik.WinControls.UI.RadTextBox txtKineticEnergyforsubcriticalflowsLimit;
        private Telerik.WinControls.UI.RadTextBox txtKineticEnergyforsubcriticalflowsTolerance;
        private Telerik.WinControls.UI.RadTextBox txtKineticEnergyforcriticalflowsLimit;
        private Telerik.WinControls.UI.RadTextBox txtFlashingVelocityTolerance;
        private Telerik.WinControls.UI.RadTextBox txtFlashingVelocityLimit;
        private Telerik.WinControls.UI.RadTextBox txtGasVelocityTolerance;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox15;
        /// <summary>
        /// One of three CsUnitValueInput1 fields, with csUnitValueAmbientMinimum and
        /// csUnitValueSetPressure.
        /// </summary>
        private AL.Common.DraviNo.CsUnitValueInput1 csUnitValueAmbientMax;
        private AL.Common.DraviNo.CsUnitValueInput1 csUnitValueAmbientMinimum;
        private Telerik.WinControls.UI.RadLabel radlblAmbientMax;
        private Telerik.WinControls.UI.RadLabel radlblAmbientMin;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        /// <summary>
        /// The noise limit is held as a string. "85" parses to 85, while an empty or non-numeric
        /// box gives no number to parse.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtMaxNoiseDBA;
        /// <summary>
        /// The five heading boxes are declared in the order third, fifth, fourth, second, first.
        /// Declaration order has no effect, and each box pairs by name with a label such as
        /// lblFirstHeading.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl txtThirdHeading;
        private Telerik.WinControls.UI.RadTextBoxControl txtFifthHeading;
        private Telerik.WinControls.UI.RadTextBoxControl txtFourthHeading;
        private Telerik.WinControls.UI.RadTextBoxControl txtSecondHeading;
        private Telerik.WinControls.UI.RadTextBoxControl txtFirstHeading;
        private Telerik.WinControls.UI.RadLabel lblThirdHeading;
        private Telerik.WinControls.UI.RadLabel lblSecondHeading;
        private Telerik.WinControls.UI.RadLabel lblFirstHeading;
        private Telerik.WinControls.UI.RadLabel lblFifthHeading;
        private Telerik.WinControls.UI.RadLabel lblFourthHeading;
        private Telerik.WinControls.UI.RadLabel rlblMaxAllowablenoise;
        private Telerik.WinControls.UI.RadCheckBox radchkboxReducedTrimSize;
        private Telerik.WinControls.UI.RadTextBox txtLiquidVelocityLimit;
        private Telerik.WinControls.UI.RadTextBox txtGasVelocityLimit;
        private Telerik.WinControls.UI.RadLabel rlblliquidvelocity;
        private Telerik.WinControls.UI.RadLabel rlblmaxgasvelocity;
        /// <summary>
        /// The group box and its three percentopen radio buttons are separate from chkCustomPctOpen
        /// and txtFlowCurveCustomPctOpen, which carry custom percent-open names.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox radgrpPctOpen;
        /// <summary>
        /// The three percent-open radio buttons share one group box, so choosing one clears the
        /// others.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen100;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen90;
        private Telerik.WinControls.UI.RadRadioButton rbpercentopen80;
        /// <summary>
        /// ddlDensity is a list and bClearDensity is a bool; the flag doesn't clear the list by
        /// itself.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlDensity;
        private Telerik.WinControls.UI.RadLabel lbldensity;
        private Telerik.WinControls.UI.RadLabel lblFlashingVelocity;
        private Telerik.WinControls.UI.RadLabel lblKineticEnergyforsubcriticalflows;
        private Telerik.WinControls.UI.RadLabel lblTolerance;
        private Telerik.WinControls.UI.RadLabel lblLimit;
        private Telerik.WinControls.UI.RadLabel lblKineticEnergyforcriticalflows;
        private Telerik.WinControls.UI.RadLabel lblAdditionalAttenuation;
        private Telerik.WinControls.UI.RadLabel lblKPa;
        private Telerik.WinControls.UI.RadLabel lblKineticEnergy;
        /// <summary>
        /// These four boxes hold strings, while MaxPress, MinTemp, MaxTemp and MinPress, and their
        /// Design counterparts, are doubles. Nothing in these declarations binds a box to a field.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtMaxPress;
        private Telerik.WinControls.UI.RadTextBox txtMinTemp;
        private Telerik.WinControls.UI.RadTextBox txtMaxTemp;
        private Telerik.WinControls.UI.RadTextBox txtMinPress;
        private Telerik.WinControls.UI.RadLabel lblTemp;
        private Telerik.WinControls.UI.RadLabel lblPressure;
        /// <summary>
        /// rddlDesignTempUnits and rddlDesignPressUnits are separate lists, so temperature and
        /// pressure can use unrelated units at the same time.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList rddlDesignTempUnits;
        private Telerik.WinControls.UI.RadDropDownList rddlDesignPressUnits;
        private Telerik.WinControls.UI.RadLabel lblesignMax;
        private Telerik.WinControls.UI.RadLabel lblesignMin;
        private Telerik.WinControls.UI.RadLabel lblesignUnit;
        /// <summary>
        /// The ID boxes follow the same In/Out split as the OD and wall-thickness boxes.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtIDOut;
        private Telerik.WinControls.UI.RadTextBox txtIDIn;
        private Telerik.WinControls.UI.RadLabel LblPipeID;
        private Telerik.WinControls.UI.RadLabel lblIDUnit;
        /// <summary>
        /// Private, like its three grids rgvITPDetails, rgvSurveillanceAgencyDetails and
        /// rgvITPSelection.
        /// </summary>
        private Telerik.WinControls.UI.RadPageViewPage rpvpITP;
        private Telerik.WinControls.UI.RadGroupBox gbITPDetails;
        private Telerik.WinControls.UI.RadGridView rgvITPDetails;
        private Telerik.WinControls.UI.RadGroupBox gbSurveillanceAgencyDetails;
        private Telerik.WinControls.UI.RadGridView rgvSurveillanceAgencyDetails;
        private Telerik.WinControls.UI.RadGroupBox gbITPSelection;
        private Telerik.WinControls.UI.RadGridView rgvITPSelection;
        /// <summary>
        /// Item and sequence numbers are strings here. In ordinal string order "10" comes before
        /// "2", so they must be parsed before numeric sorting.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl radTbItemNo;
        private Telerik.WinControls.UI.RadTextBoxControl radTbSeqNo;
        private Telerik.WinControls.UI.RadLabel radLblSeqNo;
        /// <summary>
        /// radtxtModifiedBy and radDateModifiedDate keep the modifier and date apart from
        /// txtPreparedBy and DateCreation.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl radtxtModifiedBy;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadDateTimePicker radDateModifiedDate;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadTextBoxControl radtxtDataSheet;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        /// <summary>
        /// Private, unlike the series and type lists, so other forms can't set it directly.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlCalculationType;
        /// <summary>
        /// chkSpecialTrim and chkCustomPctOpen are public so their checked state can be read and
        /// set from outside the form.
        /// </summary>
        public Telerik.WinControls.UI.RadCheckBox chkSpecialTrim;
        private Telerik.WinControls.UI.RadTextBox txtRR;
        private Telerik.WinControls.UI.RadButton radbtnClearanceCv;
        private Telerik.WinControls.UI.RadTextBox txtRN;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel20;
        private Telerik.WinControls.UI.RadGroupBox grpPlateSelection;
        private System.Windows.Forms.PictureBox pctOrifice;
        /// <summary>
        /// btnRemovePlate and btnCalculatePlate are separate buttons, and rgvOrificeDetails and
        /// rgvOrificeResults are two grids, so results are held apart from details.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnRemovePlate;
        private Telerik.WinControls.UI.RadButton btnCalculatePlate;
        private Telerik.WinControls.UI.RadGridView rgvOrificeDetails;
        private Telerik.WinControls.UI.RadLabel lblNoOfPlates;
        private Telerik.WinControls.UI.RadPageViewPage rpvpCosting;
        private Telerik.WinControls.UI.RadLabel radLabel23;
        /// <summary>
        /// Txb_Price and Txb_PriceRounded are separate boxes, so a price and its rounded form are
        /// both kept as text.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox Txb_PriceRounded;
        private Telerik.WinControls.UI.RadLabel radLabel22;
        private Telerik.WinControls.UI.RadTextBox Txb_Price;
        private Telerik.WinControls.UI.RadLabel radLabel21;
        private Telerik.WinControls.UI.RadTextBox Txb_MarkUp;
        private Telerik.WinControls.UI.RadPanel radPanel4;
        /// <summary>
        /// The Txb_Tot boxes hold totals as strings; adding them needs each parsed first, so "1.5"
        /// and "2" give 3.5.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox Txb_TotTotalCost;
        private Telerik.WinControls.UI.RadTextBox Txb_TotMachinCost;
        private Telerik.WinControls.UI.RadTextBox Txb_TotMachinFactor;
        private Telerik.WinControls.UI.RadTextBox Txb_TotHours;
        private Telerik.WinControls.UI.RadTextBox Txb_TotPcost;
        private Telerik.WinControls.UI.RadLabel radLabel24;
        /// <summary>
        /// The costing, machine-hours and spare-part grids are public so other forms can fill or
        /// read them directly.
        /// </summary>
        public Telerik.WinControls.UI.RadGridView rgvLineItemCosting;
        private Telerik.WinControls.UI.RadTextBox Txb_TotQuatVal;
        private Telerik.WinControls.UI.RadLabel radLabel25;
        /// <summary>
        /// A WinForms TableLayoutPanel. The WinForms Labels after it, such as lbl_material_val and
        /// lbl_PCost_val, are plain fields like the Telerik controls.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbl_UroKg_text;
        private System.Windows.Forms.Label PDetails_PCost_Label;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbl_purchsingDetail_CostPCF;
        private System.Windows.Forms.Label lbl_material_val;
        private System.Windows.Forms.Label lbl_weight_val;
        private System.Windows.Forms.Label lbl_UroKg_val;
        private System.Windows.Forms.Label lbl_PCF_val;
        private System.Windows.Forms.Label lbl_Uro_val;
        private System.Windows.Forms.Label lbl_PCost_val;
        /// <summary>
        /// radDock1, its document container, tab strips and the windows documentWindow1,
        /// documentWindow2 and toolWindow1 are Telerik docking objects, each held in its own field.
        /// </summary>
        private Telerik.WinControls.UI.Docking.RadDock radDock1;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindow1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private Telerik.WinControls.UI.Docking.ToolWindow toolWindow1;
        private Telerik.WinControls.UI.Docking.ToolTabStrip toolTabStrip1;
        /// <summary>
        /// Public, like radGridView_SparePart. Despite their generic names these two are
        /// RadGridView controls, unlike radGridView2 and radGridView3, which are templates.
        /// </summary>
        public Telerik.WinControls.UI.RadGridView radGridView_MachinHoursDetail;
        /// <summary>
        /// checkBox_AllDetails, checkBox1 and the other checkBox_ fields are WinForms CheckBox
        /// controls, not RadCheckBox, so code that handles both kinds must use each type's own
        /// members.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_AllDetails;
        private System.Windows.Forms.CheckBox checkBox1;
        private Telerik.WinControls.UI.RadGroupBox radgrpCustomTrim;
        public Telerik.WinControls.UI.RadCheckBox chkCustomPctOpen;
        /// <summary>
        /// The plot and accept buttons are separate. txtFlowCurveCustomCv and
        /// txtFlowCurveCustomPctOpen hold their inputs as strings, so "45.5" becomes 45.5 only
        /// after parsing under a culture with '.' as the decimal mark.
        /// </summary>
        private Telerik.WinControls.UI.RadButton btnFlowCurvePlotCv;
        private Telerik.WinControls.UI.RadButton btnFlowCurveAccept;
        private Telerik.WinControls.UI.RadTextBox txtFlowCurveCustomCv;
        private Telerik.WinControls.UI.RadTextBox txtFlowCurveCustomPctOpen;
        private Telerik.WinControls.UI.RadLabel lblFlowCurveCustomPctOpen;
        private Telerik.WinControls.UI.RadLabel lblFlowCurveCustomCv;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbl_PCost_PartName;
        private System.Windows.Forms.Label lbl_PCost_Quantity;
        private Telerik.WinControls.UI.RadGridView rgvLineItemAdderCosting;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel26;
        private Telerik.WinControls.UI.RadTextBox radtxtboxotherAdderTotalCosting;
        private Telerik.WinControls.UI.RadGroupBox radgrpGasSizingk;
        /// <summary>
        /// rbIdealGas and rbRealGas sit in the same group box, so only one gas sizing model can be
        /// chosen at a time.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton rbIdealGas;
        private Telerik.WinControls.UI.RadRadioButton rbRealGas;
        /// <summary>
        /// A RadTextBox despite its PascalCase name, separate from radtxtboxotherAdderTotal.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox AdderQuateTotal;
        private Telerik.WinControls.UI.RadLabel radLabel27;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadGridView rgvOrificeResults;
        private System.Windows.Forms.CheckBox checkBox_ShowZeroPrice;
        private System.Windows.Forms.Label lbl_Density_val;
        private System.Windows.Forms.Label lbl_Volume_val;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lbl_Purchase_Mfg_val;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lbl_AdjustmentFactor_val;
        private System.Windows.Forms.Label label28;
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindow2;
        private Telerik.WinControls.UI.Docking.DockWindowPlaceholder dockWindowPlaceholder1;
        public Telerik.WinControls.UI.RadGridView radGridView_SparePart;
        /// <summary>
        /// Five _SRV group boxes are public: radGroup_SRVInputs, radGrpValveDetails_SRV,
        /// radGrpFactorInv_SRV, radGrpResults_SRV and radGrpVerification_SRV.
        /// </summary>
        private Telerik.WinControls.UI.RadPageViewPage rpvpActuator_SRV;
        public Telerik.WinControls.UI.RadGroupBox radGroup_SRVInputs;
        private System.Windows.Forms.Label label23;
        private Telerik.WinControls.UI.RadTextBox radTxtAreaSensing_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel30;
        private Telerik.WinControls.UI.RadLabel radLabel29;
        /// <summary>
        /// csSpecActuatorModel_SRV and csSpecOptionBalancing_SRV are CsSpecOptionList controls, as
        /// is csDrpLIService further down, despite its csDrp prefix.
        /// </summary>
        private AL.Common.DraviNo.CsSpecOptionList csSpecActuatorModel_SRV;
        private AL.Common.DraviNo.CsUnitValueInput1 csUnitValueSetPressure;
        private Telerik.WinControls.UI.RadLabel radLabel28;
        public Telerik.WinControls.UI.RadGroupBox radGrpValveDetails_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtSensing_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtApplication_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel31;
        private Telerik.WinControls.UI.RadLabel radLabel39;
        private Telerik.WinControls.UI.RadTextBox radTxtFlowAction_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtRatingClass_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtValveSize_SRV;
        private AL.Common.DraviNo.CsSpecOptionList csSpecOptionBalancing_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtValveStroke_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtPortSize_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel32;
        private Telerik.WinControls.UI.RadLabel radLabel34;
        private Telerik.WinControls.UI.RadLabel radLabel35;
        private Telerik.WinControls.UI.RadLabel radLabel36;
        private Telerik.WinControls.UI.RadLabel radLabel37;
        private Telerik.WinControls.UI.RadLabel radLabel38;
        private Telerik.WinControls.UI.RadTextBox radTxtMaxPD_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel40;
        private Telerik.WinControls.UI.RadTextBox radTxtP1_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel33;
        /// <summary>
        /// Plate choices come as four fixed Size and Cv list pairs, so at most four plates can be
        /// entered through these controls. For example, ddlPlate3Size and ddlPlate3Cv belong to the
        /// third.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlPlate1Size;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate2Size;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate3Size;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate4Size;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate1Cv;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate2Cv;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate3Cv;
        private Telerik.WinControls.UI.RadDropDownList ddlPlate4Cv;
        private Telerik.WinControls.UI.RadLabel lblPlate1;
        private Telerik.WinControls.UI.RadLabel lblPlate2;
        private Telerik.WinControls.UI.RadLabel lblPlate3;
        private Telerik.WinControls.UI.RadLabel lblPlate4;
        private Telerik.WinControls.UI.RadDropDownList ddlNoOfPlates;
        private Telerik.WinControls.UI.RadLabel radblModifiedVersion;
        private Telerik.WinControls.UI.RadLabel radlblCreatedVersion;
        public Telerik.WinControls.UI.RadGroupBox radGrpFactorInv_SRV;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private Telerik.WinControls.UI.RadLabel radLabel42;
        /// <summary>
        /// Seat and cage values each come as a diameter box and an area box, and nothing here keeps
        /// an area in step with its diameter.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTxtSeatDia_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel44;
        private Telerik.WinControls.UI.RadTextBox radTxtSeatArea_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtCageDia_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel45;
        private Telerik.WinControls.UI.RadLabel radLabel47;
        private Telerik.WinControls.UI.RadTextBox radTxtCageArea_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtSensingElem_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel41;
        private System.Windows.Forms.Label lblActDeltaPUnit;
        private System.Windows.Forms.Label lblActP1Unit;
        public Telerik.WinControls.UI.RadGroupBox radGrpResults_SRV;
        private Telerik.WinControls.UI.RadButton rdbtnToolTip_Loads;
        public Telerik.WinControls.UI.RadGroupBox radGrpVerification_SRV;
        private Telerik.WinControls.UI.RadTextBox radTxtPercentSemiOffSet;
        private Telerik.WinControls.UI.RadLabel radLabel48;
        private Telerik.WinControls.UI.RadTextBox radTxtSemiOffset;
        private Telerik.WinControls.UI.RadLabel radLabel46;
        private Telerik.WinControls.UI.RadTextBox radTxtThrustBalance;
        private Telerik.WinControls.UI.RadLabel radLabel43;
        private Telerik.WinControls.UI.RadLabel radLabel49;
        /// <summary>
        /// These status and symbol captions are RadLabel fields; each shows only the text code last
        /// gave it.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel LblControlability_Status;
        private Telerik.WinControls.UI.RadLabel LblControlRange;
        private Telerik.WinControls.UI.RadLabel radLabel58;
        private Telerik.WinControls.UI.RadLabel radLblControlRange_Status;
        private Telerik.WinControls.UI.RadLabel radLabel56;
        private Telerik.WinControls.UI.RadLabel radLabel53;
        private Telerik.WinControls.UI.RadLabel radLblControlRangeSymbol_1;
        private Telerik.WinControls.UI.RadLabel LblMinPressureOrSetPress;
        private Telerik.WinControls.UI.RadLabel radLabel55;
        private Telerik.WinControls.UI.RadLabel radLblStifnessRatio_Status;
        private Telerik.WinControls.UI.RadLabel radlblStifnessSymbol_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel52;
        private Telerik.WinControls.UI.RadLabel radLabel51;
        private Telerik.WinControls.UI.RadLabel radLabel50;
        private Telerik.WinControls.UI.RadLabel radLabel61;
        private Telerik.WinControls.UI.RadTextBox radTxb_CostingQty;
        private Telerik.WinControls.UI.RadTextBox radTxb_Currency;
        private Telerik.WinControls.UI.RadLabel radLabel59;
        private Telerik.WinControls.UI.RadLabel radLabel60;
        private Telerik.WinControls.UI.RadDropDownList radDropDown_Currency;
        private Telerik.WinControls.UI.RadTextBox radTxb_CurrencyExchangeRate;
        private Telerik.WinControls.UI.RadTextBox radTxtSpringNo_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel62;
        private Telerik.WinControls.UI.RadLabel radLblControlRangeSymbol_2;
        /// <summary>
        /// radTxtLoad1_SRV and radTxtLoad2_SRV are two separate boxes, so the two loads are kept
        /// apart.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTxtLoad2_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel57;
        private Telerik.WinControls.UI.RadTextBox radTxtLoad1_SRV;
        private Telerik.WinControls.UI.RadLabel radLabel54;
        private Telerik.WinControls.UI.RadTextBox radTxtP_all;
        private Telerik.WinControls.UI.RadLabel radLabel63;
        /// <summary>
        /// Named like the other Other boxes; its text belongs to this form and is separate from the
        /// static OtherTextStr.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl radTextServiceOther;
        private Telerik.WinControls.UI.RadLabel radLabel64;
        private AL.Common.DraviNo.CsSpecOptionList csDrpLIService;
        /// <summary>
        /// radTxtMaxContrlRange and radTxtMinContrlRange are plain text boxes, so a max smaller
        /// than the min can be typed; nothing in the declarations orders them.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTxtMaxContrlRange;
        private Telerik.WinControls.UI.RadLabel radLabel66;
        private Telerik.WinControls.UI.RadTextBox radTxtMinContrlRange;
        private Telerik.WinControls.UI.RadLabel radLabel65;
        private Telerik.WinControls.UI.RadLabel radLabel70;
        /// <summary>
        /// txb_LineitemPrice and txb_GrandTotal are separate from txtTotalPrice and the other
        /// pricing boxes, and each holds its own text.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txb_LineitemPrice;
        private Telerik.WinControls.UI.RadLabel radLabel71;
        private Telerik.WinControls.UI.RadLabel grandTotalCurrencySymbol;
        private Telerik.WinControls.UI.RadTextBox txb_GrandTotal;
        private Telerik.WinControls.UI.RadLabel radLabel72;
        private Telerik.WinControls.UI.RadTextBox txb_LineItemQty;
        /// <summary>
        /// Three more WinForms CheckBox fields, each with a checked state independent of the
        /// Telerik check boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_TortazaRecomendSpare;
        private System.Windows.Forms.CheckBox checkBox_currencyRounding;
        private System.Windows.Forms.CheckBox checkBox_ShowPartNumber;
        private System.Windows.Forms.Label lblP_allUnit;
        private System.Windows.Forms.Label lblSemiOffSetUnit;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblMaxControlUnit;
        private System.Windows.Forms.Label lblMinControlUnit;
        private System.Windows.Forms.Label lblThrustBalUnit;
        private Telerik.WinControls.UI.RadButton radBtnControlRangeInfo;
        private Telerik.WinControls.UI.RadLabel lblPlateSize;
        private Telerik.WinControls.UI.RadLabel radLabel73;
        private Telerik.WinControls.UI.RadLabel radLabel74;
        private Telerik.WinControls.UI.RadLabel radLabel75;
        /// <summary>
        /// Txb_Discount and Txb_DiscountedPrice are separate from txtDiscount and
        /// txtDiscountedUnitPrice, and the two sets share no values.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox Txb_Discount;
        private Telerik.WinControls.UI.RadLabel radLabel76;
        private Telerik.WinControls.UI.RadTextBox Txb_DiscountedPrice;
        private Telerik.WinControls.UI.RadLabel lblCurrencySymbol;
        /// <summary>
        /// A fourth notes box, alongside txtNotes, radtxtCustNotes and radtxtEngNotes, each holding
        /// its own text.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBoxControl radtxtCalculationNotes;
        private Telerik.WinControls.UI.RadLabel radLabel77;
        private Telerik.WinControls.UI.RadDropDownList ddlCavitatingVelocityUOM;
        private Telerik.WinControls.UI.RadTextBox txtCavitatingVelocityTolerance;
        private Telerik.WinControls.UI.RadTextBox txtCavitatingVelocityLimit;
        private Telerik.WinControls.UI.RadLabel radLabel78;
        /// <summary>
        /// radTxtLineItemRev is public so the line-item revision can be read or written from
        /// outside the form.
        /// </summary>
        public Telerik.WinControls.UI.RadTextBoxControl radTxtLineItemRev;
        /// <summary>
        /// radGrpActTorqDetails and radGrpActSelection are public, so outside code can change their
        /// contents or visibility directly.
        /// </summary>
        public Telerik.WinControls.UI.RadGroupBox radGrpActTorqDetails;
        /// <summary>
        /// The previous shut-off unit is held in the long ShutOffUnitprevious. An int stored there
        /// widens to long with no loss, so 3 stays 3.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList radDrpShutOffUnit;
        private Telerik.WinControls.UI.RadTextBox radTbValveSeries;
        private Telerik.WinControls.UI.RadTextBox radTbValveSize;
        /// <summary>
        /// Holds the shut-off value as text, separate from its unit list radDrpShutOffUnit.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtShutOff;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLblValveRating;
        private Telerik.WinControls.UI.RadLabel radLblValveSize;
        public Telerik.WinControls.UI.RadGroupBox radGrpActSelection;
        private Telerik.WinControls.UI.RadLabel radLblActTorqueNm;
        private Telerik.WinControls.UI.RadTextBox radTxtActTorque;
        private Telerik.WinControls.UI.RadLabel radLblDATorq;
        private Telerik.WinControls.UI.RadLabel radLblActSize;
        private Telerik.WinControls.UI.RadTextBox radTxtActSize;
        private Telerik.WinControls.UI.RadLabel radLblNoActSizeAvail;
        private Telerik.WinControls.UI.RadLabel radLblSRTorqNm;
        private Telerik.WinControls.UI.RadLabel radlblSprStok90Deg;
        private Telerik.WinControls.UI.RadLabel radlbl90DegrActTorq;
        private Telerik.WinControls.UI.RadLabel radlblSprStok0Deg;
        /// <summary>
        /// The 0-degree and 90-degree values come in separate boxes: radTxtSRStrok0Deg,
        /// radTxtSRStrok90Deg, radTxtActTorq0degree and radTxtActTorq90degree. Each of the four
        /// holds its own text.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTxtSRStrok90Deg;
        private Telerik.WinControls.UI.RadLabel radlbl0DegrActTorq;
        private Telerik.WinControls.UI.RadTextBox radTxtSRStrok0Deg;
        private Telerik.WinControls.UI.RadTextBox radTxtActTorq90degree;
        private Telerik.WinControls.UI.RadLabel radLblSRStrok;
        private Telerik.WinControls.UI.RadTextBox radTxtActTorq0degree;
        private Telerik.WinControls.UI.RadLabel radLblSRTorq;
        private Telerik.WinControls.UI.RadLabel radLblSRtype;
        private Telerik.WinControls.UI.RadTextBox radTxtSRType;
        private Telerik.WinControls.UI.RadLabel radLblSRStrokNm;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadTextBox radtxtActModel;
        private Telerik.WinControls.UI.RadLabel radlblSpringEnd;
        private Telerik.WinControls.UI.RadLabel radlblAirEnd;
        private Telerik.WinControls.UI.RadTextBox radtxtSpringEnd;
        private Telerik.WinControls.UI.RadTextBox radtxtAirEnd;
        /// <summary>
        /// PnlReqTorq and PnlAirSupply_1 are WinForms Panels, not RadPanel.
        /// </summary>
        private System.Windows.Forms.Panel PnlReqTorq;
        private Telerik.WinControls.UI.RadLabel radLblTotUnitTorq;
        private Telerik.WinControls.UI.RadLabel radLblReqUnitTorq;
        private Telerik.WinControls.UI.RadTextBox radTxtReqTorque;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLblSafetyF;
        private Telerik.WinControls.UI.RadTextBox radTxtSafetyFactor;
        /// <summary>
        /// radTxtTotTorqueWSF and txtTotalTorque are two total-torque boxes, and the public
        /// dTorqueWithSafetyFactor double is separate again. The three agree only if code keeps
        /// them so.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox radTxtTotTorqueWSF;
        private Telerik.WinControls.UI.RadLabel radLblTotTorq;
        private System.Windows.Forms.Panel PnlAirSupply_1;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadTextBox radTxtEquiAirSupply;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        /// <summary>
        /// Air supply min and max are two boxes sharing one unit list, rddlAvailableAirSupply, and
        /// nothing orders min below max.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtAvailableAirSupplyMax;
        private Telerik.WinControls.UI.RadDropDownList rddlAvailableAirSupply;
        private Telerik.WinControls.UI.RadTextBox txtAvailableAirSupplyMin;
        private Telerik.WinControls.UI.RadLabel lblFrequencyFactor;
        private Telerik.WinControls.UI.RadLabel lblApplicationFactor;
        /// <summary>
        /// drpFrequencyFactor and drpApplicationFactor are separate lists, so each factor choice
        /// can change without the other.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList drpFrequencyFactor;
        private Telerik.WinControls.UI.RadTextBox txtTotalTorque;
        private Telerik.WinControls.UI.RadLabel lblTotalTorque;
        private Telerik.WinControls.UI.RadDropDownList drpApplicationFactor;
        /// <summary>
        /// There are four safety-factor boxes, one each for BTO, ETO, BTC and ETC. They match the
        /// available-torque and required-torque boxes below, so each torque case keeps its own
        /// value.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtRPETCSafetyFactor;
        /// <summary>
        /// Safety factors are held as text. double.Parse("1.5") reads as 15 under a culture where
        /// '.' groups thousands, so the parse culture decides the value.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtRPBTCSafetyFactor;
        private Telerik.WinControls.UI.RadTextBox txtRPETOSafetyFactor;
        private Telerik.WinControls.UI.RadTextBox txtRPBTOSafetyFactor;
        private Telerik.WinControls.UI.RadLabel lblRPSafetyFactor;
        /// <summary>
        /// These boxes follow one naming pattern, txtRP plus case plus role, so the BTC values are
        /// txtRPBTCAvailActTorque, txtRPBTCReqTorqueWithSF and txtRPBTCSafetyFactor.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtRPETCAvailActTorque;
        private Telerik.WinControls.UI.RadLabel lblRPAvailableActTorque;
        private Telerik.WinControls.UI.RadTextBox txtRPBTCAvailActTorque;
        private Telerik.WinControls.UI.RadLabel lblRPETCAvlTrq;
        private Telerik.WinControls.UI.RadTextBox txtRPETOAvailActTorque;
        private Telerik.WinControls.UI.RadLabel lblRPBTCAvlTrq;
        private Telerik.WinControls.UI.RadTextBox txtRPBTOAvailActTorque;
        private Telerik.WinControls.UI.RadLabel lblRPETOAvlTrq;
        private Telerik.WinControls.UI.RadLabel lblRPBTOAvlTqr;
        private Telerik.WinControls.UI.RadTextBox txtRPETCReqTorqueWithSF;
        private Telerik.WinControls.UI.RadLabel lblRPETC;
        private Telerik.WinControls.UI.RadTextBox txtRPBTCReqTorqueWithSF;
        private Telerik.WinControls.UI.RadLabel lblRPBTC;
        private Telerik.WinControls.UI.RadTextBox txtRPETOReqTorqueWithSF;
        private Telerik.WinControls.UI.RadLabel lblRPETO;
        private Telerik.WinControls.UI.RadTextBox txtRPBTOReqTorqueWithSF;
        private Telerik.WinControls.UI.RadLabel lblRPBTO;
        private Telerik.WinControls.UI.RadLabel lblRPValveTorque;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        /// <summary>
        /// The last field; like lblWallUnit and lblIDUnit, it is a RadLabel whose text changes only
        /// when code sets it.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblODUnit;
        #endregion
    }
}
