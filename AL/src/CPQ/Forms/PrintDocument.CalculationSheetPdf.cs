/*
 * Builds an Excel calculation sheet for one line item from a template workbook through Excel
 * interop and returns the path of the saved .xls file. The line item's conditions, line data and
 * spec data are merged into one table and cleaned. Each cell the template needs is then filled by
 * matching value-map rows from the business layer against that table's column names. More than 6
 * service conditions fill a second calculation sheet; otherwise that sheet is hidden. All cell
 * writes go through the application's active sheet, so the method activates each sheet before
 * writing to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;


using DL.CPQ;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using Shared;
using BL.CPQ;
using DL;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using AL.Common;

using System.IO.Compression;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Reporting.WinForms;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {

        /// <summary>
        /// Returns the path of the .xls it writes, or the path of the existing file if that file is
        /// locked. The caller's Excel instance is quit at the end of a successful run, so it cannot
        /// be reused afterwards.
        /// </summary>
        public string CalculationSheetOperationPdf(string sTempFileName, string SelectedFilePath, Microsoft.Office.Interop.Excel.Application xlApp, LineItemBL lineItemBL, string DocNo = "")
        {

            // The output name is the temp file name with .xls added, placed directly in the
            // selected folder.
            String strExcelFilePath = SelectedFilePath + "\\" + sTempFileName + ".xls";
            if (File.Exists(strExcelFilePath))
            {
                // A locked sheet is not regenerated: the user is told to close it and the old path
                // is returned, and it is not added to sfilesExcel.
                if (IsFileLocked(strExcelFilePath))
                {
                    RadMessageBox.Show(CommonShared.Translate("Please close the existing Calculation Sheet for " + lineItemBL.ItemNumber + " at " + strExcelFilePath + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return strExcelFilePath;
                }
                // The old file is removed so the SaveAs further down can write to the same path.
                File.Delete(strExcelFilePath);
            }
            else if (File.Exists(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
            {
                // The .pdf is checked only when no .xls with this name exists.
                if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                {
                    RadMessageBox.Show(CommonShared.Translate("Please close the existing Calculation Sheet(pdf) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".pdf" + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return SelectedFilePath + "\\" + sTempFileName + ".pdf";
                }
                File.Delete(SelectedFilePath + "\\" + sTempFileName + ".pdf");

            }
            // The condition count decides the layout. More than 6 adds a second page; 6 or fewer
            // hides it.
            int intNumberofConditions = ServiceConditionCount(lineItemBL);

            // Conditions, line item data and spec data are merged into one table, and value-map
            // rows are later matched against its column names.
            DataTable dtConditions = lineItemBL.LineItemCondition();
            DataTable dtLineItems = lineItemBL.GetLineItem();
            DataTable dtSpecData = lineItemBL.GetSpecData();
            DataTable dtAllData = MergeDataTables(dtConditions, dtLineItems);
            dtAllData = MergeDataTables(dtAllData, dtSpecData);

            String sMultipleServiceConditionValues = String.Empty;

            // Logic to clean specdata
            for (int i = 0; i < dtAllData.Rows.Count; i++)
            {
                for (int j = 0; j < dtAllData.Columns.Count; j++)
                {
                    if (Convert.ToString(dtAllData.Rows[i][j]).Contains("***"))
                    {
                        dtAllData.Rows[i][j] = Convert.ToString(dtAllData.Rows[i][j]).Replace("***", String.Empty);
                    }

                    // Trailing "/ " separators are cut from each cell, after "***" has been
                    // removed, so a value such as "A / B / " becomes "A / B".
                    sMultipleServiceConditionValues = Convert.ToString(dtAllData.Rows[i][j]);
                    // Only values longer than 2 characters are trimmed, and only one trailing "/ "
                    // is removed from each.
                    if (sMultipleServiceConditionValues.Length > 2 && sMultipleServiceConditionValues.Length > 0)
                        if (sMultipleServiceConditionValues.Substring(sMultipleServiceConditionValues.Length - 2) == "/ ")
                        {
                            dtAllData.Rows[i][j] = sMultipleServiceConditionValues.Remove(sMultipleServiceConditionValues.Length - 2);
                        }
                }
            }

            DataTable dtBodyCshLabelExcel = new DataTable();
            DataTable dtBodyCshValueExcel = new DataTable();
            Microsoft.Office.Interop.Excel.Workbook xlWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet xlWorksheet;
            String SourceTemplateFileName = String.Empty;

            // The actuator's component id picks the template and the cell overrides for specific
            // models further down.
            Int32 intComponentId = lineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));

            // Only a Model3 whose three-way valve type is Regulating uses the 3-way template.
            // Is3WayValve is set on the LineItemBL type rather than on this instance, and later
            // branches in this method read it back.
            if (intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model3))
            {
                if (lineItemBL.SpecSet[CommonShared.Attributes.ThreeWayValveType] != null)
                {
                    if (lineItemBL.SpecSet[CommonShared.Attributes.ThreeWayValveType].ValueId == Convert.ToInt32(CommonShared.Model3_ThreeWayValveType.Regulating))
                    {
                        SourceTemplateFileName = Application.StartupPath + "\\SpecSheetTemplates\\3WayValveModel_CalculationSheet.xls";
                        LineItemBL.Is3WayValve = true;
                    }
                    else
                    {
                        SourceTemplateFileName = Application.StartupPath + "\\SpecSheetTemplates\\CalculationSheet.xls";
                        LineItemBL.Is3WayValve = false;
                    }
                }
                else
                {
                    SourceTemplateFileName = Application.StartupPath + "\\SpecSheetTemplates\\CalculationSheet.xls";
                    LineItemBL.Is3WayValve = false;
                }
            }
            else
            {
                SourceTemplateFileName = Application.StartupPath + "\\SpecSheetTemplates\\CalculationSheet.xls";
                LineItemBL.Is3WayValve = false;
            }

            // Labels always use the CalculationSheet report type, while the value map follows the
            // 3-way flag.
            dtBodyCshLabelExcel = lineItemBL.GetLabelsForSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet));

            if (LineItemBL.Is3WayValve)
            {
                dtBodyCshValueExcel = lineItemBL.GetValuesForSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet3WayValveModel));
            }
            else
            {
                dtBodyCshValueExcel = lineItemBL.GetValuesForSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet));
            }

            // The template is opened in place. The SaveAs below moves the workbook to the output
            // path before any cell is written.
            xlWorkbook = xlApp.Workbooks.Open(SourceTemplateFileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

            xlWorksheet = xlWorkbook.Worksheets["SIZING CALCULATION"];

            // Every write goes through ActiveSheet rather than xlWorksheet, so the target sheet
            // must be active first.
            if (xlWorksheet.Application.ActiveSheet.Name != "SIZING CALCULATION")
            {
                xlWorksheet.Activate();

            }
            // From here on the workbook belongs to strExcelFilePath, so the later Save writes
            // there and not to the template.
            xlWorksheet.SaveAs(strExcelFilePath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);



            if (sTempFileName != "")
            {
                String sNametypeSize;
                sNametypeSize = sTempFileName;
                // F2 gets the temp name up to its last underscore, for example "ABC_123_X" gives
                // "ABC_123". A name without an underscore makes Substring throw.
                xlWorksheet.Application.ActiveSheet.Range["F2"].Value = sNametypeSize.Substring(0, sNametypeSize.LastIndexOf("_"));


            }

            if (lineItemBL.CalculationNotes.Trim() != string.Empty)
            {

                // The notes cell is written only when the notes are not blank.
                xlWorksheet.Application.ActiveSheet.Range["A55"].Value = lineItemBL.CalculationNotes.ToString();
            }



            if (intNumberofConditions > 6)
            {
                // Marks the first sheet as part of a two-sheet set, matching the second sheet
                // filled below.
                xlWorksheet.Application.ActiveSheet.Range["G7"].Value = "Sheet 1 of 2";
            }

            foreach (DataRow intRowCntLblBodyCS in dtBodyCshLabelExcel.Rows)
            {
                if (intRowCntLblBodyCS != null)
                {

                    // Each label row gives a cell address and the text to put in that cell.
                    xlWorksheet.Application.ActiveSheet.Range[intRowCntLblBodyCS["LabelCellRange"].ToString()].Value = intRowCntLblBodyCS["Labels"].ToString();
                }

            }

            foreach (DataRow drRow in dtBodyCshValueExcel.Rows)
            {
                if (drRow != null)
                {
                    if (drRow["FormLabel"].ToString() != string.Empty)
                    {
                        String strFormLabel = drRow["FormLabel"].ToString();
                        // Every row of the merged table is scanned. If it has several rows, each
                        // writes to the same cell, so the last row's value stays.
                        foreach (DataRow dtConditionRow in dtAllData.Rows)
                        {
                            foreach (DataColumn dtColumn in dtAllData.Columns)
                            {
                                String sColTrimmed = dtColumn.ColumnName;
                                if (sColTrimmed.Trim() == strFormLabel.Trim())
                                {
                                    String sColValue = dtConditionRow[dtColumn].ToString();

                                    // A cell address of "0" marks a mapped field that has no cell
                                    // on this sheet.
                                    if (drRow["CellRangeForValue"].ToString() != "0")
                                    {

                                        xlWorksheet.Application.ActiveSheet.Range[drRow["CellRangeForValue"].ToString()].Value = sColValue;
                                    }
                                }
                            }
                        }
                    }
                }

            }




            // B8 is written after the mapped values, so for a Model571 with manual or manual-air
            // operation it replaces whatever the map put there. Both actuator attributes must be
            // present.
            if (lineItemBL.SpecSet.Count > 0)
            {
                if (lineItemBL.SpecSet[CommonShared.Attributes.ActuatorType] != null && lineItemBL.SpecSet[CommonShared.Attributes.ActuatorOperation] != null)
                {
                    if (intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model571))
                    {
                        if (lineItemBL.SpecSet[CommonShared.Attributes.ActuatorOperation].ValueId == (int)CommonShared.ControlMechanism.Manual || lineItemBL.SpecSet[CommonShared.Attributes.ActuatorOperation].ValueId == (int)CommonShared.ControlMechanism.ManualAir)
                        {
                            xlWorksheet.Application.ActiveSheet.Range["B8"].Value = "GVPC-M";
                        }
                    }
                }
            }

            // For Model5860 and Model5861, B8 shows the size text instead.
            if (intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model5860) || intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model5861))
            {
                if (lineItemBL.SpecSet[CommonShared.Attributes.Size] != null)
                {
                    xlWorksheet.Application.ActiveSheet.Range["B8"].Value = lineItemBL.SpecSet[CommonShared.Attributes.Size].ValueStr;
                }
            }

            try
            {
                // With 6 or fewer conditions the second page is hidden, so only one sheet is
                // visible.
                if (intNumberofConditions <= 6)
                {
                    // The second sheet is only hidden, and the first sheet stays active.
                    xlWorksheet = xlWorkbook.Worksheets["SIZING CALCULATION 2"];
                    if (xlWorksheet != null)
                    {
                        xlWorksheet.Visible = XlSheetVisibility.xlSheetHidden;
                    }
                }



                else if (intNumberofConditions > 6)
                {
        
                    // Sheet 2 is activated, so the label, value and B8 writes below go to it.
                    xlWorksheet = xlWorkbook.Worksheets["SIZING CALCULATION 2"];

                    if (xlWorksheet.Application.ActiveSheet.Name != "SIZING CALCULATION 2")
                    {
                        xlWorksheet.Activate();
                    }

                    if (sTempFileName != "")
                    {
                        String sNametypeSize;

                        sNametypeSize = sTempFileName;
                        xlWorksheet.Application.ActiveSheet.Range["F2"].Value = sNametypeSize.Substring(0, sNametypeSize.LastIndexOf("_"));

                    }

                    foreach (DataRow intRowCntLblBodyCS in dtBodyCshLabelExcel.Rows)
                    {
                        if (intRowCntLblBodyCS != null)
                        {

                            xlWorksheet.Application.ActiveSheet.Range[intRowCntLblBodyCS["LabelCellRange"].ToString()].Value = intRowCntLblBodyCS["Labels"].ToString();
                        }
                    }

                    // The second sheet has its own value map, taken from the "next sheet" query
                    // for the same report type.
                    dtBodyCshValueExcel = new DataTable();

                    if (LineItemBL.Is3WayValve)
                    { dtBodyCshValueExcel = lineItemBL.GetValuesForSheetForNextSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet3WayValveModel)); }
                    else
                    { dtBodyCshValueExcel = lineItemBL.GetValuesForSheetForNextSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet)); }

                    foreach (DataRow drRow in dtBodyCshValueExcel.Rows)
                    {
                        if (drRow != null)
                        {
                            if (drRow["FormLabel"].ToString() != string.Empty)
                            {
                                String strFormLabel = drRow["FormLabel"].ToString();
                                foreach (DataRow dtConditionRow in dtAllData.Rows)
                                {
                                    foreach (DataColumn dtColumn in dtAllData.Columns)
                                    {
                                        String sColTrimmed = dtColumn.ColumnName;
                                        if (sColTrimmed.Trim() == strFormLabel.Trim())
                                        {
                                            String sColValue = dtConditionRow[dtColumn].ToString();

                                            if (drRow["CellRangeForValue"].ToString() != "0")
                                            {

                                                xlWorksheet.Application.ActiveSheet.Range[drRow["CellRangeForValue"].ToString()].Value = sColValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                // These overrides write to the active sheet. With 6 or fewer conditions that is
                // still sheet 1, so they repeat the earlier writes. With more than 6 they go to
                // sheet 2.
                if (lineItemBL.SpecSet.Count > 0)
                {
                    if (lineItemBL.SpecSet[CommonShared.Attributes.ActuatorType] != null && lineItemBL.SpecSet[CommonShared.Attributes.ActuatorOperation] != null)
                    {
                        if (intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model571))
                        {
                            if (lineItemBL.SpecSet[CommonShared.Attributes.ActuatorOperation].ValueId == (int)CommonShared.ControlMechanism.Manual || lineItemBL.SpecSet[CommonShared.Attributes.ActuatorOperation].ValueId == (int)CommonShared.ControlMechanism.ManualAir)
                            {
                                xlWorksheet.Application.ActiveSheet.Range["B8"].Value = "GVPC-M";
                            }
                        }

                    }

                }
                if (intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model5860) || intComponentId == Convert.ToInt32(CommonShared.ValveModels.Model5861))
                {
                    if (lineItemBL.SpecSet[CommonShared.Attributes.Size] != null)
                    {
                        xlWorksheet.Application.ActiveSheet.Range["B8"].Value = lineItemBL.SpecSet[CommonShared.Attributes.Size].ValueStr;
                    }
                }

                // Only the regulation-curve sheet that matches the chosen template is hidden.
                if (LineItemBL.Is3WayValve == false)
                {

                    xlWorksheet = xlWorkbook.Worksheets["Reg. curve"];
                }
                else
                {
                    xlWorksheet = xlWorkbook.Worksheets["3-Way regulation curve"];
                }

                xlWorksheet.Visible = XlSheetVisibility.xlSheetHidden;

                // Sheets 1 and 2 are renamed by position, so the template must keep both
                // calculation sheets first. Excel limits sheet names to 31 characters, so a longer
                // name is cut to that length.
                string sSheetName = "CALCULATION " + sTempFileName;
                xlWorkbook.Worksheets[1].Name = sSheetName.Length > 31 ? sSheetName.Substring(0, 31) : sSheetName;
                sSheetName = "CALCULATION 2 " + sTempFileName;
                xlWorkbook.Worksheets[2].Name = sSheetName.Length > 31 ? sSheetName.Substring(0, 31) : sSheetName;

                // Save writes to the SaveAs path chosen earlier.
                xlWorkbook.Save();

                xlWorkbook.Close(Missing.Value, Missing.Value, Missing.Value);
                // Quitting here closes the Excel instance passed in by the caller.
                xlApp.Quit();
            }
            catch (Exception ex)
            {
                // On failure the COM references are released before the exception is rethrown, and
                // the file is not recorded.
                if (Marshal.IsComObject(xlApp)) Marshal.FinalReleaseComObject(xlApp);
                if (Marshal.IsComObject(xlWorkbook)) Marshal.FinalReleaseComObject(xlWorkbook);
                if (Marshal.IsComObject(xlWorksheet)) Marshal.FinalReleaseComObject(xlWorksheet);
                throw ex;
            }
            // Only sheets that were generated successfully are added to sfilesExcel.
            sfilesExcel.Add(strExcelFilePath);

            return strExcelFilePath;


        }
    }
}
