/*
 * Produces a sizing calculation workbook for the current line item by copying an Excel template
 * into the chosen folder and filling it through an Excel instance supplied by the caller. It first
 * clears any earlier output file, unless that file is locked, and counts the service conditions
 * that exist. It then merges line-item, condition and specification tables into one row set whose
 * column names act as keys. Rows from GetLabelsForSheet name cells for fixed labels, and rows from
 * GetValuesForSheet map those column names to target cells. A second sizing sheet is filled only
 * when there are more than six service conditions, and the "Reg. curve" sheet is filled only for
 * non-3-way valves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DL;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Data.OleDb;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing.Imaging;
using System.Web;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using Shared;
using System.Data.SqlTypes;
using DataTable = System.Data.DataTable;
namespace BL.CPQ
{
    public partial class LineItemBL : BL.Common.BaseBL, Shared.ILineItemBL
    {
        #region CalculationSheet Operation

        /// <summary>
        /// This function SAVES CalculationSheet to Excel Files in the selected folder
        /// get all data related to line item and fill the data in its respective cell range
        /// </summary>
        /// <returns>File path along with excel file name</returns>
        public string CalculationSheetOperation(string sTempFileName, string SelectedFilePath, Microsoft.Office.Interop.Excel.Application xlApp1, string DocNo = "")
        {
            // The form is only the owner passed to the lock-warning message boxes, so the prompt
            // opens centred and on top.
            Form frm = new Form();
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.CenterScreen;
            DataTable dtAllCellDetails = new DataTable();

            string sCalSheetPath = string.Empty;

            // With IsCalculationSheet true the workbook gets a "_1" suffix, so "Item_5" in
            // "C:\Out" gives "C:\Out\Item_5_1.xls", otherwise "C:\Out\Item_5.xls". The PDF path
            // never takes the suffix.
            sCalSheetPath = SelectedFilePath + "\\" + sTempFileName + ".xls";

            if (!IsCalculationSheet)
            {
                sCalSheetPath = SelectedFilePath + "\\" + sTempFileName + ".xls";
            }
            else
            {
                sCalSheetPath = SelectedFilePath + "\\" + sTempFileName + "_1.xls";
            }

            string sCalSheetPdfPath = SelectedFilePath + "\\" + sTempFileName + ".pdf";

            // An earlier output is deleted so that SaveAs can write to the same path. A locked
            // file stops the method with a message, and that path is returned without any workbook
            // being built. The PDF is checked only when no .xls exists at the path, because of the
            // else-if.
            if (System.IO.File.Exists(sCalSheetPath))
            {
                if (IsFileLocked(sCalSheetPath))
                {
                    RadMessageBox.Show(frm, CommonShared.Translate("Please close the existing Calculation Sheet for " + ItemNumber + " at " + sCalSheetPath + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return sCalSheetPath;                    
                }
                System.IO.File.Delete(sCalSheetPath);
               
            }
            else if (System.IO.File.Exists(sCalSheetPdfPath))
            {
                if (IsFileLocked(sCalSheetPdfPath))
                {
                    RadMessageBox.Show(frm, CommonShared.Translate("Please close the existing Calculation Sheet(pdf) for " + ItemNumber + " at " + sCalSheetPdfPath + " and try again."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return sCalSheetPdfPath;
                }
                System.IO.File.Delete(sCalSheetPdfPath);
            }
            // k counts only conditions whose ServiceConditionExist flag is set, for example 8
            // defined but 2 empty gives 6. CommonBL.ServiceConditionCount is reset, then given the
            // count before the data tables below are built. Later, k decides whether the second
            // sizing sheet is used.
            int k = 0;
            CommonBL.ServiceConditionCount = 0;
            foreach (ServiceCondition serviceCondition in ServiceConditions)
            {
                if (serviceCondition.ServiceConditionExist)
                {
                    k++;
                }
            }
            CommonBL.ServiceConditionCount = k;

            try
            {
                Type objClassType;
                objClassType = typeof(Microsoft.Office.Interop.Excel.Application);

                DataTable dtGetLabelCells = LineItemCondition();
                DataTable dtLineItem = GetLineItem();
                DataTable dtgetSpecData = GetSpecData();

                // The condition, line-item and specification tables are merged in that order.
                // Lookups below match on this merged table's column names, so each FormLabel from
                // the value-mapping table must equal one of these names after trimming.
                DataTable dtCellValues = MergeDataTables(dtGetLabelCells, dtLineItem);
                dtCellValues = MergeDataTables(dtCellValues, dtgetSpecData);



                // Cleans every cell of the merged table before export. All "***" markers are
                // removed, and a value longer than two characters that ends in "/ " loses those
                // two characters. For example, "10 bar / " becomes "10 bar ", while "/ " alone
                // stays as it is.
                for (int i = 0; i < dtCellValues.Rows.Count; i++)
                {
                    for (int j = 0; j < dtCellValues.Columns.Count; j++)
                    {
                        if (Convert.ToString(dtCellValues.Rows[i][j]).Contains("***"))
                        {
                            Convert.ToString(dtCellValues.Rows[i][j]).IndexOf("***");
                            dtCellValues.Rows[i][j] = Convert.ToString(dtCellValues.Rows[i][j]).Replace("***", string.Empty);
                        }
                        string temp = Convert.ToString(dtCellValues.Rows[i][j]);
                        if (temp.Length > 2)
                        {
                            if (temp.Length != 0 && temp.Substring(temp.Length - 2) == "/ ")
                            {
                                dtCellValues.Rows[i][j] = temp.Remove(temp.Length - 2);
                            }
                        }
                    }
                }



                //Added new code for Get ComponentIdConstant of VARIO 
                int VarioId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Vario));
                ////Added new code for Get ComponentIdConstant of Air Motors    (11.08.2015)
                int MotorId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.AirControlledTrim));
                ////Added new code for Get ComponentIdConstant of Trim Charactersiticss    (13.08.2015)
                int ValvebodyId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ValveBodies));
                // dtGetLabels rows carry LabelCellRange and Labels for fixed captions.
                // dtgetDoubTwoWay rows carry FormLabel and CellRangeForValue, which map a merged
                // column to a target cell.
                DataTable dtGetLabels = new DataTable();
                DataTable dtgetDoubTwoWay = new DataTable();
                if (objClassType != null)
                {
                    string sTemplateCalculationSheetPath = string.Empty;
                    // The 3-way template is chosen only when the Vario component id equals the
                    // FireSafe model and ThreeWayValveCombination has ValueId 62058. Every other
                    // case uses CalculationSheet.xls. Is3WayValve stores the choice, and later
                    // steps use it to pick the value report type and to skip the "Reg. curve"
                    // block.
                    int CompId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Vario));
                    if (CompId == Convert.ToInt32(CommonShared.ValveModels.FireSafe))
                    {
                        if (SpecSet[CommonShared.Attributes.ThreeWayValveCombination] != null && SpecSet[CommonShared.Attributes.ThreeWayValveCombination].ValueId == 62058 )
                        {
                            sTemplateCalculationSheetPath = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\3WayValveModel_CalculationSheet.xls";
                            Is3WayValve = true;
                        }
                        else
                        {
                            sTemplateCalculationSheetPath = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\CalculationSheet.xls";
                            Is3WayValve = false;
                        }
                    }

                    else
                    {
                        sTemplateCalculationSheetPath = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\CalculationSheet.xls";
                        Is3WayValve = false;
                    }

                    // Captions always come from the CalculationSheet report type. Only the
                    // cell-value mapping changes with Is3WayValve.
                    dtGetLabels = GetLabelsForSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet));

                    if (Is3WayValve == true)
                    {
                        dtgetDoubTwoWay = GetValuesForSheet(Convert.ToInt32(CommonShared.ReportTypes.ThreeWayValveCalculationSheet));

                    }
                    else
                    {
                        dtgetDoubTwoWay = GetValuesForSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet));

                    }

                    // Templates are read from the SpecSheetTemplates folder under the application
                    // startup path. The template must contain sheets named "SIZING CALCULATION",
                    // "SIZING CALCULATION 2" and "Reg. curve", because each one is looked up by
                    // name below.
                    Workbook oBooks = xlApp1.Workbooks.Open(sTemplateCalculationSheetPath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    Worksheet wSheet = oBooks.Worksheets["SIZING CALCULATION"];
                    // All later writes go through Application.ActiveSheet rather than wSheet, so
                    // the target sheet must be activated first or the values would land on
                    // whichever sheet Excel shows.
                    if (wSheet.Application.ActiveSheet.Name != "SIZING CALCULATION")
                    {
                        wSheet.Activate();

                    }

                    // SaveAs moves the open workbook to the output path before anything is
                    // written. The later oBooks.Save then updates the output file and leaves the
                    // template unchanged.
                    wSheet.SaveAs(sCalSheetPath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                    // F2 gets the file name up to its last underscore, so "Q123_4" gives "Q123". A
                    // non-empty name without "_" makes LastIndexOf return -1, and Substring then
                    // throws ArgumentOutOfRangeException.
                    if (sTempFileName != "")
                    {
                        string sTempFileName1 = sTempFileName;
                        wSheet.Application.ActiveSheet.Range["F2"].Value = sTempFileName1.Substring(0, sTempFileName1.LastIndexOf("_"));
                    }
                    // With more than six existing conditions the first sheet is marked as page one
                    // of two, and the extra conditions go on "SIZING CALCULATION 2".
                    if (k > 6)
                    {
                        wSheet.Application.ActiveSheet.Range["G7"].Value = "Sheet 1 of 2";

                    }

                    try
                    {
                        // Each label row writes its Labels text into the cell or range named by
                        // LabelCellRange on the active sizing sheet.
                        if (dtGetLabels.Rows.Count > 0 && dtGetLabels != null)
                        {
                            foreach (DataRow rowCells in dtGetLabels.Rows)
                            {
                                if (rowCells != null)
                                {
                                    wSheet.Application.ActiveSheet.Range[rowCells["LabelCellRange"].ToString()].Value = rowCells["Labels"].ToString();
                                }
                            }
                        }

                        // For each mapping row with a FormLabel, this scans every merged row and
                        // column for a column whose trimmed name matches. The value is then
                        // written to CellRangeForValue. When the merged table has several rows,
                        // each one writes to the same cell in turn, so the last row's value stays.
                        // A CellRangeForValue of "0" means the value has no target cell and is
                        // skipped.
                        if (dtgetDoubTwoWay.Rows.Count > 0 && dtgetDoubTwoWay != null)
                        {

                            foreach (DataRow rowCells in dtgetDoubTwoWay.Rows)
                            {
                                if (rowCells != null)
                                {
                                    if ((rowCells["FormLabel"].ToString() != string.Empty))
                                    {
                                        string strHFormCO2 = rowCells["FormLabel"].ToString();

                                        foreach (DataRow row in dtCellValues.Rows)
                                        {


                                            foreach (DataColumn col in dtCellValues.Columns)
                                            {
                                           

                                                string columnname = col.ColumnName;

                                                if (columnname.Trim()== strHFormCO2.Trim())
                                                {

                                                    string cellValue = (row[col]).ToString();
                                                    if (rowCells["CellRangeForValue"].ToString() != "0")
                                                    {

                                                        wSheet.Application.ActiveSheet.Range[rowCells["CellRangeForValue"].ToString()].Value = cellValue;
                                                    }


                                                }

                                            }


                                        }

                                    }
                                }

                            }



                        }
                        // With six or fewer conditions the second sizing sheet is only hidden, not
                        // deleted, so the saved workbook still contains it.
                        if (k <= 6)
                        {
                            wSheet = oBooks.Worksheets["SIZING CALCULATION 2"];

                            if (wSheet != null)
                            {
                                wSheet.Visible = XlSheetVisibility.xlSheetHidden;
                            }
                        }


                        else if (k > 6)
                        {

                            // The second sheet uses its own condition table from
                            // LineItemConditionForCalculationSheet, merged with fresh line-item
                            // and spec data, so it can show the conditions beyond the first sheet.
                            DataTable dtGetLabelCells1 = LineItemConditionForCalculationSheet();
                            DataTable dtLineItem1 = GetLineItem();
                            DataTable dtgetSpecData1 = GetSpecData();

                            DataTable dtCellValues3 = MergeDataTables(dtGetLabelCells1, dtLineItem1);
                            dtCellValues3 = MergeDataTables(dtCellValues3, dtgetSpecData1);



                            // Applies the same "***" removal and trailing "/ " trimming as the
                            // first merged table.
                            for (int i = 0; i < dtCellValues3.Rows.Count; i++)
                            {
                                for (int j = 0; j < dtCellValues3.Columns.Count; j++)
                                {
                                    if (Convert.ToString(dtCellValues3.Rows[i][j]).Contains("***"))
                                    {
                                        Convert.ToString(dtCellValues3.Rows[i][j]).IndexOf("***");
                                        dtCellValues3.Rows[i][j] = Convert.ToString(dtCellValues3.Rows[i][j]).Replace("***", string.Empty);
                                    }
                                    string temp = Convert.ToString(dtCellValues3.Rows[i][j]);
                                    if (temp.Length > 2)
                                    {
                                        if (temp.Length != 0 && temp.Substring(temp.Length - 2) == "/ ")
                                        {
                                            dtCellValues3.Rows[i][j] = temp.Remove(temp.Length - 2);
                                        }
                                    }
                                }
                            }

                            //Added new code for Get ComponentIdConstant of VARIO 
                            int VarioId1 = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Vario));
                            ////Added new code for Get ComponentIdConstant of Air Motors    (11.08.2015)
                            int MotorId1 = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.AirControlledTrim));
                            ////Added new code for Get ComponentIdConstant of Trim Charactersiticss    (13.08.2015)
                            int ValvebodyId1 = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ValveBodies));
                            DataTable dtgetDoubTwoWay1 = new DataTable();

                            string cellValue1 = string.Empty;


                            // Captions for the second sheet reuse the CalculationSheet report
                            // type. The value mapping comes from GetValuesForSheetForNextSheet,
                            // again keyed by Is3WayValve.
                            DataTable dtGet2ndLabelCells = GetLabelsForSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet));

                            if (Is3WayValve == true)
                            {
                                dtgetDoubTwoWay1 = GetValuesForSheetForNextSheet(Convert.ToInt32(CommonShared.ReportTypes.ThreeWayValveCalculationSheet));

                            }
                            else
                            {
                                dtgetDoubTwoWay1 = GetValuesForSheetForNextSheet(Convert.ToInt32(CommonShared.ReportTypes.CalculationSheet));

                            }

                            // Sheet 2 must be activated, because the label and value writes below
                            // target the active sheet.
                            wSheet = oBooks.Worksheets["SIZING CALCULATION 2"];

                            if (wSheet.Application.ActiveSheet.Name != "SIZING CALCULATION 2")
                            {
                                wSheet.Activate();

                            }
                            if (sTempFileName != "")
                            {
                                string sTempFileName1 = sTempFileName;
                                wSheet.Application.ActiveSheet.Range["F2"].Value = sTempFileName1.Substring(0, sTempFileName1.LastIndexOf("_"));
                            }


                            if (dtGet2ndLabelCells.Rows.Count > 0 && dtGet2ndLabelCells != null)
                            {

                                foreach (DataRow rowCells in dtGet2ndLabelCells.Rows)
                                {
                                    if (rowCells != null)
                                    {
                                        wSheet.Application.ActiveSheet.Range[rowCells["LabelCellRange"].ToString()].Value = rowCells["Labels"].ToString();
                                    }
                                }
                            }
                            if (dtgetDoubTwoWay1.Rows.Count > 0 && dtgetDoubTwoWay1 != null)
                            {
                            

                                // Uses the same matching as the first sheet, so the last merged
                                // row wins for each target cell and "0" targets are skipped.
                                foreach (DataRow rowCells in dtgetDoubTwoWay1.Rows)
                                {
                                    if (rowCells != null)
                                    {
                                        if ((rowCells["FormLabel"].ToString() != string.Empty))
                                        {
                                            string strHFormCO2 = rowCells["FormLabel"].ToString();

                                            foreach (DataRow row in dtCellValues3.Rows)
                                            {
                                          
                                                foreach (DataColumn col in dtCellValues3.Columns)
                                                {
                                              
                                                    string columnname = col.ColumnName;

                                                    if (columnname.Trim() == strHFormCO2.Trim())
                                                    {

                                                        cellValue1 = (row[col]).ToString();
                                                        if (rowCells["CellRangeForValue"].ToString() != "0")
                                                        {

                                                            wSheet.Application.ActiveSheet.Range[rowCells["CellRangeForValue"].ToString()].Value = cellValue1;
                                                        }


                                                    }

                                                }


                                            }

                                        }
                                    }

                                }



                            }




                        }

                        // Here code is saving for Calculation_Sheet1
                        wSheet = oBooks.Worksheets["Reg. curve"];
                        // The curve sheet is activated even for 3-way valves, but it is filled
                        // only when Is3WayValve is false.
                        wSheet.Activate();
                        if (!Is3WayValve)
                        {
                       
                            // For HizSeal, LeakageRateMI52 and Valve, a missing entry or a ValueId
                            // of 0 leaves the template cell as it is. ValueId 9999 makes the code
                            // write the attribute's Other text instead of a looked-up string.
                            if (SpecSet[CommonShared.Attributes.HizSeal] != null && SpecSet[CommonShared.Attributes.HizSeal].ValueId != 0)
                            {
                                if (SpecSet[CommonShared.Attributes.HizSeal].ValueId == 9999)
                                {
                                    wSheet.Application.ActiveSheet.Range["C1"].Value= SpecSet[CommonShared.Attributes.HizSeal].Other;
                                }
                                else
                                {
                                    wSheet.Application.ActiveSheet.Range["C1"].Value = CommonShared.GetString(SpecSet[CommonShared.Attributes.HizSeal].ValueId);
                                }

                            }

                            // Leakage rate goes to C2. In the 9999 case an empty Other text is not
                            // written, and otherwise "***" markers are removed from ValueStr.
                            if (SpecSet[CommonShared.Attributes.LeakageRateMI52] != null && SpecSet[CommonShared.Attributes.LeakageRateMI52].ValueId != 0)
                            {
                                if (SpecSet[CommonShared.Attributes.LeakageRateMI52].ValueId == 9999)
                                {
                                    if  (SpecSet[CommonShared.Attributes.LeakageRateMI52].Other != "")
                                    wSheet.Application.ActiveSheet.Range["C2"].Value = SpecSet[CommonShared.Attributes.LeakageRateMI52].Other;
                                }
                                else
                                {
                                    wSheet.Application.ActiveSheet.Range["C2"].Value = SpecSet[CommonShared.Attributes.LeakageRateMI52].ValueStr.Replace("***", "");
                                }
                            }


                            // B3 receives a short code for the trim characteristic: Linear gives
                            // "LIN", Equal gives "EQ%", and TrimSpecial1, EUModifiedEQ or
                            // NoneLowFlowTrim give "Mod. EQ%". Any other characteristic leaves B3
                            // unchanged.
                            if (SpecSet[CommonShared.Attributes.Valve] != null && SpecSet[CommonShared.Attributes.Valve].ValueId != 0)
                            {
                                if (SpecSet[CommonShared.Attributes.Valve].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.Linear))
                                {
                                    wSheet.Application.ActiveSheet.Range["B3"].Value = "LIN";
                                }
                                else if (SpecSet[CommonShared.Attributes.Valve].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.Equal))
                                {
                                    wSheet.Application.ActiveSheet.Range["B3"].Value = "EQ%";
                                }
                                else if (SpecSet[CommonShared.Attributes.Valve].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.TrimSpecial1) || SpecSet[CommonShared.Attributes.Valve].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.EUModifiedEQ) || SpecSet[CommonShared.Attributes.Valve].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.NoneLowFlowTrim))
                                {
                                    wSheet.Application.ActiveSheet.Range["B3"].Value = "Mod. EQ%";
                                }
                            }

                            // Each service condition has a fixed row starting at 7, and cellRow
                            // advances even for conditions that do not exist. Index 2 therefore
                            // always writes B9, and an empty condition leaves its row untouched.
                            int cellRow = 7;
                            for (int service = 0; service < ServiceConditions.Count; service++)
                            {
                                if (ServiceConditions[service].ServiceConditionExist)
                                {

                                    // Both fluid-state paths write the same values: a Cv of -4444
                                    // or 0 is written as 1, and any other Cv is passed through
                                    // CommonBL.SetCvFormat.
                                    if (ServiceConditions.FluidDetails.FluidStateID == 8001 || ServiceConditions.FluidDetails.FluidStateID == 8002 || ServiceConditions.FluidDetails.FluidStateID == 8003)
                                    {
                                        if (ServiceConditions[service].Cv == -4444)
                                        {

                                            wSheet.Application.ActiveSheet.Range["B" + cellRow].Value = 1;
                                        }
                                        else if (ServiceConditions[service].Cv == 0)
                                        {
                                            wSheet.Application.ActiveSheet.Range["B" + cellRow].Value = 1;
                                        }
                                        else
                                        {
                                            wSheet.Application.ActiveSheet.Range["B" + cellRow].Value = CommonBL.SetCvFormat(ServiceConditions[service].Cv);
                                        }
                                    }
                                    else
                                    {
                                        if (ServiceConditions[service].Cv == -4444)
                                        {
                                            wSheet.Application.ActiveSheet.Range["B" + cellRow].Value = 1;
                                        }
                                        else if (ServiceConditions[service].Cv == 0)
                                        {
                                            wSheet.Application.ActiveSheet.Range["B" + cellRow].Value = 1;
                                        }
                                        else
                                        {
                                            wSheet.Application.ActiveSheet.Range["B" + cellRow].Value = CommonBL.SetCvFormat(ServiceConditions[service].Cv);
                                        }
                                    }

                                }
                                cellRow++;
                            }





                   
                            // Valve body type goes to C40 and the DB2 type specification to C42.
                            // The DB2 value is skipped when its ValueId is 0, while DBType is
                            // written whenever the attribute is present.
                            if (SpecSet[CommonShared.Attributes.DBType] != null)
                            {
                                wSheet.Application.ActiveSheet.Range["C40"].Value = SpecSet[CommonShared.Attributes.DBType].ValueStr;                       
                            }
                            // T2 on the curve sheet gets the same shortened file name as F2, so
                            // the same underscore rule applies.
                            if (sTempFileName != "")
                            {
                               string sTempFileName1 = sTempFileName;
                               wSheet.Application.ActiveSheet.Range["T2"].Value = sTempFileName1.Substring(0, sTempFileName1.LastIndexOf("_"));                       
                            }

                            if (SpecSet[CommonShared.Attributes.DB2TypeSpecification] != null && SpecSet[CommonShared.Attributes.DB2TypeSpecification].ValueId != 0)
                            {
                                wSheet.Application.ActiveSheet.Range["C42"].Value = SpecSet[CommonShared.Attributes.DB2TypeSpecification].ValueStr;
                            }
                        }

                        // Saving writes the filled workbook to the output path set by SaveAs. Quit
                        // then ends the Excel instance passed in, so the caller cannot reuse
                        // xlApp1 after this method.
                        oBooks.Save();
                        oBooks.Close(Missing.Value, Missing.Value, Missing.Value);
                        xlApp1.Quit();
                    }

                    catch (Exception ex)
                    {
                        // On failure, the COM wrappers are released and Excel is quit. GC runs
                        // twice with finalizers awaited so that runtime-callable wrappers are
                        // freed and the Excel process can exit, then the exception is rethrown.
                        if (Marshal.IsComObject(wSheet)) Marshal.ReleaseComObject(wSheet);
                        if (Marshal.IsComObject(xlApp1)) Marshal.ReleaseComObject(xlApp1);
                        if (Marshal.IsComObject(oBooks)) Marshal.ReleaseComObject(oBooks);
                        if (oBooks != null)
                            oBooks = null;
                        if (xlApp1 != null)
                        {
                            xlApp1.Quit();
                            xlApp1 = null;
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        throw ex;
                    }
                    finally
                    {
                        // Runs after both success and failure and releases the sheet, application
                        // and workbook wrappers. References from ActiveSheet and Range calls are
                        // left to the garbage collection that follows.
                        if (Marshal.IsComObject(wSheet)) Marshal.ReleaseComObject(wSheet);
                        if (Marshal.IsComObject(xlApp1)) Marshal.ReleaseComObject(xlApp1);
                        if (Marshal.IsComObject(oBooks)) Marshal.ReleaseComObject(oBooks);
                        if (oBooks != null)
                            oBooks = null;
                        GC.Collect();

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Disposes the unused cell-detail table whether or not the export succeeded.
                dtAllCellDetails.Dispose();
            }
            if (xlApp1 != null) xlApp1 = null;

            // Returns the .xls path, which the caller can use as the output location.
            return sCalSheetPath;
        }


        #endregion 

    }
}
