/*
 * Provides a modal dialog for adding, editing, deactivating and deleting representatives. A
 * drop-down is filled from CommonBL with a placeholder row first, and choosing an item loads that
 * record through RepresentativeBL into read-only text boxes. The Add and Modify buttons unlock the
 * fields and set one of two mode flags. SaveData reads those flags to validate and write the
 * record, then rebinds the list and returns the buttons to their idle state. Any TextChanged on
 * the four text boxes sets IsModified, and both close paths use it to decide whether to offer a
 * save; isclose keeps them from prompting twice. Closing also refreshes the representative
 * drop-down of every ModifyProject document open in the main window's dock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using AL.Common;
using Shared;
using BL;
using BL.CPQ;
namespace AL.CPQ.Forms
{
    /// <summary>
    /// Derives from ModalForm; InitializeComponent at the end of the class builds its controls and
    /// wires every handler below.
    /// </summary>
    public class Representative : ModalForm
    {
        #region --Class Members--
        public BL.Common.BaseBL BaseBL;
        public CommonShared.FormMode FormMode = CommonShared.FormMode.Add;
        /// <summary>
        /// True from Add until an add succeeds; the close paths read it after SaveData to tell a
        /// refused add from a finished one.
        /// </summary>
        private bool AddMode = false;
        /// <summary>
        /// Set by Modify and cleared only by Add. The close paths pair it with a real selection,
        /// because a successful modify resets the list to the placeholder.
        /// </summary>
        private bool ModifyMode = false;
        /// <summary>
        /// Set by TextChanged on any of the four text boxes, and cleared by Load, by each selection
        /// change and by Delete; the save prompt on closing appears only while it is true.
        /// </summary>
        private bool IsModified = false;
        public bool isClosing = false;
        /// <summary>
        /// When true, both close paths skip the save prompt. rbtnClose_Click sets it before calling
        /// Close, and SaveData sets it back to false when a mode's branch runs to its end.
        /// </summary>
        bool isclose = false;
        /// <summary>
        /// When true, a successful save in either mode closes the form straight away; SaveData
        /// clears it after each finished branch.
        /// </summary>
        bool isSave = false;
        #endregion

        #region --Constructor--
        /// <summary>
        /// Only builds the controls; Load, not the constructor, sets the starting state of the
        /// fields and buttons.
        /// </summary>
        public Representative()
        {
            InitializeComponent();
        }

        #endregion
        #region --Form Events--
        /// <summary>
        /// Every field starts read-only and disabled, and only Add and Close are usable until a
        /// representative is picked or Add is pressed.
        /// </summary>
        private void Representative_Load(object sender, EventArgs e)
        {
            // ReadOnly and Enabled are both set. The selection handler sets ReadOnly to true
            // again, while Add and Modify turn both back on.
            radtxtName.ReadOnly = true;
            radtxtEmail.ReadOnly = true;
            radtxtAddress.ReadOnly = true;
            radtxtRepPhone.ReadOnly = true;
            // Cleared before binding. The placeholder selection then fills the boxes, and its
            // handler clears the flag again after those TextChanged events.
            IsModified = false;
            // Binding sets the selection to the placeholder, which raises SelectedIndexChanged and
            // clears the fields.
            BindRepresentative();

            // These run after the bind so they override whatever the selection handler left
            // enabled.
            this.btnAdd.Enabled = true;
            this.btnModify.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnClear.Enabled = false;
            this.btnClose.Enabled = true;
            this.radtxtName.Enabled = false;
            this.radtxtAddress.Enabled = false;
           this.radtxtEmail.Enabled = false;
            this.radtxtRepPhone.Enabled = false;
            this.chkIsActive.Enabled = false;
            // The box shows as checked at start even though the placeholder selection has just
            // unchecked it.
            chkIsActive.Checked = true;
        }
        /// <summary>
        /// Loads all representatives into the drop-down with a "---Select---" row of ID 0 at index
        /// 0. Every "SelectedIndex != 0" check in this form relies on that row being first.
        /// </summary>
        private void BindRepresentative()
        {
            // The returned table must have RepresentativeName and RepresentativeID columns, or the
            // column assignments below throw.
            DataTable dt = CommonBL.RepresentativeDetails();
            DataRow dr = dt.NewRow();
            dr["RepresentativeName"] = "---Select---";
            dr["RepresentativeID"] = 0;
            // InsertAt places the new row first in the table's row collection, so it is the first
            // item the drop-down shows.
            dt.Rows.InsertAt(dr, 0);
            // Setting the members before DataSource makes SelectedValue give the RepresentativeID
            // and Text give the name.
            radddlRep.ValueMember = "RepresentativeID";
            radddlRep.DisplayMember = "RepresentativeName";
            radddlRep.DataSource = dt;
            // Selecting value 0 picks the placeholder row, so no real representative is selected
            // after a rebind.
            radddlRep.SelectedValue = 0;
        }
       
        /// <summary>
        /// Offers to save unsaved edits only when a name is entered, then refreshes the
        /// representative drop-down of every open ModifyProject document before closing.
        /// </summary>
        private void rbtnClose_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // The prompt needs three things: unsaved edits, no earlier close, and a non-empty
            // name. Without any one of them, control falls straight through to the refresh and
            // Close below.
            if (IsModified)
            {
                if (isclose == false)
                {
                    if (radtxtName.Text != string.Empty)
                    {
                        result = RadMessageBox.Show("Do you want to save your data ?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // A successful save clears AddMode and leaves the placeholder
                            // selected, so the check that follows tells success apart from a
                            // refusal.
                            this.SaveData();
                            // A refused add keeps AddMode, a refused modify keeps its selection;
                            // either way the form stays open.
                            if (AddMode || (ModifyMode && radddlRep.SelectedIndex > 0))
                            {
                                return;
                            }
                        }
                        else if (result == DialogResult.No)
                        {
                            // After No the form closes without saving, and isclose keeps
                            // FormClosing from asking again. Control then continues into the
                            // refresh below.
                            isclose = true;
                            this.Close();
                        }
                    }
                }
            }
            // Setting isclose first stops Representative_FormClosing from asking a second time
            // when Close raises it.
            isclose = true;
            Form mainForm;
            // This expects a form named "MainForm" that holds a RadDock named "radDock1"; the cast
            // and the lookups assume both exist.
            mainForm = Application.OpenForms["MainForm"];
            RadDock radDock = (RadDock)mainForm.Controls["radDock1"];
            // Only document windows are visited; tool windows in the dock are skipped.
            foreach (DockWindow dockWindow in radDock.DockWindows.DocumentWindows)
            {
                if (dockWindow.Content is ModifyProject)
                {
                    ModifyProject modfiyprojfrm = (ModifyProject)dockWindow.Content;
                    // Assigning the current value back makes each project screen re-select its
                    // representative after changes made here.
                    int test = Convert.ToInt32(modfiyprojfrm.radddlRepName.SelectedValue);
                    modfiyprojfrm.radddlRepName.SelectedValue = test;

                }
            }
            this.Close();
        }
        private void radbtnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }
        /// <summary>
        /// Clears the detail fields and returns the drop-down to the placeholder. The selection
        /// change also fires SelectedIndexChanged, which clears the fields and turns off Modify and
        /// Delete.
        /// </summary>
        private void Reset()
        {
            radtxtAddress.Text = string.Empty;
            radtxtEmail.Text = string.Empty;
            radtxtName.Text = string.Empty;
            radtxtRepPhone.Text = string.Empty;
            // Unchecked here; callers that want a new record to start active check the box again
            // afterwards.
            chkIsActive.Checked = false;
            radddlRep.SelectedValue = 0;
        }

        /// <summary>
        /// Unlocks the four text boxes and the checkbox with empty values. Nothing is stored until
        /// SaveData runs.
        /// </summary>
        private void radbtnAdd_Click(object sender, EventArgs e)
        {
            // Add and Modify are exclusive; SaveData branches on these two flags.
            AddMode = true;
            ModifyMode = false;
            this.btnAdd.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnSave.Enabled = true;
            this.btnClose.Enabled = true;
            this.btnClear.Enabled = true;
            this.btnCancel.Enabled = true;
            this.btnModify.Enabled = false;
            // The drop-down stays usable during Add. Picking a representative runs
            // SelectedIndexChanged, which fills the boxes and makes them read-only again while
            // AddMode stays set.
            this.radddlRep.Enabled = true;
            radtxtAddress.Enabled = true;
             radtxtEmail.Enabled = true;
            radtxtName.Enabled = true;
            radtxtRepPhone.Enabled = true;
            chkIsActive.Enabled = true;
            
            // Clearing boxes that held text raises TextChanged, so IsModified can become true
            // before the user types anything.
            radtxtAddress.Text = "";
           radtxtEmail.Text = "";
            radtxtName.Text = "";
            radtxtRepPhone.Text = "";
            radtxtName.ReadOnly = false;
            radtxtEmail.ReadOnly = false;
            radtxtAddress.ReadOnly = false;
            radtxtRepPhone.ReadOnly = false;
            // New representatives default to active.
            chkIsActive.Checked = true;
        }
       
        /// <summary>
        /// All validation and state changes happen inside SaveData; this handler only forwards the
        /// click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
             SaveData();
        }
        /// <summary>
        /// Saves the form in whichever mode is current. Add mode rejects a blank trimmed name, and
        /// it rejects a name or e-mail that already exists. Modify mode needs a real selection and
        /// a non-blank name. Any rejection returns early and leaves the buttons as they were so the
        /// user can correct the input.
        /// </summary>
        public void SaveData()
        {

            #region --Representative Details--
            // Add and Modify are tested one after the other rather than as else-if. Add clears
            // ModifyMode and Modify clears AddMode, so at most one branch acts per call.
            if (AddMode)
            {
                if (radtxtName.Text.Trim() != string.Empty)
                {
                    // ID 0 marks a new record.
                    RepresentativeBL objrep = new RepresentativeBL(CommonShared.FormMode.Add, 0);
                    // existname receives the name-plus-e-mail lookup and existtname the name-only
                    // one. The code treats any nonzero result as a match.
                    int existname = 0;
                    int existtname = 0;
                    // Three lookups run on trimmed input: name alone, name together with e-mail,
                    // and e-mail alone. All three must return 0 before anything is saved.
                    existtname=CommonBL.RepresentativeExistOrNot_Name(radtxtName.Text.Trim());
                    existname = CommonBL.RepresentativeExistOrNot(radtxtName.Text.Trim(),0,radtxtEmail.Text.Trim());
                    int existemail;
                    existemail = CommonBL.RepresentativeExistOrNot_ByMail(radtxtEmail.Text.Trim(), 0);
                    if ((existname == 0) && (existemail == 0) && (existtname==0))
                    {
                        objrep.RepresentativeAddress = radtxtAddress.Text.Trim();
                        objrep.RepresentativeEmail = radtxtEmail.Text.Trim();
                        objrep.RepresentativeName = radtxtName.Text.Trim();
                        objrep.RepresentativePhone = radtxtRepPhone.Text.Trim();
                        objrep.IsActive = chkIsActive.Checked;
                        objrep.Save();
                        RadMessageBox.Show("Representative details saved successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // Clearing AddMode here is what rbtnClose_Click and
                        // Representative_FormClosing read as a successful add.
                        AddMode = false;
                        // Reset runs before the rebind so the placeholder is the selection that
                        // the refreshed list keeps.
                        Reset();
                       
                        BindRepresentative();
                        radtxtName.Text = string.Empty;
                        radtxtEmail.Text = string.Empty;
                        radtxtAddress.Text = string.Empty;
                        radtxtRepPhone.Text = string.Empty;
                       radddlRep.Text = string.Empty;
                       radtxtAddress.Enabled = false;
                        radtxtEmail.Enabled = false;
                        radtxtName.Enabled = false;
                        radtxtRepPhone.Enabled = false;

                        // isSave closes the form straight after a successful save.
                        if (isSave)
                        {
                            isclose = true;
                            this.Close();
                        }
                    }
                    else
                    {
                        // The combined message appears only when all three lookups find a match.
                        // Otherwise the e-mail clash is reported before the name clash, and only
                        // the first clash found is reported.
                        if ((existname != 0) && (existemail != 0) && (existtname!=0))
                        {
                            RadMessageBox.Show("Representative Name and Email already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            // Both boxes are emptied so the user re-enters them; AddMode stays
                            // true, so Save can be pressed again.
                            radtxtName.Text = "";
                             radtxtEmail.Text = "";
                            return;
                        }
                        else
                        {
                            // Example: suppose existemail is 1, existtname is 1 and existname is
                            // 0. The combined test fails, the e-mail message is shown and the
                            // method returns, so the name clash is not reported.
                            if (existemail != 0)
                            {
                                RadMessageBox.Show("Representative  Email already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                radtxtEmail.Text = "";
                                return;
                            }
                            if (existtname != 0)
                            {
                                RadMessageBox.Show("Representative Name already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                radtxtName.Text = "";
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // The name is trimmed first, so a name of only spaces, such as "   ", counts
                    // as blank and is refused here.
                    RadMessageBox.Show("* Required fields are mandatory.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                // Reached after a successful add. It is also reached when only the
                // name-plus-e-mail lookup matched, since no branch above returns then; in that
                // case no message is shown and AddMode stays true.
                radddlRep.SelectedValue = 0;
                isSave = false;

                isclose = false;
            }

            // When no real item is selected, this branch skips validation with no message and goes
            // straight to clearing isSave and isclose, then to the idle button state.
            if (ModifyMode)
            {
                // Index 0 is the placeholder row and -1 means no selection, so neither one can be
                // modified.
                if (radddlRep.SelectedIndex != -1 && radddlRep.SelectedIndex != 0)
                {
                    // Unlike Add, this check does not trim, so a name made only of spaces passes
                    // it.
                    if (radtxtName.Text != string.Empty)
                    {
                        if (radddlRep.SelectedIndex != -1 && radddlRep.SelectedIndex != 0)
                        {
                            // Constructing with Modify and the selected ID loads that record, as
                            // setdatatogrid also relies on; the assignments below then overwrite
                            // its fields.
                            RepresentativeBL objrep = new RepresentativeBL(CommonShared.FormMode.Modify, Convert.ToInt32(radddlRep.SelectedValue));
                            int existname = 0;

                            // The record's own ID is passed in so that keeping an unchanged name
                            // does not count as a duplicate. In this mode only the name is
                            // checked.
                            existname=CommonBL.RepresentativeExistOrNot(radtxtName.Text.Trim(),Convert.ToInt32(objrep.RepresentativeID));

                            // Example: renaming record 7 to a name already held by record 3 gives
                            // a nonzero result and is refused. Keeping record 7's own name gives 0
                            // and saves.
                            if (existname == 0)
                            {
                                // The values are stored as typed, without trimming.
                                objrep.RepresentativeAddress = radtxtAddress.Text;
                                 objrep.RepresentativeEmail = radtxtEmail.Text;
                                objrep.RepresentativeName = radtxtName.Text;
                                objrep.RepresentativePhone = radtxtRepPhone.Text;
                                objrep.IsActive = chkIsActive.Checked;
                                objrep.Save();
                                RadMessageBox.Show("Representative details saved successfully. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                // Reset followed by the rebind leaves the placeholder selected,
                                // and the close paths read that as a finished modify.
                                Reset();
                              
                                BindRepresentative();
                                if (isSave)
                                {
                                    isclose = true;
                                    this.Close();
                                }
                                isSave = false;
                               
                            }
                            else
                            {
                                // The form stays in Modify mode with its buttons unchanged, so the
                                // name can be corrected and saved again.
                                RadMessageBox.Show("Representative name already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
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
                }
                isSave = false;

                isclose = false;
            }
          
            // Both modes end here with the fields locked and the buttons returned to the same idle
            // state that Load sets.
            radtxtAddress.ReadOnly = true;
            radtxtRepPhone.ReadOnly = true;
            radtxtAddress.Enabled = false;
             radtxtEmail.Enabled = false;
            radtxtName.Enabled = false;
            radtxtRepPhone.Enabled = false;
    
            this.btnAdd.Enabled = true;
            this.btnModify.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnClear.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnClose.Enabled = true;

            
            #endregion

           
        }
       

        /// <summary>
        /// A representative found in any project is only marked inactive. One that no project uses
        /// is deleted outright, after a confirmation when the active profile asks for one.
        /// </summary>
        private void radbtnDelete_Click(object sender, EventArgs e)
        {
           
            // Buttons are set to the browsing state first, so they change even when the
            // placeholder is selected and nothing is deleted.
            this.btnAdd.Enabled = true;
            this.btnModify.Enabled = true;
            this.btnDelete.Enabled = true;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnClear.Enabled = false;
            this.btnClose.Enabled = true;
            this.radddlRep.Enabled = true;
            // With the placeholder or no selection, nothing is removed; only the buttons and
            // IsModified change.
            if (radddlRep.SelectedIndex != -1 && radddlRep.SelectedIndex != 0)
            {
                // 0 is the inactive value passed to Updaterepinfo.
                int isactive = 0;
                int selectedid = Convert.ToInt32(radddlRep.SelectedValue);
                // The drop-down's Text is the display name of the selected row.
                string repname = radddlRep.Text;
                // Project usage is looked up by the displayed name, not by ID.
                DataTable dt = CommonBL.GetRepFromProjects(repname);
                // Built before the usage check but used only on the delete paths, where Delete
                // removes the loaded record.
                RepresentativeBL objrep = new RepresentativeBL(CommonShared.FormMode.Modify, Convert.ToInt32(radddlRep.SelectedValue));
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                       DialogResult  deletemessge= RadMessageBox.Show(repname.ToString() + " is used in Project so, unable to delete it. It will be marked as inactive.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Question);
                      
                        // Deactivation runs only when the message box returns OK.
                        if (deletemessge == DialogResult.OK)
                        {
                            // The record stays in the list with its active value set to 0; Reset
                            // then returns the drop-down to the placeholder.
                            CommonBL.Updaterepinfo(isactive, selectedid);
                            Reset();
                        }
                        
                    }
                    else
                    {
                        if (CommonBL.ActiveProfile.ConfirmOnDeletion)
                        {
                            DialogResult result = RadMessageBox.Show("Do you want to delete ? ", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                // The record is deleted from the store first; its table row is
                                // removed only after that call returns.
                                objrep.Delete();
                                // The removed item's row is deleted from the bound table, so the
                                // list stays in step without a reload.
                                ((DataRowView)radddlRep.SelectedItem.DataBoundItem).Row.Delete();
                                RadMessageBox.Show("Representative details deleted successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                // After the removal the selection moves to another item, and this
                                // fills the fields from it when that item is a real
                                // representative.
                                setdatatogrid();
                            }
                        }
                        else
                        {
                            // When the active profile does not ask for confirmation, the same
                            // delete steps run at once.
                            objrep.Delete();
                            ((DataRowView)radddlRep.SelectedItem.DataBoundItem).Row.Delete();
                            RadMessageBox.Show("Representative details deleted successfully.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            setdatatogrid();
                        }
                    }
                    // A count of 1 means only the placeholder row is left, so the list is reset
                    // and reloaded from the store.
                    if (radddlRep.Items.Count == 1)
                    {
                        Reset();
                        BindRepresentative();
                    }
                    
                }
           }

           // Delete and deactivate write straight to the store, so no unsaved edits remain.
           IsModified = false;

        }
        /// <summary>
        /// Checks the e-mail when focus leaves the box. A blank value is allowed. An invalid value
        /// is cleared and focus goes back to the box.
        /// </summary>
        private void radtxtEmail_Leave(object sender, EventArgs e)
        {
            if (radtxtEmail.Text.Trim() != string.Empty)
            {
                Regex objRegEmail = new Regex(@"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");
                if (!objRegEmail.IsMatch(radtxtEmail.Text.Trim()))
                {
                    RadMessageBox.Show("This is not a valid email address. Please enter valid email address to continue.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    this.radtxtEmail.Text = string.Empty;
                    // Focus returns to the now empty box, and a later Leave with it still empty
                    // passes the check.
                    this.radtxtEmail.Focus();
                }
            }
        }
        /// <summary>
        /// Refills the detail fields from the store for the current real selection; the placeholder
        /// leaves them untouched.
        /// </summary>
        public void setdatatogrid()
        {
            if (radddlRep.SelectedIndex != -1 && radddlRep.SelectedIndex != 0)
            {
                // Reads the record again from the store through RepresentativeBL rather than from
                // the drop-down's bound row.
                RepresentativeBL objproject = new RepresentativeBL(CommonShared.FormMode.Modify, Convert.ToInt32(radddlRep.SelectedValue));
                radtxtAddress.Text = objproject.RepresentativeAddress;
                radtxtEmail.Text = objproject.RepresentativeEmail;
                radtxtName.Text = objproject.RepresentativeName;
                radtxtRepPhone.Text = objproject.RepresentativePhone;
                chkIsActive.Checked = objproject.IsActive;
            }
            this.radddlRep.AccessibilityRequested = false;
        }

        /// <summary>
        /// Shows the chosen representative read-only, or blank fields for the placeholder. Filling
        /// the boxes raises TextChanged, so IsModified is cleared afterwards and a simple selection
        /// does not count as an edit.
        /// </summary>
        private void radddlRep_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (radddlRep.SelectedIndex != -1 && radddlRep.SelectedIndex != 0)
            {
                RepresentativeBL objrep = new RepresentativeBL(CommonShared.FormMode.Modify, Convert.ToInt32(radddlRep.SelectedValue));
                objrep.CustomerName = radtxtName.Text;
                radtxtAddress.Text = objrep.RepresentativeAddress;
                radtxtEmail.Text = objrep.RepresentativeEmail;
                radtxtName.Text = objrep.RepresentativeName;
                radtxtRepPhone.Text = objrep.RepresentativePhone;
                chkIsActive.Checked = objrep.IsActive;
            }
            else if (radddlRep.SelectedIndex == 0)
            {
                radtxtAddress.Text = string.Empty;
                radtxtEmail.Text = string.Empty;
                radtxtName.Text = string.Empty;
                radtxtRepPhone.Text = string.Empty;
                chkIsActive.Checked = false;

            }
            this.radddlRep.AccessibilityRequested = false;
            IsModified = false;

            // Both buttons are enabled first in every case and then turned off below for the
            // placeholder; with index -1 they stay enabled.
            btnModify.Enabled = true;
            btnDelete.Enabled = true;
            btnClear.Enabled = false;
            radtxtName.ReadOnly = true;
            radtxtEmail.ReadOnly = true;
            radtxtAddress.ReadOnly = true;
            radtxtRepPhone.ReadOnly = true;
            // The checkbox is locked on every selection change, even during Add or Modify, while
            // the text boxes stay enabled but become read-only.
            chkIsActive.Enabled = false;
            // Modify and Delete stay available only for a real representative.
            if (radddlRep.SelectedIndex == 0)
            {
                btnModify.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to the phone box's KeyPress, but with an empty body it never sets Handled, so
        /// every key reaches the box.
        /// </summary>
        private void radtxtRepPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Unlocks the fields for the record currently shown. It does not reload them, so they keep
        /// whatever the selection handler last loaded.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            
            AddMode = false;
            ModifyMode = true;
            this.btnAdd.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnModify.Enabled = false;
            this.btnSave.Enabled = true;
            this.btnClose.Enabled = true;
            this.btnClear.Enabled = true;
            this.btnCancel.Enabled = true;
            this.radtxtName.ReadOnly = false;
            this.radtxtEmail.ReadOnly = false;
            this.radtxtAddress.ReadOnly = false;
            this.radtxtRepPhone.ReadOnly = false;
            this.radtxtName.Enabled = true;
            this.radtxtRepPhone.Enabled = true;
            this.radtxtEmail.Enabled = true;
            this.radtxtAddress.Enabled = true;
          
            this.radddlRep.Enabled = true;
            this.chkIsActive.Enabled = true;
        }

        /// <summary>
        /// Any edit to the four text fields marks the form as having unsaved changes, and the close
        /// prompts check this.
        /// </summary>
        private void radtxtName_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtEmail_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtRepPhone_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        private void radtxtAddress_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// The drop-down returns to the placeholder before chkIsActive is set to true, because that
        /// selection change clears the checkbox.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // AddMode and ModifyMode are left as they are; the next Add or Modify click sets them
            // again.
            this.btnAdd.Enabled = true;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnClear.Enabled = false;
            this.btnClose.Enabled = true;
           radtxtAddress.Text = "";
            radtxtEmail.Text = string.Empty;
            radtxtName.Text = string.Empty;
            radtxtRepPhone.Text = string.Empty;
            radddlRep.SelectedValue = 0;
            this.btnDelete.Enabled = false;
            this.btnModify.Enabled = false;
            this.radtxtAddress.Enabled = false;
            this.radtxtEmail.Enabled = false;
            this.radtxtName.Enabled = false;
            this.radtxtRepPhone.Enabled = false;
            this.chkIsActive.Enabled = false;
            chkIsActive.Checked = true;
        }

        /// <summary>
        /// Clears only the detail fields. The current selection and the Add or Modify mode stay as
        /// they are.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            
            this.btnClose.Enabled = true;
            this.btnClear.Enabled = true;
            this.radtxtName.Text = string.Empty;
            this.radtxtEmail.Text = string.Empty;
            this.radtxtAddress.Text = string.Empty;
            this.radtxtRepPhone.Text = string.Empty;
            // The box is checked whatever the current mode, matching the default that Add gives a
            // new record.
            chkIsActive.Checked = true;
           
        }

        /// <summary>
        /// Also runs when rbtnClose_Click calls Close. isclose is true in that case, so the user is
        /// not prompted twice.
        /// </summary>
        private void Representative_FormClosing(object sender, FormClosingEventArgs e)
        {
                        DialogResult result;
            if (IsModified)
            {
                if (isclose == false)
                {
                    if (radtxtName.Text != string.Empty)
                    {
                        result = RadMessageBox.Show("Do you want to save your data ?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Cancel is set to true while saving and stays set when the save is
                            // refused, as in rbtnClose_Click.
                            e.Cancel = true;
                            this.SaveData();
                            // Example: after a successful modify the selection is the placeholder,
                            // at index 0, so Cancel becomes false and the form closes.
                            e.Cancel = AddMode || (ModifyMode && radddlRep.SelectedIndex > 0);
                        }
                    }
                    else
                    {
                        // With an empty name the close goes ahead without a prompt.
                        e.Cancel = false;
                    }
                }
            }
            // Each open ModifyProject reloads its representative list so that it shows additions,
            // edits and deletions made here.
            Form mainForm;
            mainForm = Application.OpenForms["MainForm"];
            RadDock radDock = (RadDock)mainForm.Controls["radDock1"];
            // This refresh also runs when Cancel was set and the form stays open.
            foreach (DockWindow dockWindow in radDock.DockWindows.DocumentWindows)
            {
                if (dockWindow.Content is ModifyProject)
                {
                    ModifyProject modfiyprojfrm = (ModifyProject)dockWindow.Content;
                    int test = Convert.ToInt32(modfiyprojfrm.radddlRepName.SelectedValue);
                    modfiyprojfrm.radddlRepName.SelectedValue = test;

                    // yy first takes the drop-down's text, but it is overwritten with the
                    // project's stored name before it is used.
                    string yy = string.Empty;
                    yy = modfiyprojfrm.radddlRepName.Text.ToString();
                    // The list is rebound before the name is reapplied, so the text assigned below
                    // is matched against the refreshed items.
                    modfiyprojfrm.BindRepresentative();
                    // The project's stored representative name is reapplied after the rebind. If
                    // that name is no longer in the list, the text is empty and the first row is
                    // selected instead.
                    yy = modfiyprojfrm.ProjectBL.RepresentativeName;
                    modfiyprojfrm.representativeName();
                    modfiyprojfrm.radddlRepName.Text = yy;
                    if (modfiyprojfrm.radddlRepName.Text == "")
                    {
                        modfiyprojfrm.radddlRepName.SelectedIndex = 0;
                    }
                }
            }
        }
        #endregion
        #region --Windows Form Designer generated code--

        /// <summary>
        /// Holds components that Dispose releases; InitializeComponent adds none to it, so it stays
        /// null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the container covers only the non-control components; the child controls are
        /// released by the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their layout and hooks each handler, including Load and
        /// FormClosing, so a renamed handler must be changed here too. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so layout runs once at the end. Text limits
        /// are 50 characters for name, e-mail and phone, and 250 for the multiline address.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Representative));
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radtxtAddress = new Telerik.WinControls.UI.RadTextBox();
            this.chkIsActive = new Telerik.WinControls.UI.RadCheckBox();
            this.radlblcustomerAst = new Telerik.WinControls.UI.RadLabel();
            this.radlblemailAst = new Telerik.WinControls.UI.RadLabel();
            this.radlblAddress = new Telerik.WinControls.UI.RadLabel();
            this.radtxtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radlblEmail = new Telerik.WinControls.UI.RadLabel();
            this.radtxtRepPhone = new Telerik.WinControls.UI.RadTextBox();
            this.radlblPhone = new Telerik.WinControls.UI.RadLabel();
            this.radtxtName = new Telerik.WinControls.UI.RadTextBox();
            this.radlblName = new Telerik.WinControls.UI.RadLabel();
            this.radddlRep = new Telerik.WinControls.UI.RadDropDownList();
            this.radlblCustRep = new Telerik.WinControls.UI.RadLabel();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnModify = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnClear = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblcustomerAst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblemailAst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtRepPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblCustRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radtxtAddress);
            this.radGroupBox2.Controls.Add(this.chkIsActive);
            this.radGroupBox2.Controls.Add(this.radlblcustomerAst);
            this.radGroupBox2.Controls.Add(this.radlblemailAst);
            this.radGroupBox2.Controls.Add(this.radlblAddress);
            this.radGroupBox2.Controls.Add(this.radtxtEmail);
            this.radGroupBox2.Controls.Add(this.radlblEmail);
            this.radGroupBox2.Controls.Add(this.radtxtRepPhone);
            this.radGroupBox2.Controls.Add(this.radlblPhone);
            this.radGroupBox2.Controls.Add(this.radtxtName);
            this.radGroupBox2.Controls.Add(this.radlblName);
            this.radGroupBox2.HeaderText = "Representative Details";
            this.radGroupBox2.Location = new System.Drawing.Point(63, 49);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(435, 179);
            this.radGroupBox2.TabIndex = 74;
            this.radGroupBox2.Text = "Representative Details";

            this.radtxtAddress.AcceptsReturn = true;
            this.radtxtAddress.AutoSize = false;
            this.radtxtAddress.Location = new System.Drawing.Point(185, 111);
            this.radtxtAddress.MaxLength = 250;
            this.radtxtAddress.Multiline = true;
            this.radtxtAddress.Name = "radtxtAddress";
            this.radtxtAddress.Size = new System.Drawing.Size(214, 42);
            this.radtxtAddress.TabIndex = 33;

            this.chkIsActive.Location = new System.Drawing.Point(185, 156);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(51, 18);
            this.chkIsActive.TabIndex = 83;
            this.chkIsActive.Text = "Active";
            this.chkIsActive.ToggleState = ToggleState.On;

            this.radlblcustomerAst.ForeColor = System.Drawing.Color.Red;
            this.radlblcustomerAst.Location = new System.Drawing.Point(171, 30);
            this.radlblcustomerAst.Name = "radlblcustomerAst";
            this.radlblcustomerAst.Size = new System.Drawing.Size(11, 18);
            this.radlblcustomerAst.TabIndex = 30;
            this.radlblcustomerAst.Text = "*";

            this.radlblemailAst.ForeColor = System.Drawing.Color.Red;
            this.radlblemailAst.Location = new System.Drawing.Point(171, 56);
            this.radlblemailAst.Name = "radlblemailAst";
            this.radlblemailAst.Size = new System.Drawing.Size(2, 2);
            this.radlblemailAst.TabIndex = 29;

            this.radlblAddress.Location = new System.Drawing.Point(53, 111);
            this.radlblAddress.Name = "radlblAddress";
            this.radlblAddress.Size = new System.Drawing.Size(46, 18);
            this.radlblAddress.TabIndex = 31;
            this.radlblAddress.Text = "Address";

            this.radtxtEmail.Location = new System.Drawing.Point(185, 59);
            this.radtxtEmail.MaxLength = 50;
            this.radtxtEmail.Name = "radtxtEmail";
            this.radtxtEmail.Size = new System.Drawing.Size(214, 20);
            this.radtxtEmail.TabIndex = 31;
            this.radtxtEmail.TextChanged += new System.EventHandler(this.radtxtEmail_TextChanged);
            this.radtxtEmail.Leave += new System.EventHandler(this.radtxtEmail_Leave);

            this.radlblEmail.Location = new System.Drawing.Point(53, 59);
            this.radlblEmail.Name = "radlblEmail";
            this.radlblEmail.Size = new System.Drawing.Size(33, 18);
            this.radlblEmail.TabIndex = 29;
            this.radlblEmail.Text = "Email";

            this.radtxtRepPhone.Location = new System.Drawing.Point(185, 85);
            this.radtxtRepPhone.MaxLength = 50;
            this.radtxtRepPhone.Name = "radtxtRepPhone";
            this.radtxtRepPhone.Size = new System.Drawing.Size(214, 20);
            this.radtxtRepPhone.TabIndex = 32;
            this.radtxtRepPhone.TextChanged += new System.EventHandler(this.radtxtRepPhone_TextChanged);
            this.radtxtRepPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radtxtRepPhone_KeyPress);

            this.radlblPhone.Location = new System.Drawing.Point(53, 85);
            this.radlblPhone.Name = "radlblPhone";
            this.radlblPhone.Size = new System.Drawing.Size(38, 18);
            this.radlblPhone.TabIndex = 27;
            this.radlblPhone.Text = "Phone";

            this.radtxtName.Location = new System.Drawing.Point(185, 33);
            this.radtxtName.MaxLength = 50;
            this.radtxtName.Name = "radtxtName";
            this.radtxtName.Size = new System.Drawing.Size(214, 20);
            this.radtxtName.TabIndex = 30;
            this.radtxtName.TextChanged += new System.EventHandler(this.radtxtName_TextChanged);

            this.radlblName.Location = new System.Drawing.Point(53, 33);
            this.radlblName.Name = "radlblName";
            this.radlblName.Size = new System.Drawing.Size(36, 18);
            this.radlblName.TabIndex = 25;
            this.radlblName.Text = "Name";

            this.radddlRep.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radddlRep.Location = new System.Drawing.Point(248, 12);
            this.radddlRep.Name = "radddlRep";
            this.radddlRep.Size = new System.Drawing.Size(214, 20);
            this.radddlRep.TabIndex = 76;
            this.radddlRep.SelectedIndexChanged += new PositionChangedEventHandler(this.radddlRep_SelectedIndexChanged);

            this.radlblCustRep.Location = new System.Drawing.Point(73, 12);
            this.radlblCustRep.Name = "radlblCustRep";
            this.radlblCustRep.Size = new System.Drawing.Size(120, 18);
            this.radlblCustRep.TabIndex = 75;
            this.radlblCustRep.Text = "List of Representatives";

            this.btnAdd.Location = new System.Drawing.Point(12, 254);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(62, 24);
            this.btnAdd.TabIndex = 81;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.radbtnAdd_Click);

            this.btnDelete.Location = new System.Drawing.Point(168, 254);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(58, 24);
            this.btnDelete.TabIndex = 80;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.radbtnDelete_Click);

            this.btnClose.Location = new System.Drawing.Point(500, 254);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 24);
            this.btnClose.TabIndex = 79;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.rbtnClose_Click);

            this.btnSave.Location = new System.Drawing.Point(242, 254);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 24);
            this.btnSave.TabIndex = 77;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnModify.Location = new System.Drawing.Point(90, 254);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(62, 24);
            this.btnModify.TabIndex = 82;
            this.btnModify.Text = "Modify";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);

            this.btnCancel.Location = new System.Drawing.Point(328, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 24);
            this.btnCancel.TabIndex = 78;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnClear.Location = new System.Drawing.Point(414, 254);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 24);
            this.btnClear.TabIndex = 79;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 315);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.radddlRep);
            this.Controls.Add(this.radlblCustRep);
            this.Controls.Add(this.radGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Representative";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Representative Details";
            this.ThemeName = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Representative_FormClosing);
            this.Load += new System.EventHandler(this.Representative_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblcustomerAst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblemailAst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtRepPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblCustRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radlblAddress;
        private Telerik.WinControls.UI.RadTextBox radtxtEmail;
        private Telerik.WinControls.UI.RadLabel radlblEmail;
        private Telerik.WinControls.UI.RadTextBox radtxtRepPhone;
        private Telerik.WinControls.UI.RadLabel radlblPhone;
        private Telerik.WinControls.UI.RadTextBox radtxtName;
        private Telerik.WinControls.UI.RadLabel radlblName;
        /// <summary>
        /// Set to DropDownList style, so users can only pick existing items and cannot type new
        /// text into it.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList radddlRep;
        private Telerik.WinControls.UI.RadLabel radlblCustRep;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnDelete;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadLabel radlblcustomerAst;
        private Telerik.WinControls.UI.RadLabel radlblemailAst;
        private Telerik.WinControls.UI.RadButton btnModify;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnClear;
        /// <summary>
        /// Starts with ToggleState On from the designer, before Load and the selection handler
        /// change it.
        /// </summary>
        private Telerik.WinControls.UI.RadCheckBox chkIsActive;
        private Telerik.WinControls.UI.RadTextBox radtxtAddress;

        #endregion

      
       
    }
}
