/*
 * Handles the keyboard, toolbar and button events of a form that keeps named entity options, each
 * holding a rich-text description tied to a proposal entity. Save, OK and Delete read the two
 * drop-downs and the editor, check for blanks and for duplicate option names through CommonBL,
 * then insert, update or delete rows and reload the option list. Form flags steer them: saveFlag
 * picks insert over update, SystemgenFlag makes OK skip saving, and SaveChangeFlag is read after
 * SaveChanges when adding a new option. The serial of the chosen option travels through the static
 * ProposalGenerationBL fields and is copied to ProposalGeneration so that class sees it. Every way
 * of closing goes through FormClosing, where a SaveChanges result of 0 keeps the form open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.RichTextBox.Model;
using Telerik.WinControls.RichTextBox.FormatProviders;
using Telerik.WinControls.RichTextBox.FormatProviders.Txt;
using BL.CPQ;

namespace AL.CPQ.Forms 
{
    public partial class ProposalEntityMaster : RadForm
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form. It is read as the serial
        /// of the option being edited in update mode, and as the fallback serial for delete when no
        /// option is selected. It starts at 0.
        /// </summary>
        private static int ProposalEntitySerialNo=0;
        private void ProposalEntityMaster_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, which raises FormClosing and so runs SaveChanges, which
                // can still cancel the close.
                if (e.KeyData == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions stop here: only the message box theme is set and nothing is shown to
                // the user.
                RadMessageBox.SetThemeName("Office2007Silver");

            }
        }

        private void radDropDownList_Font1_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                // The font family only applies to a selection with visible text. With nothing
                // selected, or only whitespace selected, picking a font does nothing.
                if (radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    // Convert.ToString turns a null SelectedValue into an empty string rather than
                    // throwing.
                    radRichTextBox1.ChangeFontFamily(Convert.ToString(radDropDownList_Font1.SelectedValue));
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        private void radDropDownList_FontSize1_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                // Needs both a chosen item and a non-blank selection, as the font family handler
                // does.
                if (radDropDownList_FontSize1.SelectedItem != null && radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    string largeSizeValue = radDropDownList_FontSize1.SelectedItem.Text;
                    // The item text is parsed as a point size using the current culture. Text that
                    // does not parse throws, and the catch below swallows it.
                    float pickedPointSize = float.Parse(largeSizeValue);
                    // ChangeFontSize works in device-independent pixels at 96 per inch, so points
                    // are scaled by 96/72 and rounded to one decimal. For example, 12 pt becomes
                    // 16.0, and 11 pt becomes 14.666… and is stored as 14.7.
                    pickedPointSize = (float)Math.Round(Unit.PointToDip(pickedPointSize), 1);
                    radRichTextBox1.ChangeFontSize(pickedPointSize);
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Selection changes on the two drop-downs only clear AccessibilityRequested; they load
        /// nothing.
        /// </summary>
        private void drpProposalEntity_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            drpProposalEntity.AccessibilityRequested = false;
        }

        private void drpEntityOption_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            drpEntityOption.AccessibilityRequested = false;
        }

        private void radRichTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
         
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
          
            // Closing still goes through FormClosing, so SaveChanges runs before the form goes and
            // may stop it.
            this.Close();
        }

        private void BtnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveChanges gets to deal with pending edits first. The reset below runs only if
                // SaveChangeFlag is false afterwards; otherwise the form is left as it was.
                SaveChanges();

                if (!SaveChangeFlag)

                {
                    // saveFlag true sends Save and OK down the insert path. SystemgenFlag false
                    // stops OK from skipping the save.
                    saveFlag = true;
                    AddnewFlag = true;
                    SystemgenFlag = false;
                    drpEntityOption.Text = null;
                    chkSetAsDefault.Checked = false;

                    // Delete stays off because no option has been stored for this entry yet.
                    btnSave.Enabled = true;
                    btnDelete.Enabled = false;
                    InitializeUI();
                    drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                    radRichTextBox1.IsReadOnly = false;

                    // Zero spacing before and after paragraphs, 10-unit margins and a 700-wide
                    // page layout set up the blank editor for the new description.
                    radRichTextBox1.ChangeParagraphSpacingAfter(0);
                    radRichTextBox1.ChangeParagraphSpacingBefore(0);

                    RadDocument document = radRichTextBox1.Document;
                    document.PageViewMargin = new System.Drawing.SizeF((float)10, (float)10);
                    document.SectionDefaultPageMargin = new Padding(10);
                    document.DefaultPageLayoutSettings.Width = (float)700;


                    // Focus goes to the option name first. The caret is hidden until the editor
                    // gets focus, when radRichTextBox1_GotFocus shows it again.
                    drpEntityOption.Focus();
                    this.radRichTextBox1.DocumentView.Caret.Hide();
                    // Removing the handler before adding it means repeated Add New clicks do not
                    // stack extra GotFocus subscriptions.
                    this.radRichTextBox1.GotFocus -= new EventHandler(radRichTextBox1_GotFocus);
                    this.radRichTextBox1.GotFocus += new EventHandler(radRichTextBox1_GotFocus);
                }


            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        private void radRichTextBox1_GotFocus(object sender, EventArgs e)
        {
            this.radRichTextBox1.DocumentView.Caret.Show();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Both the entity and the option name must be non-empty, and either one blank
                // gives the same message.
                if (drpProposalEntity.Text == "" ||  drpEntityOption.Text == "")
                {
                RadMessageBox.SetThemeName("Office2007Silver");
                RadMessageBox.Show("Please enter description for Entity Option." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
               }

                // Emptiness is judged on a plain-text export of the editor. The value actually
                // stored is the RTF export taken later.
                ITextBasedDocumentFormatProvider provider = new TxtFormatProvider();
                string output = provider.Export(radRichTextBox1.Document);
                bool isNull = string.IsNullOrEmpty(output);

                if (isNull)
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Please enter Description." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }



                // saveFlag chooses between inserting a new option and updating the one being
                // edited.
                if (saveFlag)
                {
                   
                    DataTable Dt = new DataTable();

                    ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                    ProposalGenerationBL.EntityOption = drpEntityOption.Text;
                    // Any returned row means this entity already has an option with this name for
                    // the user, so nothing is inserted.
                    Dt = CommonBL.GetExistEntityOption(Convert.ToInt32(drpProposalEntity.SelectedValue), ProposalGenerationBL.EntityOption, Shared.CommonShared.LoginUserId);
                    if (Dt.Rows.Count == 0)
                    {
                        RadMessageBox.SetThemeName("Office2007Silver");
                        // The insert passes a SyatemgenFlag of 0 and returns the new option's
                        // serial.
                        ProposalGenerationBL.SyatemgenFlag = 0;
                        ProposalGenerationBL.EntityDescription = ExportToRtf(radRichTextBox1.Document);
                        ProposalGenerationBL.ProposalEntitySerialNo = CommonBL.SaveProposalDetails(Convert.ToInt32(drpProposalEntity.SelectedValue), drpEntityOption.Text, Shared.CommonShared.LoginUserId, ProposalGenerationBL.EntityDescription, ProposalGenerationBL.SyatemgenFlag);
                        ProposalGenerationBL.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                        // The serial is copied to ProposalGeneration's static serial so that class
                        // sees the option just saved.
                        ProposalGeneration.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                        // The default can only be set after the insert, because it needs the
                        // serial the insert returned.
                        if(chkSetAsDefault.Checked)
                        {
                            CommonBL.UpdateProposallogDefault(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId,  ProposalGenerationBL.ProposalEntitySerialNo);
                        }
                        // Reloads the list so the drop-down includes the new option.
                        LoadEntityOption();
                      
                        RadMessageBox.Show("Record saved successfully." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                       
                    }
                    else
                    {
                        RadMessageBox.SetThemeName("Office2007Silver");
                        RadMessageBox.Show("Entity Option already exist." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                       
                }
                else
                {
                    DataTable Dt = new DataTable();

                    ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                    // Update mode works on the serial held in the static field, not on the
                    // drop-down's selected value.
                    ProposalGenerationBL.ProposalEntitySerialNo = ProposalEntitySerialNo;
                    ProposalGeneration.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                    ProposalGenerationBL.EntityOption = drpEntityOption.Text;
                    // This duplicate check also receives the current serial. Any returned row
                    // stops the update before anything is written.
                    Dt = CommonBL.GetExistEntityOptionUpdateMode(Convert.ToInt32(drpProposalEntity.SelectedValue), drpEntityOption.Text, Shared.CommonShared.LoginUserId, ProposalGenerationBL.ProposalEntitySerialNo);
                    if (Dt.Rows.Count > 0)
                    {
                        RadMessageBox.SetThemeName("Office2007Silver");
                        RadMessageBox.Show("Entity Option already exist." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }

                    ProposalGenerationBL.EntityDescription = ExportToRtf(radRichTextBox1.Document);
                    ProposalGenerationBL.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                    ProposalGeneration.ProposalEntitySerialNo=ProposalGenerationBL.ProposalEntitySerialNo;
                    CommonBL.UpdateProposalDetails(ProposalGenerationBL.EntityDescription, ProposalGenerationBL.EntityOption, ProposalGenerationBL.ProposalEntitySerialNo, Shared.CommonShared.LoginUserId);
                    // Here the default is set from the drop-down's selected value rather than from
                    // the serial just updated. That value also replaces the shared serial in both
                    // static fields.
                    if (chkSetAsDefault.Checked)
                    {
                        ProposalGenerationBL.ProposalEntitySerialNo =Convert.ToInt32(drpEntityOption.SelectedValue);
                        ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);
                        ProposalGeneration.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                        CommonBL.UpdateProposallogDefault(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId, Convert.ToInt32(drpEntityOption.SelectedValue));
                    }
                    LoadEntityOption();
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Record saved successfully." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                // Reached whenever either branch ends without returning. BtnAddNew_Click reads
                // this flag after calling SaveChanges.
                SaveChangeFlag = false;
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
                // Any exception from the data calls is shown to the user as its message.
                RadMessageBox.Show(ex.Message, Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the option text is required here; the entity drop-down is not checked
                // before deleting.
                if (drpEntityOption.Text == "")
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Please enter description for Entity Option." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                RadMessageBox.SetThemeName("Office2007Silver");
                DialogResult result = RadMessageBox.Show("Do you want to delete selected option? ",Shared.CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                // Any answer other than Yes leaves everything untouched.
                if (result.Equals(DialogResult.Yes))
                {
                    // The selected option's serial is used when SelectedValue is not null;
                    // otherwise the static serial is used.
                    if (drpEntityOption.SelectedValue != null)
                    {
                        ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);

                    }
                    else
                    {
                        ProposalGenerationBL.ProposalEntitySerialNo = ProposalEntitySerialNo;
                    }
                    CommonBL.DeleteProposalDetails(ProposalGenerationBL.ProposalEntitySerialNo, Shared.CommonShared.LoginUserId);
                    ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);

                    // When the default box is ticked, the entity master is updated with serial 0
                    // for this entity after the row is deleted.
                    if (chkSetAsDefault.Checked)
                    {
                        ProposalGenerationBL.ProposalEntitySerialNo = 0;
                        CommonBL.UpdateProposalEntityMaster(ProposalGenerationBL.ProposalEntityId, ProposalGenerationBL.ProposalEntitySerialNo);

                    }


                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Record deleted successfully." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    // The success message comes before the reload. If the reloaded list leaves no
                    // option text, Save is enabled and Delete disabled, as for a new entry.
                    LoadEntityOption();
                    if (drpEntityOption.Text == ""|| drpEntityOption.Text==null)
                    {
                       
                        btnSave.Enabled = true;
                        btnDelete.Enabled = false;
                    }
                }
               
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
                RadMessageBox.Show(ex.Message, Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

      
        private void btnOk_Click(object sender, EventArgs e)
        {

            try
            {
                // Same blank checks as Save: entity and option name first, then the plain-text
                // export of the description.
                if (drpProposalEntity.Text == "" || drpEntityOption.Text == "")
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Please enter description for Entity Option.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                ITextBasedDocumentFormatProvider provider = new TxtFormatProvider();
                string output = provider.Export(radRichTextBox1.Document);
                bool isNull = string.IsNullOrEmpty(output);

                if (isNull)
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Please enter Description.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                // The flag is set before any saving and cleared right after Close, so it is true
                // for everything Close runs, including FormClosing. The catch clears it when an
                // exception occurs.
                btnoKflag=true;
                // Outside insert mode this sets the default from the selected option before any
                // save. For a new record, only the insert branch below sets it, with the serial
                // returned by the insert.
                if(chkSetAsDefault.Checked && (SystemgenFlag || !saveFlag))
                {
                     ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                    ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);
                    ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);

                    CommonBL.UpdateProposallogDefault(ProposalGenerationBL.ProposalEntityId,Shared.CommonShared.LoginUserId,  ProposalGenerationBL.ProposalEntitySerialNo);
                }
                // With SystemgenFlag set, OK saves nothing; it only sets the default above and
                // then closes.
                if (!SystemgenFlag)
                {
                    if (saveFlag)
                    {
                        DataTable Dt = new DataTable();

                        ProposalGenerationBL.ProposalEntityId =Convert.ToInt32(drpProposalEntity.SelectedValue);
                        ProposalGenerationBL.EntityOption = drpEntityOption.Text;
                        Dt = CommonBL.GetExistEntityOption(ProposalGenerationBL.ProposalEntityId, ProposalGenerationBL.EntityOption, Shared.CommonShared.LoginUserId);
                        if (Dt.Rows.Count == 0)
                        {
                            RadMessageBox.SetThemeName("Office2007Silver");

                            ProposalGenerationBL.EntityDescription = ExportToRtf(radRichTextBox1.Document);
                            // Unlike Save, this insert passes whatever SyatemgenFlag already holds
                            // instead of setting it to 0 first.
                            ProposalGenerationBL.ProposalEntitySerialNo = CommonBL.SaveProposalDetails(Convert.ToInt32(drpProposalEntity.SelectedValue), drpEntityOption.Text, Shared.CommonShared.LoginUserId, ProposalGenerationBL.EntityDescription, ProposalGenerationBL.SyatemgenFlag);
                            ProposalGenerationBL.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                            if (chkSetAsDefault.Checked)
                            {
                                CommonBL.UpdateProposallogDefault(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId, ProposalGenerationBL.ProposalEntitySerialNo);
                            }
                            LoadEntityOption();

                        }
                        else
                        {
                            RadMessageBox.SetThemeName("Office2007Silver");
                            RadMessageBox.Show("Entity Option already exist." , Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            // A duplicate name returns before Close, so the form stays open for
                            // another name.
                            return;
                        }

                    }
                    else
                    {
                        DataTable Dt = new DataTable();

                        ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                        ProposalGenerationBL.EntityOption = drpEntityOption.Text;
                        ProposalGenerationBL.ProposalEntitySerialNo = ProposalEntitySerialNo;
                        Dt = CommonBL.GetExistEntityOption(ProposalGenerationBL.ProposalEntityId, ProposalGenerationBL.EntityOption, Shared.CommonShared.LoginUserId);
                        Dt = CommonBL.GetExistEntityOptionUpdateMode(ProposalGenerationBL.ProposalEntityId, ProposalGenerationBL.EntityOption, Shared.CommonShared.LoginUserId, ProposalGenerationBL.ProposalEntitySerialNo);
                        // Any row means the name is already taken, so nothing is written and the
                        // form stays open.
                        if (Dt.Rows.Count > 0)
                        {
                            RadMessageBox.SetThemeName("Office2007Silver");
                            RadMessageBox.Show("Entity Option already exist.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return;
                        }

                        ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                        ProposalGenerationBL.EntityOption = drpEntityOption.Text;
                        ProposalGenerationBL.EntityDescription = ExportToRtf(radRichTextBox1.Document);
                        ProposalGenerationBL.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;

                        // The update goes through the static serial, and the shared
                        // ProposalGeneration serial is not touched here.
                        CommonBL.UpdateProposalDetails(ProposalGenerationBL.EntityDescription, ProposalGenerationBL.EntityOption, ProposalGenerationBL.ProposalEntitySerialNo, Shared.CommonShared.LoginUserId);
                    }


                }

                // Reached only when saving succeeded or was skipped. Close still runs FormClosing,
                // where SaveChanges may cancel it.
                this.Close();
                btnoKflag=false;
            }
            catch (Exception ex)
            {
                btnoKflag=false;
                RadMessageBox.SetThemeName("Office2007Silver");
                RadMessageBox.Show(ex.Message, Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void radRichTextBox1_CurrentEditingStyleChanged(object sender, EventArgs e)
        {

        }

        private void ProposalEntityMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // SaveChanges decides whether the form may close: 0 cancels the close, and any
                // other value lets it proceed.
                int result=SaveChanges();

                if (result == 0)
                {
                    e.Cancel = true;
                    return;
                }
                // Set on ProposalGeneration only when the close is allowed to go ahead.
                ProposalGeneration.FlagEntityoptionSetDefault = true;
               
            }
            catch (Exception ex)
            {
                // An exception here leaves e.Cancel unset, so the form still closes.
                RadMessageBox.SetThemeName("Office2007Silver");

            }
        }

        /// <summary>
        /// When disposing from code, releases the designer's component container, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
