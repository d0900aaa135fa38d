/*
 * Runs a modal dialog for describing a fluid by name, state, critical values, molecular weight,
 * reference temperature and state-dependent extras, then either stores it in the fluid library
 * through CommonBL or writes it only onto the LineItemBL given by the caller. Load binds the
 * state, equation-type and unit lists, fills the value boxes from LiquidDefaults or GasDefaults or
 * from the line item's stored values, and records each box's starting unit. IsFormLoading and
 * IsBindCustomFluid mute the selection handlers while code changes controls itself. OK goes
 * through SaveToLibrary, which calls Save, or through CloseWithoutSaving; both convert entries
 * into PSIA, DegF, LBCUFT and cP.
 */
using AL.Common;
using BL.CPQ;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Shared;
using Telerik.WinControls;
using UOMConversion;
using AL.DraviNo;
using Telerik.WinControls.Primitives;
using System.Globalization;

namespace AL.CPQ.Forms
{
    public partial class CustomFluid : ModalForm
    {
        /// <summary>
        /// The line item being edited. The caller must set it before the form loads, because Load
        /// reads and writes it on its first steps. Results go back through it: ISFluidCancelled,
        /// ISFluidSaveToLibrary, SimilarToFluidID, FluidDataFirstFluid, the Other* values and
        /// ServiceConditions.FluidDetails.
        /// </summary>
        public LineItemBL LineItemBL;
        /// <summary>
        /// dtCustomFluid holds the fluids returned for the current state, and the name dropdown is
        /// bound to a copy of it. Row data is therefore looked up by FluidID in dtCustomFluid,
        /// while the FluidType checks read the dropdown's own DataSource.
        /// </summary>
        DataTable dtFluidState, dtPvEquationType, dtCustomFluid;
        /// <summary>
        /// The unit each value box is currently expressed in. A unit-dropdown handler converts its
        /// box from this unit into the new one and then stores the new one here. Save and
        /// CloseWithoutSaving fall back to these values when a dropdown has no selection. Example:
        /// OldPCUom is PSIA and the user picks unit U, so the PC box is converted from PSIA into U
        /// and OldPCUom becomes U.
        /// </summary>
        int OldPCUom, OldTCUom, OldPVUom, OldRefTempUom, OldDensityUom, OldViscosityUom;
        /// <summary>
        /// While IsFormLoading is true, the similar-to, similar-to check box and unit-change
        /// handlers do nothing, and BindCustomFluid does not refresh open line item windows.
        /// IsBindCustomFluid mutes only ddlOtherFluid_SelectedIndexChanged, while the state handler
        /// replaces that dropdown's data source.
        /// </summary>
        bool IsFormLoading, IsBindCustomFluid;
        public CustomFluid()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wired to Load in the designer. ISFluidCancelled is set to true first, and only
        /// btnOk_Click sets it back to false. The state and equation lists are bound before
        /// FillUnits and BindCustomFluid because those read the selected state. The fluid list must
        /// exist before 9999 is selected and the line item's own fluid is restored. Any exception
        /// goes back to the code that shows the form.
        /// </summary>
        public void CustomFluid_Load(object sender, EventArgs e)
        {

            try
            {
                // Stays true through the whole load, so that selection events raised by binding
                // and by the SelectedValue assignments below skip their conversion and reload
                // logic. It is cleared only at the end.
                IsFormLoading = true;
                LineItemBL.ISFluidCancelled = true;
                // The molecular weight unit dropdown has a single fixed item from the designer and
                // is disabled, so index 0 is its only choice.
                ddlMolecularWeight.SelectedIndex = 0;
                ddlOtherFluid.MaxLength = 28;
                this.Text = CommonShared.Translate("Custom Fluid");
                dtFluidState = CommonBL.FluidState();
                dtPvEquationType = CommonBL.PvEquationType();
                csddlFluidState.ValueMember = "FluidState";
                csddlFluidState.DisplayMember = "FluidStateString";
                // When binding or the SelectedValue assignment changes the selection,
                // csddlFluidState_SelectedIndexChanged runs. Because IsFormLoading is set, it
                // skips the name-list rebind but still fills the similar-to list through
                // BindSimilarTo. The name list is not bound yet at this point, so
                // EnableDisableforAddtoLibrary only sets the Save button there.
                csddlFluidState.DataSource = dtFluidState;
                csddlFluidState.SelectedValue = 0;
                csddlPvEqType.ValueMember = "FluidEqType";
                csddlPvEqType.DisplayMember = "FluidEqTypeString";
                csddlPvEqType.DataSource = dtPvEquationType;
                csddlPvEqType.SelectedValue = 0;
                // The Save button stays hidden here. Library saves happen through OK with Add to
                // Library checked, although EnableAllControls and EnableDisableforAddtoLibrary
                // still toggle the button's Enabled flag.
                btnSave.Visible = false;
                // FillUnits must run before the defaults, because LiquidDefaults and GasDefaults
                // convert their base-unit values into whatever units these dropdowns show.
                FillUnits();
                // Fills the name list for the state chosen above. IsFormLoading is true, so no
                // Lineitems window is refreshed from here.
                BindCustomFluid();
                IsFormLoading = true;
                // 9999 selects the entry that the code does not treat as a stored library fluid:
                // SaveToLibrary saves it with id 0, and Delete refuses it. The selection handler
                // this raises can change Add to Library and refill the boxes, and the restore
                // branch below then runs after it.
                ddlOtherFluid.SelectedValue = 9999;
                IsFormLoading = true;
                // Copies the name held in FluidDetails into OtherFirstFluidName only when the
                // latter is empty. The same guard recurs in SetDefaultUnits, LiquidDefaults and
                // GasDefaults, so whichever runs first fills it. The test below calls Trim on
                // OtherFirstFluidName, so that value must not be null when FluidDataFirstFluid is
                // 9999.
                if (LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst != null && LineItemBL.OtherFirstFluidName == "")
                {
                    LineItemBL.OtherFirstFluidName = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
                }
                // Restore path for a fluid the user typed in earlier: id 9999 with a non-blank
                // name other than OTHER. Example: FluidDataFirstFluid 9999, OtherFirstFluidName
                // "MyBrine" and OtherFluidStateID 8001 put MyBrine in the name box and run
                // LiquidDefaults. With Similar To off, that then replaces PC, Pv, density,
                // viscosity and MW with the line item's Other* values.
                if (LineItemBL.FluidDataFirstFluid == 9999 && LineItemBL.OtherFirstFluidName.Trim() != "" && LineItemBL.OtherFirstFluidName.Trim() != "OTHER")
                {
                    ddlOtherFluid.Text = LineItemBL.OtherFirstFluidName;
                    if (LineItemBL.OtherFluidStateID == 8001)
                    {
                        // The state is selected before the defaults run, so the state handler has
                        // refreshed the similar-to list and control states first. Null is passed
                        // so the defaults start from built-in values and then apply the line
                        // item's stored ones.
                        csddlFluidState.SelectedValue = 8001; LiquidDefaults(null);
                    }
                    else if (LineItemBL.OtherFluidStateID == 8002)
                    {
                        csddlFluidState.SelectedValue = 8002;
                        GasDefaults(null);
                    }
                    // A stored similar-to id turns the check box on while IsFormLoading is set.
                    // chkSimilarTo_CheckedChanged therefore does not jump to index 0, and the
                    // stored id can be selected instead.
                    if (LineItemBL.SimilarToFluidID > 0)
                    {
                        IsFormLoading = true;
                        chkSimilarTo.Checked = true;
                        ddlSimilarToFluid.SelectedValue = LineItemBL.SimilarToFluidID;
                    }
                    else { chkAddtoLibrary.Checked = false; }
                    // Reapplies enabling, visibility and labels for the restored state and library
                    // flag. With Similar To off, this runs LiquidDefaults or GasDefaults once
                    // more.
                    EnableDisableforAddtoLibrary(chkAddtoLibrary.Checked);
                }
                else
                {
                    // The line item holds no typed-in fluid, so the form starts from the built-in
                    // defaults of LiquidDefaults with Add to Library off and entry 9999 selected.
                    LiquidDefaults(null);
                    chkAddtoLibrary.Checked = false;
                    EnableDisableforAddtoLibrary(chkAddtoLibrary.Checked);
                    ddlOtherFluid.SelectedValue = 9999;
                }
                // The similar-to list is usable only while its check box is on. After load,
                // chkSimilarTo_CheckedChanged keeps the two in step.
                ddlSimilarToFluid.Enabled = chkSimilarTo.Checked;
                // Takes a snapshot of the units now shown, so the first user unit change converts
                // from them. These replace the base units FillUnits stored, because
                // SetDefaultUnits may have selected other units. A dropdown with no selection
                // gives 0 here, since Convert.ToInt32 returns 0 for null.
                OldPCUom = Convert.ToInt32(ddlPressurePC.SelectedValue);
                OldTCUom = Convert.ToInt32(ddlTemperatureTC.SelectedValue);
                OldPVUom = Convert.ToInt32(ddlPressurePV.SelectedValue);
                OldRefTempUom = Convert.ToInt32(ddlTemperatureRef.SelectedValue);
                OldDensityUom = Convert.ToInt32(ddlDensity.SelectedValue);
                OldViscosityUom = Convert.ToInt32(ddlViscosity.SelectedValue);
                // From here on, the unit, similar-to and check-box handlers act on user changes.
                IsFormLoading = false;
            }
            catch (Exception oEx)
            {
                throw oEx;
            }
        }
        /// <summary>
        /// Loads the pressure, temperature, density and viscosity unit lists for
        /// CommonShared.SystemUnit, sorts each ascending on its unitstype column, and binds them by
        /// UnitId with TempUnitDesc as the shown text. PC and PV share one query but each gets its
        /// own table copy, and so do the critical and reference temperature dropdowns, so the
        /// paired dropdowns do not share a table.
        /// </summary>
        private void FillUnits()
        {
            CommonShared.UnitType unitsType = CommonShared.UnitType.Pressure;
            string unitName = "ASC";
            DataTable dtUnits = new DataTable();
            DataView dvUnits = CommonBL.getUnit(unitsType, CommonShared.SystemUnit).DefaultView;
            // The sort string built here is "unitstype ASC".
            dvUnits.Sort = "unitstype" + " " + unitName;
            dtUnits = dvUnits.ToTable();
            ddlPressurePC.DisplayMember = "TempUnitDesc";
            ddlPressurePC.ValueMember = "UnitId";
            ddlPressurePC.DataSource = dtUnits;
            DataTable dtPressurePV = dtUnits.Copy();
            ddlPressurePV.DisplayMember = "TempUnitDesc";
            ddlPressurePV.ValueMember = "UnitId";
            ddlPressurePV.DataSource = dtPressurePV;

            unitsType = CommonShared.UnitType.Temp1;
            DataTable dtTemperatures = new DataTable();
            dvUnits = CommonBL.getUnit(unitsType, CommonShared.SystemUnit).DefaultView;
            dvUnits.Sort = "unitstype" + " " + unitName;
            dtTemperatures = dvUnits.ToTable();
            ddlTemperatureTC.DisplayMember = "TempUnitDesc";
            ddlTemperatureTC.ValueMember = "UnitId";
            ddlTemperatureTC.DataSource = dtTemperatures;
            DataTable dtTemperaturesRef = dtTemperatures.Copy();
            ddlTemperatureRef.DisplayMember = "TempUnitDesc";
            ddlTemperatureRef.ValueMember = "UnitId";
            ddlTemperatureRef.DataSource = dtTemperaturesRef;

            unitsType = CommonShared.UnitType.Density;
            DataTable dtDensity = new DataTable();
            dvUnits = CommonBL.getUnit(unitsType, CommonShared.SystemUnit).DefaultView;
            dvUnits.Sort = "unitstype" + " " + unitName;
            dtDensity = dvUnits.ToTable();
            ddlDensity.DisplayMember = "TempUnitDesc";
            ddlDensity.ValueMember = "UnitId";
            ddlDensity.DataSource = dtDensity;

            unitsType = CommonShared.UnitType.Viscosity;
            DataTable dtViscosity = new DataTable();
            dvUnits = CommonBL.getUnit(unitsType, CommonShared.SystemUnit).DefaultView;
            dvUnits.Sort = "unitstype" + " " + unitName;
            dtViscosity = dvUnits.ToTable();
            ddlViscosity.DisplayMember = "TempUnitDesc";
            ddlViscosity.ValueMember = "UnitId";
            ddlViscosity.DataSource = dtViscosity;
            // During load the Old*Uom fields start at the base units that the defaults are stored
            // in. Load replaces them after SetDefaultUnits with the units actually shown.
            if (IsFormLoading)
            {
                OldPCUom = Convert.ToInt32((int)CommonShared.PressureUnits.PSIA);
                OldPVUom = Convert.ToInt32((int)CommonShared.PressureUnits.PSIA);
                OldTCUom = Convert.ToInt32((int)CommonShared.Temp1Units.DegF);
                OldRefTempUom = Convert.ToInt32((int)CommonShared.Temp1Units.DegF);
                OldDensityUom = Convert.ToInt32((int)CommonShared.DensityUnits.LBCUFT);
                OldViscosityUom = Convert.ToInt32((int)CommonShared.ViscosityUnits.cP);
            }
            // Has to follow the bindings above, because it sets SelectedValue on each of these
            // dropdowns.
            SetDefaultUnits();
        }
        /// <summary>
        /// Chooses the unit each dropdown starts with. A restored typed-in fluid, found by the same
        /// 9999 test as in Load, gets the units its Other* values were saved in, so each box and
        /// its unit match. Otherwise the line item's working units are used, with density taken
        /// from the project. Both temperature dropdowns use LineItemBL.TemperatureUnit in either
        /// case.
        /// </summary>
        private void SetDefaultUnits()
        {
            // IsFormLoading is cleared while units are selected and restored afterwards, so the
            // unit-change handlers do run on these selections. Each handler converts only a box
            // that already has text; at load the boxes are still empty, so nothing is converted
            // and the Old*Uom fields keep their base units until Load takes its snapshot.
            bool IsLoading = IsFormLoading;
            IsFormLoading = false;
            if (LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst != null && LineItemBL.OtherFirstFluidName == "")
            {
                LineItemBL.OtherFirstFluidName = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
            }
            // Example: a restored fluid whose PC was entered in some pressure unit U reopens with
            // the PC dropdown on U, matching OtherPC. A new fluid opens with both PC and PV in
            // LineItemBL.PressureUnit.
            if (LineItemBL.FluidDataFirstFluid == 9999 && LineItemBL.OtherFirstFluidName.Trim() != "" && LineItemBL.OtherFirstFluidName.Trim() != "OTHER")
            {
                ddlPressurePC.SelectedValue = LineItemBL.OtherPCUnit;
                ddlPressurePV.SelectedValue = LineItemBL.OtherPVUnit;
                ddlTemperatureTC.SelectedValue = LineItemBL.TemperatureUnit;
                ddlTemperatureRef.SelectedValue = LineItemBL.TemperatureUnit;
                ddlDensity.SelectedValue = LineItemBL.OtherDensityUnit;
                ddlViscosity.SelectedValue = LineItemBL.OtherViscosityUnit;
            }
            else
            {
                ddlPressurePC.SelectedValue = LineItemBL.PressureUnit;
                ddlPressurePV.SelectedValue = LineItemBL.PressureUnit;
                ddlTemperatureTC.SelectedValue = LineItemBL.TemperatureUnit;
                ddlTemperatureRef.SelectedValue = LineItemBL.TemperatureUnit;
                ddlDensity.SelectedValue = LineItemBL.ProjectBL.DensityUnit;
                ddlViscosity.SelectedValue = LineItemBL.ViscosityUnit;
            }
            IsFormLoading = IsLoading;
        }
        /// <summary>
        /// Reloads the name list for the selected state. Only 8001 and 8002 are passed through; a
        /// null selection or any other value asks CommonBL.CustomFluidsWithState for state 0. The
        /// result is kept in dtCustomFluid and a copy becomes the dropdown's source. Outside load,
        /// every open Lineitems document in MainForm's radDock1 then rebinds its fluid data with
        /// bBindFluidData set around the call.
        /// </summary>
        private void BindCustomFluid()
        {
            try
            {
                int FluidState = 0;
                if (csddlFluidState.SelectedValue != null)
                {
                    if (Convert.ToInt32(csddlFluidState.SelectedValue) == 8001)
                    {
                        FluidState = 8001;
                    }
                    else if (Convert.ToInt32(csddlFluidState.SelectedValue) == 8002)
                    {
                        FluidState = 8002;
                    }
                }
                // Rebinding the dropdown can raise ddlOtherFluid_SelectedIndexChanged, which sets
                // IsFormLoading true and then false. The value saved here is put back afterwards,
                // so a caller that is still loading stays in loading mode.
                bool IsLoading = IsFormLoading;
                dtCustomFluid = CommonBL.CustomFluidsWithState(FluidState);
                DataTable dt = dtCustomFluid.Copy();
                ddlOtherFluid.ValueMember = "FluidID";
                ddlOtherFluid.DisplayMember = "FluidName";
                ddlOtherFluid.DataSource = dt;
                IsFormLoading = IsLoading;
                if (!IsFormLoading)
                {
                    // The form and dock are looked up by name; if MainForm is not open, nothing is
                    // refreshed. radDock1 is cast and used without a null check, so MainForm must
                    // contain a control of that name.
                    Form ofrom = Application.OpenForms["MainForm"];
                    if (ofrom != null)
                    {
                        Telerik.WinControls.UI.Docking.RadDock radDock = (Telerik.WinControls.UI.Docking.RadDock)ofrom.Controls["radDock1"];
                        foreach (Telerik.WinControls.UI.Docking.HostWindow window in radDock.DockWindows.DocumentWindows)
                        {
                            if (window.Content is Lineitems)
                            {
                                ((Lineitems)window.Content).bBindFluidData = true;
                                ((Lineitems)window.Content).BindFluidData();
                                ((Lineitems)window.Content).bBindFluidData = false;
                            }
                        }
                    }  
                }              
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fills the similar-to list with every library fluid of the given state except id 9999,
        /// reading CommonBL.CustomFluids rather than the per-state query. A state of 0 or less
        /// falls back to 8001, which covers binding during load before a state is chosen. With the
        /// check box on, the first fluid is selected; otherwise the text is cleared.
        /// </summary>
        private void BindSimilarTo(int FluidState)
        {
            try
            {
                if (FluidState <= 0)
                {
                    FluidState = 8001;
                }
                // Example: FluidState 8002 gives the filter "FluidState = 8002 AND FluidID <>
                // 9999". CopyToDataTable throws InvalidOperationException when no row matches, so
                // a state with no other library fluid reaches the catch below and the exception is
                // rethrown.
                DataTable dtSimTo = CommonBL.CustomFluids().Select("FluidState = " + FluidState + " AND FluidID <> " + 9999).CopyToDataTable();
                ddlSimilarToFluid.ValueMember = "FluidID";
                ddlSimilarToFluid.DisplayMember = "FluidName";
                ddlSimilarToFluid.DataSource = dtSimTo;
                if (chkSimilarTo.Checked)
                {
                    ddlSimilarToFluid.SelectedIndex = 0;
                }
                else
                {
                    ddlSimilarToFluid.Text = "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Leaves ISFluidCancelled true, as Load set it. Reloads the shared string and fluid data,
        /// as Delete and Save also do after library changes. Then it moves OtherFirstFluidName back
        /// into FluidDetails before clearing it; the next Load copies the name back through the
        /// empty-name guard.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CommonBL.LoadAllStrings();
            CommonBL.LoadAllFluids();
            LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = LineItemBL.OtherFirstFluidName;
            LineItemBL.OtherFirstFluidName = "";
            this.Close();
        }
        /// <summary>
        /// ISFluidCancelled is cleared before anything is validated, so it stays false even when a
        /// failed save keeps the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            LineItemBL.ISFluidCancelled = false;
            // With Add to Library checked, the fluid goes to the library and the form stays open
            // if that fails. Otherwise the values are written only to this line item, and the form
            // stays open if they fail validation.
            if (chkAddtoLibrary.Checked)
            {
                if (!SaveToLibrary())
                {
                    return;
                }
            }
            else
            {
                if (!CloseWithoutSaving())
                {
                    return;
                }
            }
            // After either path succeeds, the similar-to id is written once more from the check
            // box: the selected id when it is on, or 0 when it is off. A null selection also gives
            // 0 through Convert.ToInt32.
            if (chkSimilarTo.Checked)
            {
                LineItemBL.SimilarToFluidID = Convert.ToInt32(ddlSimilarToFluid.SelectedValue);
            }
            else
            {
                LineItemBL.SimilarToFluidID = 0;
            }
            this.Close();
        }

        /// <summary>
        /// Deletes only a stored library entry. No selection, or 9999, shows a prompt and focuses
        /// the name box. Otherwise the user must confirm with Yes before
        /// CommonBL.DeleteCustomFluidData is called with the selected id.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (ddlOtherFluid.SelectedValue != null && Convert.ToInt32(ddlOtherFluid.SelectedValue) != 9999)
            {
                DialogResult res = RadMessageBox.Show("Do you wish to delete the record?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Info);
                if (res == DialogResult.Yes)
                {
                    int iRows = CommonBL.DeleteCustomFluidData(Convert.ToInt32(ddlOtherFluid.SelectedValue));
                    // -9999 comes back when the fluid is used by a line item, as the message says.
                    // The method then stops, and the list, caches and flags stay as they were.
                    if (iRows == -9999)
                    {
                        RadMessageBox.Show("Cannot delete the fluid as being used in Line Item!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                    // A successful delete marks the line item with ISFluidSaveToLibrary = true
                    // before the caches are reloaded.
                    LineItemBL.ISFluidSaveToLibrary = true;
                    RadMessageBox.Show("Record Deleted!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    CommonBL.LoadAllStrings();
                    CommonBL.LoadAllFluids();
                    // The list is rebound after the reload so the deleted fluid no longer appears.
                    // Selecting 9999 then runs the name-selection handler for the new-entry slot.
                    BindCustomFluid();
                    ddlOtherFluid.SelectedValue = 9999;
                }
            }
            else
            {
                RadMessageBox.Show("Please select fluid to delete!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                ddlOtherFluid.DropDownListElement.TextBox.Focus();
            }
        }
        /// <summary>
        /// Checks the fields required by a library save in a fixed order and stops at the first
        /// missing one: name, critical pressure, critical temperature, molecular weight, reference
        /// temperature and, for state 8001, density. Each failure shows a message and focuses the
        /// box. A name that is blank, or OTHER in any letter case, counts as missing. The
        /// state-specific checks below run even after one of these has failed, so two messages can
        /// show in a row.
        /// </summary>
        private bool ValidateInputs()
        {
            try
            {
                bool hasError = false;
                if (ddlOtherFluid.Text.Trim() == "" || ddlOtherFluid.Text.Trim().ToUpper() == "OTHER")
                {
                    RadMessageBox.Show("Please enter Fluid Name.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    ddlOtherFluid.DropDownListElement.TextBox.Focus();
                    hasError = true;
                }
                else if (cstxtPC.Text.Trim() == "")
                {
                    RadMessageBox.Show("Please enter Critical Pressure.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    cstxtPC.Focus(); hasError = true;
                }
                else if (cstxtTCCompressibility.Text.Trim() == "")
                {
                    RadMessageBox.Show("Please enter Critical Temperature.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    cstxtTCCompressibility.Focus(); hasError = true;
                }
                else if (cstxtMW.Text.Trim() == "")
                {
                    RadMessageBox.Show("Please enter Molecular Weight.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    cstxtMW.Focus(); hasError = true;
                }
                else if (cstxtRefTemp.Text.Trim() == "")
                {
                    RadMessageBox.Show("Please enter Reference Temperature.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    cstxtRefTemp.Focus(); hasError = true;
                }
                else if (cstxtDensity.Text.Trim() == "" && Convert.ToInt32(csddlFluidState.SelectedValue) == 8001)
                {
                    RadMessageBox.Show("Please enter Density.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    cstxtDensity.Focus(); hasError = true;
                }
                if (Convert.ToInt32(csddlFluidState.SelectedValue) == 8001)
                {
                    if (cstxtViscosity.Text.Trim() == "")
                    {
                        RadMessageBox.Show("Please enter Viscosity.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        cstxtViscosity.Focus(); hasError = true;
                    }
                    if (cstxtEqA.Text.Trim() == "")
                    {
                        cstxtEqA.Text = "0";
                    }
                    if (cstxtEqB.Text.Trim() == "")
                    {
                        cstxtEqB.Text = "0";
                    }
                    if (cstxtEqC.Text.Trim() == "")
                    {
                        cstxtEqC.Text = "0";
                    }
                    if (cstxtEqD.Text.Trim() == "")
                    {
                        cstxtEqD.Text = "0";
                    }
                    if (cstxtEqE.Text.Trim() == "")
                    {
                        cstxtEqE.Text = "0";
                    }
                }
                else
                {
                    // Any state other than 8001 needs Cp/Cv, which Save passes as its last numeric
                    // value.
                    if (cstxtCpbyCv.Text.Trim() == "")
                    {
                        RadMessageBox.Show("Please enter Cp/Cv.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        cstxtCpbyCv.Focus(); hasError = true;
                    }
                }

                if (hasError)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Validates first, then converts PC into PSIA, critical and reference temperature into
        /// DegF, density into LBCUFT and viscosity into cP from the units shown. The fluid is
        /// stored through CommonBL.SaveCustomFluidData with type 50277. SaveToLibrary passes 0 for
        /// the 9999 entry or no selection, and the selected library id otherwise. A -9999 result is
        /// reported as a conflicting name and returns false.
        /// </summary>
        private bool Save(int ExistingFluidID)
        {
            try
            {
                if (!ValidateInputs())
                {
                    return false;
                }

                double PC = 0, TC = 0, Refer = 0, SpecificGravity = 0, Viscosity = 0;
                int FromPcUom, ToPVUom, FromTRUom, FromTCUom, FromDenUom, FromViscUom;

                // A dropdown with no selection falls back to the unit its box was last converted
                // into.
                if (ddlPressurePC.SelectedValue == null)
                    FromPcUom = OldPCUom;
                else
                    FromPcUom = Convert.ToInt32(ddlPressurePC.SelectedValue);
                if (ddlPressurePV.SelectedValue != null)
                    ToPVUom = Convert.ToInt32(ddlPressurePV.SelectedValue);
                if (ddlTemperatureRef.SelectedValue == null)
                    FromTRUom = OldRefTempUom;
                else
                    FromTRUom = Convert.ToInt32(ddlTemperatureRef.SelectedValue);

                if (ddlTemperatureTC.SelectedValue == null)
                    FromTCUom = OldTCUom;
                else
                    FromTCUom = Convert.ToInt32(ddlTemperatureTC.SelectedValue);

                if (ddlDensity.SelectedValue == null)
                    FromDenUom = OldDensityUom;
                else
                    FromDenUom = Convert.ToInt32(ddlDensity.SelectedValue);

                if (ddlViscosity.SelectedValue == null)
                    FromViscUom = OldViscosityUom;
                else
                    FromViscUom = Convert.ToInt32(ddlViscosity.SelectedValue);

                // Example: 100 typed with the PC dropdown on PSIA stays 100. In another pressure
                // unit U it becomes ConvertPressure(100, U, PSIA). An empty box keeps 0, though
                // ValidateInputs has already required PC.
                PC = cstxtPC.Text.Trim() == "" ? PC : UnitConversion.ConvertPressure(Convert.ToDouble(this.cstxtPC.Text), FromPcUom, (int)CommonShared.PressureUnits.PSIA);
                TC = cstxtTCCompressibility.Text.Trim() == "" ? TC : UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(this.cstxtTCCompressibility.Text), FromTCUom, (int)CommonShared.Temp1Units.DegF);
                Refer = cstxtRefTemp.Text.Trim() == "" ? Refer : UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(this.cstxtRefTemp.Text), FromTRUom, (int)CommonShared.Temp1Units.DegF);
                SpecificGravity = cstxtDensity.Text.Trim() == "" ? SpecificGravity : UOMConversion.UnitConversion.convertDensity(Convert.ToDouble(this.cstxtDensity.Text), FromDenUom, (int)CommonShared.DensityUnits.LBCUFT);
                // Viscosity is converted here with a fixed 0.999 as the density argument, while
                // CloseWithoutSaving passes a density derived from the density box.
                Viscosity = cstxtViscosity.Text.Trim() == "" ? Viscosity : UnitConversion.convertViscosity(Convert.ToDouble(this.cstxtViscosity.Text), FromViscUom, (int)CommonShared.ViscosityUnits.cP, 0.999d);

                // A conversion that yields NaN or infinity is stored as 0 instead of being passed
                // to the library.
                PC = double.IsInfinity(PC) || double.IsNaN(PC) ? 0 : PC;
                TC = double.IsInfinity(TC) || double.IsNaN(TC) ? 0 : TC;
                Refer = double.IsInfinity(Refer) || double.IsNaN(Refer) ? 0 : Refer;
                SpecificGravity = double.IsInfinity(SpecificGravity) || double.IsNaN(SpecificGravity) ? 0 : SpecificGravity;
                Viscosity = double.IsInfinity(Viscosity) || double.IsNaN(Viscosity) ? 0 : Viscosity;
                int FluidID = 0, SimilarToFluidID = 0;

                // The line item's similar-to id is written here, before the save, so it stays set
                // even if the save is then refused for a conflicting name.
                if (chkSimilarTo.Checked && ddlSimilarToFluid.SelectedValue != null)
                    LineItemBL.SimilarToFluidID = SimilarToFluidID = Convert.ToInt32(ddlSimilarToFluid.SelectedValue);

                if (Convert.ToInt32(csddlFluidState.SelectedValue) == 8001)
                {
                    FluidID = CommonBL.SaveCustomFluidData(ExistingFluidID,
                        ddlOtherFluid.Text.Trim(), 50277, Convert.ToInt32(csddlFluidState.SelectedValue),
                        PC, TC, Convert.ToDouble(this.cstxtMW.Text), Convert.ToInt32(csddlPvEqType.SelectedValue),
                        Refer, SpecificGravity, Viscosity,
                        Convert.ToDouble(this.cstxtEqA.Text), Convert.ToDouble(this.cstxtEqB.Text), Convert.ToDouble(this.cstxtEqC.Text),
                        Convert.ToDouble(this.cstxtEqD.Text), Convert.ToDouble(this.cstxtEqE.Text), 0, SimilarToFluidID);
                }
                else
                {
                    FluidID = CommonBL.SaveCustomFluidData(ExistingFluidID, ddlOtherFluid.Text.Trim(), 50277,
                        Convert.ToInt32(csddlFluidState.SelectedValue), PC, TC, Convert.ToDouble(this.cstxtMW.Text),
                        Convert.ToInt32(csddlPvEqType.SelectedValue), Refer, 0.00, 0.00, 0.00, 0.00, 0.00, 0.00, 0.00,
                        Convert.ToDouble(this.cstxtCpbyCv.Text), SimilarToFluidID);
                }

                if (FluidID == -9999)
                {
                    RadMessageBox.Show("Please enter different FluidName, this string is conflicting!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    ddlOtherFluid.DropDownListElement.TextBox.Focus();
                    return false;
                }
                CommonBL.LoadAllStrings();
                CommonBL.LoadAllFluids();
                // The list is rebound after the cache reload so the saved name is present.
                // Selecting FluidID then raises the name-selection handler, which loads the stored
                // row back into the boxes.
                BindCustomFluid();
                ddlOtherFluid.SelectedValue = FluidID;
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets ISFluidSaveToLibrary first. It then saves as a new entry (id 0) when 9999 or
        /// nothing is selected, or over the selected library fluid otherwise. A failed Save returns
        /// false before any of the line item's fluid fields are written, although the flag is
        /// already true by then.
        /// </summary>
        private bool SaveToLibrary()
        {

            LineItemBL.ISFluidSaveToLibrary = true;
            if (ddlOtherFluid.SelectedValue != null)
            {
                if (Convert.ToInt32(ddlOtherFluid.SelectedValue) == 9999)
                {
                    if (!Save(0))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!Save(Convert.ToInt32(ddlOtherFluid.SelectedValue)))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!Save(0))
                {
                    return false;
                }
            }


            // Save has already selected the stored fluid, so FluidDataFirstFluid receives the
            // library id rather than 9999.
            if (ddlOtherFluid.SelectedValue != null)
            {
                LineItemBL.ServiceConditions.FluidDetails.FluidType = (int)CommonShared.FluidType.Other;
                /*Service Conditions*/
                {
                    if (ddlOtherFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataFirstFluid = Convert.ToInt32(ddlOtherFluid.SelectedValue);
                    }
                    // Save has already stored the similar-to id when the check box is on. This
                    // only clears it when the box is off.
                    if (!chkSimilarTo.Checked)
                    {
                        LineItemBL.SimilarToFluidID = 0;
                    }
                    // Name and state go both to FluidDetails and to the line item's own copies in
                    // chained assignments.
                    LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = LineItemBL.OtherFirstFluidName = ddlOtherFluid.Text.Trim();
                    LineItemBL.ServiceConditions.FluidDetails.FluidStateID = LineItemBL.OtherFluidStateID = Convert.ToInt32(csddlFluidState.SelectedValue);

                }
            }

            return true;
        }

        /// <summary>
        /// Writes the entered values to this line item only. Each value is kept both in its entered
        /// units (the Other* fields with their unit) and in base units in FluidDetails. Returns
        /// false when a required density or molecular weight is missing or 0.
        /// </summary>
        private bool CloseWithoutSaving()
        {
            LineItemBL.ISFluidSaveToLibrary = false;
            double PC = 0, TC = 0, Pv = 0, Refer = 0, Density = 0, Viscosity = 0;
            int FromPcUom, FromPVUom, FromTRUom, FromTCUom, FromDenUom, FromViscUom;
            // As in Save, a dropdown with no selection falls back to the unit its box was last
            // converted into.
            if (ddlPressurePC.SelectedValue == null)
                FromPcUom = OldPCUom;
            else
                FromPcUom = Convert.ToInt32(ddlPressurePC.SelectedValue);

            if (ddlPressurePV.SelectedValue == null)
                FromPVUom = OldPVUom;
            else
                FromPVUom = Convert.ToInt32(ddlPressurePV.SelectedValue);

            if (ddlTemperatureRef.SelectedValue == null)
                FromTRUom = OldRefTempUom;
            else
                FromTRUom = Convert.ToInt32(ddlTemperatureRef.SelectedValue);

            if (ddlTemperatureTC.SelectedValue == null)
                FromTCUom = OldTCUom;
            else
                FromTCUom = Convert.ToInt32(ddlTemperatureTC.SelectedValue);

            if (ddlDensity.SelectedValue == null)
                FromDenUom = OldDensityUom;
            else
                FromDenUom = Convert.ToInt32(ddlDensity.SelectedValue);

            if (ddlViscosity.SelectedValue == null)
                FromViscUom = OldViscosityUom;
            else
                FromViscUom = Convert.ToInt32(ddlViscosity.SelectedValue);

            PC = cstxtPC.Text.Trim() == "" ? PC : UnitConversion.ConvertPressure(Convert.ToDouble(this.cstxtPC.Text), FromPcUom, (int)CommonShared.PressureUnits.PSIA);
            TC = cstxtTCCompressibility.Text.Trim() == "" ? TC : UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(this.cstxtTCCompressibility.Text), FromTCUom, (int)CommonShared.Temp1Units.DegF);
            // Pv is read from the Cp/Cv box. In the line-item-only layout for state 8001 that box
            // is labelled Vapour Pressure and paired with the PV unit dropdown, so it is converted
            // from that unit into PSIA. For other states the result is not used.
            Pv = cstxtCpbyCv.Text.Trim() == "" ? Pv : UnitConversion.ConvertPressure(Convert.ToDouble(this.cstxtCpbyCv.Text), FromPVUom, (int)CommonShared.PressureUnits.PSIA);
            Refer = cstxtRefTemp.Text.Trim() == "" ? Refer : UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(this.cstxtRefTemp.Text), FromTRUom, (int)CommonShared.Temp1Units.DegF);
            Density = cstxtDensity.Text.Trim() == "" ? Density : UOMConversion.UnitConversion.convertDensity(Convert.ToDouble(this.cstxtDensity.Text), FromDenUom, (int)CommonShared.DensityUnits.LBCUFT);
            // The viscosity conversion takes a density. The density is already in LBCUFT; here it
            // goes to kg/m3 and is then divided by 1000 before it is passed on, as the line item
            // passes it. An empty density box gives 0 here.
            double Dens = UOMConversion.UnitConversion.convertDensity(Density, (int)CommonShared.DensityUnits.LBCUFT, CommonShared.UomDensityKgM3Id) / 1000d;
            Viscosity = cstxtViscosity.Text.Trim() == "" ? Viscosity : UnitConversion.convertViscosity(Convert.ToDouble(this.cstxtViscosity.Text), FromViscUom, (int)CommonShared.ViscosityUnits.cP, Dens);

            PC = double.IsInfinity(PC) || double.IsNaN(PC) ? 0 : PC;
            TC = double.IsInfinity(TC) || double.IsNaN(TC) ? 0 : TC;
            Pv = double.IsInfinity(Pv) || double.IsNaN(Pv) ? 0 : Pv;
            Refer = double.IsInfinity(Refer) || double.IsNaN(Refer) ? 0 : Refer;
            Density = double.IsInfinity(Density) || double.IsNaN(Density) ? 0 : Density;
            Viscosity = double.IsInfinity(Viscosity) || double.IsNaN(Viscosity) ? 0 : Viscosity;


            // With no fluid entry selected, nothing is written to the line item and the method
            // still returns true.
            if (ddlOtherFluid.SelectedValue != null)
            {

                LineItemBL.ServiceConditions.FluidDetails.FluidType = (int)CommonShared.FluidType.Other;

                {
                    if (ddlOtherFluid.SelectedValue != null)
                    {
                        LineItemBL.FluidDataFirstFluid = Convert.ToInt32(ddlOtherFluid.SelectedValue);
                    }
                    // Unlike SaveToLibrary, the id is read without a null check; Convert.ToInt32
                    // turns a null selection into 0.
                    if (chkSimilarTo.Checked)
                    {
                        LineItemBL.SimilarToFluidID = Convert.ToInt32(ddlSimilarToFluid.SelectedValue);
                    }
                    else
                    {
                        LineItemBL.SimilarToFluidID = 0;
                    }
                    // The name goes to FluidDetails and to OtherFirstFluidName. The block below
                    // then clears OtherFirstFluidName again whenever a state is selected, leaving
                    // the name only in FluidDetails; the next Load copies it back through the
                    // empty-name guard.
                    LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst = LineItemBL.OtherFirstFluidName = ddlOtherFluid.Text.Trim();

                    if (csddlFluidState.SelectedValue != null)
                    {
                        LineItemBL.OtherFirstFluidName = "";
                        LineItemBL.ServiceConditions.FluidDetails.FluidStateID = LineItemBL.OtherFluidStateID = Convert.ToInt32(csddlFluidState.SelectedValue);
                        if (Convert.ToInt32(csddlFluidState.SelectedValue) == 8001)
                        {
                            // Liquids require a non-empty density that is not the literal text
                            // "0". Gases require a molecular weight that is not "0". Either
                            // failure returns false, after the line item's name, state and fluid
                            // id have already been written, and the form stays open.
                            if (cstxtDensity.Text.Trim() != "")
                            {
                                if (cstxtDensity.Text.Trim() == "0")
                                {
                                    RadMessageBox.Show("Density cannot be 0.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    cstxtDensity.Focus(); return false;
                                }
                                // For state 8001 the line item keeps the typed value and its unit
                                // in the Other* fields and the LBCUFT value in FluidDetails.
                                // Example: 1000 typed in unit U gives OtherDensity 1000,
                                // OtherDensityUnit U, and FluidDetails.Density equal to 1000
                                // converted from U into LBCUFT.
                                LineItemBL.OtherDensity = Convert.ToDouble(cstxtDensity.Text);
                                LineItemBL.OtherDensityUnit = FromDenUom;
                                LineItemBL.ServiceConditions.FluidDetails.Density = Density;
                            }
                            else
                            {
                                RadMessageBox.Show("Please enter Density.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                cstxtDensity.Focus(); return false;
                            }

                            // PC, viscosity and vapour pressure are optional here. An empty box
                            // leaves the line item's earlier value and unit untouched.
                            if (cstxtPC.Text.Trim() != "")
                            {
                                LineItemBL.OtherPC = Convert.ToDouble(this.cstxtPC.Text);
                                LineItemBL.OtherPCUnit = FromPcUom;
                                LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = PC;
                            }
                            if (cstxtViscosity.Text.Trim() != "")
                            {
                                LineItemBL.OtherViscosity = Convert.ToDouble(cstxtViscosity.Text);
                                LineItemBL.OtherViscosityUnit = FromViscUom;
                                LineItemBL.ServiceConditions.FluidDetails.Viscosity = Viscosity;
                            }
                            if (cstxtCpbyCv.Text.Trim() != "")
                            {
                                LineItemBL.OtherPV = Convert.ToDouble(cstxtCpbyCv.Text);
                                LineItemBL.OtherPVUnit = FromPVUom;
                                LineItemBL.ServiceConditions.FluidDetails.OtherPV = Pv;
                            }
                        }
                        else
                        {

                            // For any other state, only MW is required. MW, Cp/Cv and the TC box,
                            // which this branch stores as Z, are written unconverted to both the
                            // Other* field and FluidDetails; PC and density keep the typed value,
                            // its unit and the base-unit value.
                            if (cstxtPC.Text.Trim() != "")
                            {
                                LineItemBL.OtherPC = Convert.ToDouble(this.cstxtPC.Text);
                                LineItemBL.OtherPCUnit = FromPcUom;
                                LineItemBL.ServiceConditions.FluidDetails.CriticalPressure = PC;
                            }
                            if (cstxtMW.Text.Trim() != "")
                            {
                                if (cstxtMW.Text.Trim() == "0")
                                {
                                    RadMessageBox.Show("Molecular Weight cannot be 0.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                    cstxtMW.Focus(); return false;
                                }
                                LineItemBL.OtherMw = LineItemBL.ServiceConditions.FluidDetails.MW = Convert.ToDouble(this.cstxtMW.Text);
                            }
                            else
                            {
                                RadMessageBox.Show("Please enter Molecular Weight.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                cstxtMW.Focus(); return false;
                            }
                            if (cstxtCpbyCv.Text.Trim() != "")
                            {
                                LineItemBL.OtherK = LineItemBL.ServiceConditions.FluidDetails.K = Convert.ToDouble(cstxtCpbyCv.Text);
                            }
                            if (cstxtTCCompressibility.Text.Trim() != "")
                            {
                                LineItemBL.OtherZ = LineItemBL.ServiceConditions.FluidDetails.Z = Convert.ToDouble(cstxtTCCompressibility.Text);
                            }
                            // EnableDisableforAddtoLibrary hides the density box for these states,
                            // but GasDefaults still fills it, so a density is normally written
                            // here too.
                            if (cstxtDensity.Text.Trim() != "")
                            {
                                LineItemBL.OtherDensity = Convert.ToDouble(cstxtDensity.Text);
                                LineItemBL.OtherDensityUnit = FromDenUom;
                                LineItemBL.ServiceConditions.FluidDetails.Density = Density;
                            }

                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Outside load, a state change reloads the names for that state with IsBindCustomFluid
        /// set, so the rebind does not run the name-selection handler. Selecting 9999 afterwards
        /// does run it. The similar-to list and control states are refreshed on every change,
        /// including during load.
        /// </summary>
        private void csddlFluidState_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (csddlFluidState.SelectedValue != null && !IsFormLoading)
            {
                IsBindCustomFluid = true;
                BindCustomFluid();
                IsBindCustomFluid = false;
                ddlOtherFluid.SelectedValue = 9999;
            }
            BindSimilarTo(Convert.ToInt32(csddlFluidState.SelectedValue));
            EnableDisableforAddtoLibrary(chkAddtoLibrary.Checked);
        }
        /// <summary>
        /// Shows the controls used for state 8001 and fills every value box. Values start in base
        /// units (PSIA, DegF for both temperatures, LBCUFT, cP), either from built-in numbers or
        /// from drSelected's library row. They are converted into the selected units and rounded to
        /// 3 places. With Similar To off and a restored typed-in line item fluid, PC, Pv, density,
        /// viscosity and MW are then replaced by the line item's stored values, which are already
        /// in their saved units.
        /// </summary>
        private void LiquidDefaults(DataRow drSelected)
        {
            cstxtPC.Visible = true;
            cstxtPC.BringToFront();
            // Without Similar To, the equation-type dropdown takes the slot it shares with the
            // Cp/Cv box, and the PV unit dropdown is hidden. With Similar To on, the Cp/Cv box is
            // only disabled and the layout is left as it was.
            if (!chkSimilarTo.Checked)
            {
                cstxtCpbyCv.Visible = false;
                csddlPvEqType.Visible = true;
                csddlPvEqType.BringToFront();
                radlblPvEqValues.Visible = true;
                radlblPvEqTypeCpCv.Text = "Pv Equation Type";
                ddlPressurePV.Visible = false;
            }
            else
            {
                cstxtCpbyCv.Enabled = false;
            }
            radlblViscosity.Visible = true;
            cstxtViscosity.Visible = true;
            radlblPvEqA.Visible = true;
            radlblPvEqB.Visible = true;
            radlblPvEqC.Visible = true;
            radlblPvEqD.Visible = true;
            radlblPvEqE.Visible = true;

            cstxtEqA.Visible = true;
            cstxtEqB.Visible = true;
            cstxtEqC.Visible = true;
            cstxtEqD.Visible = true;
            cstxtEqE.Visible = true;
            ddlDensity.Visible = true;
            ddlViscosity.Visible = true;
            // Built-in reference temperature in DegF; after conversion into the reference unit it
            // fills the reference temperature box.
            double OtherPvMw = 527.4;
            double Pv = 0.01;
            double psat, Res;
            // With Similar To and no library save, the vapour pressure shown is taken from
            // CalculateNIST_VaporPressure for the similar fluid's name at 100 DegC, converted from
            // MPa as the line item converts it. Otherwise the 0.01 PSIA default is converted into
            // the PV unit.
            if (chkSimilarTo.Checked && ddlPressurePV.SelectedValue != null && ddlSimilarToFluid.Text != string.Empty && !chkAddtoLibrary.Checked)
            {
                psat = LineItemBL.ServiceConditions.CalculateNIST_VaporPressure(ddlSimilarToFluid.Text, 100, (int)CommonShared.Temp1Units.DegC);
                Res = UOMConversion.UnitConversion.ConvertPressureBar(psat, (int)CommonShared.UOM.MEGAPASCAL, Convert.ToInt32(ddlPressurePV.SelectedValue));
                Pv = Math.Round(Res, 3);
            }
            else
            {
                // The result is rounded to 3 places, so a value below 0.0005 in the chosen unit
                // shows as 0. A null PV selection passes unit 0 to the converter.
                Pv = Math.Round(UnitConversion.ConvertPressure(Pv, (int)CommonShared.PressureUnits.PSIA, Convert.ToInt32(ddlPressurePV.SelectedValue)), 3);
            }

            // Built-in base-unit values used when no library row is given. A row's FluidPC,
            // FluidTC, FluidRefTemp, Density, Viscosity, MW and FluidEqA to FluidEqE columns
            // replace them. MW and the equation constants are shown without unit conversion.
            double OtherPCMw = 3208.2, OtherTCMw = 1165.1, DenMw = 62.3663, ViscMw = 0.01, OtherMw = 18.02,
                Eqn_A = 14.3579, Eqn_B = 6869.52, Eqn_C = -83.03, Eqn_D = 0, Eqn_E = 0;
            if (drSelected != null)
            {
                OtherPCMw = Convert.ToDouble(drSelected["FluidPC"]);
                OtherTCMw = Convert.ToDouble(drSelected["FluidTC"]);
                OtherPvMw = Convert.ToDouble(drSelected["FluidRefTemp"]);
                DenMw = Convert.ToDouble(drSelected["Density"]);
                ViscMw = Convert.ToDouble(drSelected["Viscosity"]);
                OtherMw = Convert.ToDouble(drSelected["MW"]);
                Eqn_A = Convert.ToDouble(drSelected["FluidEqA"]);
                Eqn_B = Convert.ToDouble(drSelected["FluidEqB"]);
                Eqn_C = Convert.ToDouble(drSelected["FluidEqC"]);
                Eqn_D = Convert.ToDouble(drSelected["FluidEqD"]);
                Eqn_E = Convert.ToDouble(drSelected["FluidEqE"]);
            }

            // Example: the built-in critical temperature is held in DegF, so with DegF selected it
            // shows as 1165.1, and in any other temperature unit as its converted value rounded to
            // 3 places.
            OtherPCMw = Math.Round(UnitConversion.ConvertPressure(OtherPCMw, (int)CommonShared.PressureUnits.PSIA, Convert.ToInt32(ddlPressurePC.SelectedValue)), 3);
            OtherTCMw = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(OtherTCMw, (int)CommonShared.Temp1Units.DegF, Convert.ToInt32(ddlTemperatureTC.SelectedValue)), 3);
            OtherPvMw = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(OtherPvMw, (int)CommonShared.Temp1Units.DegF, Convert.ToInt32(ddlTemperatureRef.SelectedValue)), 3);
            DenMw = Math.Round(UOMConversion.UnitConversion.convertDensity(DenMw, (int)CommonShared.DensityUnits.LBCUFT, Convert.ToInt32(ddlDensity.SelectedValue)), 3);
            // DenMw was already converted into the density unit selected in the dropdown on the
            // line above, so it is converted from that unit. The result only feeds the viscosity
            // conversion below.
            double Dens = UOMConversion.UnitConversion.convertDensity(DenMw, Convert.ToInt32(ddlDensity.SelectedValue), CommonShared.UomDensityKgM3Id) / 1000d;
            ViscMw = Math.Round(UnitConversion.convertViscosity(ViscMw, (int)CommonShared.ViscosityUnits.cP, Convert.ToInt32(ddlViscosity.SelectedValue), Dens), 3);

            // MW and the equation constants are never converted, so their guards only turn a NaN
            // or infinite value from the library row into 0.
            OtherPCMw = double.IsInfinity(OtherPCMw) || double.IsNaN(OtherPCMw) ? 0 : OtherPCMw;
            OtherTCMw = double.IsInfinity(OtherTCMw) || double.IsNaN(OtherTCMw) ? 0 : OtherTCMw;
            OtherPvMw = double.IsInfinity(OtherPvMw) || double.IsNaN(OtherPvMw) ? 0 : OtherPvMw;
            DenMw = double.IsInfinity(DenMw) || double.IsNaN(DenMw) ? 0 : DenMw;
            OtherMw = double.IsInfinity(OtherMw) || double.IsNaN(OtherMw) ? 0 : OtherMw;
            Eqn_A = double.IsInfinity(Eqn_A) || double.IsNaN(Eqn_A) ? 0 : Eqn_A;
            Eqn_B = double.IsInfinity(Eqn_B) || double.IsNaN(Eqn_B) ? 0 : Eqn_B;
            Eqn_C = double.IsInfinity(Eqn_C) || double.IsNaN(Eqn_C) ? 0 : Eqn_C;
            Eqn_D = double.IsInfinity(Eqn_D) || double.IsNaN(Eqn_D) ? 0 : Eqn_D;
            Eqn_E = double.IsInfinity(Eqn_E) || double.IsNaN(Eqn_E) ? 0 : Eqn_E;
            ViscMw = double.IsInfinity(ViscMw) || double.IsNaN(ViscMw) ? 0 : ViscMw;

            // For this state the Cp/Cv box shows Pv, since the one text box serves as Cp/Cv or
            // vapour pressure depending on the layout.
            this.cstxtPC.Text = OtherPCMw.ToString();
            this.cstxtCpbyCv.Text = Pv.ToString();
            this.cstxtTCCompressibility.Text = OtherTCMw.ToString();
            this.cstxtRefTemp.Text = OtherPvMw.ToString();
            this.cstxtDensity.Text = DenMw.ToString();
            this.cstxtViscosity.Text = ViscMw.ToString();
            this.cstxtMW.Text = OtherMw.ToString();
            this.cstxtEqA.Text = Eqn_A.ToString();
            this.cstxtEqB.Text = Eqn_B.ToString();
            this.cstxtEqC.Text = Eqn_C.ToString();
            this.cstxtEqD.Text = Eqn_D.ToString();
            this.cstxtEqE.Text = Eqn_E.ToString();

            if (LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst != null && LineItemBL.OtherFirstFluidName == "")
            {
                LineItemBL.OtherFirstFluidName = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
            }
            // Restoring the line item's own values is skipped while Similar To is on, so a similar
            // fluid's data stay in the boxes. Reference temperature, critical temperature and the
            // equation constants are never restored here.
            if (LineItemBL.FluidDataFirstFluid == 9999 && LineItemBL.OtherFirstFluidName.Trim() != "" && LineItemBL.OtherFirstFluidName.Trim() != "OTHER"  && !chkSimilarTo.Checked)
            {
                this.cstxtPC.Text = Math.Round((double)LineItemBL.OtherPC, 3).ToString();
                this.cstxtCpbyCv.Text = Math.Round((double)LineItemBL.OtherPV, 3).ToString();
                this.cstxtDensity.Text = Math.Round((double)LineItemBL.OtherDensity, 3).ToString();
                this.cstxtViscosity.Text = Math.Round((double)LineItemBL.OtherViscosity, 3).ToString();
                this.cstxtMW.Text = Math.Round((double)LineItemBL.OtherMw, 3).ToString();
            }
        }
        /// <summary>
        /// Sets the layout for states other than 8001: equation, viscosity and density-unit
        /// controls are hidden, and the Cp/Cv box takes the shared slot. PC, reference temperature
        /// and density are converted from PSIA, DegF and LBCUFT into the selected units. MW, Cp/Cv
        /// and the TC box are shown unconverted. A restored typed-in line item fluid then overrides
        /// PC, density, MW, Cp/Cv and the TC box with its stored values.
        /// </summary>
        private void GasDefaults(DataRow drSelected)
        {
            radlblPvEqValues.Visible = false;
            radlblViscosity.Visible = false;
            cstxtViscosity.Visible = false;
            radlblPvEqA.Visible = false;
            radlblPvEqB.Visible = false;
            radlblPvEqC.Visible = false;
            radlblPvEqD.Visible = false;
            radlblPvEqE.Visible = false;

            cstxtEqA.Visible = false;
            cstxtEqB.Visible = false;
            cstxtEqC.Visible = false;
            cstxtEqD.Visible = false;
            cstxtEqE.Visible = false;
            csddlPvEqType.Visible = false;
            cstxtCpbyCv.Visible = true;
            cstxtCpbyCv.BringToFront();
            ddlDensity.Visible = false;
            ddlViscosity.Visible = false;
            radlblPvEqTypeCpCv.Text = "Cp/Cv";
            ddlPressurePV.Visible = false;

            double OtherPCMw = 546.69, OtherTCMw = 1, OtherMw = 28.97, OtherK = 1.4, OtherRefTemp = 140.6, Density = 49.893;

            if (drSelected != null)
            {
                OtherPCMw = Convert.ToDouble(drSelected["FluidPC"]);
                OtherTCMw = Convert.ToDouble(drSelected["FluidTC"]);
                OtherMw = Convert.ToDouble(drSelected["MW"]);
                OtherK = Convert.ToDouble(drSelected["K"]);
                OtherRefTemp = Convert.ToDouble(drSelected["FluidRefTemp"]);
                Density = Convert.ToDouble(drSelected["Density"]);
                // The TC box shows critical temperature in the library layout but Z in the
                // line-item layout. So a row's FluidTC is converted from DegF only when Add to
                // Library is on, and is replaced by 1 otherwise.
                if (chkAddtoLibrary.Checked)
                {
                    OtherTCMw = UOMConversion.UnitConversion.ConvertTemperature(OtherTCMw, (int)CommonShared.Temp1Units.DegF, Convert.ToInt32(ddlTemperatureTC.SelectedValue));
                }
                else
                {
                    OtherTCMw = 1;
                }
            }
            OtherPCMw = Math.Round(UnitConversion.ConvertPressure(OtherPCMw, (int)CommonShared.PressureUnits.PSIA, Convert.ToInt32(ddlPressurePC.SelectedValue)), 3);
            OtherRefTemp = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(OtherRefTemp, (int)CommonShared.Temp1Units.DegF, Convert.ToInt32(ddlTemperatureRef.SelectedValue)), 3);
            Density = Math.Round(UOMConversion.UnitConversion.convertDensity(Density, (int)CommonShared.DensityUnits.LBCUFT, Convert.ToInt32(ddlDensity.SelectedValue)), 3);

            OtherPCMw = double.IsInfinity(OtherPCMw) || double.IsNaN(OtherPCMw) ? 0 : OtherPCMw;
            OtherTCMw = double.IsInfinity(OtherTCMw) || double.IsNaN(OtherTCMw) ? 0 : OtherTCMw;
            OtherMw = double.IsInfinity(OtherMw) || double.IsNaN(OtherMw) ? 0 : OtherMw;
            OtherK = double.IsInfinity(OtherK) || double.IsNaN(OtherK) ? 0 : OtherK;
            OtherRefTemp = double.IsInfinity(OtherRefTemp) || double.IsNaN(OtherRefTemp) ? 0 : OtherRefTemp;
            Density = double.IsInfinity(Density) || double.IsNaN(Density) ? 0 : Density;
            this.cstxtPC.Text = OtherPCMw.ToString();
            this.cstxtRefTemp.Text = OtherRefTemp.ToString();
            this.cstxtDensity.Text = Density.ToString();
            this.cstxtTCCompressibility.Text = OtherTCMw.ToString();
            this.cstxtMW.Text = OtherMw.ToString();
            this.cstxtCpbyCv.Text = OtherK.ToString();
            this.cstxtRefTemp.Text = OtherRefTemp.ToString();
            this.cstxtDensity.Text = Density.ToString();
            if (LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst != null && LineItemBL.OtherFirstFluidName == "")
            {
                LineItemBL.OtherFirstFluidName = LineItemBL.ServiceConditions.FluidDetails.OtherFluidNameFirst;
            }
            if (LineItemBL.FluidDataFirstFluid == 9999 && LineItemBL.OtherFirstFluidName.Trim() != "" && LineItemBL.OtherFirstFluidName.Trim() != "OTHER")
            {
                this.cstxtPC.Text = Math.Round((double)LineItemBL.OtherPC, 3).ToString();
                this.cstxtDensity.Text = Math.Round((double)LineItemBL.OtherDensity, 3).ToString();
                this.cstxtMW.Text = Math.Round((double)LineItemBL.OtherMw, 3).ToString();
                this.cstxtCpbyCv.Text = Math.Round((double)LineItemBL.OtherK, 3).ToString();
                this.cstxtTCCompressibility.Text = Math.Round((double)LineItemBL.OtherZ, 3).ToString();
            }
        }

        /// <summary>
        /// Shared key filter for every numeric box. Control keys such as Backspace pass. For any
        /// other key it builds the text as it would read after the key, and
        /// CommonBL.validateDecimal decides; a true result marks the key handled, which drops it.
        /// Example: "12.5" with the caret at 2 and key '3' gives "123.5"; with "25" selected in
        /// "1.25", key '7' gives "1.7".
        /// </summary>
        private void cstxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            string strTemp;
            if ((sender as CsTextbox).SelectionLength > 0)
            {
                strTemp = (sender as CsTextbox).Text.Replace((sender as CsTextbox).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                strTemp = (sender as CsTextbox).Text.Insert((sender as CsTextbox).SelectionStart, e.KeyChar.ToString());
            }
            e.Handled = CommonBL.validateDecimal(strTemp, (sender as CsTextbox).Text, (sender as CsTextbox).SelectionStart, 4, 6, (int)e.KeyChar, true);
        }

        /// <summary>
        /// Acts when a name is picked, except while the state handler rebinds the list. It clears
        /// Similar To without triggering that handler, and looks up the row's FluidType in the
        /// bound table. Type 50277 turns Add to Library on and shows the name in blue; any other
        /// type turns it off and shows it in black. For 9999 the name box gets focus for typing;
        /// for a library id the row's values are loaded.
        /// </summary>
        private void ddlOtherFluid_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                if (IsBindCustomFluid)
                {
                    return;
                }
                if (ddlOtherFluid.SelectedValue != null)
                {
                    IsFormLoading = true;
                    chkSimilarTo.Checked = false;
                    IsFormLoading = false;
                    DataTable dtOtherFluid = (DataTable)this.ddlOtherFluid.DataSource;
                    // SingleOrDefault gives 0 when no row matches, which counts as a type other
                    // than 50277. More than one row with the same id throws.
                    int FLType = Convert.ToInt32((from Fld in dtOtherFluid.AsEnumerable()
                                                  where Fld.Field<int>("FluidId") == Convert.ToInt32(ddlOtherFluid.SelectedValue)
                                                  select Convert.ToInt32(Fld["FluidType"])  // cast value to proper type
                                  ).SingleOrDefault());

                    if (FLType == 50277)
                    {
                        this.ddlOtherFluid.DropDownListElement.ForeColor = Color.Blue;
                        this.chkAddtoLibrary.Checked = true;
                    }
                    else
                    {
                        this.ddlOtherFluid.DropDownListElement.ForeColor = Color.Black;
                        this.chkAddtoLibrary.Checked = false;
                    }
                    EnableDisableforAddtoLibrary(this.chkAddtoLibrary.Checked);
                    if (Convert.ToInt32(ddlOtherFluid.SelectedValue) == 9999)
                    {
                        ddlOtherFluid.DropDownListElement.TextBox.Focus();
                    }
                    else
                    {
                        LoadDataForSelectedFluid(Convert.ToInt32(ddlOtherFluid.SelectedValue));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Runs after each handled selection change; the early return during a rebind skips it.
            ddlOtherFluid.AccessibilityRequested = false;

        }
        /// <summary>
        /// Used by the name list, the similar-to list and the similar-to check box. It finds
        /// FluidID in dtCustomFluid, which holds only fluids of the current state, and selects the
        /// row's state. It turns Similar To on with the row's own similar-to id when it has one,
        /// then fills the boxes through LiquidDefaults or GasDefaults from that row. An id that is
        /// not in dtCustomFluid changes nothing but the similar-to id below.
        /// </summary>
        private void LoadDataForSelectedFluid(int FluidID)
        {
            // With Similar To on, the id given here is recorded as the line item's similar-to
            // fluid, whichever list called this method.
            if (chkSimilarTo.Checked && ddlSimilarToFluid.SelectedValue != null)
            {
                LineItemBL.SimilarToFluidID = FluidID;
            }
            if (dtCustomFluid != null && dtCustomFluid.Rows.Count > 0)
            {
                DataRow drSelected = dtCustomFluid.Select("FluidID = " + FluidID).FirstOrDefault();
                if (drSelected != null)
                {
                    // If this changes the state outside load, the state handler rebinds the name
                    // list and selects 9999 before the row's values are applied below.
                    csddlFluidState.SelectedValue = Convert.ToInt32(drSelected["FluidState"]);
                    if (drSelected["SimilarToFluidID"] != DBNull.Value && Convert.ToInt32(drSelected["SimilarToFluidID"]) > 0)
                    {
                        ddlSimilarToFluid.Visible = true;
                        IsFormLoading = true;
                        chkSimilarTo.Checked = true;
                        ddlSimilarToFluid.SelectedValue = Convert.ToInt32(drSelected["SimilarToFluidID"]);
                        IsFormLoading = false;
                    }

                    if (Convert.ToInt32(drSelected["FluidState"]) == (int)CommonShared.FluidState.Liquid)
                    {
                        LiquidDefaults(drSelected);
                    }
                    else
                    {
                        GasDefaults(drSelected);
                    }
                }
            }
        }
        /// <summary>
        /// Typing into the name box is blocked while a library fluid (any id but 9999) is selected,
        /// so a stored name cannot be edited in place. With 9999 or no selection, the user can type
        /// a new name.
        /// </summary>
        private void ddlOtherFluid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ddlOtherFluid.SelectedValue != null && Convert.ToInt32(ddlOtherFluid.SelectedValue) != 9999 && ddlOtherFluid.SelectedIndex != -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks the Delete key under the same condition as ddlOtherFluid_KeyPress.
        /// </summary>
        private void ddlOtherFluid_KeyDown(object sender, KeyEventArgs e)
        {
            if (ddlOtherFluid.SelectedValue != null && e.KeyCode == Keys.Delete && Convert.ToInt32(ddlOtherFluid.SelectedValue) != 9999 && ddlOtherFluid.SelectedIndex != -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Outside load, picking a similar fluid loads that fluid's stored row into the boxes and
        /// reapplies the control states.
        /// </summary>
        private void ddlSimilarToFluid_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading)
            {
                LoadDataForSelectedFluid(Convert.ToInt32(ddlSimilarToFluid.SelectedValue));
                EnableDisableforAddtoLibrary(chkAddtoLibrary.Checked);
            }
        }
        /// <summary>
        /// Enables or disables every editable control together; the Save button is enabled only
        /// when Add to Library is also checked. Afterwards, with Similar To on, a PV unit selected,
        /// a similar fluid named and no library save, the Cp/Cv box stays disabled. That is the
        /// same condition under which LiquidDefaults fills it from CalculateNIST_VaporPressure.
        /// </summary>
        private void EnableAllControls(bool enabled)
        {
            this.chkAddtoLibrary.Enabled = enabled;
            this.csddlFluidState.Enabled = enabled;
            this.cstxtPC.Enabled = enabled;
            this.cstxtTCCompressibility.Enabled = enabled;
            this.cstxtMW.Enabled = enabled;
            this.cstxtCpbyCv.Enabled = enabled;
            this.cstxtRefTemp.Enabled = enabled;
            this.cstxtDensity.Enabled = enabled;
            this.cstxtViscosity.Enabled = enabled;
            this.cstxtEqA.Enabled = enabled;
            this.cstxtEqB.Enabled = enabled;
            this.cstxtEqC.Enabled = enabled;
            this.cstxtEqD.Enabled = enabled;
            this.cstxtEqE.Enabled = enabled;
            this.btnSave.Enabled = this.chkAddtoLibrary.Checked ? enabled : false;
            this.btnDelete.Enabled = enabled;
            this.btnOk.Enabled = enabled;
            this.ddlPressurePC.Enabled = enabled;
            this.ddlPressurePV.Enabled = enabled;
            this.ddlTemperatureRef.Enabled = enabled;
            this.ddlTemperatureTC.Enabled = enabled;
            this.ddlDensity.Enabled = enabled;
            this.ddlViscosity.Enabled = enabled;
            this.csddlPvEqType.Enabled = enabled;
            if (chkSimilarTo.Checked && ddlPressurePV.SelectedValue != null && ddlSimilarToFluid.Text != string.Empty && !chkAddtoLibrary.Checked)
            {
                this.cstxtCpbyCv.Enabled = false;
            }
        }
        /// <summary>
        /// Sets enabling, visibility, labels and some default values for the current state, library
        /// flag and selected fluid; most handlers end by calling it. Until both a state and a fluid
        /// entry are selected, it only sets the Save button.
        /// </summary>
        private void EnableDisableforAddtoLibrary(bool addToLibrary)
        {
            if (addToLibrary)
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                this.btnSave.Enabled = false;
            }
            if (this.csddlFluidState.SelectedValue != null && this.ddlOtherFluid.SelectedValue != null)
            {

                DataTable dtOtherFluid = (DataTable)this.ddlOtherFluid.DataSource;
                int FLType = Convert.ToInt32((from Fld in dtOtherFluid.AsEnumerable()
                                              where Fld.Field<int>("FluidId") == Convert.ToInt32(this.ddlOtherFluid.SelectedValue)
                                              select Convert.ToInt32(Fld["FluidType"])  // cast value to proper type
                                  ).SingleOrDefault());

                // A library fluid of any type other than 50277 is read-only: every control,
                // including OK and Delete, is disabled. Type 50277 rows and the 9999 entry are
                // editable.
                if (FLType != 50277
                   && Convert.ToInt32(this.ddlOtherFluid.SelectedValue) != 9999)
                {
                    EnableAllControls(false);
                }
                else
                {
                    EnableAllControls(true);
                }
                if (Convert.ToInt32(this.csddlFluidState.SelectedValue) == (int)CommonShared.FluidState.Liquid)
                {
                    if (FLType == 50277)
                    {
                        this.cstxtPC.Enabled = true;
                    }
                    // With Similar To off, the boxes are refilled from the selected row or the
                    // built-in values each time this runs, replacing what was typed. With Similar
                    // To on, the boxes keep the similar fluid's data.
                    if (!chkSimilarTo.Checked)
                    {
                        if (Convert.ToInt32(this.ddlOtherFluid.SelectedValue) == 9999)
                        {
                            LiquidDefaults(null);
                        }
                        else
                        {
                            DataRow drSelected = dtCustomFluid.Select("FluidID = " + Convert.ToInt32(ddlOtherFluid.SelectedValue)).FirstOrDefault();
                            if (drSelected != null)
                            {
                                LiquidDefaults(drSelected);
                            }
                            else
                            {
                                LiquidDefaults(null);
                            }
                        }
                    }

                    cstxtDensity.Visible = true;
                    radlblDensity.Visible = true;
                    // Library layout for 8001: the shared slot shows the equation type, and for
                    // new or type-50277 entries the critical temperature, MW, reference
                    // temperature and equation fields are enabled.
                    if (addToLibrary)
                    {
                        if (!chkSimilarTo.Checked)
                        {
                            radlblPvEqTypeCpCv.Text = "Pv Equation Type";
                            ddlPressurePV.Visible = false;
                        }
                        radlblTCCompressibility.Text = "Critical Temp.";
                        ddlTemperatureTC.Visible = true;
                        ddlTemperatureTC.BringToFront();
                        if (FLType == 50277 ||
                        Convert.ToInt32(this.ddlOtherFluid.SelectedValue) == 9999)
                        {
                            this.cstxtTCCompressibility.Enabled = true;
                            this.ddlTemperatureTC.Enabled = true;
                            this.cstxtMW.Enabled = true;
                            this.cstxtRefTemp.Enabled = true;
                            this.cstxtEqA.Enabled = true;
                            this.cstxtEqB.Enabled = true;
                            this.cstxtEqC.Enabled = true;
                            this.cstxtEqD.Enabled = true;
                            this.cstxtEqE.Enabled = true;
                        }
                    }
                    else
                    {
                        this.csddlPvEqType.Visible = false;
                        this.cstxtCpbyCv.Visible = true;
                        this.cstxtCpbyCv.BringToFront();
                        this.radlblPvEqTypeCpCv.Text = "Vapour Pressure";
                        this.ddlPressurePV.Visible = true;
                        this.cstxtTCCompressibility.Enabled = false;
                        this.radlblTCCompressibility.Text = "Critical Temp.";
                        this.ddlTemperatureTC.Visible = true;
                        this.ddlTemperatureTC.BringToFront();
                        this.ddlTemperatureTC.Enabled = false;
                        this.cstxtMW.Enabled = false;
                        this.cstxtRefTemp.Enabled = false;
                        this.cstxtEqA.Enabled = false;
                        this.cstxtEqB.Enabled = false;
                        this.cstxtEqC.Enabled = false;
                        this.cstxtEqD.Enabled = false;
                        this.cstxtEqE.Enabled = false;
                        // If the density box reads 0, it is filled with the built-in density
                        // converted from LBCUFT into the selected unit and rounded to 3 places.
                        double Density = 62.3663;
                        Density = UOMConversion.UnitConversion.convertDensity(Density, (int)CommonShared.DensityUnits.LBCUFT, Convert.ToInt32(ddlDensity.SelectedValue));
                        if (Convert.ToDouble(this.cstxtDensity.Text) == 0)
                        {
                            this.cstxtDensity.Text = Math.Round(Density, 3).ToString();
                        }
                    }
                }
                else
                {
                    // For other states, type-50277 entries get MW, the TC box and its unit
                    // enabled. With Similar To off, GasDefaults then refills the boxes as in the
                    // 8001 branch.
                    if (FLType == 50277)
                    {
                        this.cstxtMW.Enabled = true;
                        this.cstxtTCCompressibility.Enabled = true;
                        this.ddlTemperatureTC.Enabled = true;
                    }
                    if (!chkSimilarTo.Checked)
                    {
                        if (Convert.ToInt32(this.ddlOtherFluid.SelectedValue) == 9999)
                        {
                            GasDefaults(null);
                        }
                        else
                        {
                            DataRow drSelected = dtCustomFluid.Select("FluidID = " + Convert.ToInt32(ddlOtherFluid.SelectedValue)).FirstOrDefault();
                            if (drSelected != null)
                            {
                                GasDefaults(drSelected);
                            }
                            else
                            {
                                GasDefaults(null);
                            }
                        }
                    }
                    // Library layout shows the TC box as critical temperature with its unit
                    // dropdown. The density box is hidden in both layouts for these states.
                    if (addToLibrary)
                    {
                        radlblTCCompressibility.Text = "Critical Temp.";
                        ddlTemperatureTC.Visible = true;
                        ddlTemperatureTC.BringToFront();
                        cstxtDensity.Visible = false;
                        radlblDensity.Visible = false;
                        if (FLType == 50277 ||
                        Convert.ToInt32(this.ddlOtherFluid.SelectedValue) == 9999)
                        {
                            this.cstxtPC.Enabled = true;
                            this.cstxtRefTemp.Enabled = true;
                        }
                    }
                    else
                    {
                        radlblTCCompressibility.Text = "Comp. Factor (Z)";
                        radlblTCCompressibility.BringToFront();
                        ddlTemperatureTC.Visible = false;
                        this.cstxtPC.Enabled = false;
                        this.cstxtRefTemp.Enabled = false;
                        cstxtDensity.Visible = false;
                        radlblDensity.Visible = false;
                        if (Convert.ToDouble(this.cstxtMW.Text) == 0)
                        {
                            this.cstxtMW.Text = "28.97".ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }
                       
                        if (Convert.ToDouble(this.cstxtCpbyCv.Text) == 0)
                        {
                            this.cstxtCpbyCv.Text = "1.4".ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Turning Add to Library on while a library fluid is selected switches the selection to
        /// 9999, which runs ddlOtherFluid_SelectedIndexChanged before the control states are
        /// reapplied here. Turning it off keeps the selection. Nothing happens while no fluid entry
        /// is selected.
        /// </summary>
        private void chkAddtoLibrary_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ddlOtherFluid.SelectedValue != null)
            {
                if (chkAddtoLibrary.Checked && Convert.ToInt32(ddlOtherFluid.SelectedValue) != 9999)
                {
                    ddlOtherFluid.SelectedValue = 9999;
                }
                this.EnableDisableforAddtoLibrary(chkAddtoLibrary.Checked);
            }
        }

        /// <summary>
        /// Outside load, checking the box selects the first similar fluid and loads its data, and
        /// unchecking it clears the similar-to text. The list's Enabled flag follows the box, and
        /// the control states are reapplied.
        /// </summary>
        private void chkSimilarTo_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsFormLoading)
            {
                if (chkSimilarTo.Checked)
                {
                    ddlSimilarToFluid.SelectedIndex = 0;
                    LoadDataForSelectedFluid(Convert.ToInt32(ddlSimilarToFluid.SelectedValue));
                }
                else
                {
                    ddlSimilarToFluid.Text = "";
                }
                ddlSimilarToFluid.Enabled = chkSimilarTo.Checked;
                EnableDisableforAddtoLibrary(chkAddtoLibrary.Checked);
            }
        }

        /// <summary>
        /// Converts the PC box from OldPCUom into the newly picked unit, rounds to 3 places and
        /// records the new unit. Example: 100 shown in PSIA with a switch to unit U becomes
        /// ConvertPressure(100, PSIA, U). While loading, or with an empty box, only the selection
        /// changes and OldPCUom keeps the earlier unit, so the next conversion starts from that
        /// one.
        /// </summary>
        private void ddlPressurePC_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading && ddlPressurePC.SelectedValue != null && cstxtPC.Text.Trim() != "")
            {
                double phyvalue = Convert.ToDouble(this.cstxtPC.Text);
                int ToUom = Convert.ToInt32(ddlPressurePC.SelectedValue);
                phyvalue = Math.Round(UnitConversion.ConvertPressure(phyvalue, OldPCUom, ToUom), 3);
                phyvalue = double.IsInfinity(phyvalue) || double.IsNaN(phyvalue) ? 0 : phyvalue;
                this.cstxtPC.Text = phyvalue.ToString();
                OldPCUom = ToUom;
            }
        }

        /// <summary>
        /// Same pattern for the TC box, rounding to 3 places. Its dropdown is hidden while the box
        /// holds Z in the line-item layout for states other than 8001.
        /// </summary>
        private void ddlTemperatureTC_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading && ddlTemperatureTC.SelectedValue != null && cstxtTCCompressibility.Text.Trim() != "")
            {
                double phyvalue = Convert.ToDouble(this.cstxtTCCompressibility.Text);
                int ToUom = Convert.ToInt32(ddlTemperatureTC.SelectedValue);
                phyvalue = Math.Round(UnitConversion.ConvertTemperature(phyvalue, OldTCUom, ToUom), 3);
                phyvalue = double.IsInfinity(phyvalue) || double.IsNaN(phyvalue) ? 0 : phyvalue;
                this.cstxtTCCompressibility.Text = phyvalue.ToString();
                OldTCUom = ToUom;
            }
        }

        /// <summary>
        /// PV conversions round to 4 places rather than 3. The PV dropdown is visible only in the
        /// line-item layout for 8001, where the Cp/Cv box holds vapour pressure.
        /// </summary>
        private void ddlPressurePV_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading && ddlPressurePV.SelectedValue != null && cstxtCpbyCv.Text.Trim() != "")
            {
                double phyvalue = Convert.ToDouble(this.cstxtCpbyCv.Text);
                int ToUom = Convert.ToInt32(ddlPressurePV.SelectedValue);
                phyvalue = Math.Round(UnitConversion.ConvertPressure(phyvalue, OldPVUom, ToUom), 4);
                phyvalue = double.IsInfinity(phyvalue) || double.IsNaN(phyvalue) ? 0 : phyvalue;
                this.cstxtCpbyCv.Text = phyvalue.ToString();
                OldPVUom = ToUom;
            }
        }

        /// <summary>
        /// Same pattern for the reference temperature box, rounding to 3 places.
        /// </summary>
        private void ddlTemperatureRef_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading && ddlTemperatureRef.SelectedValue != null && cstxtRefTemp.Text.Trim() != "")
            {
                double phyvalue = Convert.ToDouble(this.cstxtRefTemp.Text);
                int ToUom = Convert.ToInt32(ddlTemperatureRef.SelectedValue);
                phyvalue = Math.Round(UnitConversion.ConvertTemperature(phyvalue, OldRefTempUom, ToUom), 3);
                phyvalue = double.IsInfinity(phyvalue) || double.IsNaN(phyvalue) ? 0 : phyvalue;
                this.cstxtRefTemp.Text = phyvalue.ToString();
                OldRefTempUom = ToUom;
            }
        }

        /// <summary>
        /// Density conversions round to 4 places.
        /// </summary>
        private void ddlDensity_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading && ddlDensity.SelectedValue != null && cstxtDensity.Text.Trim() != "")
            {
                double phyvalue = Convert.ToDouble(this.cstxtDensity.Text);
                int ToUom = Convert.ToInt32(ddlDensity.SelectedValue);
                phyvalue = Math.Round(UnitConversion.convertDensity(phyvalue, OldDensityUom, ToUom), 4);
                phyvalue = double.IsInfinity(phyvalue) || double.IsNaN(phyvalue) ? 0 : phyvalue;
                this.cstxtDensity.Text = phyvalue.ToString();
                OldDensityUom = ToUom;
            }
        }

        /// <summary>
        /// Viscosity rounds to 12 places and passes a fixed 0.999 as the density argument, as Save
        /// does, rather than the density that CloseWithoutSaving derives from the density box.
        /// </summary>
        private void ddlViscosity_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!IsFormLoading && ddlViscosity.SelectedValue != null && cstxtViscosity.Text.Trim() != "")
            {
                double phyvalue = Convert.ToDouble(this.cstxtViscosity.Text);
                int ToUom = Convert.ToInt32(ddlViscosity.SelectedValue);
                phyvalue = Math.Round(UnitConversion.convertViscosity(phyvalue, OldViscosityUom, ToUom, 0.999d), 12);
                phyvalue = double.IsInfinity(phyvalue) || double.IsNaN(phyvalue) ? 0 : phyvalue;
                this.cstxtViscosity.Text = phyvalue.ToString();
                OldViscosityUom = ToUom;
            }
        }
    }
}
