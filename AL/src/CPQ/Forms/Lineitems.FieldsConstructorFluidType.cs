using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services;
using Shared;
using Telerik.WinControls;

/// <summary>
///  This class is to initialize the common operations on Line item window.
///  This class is used to handle all the services conditions variables
///  user defined events. It also initializes and decalres the controls used on the
///  line item window.
/// </summary>

namespace AL.CPQ.Forms
{
    /// <summary>
    ///  This class is to initialize the common operations on Line item window
    /// </summary>
    public partial class Lineitems : AL.Common.MDIChild
    {
        #region :: members

        /// <summary>
        /// Declaring a double varaible and intializing ot 8.314
        /// </summary>
        public double R = 8.314;

        /// <summary>
        /// Declaring a textbox control for Grid Flow curve percent
        /// </summary>
        private TextBox txtGrdFlowCurvePctOpen = new TextBox();

        /// <summary>
        /// Declaring a textbox control for Grid
        /// </summary>
        private TextBox txtGrd = new TextBox();

        /// <summary>
        /// Declaring a textbox control for Pricing Grid
        /// </summary>
        private TextBox txtPricingGrid = new TextBox();

        /// <summary>
        /// Declaring a string 
        /// </summary>
        private string oldValValModel = string.Empty;

        /// <summary>
        /// Set Backclor for Result rows
        /// </summary>
        private Color resultRowsBackColor = Color.FromArgb(201, 245, 227);

        /// <summary>
        /// Set Backclor for Noise Grah rows
        /// </summary>
        private Color noiseGraphsColor = Color.FromArgb(166, 237, 208);

        /// <summary>
        /// Declaring a font variable
        /// </summary>
        readonly Font font = new Font("Arial", 9, FontStyle.Bold);

        /// <summary>
        /// Declaring a tootip for form
        /// </summary>
        readonly ToolTip tip = new ToolTip();

        /// <summary>
        /// Declaring a datatable variable
        /// </summary>
        DataTable dtsite = new DataTable();

        /// <summary>
        /// Declaring a datatable variable
        /// </summary>
        DataTable dtManufacturingsite = new DataTable();

        /// <summary>
        /// Declaring a string 
        /// </summary>
        private string tagName = string.Empty;

        /// <summary>
        /// Declaring a string 
        /// </summary>
        private string DrpUOM = string.Empty;

        /// <summary>
        /// Declaring a generic list for double values
        /// </summary>
        private Dictionary<int, double> stringArr = new Dictionary<int, double>();

        #region :: Recommended SpareParts

        /// <summary>
        /// Declaring a datatable variable
        /// </summary>
        DataTable dtComponentType = new DataTable();

        /// <summary>
        /// Declaring a datatable variable
        /// </summary>
        DataTable dtRecommendedSparePart = new DataTable();

        #endregion

        /// <summary>
        /// Declaring a Object of  BL.Common.CsUnitValueInputBL class
        /// </summary>
        BL.Common.CsUnitValueInputBL CsUnitValueInputBL = new BL.Common.CsUnitValueInputBL();

        /// <summary>
        /// Declaring a Object of  BL.Common.ValueUnitInputBL class
        /// </summary>
        BL.Common.ValueUnitInputBL ValueUnitInputBL = new BL.Common.ValueUnitInputBL();

        /// <summary>
        /// Declaring a Object of  BL.CPQ.PipeSize class
        /// </summary>
        BL.CPQ.PipeSize DesignDataBL = new BL.CPQ.PipeSize();

        /// <summary>
        /// bool EndeditExecuted checking  if grid is Endedited
        /// </summary>
        bool EndeditExecuted = true;

        /// <summary>
        /// Gets a value indicating whether noNeedToCallApplyDiscount.
        /// </summary>
        public bool noNeedToCallApplyDiscount { get; set; }

        /// <summary>
        /// Gets a value indicating whether SaveAsNewRevision.
        /// </summary>
        public bool SaveAsNewRevision { get; set; }

        /// <summary>
        /// Declaring a bool value
        /// </summary>
        private bool[] CheckVpWaring = new bool[CommonShared.MaxServiceConditions];

        /// <summary>
        /// Declaring a string array
        /// </summary>
        string[] sarrCount = new string[] { "40", "100", "500", "1000", "2000", "4000", "8000", "12500", "20000" };

        /// <summary>
        /// Declaring a Object of Telerik.WinControls.UI.ColumnGroupsViewDefinition class
        /// </summary>
        Telerik.WinControls.UI.ColumnGroupsViewDefinition columnGroupsView = new Telerik.WinControls.UI.ColumnGroupsViewDefinition();

        /// <summary>
        /// Declaring a string 
        /// </summary>
        private string Temp = "";

        #endregion


        #region :: intialization

        /// <summary>
        /// Initializes a new instance of the Lineitems class.
        /// </summary>
        public Lineitems(BL.CPQ.LineItemBL LineItemBL)
        {
            // The LineItemBL property casts BaseBL, so BaseBL must be set before anything reads
            // LineItemBL.
            this.BaseBL = LineItemBL;
            InitializeComponent();
            FormMode = LineItemBL.FormMode;
            radMenuItemFindConflict.Click += new EventHandler(FindConflict_Click);

            // temperatureDegF is replaced with a new array of MaxServiceConditions entries, so any
            // earlier values are dropped. This happens only when ServiceConditions exists.
            if (LineItemBL.ServiceConditions != null)
            {
                LineItemBL.ServiceConditions.temperatureDegF = new double[CommonShared.MaxServiceConditions];
            }
        }

        #endregion

        /// <summary>
        /// Getting LineItemBL Object
        /// </summary>
        public BL.CPQ.LineItemBL LineItemBL
        {
            // The cast throws InvalidCastException if BaseBL holds another type.
            get { return (BL.CPQ.LineItemBL)this.BaseBL; }
        }


        #region FluidType /Fluid Selection


        /// <summary>
        /// Applies the selected gas fluid of a two phase fluid to the service conditions
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ddlGasFluid_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Acts only for a two-phase fluid and only outside both load modes.
            if (this.ddlGasFluid.SelectedValue != null && this.chkTwoPhase.Checked && !ISLoad && !IsLaodFromDB)
            {
                LineItemBL.ServiceConditions.FluidDetails.fluidStateLiquidForTwoPhase = false;
                // Value 9999 switches the box to the editable DropDown style and puts focus in its
                // text box.
                if (Convert.ToInt32(this.ddlGasFluid.SelectedValue) == 9999)
                {
                    this.ddlGasFluid.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                    this.ddlGasFluid.DropDownListElement.TextBox.Focus();

                    if (rgvServiceConditions.Rows.Count > 0 && !ISLoad)
                    {
                        if (LineItemBL.ServiceConditions.Exists(x => x.ServiceConditionExist))
                        {
                            LineItemBL.IsCalculateClicked = true;
                            rgvServiceConditions_ClearOutPuts();
                        }

                        // Service condition columns start at grid column 2. Every row listed in
                        // DisableRowIndexOnLiquid except row 1 is emptied in each of those
                        // columns.
                        for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
                        {
                            foreach (int x in Enum.GetValues(typeof(DisableRowIndexOnLiquid)))
                            {
                                if (x != 1)
                                {
                                    this.rgvServiceConditions.Rows[x].Cells[i].Value = "";
                                }
                            }
                        }
                    }
                }
            }


            // FluidDataSecondFluid is left untouched while loading from the database, so the
            // stored value is kept.
            if (!IsLaodFromDB)
            {
                if (this.ddlGasFluid.SelectedValue != null)
                {
                    LineItemBL.FluidDataSecondFluid = Convert.ToInt32(this.ddlGasFluid.SelectedValue);
                }
            }

            // Any gas fluid change makes computed outputs stale, so they are cleared whenever the
            // grid has rows.
            if (rgvServiceConditions.Rows.Count > 0)
            {
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();
            }

            if (!ISLoad)
            {
                // Gas properties are recomputed only for existing service conditions. Grid column
                // i maps to condition i - 2.
                for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
                {
                    if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist)
                    {
                        rgvServiceConditions_TwoPhaseGasFluidProperties(i, checkServiceCond_Valid);
                    }
                }
            }

            SetSpecFluidonDropDownChange();

            this.ddlGasFluid.AccessibilityRequested = false;
        }

        /// <summary>
        /// To Enable/Disable Gas fluid dropdown list in case of two phase fluid.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="args">A StateChangedEventArgs that contains the event data.</param>
        private void chkTwoPhase_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Cleared on every toggle, including during load.
            stringArr.Clear();
            if (!ISLoad)
            {
                if (!chkTwoPhase.Checked)
                {
                    if (ddlSinglePhaseFluid.SelectedValue != null)
                    {
                        // While switching back to single phase, value 9999 is replaced by
                        // FluidDataFirstFluid. bSinglePhaseFluid is true only during that
                        // assignment.
                        if (Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) == 9999)
                        {
                            bSinglePhaseFluid = true;
                            ddlSinglePhaseFluid.SelectedValue = LineItemBL.FluidDataFirstFluid;
                            bSinglePhaseFluid = false;
                        }
                    }
                }
                rgvServiceConditions_SetFluidStateDetails(-1, true);
                // A phase change makes noise results invalid, so both the gas and liquid noise
                // grids are cleared for every service condition.
                for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
                {
                    ClearNoiseProperties(i - 2);
                    rgvGasNoise_Clear(i);
                    rgvLiquidNoise_Clear(i);
                }
            }

            if (chkTwoPhase.Checked)
            {
                if (ddlCalculationType.SelectedValue != null)
                {
                    ddlCalculationType.SelectedValue = 8006;
                    ddlCalculationType.Enabled = false;
                }
                // The yellow highlight set in single phase is reset to white before the box is
                // hidden, so it does not reappear later.
                ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = Color.White;
                ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = Color.White;
                ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = Color.White;

                ddlSinglePhaseFluid.Visible = false;
                this.lblLiquidFluid.Visible = true;
                this.lblGasFluid.Visible = true;
                this.ddlLiquidFluid.Visible = true;
                this.ddlGasFluid.Visible = true;
                radbtnOtherFluid.Visible = false;

                LineItemBL.FluidDataTwoPhase = true;

                LineItemBL.ServiceConditions.IsTwoPhase = true;
                // Two phase forces FluidStateID to 8003. This runs after SetFluidStateDetails
                // above, so it overrides that result, and it must come before the copy into
                // FluidState_Rule below.
                LineItemBL.ServiceConditions.FluidDetails.FluidStateID = 8003;

                if (!IsLaodFromDB && !ISLoad)
                {
                    if (this.ddlLiquidFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataFirstFluid = Convert.ToInt32(this.ddlLiquidFluid.SelectedValue);
                    }

                    if (this.ddlGasFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataSecondFluid = Convert.ToInt32(this.ddlGasFluid.SelectedValue);
                    }
                }

                // The message appears only when a plate was accepted, but RemoveOrifice always
                // runs. The plate count goes back to the first entry and every plate control is
                // disabled.
                if (LineItemBL.IsOrificePlateAccepted > 0)
                {
                    RadMessageBox.Show("Plate has been removed due to Two Phase.", Shared.CommonShared.AppTitle);
                }

                RemoveOrifice();
                ddlNoOfPlates.SelectedIndex = 0;
                foreach (Control item in grpPlateSelection.Controls)
                {
                    item.Enabled = false;
                }
            }
            else
            {
                if (ddlCalculationType.SelectedValue != null)
                {
                    ddlCalculationType.SelectedValue = 8006;
                    ddlCalculationType.Enabled = true;
                }
                LineItemBL.ServiceConditions.IsTwoPhase = false;

                this.lblLiquidFluid.Visible = false;
                this.lblGasFluid.Visible = false;
                this.ddlLiquidFluid.Visible = false;
                this.ddlGasFluid.Visible = false;
                ddlSinglePhaseFluid.Visible = true;
                radbtnOtherFluid.Visible = true;

                LineItemBL.FluidDataTwoPhase = false;
                if (!IsLaodFromDB && !ISLoad)
                {
                    if (this.ddlSinglePhaseFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataFirstFluid = Convert.ToInt32(this.ddlSinglePhaseFluid.SelectedValue);
                    }
                    // A single-phase fluid has no second fluid, so its id is set to 0.
                    LineItemBL.FluidDataSecondFluid = 0;
                }

                // Convert.ToInt32 of a null value gives 0, so an empty selection takes the white
                // branch. Only 9999 is shown in yellow.
                if (Convert.ToInt32(ddlSinglePhaseFluid.SelectedValue) != 9999)
                {
                    ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = Color.White;
                    ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = Color.White;
                    ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = Color.White;
                }
                else
                {
                    ddlSinglePhaseFluid.DropDownListElement.TextBox.Fill.BackColor = Color.Yellow;
                    ddlSinglePhaseFluid.DropDownListElement.TextBox.BackColor = Color.Yellow;
                    ddlSinglePhaseFluid.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                }
                foreach (Control item in grpPlateSelection.Controls)
                {
                    item.Enabled = true;
                }
            }

            // This sets the Enabled state from the checkbox even when SelectedValue was null and
            // the branches above skipped it.
            ddlCalculationType.Enabled = !chkTwoPhase.Checked;
            // Copies the fluid state that is now final into the shared rule value before the spec
            // fluid is refreshed.
            CommonShared.FluidState_Rule = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;

            SetSpecFluidonDropDownChange();
        }

        /// <summary>
        /// Any time fluid Name changes, write the new value to the LineItem
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void ddlSinglePhaseFluid_Leave(object sender, EventArgs e)
        {

            // Unlike the liquid and gas handlers, this one neither returns nor refocuses, so the
            // reset below still runs after the warning.
            if (ddlSinglePhaseFluid.Text.Trim() == string.Empty)
            {
                RadMessageBox.Show("Other fluid name empty, please enter fluid name.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            else
            {
                if (ddlSinglePhaseFluid.SelectedValue != null)
                {
                    // For FluidType 50277 the fixed name "OTHER" is stored instead of the typed
                    // text.
                    if (LineItemBL.ServiceConditions.FluidDetails.FluidType == 50277)
                    {
                        LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = "OTHER";
                    }
                    else
                    {
                        LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = ddlSinglePhaseFluid.Text.Trim();
                    }
                }
            }

            // bOtherFluid is used only once. It is cleared first, and then the selection moves to
            // 8129 when the list has items.
            if (!ISLoad && bOtherFluid)
            {
                bOtherFluid = false;

                if (this.ddlSinglePhaseFluid.Items.Count > 0)
                {
                    this.ddlSinglePhaseFluid.SelectedValue = 8129;
                }
            }
        }

        /// <summary>
        /// This method is called to set Fluid name Liquid from Other fluid.
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void ddlLiquidFluid_Leave(object sender, EventArgs e)
        {
            // An empty name puts focus back in the box and returns, so an empty name is never
            // stored.
            if (ddlLiquidFluid.Text.Trim() == string.Empty)
            {
                RadMessageBox.Show("Other fluid name empty, please enter fluid name.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                ddlLiquidFluid.DropDownListElement.TextBox.Focus();
                return;
            }

            // The liquid name goes into OtherFluidNameFirst, the same field the single-phase
            // handler writes. The text is stored untrimmed here.
            LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = ddlLiquidFluid.Text;
        }

        /// <summary>
        /// This method is called to set Gas liquid from Other fluid
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// A EventArgs that contains the event data.
        /// </param>
        private void ddlGasFluid_Leave(object sender, EventArgs e)
        {
            if (ddlGasFluid.Text.Trim() == string.Empty)
            {
                RadMessageBox.Show("Other fluid name empty, please enter fluid name.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                ddlGasFluid.DropDownListElement.TextBox.Focus();
                return;
            }
            // The gas name of a two-phase fluid goes into OtherFluidNameSecond, untrimmed.
            LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameSecond = ddlGasFluid.Text;
        }

        #endregion







        #region :: Chart view functions

        /// <summary>
        /// Formats the chart labels and highlights the points of the service conditions
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void radChartView1_LabelFormatting(object sender, Telerik.WinControls.UI.ChartViewLabelFormattingEventArgs e)
        {
            e.LabelElement.ForeColor = Color.Black;
            e.LabelElement.BackColor = Color.Transparent;
            e.LabelElement.BorderWidth = 1;
            e.LabelElement.Font = new Font("Arial", 8, FontStyle.Bold);
            // The label border takes the colour of the data point it belongs to.
            e.LabelElement.BorderColor = ((Telerik.WinControls.UI.DataPointElement)e.LabelElement.Parent).BackColor;

            Telerik.WinControls.UI.DataPointElement el = (Telerik.WinControls.UI.DataPointElement)e.LabelElement.Parent;
            Telerik.Charting.ScatterDataPoint point = el.DataPoint as Telerik.Charting.ScatterDataPoint;

            for (int i = 0; i < CommonShared.MaxServiceConditions; i++)
            {
                // Conditions with zero or negative percent open or Cv are skipped, so they never
                // highlight a point.
                if (LineItemBL.ServiceConditions[i].ServiceConditionExist && Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value) > 0 && Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv) > 0)
                {
                    chackeSamePointToPlot(i, Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv), Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value));
                    // Cv and percent open are compared after rounding to 2 decimals. For example,
                    // a Cv of 45.004 on the chart and 44.996 on the condition both become 45.00
                    // and match. Only the first matching condition highlights the point, because
                    // of the return.
                    if (Math.Round(Convert.ToDouble(point.YValue), 2) == Math.Round(Convert.ToDouble(LineItemBL.ServiceConditions[i].Cv), 2) &&
                        Math.Round(Convert.ToDouble(point.XValue), 2) == Math.Round(Convert.ToDouble(LineItemBL.ServiceConditions[i].PercentOpen.value), 2))
                    {
                        el.BackColor = Color.Navy;
                        el.PointSize = new SizeF(8, 8);
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Opens the clearance Cv window for the line item
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void radbtnClearanceCv_Click(object sender, EventArgs e)
        {
            // Max over a bool is true when at least one service condition exists, so this works
            // like Any.
            if (!LineItemBL.ServiceConditions.Max(s => s.ServiceConditionExist))
            {
                RadMessageBox.Show("Service Condition does not exist.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);

                return;
            }

            Cursor.Current = Cursors.Default;

            // One ClearanceCv instance is shared and reused. LineItemBL is reassigned before every
            // opening so the modal dialog always works on this line item.
            if (CommonAL.ClearanceCv == null)
            {
                CommonAL.ClearanceCv = new ClearanceCv();
            }
            CommonAL.ClearanceCv.LineItemBL = this.LineItemBL;
            CommonAL.ClearanceCv.ShowDialog();
        }



        #region Gas effect on Valve Sizing Read Logic

        /// <summary>
        /// To calculate KValue Real/Ideal
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="args">A StateChangedEventArgs that contains the event data.</param>
        private void rbRealGas_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The handler runs on both check and uncheck, so it acts only when this button becomes
            // checked, and never while a record is being loaded from the database.
            if (rbRealGas.IsChecked && !IsLaodFromDB)
            {
                // ValveSizingGask must be set before the recalculation, because
                // CalculatekOnRealIdealGasChange passes it to the heat-ratio calculation.
                LineItemBL.ValveSizingGask = 70600;
                CalculatekOnRealIdealGasChange();
            }
        }


        /// <summary>
        /// To calculate KValue Real/Ideal
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="args">A StateChangedEventArgs that contains the event data.</param>
        private void rbIdealGas_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Mirrors the real-gas handler. Only the newly checked button writes its value and
            // recalculates.
            if (rbIdealGas.IsChecked && !IsLaodFromDB)
            {
                LineItemBL.ValveSizingGask = 70601;
                CalculatekOnRealIdealGasChange();
            }
        }

        /// <summary>
        /// This method is called to apply calcualtion on real and ideal gas properties
        /// </summary>
        private void CalculatekOnRealIdealGasChange()
        {
            for (int i = 2; i < Shared.CommonShared.MaxServiceConditions + 2; i++)
            {
                // Grid column i holds service condition i - 2, so columns start at 2. K is
                // recomputed only for an existing condition whose FluidStateID_Cond is not 8001,
                // whose rows 2 and 6 both hold a value other than empty or "...", and whose K has
                // not been overridden.
                if (LineItemBL.ServiceConditions[i - 2].ServiceConditionExist && LineItemBL.ServiceConditions[i - 2].FluidStateID_Cond != 8001 && rgvServiceConditions.Rows[2].Cells[i].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[i].Value).Equals("...") && rgvServiceConditions.Rows[6].Cells[i].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[i].Value).Equals("...") && !LineItemBL.ServiceConditions[i - 2].isKOverriden)
                {
                    // The temperature and pressure units always come from service condition 0,
                    // even when computing K for another column.
                    LineItemBL.ServiceConditions[i - 2].K = LineItemBL.ServiceConditions.CalculateNIST_SpecificHeatRatio(LineItemBL.ServiceConditions.FluidDetails.FluidName, LineItemBL.ServiceConditions[i - 2].Temperature.value, LineItemBL.ServiceConditions[0].Temperature.uomId, LineItemBL.ServiceConditions[i - 2].P1.value, LineItemBL.ServiceConditions[0].P1.uomId, LineItemBL.ValveSizingGask);
                    // K_Calculated keeps the computed value alongside K.
                    LineItemBL.ServiceConditions[i - 2].K_Calculated = LineItemBL.ServiceConditions[i - 2].K;
                    rgvServiceConditions.Rows[12].Cells[i].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[i - 2].K);
                    // Outputs are cleared after every column that gets a new K, because results
                    // computed with the old K no longer apply.
                    rgvServiceConditions_ClearOutPuts();
                }
            }
        }
        #endregion
 
    }
}
