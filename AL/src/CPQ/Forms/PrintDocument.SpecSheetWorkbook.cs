/*
 * Fills a spec-sheet Excel template for one line item, saves it as .xlsx and returns the saved
 * path. It first removes earlier output with the same base name from the target folder. If such a
 * file is locked, it shows a message and returns that file's path instead of building anything. It
 * then picks a template from the RTDs component and gathers form rows from LoadExcelReport and
 * LoadNonSpecExcelReport. Their Value column is filled from the dt attribute rows and then from
 * the merged line-item and condition table. The rows are written to cells in Location order,
 * followed by footer lines, the sheet label and a parent product label, before the workbook is
 * saved and the caller's Excel instance is quit.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AL.Common;
using BL.Common;
using BL.CPQ;
using DL;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Shared;
using Telerik.WinControls;
using Excel = Microsoft.Office.Interop.Excel;
using Image = System.Drawing.Image;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Text;
using System.IO.Compression;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : ModalForm
    {

        /// <summary>
        /// Returns FilePath (the .xlsx) on success, or the path of a locked earlier file after
        /// showing a message. IsExcel only picks which page pair goes into AJ3: PageNo/SheetCount
        /// when false, PageN/Excelsheet when true.
        /// </summary>
        public string SaveExcelSpecSheetInformation(DataTable dt, string sTempFileName, string SelectedFilePath, Microsoft.Office.Interop.Excel.Application xlApp, LineItemBL lineItemBL, bool IsExcel, int PageNo, int SheetCount, int PageN, int Excelsheet)
        {
            // The .xlsm check runs for paths without DocFolderName, and the .pdf check for paths
            // containing it. The .xlsx output is checked in every case.
            if (!SelectedFilePath.Contains(DocFolderName))
            {
                // An earlier .xlsm is deleted when IsFileLocked reports it free, so only the fresh
                // .xlsx remains for this item.
                if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".xlsm"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".xlsm"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing SpecSheet(.xlsm) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".xlsm and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // This return happens before any template is opened, so xlApp is neither
                        // used nor quit on this path.
                        return SelectedFilePath + "\\" + sTempFileName + ".xlsm";
                    }
                    else
                        System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".xlsm");
                }
            }
            // The .xlsx path is the one SaveAs writes later, so a free old copy is deleted first
            // and SaveAs creates a new file.
            if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
            {
                if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".xlsx"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing SpecSheet(.xlsx) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".xlsx and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + sTempFileName + ".xlsx";
                    }
                    else
                        System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".xlsx");
                }
            }
            // A PDF with the same base name is only cleared when the target path contains
            // DocFolderName.
            if (SelectedFilePath.Contains(DocFolderName))
            {
                if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                    {

                        RadMessageBox.Show(CommonShared.Translate("Please close the existing SpecSheet(pdf) for " + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".pdf and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + sTempFileName + ".pdf";
                    }
                    else
                        System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".pdf");

                }
            }


            // AttributeID is the component id for the AudioVisualAlarms product type; the -1 check
            // near the end skips the AC31 label when it is -1.
            int AttributeID = lineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.AudioVisualAlarms));

            // s joins every component ProductId with commas; for example, products 101 and 205
            // give "101,205".
            string s = String.Join(",", lineItemBL.Components.Select(a => a.ProductId));
            string FilePath = string.Empty;
            Excel.Workbook oWB;
            Excel.Worksheet ws;
            string TemplatePath = string.Empty;
            var ackAndRes = lineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.RTDs));
            // The butterfly-valve template is used only when the RTDs component is one of these
            // two ids; any other value, including none found, uses the standard template.
            if (ackAndRes != 78000 && ackAndRes != 78001)

                TemplatePath = Application.StartupPath + "\\SpecSheetTemplates\\AlneRen_Spec_Sheet.xlsx";
            else
                TemplatePath = Application.StartupPath + "\\SpecSheetTemplates\\AlneRen_Spec_Sheet_Butterfly_Valve.xlsx";

            // Missing.Value fills every optional Open argument. Later SaveAs writes to FilePath,
            // so the template file itself is not overwritten.
            oWB = xlApp.Workbooks.Open(TemplatePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            // Excel interop worksheet indexes start at 1, so this is the template's first sheet.
            ws = oWB.Worksheets[1];
            // The sheet name carries the line item id. For example, item 512 gives
            // "AlneRen_Spec_Sheet(512)".
            ws.Name = "AlneRen_Spec_Sheet(" + Convert.ToString(lineItemBL.LineItemID) + ")";

            DataTable dtLineItem = lineItemBL.GetLineItem();
            DataTable dtCond = lineItemBL.LineItemCondition();
            // Only row 0 of this merged table is read later, matched by column name against each
            // row's FormLabel.
            DataTable dtLineItemConditions = MergeDataTables(dtLineItem, dtCond);
            // With no components, s is empty and Split returns no ids.
            string[] arrCompID = s.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // Each id goes through Convert.ToInt32 here, so a non-numeric ProductId would throw
            // before Excel is filled.
            DataTable arrCompIDs = new DataTable();
            arrCompIDs.Columns.Add("ID");
            foreach (var val in arrCompID)
                arrCompIDs.Rows.Add(Convert.ToInt32(val));

            // s is rebuilt as the id list sent to LoadExcelReport.
            s = string.Empty;
            for (var i = 0; i < arrCompIDs.Rows.Count; i++)
            {
                var ID = Convert.ToInt32(arrCompIDs.Rows[i]["ID"]);
                // Ids in this set are sent as 75094 instead. For example, components 72852 and
                // 80000 give "75094,80000", and two listed ids both become 75094.
                if (ID == 75563 || ID == 72852 || ID == 73491 || ID == 73492 || ID == 73493 || ID == 75097 || ID == 75098 || ID == 75158)
                    s += 75094;
                else
                    s += ID;
                s += ",";
            }
            // This drops the trailing comma; with no components s stays empty.
            if (s.Length > 0)
                s = s.Remove(s.Length - 1);

            DataTable dtNonSpecTemplate = lineItemBL.LoadNonSpecExcelReport(Convert.ToInt32(CommonShared.ReportTypes.SpecSheet));

            DataTable ExcelReportTemplate = lineItemBL.LoadExcelReport(s, Convert.ToInt32(CommonShared.ReportTypes.SpecSheet));
            // Merge appends the non-spec rows to the rows for the component ids, so both sets are
            // filled and written by the same loops.
            ExcelReportTemplate.Merge(dtNonSpecTemplate);
            // These columns are added only if the reports lack them, so later code can rely on
            // both names.
            if (!ExcelReportTemplate.Columns.Contains("AttributeValueID"))
                ExcelReportTemplate.Columns.Add("AttributeValueID", typeof(int));
            if (!ExcelReportTemplate.Columns.Contains("AttributeValueString"))
                ExcelReportTemplate.Columns.Add("AttributeValueString", typeof(string));
            // ToTable(true) keeps only rows distinct across all columns, so identical rows, such
            // as those from two ids both mapped to 75094, collapse to one.
            ExcelReportTemplate = ExcelReportTemplate.DefaultView.ToTable(true);

            #region FormData

            try
            {
                FilePath = SelectedFilePath + "\\" + sTempFileName + ".xlsx";

                // First pass: a dt row with the same attribute but a different product sets Value,
                // except attributes whose string is "Enclosure". When several dt rows match, the
                // last one wins.
                foreach (DataRow dr in ExcelReportTemplate.Rows)
                {
                    foreach (DataRow drPT in dt.Rows)
                    {
                        if (drPT["AttributeID"].ToString() == dr["AttributeId"].ToString() && dr["ProductId"].ToString() != drPT["ProductId"].ToString() && drPT["AttributeString"].ToString() != "Enclosure")
                        {
                            dr["Value"] = drPT["AttributeValueString"];
                        }
                    }
                }
                // Second pass runs after the first, so a dt row matching both attribute and
                // product overrides any value set from another product. DataRow lookup falls back
                // to a case-insensitive match, so the lower-case names find the same columns.
                foreach (DataRow dr in ExcelReportTemplate.Rows)
                {
                    foreach (DataRow drPT in dt.Rows)
                    {
                        if (drPT["attributeid"].ToString() == dr["attributeid"].ToString() && dr["productid"].ToString() == drPT["productid"].ToString())
                        {
                            dr["value"] = drPT["attributevaluestring"];
                        }
                    }
                }


                // Third pass runs last, so a FormLabel naming a line-item or condition column
                // takes that column's value over both dt passes. If any label matches,
                // dtLineItemConditions must have at least one row, or Rows[0] throws.
                foreach (DataRow dr in ExcelReportTemplate.Rows)
                {

                    foreach (DataColumn dc in dtLineItemConditions.Columns)
                    {
                        if (dr["FormLabel"].ToString() == dc.ColumnName.ToString())
                        {
                            dr["Value"] = dtLineItemConditions.Rows[0][dc.ColumnName].ToString();

                        }
                    }

                }


                // Sorting by Location puts rows of the same location next to each other, which the
                // join check below needs, since it only compares with the previous written row.
                ExcelReportTemplate.DefaultView.Sort = "Location ASC";
                ExcelReportTemplate = ExcelReportTemplate.DefaultView.ToTable();

                string sTempLocationVal = string.Empty;
                string sTempCellRange = string.Empty;
                for (int i = 0; i < ExcelReportTemplate.Rows.Count; i++)
                {
                    // Rows with an empty Value, or with a CellRange of "0" or empty, write nothing
                    // and do not change the stored previous location or cell.
                    if (Convert.ToString(ExcelReportTemplate.Rows[i]["Value"]) != "" && Convert.ToString(ExcelReportTemplate.Rows[i]["CellRange"]) != "0" && Convert.ToString(ExcelReportTemplate.Rows[i]["CellRange"]) != "")
                    {
                        if (Convert.ToString(ExcelReportTemplate.Rows[i]["Location"]) != "0")
                        {
                            string templ_val = Convert.ToString(ExcelReportTemplate.Rows[i]["Location"]);
                            string cell_range_val = Convert.ToString(ExcelReportTemplate.Rows[i]["CellRange"]);
                            // Only the part before the first dot counts as the location; for
                            // example, "12.1" and "12.2" both become "12", so they can share a
                            // cell.
                            if (templ_val.Contains("."))
                            {
                                int index = templ_val.IndexOf(".");
                                templ_val = templ_val.Remove(index, templ_val.Length - index);
                            }
                            // When this row has the same base location and cell as the previous
                            // written row, its value is appended to the cell's text after " / ".
                            // For example, "316SS" already in D10 plus "PTFE" gives "316SS /
                            // PTFE".
                            if (sTempLocationVal == templ_val && sTempCellRange == cell_range_val)
                            {
                                var AttributeValue = string.Empty;
                                if (ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value) != null && ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value != null)
                                {
                                    AttributeValue = ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value.ToString();
                                }
                                if (AttributeValue == string.Empty)
                                {
                                    // A literal backslash-n pair in a stored value becomes a real
                                    // line break in the cell.
                                    ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value = ExcelReportTemplate.Rows[i]["Value"].ToString().Replace("\\n", "\n");
                                }
                                else
                                {
                                    ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value = AttributeValue + " / " + ExcelReportTemplate.Rows[i]["Value"].ToString().Replace("\\n", "\n");
                                }


                            }
                            else
                            {

                                ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value = ExcelReportTemplate.Rows[i]["Value"].ToString().Replace("\\n", "\n");
                            }

                            sTempLocationVal = templ_val;
                            sTempCellRange = cell_range_val;
                        }
                        else
                        {
                            // Rows with Location "0" are never joined. A value that parses above
                            // zero is written as a number; for example, "12.5" goes in as 12.5,
                            // while "0", "-3" or "abc" go in as text.
                            double result = 0;
                            double.TryParse(ExcelReportTemplate.Rows[i]["Value"].ToString(), out result);
                            if (result > 0)
                            {
                                ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value = Convert.ToDouble(ExcelReportTemplate.Rows[i]["Value"]);
                            }
                            else
                            {
                                ws.Application.ActiveSheet.Range(ExcelReportTemplate.Rows[i]["CellRange"].ToString(), Missing.Value).Value = ExcelReportTemplate.Rows[i]["Value"].ToString().Replace("\\n", "\n");
                            }
                        }
                    }
                }

                #region Footer

                // The footer pass checks each component id again after all form rows are written,
                // so these cells take the last value.
                for (int i = 0; i < arrCompIDs.Rows.Count; i++)
                {
                    var ID = Convert.ToInt32(arrCompIDs.Rows[i]["ID"]);
                    // Component 76790 puts a single space in AC35.
                    if (ID == 76790)
                        ws.Application.ActiveSheet.Range("AC35").Value = " ";
                    // j restarts at 59 for each component. Each listed attribute whose ValueId is
                    // not 30 and gives a non-empty string takes the next C row; for example, if
                    // only the first and third qualify, they land in C59 and C60.
                    var j = 59;
                    if (ID == 74587)
                    {
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.AuxiliaryVisualAlarms].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.AuxiliaryVisualAlarms].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.AuxiliaryVisualAlarms);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.Additionalvisualindication].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.Additionalvisualindication].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.Additionalvisualindication);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.Visualwarning].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.Visualwarning].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.Visualwarning);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.SmartConnectivity].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.SmartConnectivity].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.SmartConnectivity);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.NetworkConnectivity].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.NetworkConnectivity].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.NetworkConnectivity);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.LocalDataCollectionViewInterface].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.LocalDataCollectionViewInterface].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.LocalDataCollectionViewInterface);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.AuxiliaryVisualAlarmsLocalDataViewInterface].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.AuxiliaryVisualAlarmsLocalDataViewInterface].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.AuxiliaryVisualAlarmsLocalDataViewInterface);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.RemoteMonitoring].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.RemoteMonitoring].ValueId != 30)
                        {
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.RemoteMonitoring);
                            j++;
                        }
                        if (CommonShared.GetString(lineItemBL.SpecSet[CommonShared.Attributes.AlarmHistory].ValueId) != string.Empty && lineItemBL.SpecSet[CommonShared.Attributes.AlarmHistory].ValueId != 30)
                        {
                            // This is the last attribute, so j is not advanced after it.
                            ws.Application.ActiveSheet.Range("C" + j).Value = CommonShared.GetString((int)CommonShared.Attributes.AlarmHistory);
                        }
                    }
                }

                #endregion

                if (!IsExcel)
                {
                    // For example, PageNo 2 and SheetCount 5 give "Sheet 2 of 5".
                    ws.Application.ActiveSheet.Range("AJ3").Value = "Sheet " + PageNo + " of " + SheetCount;
                }
                else
                {
                    ws.Application.ActiveSheet.Range("AJ3").Value = "Sheet " + PageN + " of " + Excelsheet;
                }

                #region Comp ID

                if (AttributeID != -1)
                {
                    // The AC31 label is the report-language string of the AudioVisualAlarms
                    // component's ParentProductId. The Select result is indexed at [0], so that id
                    // must exist in dtProductMaster.
                    var parentAttributeId = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + AttributeID)[0]["ParentProductId"]);
                    var ID = CommonShared.GetString(CommonShared.ReportLanguage, parentAttributeId);
                    ws.Application.ActiveSheet.Range("AC31").Value = " " + ID;
                }

                #endregion

                // Writes the filled workbook to FilePath; XlSaveAsAccessMode.xlNoChange keeps the
                // workbook's access mode.
                oWB.SaveAs(FilePath, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                #region Delete Excel FormData Sheet

                // Closing the workbook and then quitting xlApp ends the caller's Excel instance,
                // so it cannot be used for another sheet after this returns.
                oWB.Close(Missing.Value, Missing.Value, Missing.Value);
                xlApp.Quit();
                #endregion

            }
            catch (Exception ex)
            {
                // On failure the Excel, workbook and sheet COM references are released and the
                // exception is rethrown. The workbook is not saved or closed, and no path is
                // returned.
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(xlApp);
                if (System.Runtime.InteropServices.Marshal.IsComObject(oWB)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(oWB);
                if (System.Runtime.InteropServices.Marshal.IsComObject(ws)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(ws);
                throw ex;
            }

            // FilePath is the .xlsx path set inside the try block.
            return FilePath;
            #endregion
        }
    }
}
