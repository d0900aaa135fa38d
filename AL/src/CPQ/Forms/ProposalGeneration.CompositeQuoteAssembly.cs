/*
 * Builds one proposal PDF by walking an ordered list of section names and appending pages for each
 * one: a cover page, a general terms file, user-attached files, a printed composite quote, or
 * per-item technical reports, while building a bookmark tree in the output. PdfMerger drives the
 * merge. Its cases share the fields outputDocument, inputDocument, page, count and outline, so
 * each case leaves them pointing at the last document and page it touched. The Line Item case
 * calls PrintReport, which prints the technical reports for ticked grid rows and sorts the
 * resulting file paths into four lists that the merge then reads by item position.
 * GenerateSpecSheet reads a stored node order, records which technical report types are ticked,
 * and also ends by calling PrintReport. The merged result is saved to ProposalPdfPath and opened
 * when the walk ends.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BL.CPQ;
using AL.CPQ;
using Microsoft.Win32;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Application = System.Windows.Forms.Application;
using BL.Common;
using Shared;


#endregion

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Proposal Generation.
    /// </summary>
    public partial class ProposalGeneration : RadForm
    {
        #region Private

        /// <summary>
        /// Does nothing when listbookMark is empty. Otherwise it starts a fresh output document and
        /// handles each name in list order, so the order of listbookMark is also the page order and
        /// the top-level bookmark order of the result. A name that matches no case adds nothing and
        /// raises no error.
        /// </summary>
        private void PdfMerger()
        {

            try
            {
                if ( this.listbookMark.Count > 0 )
                {
                    // Starts true and only the cover page case clears it. The general terms case
                    // adds its own top-level bookmark only while this is still true, so when a
                    // cover page comes earlier in the list, the terms pages follow it without a
                    // bookmark of their own.
                    bool IsAddedBookmark = true;

                    // A new, empty document is made for each run; it is nulled again after saving
                    // so the next call cannot append to an old result.
                    this.outputDocument = new PdfDocument();
                    for ( int i_book = 0; i_book < this.listbookMark.Count; i_book++ )
                    {

                        // Convert.ToString turns a null entry into an empty string, which matches
                        // no case and so is skipped.
                        string bookMarkName = Convert.ToString( this.listbookMark[i_book] );

                        switch ( bookMarkName )
                        {
                            case "Cover Page":
                                {
                                    string WordtempletPath = "";
                                    // The cover page is always read from the TempProposal folder
                                    // under the startup path, and the path is also kept in the
                                    // WordTempletPath field.
                                    WordtempletPath = this.globalStartupPath + "\\TempProposal\\CoverPage.pdf";
                                    this.WordTempletPath = WordtempletPath;

                                    // Import mode is needed so that pages of this document can be
                                    // copied into outputDocument.
                                    this.inputDocument = PdfReader.Open( this.WordTempletPath, PdfDocumentOpenMode.Import );
                                    this.page = this.inputDocument.Pages[0];
                                    this.count = this.inputDocument.PageCount;
                                    // AddPage returns the copy that now belongs to outputDocument.
                                    // The bookmark must target that copy, not the source page,
                                    // which is why the first page is added on its own before the
                                    // loop.
                                    this.page = this.outputDocument.AddPage( this.page );
                                    this.outline = this.outputDocument.Outlines.Add( bookMarkName, this.page, true, PdfOutlineStyle.Bold, XColors.Black );

                                    // The loop starts at index 1 because page 0 was already added
                                    // above; a one-page file skips the loop entirely. The same
                                    // split appears in every case that copies a PDF.
                                    for ( int i = 1; i < this.count; i++ )
                                    {
                                        this.page = this.inputDocument.Pages[i];
                                        this.outputDocument.AddPage( this.page );
                                    }
                                    IsAddedBookmark = false;

                                    break;
                                }

                            case "VSIGeneral":
                                {
                                    // The section runs only when the general terms node under the
                                    // first commercial tree node is ticked and the GeneralTC file
                                    // exists; otherwise it is skipped quietly and the merge moves
                                    // on.
                                    if ( radTreeCommercial.Nodes[0].Nodes["Tortaza General & Special T&C"].Checked )
                                    {
                                        if ( File.Exists( this.GeneralTC ) )
                                        {
                                            this.inputDocument = PdfReader.Open( this.GeneralTC, PdfDocumentOpenMode.Import );
                                            this.page = this.inputDocument.Pages[0];
                                            this.count = this.inputDocument.PageCount;
                                            this.page = this.outputDocument.AddPage( this.page );
                                            if ( IsAddedBookmark )
                                            {
                                                this.outline = this.outputDocument.Outlines.Add( "CovePage", this.page, true, PdfOutlineStyle.Bold, XColors.Black );
                                            }
                                            for ( int i = 1; i < this.count; i++ )
                                            {
                                                this.page = this.inputDocument.Pages[i];
                                                this.outputDocument.AddPage( this.page );
                                            }
                                        }
                                    }
                                        break;
                                }
                            case "Approved Vendors":
                                {
                                    // Every attachment section follows this pattern: the section's
                                    // own text box goes by reference to addBrowseFiletoList, and
                                    // then MergerlistFile is called with the section name. The
                                    // cases below differ only in the text box and the name they
                                    // pass.
                                    this.addBrowseFiletoList( ref this.txtApprovedVendors );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Commercial Exceptions":
                                {
                                    this.addBrowseFiletoList( ref this.txtcommercialException );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Pricing Summary":
                                {
                                    this.addBrowseFiletoList( ref this.txtPricingSummary );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Field Service Rates/Training":
                                {
                                    this.addBrowseFiletoList( ref this.txtfieldservicerates );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Escalations/Surcharge":
                                {
                                    this.addBrowseFiletoList( ref this.txtEscalationsSurchrge );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Performance Bonds/Warranty":
                                {
                                    this.addBrowseFiletoList( ref this.txtPerformancebondsWarranty );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Freight Cost":
                                {
                                    this.addBrowseFiletoList( ref this.txtFrieghtCost );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Liquidated Damages":
                                {
                                    this.addBrowseFiletoList( ref this.txtLiquidatedDamages );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Lot/Partial":
                                {
                                    this.addBrowseFiletoList( ref this.txtLotPartial );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Recommended Spares":
                                {
                                    this.addBrowseFiletoList( ref this.txtRecommendedSpares );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Governing Document":
                                {
                                    this.addBrowseFiletoList( ref this.txtGoverningdocuments );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "List of Exceptions":
                                {
                                    this.addBrowseFiletoList( ref this.txtListofExceptions );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Customer Redlined T&C":
                                {
                                    this.addBrowseFiletoList( ref this.txtRedlines );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Composite Quote":
                                {
                                    if ( radTreeCommercial.Nodes[0].Nodes["Composite Quote"].Checked )
                                    {
                                            #region compositequote
                                            // The composite quote is produced by printing to a PDF
                                            // printer and then picking up the file it writes into
                                            // the TempPrintProposal folder under the startup path.
                                            string printProposalPath = "";
                                            string printProposalPath2 = "";
                                            printProposalPath2 = this.globalStartupPath;
                                            printProposalPath = "";
                                            printProposalPath = printProposalPath2 + "\\TempPrintProposal";
                                            // The folder is deleted and recreated so that any file
                                            // found in it after printing can only come from this
                                            // run.
                                            if ( Directory.Exists( printProposalPath ) )
                                            {
                                                Directory.Delete( printProposalPath, true );
                                            }
                                            if ( !Directory.Exists( printProposalPath ) )
                                            {
                                                Directory.CreateDirectory( printProposalPath );
                                            }

                                            // When a PDF printer is configured, its settings key
                                            // under the current user is opened for writing and set
                                            // to save output automatically into the print folder.
                                            // If the key does not exist, nothing is written.
                                            if ( this.PDFPrinter != string.Empty )
                                            {
                                                rk = Registry.CurrentUser.OpenSubKey( "SOFTWARE\\PDFCreator\\Program", true );
                                                if ( rk != null )
                                                {
                                                    rk.SetValue( "AutosaveDirectory", printProposalPath + "\\" );
                                                    rk.SetValue( "AutosaveStartStandardProgram", "0" );
                                                    rk.SetValue( "UseAutosaveDirectory", "1" );
                                                    rk.SetValue( "UseAutosave", "1" );
                                                }
                                            }
                                            // Lets pending window messages run before the quote
                                            // flag is set and cleared.
                                            Application.DoEvents();
                                            FlagProposalCompositquote = true;
                                            FlagProposalCompositquote = false;


                                            int ti = 0;
                                            // The run waits a fixed four seconds and then lists
                                            // the folder 4000 times, discarding each result,
                                            // before it reads the folder for real. If nothing has
                                            // arrived by then, filespdf is empty and the section
                                            // adds no pages.
                                            Thread.Sleep(4000);

                                            while (ti < 4000)
                                            {
                                                ti++;
                                                string[] str = Directory.GetFiles(printProposalPath);
                                            }

                                            string[] filespdf = null;
                                            filespdf = Directory.GetFiles(printProposalPath);
                                            // Only the first path returned is merged, even when
                                            // more files are present. Directory.GetFiles does not
                                            // promise any order.
                                            if (filespdf.Length > 0)
                                            {
                                                string pdfname = System.IO.Path.GetFileName(filespdf[0]);

                                                // The file is opened twice: inputDocument supplies
                                                // the first page, which receives the section
                                                // bookmark, and inputDocumentFile supplies the page
                                                // count and the remaining pages.
                                                this.inputDocument = PdfReader.Open(filespdf[0], PdfDocumentOpenMode.Import);
                                                this.page = this.inputDocument.Pages[0];
                                                this.count = this.inputDocument.PageCount;
                                                this.page = this.outputDocument.AddPage(this.page);
                                                this.outline = this.outputDocument.Outlines.Add(bookMarkName, this.page, true, PdfOutlineStyle.Bold, XColors.Black);

                                                PdfDocument inputDocumentFile = PdfReader.Open(filespdf[0], PdfDocumentOpenMode.Import);
                                                int pagecount = inputDocumentFile.PageCount;
                                                PdfOutline[] chouthOutline = new PdfOutline[filespdf.Length];

                                                // A child bookmark named after the file, including
                                                // its extension, hangs under the section bookmark
                                                // and points at the same first page.
                                                chouthOutline[0] = this.outline.Outlines.Add(pdfname, page, true);

                                                for (int i = 1; i < pagecount; i++)
                                                {
                                                    this.page = inputDocumentFile.Pages[i];
                                                    this.outputDocument.AddPage(this.page);
                                                }
                                            }
                                            // Removing the print folder afterward is best effort.
                                            // An error here is swallowed so that it cannot stop
                                            // the merge of later sections.
                                            try
                                            {
                                                Directory.Delete(printProposalPath, true);
                                            }
                                            catch
                                            {
                                            }

                                            # endregion
                                    }
                                        break;
                                }
                            case "Org Charts":
                                {
                                    this.addBrowseFiletoList( ref this.txtorgchart );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Factory and Product Certifications":
                                {
                                    this.addBrowseFiletoList( ref this.txtfactoryandproductcertifications );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Shop Loading":
                                {
                                    this.addBrowseFiletoList( ref this.txtShoploading );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Experience List":
                                {
                                    this.addBrowseFiletoList( ref this.txtExperiencelist );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Factory Shutdown Schedule":
                                {
                                    this.addBrowseFiletoList( ref this.txtFactoryshutdownSchedule );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Reference List":
                                {
                                    this.addBrowseFiletoList( ref this.txtReferencelist );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Customer Forms":
                                {
                                    this.addBrowseFiletoList( ref this.txtCustomerforms );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Other(For Supporting Docs Attachment)":
                                {
                                    this.addBrowseFiletoList( ref this.txtOtherSupportingdocs );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Technical Bulletins":
                                {
                                    this.addBrowseFiletoList( ref this.txttechnicalbulletins );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Technical Procedures":
                                {
                                    this.addBrowseFiletoList( ref this.txtProcedures );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Exceptions and Clarifications":
                                {
                                    this.addBrowseFiletoList( ref this.txtExceptionsClarifications );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Reference to Customer Specs":
                                {
                                    this.addBrowseFiletoList( ref this.txtReferencesCustomerSpecs );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Final Docs":
                                {
                                    this.addBrowseFiletoList( ref this.txtFinalDocs );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }
                            case "Other(For Technical Attachment)":
                                {
                                    this.addBrowseFiletoList( ref this.txtotherattchment );
                                    MergerlistFile( bookMarkName );
                                        break;
                                }

                            case "Paint":
                                {
                                    this.addBrowseFiletoList( ref this.txtPaint );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Quality Procedures":
                                {
                                    this.addBrowseFiletoList( ref this.txtProcedureQuality );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "Certifications":
                                {
                                    this.addBrowseFiletoList( ref this.txtCertifications );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            case "ITP(Witness/Hold/Review Points)":
                                {
                                    RadTextBox txtitp = new RadTextBox();
                                    this.addBrowseFiletoList( ref txtitp );
                                    MergerlistFile( bookMarkName );
                                    break;
                                }
                            // Line Item expands into one block of bookmarks and pages per ticked
                            // grid row, built from the report files that PrintReport has just
                            // produced.
                            case "Line Item":
                                {
                                    #region addlineitem
                                    // PrintReport runs first so that the four file lists hold this
                                    // run's report files before they are read by index below.
                                    this.PrintReport( );

                                    string WordtempletPath = "";
                                    string globalStartupPath = "";

                                    WordtempletPath = "";
                                    globalStartupPath = this.globalStartupPath;
                                    Application.DoEvents( );
                                    try
                                    {
                                        // Labels for the document-type bookmarks, indexed 0 to 3
                                        // in the same order as the four blocks in the item loop
                                        // below.
                                        string[] strdoctype = 
                                        {
                                        "Valve Specsheet","Valve Detailed Sizing Calcs","Drawing","CalculationSheet"
                                        };
                                        string test = string.Empty;

                                        // A row counts as ticked when its first cell converts to
                                        // true; a null cell converts to false. The count is added
                                        // onto the infocount field, which later serves as the
                                        // bound of the item loop.
                                        for (int ii = 0; ii < CommonAL.ProjectManager.radGridLineitems.RowCount; ii++)
                                        {
                                            if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[ii].Cells[0].Value))
                                            {
                                                infocount = infocount + 1;
                                            }
                                        }


                                        // arrInfo holds the Tag of each ticked row in grid order,
                                        // so arrInfo[n] names the n-th ticked item. A ticked row
                                        // whose Tag cell is null throws here, and the error is
                                        // reported by the catch of this section.
                                        string[] arrInfo = new string[infocount];
                                        int j = 0;
                                        for (int ii = 0; ii < CommonAL.ProjectManager.radGridLineitems.RowCount; ii++)
                                        {
                                            if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[ii].Cells[0].Value))
                                            {

                                                arrInfo[j] = CommonAL.ProjectManager.radGridLineitems.Rows[ii].Cells["Tag"].Value.ToString();
                                                j = j + 1;
                                            }
                                        }

                                        // For each item, both flags restart as false, so every
                                        // item opens its own top-level bookmark named after the
                                        // section. The item's tag entry is then added once, before
                                        // its first document type.
                                        PdfDocument inputDocumentFile = null;
                                        PdfOutline[] OutlineLineitem = new PdfOutline[0];
                                        bool AddedMainHeading = false;
                                        bool addSubHeading = false;
                                        // The loop variable infocount hides the field of the same
                                        // name; the bound is the field, and the local is the index
                                        // into arrInfo and into every file list.
                                        for (int infocount = 0; infocount < this.infocount; infocount++)
                                        {
                                            AddedMainHeading = false;
                                            addSubHeading = false;

                                            // Document types are appended in a fixed order: spec
                                            // sheet, sizing calcs, drawings, calculation sheet.
                                            // Each is added only when its technical tree node is
                                            // ticked and its file list has an entry at this item's
                                            // index. For example, with three ticked items and only
                                            // two spec sheet files, items 0 and 1 get spec sheets
                                            // and item 2 does not.
                                            if ( Rtreeviewtechnical.Nodes[0].Nodes["Valve Spec Sheet"].Checked )
                                            {
                                                #region valve spec sheet
                                                // The list is copied into a fresh string array each
                                                // time an item is processed; sFiles is a form field
                                                // shared by the four blocks.
                                                sFiles = (string[])ArListSpecSheet.ToArray( typeof( string ) );
                                                if ( sFiles.Length > infocount )
                                                {
                                                    // The same file is opened twice: inputDocumentFile
                                                    // provides the page count and the later pages, and
                                                    // inputDocument provides the first page, whose copy
                                                    // in the output becomes the bookmark target.
                                                    inputDocumentFile = PdfReader.Open( sFiles[infocount], PdfDocumentOpenMode.Import );
                                                    int pagecountFile = inputDocumentFile.PageCount;
                                                    OutlineLineitem = new PdfOutline[sFiles.Length];

                                                    inputDocument = PdfReader.Open( sFiles[infocount], PdfDocumentOpenMode.Import );
                                                    page = inputDocument.Pages[0];
                                                    count = inputDocument.PageCount;
                                                    page = outputDocument.AddPage( page );
                                                    if ( !AddedMainHeading )
                                                    {
                                                        this.outline = this.outputDocument.Outlines.Add( bookMarkName, page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                        AddedMainHeading = true;
                                                    }

                                                    if ( sFiles.Length > 0 )
                                                    {
                                                        if ( !addSubHeading )
                                                        {
                                                            // The tag entry and the document-type entry are both
                                                            // added directly under the item's top-level
                                                            // bookmark, as siblings, and both point to the same
                                                            // first page. For an item tagged FV-101 with a spec
                                                            // sheet and a drawing, the tree reads Line Item,
                                                            // then FV-101, Valve Specsheet and Drawing beneath
                                                            // it.
                                                            OutlineLineitem[infocount] = this.outline.Outlines.Add( arrInfo[infocount], page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                            addSubHeading = true;
                                                        }
                                                        OutlineLineitem[infocount] = this.outline.Outlines.Add( strdoctype[0], page, true );
                                                        // Pages after the first come from inputDocumentFile
                                                        // and are appended with no bookmark of their own.
                                                        for ( int pacount = 1; pacount < pagecountFile; pacount++ )
                                                        {
                                                            page = inputDocumentFile.Pages[pacount];
                                                            outputDocument.AddPage( page );
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            // Same steps as the spec sheet block, reading
                                            // ArListSizingCalcs and labelling the entry with the
                                            // second document-type name. It adds the section and
                                            // tag bookmarks only if the spec sheet block did not
                                            // already add them for this item.
                                            if ( Rtreeviewtechnical.Nodes[0].Nodes["Valve Detailed Sizing Calcs"].Checked )
                                            {
                                                #region valve detail sizec calcs
                                                sFiles = (string[])ArListSizingCalcs.ToArray(typeof(string));
                                                if ( sFiles.Length > infocount )
                                                {
                                                    inputDocument = PdfReader.Open(sFiles[infocount], PdfDocumentOpenMode.Import);
                                                    page = inputDocument.Pages[0];
                                                    inputDocumentFile = PdfReader.Open( sFiles[infocount], PdfDocumentOpenMode.Import );
                                                    page = outputDocument.AddPage(page);
                                                    int countt = inputDocumentFile.PageCount;
                                                    OutlineLineitem = new PdfOutline[sFiles.Length];

                                                    if ( !AddedMainHeading )
                                                    {
                                                        outline = outputDocument.Outlines.Add( bookMarkName, page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                        AddedMainHeading = true;
                                                    }

                                                    if ( sFiles.Length > 0 )
                                                    {
                                                        if ( !addSubHeading )
                                                        {
                                                            OutlineLineitem[infocount] = outline.Outlines.Add( arrInfo[infocount], page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                            addSubHeading = true;
                                                        }

                                                        OutlineLineitem[infocount] = this.outline.Outlines.Add( strdoctype[1], page, true );
                                                        for ( int pacount = 1; pacount < countt; pacount++ )
                                                        {
                                                            page = inputDocumentFile.Pages[pacount];
                                                            outputDocument.AddPage( page );
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            // Same steps again, reading ArListDrawings and
                                            // labelling the entry with the third document-type
                                            // name.
                                            if ( Rtreeviewtechnical.Nodes[0].Nodes["Drawings"].Checked )
                                            {
                                                #region valve drawings
                                                sFiles = (string[])ArListDrawings.ToArray(typeof(string));
                                                if ( sFiles.Length > infocount )
                                                {
                                                    this.inputDocument = PdfReader.Open(sFiles[infocount], PdfDocumentOpenMode.Import);
                                                    page = inputDocument.Pages[0];
                                                    inputDocumentFile = PdfReader.Open( sFiles[infocount], PdfDocumentOpenMode.Import );
                                                    page = outputDocument.AddPage(page);

                                                    int countt = inputDocumentFile.PageCount;

                                                    OutlineLineitem = new PdfOutline[sFiles.Length];
                                                    if ( !AddedMainHeading )
                                                    {
                                                        outline = outputDocument.Outlines.Add( bookMarkName, page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                        AddedMainHeading = true;
                                                    }

                                                    if ( sFiles.Length > 0 )
                                                    {
                                                        if ( !addSubHeading )
                                                        {
                                                            OutlineLineitem[infocount] = this.outline.Outlines.Add( arrInfo[infocount], page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                            addSubHeading = true;
                                                        }

                                                        OutlineLineitem[infocount] = this.outline.Outlines.Add( strdoctype[2], page, true );
                                                        for ( int pacount = 1; pacount < countt; pacount++ )
                                                        {
                                                            page = inputDocumentFile.Pages[pacount];
                                                            outputDocument.AddPage( page );
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            // Same steps again, reading ArListCalcSheet and
                                            // labelling the entry with the fourth document-type
                                            // name.
                                            if ( Rtreeviewtechnical.Nodes[0].Nodes["CalculationSheet"].Checked )
                                            {
                                                #region calclations sheet
                                                sFiles = (string[])ArListCalcSheet.ToArray(typeof(string));
                                                if ( sFiles.Length > infocount )
                                                {
                                                    inputDocument = PdfReader.Open(sFiles[infocount], PdfDocumentOpenMode.Import);
                                                    page = inputDocument.Pages[0];

                                                    inputDocumentFile = PdfReader.Open( sFiles[infocount], PdfDocumentOpenMode.Import );
                                                    page = outputDocument.AddPage(page);
                                                    int countt = inputDocumentFile.PageCount;
                                                    OutlineLineitem = new PdfOutline[sFiles.Length];

                                                    if ( !AddedMainHeading )
                                                    {
                                                        outline = outputDocument.Outlines.Add( bookMarkName, page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                        AddedMainHeading = true;
                                                    }

                                                    if ( sFiles.Length > 0 )
                                                    {
                                                        if ( !addSubHeading )
                                                        {
                                                            OutlineLineitem[infocount] = this.outline.Outlines.Add( arrInfo[infocount], page, true, PdfOutlineStyle.Bold, XColors.Black );
                                                            addSubHeading = true;
                                                        }

                                                        OutlineLineitem[infocount] = this.outline.Outlines.Add( strdoctype[3], page, true );
                                                        for ( int pacount = 1; pacount < countt; pacount++ )
                                                        {
                                                            page = inputDocumentFile.Pages[pacount];
                                                            outputDocument.AddPage( page );
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                        }

                                        #region deletefolder
                                        // The three temporary folders under the startup path are
                                        // removed in separate try blocks, so a failure on one
                                        // still lets the others be tried. Any error is ignored.
                                        try
                                        {
                                            string folderPath = globalStartupPath + "\\TempPro";
                                            if ( Directory.Exists( folderPath ) )
                                            {
                                                Directory.Delete( folderPath, true );
                                            }
                                        }
                                        catch ( Exception ex )
                                        {
                                        }
                                        try
                                        {
                                            string folderPath = globalStartupPath + "\\TempPro2";
                                            if ( Directory.Exists( folderPath ) )
                                            {
                                                Directory.Delete( folderPath, true );
                                            }
                                        }
                                        catch ( Exception ex )
                                        {
                                        }
                                        try
                                        {
                                            string folderPath = globalStartupPath + "\\TempPro3";
                                            if ( Directory.Exists( folderPath ) )
                                            {
                                                Directory.Delete( folderPath, true );
                                            }
                                        }
                                        catch ( Exception ex )
                                        {
                                        }
                                        #endregion
                                    }
                                    catch ( Exception err )
                                    {
                                        // A failure here sets the message box theme and shows the
                                        // error, and merging goes on with the next bookmark.
                                        Telerik.WinControls.RadMessageBox.SetThemeName( "Office2007Silver" );
                                        Telerik.WinControls.RadMessageBox.Show( err.Message );
                                        Application.DoEvents( );
                                    }
                                    finally
                                    {
                                        // This runs whether or not the section failed: both data
                                        // tables are disposed if they are set, and the wait cursor
                                        // is cleared.
                                        if ( dtRemarks != null )
                                            dtRemarks.Dispose( );

                                        if ( this.dtCvsData != null )
                                            this.dtCvsData.Dispose( );

                                        this.UseWaitCursor = false;
                                        Application.DoEvents( );
                                    }
                                    #endregion
                                    break;
                                }
                        }
                    }
                    // The result is saved and opened only when inputDocument holds a document,
                    // which is set whenever one of the cases opened a source PDF.
                    if(inputDocument != null)
                    {
                        // The file at ProposalPdfPath is written with the merged pages. If that
                        // file cannot be written, for example because it is open elsewhere, the
                        // outer catch shows the error. Process.Start then opens the saved file
                        // with the program associated with its type.
                        outputDocument.Save(ProposalPdfPath);
                        System.Diagnostics.Process.Start(ProposalPdfPath);
                    }
                    // Clearing the output document and the page counter lets the next run start
                    // from nothing. This step is skipped when an exception jumps to the outer
                    // catch.
                    this.outputDocument = null;
                    this.noOfPages = 0;
                }

            }
            catch ( Exception ex )
            {
                // Any failure, such as a missing cover page or a bad source PDF, ends the merge
                // here. The error is shown, and pages merged up to that point are not saved.
                Telerik.WinControls.RadMessageBox.SetThemeName( "Office2007Silver" );
                Telerik.WinControls.RadMessageBox.Show( ex.Message );
            }
        }


        /// <summary>
        /// Resets the page-name list and the counter, and returns false at once when the grid has
        /// no rows. It then fills listPreferProposal and strNoOfPages from the stored node order,
        /// one entry per ticked technical report type, counts them in noOfPages, and calls
        /// PrintReport. It returns true when that finishes; on any exception, the catch shows no
        /// message and returns false.
        /// </summary>
        private bool GenerateSpecSheet()
        {
            this.strNoOfPages.Clear();
            this.noOfPages = 0;
            int totalGridRow = CommonAL.ProjectManager.radGridLineitems.RowCount;
            //// If no item is found, just return ////
            if (totalGridRow < 1)
            {
                return false;
            }

            try
            {

                DataTable dtblproposal = new DataTable();
                // The current user's own node sequence is tried first, and an empty result falls
                // back to the default sequence. The row order of whichever table is used decides
                // the order of both lists.
                dtblproposal = CommonBL.GetProposalEntityNodeSequence(Shared.CommonShared.LoginUserId, 5);
                if (dtblproposal.Rows.Count == 0)
                {
                    dtblproposal = CommonBL.GetProposalEntityNodeSequenceDataDefault(5);
                }

                listPreferProposal.Clear();
                for (int k = 0; k < dtblproposal.Rows.Count; k++)
                {
                    // A NodeId that is not one of the four handled values is ignored. A NodeId
                    // that appears twice adds its report type twice. A DBNull NodeId makes
                    // Convert.ToInt32 throw, so the method returns false.
                    this.Nodeid = Convert.ToInt32(dtblproposal.Rows[k]["NodeId"]);

                    switch (Nodeid)
                    {
                        case 40:
                            // Valve Specsheet #
                            if (Rtreeviewtechnical.Nodes[0].Nodes["Valve Spec Sheet"].Checked)
                            {
                                this.listPreferProposal.Add(Shared.CommonShared.ReportTypes.ValveSpecsheet);//40
                                this.strNoOfPages.Add("Valve Spec Sheet");
                                this.noOfPages = this.noOfPages + 1;
                            }

                            break;
                        case 55:
                            // Calculation Sheet #
                            if (Rtreeviewtechnical.Nodes[0].Nodes["CalculationSheet"].Checked)
                            {
                                this.listPreferProposal.Add(Shared.CommonShared.ReportTypes.CalculationSheet);//55
                                this.strNoOfPages.Add("Calculation Sheet");
                                this.noOfPages = this.noOfPages + 1;
                            }

                            break;
                        case 41:
                            // Valve Detailed Sizing Calcs #
                            if (Rtreeviewtechnical.Nodes[0].Nodes["Valve Detailed Sizing Calcs"].Checked)
                            {
                                this.listPreferProposal.Add(Shared.CommonShared.ReportTypes.Sizingcalculation);//41
                                this.strNoOfPages.Add("Valve Detailed Sizing Calcs");
                                this.noOfPages = this.noOfPages + 1;
                            }

                            break;
                        case 42:
                            // Drawings #
                            if (Rtreeviewtechnical.Nodes[0].Nodes["Drawings"].Checked)
                            {
                                this.listPreferProposal.Add(Shared.CommonShared.ReportTypes.DrawingEMail);//42
                                this.strNoOfPages.Add("Drawings");
                                this.noOfPages = this.noOfPages + 1;
                            }

                            break;

                    }
                }
                // Called even when no report type was ticked; PrintReport itself prints only when
                // a grid row is ticked.
                PrintReport();

                return true;
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName("Office2007Silver");
                Application.DoEvents();

                return false;
            }
            finally
            {
                // Runs on both the true and false paths: the data tables are disposed if they are
                // set, and the wait cursor is cleared.
                if (dtRemarks != null)
                    dtRemarks.Dispose();

                if (dtCvsData != null)
                    dtCvsData.Dispose();

                this.UseWaitCursor = false;
            }
        }



        /// <summary>
        /// Returns true when PdfReader can open the file for import, and false when opening throws
        /// for any reason, such as a missing, locked or unreadable file. The opened document is not
        /// kept.
        /// </summary>
        public bool CheckIfFileIsBeingUsed( string fileName )
        {
            bool isBeingUsed = false;

            try
            {
                PdfSharp.Pdf.IO.PdfReader.Open( fileName, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import );
                isBeingUsed = true;
            }
            catch ( Exception ex )
            {
                isBeingUsed = false;
            }

            return isBeingUsed;
        }

        #endregion
        #region Report Methods

        /// <summary>
        /// Prints the technical reports chosen in the technical tree for the grid's ticked rows,
        /// then sorts the generated files into four lists by a marker in their path. With no ticked
        /// row it returns without printing and without clearing the lists, so they keep whatever an
        /// earlier call left in them.
        /// </summary>
        public void PrintReport( )
        {

            bool boolValue = false;
            // Passed to PrintDocument empty.
            List<BL.Common.BaseBL> listItems = new List<BL.Common.BaseBL>();

            #region check any checkbox is checked or not
            // Stops at the first ticked row, because here it only matters whether any row is
            // ticked.
            for ( int i = 0; i < CommonAL.ProjectManager.radGridLineitems.Rows.Count; i++ )
            {
                if ( Convert.ToBoolean( CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells[0].Value ) )
                {
                    boolValue = true;
                    break;
                }
            }
            #endregion check any checkbox is checked or not

            if ( boolValue )
            {
                // The using block disposes the print document after its file list has been read,
                // so every path needed later is copied into the lists inside the block.
                using ( PrintDocument pdocument = new PrintDocument( listItems, false, false ) )
                {
                    // Each ticked technical tree node switches on an entry of the print dialog's
                    // report list by a fixed position, so these positions and tree node names must
                    // stay in step with that list.
                    if ( Rtreeviewtechnical.Nodes[0].Nodes["Valve Spec Sheet"].Checked )
                    {
                        pdocument.radLVPrintReport.Items[2].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }

                    if ( Rtreeviewtechnical.Nodes[0].Nodes["CalculationSheet"].Checked )
                    {
                        pdocument.radLVPrintReport.Items[6].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }

                    if ( Rtreeviewtechnical.Nodes[0].Nodes["Valve Detailed Sizing Calcs"].Checked )
                    {
                        pdocument.radLVPrintReport.Items[4].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }

                    if ( Rtreeviewtechnical.Nodes[0].Nodes["Drawings"].Checked )
                    {
                        pdocument.radLVPrintReport.Items[9].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }

                    // After PrintDoc returns, AllDocFiles is read for the paths of the generated
                    // files.
                    pdocument.PrintDoc();
                    // Two full collections run, each followed by a wait for finalizers, so that
                    // objects released by the print run have finished finalizing before the
                    // generated files are gathered.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();


                    #region Collect the generated files by report type

                    // Files are sorted by a marker in their path: DBDU goes to spec sheets, DBCU
                    // to calculation sheets, DBFU (the flow curve that the sizing calcs' report
                    // item makes with the calculation sheet) to sizing calcs, DBSU to drawings. A
                    // path with more than one marker lands in more than one list, and null
                    // entries are skipped.
                    this.ArListSpecSheet.Clear( );
                    this.ArListCalcSheet.Clear( );
                    this.ArListSizingCalcs.Clear( );
                    this.ArListDrawings.Clear( );
                    // Null slots in AllDocFiles are skipped. Each remaining entry is tested
                    // against all four markers in turn.
                    for ( int kt = 0; kt < pdocument.AllDocFiles.Length; kt++ )
                    {
                        if ( pdocument.AllDocFiles[kt] != null )
                        {
                            if ( pdocument.AllDocFiles[kt].ToString( ).Contains( "DBDU" ) )
                            {
                                // The lists are emptied above, so they hold only this call's
                                // files. Since the merge reads each list by item position, the
                                // n-th entry must belong to the n-th ticked item.
                                this.ArListSpecSheet.Add( pdocument.AllDocFiles[kt].ToString( ) );
                            }
                            if ( pdocument.AllDocFiles[kt].ToString( ).Contains( "DBCU" ) )
                            {
                                this.ArListCalcSheet.Add( pdocument.AllDocFiles[kt].ToString( ) );
                            }
                            if ( pdocument.AllDocFiles[kt].ToString( ).Contains( "DBFU" ) )
                            {
                                this.ArListSizingCalcs.Add( pdocument.AllDocFiles[kt].ToString( ) );
                            }
                            if ( pdocument.AllDocFiles[kt].ToString( ).Contains( "DBSU" ) )
                            {
                                this.ArListDrawings.Add( pdocument.AllDocFiles[kt].ToString( ) );
                            }
                        }
                    }
                    #endregion
                }

            }
        }
        #endregion Report Methods
    }
}
