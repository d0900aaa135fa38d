/*
 * Exports one sheet of an Excel workbook to a one-page A4 PDF through Excel interop, then merges
 * the PDFs gathered in a numbered temp folder into one file under TempPro\CalculationSheetPro.
 * ConvertToPDF drives the flow: after the export it calls Add, which rebuilds listView1 from the
 * folder's PDF files, and then Merge, which reads listView1, so Add must run first. The fields
 * count, bSizingCalculation, SelectedFilePath_U, SelectedFilePath, sFiles and listView1 carry
 * state across these calls and across successive ConvertToPDF calls. LoadBrowsePathtoArray
 * separately fills listbrowseFile with the existing file paths typed into a text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using System.Reflection;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using PdfSharp.Pdf;
using PdfSharp;
using PdfSharp.Pdf.IO;
using Microsoft.Reporting.WinForms;
using Microsoft.Synchronization.Data.SqlServer;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data;

namespace AL.CPQ.Forms
{
    public partial class ProposalGeneration : RadForm
    {
        #region Convert to PDF
        private void ConvertToPDF(string FilePath, string SheetName, Microsoft.Office.Interop.Excel.Application excelApplication)
        {
            try
            {
                Type officeType = typeof(Microsoft.Office.Interop.Excel.Application);
                if (officeType != null)
                {
                    Excel.Workbook xlWorkBook = null;
                    Excel.Worksheet worksheet = null;
                    object misValue = System.Reflection.Missing.Value;
                    // The CalculationSheetExport folder is wiped and recreated on each call; a
                    // failed delete is ignored, and the folder is then created only if it is still
                    // missing.
                    string path = globalStartupPath + "\\TempPro2\\CalculationSheetExport";
                    if (Directory.Exists(path))
                    {
                        try
                        {
                            Directory.Delete(path, true);
                        }
                        catch (Exception)
                        { }
                    }
                    if (!Directory.Exists(path) && path != string.Empty)
                        Directory.CreateDirectory(path);
                    Excel.XlFixedFormatType fixedFormatType = Excel.XlFixedFormatType.xlTypePDF;
                    Excel.XlFixedFormatQuality fixedFormatQuality = Excel.XlFixedFormatQuality.xlQualityStandard;

                    bool openReadOnly = false; ;

                    bool fileOpenAccessReadOnly = true;
                    bool fileOpenAccessReadWrite = false;
                    // From and to are both 1, so only the first printed page of the sheet reaches
                    // the PDF.
                    object from = 1;//From page one.
                    object to = 1;//To First page
                    try
                    {
                        // The third argument opens the workbook read-only, and the finally block
                        // closes it with false, so the page setup changes below are never saved to
                        // the source file.
                        xlWorkBook = excelApplication.Workbooks.Open(FilePath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    
                    worksheet = (Excel.Worksheet)xlWorkBook.Worksheets[SheetName];

                    // The export below goes through Application.ActiveSheet, so the target sheet
                    // must be made active first.
                    if (worksheet.Application.ActiveSheet.Name != SheetName)
                        worksheet.Activate();

                    worksheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                    // Only cells A1:H63 are printed; anything outside that range is left out of
                    // the PDF.
                    worksheet.PageSetup.PrintArea = "A1:H63";
                    worksheet.PageSetup.RightMargin = 0;
                    worksheet.PageSetup.LeftMargin = 0;
                    worksheet.PageSetup.TopMargin = 0;
                    worksheet.PageSetup.BottomMargin = 0;
                    worksheet.PageSetup.HeaderMargin = 0;
                    worksheet.PageSetup.FooterMargin = 0;
                    worksheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                    worksheet.PageSetup.FitToPagesWide = 1;
                    worksheet.PageSetup.ScaleWithDocHeaderFooter = true;
                    worksheet.PageSetup.FitToPagesTall = 1;
                    worksheet.PageSetup.Zoom = 100;
                    var _con0 = worksheet.PageSetup.Pages.Count;
                    worksheet.PageSetup.Order = Excel.XlOrder.xlOverThenDown;
                    worksheet.PageSetup.CenterHorizontally = true;
                    worksheet.PageSetup.CenterVertically = true;
                    worksheet.Cells.ShrinkToFit = true;


                    // The workbook is opened again only when no workbook is held, so the finally
                    // block closes the workbook that carries the page setup; the export below
                    // goes through that workbook's active sheet.
                    if (xlWorkBook == null)
                        xlWorkBook = excelApplication.Workbooks.Open(FilePath, 0, true, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue);

                    // The "SIZING CALCULATION" sheet starts a new batch: count goes up, so with
                    // count 2 the PDFs go to CalculationSheetPro3, and that folder is deleted
                    // first if it exists.
                    if (bSizingCalculation && SheetName == "SIZING CALCULATION")
                    {
                        count = count + 1;
                    }
                    SelectedFilePath_U = string.Empty;
                    SelectedFilePath_U = globalStartupPath + "\\TempPro3\\CalculationSheetPro" + count;

                    if (bSizingCalculation && (SheetName == "SIZING CALCULATION") && Directory.Exists(SelectedFilePath_U))
                    {
                        Directory.Delete(SelectedFilePath_U, true);
                    }

                    if (!Directory.Exists(SelectedFilePath_U) && SelectedFilePath_U != string.Empty)
                        Directory.CreateDirectory(SelectedFilePath_U);

                    // The file name is built from the date, the long time string and the
                    // milliseconds, with colons turned into underscores, plus "__1". No extension
                    // is given, so Excel appends .pdf, which is why the check below tests
                    // SelectedFilePath_U + ".pdf".
                    SelectedFilePath_U = SelectedFilePath_U + @"\" + System.Convert.ToString((DateTime.Now.ToString("dd-MM-yyyy") + @"_" + DateTime.Now.ToLongTimeString() + DateTime.Now.Millisecond.ToString()).Replace(":", "_")) + "__" + "1";
                    if (xlWorkBook != null)
                    {
                        worksheet.Application.ActiveSheet.ExportAsFixedFormat(fixedFormatType, SelectedFilePath_U, fixedFormatQuality, fileOpenAccessReadOnly, fileOpenAccessReadWrite, from, to, openReadOnly, Type.Missing);
                    }
                    // While bSizingCalculation is true the merge is skipped, so the PDFs pile up
                    // in one folder. For example, "SIZING CALCULATION" exports into folder N
                    // without merging; then "SIZING CALCULATION 2" exports into the same folder,
                    // clears the flag, and both PDFs are merged.
                    if (bSizingCalculation && SheetName == "SIZING CALCULATION 2")
                    {
                        bSizingCalculation = false;
                    }
                    if (System.IO.File.Exists(SelectedFilePath_U + ".pdf") && !bSizingCalculation)
                        {
                        // Every file in the current batch folder is passed on, and Add keeps only
                        // the .pdf ones; parts are merged in the order GetFiles returns them.
                        sFiles = Directory.GetFiles(globalStartupPath + "\\TempPro3\\CalculationSheetPro" + count);
                        if (sFiles.Length > 0)
                        {
                            Add(sFiles);
                            SelectedFilePath = globalStartupPath + "\\TempPro\\CalculationSheetPro";
                            if (!Directory.Exists(SelectedFilePath) && SelectedFilePath != string.Empty)
                                Directory.CreateDirectory(SelectedFilePath);

                            // The merged PDF gets a fresh timestamped name; FileMode.Create would
                            // overwrite a file with the same name. The stream is disposed only
                            // after Merge has called Finish.
                            FileStream file = new FileStream(SelectedFilePath + @"\" + System.Convert.ToString((DateTime.Now.ToString("dd-MM-yyyy") + @"_" + DateTime.Now.ToLongTimeString() + DateTime.Now.Millisecond.ToString()).Replace(":", "_")) + "__" + "1" + ".pdf", FileMode.Create, FileAccess.Write);
                            Merge(file);
                            file.Dispose();
                        }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The excelApplication passed in is quit here, so the caller cannot reuse
                        // that instance after this call. The repeated Collect and
                        // WaitForPendingFinalizers calls release the COM wrappers so the Excel
                        // process can exit.
                        if (xlWorkBook != null)
                        {
                            xlWorkBook.Close(false, misValue, misValue);
                            xlWorkBook = null;                           
                        }
                        if (excelApplication != null)
                        {
                            excelApplication.Quit();
                            excelApplication = null;
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.GC.Collect();               
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();               
                System.GC.WaitForPendingFinalizers();
            }
        }        
        #endregion Convert to PDF

        #region Merge PDF
        /// <summary>
        /// Add replaces listView1 with a new ListView on each call, so only this call's files reach
        /// Merge. Files are kept by a case-insensitive .pdf extension check, and DoEvents keeps the
        /// UI message loop running while each part loads.
        /// </summary>
        private void Add(string[] files)
        {
            var P = new SPLPDFMerger.Project("");
            listView1 = new System.Windows.Forms.ListView();
            foreach (var file in files)
            {
                if (file.ToLower().EndsWith(".pdf"))
                {
                    SPLPDFMerger.ProjectPart pp;
                    {
                        Application.DoEvents();
                        pp = new SPLPDFMerger.ProjectPart();
                        pp.Load(file);
                        Application.DoEvents();
                        P.Parts.Add(pp);
                        listView1.Items.Add(pp.ListViewItem);
                        Application.DoEvents();
                        pp = null;
                    }
                }
            }
            P = null;
        }
        /// <summary>
        /// Merge walks listView1 in item order and expects each item's Tag to be a ProjectPart
        /// carrying a file path and a page selection. Each part goes to a PdfSplitterMerger that
        /// writes to output, and Finish runs after the last part.
        /// </summary>
        private void Merge(Stream output)
        {
            Application.DoEvents();
            var merger = new SPLPDFMerger.PdfSplitterMerger(output);
            Application.DoEvents();
            SPLPDFMerger.ProjectPart A;

            FileStream fs = null;
            foreach (System.Windows.Forms.ListViewItem item in listView1.Items)
            {
                listView1.Focus();
                item.Selected=true;
                Application.DoEvents();
                A = (SPLPDFMerger.ProjectPart)item.Tag;
                Application.DoEvents();
                // Each part file is opened only for the length of its merger.Add call and disposed
                // right after, so only one source stream is held open at a time.
                fs = System.IO.File.OpenRead(A.path);
                merger.Add(fs, A.Pages);
                fs.Dispose();
                A = null;
            }
            Application.DoEvents();
            merger.Finish();
            Application.DoEvents();
        }

        #endregion Merge PDF
        #region Load Browse path to array
        /// <summary>
        /// Resets listbrowseFile on each call and fills it only when node is true and the text box
        /// is not blank, so with node false the result is false. The text is split on newlines with
        /// empty entries dropped, and only paths of existing files are kept. Returns true when at
        /// least one path remains.
        /// </summary>
        private bool LoadBrowsePathtoArray(ref RadTextBox txtName, bool node = false)
        {
                try
                {
                    listbrowseFile = new List<string>();
                    if (node && txtName.Text.Trim() != "")
                    {
                        string paths = System.Convert.ToString(txtName.Text);
                        listbrowseFile = new List<string>(paths.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

                        for (int i = 0; i < listbrowseFile.Count; i++)
                        {
                            if (!System.IO.File.Exists(listbrowseFile[i].ToString()))
                            {
                                listbrowseFile.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                    if (listbrowseFile.Count > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception)
                {
                    // Any exception while reading or checking the paths gives false.
                    return false;
                }
            
        }
        #endregion

    }
}
