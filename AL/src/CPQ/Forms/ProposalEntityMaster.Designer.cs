using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.RichTextBox;
using Telerik.WinControls.RichTextBox.Model;
using Telerik.WinControls.RichTextBox.Layout;

using BL;
using DL;
using Shared;
using Microsoft.Win32;
using AL.Properties;

namespace AL.CPQ.Forms
{
    public partial class ProposalEntityMaster : RadForm
    {

        /// <summary>
        /// Only ribbonTab2 is placed on the ribbon; ribbon click handlers are wired only to its
        /// underscore-named elements.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProposalEntityMaster));
            Telerik.WinControls.UI.RadListDataItem radListDataItem27 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem28 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem29 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem30 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem31 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem32 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem33 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem34 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem35 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem36 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem37 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem38 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem39 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem40 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem41 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem42 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem43 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem44 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem45 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem46 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem47 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem48 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem49 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem50 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem51 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem52 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem53 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem54 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem55 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem56 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem57 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem58 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem59 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem60 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem61 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem62 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem63 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem64 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem65 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem66 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem67 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem68 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem69 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem70 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem71 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem72 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem73 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem74 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem75 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem76 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem77 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem78 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem79 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem80 = new Telerik.WinControls.UI.RadListDataItem();
            this.ribbonTab1 = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonFormBehavior1 = new Telerik.WinControls.UI.RadRibbonFormBehavior();
            this.radBtnUnderlineStyle = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtnItalicStyle1 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtnItalicStyle = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtnBoldStyle = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup5 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup6 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnHighlight = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup8 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.superscriptButtonElement = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.subscriptButtonElement = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup11 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnFontColor = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup2 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnFormattingClear = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup9 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonPaste = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtnCopy = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtnCut = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup7 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radDropDownListFont1 = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radRibbonBarButtonGroup3 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnFontSizeDecrease = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtnFontSizeIncrease = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup4 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radDropDownListFontSize1 = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radRibbonBarButtonGroup7 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup9 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnBulletList = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElement12 = new Telerik.WinControls.UI.RadButtonElement();
            this.contextualTabGroup1 = new Telerik.WinControls.UI.ContextualTabGroup();
            this.radButtonInsertTable1 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup18 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radBtnEnableSpellCheck = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroup10 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radBtnBackColor = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtnShowFormatting = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup14 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnIncreaseIndent = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtnDecreaseIndent = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup10 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup8 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup12 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup13 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtnAlignJustify = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtnAligntRight = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtnAlignCenter = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtnAligntLeft = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBar1 = new Telerik.WinControls.UI.RadRibbonBar();
            this.ribbonTab2 = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroup1 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radBtn_Cut = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtn_Copy = new Telerik.WinControls.UI.RadButtonElement();
            this.radButton_Paste = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup2 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup15 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radDropDownList_Font1 = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radDropDownList_FontSize1 = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radRibbonBarButtonGroup16 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_FontSizeIncrease = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtn_FontSizeDecrease = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup17 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_FormattingClear = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup18 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup19 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_BoldStyle = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement2 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtn_ItalicStyle1 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtn_UnderlineStyle = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup20 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_Highlight = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtn_FontColor = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup21 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.subscriptButton_Element = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.superscript_ButtonElement = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroup3 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup22 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup23 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_BulletList = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup24 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_DecreaseIndent = new Telerik.WinControls.UI.RadButtonElement();
            this.radBtn_IncreaseIndent = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup25 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_ShowFormatting = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup26 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup27 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_AligntLeft = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtn_AlignCenter = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtn_AligntRight = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radBtn_AlignJustify = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup28 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radBtn_BackColor = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup4 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radBtn_EnableSpellCheck = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroup5 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButton_InsertTable1 = new Telerik.WinControls.UI.RadButtonElement();
            this.contextualTabGroup2 = new Telerik.WinControls.UI.ContextualTabGroup();
            this.radButtonElement14 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonFormBehavior2 = new Telerik.WinControls.UI.RadRibbonFormBehavior();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.radRichTextBox1 = new Telerik.WinControls.RichTextBox.RadRichTextBox();
            this.drpProposalEntity = new Telerik.WinControls.UI.RadDropDownList();
            this.drpEntityOption = new Telerik.WinControls.UI.RadDropDownList();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.btnHelp = new Telerik.WinControls.UI.RadButton();
            this.radRibbonFormBehavior3 = new Telerik.WinControls.UI.RadRibbonFormBehavior();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.BtnAddNew = new Telerik.WinControls.UI.RadButton();
            this.chkSetAsDefault = new Telerik.WinControls.UI.RadCheckBox();
            this.radToggleButtonElement1 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement3 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement4 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement5 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup29 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup30 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup6 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElement6 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement7 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup31 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup32 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement3 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup33 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement4 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement5 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement6 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup11 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.ribbonTab3 = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroup12 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroup34 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement7 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement8 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup35 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radDropDownListElement1 = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radDropDownListElement2 = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radRibbonBarButtonGroup36 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup37 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement9 = new Telerik.WinControls.UI.RadButtonElement();
            this.contextualTabGroup3 = new Telerik.WinControls.UI.ContextualTabGroup();
            this.radButtonElement10 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroup13 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElement8 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.lblEntityOption = new Telerik.WinControls.UI.RadLabel();
            this.lblProposalEntity = new Telerik.WinControls.UI.RadLabel();
            this.radRibbonBarGroup14 = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElement11 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup38 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroup39 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement13 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement15 = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroup40 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElement9 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement10 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup41 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElement11 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement12 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement13 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElement14 = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroup42 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radSpellChecker1 = new Telerik.WinControls.UI.RadSpellChecker();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFont1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownList_Font1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownList_FontSize1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRichTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpProposalEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpEntityOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnAddNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetAsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEntityOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProposalEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.AccessibleDescription = "Home";
            this.ribbonTab1.AccessibleName = "Home";
            this.ribbonTab1.AutoEllipsis = false;
            this.ribbonTab1.IsSelected = true;
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "Home";
            this.ribbonTab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ribbonTab1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonFormBehavior1
            // 
            this.radRibbonFormBehavior1.Form = this;
            // 
            // radBtnUnderlineStyle
            // 
            this.radBtnUnderlineStyle.AccessibleDescription = "radButtonElement9";
            this.radBtnUnderlineStyle.AccessibleName = "radButtonElement9";
            this.radBtnUnderlineStyle.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnUnderlineStyle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnUnderlineStyle.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnUnderlineStyle.Name = "radBtnUnderlineStyle";
            this.radBtnUnderlineStyle.Text = "radButtonElement9";
            this.radBtnUnderlineStyle.ToolTipText = "Underline";
            this.radBtnUnderlineStyle.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnItalicStyle1
            // 
            this.radBtnItalicStyle1.AccessibleDescription = "radButtonElement8";
            this.radBtnItalicStyle1.AccessibleName = "radButtonElement8";
            this.radBtnItalicStyle1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnItalicStyle1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnItalicStyle1.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnItalicStyle1.Name = "radBtnItalicStyle1";
            this.radBtnItalicStyle1.Text = "radButtonElement8";
            this.radBtnItalicStyle1.ToolTipText = "Italic";
            this.radBtnItalicStyle1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnItalicStyle
            // 
            this.radBtnItalicStyle.AccessibleDescription = "radButtonElement7";
            this.radBtnItalicStyle.AccessibleName = "radButtonElement7";
            this.radBtnItalicStyle.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnItalicStyle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnItalicStyle.Name = "radBtnItalicStyle";
            this.radBtnItalicStyle.Text = "radButtonElement7";
            this.radBtnItalicStyle.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnBoldStyle
            // 
            this.radBtnBoldStyle.AccessibleDescription = "radButtonElement6";
            this.radBtnBoldStyle.AccessibleName = "radButtonElement6";
            this.radBtnBoldStyle.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnBoldStyle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnBoldStyle.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnBoldStyle.Name = "radBtnBoldStyle";
            this.radBtnBoldStyle.Text = "radButtonElement6";
            this.radBtnBoldStyle.ToolTipText = "Bold";
            this.radBtnBoldStyle.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup5
            // 
            this.radRibbonBarButtonGroup5.AccessibleDescription = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.AccessibleName = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.Name = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup5.ShowBackColor = false;
            this.radRibbonBarButtonGroup5.ShowBorder = false;
            this.radRibbonBarButtonGroup5.Text = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup6
            // 
            this.radRibbonBarButtonGroup6.AccessibleDescription = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup6.AccessibleName = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup6.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup6.Name = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup6.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup6.ShowBackColor = false;
            this.radRibbonBarButtonGroup6.ShowBorder = false;
            this.radRibbonBarButtonGroup6.Text = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnHighlight
            // 
            this.radBtnHighlight.AccessibleDescription = "radButtonElement6";
            this.radBtnHighlight.AccessibleName = "radButtonElement6";
            this.radBtnHighlight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnHighlight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnHighlight.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnHighlight.Name = "radBtnHighlight";
            this.radBtnHighlight.ShowBorder = false;
            this.radBtnHighlight.Text = "radButtonElement6";
            this.radBtnHighlight.ToolTipText = "Text Highlight";
            this.radBtnHighlight.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup8
            // 
            this.radRibbonBarGroup8.AccessibleDescription = "Font";
            this.radRibbonBarGroup8.AccessibleName = "Font";
            this.radRibbonBarGroup8.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup8.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup8.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup8.Name = "radRibbonBarGroup8";
            this.radRibbonBarGroup8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup8.Text = "Paragraph";
            this.radRibbonBarGroup8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // superscriptButtonElement
            // 
            this.superscriptButtonElement.AccessibleDescription = "superscriptButtonElement";
            this.superscriptButtonElement.AccessibleName = "superscriptButtonElement";
            this.superscriptButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.superscriptButtonElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.superscriptButtonElement.MinSize = new System.Drawing.Size(20, 20);
            this.superscriptButtonElement.Name = "superscriptButtonElement";
            this.superscriptButtonElement.Text = "superscriptButtonElement";
            this.superscriptButtonElement.ToolTipText = "SuperScript";
            this.superscriptButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // subscriptButtonElement
            // 
            this.subscriptButtonElement.AccessibleDescription = "subscriptButtonElement";
            this.subscriptButtonElement.AccessibleName = "subscriptButtonElement";
            this.subscriptButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.subscriptButtonElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.subscriptButtonElement.MinSize = new System.Drawing.Size(20, 20);
            this.subscriptButtonElement.Name = "subscriptButtonElement";
            this.subscriptButtonElement.Text = "subscriptButtonElement";
            this.subscriptButtonElement.ToolTipText = "SubScript";
            this.subscriptButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup11
            // 
            this.radRibbonBarButtonGroup11.AccessibleDescription = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup11.AccessibleName = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup11.Name = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup11.Text = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup11.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnFontColor
            // 
            this.radBtnFontColor.AccessibleDescription = "radButtonElement7";
            this.radBtnFontColor.AccessibleName = "radButtonElement7";
            this.radBtnFontColor.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnFontColor.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnFontColor.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnFontColor.Name = "radBtnFontColor";
            this.radBtnFontColor.ShowBorder = false;
            this.radBtnFontColor.Text = "radButtonElement7";
            this.radBtnFontColor.ToolTipText = "Font Color";
            this.radBtnFontColor.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup2
            // 
            this.radRibbonBarButtonGroup2.AccessibleDescription = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.AccessibleName = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.Name = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup2.ShowBackColor = false;
            this.radRibbonBarButtonGroup2.ShowBorder = false;
            this.radRibbonBarButtonGroup2.Text = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnFormattingClear
            // 
            this.radBtnFormattingClear.AccessibleDescription = "radButtonElement6";
            this.radBtnFormattingClear.AccessibleName = "radButtonElement6";
            this.radBtnFormattingClear.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnFormattingClear.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnFormattingClear.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnFormattingClear.Name = "radBtnFormattingClear";
            this.radBtnFormattingClear.ShowBorder = false;
            this.radBtnFormattingClear.Text = "radButtonElement6";
            this.radBtnFormattingClear.ToolTipText = "Formatting Clear";
            this.radBtnFormattingClear.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup9
            // 
            this.radRibbonBarGroup9.AccessibleDescription = "Paragraph";
            this.radRibbonBarGroup9.AccessibleName = "Paragraph";
            this.radRibbonBarGroup9.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup9.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup9.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup9.Name = "radRibbonBarGroup9";
            this.radRibbonBarGroup9.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup9.Text = "Font";
            this.radRibbonBarGroup9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonPaste
            // 
            this.radButtonPaste.AccessibleDescription = "Paste";
            this.radButtonPaste.AccessibleName = "Paste";
            this.radButtonPaste.Name = "radButtonPaste";
            this.radButtonPaste.Text = "Paste";
            this.radButtonPaste.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonPaste.ToolTipText = "Past";
            this.radButtonPaste.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnCopy
            // 
            this.radBtnCopy.AccessibleDescription = "Copy";
            this.radBtnCopy.AccessibleName = "Copy";
            this.radBtnCopy.Name = "radBtnCopy";
            this.radBtnCopy.Text = "Copy";
            this.radBtnCopy.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radBtnCopy.ToolTipText = "Copy";
            this.radBtnCopy.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnCut
            // 
            this.radBtnCut.AccessibleDescription = "Cut";
            this.radBtnCut.AccessibleName = "Cut";
            this.radBtnCut.Name = "radBtnCut";
            this.radBtnCut.Text = "Cut";
            this.radBtnCut.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnCut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radBtnCut.ToolTipText = "Cut";
            this.radBtnCut.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup7
            // 
            this.radRibbonBarGroup7.AccessibleDescription = "Clipboard";
            this.radRibbonBarGroup7.AccessibleName = "Clipboard";
            this.radRibbonBarGroup7.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup7.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup7.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup7.Name = "radRibbonBarGroup7";
            this.radRibbonBarGroup7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup7.Text = "Clipboard";
            this.radRibbonBarGroup7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup1
            // 
            this.radRibbonBarButtonGroup1.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.AccessibleName = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.radRibbonBarButtonGroup1.Name = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup1.ShowBackColor = false;
            this.radRibbonBarButtonGroup1.ShowBorder = false;
            this.radRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownListFont1
            // 
            this.radDropDownListFont1.ArrowButtonMinWidth = 17;
            this.radDropDownListFont1.AutoCompleteAppend = null;
            this.radDropDownListFont1.AutoCompleteDataSource = null;
            this.radDropDownListFont1.AutoCompleteDisplayMember = null;
            this.radDropDownListFont1.AutoCompleteSuggest = null;
            this.radDropDownListFont1.AutoCompleteValueMember = null;
            this.radDropDownListFont1.DataMember = "";
            this.radDropDownListFont1.DataSource = null;
            this.radDropDownListFont1.DefaultItemsCountInDropDown = 6;
            this.radDropDownListFont1.DefaultValue = null;
            this.radDropDownListFont1.DisplayMember = "";
            this.radDropDownListFont1.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListFont1.DropDownAnimationEnabled = true;
            this.radDropDownListFont1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFont1.EditableElementText = "";
            this.radDropDownListFont1.EditorElement = this.radDropDownListFont1;
            this.radDropDownListFont1.EditorManager = null;
            this.radDropDownListFont1.Filter = null;
            this.radDropDownListFont1.FilterExpression = "";
            this.radDropDownListFont1.Focusable = true;
            this.radDropDownListFont1.FormatString = "";
            this.radDropDownListFont1.FormattingEnabled = true;
            this.radDropDownListFont1.ItemHeight = 18;
            this.radDropDownListFont1.MaxDropDownItems = 0;
            this.radDropDownListFont1.MaxLength = 32767;
            this.radDropDownListFont1.MaxValue = null;
            this.radDropDownListFont1.MinValue = null;
            this.radDropDownListFont1.Name = "radDropDownListFont1";
            this.radDropDownListFont1.NullValue = null;
            this.radDropDownListFont1.Owner = null;
            this.radDropDownListFont1.OwnerOffset = 0;
            this.radDropDownListFont1.ShowImageInEditorArea = true;
            this.radDropDownListFont1.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
            this.radDropDownListFont1.Value = null;
            this.radDropDownListFont1.ValueMember = "";
            this.radDropDownListFont1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup3
            // 
            this.radRibbonBarButtonGroup3.AccessibleDescription = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup3.AccessibleName = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup3.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup3.Name = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup3.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup3.ShowBackColor = false;
            this.radRibbonBarButtonGroup3.ShowBorder = false;
            this.radRibbonBarButtonGroup3.Text = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnFontSizeDecrease
            // 
            this.radBtnFontSizeDecrease.AccessibleDescription = "radButtonElement8";
            this.radBtnFontSizeDecrease.AccessibleName = "radButtonElement8";
            this.radBtnFontSizeDecrease.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnFontSizeDecrease.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnFontSizeDecrease.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnFontSizeDecrease.Name = "radBtnFontSizeDecrease";
            this.radBtnFontSizeDecrease.ShowBorder = false;
            this.radBtnFontSizeDecrease.Text = "radButtonElement8";
            this.radBtnFontSizeDecrease.ToolTipText = "Font Size Decrease";
            this.radBtnFontSizeDecrease.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnFontSizeIncrease
            // 
            this.radBtnFontSizeIncrease.AccessibleDescription = "radButtonElement7";
            this.radBtnFontSizeIncrease.AccessibleName = "radButtonElement7";
            this.radBtnFontSizeIncrease.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnFontSizeIncrease.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnFontSizeIncrease.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnFontSizeIncrease.Name = "radBtnFontSizeIncrease";
            this.radBtnFontSizeIncrease.ShowBorder = false;
            this.radBtnFontSizeIncrease.Text = "radButtonElement7";
            this.radBtnFontSizeIncrease.ToolTipText = "Font Size Increase";
            this.radBtnFontSizeIncrease.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup4
            // 
            this.radRibbonBarButtonGroup4.AccessibleDescription = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.AccessibleName = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup4.Name = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup4.ShowBackColor = false;
            this.radRibbonBarButtonGroup4.ShowBorder = false;
            this.radRibbonBarButtonGroup4.Text = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownListFontSize1
            // 
            this.radDropDownListFontSize1.AccessibleDescription = "8";
            this.radDropDownListFontSize1.AccessibleName = "8";
            this.radDropDownListFontSize1.ArrowButtonMinWidth = 17;
            this.radDropDownListFontSize1.AutoCompleteAppend = null;
            this.radDropDownListFontSize1.AutoCompleteDataSource = null;
            this.radDropDownListFontSize1.AutoCompleteDisplayMember = null;
            this.radDropDownListFontSize1.AutoCompleteSuggest = null;
            this.radDropDownListFontSize1.AutoCompleteValueMember = null;
            this.radDropDownListFontSize1.DataMember = "";
            this.radDropDownListFontSize1.DataSource = null;
            this.radDropDownListFontSize1.DefaultItemsCountInDropDown = 6;
            this.radDropDownListFontSize1.DefaultValue = null;
            this.radDropDownListFontSize1.DisplayMember = "";
            this.radDropDownListFontSize1.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListFontSize1.DropDownAnimationEnabled = true;
            this.radDropDownListFontSize1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFontSize1.EditableElementText = "";
            this.radDropDownListFontSize1.EditorElement = this.radDropDownListFontSize1;
            this.radDropDownListFontSize1.EditorManager = null;
            this.radDropDownListFontSize1.Filter = null;
            this.radDropDownListFontSize1.FilterExpression = "";
            this.radDropDownListFontSize1.Focusable = true;
            this.radDropDownListFontSize1.FormatString = "";
            this.radDropDownListFontSize1.FormattingEnabled = true;
            this.radDropDownListFontSize1.ItemHeight = 18;
            radListDataItem27.Text = "8";
            radListDataItem27.TextWrap = true;
            radListDataItem28.Text = "9";
            radListDataItem28.TextWrap = true;
            radListDataItem29.Text = "10";
            radListDataItem29.TextWrap = true;
            radListDataItem30.Text = "11";
            radListDataItem30.TextWrap = true;
            radListDataItem31.Text = "12";
            radListDataItem31.TextWrap = true;
            radListDataItem32.Text = "13";
            radListDataItem32.TextWrap = true;
            radListDataItem33.Text = "14";
            radListDataItem33.TextWrap = true;
            radListDataItem34.Text = "15";
            radListDataItem34.TextWrap = true;
            radListDataItem35.Text = "16";
            radListDataItem35.TextWrap = true;
            radListDataItem36.Text = "18";
            radListDataItem36.TextWrap = true;
            radListDataItem37.Text = "20";
            radListDataItem37.TextWrap = true;
            radListDataItem38.Text = "22";
            radListDataItem38.TextWrap = true;
            radListDataItem39.Text = "24";
            radListDataItem39.TextWrap = true;
            radListDataItem40.Text = "26";
            radListDataItem40.TextWrap = true;
            radListDataItem41.Text = "28";
            radListDataItem41.TextWrap = true;
            radListDataItem42.Text = "36";
            radListDataItem42.TextWrap = true;
            radListDataItem43.Text = "48";
            radListDataItem43.TextWrap = true;
            radListDataItem44.Text = "72";
            radListDataItem44.TextWrap = true;
            this.radDropDownListFontSize1.Items.Add(radListDataItem27);
            this.radDropDownListFontSize1.Items.Add(radListDataItem28);
            this.radDropDownListFontSize1.Items.Add(radListDataItem29);
            this.radDropDownListFontSize1.Items.Add(radListDataItem30);
            this.radDropDownListFontSize1.Items.Add(radListDataItem31);
            this.radDropDownListFontSize1.Items.Add(radListDataItem32);
            this.radDropDownListFontSize1.Items.Add(radListDataItem33);
            this.radDropDownListFontSize1.Items.Add(radListDataItem34);
            this.radDropDownListFontSize1.Items.Add(radListDataItem35);
            this.radDropDownListFontSize1.Items.Add(radListDataItem36);
            this.radDropDownListFontSize1.Items.Add(radListDataItem37);
            this.radDropDownListFontSize1.Items.Add(radListDataItem38);
            this.radDropDownListFontSize1.Items.Add(radListDataItem39);
            this.radDropDownListFontSize1.Items.Add(radListDataItem40);
            this.radDropDownListFontSize1.Items.Add(radListDataItem41);
            this.radDropDownListFontSize1.Items.Add(radListDataItem42);
            this.radDropDownListFontSize1.Items.Add(radListDataItem43);
            this.radDropDownListFontSize1.Items.Add(radListDataItem44);
            this.radDropDownListFontSize1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radDropDownListFontSize1.MaxDropDownItems = 0;
            this.radDropDownListFontSize1.MaxLength = 32767;
            this.radDropDownListFontSize1.MaxSize = new System.Drawing.Size(50, 22);
            this.radDropDownListFontSize1.MaxValue = null;
            this.radDropDownListFontSize1.MinValue = null;
            this.radDropDownListFontSize1.Name = "radDropDownListFontSize1";
            this.radDropDownListFontSize1.NullValue = null;
            this.radDropDownListFontSize1.Owner = null;
            this.radDropDownListFontSize1.OwnerOffset = 0;
            this.radDropDownListFontSize1.ShowImageInEditorArea = true;
            this.radDropDownListFontSize1.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
            this.radDropDownListFontSize1.Value = null;
            this.radDropDownListFontSize1.ValueMember = "";
            this.radDropDownListFontSize1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup7
            // 
            this.radRibbonBarButtonGroup7.AccessibleDescription = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup7.AccessibleName = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup7.Name = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup7.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup7.ShowBackColor = false;
            this.radRibbonBarButtonGroup7.ShowBorder = false;
            this.radRibbonBarButtonGroup7.Text = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup9
            // 
            this.radRibbonBarButtonGroup9.AccessibleDescription = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup9.AccessibleName = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup9.Name = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup9.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup9.ShowBackColor = false;
            this.radRibbonBarButtonGroup9.ShowBorder = false;
            this.radRibbonBarButtonGroup9.Text = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnBulletList
            // 
            this.radBtnBulletList.AccessibleDescription = "radButtonElement6";
            this.radBtnBulletList.AccessibleName = "radButtonElement6";
            this.radBtnBulletList.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnBulletList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnBulletList.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnBulletList.Name = "radBtnBulletList";
            this.radBtnBulletList.Text = "radButtonElement6";
            this.radBtnBulletList.ToolTipText = "Bullet List";
            this.radBtnBulletList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement12
            // 
            this.radButtonElement12.AccessibleDescription = "Quotation Entity Master";
            this.radButtonElement12.AccessibleName = "Quotation Entity Master";
            this.radButtonElement12.AutoSize = false;
            this.radButtonElement12.Bounds = new System.Drawing.Rectangle(0, 0, 2, 2);
            this.radButtonElement12.Image = null;
            this.radButtonElement12.Name = "radButtonElement12";
            this.radButtonElement12.StretchHorizontally = false;
            this.radButtonElement12.StretchVertically = false;
            this.radButtonElement12.Text = " ";
            this.radButtonElement12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement12.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // contextualTabGroup1
            // 
            this.contextualTabGroup1.AccessibleDescription = " ";
            this.contextualTabGroup1.AccessibleName = " ";
            this.contextualTabGroup1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(219)))), ((int)(((byte)(130)))));
            this.contextualTabGroup1.Name = "contextualTabGroup1";
            this.contextualTabGroup1.Text = " ";
            this.contextualTabGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonInsertTable1
            // 
            this.radButtonInsertTable1.AccessibleDescription = "Table";
            this.radButtonInsertTable1.AccessibleName = "Table";
            this.radButtonInsertTable1.Image = ((System.Drawing.Image)(resources.GetObject("radButtonInsertTable1.Image")));
            this.radButtonInsertTable1.Name = "radButtonInsertTable1";
            this.radButtonInsertTable1.Text = "Table";
            this.radButtonInsertTable1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonInsertTable1.ToolTipText = "Insert Table";
            this.radButtonInsertTable1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup18
            // 
            this.radRibbonBarGroup18.AccessibleDescription = "Tables";
            this.radRibbonBarGroup18.AccessibleName = "Tables";
            this.radRibbonBarGroup18.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarGroup18.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup18.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup18.Name = "radRibbonBarGroup18";
            this.radRibbonBarGroup18.Text = "Tables";
            this.radRibbonBarGroup18.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnEnableSpellCheck
            // 
            this.radBtnEnableSpellCheck.AccessibleDescription = "Enable Spell Check";
            this.radBtnEnableSpellCheck.AccessibleName = "Enable Spell Check";
            this.radBtnEnableSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("radBtnEnableSpellCheck.Image")));
            this.radBtnEnableSpellCheck.Name = "radBtnEnableSpellCheck";
            this.radBtnEnableSpellCheck.Text = "Enable Spell Check";
            this.radBtnEnableSpellCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radBtnEnableSpellCheck.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup10
            // 
            this.radRibbonBarGroup10.AccessibleDescription = "Editing & Proofing";
            this.radRibbonBarGroup10.AccessibleName = "Editing & Proofing";
            this.radRibbonBarGroup10.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup10.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup10.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup10.Name = "radRibbonBarGroup10";
            this.radRibbonBarGroup10.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup10.Text = "Editing && Proofing";
            this.radRibbonBarGroup10.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnBackColor
            // 
            this.radBtnBackColor.AccessibleDescription = "radButtonElement6";
            this.radBtnBackColor.AccessibleName = "radButtonElement6";
            this.radBtnBackColor.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnBackColor.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnBackColor.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnBackColor.Name = "radBtnBackColor";
            this.radBtnBackColor.ShowBorder = false;
            this.radBtnBackColor.Text = "radButtonElement6";
            this.radBtnBackColor.ToolTipText = "Back Color";
            this.radBtnBackColor.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnShowFormatting
            // 
            this.radBtnShowFormatting.AccessibleDescription = "radToggleButtonElement1";
            this.radBtnShowFormatting.AccessibleName = "radToggleButtonElement1";
            this.radBtnShowFormatting.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnShowFormatting.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnShowFormatting.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnShowFormatting.Name = "radBtnShowFormatting";
            this.radBtnShowFormatting.Text = "radToggleButtonElement1";
            this.radBtnShowFormatting.ToolTipText = "Show/Hide Non-Print Characters";
            this.radBtnShowFormatting.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup14
            // 
            this.radRibbonBarButtonGroup14.AccessibleDescription = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup14.AccessibleName = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup14.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup14.Name = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup14.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup14.ShowBorder = false;
            this.radRibbonBarButtonGroup14.Text = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup14.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnIncreaseIndent
            // 
            this.radBtnIncreaseIndent.AccessibleDescription = "radButtonElement6";
            this.radBtnIncreaseIndent.AccessibleName = "radButtonElement6";
            this.radBtnIncreaseIndent.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnIncreaseIndent.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnIncreaseIndent.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnIncreaseIndent.Name = "radBtnIncreaseIndent";
            this.radBtnIncreaseIndent.ShowBorder = false;
            this.radBtnIncreaseIndent.Text = "radButtonElement6";
            this.radBtnIncreaseIndent.ToolTipText = "Increase Indent";
            this.radBtnIncreaseIndent.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnDecreaseIndent
            // 
            this.radBtnDecreaseIndent.AccessibleDescription = "radButtonElement7";
            this.radBtnDecreaseIndent.AccessibleName = "radButtonElement7";
            this.radBtnDecreaseIndent.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnDecreaseIndent.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnDecreaseIndent.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnDecreaseIndent.Name = "radBtnDecreaseIndent";
            this.radBtnDecreaseIndent.ShowBorder = false;
            this.radBtnDecreaseIndent.Text = "radButtonElement7";
            this.radBtnDecreaseIndent.ToolTipText = "Decrease Indent";
            this.radBtnDecreaseIndent.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup10
            // 
            this.radRibbonBarButtonGroup10.AccessibleDescription = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup10.AccessibleName = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup10.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup10.Name = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup10.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup10.ShowBackColor = false;
            this.radRibbonBarButtonGroup10.ShowBorder = false;
            this.radRibbonBarButtonGroup10.Text = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup10.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup8
            // 
            this.radRibbonBarButtonGroup8.AccessibleDescription = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup8.AccessibleName = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup8.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radRibbonBarButtonGroup8.Name = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup8.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup8.ShowBackColor = false;
            this.radRibbonBarButtonGroup8.ShowBorder = false;
            this.radRibbonBarButtonGroup8.Text = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup12
            // 
            this.radRibbonBarButtonGroup12.AccessibleDescription = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup12.AccessibleName = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup12.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarButtonGroup12.Name = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup12.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup12.ShowBackColor = false;
            this.radRibbonBarButtonGroup12.ShowBorder = false;
            this.radRibbonBarButtonGroup12.Text = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup12.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup13
            // 
            this.radRibbonBarButtonGroup13.AccessibleDescription = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup13.AccessibleName = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup13.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup13.Name = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup13.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup13.ShowBackColor = false;
            this.radRibbonBarButtonGroup13.ShowBorder = false;
            this.radRibbonBarButtonGroup13.Text = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup13.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnAlignJustify
            // 
            this.radBtnAlignJustify.AccessibleDescription = "radButtonElement9";
            this.radBtnAlignJustify.AccessibleName = "radButtonElement9";
            this.radBtnAlignJustify.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnAlignJustify.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnAlignJustify.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnAlignJustify.Name = "radBtnAlignJustify";
            this.radBtnAlignJustify.Text = " ";
            this.radBtnAlignJustify.ToolTipText = "Align Justify";
            this.radBtnAlignJustify.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnAligntRight
            // 
            this.radBtnAligntRight.AccessibleDescription = "radButtonElement8";
            this.radBtnAligntRight.AccessibleName = "radButtonElement8";
            this.radBtnAligntRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnAligntRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnAligntRight.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnAligntRight.Name = "radBtnAligntRight";
            this.radBtnAligntRight.Text = " ";
            this.radBtnAligntRight.ToolTipText = "Align Right";
            this.radBtnAligntRight.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnAlignCenter
            // 
            this.radBtnAlignCenter.AccessibleDescription = "radButtonElement7";
            this.radBtnAlignCenter.AccessibleName = "radButtonElement7";
            this.radBtnAlignCenter.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnAlignCenter.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnAlignCenter.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnAlignCenter.Name = "radBtnAlignCenter";
            this.radBtnAlignCenter.Text = " ";
            this.radBtnAlignCenter.ToolTipText = "Align Center";
            this.radBtnAlignCenter.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtnAligntLeft
            // 
            this.radBtnAligntLeft.AccessibleDescription = "radButtonElement6";
            this.radBtnAligntLeft.AccessibleName = "radButtonElement6";
            this.radBtnAligntLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnAligntLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnAligntLeft.MinSize = new System.Drawing.Size(20, 20);
            this.radBtnAligntLeft.Name = "radBtnAligntLeft";
            this.radBtnAligntLeft.Text = " ";
            this.radBtnAligntLeft.ToolTipText = "Align Left";
            this.radBtnAligntLeft.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBar1
            // 
            this.radRibbonBar1.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTab2});
            this.radRibbonBar1.ContextualTabGroups.AddRange(new Telerik.WinControls.RadItem[] {
            this.contextualTabGroup2});
            this.radRibbonBar1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.radRibbonBar1.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar1.MaximizeButton = false;
            this.radRibbonBar1.Name = "radRibbonBar1";
            this.radRibbonBar1.QuickAccessToolBarItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElement14});
            this.radRibbonBar1.Size = new System.Drawing.Size(1002, 157);
            this.radRibbonBar1.StartButtonImage = global::AL.Properties.Resources.Vista_16_16;
            this.radRibbonBar1.TabIndex = 42;
            this.radRibbonBar1.Text = "ProposalEntityMaster";
            this.radRibbonBar1.ThemeName = "TelerikMetroBlue";
            ((Telerik.WinControls.UI.RadRibbonBarElement)(this.radRibbonBar1.GetChildAt(0))).Text = "ProposalEntityMaster";
            ((Telerik.WinControls.UI.RadRibbonBarElement)(this.radRibbonBar1.GetChildAt(0))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.UI.RibbonBar.RibbonBarCaptionFillPrimitive)(this.radRibbonBar1.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            ((Telerik.WinControls.UI.RibbonBar.RibbonBarCaptionFillPrimitive)(this.radRibbonBar1.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radRibbonBar1.GetChildAt(0).GetChildAt(1).GetChildAt(0))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.UI.RadQuickAccessToolBar)(this.radRibbonBar1.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            ((Telerik.WinControls.UI.InnerItem)(this.radRibbonBar1.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radRibbonBar1.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.UI.RadApplicationMenuButtonElement)(this.radRibbonBar1.GetChildAt(0).GetChildAt(5))).Image = global::AL.Properties.Resources.Vista_16_16;
            ((Telerik.WinControls.UI.RadApplicationMenuButtonElement)(this.radRibbonBar1.GetChildAt(0).GetChildAt(5))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.AccessibleDescription = "Home";
            this.ribbonTab2.AccessibleName = "Home";
            this.ribbonTab2.AutoEllipsis = false;
            this.ribbonTab2.IsSelected = true;
            this.ribbonTab2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroup1,
            this.radRibbonBarGroup2,
            this.radRibbonBarGroup3,
            this.radRibbonBarGroup4,
            this.radRibbonBarGroup5});
            this.ribbonTab2.Name = "ribbonTab2";
            this.ribbonTab2.Text = "Home";
            this.ribbonTab2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ribbonTab2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup1
            // 
            this.radRibbonBarGroup1.AccessibleDescription = "Clipboard";
            this.radRibbonBarGroup1.AccessibleName = "Clipboard";
            this.radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_Cut,
            this.radBtn_Copy,
            this.radButton_Paste});
            this.radRibbonBarGroup1.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup1.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup1.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup1.Name = "radRibbonBarGroup1";
            this.radRibbonBarGroup1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup1.Text = "Clipboard";
            this.radRibbonBarGroup1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_Cut
            // 
            this.radBtn_Cut.AccessibleDescription = "Cut";
            this.radBtn_Cut.AccessibleName = "Cut";
            this.radBtn_Cut.Image = global::AL.Properties.Resources.cut;
            this.radBtn_Cut.Name = "radBtn_Cut";
            this.radBtn_Cut.Text = "Cut";
            this.radBtn_Cut.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_Cut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radBtn_Cut.ToolTipText = "Cut";
            this.radBtn_Cut.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_Cut.Click += new System.EventHandler(this.radBtn_Cut_Click);
            // 
            // radBtn_Copy
            // 
            this.radBtn_Copy.AccessibleDescription = "Copy";
            this.radBtn_Copy.AccessibleName = "Copy";
            this.radBtn_Copy.Image = global::AL.Properties.Resources.copy;
            this.radBtn_Copy.Name = "radBtn_Copy";
            this.radBtn_Copy.Text = "Copy";
            this.radBtn_Copy.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_Copy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radBtn_Copy.ToolTipText = "Copy";
            this.radBtn_Copy.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_Copy.Click += new System.EventHandler(this.radBtn_Copy_Click);
            // 
            // radButton_Paste
            // 
            this.radButton_Paste.AccessibleDescription = "Paste";
            this.radButton_Paste.AccessibleName = "Paste";
            this.radButton_Paste.Image = global::AL.Properties.Resources.paste;
            this.radButton_Paste.Name = "radButton_Paste";
            this.radButton_Paste.Text = "Paste";
            this.radButton_Paste.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButton_Paste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButton_Paste.ToolTipText = "Past";
            this.radButton_Paste.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radButton_Paste.Click += new System.EventHandler(this.radButton_Paste_Click);
            // 
            // radRibbonBarGroup2
            // 
            this.radRibbonBarGroup2.AccessibleDescription = "Paragraph";
            this.radRibbonBarGroup2.AccessibleName = "Paragraph";
            this.radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup15,
            this.radRibbonBarButtonGroup18});
            this.radRibbonBarGroup2.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup2.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup2.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup2.Name = "radRibbonBarGroup2";
            this.radRibbonBarGroup2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup2.Text = "Font";
            this.radRibbonBarGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup15
            // 
            this.radRibbonBarButtonGroup15.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup15.AccessibleName = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup15.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownList_Font1,
            this.radDropDownList_FontSize1,
            this.radRibbonBarButtonGroup16,
            this.radRibbonBarButtonGroup17});
            this.radRibbonBarButtonGroup15.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.radRibbonBarButtonGroup15.Name = "radRibbonBarButtonGroup15";
            this.radRibbonBarButtonGroup15.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup15.ShowBackColor = false;
            this.radRibbonBarButtonGroup15.ShowBorder = false;
            this.radRibbonBarButtonGroup15.Text = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup15.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownList_Font1
            // 
            this.radDropDownList_Font1.ArrowButtonMinWidth = 17;
            this.radDropDownList_Font1.AutoCompleteAppend = null;
            this.radDropDownList_Font1.AutoCompleteDataSource = null;
            this.radDropDownList_Font1.AutoCompleteDisplayMember = null;
            this.radDropDownList_Font1.AutoCompleteSuggest = null;
            this.radDropDownList_Font1.AutoCompleteValueMember = null;
            this.radDropDownList_Font1.DataMember = "";
            this.radDropDownList_Font1.DataSource = null;
            this.radDropDownList_Font1.DefaultItemsCountInDropDown = 6;
            this.radDropDownList_Font1.DefaultValue = null;
            this.radDropDownList_Font1.DisplayMember = "";
            this.radDropDownList_Font1.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownList_Font1.DropDownAnimationEnabled = true;
            this.radDropDownList_Font1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownList_Font1.EditableElementText = "";
            this.radDropDownList_Font1.EditorElement = this.radDropDownList_Font1;
            this.radDropDownList_Font1.EditorManager = null;
            this.radDropDownList_Font1.Filter = null;
            this.radDropDownList_Font1.FilterExpression = "";
            this.radDropDownList_Font1.Focusable = true;
            this.radDropDownList_Font1.FormatString = "";
            this.radDropDownList_Font1.FormattingEnabled = true;
            this.radDropDownList_Font1.ItemHeight = 18;
            this.radDropDownList_Font1.MaxDropDownItems = 0;
            this.radDropDownList_Font1.MaxLength = 32767;
            this.radDropDownList_Font1.MaxValue = null;
            this.radDropDownList_Font1.MinValue = null;
            this.radDropDownList_Font1.Name = "radDropDownList_Font1";
            this.radDropDownList_Font1.NullValue = null;
            this.radDropDownList_Font1.Owner = null;
            this.radDropDownList_Font1.OwnerOffset = 0;
            this.radDropDownList_Font1.ShowImageInEditorArea = true;
            this.radDropDownList_Font1.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
            this.radDropDownList_Font1.Value = null;
            this.radDropDownList_Font1.ValueMember = "";
            this.radDropDownList_Font1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownList_FontSize1
            // 
            this.radDropDownList_FontSize1.AccessibleDescription = "8";
            this.radDropDownList_FontSize1.AccessibleName = "8";
            this.radDropDownList_FontSize1.ArrowButtonMinWidth = 17;
            this.radDropDownList_FontSize1.AutoCompleteAppend = null;
            this.radDropDownList_FontSize1.AutoCompleteDataSource = null;
            this.radDropDownList_FontSize1.AutoCompleteDisplayMember = null;
            this.radDropDownList_FontSize1.AutoCompleteSuggest = null;
            this.radDropDownList_FontSize1.AutoCompleteValueMember = null;
            this.radDropDownList_FontSize1.DataMember = "";
            this.radDropDownList_FontSize1.DataSource = null;
            this.radDropDownList_FontSize1.DefaultItemsCountInDropDown = 6;
            this.radDropDownList_FontSize1.DefaultValue = null;
            this.radDropDownList_FontSize1.DisplayMember = "";
            this.radDropDownList_FontSize1.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownList_FontSize1.DropDownAnimationEnabled = true;
            this.radDropDownList_FontSize1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownList_FontSize1.EditableElementText = "";
            this.radDropDownList_FontSize1.EditorElement = this.radDropDownList_FontSize1;
            this.radDropDownList_FontSize1.EditorManager = null;
            this.radDropDownList_FontSize1.Filter = null;
            this.radDropDownList_FontSize1.FilterExpression = "";
            this.radDropDownList_FontSize1.Focusable = true;
            this.radDropDownList_FontSize1.FormatString = "";
            this.radDropDownList_FontSize1.FormattingEnabled = true;
            this.radDropDownList_FontSize1.ItemHeight = 18;
            radListDataItem45.Text = "8";
            radListDataItem45.TextWrap = true;
            radListDataItem46.Text = "9";
            radListDataItem46.TextWrap = true;
            radListDataItem47.Text = "10";
            radListDataItem47.TextWrap = true;
            radListDataItem48.Text = "11";
            radListDataItem48.TextWrap = true;
            radListDataItem49.Text = "12";
            radListDataItem49.TextWrap = true;
            radListDataItem50.Text = "13";
            radListDataItem50.TextWrap = true;
            radListDataItem51.Text = "14";
            radListDataItem51.TextWrap = true;
            radListDataItem52.Text = "15";
            radListDataItem52.TextWrap = true;
            radListDataItem53.Text = "16";
            radListDataItem53.TextWrap = true;
            radListDataItem54.Text = "18";
            radListDataItem54.TextWrap = true;
            radListDataItem55.Text = "20";
            radListDataItem55.TextWrap = true;
            radListDataItem56.Text = "22";
            radListDataItem56.TextWrap = true;
            radListDataItem57.Text = "24";
            radListDataItem57.TextWrap = true;
            radListDataItem58.Text = "26";
            radListDataItem58.TextWrap = true;
            radListDataItem59.Text = "28";
            radListDataItem59.TextWrap = true;
            radListDataItem60.Text = "36";
            radListDataItem60.TextWrap = true;
            radListDataItem61.Text = "48";
            radListDataItem61.TextWrap = true;
            radListDataItem62.Text = "72";
            radListDataItem62.TextWrap = true;
            this.radDropDownList_FontSize1.Items.Add(radListDataItem45);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem46);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem47);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem48);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem49);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem50);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem51);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem52);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem53);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem54);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem55);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem56);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem57);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem58);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem59);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem60);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem61);
            this.radDropDownList_FontSize1.Items.Add(radListDataItem62);
            this.radDropDownList_FontSize1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radDropDownList_FontSize1.MaxDropDownItems = 0;
            this.radDropDownList_FontSize1.MaxLength = 32767;
            this.radDropDownList_FontSize1.MaxSize = new System.Drawing.Size(50, 22);
            this.radDropDownList_FontSize1.MaxValue = null;
            this.radDropDownList_FontSize1.MinValue = null;
            this.radDropDownList_FontSize1.Name = "radDropDownList_FontSize1";
            this.radDropDownList_FontSize1.NullValue = null;
            this.radDropDownList_FontSize1.Owner = null;
            this.radDropDownList_FontSize1.OwnerOffset = 0;
            this.radDropDownList_FontSize1.ShowImageInEditorArea = true;
            this.radDropDownList_FontSize1.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
            this.radDropDownList_FontSize1.Value = null;
            this.radDropDownList_FontSize1.ValueMember = "";
            this.radDropDownList_FontSize1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup16
            // 
            this.radRibbonBarButtonGroup16.AccessibleDescription = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup16.AccessibleName = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup16.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_FontSizeIncrease,
            this.radBtn_FontSizeDecrease});
            this.radRibbonBarButtonGroup16.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup16.Name = "radRibbonBarButtonGroup16";
            this.radRibbonBarButtonGroup16.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup16.ShowBackColor = false;
            this.radRibbonBarButtonGroup16.ShowBorder = false;
            this.radRibbonBarButtonGroup16.Text = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup16.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_FontSizeIncrease
            // 
            this.radBtn_FontSizeIncrease.AccessibleDescription = "radButtonElement7";
            this.radBtn_FontSizeIncrease.AccessibleName = "radButtonElement7";
            this.radBtn_FontSizeIncrease.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_FontSizeIncrease.Image = global::AL.Properties.Resources.font_increasesize;
            this.radBtn_FontSizeIncrease.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_FontSizeIncrease.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_FontSizeIncrease.Name = "radBtn_FontSizeIncrease";
            this.radBtn_FontSizeIncrease.ShowBorder = false;
            this.radBtn_FontSizeIncrease.Text = "radButtonElement7";
            this.radBtn_FontSizeIncrease.ToolTipText = "Font Size Increase";
            this.radBtn_FontSizeIncrease.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_FontSizeIncrease.Click += new System.EventHandler(this.radBtn_FontSizeIncrease_Click);
            // 
            // radBtn_FontSizeDecrease
            // 
            this.radBtn_FontSizeDecrease.AccessibleDescription = "radButtonElement8";
            this.radBtn_FontSizeDecrease.AccessibleName = "radButtonElement8";
            this.radBtn_FontSizeDecrease.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_FontSizeDecrease.Image = global::AL.Properties.Resources.font_decreasesize;
            this.radBtn_FontSizeDecrease.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_FontSizeDecrease.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_FontSizeDecrease.Name = "radBtn_FontSizeDecrease";
            this.radBtn_FontSizeDecrease.ShowBorder = false;
            this.radBtn_FontSizeDecrease.Text = "radButtonElement8";
            this.radBtn_FontSizeDecrease.ToolTipText = "Font Size Decrease";
            this.radBtn_FontSizeDecrease.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_FontSizeDecrease.Click += new System.EventHandler(this.radBtn_FontSizeDecrease_Click);
            // 
            // radRibbonBarButtonGroup17
            // 
            this.radRibbonBarButtonGroup17.AccessibleDescription = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup17.AccessibleName = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup17.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_FormattingClear});
            this.radRibbonBarButtonGroup17.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup17.Name = "radRibbonBarButtonGroup17";
            this.radRibbonBarButtonGroup17.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup17.ShowBackColor = false;
            this.radRibbonBarButtonGroup17.ShowBorder = false;
            this.radRibbonBarButtonGroup17.Text = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup17.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_FormattingClear
            // 
            this.radBtn_FormattingClear.AccessibleDescription = "radButtonElement6";
            this.radBtn_FormattingClear.AccessibleName = "radButtonElement6";
            this.radBtn_FormattingClear.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_FormattingClear.Image = global::AL.Properties.Resources.clear_formatting;
            this.radBtn_FormattingClear.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_FormattingClear.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_FormattingClear.Name = "radBtn_FormattingClear";
            this.radBtn_FormattingClear.ShowBorder = false;
            this.radBtn_FormattingClear.Text = "radButtonElement6";
            this.radBtn_FormattingClear.ToolTipText = "Formatting Clear";
            this.radBtn_FormattingClear.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_FormattingClear.Click += new System.EventHandler(this.radBtn_FormattingClear_Click);
            // 
            // radRibbonBarButtonGroup18
            // 
            this.radRibbonBarButtonGroup18.AccessibleDescription = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup18.AccessibleName = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup18.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup19,
            this.radRibbonBarButtonGroup20,
            this.radRibbonBarButtonGroup21});
            this.radRibbonBarButtonGroup18.Name = "radRibbonBarButtonGroup18";
            this.radRibbonBarButtonGroup18.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup18.ShowBackColor = false;
            this.radRibbonBarButtonGroup18.ShowBorder = false;
            this.radRibbonBarButtonGroup18.Text = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup18.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup19
            // 
            this.radRibbonBarButtonGroup19.AccessibleDescription = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup19.AccessibleName = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup19.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_BoldStyle,
            this.radToggleButtonElement2,
            this.radBtn_ItalicStyle1,
            this.radBtn_UnderlineStyle});
            this.radRibbonBarButtonGroup19.Name = "radRibbonBarButtonGroup19";
            this.radRibbonBarButtonGroup19.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup19.ShowBackColor = false;
            this.radRibbonBarButtonGroup19.ShowBorder = false;
            this.radRibbonBarButtonGroup19.Text = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup19.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_BoldStyle
            // 
            this.radBtn_BoldStyle.AccessibleDescription = "radButtonElement6";
            this.radBtn_BoldStyle.AccessibleName = "radButtonElement6";
            this.radBtn_BoldStyle.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_BoldStyle.Image = global::AL.Properties.Resources.bold1;
            this.radBtn_BoldStyle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_BoldStyle.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_BoldStyle.Name = "radBtn_BoldStyle";
            this.radBtn_BoldStyle.Text = "radButtonElement6";
            this.radBtn_BoldStyle.ToolTipText = "Bold";
            this.radBtn_BoldStyle.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_BoldStyle.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radBtn_BoldStyle_ToggleStateChanged);
            // 
            // radToggleButtonElement2
            // 
            this.radToggleButtonElement2.AccessibleDescription = "radButtonElement7";
            this.radToggleButtonElement2.AccessibleName = "radButtonElement7";
            this.radToggleButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement2.Name = "radToggleButtonElement2";
            this.radToggleButtonElement2.Text = "radButtonElement7";
            this.radToggleButtonElement2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_ItalicStyle1
            // 
            this.radBtn_ItalicStyle1.AccessibleDescription = "radButtonElement8";
            this.radBtn_ItalicStyle1.AccessibleName = "radButtonElement8";
            this.radBtn_ItalicStyle1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_ItalicStyle1.Image = global::AL.Properties.Resources.italic;
            this.radBtn_ItalicStyle1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_ItalicStyle1.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_ItalicStyle1.Name = "radBtn_ItalicStyle1";
            this.radBtn_ItalicStyle1.Text = "radButtonElement8";
            this.radBtn_ItalicStyle1.ToolTipText = "Italic";
            this.radBtn_ItalicStyle1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_ItalicStyle1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radBtn_ItalicStyle1_ToggleStateChanged);
            // 
            // radBtn_UnderlineStyle
            // 
            this.radBtn_UnderlineStyle.AccessibleDescription = "radButtonElement9";
            this.radBtn_UnderlineStyle.AccessibleName = "radButtonElement9";
            this.radBtn_UnderlineStyle.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_UnderlineStyle.Image = global::AL.Properties.Resources.underline;
            this.radBtn_UnderlineStyle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_UnderlineStyle.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_UnderlineStyle.Name = "radBtn_UnderlineStyle";
            this.radBtn_UnderlineStyle.Text = "radButtonElement9";
            this.radBtn_UnderlineStyle.ToolTipText = "Underline";
            this.radBtn_UnderlineStyle.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_UnderlineStyle.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radBtn_UnderlineStyle_ToggleStateChanged);
            // 
            // radRibbonBarButtonGroup20
            // 
            this.radRibbonBarButtonGroup20.AccessibleDescription = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup20.AccessibleName = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup20.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_Highlight,
            this.radBtn_FontColor});
            this.radRibbonBarButtonGroup20.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup20.Name = "radRibbonBarButtonGroup20";
            this.radRibbonBarButtonGroup20.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup20.ShowBackColor = false;
            this.radRibbonBarButtonGroup20.ShowBorder = false;
            this.radRibbonBarButtonGroup20.Text = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup20.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_Highlight
            // 
            this.radBtn_Highlight.AccessibleDescription = "radButtonElement6";
            this.radBtn_Highlight.AccessibleName = "radButtonElement6";
            this.radBtn_Highlight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_Highlight.Image = global::AL.Properties.Resources.highlight;
            this.radBtn_Highlight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_Highlight.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_Highlight.Name = "radBtn_Highlight";
            this.radBtn_Highlight.ShowBorder = false;
            this.radBtn_Highlight.Text = "radButtonElement6";
            this.radBtn_Highlight.ToolTipText = "Text Highlight";
            this.radBtn_Highlight.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_Highlight.Click += new System.EventHandler(this.radBtn_Highlight_Click);
            // 
            // radBtn_FontColor
            // 
            this.radBtn_FontColor.AccessibleDescription = "radButtonElement7";
            this.radBtn_FontColor.AccessibleName = "radButtonElement7";
            this.radBtn_FontColor.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_FontColor.Image = global::AL.Properties.Resources.font_color;
            this.radBtn_FontColor.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_FontColor.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_FontColor.Name = "radBtn_FontColor";
            this.radBtn_FontColor.ShowBorder = false;
            this.radBtn_FontColor.Text = "radButtonElement7";
            this.radBtn_FontColor.ToolTipText = "Font Color";
            this.radBtn_FontColor.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_FontColor.Click += new System.EventHandler(this.radBtn_FontColor_Click);
            // 
            // radRibbonBarButtonGroup21
            // 
            this.radRibbonBarButtonGroup21.AccessibleDescription = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup21.AccessibleName = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup21.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.subscriptButton_Element,
            this.superscript_ButtonElement});
            this.radRibbonBarButtonGroup21.Name = "radRibbonBarButtonGroup21";
            this.radRibbonBarButtonGroup21.ShowBackColor = false;
            this.radRibbonBarButtonGroup21.Text = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup21.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // subscriptButton_Element
            // 
            this.subscriptButton_Element.AccessibleDescription = "subscriptButtonElement";
            this.subscriptButton_Element.AccessibleName = "subscriptButtonElement";
            this.subscriptButton_Element.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.subscriptButton_Element.Image = global::AL.Properties.Resources.subscript;
            this.subscriptButton_Element.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.subscriptButton_Element.MinSize = new System.Drawing.Size(20, 20);
            this.subscriptButton_Element.Name = "subscriptButton_Element";
            this.subscriptButton_Element.Text = "subscriptButtonElement";
            this.subscriptButton_Element.ToolTipText = "SubScript";
            this.subscriptButton_Element.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.subscriptButton_Element.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.subscriptButton_Element_ToggleStateChanged);
            // 
            // superscript_ButtonElement
            // 
            this.superscript_ButtonElement.AccessibleDescription = "superscriptButtonElement";
            this.superscript_ButtonElement.AccessibleName = "superscriptButtonElement";
            this.superscript_ButtonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.superscript_ButtonElement.Image = global::AL.Properties.Resources.superscript;
            this.superscript_ButtonElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.superscript_ButtonElement.MinSize = new System.Drawing.Size(20, 20);
            this.superscript_ButtonElement.Name = "superscript_ButtonElement";
            this.superscript_ButtonElement.Text = "superscriptButtonElement";
            this.superscript_ButtonElement.ToolTipText = "SuperScript";
            this.superscript_ButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup3
            // 
            this.radRibbonBarGroup3.AccessibleDescription = "Font";
            this.radRibbonBarGroup3.AccessibleName = "Font";
            this.radRibbonBarGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup22,
            this.radRibbonBarButtonGroup26});
            this.radRibbonBarGroup3.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup3.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup3.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup3.Name = "radRibbonBarGroup3";
            this.radRibbonBarGroup3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup3.Text = "Paragraph";
            this.radRibbonBarGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup22
            // 
            this.radRibbonBarButtonGroup22.AccessibleDescription = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup22.AccessibleName = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup22.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup23,
            this.radRibbonBarButtonGroup24,
            this.radRibbonBarButtonGroup25});
            this.radRibbonBarButtonGroup22.Name = "radRibbonBarButtonGroup22";
            this.radRibbonBarButtonGroup22.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup22.ShowBackColor = false;
            this.radRibbonBarButtonGroup22.ShowBorder = false;
            this.radRibbonBarButtonGroup22.Text = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup22.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup23
            // 
            this.radRibbonBarButtonGroup23.AccessibleDescription = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup23.AccessibleName = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup23.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_BulletList});
            this.radRibbonBarButtonGroup23.Name = "radRibbonBarButtonGroup23";
            this.radRibbonBarButtonGroup23.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup23.ShowBackColor = false;
            this.radRibbonBarButtonGroup23.ShowBorder = false;
            this.radRibbonBarButtonGroup23.Text = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup23.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_BulletList
            // 
            this.radBtn_BulletList.AccessibleDescription = "radButtonElement6";
            this.radBtn_BulletList.AccessibleName = "radButtonElement6";
            this.radBtn_BulletList.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_BulletList.Image = global::AL.Properties.Resources.list_bullets;
            this.radBtn_BulletList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_BulletList.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_BulletList.Name = "radBtn_BulletList";
            this.radBtn_BulletList.Text = "radButtonElement6";
            this.radBtn_BulletList.ToolTipText = "Bullet List";
            this.radBtn_BulletList.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_BulletList.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radBtn_BulletList_ToggleStateChanged);
            // 
            // radRibbonBarButtonGroup24
            // 
            this.radRibbonBarButtonGroup24.AccessibleDescription = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup24.AccessibleName = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup24.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_DecreaseIndent,
            this.radBtn_IncreaseIndent});
            this.radRibbonBarButtonGroup24.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup24.Name = "radRibbonBarButtonGroup24";
            this.radRibbonBarButtonGroup24.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup24.ShowBackColor = false;
            this.radRibbonBarButtonGroup24.ShowBorder = false;
            this.radRibbonBarButtonGroup24.Text = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup24.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_DecreaseIndent
            // 
            this.radBtn_DecreaseIndent.AccessibleDescription = "radButtonElement7";
            this.radBtn_DecreaseIndent.AccessibleName = "radButtonElement7";
            this.radBtn_DecreaseIndent.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_DecreaseIndent.Image = global::AL.Properties.Resources.outdent;
            this.radBtn_DecreaseIndent.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_DecreaseIndent.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_DecreaseIndent.Name = "radBtn_DecreaseIndent";
            this.radBtn_DecreaseIndent.ShowBorder = false;
            this.radBtn_DecreaseIndent.Text = "radButtonElement7";
            this.radBtn_DecreaseIndent.ToolTipText = "Decrease Indent";
            this.radBtn_DecreaseIndent.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_DecreaseIndent.Click += new System.EventHandler(this.radBtn_DecreaseIndent_Click);
            // 
            // radBtn_IncreaseIndent
            // 
            this.radBtn_IncreaseIndent.AccessibleDescription = "radButtonElement6";
            this.radBtn_IncreaseIndent.AccessibleName = "radButtonElement6";
            this.radBtn_IncreaseIndent.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_IncreaseIndent.Image = global::AL.Properties.Resources.indent;
            this.radBtn_IncreaseIndent.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_IncreaseIndent.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_IncreaseIndent.Name = "radBtn_IncreaseIndent";
            this.radBtn_IncreaseIndent.ShowBorder = false;
            this.radBtn_IncreaseIndent.Text = "radButtonElement6";
            this.radBtn_IncreaseIndent.ToolTipText = "Increase Indent";
            this.radBtn_IncreaseIndent.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_IncreaseIndent.Click += new System.EventHandler(this.radBtn_IncreaseIndent_Click);
            // 
            // radRibbonBarButtonGroup25
            // 
            this.radRibbonBarButtonGroup25.AccessibleDescription = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup25.AccessibleName = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup25.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_ShowFormatting});
            this.radRibbonBarButtonGroup25.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup25.Name = "radRibbonBarButtonGroup25";
            this.radRibbonBarButtonGroup25.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup25.ShowBackColor = false;
            this.radRibbonBarButtonGroup25.ShowBorder = false;
            this.radRibbonBarButtonGroup25.Text = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup25.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_ShowFormatting
            // 
            this.radBtn_ShowFormatting.AccessibleDescription = "radToggleButtonElement1";
            this.radBtn_ShowFormatting.AccessibleName = "radToggleButtonElement1";
            this.radBtn_ShowFormatting.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_ShowFormatting.Image = global::AL.Properties.Resources.formatting_symbols;
            this.radBtn_ShowFormatting.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_ShowFormatting.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_ShowFormatting.Name = "radBtn_ShowFormatting";
            this.radBtn_ShowFormatting.Text = "radToggleButtonElement1";
            this.radBtn_ShowFormatting.ToolTipText = "Show/Hide Non-Print Characters";
            this.radBtn_ShowFormatting.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_ShowFormatting.Click += new System.EventHandler(this.radBtn_ShowFormatting_Click);
            // 
            // radRibbonBarButtonGroup26
            // 
            this.radRibbonBarButtonGroup26.AccessibleDescription = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup26.AccessibleName = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup26.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup27,
            this.radRibbonBarButtonGroup28});
            this.radRibbonBarButtonGroup26.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radRibbonBarButtonGroup26.Name = "radRibbonBarButtonGroup26";
            this.radRibbonBarButtonGroup26.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup26.ShowBackColor = false;
            this.radRibbonBarButtonGroup26.ShowBorder = false;
            this.radRibbonBarButtonGroup26.Text = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup26.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup27
            // 
            this.radRibbonBarButtonGroup27.AccessibleDescription = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup27.AccessibleName = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup27.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_AligntLeft,
            this.radBtn_AlignCenter,
            this.radBtn_AligntRight,
            this.radBtn_AlignJustify});
            this.radRibbonBarButtonGroup27.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarButtonGroup27.Name = "radRibbonBarButtonGroup27";
            this.radRibbonBarButtonGroup27.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup27.ShowBackColor = false;
            this.radRibbonBarButtonGroup27.ShowBorder = false;
            this.radRibbonBarButtonGroup27.Text = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup27.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_AligntLeft
            // 
            this.radBtn_AligntLeft.AccessibleDescription = "radButtonElement6";
            this.radBtn_AligntLeft.AccessibleName = "radButtonElement6";
            this.radBtn_AligntLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_AligntLeft.Image = global::AL.Properties.Resources.align_left;
            this.radBtn_AligntLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_AligntLeft.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_AligntLeft.Name = "radBtn_AligntLeft";
            this.radBtn_AligntLeft.Text = " ";
            this.radBtn_AligntLeft.ToolTipText = "Align Left";
            this.radBtn_AligntLeft.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_AligntLeft.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radBtn_AligntLeft_ToggleStateChanged);
            // 
            // radBtn_AlignCenter
            // 
            this.radBtn_AlignCenter.AccessibleDescription = "radButtonElement7";
            this.radBtn_AlignCenter.AccessibleName = "radButtonElement7";
            this.radBtn_AlignCenter.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_AlignCenter.Image = global::AL.Properties.Resources.align_center;
            this.radBtn_AlignCenter.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_AlignCenter.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_AlignCenter.Name = "radBtn_AlignCenter";
            this.radBtn_AlignCenter.Text = " ";
            this.radBtn_AlignCenter.ToolTipText = "Align Center";
            this.radBtn_AlignCenter.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_AlignCenter.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radBtn_AlignCenter_ToggleStateChanged);
            // 
            // radBtn_AligntRight
            // 
            this.radBtn_AligntRight.AccessibleDescription = "radButtonElement8";
            this.radBtn_AligntRight.AccessibleName = "radButtonElement8";
            this.radBtn_AligntRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_AligntRight.Image = global::AL.Properties.Resources.align_right;
            this.radBtn_AligntRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_AligntRight.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_AligntRight.Name = "radBtn_AligntRight";
            this.radBtn_AligntRight.Text = " ";
            this.radBtn_AligntRight.ToolTipText = "Align Right";
            this.radBtn_AligntRight.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_AlignJustify
            // 
            this.radBtn_AlignJustify.AccessibleDescription = "radButtonElement9";
            this.radBtn_AlignJustify.AccessibleName = "radButtonElement9";
            this.radBtn_AlignJustify.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_AlignJustify.Image = global::AL.Properties.Resources.align_justify;
            this.radBtn_AlignJustify.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_AlignJustify.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_AlignJustify.Name = "radBtn_AlignJustify";
            this.radBtn_AlignJustify.Text = " ";
            this.radBtn_AlignJustify.ToolTipText = "Align Justify";
            this.radBtn_AlignJustify.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup28
            // 
            this.radRibbonBarButtonGroup28.AccessibleDescription = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup28.AccessibleName = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup28.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_BackColor});
            this.radRibbonBarButtonGroup28.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup28.Name = "radRibbonBarButtonGroup28";
            this.radRibbonBarButtonGroup28.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup28.ShowBackColor = false;
            this.radRibbonBarButtonGroup28.ShowBorder = false;
            this.radRibbonBarButtonGroup28.Text = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup28.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_BackColor
            // 
            this.radBtn_BackColor.AccessibleDescription = "radButtonElement6";
            this.radBtn_BackColor.AccessibleName = "radButtonElement6";
            this.radBtn_BackColor.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtn_BackColor.Image = global::AL.Properties.Resources.paragraph_background_color;
            this.radBtn_BackColor.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtn_BackColor.MinSize = new System.Drawing.Size(20, 20);
            this.radBtn_BackColor.Name = "radBtn_BackColor";
            this.radBtn_BackColor.ShowBorder = false;
            this.radBtn_BackColor.Text = "radButtonElement6";
            this.radBtn_BackColor.ToolTipText = "Back Color";
            this.radBtn_BackColor.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_BackColor.Click += new System.EventHandler(this.radBtn_BackColor_Click);
            // 
            // radRibbonBarGroup4
            // 
            this.radRibbonBarGroup4.AccessibleDescription = "Editing & Proofing";
            this.radRibbonBarGroup4.AccessibleName = "Editing & Proofing";
            this.radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radBtn_EnableSpellCheck});
            this.radRibbonBarGroup4.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup4.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup4.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup4.Name = "radRibbonBarGroup4";
            this.radRibbonBarGroup4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup4.Text = "Editing && Proofing";
            this.radRibbonBarGroup4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radBtn_EnableSpellCheck
            // 
            this.radBtn_EnableSpellCheck.AccessibleDescription = "Enable Spell Check";
            this.radBtn_EnableSpellCheck.AccessibleName = "Enable Spell Check";
            this.radBtn_EnableSpellCheck.Image = ((System.Drawing.Image)(resources.GetObject("radBtn_EnableSpellCheck.Image")));
            this.radBtn_EnableSpellCheck.Name = "radBtn_EnableSpellCheck";
            this.radBtn_EnableSpellCheck.Text = "Enable Spell Check";
            this.radBtn_EnableSpellCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radBtn_EnableSpellCheck.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radBtn_EnableSpellCheck.Click += new System.EventHandler(this.radBtn_EnableSpellCheck_Click);
            // 
            // radRibbonBarGroup5
            // 
            this.radRibbonBarGroup5.AccessibleDescription = "Tables";
            this.radRibbonBarGroup5.AccessibleName = "Tables";
            this.radRibbonBarGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButton_InsertTable1});
            this.radRibbonBarGroup5.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarGroup5.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup5.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup5.Name = "radRibbonBarGroup5";
            this.radRibbonBarGroup5.Text = "Tables";
            this.radRibbonBarGroup5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButton_InsertTable1
            // 
            this.radButton_InsertTable1.AccessibleDescription = "Table";
            this.radButton_InsertTable1.AccessibleName = "Table";
            this.radButton_InsertTable1.Image = ((System.Drawing.Image)(resources.GetObject("radButton_InsertTable1.Image")));
            this.radButton_InsertTable1.Name = "radButton_InsertTable1";
            this.radButton_InsertTable1.Text = "Table";
            this.radButton_InsertTable1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButton_InsertTable1.ToolTipText = "Insert Table";
            this.radButton_InsertTable1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radButton_InsertTable1.Click += new System.EventHandler(this.radButton_InsertTable1_Click);
            // 
            // contextualTabGroup2
            // 
            this.contextualTabGroup2.AccessibleDescription = " ";
            this.contextualTabGroup2.AccessibleName = " ";
            this.contextualTabGroup2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(219)))), ((int)(((byte)(130)))));
            this.contextualTabGroup2.Name = "contextualTabGroup2";
            this.contextualTabGroup2.Text = " ";
            this.contextualTabGroup2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement14
            // 
            this.radButtonElement14.AccessibleDescription = "Quotation Entity Master";
            this.radButtonElement14.AccessibleName = "Quotation Entity Master";
            this.radButtonElement14.AutoSize = false;
            this.radButtonElement14.Bounds = new System.Drawing.Rectangle(0, 0, 2, 2);
            this.radButtonElement14.Image = null;
            this.radButtonElement14.Name = "radButtonElement14";
            this.radButtonElement14.StretchHorizontally = false;
            this.radButtonElement14.StretchVertically = false;
            this.radButtonElement14.Text = " ";
            this.radButtonElement14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement14.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonFormBehavior2
            // 
            this.radRibbonFormBehavior2.Form = this;
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.White;
            this.radPanel2.Controls.Add(this.radRichTextBox1);
            this.radPanel2.Location = new System.Drawing.Point(147, 84);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(769, 331);
            this.radPanel2.TabIndex = 923;
            // 
            // radRichTextBox1
            // 
            this.radRichTextBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.radRichTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radRichTextBox1.EnableTheming = false;
            this.radRichTextBox1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.radRichTextBox1.HyperlinkToolTipFormatString = null;
            this.radRichTextBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radRichTextBox1.LayoutMode = Telerik.WinControls.RichTextBox.Model.DocumentLayoutMode.Web;
            this.radRichTextBox1.Location = new System.Drawing.Point(13, 15);
            this.radRichTextBox1.Name = "radRichTextBox1";
            this.radRichTextBox1.Size = new System.Drawing.Size(743, 301);
            this.radRichTextBox1.TabIndex = 121;
            this.radRichTextBox1.Text = "radRichTextBox1";
            this.radRichTextBox1.ThemeName = "Office2007Silver";
            this.radRichTextBox1.CurrentEditingStyleChanged += new System.EventHandler(this.radRichTextBox1_CurrentEditingStyleChanged);
            this.radRichTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radRichTextBox1_KeyPress);
            // 
            // drpProposalEntity
            // 
            this.drpProposalEntity.AutoSize = false;
            this.drpProposalEntity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpProposalEntity.Location = new System.Drawing.Point(149, 17);
            this.drpProposalEntity.Name = "drpProposalEntity";
            this.drpProposalEntity.Size = new System.Drawing.Size(296, 21);
            this.drpProposalEntity.TabIndex = 922;
            this.drpProposalEntity.Text = "radDropDownList1";
            this.drpProposalEntity.ThemeName = "Office2010Silver";
            this.drpProposalEntity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.drpProposalEntity_SelectedIndexChanged);
            this.drpProposalEntity.SelectedValueChanged += new System.EventHandler(this.drpProposalEntity_SelectedValueChanged);
            // 
            // drpEntityOption
            // 
            this.drpEntityOption.AutoSize = false;
            this.drpEntityOption.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpEntityOption.Location = new System.Drawing.Point(149, 47);
            this.drpEntityOption.Name = "drpEntityOption";
            this.drpEntityOption.Size = new System.Drawing.Size(296, 21);
            this.drpEntityOption.TabIndex = 921;
            this.drpEntityOption.Text = "radDropDownList1";
            this.drpEntityOption.ThemeName = "Office2010Silver";
            this.drpEntityOption.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.drpEntityOption_SelectedIndexChanged);
            this.drpEntityOption.SelectedValueChanged += new System.EventHandler(this.drpEntityOption_SelectedValueChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDelete.Location = new System.Drawing.Point(605, 423);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(89, 24);
            this.btnDelete.TabIndex = 32;
            this.btnDelete.Text = "Delete";
            this.btnDelete.ThemeName = "Office2010Silver";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnHelp.ForeColor = System.Drawing.Color.Black;
            this.btnHelp.Location = new System.Drawing.Point(827, 423);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(89, 24);
            this.btnHelp.TabIndex = 34;
            this.btnHelp.Text = "Help";
            this.btnHelp.ThemeName = "Office2010Silver";
            // 
            // radRibbonFormBehavior3
            // 
            this.radRibbonFormBehavior3.Form = this;
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(272, 423);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(89, 24);
            this.btnOk.TabIndex = 29;
            this.btnOk.Text = "Ok";
            this.btnOk.ThemeName = "Office2010Silver";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BtnAddNew
            // 
            this.BtnAddNew.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.BtnAddNew.Location = new System.Drawing.Point(383, 423);
            this.BtnAddNew.Name = "BtnAddNew";
            this.BtnAddNew.Size = new System.Drawing.Size(89, 24);
            this.BtnAddNew.TabIndex = 30;
            this.BtnAddNew.Text = "Add New";
            this.BtnAddNew.ThemeName = "Office2010Silver";
            this.BtnAddNew.Click += new System.EventHandler(this.BtnAddNew_Click);
            // 
            // chkSetAsDefault
            // 
            this.chkSetAsDefault.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkSetAsDefault.Location = new System.Drawing.Point(465, 50);
            this.chkSetAsDefault.Name = "chkSetAsDefault";
            this.chkSetAsDefault.Size = new System.Drawing.Size(102, 17);
            this.chkSetAsDefault.TabIndex = 34;
            this.chkSetAsDefault.Text = "Set As Default";
            this.chkSetAsDefault.ThemeName = "Office2010Silver";
            this.chkSetAsDefault.Visible = false;
            // 
            // radToggleButtonElement1
            // 
            this.radToggleButtonElement1.AccessibleDescription = "radButtonElement9";
            this.radToggleButtonElement1.AccessibleName = "radButtonElement9";
            this.radToggleButtonElement1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement1.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement1.Name = "radToggleButtonElement1";
            this.radToggleButtonElement1.Text = "radButtonElement9";
            this.radToggleButtonElement1.ToolTipText = "Underline";
            this.radToggleButtonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement3
            // 
            this.radToggleButtonElement3.AccessibleDescription = "radButtonElement8";
            this.radToggleButtonElement3.AccessibleName = "radButtonElement8";
            this.radToggleButtonElement3.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement3.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement3.Name = "radToggleButtonElement3";
            this.radToggleButtonElement3.Text = "radButtonElement8";
            this.radToggleButtonElement3.ToolTipText = "Italic";
            this.radToggleButtonElement3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement4
            // 
            this.radToggleButtonElement4.AccessibleDescription = "radButtonElement7";
            this.radToggleButtonElement4.AccessibleName = "radButtonElement7";
            this.radToggleButtonElement4.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement4.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement4.Name = "radToggleButtonElement4";
            this.radToggleButtonElement4.Text = "radButtonElement7";
            this.radToggleButtonElement4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement5
            // 
            this.radToggleButtonElement5.AccessibleDescription = "radButtonElement6";
            this.radToggleButtonElement5.AccessibleName = "radButtonElement6";
            this.radToggleButtonElement5.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement5.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement5.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement5.Name = "radToggleButtonElement5";
            this.radToggleButtonElement5.Text = "radButtonElement6";
            this.radToggleButtonElement5.ToolTipText = "Bold";
            this.radToggleButtonElement5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup29
            // 
            this.radRibbonBarButtonGroup29.AccessibleDescription = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup29.AccessibleName = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup29.Name = "radRibbonBarButtonGroup29";
            this.radRibbonBarButtonGroup29.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup29.ShowBackColor = false;
            this.radRibbonBarButtonGroup29.ShowBorder = false;
            this.radRibbonBarButtonGroup29.Text = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup29.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup30
            // 
            this.radRibbonBarButtonGroup30.AccessibleDescription = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup30.AccessibleName = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup30.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup30.Name = "radRibbonBarButtonGroup30";
            this.radRibbonBarButtonGroup30.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup30.ShowBackColor = false;
            this.radRibbonBarButtonGroup30.ShowBorder = false;
            this.radRibbonBarButtonGroup30.Text = "radRibbonBarButtonGroup6";
            this.radRibbonBarButtonGroup30.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement1
            // 
            this.radButtonElement1.AccessibleDescription = "radButtonElement6";
            this.radButtonElement1.AccessibleName = "radButtonElement6";
            this.radButtonElement1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement1.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement1.Name = "radButtonElement1";
            this.radButtonElement1.ShowBorder = false;
            this.radButtonElement1.Text = "radButtonElement6";
            this.radButtonElement1.ToolTipText = "Text Highlight";
            this.radButtonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup6
            // 
            this.radRibbonBarGroup6.AccessibleDescription = "Font";
            this.radRibbonBarGroup6.AccessibleName = "Font";
            this.radRibbonBarGroup6.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup6.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup6.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup6.Name = "radRibbonBarGroup6";
            this.radRibbonBarGroup6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup6.Text = "Paragraph";
            this.radRibbonBarGroup6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement6
            // 
            this.radToggleButtonElement6.AccessibleDescription = "superscriptButtonElement";
            this.radToggleButtonElement6.AccessibleName = "superscriptButtonElement";
            this.radToggleButtonElement6.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement6.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement6.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement6.Name = "radToggleButtonElement6";
            this.radToggleButtonElement6.Text = "superscriptButtonElement";
            this.radToggleButtonElement6.ToolTipText = "SuperScript";
            this.radToggleButtonElement6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement7
            // 
            this.radToggleButtonElement7.AccessibleDescription = "subscriptButtonElement";
            this.radToggleButtonElement7.AccessibleName = "subscriptButtonElement";
            this.radToggleButtonElement7.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement7.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement7.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement7.Name = "radToggleButtonElement7";
            this.radToggleButtonElement7.Text = "subscriptButtonElement";
            this.radToggleButtonElement7.ToolTipText = "SubScript";
            this.radToggleButtonElement7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup31
            // 
            this.radRibbonBarButtonGroup31.AccessibleDescription = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup31.AccessibleName = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup31.Name = "radRibbonBarButtonGroup31";
            this.radRibbonBarButtonGroup31.Text = "radRibbonBarButtonGroup11";
            this.radRibbonBarButtonGroup31.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement2
            // 
            this.radButtonElement2.AccessibleDescription = "radButtonElement7";
            this.radButtonElement2.AccessibleName = "radButtonElement7";
            this.radButtonElement2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement2.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement2.Name = "radButtonElement2";
            this.radButtonElement2.ShowBorder = false;
            this.radButtonElement2.Text = "radButtonElement7";
            this.radButtonElement2.ToolTipText = "Font Color";
            this.radButtonElement2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup32
            // 
            this.radRibbonBarButtonGroup32.AccessibleDescription = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup32.AccessibleName = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup32.Name = "radRibbonBarButtonGroup32";
            this.radRibbonBarButtonGroup32.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup32.ShowBackColor = false;
            this.radRibbonBarButtonGroup32.ShowBorder = false;
            this.radRibbonBarButtonGroup32.Text = "radRibbonBarButtonGroup2";
            this.radRibbonBarButtonGroup32.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement3
            // 
            this.radButtonElement3.AccessibleDescription = "radButtonElement6";
            this.radButtonElement3.AccessibleName = "radButtonElement6";
            this.radButtonElement3.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement3.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement3.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement3.Name = "radButtonElement3";
            this.radButtonElement3.ShowBorder = false;
            this.radButtonElement3.Text = "radButtonElement6";
            this.radButtonElement3.ToolTipText = "Formatting Clear";
            this.radButtonElement3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup33
            // 
            this.radRibbonBarButtonGroup33.AccessibleDescription = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup33.AccessibleName = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup33.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup33.Name = "radRibbonBarButtonGroup33";
            this.radRibbonBarButtonGroup33.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup33.ShowBackColor = false;
            this.radRibbonBarButtonGroup33.ShowBorder = false;
            this.radRibbonBarButtonGroup33.Text = "radRibbonBarButtonGroup3";
            this.radRibbonBarButtonGroup33.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement4
            // 
            this.radButtonElement4.AccessibleDescription = "Paste";
            this.radButtonElement4.AccessibleName = "Paste";
            this.radButtonElement4.Name = "radButtonElement4";
            this.radButtonElement4.Text = "Paste";
            this.radButtonElement4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement4.ToolTipText = "Past";
            this.radButtonElement4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement5
            // 
            this.radButtonElement5.AccessibleDescription = "Copy";
            this.radButtonElement5.AccessibleName = "Copy";
            this.radButtonElement5.Name = "radButtonElement5";
            this.radButtonElement5.Text = "Copy";
            this.radButtonElement5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement5.ToolTipText = "Copy";
            this.radButtonElement5.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement6
            // 
            this.radButtonElement6.AccessibleDescription = "Cut";
            this.radButtonElement6.AccessibleName = "Cut";
            this.radButtonElement6.Name = "radButtonElement6";
            this.radButtonElement6.Text = "Cut";
            this.radButtonElement6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement6.ToolTipText = "Cut";
            this.radButtonElement6.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup11
            // 
            this.radRibbonBarGroup11.AccessibleDescription = "Clipboard";
            this.radRibbonBarGroup11.AccessibleName = "Clipboard";
            this.radRibbonBarGroup11.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup11.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup11.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup11.Name = "radRibbonBarGroup11";
            this.radRibbonBarGroup11.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup11.Text = "Clipboard";
            this.radRibbonBarGroup11.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // ribbonTab3
            // 
            this.ribbonTab3.AccessibleDescription = "Home";
            this.ribbonTab3.AccessibleName = "Home";
            this.ribbonTab3.AutoEllipsis = false;
            this.ribbonTab3.IsSelected = true;
            this.ribbonTab3.Name = "ribbonTab3";
            this.ribbonTab3.Text = "Home";
            this.ribbonTab3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ribbonTab3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup12
            // 
            this.radRibbonBarGroup12.AccessibleDescription = "Paragraph";
            this.radRibbonBarGroup12.AccessibleName = "Paragraph";
            this.radRibbonBarGroup12.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup12.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup12.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup12.Name = "radRibbonBarGroup12";
            this.radRibbonBarGroup12.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup12.Text = "Font";
            this.radRibbonBarGroup12.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup34
            // 
            this.radRibbonBarButtonGroup34.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup34.AccessibleName = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup34.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.radRibbonBarButtonGroup34.Name = "radRibbonBarButtonGroup34";
            this.radRibbonBarButtonGroup34.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup34.ShowBackColor = false;
            this.radRibbonBarButtonGroup34.ShowBorder = false;
            this.radRibbonBarButtonGroup34.Text = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup34.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement7
            // 
            this.radButtonElement7.AccessibleDescription = "radButtonElement8";
            this.radButtonElement7.AccessibleName = "radButtonElement8";
            this.radButtonElement7.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement7.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement7.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement7.Name = "radButtonElement7";
            this.radButtonElement7.ShowBorder = false;
            this.radButtonElement7.Text = "radButtonElement8";
            this.radButtonElement7.ToolTipText = "Font Size Decrease";
            this.radButtonElement7.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement8
            // 
            this.radButtonElement8.AccessibleDescription = "radButtonElement7";
            this.radButtonElement8.AccessibleName = "radButtonElement7";
            this.radButtonElement8.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement8.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement8.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement8.Name = "radButtonElement8";
            this.radButtonElement8.ShowBorder = false;
            this.radButtonElement8.Text = "radButtonElement7";
            this.radButtonElement8.ToolTipText = "Font Size Increase";
            this.radButtonElement8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup35
            // 
            this.radRibbonBarButtonGroup35.AccessibleDescription = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup35.AccessibleName = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup35.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup35.Name = "radRibbonBarButtonGroup35";
            this.radRibbonBarButtonGroup35.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup35.ShowBackColor = false;
            this.radRibbonBarButtonGroup35.ShowBorder = false;
            this.radRibbonBarButtonGroup35.Text = "radRibbonBarButtonGroup4";
            this.radRibbonBarButtonGroup35.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownListElement1
            // 
            this.radDropDownListElement1.AccessibleDescription = "8";
            this.radDropDownListElement1.AccessibleName = "8";
            this.radDropDownListElement1.ArrowButtonMinWidth = 17;
            this.radDropDownListElement1.AutoCompleteAppend = null;
            this.radDropDownListElement1.AutoCompleteDataSource = null;
            this.radDropDownListElement1.AutoCompleteDisplayMember = null;
            this.radDropDownListElement1.AutoCompleteSuggest = null;
            this.radDropDownListElement1.AutoCompleteValueMember = null;
            this.radDropDownListElement1.DataMember = "";
            this.radDropDownListElement1.DataSource = null;
            this.radDropDownListElement1.DefaultItemsCountInDropDown = 6;
            this.radDropDownListElement1.DefaultValue = null;
            this.radDropDownListElement1.DisplayMember = "";
            this.radDropDownListElement1.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListElement1.DropDownAnimationEnabled = true;
            this.radDropDownListElement1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListElement1.EditableElementText = "";
            this.radDropDownListElement1.EditorElement = this.radDropDownListElement1;
            this.radDropDownListElement1.EditorManager = null;
            this.radDropDownListElement1.Filter = null;
            this.radDropDownListElement1.FilterExpression = "";
            this.radDropDownListElement1.Focusable = true;
            this.radDropDownListElement1.FormatString = "";
            this.radDropDownListElement1.FormattingEnabled = true;
            this.radDropDownListElement1.ItemHeight = 18;
            radListDataItem63.Text = "8";
            radListDataItem63.TextWrap = true;
            radListDataItem64.Text = "9";
            radListDataItem64.TextWrap = true;
            radListDataItem65.Text = "10";
            radListDataItem65.TextWrap = true;
            radListDataItem66.Text = "11";
            radListDataItem66.TextWrap = true;
            radListDataItem67.Text = "12";
            radListDataItem67.TextWrap = true;
            radListDataItem68.Text = "13";
            radListDataItem68.TextWrap = true;
            radListDataItem69.Text = "14";
            radListDataItem69.TextWrap = true;
            radListDataItem70.Text = "15";
            radListDataItem70.TextWrap = true;
            radListDataItem71.Text = "16";
            radListDataItem71.TextWrap = true;
            radListDataItem72.Text = "18";
            radListDataItem72.TextWrap = true;
            radListDataItem73.Text = "20";
            radListDataItem73.TextWrap = true;
            radListDataItem74.Text = "22";
            radListDataItem74.TextWrap = true;
            radListDataItem75.Text = "24";
            radListDataItem75.TextWrap = true;
            radListDataItem76.Text = "26";
            radListDataItem76.TextWrap = true;
            radListDataItem77.Text = "28";
            radListDataItem77.TextWrap = true;
            radListDataItem78.Text = "36";
            radListDataItem78.TextWrap = true;
            radListDataItem79.Text = "48";
            radListDataItem79.TextWrap = true;
            radListDataItem80.Text = "72";
            radListDataItem80.TextWrap = true;
            this.radDropDownListElement1.Items.Add(radListDataItem63);
            this.radDropDownListElement1.Items.Add(radListDataItem64);
            this.radDropDownListElement1.Items.Add(radListDataItem65);
            this.radDropDownListElement1.Items.Add(radListDataItem66);
            this.radDropDownListElement1.Items.Add(radListDataItem67);
            this.radDropDownListElement1.Items.Add(radListDataItem68);
            this.radDropDownListElement1.Items.Add(radListDataItem69);
            this.radDropDownListElement1.Items.Add(radListDataItem70);
            this.radDropDownListElement1.Items.Add(radListDataItem71);
            this.radDropDownListElement1.Items.Add(radListDataItem72);
            this.radDropDownListElement1.Items.Add(radListDataItem73);
            this.radDropDownListElement1.Items.Add(radListDataItem74);
            this.radDropDownListElement1.Items.Add(radListDataItem75);
            this.radDropDownListElement1.Items.Add(radListDataItem76);
            this.radDropDownListElement1.Items.Add(radListDataItem77);
            this.radDropDownListElement1.Items.Add(radListDataItem78);
            this.radDropDownListElement1.Items.Add(radListDataItem79);
            this.radDropDownListElement1.Items.Add(radListDataItem80);
            this.radDropDownListElement1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radDropDownListElement1.MaxDropDownItems = 0;
            this.radDropDownListElement1.MaxLength = 32767;
            this.radDropDownListElement1.MaxSize = new System.Drawing.Size(50, 22);
            this.radDropDownListElement1.MaxValue = null;
            this.radDropDownListElement1.MinValue = null;
            this.radDropDownListElement1.Name = "radDropDownListElement1";
            this.radDropDownListElement1.NullValue = null;
            this.radDropDownListElement1.Owner = null;
            this.radDropDownListElement1.OwnerOffset = 0;
            this.radDropDownListElement1.ShowImageInEditorArea = true;
            this.radDropDownListElement1.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
            this.radDropDownListElement1.Value = null;
            this.radDropDownListElement1.ValueMember = "";
            this.radDropDownListElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radDropDownListElement2
            // 
            this.radDropDownListElement2.ArrowButtonMinWidth = 17;
            this.radDropDownListElement2.AutoCompleteAppend = null;
            this.radDropDownListElement2.AutoCompleteDataSource = null;
            this.radDropDownListElement2.AutoCompleteDisplayMember = null;
            this.radDropDownListElement2.AutoCompleteSuggest = null;
            this.radDropDownListElement2.AutoCompleteValueMember = null;
            this.radDropDownListElement2.DataMember = "";
            this.radDropDownListElement2.DataSource = null;
            this.radDropDownListElement2.DefaultItemsCountInDropDown = 6;
            this.radDropDownListElement2.DefaultValue = null;
            this.radDropDownListElement2.DisplayMember = "";
            this.radDropDownListElement2.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListElement2.DropDownAnimationEnabled = true;
            this.radDropDownListElement2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListElement2.EditableElementText = "";
            this.radDropDownListElement2.EditorElement = this.radDropDownListElement2;
            this.radDropDownListElement2.EditorManager = null;
            this.radDropDownListElement2.Filter = null;
            this.radDropDownListElement2.FilterExpression = "";
            this.radDropDownListElement2.Focusable = true;
            this.radDropDownListElement2.FormatString = "";
            this.radDropDownListElement2.FormattingEnabled = true;
            this.radDropDownListElement2.ItemHeight = 18;
            this.radDropDownListElement2.MaxDropDownItems = 0;
            this.radDropDownListElement2.MaxLength = 32767;
            this.radDropDownListElement2.MaxValue = null;
            this.radDropDownListElement2.MinValue = null;
            this.radDropDownListElement2.Name = "radDropDownListElement2";
            this.radDropDownListElement2.NullValue = null;
            this.radDropDownListElement2.Owner = null;
            this.radDropDownListElement2.OwnerOffset = 0;
            this.radDropDownListElement2.ShowImageInEditorArea = true;
            this.radDropDownListElement2.SortStyle = Telerik.WinControls.Enumerations.SortStyle.Descending;
            this.radDropDownListElement2.Value = null;
            this.radDropDownListElement2.ValueMember = "";
            this.radDropDownListElement2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup36
            // 
            this.radRibbonBarButtonGroup36.AccessibleDescription = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup36.AccessibleName = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup36.Name = "radRibbonBarButtonGroup36";
            this.radRibbonBarButtonGroup36.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup36.ShowBackColor = false;
            this.radRibbonBarButtonGroup36.ShowBorder = false;
            this.radRibbonBarButtonGroup36.Text = "radRibbonBarButtonGroup7";
            this.radRibbonBarButtonGroup36.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup37
            // 
            this.radRibbonBarButtonGroup37.AccessibleDescription = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup37.AccessibleName = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup37.Name = "radRibbonBarButtonGroup37";
            this.radRibbonBarButtonGroup37.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup37.ShowBackColor = false;
            this.radRibbonBarButtonGroup37.ShowBorder = false;
            this.radRibbonBarButtonGroup37.Text = "radRibbonBarButtonGroup9";
            this.radRibbonBarButtonGroup37.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement9
            // 
            this.radButtonElement9.AccessibleDescription = "Quotation Entity Master";
            this.radButtonElement9.AccessibleName = "Quotation Entity Master";
            this.radButtonElement9.AutoSize = false;
            this.radButtonElement9.Bounds = new System.Drawing.Rectangle(0, 0, 2, 2);
            this.radButtonElement9.Image = null;
            this.radButtonElement9.Name = "radButtonElement9";
            this.radButtonElement9.StretchHorizontally = false;
            this.radButtonElement9.StretchVertically = false;
            this.radButtonElement9.Text = " ";
            this.radButtonElement9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElement9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // contextualTabGroup3
            // 
            this.contextualTabGroup3.AccessibleDescription = " ";
            this.contextualTabGroup3.AccessibleName = " ";
            this.contextualTabGroup3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(219)))), ((int)(((byte)(130)))));
            this.contextualTabGroup3.Name = "contextualTabGroup3";
            this.contextualTabGroup3.Text = " ";
            this.contextualTabGroup3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement10
            // 
            this.radButtonElement10.AccessibleDescription = "Table";
            this.radButtonElement10.AccessibleName = "Table";
            this.radButtonElement10.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement10.Image")));
            this.radButtonElement10.Name = "radButtonElement10";
            this.radButtonElement10.Text = "Table";
            this.radButtonElement10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement10.ToolTipText = "Insert Table";
            this.radButtonElement10.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarGroup13
            // 
            this.radRibbonBarGroup13.AccessibleDescription = "Tables";
            this.radRibbonBarGroup13.AccessibleName = "Tables";
            this.radRibbonBarGroup13.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarGroup13.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup13.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup13.Name = "radRibbonBarGroup13";
            this.radRibbonBarGroup13.Text = "Tables";
            this.radRibbonBarGroup13.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement8
            // 
            this.radToggleButtonElement8.AccessibleDescription = "Enable Spell Check";
            this.radToggleButtonElement8.AccessibleName = "Enable Spell Check";
            this.radToggleButtonElement8.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElement8.Image")));
            this.radToggleButtonElement8.Name = "radToggleButtonElement8";
            this.radToggleButtonElement8.Text = "Enable Spell Check";
            this.radToggleButtonElement8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElement8.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radPanel2);
            this.radPanel1.Controls.Add(this.drpProposalEntity);
            this.radPanel1.Controls.Add(this.drpEntityOption);
            this.radPanel1.Controls.Add(this.btnDelete);
            this.radPanel1.Controls.Add(this.btnHelp);
            this.radPanel1.Controls.Add(this.btnOk);
            this.radPanel1.Controls.Add(this.BtnAddNew);
            this.radPanel1.Controls.Add(this.chkSetAsDefault);
            this.radPanel1.Controls.Add(this.btnCancel);
            this.radPanel1.Controls.Add(this.btnSave);
            this.radPanel1.Controls.Add(this.lblDescription);
            this.radPanel1.Controls.Add(this.lblEntityOption);
            this.radPanel1.Controls.Add(this.lblProposalEntity);
            this.radPanel1.EnableTheming = false;
            this.radPanel1.Location = new System.Drawing.Point(3, 156);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(964, 465);
            this.radPanel1.TabIndex = 41;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(716, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 24);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "Office2010Silver";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSave.Location = new System.Drawing.Point(494, 423);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 24);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "Save";
            this.btnSave.ThemeName = "Office2010Silver";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDescription.Location = new System.Drawing.Point(27, 77);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(79, 17);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Description :";
            // 
            // lblEntityOption
            // 
            this.lblEntityOption.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblEntityOption.Location = new System.Drawing.Point(27, 47);
            this.lblEntityOption.Name = "lblEntityOption";
            this.lblEntityOption.Size = new System.Drawing.Size(90, 17);
            this.lblEntityOption.TabIndex = 1;
            this.lblEntityOption.Text = "Entity Option :";
            // 
            // lblProposalEntity
            // 
            this.lblProposalEntity.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblProposalEntity.Location = new System.Drawing.Point(27, 17);
            this.lblProposalEntity.Name = "lblProposalEntity";
            this.lblProposalEntity.Size = new System.Drawing.Size(105, 17);
            this.lblProposalEntity.TabIndex = 0;
            this.lblProposalEntity.Text = "Proposal Entity  :";
            // 
            // radRibbonBarGroup14
            // 
            this.radRibbonBarGroup14.AccessibleDescription = "Editing & Proofing";
            this.radRibbonBarGroup14.AccessibleName = "Editing & Proofing";
            this.radRibbonBarGroup14.Margin = new System.Windows.Forms.Padding(-1, -1, 0, -1);
            this.radRibbonBarGroup14.MaxSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup14.MinSize = new System.Drawing.Size(0, 0);
            this.radRibbonBarGroup14.Name = "radRibbonBarGroup14";
            this.radRibbonBarGroup14.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup14.Text = "Editing && Proofing";
            this.radRibbonBarGroup14.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement11
            // 
            this.radButtonElement11.AccessibleDescription = "radButtonElement6";
            this.radButtonElement11.AccessibleName = "radButtonElement6";
            this.radButtonElement11.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement11.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement11.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement11.Name = "radButtonElement11";
            this.radButtonElement11.ShowBorder = false;
            this.radButtonElement11.Text = "radButtonElement6";
            this.radButtonElement11.ToolTipText = "Back Color";
            this.radButtonElement11.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup38
            // 
            this.radRibbonBarButtonGroup38.AccessibleDescription = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup38.AccessibleName = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup38.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup38.Name = "radRibbonBarButtonGroup38";
            this.radRibbonBarButtonGroup38.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup38.ShowBackColor = false;
            this.radRibbonBarButtonGroup38.ShowBorder = false;
            this.radRibbonBarButtonGroup38.Text = "radRibbonBarButtonGroup13";
            this.radRibbonBarButtonGroup38.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup39
            // 
            this.radRibbonBarButtonGroup39.AccessibleDescription = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup39.AccessibleName = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup39.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup39.Name = "radRibbonBarButtonGroup39";
            this.radRibbonBarButtonGroup39.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup39.ShowBorder = false;
            this.radRibbonBarButtonGroup39.Text = "radRibbonBarButtonGroup14";
            this.radRibbonBarButtonGroup39.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement13
            // 
            this.radButtonElement13.AccessibleDescription = "radButtonElement6";
            this.radButtonElement13.AccessibleName = "radButtonElement6";
            this.radButtonElement13.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement13.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement13.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement13.Name = "radButtonElement13";
            this.radButtonElement13.ShowBorder = false;
            this.radButtonElement13.Text = "radButtonElement6";
            this.radButtonElement13.ToolTipText = "Increase Indent";
            this.radButtonElement13.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButtonElement15
            // 
            this.radButtonElement15.AccessibleDescription = "radButtonElement7";
            this.radButtonElement15.AccessibleName = "radButtonElement7";
            this.radButtonElement15.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radButtonElement15.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement15.MinSize = new System.Drawing.Size(20, 20);
            this.radButtonElement15.Name = "radButtonElement15";
            this.radButtonElement15.ShowBorder = false;
            this.radButtonElement15.Text = "radButtonElement7";
            this.radButtonElement15.ToolTipText = "Decrease Indent";
            this.radButtonElement15.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup40
            // 
            this.radRibbonBarButtonGroup40.AccessibleDescription = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup40.AccessibleName = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup40.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroup40.Name = "radRibbonBarButtonGroup40";
            this.radRibbonBarButtonGroup40.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup40.ShowBackColor = false;
            this.radRibbonBarButtonGroup40.ShowBorder = false;
            this.radRibbonBarButtonGroup40.Text = "radRibbonBarButtonGroup10";
            this.radRibbonBarButtonGroup40.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement9
            // 
            this.radToggleButtonElement9.AccessibleDescription = "radButtonElement6";
            this.radToggleButtonElement9.AccessibleName = "radButtonElement6";
            this.radToggleButtonElement9.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement9.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement9.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement9.Name = "radToggleButtonElement9";
            this.radToggleButtonElement9.Text = "radButtonElement6";
            this.radToggleButtonElement9.ToolTipText = "Bullet List";
            this.radToggleButtonElement9.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement10
            // 
            this.radToggleButtonElement10.AccessibleDescription = "radToggleButtonElement1";
            this.radToggleButtonElement10.AccessibleName = "radToggleButtonElement1";
            this.radToggleButtonElement10.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement10.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement10.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement10.Name = "radToggleButtonElement10";
            this.radToggleButtonElement10.Text = "radToggleButtonElement1";
            this.radToggleButtonElement10.ToolTipText = "Show/Hide Non-Print Characters";
            this.radToggleButtonElement10.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup41
            // 
            this.radRibbonBarButtonGroup41.AccessibleDescription = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup41.AccessibleName = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup41.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radRibbonBarButtonGroup41.Name = "radRibbonBarButtonGroup41";
            this.radRibbonBarButtonGroup41.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup41.ShowBackColor = false;
            this.radRibbonBarButtonGroup41.ShowBorder = false;
            this.radRibbonBarButtonGroup41.Text = "radRibbonBarButtonGroup8";
            this.radRibbonBarButtonGroup41.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement11
            // 
            this.radToggleButtonElement11.AccessibleDescription = "radButtonElement9";
            this.radToggleButtonElement11.AccessibleName = "radButtonElement9";
            this.radToggleButtonElement11.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement11.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement11.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement11.Name = "radToggleButtonElement11";
            this.radToggleButtonElement11.Text = " ";
            this.radToggleButtonElement11.ToolTipText = "Align Justify";
            this.radToggleButtonElement11.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement12
            // 
            this.radToggleButtonElement12.AccessibleDescription = "radButtonElement8";
            this.radToggleButtonElement12.AccessibleName = "radButtonElement8";
            this.radToggleButtonElement12.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement12.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement12.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement12.Name = "radToggleButtonElement12";
            this.radToggleButtonElement12.Text = " ";
            this.radToggleButtonElement12.ToolTipText = "Align Right";
            this.radToggleButtonElement12.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement13
            // 
            this.radToggleButtonElement13.AccessibleDescription = "radButtonElement7";
            this.radToggleButtonElement13.AccessibleName = "radButtonElement7";
            this.radToggleButtonElement13.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement13.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement13.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement13.Name = "radToggleButtonElement13";
            this.radToggleButtonElement13.Text = " ";
            this.radToggleButtonElement13.ToolTipText = "Align Center";
            this.radToggleButtonElement13.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radToggleButtonElement14
            // 
            this.radToggleButtonElement14.AccessibleDescription = "radButtonElement6";
            this.radToggleButtonElement14.AccessibleName = "radButtonElement6";
            this.radToggleButtonElement14.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radToggleButtonElement14.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElement14.MinSize = new System.Drawing.Size(20, 20);
            this.radToggleButtonElement14.Name = "radToggleButtonElement14";
            this.radToggleButtonElement14.Text = " ";
            this.radToggleButtonElement14.ToolTipText = "Align Left";
            this.radToggleButtonElement14.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radRibbonBarButtonGroup42
            // 
            this.radRibbonBarButtonGroup42.AccessibleDescription = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup42.AccessibleName = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup42.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarButtonGroup42.Name = "radRibbonBarButtonGroup42";
            this.radRibbonBarButtonGroup42.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup42.ShowBackColor = false;
            this.radRibbonBarButtonGroup42.ShowBorder = false;
            this.radRibbonBarButtonGroup42.Text = "radRibbonBarButtonGroup12";
            this.radRibbonBarButtonGroup42.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radSpellChecker1
            // 
            this.radSpellChecker1.ThemeName = "Office2007Silver";
            // 
            // ProposalEntityMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 735);
            this.Controls.Add(this.radRibbonBar1);
            this.Controls.Add(this.radPanel1);
            this.FormBehavior = this.radRibbonFormBehavior2;
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.Name = "ProposalEntityMaster";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "ProposalEntityMaster";
            this.ThemeName = "TelerikMetroBlue";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProposalEntityMaster_FormClosing);
            this.Load += new System.EventHandler(this.ProposalEntityMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFont1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownList_Font1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownList_FontSize1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radRichTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpProposalEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpEntityOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnAddNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetAsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListElement2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEntityOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProposalEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




    }
}
