/*
 * Validates the proposal form's selections and attachments, then turns the attached files into one
 * bookmarked PDF. validation checks each checked tree node for a matching dropdown value or
 * attachment path, then checks that contact and comment data exists for the project, and returns 1
 * or 0. MergerlistFile converts Word and Excel entries in listbrowseFile to PDF through
 * WordAndExcelConvertToPdf and drops every entry that is not a usable PDF. It then appends all
 * pages to outputDocument under an outline. Both methods rely on form fields: listbrowseFile is
 * rewritten in place, and the Office COM objects are kept in fields only until the finally block
 * releases them.
 */
namespace AL.CPQ.Forms
{
    using BL.CPQ;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Microsoft.Office.Interop.Word;
    using BL;

    public partial class ProposalGeneration : RadForm
    {
        #region "Methods"

        /// <summary>
        /// Returns 1 when every check passes, or 0 after showing a message for the first failing
        /// group; later groups are not checked once one fails. Exceptions are rethrown to the
        /// caller.
        /// </summary>
        private int validation()
        {
            try
            {
                // Each commercial node that needs a dropdown fails when the node is checked but
                // its dropdown has no SelectedValue. Both the "Delivery Terms" and "Delivery"
                // nodes are tied to drpDelivery, so either one fails on that single empty
                // dropdown.
                if ((drpPaymenTerms.SelectedValue == null && radTreeCommercial.Nodes[0].Nodes["Payment Terms"].Checked)
                    || (drpPackingSpec.SelectedValue == null && radTreeCommercial.Nodes[0].Nodes["Packaging Spec"].Checked)
                    || (radTreeCommercial.Nodes[0].Nodes["Validity"].Checked && drpvalidity.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Progress Payments"].Checked && drpProgressPayments.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Delivery Terms"].Checked && drpDelivery.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Diagnostic Software Statement"].Checked && drpDiagnosticSoftwareStatement.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Cancellation Schedule"].Checked && drpCancellationSchedule.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Delivery"].Checked && drpDelivery.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Warranty"].Checked && drpWarranty.SelectedValue == null)
                    || (radTreeCommercial.Nodes[0].Nodes["Freight Terms"].Checked && drpFreightTerms.SelectedValue == null)
                    ||
                    (radTreeCommercial.Nodes[0].Nodes["Other(For EditableText)"].Checked && drpothereditabletext.SelectedValue == null)
                    )
                {
                    // Only the first message shown wins: the method returns at once, so a form
                    // with both a missing dropdown and a missing attachment reports only the
                    // dropdown.
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Please select an option from dropdown or uncheck the corresponding Checkbox.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return 0;
                }

                // Checks the attachment text boxes across the commercial, supporting-docs,
                // technical and quality trees. Only an exactly empty string fails, so a box
                // holding just spaces passes. "Procedures" and "Other(For Attachment)" occur in
                // more than one tree and are mapped to different text boxes.
                if ((radTreeCommercial.Nodes[0].Nodes["Commercial Exceptions"].Checked && txtcommercialException.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Approved Vendors"].Checked && txtApprovedVendors.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Pricing Summary"].Checked && txtPricingSummary.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Field Service Rates/Training"].Checked && txtfieldservicerates.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Escalations/Surcharge"].Checked && txtEscalationsSurchrge.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Performance Bonds/Warranty"].Checked && txtPerformancebondsWarranty.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Freight Cost"].Checked && txtFrieghtCost.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Liquidated Damages"].Checked && txtLiquidatedDamages.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Lot/Partial"].Checked && txtLotPartial.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Recommended Spares"].Checked && txtRecommendedSpares.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Currency"].Checked && txtCurrency.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Governing Document"].Checked && txtGoverningdocuments.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["List of Exceptions"].Checked && txtListofExceptions.Text == "")
                  || (radTreeCommercial.Nodes[0].Nodes["Customer Redlined T&C"].Checked && txtRedlines.Text == "")
                  || (RtreeviewSupportingDocs.Nodes[0].Nodes["Org Chart"].Checked && txtorgchart.Text == "")
                  || (RtreeviewSupportingDocs.Nodes[0].Nodes["Factory and Product Certifications"].Checked && txtfactoryandproductcertifications.Text == "")
                  || (RtreeviewSupportingDocs.Nodes[0].Nodes["Shop Loading"].Checked && txtShoploading.Text == "")
                  || (RtreeviewSupportingDocs.Nodes[0].Nodes["Experience List"].Checked && txtExperiencelist.Text == "")
                  || (RtreeviewSupportingDocs.Nodes[0].Nodes["Factory Shutdown Schedule"].Checked && txtFactoryshutdownSchedule.Text == "")
                   || (RtreeviewSupportingDocs.Nodes[0].Nodes["Reference List"].Checked && txtReferencelist.Text == "")
                    || (RtreeviewSupportingDocs.Nodes[0].Nodes["Customer Forms"].Checked && txtCustomerforms.Text == "")
                     || (RtreeviewSupportingDocs.Nodes[0].Nodes["Other(For Attachment)"].Checked && txtOtherSupportingdocs.Text == "")
                      || (RtreeviewSupportingDocs.Nodes[0].Nodes["Technical Bulletins"].Checked && txttechnicalbulletins.Text == "")

                 || (Rtreeviewtechnical.Nodes[0].Nodes["Procedures"].Checked && txtProcedures.Text == "")
                   || (Rtreeviewtechnical.Nodes[0].Nodes["Exceptions & Clarifications"].Checked && txtExceptionsClarifications.Text == "")
                    || (Rtreeviewtechnical.Nodes[0].Nodes["Reference to Customer Specs"].Checked && txtReferencesCustomerSpecs.Text == "")
                     || (Rtreeviewtechnical.Nodes[0].Nodes["Final Docs "].Checked && txtFinalDocs.Text == "")
                      || (Rtreeviewtechnical.Nodes[0].Nodes["Other(For Attachment)"].Checked && txtotherattchment.Text == "")

                   || (RtreeviewQuality.Nodes[0].Nodes["Paint"].Checked && txtPaint.Text == "")
                   || (RtreeviewQuality.Nodes[0].Nodes["Procedures"].Checked && txtProcedureQuality.Text == "")
                   || (RtreeviewQuality.Nodes[0].Nodes["Certifications"].Checked && txtCertifications.Text == "")
                    )
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show("Please select the attachment for this entity.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return 0;
                }

                // The tag-wise comment table is fetched even when chkTagwiseComments is unchecked;
                // it only matters when the box is checked and the table has no rows.
                DataTable dtTag = CommonBL.GetproposalTagWiseComment(projectID, 0);
                if (chkTagwiseComments.Checked && dtTag.Rows.Count == 0)
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show(string.Format("Data is not provided for {0}.", "Tagwise Comments"), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return 0;
                }

                // Inside and outside sales contacts come from the same result, split by the
                // INSIDEOUTSIDE column (0 = inside, 1 = outside).
                DataTable dtInSaleMaster = CommonBL.GetproposalInsidesale(projectID, 0);
                DataTable dtIn = new DataTable();
                if (dtInSaleMaster.Rows.Count > 0)
                {
                    try
                    {
                        // CopyToDataTable throws when Select matches no rows. The empty catch then
                        // leaves dtIn with zero rows, which the check below reports as missing
                        // data. ToTable(true, ...) keeps only distinct Name/Email Id/Phone No
                        // combinations, so duplicate contacts count once.
                        dtIn = dtInSaleMaster.Select("INSIDEOUTSIDE= 0").CopyToDataTable().DefaultView.ToTable(true, "Name", "Email Id", "Phone No");
                    }
                    catch (Exception) { }
                }
                // Inside sales is gated by a tree node, while outside sales below is gated by the
                // chkOutsideSalesContacts checkbox.
                if (radTreeCommercial.Nodes[0].Nodes["Inside Sales Contacts"].Checked)
                {
                    if (dtIn.Rows.Count == 0)
                    {
                        RadMessageBox.SetThemeName("Office2007Silver");
                        RadMessageBox.Show(string.Format("Data is not provided for {0}.", "Inside Sales Contacts"), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return 0;
                    }
                }

                DataTable dtOutsaleMaster = new DataTable();

                // The same query is run again with the same arguments, and its rows are filtered
                // on INSIDEOUTSIDE = 1 instead.
                dtOutsaleMaster = CommonBL.GetproposalInsidesale(projectID, 0);

                DataTable dtOut = new DataTable();


                if (dtOutsaleMaster.Rows.Count > 0)
                {
                    try
                    {
                        // As with the inside contacts, having no outside rows makes
                        // CopyToDataTable throw, and dtOut stays empty.
                        dtOut = dtOutsaleMaster.Select("INSIDEOUTSIDE= 1").CopyToDataTable().DefaultView.ToTable(true, "Name", "Email Id", "Phone No");
                    }
                    catch (Exception) { }
                }

                if (chkOutsideSalesContacts.Checked)
                {
                    if (dtOut.Rows.Count == 0)
                    {
                        RadMessageBox.SetThemeName("Office2007Silver");
                        RadMessageBox.Show(string.Format("Data is not provided for {0}.", "Outside Sales Contacts"), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return 0;
                    }

                }
                DataTable dtOrderHandlingComments = CommonBL.GetOrderHandlingComments(projectGUID, 0);

                // Fails only when at least one row exists and its first cell is empty or null.
                // With zero rows the condition is false, so a checked box still passes.
                if (chkorderhandlingcomment.Checked && dtOrderHandlingComments.Rows.Count > 0 && string.IsNullOrEmpty(dtOrderHandlingComments.Rows[0][0].ToString()))
                {
                    RadMessageBox.SetThemeName("Office2007Silver");
                    RadMessageBox.Show(string.Format("Data is not provided for {0}.", "Order Handling Comments"), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return 0;

                }
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Converts, filters and merges listbrowseFile into outputDocument, with a top-level
        /// outline titled text and one child outline per file. It does nothing when the list is
        /// empty or when every entry is removed by the filter. Any exception is swallowed, so pages
        /// already added stay in outputDocument.
        /// </summary>
        private void MergerlistFile(string text)
        {
            try
            {
                if (listbrowseFile.Count > 0)
                {
                    // The create, delete and create sequence below leaves TempPrint existing and
                    // empty on every call, whether or not it existed before.
                    string MergeFile = globalStartupPath;
                    string targetFolder = "";
                    targetFolder = MergeFile + "\\TempPrint";

                    if (!Directory.Exists(targetFolder) && targetFolder != string.Empty)
                    {
                        //Create Folder
                        Directory.CreateDirectory(targetFolder);
                    }
                    if (Directory.Exists(targetFolder))
                    {
                        // Delete Folder
                        Directory.Delete(targetFolder, true);
                    }
                    // Again Create Folder
                    Directory.CreateDirectory(targetFolder);

                    // Each Word or Excel entry is replaced in listbrowseFile with the path of its
                    // converted PDF. An entry whose conversion fails keeps its original extension,
                    // so the next loop removes it.
                    for (int index = 0; index < listbrowseFile.Count; index++)
                    {
                        //Convert Word and Excel Document To Pdf
                        WordAndExcelConvertToPdf(Convert.ToString(listbrowseFile[index]), index);
                    }

                    //Unsupport file delete
                    for (int index = 0; index < listbrowseFile.Count; index++)
                    {
                        // The extension is read before any removal, so one entry is never tested
                        // twice in the same pass.
                        string fileExt = Path.GetExtension(listbrowseFile[index]).ToUpper();
                        //Pdf File Extension Check
                        if (fileExt != ".PDF")
                        {
                            // After RemoveAt the next entry shifts into this slot. The index--
                            // makes the loop's increment land on that same slot, so no entry is
                            // skipped.
                            listbrowseFile.RemoveAt(index);
                            index--;
                        }
                        if (fileExt == ".PDF")
                        {
                            // PDFs that CheckPdfFileIsSupport rejects are removed the same way.
                            bool checkPdfResult = CheckPdfFileIsSupport(listbrowseFile[index].ToString());
                            if (!checkPdfResult)
                            {
                                listbrowseFile.RemoveAt(index);
                                index--;
                            }
                        }

                    }
                    // If no usable PDFs remain, nothing is added to outputDocument and no outline
                    // is created.
                    if (listbrowseFile.Count == 0)
                    {
                        return;
                    }
                    // Check Pdf File Open
                    if (File.Exists(listbrowseFile[0].ToString()))
                    {
                        // The first file is opened in Import mode, which PdfSharp needs so its
                        // pages can be copied into another document.
                        inputDocument = PdfReader.Open(listbrowseFile[0], PdfDocumentOpenMode.Import);
                    }
                    // Read First Pdf File Page
                    page = inputDocument.Pages[0];
                    // Get Page Count
                    count = inputDocument.PageCount;

                    // The first file's first page is added here, before the loop, so the parent
                    // outline has a page to point at. The loop skips re-adding it through the
                    // fileCount != 0 guard.
                    page = outputDocument.AddPage(page);
                    //Insert Outline Text 
                    outline = outputDocument.Outlines.Add(text, page, true, PdfOutlineStyle.Bold, XColors.Black);

                    //Multiple File Merge Pdf
                    for (int fileCount = 0; fileCount < listbrowseFile.Count; fileCount++)
                    {
                        string stripfile = Path.GetFileNameWithoutExtension(listbrowseFile[fileCount]);

                        // Create an array to store outlines which will be used to make bookmarks that lead to each inserted document
                        PdfOutline[] destOutlines = new PdfOutline[listbrowseFile.Count];
                        // Example: with X.pdf (3 pages) and Y.pdf (2 pages), the output gets X p1,
                        // X p2, X p3, Y p1 and Y p2. Child outlines "X" and "Y" point at X p1 and
                        // Y p1.
                        PdfDocument fileDocument = PdfReader.Open(listbrowseFile[fileCount], PdfDocumentOpenMode.Import);
                        int pageCount = fileDocument.PageCount;
                        // Set page
                        if (fileCount != 0)
                        {
                            // Read Pdf File First page 
                            page = fileDocument.Pages[0];
                            // Added Output File
                            page = outputDocument.AddPage(page);
                        }

                        // page holds the first page of the current file in the output: for file 0
                        // the page added before the loop, otherwise the page just added above.
                        // That makes each child bookmark open at the start of its file.
                        destOutlines[fileCount] = outline.Outlines.Add(stripfile, page, true);
                        // Loop Other Pages
                        for (int index = 1; index < pageCount; index++)
                        {
                            // Read other Pdf File Page
                            page = fileDocument.Pages[index];

                            // File Remaining Page Added File
                            outputDocument.AddPage(page);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On failure only the message theme is set; no message is shown and the method
                // just returns.
                RadMessageBox.SetThemeName("Office2007Silver");
            }
        }

        /// <summary>
        /// Converts one Word (.DOC/.DOCX) or Excel (.XLS/.XLSX) file into a PDF in the hidden
        /// TempProposal folder and writes the new path back into listbrowseFile[Count]. Count must
        /// be the file's index in that list. PDFs and other types are left unchanged. Errors are
        /// swallowed, and the finally block always closes and releases any Word or Excel COM
        /// objects it opened.
        /// </summary>
        private void WordAndExcelConvertToPdf(string FilePath, int Count)
        {
            string fileExt = null;
            try
            {
                string targetFile;
                // A call with Count 0 starts a new batch: the duplicate-name counter and the name
                // list are reset, so callers must convert index 0 first.
                if (Count == 0)
                {
                    SameFileCount = 1;
                    ListFilename.Clear();
                }
                //Word and Excel Document Extension Open
                fileExt = Path.GetExtension(FilePath).ToUpper();
                // TempProposal is created hidden on first use and reused afterwards, so an output
                // with the same name replaces or collides with an earlier one.
                string path = globalStartupPath + "\\" + "TempProposal";

                if (!Directory.Exists(path))
                {
                    DirectoryInfo di = Directory.CreateDirectory(path);
                    di.Attributes = FileAttributes.Directory | FileAttributes.Hidden;
                }
                // New Word File Pdf
                targetFile = path + "\\" + Path.GetFileNameWithoutExtension(FilePath).ToUpper();
                // Example: for a.docx, b.xlsx and c.docx, ListFilename is still empty when index 0
                // is checked, so a gives TempProposal\A. After that every name is in the list, so
                // b gives B(1) and c gives C(2).
                if (listbrowseFile.Count > 0)
                {
                    if (fileExt != ".PDF")
                    {

                        if (ListFilename.Contains(Path.GetFileNameWithoutExtension(FilePath.ToString().ToUpper())))
                        {


                            targetFile = targetFile + "(" + SameFileCount + ")";
                            SameFileCount++;
                        }
                    }
                    // The list is filled only on the first call, from the original paths, so later
                    // calls match against the starting names even after entries have been
                    // replaced.
                    if (Count == 0)
                    {
                        for (int i = 0; listbrowseFile.Count > i; i++)
                        {
                            ListFilename.Add(Path.GetFileNameWithoutExtension(listbrowseFile[i].ToString().ToUpper()));
                        }
                    }

                }


                object oMissing;

                // Word opens the file with Documents.Add, which creates a new document based on
                // the file rather than opening the file itself. That document is exported as PDF
                // without bookmarks.
                if (fileExt == ".DOCX" || fileExt == ".DOC")
                {
                    // Word Application Creates
                    appWord = new Microsoft.Office.Interop.Word.Application();
                    // Add Word Document
                    Microsoft.Office.Interop.Word.Documents docs = appWord.Documents;
                    // Open Word Documents
                    wordDocument = docs.Add(FilePath, Missing.Value, Missing.Value, Missing.Value);
                    oMissing = Missing.Value;
                    // Save Word Pdf
                    wordDocument.ExportAsFixedFormat(targetFile, Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF, false,
                        Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint, Microsoft.Office.Interop.Word.WdExportRange.wdExportAllDocument, 1, 1,
                        Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent, false, true, Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks, true, true,
                        false, ref oMissing);
                    // The list entry becomes the .PDF path so MergerlistFile's extension filter
                    // keeps it.
                    listbrowseFile[Count] = targetFile + ".PDF";
                }
                else if (fileExt == ".XLSX" || fileExt == ".XLS")
                {
                    // Only the active worksheet is switched to landscape before the workbook is
                    // exported as a standard-quality PDF.
                    oMissing = System.Type.Missing;
                    application = new Microsoft.Office.Interop.Excel.Application();

                    // Excel  File Open
                    workBook = application.Workbooks.Add(FilePath);
                    // Set Excel Page Landscape
                    ((Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet).PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                    //Save To PDF File
                    workBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, targetFile, Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard, true, false, oMissing, oMissing, oMissing, oMissing);
                    // As with Word, the entry now points at the exported PDF.
                    listbrowseFile[Count] = targetFile + ".PDF";
                }
            }
            catch (Exception)
            { }
            finally
            {
                // Cleanup is chosen by fileExt. If GetExtension throws before fileExt is set, it
                // stays null and nothing is released here.
                if (fileExt == ".DOCX" || fileExt == ".DOC")
                {
                    // Word File Close
                    if (wordDocument != null)
                    {
                        // The document is closed without saving, and its COM reference is fully
                        // released before the Word application quits. The field is then nulled so
                        // the next call starts clean.
                        wordDocument.Close(WdSaveOptions.wdDoNotSaveChanges);
                        if (Marshal.IsComObject(wordDocument)) Marshal.FinalReleaseComObject(wordDocument);
                        wordDocument = null;
                    }

                    if (appWord != null)
                    {
                        appWord.Quit(WdSaveOptions.wdDoNotSaveChanges, Type.Missing, Type.Missing);
                        if (Marshal.IsComObject(appWord)) Marshal.FinalReleaseComObject(appWord);
                        appWord = null;
                    }
                }
                else if (fileExt == ".XLSX" || fileExt == ".XLS")
                {
                    // Excel File Close
                    if (workBook != null)
                    {
                        // The workbook is closed without saving and released before the Excel
                        // application quits, the same order used for Word.
                        workBook.Close(false, Type.Missing, Type.Missing);
                        if (Marshal.IsComObject(workBook)) Marshal.FinalReleaseComObject(workBook);
                        workBook = null;
                    }

                    if (application != null)
                    {
                        application.Quit();
                        if (Marshal.IsComObject(application)) Marshal.FinalReleaseComObject(application);
                        application = null;
                    }
                }
                // The collect and wait pairs that follow run after every call, including for PDFs
                // and failed conversions.
                fileExt = null;

                // The GC Collection has to be called twice in order to have all resources disposed
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion
    }
}
