/*
 * Fills a copy of an Excel notes template with one line item's customer or engineering notes and
 * saves it next to the user's chosen folder. Any earlier output at the target path is deleted
 * first, unless it is open elsewhere. Then the template is opened through the caller's Excel
 * instance and saved under the new name before any cell is written. Header values and one row per
 * non-empty location note are filled in before the workbook is saved and Excel is closed and
 * released.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AL.Common;
using BL.Common;
using BL.CPQ;
using DL;
using DL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using ReportParameter = Microsoft.Reporting.WinForms.ReportParameter;
using ReportViewer = Microsoft.Reporting.WinForms.ReportViewer;
namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {
        #region CustAndEnggInformation

        /// <summary>
        /// Returns the path of the file that was written, or the path of the locked existing file
        /// after telling the user to close it. Only the first row of dt is read.
        /// CustomerOrEnggReport picks which note columns and which title are used.
        /// </summary>
        public string CustAndEnggInformation(System.Data.DataTable dt, string sTempFileName, string SelectedFilePath,Microsoft.Office.Interop.Excel.Application xlApp, LineItemBL lineItemBL, CommonShared.ReportTypes CustomerOrEnggReport)
        {
            // When the selected path does not contain DocFolderName, the existing .xlsx at the
            // target is checked. Otherwise the existing .pdf is checked.
            if (!SelectedFilePath.Contains(DocFolderName))
            {
                if (File.Exists(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
                {
                    // A locked file cannot be deleted or overwritten, so the method stops here
                    // without opening the template.
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing CustAndEnggNotesSheet(.xlsx) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".xlsx and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + sTempFileName + ".xlsx";
                    }
                    File.Delete(SelectedFilePath + "\\" + sTempFileName + ".xlsx");
                }
            }
            else
            {
                // Only the .pdf is checked in this branch, yet the output written below is still
                // an .xlsx.
                if (File.Exists(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing CustAndEnggNotesSheet(pdf) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".pdf and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + sTempFileName + ".pdf";
                    }
                    File.Delete(SelectedFilePath + "\\" + sTempFileName + ".pdf");
                }
            }
            var sTargetSheetFileName = string.Empty;
            Microsoft.Office.Interop.Excel.Workbook xlBook;
            Microsoft.Office.Interop.Excel.Worksheet xlSheet;
            string sTargetXlsxPath;
            sTargetXlsxPath = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\" + "CustAndEnggNotes.xlsx";
            xlBook = xlApp.Workbooks.Open(sTargetXlsxPath);
            xlSheet = xlBook.Worksheets["CustEnggNotes"];

            // Note rows start at sheet row 11 and move down only when a note is written. With
            // three locations where only notes 0 and 2 are non-empty, they land in rows 11 and 12
            // with no gap.
            var i = 11;
            try
            {
                sTargetSheetFileName = SelectedFilePath + "\\" + sTempFileName + ".xlsx";
                var dtCustAndEnggInformation = new System.Data.DataTable();
                dtCustAndEnggInformation = dt.Copy();
                // Saving under the target name before editing makes the later Save write to the
                // new file, so the template on disk stays unchanged.
                xlBook.SaveAs(sTargetSheetFileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);


                // With no rows, the header cells and note rows stay blank, but the title and sheet
                // name below are still set.
                if (dtCustAndEnggInformation.Rows.Count > 0)
                {
                    xlSheet.Application.ActiveSheet.Range("M5").Value = dtCustAndEnggInformation.Rows[0]["Tag"];
                    xlSheet.Application.ActiveSheet.Range("M7").Value = dtCustAndEnggInformation.Rows[0]["ProjectName"];
                    xlSheet.Application.ActiveSheet.Range("D5").Value = dtCustAndEnggInformation.Rows[0]["ValveModel"];
                    xlSheet.Application.ActiveSheet.Range("D7").Value = dtCustAndEnggInformation.Rows[0]["Customer"];
                    // Expects columns named with the index appended, such as CUSTNOTE0 to
                    // CUSTNOTE{n-1}. A missing column makes the DataRow indexer throw.
                    for (var j = 0; j < lineItemBL.locationcount; j++)
                    {
                        if (CommonShared.ReportTypes.CustNote == CustomerOrEnggReport)
                        {
                            // Convert.ToString turns null and DBNull into an empty string, so
                            // empty and missing notes are both skipped.
                            if (Convert.ToString(dtCustAndEnggInformation.Rows[0]["CUSTNOTE" + j]) != "")
                            {
                                xlSheet.Application.ActiveSheet.Range("B" + i).Value = dtCustAndEnggInformation.Rows[0]["ATT_ValName" + j];
                                xlSheet.Application.ActiveSheet.Range("D" + i).Value = dtCustAndEnggInformation.Rows[0]["CUSTNOTE" + j];
                                i++;
                            }
                        }
                        else if (CommonShared.ReportTypes.EnggNote == CustomerOrEnggReport)
                        {
                            if (Convert.ToString(dtCustAndEnggInformation.Rows[0]["ENGNOTE" + j]) != "")
                            {
                                xlSheet.Application.ActiveSheet.Range("B" + i).Value = dtCustAndEnggInformation.Rows[0]["ATT_ValName" + j];
                                xlSheet.Application.ActiveSheet.Range("D" + i).Value = dtCustAndEnggInformation.Rows[0]["ENGNOTE" + j];
                                i++;
                            }
                        }
                    }

                }
                // Any other report type leaves the F2 title and the sheet name as they are in the
                // template.
                if (CommonShared.ReportTypes.CustNote == CustomerOrEnggReport)
                {
                    xlSheet.Application.ActiveSheet.Range("F2").Value = "Customer Notes"; xlSheet.Name = "CustomerNotes";
                }
                else if (CommonShared.ReportTypes.EnggNote == CustomerOrEnggReport)
                {
                    xlSheet.Application.ActiveSheet.Range("F2").Value = "Engineering Notes"; xlSheet.Name = "EnggNotes";
                }
                xlBook.Save();
                xlBook.Close();
                // Quit shuts down the Excel instance passed in by the caller, so it cannot be
                // reused after this call.
                xlApp.Quit();
            }
            catch (Exception ex)
            {
                // On failure the COM references are fully released before the exception is
                // rethrown.
                if (Marshal.IsComObject(xlApp)) Marshal.FinalReleaseComObject(xlApp);
                if (Marshal.IsComObject(xlBook)) Marshal.FinalReleaseComObject(xlBook);
                if (Marshal.IsComObject(xlSheet)) Marshal.FinalReleaseComObject(xlSheet);
                throw ex;
            }
            finally
            {
                // Runs on both paths and drops the remaining runtime-callable-wrapper references
                // to Excel.
                if (Marshal.IsComObject(xlApp)) Marshal.ReleaseComObject(xlApp);
                if (Marshal.IsComObject(xlBook)) Marshal.ReleaseComObject(xlBook);
                if (Marshal.IsComObject(xlSheet)) Marshal.ReleaseComObject(xlSheet);
            }
            return sTargetSheetFileName;
        }
        #endregion
    }
}
