using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BL.Common;
using BL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Excel = Microsoft.Office.Interop.Excel;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : AL.Common.ModalForm
    {
        #region " Variables "

        private System.ComponentModel.IContainer components = null;
        private AL.DraviNo.CsButton csbtnCancel;
        private AL.DraviNo.CsButton csbtnPrint;
        private AL.DraviNo.CsButton csbtnPreview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Pdf1;
        private System.Windows.Forms.Label Pdf0;
        private System.Windows.Forms.Label Excel1;
        private System.Windows.Forms.Label Excel0;
        private System.Windows.Forms.Label Notes;

        /// <summary>
        /// Line items handed in by the caller; when empty, the checked rows of the Project Manager
        /// are printed.
        /// </summary>
        private List<BaseBL> PrintList;
        private bool IsFromLineItem;
        /// <summary>
        /// False when another job (the proposal) prints without showing the form: existing files
        /// are then replaced without asking.
        /// </summary>
        private bool IsInteractive;
        private bool ReplaceAll;
        private bool Cancel;
        private string SelectedFileName = string.Empty;
        private string ExcelCombineFilePath = string.Empty;
        private string ProjectName = string.Empty;
        private int Excelsheet;
        private List<string> sfilesExcel = new List<string>();
        private List<string> TotalPdfPath = new List<string>();
        private List<string> TotalFilePath = new List<string>();
        private Excel.Application xlCommonApp;

        /// <summary>
        /// Items that the print form asks for, printed whether or not this list lets them be ticked
        /// (here the tag descriptions follow the spec sheet); 13 and 14, past the list, are the
        /// drawing as PDF and the drawing file.
        /// </summary>
        public readonly HashSet<int> RequestedItems = new HashSet<int>();

        /// <summary>
        /// The customer folder that the documents were written to (Excel and Docs below it).
        /// </summary>
        public string OutputFolder
        {
            get { return SelectedFilePath; }
        }

        #endregion

        #region " Constructor "

        /// <summary>
        /// Opens the print dialog for the given line items (the checked Project Manager rows when
        /// the list is empty).
        /// </summary>
        public PrintDocument(List<BaseBL> printList, bool isFromLineItem = false, bool isInteractive = true)
        {
            InitializeComponent();
            PrintList = printList ?? new List<BaseBL>();
            IsFromLineItem = isFromLineItem;
            IsInteractive = isInteractive;
        }

        #endregion

        #region " Events "

        private void csbtnPrint_Click(object sender, EventArgs e)
        {
            PrintFiles(false);
        }

        private void csbtnPreview_Click(object sender, EventArgs e)
        {
            PrintFiles(true);
            PreviewMergedFile();
        }

        private void csbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Makes every checked document for every line item: Excel files in the Excel folder, PDF
        /// files in the Docs folder, and one merged PDF of all of them (SelectedFileName).
        /// </summary>
        public void PrintDoc()
        {
            ReplaceAll = !IsInteractive;
            Cancel = false;
            sfilesExcel = new List<string>();
            TotalPdfPath = new List<string>();
            TotalFilePath = new List<string>();

            List<LineItemBL> lineItems = GetLineItemsToPrint();
            if (lineItems.Count == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(CommonBL.ActiveProfile.ReportDownloadPath))
            {
                CommonBL.ActiveProfile.ReportDownloadPath = CommonShared.GetKnownFolderPath();
            }
            ProjectName = Convert.ToString(lineItems[0].ProjectBL.ProjectName);
            SelectedFilePath = CommonBL.ActiveProfile.ReportDownloadPath + "\\" + CommonShared.SoftwareName + "\\" + CleanFileName(Convert.ToString(lineItems[0].ProjectBL.Customer));
            ExcelCombineFilePath = SelectedFilePath + "\\" + NativeFolderName;
            Directory.CreateDirectory(SelectedFilePath + "\\" + DocFolderName);
            Directory.CreateDirectory(ExcelCombineFilePath);

            bool[] excel = { IsChecked(1), IsChecked(3), IsChecked(5), IsChecked(7), IsChecked(9), IsChecked(11) };
            bool[] pdf = { IsChecked(2), IsChecked(4), IsChecked(6), IsChecked(8), IsChecked(10), IsChecked(12) };
            Excelsheet = lineItems.Count * (excel.Count(x => x) + (excel[1] ? 1 : 0));
            AllDocFiles = new string[lineItems.Count * 8 + 1];
            indx = 0;

            int PageN = 0;
            for (int i = 0; i < lineItems.Count && !Cancel; i++)
            {
                LineItemBL lineItemBL = lineItems[i];
                label1.Visible = true;
                label1.Text = ProcessingLabel + lineItemBL.ItemNumber;
                Application.DoEvents();
                for (int report = 0; report < 6 && !Cancel; report++)
                {
                    // The calculation sheet item also makes the flow curve (document 6).
                    foreach (int document in report == 1 ? new[] { 1, 6 } : new[] { report })
                    {
                        if (excel[report] && !Cancel)
                        {
                            PageN++;
                            PrintReport(lineItemBL, document, true, pdf[report], i + 1, lineItems.Count, PageN);
                        }
                        if (pdf[report] && !Cancel)
                        {
                            PrintReport(lineItemBL, document, false, excel[report], i + 1, lineItems.Count, PageN);
                        }
                    }
                }
                if ((IsChecked(13) || IsChecked(14)) && !Cancel)
                {
                    PrintDrawing(lineItemBL);
                }
            }
            label1.Visible = false;

            string[] pdfFiles = AllDocFiles.Where(f => f != null && File.Exists(f)).ToArray();
            if (pdfFiles.Length > 0)
            {
                SelectedFileName = CleanFileName(ProjectName.Trim()) + "_" + DateTime.Now.ToString("MMddyy_HHmmss") + ".pdf";
                MergeWithPDFSHarp(pdfFiles, SelectedFilePath + "\\" + DocFolderName + "\\" + SelectedFileName);
            }
        }

        /// <summary>
        /// Makes one document (0 spec sheet, 1 calculation sheet, 2 actuator sizing, 3 tag
        /// description, 4 customer notes, 5 engineering notes, 6 flow curve) for one line item.
        /// </summary>
        private void PrintReport(LineItemBL lineItemBL, int report, bool IsExcel, bool IsBoth, int PageNo, int SheetCount, int PageN)
        {
            string[] prefixes = { "D", "C", "A", "G", "N", "E", "F" };
            string[] names = { "", "Calculation Sheet", "Actuator Sizing", "Tag Description", "Customer Notes", "Engineering Notes", "Flow Curve" };
            string strFileName = SavePDFASPerNamingConventions(prefixes[report], lineItemBL.ProjectBL.InquiryDate, lineItemBL.ItemNumber, Convert.ToString(lineItemBL.RevNo), lineItemBL.ProjectBL.UserHandling);
            string DocPath_StrBuild = SelectedFilePath + "\\" + (IsExcel ? NativeFolderName : DocFolderName);

            Excel.Application xlApp = CheckIfExcelPresent();
            if (xlApp == null)
            {
                return;
            }
            ExcelDisplayAlerts();
            // A PDF of a document whose workbook was just made is converted from that workbook.
            string nativeFile = new[] { ".xlsx", ".xls" }.Select(x => SelectedFilePath + "\\" + NativeFolderName + "\\" + strFileName + x).FirstOrDefault(File.Exists);
            if (!IsExcel && IsBoth && nativeFile != null)
            {
                ExceltoPDF(nativeFile, strFileName, "", xlApp);
                return;
            }
            string strvalue = SpecDocumentValidation(strFileName, DocPath_StrBuild, lineItemBL.ItemNumber, names[report]);
            if (strvalue != "Yes" && strvalue != "Yes,replace all" && strvalue != "")
            {
                return;
            }

            string filepath = string.Empty;
            switch (report)
            {
                case 0:
                    filepath = SaveExcelSpecSheetInformation(lineItemBL.Print(CommonShared.ReportTypes.FullSpecSheetExcel), strFileName, DocPath_StrBuild, xlApp, lineItemBL, IsExcel, PageNo, SheetCount, PageN, Excelsheet);
                    break;
                case 1:
                    filepath = CalculationSheetOperation(strFileName, DocPath_StrBuild, xlApp, lineItemBL, PageNo, SheetCount, IsExcel, PageN, Excelsheet);
                    break;
                case 2:
                    filepath = ActuatorSizingInformation(strFileName, DocPath_StrBuild, xlApp, lineItemBL);
                    break;
                case 3:
                    filepath = TagSpecSheetInformation1(null, strFileName, DocPath_StrBuild, xlApp, lineItemBL);
                    break;
                case 4:
                    filepath = CustAndEnggInformation(lineItemBL.CustomerAndEngineerinNotesData(), strFileName, DocPath_StrBuild, xlApp, lineItemBL, CommonShared.ReportTypes.CustNote);
                    break;
                case 5:
                    filepath = CustAndEnggInformation(lineItemBL.CustomerAndEngineerinNotesData(), strFileName, DocPath_StrBuild, xlApp, lineItemBL, CommonShared.ReportTypes.EnggNote);
                    break;
                case 6:
                    filepath = FlowCurveSheetInformation(lineItemBL.FlowCurveData(), strFileName, DocPath_StrBuild, xlApp, lineItemBL, names[report]);
                    break;
            }
            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
            {
                return;
            }
            if (IsExcel)
            {
                sfilesExcel.Add(filepath);
            }
            else
            {
                ExceltoPDF(filepath, strFileName, "", CheckIfExcelPresent());
                DeleteExcelFiles(filepath);
            }
        }

        /// <summary>
        /// The line item's drawing (document marker S): its drawing file copied into the output
        /// folder, and the drawing report saved as a PDF in the Docs folder.
        /// </summary>
        private void PrintDrawing(LineItemBL lineItemBL)
        {
            string strFileName = SavePDFASPerNamingConventions("S", lineItemBL.ProjectBL.InquiryDate, lineItemBL.ItemNumber, Convert.ToString(lineItemBL.RevNo), lineItemBL.ProjectBL.UserHandling);
            string docPath = SelectedFilePath + "\\" + DocFolderName;
            using (ReportViewer viewer = new ReportViewer(new List<BaseBL> { lineItemBL }, CommonShared.ReportTypes.DrawingReport, new List<string>()))
            {
                if (IsChecked(14))
                {
                    viewer.DownloadDrawingFile(lineItemBL, strFileName, SelectedFilePath);
                }
                if (IsChecked(13))
                {
                    viewer.ShowDrawing(lineItemBL, strFileName, docPath);
                    viewer.CreatePDFFile(strFileName, docPath);
                    AllDocFiles[indx++] = docPath + "\\" + strFileName + ".pdf";
                }
            }
        }

        /// <summary>
        /// The line items handed in, or else one LineItemBL for each checked Project Manager row.
        /// </summary>
        private List<LineItemBL> GetLineItemsToPrint()
        {
            List<LineItemBL> lineItems = PrintList.OfType<LineItemBL>().ToList();
            if (lineItems.Count > 0 || CommonAL.ProjectManager == null)
            {
                return lineItems;
            }
            for (int i = 0; i < CommonAL.ProjectManager.radGridLineitems.RowCount; i++)
            {
                if (Convert.ToBoolean(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells[0].Value))
                {
                    lineItems.Add(new LineItemBL(CommonShared.FormMode.Edit, Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectID"].Value),
                        Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["UserID"].Value),
                        Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemID"].Value),
                        Convert.ToInt32(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["RevNo"].Value),
                        Convert.ToInt32(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["RevNo"].Value),
                        Convert.ToString(CommonAL.ProjectManager.radGridProjects.CurrentRow.Cells["ProjectGUID"].Value),
                        Convert.ToString(CommonAL.ProjectManager.radGridLineitems.Rows[i].Cells["LineItemGUID"].Value)));
                }
            }
            return lineItems;
        }

        private bool IsChecked(int index)
        {
            return RequestedItems.Contains(index) || (radLVPrintReport.Items.Count > index && radLVPrintReport.Items[index].CheckState == Telerik.WinControls.Enumerations.ToggleState.On);
        }

        /// <summary>
        /// A new Excel application, or null (with a message) when Excel is not installed.
        /// </summary>
        private Excel.Application CheckIfExcelPresent()
        {
            try
            {
                if (xlCommonApp == null)
                {
                    xlCommonApp = new Excel.Application();
                }
                return xlCommonApp;
            }
            catch (Exception)
            {
                RadMessageBox.Show(GetFormObject(), "Microsoft Excel is not installed on this system.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return null;
            }
        }

        private void ExcelDisplayAlerts()
        {
            if (xlCommonApp != null)
            {
                xlCommonApp.DisplayAlerts = false;
            }
        }

        /// <summary>
        /// Quits the Excel application that the documents were made with.
        /// </summary>
        private void ReleaseExcelCOM()
        {
            if (xlCommonApp != null)
            {
                xlCommonApp.Quit();
                if (Marshal.IsComObject(xlCommonApp))
                {
                    Marshal.FinalReleaseComObject(xlCommonApp);
                }
                xlCommonApp = null;
            }
        }

        /// <summary>
        /// A top-most form that message boxes shown while printing are owned by.
        /// </summary>
        private Form GetFormObject()
        {
            Form frm = new Form() { TopMost = true };
            frm.StartPosition = FormStartPosition.CenterScreen;
            return frm;
        }

        /// <summary>
        /// File name of a document: "DB" + the document letter + "U", then inquiry date, item,
        /// revision and the handling user, e.g. DBDU_20240131_10_R0_Admin.
        /// </summary>
        private string SavePDFASPerNamingConventions(string Prefix, DateTime InquiryDate, string ItemNumber, string RevNo, string UserHandling)
        {
            return CleanFileName("DB" + Prefix + "U_" + InquiryDate.ToString("yyyyMMdd") + "_" + ItemNumber + "_R" + RevNo + "_" + UserHandling);
        }

        private static string CleanFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':' }))
            {
                name = (name ?? string.Empty).Replace(c, '_');
            }
            return name.Trim();
        }

        /// <summary>
        /// Saves the workbook (or its sheet SheetName) as FileName.pdf in the Docs folder and adds
        /// the PDF to AllDocFiles.
        /// </summary>
        private void ExceltoPDF(string FilePath, string FileName, string SheetName, Excel.Application xlApp)
        {
            string pdfPath = SelectedFilePath + "\\" + DocFolderName + "\\" + FileName + ".pdf";
            if (xlApp == null || !File.Exists(FilePath))
            {
                return;
            }
            Excel.Workbook workbook = xlApp.Workbooks.Open(FilePath);
            try
            {
                if (File.Exists(pdfPath))
                {
                    File.Delete(pdfPath);
                }
                if (SheetName != "")
                {
                    Excel.Worksheet worksheet = workbook.Worksheets[SheetName];
                    worksheet.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, pdfPath);
                }
                else if (ExcelVersionCheckValid(workbook))
                {
                    workbook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, pdfPath);
                }
            }
            finally
            {
                workbook.Close(false, Missing.Value, Missing.Value);
            }
            if (indx >= AllDocFiles.Length)
            {
                Array.Resize(ref AllDocFiles, AllDocFiles.Length * 2);
            }
            AllDocFiles[indx++] = pdfPath;
            TotalPdfPath.Add(pdfPath);
        }

        /// <summary>
        /// The workbook can be exported to PDF when it holds at least one sheet.
        /// </summary>
        private bool ExcelVersionCheckValid(Excel.Workbook workbook)
        {
            return workbook != null && workbook.Worksheets.Count > 0;
        }

        /// <summary>
        /// Deletes a working Excel file of the Docs folder; files of the Excel folder are kept.
        /// </summary>
        private void DeleteExcelFiles(string FilePath)
        {
            if (FilePath.Contains("\\" + DocFolderName + "\\") && File.Exists(FilePath) && !IsFileLocked(FilePath))
            {
                File.Delete(FilePath);
            }
        }

        /// <summary>
        /// Writes the actuator sizing of the line item (one row a field) into a new workbook.
        /// </summary>
        private string ActuatorSizingInformation(string sTempFileName, string SelectedFilePath, Excel.Application xlApp, LineItemBL lineItemBL)
        {
            return WriteTableWorkbook(lineItemBL.GetActuatorData(), "Actuator Sizing", lineItemBL, sTempFileName, SelectedFilePath, xlApp);
        }

        /// <summary>
        /// Writes the inspection and test plan of the line item into a new workbook.
        /// </summary>
        private string ITPReportInfo(string sTempFileName, string SelectedFilePath, Excel.Application xlApp, LineItemBL lineItemBL, bool IsExcel)
        {
            DataTable dtITP = new DataTable();
            dtITP.Columns.Add("Item");
            dtITP.Columns.Add("ITP");
            dtITP.Rows.Add(lineItemBL.ItemNumber, Convert.ToString(lineItemBL.ITP_ID));
            return WriteTableWorkbook(dtITP, "Inspection & Test Plan", lineItemBL, sTempFileName, SelectedFilePath, xlApp);
        }

        /// <summary>
        /// Writes the ITP summary of the project (the ITPs and the tags they are assigned to).
        /// </summary>
        private string ITPSummarySheet(string sTempFileName, string SelectedFilePath, Excel.Application xlApp, bool IsExcel, DataTable allITPexist, DataTable allAssignTagName, int report)
        {
            DataTable dtSummary = PrintDocument.MergeDataTables(allITPexist ?? new DataTable(), allAssignTagName);
            string filepath = WriteTableWorkbook(dtSummary, "ITP Summary " + report, null, sTempFileName, SelectedFilePath, xlApp);
            TotalFilePath.Add(sTempFileName);
            return filepath;
        }

        /// <summary>
        /// A new workbook with one sheet: the title, the item and the table's columns and rows.
        /// </summary>
        private string WriteTableWorkbook(DataTable dt, string Title, LineItemBL lineItemBL, string sTempFileName, string SelectedFilePath, Excel.Application xlApp)
        {
            string FilePath = SelectedFilePath + "\\" + sTempFileName + ".xlsx";
            Excel.Workbook workbook = xlApp.Workbooks.Add();
            Excel.Worksheet worksheet = workbook.Worksheets[1];
            worksheet.Name = Title.Length > 31 ? Title.Substring(0, 31) : Title;
            worksheet.Range["A1"].Value = Title;
            if (lineItemBL != null)
            {
                worksheet.Range["A2"].Value = lineItemBL.ProjectBL.ProjectName + " / " + lineItemBL.ItemNumber;
            }
            int row = 4;
            if (dt != null)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    worksheet.Cells[row, c + 1].Value = dt.Columns[c].ColumnName;
                }
                foreach (DataRow dr in dt.Rows)
                {
                    row++;
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        worksheet.Cells[row, c + 1].Value = Convert.ToString(dr[c]);
                    }
                }
            }
            if (File.Exists(FilePath))
            {
                File.Delete(FilePath);
            }
            workbook.SaveAs(FilePath);
            workbook.Close(false, Missing.Value, Missing.Value);
            return FilePath;
        }

        #endregion
    }
}
