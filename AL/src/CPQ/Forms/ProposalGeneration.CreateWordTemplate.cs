/*
 * Builds a quotation as a Word document through COM automation and passes the saved file to
 * WordConvertToPdf, all within one method of the proposal form. Its input comes from CommonBL
 * queries and from the form's controls: the commercial tree, its drop-downs, check boxes and
 * txtCurrency decide which sections appear, while the project, header/footer and entity tables
 * supply the text. Control runs through fixed stages whose order matters: prepare the temp folder
 * and printer settings, decorate the headers and footer, fill the section placeholders, delete the
 * unused ones, fill the named fields, trim trailing blanks, update the contents, save, quit and
 * convert. Several form fields serve as shared scratch state across these stages, among them
 * Values, temp, Nodeid and rk. The Windows clipboard is overwritten to carry every RTF paste.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Telerik.WinControls.UI;
using System.IO;
using System.Drawing.Imaging;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

using System.Web.Services;
using Microsoft.Win32;
using ISAValveSizing_v01;
using SPLPDFMerger;
using Telerik.WinControls;
 
using Telerik.WinControls.UI.Docking;
 
using BL.CPQ;


namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : Telerik.WinControls.UI.RadForm
    {
       
        /// <summary>
        /// Fills the QuoteTemplate.docx quotation through Word automation and hands the saved copy
        /// to WordConvertToPdf. Commercial sections are placed in the order set by the
        /// entity-sequence tables. Each section goes into a pair of numbered placeholder fields, a
        /// heading field F(odd) and a body field F(even). Any pairs still unused at the end are
        /// deleted, then the customer, project, header and footer fields are filled. It works
        /// through WORDAPP.Selection throughout, so every insert lands wherever the last Select()
        /// left the cursor.
        /// </summary>
        private void CreateWordTemplate()
        {
           // A new Word instance is started for each run. It is quit in the try block and released
           // in finally.
           Word._Application WORDAPP =new Word.Application();
            // Missing.Value is passed by ref wherever a Word interop method has optional
            // parameters, and Word then uses its own default for each such argument. That is why
            // most calls below pass _missing several times in a row. It is also why _FalsePointer,
            // which is initialised from it, acts as "not supplied" rather than as false.
            object _missing = System.Reflection.Missing.Value;
            // The Documents collection is used only for this first Add call. The template-based
            // document below is created through WORDAPP.Documents again, so both documents belong
            // to the same Word instance and go away when that instance quits.
            Word.Documents _objDocuments = WORDAPP.Documents;
            // A blank document is created first. It is replaced below by the one built from the
            // template, so only the template-based document is saved.
            Word._Document _objDocument = _objDocuments.Add(ref _missing, ref _missing, ref _missing, ref _missing);
            Object _FalsePointer = _missing;
            DataTable dtproposalentity = new DataTable();
            // Holds every proposal entity; the commercial sections look up their selected entry in
            // it by PROPOSALENTITYSERIALNO.
            dtproposalentity = CommonBL.GetProposalEntityDetails();
            DataTable dtproposalentityen = new System.Data.DataTable();
            dtproposalentityen = CommonBL.GetProposalEntityDetailsEnglishOption();

            // exportfolderpath is reused throughout the method. It holds the TempProposal folder
            // here, the logo and then the watermark file paths inside the header block, and the
            // folder again just before saving. Each use therefore assigns it afresh rather than
            // relying on what it held before.
            string exportfolderpath = "";
            // All temporary files go in TempProposal under globalStartupPath: the logo and
            // watermark images, the Word file and the PDF-printer output.
            exportfolderpath = globalStartupPath + "\\TempProposal";

            // The folder has to be in place before the registry is pointed at it, before the two
            // bitmaps are written into it and before SaveAs writes the Word file there.
            // CreateDirectory also creates any missing parent folders of globalStartupPath.
            if (!System.IO.Directory.Exists(exportfolderpath))
            {
                System.IO.Directory.CreateDirectory(exportfolderpath);
            }

            // When a PDF printer is configured, PDFCreator's per-user autosave settings are
            // pointed at TempProposal, so its output lands beside the temporary Word file. The key
            // is opened writable; a missing key is simply left alone.
            if (PDFPrinter != string.Empty)
            {
                // rk is a field of the form rather than a local, so the key opened here stays
                // reachable after this method returns. OpenSubKey returns null when the key does
                // not exist for the current user. The second argument asks for write access, which
                // the SetValue calls below need.
                rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\PDFCreator\Program", true);
                if (rk != null)
                {
                    // The autosave folder is overridden only when an earlier value was recorded in
                    // strOldAutosaveDirectory.
                    if (strOldAutosaveDirectory != string.Empty)
                    {
                        // The directory is written as a string ending in a backslash, so the
                        // stored value reads as a folder path rather than a file name.
                        rk.SetValue("AutosaveDirectory", exportfolderpath + "\\");
                        // Autosave is switched on only when it was recorded as off, not when it
                        // was already "1" or unrecorded. AutosaveStartStandardProgram "0" stops
                        // PDFCreator from opening the result in another program.
                        if (stroldAutosave != "1" && stroldAutosave != string.Empty)
                        {
                            // Both settings are written as the strings "1" and "0", the same
                            // string form in which stroldAutosave is compared just above. No typed
                            // registry value is used.
                            rk.SetValue("UseAutosave", "1");
                            rk.SetValue("AutosaveStartStandardProgram", "0");
                        }
                    }

                }
            }

            // Everything from opening the template onward sits inside this try. Any failure goes
            // to the catch and then to the finally, which releases the COM objects. The registry
            // values written above are not restored anywhere in this method.
            try
            {
                // The template is read from the application folder, not globalStartupPath. It is
                // expected to hold the F1, F2, ... placeholders, the customer fields, the header
                // fields and a table of contents.
                object _Template = Application.StartupPath + "\\ProposalTemplate\\QuoteTemplate.docx";
                // Adding a document with the template path creates a new, unsaved document based
                // on QuoteTemplate.docx, and the template file itself is never written. The new
                // document becomes the active one, so the later ActiveWindow and Selection calls
                // act on it and not on the blank document made earlier.
                _objDocument = WORDAPP.Documents.Add(ref _Template, ref _missing, ref _missing, ref _missing);

                DataTable dtproject = new DataTable();
                for (int i = 0; i < InfoCount; i++)
                {

                }

                // The project row supplies Customer, CustomerAddress and ProjectName. With no row,
                // the customer fields are deleted and the header fields are left unfilled.
                dtproject = (DataTable)CommonBL.GetProjectData(projectGUID, 0, UserID);

                // These are boxed as object because the interop methods take their optional
                // arguments by ref object. _True and _False are passed to each AddPicture call in
                // the header block.
                Object _True = true;
                Object _False = false;

                // These locals carry state across the header steps. _objShape is reused for every
                // picture inserted, and _LogoFilepath holds whichever temporary image was saved
                // last, first the logo and then the watermark.
                Word.Shape _objShape = null;
                String _LogoFilepath = null;
                // The Select below fills this array. It can hold zero rows when no header/footer
                // row carries the chosen HeaderId. The footer and Place steps test Length before
                // they read row 0.
                DataRow[] rowproposalparameters = null;
                string HeaderId = string.Empty;


                DataTable dtheaderfooter = new System.Data.DataTable();

                // Header and footer rows are read for Shared.CommonShared.LoginUserId, the
                // logged-in user. The project row above was read with UserID instead.
                dtheaderfooter = CommonBL.GetProposalHeaderFooter(Shared.CommonShared.LoginUserId);

                // A user without saved header/footer rows falls back to the default option. Its
                // HeaderId column chooses the row, whereas the user's own rows carry the choice in
                // DEFAULTOPTION. If the default call also returns no rows, Rows[0] throws.
                if (dtheaderfooter.Rows.Count == 0)
                {
                    dtheaderfooter = CommonBL.GetProposalHeaderFooterDefaultOption(Shared.CommonShared.LoginUserId);
                    HeaderId = Convert.ToString(dtheaderfooter.Rows[0]["HeaderId"]);
                }
                else
                {
                    // Only row 0's DEFAULTOPTION is read. When the user has several header/footer
                    // rows, the first one returned decides which HeaderId is chosen among them.
                    HeaderId = Convert.ToString(dtheaderfooter.Rows[0]["DEFAULTOPTION"]);
                }
                // This test is always true once the if/else above has run. Either the user's table
                // already had rows, or Rows[0] of the default table was read without throwing.
                if (dtheaderfooter.Rows.Count > 0)
                {
                    // HeaderId is quoted inside the filter expression, so it is compared as a
                    // string.
                    rowproposalparameters = dtheaderfooter.Select("HeaderId='" + HeaderId + "'");
                    // With no matching row, the logo, the watermark and the footer all stay unset.
                    // The method then goes on to the commercial sections.
                    if (rowproposalparameters.Length != 0)
                    {
                        // Convert.ToString never returns null for a DataRow value (DBNull gives an
                        // empty string), so the Trim check is what skips a missing logo.
                        if ((Convert.ToString(rowproposalparameters[0]["HeaderLogo"]) != null) && (Convert.ToString(rowproposalparameters[0]["HeaderLogo"]).Trim() != ""))
                        {
                            // The logo is stored as Base64 and written out as a file, because
                            // Shapes.AddPicture takes a file path.
                            Image LogoImage = Base64ToImage(Convert.ToString(rowproposalparameters[0]["HeaderLogo"]));
                            exportfolderpath = "";
                            exportfolderpath = globalStartupPath + "\\TempProposal\\ImageLogo.bmp";
                            // Each run overwrites ImageLogo.bmp left by the previous run. The file
                            // must exist before AddPicture, which reads the picture from disk.
                            LogoImage.Save(exportfolderpath);
                            _LogoFilepath = exportfolderpath;

                            // The first copy goes into the header at the cursor, through the
                            // selection's HeaderFooter. The second is added directly to section
                            // 2's primary header, so both header layouts carry the logo. Both
                            // shapes are given the same name.
                            WORDAPP.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
                            // LinkToFile false and SaveWithDocument true embed the image, so the
                            // document does not depend on the temporary bitmap.
                            _objShape = WORDAPP.Selection.HeaderFooter.Shapes.AddPicture(_LogoFilepath, ref _False, ref _True, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing);
                            _objShape.Select(ref _missing);
                            // The name is set on the shape object, so the shape can be found by
                            // name in its header's Shapes collection. Nothing in this method looks
                            // a shape up by name.
                            _objShape.Name = "CustomLogo1";
                            // Position and size are in points, relative to the header anchor. The
                            // logo is 74 x 70 pt, placed 440 pt from the left and slightly above
                            // the header top.
                            _objShape.Left = 440;
                            _objShape.Top = -21;
                            _objShape.Height = 70;
                            _objShape.Width = 74;

                            // Section 2 must exist; a single-section template makes Sections[2]
                            // throw.
                            _objShape = _objDocument.Sections[2].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Shapes.AddPicture
                                (_LogoFilepath, ref _False, ref _True, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing);
                            _objShape.Select(ref _missing);
                            _objShape.Name = "CustomLogo1";
                            // This copy uses the same offsets and size as the first one, so the
                            // logo appears in the same place under both header layouts.
                            _objShape.Left = 440;
                            _objShape.Top = -21;
                            _objShape.Height = 70;
                            _objShape.Width = 74;
                        }

                        // The watermark is put only into section 1's primary header. It keeps its
                        // own image size and is placed at 50/110 pt, so it shows on the pages that
                        // use that header.
                        if ((Convert.ToString(rowproposalparameters[0]["WaterMark"]).Trim() != "") && (Convert.ToString(rowproposalparameters[0]["WaterMark"]) != null))
                        {
                            Image WaterMarkImage = Base64ToImage(Convert.ToString(rowproposalparameters[0]["WaterMark"]));
                            exportfolderpath = "";
                            exportfolderpath = globalStartupPath + "\\TempProposal\\ImageWatermark.bmp";
                            // This overwrites the watermark file from the previous run. From here
                            // on _LogoFilepath points at the watermark, not the logo.
                            WaterMarkImage.Save(exportfolderpath);
                            _LogoFilepath = exportfolderpath;
                            WORDAPP.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
                            _objShape = _objDocument.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Shapes.AddPicture
                                (_LogoFilepath, ref _False, ref _True, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing);
                            _objShape.Select(ref _missing);
                            // The watermark is named CustomLogo, while both logo copies are named
                            // CustomLogo1, so the two kinds of shape carry different names.
                            _objShape.Name = "CustomLogo";
                            _objShape.Left = 50;
                            _objShape.Top = 110;
                        }

                    }
                }



                // The footer is written only when a header/footer row matched HeaderId. Otherwise
                // it keeps whatever the template holds.
                if (rowproposalparameters != null)
                {
                    if (rowproposalparameters.Length != 0)
                    {
                        // The footer RTF is pasted at the current selection after the view moves
                        // to the footer, so it lands in the footer of the page where the cursor
                        // is.
                        WORDAPP.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageFooter;
                        // Values and temp are fields of the form, not locals. They are scratch for
                        // every stored text in this method, so afterwards they hold the last text
                        // that was pasted.
                        Values = Convert.ToString(rowproposalparameters[0]["FooterData"]);
                        // Double quotes in the stored footer RTF are turned into single quotes
                        // before it is pasted, the same change applied to the section texts.
                        temp = Values.Replace("\"", "'");

                        // Goes through the clipboard so the stored RTF keeps its formatting when
                        // pasted. This replaces the user's clipboard contents.
                        System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);
                        WORDAPP.Selection.Range.Paste();
                    }
                }

                DataTable dtproposalentityseq = new DataTable();

                // Heading placeholders use odd numbers and body placeholders use even numbers.
                // Each section that gets placed moves both counters on by two, so the first
                // section fills F1/F2, the next F3/F4, and so on. A section that is skipped leaves
                // the counters alone, so the next section takes the same pair.
                int entitypageno = 1;
                // Always one above entitypageno, so a section's body field F(n+1) follows its
                // heading field F(n).
                int entitydescriptionpageno = 2;

                bool showheading;
                showheading = false;
                // pagebreak is a per-section flag. A section sets it when its heading placeholder
                // is found and clears it after advancing the counters, so it is false again
                // whenever the next node starts.
                bool pagebreak;
                pagebreak = false;


                // The user's own entity order is used when it exists; otherwise the shared default
                // sequence is loaded.
                dtproposalentityseq = CommonBL.GetProposalEntitySequence(Shared.CommonShared.LoginUserId);
                if (dtproposalentityseq.Rows.Count == 0)
                {
                    // The fallback takes no user id, so every user without a saved order gets the
                    // same shared sequence.
                    dtproposalentityseq = CommonBL.GetProposalEntitySequenceData();
                }
                // Only ENTITYSEQUENCEID 1 leads to any output; every other sequence id falls
                // through to the empty default branch.
                for (int i = 0; i < dtproposalentityseq.Rows.Count; i++)
                {
                    int entityseqid, entitynodeid;
                    // Convert.ToInt32 throws on DBNull, so every sequence row needs an
                    // ENTITYSEQUENCEID value. Otherwise control jumps straight to the catch and no
                    // document is produced.
                    entityseqid = Convert.ToInt32(dtproposalentityseq.Rows[i]["ENTITYSEQUENCEID"]);
                    switch (entityseqid)
                    {
                        case 1:
                            DataTable dtproposalnodeseq = new System.Data.DataTable();

                            // The node order for sequence 1 decides which commercial section
                            // claims which placeholder pair, and so the order of the sections in
                            // the document. A user with no saved order gets the default node
                            // sequence.
                            dtproposalnodeseq = CommonBL.GetProposalEntityNodeSequence(Shared.CommonShared.LoginUserId, 1);
                            if (dtproposalnodeseq.Rows.Count == 0)
                            {
                                dtproposalnodeseq = CommonBL.GetProposalEntityNodeSequenceData();
                            }
                            // This is tested after the fallback. If both the user's order and the
                            // default order are empty, sequence 1 adds no sections and the cleanup
                            // walk later deletes every F pair it meets from F1/F2 on.
                            if (dtproposalnodeseq.Rows.Count > 0)
                            {
                                for (int j = 0; j < dtproposalnodeseq.Rows.Count; j++)
                                {
                                    // Nodeid is a field of the form, so the last node id handled
                                    // stays visible to other members after this method.
                                    // entitynodeid is the local copy that the switch reads.
                                    // Convert.ToInt32 throws if NodeId is DBNull.
                                    Nodeid = Convert.ToInt32(dtproposalnodeseq.Rows[j]["NodeId"]);
                                    entitynodeid = Nodeid;
                                    // Each NodeId picks one section. The ids listed with a bare
                                    // break produce nothing and consume no placeholder pair.
                                    switch (entitynodeid)
                                    {
                                        case 9:
                                            break;
                                        case 13:
                                            break;
                                        case 14:
                                            break;
                                        case 15:
                                            break;
                                        case 16:
                                            break;
                                        case 17:
                                            break;
                                        case 18:
                                            break;
                                        case 19:
                                            break;
                                        case 20:
                                            break;
                                        case 21:
                                            break;
                                        case 22:
                                            break;
                                        case 25:
                                            break;
                                        case 26:
                                            break;
                                        case 53:
                                            break;
                                        // Node 1 writes the Payment Terms section. The other RTF
                                        // sections below, nodes 2, 3, 4, 5, 7, 8, 10, 11, 12, 24
                                        // and 27, repeat these steps with their own tree node
                                        // name, drop-down and heading text. Whichever of them
                                        // comes first in the node order takes F1/F2.
                                        case 1:
                                            // A section is written only when its node under the
                                            // first root of radTreeCommercial is checked and its
                                            // drop-down has a selected value. The tree lookup is
                                            // by node name, so that text must match the node text
                                            // exactly.
                                            if (radTreeCommercial.Nodes[0].Nodes["Payment Terms"].Checked)
                                            {

                                                // SelectedValue is null when nothing is chosen in
                                                // drpPaymenTerms. The section is then skipped
                                                // entirely, and the same placeholder pair waits for
                                                // the next checked section in the node order.
                                                if (drpPaymenTerms.SelectedValue != null)
                                                {
                                                    // Walks every field in the document. The heading is
                                                    // typed at F(entitypageno) and the description is
                                                    // pasted at F(entitydescriptionpageno). The loop
                                                    // breaks after the description, so the body field
                                                    // must come after its heading field in document
                                                    // order, or the heading is never reached.
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        // Field.Code is the range of the field instruction,
                                                        // not its displayed result. Its text is therefore
                                                        // the MERGEFIELD instruction that carries the
                                                        // placeholder name, whatever the field currently
                                                        // shows.
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        // Only MERGEFIELD instructions are parsed. Any other
                                                        // field in the body, such as the table of contents,
                                                        // fails this test and is passed over without being
                                                        // touched.
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            // The field code arrives with a leading space, so
                                                            // the 11 characters of " MERGEFIELD" are skipped and
                                                            // the name is the text up to the first backslash.
                                                            // For " MERGEFIELD F3 \* MERGEFORMAT ", endMerge is
                                                            // 15, Substring(11, 4) gives " F3 " and Trim gives
                                                            // "F3". A merge field with no backslash switch makes
                                                            // IndexOf return -1, and Substring then throws.
                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            // The name is compared with "F" plus the counter as
                                                            // text. A counter of 1 builds "F1", which matches
                                                            // only a field named exactly F1 and never F11 or
                                                            // F12.
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                // The flag is set before any text is typed, so the
                                                                // counters advance for this section even if its body
                                                                // field is never met later in the walk.
                                                                pagebreak = true;
                                                                // Selecting the field and then typing replaces the
                                                                // field with the heading text, in the configured
                                                                // heading font and size.
                                                                myMergeField.Select();
                                                                // When showheading is set, a page break is inserted
                                                                // before the heading and the flag is cleared at
                                                                // once. One setting therefore yields at most one
                                                                // break.
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }

                                                                // The font name and size set on the selection apply
                                                                // to the text typed next. The heading therefore
                                                                // takes WordHadingFont and WordHadingFontSize, both
                                                                // form members read afresh for each heading.
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                // The heading is the literal section name, the same
                                                                // text as the tree node checked above. Renaming one
                                                                // does not rename the other.
                                                                WORDAPP.Selection.TypeText("Payment Terms");
                                                            }
                                                            // This is tested separately rather than as an else.
                                                            // One field cannot match both names, because the two
                                                            // counters always differ by exactly one.
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                // Looks up the chosen entry by
                                                                // PROPOSALENTITYSERIALNO. CopyToDataTable throws
                                                                // when no row matches, so the selected value must
                                                                // exist in the proposal entity table.
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpPaymenTerms.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                // ToTable(true, ...) keeps distinct descriptions, so
                                                                // duplicate entity rows still yield a single text.
                                                                // Only the first is pasted.
                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                // The field is selected only after the lookup. If
                                                                // CopyToDataTable throws, the heading is already
                                                                // typed when control jumps to the catch, and nothing
                                                                // is saved in that case.
                                                                myMergeField.Select();
                                                                // Rows[0] always exists here. CopyToDataTable
                                                                // succeeded, so the filtered table had a row, and
                                                                // its distinct copy keeps at least one description.
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                // Double quotes in the stored description are turned
                                                                // into single quotes before it is placed on the
                                                                // clipboard as RTF.
                                                                temp = Values.Replace("\"", "'");
                                                                // The description is stored as RTF and pasted over
                                                                // the selected field, so its formatting comes
                                                                // through. This replaces whatever the user had on
                                                                // the clipboard. Clipboard calls need the STA UI
                                                                // thread.
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                // Stops at the body field. Placeholders further on
                                                                // are left for the following sections.
                                                                break;
                                                            }

                                                        }
                                                    }
                                                    // pagebreak is set only when the heading field for
                                                    // the current pair was found. A section whose
                                                    // heading placeholder is missing from the template
                                                    // therefore does not use up a pair.
                                                    if (pagebreak)
                                                    {
                                                        // Two separate increments move to the next odd/even
                                                        // pair, for example F1/F2 to F3/F4. The heading and
                                                        // body counters must move together, or later
                                                        // sections would pair a heading with another
                                                        // section's body.
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }
                                            }
                                            // This break leaves only the node switch. The loop
                                            // carries on with the next node in the sequence.
                                            break;
                                        // Node 2 writes the Packaging Spec section from
                                        // drpPackingSpec, with the same heading and RTF-body steps
                                        // as node 1.
                                        case 2:
                                            if (radTreeCommercial.Nodes[0].Nodes["Packaging Spec"].Checked)
                                            {

                                                // With no value chosen in drpPackingSpec the section
                                                // is skipped, and the current pair stays free for a
                                                // later section.
                                                if (drpPackingSpec.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            // For example, when Payment Terms came first and
                                                            // used F1/F2, entitypageno is 3 here. This heading
                                                            // then goes into F3 and the body into F4.
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Packaging Spec");
                                                            }

                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                // SelectedValue is an object, so the string
                                                                // concatenation uses its ToString. The filter
                                                                // compares that text with the PROPOSALENTITYSERIALNO
                                                                // column.
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpPackingSpec.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    // The counters are locals of this method, so every
                                                    // call starts again from F1/F2 whatever earlier runs
                                                    // produced.
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }

                                            }
                                            break;
                                        // Node 3 writes Progress Payments from
                                        // drpProgressPayments, in the same way as node 1. If it is
                                        // the third section placed, it takes F5/F6.
                                        case 3:
                                            if (radTreeCommercial.Nodes[0].Nodes["Progress Payments"].Checked)
                                            {

                                                if (drpProgressPayments.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;
                                                            // Named fields such as CustName or Date also reach
                                                            // this point. They match neither F name here and are
                                                            // left for the later walk that fills them.
                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Progress Payments");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                // The entity row comes from dtproposalentity, which
                                                                // was loaded once at the start. Every section reads
                                                                // the same snapshot of the entity data.
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpProgressPayments.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);
                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    // As in each section, the counters move by two only
                                                    // after the field walk has finished. Both the
                                                    // heading test and the body test inside the walk use
                                                    // the values from before this section.
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }


                                                }
                                            }
                                            break;
                                        // Node 4 writes the Diagnostic Software Statement section
                                        // from drpDiagnosticSoftwareStatement. Placed fourth, it
                                        // would take F7/F8.
                                        case 4:
                                            // The tree node is found by its name among the
                                            // children of the first root. A node whose text in the
                                            // tree differs from this string is not the one read
                                            // here.
                                            if (radTreeCommercial.Nodes[0].Nodes["Diagnostic Software Statement"].Checked)
                                            {

                                                if (drpDiagnosticSoftwareStatement.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Diagnostic Software Statement");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                // The drop-down's selected value is a
                                                                // PROPOSALENTITYSERIALNO. The heading shown above
                                                                // comes from literal text, not from the entity row.
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpDiagnosticSoftwareStatement.SelectedValue + "'")).CopyToDataTable().DefaultView;
                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);
                                                                WORDAPP.Selection.Range.Paste();

                                                                break;

                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }
                                            }
                                            break;
                                        // Node 5 writes the Cancellation Schedule section from
                                        // drpCancellationSchedule. Placed fifth, it would take
                                        // F9/F10.
                                        case 5:
                                            if (radTreeCommercial.Nodes[0].Nodes["Cancellation Schedule"].Checked)
                                            {

                                                if (drpCancellationSchedule.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;
                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Cancellation Schedule");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                // This section selects the field before the lookup
                                                                // instead of after it, unlike the other RTF
                                                                // sections. The text placed is the same, because the
                                                                // lookup touches no Word objects.
                                                                myMergeField.Select();
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpCancellationSchedule.SelectedValue + "'")).CopyToDataTable().DefaultView;
                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });

                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);
                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }
                                            }

                                            break;
                                        // Node 7 writes Delivery Terms from drpDeliveryTerms. Node
                                        // 6, the inside contacts table, is handled further down;
                                        // the case order in the switch has no effect on placement,
                                        // only the node order does.
                                        case 7:
                                            if (radTreeCommercial.Nodes[0].Nodes["Delivery Terms"].Checked)
                                            {

                                                if (drpDeliveryTerms.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Delivery Terms");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpDeliveryTerms.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }
                                            }
                                            break;
                                        // Node 8 writes the Validity section from drpvalidity. The
                                        // drop-down name uses a lowercase v, unlike the tree node
                                        // text "Validity".
                                        case 8:
                                            if (radTreeCommercial.Nodes[0].Nodes["Validity"].Checked)
                                            {

                                                if (drpvalidity.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Validity");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpvalidity.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }

                                            }
                                            break;
                                        // Node 10 writes the Delivery section from drpDelivery.
                                        // Its tree node is named "Delivery", which differs from
                                        // the "Delivery Terms" node used by node 7, since the name
                                        // lookup needs an exact match.
                                        case 10:
                                            if (radTreeCommercial.Nodes[0].Nodes["Delivery"].Checked)
                                            {

                                                if (drpDelivery.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Delivery");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpDelivery.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }

                                            }
                                            break;
                                        // Node 11 writes the Warranty section from drpWarranty,
                                        // with the same heading and RTF-body steps as node 1.
                                        case 11:
                                            if (radTreeCommercial.Nodes[0].Nodes["Warranty"].Checked)
                                            {

                                                if (drpWarranty.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Warranty");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpWarranty.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }

                                            }
                                            break;
                                       
                                        // Node 12 writes the Freight Terms section from
                                        // drpFreightTerms, with the same heading and RTF-body
                                        // steps as node 1.
                                        case 12:
                                            if (radTreeCommercial.Nodes[0].Nodes["Freight Terms"].Checked)
                                            {

                                                if (drpFreightTerms.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Freight Terms");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO='" + drpFreightTerms.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }

                                            }
                                            break;
                                        // Node 24 writes the Export Compliance Statement section
                                        // from drpExportComplianceStatement.
                                        case 24:
                                            if (radTreeCommercial.Nodes[0].Nodes["Export Compliance Statement"].Checked)
                                            {

                                                if (drpExportComplianceStatement.SelectedValue != null)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Export Compliance Statement");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                // The space after the equals sign makes no
                                                                // difference, because the DataTable expression
                                                                // parser ignores whitespace there. The match is the
                                                                // same as in the other sections.
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO= '" + drpExportComplianceStatement.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });
                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }
                                                }
                                            }
                                            break;
                                        // Node 27 writes the Other(For EditableText) section and
                                        // takes its entry from drpothereditabletext.
                                        case 27:
                                            if (radTreeCommercial.Nodes[0].Nodes["Other(For EditableText)"].Checked)
                                            {
                                                // This section is gated on the combo text rather
                                                // than SelectedValue, but the lookup below still
                                                // uses SelectedValue. Text that matches no list
                                                // entry makes CopyToDataTable throw.
                                                if ((drpothereditabletext.Text != "") && (drpothereditabletext.Text != null))
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {
                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;

                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Other(For EditableText)");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                DataView dv = (dtproposalentity.Select("PROPOSALENTITYSERIALNO= '" + drpothereditabletext.SelectedValue + "'")).CopyToDataTable().DefaultView;

                                                                dtDocEntity = dv.ToTable(true, new string[] { "ENTITY_DESCRIPTION" });

                                                                myMergeField.Select();
                                                                Values = Convert.ToString(dtDocEntity.Rows[0]["ENTITY_DESCRIPTION"]);
                                                                temp = Values.Replace("\"", "'");
                                                                System.Windows.Forms.Clipboard.SetText(temp, System.Windows.Forms.TextDataFormat.Rtf);

                                                                WORDAPP.Selection.Range.Paste();

                                                                break;
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }
                                                }
                                            }
                                            break;

                                        // Node 6 builds a Word table of inside sales contacts
                                        // instead of pasting RTF. It depends on the tree node and
                                        // on the query result, and uses no drop-down.
                                        case 6:
                                            if (radTreeCommercial.Nodes[0].Nodes["Inside Sales Contacts"].Checked)
                                            {
                                                DataTable dt = new DataTable();
                                                // Inside and outside contacts come from the same
                                                // call and are split by INSIDEOUTSIDE, where 0 means
                                                // inside.
                                                dt = CommonBL.GetproposalInsidesale(projectID, 0);
                                                DataTable dtproposalInsidesales = new DataTable();

                                                // With no rows at all the split is skipped, and
                                                // dtproposalInsidesales stays a new table with
                                                // neither columns nor rows.
                                                if (dt.Rows.Count > 0)
                                                {
                                                    try
                                                    {
                                                        // CopyToDataTable throws on an empty selection, so a
                                                        // project with no inside contacts lands in the
                                                        // catch. dtproposalInsidesales then stays an empty
                                                        // table and the section is skipped without using a
                                                        // pair. ToTable(true, ...) drops duplicate
                                                        // Name/Email/Phone rows.
                                                        dtproposalInsidesales = dt.Select("INSIDEOUTSIDE= 0").CopyToDataTable().DefaultView.ToTable(true, new string[] { "Name", "Email Id", "Phone No" });
                                                    }
                                                    catch (Exception ex)
                                                    {

                                                    }
                                                }

                                                // The empty-result path and the caught exception
                                                // both arrive here with zero rows. The field walk
                                                // below therefore runs only when there is at least
                                                // one inside contact.
                                                if (dtproposalInsidesales.Rows.Count > 0)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {

                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;
                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();

                                                            // Repeats the emptiness check already made before
                                                            // the loop, so it is always true here.
                                                            if (dtproposalInsidesales.Rows.Count > 0)
                                                            {
                                                                if (fieldName1 == "F" + entitypageno)
                                                                {
                                                                    // This repeats the tree check that opened the case,
                                                                    // so it is always true here.
                                                                    if (radTreeCommercial.Nodes[0].Nodes["Inside Sales Contacts"].Checked)
                                                                    {
                                                                        pagebreak = true;
                                                                        myMergeField.Select();
                                                                        if (showheading)
                                                                        {
                                                                            WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                            showheading = false;
                                                                        }
                                                                        WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                        WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                        WORDAPP.Selection.TypeText("Inside Sales Contacts");

                                                                    }
                                                                }
                                                                if (fieldName1 == "F" + entitydescriptionpageno)
                                                                {
                                                                    if (radTreeCommercial.Nodes[0].Nodes["Inside Sales Contacts"].Checked)
                                                                    {
                                                                        myMergeField.Select();

                                                                        // Add table to document
                                                                        Word.Table oTable = _objDocument.Tables.Add(WORDAPP.Selection.Range, dtproposalInsidesales.Rows.Count + 1, dtproposalInsidesales.Columns.Count, ref _missing, ref _missing);
                                                                        // Setting Borders.Enable to 1 switches on the
                                                                        // table's borders, so the contact grid prints with
                                                                        // ruled lines rather than as bare text.
                                                                        oTable.Borders.Enable = 1;

                                                                        // Cells are walked row by row, so the header row is
                                                                        // filled first. RowIndex and ColumnIndex are Word's
                                                                        // 1-based positions within the table.
                                                                        foreach (Word.Row row in oTable.Rows)
                                                                        {
                                                                            foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                                                                            {
                                                                                string strColumnName = string.Empty;
                                                                                //Header row
                                                                                if (cell.RowIndex == 1)
                                                                                {
                                                                                    // Word cells are 1-based, so ColumnIndex 1 maps to
                                                                                    // DataTable column 0. The header row takes the
                                                                                    // DataTable column names as written, such as "Email
                                                                                    // Id".
                                                                                    cell.Range.Text = dtproposalInsidesales.Columns[cell.ColumnIndex - 1].ColumnName.ToString();
                                                                                    // Header cells are set to bold Verdana 10, centred
                                                                                    // both vertically and horizontally. The data cells
                                                                                    // below only reset Bold, so they keep the font of
                                                                                    // the insertion point.
                                                                                    cell.Range.Font.Bold = 1;
                                                                                    cell.Range.Font.Name = "verdana";
                                                                                    cell.Range.Font.Size = 10;
                                                                                    cell.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                                                                                    cell.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Row 1 is the header, so Word row 2 is data row 0.
                                                                                    // For example, Word row 3, column 2 shows
                                                                                    // Rows[1][1].
                                                                                    int iRow = cell.RowIndex - 2;
                                                                                    int iCol = cell.ColumnIndex - 1;

                                                                                    // Bold is cleared on every data cell, so the data
                                                                                    // rows come out plain even when the text at the
                                                                                    // insertion point was bold.
                                                                                    cell.Range.Font.Bold = 0;
                                                                                    // ToString of a DBNull cell gives an empty string,
                                                                                    // so a missing email or phone number leaves its cell
                                                                                    // blank.
                                                                                    cell.Range.Text = dtproposalInsidesales.Rows[iRow][iCol].ToString();
                                                                                }
                                                                            }
                                                                        }
                                                                        // Leaves the field loop once the table is built. The
                                                                        // field collection has changed under the enumerator,
                                                                        // so going on could meet fields in the new table.
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }
                                                }

                                            }
                                            break;
                                        // Node 52 builds the outside sales contacts table. It
                                        // checks no tree node and relies on
                                        // chkOutsideSalesContacts alone.
                                        case 52:
                                            if (chkOutsideSalesContacts.Checked)
                                            {
                                                DataTable dt = new DataTable();
                                                // The call uses the same arguments as for the inside
                                                // contacts, so one result holds both groups, and the
                                                // split below picks the rows with INSIDEOUTSIDE 1.
                                                dt = CommonBL.GetproposalInsidesale(projectID, 0);
                                                DataTable dtproposalInsidesales = new DataTable();

                                                if (dt.Rows.Count > 0)
                                                {
                                                    try
                                                    {
                                                        // Same split as the inside contacts, with
                                                        // INSIDEOUTSIDE = 1. This section is gated on
                                                        // chkOutsideSalesContacts rather than a tree node,
                                                        // and it also uses the Inside Sales query.
                                                        dtproposalInsidesales = dt.Select("INSIDEOUTSIDE= 1").CopyToDataTable().DefaultView.ToTable(true, new string[] { "Name", "Email Id", "Phone No" });
                                                    }
                                                    catch (Exception ex)
                                                    {

                                                    }
                                                }

                                                // Zero rows, whether from an empty result or the
                                                // caught exception, skip the walk and leave the pair
                                                // for the next section.
                                                if (dtproposalInsidesales.Rows.Count > 0)
                                                {
                                                    foreach (Word.Field myMergeField in _objDocument.Fields)
                                                    {

                                                        Word.Range rngFieldCode = myMergeField.Code;
                                                        String fieldText = rngFieldCode.Text;
                                                        if (fieldText.StartsWith(" MERGEFIELD"))
                                                        {
                                                            DataTable dtDocEntity = new System.Data.DataTable();
                                                            Int32 endMerge = fieldText.IndexOf("\\");
                                                            Int32 fieldNameLength = fieldText.Length;
                                                            String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                            fieldName1 = fieldName1.Trim();

                                                            if (dtproposalInsidesales.Rows.Count > 0)
                                                            {
                                                                if (fieldName1 == "F" + entitypageno)
                                                                {
                                                                    if (chkOutsideSalesContacts.Checked)
                                                                    {
                                                                        pagebreak = true;
                                                                        myMergeField.Select();
                                                                        if (showheading)
                                                                        {
                                                                            WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                            showheading = false;
                                                                        }
                                                                        WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                        WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                        // The heading is typed as the literal text "Outside
                                                                        // Sales Contacts". No tree node of that name is
                                                                        // consulted.
                                                                        WORDAPP.Selection.TypeText("Outside Sales Contacts");
                                                                    }
                                                                }
                                                                if (fieldName1 == "F" + entitydescriptionpageno)
                                                                {


                                                                    if (chkOutsideSalesContacts.Checked)
                                                                    {
                                                                        myMergeField.Select();

                                                                        // Add table to document
                                                                        Word.Table oTable = _objDocument.Tables.Add(WORDAPP.Selection.Range, dtproposalInsidesales.Rows.Count + 1, dtproposalInsidesales.Columns.Count, ref _missing, ref _missing);
                                                                        oTable.Borders.Enable = 1;

                                                                        foreach (Word.Row row in oTable.Rows)
                                                                        {
                                                                            foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                                                                            {
                                                                                string strColumnName = string.Empty;
                                                                                //Header row
                                                                                if (cell.RowIndex == 1)
                                                                                {
                                                                                    // The header formatting matches the inside table:
                                                                                    // column names in bold Verdana 10, centred.
                                                                                    cell.Range.Text = dtproposalInsidesales.Columns[cell.ColumnIndex - 1].ColumnName.ToString();
                                                                                    cell.Range.Font.Bold = 1;
                                                                                    cell.Range.Font.Name = "verdana";
                                                                                    cell.Range.Font.Size = 10;
                                                                                    cell.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                                                                                    cell.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Word row 2 is data row 0, so a single contact
                                                                                    // fills row 2 from Rows[0].
                                                                                    int iRow = cell.RowIndex - 2;
                                                                                    int iCol = cell.ColumnIndex - 1;

                                                                                    // Unlike the inside-contacts table, body cells here
                                                                                    // do not reset Bold, so they keep the formatting of
                                                                                    // the point where the table was inserted.
                                                                                    cell.Range.Text = dtproposalInsidesales.Rows[iRow][iCol].ToString();
                                                                                }
                                                                            }
                                                                        }
                                                                        // The field walk ends once the table exists, as in
                                                                        // the inside contacts section.
                                                                        break;
                                                                    }

                                                                }
                                                            }

                                                        }
                                                    }
                                                    if (pagebreak)
                                                    {
                                                        entitypageno = entitypageno + 1;
                                                        entitypageno = entitypageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        entitydescriptionpageno = entitydescriptionpageno + 1;
                                                        pagebreak = false;
                                                    }

                                                }
                                            }
                                            break;

                                        // Node 54 writes the order handling comment as plain typed
                                        // text, and depends on chkorderhandlingcomment.
                                        case 54:
                                            if (chkorderhandlingcomment.Checked)
                                            {
                                                DataTable dtordercomment = new System.Data.DataTable();
                                                // The comments are loaded once. Only the first row's
                                                // COMMENT is printed, so Rows[0] requires at least
                                                // one comment whenever the option is checked.
                                                dtordercomment=CommonBL.GetOrderHandlingComments(projectGUID,0);

                                                // The walk parses every merge field until the body
                                                // placeholder of the current pair is reached.
                                                foreach (Word.Field myMergeField in _objDocument.Fields)
                                                {

                                                    Word.Range rngFieldCode = myMergeField.Code;
                                                    String fieldText = rngFieldCode.Text;
                                                    if (fieldText.StartsWith(" MERGEFIELD"))
                                                    {
                                                        Int32 endMerge = fieldText.IndexOf("\\");
                                                        Int32 fieldNameLength = fieldText.Length;
                                                        String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                        fieldName1 = fieldName1.Trim();
                                                  
                                                       

                                                            // This section has no row-count gate, so it takes a
                                                            // placeholder pair whenever the option is checked.
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                 // The heading is typed over F(entitypageno) just as
                                                                 // in the RTF sections. Only the body step differs.
                                                                 pagebreak = true;
                                                                        myMergeField.Select();
                                                                        if (showheading)
                                                                        {
                                                                            WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                            showheading = false;
                                                                        }
                                                                        WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                        WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                        WORDAPP.Selection.TypeText("Order Handling Comments");
                                                                
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {


                                                    
                                                                // Unlike the RTF sections, the comment is typed as
                                                                // plain text, so it takes the formatting at the
                                                                // field's position.
                                                                myMergeField.Select();
                                                                // TypeText replaces the selected field. The two "\n"
                                                                // calls add blank paragraphs between this text and
                                                                // what follows.
                                                                WORDAPP.Selection.TypeText(Convert.ToString(dtordercomment.Rows[0]["COMMENT"]));
                                                                WORDAPP.Selection.TypeText("\n");
                                                                WORDAPP.Selection.TypeText("\n");
                                                                break;
                                                            
                                                            }
                                                        

                                                    }
                                                }
                                                if (pagebreak)
                                                {
                                                    entitypageno = entitypageno + 1;
                                                    entitypageno = entitypageno + 1;
                                                    entitydescriptionpageno = entitydescriptionpageno + 1;
                                                    entitydescriptionpageno = entitydescriptionpageno + 1;
                                                    pagebreak = false;
                                                }

                                            }

                                            break;

                                        // Node 43 builds a Word table of tag-wise comments and
                                        // depends on chkTagwiseComments.
                                        case 43:
                                            if (chkTagwiseComments.Checked)
                                            {
                                                // Type.Missing is the same object as
                                                // System.Reflection.Missing.Value. missing therefore
                                                // behaves exactly like _missing for the optional
                                                // Tables.Add arguments.
                                                var missing = Type.Missing;
                                                foreach (Word.Field myMergeField in _objDocument.Fields)
                                                {

                                                    Word.Range rngFieldCode = myMergeField.Code;
                                                    String fieldText = rngFieldCode.Text;
                                                    if (fieldText.StartsWith(" MERGEFIELD"))
                                                    {
                                                        DataTable dtDocEntity = new System.Data.DataTable();
                                                        Int32 endMerge = fieldText.IndexOf("\\");
                                                        Int32 fieldNameLength = fieldText.Length;
                                                        String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                        fieldName1 = fieldName1.Trim();
                                                        // A new table is made for each field the walk visits
                                                        // and is then replaced by the query result.
                                                        DataTable dttagwisecomment = new System.Data.DataTable();
                                                        // Re-queried for every merge field the loop visits.
                                                        // The columns are removed only at the body field,
                                                        // where the loop then breaks, so Remove runs once
                                                        // per call. Remove throws if TagId, ProjId or CustId
                                                        // is absent from the result.
                                                        dttagwisecomment =  CommonBL.GetproposalTagWiseComment(projectID, 0);

                                                        // An empty result skips both the heading and the
                                                        // body, so no pair is consumed.
                                                        if (dttagwisecomment.Rows.Count > 0)
                                                        {
                                                            // The heading test sits inside the row-count check.
                                                            // A project with no tag-wise comments leaves this
                                                            // pair for the next section.
                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }

                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Tagwise comments");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {


                                                                // Drops the key columns so the table shows only the
                                                                // remaining columns. The column count of the Word
                                                                // table comes from what is left.
                                                                dttagwisecomment.Columns.Remove("TagId");
                                                                dttagwisecomment.Columns.Remove("ProjId");
                                                                dttagwisecomment.Columns.Remove("CustId");
                                                                // Add table to document
                                                                if (dttagwisecomment.Rows.Count > 0)
                                                                {
                                                                    myMergeField.Select();
                                                                }
                                                                // If the field were not selected, the table would go
                                                                // wherever the selection last was. The Rows.Count >
                                                                // 0 check just above is always true at this point.
                                                                Word.Table oTable = _objDocument.Tables.Add(WORDAPP.Selection.Range, dttagwisecomment.Rows.Count + 1, dttagwisecomment.Columns.Count, ref missing, ref missing);
                                                                // With three comments and two columns left after the
                                                                // removals, for example, the table has 4 rows by 2
                                                                // columns.
                                                                oTable.Borders.Enable = 1;

                                                                foreach (Word.Row row in oTable.Rows)
                                                                {
                                                                    foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                                                                    {
                                                                        string strColumnName = string.Empty;
                                                                        //Header row
                                                                        if (cell.RowIndex == 1)
                                                                        {
                                                                            // The header labels are the names of the columns
                                                                            // left after the three Remove calls, in their
                                                                            // original order.
                                                                            cell.Range.Text = dttagwisecomment.Columns[cell.ColumnIndex - 1].ColumnName.ToString();
                                                                            cell.Range.Font.Bold = 1;
                                                                            cell.Range.Font.Name = "verdana";
                                                                            cell.Range.Font.Size = 10;
                                                                            cell.VerticalAlignment = Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                                                                            cell.Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Bold is reset before the text is set, the reverse
                                                                            // of the inside table's order. Both end as plain
                                                                            // data cells.
                                                                            cell.Range.Font.Bold = 0;
                                                                            int iRow = cell.RowIndex - 2;
                                                                            int iCol = cell.ColumnIndex - 1;

                                                                            // Word row r maps to data row r-2, because the
                                                                            // header takes row 1. Cells are written as
                                                                            // ToString() of the raw value.
                                                                            cell.Range.Text = dttagwisecomment.Rows[iRow][iCol].ToString();
                                                                        }
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (pagebreak)
                                                {
                                                    entitypageno = entitypageno + 1;
                                                    entitypageno = entitypageno + 1;
                                                    entitydescriptionpageno = entitydescriptionpageno + 1;
                                                    entitydescriptionpageno = entitydescriptionpageno + 1;
                                                    pagebreak = false;
                                                }



                                            }
                                            break;

                                        // Node 23 writes the Currency section from txtCurrency.
                                        case 23:
                                            // Currency is written only when the text box is
                                            // non-empty and its tree node is checked. The text is
                                            // typed directly, not pasted as RTF.
                                            if (txtCurrency.Text != null && txtCurrency.Text != "" && radTreeCommercial.Nodes[0].Nodes["Currency"].Checked)
                                            {
                                                // The walk matches the heading and body fields of
                                                // the current pair, as in the other sections.
                                                foreach (Word.Field myMergeField in _objDocument.Fields)
                                                {

                                                    Word.Range rngFieldCode = myMergeField.Code;
                                                    String fieldText = rngFieldCode.Text;
                                                    if (fieldText.StartsWith(" MERGEFIELD"))
                                                    {
                                                        DataTable dtDocEntity = new System.Data.DataTable();
                                                        Int32 endMerge = fieldText.IndexOf("\\");
                                                        Int32 fieldNameLength = fieldText.Length;
                                                        String fieldName1 = fieldText.Substring(11, endMerge - 11);

                                                        fieldName1 = fieldName1.Trim();
                                                       

                                                            if (fieldName1 == "F" + entitypageno)
                                                            {
                                                                pagebreak = true;
                                                                myMergeField.Select();
                                                                if (showheading)
                                                                {
                                                                    WORDAPP.Selection.InsertBreak(Word.WdBreakType.wdPageBreak);
                                                                    showheading = false;
                                                                }
                                                                WORDAPP.Selection.Font.Name = WordHadingFont;
                                                                WORDAPP.Selection.Font.Size = WordHadingFontSize;
                                                                WORDAPP.Selection.TypeText("Currency");
                                                            }
                                                            if (fieldName1 == "F" + entitydescriptionpageno)
                                                            {
                                                                myMergeField.Select();
                                                                // The currency text is typed with no font change, so
                                                                // it takes the formatting at the field's position
                                                                // rather than the heading font.
                                                                WORDAPP.Selection.TypeText(txtCurrency.Text);
                                                                WORDAPP.Selection.TypeText("\n");
                                                                WORDAPP.Selection.TypeText("\n");
                                                                break;
                                                            }
                                                        

                                                    }
                                                }
                                                if (pagebreak)
                                                {
                                                    entitypageno = entitypageno + 1;
                                                    entitypageno = entitypageno + 1;
                                                    entitydescriptionpageno = entitydescriptionpageno + 1;
                                                    entitydescriptionpageno = entitydescriptionpageno + 1;
                                                    pagebreak = false;
                                                }

                                            }
                                            break;

                                    }

                                }
                            }
                            // This ends sequence 1 of the outer switch, and the loop moves on to
                            // the next sequence row.
                            break;
                        default:
                            break;
                    }
                }
                // Removes the placeholder pairs that no chosen section used. The counters resume
                // at the first unused pair and advance only when their field matches. Leftover F
                // fields are deleted in ascending order, as long as they appear in the document in
                // that order. A placeholder numbered below the current counter is never matched
                // and stays in the document.
                foreach (Word.Field myMergeField in _objDocument.Fields)
                {
                    // The code range is read for every field in the document. The named customer
                    // fields also pass the MERGEFIELD test here, match no F name and are left for
                    // the next walk.
                    Word.Range rngFieldCode = myMergeField.Code;
                    String fieldText = rngFieldCode.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        DataTable dtDocEntity = new System.Data.DataTable();
                        Int32 endMerge = fieldText.IndexOf("\\");
                        Int32 fieldNameLength = fieldText.Length;
                        String fieldName1 = fieldText.Substring(11, endMerge - 11);
                        fieldName1 = fieldName1.Trim();
                        // For example, after two sections entitypageno is 5 and
                        // entitydescriptionpageno is 6. F5 is deleted and the heading counter
                        // becomes 7, then F6 is deleted and the body counter becomes 8, and so on
                        // down the chain.
                        if (fieldName1 == "F" + entitypageno)
                        {
                            // Moves on to the next odd heading number, so only the unused heading
                            // placeholders in the chain get deleted.
                            entitypageno = entitypageno + 1;
                            entitypageno = entitypageno + 1;
                            myMergeField.Delete();
                        }
                        if (fieldName1 == "F" + entitydescriptionpageno)
                        {
                            // Moves on to the next even body number, in step with the heading
                            // chain above.
                            entitydescriptionpageno = entitydescriptionpageno + 1;
                            entitydescriptionpageno = entitydescriptionpageno + 1;
                            myMergeField.Delete();
                        }
                    }
                }
                // A second walk over the body fields fills the named fields. Names that are
                // neither in the switch nor Date stay as they are.
                foreach (Word.Field myMergeField in _objDocument.Fields)
                {
                    Word.Range rngFieldCode = myMergeField.Code;
                    String fieldText = rngFieldCode.Text;
                    if (fieldText.StartsWith(" MERGEFIELD"))
                    {
                        DataTable dtDocEntity = new System.Data.DataTable();
                        Int32 endMerge = fieldText.IndexOf("\\");
                        Int32 fieldNameLength = fieldText.Length;
                        String fieldName1 = fieldText.Substring(11, endMerge - 11);
                        fieldName1 = fieldName1.Trim();

                        // A C# switch on a string matches exactly and is case-sensitive, so a
                        // field named custname would be left alone.
                        switch (fieldName1)
                        {
                            // These fields are filled after the section placeholders so that they
                            // match on their own names, not F numbers. With no project row the
                            // field is deleted; with an empty value "-----" is shown.
                            case "CustName":
                                // The row count is tested for each field. With an empty project
                                // table, each named field is deleted as the walk meets it.
                                if (dtproject.Rows.Count > 0)
                                {
                                    myMergeField.Select();
                                    // Convert.ToString turns DBNull into an empty string, so a
                                    // missing Customer value also prints "-----".
                                    if (Convert.ToString(dtproject.Rows[0]["Customer"]) != "")
                                    {
                                        WORDAPP.Selection.TypeText(Convert.ToString(dtproject.Rows[0]["Customer"]));
                                    }
                                    else
                                    {
                                        WORDAPP.Selection.TypeText("-----");
                                    }

                                }
                                else
                                {
                                    // With no project data the field is deleted rather than filled
                                    // with "-----", so no placeholder text reaches the output.
                                    myMergeField.Delete();
                                }
                                break;
                            case "CustAdd":
                                // CustAdd takes CustomerAddress from the same first project row,
                                // with the same "-----" fallback.
                                if (dtproject.Rows.Count > 0)
                                {
                                    myMergeField.Select();
                                    if (Convert.ToString(dtproject.Rows[0]["CustomerAddress"]) != "")
                                    {
                                        WORDAPP.Selection.TypeText(Convert.ToString(dtproject.Rows[0]["CustomerAddress"]));
                                    }
                                    else
                                    {
                                        WORDAPP.Selection.TypeText("-----");
                                    }
                                }
                                else
                                {
                                    myMergeField.Delete();
                                }
                                break;
                            // QuotRefNo and Department always show "-----" when a project row
                            // exists; no data column is read for them.
                            case  "QuotRefNo":
                                if (dtproject.Rows.Count > 0)
                                {
                                    myMergeField.Select();
                                    WORDAPP.Selection.TypeText("-----");
                                }
                                else
                                {
                                    myMergeField.Delete();
                                }
                                break;
                            case "ContactPerson":
                                if (dtproject.Rows.Count > 0)
                                {
                                    myMergeField.Select();
                                    // ContactPerson is filled from the Customer column, the same
                                    // source as CustName.
                                    if (Convert.ToString(dtproject.Rows[0]["Customer"]) != "")
                                    {
                                        WORDAPP.Selection.TypeText(Convert.ToString(dtproject.Rows[0]["Customer"]));
                                    }
                                    else
                                    {
                                        WORDAPP.Selection.TypeText("-----");
                                    }
                                }
                                else
                                {
                                    myMergeField.Delete();
                                }
                                break;
                            case  "Department":
                                if (dtproject.Rows.Count > 0)
                                {
                                    myMergeField.Select();
                                    WORDAPP.Selection.TypeText("-----");
                                }
                                else
                                {
                                    myMergeField.Delete();
                                }
                                break;
                            case  "Place":

                                // Place comes from the chosen header/footer row.
                                // rowproposalparameters is still null if no header/footer row
                                // existed at all. If no row matched HeaderId, the field is left as
                                // it is.
                                if (rowproposalparameters.Length != 0)
                                {
                                    myMergeField.Select();
                                    if ((Convert.ToString(rowproposalparameters[0]["PlaceDate"]) != null) && (Convert.ToString(rowproposalparameters[0]["PlaceDate"]).Trim() != ""))
                                    {
                                        // PlaceDate is typed as plain text, with double quotes
                                        // turned into single quotes as with the other stored
                                        // texts.
                                        WORDAPP.Selection.TypeText(Convert.ToString(rowproposalparameters[0]["PlaceDate"].ToString().Replace("\"", "'")));
                                    }
                                    else
                                    {
                                        // This fallback is four dashes, whereas the project-based
                                        // fields use five.
                                        WORDAPP.Selection.TypeText("----");
                                    }
                                }

                                break;



                            default:
                                break;

                        }
                        // Date is handled outside the switch, so it is filled whether or not there
                        // is a project row. In a custom format string "/" is the culture's date
                        // separator, so the output follows the current culture, for example
                        // 05/03/2024 or 05.03.2024.
                        if (fieldName1 == "Date")
                        {
                            // The body Date is typed as today's local date when the document is
                            // built. It is not a live DATE field, so it does not change when the
                            // file is opened later.
                            myMergeField.Select();
                            WORDAPP.Selection.TypeText(DateTime.Today.ToString("dd/MM/yyyy"));
                        }


                    }
                }
                // Assumes the template has at least two sections. Only the primary header of
                // sections 1 and 2 is scanned, so first-page or even-page headers keep their merge
                // fields.
                for (int headerloop = 1; headerloop <= 2; headerloop++)
                {
                    // Sections is 1-based, so headerloop values 1 and 2 address the first two
                    // sections.
                    Word.Section section = _objDocument.Sections[headerloop];
                    // Only the primary header's range is searched here. The body fields were
                    // already handled by the earlier walks.
                    Word.Range headerRange = section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;

                    // Header fields are matched by field type rather than by the " MERGEFIELD"
                    // prefix, because their code text is trimmed below.
                    foreach (Word.Field myMergeField in headerRange.Fields)
                    {
                        // Check if field is of MERGE type
                        if (myMergeField.Type == Word.WdFieldType.wdFieldMergeField)
                        {

                            Word.Range rngFieldCode = myMergeField.Code;
                            // Unlike the body loops, this code text is trimmed first, so it starts
                            // with "MERGEFIELD" (10 characters) and index 11 skips the separating
                            // space. For "MERGEFIELD ProjName \* MERGEFORMAT", endMerge is 20 and
                            // Substring(11, 9) gives "ProjName ".
                            String fieldText = myMergeField.Code.Text.Trim();
                            Int32 endMerge = fieldText.IndexOf("\\");
                            Int32 fieldNameLength = fieldText.Length;
                            String typeText;
                            typeText = fieldText.Substring(11, endMerge - 11);
                            // Trim removes the trailing space left by the substring, so the
                            // example above yields "ProjName".
                            typeText = typeText.Trim();
                            // QuotRefNoh always gets "-----", and only when a project row exists.
                            if (typeText == "QuotRefNoh" && dtproject.Rows.Count > 0)
                            {
                                myMergeField.Select();
                                WORDAPP.Selection.TypeText("-----");

                            }
                            // CompanyName is filled from the Customer column, the same source as
                            // CustName in the body.
                            if (typeText == "CompanyName" && dtproject.Rows.Count > 0)
                            {
                                myMergeField.Select();
                                if (Convert.ToString(dtproject.Rows[0]["Customer"]) != "")
                                {
                                    // ActiveWindow.Selection and WORDAPP.Selection both refer to
                                    // the selection of the active window, so either form types at
                                    // the selected header field.
                                    WORDAPP.ActiveWindow.Selection.TypeText(Convert.ToString(dtproject.Rows[0]["Customer"]));

                                }
                                else
                                {
                                    // An empty Customer value shows "-----" in the header, as in
                                    // the body fields.
                                    WORDAPP.Selection.TypeText("-----");
                                }
                            }
                            // ProjName is the only field that reads ProjectName from the project
                            // row.
                            if (typeText == "ProjName" && dtproject.Rows.Count > 0)
                            {
                                myMergeField.Select();

                                if (Convert.ToString(dtproject.Rows[0]["ProjectName"]) != "")
                                {
                                    WORDAPP.ActiveWindow.Selection.TypeText(Convert.ToString(dtproject.Rows[0]["ProjectName"]));

                                }
                                else
                                {
                                    WORDAPP.Selection.TypeText("-----");
                                }
                            }
                            // The header Date is filled without a project-row check, using the
                            // same dd/MM/yyyy pattern as the body Date.
                            if (typeText == "Date")
                            {
                                myMergeField.Select();
                                WORDAPP.ActiveWindow.Selection.TypeText(DateTime.Today.ToString("dd/MM/yyyy"));
                            }
                            // Replaces the PageNo field with "Page ", a PAGE field, " of " and a
                            // NUMPAGES field. Word then shows the live "Page 3 of 12" text per
                            // page.
                            if (typeText == "PageNo")
                            {
                                // Selecting the PageNo field and typing replaces it. The merge
                                // field is gone, and only the typed text and the two new fields
                                // remain.
                                myMergeField.Select();
                                WORDAPP.ActiveWindow.Selection.TypeText("Page ");
                                // The field type is boxed into an object because Fields.Add takes
                                // it by ref.
                                Object _PageNumbers = Word.WdFieldType.wdFieldPage;
                                // Each Fields.Add inserts at the current selection and leaves the
                                // cursor after the new field, so the next TypeText continues the
                                // line.
                                WORDAPP.ActiveWindow.Selection.Fields.Add(WORDAPP.Selection.Range, ref _PageNumbers, ref _missing, ref _missing);
                                WORDAPP.ActiveWindow.Selection.TypeText(" of ");
                                Object _PageScopeNumbers = Word.WdFieldType.wdFieldNumPages;
                                // NUMPAGES follows " of ", so the header reads "Page", the page
                                // number, "of", then the page count. Word updates both numbers on
                                // each page.
                                WORDAPP.ActiveWindow.Selection.Fields.Add(WORDAPP.Selection.Range, ref _PageScopeNumbers, ref _missing, ref _missing);

                            }



                        }
                    }
                }



                Word.Paragraphs objparagraphs = _objDocument.Paragraphs;

                // Walks backwards from the last paragraph and deletes blank ones until it meets
                // text. This strips the empty paragraphs left where placeholders were removed at
                // the end, so no trailing blank page is produced. Going backwards keeps the
                // remaining indices valid as paragraphs are deleted.
                for (int i1 = objparagraphs.Count; i1 > 0; i1--)
                {
                    // Paragraphs are read by 1-based index, so i1 runs from Count down to 1.
                    Word.Paragraph par = objparagraphs[i1];
                    // Whitespace-only paragraphs, including the final paragraph mark, count as
                    // empty. The final mark cannot be deleted, and deleting it changes nothing.
                    if (par.Range.Text.Trim() != "")
                    {
                        // The trim ends at the first paragraph from the end that has visible text.
                        // Blank paragraphs earlier in the document are kept.
                        break;
                    }
                    // The range is selected first because the deletion goes through Selection,
                    // like every other edit in this method.
                    par.Range.Select();
                    // Selection.Delete with its optional arguments missing deletes the whole
                    // selected range, here the blank paragraph together with its mark.
                    WORDAPP.Selection.Delete(ref _missing, ref _missing);
                }


                exportfolderpath = "";
                // exportfolderpath is reset to the folder, since it last held an image file path
                // whenever a logo or watermark was written.
                exportfolderpath = globalStartupPath + "\\TempProposal";
                // Updated after all content is in place, so its entries and page numbers match the
                // filled document. Requires the template to hold at least one table of contents;
                // without one, TablesOfContents[1] throws.
                _objDocument.TablesOfContents[1].Update();
                // A fixed file name in TempProposal, so each run overwrites the previous temporary
                // quote.
                string sPath = exportfolderpath + "\\WordQuoteTemp.doc";



                // The fifth argument sits in the AddToRecentFiles position; _FalsePointer holds
                // Missing, so Word's default applies. The other options are also left at Word's
                // defaults.
                _objDocument.SaveAs(sPath, ref _missing, ref _missing, ref _missing, ref _FalsePointer, ref _missing, ref _missing,
                      ref _missing, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing, ref _missing);

                // Word is closed after saving and before conversion, so the saved file is no
                // longer held open by this instance.
                WORDAPP.Quit(ref _missing, ref _missing, ref _missing);
                // WORDAPP is cleared after Quit so that the finally block does not release the
                // application again. On this path only the document wrapper is released there.
                WORDAPP = null;

                // Conversion runs only when every step above succeeded. Any exception skips it and
                // is swallowed by the catch below.
                WordConvertToPdf(sPath);
            }
            catch (Exception ex)
            {

                // The exception is not reported. Only the message-box theme is set, so a failure
                // leaves no PDF and no message.
                RadMessageBox.SetThemeName("Office2007Silver");
            }
            finally
            {
                // Releases the RCWs held for the document and Word. Without this the WINWORD
                // process can stay alive after the form is done. WORDAPP is released only inside
                // this block, so if the document reference is null the application reference is
                // not released here.
                if (_objDocument != null)
                {
                    // FinalReleaseComObject drops the wrapper's COM reference count to zero at
                    // once, whereas ReleaseComObject lowers it by one per call.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_objDocument)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_objDocument);
                    _objDocument = null;
                    if (WORDAPP != null)
                    {
                        // This is reached only when an exception came before the Quit call, since
                        // WORDAPP is set to null right after it.
                        if (System.Runtime.InteropServices.Marshal.IsComObject(WORDAPP)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(WORDAPP);
                    }
                    WORDAPP = null;
                }
                // The two collect/wait passes run the finalizers of the remaining COM wrappers
                // (fields, ranges, shapes) created above, which releases Word's last references.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

        }

    }

}
