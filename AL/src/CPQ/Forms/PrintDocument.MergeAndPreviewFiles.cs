/*
 * Holds the print dialog's load logic and the helpers it uses to check for existing output, merge
 * results and open them. On load it fills in the report download path and the note labels, and
 * sets ProjectManager.PrintCostingReport from how many grid line items are checked.
 * SpecDocumentValidation asks before overwriting existing PDF or Excel output. It keeps the form's
 * ReplaceAll and Cancel flags across calls, so one answer can cover a whole batch. PrintFiles runs
 * PrintDoc and then CombineExcel, which joins the generated Excel files into one workbook.
 * MergeWithPDFSHarp and MergeWithSequence join PDFs with PdfSharp, and the Preview methods pass
 * finished files to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AL.Common;
using AL.Common.DraviNo;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.IO;
using Microsoft.Office.Interop.Excel;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Diagnostics;
using System.Data.SqlClient;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {
        private void PrintForm_Load(object sender, EventArgs e)
        {
            // An empty or null download path falls back to CommonShared.GetKnownFolderPath. The
            // value is stored on the active profile, so later reads see it too.
            if (CommonBL.ActiveProfile.ReportDownloadPath == string.Empty ||
                       CommonBL.ActiveProfile.ReportDownloadPath == null)
            {
                CommonBL.ActiveProfile.ReportDownloadPath = CommonShared.GetKnownFolderPath();
            }

            // j counts checked rows in column 0, and the loop stops as soon as a second one is
            // found. E.g. checks on rows 0 and 2 set PrintCostingReport to true at row 2, while a
            // single check among several rows leaves it false. With zero rows the loop never runs
            // and the flag keeps its old value.
            int j = 0;
            for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
            {
                if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells[0].Value))
                {
                    j = j + 1;
                }
                if (j > 1)
                {
                    ProjectManager.PrintCostingReport = true;
                    break;
                }
                else
                {
                    ProjectManager.PrintCostingReport = false;
                }

            }
            // A grid with exactly one row always allows the costing report, whether or not that
            // row is checked.
            if (CommonAL.ProjectManager.radGridLineitems.RowCount == 1)
            {
                ProjectManager.PrintCostingReport = true;
            }

            Notes.Text = CommonShared.Translate("Notes") + ":";
            // The labels show the folder layout <download path>\<SoftwareName>\<Customer>\Excel
            // and the matching ...\PDF path. The customer is read from the projects grid's current
            // row, which must exist here.
            Excel0.Text = "1) Excel " + CommonShared.Translate("output files stored at") + " " + CommonShared.Translate(CommonBL.ActiveProfile.ReportDownloadPath);
            Excel1.Text = "    \\" + @CommonShared.Translate(CommonShared.SoftwareName) + "\\" +
                          Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["Customer"].Value) + "\\" + "Excel";
            Pdf0.Text = @"2) PDF " + CommonShared.Translate("output files stored at") + " " + CommonShared.Translate(CommonBL.ActiveProfile.ReportDownloadPath);
            Pdf1.Text = "    \\" + @CommonShared.Translate(CommonShared.SoftwareName) + "\\" +
                                        Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["Customer"].Value) + "\\" + "PDF";
        }

        /// <summary>
        /// Returns "" when neither output file exists. Otherwise it returns the chosen button's
        /// text, or "Cancel" once the Cancel flag is set. When both the PDF and an Excel file
        /// exist, the Excel answer replaces the PDF one.
        /// </summary>
        private string SpecDocumentValidation(string Filename, string SelectedFilePath, string ItemNo, string Reporttype = "")
        {
            string Text = "";
            string ReturnMessage = "";
            if (System.IO.File.Exists(SelectedFilePath + "\\" + Filename + ".pdf"))
            {

                if (Reporttype != "")
                {
                    if (ItemNo == string.Empty)
                    {
                        Text = @CommonShared.Translate("The " + Reporttype + "(pdf) for is already present do you want to override?");
                    }
                    else
                    {
                        Text = @CommonShared.Translate("The " + Reporttype + "(pdf) for " + ItemNo + " is already present do you want to override?");
                    }
                }
                else
                {
                    Text = @CommonShared.Translate("The SpecSheet(pdf) for " + ItemNo + " is already present do you want to override?");
                }
                AL.Common.DraviNo.CustomMessageBox msgBox = new AL.Common.DraviNo.CustomMessageBox(Text, "Yes", "No", "Yes,replace all", "Cancel");
          
                // ReplaceAll and Cancel are form fields that persist between calls; once either is
                // set, later files skip the dialog.
                if(ReplaceAll == false  && Cancel == false)
                {
                    msgBox.ShowDialog();
                }

                if (msgBox.DialogueResult != "" || Cancel)
                {
                    ReturnMessage = msgBox.DialogueResult;
                    if (Cancel)
                        ReturnMessage = "Cancel";

                    // Only a "Yes" for the PDF deletes it here. "Yes,replace all" only sets the
                    // flag, and it is matched with Contains.
                    if (msgBox.DialogueResult == "Yes")
                    {
                        System.IO.File.Delete(SelectedFilePath + "\\" + Filename + ".pdf");
                    }
                    else if ((msgBox.DialogueResult == "No"))
                    {

                    }
                    else if (msgBox.DialogueResult.Contains("Yes,replace all"))
                    {
                        ReplaceAll = true;
                    }
                    else if (msgBox.DialogueResult == "Cancel")
                    {
                        Cancel = true;
                    }

                }
            }

            // Either an .xls or an .xlsx triggers the second prompt; a "Yes" to this prompt
            // deletes nothing.
            if (System.IO.File.Exists(SelectedFilePath + "\\" + Filename + ".xlsx") || System.IO.File.Exists(SelectedFilePath + "\\" + Filename + ".xls"))
            {
                if (Reporttype != "")
                {
                    Text = @CommonShared.Translate("The " + Reporttype + "(xls) for " + ItemNo + " is already present do you want to override?");
                }
                else
                {
                    Text = @CommonShared.Translate("The SpecSheet(xls) for " + ItemNo + "  is already present do you want to override?");
                }
                AL.Common.DraviNo.CustomMessageBox msgBox = new AL.Common.DraviNo.CustomMessageBox(Text, "Yes", "No", "Yes,replace all", "Cancel");
                if (ReplaceAll == false && Cancel == false)
                {
                    msgBox.ShowDialog();
                }
                if (msgBox.DialogueResult != "" || Cancel)
                {
                    ReturnMessage = msgBox.DialogueResult;
                    if (Cancel)
                        ReturnMessage = "Cancel";
                    if (msgBox.DialogueResult == "Yes")
                    {
                    }
                    else if ((msgBox.DialogueResult == "No"))
                    {

                    }
                    else if (msgBox.DialogueResult.Contains("Yes,replace all"))
                    {
                        ReplaceAll = true;
                    }
                    else if (msgBox.DialogueResult == "Cancel")
                    {
                        Cancel = true;
                    }
                }
            }
            return ReturnMessage;
        }

        /// <summary>
        /// Tries to open the file for reading with FileShare.None. Any IOException counts as
        /// locked, including the FileNotFoundException raised for a missing file. Other exceptions,
        /// such as UnauthorizedAccessException, are not caught and reach the caller.
        /// </summary>
        public static bool IsFileLocked(string file)
        {
            try
            {
                using (FileStream stream = System.IO.File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends table2's columns to a copy of table1. A null or empty table2 returns table1
        /// itself, not a copy. The new columns are added by name only, so they are string columns,
        /// and a name already in table1 throws DuplicateNameException.
        /// </summary>
        public static System.Data.DataTable MergeDataTables(System.Data.DataTable table1, System.Data.DataTable table2)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (table2 == null)
                {
                    return table1;
                }
                if (table2.Rows.Count == 0)
                {
                    return table1;
                }
                dt = table1.Copy();
                foreach (DataColumn item in table2.Columns)
                {
                    dt.Columns.Add(item.ColumnName);
                }
                string column = string.Empty;
                // Rows pair up by position. With 3 rows in table1 and 2 in table2, rows 0 and 1
                // get values and row 2 keeps DBNull; surplus table2 rows are dropped.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (i < table2.Rows.Count)
                    {
                        foreach (DataColumn item in table2.Columns)
                        {
                            column = item.ColumnName;
                            dt.Rows[i][column] = table2.Rows[i][column];
                        }
                    }
                }
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                dt.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// Builds one PDF from the array in array order. It skips null entries, paths without "pdf"
        /// anywhere in them (case-sensitive) and files that don't exist. The output file is created
        /// or overwritten.
        /// </summary>
        private void MergeWithPDFSHarp(string[] sFiles, string outputpath)
        {
            PdfDocument outputDocument = new PdfDocument();
            for (int i = 0; i < sFiles.Length; i++)
            {
                if (sFiles[i] != null && sFiles[i].ToString().Contains("pdf") && System.IO.File.Exists(sFiles[i]))
                {
                    // Import mode is what PdfSharp requires for a document's pages to be added to
                    // another document.
                    PdfDocument inputDocument = PdfReader.Open(sFiles[i], PdfDocumentOpenMode.Import);
                    CopyPages(inputDocument, outputDocument);
                }
            }
            FileStream stream = new FileStream(outputpath, FileMode.Create, FileAccess.Write);
            outputDocument.Save(stream);
            stream.Dispose();
        }

        /// <summary>
        /// Appends every page of 'from' to the end of 'to', in page order.
        /// </summary>
        void CopyPages(PdfDocument from, PdfDocument to)
        {
            for (int i = 0; i < from.PageCount; i++)
            {
                to.AddPage(from.Pages[i]);
            }
        }



        /// <summary>
        /// Hands the path to Process.Start and returns at once; nothing waits for the started
        /// program.
        /// </summary>
        void PreviewFile(string filepath)
        {
            System.Diagnostics.Process.Start(filepath);
        }

        void PreviewAllFiles(string[] allfilespath)
        {
            foreach (var item in allfilespath)
            {
                System.Diagnostics.Process.Start(item);
            }
        }

        /// <summary>
        /// Looks for the merged document at SelectedFilePath\DocFolderName\SelectedFileName; when
        /// it is absent, each file in AllDocFiles is opened instead.
        /// </summary>
        void PreviewMergedFile()
        {
            if (System.IO.File.Exists(SelectedFilePath + "\\" + DocFolderName + "\\" + SelectedFileName))
            {
                PreviewFile(SelectedFilePath + "\\" + DocFolderName + "\\" + SelectedFileName);
            }
            else
            {
                PreviewSeperateFile();
            }
        }

        void PreviewSeperateFile()
        {
            // Does nothing when AllDocFiles is null or empty.
            if (AllDocFiles != null && AllDocFiles.Count() > 0)
            {
                PreviewAllFiles(AllDocFiles);
            }
        }

        /// <summary>
        /// The report list is disabled while PrintDoc and the Excel merge run, and is re-enabled
        /// after ReleaseExcelCOM.
        /// </summary>
        private void PrintFiles(bool IsPreview)
        {
            radLVPrintReport.Enabled = false;

            PrintDoc();


            // The Excel merge runs only while Excelsheet is below 61 and at least one collected
            // path contains "Excel" (case-sensitive).
            if (Excelsheet < 61)
            {
                bool isExcel = false;
                foreach (string s in sfilesExcel)
                {
                    if (s.ToString().Contains("Excel"))
                    {
                        isExcel = true;
                        break;
                    }

                }
                if (isExcel)
                {
                    CombineExcel(sfilesExcel, xlCommonApp, ProjectName, IsPreview);
                }
            }

            ReleaseExcelCOM();
            radLVPrintReport.Enabled = true;
        }

        /// <summary>
        /// Counts the service conditions whose ServiceConditionExist flag is set; the others still
        /// hold positions in the collection.
        /// </summary>
        private int ServiceConditionCount(LineItemBL lineItemBL)
        {
            int count = 0;
            for (int i = 0; i < lineItemBL.ServiceConditions.Count; i++)
            {
                if (lineItemBL.ServiceConditions[i].ServiceConditionExist)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// With more than one file, merges them into a new .xlsx under ExcelCombineFilePath and
        /// opens it when previewing. With exactly one file, it only opens that file when
        /// previewing; with none, it does nothing. DisplayAlerts is turned off first so Excel
        /// raises no prompts during the copies and saves.
        /// </summary>
        private void CombineExcel(List<string> sFilesExcel, Microsoft.Office.Interop.Excel.Application xlApp, string ProjName, bool IsPreview)
        {

            String LineId = string.Empty; String LineId1 = string.Empty;

            xlApp.DisplayAlerts = false;
            if (sFilesExcel.Count > 1)
            {
                if (ProjName == "")
                {
                    ProjName = "TempProject";
                }

                // The folder is created only when a non-empty path is given.
                string FilePath = ExcelCombineFilePath;

                if (!System.IO.Directory.Exists(FilePath) && FilePath != string.Empty)
                {
                    System.IO.Directory.CreateDirectory(FilePath);
                }

                // The file name records the first and last checked line item ids: LineId keeps the
                // first, and LineId1 is overwritten until the last. A LineItemBL is built for each
                // checked row just to read its LineItemID.
                int counter = 0;
                for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
                {
                    if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells[0].Value))
                    {
                        LineItemBL lineitem_BL = new LineItemBL(CommonShared.FormMode.Edit, Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value),
                            Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value),
                            Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value),
                            Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value),
                            Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value),
                            Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value),
                            Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value));

                        if (counter == 0)
                        {
                            LineId = Convert.ToString(lineitem_BL.LineItemID);
                        }
                        LineId1 = Convert.ToString(lineitem_BL.LineItemID);
                        counter++;
                    }
                }
                // E.g. project " Pump " with checked items 12 and 40 gives
                // Pump_MMddyy_HHmmss_LI12_40.xlsx, with date and time taken from the clock. With
                // no checked rows the suffix is LI_.
                FilePath = FilePath + "\\" + ProjName.Trim() + "_" + System.DateTime.Now.ToString("MMddyy_") + System.DateTime.Now.ToString("HHmmss_") + "LI" + LineId + "_" + LineId1 + ".xlsx";
                // An existing file that cannot be deleted is taken as open in Excel. The user is
                // told through a topmost owner form, and the merge is abandoned with the collected
                // files left in place.
                if (System.IO.File.Exists(FilePath))
                {
                    try
                    {
                        System.IO.File.Delete(FilePath);
                    }
                    catch
                    {
                        Form frm = new Form() { TopMost = true };
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        RadMessageBox.Show(frm, "Excel File is already opened. Please close the file !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                }

                // A null xlApp is replaced by CheckIfExcelPresent before any workbook is opened.
                if (xlApp == null)
                {
                    xlApp = CheckIfExcelPresent();
                }

                // Reverses the caller's list in place. Each Workbooks.Add creates a new workbook
                // based on one file, but only for names ending .xls, .xlsx or .xlsm that contain
                // "Excel". The sheet loop below puts later workbooks in front, so reversing
                // restores the original order: files F1, F2, F3 open as workbooks F3, F2, F1 and
                // end as sheets F1, F2, F3.
                sFilesExcel.Reverse();
                foreach (string excel in sFilesExcel)
                {
                    if (excel.ToLower().EndsWith(".xls") || excel.ToLower().EndsWith(".xlsx") || excel.ToLower().EndsWith(".xlsm"))
                    {
                        if (excel.Contains("Excel"))
                        {
                            xlApp.Workbooks.Add(excel);
                            DeleteExcelFiles(excel);
                        }
                    }
                }

                // Each sheet j of workbook i is copied before sheet j of workbook 1. A workbook's
                // sheets therefore keep their order and land ahead of everything copied earlier:
                // [A] plus [B1,B2] gives [B1,B2,A].
                for (int i = 2; i <= xlApp.Workbooks.Count; i++)
                {
                    for (int j = 1; j <= xlApp.Workbooks[i].Worksheets.Count; j++)
                    {
                        Worksheet woksht = xlApp.Workbooks[i].Worksheets[j];
                        woksht.Copy(xlApp.Workbooks[1].Worksheets[j]);
                    }
                }
                // Workbook 1 now holds every sheet. It is saved, then saved again as an Open XML
                // .xlsx at FilePath, and all workbooks are closed before Excel quits.
                Microsoft.Office.Interop.Excel.Workbook saveExcel = xlApp.Workbooks[1];
                saveExcel.Save();
                saveExcel.SaveAs(FilePath, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange,
                    XlSaveConflictResolution.xlUserResolution, true, Type.Missing, Type.Missing, Type.Missing);

                xlApp.Workbooks.Close();
                xlApp.Quit();
                if (IsPreview)
                {
                    PreviewFile(FilePath);
                }
            }
            else if (sFilesExcel.Count > 0)
            {
                if (IsPreview)
                {
                    PreviewFile(sFilesExcel[0]);
                }
            }

        }

        /// <summary>
        /// Opens the file in a new Excel instance and saves it in Open XML format under a name in
        /// which every "xlsm" in the path becomes "xlsx": Sheet.xlsm gives Sheet.xlsx. A path
        /// without "xlsm" keeps its name, so the workbook is saved over itself in the new format.
        /// Returns the new path.
        /// </summary>
        private string ConvertXLS_XLSX(string file)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            string workbookPath = file;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = xlApp.Workbooks.Open(
              workbookPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
              Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
              Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            string newFile = workbookPath.Replace("xlsm", "xlsx");
            excelWorkbook.SaveAs(newFile,
                Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, System.Reflection.Missing.Value
              , System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
              System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            excelWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
            xlApp.Quit();
            return newFile;
        }

        private void MergeWithSequence(Dictionary<string, int> sFiles, string outputpath)
        {
            PdfDocument outputDocument = new PdfDocument();

            // Sorting descending and then reversing yields ascending order of the value. Among
            // equal values, the dictionary's order is reversed. E.g. {a.pdf: 2, b.pdf: 1, c.xls:
            // 0} merges b.pdf then a.pdf, and c.xls is skipped for lacking "pdf".
            foreach (var item in sFiles.OrderByDescending(s => s.Value).Reverse())
            {
                if (item.Key.Contains("pdf"))
                {
                    // Unlike MergeWithPDFSHarp, this path has no existence check, so a missing
                    // file makes PdfReader.Open throw.
                    PdfDocument inputDocument = PdfReader.Open(item.Key, PdfDocumentOpenMode.Import);
                    CopyPages(inputDocument, outputDocument);
                }
            }

            FileStream stream = new FileStream(outputpath, FileMode.Create, FileAccess.Write);
            outputDocument.Save(stream);
            stream.Dispose();
        }

        private void radLVPrintReport_SelectedItemChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base form release its own resources.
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
