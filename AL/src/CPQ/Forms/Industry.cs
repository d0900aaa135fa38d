using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// The industry list dialog, opened from the project screen. It adds, renames, reorders,
    /// deactivates and deletes the industries that projects (and their processes) are filed under.
    /// </summary>
    public partial class Industry : AL.Common.ModalForm
    {
        /// <summary>
        /// Set by Add and cleared by Modify; SaveData runs the branch of the mode that is set.
        /// </summary>
        bool AddMode = false;
        /// <summary>
        /// Set by every edit of the name box and cleared whenever an industry is loaded into it. It
        /// decides whether closing asks to save.
        /// </summary>
        bool IsModified = false;
        bool ModifyMode = false;
        /// <summary>
        /// Set by the Close button so that the FormClosing handler it triggers does not ask to save
        /// a second time.
        /// </summary>
        bool isclose = false;
        public Industry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens with only Add and Close usable. The detail fields stay disabled until Add or
        /// Modify is pressed.
        /// </summary>
        private void Industry_Load(object sender, EventArgs e)
        {
            BindIndustry();
            IsModified = false;
            btnAdd.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = false; btnCancel.Enabled = false; btnClear.Enabled = false;
            btnClose.Enabled = true;
            radtxtIndustryName.Enabled = false; radtxtIndustryName.ReadOnly = false; chboxActive.Enabled = false;
            radTxtSeq.Enabled = false; radTxtSeq.ReadOnly = false;
        }

        /// <summary>
        /// Reloads the industry list. A "---Select---" row with ID 0 and sequence 0 is put first,
        /// so index 0 and value 0 always mean no industry is chosen.
        /// </summary>
        private void BindIndustry()
        {
            DataTable IndustryDs = BL.CPQ.CommonBL.BindIndustryDetails();
            DataRow dr = IndustryDs.NewRow();
            dr["IndustryName"] = "---Select---";
            dr["IndustryID"] = 0;
            dr["Sequence"] = 0;
            IndustryDs.Rows.InsertAt(dr, 0);
            raddlIndustry.ValueMember = "IndustryID";
            raddlIndustry.DisplayMember = "IndustryName";
            raddlIndustry.DataSource = IndustryDs;
            raddlIndustry.SelectedValue = 0;
        }

        /// <summary>
        /// Rebinds the industry list of every open project screen, keeping the industry each one
        /// shows.
        /// </summary>
        private void RefreshProjectScreens()
        {
            Form main = Application.OpenForms["MainForm"];
            if (main == null)
            {
                return;
            }
            Telerik.WinControls.UI.Docking.RadDock telerikdockmain = (Telerik.WinControls.UI.Docking.RadDock)main.Controls["radDock1"];
            if (telerikdockmain == null)
            {
                return;
            }
            foreach (Telerik.WinControls.UI.Docking.DockWindow item in telerikdockmain.DockWindows.DocumentWindows)
            {
                if ((((Telerik.WinControls.UI.Docking.HostWindow)item).Content) is ModifyProject)
                {
                    ModifyProject prj = (ModifyProject)((Telerik.WinControls.UI.Docking.HostWindow)item).Content;
                    prj.BindIndustry();
                }
            }
        }

        /// <summary>
        /// Runs on every close, including the one started by the Close button. The save prompt is
        /// skipped there because isclose is already set.
        /// </summary>
        private void Industry_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;
            if (IsModified && !isclose)
            {
                if (radtxtIndustryName.Text != string.Empty)
                {
                    result = RadMessageBox.Show("Do you want to save your data ?", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // A save refused by validation keeps the modes set and the form open.
                        SaveData();
                        e.Cancel = AddMode || ModifyMode;
                    }
                }
            }
            RefreshProjectScreens();
        }

        /// <summary>
        /// Switches to add mode with the list locked on the placeholder, and suggests the next
        /// sequence number.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddMode = true;
            ModifyMode = false;
            IsModified = false;
            btnAdd.Enabled = false; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = true; btnCancel.Enabled = true; btnClear.Enabled = true; btnClose.Enabled = true;
            raddlIndustry.SelectedValue = 0;
            raddlIndustry.Enabled = false;
            radtxtIndustryName.Text = string.Empty;
            radtxtIndustryName.Enabled = true; radtxtIndustryName.ReadOnly = false; chboxActive.Enabled = true; chboxActive.Checked = true;
            // For example, if the highest sequence is 7, the box shows 8; the user may overwrite it.
            int MaxId = BL.CPQ.CommonBL.GetMaxISequenceID();
            MaxId++;
            radTxtSeq.Text = MaxId.ToString();
            radTxtSeq.Enabled = true; radTxtSeq.ReadOnly = false;
        }

        /// <summary>
        /// Modify acts on the selected industry.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            AddMode = false;
            ModifyMode = true;
            btnAdd.Enabled = false; btnDelete.Enabled = false; btnModify.Enabled = false;
            btnSave.Enabled = true; btnCancel.Enabled = true; btnClear.Enabled = true; btnClose.Enabled = true;
            raddlIndustry.Enabled = true;
            radtxtIndustryName.Enabled = true; radtxtIndustryName.ReadOnly = false; chboxActive.Enabled = true;
            radTxtSeq.Enabled = true; radTxtSeq.ReadOnly = false;
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace.
        /// </summary>
        private void radTxtSeq_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only a real industry (index above 0) is removed. An industry that projects still use is
        /// only marked inactive instead.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (raddlIndustry.SelectedIndex != -1 && raddlIndustry.SelectedIndex != 0)
            {
                int IndustryId = Convert.ToInt32(raddlIndustry.SelectedValue);
                int SequenceID = 0;
                if (radTxtSeq.Text.Trim() != string.Empty) { SequenceID = Convert.ToInt32(radTxtSeq.Text.Trim()); }
                if (BL.CPQ.CommonBL.CheckIndustryUsed(IndustryId))
                {
                    DialogResult result = RadMessageBox.Show(raddlIndustry.Text.ToString() + "  is used in project so, unable to delete it. It will be marked as inactive. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        BL.CPQ.CommonBL.UpdateIndustryActive(0, IndustryId, SequenceID, radtxtIndustryName.Text.Trim());
                    }
                }
                else
                {
                    bool delete = true;
                    if (BL.CPQ.CommonBL.ActiveProfile.ConfirmOnDeletion)
                    {
                        delete = RadMessageBox.Show("Do you want to delete selected Industry details ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question) == DialogResult.Yes;
                    }
                    if (delete)
                    {
                        BL.CPQ.CommonBL.DeleteIndustryDtls(IndustryId);
                        RadMessageBox.Show("Selected details deleted successfully.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    }
                }
                BindIndustry();
            }
            // Whatever the outcome, the dialog returns to its idle state with the placeholder
            // selected.
            raddlIndustry.SelectedValue = 0;
            raddlIndustry.Enabled = true;
            radtxtIndustryName.Text = string.Empty; chboxActive.Checked = true;
            btnAdd.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = false; btnClear.Enabled = false; btnCancel.Enabled = false; btnClose.Enabled = true;
            IsModified = false;
            radTxtSeq.Text = string.Empty;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            AddMode = false;
            ModifyMode = false;
            btnAdd.Enabled = true;
            btnSave.Enabled = false; btnCancel.Enabled = false; btnClear.Enabled = false; btnClose.Enabled = true;
            radtxtIndustryName.Text = string.Empty;
            chboxActive.Checked = true;
            radtxtIndustryName.Enabled = false; chboxActive.Enabled = false;
            raddlIndustry.SelectedValue = 0;
            raddlIndustry.Enabled = true;
            radTxtSeq.Text = string.Empty;
            radTxtSeq.Enabled = false;
            IsModified = false;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            btnClose.Enabled = true; btnClear.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            radtxtIndustryName.Text = string.Empty;
            chboxActive.Checked = true;
            radtxtIndustryName.ReadOnly = false;
            radTxtSeq.Text = string.Empty;
            radTxtSeq.ReadOnly = false;
        }

        /// <summary>
        /// Shared by the Save button and the close prompt. An empty name stops it with a message
        /// and leaves the form as it is; a name that another industry holds is refused. On success
        /// it rebinds the list and resets the controls.
        /// </summary>
        private void SaveData()
        {
            if (!AddMode && !ModifyMode)
            {
                return;
            }
            if (radtxtIndustryName.Text.Trim() == string.Empty)
            {
                RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                return;
            }
            int SequenceID = 0;
            if (radTxtSeq.Text.Trim() != string.Empty) { SequenceID = Convert.ToInt32(radTxtSeq.Text.Trim()); }
            // -1 means no industry has this name yet.
            int NameIndustryID = BL.CPQ.CommonBL.GetIndustryIDForIndustryName(radtxtIndustryName.Text.Trim());
            if (AddMode)
            {
                if (NameIndustryID != -1)
                {
                    RadMessageBox.Show("Industry already exist !!!", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return;
                }
                // A new industry gets the next ID; if the highest ID is 12, the new one gets 13.
                int IndustryId = BL.CPQ.CommonBL.GetMaxIndustryID() + 1;
                BL.CPQ.CommonBL.SaveIndustryDtls(IndustryId, chboxActive.Checked, SequenceID, radtxtIndustryName.Text.Trim());
                RadMessageBox.Show("Industry details saved successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
            }
            else
            {
                int IndustryId = Convert.ToInt32(raddlIndustry.SelectedValue);
                if (IndustryId == 0)
                {
                    return;
                }
                if (NameIndustryID != -1 && NameIndustryID != IndustryId)
                {
                    RadMessageBox.Show("Industry already exist !!!", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return;
                }
                // The selected industry keeps its ID; its name, order and active flag are rewritten.
                BL.CPQ.CommonBL.UpdateIndustryActive(chboxActive.Checked ? 1 : 0, IndustryId, SequenceID, radtxtIndustryName.Text.Trim());
                RadMessageBox.Show("Industry details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
            }
            AddMode = false;
            ModifyMode = false;
            BindIndustry();
            radtxtIndustryName.Text = string.Empty;
            chboxActive.Checked = true;
            raddlIndustry.SelectedValue = 0;
            radtxtIndustryName.Enabled = false; raddlIndustry.Enabled = true;
            btnAdd.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = false; btnClear.Enabled = false; btnCancel.Enabled = false; btnClose.Enabled = true;
            radTxtSeq.Enabled = false; chboxActive.Enabled = false;
            radTxtSeq.Text = string.Empty;
            IsModified = false;
        }

        /// <summary>
        /// After an optional save, this marks the form as closing and closes it; the FormClosing
        /// handler then refreshes the open project screens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (IsModified && !isclose && radtxtIndustryName.Text != string.Empty)
            {
                DialogResult result = RadMessageBox.Show("Do you want to save your data ?", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SaveData();
                    // A save refused by validation keeps the modes set and the form open.
                    if (AddMode || ModifyMode)
                    {
                        return;
                    }
                }
            }
            isclose = true;
            Close();
        }

        /// <summary>
        /// Any change to the name, including ones made in code, marks the form as modified.
        /// </summary>
        private void radtxtIndustryName_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Loads the stored name, active flag and sequence of the selected industry. The
        /// placeholder returns no rows, so the fields keep their values.
        /// </summary>
        private void raddlIndustry_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (raddlIndustry.SelectedIndex > 0 && raddlIndustry.SelectedValue != null)
            {
                btnModify.Enabled = !AddMode; btnDelete.Enabled = !AddMode;
                DataTable pDt = BL.CPQ.CommonBL.GetIndustryDtls(Convert.ToInt32(raddlIndustry.SelectedValue));
                if (pDt != null && pDt.Rows.Count > 0)
                {
                    radtxtIndustryName.Text = pDt.Rows[0]["IndustryName"].ToString();
                    chboxActive.Checked = Convert.ToBoolean(pDt.Rows[0]["Active"]);
                    radTxtSeq.Text = pDt.Rows[0]["Sequence"].ToString();
                }
            }
            IsModified = false;
        }
    }
}
