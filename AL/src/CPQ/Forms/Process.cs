/*
 * Maintains the processes of one industry in a modal form. On load it lists industries and, for an
 * open ModifyProject document whose industry name passes IndustryCheck, selects that industry and
 * lists its processes under a "---Select---" row at index 0. Add, Modify, Delete, Cancel and Clear
 * switch between browsing and editing by toggling buttons and fields and the AddMode/ModifyMode
 * flags, which SaveData reads to insert or update through BL.CPQ.CommonBL. Choosing a process
 * loads its name, sequence and Active flag, and typing in the name sets IsModified. Closing
 * prompts to save unsaved names and makes every open ModifyProject rebind its process list for
 * this industry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    public partial class Process : AL.Common.ModalForm
    {
        /// <summary>
        /// True after Add, false after Modify; SaveData inserts a new entry while it is set.
        /// Neither SaveData nor Cancel clears either mode flag, so the last mode chosen stays until
        /// Add or Modify sets the other.
        /// </summary>
        bool AddMode = false;
        /// <summary>
        /// Set by the name box's TextChanged handler and cleared on load, Add, Delete and each
        /// process selection. Both close paths offer to save only while it is true and the name box
        /// is not empty.
        /// </summary>
        bool IsModified = false;
        /// <summary>
        /// True after Modify, false after Add; SaveData takes its update branch while it is set.
        /// </summary>
        bool ModifyMode = false;
        /// <summary>
        /// Set by the Close button before it calls Close, so the FormClosing handler raised by that
        /// call skips its own save prompt and the user is asked at most once.
        /// </summary>
        bool isclose = false;
        public Process()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts in the browsing state: only Add and Close are enabled and the name, sequence and
        /// Active inputs stay disabled until Add or Modify enables them. The industry list is
        /// disabled in the designer and nothing shown enables it, so the industry comes only from
        /// BindIndustry.
        /// </summary>
        private void Process_Load(object sender, EventArgs e)
        {
            IsModified = false;
            BindIndustry();
            btnAdd.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = false; btnCancel.Enabled = false; btnClear.Enabled = false;
            btnClose.Enabled = true;
            radtxtProcessName.Enabled = false; radtxtProcessName.ReadOnly = false; chboxActive.Enabled = false;
            radTxtSeq.Enabled = false; radTxtSeq.ReadOnly = false;
        }

        /// <summary>
        /// Loads the processes of one industry, adds a placeholder row with ProcessID 0 and
        /// Sequence 0 in front, binds it by ProcessID/ProcessName and selects the placeholder.
        /// Because index 0 is never a real process, the selection and Delete handlers treat index 0
        /// like no selection.
        /// </summary>
        private void BindProcess(int IndustryId)
        {
            DataTable processDs = BL.CPQ.CommonBL.BindProcessDetails(IndustryId);
            System.Data.DataRow dr = processDs.NewRow();
            dr["ProcessName"] = "---Select---";
            dr["ProcessID"] = 0;
            dr["Sequence"] = 0;
            // Inserting at position 0 keeps the placeholder first whatever order the fetched rows
            // have.
            processDs.Rows.InsertAt(dr, 0);
            raddlProcess.ValueMember = "ProcessID";
            raddlProcess.DisplayMember = "ProcessName";
            raddlProcess.DataSource = processDs;
            raddlProcess.SelectedValue = 0;

        }

        /// <summary>
        /// Binds all industries behind the same kind of placeholder row, then looks through the
        /// main window's document windows for ModifyProject forms. For each one whose industry name
        /// IndustryCheck accepts, it selects that industry and loads its processes; with several
        /// such documents the last one checked decides. With none, the industry stays on the
        /// placeholder and the process list stays unbound.
        /// </summary>
        private void BindIndustry()
        {
            System.Data.DataTable IndustryDs = BL.CPQ.CommonBL.BindIndustryDetails();
            System.Data.DataRow dr = IndustryDs.NewRow();
            dr["IndustryName"] = "---Select---";
            dr["IndustryID"] = 0;
            dr["Sequence"] = 0;
            IndustryDs.Rows.InsertAt(dr, 0);
            raddlIndustry.ValueMember = "IndustryID";
            raddlIndustry.DisplayMember = "IndustryName";
            raddlIndustry.DataSource = IndustryDs;
            raddlIndustry.SelectedValue = 0;

            Form main = Application.OpenForms["MainForm"];
            Telerik.WinControls.UI.Docking.RadDock telerikdockmain = (Telerik.WinControls.UI.Docking.RadDock)main.Controls["radDock1"];
            foreach (Telerik.WinControls.UI.Docking.DockWindow item in telerikdockmain.DockWindows.DocumentWindows)
            {
                if ((((Telerik.WinControls.UI.Docking.HostWindow)item).Content) is ModifyProject)
                {
                    ModifyProject prj = (ModifyProject)((Telerik.WinControls.UI.Docking.HostWindow)item).Content;
                    // The project's industry is read from the displayed text of its industry list,
                    // and its ID is looked up by that name rather than taken from the list's
                    // value.
                    int IsIndustry = BL.CPQ.CommonBL.IndustryCheck(prj.CSddlIndustry.Text);
                    int IndustryId = BL.CPQ.CommonBL.GetIndustryIDForIndustryName(Convert.ToString(prj.CSddlIndustry.Text));
                    // Only a result of exactly 1 counts as a known industry; any other value
                    // leaves the placeholder selected.
                    if (IsIndustry == 1)
                    {
                        raddlIndustry.SelectedValue = IndustryId;
                        BindProcess(IndustryId);
                    }
                }
            }
        }
        /// <summary>
        /// Runs for every close, including the one started by the Close button, where isclose skips
        /// the prompt. With unsaved changes and a non-empty name it asks to save; answering No, or
        /// an empty name, lets the close go ahead. The refresh of open ModifyProject forms below
        /// runs whether or not the close was cancelled.
        /// </summary>
        private void Process_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;
            if (IsModified && !isclose)
            {
                if (radtxtProcessName.Text != string.Empty)
                {
                    result = RadMessageBox.Show("Do you want to save your data ?", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Only a successful save clears the name, so a refused one keeps the
                        // form open.
                        e.Cancel = true;
                        SaveData();
                        e.Cancel = radtxtProcessName.Text != string.Empty;
                    }
                }
                else
                {
                    // An empty name has nothing to save, so the close is let through without
                    // asking.
                    e.Cancel = false;
                }
            }
            Form main = Application.OpenForms["MainForm"];
            Telerik.WinControls.UI.Docking.RadDock telerikdockmain = (Telerik.WinControls.UI.Docking.RadDock)main.Controls["radDock1"];
            foreach (Telerik.WinControls.UI.Docking.DockWindow item in telerikdockmain.DockWindows.DocumentWindows)
            {
                if ((((Telerik.WinControls.UI.Docking.HostWindow)item).Content) is ModifyProject)
                {
                    ModifyProject prj = (ModifyProject)((Telerik.WinControls.UI.Docking.HostWindow)item).Content;
                    // The project's current process ID and text are read before BindProcess
                    // replaces its list, so they can be put back afterwards.
                    int ProcessID = Convert.ToInt32(prj.CSddlProcess.SelectedValue);
                    string ProcessName = Convert.ToString(prj.CSddlProcess.Text);
                    prj.BindProcess(Convert.ToInt32(raddlIndustry.SelectedValue));
                    prj.CSddlProcess.Text = ProcessName;
                    // ID 0 is the placeholder, so only a real earlier choice is reselected by
                    // value; otherwise only the text is restored.
                    if (ProcessID != 0)
                    {
                        prj.CSddlProcess.SelectedValue = Convert.ToString(ProcessID);
                    }
                }
            }
        }
        /// <summary>
        /// Enters add mode: the process list is reset to the placeholder and disabled so the record
        /// being entered can't change under the form, and Active defaults to checked. The sequence
        /// is proposed as the industry's highest sequence plus one; for example, if
        /// GetMaxPSequenceID returns 7 the box shows 8.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddMode = true;
            ModifyMode = false;
            IsModified = false;
            btnAdd.Enabled = false; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = true; btnCancel.Enabled = true; btnClear.Enabled = true; btnClose.Enabled = true;
            raddlProcess.SelectedValue = 0;
            raddlProcess.Enabled = false;
            radtxtProcessName.Text = string.Empty;

            radtxtProcessName.Enabled = true; radtxtProcessName.ReadOnly = false; chboxActive.Enabled = true; chboxActive.Checked = true;
            // With the placeholder industry selected this is 0, and the max sequence is looked up
            // for industry 0.
            int IndustryId = Convert.ToInt32(raddlIndustry.SelectedValue);
            int MaxId = BL.CPQ.CommonBL.GetMaxPSequenceID(IndustryId);
            MaxId++;
            radTxtSeq.Text = MaxId.ToString();
            radTxtSeq.Enabled = true; radTxtSeq.ReadOnly = false;

        }

        /// <summary>
        /// Modify acts on whatever process is selected. ModifyMode stays set until Add clears it.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            AddMode = false;
            ModifyMode = true;
            btnAdd.Enabled = false; btnDelete.Enabled = false; btnModify.Enabled = false;
            btnSave.Enabled = true; btnCancel.Enabled = true; btnClear.Enabled = true; btnClose.Enabled = true;

            // Unlike Add, the process list stays usable in modify mode; picking another process
            // runs the selection handler, which makes the name read-only again.
            raddlProcess.Enabled = true;
            radtxtProcessName.Enabled = true; radtxtProcessName.ReadOnly = false; chboxActive.Enabled = true;
            radTxtSeq.Enabled = true; radTxtSeq.ReadOnly = false;

        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace, so typed sequence text
        /// stays a run of digits that Convert.ToInt32 can read.
        /// </summary>
        private void radTxtSeq_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Acts only on a real process (index above 0). A process that CheckProcessUsed reports as
        /// used in a project is not deleted but marked inactive, keeping its name and sequence;
        /// otherwise its entry is deleted, after a Yes/No confirmation only when the active profile
        /// asks for one. In every case the form ends back on the placeholder in the browsing state.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            btnAdd.Enabled = true; btnModify.Enabled = true; btnDelete.Enabled = true;
            btnSave.Enabled = false; btnCancel.Enabled = false; btnClear.Enabled = false; btnClose.Enabled = true;
            raddlProcess.Enabled = true;
            if (raddlProcess.SelectedIndex != -1 && raddlProcess.SelectedIndex != 0)
            {
                int Active = 0;
                int IndustryId = Convert.ToInt32(raddlIndustry.SelectedValue);
                // The sequence text here was filled from the stored record by the selection
                // handler.
                int SequenceID = Convert.ToInt32(radTxtSeq.Text.Trim());
                int ProceclID = Convert.ToInt32(raddlProcess.SelectedValue);
                bool IsAvailable = BL.CPQ.CommonBL.CheckProcessUsed(IndustryId, ProceclID);
                if (IsAvailable)
                {
                    DialogResult result = RadMessageBox.Show(raddlProcess.Text.ToString() + "  is used in project so, unable to delete it. It will be marked as inactive. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Question);
                    if (result == DialogResult.OK)
                    {
                            // Active 0 marks the process inactive while UpdateProcessActive keeps
                            // its ID, sequence and name.
                            BL.CPQ.CommonBL.UpdateProcessActive(Active, IndustryId, ProceclID, SequenceID, radtxtProcessName.Text.Trim());
                            radtxtProcessName.Text = string.Empty; chboxActive.Checked = true;
                    }
                }
                else
                {
                    if (BL.CPQ.CommonBL.ActiveProfile.ConfirmOnDeletion)
                    {
                        DialogResult result = RadMessageBox.Show("Do you want to delete selected Process details ? ", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            BL.CPQ.CommonBL.DeleteProcessDtls(IndustryId, ProceclID);
                            RadMessageBox.Show("Selected details deleted successfully.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                            // Deletes the row from the bound table instead of rebinding, so the
                            // placeholder stays at index 0.
                            ((DataRowView)raddlProcess.SelectedItem.DataBoundItem).Row.Delete();
                            radtxtProcessName.Text = string.Empty; chboxActive.Checked = true;
                        }
                    }
                    else
                    {
                        BL.CPQ.CommonBL.DeleteProcessDtls(IndustryId, ProceclID);
                        RadMessageBox.Show("Selected details deleted successfully.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        ((DataRowView)raddlProcess.SelectedItem.DataBoundItem).Row.Delete();
                        radtxtProcessName.Text = string.Empty; chboxActive.Checked = true;
                    }
                }
            }
            // Runs whether or not anything was deleted, so the form always returns to the
            // placeholder with only Add and Close enabled.
            raddlProcess.SelectedValue = 0;
            btnAdd.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = false; btnClear.Enabled = false; btnCancel.Enabled = false; btnClose.Enabled = true;
            IsModified = false;
            radTxtSeq.Text = string.Empty;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// Drops the edit and returns to browsing: fields are emptied and disabled, Active is reset
        /// to checked and the list goes back to the placeholder. The mode flags are left as they
        /// were.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnAdd.Enabled = true;
            btnSave.Enabled = false; btnCancel.Enabled = false; btnClear.Enabled = false; btnClose.Enabled = true;
            radtxtProcessName.Text = string.Empty;
            chboxActive.Checked = true;
            radtxtProcessName.Enabled = false; chboxActive.Enabled = false;
            raddlProcess.SelectedValue = 0;
            raddlProcess.Enabled = true;
            radTxtSeq.Text = string.Empty;
            radTxtSeq.Enabled = false;
        }
        /// <summary>
        /// Empties the name and sequence and re-checks Active while keeping the current mode and
        /// selection; Modify and Delete are turned off until another process is chosen.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            btnClose.Enabled = true; btnClear.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            radtxtProcessName.Text = string.Empty;
            chboxActive.Checked = true;
            radtxtProcessName.ReadOnly = false;
            radTxtSeq.Text = string.Empty;
            radTxtSeq.ReadOnly = false;
        }

        /// <summary>
        /// Saves according to the mode flags and, after any insert or update, reloads the list and
        /// resets the form to browsing, clearing the name. A missing name or a duplicate returns
        /// early with the fields untouched, so callers can tell a refused save by the name still
        /// being filled. With neither flag set, only the reset runs.
        /// </summary>
        private void SaveData()
        {
            if (AddMode)
            {
                if (radtxtProcessName.Text.Trim() != string.Empty)
                {
                    // Process IDs are looked up by name alone, but an entry belongs to an
                    // industry, so one process ID can be listed under several industries.
                    int IndustryId = Convert.ToInt32(raddlIndustry.SelectedValue);
                    int SequenceID = 0;
                    // An empty sequence box saves as sequence 0.
                    if (radTxtSeq.Text.Trim() != string.Empty) { SequenceID = Convert.ToInt32(radTxtSeq.Text.Trim()); }
                    int ProcessID = BL.CPQ.CommonBL.GetProcessIDForProcessName(radtxtProcessName.Text.Trim());
                    // -1 means the name is new everywhere, so a fresh ID one above the global
                    // maximum is taken; for example, a maximum of 12 gives ID 13.
                    if (ProcessID == -1)
                    {
                        int MaxId = BL.CPQ.CommonBL.GetMaxProcessID();
                        MaxId++;
                        ProcessID = MaxId;
                    }
                    else
                    {
                        // The name is already known, so its ID is reused and the save is refused
                        // only if this industry already lists it.
                        DataTable IndustryDs = BL.CPQ.CommonBL.GetProcessDtls(IndustryId, ProcessID);
                        if (IndustryDs != null && IndustryDs.Rows.Count > 0)
                        {
                            RadMessageBox.Show("Process already exist !!!", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                            return;
                        }
                    }
                    BL.CPQ.CommonBL.SaveProcessDtls(IndustryId, ProcessID, chboxActive.Checked, SequenceID, radtxtProcessName.Text.Trim());
                    RadMessageBox.Show("Process details saved successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                }
                else
                {
                    RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return;
                }
            }
            // If the name is unchanged, or renamed to a name unknown everywhere, the selected
            // entry is updated in place under its current ID. If the new name belongs to another
            // process, the save is refused when this industry already lists it; otherwise the
            // industry's entry is repointed to that process's ID.
            if (ModifyMode)
            {
                if (radtxtProcessName.Text.Trim() != string.Empty)
                {
                    int SequenceID = 0;
                    int IndustryId = Convert.ToInt32(raddlIndustry.SelectedValue);
                    if (radTxtSeq.Text.Trim() != string.Empty) { SequenceID = Convert.ToInt32(radTxtSeq.Text.Trim()); }
                    // The edited name is compared with the list's text for the selected process to
                    // tell a rename from an edit of sequence or Active only.
                    if (radtxtProcessName.Text.Trim() != raddlProcess.Text.Trim())
                    {
                        int ProcessID = BL.CPQ.CommonBL.GetProcessIDForProcessName(radtxtProcessName.Text.Trim());
                        if (ProcessID == -1)
                        {
                            // The check box becomes 1 or 0 for UpdateProcessActive; both branches
                            // otherwise pass the same values.
                            if (chboxActive.Checked)
                            {
                                BL.CPQ.CommonBL.UpdateProcessActive(1, IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), SequenceID, radtxtProcessName.Text.Trim());
                                RadMessageBox.Show("Process details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                            }
                            else
                            {
                                BL.CPQ.CommonBL.UpdateProcessActive(0, IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), SequenceID, radtxtProcessName.Text.Trim());
                                RadMessageBox.Show("Process details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                            }
                        }
                        else
                        {
                            System.Data.DataTable IndustryDs = BL.CPQ.CommonBL.GetProcessDtls(IndustryId, ProcessID);
                            if (IndustryDs != null && IndustryDs.Rows.Count > 0)
                            {
                                RadMessageBox.Show("Process already exist !!!", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                                return;
                            }
                            else
                            {
                                // If projects already use the old process, the user must confirm,
                                // and those projects are moved from the old ID to the new one as
                                // well.
                                bool isAvailable = BL.CPQ.CommonBL.CheckProcessUsed(IndustryId,Convert.ToInt32(raddlProcess.SelectedValue));
                                if (isAvailable)
                                {
                                    if (RadMessageBox.Show(raddlProcess.Text + " Process is already applied in existing one or more projects, it will be updated in existing projects also. Do you want to continue ?", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question) == DialogResult.Yes)
                                    {
                                        // The industry's entry is changed from the selected ID to
                                        // the ID of the existing process named in the box.
                                        BL.CPQ.CommonBL.updateProcessDtls(IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), ProcessID, chboxActive.Checked, SequenceID, radtxtProcessName.Text.Trim());
                                        BL.CPQ.CommonBL.UpdateProcessIdInExistingProjects(IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), ProcessID);
                                        RadMessageBox.Show("Process details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                                    }
                                    else { radtxtProcessName.Text = string.Empty; chboxActive.Checked = true; }
                                }
                                else
                                {
                                    BL.CPQ.CommonBL.updateProcessDtls(IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), ProcessID, chboxActive.Checked, SequenceID, radtxtProcessName.Text.Trim());
                                    RadMessageBox.Show("Process details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (chboxActive.Checked)
                        {
                            BL.CPQ.CommonBL.UpdateProcessActive(1, IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), SequenceID, radtxtProcessName.Text.Trim());
                            RadMessageBox.Show("Process details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        }
                        else
                        {
                            BL.CPQ.CommonBL.UpdateProcessActive(0, IndustryId, Convert.ToInt32(raddlProcess.SelectedValue), SequenceID, radtxtProcessName.Text.Trim());
                            RadMessageBox.Show("Process details updated successfully. ", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        }
                    }
                }
                else
                {
                    RadMessageBox.Show("* Required fields are mandatory.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return;
                }
            }
            // Reached after each insert or update and after declining the project prompt, but not
            // after an early return. Rebinding reloads from the store so new or renamed entries
            // appear, and the rest returns the form to browsing.
            BindProcess(Convert.ToInt32(raddlIndustry.SelectedValue));
            radtxtProcessName.Text = string.Empty;
            chboxActive.Checked = true;
            raddlProcess.SelectedValue = 0;
            radtxtProcessName.Enabled = false; raddlProcess.Enabled = true;
            btnAdd.Enabled = true; btnModify.Enabled = false; btnDelete.Enabled = false;
            btnSave.Enabled = false; btnClear.Enabled = false; btnCancel.Enabled = false; btnClose.Enabled = true;
            radTxtSeq.Enabled = false; chboxActive.Enabled = false;
            radTxtSeq.Text = string.Empty;
        }

        /// <summary>
        /// Works like the FormClosing prompt: if a Yes save is refused (name still filled) it
        /// returns and the form stays open. Otherwise it refreshes every open ModifyProject's
        /// process list for this industry, keeping that project's earlier choice, and closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult result;
            if (IsModified && !isclose)
            {
                if (radtxtProcessName.Text != string.Empty)
                {
                    result = RadMessageBox.Show("Do you want to save your data ?", Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Only a successful save clears the name, so a refused one keeps the
                        // form open.
                        SaveData();
                        if (radtxtProcessName.Text != string.Empty)
                        {
                            return;
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        // isclose is set before Close so the FormClosing handler this call raises
                        // does not ask again.
                        isclose = true;
                        this.Close();
                    }
                }
            }
            // Set before the final Close so FormClosing skips its save prompt; that handler still
            // refreshes the ModifyProject lists on its own.
            isclose = true;
            Form main = Application.OpenForms["MainForm"];
            Telerik.WinControls.UI.Docking.RadDock telerikdockmain = (Telerik.WinControls.UI.Docking.RadDock)main.Controls["radDock1"];
            foreach (Telerik.WinControls.UI.Docking.DockWindow item in telerikdockmain.DockWindows.DocumentWindows)
            {
                if ((((Telerik.WinControls.UI.Docking.HostWindow)item).Content) is ModifyProject)
                {
                    ModifyProject prj = (ModifyProject)((Telerik.WinControls.UI.Docking.HostWindow)item).Content;
                    int ProcessID = Convert.ToInt32(prj.CSddlProcess.SelectedValue);
                    string ProcessName = Convert.ToString(prj.CSddlProcess.Text);
                    prj.BindProcess(Convert.ToInt32(raddlIndustry.SelectedValue));
                    prj.CSddlProcess.Text = ProcessName;
                    if (ProcessID != 0)
                    {
                        prj.CSddlProcess.SelectedValue = Convert.ToString(ProcessID);
                    }
                }
            }
            Close();
        }

        /// <summary>
        /// Any change to the name text counts as an unsaved edit.
        /// </summary>
        private void radtxtProcessName_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Modify and Delete are enabled only for a real process at index above 0. For a selected
        /// value it fetches the stored entry for this industry and shows its name, Active flag and
        /// sequence; when nothing comes back the fields keep their previous text. The name becomes
        /// read-only until Modify, Add or Clear make it editable.
        /// </summary>
        private void raddlProcess_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            IsModified = false;
            btnModify.Enabled = raddlProcess.SelectedIndex > 0; btnDelete.Enabled = raddlProcess.SelectedIndex > 0;
            btnClear.Enabled = false;
            // Skips the lookup when nothing is selected or the selected value is null.
            if (raddlProcess.SelectedIndex != -1 && raddlProcess.SelectedValue != null)
            {
                System.Data.DataTable pDt = BL.CPQ.CommonBL.GetProcessDtls(Convert.ToInt32(raddlIndustry.SelectedValue), Convert.ToInt32(raddlProcess.SelectedValue));
                if (pDt != null && pDt.Rows.Count > 0)
                {
                    radtxtProcessName.Text = pDt.Rows[0]["ProcessName"].ToString();
                    // The stored Active column is read with Convert.ToBoolean, so a value of 1
                    // checks the box and 0 clears it.
                    chboxActive.Checked = Convert.ToBoolean(pDt.Rows[0]["Active"]);
                    radTxtSeq.Text = pDt.Rows[0]["Sequence"].ToString();
                }
                radtxtProcessName.ReadOnly = true;
                // Reset again after the fields are filled so that loading a record is not taken as
                // an unsaved edit by the close prompts.
                IsModified = false;
            }
        }
    }
}
