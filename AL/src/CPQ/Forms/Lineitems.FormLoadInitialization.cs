/*
 * Prepares the line item form when it loads, in a fixed order. First it sets up the chart's label
 * placement, hides the optional tabs and context menus, and binds the lookup dropdowns. In Add
 * mode it then fills defaults from the project and generates item numbers; in Edit mode it reloads
 * the saved line item through SetEditData. After that it binds components, tags and the flow
 * curve, and fills Add-mode limits and air-supply values by actuator type. It ends by running the
 * rule engine and, in Edit mode, restoring actuator, pricing and costing data. State is shared
 * through the ISLoad and IsLaodFromDB flags, CommonShared statics and LineItemBL.
 */
#region All the Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BL.CPQ;
using BL.Common;
using Shared;
using static Shared.CommonShared;
using Telerik.WinControls;
using System.Linq;
using System.Text;
using AL.Properties;
using AL.Common;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using System.Data;
using UOMConversion;
using RuleEngine;
using Telerik.WinControls.UI.Data;
using System.Xml.Linq;
using Telerik.WinControls.Data;
using AL.Common.DraviNo;
using DL.CPQ;
using System.Diagnostics;
using System.Globalization;
#endregion All the Imports


namespace AL.CPQ.Forms
{
    /// <summary>
    /// Lineitems Form Class
    /// </summary>
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Load event of Form
        /// </summary>
        /// <param name="sender">sender object Parameter</param>
        /// <param name="e">event Parameter</param>
        private void Lineitems_Load(object sender, EventArgs e)
        {
            //Check Custom Trim Checkbox for line item
            bool _IsCustomTrim = LineItemBL.IsCustomTrim;

            //Check Special Trim Checkbox for line item
            bool _IsSpecialTrim = LineItemBL.IsSpecialTrim;

            // The label strategy is placed on the controller before DistanceToLabel is set,
            // because that distance is written through controller.Strategy and would throw while
            // Strategy was still null. The chart margin is 80 on the right and 40 on the other
            // sides, which gives that side extra room.
            SmartLabelsController controller = new SmartLabelsController();
            EightPositionsLabelsStrategy strategy = null;
            strategy = new EightPositionsLabelsStrategy();

            this.radChartView1.ChartElement.View.Margin = new System.Windows.Forms.Padding(40, 40, 80, 40);
            controller.Strategy = strategy;
            controller.Strategy.DistanceToLabel = 10;
            this.radChartView1.Controllers.Add(controller);

            // The default page grid is bound before any tab or grid setup below.
            BindDefaultPageGrid();

            //Configure Property of Components
            this.rpvLineItem.Pages["rpvpActuator_SRV"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // Only each tab's strip item is collapsed. The pages stay in the collection, so they
            // can still be found by key, as the pricing page is when it is removed at the end of
            // the load.
            this.rpvLineItem.Pages["rpvpActuator"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.rpvLineItem.Pages["rpvpPricing"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.rpvLineItem.Pages["rpvpOrifice"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.rpvLineItem.Pages["rpvpITP"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.rpvLineItem.Pages["rpvpDrawing"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.rpvLineItem.Pages["rpvpCosting"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.rpvLineItem.Pages["rpvpCavitation"].Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;


            // Cell and column-header context menus are turned off on the pricing, spec set and
            // parts grids, so none of these grids show a right-click menu.
            this.rgvPricing.AllowCellContextMenu = false;
            this.rgvPricing.AllowColumnHeaderContextMenu = false;
            this.rgvSpecSet.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvSpecSet.MasterTemplate.AllowCellContextMenu = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowCellContextMenu = false;

            // The parts grid is shown without column headers and fills its container.
            this.CheckBox_ShowAllParts.ShowColumnHeaders = false;
            this.CheckBox_ShowAllParts.ShowColumnHeaders = false;

            this.CheckBox_ShowAllParts.Dock = DockStyle.Fill;
            this.CheckBox_ShowAllParts.Visible = true;
            // These caps come from the split panels' sizes at this moment. The two grids are 40
            // pixels shorter than their panels: a panel 400 high caps its grid at 360. The pricing
            // group box gets the full panel size.
            this.rgvSpecSet.MaximumSize = new Size(this.spltPnlSpecSet.Width, this.spltPnlSpecSet.Height - 40);
            this.rgbPricing.MaximumSize = new Size(this.spltPnlPricing.Width, this.spltPnlPricing.Height);
            this.rgvPricing.MaximumSize = new Size(this.spltPnlPricing.Width, this.spltPnlPricing.Height - 40);
            // The spec set grid, the pricing grid and the pricing group box all start hidden.
            this.rgvSpecSet.Visible = false;
            this.rgvPricing.Visible = false;
            this.rgbPricing.Visible = false;
            // The default component page has no close button, so it cannot be closed from the
            // strip.
            this.rpvpDefault.Item.ButtonsPanel.CloseButton.Visibility = ElementVisibility.Hidden;
            // The cast requires rpvComponent to use the strip view. With any other view,
            // _stripElement is null and the next line throws a NullReferenceException.
            RadPageViewStripElement _stripElement = rpvComponent.ViewElement as RadPageViewStripElement;
            _stripElement.NewItem.ToolTipText = "Add New Component";
            _stripElement.NewItem.Visibility = ElementVisibility.Hidden;
            _stripElement.StripButtons = StripViewButtons.Scroll;

            // Sorting on the spec set grid is turned on only in debug mode. Otherwise the grid
            // keeps the order of its bound data.
            if (CommonShared.IsDebugMode)
            {
                rgvSpecSet.EnableSorting = true;//debug mode only
            }
            // The page-changed handler is detached while the component pages are bound and the
            // default page is selected. The handler therefore does not run for these programmatic
            // changes, and it is attached again right after.
            rpvComponent.SelectedPageChanged -= rpvComponent_SelectedPageChanged;
             
            BindComponentPageDDL();
            rpvComponent.SelectedPage = rpvpDefault;
            rpvComponent.SelectedPageChanged += rpvComponent_SelectedPageChanged;
            // ISLoad becomes true here and stays true for the rest of the load. The exception is a
            // brief false around the single-phase fluid assignment in Add mode; it is set false at
            // the very end.
            this.ISLoad = true;
            //bind Industry dropdown
            dtManufacturingsite = BL.CPQ.CommonBL.BindManufacturingSite();
            // dtManufacturingsite is kept in a field because the location lookups further down
            // translate between LocationStringID and LocationStringCode through it.
            DataTable dtIndustry = BL.CPQ.CommonBL.BindIndustry();

            // A placeholder row is inserted at index 0 before binding, so it becomes the first
            // entry in the industry list. Its columns are filled by position.
            DataRow drNew = dtIndustry.NewRow();
            drNew[0] = "0";
            drNew[2] = "";
            drNew[1] = 0;
            dtIndustry.Rows.InsertAt(drNew, 0);
            this.csddlIndustry.ValueMember = "IndustryID";
            this.csddlIndustry.DisplayMember = "IndustryName";
            this.csddlIndustry.DataSource = dtIndustry;

            //bind Company name dropdown
            DataTable dt = new DataTable();
            // This is the table for the company dropdown. Its int StringID column is the value
            // member, and its one row is added further down.
            dt.Columns.Add("StringID", typeof(int));
            dt.Columns.Add("String");

            string sortOrder = "ASC";

            DataTable dtvv = new DataTable();
            // The density units for the line item's unit system are sorted by DisplayOrder,
            // ascending, through a DataView. ToTable then copies them into a new table in that
            // sorted order, so the dropdown lists them in that order.
            DataView vv = CommonBL.getUnit(CommonShared.UnitType.Density, Convert.ToInt32(LineItemBL.UnitSystem)).DefaultView;
            vv.Sort = "DisplayOrder " + sortOrder;
            dtvv = vv.ToTable();

            this.ddlDensity.DisplayMember = "TempUnitDesc";
            this.ddlDensity.ValueMember = "UnitId";
            // Each dropdown here is bound with its SelectedIndexChanged handler detached and then
            // reattached. Any selection change caused by setting DataSource therefore does not run
            // the handler.
            this.ddlDensity.SelectedIndexChanged -= ddlDensity_SelectedIndexChanged;
            this.ddlDensity.DataSource = dtvv;
            this.ddlDensity.SelectedIndexChanged += ddlDensity_SelectedIndexChanged;

            
            DataTable dtv = new DataTable();
            // Each of the three velocity dropdowns gets its own table from a separate call rather
            // than sharing one DataTable instance.
            dtv = CommonBL.GetMaxVelocityUnits(Convert.ToString(CommonShared.UnitType.Velocity));
           
            this.ddlLiquidVelocityUOM.DisplayMember = "TempUnitDesc";
            this.ddlLiquidVelocityUOM.ValueMember = "UnitId";
            this.ddlLiquidVelocityUOM.SelectedIndexChanged -= ddlLiquidVelocityUOM_SelectedIndexChanged;
            this.ddlLiquidVelocityUOM.DataSource = dtv;
            this.ddlLiquidVelocityUOM.SelectedIndexChanged += ddlLiquidVelocityUOM_SelectedIndexChanged;
            DataTable dtCV = new DataTable();
            dtCV = CommonBL.GetMaxVelocityUnits(Convert.ToString(CommonShared.UnitType.Velocity));
            
            this.ddlCavitatingVelocityUOM.DisplayMember = "TempUnitDesc";
            this.ddlCavitatingVelocityUOM.ValueMember = "UnitId";
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged -= ddlCavitatingVelocityUOM_SelectedIndexChanged;
            this.ddlCavitatingVelocityUOM.DataSource = dtCV;
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged += ddlCavitatingVelocityUOM_SelectedIndexChanged;
            DataTable dtCFV = new DataTable();
            dtCFV = CommonBL.GetMaxVelocityUnits(Convert.ToString(CommonShared.UnitType.Velocity));


            this.ddlFlashingVelocityUOM.DisplayMember = "TempUnitDesc";
            this.ddlFlashingVelocityUOM.ValueMember = "UnitId";
            this.ddlFlashingVelocityUOM.SelectedIndexChanged -= ddlFlashingVelocityUOM_SelectedIndexChanged;
            this.ddlFlashingVelocityUOM.DataSource = dtCFV;
            this.ddlFlashingVelocityUOM.SelectedIndexChanged += ddlFlashingVelocityUOM_SelectedIndexChanged;

            // The company list holds a single row. Its StringID is the numeric value of the
            // company enum, an int as the line item's CompanyName that selects it, and its text is
            // looked up from that same id.
            dt.Rows.Add(new Object[] { Convert.ToInt32(CommonShared.CompanyName.FisherAndPelvato), CommonShared.GetString(Convert.ToInt32(CommonShared.CompanyName.FisherAndPelvato)) });
            // Only ValueMember is set, and it is set before DataSource. A selected value is
            // therefore matched against StringID, the int company enum value.
            this.csddlCompanyName.ValueMember = "StringID";
            this.csddlCompanyName.DataSource = dt;
            BindLIService();

            // LocationStringID takes whatever site is selected at this point, before Add mode
            // changes the selection. If nothing is selected, SelectedValue is null, and
            // Convert.ToInt32 turns that into 0.
            LineItemBL.LocationStringID = Convert.ToInt32(this.csddlManufacturingsite.SelectedValue);
            // The second fluid name is cleared on every load, in both modes.
            LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond = string.Empty;
            // The fill, the text box and the editable element of the single-phase fluid dropdown
            // are all set to white.
            ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = Color.White;
            ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = Color.White;
            ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = Color.White;

            // Both factor dropdowns bind to shared tables held in CommonShared and are tagged
            // "Factor". Their handlers are detached during binding, as with the dropdowns above.
            this.drpFrequencyFactor.DisplayMember = "Frequency";
            this.drpFrequencyFactor.ValueMember = "FrequencyID";
            this.drpFrequencyFactor.Tag = "Factor";
            this.drpFrequencyFactor.SelectedIndexChanged -= drpFrequencyFactor_SelectedIndexChanged;
            this.drpFrequencyFactor.DataSource = Shared.CommonShared.dtActFrequencyFactor;
            this.drpFrequencyFactor.SelectedIndexChanged += drpFrequencyFactor_SelectedIndexChanged;


            this.drpApplicationFactor.DisplayMember = "Media";
            this.drpApplicationFactor.ValueMember = "MediaID";
            this.drpApplicationFactor.Tag = "Factor";
            this.drpApplicationFactor.SelectedIndexChanged -= drpApplicationFactor_SelectedIndexChanged;
            this.drpApplicationFactor.DataSource = Shared.CommonShared.dtActApplicationFactor;
            this.drpApplicationFactor.SelectedIndexChanged += drpApplicationFactor_SelectedIndexChanged;

            // Add mode: a new line item takes its numbers from the project and its defaults from
            // the project and from LineItemBL.
            if (FormMode == CommonShared.FormMode.Add)
            {
                int iMaxItem = 0;
                // The item, item number and sequence values are all looked up for the current
                // project GUID and user.
                iMaxItem = BL.CPQ.CommonBL.GetMaxitem(LineItemBL.ProjectBL.ProjectGUID, LineItemBL.ProjectBL.UserID);
                this.radlblitemval.Text = iMaxItem.ToString();
                
                this.txtRevision.Text = LineItemBL.ProjectRevNo.ToString();

                int iMaxItemNumber = BL.CPQ.CommonBL.GetMaxitemNumber(LineItemBL.ProjectBL.ProjectGUID, LineItemBL.ProjectBL.UserID);
                // The item number is zero-padded to three digits. For example, 7 becomes "007", 42
                // becomes "042", and 123 stays "123".
                if (iMaxItemNumber < 10)
                {
                    radTbItemNo.Text = "00" + iMaxItemNumber.ToString();
                }
                else if (iMaxItemNumber <= 99)
                {
                    radTbItemNo.Text = "0" + iMaxItemNumber.ToString();
                }
                else
                {
                    radTbItemNo.Text = iMaxItemNumber.ToString();
                }
                radTbSeqNo.Text = Convert.ToString(BL.CPQ.CommonBL.GetMaxSeqNo(LineItemBL.ProjectBL.ProjectGUID, LineItemBL.ProjectBL.UserID));
                //Configure LineItem Tab as Completed
                rpvpLineitemInfo.Image = Resources.Tick;
                // A new line item starts with a quantity of 1.
                this.txtQuantity.Text = "1";

                // The project date is copied from the project. The required, revision, creation
                // and modified dates are set to the current time.
                DateProject.Value = LineItemBL.ProjectBL.ProjectDate;
                DateRequired.Value = DateTime.Now;
                DateRevision.Value = DateTime.Now;
                DateCreation.Value = DateTime.Now;
                radDateModifiedDate.Value = DateTime.Now;

                // Both "modified by" and "prepared by" are set to the full name of the logged-in
                // user.
                radtxtModifiedBy.Text = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                txtPreparedBy.Text = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                // Each dropdown's selected value is set first and its text afterwards, with the
                // text taken from a name lookup on the same project id.
                this.csddlIndustry.SelectedValue = Convert.ToInt32(LineItemBL.ProjectBL.Industry);
                this.csddlProcess.SelectedValue = Convert.ToInt32(LineItemBL.ProjectBL.Process);
                this.csddlIndustry.Text = BL.CPQ.CommonBL.GetIndustryNameforID(LineItemBL.ProjectBL.Industry);
                this.csddlProcess.Text = BL.CPQ.CommonBL.GetProcessNameforID(LineItemBL.ProjectBL.Process);
                radtxtboxIndustryOther.Text = LineItemBL.OtherIndustry;
                radtxtboxProcessOther.Text = LineItemBL.OtherProcess;
                this.csddlCompanyName.SelectedValue = LineItemBL.CompanyName;
                radtxtReprsentativeName.Text = LineItemBL.RepresentativeName;
                // The placeholder text "---Select---" counts as no representative. It is cleared
                // in both the text box and LineItemBL.
                if (radtxtReprsentativeName.Text == "---Select---")
                {
                    LineItemBL.RepresentativeName = radtxtReprsentativeName.Text = "";
                }
                // The stored LocationID is matched to a row's LocationStringID, and that row's
                // LocationStringCode is selected. The selected code is then mapped back to a
                // LocationStringID, which becomes the new LocationID. For example, a row with ID 5
                // and code 12 takes 5 to 12 and back to 5. SingleOrDefault yields 0 when no row
                // matches and throws when more than one does.
                csddlManufacturingsite.SelectedValue = Convert.ToInt32(dtManufacturingsite.AsEnumerable().Where(loc => loc.Field<int>("LocationStringID") == Convert.ToInt32(LineItemBL.LocationID)).Select(loc => Convert.ToInt32(loc["LocationStringCode"])).SingleOrDefault());
                LineItemBL.LocationID = dtManufacturingsite.AsEnumerable().Where(loc => loc.Field<int>("LocationStringCode") == Convert.ToInt32(csddlManufacturingsite.SelectedValue)).Select(loc => Convert.ToInt32(loc["LocationStringID"])).SingleOrDefault();
                // The local copies taken at the top of the method are cleared too, so the trim
                // flags stay false when they are written back at 294.
                CommonShared.IsSpecialTrim = LineItemBL.IsSpecialTrim = _IsSpecialTrim = false; //For Add new line.. Defult it should be false rather than carry forwared from previous line.
                CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = _IsCustomTrim = false;   //Same as above.
                // The custom flow curve inputs are cleared and disabled, and both flow curve grids
                // are made read-only, for a new line item.
                this.txtFlowCurveCustomPctOpen.Text = "";
                this.txtFlowCurveCustomCv.Text = "";
                this.txtFlowCurveCustomPctOpen.Enabled = false;
                this.txtFlowCurveCustomCv.Enabled = false;
                this.btnFlowCurvePlotCv.Enabled = false;
                this.btnFlowCurveAccept.Enabled = false;
                this.rgvFlowCurvePctOpen.ReadOnly = true;
                this.rgvFlowCurveSelectionAttribs.ReadOnly = true;

                // A FluidState_Rule of 0 is replaced with 8001. Any other value is kept.
                if (CommonShared.FluidState_Rule == 0)
                {
                    CommonShared.FluidState_Rule = 8001;
                }

                // Every date picker on the form, including nested ones, is set to the current
                // time, except the project date set at 223.
                foreach (RadDateTimePicker rdp in GetAll(this, typeof(RadDateTimePicker)))
                    if (rdp != DateProject)
                        rdp.Value = DateTime.Now;
            }
            // Add mode leaves IsLaodFromDB false, and the main form's saved flag is cleared in
            // both modes. Edit mode sets IsLaodFromDB to true just below, before SetEditData.
            IsLaodFromDB = false;
            CommonAL.MainForm.IsLISaved = false;

            //set splitpanel size
            splitPanel2.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            splitPanel2.SizeInfo.AbsoluteSize = new Size(440, 660);

            splitPanel5.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            splitPanel5.SizeInfo.AbsoluteSize = new Size(330, 200);

            this.radChartView1.Size = new Size(547, 430);

            // The sizing constraints tab is marked with a tick in both modes.
            rpvpSizingConstraints.Image = Resources.Tick;

            // Edit mode: the saved line item is loaded with IsLaodFromDB true.
            if (FormMode == CommonShared.FormMode.Edit)
            {
                IsLaodFromDB = true;
                // An Industry or Process value of 9999 makes the matching free-text box visible.
                if (LineItemBL.Industry == 9999)
                {
                    this.radtxtboxIndustryOther.Visible = true;
                }
                if (LineItemBL.Process == 9999)
                {
                    this.radtxtboxProcessOther.Visible = true;
                }
                //Populate the Edit Data
                SetEditData();
            }

            // The kPa label text is whatever UnitConversion.GetAbsolutePressure returns for 10.
            this.lblKPa.Text = UnitConversion.GetAbsolutePressure(10);
            // Restores the trim flags captured at the top of the method (cleared in Add mode), so
            // both the shared state and the business object end up with those values.
            CommonShared.IsSpecialTrim = LineItemBL.IsSpecialTrim = _IsSpecialTrim;
            CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = _IsCustomTrim;
            // The sizing data is bound before rows are hidden. The rows are hidden by position, so
            // the grid must hold at least 28 rows, or the indexer throws.
            BindSizingData();
            rgvServiceConditions.Rows[5].IsVisible = false;
            rgvServiceConditions.Rows[15].IsVisible = false;
            rgvServiceConditions.Rows[16].IsVisible = false;
            rgvServiceConditions.Rows[20].IsVisible = false;
            rgvServiceConditions.Rows[26].IsVisible = false;
            rgvServiceConditions.Rows[27].IsVisible = false;
            // The shared unit system is replaced by the line item's only when the line item has
            // rows.
            if (LineItemBL.RowCount > 0)
                CommonShared.SystemUnit = LineItemBL.UnitSystem;

            // The page-changed handler is detached again, this time for the Add-mode setup and
            // BindComponents. It is reattached right after BindComponents.
            rpvComponent.SelectedPageChanged -= rpvComponent_SelectedPageChanged;
            {
                {
                    if (FormMode == CommonShared.FormMode.Add)
                    {
                        // FormLoad_Valve is true only during the costing data fetch. All three
                        // FormLoad flags are false afterwards. IsComponentShowMessageOneTime is
                        // set false both before and after the fetch.
                        FormLoad_Valve = true;
                        CommonShared.IsComponentShowMessageOneTime = false;
                        BL.CPQ.CommonBL.GetFullCostingDataProjectdt(LineItemBL.ProjectBL.ProjectDate);
                        CommonShared.IsComponentShowMessageOneTime = false;


                        FormLoad_Valve = false;
                        FormLoad_Actuator = false;
                        FormLoad_Positioner = false;


                        // A debug suffix is cut from the marker to the end of the string. For
                        // example, "abc (Debug Mode)" becomes "abc ", keeping the space before the
                        // marker. The result is appended to each label's existing text, so that
                        // text acts as a prefix.
                        string version = CommonAL.GetApplicationVersion();
                        if (version.Contains("(Debug Mode)"))
                        {
                            int pos = version.IndexOf("(Debug Mode)");
                            version = version.Remove(pos);
                        }
                        this.radlblCreatedVersion.Text = this.radlblCreatedVersion.Text + version;
                        this.radblModifiedVersion.Text = this.radblModifiedVersion.Text + version;
                    }
                    BindComponents();
                    rpvComponent.SelectedPageChanged += rpvComponent_SelectedPageChanged;

                    // The flow curve container is shown and bound only when the spec set has
                    // entries. Otherwise it is hidden.
                    BindTagGrid();
                    //Bind Flowcurve
                    if (LineItemBL.SpecSet.Count > 0)
                    {
                        this.radSplitContainerFlowcurve.Visible = true;
                        this.BindFlowCurve();
                    }
                    else
                    {
                        this.radSplitContainerFlowcurve.Visible = false;
                    }

                    int ActuatorTypeID;
                    // The actuator component id is looked up once. It chooses the air supply
                    // defaults below and is passed to ShowHideActuatorTab later.
                    ActuatorTypeID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));
                    if (this.FormMode == CommonShared.FormMode.Add)
                    {

                        // Bind Default Heading Values
                        this.txtFirstHeading.Text = LineItemBL.FirstHeading;
                        this.txtSecondHeading.Text = LineItemBL.SecondHeading;
                        this.txtThirdHeading.Text = LineItemBL.ThirdHeading;
                        this.txtFourthHeading.Text = LineItemBL.FourthHeading;
                        this.txtFifthHeading.Text = LineItemBL.FifthHeading;


                        // The unit is set before the text, so that Value joins the new number with
                        // the new unit. The value is then converted to °F for
                        // CommonShared.MaxAmbient, and the minimum below follows the same steps.
                        this.csUnitValueAmbientMax.DropDownComponent.SelectedValue = LineItemBL.MaxAmbientTempUnit;
                        this.csUnitValueAmbientMax.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(LineItemBL.MaximumAmbientTemp));
                        CommonShared.MaxAmbient = UnitConversion.ConvertTemperature(Convert.ToDouble(this.csUnitValueAmbientMax.Value.value), Convert.ToInt32(this.csUnitValueAmbientMax.Value.uomId), Convert.ToInt32(UOM.Temperature_F));

                        this.csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = LineItemBL.MinAmbientTempUnit;
                        this.csUnitValueAmbientMinimum.TextBoxComponent.Text = CommonBL.UnitValueFormat_temperature(Convert.ToDouble(LineItemBL.MinimumAmbientTemp));
                        CommonShared.MinAmbient = UnitConversion.ConvertTemperature(Convert.ToDouble(this.csUnitValueAmbientMinimum.Value.value), Convert.ToInt32(this.csUnitValueAmbientMinimum.Value.uomId), Convert.ToInt32(UOM.Temperature_F));



                        // The five driving-condition flags are copied to ServiceConditions 0
                        // through 4, so ServiceConditions must hold at least five entries. Entry 0
                        // is forced to true after this block in both modes.
                        if (LineItemBL.IsDrivingConditionsFirst)
                        {
                            LineItemBL.ServiceConditions[0].DrivingCondExist = true;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions[0].DrivingCondExist = false;
                        }

                        if (LineItemBL.IsDrivingConditionsSecond)
                        {
                            LineItemBL.ServiceConditions[1].DrivingCondExist = true;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions[1].DrivingCondExist = false;
                        }

                        if (LineItemBL.IsDrivingConditionsThird)
                        {
                            LineItemBL.ServiceConditions[2].DrivingCondExist = true;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions[2].DrivingCondExist = false;
                        }

                        if (LineItemBL.IsDrivingConditionsFourth)
                        {
                            LineItemBL.ServiceConditions[3].DrivingCondExist = true;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions[3].DrivingCondExist = false;
                        }

                        if (LineItemBL.IsDrivingConditionsFifth)
                        {
                            LineItemBL.ServiceConditions[4].DrivingCondExist = true;
                        }
                        else
                        {
                            LineItemBL.ServiceConditions[4].DrivingCondExist = false;
                        }


                        // The flashing dropdown takes the project's liquid velocity unit, and
                        // VelocityUnit follows the liquid unit.
                        this.ddlLiquidVelocityUOM.SelectedValue = LineItemBL.ProjectBL.LiquidVelocityUOM;
                        LineItemBL.VelocityUnit = LineItemBL.ProjectBL.LiquidVelocityUOM;
                        this.ddlCavitatingVelocityUOM.SelectedValue = LineItemBL.ProjectBL.CavitatingVelocityUOM;
                        this.ddlFlashingVelocityUOM.SelectedValue = LineItemBL.ProjectBL.LiquidVelocityUOM;
                        this.txtMaxNoiseDBA.Text = Convert.ToString(Convert.ToDouble(LineItemBL.MaxAllowableNoise));
                        this.txtadditinalAttenuation.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.AdditionalAttenuation));

                        this.txtLiquidVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.LiquidVelocityLimit));
                        this.txtGasVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.GasVelocityLimit));
                        this.txtCavitatingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.CavitatingVelocityLimit));
                        this.txtCavitatingVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.CavitatingVelocityTolerance));
                        this.radchkboxReducedTrimSize.Checked = Convert.ToBoolean(LineItemBL.ReducedTrimSize);
                        this.txtLiquidVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.LiquidVelocityTolerance));
                        this.txtGasVelocityTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.GasVelocityTolerance));
                        this.txtFlashingVelocityLimit.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.FlashingVelocityLimit));
                        this.txtKineticEnergyforsubcriticalflowsLimit.Text = Convert.ToString(LineItemBL.ProjectBL.KineticEnergyforsubcriticalflowsLimit);
                        this.txtKineticEnergyforcriticalflowsLimit.Text = Convert.ToString(LineItemBL.ProjectBL.KineticEnergyforcriticalflowsLimit);
                        this.txtKineticEnergyforsubcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.KineticEnergyforsubcriticalflowsTolerance));
                        this.txtKineticEnergyforcriticalflowsTolerance.Text = Convert.ToString(Convert.ToDouble(LineItemBL.ProjectBL.KineticEnergyforcriticalflowsTolerance));
                        this.txtFlashingVelocityTolerance.Text = Convert.ToString(LineItemBL.ProjectBL.FlashingVelocityTolerance);
                        this.ddlDensity.SelectedValue = LineItemBL.ProjectBL.DensityUnit;


                        #region for fluid data
                        // ISLoad is false only while the first fluid is selected, and it is set
                        // back to true right after.
                        this.ISLoad = false;
                        this.ddlSinglePhaseFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                        this.ISLoad = true;
                        #endregion
                        // The service-condition unit values are set after the fluid is selected.
                        rgvServiceConditions_SetUOMValues();

                        this.csddlCompanyName.SelectedValue = LineItemBL.CompanyName;
                        // This uses the same LocationID-to-LocationStringCode lookup as earlier.
                        // Here the result is only selected and is not written back to LocationID.
                        this.csddlManufacturingsite.SelectedValue = Convert.ToInt32(dtManufacturingsite.AsEnumerable().Where(loc => loc.Field<int>("LocationStringID") == Convert.ToInt32(LineItemBL.LocationID)).Select(loc => Convert.ToInt32(loc["LocationStringCode"])).SingleOrDefault());
                        //RadioButton checkbox Mapping
                        if (LineItemBL.ValveSizingGask == 70600)
                        {
                            this.rbRealGas.IsChecked = true;
                        }
                        else if (LineItemBL.ValveSizingGask == 70601)
                        {
                            this.rbIdealGas.IsChecked = true;
                        }

                        // A PercentOpen value other than 100, 90 or 80 leaves no button checked
                        // and limitPercentOpen unchanged.
                        if (LineItemBL.PercentOpen == 100)
                        {
                            this.rbpercentopen100.IsChecked = true;
                            LineItemBL.ServiceConditions.limitPercentOpen = 100;
                        }
                        else if (LineItemBL.PercentOpen == 90)
                        {
                            this.rbpercentopen90.IsChecked = true;
                            LineItemBL.ServiceConditions.limitPercentOpen = 90;
                        }
                        else if (LineItemBL.PercentOpen == 80)
                        {
                            this.rbpercentopen80.IsChecked = true;
                            LineItemBL.ServiceConditions.limitPercentOpen = 80;
                        }



                        // Five actuator types get air supply defaults. The minimum is 45 for the
                        // two piston types and 30 for the others, converted from PSIA into the
                        // unit selected here. The maximum is 120 for spring diaphragm and 100 for
                        // diaphragm, also converted into the selected unit. For the piston types
                        // it is 90 converted from PSIA to PSIG. The Special type gets no maximum.
                        if ((ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Diaphragm)) || (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Diaphragm)) || (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Piston)) || (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Diaphragm_Piston)) || (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Special)))
                        {
                            this.radLblNoActSizeAvail.Text = "";
                            this.radLblNoActSizeAvail.Location = new Point(267, 26);
                            this.rddlAvailableAirSupply.SelectedValue = Convert.ToString(4);
                            if ((ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Piston)) || (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Diaphragm_Piston)))
                            {
                                this.txtAvailableAirSupplyMin.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("45".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                    , Convert.ToInt64(UOM.Pressure_PSIA), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)));
                            }
                            else
                            {
                                this.txtAvailableAirSupplyMin.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("30".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                    , Convert.ToInt64(UOM.Pressure_PSIA), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)));
                            }

                            if (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Diaphragm))
                            {
                                this.txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("120".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                    , Convert.ToInt64(UOM.Pressure_PSIA), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)));
                            }
                            else if (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Diaphragm))
                            {
                                this.txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressure(Convert.ToDouble("100".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                    , Convert.ToInt64(UOM.Pressure_PSIA), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)));
                            }
                            else if (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Piston))
                            {
                                this.txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble("90".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToInt64(UOM.Pressure_PSIA)));
                            }
                            else if (ActuatorTypeID == Convert.ToInt32(CommonShared.ActuatorType.Fail_Safe_Spring_Diaphragm_Piston))
                            {
                                this.txtAvailableAirSupplyMax.Text = Convert.ToString(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble("90".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToInt64(UOM.Pressure_PSIA)));
                            }
                            // The equivalent air supply reads the minimum text back, converts it
                            // from PSIA to PSIG and rounds it to a whole number. Math.Round sends
                            // midpoints to the even neighbour.
                            this.radTxtEquiAirSupply.Text = Math.Round((UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToInt64(UOM.Pressure_PSIA)))).ToString();
                        }

                        // In Add mode both actuator tabs are marked with a cross, and the
                        // similar-fluid id is reset to 0.
                        rpvpActuator.Image = Resources.Cross;
                        rpvpActuator_SRV.Image = Resources.Cross;
                        LineItemBL.SimilarToFluidID = 0;
                    }
                    else
                    {
                        // In Edit mode the set-pressure handlers are attached only here, after
                        // SetEditData has filled the fields.
                        this.csUnitValueSetPressure.DropDownComponent.SelectedValueChanged += DropDown_ValueChanged;
                        this.csUnitValueSetPressure.TextBoxComponent.TextChanged += TextBoxComponent_TextChanged;
                    }
                    this.rlblMaxAllowablenoise.Text = CommonShared.GetString(4030);

                    // The minimum ambient handler is attached after the Add-mode values are in
                    // place. The maximum ambient unit dropdown is hidden and set to the minimum's
                    // unit, so both values share one unit.
                    csUnitValueAmbientMinimum.DropDownComponent.SelectedIndexChanged += new PositionChangedEventHandler(csUnitValueAmbientMinimum_selectedIndexChange);

                    csUnitValueAmbientMax.DropDownComponent.Visible = false;
                    this.csUnitValueAmbientMax.DropDownComponent.SelectedValue = this.csUnitValueAmbientMinimum.DropDownComponent.SelectedValue;

                    // The first service condition is always marked as driving, in both modes,
                    // whatever value was copied before.
                    LineItemBL.ServiceConditions[0].DrivingCondExist = true;
                    LineItemBL.IsDrivingConditionsFirst = true;

                    this.rpvLineItem.SelectedPage = rpvpLineitemInfo;
                    {
                        // The Calculate button's colour is saved before the rule evaluation and
                        // restored after the Edit-mode and actuator steps, so any colour change
                        // made in between is undone.
                        Color temp = CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor;

                        // The rules are evaluated against the filled LineItemBL in both modes,
                        // before the saved actuator, pricing and costing data are applied in Edit
                        // mode.
                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true, false);//for regetting sizing constraints for add/edit case. 13-Nov-2014
                        if (FormMode == CommonShared.FormMode.Edit)
                        {
                            SetActuatorParameters();
                            // The saved price and costing are shown as they were saved.
                            BindSavedPricing();
                            BindSavedCosting();
                        }

                        // The actuator tabs are shown or hidden by the actuator id found earlier,
                        // then the ITP data is loaded.
                        ShowHideActuatorTab(ActuatorTypeID);
                        CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = temp;
                        LoadITP();
                        Cursor.Current = Cursors.Default;
                        // The liquid, gas, kinetic energy and flashing tolerance boxes become
                        // read-only.
                        this.txtLiquidVelocityTolerance.ReadOnly = true;
                        this.txtGasVelocityTolerance.ReadOnly = true;
                        this.txtKineticEnergyforsubcriticalflowsTolerance.ReadOnly = true;
                        this.txtKineticEnergyforcriticalflowsTolerance.ReadOnly = true;
                        this.txtFlashingVelocityTolerance.ReadOnly = true;
                        // Both noise-related unit labels use language string 50 in the current
                        // language.
                        this.lblMaximumAllowableNoiseUOM.Text = CommonShared.GetString(CommonShared.CurrentLanguage, 50);
                        this.lblAdditionalAttenuationUOM.Text = CommonShared.GetString(CommonShared.CurrentLanguage, 50);

                        // The pricing page is removed from the collection, not just collapsed like
                        // the other optional tabs.
                        RadPageViewPage pagePricing = rpvLineItem.Pages["rpvpPricing"];
                        rpvLineItem.Pages.Remove(pagePricing);

                        // The auto-hide tab of toolWindow1 gets red text.
                        toolWindow1.AutoHideTab.ForeColor = Color.Red;

                        // After the currency is bound, both ISLoad and IsLaodFromDB are left
                        // false, whichever mode the form was opened in.
                        BindCurrency();
                        this.ISLoad = false;
                        this.IsLaodFromDB = false;
                    }
                }
            }
        }
    }
}
