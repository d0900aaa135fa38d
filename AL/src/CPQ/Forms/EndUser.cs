/*
 * Manages end-user records in a modal form. Choosing an entry in the end-user list fills a
 * read-only detail view, Add or Modify unlocks the fields, and SaveData writes them through
 * EndUserBL, while Cancel returns to the idle layout. A second path copies a customer, picked from
 * its own list, into a new end user through the same business object. The TextChanged and country
 * handlers set a dirty flag that drives the save prompt in both btnClose_Click and
 * EndUser_FormClosing. Both close paths then rebind the end-user list of every ModifyProject
 * document window in the main form's dock, restoring that window's current choice by id or by
 * text.
 */
using System;
using Shared;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using AL.Common;
using BL.Common;
using BL.CPQ;
using static Shared.CommonShared;
using Telerik.WinControls;
using Telerik.WinControls.UI.Docking;

namespace AL.CPQ.Forms
{
    public partial class EndUser : ModalForm
    {
        /// <summary>
        /// AddMode and ModifyMode choose the SaveData branch. IsModified is set by the text and
        /// country handlers. isclose suppresses the closing prompt, and isSave closes the form
        /// after a successful save.
        /// </summary>
        public BaseBL BaseBL;
        public FormMode FormMode;
        bool AddMode, ModifyMode, IsModified;
        public bool isClosing;
        bool isclose, isSave;

        /// <summary>
        /// Only builds the controls; the lists are not bound until the Load event runs.
        /// </summary>
        public EndUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the form in its idle state: only Add and Close are usable, and every detail input
        /// stays disabled until a record is picked or Add is pressed. IsModified is cleared before
        /// the lists are bound, and the end-user list is bound before the country and customer
        /// lists.
        /// </summary>
        private void EndUser_Load(object sender, EventArgs e)
        {
            IsModified = false;            
            BindEndUser();
            
            btnAdd.Enabled = true;
            btnModify.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            btnClear.Enabled = false;
            btnClose.Enabled = true;

            radTxtName.Enabled = false;
            radtxtEmail.Enabled = false;
            radTxtAddress.Enabled = false;
            radTxtphone.Enabled = false;
            radtxtPincode.Enabled = false;
            radtxtCity.Enabled = false;
            csddCountry.Enabled = false;
            radtxtVatno.Enabled = false;
            radddlCustomer.Enabled = false;
            btnAddCust.Enabled = false;
            checkIsActive.Enabled = false;

            BindCountry();
            BindCustomer();
        }

        /// <summary>
        /// Reloads the end-user list from CommonBL and inserts a placeholder row with id 0 at index
        /// 0, so in every handler index 0 means nothing chosen and -1 means no selection at all.
        /// </summary>
        private void BindEndUser()
        {
            DataTable dt = null;
            dt = CommonBL.EndUserDetails();

            // The selection handler is detached while the data source and selection are replaced,
            // so rebinding does not load a record into the fields. It is attached again at the
            // end, which keeps it at a single subscription even when a caller has already removed
            // it.
            radddlEndUser.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
            DataRow iRow = dt.NewRow();
            iRow["EndUserName"] = "---Select---";
            iRow["EndUserId"] = 0;
            dt.Rows.InsertAt(iRow, 0);
            radddlEndUser.ValueMember = "EndUserId";
            radddlEndUser.DisplayMember = "EndUserName";
            radddlEndUser.DataSource = dt;
            // Selecting value 0 shows the placeholder row.
            radddlEndUser.SelectedValue = 0;
            radddlEndUser.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
        }

        /// <summary>
        /// The Close button handles pending edits itself before closing. It asks only when
        /// IsModified is set, isclose is not, and a name is entered; with an empty name the form
        /// closes without asking.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult Dresult;
            if (IsModified && !isclose)
            {
                if (radTxtName.Text != string.Empty)
                {
                    Dresult = RadMessageBox.Show("Do you want to save your data ?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (Dresult == DialogResult.Yes)
                    {
                        // If the save did not complete, SaveData leaves AddMode or ModifyMode set,
                        // and the method returns so the user can correct the input with the form
                        // still open.
                        SaveData();
                        if (AddMode || ModifyMode)
                        {
                            return;
                        }
                    }
                    else if (Dresult == DialogResult.No)
                    {
                        // isclose is set before Close so that EndUser_FormClosing does not ask a
                        // second time.
                        isclose = true;
                        this.Close();
                    }
                }
            }

            // Reached on every path except a save that did not complete, and raised so that the
            // final Close does not prompt again.
            isclose = true;
            // The main form is looked up by name and its dock by control name; both must exist,
            // because the cast and the member access use them without checks.
            Form MainForm = Application.OpenForms["MainForm"];
            RadDock radDock = (RadDock)MainForm.Controls["radDock1"];
            // Each open ModifyProject document gets its end-user list rebound, so additions,
            // renames, deletions and status changes made here appear there. The branches below
            // decide how its previous selection is restored.
            foreach (DockWindow win in radDock.DockWindows.DocumentWindows)
            {
                if (((HostWindow)win).Content is ModifyProject)
                {
                    ModifyProject oEndUser = (ModifyProject)((HostWindow)win).Content;
                    string currentEndUserName = string.Empty;
                    bool IsactiveEndUser = false;
                    int endusernameexist = 0, endusernameexistid = 0;
                    int endUserId = 0;
                    endusernameexist = CommonBL.EndUserExistOrNot_Name(oEndUser.radddlEndUser.Text.Trim());
                    endusernameexistid = CommonBL.EndUserExistOrNot_Id(Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue));
                    // Both the name lookup and the id lookup return 0, so after rebinding the list
                    // is reset to the placeholder.
                    if (endusernameexist == 0 && endusernameexistid == 0)
                    {
                        oEndUser.BindEndUser();
                        oEndUser.radddlEndUser.SelectedValue = 0;
                    }
                    else if (endusernameexist == 0)
                    {
                        // Only the name lookup returned 0: the selection is kept by id, which
                        // still matches after the displayed name has changed.
                        endUserId = Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue);
                        oEndUser.BindEndUser();
                        oEndUser.radddlEndUser.SelectedValue = endUserId;
                    }
                    else
                    {
                        // An id of 0 skips the active check, so IsactiveEndUser stays false and
                        // the text branch is taken.
                        if (Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue) != 0)
                        {
                            IsactiveEndUser = CommonBL.checkEndUserIsActive(Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue));
                        }
                        if (IsactiveEndUser)
                        {
                            // An active end user is reselected by id after rebinding.
                            endUserId = Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue);
                            oEndUser.BindEndUser();
                            oEndUser.radddlEndUser.SelectedValue = endUserId;
                        }
                        else
                        {
                            // Otherwise the previous display text is written back after rebinding,
                            // instead of an id.
                            currentEndUserName = oEndUser.radddlEndUser.Text.ToString();
                            oEndUser.BindEndUser();
                            oEndUser.radddlEndUser.Text = currentEndUserName;
                        }
                    }
                }
            }
            // Close raises FormClosing, which rebinds the project manager grid and repeats the
            // ModifyProject refresh.
            this.Close();
        }

        /// <summary>
        /// Empties the detail fields and makes them editable without changing AddMode or
        /// ModifyMode, so a following Save still follows whichever mode was active. Modify and
        /// Delete are turned off because the fields no longer show a chosen record.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            btnClose.Enabled = true;
            btnClear.Enabled = true;
            btnModify.Enabled = false;
            btnDelete.Enabled = false;

            radTxtName.Text = string.Empty;
            radTxtAddress.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radTxtphone.Text = string.Empty;
            radtxtPincode.Text = string.Empty;
            radtxtVatno.Text = string.Empty;
            radtxtCity.Text = string.Empty;
            // The same default country id is used by Add, Cancel, BindCountry and the placeholder
            // branch of the selection handler.
            csddCountry.SelectedValue = 50083;
            checkIsActive.Checked = true;

            radTxtName.ReadOnly = false;
            radTxtAddress.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            radTxtphone.ReadOnly = false;
            radtxtPincode.ReadOnly = false;
            radtxtVatno.ReadOnly = false;
            radtxtCity.ReadOnly = false;
            // Value 0 is the customer placeholder, which radddlCustomer_SelectedIndexChanged
            // ignores, so the cleared fields stay empty.
            radddlCustomer.SelectedValue = 0;
        }

        /// <summary>
        /// Backs out of an add, modify or copy-from-customer edit and restores the idle layout. The
        /// fields are cleared and disabled, the end-user list is put on its placeholder and
        /// enabled, and the copy box is unchecked.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnAdd.Enabled = true;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            btnClear.Enabled = false;
            btnClose.Enabled = true;
            radTxtAddress.Text = "";
            radTxtName.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radTxtphone.Text = string.Empty;
            radtxtPincode.Text = string.Empty;
            radtxtVatno.Text = string.Empty;
            radtxtCity.Text = string.Empty;
            csddCountry.SelectedValue = 50083;
            checkIsActive.Checked = true;
            // If the selection moves to the placeholder, the selection handler runs: it resets
            // IsModified, which the text clearing above has set, and it unchecks Active after the
            // assignment just made.
            radddlEndUser.SelectedValue = 0;
            radddlEndUser.Enabled = true;
            btnDelete.Enabled = false;
            btnModify.Enabled = false;
            radTxtAddress.Enabled = false;
            radtxtEmail.Enabled = false;
            radTxtName.Enabled = false;
            radTxtphone.Enabled = false;
            radtxtPincode.Enabled = false;
            radtxtVatno.Enabled = false;
            radtxtCity.Enabled = false;
            csddCountry.Enabled = false;
            checkIsActive.Enabled = false;
            CheckCopyFromCust.Enabled = true;
            radddlCustomer.SelectedValue = 0;
            radddlCustomer.Enabled = false;
            // If the box was checked, unchecking it fires CheckCopyFromCust_ToggleStateChanged,
            // which enables Add and the end-user list.
            CheckCopyFromCust.Checked = false;
            btnAddCust.Enabled = false;

        }

        /// <summary>
        /// Any change counts, including text set by code when fields are cleared or filled;
        /// radddlEndUser_SelectedIndexChanged clears the flag again after loading a record.
        /// </summary>
        private void radTxtName_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radTxtAddress_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radTxtphone_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Switches to modify mode for the record currently shown, so that SaveData updates that id
        /// instead of inserting, and unlocks the detail inputs. The end-user list stays enabled, so
        /// picking another entry loads it and makes the text boxes read-only again while ModifyMode
        /// stays set.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            AddMode = false;
            ModifyMode = true;
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            btnModify.Enabled = false;
            btnSave.Enabled = true;
            btnClose.Enabled = true;
            btnClear.Enabled = true;
            btnCancel.Enabled = true;
            radTxtName.ReadOnly = false;
            radTxtAddress.ReadOnly = false;
            radTxtphone.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            radtxtPincode.ReadOnly = false;
            radtxtVatno.ReadOnly = false;
            radtxtCity.ReadOnly = false;
            radtxtEmail.Enabled = true;
            radTxtName.Enabled = true;
            radTxtphone.Enabled = true;
            radTxtAddress.Enabled = true;
            radddlEndUser.Enabled = true;
            radtxtPincode.Enabled = true;
            radtxtVatno.Enabled = true;
            radtxtCity.Enabled = true;
            csddCountry.Enabled = true;
            checkIsActive.Enabled = true;
        }

        /// <summary>
        /// Switches to add mode: sets AddMode so SaveData inserts a new record, clears and unlocks
        /// every detail input, and sets the default country. Copy-from-customer is locked for the
        /// duration of the add.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CheckCopyFromCust.Enabled = false;
            AddMode = true;
            ModifyMode = false;
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = true;
            btnClose.Enabled = true;
            btnClear.Enabled = true;
            btnCancel.Enabled = true;
            btnModify.Enabled = false;
            radddlEndUser.Enabled = true;
            radTxtAddress.Enabled = true;
            radTxtName.Enabled = true;
            radTxtphone.Enabled = true;
            radtxtEmail.Enabled = true;
            radtxtPincode.Enabled = true;
            radtxtVatno.Enabled = true;
            radtxtCity.Enabled = true;
            csddCountry.Enabled = true;
            checkIsActive.Enabled = true;
            radTxtAddress.Text = "";
            radTxtName.Text = "";
            radTxtphone.Text = "";
            radtxtEmail.Text = "";
            radtxtPincode.Text = "";
            radtxtVatno.Text = "";
            radtxtCity.Text = "";
            csddCountry.Enabled = true;
            radTxtName.ReadOnly = false;
            radTxtAddress.ReadOnly = false;
            radTxtphone.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            // This later assignment overrides the enable above, so no other record can be loaded
            // into the fields during an add.
            radddlEndUser.Enabled = false;
            csddCountry.SelectedValue = 50083;

            radtxtPincode.ReadOnly = false;
            radtxtVatno.ReadOnly = false;
            radtxtCity.ReadOnly = false;
            // The name is the only field SaveData requires, which the red asterisk beside it
            // marks.
            radTxtName.Focus();
        }

        /// <summary>
        /// Runs on every close, whether from btnClose_Click or the window frame. If edits are
        /// pending that btnClose_Click has not handled and a name is entered, it offers to save;
        /// answering No closes without saving.
        /// </summary>
        private void EndUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult Dresult;
            if (IsModified && !isclose)
            {
                if (radTxtName.Text != string.Empty)
                {

                    Dresult = RadMessageBox.Show("Do you want to save your data ?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (Dresult == DialogResult.Yes)
                    {
                        // Cancel is raised during SaveData and lowered afterwards only when the
                        // save completed, so a validation message keeps the form open.
                        e.Cancel = true;
                        SaveData();
                        e.Cancel = AddMode || ModifyMode;
                    }
                }
                else
                {
                    // With no name entered, the close goes ahead without asking.
                    e.Cancel = false;
                }
            }

            // The checkandfocus value and the grid rebind are not guarded by e.Cancel, so they run
            // whether or not the close goes ahead.
            CommonAL.ProjectManager.checkandfocus = 2;
            CommonAL.ProjectManager.BindGrid();

            Form MainForm = Application.OpenForms["MainForm"];
            RadDock radDock = (RadDock)MainForm.Controls["radDock1"];
            // Same rebind-and-restore loop as in btnClose_Click, with the same three branches.
            foreach (DockWindow win in radDock.DockWindows.DocumentWindows)
            {
                if (((HostWindow)win).Content is ModifyProject)
                {
                    ModifyProject oEndUser = (ModifyProject)((HostWindow)win).Content;
                    string currentEndUserName = string.Empty;
                    bool IsactiveEndUser = false;
                    int endusernameexist = 0, endusernameexistid = 0;
                    int endUserId = 0;
                    endusernameexist = CommonBL.EndUserExistOrNot_Name(oEndUser.radddlEndUser.Text.Trim());
                    endusernameexistid = CommonBL.EndUserExistOrNot_Id(Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue));
                    if (endusernameexist == 0 && endusernameexistid == 0)
                    {
                        oEndUser.BindEndUser();
                        oEndUser.radddlEndUser.SelectedValue = 0;
                    }
                    else if (endusernameexist == 0)
                    {
                        endUserId = Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue);
                        oEndUser.BindEndUser();
                        oEndUser.radddlEndUser.SelectedValue = endUserId;
                    }
                    else
                    {
                        if (Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue) != 0)
                        {
                            IsactiveEndUser = CommonBL.checkEndUserIsActive(Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue));
                        }
                        if (IsactiveEndUser)
                        {
                            endUserId = Convert.ToInt32(oEndUser.radddlEndUser.SelectedValue);
                            oEndUser.BindEndUser();
                            oEndUser.radddlEndUser.SelectedValue = endUserId;
                        }
                        else
                        {
                            currentEndUserName = oEndUser.radddlEndUser.Text.ToString();
                            oEndUser.BindEndUser();
                            oEndUser.radddlEndUser.Text = currentEndUserName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the chosen end user or, when a project still uses it, only changes its status.
        /// The usage check looks up the display name, while the delete and the status update use
        /// the id. On every path the buttons end in the idle layout and IsModified is cleared.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            btnAdd.Enabled = true;
            btnModify.Enabled = true;
            btnDelete.Enabled = true;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            btnClear.Enabled = false;
            btnClose.Enabled = true;
            radddlEndUser.Enabled = true;
            // Index 0 is the placeholder and -1 is no selection; both skip directly to the idle
            // layout below.
            if (radddlEndUser.SelectedIndex != -1 && radddlEndUser.SelectedIndex != 0)
            {
                // OStatus stays 0 and is passed with the id to UpdateEndUserInfo when the record
                // is in use.
                int OStatus = 0;
                int OEndUserId = Convert.ToInt32(radddlEndUser.SelectedValue);
                string OEndUserName = radddlEndUser.Text;
                DataTable dt = CommonBL.IsEndUserAvailableInProject(OEndUserName);
                // Built the same way the selection handler builds the object to read a record, and
                // created before the branch even when only the status is changed.
                EndUserBL OEndUser = new EndUserBL(FormMode.Modify, Convert.ToInt32(radddlEndUser.SelectedValue));
                // Any returned row means a project uses this name; the status change and the
                // rebind run when the box returns OK.
                if (dt.Rows.Count > 0 && dt != null)
                {
                    DialogResult DResult;
                    DResult = RadMessageBox.Show(OEndUserName.ToString() + " is used in project so, unable to delete it. It will be marked as inactive. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Question);
                    if (DResult == DialogResult.OK)
                    {
                        CommonBL.UpdateEndUserInfo(OStatus, OEndUserId);
                        BindEndUser();
                        Reset();
                    }
                }
                else if (CommonBL.ActiveProfile.ConfirmOnDeletion)
                {
                    // The active profile's ConfirmOnDeletion setting decides whether a Yes/No
                    // question is asked; the else branch deletes without asking.
                    DialogResult DResult;
                    DResult = RadMessageBox.Show("Do you want to delete ? ", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                    if (DResult == DialogResult.Yes)
                    {
                        OEndUser.Delete();
                        // The selection handler is detached before the bound row is removed, so
                        // the selection shift this causes does not run
                        // radddlEndUser_SelectedIndexChanged. BindEndUser attaches it again.
                        radddlEndUser.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
                        ((DataRowView)radddlEndUser.SelectedItem.DataBoundItem).Row.Delete();
                        RadMessageBox.Show("Selected details deleted successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // Rebinding replaces the locally edited table with fresh data, and Reset
                        // clears the fields and returns the list to the placeholder.
                        BindEndUser();
                        Reset();
                    }
                }
                else
                {
                    OEndUser.Delete();
                    radddlEndUser.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(radddlEndUser_SelectedIndexChanged);
                    ((DataRowView)radddlEndUser.SelectedItem.DataBoundItem).Row.Delete();
                    RadMessageBox.Show("Selected details deleted successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    BindEndUser();
                    Reset();
                }
            }
            // Runs on every path, including when nothing was selected or the question was answered
            // No.
            btnAdd.Enabled = true;
            btnModify.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = false;
            btnClear.Enabled = false;
            btnCancel.Enabled = false;
            btnClose.Enabled = true;
            CheckCopyFromCust.Enabled = true;
            IsModified = false;
        }

        /// <summary>
        /// Clears the detail fields, returns the end-user list to its placeholder and leaves the
        /// country with no selection (index -1), whereas Clear and Cancel set the default country
        /// id. It is used after a delete, a completed update and a customer copy.
        /// </summary>
        private void Reset()
        {
            radTxtAddress.Text = string.Empty;
            radTxtName.Text = string.Empty;
            radTxtphone.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radddlEndUser.SelectedValue = 0;
            radtxtPincode.Text = string.Empty;
            radtxtVatno.Text = string.Empty;
            radtxtCity.Text = string.Empty;
            checkIsActive.Checked = true;
            csddCountry.SelectedIndex = -1;
        }

        /// <summary>
        /// All checks and mode handling happen in SaveData, which both close prompts also call.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Loads the countries, appends a row with CountryID 0 and no other values, and selects the
        /// default id. The sort is set on DefaultView because binding to a DataTable shows its
        /// default view, so the list follows the Seq order.
        /// </summary>
        private void BindCountry()
        {
            DataTable dt = CommonBL.CountryDetails();
            DataRow dr = dt.NewRow();
            dr["CountryID"] = 0;
            dt.Rows.Add(dr);
            dt.DefaultView.Sort = "Seq ASC";

            csddCountry.ValueMember = "CountryID";
            csddCountry.DataSource = dt;
            csddCountry.SelectedValue = 50083;
        }

        /// <summary>
        /// Used by Save and by both close prompts. In AddMode it requires a trimmed name and runs
        /// three existence lookups before inserting; in ModifyMode it requires a chosen record and
        /// a name and checks the name together with the record's id. Each path that shows a warning
        /// returns early with its mode flag still set, which the callers read as a save that did
        /// not complete. The remaining paths end in the locked idle layout at the bottom.
        /// </summary>
        public void SaveData()
        {
            if (AddMode)
            {
                // Trim makes a name that holds only spaces count as empty.
                if (radTxtName.Text.Trim() != string.Empty)
                {
                    EndUserBL OEndUser = new EndUserBL(FormMode.New, 0);
                    int EndUserExist = 0;
                    int EndUserIdExist = 0;
                    // The lookups check the name alone, the name with the email and id 0, and the
                    // email with id 0; the insert runs only when all three return 0.
                    EndUserExist = CommonBL.EndUserExistOrNot_Name(radTxtName.Text.Trim());
                    EndUserIdExist = CommonBL.EndUserExistOrNot(radTxtName.Text.Trim(), 0, radtxtEmail.Text.Trim());
                    int mailcount = 0;
                    mailcount = CommonBL.EnduserExistOrNot_ByMail(radtxtEmail.Text.Trim(), 0);
                    if (EndUserExist == 0 && mailcount == 0 && EndUserIdExist == 0)
                    {
                        OEndUser.EndUserAddress = radTxtAddress.Text.Trim();
                        OEndUser.EndUserName = radTxtName.Text.Trim();
                        OEndUser.EndUserPhone = radTxtphone.Text.Trim();
                        OEndUser.EndUserEmail = radtxtEmail.Text.Trim();
                        OEndUser.Pincode = radtxtPincode.Text.Trim();
                        OEndUser.VATNo = radtxtVatno.Text.Trim();
                        OEndUser.City = radtxtCity.Text.Trim();
                        OEndUser.Country = Convert.ToInt32(csddCountry.SelectedValue);
                        OEndUser.isActiveEndUser = checkIsActive.Checked;
                        OEndUser.Save();
                        RadMessageBox.Show("End user details saved successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        AddMode = false;
                        // The list is rebound before its text is cleared, so the new record shows
                        // in it; the fields are then emptied, reset to their defaults and
                        // disabled.
                        BindEndUser();
                        radTxtName.Text = string.Empty;
                        radTxtAddress.Text = string.Empty;
                        radtxtEmail.Text = string.Empty;
                        radTxtphone.Text = string.Empty;
                        radddlEndUser.Text = string.Empty;
                        radtxtPincode.Text = string.Empty;
                        radtxtVatno.Text = string.Empty;
                        radtxtCity.Text = string.Empty;
                        csddCountry.SelectedValue = 50083;
                        checkIsActive.Checked = true;
                        radTxtAddress.Enabled = false;
                        radtxtEmail.Enabled = false;
                        radddlEndUser.Enabled = true;
                        radTxtName.Enabled = false;
                        radTxtphone.Enabled = false;
                        radtxtPincode.Enabled = false;
                        radtxtVatno.Enabled = false;
                        radtxtCity.Enabled = false;
                        csddCountry.Enabled = false;
                        checkIsActive.Enabled = false;
                        if (isSave)
                        {
                            isclose = true;
                            this.Close();
                        }
                    }
                    else
                    {
                        // The first matching message wins: all three found, then the email found,
                        // then the name found. Each clears the field in question and moves focus
                        // there for re-entry.
                        if (EndUserIdExist != 0 && mailcount != 0 && EndUserExist != 0)
                        {
                            RadMessageBox.Show("End user Name and Email already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radTxtName.Text = "";
                            radtxtEmail.Text = "";
                            radTxtName.Focus();
                            return;
                        }
                        else if (mailcount != 0)
                        {
                            RadMessageBox.Show("End user Email already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radtxtEmail.Text = "";
                            radtxtEmail.Focus();
                            return;
                        }
                        else if (EndUserExist != 0)
                        {
                            RadMessageBox.Show("End user name already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            radTxtName.Text = "";
                            radTxtName.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    RadMessageBox.Show("* Required fields are mandatory.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                // Reached after the insert path; it clears the add state and both close flags.
                radddlEndUser.SelectedValue = 0;
                AddMode = false;
                isSave = false;
                isclose = false;
            }

            if (ModifyMode)
            {
                // Index 0 is the placeholder and -1 is no selection; neither has a record to
                // update.
                if (radddlEndUser.SelectedIndex != -1 && radddlEndUser.SelectedIndex != 0)
                {
                    if (radTxtName.Text != string.Empty)
                    {
                        if (radddlEndUser.SelectedIndex != -1 && radddlEndUser.SelectedIndex != 0)
                        {
                            EndUserBL OEndUser = new EndUserBL(FormMode.Modify, Convert.ToInt32(radddlEndUser.SelectedValue));
                            int EndUserExist = 0;
                            // The current record's id is passed with the name, where the add path
                            // passes 0.
                            EndUserExist = CommonBL.EndUserExistOrNot(radTxtName.Text.Trim(), Convert.ToInt32(OEndUser.EndUserID));
                            if (EndUserExist == 0)
                            {
                                OEndUser.EndUserAddress = radTxtAddress.Text.Trim();
                                OEndUser.EndUserEmail = radtxtEmail.Text.Trim();
                                OEndUser.EndUserName = radTxtName.Text.Trim();
                                OEndUser.EndUserPhone = radTxtphone.Text.Trim();
                                OEndUser.Pincode = radtxtPincode.Text.Trim();
                                OEndUser.VATNo = radtxtVatno.Text.Trim();
                                OEndUser.City = radtxtCity.Text.Trim();
                                OEndUser.Country = Convert.ToInt32(csddCountry.SelectedValue);
                                OEndUser.isActiveEndUser = checkIsActive.Checked;
                                OEndUser.Save();
                                // The list text still holds the name shown before the edit, so a
                                // difference means a rename; UpdateEndUserNameInExistingProject
                                // receives the new name first and the old name second.
                                if (radTxtName.Text.Trim() != radddlEndUser.Text.Trim())
                                {
                                    CommonBL.UpdateEndUserNameInExistingProject(radTxtName.Text.Trim(), radddlEndUser.Text.Trim());
                                }
                                RadMessageBox.Show("End user details saved successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                // Reset moves the list to its placeholder before BindEndUser
                                // reloads it, so the updated entry appears with its new values.
                                Reset();
                                BindEndUser();
                                if (isSave)
                                {
                                    isclose = true;
                                    this.Close();
                                }
                                isSave = false;
                            }
                            else
                            {
                                RadMessageBox.Show("End user name already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return;
                            }
                        }
                        else
                        {
                            RadMessageBox.Show("* Required fields are mandatory.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }
                    }
                    else
                    {
                        RadMessageBox.Show("* Required fields are mandatory.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }

                    // Cleared only after a completed update; the early returns above leave it set.
                    ModifyMode = false;
                }
                isSave = false;
                isclose = false;
            }

            // Shared ending for both modes: the fields are made read-only and disabled, and the
            // buttons return to the idle layout. The name box is only disabled here; it is made
            // read-only again when a record is picked.
            radTxtAddress.ReadOnly = true;
            radTxtphone.ReadOnly = true;
            radtxtEmail.ReadOnly = true;
            radtxtPincode.ReadOnly = true;
            radtxtVatno.ReadOnly = true;
            radtxtCity.ReadOnly = true;
            // After a save the country is left with no selection.
            csddCountry.SelectedIndex = -1;

            #region Newly Added

            radTxtAddress.Enabled = false;
            radTxtName.Enabled = false;
            radtxtEmail.Enabled = false;
            radTxtphone.Enabled = false;
            radtxtPincode.Enabled = false;
            radtxtVatno.Enabled = false;
            radtxtCity.Enabled = false;
            csddCountry.Enabled = false;
            checkIsActive.Enabled = false;
            btnAdd.Enabled = true;
            btnModify.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = false;
            btnClear.Enabled = false;
            btnCancel.Enabled = false;
            btnClose.Enabled = true;
            CheckCopyFromCust.Enabled = true;

            #endregion
        }

        /// <summary>
        /// Loads the picked record through EndUserBL into the fields and shows them read-only; the
        /// placeholder clears them instead. IsModified is reset after the fields are filled, so the
        /// TextChanged events raised by loading do not count as edits. Modify and Delete are
        /// enabled here and turned off again for index 0.
        /// </summary>
        private void radddlEndUser_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (radddlEndUser.SelectedIndex != -1 && radddlEndUser.SelectedIndex != 0)
            {
                EndUserBL OEndUser = new EndUserBL(FormMode.Modify, Convert.ToInt32(radddlEndUser.SelectedValue));
                radTxtAddress.Text = OEndUser.EndUserAddress;
                radTxtName.Text = OEndUser.EndUserName;
                radTxtphone.Text = OEndUser.EndUserPhone;
                radtxtEmail.Text = OEndUser.EndUserEmail;
                radtxtPincode.Text = OEndUser.Pincode;
                radtxtVatno.Text = OEndUser.VATNo;
                radtxtCity.Text = OEndUser.City;
                csddCountry.SelectedValue = Convert.ToInt32(OEndUser.Country);
                checkIsActive.Checked = OEndUser.isActiveEndUser;
                // Copying from a customer stays blocked while an existing record is shown; Cancel,
                // Delete and SaveData enable it again.
                CheckCopyFromCust.Enabled = false;
                OEndUser.EndUserID = Convert.ToString(radddlEndUser.SelectedValue);
            }
            else if (radddlEndUser.SelectedIndex == 0)
            {
                radTxtAddress.Text = string.Empty;
                radTxtName.Text = string.Empty;
                radTxtphone.Text = string.Empty;
                radtxtEmail.Text = string.Empty;
                radtxtPincode.Text = string.Empty;
                radtxtVatno.Text = string.Empty;
                radtxtCity.Text = string.Empty;
                csddCountry.SelectedValue = 50083;
                // The placeholder leaves Active unchecked, whereas Add-related resets such as
                // Clear, Cancel and Reset check it.
                checkIsActive.Checked = false;
            }
            radddlEndUser.AccessibilityRequested = false;
            IsModified = false;

            btnModify.Enabled = true;
            btnDelete.Enabled = true;
            btnClear.Enabled = false;
            radTxtName.ReadOnly = true;
            radTxtAddress.ReadOnly = true;
            radTxtphone.ReadOnly = true;
            radtxtEmail.ReadOnly = true;
            radtxtPincode.ReadOnly = true;
            radtxtVatno.ReadOnly = true;
            radtxtCity.ReadOnly = true;

            if (radddlEndUser.SelectedIndex == 0)
            {
                btnModify.Enabled = false;
                btnDelete.Enabled = false;
            }

        }

        private void radtxtEmail_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        #region Newly Added For Copy From Customer

        /// <summary>
        /// Checking the box enters copy mode: the customer list and its Add button open, the normal
        /// Add and the end-user list are locked, and Cancel and Clear become available to back out.
        /// Unchecking reverses the locks but leaves Cancel and Clear as they are.
        /// </summary>
        private void CheckCopyFromCust_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (CheckCopyFromCust.Checked)
            {
                radddlCustomer.Enabled = true;
                btnAddCust.Enabled = true;
                btnAdd.Enabled = false;
                btnCancel.Enabled = true;
                btnClear.Enabled = true;
                radddlEndUser.Enabled = false;
            }
            else
            {
                radddlCustomer.Enabled = false;
                btnAddCust.Enabled = false;
                btnAdd.Enabled = true;
                radddlEndUser.Enabled = true;
            }

        }

        /// <summary>
        /// Creates an end user directly from the chosen customer's stored record without going
        /// through the editable fields or SaveData. The only duplicate check here is by the
        /// customer's display name.
        /// </summary>
        private void btnAddCust_Click(object sender, EventArgs e)
        {
            // Does nothing while the customer placeholder (index 0) is selected or nothing is
            // selected.
            if (radddlCustomer.SelectedIndex != -1 && radddlCustomer.SelectedIndex != 0)
            {
                int EndUserExist = 0;
                EndUserBL OEndUser = new EndUserBL(FormMode.New, 0);
                EndUserExist = CommonBL.EndUserExistOrNot_Name(radddlCustomer.Text);
                int CustomerId = Convert.ToInt32(radddlCustomer.SelectedValue);

                if (EndUserExist == 0)
                {
                    // Row 0 is read without a count check, so the lookup must return at least one
                    // row for the chosen customer.
                    DataTable dt = CommonBL.GetCustomerDetailsForCopy(CustomerId);
                    // Convert.ToString turns a DBNull into an empty string, but Convert.ToInt32
                    // and Convert.ToBoolean throw on DBNull, so Country and Active must hold
                    // values.
                    OEndUser.EndUserAddress = Convert.ToString(dt.Rows[0]["CustomerAddress"]);
                    OEndUser.EndUserName = Convert.ToString(dt.Rows[0]["Customer"]);
                    OEndUser.EndUserPhone = Convert.ToString(dt.Rows[0]["CustomerPhone"]);
                    OEndUser.EndUserEmail = Convert.ToString(dt.Rows[0]["CustomerEmail"]);
                    OEndUser.Pincode = Convert.ToString(dt.Rows[0]["Pincode"]);
                    OEndUser.VATNo = Convert.ToString(dt.Rows[0]["VATNo"]);
                    OEndUser.City = Convert.ToString(dt.Rows[0]["City"]);
                    OEndUser.Country = Convert.ToInt32(dt.Rows[0]["Country"]);
                    OEndUser.isActiveEndUser = Convert.ToBoolean(dt.Rows[0]["Active"]);
                    OEndUser.Save();
                    RadMessageBox.Show("Customer details copied successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    AddMode = false;
                    // Reset, the rebind and the explicit clears return the form to the idle
                    // layout; unchecking the copy box below also fires its toggle handler, which
                    // enables Add and the end-user list.
                    Reset();
                    BindEndUser();
                    radTxtName.Text = string.Empty;
                    radTxtAddress.Text = string.Empty;
                    radtxtEmail.Text = string.Empty;
                    radTxtphone.Text = string.Empty;
                    radddlEndUser.Text = string.Empty;
                    radtxtPincode.Text = string.Empty;
                    radtxtVatno.Text = string.Empty;
                    radtxtCity.Text = string.Empty;
                    csddCountry.SelectedIndex = -1;
                    checkIsActive.Checked = true;
                    radTxtAddress.Enabled = false;
                    radtxtEmail.Enabled = false;
                    radddlEndUser.Enabled = true;
                    radTxtName.Enabled = false;
                    radTxtphone.Enabled = false;
                    radtxtPincode.Enabled = false;
                    radtxtVatno.Enabled = false;
                    radtxtCity.Enabled = false;
                    csddCountry.Enabled = false;
                    checkIsActive.Enabled = false;
                    radTxtAddress.ReadOnly = true;
                    radTxtphone.ReadOnly = true;
                    radtxtEmail.ReadOnly = true;
                    radtxtPincode.ReadOnly = true;
                    radtxtVatno.ReadOnly = true;
                    radtxtCity.ReadOnly = true;
                    csddCountry.SelectedIndex = -1;
                    btnAdd.Enabled = true;
                    btnModify.Enabled = false;
                    btnDelete.Enabled = false;
                    btnSave.Enabled = false;
                    btnClear.Enabled = false;
                    btnCancel.Enabled = false;
                    btnClose.Enabled = true;
                    CheckCopyFromCust.Checked = false;
                    radddlCustomer.SelectedValue = 0;
                    
                    if (isSave)
                    {
                        isclose = true;
                        this.Close();
                    }
                }
                else
                {
                    // The customer's name already exists as an end user: nothing is saved, and the
                    // form leaves copy mode.
                    RadMessageBox.Show("Customer already present in End User. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    btnAdd.Enabled = true;
                    btnModify.Enabled = false;
                    btnDelete.Enabled = false;
                    btnSave.Enabled = false;
                    btnClear.Enabled = false;
                    btnCancel.Enabled = false;
                    btnClose.Enabled = true;
                    CheckCopyFromCust.Checked = false;
                    radddlCustomer.SelectedValue = 0;
                }
            }
        }

        /// <summary>
        /// Uses the same placeholder scheme as BindEndUser, a row with CustomerID 0 at index 0 that
        /// the customer handlers treat as no choice. Its selection handler stays attached during
        /// binding, but it ignores index 0.
        /// </summary>
        private void BindCustomer()
        {
            DataTable dt = CommonBL.CustomerDetails();

            DataRow dr = dt.NewRow();
            dr["Customer"] = "---Select---";
            dr["CustomerID"] = 0;
            dt.Rows.InsertAt(dr, 0);
            radddlCustomer.ValueMember = "CustomerID";
            radddlCustomer.DisplayMember = "Customer";
            radddlCustomer.DataSource = dt;
            radddlCustomer.SelectedValue = 0;
        }

        #endregion

        /// <summary>
        /// City, VAT and pincode changes set IsModified the same way the name, phone and email
        /// boxes do.
        /// </summary>
        private void radtxtCity_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtVatno_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtPincode_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Changing the country counts as an edit, as typing in the text boxes does.
        /// </summary>
        private void csddCountry_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            csddCountry.AccessibilityRequested = false;
            IsModified = true;
        }

        /// <summary>
        /// Shows the chosen customer's stored details in the end-user fields, reading row 0 of the
        /// same lookup that btnAddCust_Click uses. This only fills the controls; btnAddCust_Click
        /// reads the customer again instead of saving what is shown. Filling the fields raises
        /// their TextChanged handlers, so IsModified becomes true and a close prompt can follow.
        /// </summary>
        private void radddlCustomer_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (radddlCustomer.SelectedIndex != -1 && radddlCustomer.SelectedIndex != 0)
            {
                int CustomerId = Convert.ToInt32(radddlCustomer.SelectedValue);
                DataTable dt = CommonBL.GetCustomerDetailsForCopy(CustomerId);
                radTxtAddress.Text = Convert.ToString(dt.Rows[0]["CustomerAddress"]);
                radTxtName.Text = Convert.ToString(dt.Rows[0]["Customer"]);
                radTxtphone.Text = Convert.ToString(dt.Rows[0]["CustomerPhone"]);
                radtxtEmail.Text = Convert.ToString(dt.Rows[0]["CustomerEmail"]);
                radtxtPincode.Text = Convert.ToString(dt.Rows[0]["Pincode"]);
                radtxtVatno.Text = Convert.ToString(dt.Rows[0]["VATNo"]);
                radtxtCity.Text = Convert.ToString(dt.Rows[0]["City"]);
                csddCountry.SelectedValue = Convert.ToInt32(dt.Rows[0]["Country"]);
                checkIsActive.Checked = Convert.ToBoolean(dt.Rows[0]["Active"]);
            }
        }
    }
}
