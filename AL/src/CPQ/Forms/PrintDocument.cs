/*
 * Fills an Excel template with a line item's tag descriptions, saves the result as an .xlsx in the
 * chosen folder and returns its path. First it deletes any earlier output file of the same name.
 * If that file is locked, it shows a message and returns that file's path without generating
 * anything. The passed-in Excel application opens, saves and closes the workbook and is quit on
 * success. On failure the COM objects are released and the exception is rethrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using AL.Common;

using BL.CPQ;
using Shared;

using Excel = Microsoft.Office.Interop.Excel;
namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {
        public string TagSpecSheetInformation1(System.Data.DataTable dt, string sTempFileName, string SelectedFilePath, Excel.Application xlApp, LineItemBL lineItemBL, string Reporttype = "")
        {


            // When the folder path does not contain DocFolderName, the earlier .xlsx is checked;
            // otherwise the .pdf of the same name is checked instead.
            if (!SelectedFilePath.Contains(DocFolderName))
            {
                if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
                    {
                        Telerik.WinControls.RadMessageBox.Show(CommonShared.Translate("Please close the existing TagSheet(.xlsx) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".xlsx" + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        // A locked file stops the whole method, so the returned path points at the
                        // old file, not at a new one.
                        return SelectedFilePath + "\\" + sTempFileName + ".xlsx";
                    }
                    // Deleting first means the later SaveAs to this same name does not meet an
                    // existing file.
                    System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".xlsx");

                }
            }
            else if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
            {
                if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                {
                    Telerik.WinControls.RadMessageBox.Show(CommonShared.Translate("Please close the existing TagSheet(pdf) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".pdf" + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return SelectedFilePath + "\\" + sTempFileName + ".pdf";
                }
                System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".pdf");
            }

            string savepath = string.Empty;
            DataTable dtTagSpecSheetInformation1 = new DataTable();
            dtTagSpecSheetInformation1.Columns.Add("AppVersion");

            Excel.Workbook workbook;
            Excel.Worksheet worksheet = null;

            #region Report Info

            string sTagSpecSheetInformation1Path = string.Empty;
            DataTable dt_TagDescriptionInformation = new DataTable();
            // All header fields and tag entries are read from row 0 of this result.
            dt_TagDescriptionInformation = lineItemBL.TagDescriptionReportFunction(Convert.ToInt32(CommonShared.ReportTypes.SpecficTagDescriptioninformation));
            sTagSpecSheetInformation1Path = Application.StartupPath + @"\SpecSheetTemplates\Tag Description.xlsx";

            // The empty table built above, with its AppVersion column, is replaced by the fetched
            // data.
            dtTagSpecSheetInformation1 = dt_TagDescriptionInformation;
            workbook = xlApp.Workbooks.Open(sTagSpecSheetInformation1Path, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            worksheet = workbook.Worksheets["Tag Description"];

            // Writes go through ActiveSheet rather than worksheet, so they assume the template
            // opens with the Tag Description sheet active.
            worksheet.Application.ActiveSheet.Range["P9"].Value = CommonShared.GetString(CommonShared.ReportLanguage, lineItemBL.ProjectBL.Country);
            #endregion




            try
            {
                savepath = SelectedFilePath + "\\" + sTempFileName + ".xlsx";
                // Saving under the output name before filling makes the later edits and Save land
                // in the copy, leaving the template file unchanged.
                workbook.SaveAs(savepath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                #region tag Description
                // Tag rows start at row 13, one row per tag. With three tags, columns TagNo0 to
                // TagNo2 and TagDescription0 to TagDescription2 fill B13:B15 and D13:D15.
                int cloumn = 13;
                // With no data row, the header and tag list stay blank but the workbook is still
                // saved and returned.
                if (dtTagSpecSheetInformation1.Rows.Count > 0)
                {
                    worksheet.Application.ActiveSheet.Range["D7"].Value = dtTagSpecSheetInformation1.Rows[0]["Tag"];
                    worksheet.Application.ActiveSheet.Range["D9"].Value = dtTagSpecSheetInformation1.Rows[0]["Item"];
                    worksheet.Application.ActiveSheet.Range["D5"].Value = dtTagSpecSheetInformation1.Rows[0]["Customer"];
                    worksheet.Application.ActiveSheet.Range["G5"].Value = dtTagSpecSheetInformation1.Rows[0]["Quantity"];
                    worksheet.Application.ActiveSheet.Range["G7"].Value = dtTagSpecSheetInformation1.Rows[0]["CustRFQPO"];
                    worksheet.Application.ActiveSheet.Range["P7"].Value = dtTagSpecSheetInformation1.Rows[0]["ProjectName"];
                    worksheet.Application.ActiveSheet.Range["P5"].Value = dtTagSpecSheetInformation1.Rows[0]["Service"];
                    worksheet.Application.ActiveSheet.Range["G9"].Value = dtTagSpecSheetInformation1.Rows[0]["QuoteNo"];
                    // The loop count comes from lineItemBL.TagDescriptions, not from the table, so
                    // the table must hold a TagNo and TagDescription column for each index.
                    for (int j = 0; j < lineItemBL.TagDescriptions.Count; j++)
                    {
                        worksheet.Application.ActiveSheet.Range["B" + cloumn].Value = dtTagSpecSheetInformation1.Rows[0]["TagNo" + j];
                        worksheet.Application.ActiveSheet.Range["D" + cloumn].Value = dtTagSpecSheetInformation1.Rows[0]["TagDescription" + j];
                        cloumn++;

                    }
                }
                #endregion


                // Only D64 and AC27 get text wrapping; other cells keep the template's formatting.
                Excel.Range range = ((Excel._Worksheet)worksheet).get_Range("D64", Missing.Value);
                range.WrapText = true;

                range = ((Excel._Worksheet)worksheet).get_Range("AC27", Missing.Value);
                range.WrapText = true;

                workbook.Save();
                ((Excel._Workbook)workbook).Close(Missing.Value, Missing.Value, Missing.Value);
                // Quitting ends the Excel application the caller passed in, so that instance
                // cannot be reused after this call.
                xlApp.Quit();

            }
            catch (Exception ex)
            {
                // Each COM reference is released only if it is a COM object, before the exception
                // is passed on to the caller.
                if (Marshal.IsComObject(xlApp)) Marshal.FinalReleaseComObject(xlApp);
                if (Marshal.IsComObject(workbook)) Marshal.FinalReleaseComObject(workbook);
                if (Marshal.IsComObject(worksheet)) Marshal.FinalReleaseComObject(worksheet);
                throw ex;
            }

            // On success this is the .xlsx path, even when the pdf branch ran at the start.
            return savepath;

        }
    }
}
