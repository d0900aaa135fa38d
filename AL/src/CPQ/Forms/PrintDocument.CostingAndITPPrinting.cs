/*
 * Builds costing material weight and inspection & test plan workbooks, for single line items or a
 * project-wide summary, as native Excel files or as PDFs. Each method gets an Excel instance from
 * CheckIfExcelPresent and builds a file name. It then picks the native or docs folder under
 * SelectedFilePath and asks SpecDocumentValidation whether to write. Sheet building is handed to a
 * save method, and the resulting path is recorded in sfilesExcel. For PDF output the workbook is
 * written to the docs folder, converted by ExceltoPDF, and then deleted, so only the PDF remains
 * there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Excel = Microsoft.Office.Interop.Excel;
using BL.CPQ;
using PdfSharp.Pdf;
using System.IO;
using BL;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : AL.Common.ModalForm
    {

        #region " Methods "

        #region Print Document CostingMaterialWeight
        /// <summary>
        /// IsExcel selects native Excel output over PDF. For a PDF run with IsSparePartboth set, an
        /// existing native workbook of the same name is reused instead of being rebuilt.
        /// </summary>
        private void PrintCostingMaterialWeight(BL.CPQ.LineItemBL LineItemBL, bool IsExcel, bool IsSparePartboth)
        {
            Form form = GetFormObject();           

            // The data is read before Excel is started, so an empty table never touches Excel and
            // only shows an informational message naming the item and the requested format.
            DataTable Costingdata = LineItemBL.GetCostingMaterialWeightIndatatable();
            if (Costingdata.Rows.Count > 0)
            {
                Excel.Application CostingObjApp = CheckIfExcelPresent();
                if (CostingObjApp != null)
                {
                    ExcelDisplayAlerts();

                    // Both names come from the same naming helper and differ only in the leading
                    // letter, "X" or "S". The "S" name is passed to the save method alongside the
                    // main file name.
                    string strFileName = SavePDFASPerNamingConventions("X", LineItemBL.ProjectBL.InquiryDate, LineItemBL.ItemNumber, Convert.ToString(LineItemBL.RevNo), LineItemBL.ProjectBL.UserHandling);
                    string strsparefileName = SavePDFASPerNamingConventions("S", LineItemBL.ProjectBL.InquiryDate, LineItemBL.ItemNumber, Convert.ToString(LineItemBL.RevNo), LineItemBL.ProjectBL.UserHandling);
                    if (!IsExcel)
                    {
                        if (IsSparePartboth == true)
                        {
                            // Only reached for a PDF run with IsSparePartboth set. If the native
                            // .xlsx exists, it is converted straight to PDF and the method
                            // returns, skipping validation and any rebuild.
                            if (System.IO.File.Exists(SelectedFilePath + "\\" + NativeFolderName + "\\" + strFileName + ".xlsx"))
                            {
                                //Natives Excel To PDF Convert
                                ExceltoPDF(SelectedFilePath + "\\" + NativeFolderName + "\\" + strFileName + ".xlsx", strFileName, "", CostingObjApp);
                                return;
                            }
                        }
                    }

                    // PDF output is staged as a workbook in the docs folder, while native output
                    // is written directly to the native folder.
                    string DocPath_StrBuild = "";
                    if (IsExcel == false)
                    {
                        DocPath_StrBuild = SelectedFilePath + "\\" + DocFolderName;
                    }
                    else
                    {
                        DocPath_StrBuild = SelectedFilePath + "\\" + NativeFolderName;
                    }

                    string strvalue = SpecDocumentValidation(strFileName, DocPath_StrBuild, LineItemBL.ItemNumber, "Costing Material Weight");
                    // Writing goes ahead on "Yes", "Yes,replace all" or an empty reply; any other
                    // answer from SpecDocumentValidation skips this item without a message.
                    if (strvalue == "Yes" || strvalue == "Yes,replace all" || strvalue == "")
                    {
                        string filepath = SaveCostingMaterialWeightInformation(strFileName, DocPath_StrBuild, CostingObjApp, LineItemBL, IsExcel, strsparefileName, Costingdata);
                        // The path is recorded even on PDF runs, where the workbook at that path
                        // is deleted right after conversion.
                        sfilesExcel.Add(filepath);
                        if (IsExcel == false)
                        {
                            //Docs Excel To PDF Convert
                            ExceltoPDF(filepath, strFileName, "", CostingObjApp);
                            //Docs Excel delete file
                            DeleteExcelFiles(filepath);
                        }
                    }
                }
            }
            else
            {
                if (IsExcel)
                {
                    RadMessageBox.Show(form, "Costing Material Weight Excel can’t be generated for " + LineItemBL.ItemNumber + "!! ", CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                else
                {
                    RadMessageBox.Show(form, "Costing Material Weight PDF can’t be generated for " + LineItemBL.ItemNumber + "!! ", CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
        }

        #endregion

        #region PrintITPReport
		 /// <summary>
		 /// Follows the same steps as the costing method but has no data check up front; the "T"
		 /// prefix sets the file name, and ITPReportInfo builds the sheet.
		 /// </summary>
		 private void PrintITPReport(BL.CPQ.LineItemBL LineItemBL, bool IsExcel, bool IsITPReportboth)
        {
            Form form = GetFormObject();

            Excel.Application ITPReportApp = CheckIfExcelPresent();
            if (ITPReportApp != null)
            {
                ExcelDisplayAlerts();
                string strFileName = SavePDFASPerNamingConventions("T", LineItemBL.ProjectBL.InquiryDate, LineItemBL.ItemNumber, Convert.ToString(LineItemBL.RevNo), LineItemBL.ProjectBL.UserHandling);
                if (!IsExcel)
                {
                    if (IsITPReportboth == true)
                    {
                        if (System.IO.File.Exists(SelectedFilePath + "\\" + NativeFolderName + "\\" + strFileName + ".xlsx"))
                        {
                            //Natives Excel To PDF Convert
                            ExceltoPDF(SelectedFilePath + "\\" + NativeFolderName + "\\" + strFileName + ".xlsx", strFileName, "", ITPReportApp);
                            return;
                        }
                    }
                }
                string DocPath_StrBuild = "";
                if (IsExcel == false)
                {
                    DocPath_StrBuild = SelectedFilePath + "\\" + DocFolderName;
                }
                else
                {
                    DocPath_StrBuild = SelectedFilePath + "\\" + NativeFolderName;
                }

                string strvalue = SpecDocumentValidation(strFileName, DocPath_StrBuild, LineItemBL.ItemNumber, "Inspection & Test Plan");
                if (strvalue == "Yes" || strvalue == "Yes,replace all" || strvalue == "")
                {
                    string filepath = ITPReportInfo(strFileName, DocPath_StrBuild, ITPReportApp, LineItemBL, IsExcel);
                    sfilesExcel.Add(filepath);
                    // An empty path from ITPReportInfo skips conversion and deletion. It is still
                    // added to sfilesExcel.
                    if (IsExcel == false && filepath != "")
                    {
                        //Docs Excel To PDF Convert
                        ExceltoPDF(filepath, strFileName, "", ITPReportApp);
                        //Docs Excel delete file
                        DeleteExcelFiles(filepath);
                    }
                }
            }
            else
            {
                // These messages appear when CheckIfExcelPresent returns null, unlike the costing
                // method, whose messages mean there was no data.
                if (IsExcel)
                {
                    RadMessageBox.Show(form, "Inspection & Test Plan Excel can’t be generated for " + LineItemBL.ItemNumber + "!! ", CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
                else
                {
                    RadMessageBox.Show(form, "Inspection & Test Plan PDF can’t be generated for " + LineItemBL.ItemNumber + "!! ", CommonAL.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
        }
		 /// <summary>
		 /// The summary name is "ITPSummary_" plus the trimmed project name plus the report number.
		 /// For example, project " Plant " with report 2 gives "ITPSummary_Plant2". No item number
		 /// is passed to validation.
		 /// </summary>
		 private void PrintITPSummaryReport(bool IsExcel, bool IsITPSummaryboth, DataTable allITPexist, DataTable allAssignTagName, int report)
        {
            Excel.Application ITPReportSummaryApp = CheckIfExcelPresent();
            string AssignedFileName=string.Empty;
            if (ITPReportSummaryApp != null)
            {
                ExcelDisplayAlerts();
                string strFileName ="ITPSummary_"+ProjectName.Trim()+report;
               
                string DocPath_StrBuild = "";
                if (IsExcel == false)
                {
                    DocPath_StrBuild = SelectedFilePath + "\\" + DocFolderName;
                }
                else
                {
                    DocPath_StrBuild = SelectedFilePath + "\\" + NativeFolderName;
                }

                string strvalue = SpecDocumentValidation(strFileName, DocPath_StrBuild, string.Empty, "Inspection & Test Plan Summary");
                if (strvalue == "Yes" || strvalue == "Yes,replace all" || strvalue == "")
                {
                    // allITPexist, allAssignTagName and report are passed through unchanged;
                    // ITPSummarySheet returns the path of the workbook it wrote.
                    AssignedFileName = ITPSummarySheet(strFileName, DocPath_StrBuild, ITPReportSummaryApp, IsExcel, allITPexist, allAssignTagName, report);
                    sfilesExcel.Add(AssignedFileName);
                    if (IsExcel == false)
                {
                    //Docs Excel To PDF Convert
                    ExceltoPDF(AssignedFileName, strFileName, "", ITPReportSummaryApp);
                    //Docs Excel delete file
                    DeleteExcelFiles(AssignedFileName);
                }
            }
        }
        }
		/// <summary>
		/// Writes the summary twice, first to the native folder and then to the docs folder, each
		/// after its own validation prompt, so either copy can be declined separately. Only the
		/// docs copy is converted to PDF and deleted.
		/// </summary>
		private void PrintITPSummaryBoth(bool IsITPSummaryboth, DataTable allITPexist, DataTable allAssignTagName, int report)
        {
            Excel.Application ITPReportSummaryApp = CheckIfExcelPresent();
            string AssignedFileName=string.Empty;
            if (ITPReportSummaryApp != null)
            {
                 string strFileName ="ITPSummary_"+ProjectName.Trim()+report;
                //Natives
                 string DocPath_StrBuild = SelectedFilePath + "\\" + NativeFolderName;
                string strvalue = SpecDocumentValidation(strFileName, DocPath_StrBuild, string.Empty, "Inspection & Test Plan Summary");
                if (strvalue == "Yes" || strvalue == "Yes,replace all" || strvalue == "")
                {
                     // Both ITPSummarySheet calls pass true for the IsExcel argument, including
                     // the docs copy that is later turned into a PDF.
                     AssignedFileName = ITPSummarySheet(strFileName, DocPath_StrBuild, ITPReportSummaryApp, true, allITPexist, allAssignTagName, report);
                }
                // The path is added whatever the native prompt returned, so a declined native copy
                // adds the empty string left from initialisation.
                sfilesExcel.Add(AssignedFileName);
                //Doc
                DocPath_StrBuild = SelectedFilePath + "\\" + DocFolderName;

                // The same file name is checked again against the docs folder, because the earlier
                // prompt only covered the native folder.
                strvalue = SpecDocumentValidation(strFileName, DocPath_StrBuild, string.Empty, "Inspection & Test Plan Summary");
                if (strvalue == "Yes" || strvalue == "Yes,replace all" || strvalue == "")
                {
                    AssignedFileName = ITPSummarySheet(strFileName, DocPath_StrBuild, ITPReportSummaryApp, true, allITPexist, allAssignTagName, report);
                  
                    //Docs Excel To PDF Convert
                    ExceltoPDF(AssignedFileName, strFileName, "", ITPReportSummaryApp);
                    //Docs Excel delete file
                    DeleteExcelFiles(AssignedFileName);
                }
            }
        }
    
         /// <summary>
         /// Converts already-built workbooks in one pass through the shared xlCommonApp.
         /// TotalPdfPath[i] is the workbook to convert and TotalFilePath[i] the name given to
         /// ExceltoPDF, so both lists must line up by index. sdfFilePath only acts as a guard: an
         /// empty string does nothing.
         /// </summary>
         public void PrintITPsummayPDF(string sdfFilePath)
        {
            if(sdfFilePath!="")
            {
                // The loop bound comes from TotalFilePath, so TotalPdfPath needs at least as many
                // entries to be indexed safely.
                for(int i=0;i<TotalFilePath.Count;i++)
                {
                    //Docs Excel To PDF Convert
                       ExceltoPDF(TotalPdfPath[i], TotalFilePath[i], "",xlCommonApp);
                       //Docs Excel delete file
                       if(TotalPdfPath[i].ToString().Contains("Docs"))
                       {
                        DeleteExcelFiles(TotalPdfPath[i]);
                       }
                }
            }
        }
        #endregion

        #endregion
    }
}
