/*
 * Fills an Excel calculation-sheet template for one line item and saves it as an .xlsx in the
 * folder the caller selects. Any earlier output with the same name is removed first. If that
 * output is held open, the user is told and its path is returned instead. Condition, noise and
 * header data from the line item are merged into one table. Two report-layout tables map form
 * labels to cells, and matched values are written into the template along with a "Sheet X of Y"
 * caption. The workbook is then saved and closed and Excel is quit; on failure the COM references
 * are released and the exception rethrown.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AL.Common;

using BL.CPQ;
using BL.Common;
using Shared;
using System.Reflection;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using Excel = Microsoft.Office.Interop.Excel;


namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {
        /// <summary>
        /// Returns the target path. When an existing .xlsx or .pdf of that name is locked, nothing
        /// is written and the existing file's path is returned instead. IsExcel chooses whether
        /// PageNo/SheetCount or PageN/Excelsheet feed the sheet caption.
        /// </summary>
        public string CalculationSheetOperation(string sTempFileName, string SelectedFilePath, Excel.Application xlApp, LineItemBL lineItemBL, int PageNo, int SheetCount, bool IsExcel, int PageN, int Excelsheet)
        {
            string sSaveFilePath = SelectedFilePath + "\\" + sTempFileName + ".xlsx";
            if (System.IO.File.Exists(sSaveFilePath))
            {
                if (IsFileLocked(sSaveFilePath))
                {
                    RadMessageBox.Show(CommonShared.Translate("Please close the existing Calculation Sheet for " + lineItemBL.ItemNumber + " at " + sSaveFilePath + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return sSaveFilePath;
                }
                System.IO.File.Delete(sSaveFilePath);
            }
            else
            {
                // The .pdf is checked only when no .xlsx of the same name exists, so a .pdf beside
                // an existing .xlsx is left in place.
                if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing Calculation Sheet(pdf) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".pdf and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + sTempFileName + ".pdf";
                    }
                    System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".pdf");
                }

            }
            DataTable dtCondition = lineItemBL.CalLineItemCondition();
            DataTable dtNoiseCondData = lineItemBL.GetNoiseDetailCondData();
            // The lookup loops below read only row 0 of the final merged table, so every value is
            // taken from its first row.
            DataTable dtConditionNew = MergeDataTables(dtCondition, dtNoiseCondData);
            DataTable dtHeader = lineItemBL.GetCalsheethHeader();
            DataTable dtHeaderDocId7Type9 = MergeDataTables(dtConditionNew, dtHeader);

            // This layout uses the columns "Values" and "CellRangeForValue", while the noise
            // layout uses "Value" and "CellRange". The missing column is added so the assignments
            // below have somewhere to write.
            DataTable dtXLReport = lineItemBL.GetValuesForSheet(9);
            if (!dtXLReport.Columns.Contains("Values"))
            {
                dtXLReport.Columns.Add(new System.Data.DataColumn("Values", typeof(string)));
            }

            DataTable dtXLReportNew = lineItemBL.LoadNonSpecExcelReport(Convert.ToInt32(CommonShared.ReportTypes.NOISEDetails));
            if (!dtXLReportNew.Columns.Contains("Value"))
            {
                dtXLReportNew.Columns.Add(new System.Data.DataColumn("Value", typeof(string)));
            }

            string sFileName = string.Empty;
            String ids = Convert.ToString(lineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Control_valve));
            String compIds = String.Join(",", lineItemBL.Components.Select(a => a.ProductId).ToArray());
            // The template itself is opened, and its filled copy reaches the output path only
            // through SaveAs further down.
            sFileName = System.Windows.Forms.Application.StartupPath + @"\SpecSheetTemplates\AlneRen_Sizing_Cal_Sheet.xlsx";
            Microsoft.Office.Interop.Excel.Workbook workbook = xlApp.Workbooks.Open(sFileName);
            Microsoft.Office.Interop.Excel.Worksheet sheet1 = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
            sheet1.Name = "AlneRen_Calc. Sheet(" + lineItemBL.LineItemID + ")";
            try
            {
                foreach (DataRow dtXLReportRow in dtXLReport.Rows)
                {
                    foreach (DataColumn dtHeaderCol in dtHeaderDocId7Type9.Columns)
                    {
                        // The comparison is exact and case-sensitive. For example, a row whose
                        // FormLabel is "Size" takes the first-row value of the merged column
                        // "Size", and rows with no matching column keep their original value.
                        if (dtXLReportRow["FormLabel"].ToString().Equals(@dtHeaderCol.ColumnName.ToString()))
                        {
                            dtXLReportRow["Values"] = dtHeaderDocId7Type9.Rows[0][dtHeaderCol.ColumnName].ToString();
                        }
                    }

                }

                foreach (DataRow dtXLReportNewRow in dtXLReportNew.Rows)
                {
                    foreach (DataColumn dtHeaderCol in dtHeaderDocId7Type9.Columns)
                    {
                        if (dtXLReportNewRow["FormLabel"].ToString().Equals(@dtHeaderCol.ColumnName.ToString()))
                        {
                            dtXLReportNewRow["Value"] = dtHeaderDocId7Type9.Rows[0][dtHeaderCol.ColumnName].ToString();
                        }
                    }

                }


                for (int i = 0; i < dtXLReport.Rows.Count; i++)
                {
                    // Rows with an empty value or a range of "0" are skipped. Stored literal
                    // backslash-n sequences become real line breaks in the cell, and writes go to
                    // the application's active sheet.
                    if (Convert.ToString(dtXLReport.Rows[i]["Values"]) != "" && Convert.ToString(dtXLReport.Rows[i]["CellRangeForValue"]) != "0")
                    {
                        sheet1.Application.ActiveSheet.Range(dtXLReport.Rows[i]["CellRangeForValue"].ToString().Trim()).Value = dtXLReport.Rows[i]["Values"].ToString().Replace("\\n", "\n");
                    }
                }

                for (int i = 0; i < dtXLReportNew.Rows.Count; i++)
                {
                    // Unlike the loop above, the cell range is used here without trimming.
                    if (dtXLReportNew.Rows[i]["CellRange"].ToString() != "0" && Convert.ToString(dtXLReportNew.Rows[i]["Value"]) != "" && Convert.ToString(dtXLReportNew.Rows[i]["CellRange"]) != "0")
                    {
                        sheet1.Application.ActiveSheet.Range(dtXLReportNew.Rows[i]["CellRange"].ToString()).Value = dtXLReportNew.Rows[i]["Value"].ToString().Replace("\\n", "\n");
                    }
                }

                // For example, IsExcel true with PageN 2 and Excelsheet 5 writes "Sheet 2 of 5"
                // into N3.
                if (!IsExcel)
                {
                    sheet1.Application.ActiveSheet.Range("N3").Value = "Sheet " + PageNo + " of " + SheetCount;
                }
                else
                {
                    sheet1.Application.ActiveSheet.Range("N3").Value = "Sheet " + PageN + " of " + Excelsheet;
                }




                ((Microsoft.Office.Interop.Excel._Worksheet)sheet1).SaveAs(sSaveFilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // After SaveAs the workbook is bound to sSaveFilePath, so this Save writes there
                // rather than to the template.
                workbook.Save();
                ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(Type.Missing, Type.Missing, Type.Missing);
                // This quits the caller-supplied Excel instance, so xlApp cannot be used again
                // after a successful call.
                xlApp.Quit();
            }
            catch (Exception ex)
            {
                // On any failure the application, workbook and sheet references are fully
                // released, then the exception is rethrown to the caller without a message here.
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(xlApp);
                if (System.Runtime.InteropServices.Marshal.IsComObject(workbook)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(workbook);
                if (System.Runtime.InteropServices.Marshal.IsComObject(sheet1)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(sheet1);
                throw ex;
            }
            return sSaveFilePath;
        }


    }
}
