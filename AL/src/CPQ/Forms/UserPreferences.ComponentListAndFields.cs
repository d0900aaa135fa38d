/*
 * Backs the user preferences dialog. One part moves line-item component attributes from the grid
 * of all components into an ordered grid of chosen ones. hashTbl holds the AttributeIDs already
 * chosen, the source grid shades those rows gray, and each change rebuilds the personalization
 * entries in UserPreferencesBL. Other handlers check input in preference fields, keep at least one
 * of five drive-condition headings checked, and push a new unit system's default units into the
 * unit drop-downs. The checkUnitSystemChange flag stops that push from spreading while the unit
 * controls are being retyped. The rest shades in red the valve and actuator choices listed as
 * invalid for the current product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ.Forms;
using BL.CPQ;
using BL.Common;
using BL;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using UOMConversion;
using AL.CPQ;
using Shared;
using Telerik.WinControls;
using AL.Common.DraviNo;
using AL.Common;
using System.Xml.Linq;
using System.Text.RegularExpressions;
namespace AL.CPQ.Forms
{
    public partial class UserPreferences : AL.Common.ModalForm
    {
        #region LoadEditPrefCPQ
        /// <summary>
        /// control drop down width based on the count of result
        /// </summary>
        private void ddlLiquidFLowRate_PopupOpened(object sender, EventArgs e)
        {
            // Sizes the popup from the item count. Each row is taken as 20 pixels, counted over
            // one less than the item count, and the height is capped at 145. For example, 5 items
            // give 80, so the minimum height is 82; 10 items give 180, so the height stays at 145.
            // The width always matches the drop-down.
            int dropwidth = 0;

            dropwidth = ddlLiquidFLowRate.Width;
            //Count of items in drop down
            int a = (int)ddlLiquidFLowRate.Items.Count;
            //MULTIPLY the height of each row item with the count
            int b = (a - 1) * 20;

            ddlLiquidFLowRate.VerticalScroll.Enabled = true;
            // Above the cap the list scrolls, which is why vertical scrolling is turned on just
            // before.
            if (b > 145)
            {
                ddlLiquidFLowRate.Popup.MinimumSize = new System.Drawing.Size(dropwidth, 145);
            }
            else
            {
                ddlLiquidFLowRate.Popup.MinimumSize = new System.Drawing.Size(dropwidth, b + 2);
            }
        }
        #endregion
        #region Event Handlers of Line Items Components Buttons

        /// <summary>
        /// Copies the selected rows of the all-components grid into the selected grid, skipping any
        /// AttributeID already held in hashTbl, so an attribute never appears twice.
        /// </summary>
        private void radbtnAdd_Click(object sender, EventArgs e)
        {
            // Staging table with the same three columns the selected grid gets. New rows are
            // collected here first and added only after the scan of the selection ends.
            DataTable tableSelectAdd = new DataTable();
            tableSelectAdd.Columns.Add("AttributeName", Type.GetType("System.String"));
            tableSelectAdd.Columns.Add("AttributeID", Type.GetType("System.Int32"));
            tableSelectAdd.Columns.Add("ProductTypeId", Type.GetType("System.Int32"));

            // With nothing selected, the method returns without touching hashTbl or the
            // personalizations.
            if (RadLineitemAllComp.SelectedRows.Count != 0)
            {
                for (int i = 0; i < RadLineitemAllComp.SelectedRows.Count; i++)
                {
                    // hashTbl is keyed by the integer AttributeID, so a value that reads the same
                    // after conversion counts as a duplicate even if its cell type differs.
                    if (!hashTbl.ContainsKey(Convert.ToInt32(RadLineitemAllComp.SelectedRows[i].Cells["AttributeID"].Value)))
                    {
                        hashTbl.Add(Convert.ToInt32(RadLineitemAllComp.SelectedRows[i].Cells["AttributeID"].Value), RadLineitemAllComp.SelectedRows[i].Cells["AttributeID"].Value);
                        tableSelectAdd.Rows.Add(RadLineitemAllComp.SelectedRows[i].Cells["AttributeName"].Value, RadLineitemAllComp.SelectedRows[i].Cells["AttributeID"].Value, RadLineitemAllComp.SelectedRows[i].Cells["ProductTypeId"].Value);
                        // Gray marks a source row as already chosen; RowEnable and
                        // radbtnRemoveAll_Click turn it back to white.
                        RadLineitemAllComp.SelectedRows[i].Cells["AttributeName"].Style.BackColor = Color.LightGray;
                    }
                }
                for (int i = 0; i < tableSelectAdd.Rows.Count; i++)
                {
                    RadLineitemSelectedComp.Rows.Add(tableSelectAdd.Rows[i]["AttributeName"], tableSelectAdd.Rows[i]["AttributeID"], tableSelectAdd.Rows[i]["ProductTypeId"]);
                }
                // Personalizations are rebuilt after the grid changes, because GetAllCheckBoxces
                // is read at that point.
                AddPersonalizationInList();
            }
        }

        /// <summary>
        /// Shared by add, add-all and remove. It calls DeletePersonalization on entries of
        /// UserPreferencesBL.UserPreferencesPersonalizations by index, then adds one new
        /// personalization built from GetAllCheckBoxces, ProfileID and UserID.
        /// </summary>
        private void AddPersonalizationInList()
        {
            for (int i = 0; i < UserPreferencesBL.UserPreferencesPersonalizations.Count; i++)
            {
                UserPreferencesBL.UserPreferencesPersonalizations.DeletePersonalization(UserPreferencesBL.UserPreferencesPersonalizations[i]);

            }
            UserPreferencesBL.UserPreferencesPersonalizations.AddPersonalization(GetAllCheckBoxces(), UserPreferencesBL, ProfileID, UserID);


        }

        /// <summary>
        /// Same steps as radbtnAdd_Click, but it walks every row of the all-components grid instead
        /// of the selection. Rows already in hashTbl are skipped, so pressing it twice adds nothing
        /// the second time.
        /// </summary>
        private void RadbtnAddAll_Click(object sender, EventArgs e)
        {
            DataTable tableSelectAddALL = new DataTable();
            tableSelectAddALL.Columns.Add("AttributeName", Type.GetType("System.String"));
            tableSelectAddALL.Columns.Add("AttributeID", Type.GetType("System.Int32"));
            tableSelectAddALL.Columns.Add("ProductTypeId", Type.GetType("System.Int32"));
            for (int i = 0; i < RadLineitemAllComp.Rows.Count; i++)
            {
                if (!hashTbl.ContainsKey(Convert.ToInt32(RadLineitemAllComp.Rows[i].Cells["AttributeID"].Value)))
                {
                    // Here the stored value is the converted integer, whereas radbtnAdd_Click
                    // stores the raw cell value. Only the keys are checked anywhere in this code.
                    hashTbl.Add(Convert.ToInt32(RadLineitemAllComp.Rows[i].Cells["AttributeID"].Value), Convert.ToInt32(RadLineitemAllComp.Rows[i].Cells["AttributeID"].Value));

                    tableSelectAddALL.Rows.Add(RadLineitemAllComp.Rows[i].Cells["AttributeName"].Value, RadLineitemAllComp.Rows[i].Cells["AttributeID"].Value, RadLineitemAllComp.Rows[i].Cells["ProductTypeId"].Value);
                    RadLineitemAllComp.Rows[i].Cells["AttributeName"].Style.BackColor = Color.LightGray;
                }
            }

            if (tableSelectAddALL.Rows.Count > 0)
            {
                for (int i = 0; i < tableSelectAddALL.Rows.Count; i++)
                {
                    RadLineitemSelectedComp.Rows.Add(tableSelectAddALL.Rows[i]["AttributeName"],
                        tableSelectAddALL.Rows[i]["AttributeID"], tableSelectAddALL.Rows[i]["ProductTypeId"]);
                }

            }
            // Unlike radbtnAdd_Click, this runs even when no row was added, so the personalization
            // list is rebuilt on every click.
            AddPersonalizationInList();

        }



        /// <summary>
        /// Removes the current row of the selected grid, updates hashTbl and the personalizations,
        /// and turns the matching source row white again. With no current row it does nothing.
        /// </summary>
        private void radbtnRemove_Click(object sender, EventArgs e)
        {
            if (RadLineitemSelectedComp.CurrentRow == null)
            {
                return;
            }
            // The AttributeID is taken first, because the row is looked up again by ID in the loop
            // below.
            int a = Convert.ToInt32(RadLineitemSelectedComp.CurrentRow.Cells["AttributeID"].Value);

            for (int i = 0; i < RadLineitemSelectedComp.Rows.Count; i++)
            {
                if (Convert.ToInt32(RadLineitemSelectedComp.Rows[i].Cells["AttributeID"].Value) == a)
                {


                    // Only the first row with this ID is removed, since the loop breaks right
                    // after. The add handlers keep IDs unique through hashTbl.
                    RadLineitemSelectedComp.Rows.RemoveAt(i);
                    AddPersonalizationInList();

                    // The source row is turned white only when the ID was tracked in hashTbl,
                    // which keeps the gray shading in step with hashTbl.
                    if (hashTbl.ContainsKey(a))
                    {
                        hashTbl.Remove(a);
                        RowEnable(a);

                    }
                    break;
                }
            }

            // The selection is cleared so the next click does not act on a row that only looks
            // selected.
            RadLineitemSelectedComp.ClearSelection();
        }

        /// <summary>
        /// Runs the same delete loop as the first half of AddPersonalizationInList, but adds no new
        /// personalization afterwards. radbtnRemoveAll_Click uses it to empty the list.
        /// </summary>
        private void RemovePersonalizationAllFromLIst()
        {
            for (int i = 0; i < UserPreferencesBL.UserPreferencesPersonalizations.Count; i++)
            {
                UserPreferencesBL.UserPreferencesPersonalizations.DeletePersonalization(UserPreferencesBL.UserPreferencesPersonalizations[i]);

            }
        }
        /// <summary>
        /// Restores the white background of the first source row whose AttributeID equals AttId. It
        /// is called once an ID leaves hashTbl.
        /// </summary>
        void RowEnable(int AttId)
        {
            for (int i = 0; i < RadLineitemAllComp.Rows.Count; i++)
            {
                if (Convert.ToInt32(RadLineitemAllComp.Rows[i].Cells["AttributeID"].Value) == AttId)
                {

                    RadLineitemAllComp.Rows[i].Cells["AttributeName"].Style.BackColor = Color.White;
                    break;
                }
            }
        }

        /// <summary>
        /// Moves the current row of the selected grid one place up. Row order in that grid is the
        /// order the chosen components keep.
        /// </summary>
        private void radbtnUp_Click_1(object sender, EventArgs e)
        {

            // A grid with 0 or 1 rows has nothing to reorder.
            if (RadLineitemSelectedComp.RowCount > 1)
            {
                Int32 rowindex = RadLineitemSelectedComp.Rows.IndexOf(RadLineitemSelectedComp.CurrentRow);
                // Index 0 is already at the top, so the row stays where it is but is still
                // scrolled into view.
                if (rowindex > 0)
                {
                    rowindex = RadLineitemSelectedComp.Rows.IndexOf(RadLineitemSelectedComp.CurrentRow);
                    RadLineitemSelectedComp.Rows.Move(rowindex, rowindex - 1);
                }
                // Scrolls the grid so the moved row is still visible after Rows.Move.
                RadLineitemSelectedComp.CurrentRow.EnsureVisible();
            }


        }

        /// <summary>
        /// Moves the current row one place down, unless its index equals the index of the last row.
        /// </summary>
        private void radbtnDown_Click(object sender, EventArgs e)
        {
            if (RadLineitemSelectedComp.RowCount > 1)
            {
                Int32 rowindex = RadLineitemSelectedComp.Rows.IndexOf(RadLineitemSelectedComp.CurrentRow);
                if (rowindex != RadLineitemSelectedComp.Rows[RadLineitemSelectedComp.Rows.Count - 1].Index)
                {
                    rowindex = RadLineitemSelectedComp.Rows.IndexOf(RadLineitemSelectedComp.CurrentRow);
                    RadLineitemSelectedComp.Rows.Move(rowindex, rowindex + 1);
                }
                RadLineitemSelectedComp.CurrentRow.EnsureVisible();
            }
        }

        /// <summary>
        /// Resets the chosen components: it clears the personalizations, the selected grid and
        /// hashTbl, and turns every source row white.
        /// </summary>
        private void radbtnRemoveAll_Click(object sender, EventArgs e)
        {
            // The personalizations are deleted before the grid is cleared, and no new one is added
            // here, unlike the single-remove path.
            RemovePersonalizationAllFromLIst();
            RadLineitemSelectedComp.Rows.Clear();
            hashTbl.Clear();
            for (int i = 0; i < RadLineitemAllComp.Rows.Count; i++)
            {

                RadLineitemAllComp.Rows[i].Cells["AttributeName"].Style.BackColor = Color.White;
            }
            // After the reset, the first source row becomes current and selected, if the grid has
            // any rows, so Add has a target.
            RadLineitemAllComp.ClearSelection();
            if (RadLineitemAllComp.Rows.Count != 0)
            {
                RadLineitemAllComp.Rows[0].IsCurrent = true;
                RadLineitemAllComp.Rows[0].Cells["AttributeName"].IsSelected = true;
                RadLineitemAllComp.Rows[0].IsSelected = true;
            }
        }
        #endregion
        #region Preferences Events
        /// <summary>
        /// Key Press Event handler of Saftey Factor.
        /// </summary>
        private void radtxtboxActSafetyFactor_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Builds the text the box would hold if this key were accepted. It replaces the
            // selected text with the key, or inserts the key at the caret, and then checks that
            // candidate rather than the current text.
            RadTextBox txtInformation = ((RadTextBox)sender);
            string strInput;
            if (txtInformation.SelectionLength > 0)
                strInput = txtInformation.Text.Replace(txtInformation.SelectedText, e.KeyChar.ToString());
            else
                strInput = txtInformation.Text.Insert(txtInformation.SelectionStart, e.KeyChar.ToString());

            // The result of CommonBL.validateDecimal goes into Handled, so a true result drops the
            // keystroke. The values 5, 6 and true are passed to it as they stand.
            e.Handled = CommonBL.validateDecimal(strInput, txtInformation.Text, txtInformation.SelectionStart, 5, 6, e.KeyChar, true);
        }

        /// <summary>
        /// Sets the Valid heading for First Check-box.
        /// </summary>

        private void radChkboxDrvCondFirstHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Re-checks the first heading when unchecking it would leave all five headings
            // unchecked, so at least one always stays selected.
            if (radChkboxDrvCondFirstHeading.Checked == false)
            {
                if (radChkboxDrvCondSecondHeading.Checked == false && radChkboxDrvCondThirdHeading.Checked == false && radChkboxDrvCondFourthHeading.Checked == false &&
                   radChkboxDrvCondFifthHeading.Checked == false)
                {
                    radChkboxDrvCondFirstHeading.Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets the Valid heading for second Check-box.
        /// </summary>

        private void radChkboxDrvCondSecondHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Each of these handlers needs the first heading to be unchecked and all the others
            // too, so it acts only when all five are off. It then re-checks the box this handler
            // belongs to.
            if (radChkboxDrvCondFirstHeading.Checked == false)
            {
                if (radChkboxDrvCondSecondHeading.Checked == false && radChkboxDrvCondThirdHeading.Checked == false && radChkboxDrvCondFourthHeading.Checked == false &&
                   radChkboxDrvCondFifthHeading.Checked == false)
                {
                    radChkboxDrvCondSecondHeading.Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets the Valid heading for Third Check-box.
        /// </summary>

        private void radChkboxDrvCondThirdHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (radChkboxDrvCondFirstHeading.Checked == false)
            {
                if (radChkboxDrvCondSecondHeading.Checked == false && radChkboxDrvCondThirdHeading.Checked == false && radChkboxDrvCondFourthHeading.Checked == false &&
                   radChkboxDrvCondFifthHeading.Checked == false)
                {
                    radChkboxDrvCondThirdHeading.Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets the Valid heading for Fourth Check-box.
        /// </summary>

        private void radChkboxDrvCondFourthHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (radChkboxDrvCondFirstHeading.Checked == false)
            {
                if (radChkboxDrvCondSecondHeading.Checked == false && radChkboxDrvCondThirdHeading.Checked == false && radChkboxDrvCondFourthHeading.Checked == false &&
                   radChkboxDrvCondFifthHeading.Checked == false)
                {
                    radChkboxDrvCondFourthHeading.Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets the Valid heading for Fifth Check-box.
        /// </summary>

        private void radChkboxDrvCondFifthHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (radChkboxDrvCondFirstHeading.Checked == false)
            {
                if (radChkboxDrvCondSecondHeading.Checked == false && radChkboxDrvCondThirdHeading.Checked == false && radChkboxDrvCondFourthHeading.Checked == false &&
                   radChkboxDrvCondFifthHeading.Checked == false)
                {
                    radChkboxDrvCondFifthHeading.Checked = true;
                }
            }
        }

        private void radChkboxDrvCondSixthHeading_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        /// <summary>
        /// Change of Unit system is refleted directly in all the controls in this form.
        /// </summary>

        private void ddlUnitSystem_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The flag is true only while the unit controls are retyped. The pressure, velocity
            // and temperature handlers skip copying units while it is set.
            checkUnitSystemChange = true;
            // CsUnitValueInput1.oldunitid is overwritten with each control's current unit just
            // before that control's UnitType is set. Each pair must stay in this order, and each
            // control's own unit is the one recorded.
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAvailableAirSupply.radDropDownList1.SelectedValue);
            csUnitValueAvailableAirSupply.UnitType = CommonShared.UnitType.Pressure;
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMaxDesignTemperature.radDropDownList1.SelectedValue);
            csUnitValueMaxDesignTemperature.UnitType = CommonShared.UnitType.Temperature;
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMaxDesignPressure.radDropDownList1.SelectedValue);
            csUnitValueMaxDesignPressure.UnitType = CommonShared.UnitType.Pressure;
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMinDesignTemperature.radDropDownList1.SelectedValue);
            csUnitValueMinDesignTemperature.UnitType = CommonShared.UnitType.Temperature;
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueMinDesignPressure.radDropDownList1.SelectedValue);
            csUnitValueMinDesignPressure.UnitType = CommonShared.UnitType.Pressure;
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAmbientMax.radDropDownList1.SelectedValue);
            csUnitValueAmbientMax.UnitType = CommonShared.UnitType.Temperature;
            CsUnitValueInput1.oldunitid = Convert.ToInt32(csUnitValueAmbientMinimum.radDropDownList1.SelectedValue);
            csUnitValueAmbientMinimum.UnitType = CommonShared.UnitType.Temperature;
            // The flag is cleared before the defaults below are assigned. So the
            // SelectedIndexChanged handlers of ddlPressure and ddlTemperature do copy those
            // defaults into the matching unit controls.
            checkUnitSystemChange = false;

            // Selecting a value clears the AccessibilityRequested mark on the drop-down, as the
            // other SelectedIndexChanged handlers do.
            ddlUnitSystem.AccessibilityRequested = false;

            // A null selection falls into the else branch, so it gets the same defaults as any
            // system other than US.
            if (ddlUnitSystem.SelectedValue != null && Convert.ToInt16(ddlUnitSystem.SelectedValue) == (int)CommonShared.UnitSystem.US)
            {
                // These are the unit IDs used for the US system. Each assignment may raise that
                // drop-down's own SelectedIndexChanged handler.
                ddlGasFlowRate.SelectedValue = 23;
                ddlLiquidFLowRate.SelectedValue = 183;
                ddlPressure.SelectedValue = 9;
                ddlViscocity.SelectedValue = 33;
                ddlTemperature.SelectedValue = 15;
                ddlDensity.SelectedValue = 191;
                ddlVelocity.SelectedValue = 153;

                ddlLiquidVelocityUOM.SelectedValue = 153;
                ddlCavitatingVelocityUOM.SelectedValue = 153;

            }
            else
            {
                // The unit IDs used for every system other than US. Viscosity gets 33 in both
                // branches.
                ddlGasFlowRate.SelectedValue = 21;
                ddlLiquidFLowRate.SelectedValue = 18;
                ddlPressure.SelectedValue = 4;
                ddlViscocity.SelectedValue = 33;
                ddlTemperature.SelectedValue = 14;
                ddlDensity.SelectedValue = 324;
                // The velocity handler is detached around this one assignment, so its copy into
                // ddlLiquidVelocityUOM does not run here. Both velocity UOMs are set directly just
                // below.
                ddlVelocity.SelectedIndexChanged -= new PositionChangedEventHandler(ddlVelocity_SelectedIndexChanged);
                ddlVelocity.SelectedValue = 152;
                ddlVelocity.SelectedIndexChanged += new PositionChangedEventHandler(ddlVelocity_SelectedIndexChanged);


                ddlLiquidVelocityUOM.SelectedValue = 152;
                ddlCavitatingVelocityUOM.SelectedValue = 152;
            }
        }

        /// <summary>
        /// The manufacturing-site list depends on the selected company, so it is rebuilt on every
        /// company change.
        /// </summary>
        private void csddlCompanyname_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            BindManufacturingSite();
            csddlCompanyname.AccessibilityRequested = false;
        }

        /// <summary>
        /// Binds the project-type drop-down to a one-column table. Its only rows are the integer
        /// values of ProjectRequest and Project, in that order.
        /// </summary>
        private void BindProjectType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");

            dt.Rows.Clear();
            dt.Rows.Add(Convert.ToInt32(CommonShared.ProjType.ProjectRequest));
            dt.Rows.Add(Convert.ToInt32(CommonShared.ProjType.Project));

            csddlProjType.ValueMember = "ID";
            csddlProjType.DataSource = dt;
        }

        /// <summary>
        /// Rebuilds the manufacturing-site list for the selected company. The list holds one ID,
        /// chosen by whether the company value equals Mimelix.
        /// </summary>
        private void BindManufacturingSite()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");

            dt.Rows.Clear();

            Array arr = Enum.GetValues(typeof(CommonShared.ManufacturingSite));
            foreach (var item in arr)
            {
                CommonShared.ManufacturingSite manSiteenum = (CommonShared.ManufacturingSite)item;

                {
                    // A null or unconvertible company value becomes 0 through Convert.ToInt32 and
                    // is compared as such.
                    if (Convert.ToInt32(csddlCompanyname.SelectedValue) == Convert.ToInt32(CommonShared.CompanyName.Mimelix))
                    {
                        dt.Rows.Add(Convert.ToInt32(CommonShared.ManufacturingSite.DefaultManSite));
                    }
                    else
                    {
                        dt.Rows.Add(Convert.ToInt32(CommonShared.ManufacturingSite.ManufacturingSite));
                    }
                    // The loop stops after the first enum value, so the table gets exactly one
                    // row. It gets none only if the enum has no values.
                    break;
                }
            }

            csddlManSite.ValueMember = "ID";
            csddlManSite.DataSource = dt;
        }

        /// <summary>
        /// Checks the address when the box loses focus. Blank or whitespace-only text is accepted
        /// as empty.
        /// </summary>
        private void radtxtEmail_Leave(object sender, EventArgs e)
        {
            if (radtxtEmail.Text.Trim() != string.Empty)
            {
                // The part before '@' must start with a letter, digit, underscore or hyphen, and
                // may go on with those and dots. After '@' comes either dotted name labels ending
                // in two or more letters, or a bracketed dotted-quad with each number from 0 to
                // 255.
                Regex regex = new Regex(@"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");
                if (!regex.IsMatch(radtxtEmail.Text.Trim()))
                {
                    // A rejected address is wiped and focus is sent back to the box, so the user
                    // cannot leave it holding an invalid value.
                    RadMessageBox.Show("This is not a valid email address. Please enter valid email address to continue.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    radtxtEmail.Text = string.Empty;
                    radtxtEmail.Focus();
                }
            }
        }

        /// <summary>
        /// Same check as radtxtEmail_Leave, applied to the user's own email box.
        /// </summary>
        private void txtUserEmail_Leave(object sender, EventArgs e)
        {
            if (txtUserEmail.Text.Trim() != string.Empty)
            {
                Regex regex = new Regex(@"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");
                if (!regex.IsMatch(txtUserEmail.Text.Trim()))
                {
                    RadMessageBox.Show("This is not a valid email address. Please enter valid email address to continue.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    txtUserEmail.Text = string.Empty;
                    txtUserEmail.Focus();
                }
            }
        }


        #endregion
        #region drop down index change message removing region
        /// <summary>
        /// The handlers in this region only clear AccessibilityRequested once a value is chosen.
        /// The pressure, velocity and temperature handlers also copy the chosen unit into related
        /// unit controls.
        /// </summary>
        private void ddlFailPosition_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlFailPosition.AccessibilityRequested = false;
        }

        private void ddlFluid_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlFluid.AccessibilityRequested = false;
        }
        private void ddlPressure_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlPressure.AccessibilityRequested = false;

            // Copies the general pressure unit into the three pressure unit controls, unless
            // ddlUnitSystem_SelectedIndexChanged is retyping those controls.
            if (ddlPressure.SelectedValue != null && checkUnitSystemChange == false)
            {
                csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue = ddlPressure.SelectedValue;
                csUnitValueMinDesignPressure.DropDownComponent.SelectedValue = ddlPressure.SelectedValue;
                csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue = ddlPressure.SelectedValue;
            }
        }

        private void ddlVelocity_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlVelocity.AccessibilityRequested = false;
            // Keeps the liquid velocity UOM the same as the general velocity unit. During a
            // unit-system change it is skipped, and in the non-US branch the handler is also
            // detached.
            if (ddlVelocity.SelectedValue != null && checkUnitSystemChange == false)
            {
                ddlLiquidVelocityUOM.SelectedValue = ddlVelocity.SelectedValue;
            }
        }

        private void ddlTemperature_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlTemperature.AccessibilityRequested = false;
            // Copies the temperature unit into all four temperature unit controls, with the same
            // checkUnitSystemChange guard as pressure.
            if (ddlTemperature.SelectedValue != null && checkUnitSystemChange == false)
            {
                csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
                csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
                csUnitValueAmbientMinimum.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
                csUnitValueAmbientMax.DropDownComponent.SelectedValue = ddlTemperature.SelectedValue;
            }
        }

        private void ddlViscocity_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlViscocity.AccessibilityRequested = false;
        }

        private void ddlGasFlowRate_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlGasFlowRate.AccessibilityRequested = false;
        }

        private void ddlLiquidFLowRate_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlLiquidFLowRate.AccessibilityRequested = false;
        }


        private void ddlselectLang_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlselectLang.AccessibilityRequested = false;
        }
        #endregion

        #region new draviNo for message removeal
        /// <summary>
        /// Same pattern as above: choosing a value clears the AccessibilityRequested mark on the
        /// drop-down.
        /// </summary>
        private void csddlGasketMat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlGasketMat.AccessibilityRequested = false;
        }

        private void csddlPackingMat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlPackingMat.AccessibilityRequested = false;
        }

        private void csddlBodyMat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlBodyMat.AccessibilityRequested = false;
        }


        private void csddlActMaterial_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlActMaterial.AccessibilityRequested = false;
        }


        private void csddlTypeofInquiry_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlTypeofInquiry.AccessibilityRequested = false;
        }

        private void csddlActuator_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlActuator.AccessibilityRequested = false;
        }

        private void csddlValve_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlValve.AccessibilityRequested = false;
        }
        private void csddlTrimChar_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlTrimChar.AccessibilityRequested = false;
        }

        private void csddlRetainerType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlRetainerType.AccessibilityRequested = false;
        }

        private void csddlFlowDir_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlFlowDir.AccessibilityRequested = false;
        }

        private void csddlTrimType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlTrimType.AccessibilityRequested = false;
        }

        private void csddlBodyStyle_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlBodyStyle.AccessibilityRequested = false;
        }

        private void csddlManSite_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            csddlManSite.AccessibilityRequested = false;
        }

        #region validation
        /// <summary>
        /// The valve and actuator drop-downs both route through
        /// EnabledDisableProductAsperSelection, so a change in either one re-marks both lists.
        /// </summary>
        private void csddlValve_SelectedValueChanged(object sender, EventArgs e)
        {
            EnabledDisableProductAsperSelection(Convert.ToInt32(csddlValve.SelectedValue));
        }

        private void csddlActuator_SelectedValueChanged(object sender, EventArgs e)
        {
            EnabledDisableProductAsperSelection(Convert.ToInt32(csddlActuator.SelectedValue));
        }

        /// <summary>
        /// Marks in red the actuator and valve items whose ValueID is in the list returned for
        /// SelectedProd. It clears either selection if that selection is in the list.
        /// </summary>
        private void EnabledDisableProductAsperSelection(int SelectedProd)
        {
            try
            {
                List<int> lstVal;
                lstVal = CommonBL.GetInvalidProductValidationfromTable(SelectedProd);
                // Every item is first reset to black and enabled, so red marks from an earlier
                // product do not stay.
                foreach (RadListDataItem item in csddlActuator.Items)
                {
                    item.ForeColor = Color.Black;
                    item.Enabled = true;
                }
                if (csddlActuator.SelectedValue != null)
                {
                    // The cast to int needs SelectedValue to hold a boxed int. Setting
                    // SelectedIndex to -1 leaves the drop-down with no selection.
                    if (lstVal.Contains((int)csddlActuator.SelectedValue))
                    {
                        csddlActuator.SelectedIndex = -1;
                    }
                }
                foreach (RadListDataItem Item in csddlActuator.Items)
                {
                    // Each item must be bound to a DataRowView that has a ValueID column. Marked
                    // items keep Enabled true, so only their color changes.
                    int Val = Convert.ToInt32(((System.Data.DataRowView)(Item.DataBoundItem))["ValueID"]);
                    if (lstVal.Contains(Val))
                    {
                        Item.ForeColor = Color.Red;
                    }
                }

                // Same reset, clear and mark steps for the valve list, using the same invalid-ID
                // list.
                foreach (RadListDataItem item in csddlValve.Items)
                {
                    item.ForeColor = Color.Black;
                    item.Enabled = true;
                }
                if (csddlValve.SelectedValue != null)
                {
                    if (lstVal.Contains((int)csddlValve.SelectedValue))
                    {
                        csddlValve.SelectedIndex = -1;
                    }
                }

                foreach (RadListDataItem Item in csddlValve.Items)
                {
                    int Val = Convert.ToInt32(((System.Data.DataRowView)(Item.DataBoundItem))["ValueID"]);
                    if (lstVal.Contains(Val))
                    {
                        Item.ForeColor = Color.Red;
                    }

                }
            }
            catch (Exception)
            {

                throw;
            }

        }
        #endregion
        /// <summary>
        /// Lets through only digits, backspace (character 8) and a single decimal point.
        /// </summary>
        private void txtLiquidVelocityTolerance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point  
            TextBox textBox = sender as TextBox;
            // A second '.' is blocked, for example when the box already holds "1.5".
            if (e.KeyChar == '.' && textBox.Text.Contains("."))
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
