/*
 * Fills a commercial offer spreadsheet from a template through Excel interop and saves it as an
 * .xlsx workbook. The one method first clears any earlier output file of the same name. It then
 * writes, from row 26 down, the project adders, one row per line item, the remaining adders and a
 * computed packing price row. Last it fills the offer header cells and a grand total. The first
 * element of the line item list supplies the project data used for the adders and the header, and
 * the Excel application passed in is quit after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Shared;
using Telerik.WinControls.Data;
using System.Windows.Forms;
using DL;
using BL.Common;
using System.Data;
using System.Data.OleDb;
using BL.CPQ;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Attributes = Shared.CommonShared.Attributes;
namespace AL.CPQ.Forms
{
    public partial class PrintDocument : AL.Common.ModalForm
    {
        /// <summary>
        /// Returns the full path of the saved .xlsx. When an earlier output file is open elsewhere,
        /// it instead shows a message and returns that file's path without opening the template.
        /// baseBL must hold at least one LineItemBL, because its first element is read at once and
        /// cast.
        /// </summary>
        public string SaveExcelCommercialOfferInfomation(string Filename, int OfferRevNo, DateTime OfferRevDate, String OfferNo, List<BaseBL> baseBL, string SelectedFilePath, Microsoft.Office.Interop.Excel.Application xlApp,bool IsExcel)
        {
            LineItemBL linebl = (LineItemBL)baseBL[0];
            string strFileName = Filename;
            // When the folder path contains DocFolderName, only an existing .pdf of this name is
            // checked. Otherwise .xlsm is checked first, and .xlsx only if no .xlsm exists. An
            // unlocked match is deleted before the new workbook is written.
            if (!SelectedFilePath.Contains(DocFolderName))
            {
                if (File.Exists(SelectedFilePath + @"\" + strFileName + ".xlsm"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + strFileName + ".xlsm"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing Commercial Offer(.xlsm) at " + SelectedFilePath + "\\" + strFileName + ".xlsm and try again."), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                        // On this early return no workbook has been opened and xlApp is left
                        // running, so the caller still owns it.
                        return SelectedFilePath + "\\" + strFileName + ".xlsm";
                    }
                    else
                        File.Delete(SelectedFilePath + @"\" + strFileName + ".xlsm");
                }
                else if (File.Exists(SelectedFilePath + @"\" + strFileName + ".xlsx"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + strFileName + ".xlsx"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing Commercial Offer(.xlsx) at " + SelectedFilePath + "\\" + strFileName + ".xlsx and try again."), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + strFileName + ".xlsx";
                    }
                    else
                        File.Delete(SelectedFilePath + @"\" + strFileName + ".xlsx");
                }
            }
            else
            {
                if (File.Exists(SelectedFilePath + @"\" + strFileName + ".pdf"))
                {
                    if (IsFileLocked(SelectedFilePath + "\\" + strFileName + ".pdf"))
                    {
                        RadMessageBox.Show(CommonShared.Translate("Please close the existing Commercial Offer(pdf) at " + SelectedFilePath + "\\" + strFileName + ".pdf and try again."), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info);
                        return SelectedFilePath + "\\" + strFileName + ".pdf";
                    }
                    else
                        File.Delete(SelectedFilePath + @"\" + strFileName + ".pdf");

                }
            }
            string pathString = "";
            // The template is read from the SpecSheetTemplates folder under the application's
            // startup folder and is never overwritten; the result goes to SelectedFilePath through
            // SaveAs.
            pathString = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\CommercialOfferTemplate.xlsx";//WorkBook
            Microsoft.Office.Interop.Excel.Workbook wkb = xlApp.Workbooks.Open(pathString, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // Every cell write below goes through wks.Application.ActiveSheet, that is, the sheet
            // active in Excel after Open; wks itself is only used to reach the application.
            Microsoft.Office.Interop.Excel.Worksheet wks = wkb.Worksheets[1];
            // Detail rows start at row 26. Item positions start at 10 and step by 10, so three
            // items get positions 10, 20 and 30.
            int Rowno = 26;
            int Pos = 10;
            // Running total of column O over all written rows, stored in N52 at the end.
            double DivPrice = 0;
            // Packing price bands; each row is matched by LBRANGE and UBRANGE against a size in
            // whole numbers, and its Price is used.
            DataTable CpuckPrice = CommonBL.getPackingPrice();
            DataTable dt_sizes = new DataTable();
            dt_sizes.Columns.Add("LinitemID");
            dt_sizes.Columns.Add("LineitemRevNo");
            dt_sizes.Columns.Add("ValveSize");
            dt_sizes.Columns.Add("LineitemQty");
            // ActualPrice is typed int so that it can be read later with Field<int>; a row that
            // finds no packing price keeps 0. The other columns hold strings.
            dt_sizes.Columns.Add("ActualPrice", typeof(int)).DefaultValue = 0;
            dt_sizes.Columns.Add("CalculatedPrice");
            #region Export to Offer Details
            foreach (var obj in baseBL.ToList())
            {
                var linebl1 = (LineItemBL)obj;
                // The project's adders at these locations are written once, before the first
                // item; the list is empty for every later item.
                List<ProjectAdderDetail> lstprojectadder = linebl.ProjectBL.ProjectAdderDetails.Where(pad => linebl1 == linebl && (pad.Location == "C" || pad.Location == "E" || pad.Location == "F" || pad.Location == "D")).OrderBy(pad => pad.Position).ToList();
                for (int i = 0; i < lstprojectadder.Count; i++)
                {
                    wks.Application.ActiveSheet.Range("B" + Rowno).Value = lstprojectadder[i].Position;
                    wks.Application.ActiveSheet.Range("D" + Rowno).Value = "-";
                    wks.Application.ActiveSheet.Range("E" + Rowno).Value = lstprojectadder[i].Adder;
                    wks.Application.ActiveSheet.Range("L" + Rowno).Value = lstprojectadder[i].Quantity;
                    wks.Application.ActiveSheet.Range("M" + Rowno).Value = Convert.ToDecimal(lstprojectadder[i].UnitPrice);
                    // Column O is read back after L and M are written, so the template's own
                    // column O supplies the amount that is summed; nothing here multiplies
                    // quantity by price.
                    DivPrice += Convert.ToDouble(wks.Application.ActiveSheet.Range("O" + Rowno).Value);
                    Rowno = Rowno + 1;
                }

                // A product type starting with 'G' or 'S' gets a readable prefix, so a value "G…"
                // becomes "Globe Control Valve G…". Any other value is kept as it is.
                string ProductVariant = (linebl1.SpecSet[Attributes.ProductType] == null ? "" : linebl1.SpecSet[Attributes.ProductType].ValueStr);
                if (ProductVariant != string.Empty)
                {
                    if (ProductVariant[0] == 'G')
                    {
                        ProductVariant = "Globe Control Valve " + ProductVariant;
                    }
                    else if (ProductVariant[0] == 'S')
                    {
                        ProductVariant = "Self Regulating Valve " + ProductVariant;
                    }
                }
                // A size row is added only when the valve size text is non-empty. If
                // RemoveStarFromInvalidValue then leaves it empty, the row is still added with
                // ActualPrice 0, and its quantity still counts in the packing calculation.
                if (linebl1.SpecSet[Attributes.VALVESIZE] != null && linebl1.SpecSet[Attributes.VALVESIZE].ValueStr != string.Empty)
                {
                    DataRow datarow = dt_sizes.NewRow();
                    datarow["LinitemID"] = linebl1.LineItemID;
                    datarow["LineitemRevNo"] = linebl1.RevNo;
                    datarow["LineitemQty"] = linebl1.Quantity;
                    datarow["ValveSize"] = RemoveStarFromInvalidValue( linebl1.SpecSet[Attributes.VALVESIZE].ValueStr);
                    if (datarow["ValveSize"].ToString() != string.Empty)
                    {
                        int index = 0;
                        if (datarow["ValveSize"].ToString().Contains('-'))
                        {
                            // Only the text before the first '-' is used, so a size written as 4-6
                            // is looked up as 4.
                            index = datarow["ValveSize"].ToString().IndexOf('-');
                            string valveSize = datarow["ValveSize"].ToString().Substring(0, index);
                            DataRow foundRows;
                            // The packing price is looked up by the number before the first '-' in
                            // the size; if it does not parse as an integer, 0 is used. If no
                            // LBRANGE..UBRANGE band covers it, the packing price is 0.
                            int ValveSizeIN = 0;
                            int.TryParse(valveSize, out ValveSizeIN);
                            // If bands overlap, the first matching row in the table's order wins.
                            foundRows = CpuckPrice.Select("LBRANGE <=" + ValveSizeIN + " AND UBRANGE >=" + ValveSizeIN + "").FirstOrDefault();
                            datarow["ActualPrice"] = foundRows == null ? 0 : foundRows["Price"];
                        }
                        else
                        {
                            // A size without '-' is mapped to inches through the valve size
                            // reference table by its ValueId. If that ID is missing, ActualPrice
                            // stays 0. If ValveSizeIn does not parse, 0 is used for the band
                            // lookup, and a size that no band covers gets a packing price of 0.
                            DataRow dt_valvesize = CommonShared.dtvalvesize_ref.Select("ValveSizeID=" + linebl1.SpecSet[Attributes.VALVESIZE].ValueId).FirstOrDefault();
                            int ValveSizeIN=0;
                            if(dt_valvesize!=null){
                              int.TryParse( dt_valvesize["ValveSizeIn"].ToString(),out ValveSizeIN);
                              DataRow foundRows;
                              foundRows = CpuckPrice.Select("LBRANGE <=" + Convert.ToInt32(ValveSizeIN) + "  AND UBRANGE >=" + ValveSizeIN + "").FirstOrDefault();
                              datarow["ActualPrice"] = foundRows == null ? 0 : foundRows["Price"];
                            }
                        }
                    }
                    dt_sizes.Rows.Add(datarow);
                }
                string size1 = (linebl1.SpecSet[Attributes.SIZE] == null ? "" : RemoveStarFromInvalidValue(linebl1.SpecSet[Attributes.SIZE].ValueStr));
                string width = (linebl1.SpecSet[Attributes.WIDTH] == null ? "" : RemoveStarFromInvalidValue(linebl1.SpecSet[Attributes.WIDTH].ValueStr));
                string wide = (linebl1.SpecSet[Attributes.WIDENAME] == null ? "" : RemoveStarFromInvalidValue(linebl1.SpecSet[Attributes.WIDENAME].ValueStr));
                string wid = (linebl1.SpecSet[Attributes.WIDTHNAME] == null ? "" : RemoveStarFromInvalidValue(linebl1.SpecSet[Attributes.WIDTHNAME].ValueStr));

                string size = "";
                // Three layouts are possible: equal sizes and units give "2 in"; different sizes
                // with the same unit give "2 x 4 in"; different units give "2 in x 50 mm".
                if (size1 == width && wide == wid)
                {
                    size = (size1 + " " + wide);
                }
                else if (wide == wid)
                {
                    size = (size1 + " x " + width + " " + wide);

                }
                else
                {
                    size = (size1 + " " + wide + " x " + width + " " + wid);
                }


                wks.Application.ActiveSheet.Range("B" + Rowno).Value = Pos;
                wks.Application.ActiveSheet.Range("D" + Rowno).Value = (linebl1.ItemNumber);
                wks.Application.ActiveSheet.Range("E" + Rowno).Value = (linebl1.Tag + " " + ProductVariant + " " + size);
                wks.Application.ActiveSheet.Range("L" + Rowno).Value = linebl1.Quantity;
                // The unit price is rounded to two decimals by formatting it with "0.00" and
                // parsing it back, both in the current culture.
                wks.Application.ActiveSheet.Range("M" + Rowno).Value = Convert.ToDecimal(linebl1.TotalUnitPrice.ToString("0.00").ToString(System.Globalization.CultureInfo.CurrentCulture));
                // The discount column stays blank when the discount converts to 0; otherwise it
                // shows the integer with a percent sign, such as "15%".
                wks.Application.ActiveSheet.Range("N" + Rowno).Value = (Convert.ToInt32(linebl1.Costing_Discount) == 0 ? string.Empty : Convert.ToInt32(linebl1.Costing_Discount) + "%");
                DivPrice += Convert.ToDouble(wks.Application.ActiveSheet.Range("O" + Rowno).Value);
                Rowno = Rowno + 1;
                // After the loop, Pos is one step past the last item, so Pos - 10 is the last
                // item's position.
                Pos = Pos + 10;


            }
            // Adders whose Position is above the last line item position (Pos - 10) are written
            // after the items, except those at the locations already written before them.
            List<ProjectAdderDetail> lstremainingadder = linebl.ProjectBL.ProjectAdderDetails.Where(pad => pad.Position > Pos - 10 && !(pad.Location == "C" || pad.Location == "E" || pad.Location == "F" || pad.Location == "D")).OrderBy(pad => pad.Position).ToList();
            // With items at 10, 20 and 30, only adders at other locations with Position above 30
            // are written here. Such adders at 30 or below are written nowhere in this method.
            for (int i = 0; i < lstremainingadder.Count; i++)
            {
                wks.Application.ActiveSheet.Range("B" + Rowno).Value = lstremainingadder[i].Position;
                wks.Application.ActiveSheet.Range("D" + Rowno).Value = "-";
                wks.Application.ActiveSheet.Range("E" + Rowno).Value = lstremainingadder[i].Adder;
                wks.Application.ActiveSheet.Range("L" + Rowno).Value = lstremainingadder[i].Quantity;
                wks.Application.ActiveSheet.Range("M" + Rowno).Value = Convert.ToDecimal(lstremainingadder[i].UnitPrice);
                DivPrice += Convert.ToDouble(wks.Application.ActiveSheet.Range("O" + Rowno).Value);
                Rowno = Rowno + 1;
            }
            #endregion Export to Offer Details
            int last = 0;
            int rowcnt;

            if (dt_sizes != null && dt_sizes.Rows.Count > 0)
            {
                // Distinct does not change the maximum; the list exists only to find the highest
                // packing price among all sizes.
                var SizesList = dt_sizes.AsEnumerable().Select(al => al.Field<int>("ActualPrice")).Distinct().ToList();
                int maxvale = SizesList.Max();
                bool IsMAx = false;
                // Only the first row holding the highest price is charged in full for one unit
                // plus half for each further unit; every other row is charged half per unit, with
                // integer division. Example: price 100 with qty 3 gives 100 + 200/2 = 200, and
                // price 60 with qty 2 gives 120/2 = 60, for a total of 260.
                foreach (DataRow row in dt_sizes.Rows)
                {
                    if (Convert.ToInt32(row["ActualPrice"]) == maxvale && !IsMAx)
                    {
                        row["CalculatedPrice"] = Convert.ToInt32(row["ActualPrice"]) + ((Convert.ToInt32(row["ActualPrice"]) * (Convert.ToInt32(row["LineitemQty"]) - 1)) / 2);
                        IsMAx = true;
                    }
                    else
                        row["CalculatedPrice"] = (Convert.ToInt32(row["ActualPrice"]) * Convert.ToInt32(row["LineitemQty"]) / 2);
                }
                // CalculatedPrice has no declared type, so its values are kept as text and
                // converted back here for the sum. With no size rows, last stays 0 and the packing
                // row still shows 0.
                last = Convert.ToInt32(dt_sizes.AsEnumerable().Sum(row => Convert.ToInt32(row["CalculatedPrice"])));
            }
            // The packing row's position is the next multiple of 10 above the last written
            // position. A last position of 35 gives 35/10 = 3 and then 40, and a last position of
            // 30 gives 40 as well.
            rowcnt = Convert.ToInt32(wks.Application.ActiveSheet.Range("B" + (Rowno - 1)).Value);
            rowcnt = rowcnt / 10;
            wks.Application.ActiveSheet.Range("B" + Rowno).Value = (int)((rowcnt * 10) + 10);
            wks.Application.ActiveSheet.Range("D" + Rowno).Value = "-";
            wks.Application.ActiveSheet.Range("E" + Rowno).Value = "Packing Price";
            // The packing row has a fixed quantity of 1, written as text, with the computed
            // packing total as its unit price.
            wks.Application.ActiveSheet.Range("L" + Rowno).Value = "1";
            wks.Application.ActiveSheet.Range("M" + Rowno).Value = last;
            DivPrice += Convert.ToDouble(wks.Application.ActiveSheet.Range("O" + Rowno).Value);
            string CustomerContact = linebl.ProjectBL.CustContact;

            #region Export to Offer Header
            if (linebl.ProjectBL.CustContact.Contains(","))
            {
                // A contact picked from the list reads "Last, First" and is written as "First
                // Last". A name typed without a comma is written as it is.
                int index = linebl.ProjectBL.CustContact.IndexOf(",");
                CustomerContact = linebl.ProjectBL.CustContact.Substring((index + 2));
                CustomerContact = CustomerContact + " " + linebl.ProjectBL.CustContact.Substring(0, index);
            }
            // The customer block in J5 puts name, address, pincode, city, country and phone on
            // separate lines of one cell.
            wks.Application.ActiveSheet.Range("J5").Value = ((linebl.ProjectBL.Customer) + Environment.NewLine + (linebl.ProjectBL.CustomerAddress) + Environment.NewLine + linebl.ProjectBL.Pincode + Environment.NewLine + linebl.ProjectBL.City + Environment.NewLine + CommonShared.GetString(linebl.ProjectBL.CustomerCountry) + Environment.NewLine + "Ph. " + linebl.ProjectBL.CustomerPhone);
            wks.Application.ActiveSheet.Range("J12").Value = (CustomerContact);

            wks.Application.ActiveSheet.Range("B12").Value = (OfferNo);
            wks.Application.ActiveSheet.Range("E12").Value = (OfferRevNo);

            // The offer date is today for revision 0; any other revision shows the given
            // OfferRevDate instead.
            wks.Application.ActiveSheet.Range("G12").Value = DateTime.Today;
            if (OfferRevNo != 0)
            {
                wks.Application.ActiveSheet.Range("G12").Value = OfferRevDate;
            }

            wks.Application.ActiveSheet.Range("K14").Value = (linebl.ProjectBL.CustRefNo);
            wks.Application.ActiveSheet.Range("B17").Value = (linebl.ProjectBL.DeliveryTerms);
            wks.Application.ActiveSheet.Range("K17").Value = (linebl.ProjectBL.PaymentConditions);
            wks.Application.ActiveSheet.Range("B20").Value = (linebl.ProjectBL.DeliveryTime);
            wks.Application.ActiveSheet.Range("B23").Value = (linebl.ProjectBL.Warranty);
            wks.Application.ActiveSheet.Range("N23").Value = (linebl.ProjectBL.BidValidity);
            #endregion Export to Offer Header

            // N52 receives the sum of column O across adders, items and the packing row.
            wks.Application.ActiveSheet.Range("N52").Value = DivPrice;
            string ext = string.Empty;
            ext = SelectedFilePath + "\\" + strFileName + ".xlsx";
            // The result is always saved as .xlsx in SelectedFilePath, whichever extension was
            // checked or deleted above. XlSaveAsAccessMode.xlNoChange keeps the workbook's access
            // mode.
            wkb.SaveAs(ext, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            wkb.Close(Type.Missing, Type.Missing, Type.Missing);
            // Quitting here ends the Excel instance the caller passed in, so the caller cannot
            // reuse xlApp after a successful call.
            xlApp.Quit();

            return ext;

        }
    }
}
