/*
 * Edits the logged-in user's preference profiles or, when built with ManageUsers set, the
 * application's users, and both modes share the list at the top of the form. SelectedProfileId
 * reads that list, so it returns a profile id or a user id depending on the mode. Save and Delete
 * branch on bManageUsers. In profile mode, values flow from the controls through ReadPreferences
 * into a UserPreferencesBL from LoadProfile, which is then saved, copied or deleted. Apply and the
 * active-profile checks read and write CommonShared.ActiveUserProfileId, and Save As exchanges the
 * new name with the SaveAs dialog through the static ProfileName.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace AL.CPQ.Forms
{
    public partial class UserPreferences : AL.Common.ModalForm
    {
        #region Declaration

        /// <summary>
        /// The name the SaveAs dialog hands back for a new profile.
        /// </summary>
        public static string ProfileName = string.Empty;
        /// <summary>
        /// Set when the user changes a value, cleared when the profile is saved.
        /// </summary>
        private bool isDataChanged;
        /// <summary>
        /// Set when the form manages the users (Manage > App Users) instead of the profiles.
        /// </summary>
        private bool bManageUsers;
        /// <summary>
        /// The user chosen in the list (a new, empty row for "---New User---").
        /// </summary>
        private DataRow drUser;
        private RadLabel lblUserLastName;

        #endregion

        #region Events

        /// <summary>
        /// The title is chosen here, so bManageUsers must already be set, as the ManageUsers
        /// constructor does before the form is shown. Clearing isDataChanged makes the form start
        /// unchanged whatever the change handlers recorded while the controls were being filled.
        /// </summary>
        private void UserPreferences_Load(object sender, EventArgs e)
        {
            this.Text = CommonShared.Translate(bManageUsers ? "App Users" : "User Preferences");
            isDataChanged = false;
        }

        /// <summary>
        /// Saves the values of the form into the selected profile.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In user mode the list holds users, so Save stores the user and never touches a
            // profile.
            if (bManageUsers)
            {
                SaveUser();
                return;
            }
            // 0 comes from the "---Select---" row that BindProfile inserts, or from an empty
            // selection.
            int profileId = SelectedProfileId();
            if (profileId == 0)
            {
                RadMessageBox.Show(this, CommonShared.Translate("Please select a profile."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            // The profile is reloaded from storage and then overwritten with the form values, so
            // anything ReadPreferences does not set (its name, owner and personalization rows)
            // keeps its stored value.
            UserPreferencesBL profileBL = LoadProfile(profileId);
            ReadPreferences(profileBL);
            profileBL.Save();
            isDataChanged = false;
            // Only the active profile is reloaded into the running application; other profiles
            // take effect only when applied.
            if (profileId == CommonShared.ActiveUserProfileId)
            {
                CommonBL.loadActiveProfile();
            }
            RadMessageBox.Show(this, CommonShared.Translate("Preferences saved successfully."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Saves the values of the form as a new profile under the name the SaveAs dialog asks for.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // The static name is reset first, so a name left over from an earlier Save As is not
            // reused when the dialog closes without setting one.
            ProfileName = string.Empty;
            bool cancelled;
            using (SaveAs frmSaveAs = new SaveAs())
            {
                frmSaveAs.ShowDialog();
                // The cancel flag is read inside the using block, before the dialog is disposed.
                cancelled = frmSaveAs.iscancelProfile;
            }
            // A name of only blanks is treated the same as a cancel, so no profile is created.
            if (cancelled || ProfileName.Trim() == string.Empty)
            {
                return;
            }
            SaveProfileAs(ProfileName.Trim());
        }

        /// <summary>
        /// Makes the selected profile the active one of the user.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            int profileId = SelectedProfileId();
            if (profileId == 0)
            {
                RadMessageBox.Show(this, CommonShared.Translate("Please select a profile."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            // The steps run in this order: store the active-profile record, apply its
            // personalization, update the shared and hidden ids, then reload. The record takes the
            // list's display text as the profile name.
            CommonBL.InsertActiveProfile(profileId, Convert.ToString(ddlProfileName.Text), CommonShared.LoginUserId);
            CommonBL.ApplyUserPesonalization_Custom(profileId, CommonShared.LoginUserId);
            CommonShared.ActiveUserProfileId = profileId;
            hiddenProfileId = profileId;
            CommonBL.loadActiveProfile();
            RadMessageBox.Show(this, CommonShared.Translate("Profile applied successfully."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Deletes the selected profile; the active profile cannot be deleted.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // In user mode Delete removes the chosen user instead of a profile.
            if (bManageUsers)
            {
                DeleteUser();
                return;
            }
            int profileId = SelectedProfileId();
            if (profileId == 0)
            {
                RadMessageBox.Show(this, CommonShared.Translate("Please select a profile."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            // The active profile is refused before the confirmation question is asked.
            if (profileId == CommonShared.ActiveUserProfileId)
            {
                RadMessageBox.Show(this, CommonShared.Translate("The active profile cannot be deleted."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            if (RadMessageBox.Show(this, CommonShared.Translate("Do you want to delete the selected profile?"), CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                // The rebound list reselects the active profile, which still exists because the
                // check above kept it from being deleted.
                LoadProfile(profileId).Delete();
                BindProfile();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Like the other change handlers below, this one marks the form as changed; Save, Save As
        /// and Load clear the flag again.
        /// </summary>
        private void ddlCurrency_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            isDataChanged = true;
            ddlCurrency.AccessibilityRequested = false;
        }

        private void radtxtboxSpringSafetyFactor_TextChanged_1(object sender, EventArgs e)
        {
            isDataChanged = true;
        }

        private void radtxtboxActSafetyFactor_TextChanged_1(object sender, EventArgs e)
        {
            isDataChanged = true;
        }

        private void TextBoxComponent_TextChanged(object sender, EventArgs e)
        {
            isDataChanged = true;
        }

        private void TextBoxValue_TextChanged(object sender, EventArgs e)
        {
            isDataChanged = true;
        }

        /// <summary>
        /// Key filter of the numeric boxes: digits, one decimal separator, a leading minus and
        /// editing keys.
        /// </summary>
        private void TextBoxComponent_KeyPress(object sender, KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // If the sender is not a Control, the text counts as empty, so the separator and the
            // minus are always let through.
            string text = sender is Control ? ((Control)sender).Text : string.Empty;
            // Control characters such as Backspace and every digit always pass.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            // Only one separator is allowed: with "12.5" already in the box, another "." is
            // swallowed.
            if (e.KeyChar.ToString() == separator && !text.Contains(separator))
            {
                return;
            }
            if (e.KeyChar == '-' && !text.Contains("-"))
            {
                return;
            }
            // Setting Handled discards the key, so the character never reaches the box.
            e.Handled = true;
        }

        #endregion

        #region App users

        /// <summary>
        /// The administrator's App Users: the list at the top holds the users, the General
        /// Defaults page shows the chosen one's name, user name, e-mail and password and the
        /// Prepared By page its signatures; Save adds or changes the user, Delete deletes it.
        /// </summary>
        public UserPreferences(bool ManageUsers) : this()
        {
            // Must be set before Load runs, because Load picks the title from it.
            bManageUsers = ManageUsers;
            // Only the General Defaults and Prepared By tabs stay visible; the tab items of all
            // other pages are collapsed.
            foreach (RadPageViewPage page in radPageView1.Pages)
            {
                ((RadElement)page.Item).Visibility = page == radPageViewPageGeneralDefaults || page == PreparedByDefault ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            }
            radPageView1.SelectedPage = radPageViewPageGeneralDefaults;
            radGroupBox4.Visible = radGroupBox10.Visible = false;
            lblUserPhone.Visible = txtUserPhone.Visible = lblUserType.Visible = txtUserType.Visible = radLabel3.Visible = txtSignature.Visible = false;
            btnSaveAs.Visible = btnApply.Visible = false;
            lblProfileName.Text = "User";
            // The list now holds users, so the profile handler is detached and the user handler
            // attached. This has to happen before BindUsers, otherwise binding would load a
            // profile by a user id.
            ddlProfileName.SelectedIndexChanged -= ddlProfileName_SelectedIndexChanged;
            ddlProfileName.SelectedIndexChanged += ddlUsers_SelectedIndexChanged;
            // 0 selects the "---New User---" row, so the form opens ready to add a user.
            BindUsers(0);
        }

        /// <summary>
        /// Lists the users, "---New User---" first, and shows the user userId.
        /// </summary>
        private void BindUsers(int userId)
        {
            // UserID 0 marks the new-user row. SaveUser and DeleteUser treat a selected 0 as "no
            // existing user".
            DataTable dtUsers = CommonBL.GetAllUsers();
            DataRow dr = dtUsers.NewRow();
            dr["UserID"] = 0;
            dr["UserName"] = "---New User---";
            dtUsers.Rows.InsertAt(dr, 0);
            ddlProfileName.ValueMember = "UserID";
            ddlProfileName.DisplayMember = "UserName";
            ddlProfileName.DataSource = dtUsers;
            ddlProfileName.SelectedValue = userId;
            // Called directly so the boxes are filled even when setting SelectedValue raised no
            // change.
            ddlUsers_SelectedIndexChanged(ddlProfileName, null);
        }

        /// <summary>
        /// Shows the details of the user chosen in the list; a new user starts empty.
        /// </summary>
        private void ddlUsers_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // In this mode the list's ValueMember is UserID, so SelectedProfileId returns a user
            // id here.
            DataTable dtUser = CommonBL.getUserInfo(SelectedProfileId());
            // When no row comes back, a fresh row of the same table stands in. All its columns are
            // DBNull, which Convert.ToString turns into empty text, so the boxes show blank.
            drUser = dtUser.Rows.Count > 0 ? dtUser.Rows[0] : dtUser.NewRow();
            txtUserName.Text = Convert.ToString(drUser["UserName"]);
            txtuserLastName.Text = Convert.ToString(drUser["Name"]);
            txtUserEmail.Text = Convert.ToString(drUser["Email"]);
            txtPassword.Text = Convert.ToString(drUser["Password"]);
            txtCheckedBy.Text = Convert.ToString(drUser["CheckedBy"]);
            txtApprovedBy.Text = Convert.ToString(drUser["ApprovedBy"]);
        }

        /// <summary>
        /// Adds the new user or changes the chosen one; its short name, department and admin
        /// right are kept (a new user's short name is its user name, and it is no admin).
        /// </summary>
        private void SaveUser()
        {
            // An existing user keeps its stored short name; for the new row it is DBNull, so a new
            // user named "ops1" gets the short name "ops1".
            string sShortName = drUser["ShortName"] == DBNull.Value ? txtUserName.Text.Trim() : Convert.ToString(drUser["ShortName"]);
            // ToInt turns DBNull into 0, so a new user is saved with department 0 and IsAdmin 0.
            // The last argument is the selected user id, 0 for a new user.
            string sResult = CommonBL.UpdateUserInfo(txtuserLastName.Text.Trim(), sShortName, txtUserEmail.Text.Trim(), txtUserName.Text.Trim(), txtPassword.Text, ToInt(drUser["Department"]),
                txtCheckedBy.Text, txtApprovedBy.Text, ToInt(drUser["IsAdmin"]), SelectedProfileId());
            // The result is "true_" or "false_" (changed or added) and the user's id.
            int userId = ToInt(sResult.Substring(sResult.IndexOf('_') + 1));
            // The list has not been rebound yet, so it still shows "---New User---" after an add;
            // this is how the code tells a new user from a changed one.
            if (SelectedProfileId() == 0)
            {
                // Every user works in a preference profile of its own: a new user starts with a
                // copy of the administrator's active profile.
                UserPreferencesBL profileBL = LoadProfile(CommonShared.ActiveUserProfileId);
                // LoadProfile reads with the login user, so the source is the administrator's
                // profile. The owner and every personalization row are re-pointed before Copy, so
                // the stored copy belongs to the new user.
                profileBL.UserID = userId;
                foreach (UserPreferencesPersonalization upp in profileBL.UserPreferencesPersonalizations)
                {
                    upp.UserId = userId;
                }
                profileBL.Copy();
            }
            // Rebinding reselects the saved user and refills its boxes from storage, so a new user
            // now shows its real id.
            BindUsers(userId);
            RadMessageBox.Show(this, CommonShared.Translate("User saved successfully."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Deletes the chosen user with its preference profiles.
        /// </summary>
        private void DeleteUser()
        {
            // The "---New User---" row (0) is not a stored user and cannot be deleted.
            if (SelectedProfileId() == 0)
            {
                RadMessageBox.Show(this, CommonShared.Translate("Please select a user."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            if (RadMessageBox.Show(this, CommonShared.Translate("Do you want to delete the selected user?"), CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {
                CommonBL.DeleteUser(SelectedProfileId());
                // After a delete the list falls back to the empty new-user row.
                BindUsers(0);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the values of the form into a new profile called profileName and lists it.
        /// </summary>
        public void SaveProfileAs(string profileName)
        {
            // The form values are laid over the selected profile, or over the active one when
            // "---Select---" is chosen. That profile's personalization rows are carried into the
            // copy unchanged.
            int sourceId = SelectedProfileId() == 0 ? CommonShared.ActiveUserProfileId : SelectedProfileId();
            UserPreferencesBL profileBL = LoadProfile(sourceId);
            ReadPreferences(profileBL);
            profileBL.ProfileName = profileName;
            profileBL.Copy();
            isDataChanged = false;
            BindProfile();
            // Single quotes are doubled for DataTable.Select filter syntax, so A'B becomes 'A''B'.
            // If several profiles share the name, the first row found is selected.
            DataRow[] rows = dtProfileName.Select("ProfileName = '" + profileName.Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                // BindProfile has reattached the profile handler by now, so this selection loads
                // the new profile into the form.
                ddlProfileName.SelectedValue = Convert.ToInt32(rows[0]["ProfileID"]);
            }
        }

        private int SelectedProfileId()
        {
            // A null value (nothing selected) maps to 0, the same id as the placeholder rows.
            return ddlProfileName.SelectedValue == null ? 0 : Convert.ToInt32(ddlProfileName.SelectedValue);
        }

        /// <summary>
        /// The stored profile profileId of the logged-in user.
        /// </summary>
        private UserPreferencesBL LoadProfile(int profileId)
        {
            // Every profile is read in Copy mode for the login user, including profiles that are
            // later saved in place or deleted.
            return new UserPreferencesBL(CommonShared.FormMode.Copy, CommonShared.LoginUserId, profileId);
        }

        /// <summary>
        /// Writes the values shown on the form into the profile.
        /// </summary>
        private void ReadPreferences(UserPreferencesBL BL)
        {
            // ToInt maps a null or non-numeric value to 0, so a list with no selection stores 0.
            BL.UnitSystem = ToInt(ddlUnitSystem.SelectedValue);
            BL.GasFlowRateUnit = ToInt(ddlGasFlowRate.SelectedValue);
            BL.LiquidFlowRateUnit = ToInt(ddlLiquidFLowRate.SelectedValue);
            BL.PressureUnit = ToInt(ddlPressure.SelectedValue);
            BL.TemperatureUnit = ToInt(ddlTemperature.SelectedValue);
            BL.VelocityUnit = ToInt(ddlVelocity.SelectedValue);
            BL.ViscosityUnit = ToInt(ddlViscocity.SelectedValue);
            BL.DensityUnit = ToInt(ddlDensity.SelectedValue);
            BL.Language = ToInt(ddlselectLang.SelectedValue);
            BL.Currency = ToInt(ddlCurrency.SelectedValue);
            BL.DefaultProjectFilter = ToInt(radddldefaultfilter.SelectedValue);
            BL.Fluid = ToInt(ddlFluid.SelectedValue);
            BL.FailPosition = ToInt(ddlFailPosition.SelectedValue);
            BL.ConfirmOnDeletion = CheckConfirmDelete.Checked;
            BL.ShowValidSpecvalues = radchkValidSpecoptions.Checked;
            BL.ReducedTrimSize = radchkboxReducedTrimSize.Checked;
            // rdbt80 maps to Percentone, rdbt90 to Percenttwo, and any other state, including none
            // checked, to Percentthree.
            BL.PercentOpen = rdbt80.IsChecked ? Convert.ToInt32(CommonShared.PercentOpen.Percentone) : rdbt90.IsChecked ? Convert.ToInt32(CommonShared.PercentOpen.Percenttwo) : Convert.ToInt32(CommonShared.PercentOpen.Percentthree);

            BL.MinDesignPressureUnit = ToInt(csUnitValueMinDesignPressure.DropDownComponent.SelectedValue);
            // A blank or unparseable design pressure or temperature stores -777777.7777777, while
            // the ambient and air-supply values below store 0, so a blank design field is kept
            // apart from an entered 0.
            BL.MinDesignPressure = ToDouble(csUnitValueMinDesignPressure.TextBoxComponent.Text, -777777.7777777);
            BL.MaxDesignPressureUnit = ToInt(csUnitValueMaxDesignPressure.DropDownComponent.SelectedValue);
            BL.MaxDesignPressure = ToDouble(csUnitValueMaxDesignPressure.TextBoxComponent.Text, -777777.7777777);
            BL.MinDesignTemperatureUnit = ToInt(csUnitValueMinDesignTemperature.DropDownComponent.SelectedValue);
            BL.MinDesignTemperature = ToDouble(csUnitValueMinDesignTemperature.TextBoxComponent.Text, -777777.7777777);
            BL.MaxDesignTemperatureUnit = ToInt(csUnitValueMaxDesignTemperature.DropDownComponent.SelectedValue);
            BL.MaxDesignTemperature = ToDouble(csUnitValueMaxDesignTemperature.TextBoxComponent.Text, -777777.7777777);
            BL.MinAmbientTempUnit = ToInt(csUnitValueAmbientMinimum.DropDownComponent.SelectedValue);
            BL.MinimumAmbientTemp = ToDouble(csUnitValueAmbientMinimum.TextBoxComponent.Text, 0);
            BL.MaxAmbientTempUnit = ToInt(csUnitValueAmbientMax.DropDownComponent.SelectedValue);
            BL.MaximumAmbientTemp = ToDouble(csUnitValueAmbientMax.TextBoxComponent.Text, 0);
            BL.AvailableAirSupplyUnit = ToInt(csUnitValueAvailableAirSupply.DropDownComponent.SelectedValue);
            BL.AvailableAirSupply = ToDouble(csUnitValueAvailableAirSupply.TextBoxComponent.Text, 0);

            BL.MaximumAllowableNoise = (decimal)ToDouble(txtMaximumAllowableNoise.Text, 0);
            BL.AdditionalAttenuation = (decimal)ToDouble(txtAdditionalAttenuation.Text, 0);
            BL.LiquidVelocityLimit = (decimal)ToDouble(txtLiquidVelocityLimit.Text, 0);
            BL.CavitatingVelocityLimit = (decimal)ToDouble(txtCavitatingVelocityLimit.Text, 0);
            BL.GasVelocityLimit = (decimal)ToDouble(txtGasVelocityLimit.Text, 0);
            BL.FlashingVelocityLimit = (decimal)ToDouble(txtFlashingVelocityLimit.Text, 0);
            BL.LiquidVelocityUOM = ToInt(ddlLiquidVelocityUOM.SelectedValue);
            BL.CavitatingVelocityUOM = ToInt(ddlCavitatingVelocityUOM.SelectedValue);
            BL.FlashingVelocityUOM = ToInt(ddlFlashingVelocityUOM.SelectedValue);
            BL.LiquidVelocityTolerance = (decimal)ToDouble(txtLiquidVelocityTolerance.Text, 0);
            BL.CavitatingVelocityTolerance = (decimal)ToDouble(txtCavitatingVelocityTolerance.Text, 0);
            BL.GasVelocityTolerance = (decimal)ToDouble(txtGasVelocityTolerance.Text, 0);
            BL.FlashingVelocityTolerance = (decimal)ToDouble(txtFlashingVelocityTolerance.Text, 0);
            BL.KineticEnergyforsubcriticalflowsLimit = (decimal)ToDouble(txtKineticEnergyforsubcriticalflowsLimit.Text, 0);
            BL.KineticEnergyforcriticalflowsLimit = (decimal)ToDouble(txtKineticEnergyforcriticalflowsLimit.Text, 0);
            BL.KineticEnergyforsubcriticalflowsTolerance = (decimal)ToDouble(txtKineticEnergyforsubcriticalflowsTolerance.Text, 0);
            BL.KineticEnergyforcriticalflowsTolerance = (decimal)ToDouble(txtKineticEnergyforcriticalflowsTolerance.Text, 0);
            BL.ActuatorSafetyFactor = (decimal)ToDouble(radtxtboxActSafetyFactor.Text, 0);
            BL.SpringSafetyFactor = (decimal)ToDouble(radtxtboxSpringSafetyFactor.Text, 0);

            BL.FirstHeading = txtFirstHeading.Text;
            BL.SecondHeading = txtSecondHeading.Text;
            BL.ThirdHeading = txtThirdHeading.Text;
            BL.FourthHeading = txtFourthHeading.Text;
            BL.FifthHeading = txtFifthHeading.Text;
            BL.SixthHeading = txtSixthHeading.Text;
            BL.SeventhHeading = txtSeventhheading.Text;
            BL.EighthHeading = txtboxEighthheading.Text;
            BL.NinthHeading = txtninthheading.Text;
            BL.TenthHeading = txttenthHeading.Text;
            BL.IsDrivingConditionsFirst = radChkboxDrvCondFirstHeading.Checked;
            BL.IsDrivingConditionsSecond = radChkboxDrvCondSecondHeading.Checked;
            BL.IsDrivingConditionsThird = radChkboxDrvCondThirdHeading.Checked;
            BL.IsDrivingConditionsFourth = radChkboxDrvCondFourthHeading.Checked;
            BL.IsDrivingConditionsFifth = radChkboxDrvCondFifthHeading.Checked;

            BL.ActuatorMaterial = ToInt(csddlActMaterial.SelectedValue);
            BL.BodyMaterial = ToInt(csddlBodyMat.SelectedValue);
            BL.PackingMaterial = ToInt(csddlPackingMat.SelectedValue);
            BL.GasketMaterial = ToInt(csddlGasketMat.SelectedValue);
            BL.RetainerType = ToInt(csddlRetainerType.SelectedValue);
            BL.Valves = ToInt(csddlValve.SelectedValue);
            BL.Actuator = ToInt(csddlActuator.SelectedValue);
            BL.BodyStyle = ToInt(csddlBodyStyle.SelectedValue);
            BL.FlowDirection = ToInt(csddlFlowDir.SelectedValue);
            BL.Trimcharacteristic = ToInt(csddlTrimChar.SelectedValue);
            BL.TrimType = ToInt(csddlTrimType.SelectedValue);

            BL.UserPhone = txtUserPhone.Text;
            BL.UserEmail = txtUserEmail.Text;
            BL.LastName = txtuserLastName.Text;
            BL.Signature = txtSignature.Text;
            BL.CheckedBy = txtCheckedBy.Text;
            BL.ApprovedBy = txtApprovedBy.Text;
            BL.RepresentativeName = radtxtName.Text;
            BL.RepresentativePhone = radtxtRepPhone.Text;
            BL.RepresentativeEmail = radtxtEmail.Text;
            BL.RepresentativeAddress = radtxtAddress.Text;
            BL.ManufacturingCompanyName = ToInt(csddlCompanyname.SelectedValue);
            BL.Manufacutringsite = ToInt(csddlManSite.SelectedValue);
            BL.ProjType = ToInt(csddlProjType.SelectedValue);
            BL.ProjectType = ToInt(csddlTypeofInquiry.SelectedValue);
            // A blank path leaves the profile's stored download path unchanged.
            if (txtReportDownloadPath.Text.Trim() != string.Empty)
            {
                BL.ReportDownloadPath = txtReportDownloadPath.Text.Trim();
            }
        }

        /// <summary>
        /// The value goes through its string form, so 12 or "12" give 12, while "12.5", DBNull or
        /// null give 0.
        /// </summary>
        private static int ToInt(object value)
        {
            int result;
            return value != null && int.TryParse(Convert.ToString(value), out result) ? result : 0;
        }

        /// <summary>
        /// NumberStyles.Any also allows group separators, currency symbols, parentheses and
        /// exponents, so "(5)" parses as -5 and "1,234.5" in en-US gives 1234.5. Any text that
        /// fails to parse returns the caller's fallback.
        /// </summary>
        private static double ToDouble(string text, double empty)
        {
            double result;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result) ? result : empty;
        }

        /// <summary>
        /// Binds the unit lists of the unit system shown, the same way the project form does.
        /// </summary>
        private void FillUnits()
        {
            // Every list is bound for CommonShared.SystemUnit, not for the value shown in
            // ddlUnitSystem.
            int unitSystem = Convert.ToInt32(CommonShared.SystemUnit);
            BindUnitList(ddlGasFlowRate, CommonShared.UnitType.FlowRate, unitSystem);
            BindUnitList(ddlLiquidFLowRate, CommonShared.UnitType.MassFlowRate, unitSystem);
            BindUnitList(ddlPressure, CommonShared.UnitType.Pressure, unitSystem);
            BindUnitList(ddlTemperature, CommonShared.UnitType.Temperature, unitSystem);
            BindUnitList(ddlViscocity, CommonShared.UnitType.Viscosity, unitSystem);
            BindUnitList(ddlVelocity, CommonShared.UnitType.Velocity, unitSystem);
            BindUnitList(ddlDensity, CommonShared.UnitType.Density, unitSystem);
            // The three velocity-limit lists are filled from GetMaxVelocityUnits with the enum
            // name "Velocity", each from its own call.
            foreach (RadDropDownList ddl in new RadDropDownList[] { ddlLiquidVelocityUOM, ddlFlashingVelocityUOM, ddlCavitatingVelocityUOM })
            {
                ddl.DisplayMember = "TempUnitDesc";
                ddl.ValueMember = "UnitId";
                ddl.DataSource = CommonBL.GetMaxVelocityUnits(CommonShared.UnitType.Velocity.ToString());
            }
        }

        private void BindUnitList(RadDropDownList ddl, CommonShared.UnitType unitType, int unitSystem)
        {
            // The view is sorted by DisplayOrder, and ToTable keeps that order in the table the
            // list binds to.
            DataView dvUnits = CommonBL.getUnit(unitType, unitSystem).DefaultView;
            dvUnits.Sort = "DisplayOrder ASC";
            ddl.DisplayMember = "TempUnitDesc";
            ddl.ValueMember = "UnitId";
            ddl.DataSource = dvUnits.ToTable();
        }

        /// <summary>
        /// The manufacturing companies, one row each (the names are the strings of their ids). The ids
        /// are ints, as the profile's ManufacturingCompanyName that selects one of them.
        /// </summary>
        private void BindCompanyName()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            // Enum.GetValues returns one entry per name, so aliases that share a value would
            // repeat; Distinct keeps one row per id. Only ValueMember is set.
            foreach (CommonShared.CompanyName company in Enum.GetValues(typeof(CommonShared.CompanyName)).Cast<CommonShared.CompanyName>().Distinct())
            {
                dt.Rows.Add(Convert.ToInt32(company));
            }
            csddlCompanyname.ValueMember = "ID";
            csddlCompanyname.DataSource = dt;
        }

        /// <summary>
        /// The filters the Project Manager can open with.
        /// </summary>
        private void BindDefaultFilter()
        {
            // Clearing first keeps a second bind from adding duplicates. Each item shows the
            // translated enum name and carries the enum's int value.
            radddldefaultfilter.Items.Clear();
            foreach (CommonShared.FilterProjectOption option in Enum.GetValues(typeof(CommonShared.FilterProjectOption)))
            {
                radddldefaultfilter.Items.Add(new RadListDataItem(CommonShared.Translate(option.ToString()), (int)option));
            }
        }

        /// <summary>
        /// The active profile of the logged-in user is the one the form opens with.
        /// </summary>
        private void GetActiveProfile()
        {
            // Shared state is written here: the active id in CommonShared, and the form's
            // ProfileID and UserID fields from it.
            CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(CommonShared.LoginUserId);
            ProfileID = CommonShared.ActiveUserProfileId;
            UserID = CommonShared.LoginUserId;
        }

        /// <summary>
        /// Lists the profiles of the user and selects the active one.
        /// </summary>
        private void BindProfile()
        {
            // "---Select---" with id 0 is always the first row.
            dtProfileName = CommonBL.BindProfileName(CommonShared.LoginUserId);
            DataRow dr = dtProfileName.NewRow();
            dr["ProfileName"] = "---Select---";
            dr["ProfileID"] = 0;
            dtProfileName.Rows.InsertAt(dr, 0);
            // The profile is loaded once, after the list points at it; "---Select---" loads none.
            ddlProfileName.SelectedIndexChanged -= ddlProfileName_SelectedIndexChanged;
            ddlProfileName.ValueMember = "ProfileID";
            ddlProfileName.DisplayMember = "ProfileName";
            ddlProfileName.DataSource = dtProfileName;
            ddlProfileName.SelectedValue = CommonShared.ActiveUserProfileId;
            ddlProfileName.SelectedIndexChanged += ddlProfileName_SelectedIndexChanged;
            // No profile is loaded when the active id left the selection on the placeholder.
            if (SelectedProfileId() != 0)
            {
                ddlProfileName_SelectedIndexChanged(ddlProfileName, null);
            }
        }

        /// <summary>
        /// Fills the list of all attributes that a profile can show in the line item grid.
        /// </summary>
        private void BindPersonalizationFirstGrid()
        {
            RadLineitemAllComp.DataSource = AttributeTable();
        }

        /// <summary>
        /// Fills the custom personalization grid: every attribute with its summary and grid
        /// choices of the selected profile.
        /// </summary>
        private void BindPersonalizationSecondGrid()
        {
            // The four extra columns stay DBNull for attributes the profile has no entry for.
            DataTable dt = AttributeTable();
            dt.Columns.Add("SummaryCheck", typeof(bool));
            dt.Columns.Add("GridCheck", typeof(bool));
            dt.Columns.Add("SummarySeq", typeof(int));
            dt.Columns.Add("GridSeq", typeof(int));
            UserPreferencesBL profileBL = LoadProfile(SelectedProfileId());
            foreach (DataRow dr in dt.Rows)
            {
                foreach (UserPreferencesPersonalization upp in profileBL.UserPreferencesPersonalizations)
                {
                    // An attribute can appear under several product types, so both ids must match.
                    // Every personalization is tested against every row, and if several match, the
                    // last one wins.
                    if (Convert.ToInt32(upp.AttributeId) == Convert.ToInt32(dr["AttributeID"]) && Convert.ToInt32(upp.ProductTypeId) == Convert.ToInt32(dr["ProductTypeId"]))
                    {
                        dr["SummaryCheck"] = upp.IsSummary;
                        dr["GridCheck"] = upp.IsForGrid;
                        dr["SummarySeq"] = upp.ScrSeqForSummary;
                        dr["GridSeq"] = upp.ScrSeqForGrid;
                    }
                }
            }
            radGridPersonalization.DataSource = dt;
        }

        private DataTable AttributeTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("AttributeName", typeof(string));
            dt.Columns.Add("AttributeID", typeof(int));
            dt.Columns.Add("ProductTypeId", typeof(int));
            foreach (DataRow dr in CommonBL.BindPersonalization().Rows)
            {
                // The display name comes from CommonShared.GetString keyed by the attribute id;
                // the id and product type are kept for matching and saving.
                dt.Rows.Add(CommonShared.GetString(Convert.ToInt32(dr["AttributeId"])), Convert.ToInt32(dr["AttributeId"]), Convert.ToInt32(dr["ProductTypeId"]));
            }
            return dt;
        }

        /// <summary>
        /// The chosen attributes in their order, as the rows the profile stores: each is shown in
        /// the grid and the summary at its position.
        /// </summary>
        private DataTable GetAllCheckBoxces()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("AttributeId", typeof(int));
            dt.Columns.Add("ForGrid", typeof(bool));
            dt.Columns.Add("ScrSeqForGrid", typeof(int));
            dt.Columns.Add("ScrSeqForSummary", typeof(int));
            dt.Columns.Add("ForSummary", typeof(bool));
            dt.Columns.Add("IsApply", typeof(bool));
            dt.Columns.Add("ProductTypeId", typeof(int));
            // The row order of RadLineitemSelectedComp becomes both sequences, starting at 1: the
            // third row gets ScrSeqForGrid 3 and ScrSeqForSummary 3. Every row is flagged for
            // grid, summary and apply.
            for (int i = 0; i < RadLineitemSelectedComp.Rows.Count; i++)
            {
                dt.Rows.Add(Convert.ToInt32(RadLineitemSelectedComp.Rows[i].Cells["AttributeID"].Value), true, i + 1, i + 1, true, true,
                    Convert.ToInt32(RadLineitemSelectedComp.Rows[i].Cells["ProductTypeId"].Value));
            }
            return dt;
        }

        #endregion
    }
}
