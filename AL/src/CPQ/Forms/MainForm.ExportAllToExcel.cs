/*
 * Exports two related tables into one Excel workbook when the user picks an item in the Export All
 * drop-down: "Project Manager" exports projects and their line items, and "Customer List" exports
 * customers and their contacts. The drop-down handler first calls CheckIfExcelPresent, which
 * caches an Excel instance in xlCommonApp. It then builds both DataTables and calls
 * GetFileNameToExport, which asks for a path and hands the tables and the cached instance to
 * ExportToExcel. ExportToExcel writes each table to its own worksheet, saves, quits Excel and
 * clears xlCommonApp. CheckIfExcelPresent must run before GetFileNameToExport, because the export
 * reads the cached instance. Every method here detaches the DropDownClosing handler on entry and
 * reattaches it before it returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Microsoft.Win32;
using BL.CPQ;
using Shared;

using System.Text;

using Excel = Microsoft.Office.Interop.Excel;


namespace AL.CPQ.Forms
{
    public partial class MainForm : Telerik.WinControls.UI.RadRibbonForm
    {
        #region Private Function
        /// <summary>
        /// Builds the second export table: InquiryNo and ProjectName, then every visible column of
        /// radGridLineitems except the checkbox column, in grid order. It holds one row per
        /// component. The fixed fields go to the grid's Tag, LineitemDescription (item number),
        /// LineItemDisplayRevNo and Quantity_Info columns, as the Project Manager fills them; the
        /// discount goes to Costing_Discount when that column is shown.
        /// </summary>
        private DataTable BindLineItemDataTableToExport()
        {
            DataTable dataTableLineItems;
            DataTable dataTableLineItemsComponents;
            //get projects
            dataTableLineItems = CommonBL.GetDataofProject();

            //get products
            dataTableLineItemsComponents = CommonBL.GetDataofLineItem();

            //get user preferences personalizations
            CommonBL.GetDataofUserPreferences();

            DataTable dataTableExport = new DataTable();
            dataTableExport.Columns.Add("InquiryNo");
            dataTableExport.Columns.Add("ProjectName");

            for (int iLoop = 0; iLoop < CommonAL.ProjectManager.radGridLineitems.Columns.Count; iLoop++)
            {
                if (CommonAL.ProjectManager.radGridLineitems.Columns[iLoop].IsVisible && CommonAL.ProjectManager.radGridLineitems.Columns[iLoop].Name != "chkboxlineitem")
                {
                    dataTableExport.Columns.Add(CommonAL.ProjectManager.radGridLineitems.Columns[iLoop].Name);
                }
            }

            // The component table gains InquiryNo and ProjectName so each component can carry its
            // project's values; any component that no project row matches keeps DBNull in both.
            dataTableLineItemsComponents.Columns.Add("InquiryNo");
            dataTableLineItemsComponents.Columns.Add("ProjectName");
            // projectId holds the last ProjectID whose values were copied, and a project row is
            // skipped when it repeats that ID directly. For example, ProjectIDs 5, 5, 7 copy from
            // the first 5 and from 7, while 5, 7, 5 copy from all three rows.
            int projectId = -1;
            for (int i = 0; i < dataTableLineItems.Rows.Count; i++)
            {
                // Components must match both ProjectID and ProjectGUID, and each value is quoted
                // as text in the filter expression.
                DataRow[] dr = dataTableLineItemsComponents.Select("ProjectID = '" + dataTableLineItems.Rows[i]["ProjectID"] + "' and ProjectGUID = '" + dataTableLineItems.Rows[i]["ProjectGUID"] + "'");
                if (dr != null && dr.Length > 0 && projectId != Convert.ToInt32(dataTableLineItems.Rows[i]["ProjectID"]))
                {
                    projectId = Convert.ToInt32(dataTableLineItems.Rows[i]["ProjectID"]);
                    foreach (DataRow row in dr)
                    {
                        row["InquiryNo"] = dataTableLineItems.Rows[i]["InquiryNo"];
                        row["ProjectName"] = dataTableLineItems.Rows[i]["ProjectName"];
                    }
                }
            }
            //Bind the components to lineitem dataables rows
            for (int i = 0; i < dataTableLineItemsComponents.Rows.Count; i++)
            {
                // There is one export row per component, in the component table's order; the
                // project rows only supply the InquiryNo and ProjectName copied above.
                DataRow drLineItem = dataTableExport.NewRow();
                drLineItem["InquiryNo"] = dataTableLineItemsComponents.Rows[i]["InquiryNo"];
                drLineItem["ProjectName"] = dataTableLineItemsComponents.Rows[i]["ProjectName"];
                // The Tag, LineitemDescription, LineItemDisplayRevNo and Quantity_Info columns
                // must be among the visible grid columns, because setting a column the DataRow
                // lacks throws ArgumentException. Costing_Discount is checked first for that
                // reason.
                drLineItem["Tag"] = dataTableLineItemsComponents.Rows[i]["Tag"];
                drLineItem["LineitemDescription"] = dataTableLineItemsComponents.Rows[i]["ItemNumber"];
                drLineItem["LineItemDisplayRevNo"] = dataTableLineItemsComponents.Rows[i]["RevNo"];
                drLineItem["Quantity_Info"] = dataTableLineItemsComponents.Rows[i]["Quantity"];
                if (dataTableExport.Columns.Contains("Costing_Discount"))
                {
                    drLineItem["Costing_Discount"] = dataTableLineItemsComponents.Rows[i]["Costing_Discount"];
                }

                // Attribute values are filled only when the active profile has at least one
                // personalization entry, and each component then costs one GetComponentData call.
                if (CommonBL.ActiveProfile.UserPreferencesPersonalizations.Count > 0)
                {
                    DataTable dt = CommonBL.GetComponentData(Convert.ToString(dataTableLineItemsComponents.Rows[i]["LineItemGUID"]), Convert.ToString(dataTableLineItemsComponents.Rows[i]["ProjectGUID"]), Convert.ToInt32(dataTableLineItemsComponents.Rows[i]["UserID"]), Convert.ToInt32(dataTableLineItemsComponents.Rows[i]["RevNo"]));
                    // ToTable(true) keeps only distinct rows across all columns, so exact
                    // duplicate attribute rows are dropped.
                    dt = dt.DefaultView.ToTable(true);

                    DataColumnCollection columns = dataTableExport.Columns;
                    String columnName = String.Empty;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // The export column is the one named by the text CommonShared.GetString
                        // gives for ATT_ID; attributes with no matching column are skipped.
                        columnName = CommonShared.GetString(Convert.ToInt32(dt.Rows[j]["ATT_ID"]));
                        if (columns.Contains(columnName))
                        {
                            if (drLineItem[CommonShared.GetString(Convert.ToInt32(dt.Rows[j]["ATT_ID"]))] != null)
                            {
                                // When several rows carry the same ATT_ID, each one overwrites the
                                // cell, so the last row in dt wins.
                                drLineItem[CommonShared.GetString(Convert.ToInt32(dt.Rows[j]["ATT_ID"]))] = CommonShared.GetString(Convert.ToInt32(dt.Rows[j]["VALUE_ID"]));
                            }
                        }
                    }
                }

                // The row is added only after all of its cells are set; any column that nothing
                // filled stays DBNull.
                dataTableExport.Rows.Add(drLineItem);
            }
            return dataTableExport;
        }
        #endregion

        #region RadDropDownButton Events

        /// <summary>
        /// The handler detaches itself on entry and attaches again before returning, and the
        /// helpers it calls do the same. Each attach first removes the handler, so it stays
        /// attached once and a pick runs one export; removing a handler that is not attached
        /// does nothing.
        /// </summary>
        private void rbtnExportAll_DropDownClosing(object sender, Telerik.WinControls.UI.RadPopupClosingEventArgs args)
        {
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            // ClickedItem is null when the menu closes without a pick, and control then goes
            // straight to the final reattach.
            if (((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem != null)
            {
                // The menu text is trimmed and compared exactly, including case, against the two
                // item captions.
                if ((((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Project Manager"))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // The export runs only when an Excel instance is returned, and that
                        // instance also stays in xlCommonApp, which GetFileNameToExport passes on.
                        Microsoft.Office.Interop.Excel.Application xlApp = CheckIfExcelPresent();
                        if (xlApp != null)
                        {
                            DataTable dataTableLineItems = BindProjectDataTablesToExport();

                            if (dataTableLineItems == null && dataTableLineItems.Rows.Count < 0)
                            {
                                RadMessageBox.Show("There is no Project to export", "Information", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            }
                            DataTable dataTableLineItemsComponents = BindLineItemDataTableToExport();
                            if (dataTableLineItemsComponents == null && dataTableLineItemsComponents.Rows.Count < 0)
                            {
                                RadMessageBox.Show("There is no Line Item to export", "Information", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            }
                            // The handler stays detached through the save dialog, the Excel work
                            // and its message boxes; the next two lines then leave exactly one
                            // subscription.
                            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                            // The project table goes to the "Project Manager" sheet and the line
                            // items to "LineItem's", and the menu text is proposed as the file
                            // name.
                            GetFileNameToExport(dataTableLineItems, dataTableLineItemsComponents, "Project Manager", "LineItem's", ((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim());
                            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception from building the tables, from the dialog or from
                        // ExportToExcel ends up here; the theme is set before the box is shown.
                        RadMessageBox.SetThemeName("Windows8");
                        RadMessageBox.Show("Please Select Product to Export", "Open File", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    finally
                    {
                        // The wait cursor is reset whether the export succeeded or threw.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if ((((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim() == "Customer List"))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        Microsoft.Office.Interop.Excel.Application xlApp = CheckIfExcelPresent();
                        if (xlApp != null)
                        {
                            // The customer table goes to the first sheet and the contacts to the
                            // second, following the same order of steps as the project branch.
                            DataTable dataTableLineItemsCust = BindCustomerDataTabletoExport();
                            if (dataTableLineItemsCust == null && dataTableLineItemsCust.Rows.Count < 0)
                            {
                                RadMessageBox.Show("There is no Customer to export", "Information", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            }
                            DataTable dataTableLineItemsCustContact = BindCustomerContactDataTabletoExport();
                            if (dataTableLineItemsCustContact == null && dataTableLineItemsCustContact.Rows.Count < 0)
                            {
                                RadMessageBox.Show("There is Customer Contact to export", "Information", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            }
                            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                            GetFileNameToExport(dataTableLineItemsCust, dataTableLineItemsCustContact, "Customer", "CustomerContact", ((Telerik.WinControls.UI.RadDropDownButtonElement)sender).DropDownMenu.ClickedItem.Text.ToString().Trim());
                            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                        }
                    }
                    catch (Exception ex)
                    {
                        RadMessageBox.SetThemeName("Windows8");
                        RadMessageBox.Show("Please Select Product to Export", "Open File", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            // This runs on every path, including when no item was clicked or the text matched
            // neither caption.
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
        }

        /// <summary>
        /// Asks for a target .xlsx path, proposing FileNametoShow as the name, and passes both
        /// tables and the sheet names to ExportToExcel with the cached xlCommonApp. xlCommonApp
        /// must already hold an instance, or ExportToExcel fails when it reads Workbooks. On cancel
        /// or an empty name it returns without touching Excel, so the cached instance is reused by
        /// the next export.
        /// </summary>
        private void GetFileNameToExport(DataTable dtFirst, DataTable dtSecond, string fisrtSheetName, string secondSheetName, string FileNametoShow)
        {
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel File (*.xlsx)|*.xlsx";
            saveFileDialog1.FileName = FileNametoShow;
            // A cancel returns before the reattach at the end of this method; the calling handler
            // reattaches afterwards.
            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            if (saveFileDialog1.FileName.Equals(String.Empty))
            {
                RadMessageBox.SetThemeName("Windows8");
                RadMessageBox.Show("Please enter a file name.", CommonShared.AppTitle);
                return;
            }
            string lsFile = saveFileDialog1.FileName;
            // FilterIndex is 1-based and the filter has one entry, so case 1 is the .xlsx export;
            // any other index would export nothing.
            int indexfile = (saveFileDialog1.FilterIndex);
            switch (indexfile)
            {
                case 1: ExportToExcel(dtFirst, dtSecond, lsFile, fisrtSheetName, secondSheetName, xlCommonApp); break;
            }
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
        }

        /// <summary>
        /// An Excel instance is created when xlCommonApp holds none and cached there; an export
        /// clears the field once it has quit or released that instance. The method returns the
        /// field.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application CheckIfExcelPresent()
        {
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            if (typeof(Microsoft.Office.Interop.Excel.Application) != null)
            {
                if (xlCommonApp == null)
                {
                    // Creating the Application starts an Excel process through COM. If the class
                    // cannot be created, the constructor throws, and the handler's catch shows its
                    // error box.
                    xlCommonApp = new Microsoft.Office.Interop.Excel.Application();
                }
            }
            else
            {
                RadMessageBox.Show("Excel Application is not present in your machine !!!", CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            return xlCommonApp;
        }

        /// <summary>
        /// The xlCommonApp parameter hides the field of the same name, so "this.xlCommonApp" is
        /// what clears the cached instance. The first table is written and saved with SaveAs, then
        /// the second table is written and the workbook is saved again. Each table loses every
        /// column whose name contains "_ID", and this changes the caller's DataTable.
        /// </summary>
        private void ExportToExcel(DataTable dtFirst, DataTable dtSecond, string ExcelFilePath, string firstSheetName, string secondSheetName, Microsoft.Office.Interop.Excel.Application xlCommonApp)
        {
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            // Besides the two sheets added next, the new workbook keeps the sheets Excel puts into
            // any new workbook, and those sheets are saved too.
            Excel.Workbook xlWorkBook = xlCommonApp.Workbooks.Add(Missing.Value);
            Excel._Worksheet xlWorkSheetFirst = ((Excel._Worksheet)xlWorkBook.Worksheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value));
            Excel._Worksheet xlWorkSheetSecond = ((Excel._Worksheet)xlWorkBook.Worksheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value));
            try
            {
                // The outer catch adds its own prefix, so this message reaches the caller as
                // "ExportToExcel: \nExportToExcel: Null or empty input table!\n".
                if (dtFirst == null || dtFirst.Columns.Count == 0)
                    throw new Exception("ExportToExcel: Null or empty input table!\n");
                xlWorkSheetFirst.Name = firstSheetName;

                // column headings             
                for (int i = 0; i < dtFirst.Columns.Count; i++)
                {
                    // Stepping i back after a removal keeps the loop on the column that shifted
                    // into that slot. For columns A, B_ID, C, B_ID is removed at i = 1, i drops to
                    // 0, and the next pass checks C at 1. "ProjectID" has no underscore, so it
                    // stays.
                    if (dtFirst.Columns[i].ColumnName.Contains("_ID"))
                    {
                        DataColumn dc = dtFirst.Columns[i];
                        dtFirst.Columns.Remove(dc);
                        i--;
                    }
                }

                // The header array is sized after the removals, so it matches the columns that
                // remain.
                object[] lUnitOutput = new object[dtFirst.Columns.Count];

                for (int i = 0; i < dtFirst.Columns.Count; i++)
                {
                    lUnitOutput[i] = dtFirst.Columns[i].ColumnName;
                }
                // With 5 columns the header range is A1:E1, filled by one call from the array.
                Excel.Range tblRange = xlWorkSheetFirst.get_Range((Excel.Range)xlWorkSheetFirst.Cells[1, 1], (Excel.Range)xlWorkSheetFirst.Cells[1, dtFirst.Columns.Count]);
                tblRange.set_Value(Type.Missing, lUnitOutput);
                tblRange.Font.Bold = true;
                // For 3 rows and 5 columns, the block below fills A2:E4 in one call, under the
                // bold header row. A table without rows writes nothing there, as its range would
                // reach back to the header row.
                int r = dtFirst.Rows.Count;

                object[,] arr = new object[r, dtFirst.Columns.Count];

                for (int i = 0; i < r; i++)
                {
                    for (int j = 0; j < dtFirst.Columns.Count; j++)
                    {
                        arr[i, j] = dtFirst.Rows[i][j];
                    }
                }
                if (r > 0)
                    xlWorkSheetFirst.get_Range((Excel.Range)xlWorkSheetFirst.Cells[2, 1], (Excel.Range)xlWorkSheetFirst.Cells[r + 1, dtFirst.Columns.Count]).set_Value(Type.Missing, arr);
                // SaveAs writes the file after only the first sheet is filled; Save further down
                // writes it again to the same path with the second sheet added.
                if (ExcelFilePath != null && ExcelFilePath != "")
                {
                    try
                    {
                        xlWorkBook.SaveAs(ExcelFilePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ExportToExcel: Excel file could not be saved! Check filepath.\n" + ex.Message);
                    }
                }
                else    // no filepath is given
                {
                    // Without a path nothing is saved, and Excel is shown so the user can see the
                    // workbook.
                    xlCommonApp.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // A failure in the first block leaves the method from here, so the second block
                // and its catch and finally do not run.
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }
            try
            {
                if (dtSecond == null || dtSecond.Columns.Count == 0)
                    throw new Exception("ExportToExcel: Null or empty input table!\n");
                // The second sheet is made the active sheet before it is named and filled.
                xlWorkSheetSecond.Activate();
                xlWorkSheetSecond.Name = secondSheetName;

                // column headings             
                for (int i = 0; i < dtSecond.Columns.Count; i++)
                {
                    // The same "_ID" column removal as for the first table, with the same step
                    // back of the index.
                    if (dtSecond.Columns[i].ColumnName.Contains("_ID"))
                    {
                        DataColumn dc = dtSecond.Columns[i];
                        dtSecond.Columns.Remove(dc);
                        i--;
                    }
                }

                object[] lUnitOutputSecond = new object[dtSecond.Columns.Count];
                for (int i = 0; i < dtSecond.Columns.Count; i++)
                {
                    lUnitOutputSecond[i] = dtSecond.Columns[i].ColumnName;
                }
                Excel.Range tblRange = xlWorkSheetSecond.get_Range((Excel.Range)xlWorkSheetSecond.Cells[1, 1], (Excel.Range)xlWorkSheetSecond.Cells[1, dtSecond.Columns.Count]);
                tblRange.set_Value(Type.Missing, lUnitOutputSecond);
                tblRange.Font.Bold = true;
                int rSecond = dtSecond.Rows.Count;

                object[,] arrSecond = new object[rSecond, dtSecond.Columns.Count];

                for (int i = 0; i < rSecond; i++)
                {
                    for (int j = 0; j < dtSecond.Columns.Count; j++)
                    {
                        arrSecond[i, j] = dtSecond.Rows[i][j];
                    }
                }
                if (rSecond > 0)
                    xlWorkSheetSecond.get_Range((Excel.Range)xlWorkSheetSecond.Cells[2, 1], (Excel.Range)xlWorkSheetSecond.Cells[rSecond + 1, dtSecond.Columns.Count]).set_Value(Type.Missing, arrSecond);

                // The path was already fixed by SaveAs, so Save writes to that same file.
                if (ExcelFilePath != null && ExcelFilePath != "")
                {
                    try
                    {
                        xlWorkBook.Save();
                        // Quit closes this Excel instance once the file is saved, so the field
                        // is cleared and the next export starts a new one.
                        xlCommonApp.Quit();
                        this.xlCommonApp = null;

                        // The handler is detached while the success box is open and reattached as
                        // soon as it closes.
                        rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                        RadMessageBox.Show("File exported successfully.", "Export to Excel", MessageBoxButtons.OK, RadMessageIcon.Info);
                        rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ExportToExcel: Excel file could not be saved! Check filepath.\n" + ex.Message);
                    }
                }
                else    // no filepath is given
                {
                    xlCommonApp.Visible = true;
                }
                // Collecting twice and waiting for finalizers lets the COM wrappers still held by
                // locals, such as the header ranges, release their Excel references.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // On failure the sheets, the Excel instance and the workbook are released, and the
                // field is cleared so the next export starts a new instance. The error is then
                // rethrown with the prefix.
                if (Marshal.IsComObject(xlWorkSheetFirst)) Marshal.ReleaseComObject(xlWorkSheetFirst);
                if (Marshal.IsComObject(xlWorkSheetSecond)) Marshal.ReleaseComObject(xlWorkSheetSecond);
                if (Marshal.IsComObject(xlCommonApp)) Marshal.ReleaseComObject(xlCommonApp);
                this.xlCommonApp = null;
                if (Marshal.IsComObject(xlWorkBook)) Marshal.ReleaseComObject(xlWorkBook);
                throw new Exception("ExportToExcel: \n" + ex.Message);
            }
            finally
            {
                // The finally block runs after both success and failure and releases the sheets
                // and the workbook; on the save path the application was already quit.
                if (Marshal.IsComObject(xlWorkSheetFirst)) Marshal.ReleaseComObject(xlWorkSheetFirst);
                if (Marshal.IsComObject(xlWorkSheetSecond)) Marshal.ReleaseComObject(xlWorkSheetSecond);
                if (Marshal.IsComObject(xlWorkBook)) Marshal.ReleaseComObject(xlWorkBook);
            }
            // This reattach runs only when neither block threw, because a thrown exception leaves
            // the method earlier.
            rbtnExportAll.DropDownClosing -= new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
            rbtnExportAll.DropDownClosing += new Telerik.WinControls.UI.RadPopupClosingEventHandler(rbtnExportAll_DropDownClosing);
        }


        private void rbtnExportAll_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
