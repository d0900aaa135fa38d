/*
 * Fills the project form's lookup dropdowns, saves the project, and checks numeric entry in
 * several text boxes. Each business dropdown (representative, end user, customer, profile) gets a
 * fresh table with a "---Select---" row of ID 0 put in front. Save reads that placeholder text to
 * reject a missing customer. In edit mode the bind methods keep a choice that differs from the
 * stored project values across the rebind. FillUnits reads the unit system chosen in
 * ddlUnitSystem, so BindUnitSystem has to bind first. Save leaves its outcome in
 * CommonShared.IsProjectSave, and the safety-factor and air-supply handlers rewrite their own text
 * as it is typed.
 */
#region NameSpaces
using System;
using System.Windows.Forms;
using System.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Globalization;
using BL;
using BL.CPQ;
using BL.Common;
using Shared;
using Telerik.WinControls.UI.Docking;
using UOMConversion;
#endregion

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : AL.Common.MDIChild
    {        
        #region ProjectModule

        #region Methods

        /// <summary>
        /// Rebinds the representative list from the active representatives. Add mode only binds.
        /// Edit mode also keeps any name that differs from the project's stored representative and
        /// writes it back once the new table is bound.
        /// </summary>
        public void BindRepresentative()
        {
            DataRow dr;
            if (formMode == CommonShared.FormMode.ADD)
            {
                // A fresh table is fetched on each call, so the placeholder is inserted into a new
                // table and row 0 holds exactly one "---Select---" entry.
                dtRepres = CommonBL.RepresentativeActiveDetails();
                dr = dtRepres.NewRow();
                dr["RepresentativeName"] = "---Select---";
                dr["RepresentativeID"] = 0;
                dtRepres.Rows.InsertAt(dr, 0);
                radddlRepName.ValueMember = "RepresentativeID";
                radddlRepName.DisplayMember = "RepresentativeName";
                // The handler is detached while DataSource is replaced, so the position changes
                // caused by rebinding do not run radddlRepName_SelectedIndexChanged. It is
                // attached again right after.
                radddlRepName.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlRepName_SelectedIndexChanged);
                radddlRepName.DataSource = dtRepres;
                radddlRepName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlRepName_SelectedIndexChanged);
            }
            else
            {
                {
                    dtRepres = CommonBL.RepresentativeActiveDetails();
                    dr = dtRepres.NewRow();
                    dr["RepresentativeName"] = "---Select---";
                    dr["RepresentativeID"] = 0;
                    dtRepres.Rows.InsertAt(dr, 0);
                    string oldValue = string.Empty;
                    // Only text that differs from the stored representative is kept. When the box
                    // already shows the saved name, oldValue stays empty and nothing is written
                    // back after the rebind.
                    if (radddlRepName.Text != ProjectBL.RepresentativeName)
                    {
                        oldValue = radddlRepName.Text;
                    }
                    radddlRepName.ValueMember = "RepresentativeID";
                    radddlRepName.DisplayMember = "RepresentativeName";
                    radddlRepName.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlRepName_SelectedIndexChanged);
                    radddlRepName.DataSource = dtRepres;
                    radddlRepName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlRepName_SelectedIndexChanged);
                    radddlRepName.ValueMember = "RepresentativeID";
                    radddlRepName.DisplayMember = "RepresentativeName";
                    foreach (DataRow i in dtRepres.Rows)
                    {
                        radddlRepName.ValueMember = "RepresentativeID";
                        radddlRepName.DisplayMember = "RepresentativeName";
                    }
                    // Restores the user's differing pick by display text after the new table is
                    // bound.
                    if (oldValue != string.Empty)
                    {
                        radddlRepName.Text = oldValue;
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the end-user list. It follows the same add and edit split as BindRepresentative,
        /// and in edit mode it also keeps the country selection across the rebind.
        /// </summary>
        public void BindEndUser()
        {
            DataRow dr;

            if (formMode == CommonShared.FormMode.ADD)
            {
                dtEndUser = CommonBL.ActiveEndUserDetails();
                dr = dtEndUser.NewRow();
                dr["EndUserName"] = "---Select---";
                dr["EndUserId"] = 0;
                dtEndUser.Rows.InsertAt(dr, 0);
                radddlEndUser.ValueMember = "EndUserId";
                radddlEndUser.DisplayMember = "EndUserName";
                radddlEndUser.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
                radddlEndUser.DataSource = dtEndUser;
                radddlEndUser.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
            }
            else
            {
                // The country is read before any rebinding happens. Convert.ToInt32 of a null
                // SelectedValue gives 0, and 0 means the country is left untouched afterwards.
                int countryID = Convert.ToInt32(csddlcountry.SelectedValue);
                dtEndUser = CommonBL.ActiveEndUserDetails();
                dr = dtEndUser.NewRow();
                dr["EndUserName"] = "---Select---";
                dr["EndUserId"] = 0;
                dtEndUser.Rows.InsertAt(dr, 0);
                string oldValue = string.Empty;
                // An end-user name that differs from ProjectBL.EndUser is kept so it can be
                // written back after the data source is replaced.
                if (radddlEndUser.Text != ProjectBL.EndUser)
                {
                    oldValue = radddlEndUser.Text;
                }
                radddlEndUser.ValueMember = "EndUserId";
                radddlEndUser.DisplayMember = "EndUserName";
                radddlEndUser.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
                radddlEndUser.DataSource = dtEndUser;
                radddlEndUser.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
                radddlEndUser.ValueMember = "EndUserId";
                radddlEndUser.DisplayMember = "EndUserName";
                if (oldValue != string.Empty)
                {
                    radddlEndUser.Text = oldValue;
                }
                // Puts the saved country back. For example, a country ID of 12 read before the
                // rebind is assigned again here, while 0 skips the assignment.
                if (countryID != 0)
                {
                    csddlcountry.SelectedValue = countryID;
                }
            }

        }

        /// <summary>
        /// Rebinds the customer list. Add mode binds and returns early. In edit mode the method
        /// first copies the project ID and name from ProjectBL, then decides through
        /// isCustomerInActive whether the box shows the stored customer or the user's different
        /// pick.
        /// </summary>
        public void BindCustomer()
        {
            DataRow dr;
            if (formMode == CommonShared.FormMode.ADD)
            {
                dtCust = CommonBL.GetCustomerDetails();
                dr = dtCust.NewRow();
                dr["Customer"] = "---Select---";
                dr["CustomerID"] = 0;
                dtCust.Rows.InsertAt(dr, 0);
                radddlCustName.ValueMember = "CustomerID";
                radddlCustName.DisplayMember = "Customer";
                radddlCustName.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlCustName_SelectedIndexChanged);
                radddlCustName.DataSource = dtCust;
                radddlCustName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlCustName_SelectedIndexChanged);
                return;
            }
            {

                // ProjectID and Projectnames are form fields, and this path refreshes them from
                // ProjectBL on every edit-mode call.
                ProjectID = ProjectBL.ProjectID;
                Projectnames = ProjectBL.ProjectName;
                DataTable dtTemp = CommonBL.GetSelectedCustomer(ProjectBL.ProjectGUID, Projectnames);
                dtCust = CommonBL.GetCustomerDetails();
                dr = dtCust.NewRow();
                dr["Customer"] = "---Select---";
                dr["CustomerID"] = 0;
                dtCust.Rows.InsertAt(dr, 0);
                string oldValue = string.Empty;
                // All three conditions must hold to keep the typed text. The flag is set, the text
                // is non-empty, and the text differs from ProjectBL.Customer. In that case the
                // flag is cleared, so the branch at the end writes back the user's text and not
                // the stored customer.
                if (isCustomerInActive && radddlCustName.Text != string.Empty && radddlCustName.Text != ProjectBL.Customer)
                {
                    isCustomerInActive = false;
                    oldValue = radddlCustName.Text;
                }
                radddlCustName.ValueMember = "CustomerID";
                radddlCustName.DisplayMember = "Customer";
                radddlCustName.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlCustName_SelectedIndexChanged);
                radddlCustName.DataSource = dtCust;
                radddlCustName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlCustName_SelectedIndexChanged);
                radddlCustName.ValueMember = "CustomerID";
                radddlCustName.DisplayMember = "Customer";
                foreach (DataRow i in dtTemp.Rows)
                {
                    radddlCustName.ValueMember = "CustomerID";
                    radddlCustName.DisplayMember = "Customer";
                }
                // The flag is still set only when the box was empty or already matched the stored
                // customer, and then the stored customer name is shown. For example, with the flag
                // set and empty text, the box ends up showing ProjectBL.Customer.
                if (isCustomerInActive)
                {
                    radddlCustName.Text = ProjectBL.Customer;
                }
                else
                {
                    if (oldValue != string.Empty)
                    {
                        radddlCustName.Text = oldValue;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the customer, pushes an offer revision change down to line items in edit mode,
        /// calls SaveData, and then sets CommonShared.IsProjectSave from three min/max range
        /// checks. SaveData runs before the range checks, so out-of-order ranges only turn the flag
        /// false and do not stop that call.
        /// </summary>
        public override void Save()
        {
            // An empty revision box is filled with the project's current revision. In edit mode
            // the comparison further down then finds no change and skips the line-item update.
            if (csTbOfferRevNo.Text == string.Empty)
            {
                csTbOfferRevNo.Text = ProjectBL.ProjectRevNo.ToString();
            }
            if (formMode == CommonShared.FormMode.ADD)
            {
                // The placeholder text from BindCustomer marks a missing customer. The method
                // shows the required-fields message, moves to the ProjectInfo page, sets
                // IsProjectSave to false and returns before anything is saved.
                if (radddlCustName.Text == "---Select---")
                {
                    string Message = "* Required fields are mandatory. ";
                    RadMessageBox.Show(Message, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    this.radPageView_Project.SelectedPage = this.ProjectInfo;
                    this.radTxtproject.Focus();
                    CommonShared.IsProjectSave = false;
                    return;
                }
                SaveData();
                if (Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMax.TextBoxComponent.Text))
                {
                    CommonShared.IsProjectSave = false;
                }
                if (Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignPressure.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignPressure.TextBoxComponent.Text))
                {
                    CommonShared.IsProjectSave = false;
                }
                if (Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignTemperature.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignTemperature.TextBoxComponent.Text))
                {
                    CommonShared.IsProjectSave = false;
                }
                // IsProjectSave becomes true only when all three pairs satisfy min <= max. For
                // example, ambient 10/40, pressure 0/""(0) and temperature -20/100 all pass, while
                // ambient min 50 with max 40 leaves the flag false from the check above.
                if ((Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMinimum.TextBoxComponent.Text) <= Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMax.TextBoxComponent.Text))
                    && (Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignPressure.TextBoxComponent.Text) <= Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignPressure.TextBoxComponent.Text))
                    && (Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignTemperature.TextBoxComponent.Text) <= Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignTemperature.TextBoxComponent.Text)))
                {
                    CommonShared.IsProjectSave = true;
                }
            }
            else
            {
                // Edit mode applies the same customer check as add mode, only with an exclamation
                // icon.
                if (radddlCustName.Text == "---Select---")
                {
                    string Message = "* Required fields are mandatory. ";
                    RadMessageBox.Show(Message, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    this.radPageView_Project.SelectedPage = this.ProjectInfo;
                    this.radTxtproject.Focus();
                    CommonShared.IsProjectSave = false;
                    return;
                }
                // Runs only when the typed offer revision differs from the project's stored
                // revision. In that case every line item of the stored revision is saved again
                // carrying the new revision number.
                if (csTbOfferRevNo.Text != ProjectBL["ProjectRevNo"].ToString())
                {
                    // A SET-mode LineItemBL loads the line items of the project's current stored
                    // revision. An empty line-item GUID is passed, and RowCount then gives the
                    // number of rows to walk.
                    LineItemBL objcalc = new LineItemBL(CommonShared.FormMode.SET, Convert.ToInt32(ProjectBL["ProjectID"]), Convert.ToInt32(ProjectBL["UserID"]), 0, 0, Convert.ToInt32(ProjectBL["ProjectRevNo"]), ProjectBL["ProjectGUID"].ToString(), "");
                    if (objcalc.RowCount > 0)
                    {
                        for (int i = 0; i < objcalc.RowCount; i++)
                        {
                            // Moving CurrentRow makes LineItemID, RevNo and LineItemGUID read from
                            // row i. The EDIT-mode object built next is filled from those values
                            // and saved with ProjectRevNo set to the typed revision, which
                            // Convert.ToInt32 parses and throws on if it is not an integer.
                            objcalc.CurrentRow = i;
                            new LineItemBL(CommonShared.FormMode.EDIT, Convert.ToInt32(ProjectBL["ProjectID"]), Convert.ToInt32(ProjectBL["UserID"]), objcalc.LineItemID, objcalc.RevNo, Convert.ToInt32(ProjectBL["ProjectRevNo"]), ProjectBL["ProjectGUID"].ToString(), objcalc.LineItemGUID) { ProjectRevNo = Convert.ToInt32(csTbOfferRevNo.Text) }.Save();
                        }
                    }
                }
                // SaveData runs after the line items have been re-saved. The range checks that
                // follow match the add-mode checks exactly.
                SaveData();
                if (Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMinimum.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMax.TextBoxComponent.Text))
                {
                    CommonShared.IsProjectSave = false;
                }
                if (Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignPressure.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignPressure.TextBoxComponent.Text))
                {
                    CommonShared.IsProjectSave = false;
                }
                if (Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignTemperature.TextBoxComponent.Text) > Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignTemperature.TextBoxComponent.Text))
                {
                    CommonShared.IsProjectSave = false;
                }
                if ((Convert.ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMinimum.TextBoxComponent.Text) <= Convert.ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text == "" ? "0" : csUnitValueAmbientMax.TextBoxComponent.Text))
                    && (Convert.ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignPressure.TextBoxComponent.Text) <= Convert.ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignPressure.TextBoxComponent.Text))
                    && (Convert.ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMinDesignTemperature.TextBoxComponent.Text) <= Convert.ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text == "" ? "0" : csUnitValueMaxDesignTemperature.TextBoxComponent.Text)))
                {
                    CommonShared.IsProjectSave = true;
                }
            }
        }
        /// <summary>
        /// Binds each unit dropdown to the units of the unit system selected in ddlUnitSystem,
        /// ordered by DisplayOrder ascending. The three maximum-velocity lists come from
        /// GetMaxVelocityUnits and are not filtered by unit system.
        /// </summary>
        private void FillUnits()
        {
            string SortOrder = "ASC";
            DataTable dtVolume = new DataTable();
            // Sorting the DefaultView and calling ToTable yields a new, already ordered table. The
            // dropdown therefore lists units in DisplayOrder and does not depend on the view.
            DataView dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.FlowRate, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtVolume = dvTempFilter.ToTable();
            ddlGasFlowRate.DisplayMember = "TempUnitDesc";
            ddlGasFlowRate.ValueMember = "UnitId";
            ddlGasFlowRate.DataSource = dtVolume;

            DataTable dtLiquidFlowRate = new DataTable();
            dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.MassFlowRate, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtLiquidFlowRate = dvTempFilter.ToTable();
            ddlLiquidFLowRate.DisplayMember = "TempUnitDesc";
            ddlLiquidFLowRate.ValueMember = "UnitId";
            ddlLiquidFLowRate.DataSource = dtLiquidFlowRate;

            DataTable dtPressure = new DataTable();
            dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.Pressure, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtPressure = dvTempFilter.ToTable();
            ddlPressure.DisplayMember = "TempUnitDesc";
            ddlPressure.ValueMember = "UnitId";
            ddlPressure.DataSource = dtPressure;

            DataTable dtTemperature = new DataTable();
            dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.Temperature, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtTemperature = dvTempFilter.ToTable();
            ddlTemperature.DisplayMember = "TempUnitDesc";
            ddlTemperature.ValueMember = "UnitId";
            ddlTemperature.DataSource = dtTemperature;

            DataTable dtViscocity = new DataTable();
            dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.Viscosity, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtViscocity = dvTempFilter.ToTable();
            ddlViscocity.DisplayMember = "TempUnitDesc";
            ddlViscocity.ValueMember = "UnitId";
            ddlViscocity.DataSource = dtViscocity;

            DataTable dtVelocity = new DataTable();
            dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.Velocity, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtVelocity = dvTempFilter.ToTable();
            ddlVelocity.DisplayMember = "TempUnitDesc";
            ddlVelocity.ValueMember = "UnitId";
            // Only the velocity dropdown has its SelectedIndexChanged handler detached during
            // binding, so ddlVelocity_SelectedIndexChanged does not run while its data source is
            // replaced.
            ddlVelocity.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlVelocity_SelectedIndexChanged);
            ddlVelocity.DataSource = dtVelocity;
            ddlVelocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlVelocity_SelectedIndexChanged);

            lblKPa.Text = UnitConversion.GetAbsolutePressure(10);

            DataTable dtDensity = new DataTable();
            dvTempFilter = CommonBL.getUnit(CommonShared.UnitType.Density, Convert.ToInt32(ddlUnitSystem.SelectedValue)).DefaultView;
            dvTempFilter.Sort = "DisplayOrder " + SortOrder;
            dtDensity = dvTempFilter.ToTable();
            ddlDensity.DisplayMember = "TempUnitDesc";
            ddlDensity.ValueMember = "UnitId";
            ddlDensity.DataSource = dtDensity;

            DataTable dtMaxLiquidVelocityUnits = new DataTable();
            // Each of the three velocity-limit dropdowns is bound to its own table from a separate
            // call, so they do not share one DataTable instance.
            dtMaxLiquidVelocityUnits = CommonBL.GetMaxVelocityUnits(CommonShared.UnitType.Velocity.ToString());
            ddlLiquidVelocityUOM.DisplayMember = "TempUnitDesc";
            ddlLiquidVelocityUOM.ValueMember = "UnitId";
            ddlLiquidVelocityUOM.DataSource = dtMaxLiquidVelocityUnits;

            DataTable dtMaxFlashingVelocityUnits = new DataTable();
            dtMaxFlashingVelocityUnits = CommonBL.GetMaxVelocityUnits(CommonShared.UnitType.Velocity.ToString());
            ddlFlashingVelocityUOM.DisplayMember = "TempUnitDesc";
            ddlFlashingVelocityUOM.ValueMember = "UnitId";
            ddlFlashingVelocityUOM.DataSource = dtMaxFlashingVelocityUnits;

            DataTable dtMaxCavitatingVelocityUnits = new DataTable();
            dtMaxCavitatingVelocityUnits = CommonBL.GetMaxVelocityUnits(CommonShared.UnitType.Velocity.ToString());
            ddlCavitatingVelocityUOM.DisplayMember = "TempUnitDesc";
            ddlCavitatingVelocityUOM.ValueMember = "UnitId";
            ddlCavitatingVelocityUOM.DataSource = dtMaxCavitatingVelocityUnits;
        }

        /// <summary>
        /// Binds the unit system list with UnitsType as the value. FillUnits converts that value to
        /// an int, so this binding has to be in place before FillUnits runs.
        /// </summary>
        private void BindUnitSystem()
        {
            DataTable dtUnit = new DataTable();
            dtUnit = CommonBL.GetUnitSystem();
            ddlUnitSystem.ValueMember = "UnitsType";
            ddlUnitSystem.DataSource = dtUnit;
        }

        /// <summary>
        /// The profile list gets a "---Select---" row with ID 0, then the value is set to the
        /// profile marked ActiveProfile. When no row is active, the placeholder stays selected.
        /// </summary>
        private void BindProfile()
        {
            // The "ActiveProfile = True" filter is built by joining the bool to the text. If
            // several rows match, the first one is selected. SelectedIndex 0 is set first, so the
            // placeholder stays selected when nothing matches.
            ddlProfileName.Items.Clear();
            dtProfileName = CommonBL.BindProfileName(CommonShared.LoginUserId);
            ddlProfileName.ValueMember = "ProfileID";
            ddlProfileName.DisplayMember = "ProfileName";
            DataRow dr = dtProfileName.NewRow();
            dr["ProfileName"] = "---Select---";
            dr["ProfileID"] = 0;
            dtProfileName.Rows.InsertAt(dr, 0);
            ddlProfileName.DataSource = dtProfileName;
            ddlProfileName.SelectedIndex = 0;
            DataRow[] drRevisions = dtProfileName.Select("ActiveProfile = " + true);
            if (drRevisions.Length > 0)
            {
                ddlProfileName.SelectedValue = Convert.ToInt32(drRevisions[0]["ProfileID"]);
            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gives typed access to the base form's business object. The direct cast throws if BaseBL
        /// holds another type.
        /// </summary>
        public ProjectBL ProjectBL
        {
            get { return (ProjectBL)BaseBL; }
        }

        /// <summary>
        /// Keeps the actuator safety factor at 1 or above. Setting Text inside the handler raises
        /// TextChanged again, so a value below 1 is cleared and the next pass turns the empty text
        /// into "1". For example, "0.5" becomes "", which becomes "1".
        /// </summary>
        private void radtxtboxActSafetyFactor_TextChanged(object sender, EventArgs e)
        {
            if (radtxtboxActSafetyFactor.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && radtxtboxActSafetyFactor.Text != "-")
            {
                if (radtxtboxActSafetyFactor.Text != "")
                {
                    if (Convert.ToDouble(radtxtboxActSafetyFactor.Text) < 1)
                    {
                        radtxtboxActSafetyFactor.Text = "";
                    }
                }
                else
                {
                    radtxtboxActSafetyFactor.Text = "1";
                }
            }
            else
            {
                radtxtboxActSafetyFactor.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies the same rules as the actuator handler to the spring safety factor: text below
        /// 1, empty text, a lone separator or "-" all end up as "1".
        /// </summary>
        private void radtxtboxSpringSafetyFactor_TextChanged(object sender, EventArgs e)
        {
            if (radtxtboxSpringSafetyFactor.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && radtxtboxSpringSafetyFactor.Text != "-")
            {
                if (radtxtboxSpringSafetyFactor.Text != "")
                {
                    if (Convert.ToDouble(radtxtboxSpringSafetyFactor.Text) < 1)
                    {
                        radtxtboxSpringSafetyFactor.Text = "";
                    }
                }
                else
                {
                    radtxtboxSpringSafetyFactor.Text = "1";
                }
            }
            else
            {
                radtxtboxSpringSafetyFactor.Text = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Checks the available air supply value against the range in its tooltip. Leading "." or
        /// "-" is replaced with "0". The value is converted using the unit selected in the box's
        /// dropdown. Above 150 resets the text to "0", and below 30 colours the text red unless the
        /// converted value prints with no "." and at least three characters.
        /// </summary>
        protected void TextBoxComponent_TextChanged(object sender, EventArgs e)
        {
            // i did for entering first zeros
            string Value = ((RadTextBox)sender).TextBoxElement.Text;
            // The check runs only when the text is non-empty and the unit dropdown has items and a
            // selected item, because the unit symbol is needed to look up the unit ID.
            if (Value != "" && csUnitValueAvailableAirSupply.DropDownComponent.Items.Count != 0 && csUnitValueAvailableAirSupply.DropDownComponent.SelectedItem != null)
            {
                // Line breaks and spaces are stripped from the item text before it is used to find
                // the unit ID.
                string UnitSymbol = csUnitValueAvailableAirSupply.DropDownComponent.SelectedItem.Text.Replace("\r\n", "").Trim();
                if (Value.StartsWith(".") || Value == "-")
                {
                    csUnitValueAvailableAirSupply.TextBoxComponent.Text = "0";
                }
                else
                {
                    double psig = UnitConversion.ConvertPressureBar(Convert.ToDouble(Value), Convert.ToInt64(CommonShared.GetUnitsID(UnitSymbol)), 4);
                    // Writing "0" raises TextChanged again with "0", and that pass converts 0 and
                    // takes the below-30 branch.
                    if (CommonShared.gt(psig, 150))
                    {
                        csUnitValueAvailableAirSupply.TextBoxComponent.Text = "0";
                        ((RadTextBox)sender).TextBoxElement.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (CommonShared.lt(psig, 30))
                    {
                        // Examples of the colour rule: 25 prints as "25", which is shorter than 3
                        // characters, so it is red. 29.5 contains "." and is red. -100 prints as
                        // "-100" with no "." and is black.
                        string psigString = Convert.ToString(psig);
                        if (psigString.Contains("."))
                        {
                            ((RadTextBox)sender).TextBoxElement.ForeColor = System.Drawing.Color.Red;
                        }
                        else if (psigString.Length < 3)
                        {
                            ((RadTextBox)sender).TextBoxElement.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            ((RadTextBox)sender).TextBoxElement.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    else
                    {
                        ((RadTextBox)sender).TextBoxElement.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the hover text for the air supply box, stating the same 30 to 150 range that
        /// TextBoxComponent_TextChanged checks.
        /// </summary>
        protected void TextBoxComponent_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Enter Supply Pressure in the range of 30-150 psig";
        }
        /// <summary>
        /// Builds the text the box would hold after the key and lets CommonBL.validateDecimal
        /// decide whether to reject it. Printable keys that pass validation go through. Of the
        /// control keys, only backspace and character code 22 pass, and every other control key is
        /// swallowed.
        /// </summary>
        protected void TextBoxComponent_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool restricted = false;
            bool controlHandled = false;
            string text;
            // Control keys skip validation, and controlHandled routes them into the final block.
            // There they are filtered by character code.
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                controlHandled = true;
            }
            else
            {
                controlHandled = false;
                if (((RadTextBox)sender).SelectionLength > 0)
                {
                    // With a selection, the key replaces the selected text. Otherwise the key is
                    // inserted at the caret, so the validator sees the prospective value and not
                    // the current one.
                    text = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    text = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = CommonBL.validateDecimal(text, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 2, e.KeyChar, restricted);
            }
            // A rejected printable key stays handled. A control key other than backspace or code
            // 22 is marked handled here, so it does not reach the box.
            if (e.Handled == true || controlHandled == true)
            {
                if (e.KeyChar == 8) // Backspace character code
                {
                    return;
                }
                else if (e.KeyChar == 22)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Validates the actuator safety factor key by key on the prospective text, with different
        /// digit arguments than the air supply box and restricted set to true. Control keys go to
        /// validateDecimal as well, with no separate check.
        /// </summary>
        private void radtxtboxActSafetyFactor_KeyPress(object sender, KeyPressEventArgs e)
        {
            string text;
            if (((RadTextBox)sender).SelectionLength > 0)
            {
                text = ((RadTextBox)sender).Text.Replace(((RadTextBox)sender).SelectedText, e.KeyChar.ToString());
            }
            else
            {
                text = ((RadTextBox)sender).Text.Insert(((RadTextBox)sender).SelectionStart, e.KeyChar.ToString());
            }
            e.Handled = CommonBL.validateDecimal(text, ((RadTextBox)sender).Text, ((RadTextBox)sender).SelectionStart, 5, 6, e.KeyChar, true);

        }

        #endregion ProjectModule

    }
}
