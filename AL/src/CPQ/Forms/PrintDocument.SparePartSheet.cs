/*
 * Builds a spare-parts Excel workbook for one line item from a template and saves it as an .xlsx
 * file in the chosen folder. When overwrite checking applies, an existing copy is deleted first,
 * or kept if it is open. Header text is merged into the report's cell-mapping rows, and those rows
 * are written into the template. The recommended spare parts with a nonzero quantity are then
 * listed from row 16 down. The caller's Excel instance is quit after a successful save and
 * released if a step inside the try fails.
 */
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AL.Common;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

using Excel = Microsoft.Office.Interop.Excel;
using DL.Common;

using Microsoft.Win32;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {
        public string SaveSparePartInformation(string sTempFileName, string SelectedFilePath, Excel.Application xlApp, BL.CPQ.LineItemBL lineItemBL, bool IsExcel, string DrawingFilename, DataTable dtRecommendedSparePart)
        {
            // The existing-file check runs only when the folder path does not contain
            // DocFolderName.
            if (!SelectedFilePath.Contains(DocFolderName))
            {
                if (File.Exists(SelectedFilePath + @"\" + sTempFileName + ".xlsx"))
                {
                    if (IsFileLocked(SelectedFilePath + @"\" + sTempFileName + ".xlsx"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing SpareSheet(.xlsx) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + @"\" + sTempFileName + ".xlsx" + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // A locked file stops the export after the message, and the caller gets
                        // the same path it would get on success, though no new workbook was
                        // written.
                        return SelectedFilePath + @"\" + sTempFileName + ".xlsx";
                    }
                    else
                    {
                        File.Delete(SelectedFilePath + @"\" + sTempFileName + ".xlsx");
                    }
                }
            }
            
            string sExcelFileName = string.Empty;
            Excel.Workbook xlWorkBook;
            Excel.Worksheet worksheet;
            string sPath = Application.StartupPath + @"\SpecSheetTemplates\SparePartsTemplate.xlsx";

            DataTable dtSpareparttxt = lineItemBL.LoadNonSpecExcelReport(Convert.ToInt32(CommonShared.ReportTypes.SparepartExcel));
            DataTable dtHeader = lineItemBL.SpearPartHeader();
            CommonDL.GetSpecAlterdtStringPrintStrings();

            // A mapping row whose FormLabel matches a header column name takes that column's value
            // from the header's first row, so header values are filled in before the cells are
            // written.
            foreach (DataColumn col in dtHeader.Columns)
            {
                foreach (DataRow row in dtSpareparttxt.Rows)
                {

                    if (row["FormLabel"].ToString() == col.ColumnName.ToString())
                    {
                        row["Value"] = dtHeader.Rows[0][col.ColumnName.ToString()].ToString();
                    }
                }
            } 
   
            xlWorkBook = xlApp.Workbooks.Open(sPath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            worksheet = xlWorkBook.Worksheets[1];
            // Text up to the last underscore is kept, so "P100_A" becomes "P100". A name without
            // an underscore makes LastIndexOf return -1, and Substring then throws before the try
            // block.
            worksheet.Application.ActiveSheet.Range["F14"].Value = DrawingFilename.Substring(0, DrawingFilename.LastIndexOf("_"));
            worksheet.Application.ActiveSheet.Range["U3"].Value =  sTempFileName.Substring(0, sTempFileName.LastIndexOf("_"));
            worksheet.Application.ActiveSheet.Range["C42"].Value = "Bid validity = " + lineItemBL.ProjectBL.BidValidity.ToString();
            foreach (DataRow drSpareText in dtSpareparttxt.Rows)
            {
                // Each mapping row names its own target cell in CellRange, so the report layout
                // comes from data rather than from code.
                worksheet.Application.ActiveSheet.Range[drSpareText["CellRange"].ToString()].Value = drSpareText["Value"].ToString();
            }

            try
            {
                sExcelFileName = SelectedFilePath + @"\" + sTempFileName + ".xlsx";

                // Part rows start at sheet row 16, and the index moves down only for rows that are
                // written, so skipped parts leave no gaps.
                int iRowIndex = 16;
                if (dtRecommendedSparePart != null)
                {
                    foreach (DataRow drSparePartsRow in dtRecommendedSparePart.Rows)
                    {
                        // A part is left out only when all three quantity columns read exactly the
                        // string "0".
                        if (drSparePartsRow["SparePartsQuateComm"].ToString() != "0" || drSparePartsRow["SparePartsQuate2y"].ToString() != "0" || drSparePartsRow["SparePartsQuate5y"].ToString() != "0")
                        {
                            worksheet.Application.ActiveSheet.Range["B" + iRowIndex].Value = drSparePartsRow["SparePartItemNo"].ToString();
                            worksheet.Application.ActiveSheet.Range["D" + iRowIndex].Value = drSparePartsRow["SparePartDescription"].ToString();
                            worksheet.Application.ActiveSheet.Range["G" + iRowIndex].Value = drSparePartsRow["SparePartsMaterial"].ToString();
                            worksheet.Application.ActiveSheet.Range["L" + iRowIndex].Value = drSparePartsRow["SparePartsQty"].ToString();
                            worksheet.Application.ActiveSheet.Range["M" + iRowIndex].Value = drSparePartsRow["SparePartsQuateComm"].ToString();
                            worksheet.Application.ActiveSheet.Range["N" + iRowIndex].Value = drSparePartsRow["SparePartsQuate2y"].ToString();
                            worksheet.Application.ActiveSheet.Range["O" + iRowIndex].Value = drSparePartsRow["SparePartsQuate5y"].ToString();
                            worksheet.Application.ActiveSheet.Range["Q" + iRowIndex].Value = Math.Round(Convert.ToDouble(drSparePartsRow["SparePartsPricePerUnit"]), 2);
                            worksheet.Application.ActiveSheet.Range["S" + iRowIndex].Value = Math.Round(Convert.ToDouble(drSparePartsRow["SparePartsPriceComm"]), 2);
                            worksheet.Application.ActiveSheet.Range["U" + iRowIndex].Value = Math.Round(Convert.ToDouble(drSparePartsRow["SparePartsPrice2y"]), 2);
                            worksheet.Application.ActiveSheet.Range["V" + iRowIndex].Value = Math.Round(Convert.ToDouble(drSparePartsRow["SparePartsPrice5y"]), 2);

                            iRowIndex += 1;
                        }
                    }
                }

                // Excel limits sheet names to 31 characters, so a longer name is cut to that
                // length.
                string sSheetName = "Spare_Part" + "_" + sTempFileName;
                // "Spare_Part_" uses 11 characters, so only the first 20 characters of
                // sTempFileName survive in the sheet name.
                worksheet.Name = sSheetName.Length > 31 ? sSheetName.Substring(0, 31) : sSheetName;
                xlWorkBook.SaveAs(sExcelFileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                xlWorkBook.Close(Missing.Value, Missing.Value, Missing.Value);
                // Quitting shuts down the Excel instance the caller passed in, so the caller
                // cannot reuse xlApp after a successful call.
                xlApp.Quit();
            }
            catch (Exception ex)
            {
                // On failure the COM references to Excel, the workbook and the worksheet are
                // released before the exception is thrown again to the caller.
                if (Marshal.IsComObject(xlApp)) Marshal.FinalReleaseComObject(xlApp);
                if (Marshal.IsComObject(xlWorkBook)) Marshal.FinalReleaseComObject(xlWorkBook);
                if (Marshal.IsComObject(worksheet)) Marshal.FinalReleaseComObject(worksheet);
                throw ex;
            }
            return sExcelFileName;
        }
    }
}
