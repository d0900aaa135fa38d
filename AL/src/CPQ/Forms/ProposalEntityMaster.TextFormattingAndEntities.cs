/*
 * Formats text in the rich text editor and manages the list of options stored for each proposal
 * entity. The ribbon handlers send Telerik RadRichTextBox commands to radRichTextBox1, and most of
 * them act only when the selection holds non-blank text. Data comes from BL.CPQ.CommonBL in a
 * chain: LoadProposalEntity fills drpProposalEntity, a change there calls LoadEntityOption to fill
 * drpEntityOption, and a change of option calls loadEntityDescription when EntryFlag is false,
 * which imports the stored RTF into the editor. SaveChanges exports the editor as RTF, inserts or
 * updates the option according to saveFlag, and then reloads the list. The fields saveFlag,
 * SaveChangeFlag, EntryFlag, AddnewFlag and SystemgenFlag, together with the static
 * ProposalGeneration.ProposalEntitySerialNo, carry state between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.RichTextBox;
using Telerik.WinControls.RichTextBox.Model;
using Telerik.WinControls.RichTextBox.Layout;
using Telerik.WinControls.UI;
using Telerik.WinControls.RichTextBox.FormatProviders;
using Telerik.WinControls.RichTextBox.FileFormats.Rtf;

namespace AL.CPQ.Forms
{
    public partial class ProposalEntityMaster : Telerik.WinControls.UI.RadForm
    {
        #region Ribbon Font
        /// <summary>
        /// Makes the font of the selected text one step larger with IncrementFontSize. A selection
        /// that is empty or holds only whitespace is ignored, because the trimmed text must not be
        /// empty. Focus then goes back to the editor, so typing continues there after the ribbon
        /// click.
        /// </summary>
        private void radBtn_FontSizeIncrease_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.IncrementFontSize();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                // The catch swallows any failure of the command. Its only action is setting the
                // message box theme, and the user sees no message.
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Works like the increase handler, with the same non-blank selection rule, but
        /// DecrementFontSize makes the font of the selection one step smaller.
        /// </summary>
        private void radBtn_FontSizeDecrease_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.DecrementFontSize();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// Removes the formatting of a non-blank selection with ClearFormatting. Without a real
        /// selection nothing changes.
        /// </summary>
        private void radBtn_FormattingClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ClearFormatting();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// Turns the bulleted list style on or off for a non-blank selection. The new toggle state
        /// decides which style is applied.
        /// </summary>
        private void radBtn_BulletList_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                // While stylesInitializing is true, the handler returns before it touches the
                // document, so toggle changes made in that period have no effect on the text.
                if (this.stylesInitializing)
                {
                    return;
                }
                // Off is the default, so turning the button off applies DefaultListStyles.None.
                // Only ToggleState.On selects Bulleted.
                ListStyle listStyle = Telerik.WinControls.RichTextBox.Lists.DefaultListStyles.None;
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    listStyle = Telerik.WinControls.RichTextBox.Lists.DefaultListStyles.Bulleted;
                }
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ChangeListStyle(listStyle);
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// Reduces the left indent of the paragraphs in a non-blank selection by one step and gives
        /// focus back to the editor.
        /// </summary>
        private void radBtn_DecreaseIndent_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.DecrementParagraphLeftIndent();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// Increases the left indent of the paragraphs in a non-blank selection by one step. It
        /// uses the same selection guard as the decrease handler.
        /// </summary>
        private void radBtn_IncreaseIndent_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.IncrementParagraphLeftIndent();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Calls ToggleFormattingSymbols, but only when the selection holds non-blank text. With
        /// nothing selected the button does nothing.
        /// </summary>
        private void radBtn_ShowFormatting_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ToggleFormattingSymbols();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Each alignment toggle maps On to its own alignment and Off to a fallback. Here the
        /// fallback is Justify, so turning Left off justifies the selection.
        /// </summary>
        private void radBtn_AligntLeft_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (this.stylesInitializing)
                {
                    return;
                }
                RadTextAlignment radTextAlignment = RadTextAlignment.Justify;
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    radTextAlignment = RadTextAlignment.Left;
                }
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ChangeTextAlignment(radTextAlignment);
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// On centers the non-blank selection and Off sets it back to Left. The same
        /// stylesInitializing guard applies.
        /// </summary>
        private void radBtn_AlignCenter_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (this.stylesInitializing)
                {
                    return;
                }
                RadTextAlignment radTextAlignment = RadTextAlignment.Left;
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    radTextAlignment = RadTextAlignment.Center;
                }
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ChangeTextAlignment(radTextAlignment);
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// On aligns the non-blank selection to the right and Off falls back to Left.
        /// </summary>
        private void radBtn_AligntRight_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (this.stylesInitializing)
                {
                    return;
                }
                RadTextAlignment radTextAlignment = RadTextAlignment.Left;
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    radTextAlignment = RadTextAlignment.Right;
                }
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ChangeTextAlignment(radTextAlignment);
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// On gives Justify and Off gives Left. For example, turning Justify off on a selected
        /// paragraph leaves it left-aligned, while turning the Left toggle off justifies it.
        /// </summary>
        private void radBtn_AlignJustify_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (this.stylesInitializing)
                {
                    return;
                }
                RadTextAlignment radTextAlignment = RadTextAlignment.Left;
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    radTextAlignment = RadTextAlignment.Justify;
                }
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ChangeTextAlignment(radTextAlignment);
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        private void radBtn_BackColor_Click(object sender, EventArgs e)
        {
            try
            {
                RadColorDialog radColorDialog = new RadColorDialog();
                // The color dialog always opens first. The chosen color is applied only when the
                // user clicks OK and the selection holds non-blank text, so a color picked with no
                // selection is dropped.
                if (radColorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.ChangeParagraphBackground(radColorDialog.SelectedColor);
                }
                // Focus goes back to the editor whether or not a color was applied.
                this.radRichTextBox1.Focus();
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        private void radBtn_EnableSpellCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs radSpellChecker1.Check on the editor first and then inverts
                // IsSpellCheckingEnabled, so each click switches live spell checking between on
                // and off.
                this.radSpellChecker1.Check(this.radRichTextBox1);
                bool isEnabled = this.radRichTextBox1.IsSpellCheckingEnabled;
                this.radRichTextBox1.IsSpellCheckingEnabled = !isEnabled;
                this.radRichTextBox1.Focus();
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        /// <summary>
        /// Inserts a table from the grid picker. Its indexes start at zero, so each count is the
        /// index plus one: RowIndex 2 and ColumnIndex 3 insert a table of 3 rows by 4 columns. A
        /// negative index inserts nothing.
        /// </summary>
        private void OnInsertTableSelectionChanged(object sender, TableSelectionChangedEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    this.radRichTextBox1.InsertTable(e.RowIndex + 1, e.ColumnIndex + 1);
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        private void radButton_InsertTable1_Click(object sender, EventArgs e)
        {
            try
            {
                using (Telerik.WinControls.RichTextBox.UI.InsertTableForm form = new Telerik.WinControls.RichTextBox.UI.InsertTableForm())
                {
                    // The dialog is owned by this form and uses the Office2007Silver theme. The
                    // using block disposes it after ShowDialog returns, whatever the result.
                    form.Owner = this;
                    form.ThemeName = "Office2007Silver";
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Rows and columns are taken straight from the dialog's counts, unlike the
                        // grid picker, which adds one to its indexes.
                        this.radRichTextBox1.InsertTable(form.RowsCount, form.ColumnsCount);
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        #endregion
        #region RTF
        /// <summary>
        /// Converts the whole document to an RTF string with a new RtfFormatProvider on each call.
        /// SaveChanges stores this string as the option's description.
        /// </summary>
        public string ExportToRtf(RadDocument document)
        {
            RtfFormatProvider provider = new RtfFormatProvider();
            return provider.Export(document); 
        }
        /// <summary>
        /// Parses an RTF string into a new RadDocument, the reverse of ExportToRtf.
        /// loadEntityDescription uses it to show a stored description.
        /// </summary>
        public RadDocument ImportRtf(string content)
        {
            RtfFormatProvider provider = new RtfFormatProvider();
            return provider.Import(content);
        }
        #endregion
        #region Load Entity Description
        public void loadEntityDescription()
        {
            try
            {
                DataTable DtDescription = new DataTable();
                // The selected option value is converted to an integer for the lookup. A null
                // selection converts to 0, which is passed on unchanged.
                DtDescription = BL.CPQ.CommonBL.GetEntityOptionDesciption(Convert.ToInt32(this.drpEntityOption.SelectedValue));
                if (DtDescription.Rows.Count > 0)
                {
                    // Only the first returned row is read. Convert.ToString turns a DBNull value
                    // into an empty string.
                    string result = Convert.ToString(DtDescription.Rows[0]["Entity_Description"]);
                   
                    // Double quotes are replaced with single quotes before the matching below.
                    // Each ImportRtf call repeats the same replacement on the original string.
                    string test = result.Replace("\"", "'");
                    ArrayList fontsize = new ArrayList();
                    // Collects each item text of radDropDownList_FontSize1 that occurs anywhere in
                    // the RTF string. The match is a plain substring search, so an item whose text
                    // is 1 would match any 1 in the markup.
                    for (int i = 0; i < radDropDownList_FontSize1.Items.Count; i++)
                    {
                        bool contains = test.Contains(this.radDropDownList_FontSize1.Items[i].ToString());
                        if (contains)
                        {
                            fontsize.Add(this.radDropDownList_FontSize1.Items[i].ToString());
                        }
                    }
                    // With exactly one match, the imported document is selected whole and that
                    // item text is passed to ChangeFontFamily. With zero or several matches, the
                    // RTF is imported as it stands.
                    if (fontsize.Count == 1)
                    {
                        this.radRichTextBox1.Document = this.ImportRtf(result.Replace("\"", "'"));
                        this.radRichTextBox1.Document.Selection.SelectAll();
                        this.radRichTextBox1.ChangeFontFamily(fontsize[0].ToString());
                        // Clearing the selection afterwards leaves no highlighted text in the
                        // editor.
                        this.radRichTextBox1.Document.Selection.Clear();
                    }
                    else
                    {
                        this.radRichTextBox1.Document = this.ImportRtf(result.Replace("\"", "'"));
                    }
                    fontsize.Clear();
                }
                else
                {
                    // With no stored description, the editor gets a new blank document with
                    // 10-unit view and page margins and a page width of 700. LoadEntityOption uses
                    // the same layout when an entity has no options.
                    this.radRichTextBox1.Document = new Telerik.WinControls.RichTextBox.Model.RadDocument();
                    RadDocument document = this.radRichTextBox1.Document;
                    document.PageViewMargin = new SizeF(10f, 10f);
                    document.SectionDefaultPageMargin = new Padding(10);
                    document.DefaultPageLayoutSettings.Width = 700f;
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        #endregion
        #region Load Proposal Entity
        /// <summary>
        /// Binds the list of proposal entities from BL and, when one is stored, preselects it.
        /// Failures are swallowed like in the ribbon handlers.
        /// </summary>
        public void LoadProposalEntity()
        {
            try
            {
                dtProposalEntity = BL.CPQ.CommonBL.GetProposalEntity();
                if (dtProposalEntity.Rows.Count > 0)
                {
                    // DisplayMember and ValueMember are set before DataSource, so the list binds
                    // with the right columns from the start.
                    drpProposalEntity.DisplayMember = "ProposalEntity";
                    drpProposalEntity.ValueMember = "ProposalEntityId";
                    drpProposalEntity.DataSource = dtProposalEntity;
                    // A ProposalGeneration.ProposalEntityId of 0 means there is nothing to
                    // preselect. Any other value is set as the selected entity.
                    if (AL.CPQ.Forms.ProposalGeneration.ProposalEntityId != 0)
                        drpProposalEntity.SelectedValue = AL.CPQ.Forms.ProposalGeneration.ProposalEntityId;
                    
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        #endregion 
        #region Load Font Name
        /// <summary>
        /// Fills radDropDownList_Font1 with the names of the installed font families.
        /// </summary>
        private void LoadFontName()
        {
            try
            {
                System.Drawing.Text.InstalledFontCollection MyFonts = new System.Drawing.Text.InstalledFontCollection();
                List<string> LstFontNames = new List<string>();
                foreach (FontFamily ff in MyFonts.Families)
                {
                    // Only families that offer Regular, Italic and Bold are kept, so bold and
                    // italic can be applied to every listed font. A family that lacks any of the
                    // three is left out.
                    if ((ff.IsStyleAvailable(FontStyle.Regular))
                    && (ff.IsStyleAvailable(FontStyle.Italic))
                    && ff.IsStyleAvailable(FontStyle.Bold))
                    {
                        LstFontNames.Add(ff.Name);
                    }
                }
                this.radDropDownList_Font1.DataSource = LstFontNames;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        #endregion
        #region Load Entity Option
        /// <summary>
        /// Loads the options of the selected entity into drpEntityOption and sets the default
        /// checkbox, the save mode and the edit state to match.
        /// </summary>
        public void LoadEntityOption()
        {
            try
            {
                // The entity equal to ProEntityId.ProposalEntitDisclaimerList19 reads its options
                // through GetProposalEntityOptionLang with 2 as the last argument. Every other
                // entity uses GetProposalEntityOption.
                if(Convert.ToInt32(drpProposalEntity.SelectedValue)== Convert.ToInt32(Shared.CommonShared.ProEntityId.ProposalEntitDisclaimerList19))
                    dtEntityOption = BL.CPQ.CommonBL.GetProposalEntityOptionLang (Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId, 2);
                else
                    dtEntityOption = BL.CPQ.CommonBL.GetProposalEntityOption(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId);
                
                if (dtEntityOption.Rows.Count > 0)
                {
                    // Sorting SystemgenFlag in descending order puts the flagged rows first, so
                    // flags 0, 1, 0 become 1, 0, 0. ToTable copies the sorted view into dtsorted,
                    // which the dropdown binds to, while dtEntityOption keeps the unsorted rows.
                    DataView view = this.dtEntityOption.DefaultView;
                    view.Sort = "SystemgenFlag DESC";
                    dtsorted = view.ToTable();
                    for (int iCtr = 0; iCtr < dtsorted.Rows.Count; iCtr++)
                    {
                        if (Convert.ToInt32(dtsorted.Rows[iCtr]["SystemgenFlag"]) == 0)
                        {
                            DataRow dr = dtsorted.NewRow();
                            dr["Entity_Option"] = div;
                            dr["SystemgenFlag"] = 2;
                            if (iCtr != 0)
                            {
                                break;
                            }
                        }
                    }
                    // Setting saveFlag to false sends the next SaveChanges down its update path.
                    saveFlag = false;
                    
                    drpEntityOption.DisplayMember = "Entity_Option";
                    drpEntityOption.ValueMember = "ProposalEntitySerialNo";
                    drpEntityOption.DataSource = dtsorted;
                    // A stored serial number other than 0 is preselected in the option list.
                    if (AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo !=0)
                        drpEntityOption.SelectedValue = AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo;
                    // Unless EntryFlag is set, the stored serial number is cleared after use, so
                    // the preselection applies only once.
                    if (EntryFlag == false)
                    {
                        AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo = 0;
                    }
                    // The user's stored default option for this entity decides chkSetAsDefault,
                    // which is checked only when the default equals the selected option. When no
                    // default is stored, the checkbox keeps its current state.
                    DataTable DtCheckDefault = BL.CPQ.CommonBL.GetProposallogdefaultoption(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId);
                    if (DtCheckDefault.Rows.Count > 0)
                    {
                        if (Convert.ToInt32(drpEntityOption.SelectedValue) == Convert.ToInt32(DtCheckDefault.Rows[0]["ENTITYOPTIONID"]))
                        {
                            chkSetAsDefault.Checked = true;
                        }
                        else
                        {
                            chkSetAsDefault.Checked = false;
                        }
                    }
                    if (drpEntityOption.SelectedValue != null)
                    {

                        DataTable dtDesc = new DataTable();
                        // The rows of the selected option are filtered from dtEntityOption and
                        // reduced to their distinct SystemgenFlag values. CopyToDataTable throws
                        // when no row matches, and the catch below then swallows the error.
                        dtDesc = dtEntityOption.Select("ProposalEntitySerialNo= '" + drpEntityOption.SelectedValue + "'").CopyToDataTable().DefaultView.ToTable(true, "SystemgenFlag");
                        // Flag 1 locks the option: Save and Delete are disabled, the option list
                        // only allows choosing, and the editor is read-only. Any other flag
                        // enables editing again.
                        if (dtDesc.Rows[0]["SystemgenFlag"].ToString() == "1")
                        {
                            this.btnDelete.Enabled = false;
                            this.btnSave.Enabled = false;
                            this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                            this.radRichTextBox1.IsReadOnly = true;
                            SystemgenFlag = true;
                        }
                        else
                        {
                            this.btnDelete.Enabled = true;
                            this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                            this.radRichTextBox1.IsReadOnly = false;
                            this.btnSave.Enabled = true;
                            SystemgenFlag = false;
                        }
                    }
                }
                else
                {
                    // When the entity has no options, the editor is cleared and made writable and
                    // Save is disabled. saveFlag is set so the next save inserts, and the stored
                    // default is updated with the current shared serial number.
                    chkSetAsDefault.Checked = false;
                    drpEntityOption.DataSource = null;
                    this.radRichTextBox1.Document = new Telerik.WinControls.RichTextBox.Model.RadDocument();
                    RadDocument document = this.radRichTextBox1.Document;
                    document.PageViewMargin = new SizeF(10f, 10f);
                    document.SectionDefaultPageMargin = new Padding(10);
                    document.DefaultPageLayoutSettings.Width = 700f;

                    this.radRichTextBox1.IsReadOnly = false;
                    this.btnSave.Enabled = false;
                    saveFlag = true;
                    SystemgenFlag = false;

                    BL.CPQ.CommonBL.UpdateProposallogDefault(Convert.ToInt32(drpProposalEntity.SelectedValue),
                                     Shared.CommonShared.LoginUserId, AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo);
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        #endregion
       
        /// <summary>
        /// Returns 1 on success or when nothing needs saving, and 0 when validation fails, a
        /// duplicate is found or an exception occurs.
        /// </summary>
        private int SaveChanges()
        {
            try
            {
                
                // The prompt appears only when SaveChangeFlag marks pending edits and btnoKflag is
                // false. Otherwise nothing is saved, but the options are still reloaded and 1 is
                // returned.
                if (SaveChangeFlag == true && btnoKflag == false)
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    // The user's answer is stored in the form's DialogResult and tested right
                    // after.
                    this.DialogResult = RadMessageBox.Show("Do you want to save the changes. ", Shared.CommonShared.AppTitle,
                            MessageBoxButtons.YesNo, RadMessageIcon.Question);

                    if (this.DialogResult.Equals(DialogResult.Yes))
                    {
                        // Both the entity text and the option text must be filled in; otherwise
                        // the user is told and 0 is returned.
                        if (this.drpProposalEntity.Text == "" || this.drpEntityOption.Text == "")
                        {
                            RadMessageBox.SetThemeName("Office2007Silver");
                            RadMessageBox.Show("Please enter description for Entity Option.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            this.drpEntityOption.Focus();
                            return 0;
                        }
                        // The plain-text export is used only to check for content, while the
                        // stored form is RTF. Whitespace-only text passes, because IsNullOrEmpty
                        // does not trim.
                        Telerik.WinControls.RichTextBox.FormatProviders.ITextBasedDocumentFormatProvider provider = new Telerik.WinControls.RichTextBox.FormatProviders.Txt.TxtFormatProvider();
                         string strDescription = provider.Export(radRichTextBox1.Document);
                        bool strDescriptionnullOrEmpty = string.IsNullOrEmpty(strDescription);
                        if (strDescriptionnullOrEmpty)
                        {
                            RadMessageBox.SetThemeName("Office2007Silver");
                            RadMessageBox.Show("Please enter Description.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            return 0;
                        }


                        // When saveFlag is true a new option is inserted. Its name must not
                        // already exist for this entity and user.
                        if (saveFlag == true)
                        {

                            DataTable dtcheck = new DataTable();
                            dtcheck = BL.CPQ.CommonBL.GetExistEntityOption(Convert.ToInt32(drpProposalEntity.SelectedValue), drpEntityOption.Text,
                                                                            Shared.CommonShared.LoginUserId);
                            if (dtcheck.Rows.Count == 0)
                            {
                                RadMessageBox.SetThemeName("Office2007Silver");
                                // EntityDescription is set first because it is passed as the
                                // description argument. The serial number that is returned becomes
                                // the shared selection in ProposalGeneration, so the reload below
                                // preselects the new option.
                                ProposalGenerationBL.EntityDescription = ExportToRtf(radRichTextBox1.Document);
                                ProposalGenerationBL.ProposalEntitySerialNo = BL.CPQ.CommonBL.SaveProposalDetails(Convert.ToInt32(drpProposalEntity.SelectedValue), drpEntityOption.Text, Shared.CommonShared.LoginUserId,
                                                                   ProposalGenerationBL.EntityDescription, ProposalGenerationBL.SyatemgenFlag);
                                ProposalGenerationBL.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                                AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                                // When the checkbox is checked, the newly saved serial number
                                // becomes the user's default option for this entity.
                                if (chkSetAsDefault.Checked)
                                {
                                    BL.CPQ.CommonBL.UpdateProposallogDefault(Convert.ToInt32(drpProposalEntity.SelectedValue),
                                                                   Shared.CommonShared.LoginUserId, ProposalGenerationBL.ProposalEntitySerialNo);

                                }
                                this.LoadEntityOption(); //Load entity option 
                            }
                            else
                            {
                                RadMessageBox.SetThemeName("Office2007Silver");
                                RadMessageBox.Show("Entity Option already exist.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                return 0;
                            }

                        }
                        else
                        {
                            // When saveFlag is false, the selected option is updated in place with
                            // the current name and the RTF description.
                            DataTable dtcolumncheck = new DataTable();
                            ProposalGenerationBL.EntityOption = drpEntityOption.Text;
                            ProposalGenerationBL.EntityDescription = ExportToRtf(radRichTextBox1.Document);
                           
                           
                            // The serial number comes from the ProposalEntitySerialNo field, which
                            // drpEntityOption_SelectedValueChanged records when an option is
                            // selected.
                            ProposalGenerationBL.ProposalEntitySerialNo =  ProposalEntitySerialNo;
                            ProposalGenerationBL.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                            AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                            // The duplicate check in update mode also receives the serial number.
                            // Any returned row means the name is taken, and 0 is returned before
                            // anything is updated.
                            dtcolumncheck = BL.CPQ.CommonBL.GetExistEntityOptionUpdateMode (Convert.ToInt32(drpProposalEntity.SelectedValue), drpEntityOption.Text,
                                                                        Shared.CommonShared.LoginUserId, ProposalGenerationBL.ProposalEntitySerialNo);
                            if (dtcolumncheck.Rows.Count > 0)
                            {
                                RadMessageBox.SetThemeName("Office2007Silver");
                                
                                RadMessageBox.Show("Entity Option already exist.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                                
                                return 0;
                            }
                            BL.CPQ.CommonBL.UpdateProposalDetails(ProposalGenerationBL.EntityDescription, ProposalGenerationBL.EntityOption,
                                ProposalGenerationBL.ProposalEntitySerialNo, Shared.CommonShared.LoginUserId);
                            if (chkSetAsDefault.Checked)
                            {

                                // When the checkbox is checked, the serial number is read again
                                // from the selected value of the option list, and that option
                                // becomes the user's default.
                                ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                                ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);
                                ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);
                                AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo = ProposalGenerationBL.ProposalEntitySerialNo;
                                BL.CPQ.CommonBL.UpdateProposallogDefault(Convert.ToInt32(drpProposalEntity.SelectedValue),
                                    Shared.CommonShared.LoginUserId, Convert.ToInt32(this.drpEntityOption.SelectedValue));

                            }

                        }
                    }

                }
                // Reached after a successful save, a No answer, or no pending changes. The option
                // list is reloaded and SaveChangeFlag is cleared, so the same edits do not prompt
                // again.
                LoadEntityOption();
                SaveChangeFlag = false;
                return 1;
            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
                // The exception's message is shown to the user and 0 is returned, unlike the other
                // handlers, which only set the theme.
                RadMessageBox.Show(ex.Message, Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return 0;
            }
        }
        private void drpProposalEntity_SelectedValueChanged(object sender, EventArgs e)
        {

            try
            {
                // Unless EntryFlag is set, the shared serial number is reset, so LoadEntityOption
                // does not preselect an option taken from the previous entity.
                if (EntryFlag == false)
                {
                    AL.CPQ.Forms.ProposalGeneration.ProposalEntitySerialNo = 0;
                }
                LoadEntityOption();

                // Selected entity values 19 and 20 disable OK, Add New and Save. Any other value
                // enables OK and Add New and leaves Save as LoadEntityOption set it.
                if (drpProposalEntity.SelectedValue != null && Convert.ToInt32(drpProposalEntity.SelectedValue) == 19 || Convert.ToInt32(drpProposalEntity.SelectedValue) == 20)
                {
                    btnOk.Enabled = false;
                    BtnAddNew.Enabled = false;
                    btnSave.Enabled = false;
                }
                else
                {
                    btnOk.Enabled = true;
                    BtnAddNew.Enabled = true;
                }
                // An empty option text readies the form for typing a new option name: Save on,
                // Delete off, caret hidden and focus on the option box.
                if (drpEntityOption.Text == "" || drpEntityOption.Text == null)
                {
                    btnSave.Enabled = true;
                    btnDelete.Enabled = false;
                    radRichTextBox1.DocumentView.Caret.Hide();
                    drpEntityOption.Focus();
                }
                // Loading is not a user edit, so SaveChangeFlag is cleared. Paragraph spacing
                // before and after is then set to 0.
                SaveChangeFlag = false;
                radRichTextBox1.ChangeParagraphSpacingAfter(0f);
                radRichTextBox1.ChangeParagraphSpacingBefore(0f);

            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }

        }

        /// <summary>
        /// Sets the font of each option item to the shared DPI-dependent size and draws the user's
        /// default option in bold.
        /// </summary>
        private void drpEntityOption_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            try
            {
                ((RadItem)args.VisualItem).Font = new Font("Microsoft Sans Serif", Shared.CommonShared.FontSizeForGreaterDPI);
                DataTable dtreport = new DataTable();
                if ((args.VisualItem).Selectable)
                {
                    // Each formatted item writes its entity and serial number into
                    // ProposalGenerationBL, so those shared values hold the item formatted last.
                    ProposalGenerationBL.ProposalEntityId = Convert.ToInt32(drpProposalEntity.SelectedValue);
                    ProposalGenerationBL.ProposalEntitySerialNo = Convert.ToInt32(args.VisualItem.Data.Value);
                    // The stored default is fetched for each selectable item. Only the item whose
                    // value equals ENTITYOPTIONID is drawn in bold.
                    dtreport = BL.CPQ.CommonBL.GetProposallogdefaultoption(Convert.ToInt32(drpProposalEntity.SelectedValue),
                                                                    Shared.CommonShared.LoginUserId);
                    if (dtreport.Rows.Count > 0)
                    {
                        if (ProposalGenerationBL.ProposalEntitySerialNo == Convert.ToInt32(dtreport.Rows[0]["ENTITYOPTIONID"]))
                        {

                            System.Drawing.Font font = new Font("Microsoft Sans Serif", Shared.CommonShared.FontSizeForGreaterDPI, FontStyle.Bold);
                            ((RadItem)args.VisualItem).Font = font;

                        }
                    }

                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
        private void drpEntityOption_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting the div separator entry clears the selection, makes the list
                // choose-only and the editor read-only, and unchecks the default checkbox.
                if (drpEntityOption.Text == div)
                {
                    drpEntityOption.SelectedIndex = -1;
                    this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                    this.radRichTextBox1.IsReadOnly = true;
                    chkSetAsDefault.Checked = false;
                }
                else
                {
                    this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                    this.radRichTextBox1.IsReadOnly = false;
                }

                // When AddnewFlag is set before this change, the next save becomes an insert. The
                // flag is used up here, so later selections return to update mode.
                if (AddnewFlag == false)
                {
                    saveFlag = false;
                }
                else
                {
                    saveFlag = true;
                }
                AddnewFlag = false;
                if (EntryFlag == false)
                {
                    loadEntityDescription();
                }
                // The serial number and text of the chosen option are kept for the update path of
                // SaveChanges.
                if (drpEntityOption.Text != "")
                {
                    ProposalEntitySerialNo = Convert.ToInt32(drpEntityOption.SelectedValue);
                    ProposalEntityOption = drpEntityOption.Text;

                }

                // Options are fetched again with GetProposalEntityOption for every entity, even
                // the one LoadEntityOption reads through the language variant. The same
                // SystemgenFlag rule then sets the buttons and the edit state.
                dtEntityOption = BL.CPQ.CommonBL.GetProposalEntityOption(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId);
                if (dtEntityOption.Rows.Count > 0 && this.drpEntityOption.SelectedValue != null)
                {

                    DataTable dtDesc = new DataTable();
                    dtDesc = dtEntityOption.Select("ProposalEntitySerialNo= '" + drpEntityOption.SelectedValue + "'").CopyToDataTable().DefaultView.ToTable(true, "SystemgenFlag");
                    if (dtDesc.Rows[0]["SystemgenFlag"].ToString() == "1")
                    {
                        this.btnDelete.Enabled = false;
                        this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                        this.radRichTextBox1.IsReadOnly = true;
                        this.btnSave.Enabled = false;
                        SystemgenFlag = true;
                    }
                    else
                    {
                        this.btnDelete.Enabled = true;
                        this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                        this.radRichTextBox1.IsReadOnly = false;
                        this.btnSave.Enabled = true;
                        SystemgenFlag = false;
                    }

                    // As in LoadEntityOption, the checkbox is checked only when the selected
                    // option equals the user's stored default, and it stays unchanged when no
                    // default exists.
                    DataTable dtCheckDefault = BL.CPQ.CommonBL.GetProposallogdefaultoption(Convert.ToInt32(drpProposalEntity.SelectedValue), Shared.CommonShared.LoginUserId);
                    if (dtCheckDefault.Rows.Count > 0)
                    {
                        if (Convert.ToInt32(drpEntityOption.SelectedValue) == Convert.ToInt32(dtCheckDefault.Rows[0]["ENTITYOPTIONID"]))
                        {
                            chkSetAsDefault.Checked = true;
                        }
                        else
                        {
                            chkSetAsDefault.Checked = false;
                        }
                    }
                }
                SaveChangeFlag = false;
                radRichTextBox1.ChangeParagraphSpacingAfter(0f);
                radRichTextBox1.ChangeParagraphSpacingBefore(0f);
                // The page width is set back to 700 after a description loads, matching the layout
                // of a blank document.
                radRichTextBox1.Document.DefaultPageLayoutSettings.Width = 700f;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Sets the font of each entity item to Microsoft Sans Serif at the shared DPI-dependent
        /// size.
        /// </summary>
        private void drpProposalEntity_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
        {
            ((RadItem)args.VisualItem).Font = new Font("Microsoft Sans Serif", Shared.CommonShared.FontSizeForGreaterDPI);
        }
    }
}
