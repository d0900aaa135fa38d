/*
 * Converts the second worksheet of an Excel workbook into a one-page A4 PDF through Excel interop,
 * and keeps the report checklist's check states in step. ConvertToPDF reads the shared fields
 * SelectedFilePath, DocFolderName and indx to build the output path and stores it in
 * AllDocFiles[indx] before exporting, so the caller must set them first. The Excel application
 * passed in is quit in the finally block, so it cannot serve a later call. The ItemCheckedChanged
 * handler treats item 0 as "Select All" for items 1 to 12. It also lets item 1 govern items 7, 9
 * and 11, and item 2 govern items 8, 10 and 12.
 */
using System;
using Telerik.WinControls.UI;
using Microsoft.Office.Interop.Excel;
using System.IO;
namespace AL.CPQ.Forms
{
    public partial class PrintDocument : AL.Common.ModalForm
    {
        /// <summary>
        /// Collects the expected PDF path for each report; ConvertToPDF writes slot indx outside
        /// its try block, so an index out of range throws before Excel is touched.
        /// </summary>
        public string[] AllDocFiles;
        public Telerik.WinControls.UI.RadListView radLVPrintReport;
        /// <summary>
        /// Base folder; output paths are built by joining it with DocFolderName and the file name
        /// using "\\".
        /// </summary>
        private string SelectedFilePath;
        private int indx;

        /// <summary>
        /// Opens FilePath read-only, sets up the second sheet for a single fitted page, and exports
        /// it under the DocFolderName folder; returns the built path with ".pdf" appended.
        /// </summary>
        private string ConvertToPDF(string FilePath, string Filename, string SheetName, Microsoft.Office.Interop.Excel.Application excelApplication)
        {
            /* 
             * Excel COM Objects
            */
            string WorkbookPath = string.Empty;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            object misValue = System.Reflection.Missing.Value;
            string oDocObjFrom = FilePath;
            if (SheetName.Trim() == "SIZING CALCULATION 2")
            {
                WorkbookPath = SelectedFilePath + "\\" + DocFolderName + "\\" + Filename;
            }
            else
            {
                WorkbookPath = SelectedFilePath + "\\" + DocFolderName + "\\" + Filename;
            }
           
            // Stored before the export runs, so the entry is present even when the version check
            // skips the export or an exception follows.
            AllDocFiles[indx] = SelectedFilePath + "\\" + DocFolderName + "\\" + Filename + ".pdf";
            /* Try_Catch_for_Handling_Exceptions. */
            try
            {
               
                XlFixedFormatType targetType = XlFixedFormatType.xlTypePDF;
                XlFixedFormatQuality quality = XlFixedFormatQuality.xlQualityStandard;
                bool openAfterPublish = false;
                /* Added OpenAfterPublish */
                bool includeDocProps = true;
                bool ignorePrintAreas = false;
                // Only page 1 is exported; the fit-to-one-page settings below put the whole A1:H63
                // area on that page, with Zoom set to false so that Excel keeps this fitting.
                object fromPage = 1;
                object toPage = 1;

                // Removes any earlier PDF of the same name so an old output cannot stay behind
                // when no new one is written.
                if (File.Exists(SelectedFilePath + "\\" + DocFolderName + "\\" + Filename + ".pdf"))
                {
                    File.Delete(SelectedFilePath + "\\" + DocFolderName + "\\" + Filename + ".pdf");
                }

                /* Open Excel File. */
                workbook = excelApplication.Workbooks.Open(oDocObjFrom, 0, true, 5,
                    "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false,
                    false, 0, true, 1, 0);              
                // Excel sheet collections are 1-based, so this is the second sheet in the workbook
                // whatever SheetName says.
                worksheet = workbook.Worksheets[2];
                // The export below acts on ActiveSheet, so activating this sheet is what makes it
                // the one exported.
                if (worksheet.Application.ActiveSheet.Name != SheetName) // identifies the sheet while printing
                {
                    worksheet.Activate();
                }
                // A4 portrait with every margin at zero gives the A1:H63 print area the whole
                // page.
                worksheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
                worksheet.PageSetup.PrintArea = "A1:H63";
                worksheet.PageSetup.RightMargin = 0;
                worksheet.PageSetup.LeftMargin = 0;
                worksheet.PageSetup.TopMargin = 0;
                worksheet.PageSetup.BottomMargin = 0;
                worksheet.PageSetup.HeaderMargin = 0;
                worksheet.PageSetup.FooterMargin = 0;
                worksheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                // Fitting one page wide and one tall only applies while Zoom is false, which is
                // set after these two.
                worksheet.PageSetup.FitToPagesWide = 1;
                worksheet.PageSetup.ScaleWithDocHeaderFooter = true;
                worksheet.PageSetup.FitToPagesTall = 1;
                worksheet.PageSetup.Zoom = false;
                int numPages = worksheet.PageSetup.Pages.Count;
                /* Keeps Excel printing in order. */
                worksheet.PageSetup.Order = Microsoft.Office.Interop.Excel.XlOrder.xlOverThenDown;

                worksheet.PageSetup.CenterHorizontally = true;
                worksheet.PageSetup.CenterVertically = true;
                // Shrinks cell text to its column width so that values are not cut off in the
                // fitted print.
                worksheet.Cells.ShrinkToFit = true;
                /*Save it in Temporay Folder as PDF */                    
                if (workbook != null)
                {
                    
                    // When ExcelVersionCheckValid returns false, no PDF is written, but the path
                    // is still returned and already recorded.
                    if (ExcelVersionCheckValid(workbook))
                    {

                        // Page 1 only, standard quality, document properties included and print
                        // areas honoured, so the A1:H63 area set above applies.
                        worksheet.Application.ActiveSheet.ExportAsFixedFormat(targetType,
                        WorkbookPath,
                        quality, includeDocProps, ignorePrintAreas, fromPage, toPage, openAfterPublish, misValue);
                    }
                }

                // Closes without saving, because the workbook was opened read-only and the page
                // setup changes are for this export only.
                workbook.Close(false, misValue, misValue);
            }
            catch (Exception ex)
            {
                // On failure, Excel is quit and the application, workbook and worksheet COM
                // references are released before rethrowing; the finally block still runs
                // afterwards.
                excelApplication.Quit();
                /* Release the COM Objects for Excel here. */
                if (System.Runtime.InteropServices.Marshal.IsComObject(excelApplication)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(excelApplication);
                if (System.Runtime.InteropServices.Marshal.IsComObject(workbook)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(workbook);
                if (System.Runtime.InteropServices.Marshal.IsComObject(worksheet)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(worksheet);

                throw ex;
            }
            finally
            {
                // Runs on both success and failure, ending the Excel process used for this
                // conversion.
                excelApplication.Quit();
            }

            return WorkbookPath + ".pdf";
        }
        /// <summary>
        /// The handler assumes the list has at least 13 items: item 0 acts as "Select All", and
        /// items 1 to 12 are reports.
        /// </summary>
        private void radLVPrintReport_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            // Detaching stops the CheckState changes made below from re-entering this handler; it
            // is attached again before the enable rules run.
            radLVPrintReport.ItemCheckedChanged -= new ListViewItemEventHandler(this.radLVPrintReport_ItemCheckedChanged);
            // Checking "Select All" copies its state to every item; for example, turning it on
            // turns items 1 and 2 on, so the rules below then enable 7 to 12.
            if (e.Item.Text == "Select All")
            {
                for (int i = 0; i < radLVPrintReport.Items.Count; i++)
                {
                    radLVPrintReport.Items[i].CheckState = e.Item.CheckState;
                }
            }
            else
            {
                radLVPrintReport.ItemCheckedChanged -= new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
                // Any other item first clears "Select All". It is set again only when items 1 to
                // 12 are all on, for example when item 12 is the last one checked.
                radLVPrintReport.Items[0].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                if (radLVPrintReport.Items[1].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[2].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[3].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[4].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[5].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[6].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[7].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[8].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[9].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[10].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[11].CheckState == Telerik.WinControls.Enumerations.ToggleState.On &&
                    radLVPrintReport.Items[12].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    radLVPrintReport.Items[0].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
            radLVPrintReport.ItemCheckedChanged += new ListViewItemEventHandler(radLVPrintReport_ItemCheckedChanged);
            // Unchecking item 1 disables items 7, 9 and 11 and clears their checks, so they cannot
            // be selected without it.
            if (radLVPrintReport.Items[1].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                radLVPrintReport.Items[7].Enabled = true;
                radLVPrintReport.Items[9].Enabled = true;
                radLVPrintReport.Items[11].Enabled = true;
            }
            else
            {
                radLVPrintReport.Items[7].Enabled = false;
                radLVPrintReport.Items[9].Enabled = false;
                radLVPrintReport.Items[11].Enabled = false;
                radLVPrintReport.Items[7].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                radLVPrintReport.Items[9].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                radLVPrintReport.Items[11].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }

            // Item 2 governs items 8, 10 and 12 by the same rule.
            if (radLVPrintReport.Items[2].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                radLVPrintReport.Items[8].Enabled = true;
                radLVPrintReport.Items[10].Enabled = true;
                radLVPrintReport.Items[12].Enabled = true;
            }
            else
            {
                radLVPrintReport.Items[8].Enabled = false;
                radLVPrintReport.Items[10].Enabled = false;
                radLVPrintReport.Items[12].Enabled = false;
                radLVPrintReport.Items[8].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                radLVPrintReport.Items[10].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                radLVPrintReport.Items[12].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }


    }
}
