/*
 * A rich-text editor form for the text of proposal entity options: ribbon buttons act on the
 * selection in radRichTextBox1. On load it fills the entity and option drop-downs, then uses
 * CommonBL.GetProposalEntityOption to decide whether the selected option is system generated. A
 * system-generated option makes the editor read-only and disables Save. InitializeUI and its
 * helpers copy the current editing style into the ribbon toggles while stylesInitializing is set,
 * and the toggle handlers check that flag before changing the document. Each non-empty handler
 * wraps its work in a try/catch whose only action is to set the message-box theme name.
 */
namespace AL.CPQ.Forms
{
    using BL.CPQ;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.RichTextBox;
    using Telerik.WinControls.RichTextBox.Model;
    using Telerik.WinControls.RichTextBox.Model.Styles;
    using Telerik.WinControls.RichTextBox.UI;
    using Telerik.WinControls.UI;
    using ListNumberingFormat = Telerik.WinControls.RichTextBox.Lists.ListNumberingFormat;
    using RadTextAlignment = Telerik.WinControls.RichTextBox.Layout.RadTextAlignment;

    public partial class ProposalEntityMaster : RadForm
    {
        private Telerik.WinControls.UI.RibbonTab ribbonTab1;
        private RadRibbonFormBehavior radRibbonFormBehavior1;
        private bool saveFlag;
        private bool SaveChangeFlag;
        private bool AddnewFlag;
        /// <summary>
        /// Set in the Load handler from the SystemgenFlag column of the selected option's row; true
        /// exactly when that column reads "1" and the editor was made read-only.
        /// </summary>
        private bool SystemgenFlag;
        private bool btnoKflag;
        /// <summary>
        /// True only while fonts and proposal entities are being loaded in the Load handler, so
        /// other code can tell that drop-down changes come from that initial fill rather than from
        /// the user.
        /// </summary>
        private bool EntryFlag;
        private DataTable dtProposalEntity = new DataTable();
        /// <summary>
        /// Option rows for the selected proposal entity, keyed by ProposalEntitySerialNo and
        /// carrying a SystemgenFlag column; the Load handler filters it by the option drop-down's
        /// selected value.
        /// </summary>
        private DataTable dtEntityOption = new DataTable();
        private DataTable dtsorted = new DataTable();
        /// <summary>
        /// Business-layer object kept for the life of the form, so all calls through it share one
        /// instance.
        /// </summary>
        private ProposalGenerationBL ProposalGenerationBL = new ProposalGenerationBL();
        private IContainer components;
        private RadToggleButtonElement radBtnUnderlineStyle;
        private RadToggleButtonElement radBtnItalicStyle1;
        private RadToggleButtonElement radBtnItalicStyle;
        private RadToggleButtonElement radBtnBoldStyle;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup5;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup6;
        private RadButtonElement radBtnHighlight;
        private RadRibbonBarGroup radRibbonBarGroup8;
        private RadToggleButtonElement superscriptButtonElement;
        private RadToggleButtonElement subscriptButtonElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup11;
        private RadButtonElement radBtnFontColor;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup2;
        private RadButtonElement radBtnFormattingClear;
        private RadRibbonBarGroup radRibbonBarGroup9;
        private RadButtonElement radButtonPaste;
        private RadButtonElement radBtnCopy;
        private RadButtonElement radBtnCut;
        private RadRibbonBarGroup radRibbonBarGroup7;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup1;
        private RadDropDownListElement radDropDownListFont1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup3;
        private RadButtonElement radBtnFontSizeDecrease;
        private RadButtonElement radBtnFontSizeIncrease;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup4;
        private RadDropDownListElement radDropDownListFontSize1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup7;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup9;
        private RadToggleButtonElement radBtnBulletList;
        private RadButtonElement radButtonElement12;
        private ContextualTabGroup contextualTabGroup1;
        private RadButtonElement radButtonInsertTable1;
        private RadRibbonBarGroup radRibbonBarGroup18;
        private RadToggleButtonElement radBtnEnableSpellCheck;
        private RadRibbonBarGroup radRibbonBarGroup10;
        private RadButtonElement radBtnBackColor;
        private RadToggleButtonElement radBtnShowFormatting;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup14;
        private RadButtonElement radBtnIncreaseIndent;
        private RadButtonElement radBtnDecreaseIndent;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup10;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup8;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup12;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup13;
        private RadToggleButtonElement radBtnAlignJustify;
        private RadToggleButtonElement radBtnAligntRight;
        private RadToggleButtonElement radBtnAlignCenter;
        private RadToggleButtonElement radBtnAligntLeft;
        private RadRibbonBar radRibbonBar1;
        private Telerik.WinControls.UI.RibbonTab ribbonTab2;
        private RadRibbonBarGroup radRibbonBarGroup1;
        public RadButtonElement radBtn_Cut;
        private RadButtonElement radBtn_Copy;
        private RadButtonElement radButton_Paste;
        private RadRibbonBarGroup radRibbonBarGroup2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup15;
        private RadDropDownListElement radDropDownList_Font1;
        private RadDropDownListElement radDropDownList_FontSize1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup16;
        private RadButtonElement radBtn_FontSizeIncrease;
        private RadButtonElement radBtn_FontSizeDecrease;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup17;
        private RadButtonElement radBtn_FormattingClear;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup18;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup19;
        private RadToggleButtonElement radBtn_BoldStyle;
        private RadToggleButtonElement radToggleButtonElement2;
        private RadToggleButtonElement radBtn_ItalicStyle1;
        private RadToggleButtonElement radBtn_UnderlineStyle;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup20;
        private RadButtonElement radBtn_Highlight;
        private RadButtonElement radBtn_FontColor;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup21;
        private RadToggleButtonElement subscriptButton_Element;
        private RadToggleButtonElement superscript_ButtonElement;
        private RadRibbonBarGroup radRibbonBarGroup3;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup22;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup23;
        private RadToggleButtonElement radBtn_BulletList;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup24;
        private RadButtonElement radBtn_DecreaseIndent;
        private RadButtonElement radBtn_IncreaseIndent;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup25;
        private RadToggleButtonElement radBtn_ShowFormatting;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup26;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup27;
        private RadToggleButtonElement radBtn_AligntLeft;
        private RadToggleButtonElement radBtn_AlignCenter;
        private RadToggleButtonElement radBtn_AligntRight;
        private RadToggleButtonElement radBtn_AlignJustify;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup28;
        private RadButtonElement radBtn_BackColor;
        private RadRibbonBarGroup radRibbonBarGroup4;
        private RadToggleButtonElement radBtn_EnableSpellCheck;
        private RadRibbonBarGroup radRibbonBarGroup5;
        private RadButtonElement radButton_InsertTable1;
        private ContextualTabGroup contextualTabGroup2;
        private RadButtonElement radButtonElement14;
        private RadPanel radPanel1;
        private RadPanel radPanel2;
        private RadDropDownList drpProposalEntity;
        private RadDropDownList drpEntityOption;
        private RadButton btnDelete;
        private RadButton btnHelp;
        private RadButton btnOk;
        private RadButton BtnAddNew;
        private RadCheckBox chkSetAsDefault;
        private RadButton btnCancel;
        private RadButton btnSave;
        private RadLabel lblDescription;
        private RadLabel lblEntityOption;
        private RadLabel lblProposalEntity;
        private RadRibbonFormBehavior radRibbonFormBehavior2;
        private RadRibbonFormBehavior radRibbonFormBehavior3;
        private RadToggleButtonElement radToggleButtonElement1;
        private RadToggleButtonElement radToggleButtonElement3;
        private RadToggleButtonElement radToggleButtonElement4;
        private RadToggleButtonElement radToggleButtonElement5;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup29;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup30;
        private RadButtonElement radButtonElement1;
        private RadRibbonBarGroup radRibbonBarGroup6;
        private RadToggleButtonElement radToggleButtonElement6;
        private RadToggleButtonElement radToggleButtonElement7;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup31;
        private RadButtonElement radButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup32;
        private RadButtonElement radButtonElement3;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup33;
        private RadButtonElement radButtonElement4;
        private RadButtonElement radButtonElement5;
        private RadButtonElement radButtonElement6;
        private RadRibbonBarGroup radRibbonBarGroup11;
        private Telerik.WinControls.UI.RibbonTab ribbonTab3;
        private RadRibbonBarGroup radRibbonBarGroup12;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup34;
        private RadButtonElement radButtonElement7;
        private RadButtonElement radButtonElement8;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup35;
        private RadDropDownListElement radDropDownListElement1;
        private RadDropDownListElement radDropDownListElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup36;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup37;
        private RadButtonElement radButtonElement9;
        private ContextualTabGroup contextualTabGroup3;
        private RadButtonElement radButtonElement10;
        private RadRibbonBarGroup radRibbonBarGroup13;
        private RadToggleButtonElement radToggleButtonElement8;
        private RadRibbonBarGroup radRibbonBarGroup14;
        private RadButtonElement radButtonElement11;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup38;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup39;
        private RadButtonElement radButtonElement13;
        private RadButtonElement radButtonElement15;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup40;
        private RadToggleButtonElement radToggleButtonElement9;
        private RadToggleButtonElement radToggleButtonElement10;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup41;
        private RadToggleButtonElement radToggleButtonElement11;
        private RadToggleButtonElement radToggleButtonElement12;
        private RadToggleButtonElement radToggleButtonElement13;
        private RadToggleButtonElement radToggleButtonElement14;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup42;
        /// <summary>
        /// A Graphics object for this form, created in the constructor and again in the Load
        /// handler.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// Guard flag raised while ribbon toggles are synced from the caret's style; toggle
        /// handlers return without editing the document while it is true.
        /// </summary>
        private bool stylesInitializing;
        /// <summary>
        /// Static, so its value is shared by every instance of this form rather than held per
        /// window.
        /// </summary>
        private static string ProposalEntityOption;
        private RadRichTextBox radRichTextBox1;
        private string div = "----------------------------------------------------";
        private RadSpellChecker radSpellChecker1;

        /// <summary>
        /// Builds the designer controls first, so that base.CreateGraphics has a window handle to
        /// draw against.
        /// </summary>
        public ProposalEntityMaster()
        {
            this.InitializeComponent();
            this.graphics = base.CreateGraphics();
        }

        /// <summary>
        /// Rebuilds the controls, then sets the font-name list to DropDownList style so only listed
        /// fonts can be chosen, and turns off the open animation on both font lists.
        /// </summary>
        private void Initialize()
        {
            try
            {
                this.InitializeComponent();
                this.radDropDownList_Font1.DropDownStyle = RadDropDownStyle.DropDownList;
                this.radDropDownList_Font1.DropDownAnimationEnabled = false;
                this.radDropDownList_FontSize1.DropDownAnimationEnabled = false;
            }
            catch (Exception)
            {
                // A failure here only sets the message-box theme name; the method returns quietly
                // and shows nothing.
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Brings the ribbon in line with the editor: font toggles, font name and size, paragraph
        /// alignment, bullets, then subscript and superscript from the current editing style.
        /// </summary>
        private void InitializeUI()
        {
            try
            {
                // Raised first so that setting ToggleState below is not taken as a user click; it
                // is lowered only after every toggle has been set.
                this.stylesInitializing = true;
                StyleDefinition currentStyleDefinition = this.radRichTextBox1.CurrentEditingStyle;
                this.InitializeCurrentFontStyles(currentStyleDefinition);
                this.InitializeCurrentParagraphStyles();
                // BaselineAlignment has separate Subscript and Superscript values, so at most one
                // of the two toggles below ends up On; Baseline turns both Off.
                BaselineAlignment currentBaselineAlignment = (BaselineAlignment)currentStyleDefinition.GetPropertyValue(Span.BaselineAlignmentProperty);
                this.subscriptButtonElement.ToggleState = (currentBaselineAlignment == BaselineAlignment.Subscript) ? ToggleState.On : ToggleState.Off;
                this.superscriptButtonElement.ToggleState = (currentBaselineAlignment == BaselineAlignment.Superscript) ? ToggleState.On : ToggleState.Off;
                this.stylesInitializing = false;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Reads underline, font family, size and style from the given style definition and sets
        /// the matching ribbon controls; property values are cast directly, so a value of another
        /// type throws and lands in the catch.
        /// </summary>
        private void InitializeCurrentFontStyles(StyleDefinition styleDefinition)
        {
            try
            {
                UnderlineType type = (UnderlineType)styleDefinition.GetPropertyValue(Span.UnderlineTypeProperty);
                // Any underline type other than None, such as a wavy or double one, counts as
                // underlined.
                this.radBtnUnderlineStyle.ToggleState = (type != UnderlineType.None) ? ToggleState.On : ToggleState.Off;
                string str = (string)styleDefinition.GetPropertyValue(Span.FontFamilyProperty);
                // Selection events are suspended while the font name is written, so setting Text
                // and SelectedValue does not fire the list's selection handlers and reapply the
                // font to the document.
                this.radDropDownList_Font1.SuspendSelectionEvents = true;
                this.radDropDownList_Font1.Text = str;
                this.radDropDownList_Font1.SelectedValue = str;
                this.radDropDownList_Font1.SuspendSelectionEvents = false;
                float fSize = (float)styleDefinition.GetPropertyValue(Span.FontSizeProperty);
                // The editor stores size in device-independent pixels (1/96 inch) while the list
                // shows points (1/72 inch), so DipToPoint multiplies by 0.75 and the result is
                // rounded to one decimal: 16 DIP gives 12, and 15 DIP gives 11.25, which rounds to
                // 11.2.
                fSize = (float)Math.Round((double)Unit.DipToPoint(fSize), 1);
                // The rounded size is passed as text, so the list is matched by string: 12f
                // becomes "12", not "12.0".
                this.EnsureFontSize(fSize.ToString());
                TextStyle textStyle = (TextStyle)styleDefinition.GetPropertyValue(Span.FontStyleProperty);
                // HasFlag tests each bit on its own, so bold-italic text turns both toggles On.
                this.radBtnBoldStyle.ToggleState = textStyle.HasFlag(TextStyle.Bold) ? ToggleState.On : ToggleState.Off;
                this.radBtnItalicStyle.ToggleState = textStyle.HasFlag(TextStyle.Italic) ? ToggleState.On : ToggleState.Off;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Sets the four alignment toggles and the bullet toggle from the paragraph that holds the
        /// caret; exactly one alignment toggle is On when the alignment is one of the four compared
        /// values.
        /// </summary>
        private void InitializeCurrentParagraphStyles()
        {
            try
            {
                // The paragraph is found through the caret's layout box, so the result follows the
                // caret position rather than the span of the selection.
                Paragraph associatedParagraph = this.radRichTextBox1.Document.CaretPosition.GetCurrentParagraphBox().AssociatedParagraph;
                RadTextAlignment textAlignment = associatedParagraph.TextAlignment;
                this.radBtnAligntLeft.ToggleState = (textAlignment == RadTextAlignment.Left) ? ToggleState.On : ToggleState.Off;
                this.radBtnAlignCenter.ToggleState = (textAlignment == RadTextAlignment.Center) ? ToggleState.On : ToggleState.Off;
                this.radBtnAligntRight.ToggleState = (textAlignment == RadTextAlignment.Right) ? ToggleState.On : ToggleState.Off;
                this.radBtnAlignJustify.ToggleState = (textAlignment == RadTextAlignment.Justify) ? ToggleState.On : ToggleState.Off;
                // The && short-circuits, so ListItemInfo is read only for paragraphs in a list;
                // the numbering format of the paragraph's own list level decides, so a numbered
                // list leaves the bullet toggle Off.
                this.radBtnBulletList.ToggleState = (associatedParagraph.IsInList && (associatedParagraph.ListItemInfo.List.Style.Levels[associatedParagraph.ListItemInfo.ListLevel].NumberingFormat == ListNumberingFormat.Bullet)) ? ToggleState.On : ToggleState.Off;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Shows a font size in the size list: it selects the item whose text equals fontSize, or,
        /// if none matches, shows the text with no item selected (index -1), so odd sizes such as
        /// "11.2" still appear.
        /// </summary>
        private void EnsureFontSize(string fontSize)
        {
            try
            {
                // Suspended so choosing an item here does not fire the list's selection handlers
                // and change the document's font size.
                this.radDropDownList_FontSize1.SuspendSelectionEvents = true;
                foreach (RadListDataItem item in this.radDropDownList_FontSize1.Items)
                {
                    // string.Compare is case-sensitive and uses the current culture; for numeric
                    // text such as "12" this amounts to an exact match.
                    if (string.Compare(item.Text, fontSize) == 0)
                    {
                        // On a match the events are resumed before the early return, so both exit
                        // paths leave selection events on.
                        this.radDropDownList_FontSize1.SelectedIndex = item.RowIndex;
                        this.radDropDownList_FontSize1.Text = item.Text;
                        this.radDropDownList_FontSize1.SuspendSelectionEvents = false;
                        return;
                    }
                }
                // Text is set before the index is cleared to -1; both writes run with selection
                // events still suspended.
                this.radDropDownList_FontSize1.Text = fontSize;
                this.radDropDownList_FontSize1.SelectedIndex = -1;
                this.radDropDownList_FontSize1.SuspendSelectionEvents = false;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Loads fonts and proposal entities, sets read-only or editable mode from the selected
        /// option's SystemgenFlag, then sets up paragraph spacing and page layout. The order
        /// matters: the option query uses the entity chosen by the loads above.
        /// </summary>
        private void ProposalEntityMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // Wait cursor for the database loads below; it is set back to Default at the end
                // of the try block.
                Cursor.Current = Cursors.WaitCursor;
                this.graphics = base.CreateGraphics();
                this.EntryFlag = true;
                this.LoadFontName();
                this.LoadProposalEntity();
                this.EntryFlag = false;
                this.loadEntityDescription();
                // Resets the shared serial number on ProposalGeneration before options are read,
                // so a value left by an earlier use of the form does not carry over.
                ProposalGeneration.ProposalEntitySerialNo = 0;
                // Convert.ToInt32 turns a null SelectedValue into 0, so an empty entity list still
                // makes a query, with entity id 0.
                this.dtEntityOption = CommonBL.GetProposalEntityOption(Convert.ToInt32(this.drpProposalEntity.SelectedValue), CommonShared.LoginUserId);
                // Mode is set only when there are option rows and an option is selected; otherwise
                // the editor keeps its designer read-only and Save settings.
                if ((this.dtEntityOption.Rows.Count > 0) && (this.drpEntityOption.SelectedValue != null))
                {
                    // Filters the option rows to the selected serial number, then takes distinct
                    // SystemgenFlag values. If three matching rows all hold "1", the result is one
                    // row with "1". If no row matches, CopyToDataTable throws and control goes to
                    // the catch.
                    DataTable table = this.dtEntityOption.Select("ProposalEntitySerialNo= '" + this.drpEntityOption.SelectedValue + "'").CopyToDataTable<DataRow>().DefaultView.ToTable(true, new string[] { "SystemgenFlag" });
                    // Only the first distinct value is checked; the flag is compared as text, so
                    // only the string "1" marks a system-generated option.
                    if (table.Rows[0]["SystemgenFlag"].ToString() == "1")
                    {
                        // System-generated options get a fixed-list drop-down, a read-only editor
                        // and a disabled Save button, so their text can be viewed but not changed
                        // through this form.
                        this.drpEntityOption.DropDownStyle = RadDropDownStyle.DropDownList;
                        this.radRichTextBox1.IsReadOnly = true;
                        this.btnSave.Enabled = false;
                        this.SystemgenFlag = true;
                    }
                    else
                    {
                        // DropDown style lets the user type into the option box as well as pick
                        // from it; the editor and Save are enabled together.
                        this.drpEntityOption.DropDownStyle = RadDropDownStyle.DropDown;
                        this.radRichTextBox1.IsReadOnly = false;
                        this.btnSave.Enabled = true;
                        this.SystemgenFlag = false;
                    }
                }
                // Zero spacing before and after paragraphs, so new lines sit tight like plain text
                // rather than using the editor's default gaps.
                this.radRichTextBox1.ChangeParagraphSpacingAfter(0f);
                this.radRichTextBox1.ChangeParagraphSpacingBefore(0f);
                RadDocument document = this.radRichTextBox1.Document;
                // Ten-unit margins around the page view and each section, with a 700-unit default
                // page width, set after the document is loaded so they apply to the document
                // shown.
                document.PageViewMargin = new SizeF(10f, 10f);
                document.SectionDefaultPageMargin = new Padding(10);
                document.DefaultPageLayoutSettings.Width = 700f;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        private void radRibbonBar1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cut, Copy, Paste and the style handlers below each end by calling Focus, so the caret
        /// goes back to the editor after a ribbon click.
        /// </summary>
        private void radBtn_Cut_Click(object sender, EventArgs e)
        {
            try
            {
                // Cut runs only when the selection holds non-whitespace text; a selection of only
                // spaces or line breaks is left alone.
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.Cut();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        private void radBtn_Copy_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                {
                    this.radRichTextBox1.Copy();
                    this.radRichTextBox1.Focus();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Paste has no selection check: it inserts at the caret, or replaces the selection,
        /// whatever it holds.
        /// </summary>
        private void radButton_Paste_Click(object sender, EventArgs e)
        {
            try
            {
                this.radRichTextBox1.Paste();
                this.radRichTextBox1.Focus();
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        private void radBtn_BoldStyle_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies bold to the selection when the bold toggle changes. ToggleBold flips the current
        /// state, so it relies on the button matching the text's state to keep the two in step.
        /// </summary>
        private void radBtn_BoldStyle_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                // Skipped while InitializeUI is syncing buttons, so setting ToggleState from the
                // caret's style does not flip the text's formatting.
                if (!this.stylesInitializing)
                {
                    // With no non-whitespace text selected, the button's state still changes but
                    // the document does not.
                    if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                    {
                        this.radRichTextBox1.ToggleBold();
                        this.radRichTextBox1.Focus();
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Same guard and selection check as bold, flipping italic on the selection.
        /// </summary>
        private void radBtn_ItalicStyle1_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (!this.stylesInitializing)
                {
                    if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                    {
                        this.radRichTextBox1.ToggleItalic();
                        this.radRichTextBox1.Focus();
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Same pattern for underline; ToggleUnderline flips underline on the selected text.
        /// </summary>
        private void radBtn_UnderlineStyle_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (!this.stylesInitializing)
                {
                    if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                    {
                        this.radRichTextBox1.ToggleUnderline();
                        this.radRichTextBox1.Focus();
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Opens a color picker for the highlight. The color is applied only when the dialog
        /// returns OK and the selection holds non-whitespace text; otherwise nothing in the
        /// document changes.
        /// </summary>
        private void radBtn_Highlight_Click(object sender, EventArgs e)
        {
            try
            {
                RadColorDialog dialog = new RadColorDialog();
                // The dialog is shown before the selection is checked, so the user can pick a
                // color even with nothing selected; the choice is then dropped.
                if ((dialog.ShowDialog(this) == DialogResult.OK) && (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty))
                {
                    this.radRichTextBox1.ChangeTextHighlightColor(dialog.SelectedColor);
                }
                // Focus goes back to the editor on every path, including Cancel.
                this.radRichTextBox1.Focus();
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Same flow as highlight, but it sets the text's foreground color from the dialog.
        /// </summary>
        private void radBtn_FontColor_Click(object sender, EventArgs e)
        {
            try
            {
                RadColorDialog dialog = new RadColorDialog();
                if ((dialog.ShowDialog(this) == DialogResult.OK) && (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty))
                {
                    this.radRichTextBox1.ChangeTextForeColor(dialog.SelectedColor);
                }
                this.radRichTextBox1.Focus();
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Flips subscript on the selected text, with the same stylesInitializing guard and
        /// selection check as the other toggles.
        /// </summary>
        private void subscriptButton_Element_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (!this.stylesInitializing)
                {
                    if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                    {
                        this.radRichTextBox1.ToggleSubscript();
                        this.radRichTextBox1.Focus();
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Flips superscript on the selected text. Subscript and superscript share one baseline
        /// property, so turning one on replaces the other in the text.
        /// </summary>
        private void superscript_ButtonElement_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (!this.stylesInitializing)
                {
                    if (this.radRichTextBox1.Document.Selection.GetSelectedText().Trim() != string.Empty)
                    {
                        this.radRichTextBox1.ToggleSuperscript();
                        this.radRichTextBox1.Focus();
                    }
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }
    }
}
