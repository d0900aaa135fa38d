/*
 * Builds a costing material weight workbook from a bundled Excel template and a table whose
 * "Material" column names each row and whose other columns hold weights per part. The left side of
 * the first sheet gets one block per part column, listing materials and weights; the right side
 * gets one block per material row, listing parts and weights. A locked target file stops the
 * export early, with a message. The method closes the workbook and quits the Excel application it
 * was given, so the caller must not reuse that application afterwards.
 */
using AL.Common;
using BL.CPQ;
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Excel = Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : AL.Common.ModalForm

    {
        /// <summary>
        /// Returns the target path "SelectedFilePath\sTempFileName.xlsx" on every normal exit,
        /// including the locked-file exit and the case where nothing was saved. IsExcel and
        /// DrawingFilename are not read here.
        /// </summary>
        public string SaveCostingMaterialWeightInformation(string sTempFileName, string SelectedFilePath,Microsoft.Office.Interop.Excel.Application xlApp, LineItemBL lineItemBL,bool IsExcel, string DrawingFilename, DataTable dtRecommendedSparePart)
        {
            // The existing-file check runs only when the chosen folder does not contain
            // DocFolderName. Inside that folder, any earlier file is left for SaveAs to meet.
            if (!SelectedFilePath.Contains(DocFolderName))
            {
                if (File.Exists(string.Concat(SelectedFilePath, "\\", sTempFileName, ".xlsx")))
                {
                    // A file held open elsewhere cannot be deleted or overwritten. The user is
                    // told, and the method returns before the template is opened or xlApp is used.
                    if (IsFileLocked(string.Concat(SelectedFilePath, "\\", sTempFileName, ".xlsx")))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing Costing Material Weight(.xlsx) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".xlsx" + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return string.Concat(SelectedFilePath, "\\", sTempFileName, ".xlsx");
                    }
                    File.Delete(string.Concat(SelectedFilePath, "\\", sTempFileName, ".xlsx"));
                }
            }

            string fullPath = string.Empty; ;
            // The template must exist under SpecSheetTemplates beside the executable. Its first
            // worksheet is the one written to.
            Excel.Workbook wb = xlApp.Workbooks.Open(Application.StartupPath + @"\SpecSheetTemplates\Costing_Material_weight_Report.xlsx");
            Excel.Worksheet ws = wb.Worksheets[1];

            try
            {
                fullPath = SelectedFilePath + @"\" + sTempFileName + ".xlsx";
                // With a null table no cells are written and SaveAs is never reached, yet fullPath
                // is still returned.
                if (dtRecommendedSparePart != null)
                {
                    List<string> columnNames = dtRecommendedSparePart.Columns.Cast<DataColumn>()
                 .Select(x => x.ColumnName)
                 .ToList();
                    // Both passes start at row 3, leaving rows 1 and 2 for the template heading
                    // and the project name in C1 and J1.
                    int rowIndexInExcel = 3;
                    foreach (String item in columnNames)
                    {
                        char cellSource = 'B';
                        char CellDestination = 'C';
                        int count = 1;
                        char sCount = 'A';
                        char sMaterial = 'A';
                        // Each non-Material column becomes one block in columns A to C. For
                        // example, a "Pump" column with Steel 2.5, Brass 0 and Copper 1.0 gives
                        // "Part:Pump" in row 3, headers in row 4, Steel in row 5, Copper in row 6
                        // with Brass skipped, "Total" 3.5 in row 8, and the next block starting at
                        // row 10.
                        if (item.ToString() != "Material")
                        {
                            DataView view = new DataView(dtRecommendedSparePart);
                            // Passing false means duplicates are kept. The result is a two-column
                            // copy in table order, so row[0] is the material and row[1] is the
                            // weight.
                            DataTable distinctValues = view.ToTable("Selected", false, "Material", item.ToString());
                            ws.Application.ActiveSheet.Range("C1").Value = Convert.ToString(lineItemBL.ProjectBL.ProjectName);
                            ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = "Part:" + item.ToString();
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "C" + rowIndexInExcel].Interior.Color = Color.FromArgb(226, 239, 218);
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "C" + rowIndexInExcel].Font.Bold = true;
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "C" + rowIndexInExcel].Font.Bold = true;
                            rowIndexInExcel++;
                            ws.Application.ActiveSheet.Range(sMaterial.ToString() + rowIndexInExcel).Value = "Sr.No,";
                            ++sMaterial;
                            ws.Application.ActiveSheet.Range(sMaterial.ToString() + rowIndexInExcel).Value = "Materials";
                            ++sMaterial;
                            ws.Application.ActiveSheet.Range(sMaterial.ToString() + rowIndexInExcel).Value = "Weight Kgs";
                            // By this point sMaterial has reached 'C', so only the "Weight Kgs"
                            // cell is bolded.
                            ws.Range[sMaterial.ToString() + rowIndexInExcel, "C" + rowIndexInExcel].Font.Bold = true;
                            rowIndexInExcel++;
                            double variable = 0;
                            foreach (DataRow row in distinctValues.Rows)
                            {
                                if (row != null && Convert.ToDouble(row[1].ToString()) != 0)
                                {
                                    ws.Application.ActiveSheet.Range(sCount.ToString() + rowIndexInExcel).Value = count;
                                    ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = row[0].ToString();
                                    ws.Application.ActiveSheet.Range(CellDestination.ToString() + rowIndexInExcel).Value = row[1].ToString();
                                    variable = variable + Convert.ToDouble(row[1].ToString());
                                    rowIndexInExcel++;
                                    count++;

                                }
                            }
                            // One blank row separates the last item from the Total line. After
                            // Total, two rows are skipped so a gap is left before the next block.
                            rowIndexInExcel++;
                            ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = "Total";
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "C" + rowIndexInExcel].Font.Bold = true;
                            cellSource++;
                            ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = variable.ToString();
                            rowIndexInExcel += 2;
                        }
                    }

                    // The second pass resets to row 3 so its blocks in columns H to J sit beside
                    // the part blocks rather than below them.
                    rowIndexInExcel = 3;
                    foreach (DataRow row in dtRecommendedSparePart.Rows)
                    {
                        char cellSource = 'I';
                        char CellDestination = 'J';
                        int count = 1;
                        char sCount = 'H';
                        char sMaterial = 'H';
                        bool isSparePartAvailable = false;
                        double variable = 0;

                        // Scanning starts at index 1, so the first column is treated as the
                        // material name and left out of the non-zero test.
                        for (int i = 1; i < row.ItemArray.Count(); i++)
                        {
                            if (Convert.ToDouble(row.ItemArray[i].ToString()) != 0)
                            {
                                isSparePartAvailable = true;
                                break;
                            }
                        }
                        if (isSparePartAvailable)
                        {
                            // The heading, column headers and Total are written only when some
                            // weight is non-zero, so a material with all-zero weights produces no
                            // block and uses no rows.
                            ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = "Material:" + row["Material"].ToString();
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "J" + rowIndexInExcel].Interior.Color = Color.FromArgb(226, 239, 218);
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "J" + rowIndexInExcel].Font.Bold = true;
                            rowIndexInExcel++;
                            ws.Application.ActiveSheet.Range(sMaterial.ToString() + rowIndexInExcel).Value = "Sr.No,";
                            ++sMaterial;
                            ws.Application.ActiveSheet.Range(sMaterial.ToString() + rowIndexInExcel).Value = "Parts";
                            ++sMaterial;
                            ws.Application.ActiveSheet.Range(sMaterial.ToString() + rowIndexInExcel).Value = "Weight Kgs";
                            ws.Range[sMaterial.ToString() + rowIndexInExcel, "J" + rowIndexInExcel].Font.Bold = true;
                            rowIndexInExcel++;
                        }
                        // This writes the same project name into J1 once for every material row.
                        ws.Application.ActiveSheet.Range("J1").Value = Convert.ToString(lineItemBL.ProjectBL.ProjectName);
                        foreach (String item in columnNames)
                        {
                            // Parts are taken in table column order. Each non-zero weight adds a
                            // numbered line and adds to the running total for this material.
                            if (item.ToString() != "Material" && row != null && Convert.ToDouble(row[item.ToString()].ToString()) != 0)
                            {
                                ws.Application.ActiveSheet.Range(sCount.ToString() + rowIndexInExcel).Value = count;
                                ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = item.ToString();
                                ws.Application.ActiveSheet.Range(CellDestination.ToString() + rowIndexInExcel).Value = row[item.ToString()].ToString();
                                variable = variable + Convert.ToDouble(row[item.ToString()].ToString());
                                rowIndexInExcel++;
                                count++;
                            }
                        }
                        if (isSparePartAvailable)
                        {
                            rowIndexInExcel++;
                            ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = "Total";
                            ws.Range[cellSource.ToString() + rowIndexInExcel, "J" + rowIndexInExcel].Font.Bold = true;
                            cellSource++;
                            ws.Application.ActiveSheet.Range(cellSource.ToString() + rowIndexInExcel).Value = variable.ToString();
                            rowIndexInExcel += 2;
                            // The flag is declared afresh for each row, so this reset has no
                            // effect on later rows.
                            isSparePartAvailable = false;
                        }
                    }
                    // The workbook is saved as xlsx at the target path. The template itself is not
                    // changed.
                    wb.SaveAs(fullPath);
                }
            }
            catch (Exception exWord)
            {
                // On failure the COM references are released before the exception is rethrown. The
                // finally block still runs afterwards.
                if (Marshal.IsComObject(xlApp)) Marshal.FinalReleaseComObject(xlApp);
                if (Marshal.IsComObject(wb)) Marshal.FinalReleaseComObject(wb);
                if (Marshal.IsComObject(ws)) Marshal.FinalReleaseComObject(ws);
                throw exWord;
            }
            finally
            {
                // The finally block runs on success and on failure, so the workbook is closed and
                // Excel is quit either way.
                wb.Close();
                xlApp.Quit();
            }

            return fullPath;
        }

    }
}
