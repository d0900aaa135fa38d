/*
 * Lets the user pick which reports to print for an item, and produces the files. A check list
 * sorts report entries into Select All, Excel, PDF and DWG groups, and its check handler keeps the
 * Select All entry in step with the others. ConvertToPDF drives Excel through COM to export one
 * worksheet as a single A4 PDF page under the Docs folder of SelectedFilePath, then opens it.
 * SpecDocumentValidation asks whether existing pdf or Excel output may be replaced, and keeps the
 * ReplaceAll and Cancel fields across calls so that one answer can cover a batch.
 * MergeWithPDFSHarp joins PDF files into one.
 */
using AL.Common;
using AL.Common.DraviNo;
using BL;
using Microsoft.Office.Interop.Excel;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public partial class PrintForm : ModalForm
    {
        /// <summary>
        ///  Save spec sheet to pdf format
        /// </summary>
        private string ConvertToPDF(string FilePath, string Filename, string SheetName, Microsoft.Office.Interop.Excel.Application excelApplication)
        {
            // A caller may pass its own Excel instance or null. Either way the finally block below
            // quits it, so a passed instance can't be used again after this call.
            if (excelApplication == null)
            {
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
            }
            string pdfFilePath = string.Empty;
            try
            {
                Type officeType = typeof(Microsoft.Office.Interop.Excel.Application);
                if (officeType != null)
                {
                    Microsoft.Office.Interop.Excel.Workbook xlWorkBook = null;
                    Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = null;
                    object misValue = System.Reflection.Missing.Value;
                    string workbookPath = FilePath;


                    // The sheet name picks the file suffix. For example, SelectedFilePath
                    // "C:\Jobs", Filename "V101" and sheet "SIZING CALCULATION 2" give
                    // "C:\Jobs\Docs\V101_2", and the method returns "C:\Jobs\Docs\V101_2.pdf".
                    // Only SheetName is trimmed for the comparison.
                    if (SheetName.Trim() == "SIZING CALCULATION 2")
                    {
                        pdfFilePath = this.SelectedFilePath + "\\Docs\\" + Filename + "_2";
                    }
                    else
                    {
                        pdfFilePath = this.SelectedFilePath + "\\Docs\\" + Filename + "_1";
                    }

                    // Export settings for ExportAsFixedFormat. Because ignorePrintAreas is false,
                    // the print area set below limits what is exported.
                    XlFixedFormatType fileFormat = XlFixedFormatType.xlTypePDF;
                    XlFixedFormatQuality xlFixedQuality = XlFixedFormatQuality.xlQualityStandard;
                    bool ignorePrintAreas = false;
                    bool openAfterPublish = false;
                    bool includeDocProperties = true;
                    // These two values go in the From and To positions of ExportAsFixedFormat at
                    // the export call, so the export covers page 1 through page 1.
                    object workSheetNoPageWide = 1;
                    object workSheetNoPageHigh = 1;
                    try
                    {
                        //open the file which needs to be converted  
                        xlWorkBook = excelApplication.Workbooks.Open(workbookPath, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                        //Move the pointer for the selected sheet in if yes than save as the PDF Foramte  
                        xlWorkSheet = xlWorkBook.Worksheets[SheetName];

                        // The export below is called on Application.ActiveSheet, not on
                        // xlWorkSheet, so the requested sheet must be made active first or a
                        // different sheet would be exported.
                        if ((xlWorkSheet.Application.ActiveSheet.Name != SheetName))
                        {
                            //make the worksheet active  
                            xlWorkSheet.Activate();
                        }

                        // Only the cell range A1:H63 is printed, on A4 with every margin set to
                        // zero.
                        xlWorkSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;
                        xlWorkSheet.PageSetup.PrintArea = "A1:H63";
                        xlWorkSheet.PageSetup.RightMargin = 0.0;
                        xlWorkSheet.PageSetup.LeftMargin = 0.0;
                        xlWorkSheet.PageSetup.TopMargin = 0.0;
                        xlWorkSheet.PageSetup.BottomMargin = 0.0;
                        xlWorkSheet.PageSetup.HeaderMargin = 0.0;
                        xlWorkSheet.PageSetup.FooterMargin = 0.0;

                        xlWorkSheet.PageSetup.Orientation = XlPageOrientation.xlPortrait;
                        xlWorkSheet.PageSetup.FitToPagesWide = 1;
                        // FitToPagesWide and FitToPagesTall of 1 squeeze the print area onto a
                        // single A4 page; Zoom is set to false after them so that Excel keeps this
                        // fitting, and the export below still asks for one page wide and one high.
                        xlWorkSheet.PageSetup.ScaleWithDocHeaderFooter = true;
                        xlWorkSheet.PageSetup.FitToPagesTall = 1;
                        xlWorkSheet.PageSetup.Zoom = false;


                        int totalPages = xlWorkSheet.PageSetup.Pages.Count; // Count of Number of pages required to print
                        // Centring places the fitted print area in the middle of the zero-margin
                        // page.
                        xlWorkSheet.PageSetup.Order = XlOrder.xlOverThenDown;
                        xlWorkSheet.PageSetup.CenterHorizontally = true;
                        xlWorkSheet.PageSetup.CenterVertically = true;
                        // Shrinks text to fit its cells over the whole sheet. This changes only
                        // the open read-only copy.
                        xlWorkSheet.Cells.ShrinkToFit = true;





                        if (xlWorkBook != null)
                        {
                            // The path has no extension here, and the returned path appends ".pdf"
                            // to it.
                            xlWorkSheet.Application.ActiveSheet.ExportAsFixedFormat(fileFormat, pdfFilePath, xlFixedQuality, includeDocProperties, ignorePrintAreas, workSheetNoPageWide, workSheetNoPageHigh, openAfterPublish, misValue);

                        }
                        if (File.Exists(pdfFilePath))
                        {
                            System.Diagnostics.Process.Start(pdfFilePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the workbook is saved and closed, Excel is quit, and their
                        // COM references are released before the exception is thrown again. The
                        // finally block still runs after this.
                        string details = String.Format("The file cannot be opened on your system.\nError message: {0}", ex.Message);
                        xlWorkBook.Save();
                        xlWorkBook.Close(Missing.Value, Missing.Value, Missing.Value);
                        excelApplication.Quit();
                        if (Marshal.IsComObject(xlWorkBook)) Marshal.ReleaseComObject(xlWorkBook); //release unmanaged object references  
                        if (Marshal.IsComObject(excelApplication)) Marshal.ReleaseComObject(excelApplication);
                        if (Marshal.IsComObject(xlWorkBook)) Marshal.ReleaseComObject(xlWorkBook);
                        throw ex;
                    }
                    finally
                    {
                        // Closing without saving keeps the source file unchanged. Quitting Excel
                        // ends the instance whether it was passed in or created above.
                        if (xlWorkBook != null)
                        {
                            //close the workbook  
                            ((Microsoft.Office.Interop.Excel._Workbook)xlWorkBook).Close(false, misValue, misValue);
                            xlWorkBook = null;
                        }
                        if (excelApplication != null)
                        {
                            //quit the excelApplication  
                            excelApplication.Quit();

                            excelApplication = null;
                        }
                        // Collecting twice, each time waiting for finalizers, lets the runtime
                        // callable wrappers of the Excel COM objects be finalized, so their
                        // references to Excel are released.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        // Removes any file named like the output path with ".xlsx" added.
                        if (File.Exists(pdfFilePath + ".xlsx"))
                            File.Delete(pdfFilePath + ".xlsx");
                    }
                }
            }
            catch (Exception ex)
            {
                string details = String.Format("The file cannot be opened on your system.\nError message: {0}", ex.Message);
                // Rethrows with the original stack trace; the details string is not passed on.
                throw;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            // Reached only when no exception escaped, so the caller always gets a path ending in
            // ".pdf".
            return pdfFilePath + ".pdf";
        }

        /// <summary>
        /// Item 9 is "Select All". Checking it turns on items 0, 5, 6 and 10 to 14, and unchecking
        /// it turns the same items off; items 7 and 8 are never touched. The handler detaches
        /// itself while it changes check states, because each change would otherwise raise this
        /// event again and re-enter the handler.
        /// </summary>
        private void radLVPrintReport_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            try
            {
                // Items are matched by text here but by index below, so the list order set in
                // InitializeComponent must stay as it is.
                if (e.Item.Text == "Select All")
                {
                    if (radLVPrintReport.Items[9].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        // SelectAll is set only when the box is checked; this handler never sets
                        // it back to false.
                        SelectAll = true;
                        radLVPrintReport.ItemCheckedChanged -= new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
                        radLVPrintReport.Items[0].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[5].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[6].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[10].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[11].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[12].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[13].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.Items[14].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        radLVPrintReport.ItemCheckedChanged += new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
                    }
                    else if (radLVPrintReport.Items[9].CheckState == Telerik.WinControls.Enumerations.ToggleState.Off)
                    {
                        radLVPrintReport.ItemCheckedChanged -= new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
                        radLVPrintReport.Items[0].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[5].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[6].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[10].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[11].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[12].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[13].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.Items[14].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        radLVPrintReport.ItemCheckedChanged += new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
                    }
                }
                else
                {

                    // When any other item is toggled, Select All is cleared first, then checked
                    // again only if items 0, 5, 6, 10, 13 and 14 are all on. For example,
                    // unchecking item 11 still leaves Select All checked when those six are on.
                    radLVPrintReport.ItemCheckedChanged -= new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
                    radLVPrintReport.Items[9].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    if (radLVPrintReport.Items[0].CheckState == Telerik.WinControls.Enumerations.ToggleState.On && radLVPrintReport.Items[6].CheckState == Telerik.WinControls.Enumerations.ToggleState.On && radLVPrintReport.Items[5].CheckState == Telerik.WinControls.Enumerations.ToggleState.On && radLVPrintReport.Items[13].CheckState == Telerik.WinControls.Enumerations.ToggleState.On && radLVPrintReport.Items[14].CheckState == Telerik.WinControls.Enumerations.ToggleState.On && radLVPrintReport.Items[10].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        radLVPrintReport.Items[9].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }
                    radLVPrintReport.ItemCheckedChanged += new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sets up grouping by item index. Groups are added in the order Select All, Excel, PDF,
        /// DWG, which fixes how they are shown, while their objects are created in a different
        /// order.
        /// </summary>
        private void PrintForm_Load(object sender, EventArgs e)
        {
            try
            {
                radLVPrintReport.EnableCustomGrouping = true;
                radLVPrintReport.ShowGroups = true;
                var group1 = new ListViewDataItemGroup("Select All");
                var group2 = new ListViewDataItemGroup("PDF");
                var group3 = new ListViewDataItemGroup("Excel");
                var group4 = new ListViewDataItemGroup("DWG");


                this.radLVPrintReport.Groups.Add(group1);
                this.radLVPrintReport.Groups.Add(group3);
                this.radLVPrintReport.Groups.Add(group2);
                this.radLVPrintReport.Groups.Add(group4);

                for (int i = 0; i < radLVPrintReport.Items.Count; i++)
                {
                    ListViewDataItem item = radLVPrintReport.Items[i];



                    var itemMA = item.Text.ToString();
                    // Mapping: 9 goes to Select All; 6, 7 and 10 to Excel; 0, 5, 8, 11, 12 and 13
                    // to PDF; 14 to DWG. Items 1 to 4 get no group here.
                    if (i == 9) { item.Group = group1; }


                    if (i == 6 || i == 7 || i == 10) { item.Group = group3; }

                    if (i == 5 || i == 0 || i == 8 || i == 11 || i == 12 || i == 13) { item.Group = group2; }

                    if (i == 14) { item.Group = group4; }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns "" when neither a pdf nor an xls/xlsx file with this name exists. Otherwise it
        /// returns the dialog answer, or "Cancel" once Cancel is set. When both files exist, the
        /// Excel check runs second, so its answer is the one returned.
        /// </summary>
        private string SpecDocumentValidation(string Filename, string SelectedFilePath, string ItemNo, string Reporttype = "")
        {
            string mssgBOX = "";

            string Result = "";
            if (File.Exists(SelectedFilePath + @"\" + Filename + @".pdf"))
            {
                if (Reporttype != "")
                {
                    mssgBOX = CommonShared.Translate("The " + Reporttype + "(pdf) for " + ItemNo + " is already present do you want to override?");
                }
                else
                {
                    mssgBOX = CommonShared.Translate("The SpecSheet(pdf) for " + ItemNo + " is already present do you want to override?");
                }


                // The ReplaceAll and Cancel fields carry over between calls. Once either is set,
                // the dialog is no longer shown for later files.
                CustomMessageBox mb = new CustomMessageBox(mssgBOX, "Yes", "No", "Yes,replace all", "Cancel");
                if (ReplaceAll == false && Cancel == false)
                {
                    mb.ShowDialog();
                }

                if (mb.DialogueResult != "" || Cancel == true)
                {
                    Result = mb.DialogueResult;
                    if (Cancel == true)
                    {
                        Result = "Cancel";
                    }
                    if (mb.DialogueResult == "Yes")
                    {
                        // Only a plain "Yes" deletes the existing pdf here. "Yes,replace all" just
                        // sets ReplaceAll, and "No" changes nothing.
                        File.Delete(SelectedFilePath + @"\" + Filename + @".pdf");

                    }
                    else if (mb.DialogueResult == "No")
                    {

                    }
                    else if (mb.DialogueResult.Contains("Yes,replace all"))
                    {
                        ReplaceAll = true;
                    }
                    else if (mb.DialogueResult == "Cancel")
                    {
                        Cancel = true;
                    }
                }
            }
            // Either an .xlsx or an .xls file triggers the same question. No file is deleted in
            // this branch for any answer.
            if (File.Exists(SelectedFilePath + @"\" + Filename + @".xlsx") || File.Exists(SelectedFilePath + @"\" + Filename + @".xls"))
            {
                if (Reporttype != "")
                {
                    mssgBOX = CommonShared.Translate("The " + Reporttype + "(xls) for " + ItemNo + " is already present do you want to override?");
                }
                else
                {
                    mssgBOX = CommonShared.Translate("The SpecSheet(xls) for " + ItemNo + "  is already present do you want to override?");
                }

                CustomMessageBox mb = new CustomMessageBox(mssgBOX, "Yes", "No", "Yes,replace all", "Cancel");
                if (ReplaceAll == false && Cancel == false)
                {
                    mb.ShowDialog();
                }

                if (mb.DialogueResult != "" || Cancel == true)
                {
                    Result = mb.DialogueResult;
                    if (Cancel == true)
                    {
                        Result = "Cancel";
                    }
                    if (mb.DialogueResult == "Yes")
                    {


                    }
                    else if (mb.DialogueResult == "No")
                    {

                    }
                    else if (mb.DialogueResult.Contains("Yes,replace all"))
                    {
                        ReplaceAll = true;


                    }
                    else if (mb.DialogueResult == "Cancel")
                    {
                        Cancel = true;
                    }
                }


            }
            return Result;
        }

        /// <summary>
        /// Opening with FileShare.None succeeds only if no other handle has the file open. Any
        /// IOException, including a missing file, counts as locked, while other exception types,
        /// such as an access error, pass to the caller.
        /// </summary>
        public static bool IsFileLocked(string file)
        {
            try
            {
                using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            //file is not locked
            return false;
        }
        /// <summary>
        /// Pages are appended in the order of sFiles. Entries that are null or whose path lacks the
        /// lowercase text "pdf" anywhere are skipped. The output file is created, or overwritten,
        /// with FileMode.Create.
        /// </summary>
        private void MergeWithPDFSHarp(string[] sFiles, string outputpath)
        {
            PdfDocument outPdf = new PdfDocument();
            for (int i = 0; i < sFiles.Length; i++)
            {
                if (sFiles[i] != null && sFiles[i].ToString().Contains("pdf"))
                {
                    // PDFsharp only allows pages from a document opened in Import mode to be added
                    // to another document.
                    var fileInput = PdfReader.Open(sFiles[i], PdfDocumentOpenMode.Import);
                    CopyPages(fileInput, outPdf);
                }


            }
            FileStream fsSave = new FileStream(outputpath, FileMode.Create, FileAccess.Write);

            outPdf.Save(fsSave);

            fsSave.Dispose();
        }
        /// <summary>
        /// Adds every page of the source to the target, keeping their order.
        /// </summary>
        void CopyPages(PdfDocument from, PdfDocument to)
        {
            for (int i = 0; i < from.PageCount; i++)
            {
                to.AddPage(from.Pages[i]);
            }
        }

        /// <summary>
        /// Disposes designer-created components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the check list with 15 entries whose positions are the indexes used by the load
        /// and check handlers. Entries 1 to 4 are disabled and entry 5 is hidden, yet Select All
        /// still changes entry 5. Both buttons take their caption from a StringCode, and the list's
        /// check event and the form's Load and FormClosing events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem1 = new Telerik.WinControls.UI.ListViewDataItem("Specification Sheet");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem2 = new Telerik.WinControls.UI.ListViewDataItem("Detail Information");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem3 = new Telerik.WinControls.UI.ListViewDataItem("Design Data");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem4 = new Telerik.WinControls.UI.ListViewDataItem("Cavitation Details");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem5 = new Telerik.WinControls.UI.ListViewDataItem("Noise Details");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem6 = new Telerik.WinControls.UI.ListViewDataItem("Drawing");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem7 = new Telerik.WinControls.UI.ListViewDataItem("Specification Sheet");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem8 = new Telerik.WinControls.UI.ListViewDataItem("Tag Description");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem9 = new Telerik.WinControls.UI.ListViewDataItem("Tag Description");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem10 = new Telerik.WinControls.UI.ListViewDataItem("Select All");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem11 = new Telerik.WinControls.UI.ListViewDataItem("Calculation Sheet & Flow Curve");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem12 = new Telerik.WinControls.UI.ListViewDataItem("Calculation Sheet");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem13 = new Telerik.WinControls.UI.ListViewDataItem("Flow Curve");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem14 = new Telerik.WinControls.UI.ListViewDataItem("Drawing");
            Telerik.WinControls.UI.ListViewDataItem listViewDataItem15 = new Telerik.WinControls.UI.ListViewDataItem("Drawing");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLVPrintReport = new Telerik.WinControls.UI.RadListView();
            this.csbtnCancel = new AL.DraviNo.CsButton();
            this.csbtnPrint = new AL.DraviNo.CsButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLVPrintReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.radLVPrintReport);
            this.groupBox1.HeaderText = "";
            this.groupBox1.HeaderTextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.groupBox1.Location = new System.Drawing.Point(21, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(484, 544);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.ThemeName = "ControlDefault";
            // 
            // radLVPrintReport
            // 
            this.radLVPrintReport.AllowColumnResize = false;
            this.radLVPrintReport.AllowEdit = false;
            this.radLVPrintReport.AllowRemove = false;
            this.radLVPrintReport.EnableGrouping = true;
            this.radLVPrintReport.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            listViewDataItem1.Text = "Specification Sheet";
            listViewDataItem2.Enabled = false;
            listViewDataItem2.Text = "Detail Information";
            listViewDataItem3.Enabled = false;
            listViewDataItem3.Text = "Design Data";
            listViewDataItem4.Enabled = false;
            listViewDataItem4.Text = "Cavitation Details";
            listViewDataItem5.Enabled = false;
            listViewDataItem5.Text = "Noise Details";
            listViewDataItem6.Text = "Drawing";
            listViewDataItem6.Visible = false;
            listViewDataItem7.Text = "Specification Sheet";
            listViewDataItem8.Text = "Tag Description";
            listViewDataItem9.Text = "Tag Description";
            listViewDataItem10.Text = "Select All";
            listViewDataItem11.Text = "Calculation Sheet & Flow Curve";
            listViewDataItem12.Text = "Calculation Sheet";
            listViewDataItem13.Text = "Flow Curve";
            listViewDataItem14.Text = "Drawing";
            listViewDataItem15.Text = "Drawing";
            this.radLVPrintReport.Items.AddRange(new Telerik.WinControls.UI.ListViewDataItem[] {
            listViewDataItem1,
            listViewDataItem2,
            listViewDataItem3,
            listViewDataItem4,
            listViewDataItem5,
            listViewDataItem6,
            listViewDataItem7,
            listViewDataItem8,
            listViewDataItem9,
            listViewDataItem10,
            listViewDataItem11,
            listViewDataItem12,
            listViewDataItem13,
            listViewDataItem14,
            listViewDataItem15});
            this.radLVPrintReport.ItemSpacing = 10;
            this.radLVPrintReport.Location = new System.Drawing.Point(14, 22);
            this.radLVPrintReport.Name = "radLVPrintReport";
            this.radLVPrintReport.ShowCheckBoxes = true;
            this.radLVPrintReport.ShowGroups = true;
            this.radLVPrintReport.Size = new System.Drawing.Size(457, 513);
            this.radLVPrintReport.TabIndex = 3;
            this.radLVPrintReport.Text = "radListView1";
            this.radLVPrintReport.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.radLVPrintReport.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radLVPrintReport_ItemCheckedChanged);
            // 
            // csbtnCancel
            // 
            this.csbtnCancel.Location = new System.Drawing.Point(296, 558);
            this.csbtnCancel.Name = "csbtnCancel";
            this.csbtnCancel.Size = new System.Drawing.Size(82, 25);
            this.csbtnCancel.StringCode = 17006;
            this.csbtnCancel.TabIndex = 2;
            this.csbtnCancel.Text = "stringCode :17006";
            this.csbtnCancel.UseVisualStyleBackColor = true;
            this.csbtnCancel.Click += new System.EventHandler(this.csbtnCancel_Click);
            // 
            // csbtnPrint
            // 
            this.csbtnPrint.Location = new System.Drawing.Point(95, 558);
            this.csbtnPrint.Name = "csbtnPrint";
            this.csbtnPrint.Size = new System.Drawing.Size(82, 25);
            this.csbtnPrint.StringCode = 9092;
            this.csbtnPrint.TabIndex = 1;
            this.csbtnPrint.Text = "stringCode :9092";
            this.csbtnPrint.UseVisualStyleBackColor = true;
            this.csbtnPrint.Click += new System.EventHandler(this.csbtnPrint_Click);
            // 
            // PrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 595);
            this.Controls.Add(this.csbtnCancel);
            this.Controls.Add(this.csbtnPrint);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintForm_FormClosing);
            this.Load += new System.EventHandler(this.PrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLVPrintReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
