/*
 * Builds the flow-curve Excel sheet for one line item from a template in the application's
 * SpecSheetTemplates folder, saves it as <SelectedFilePath>\<sTempFileName>.xls and returns that
 * path. It first clears any old .xls and .pdf of the same name, and stops early with the existing
 * PDF path if that PDF is locked (IsFileLocked lives in the other part of this class). The
 * actuator model and the three-way valve type choose between the three-way calculation template
 * and the regular flow-curve template. The static LineItemBL.Is3WayValve flag records that choice
 * for the rest of the method. Spec values and per-service-condition Cv values are then written
 * into fixed cells of the active sheet, and the workbook and the passed-in Excel application are
 * closed.
 */
using System;

namespace AL.CPQ.Forms
{
    partial class PrintDocument
    {
        /// <summary>
        /// Returns the .xls path when the sheet is built. When an existing PDF of the same name is
        /// locked, it returns the .pdf path instead; in that case no workbook is opened, and the
        /// .xls may already have been deleted.
        /// </summary>
        public string FlowCurveSheetInformation(System.Data.DataTable dt, string sTempFileName, string SelectedFilePath, Microsoft.Office.Interop.Excel.Application xlApp, BL.CPQ.LineItemBL lineItemBL, string Reporttype = "")
        {
            // Every output name comes from this folder plus base name; e.g. folder D:\Out and base
            // FC_12 give D:\Out\FC_12.xls.
            string sFullFileName = SelectedFilePath + "\\" + sTempFileName + ".xls";

            // An existing .xls is removed without asking, so the SaveAs below writes to a free
            // name.
            if (System.IO.File.Exists(sFullFileName))
            {
                System.IO.File.Delete(sFullFileName);
            }

            if (System.IO.File.Exists(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
            {
                // A locked PDF is left in place, and the user is told before the early return. An
                // unlocked PDF is deleted so that an old PDF cannot sit beside the new sheet.
                if (IsFileLocked(SelectedFilePath + "\\" + sTempFileName + ".pdf"))
                {
                    Telerik.WinControls.RadMessageBox.Show(Shared.CommonShared.Translate("The  Flow Curve Sheet(pdf) for" + lineItemBL.ItemNumber + " at " + SelectedFilePath + "\\" + sTempFileName + ".pdf and try again."), Shared.CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    return SelectedFilePath + "\\" + sTempFileName + ".pdf";
                }
                else
                {
                    System.IO.File.Delete(SelectedFilePath + "\\" + sTempFileName + ".pdf");
                }
            }
            Microsoft.Office.Interop.Excel.Workbook xlWorkbookTemp;
            Microsoft.Office.Interop.Excel.Worksheet xlWorksheetTemp;
            string Template = System.String.Empty;
            // Looks up the component id of the actuator-type component; only the TripleUOne model
            // can reach the three-way template.
            int prodID = lineItemBL.GetComponentIdOfCompType(System.Convert.ToInt32(Shared.CommonShared.ProductType.Actuator));
            if (prodID == System.Convert.ToInt32(Shared.CommonShared.ValveModels.TripleUOne))
            {
                // The ThreeWayValveType spec must be present and its ValueId must equal 62058. Any
                // other value, or a missing spec, falls back to FlowCurveSheet.xls.
                if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.ThreeWayValveType] != null && lineItemBL.SpecSet[Shared.CommonShared.Attributes.ThreeWayValveType].ValueId == 62058)
                {
                    Template = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\3WayValveModel_CalculationSheet.xls";
                    // Is3WayValve is static on LineItemBL, so it is shared state. Every branch
                    // sets it before the workbook opens, and the rest of this method reads it to
                    // choose the sheet and the cell layout.
                    BL.CPQ.LineItemBL.Is3WayValve = true;
                }
                else
                {
                    Template = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\FlowCurveSheet.xls";
                    BL.CPQ.LineItemBL.Is3WayValve = false;
                }
            }
            else
            {
                Template = System.Windows.Forms.Application.StartupPath + "\\SpecSheetTemplates\\FlowCurveSheet.xls";
                BL.CPQ.LineItemBL.Is3WayValve = false;
            }
            // Opens the template file itself; the worksheet SaveAs further down is what keeps the
            // filled values off it.
            xlWorkbookTemp = xlApp.Workbooks.Open(Template, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            if (BL.CPQ.LineItemBL.Is3WayValve)
            {
                Microsoft.Office.Interop.Excel.Worksheet VisibleWorksheet1;
                Microsoft.Office.Interop.Excel.Worksheet VisibleWorksheet2;

                // The three-way template's two sizing sheets are hidden so they don't show in the
                // saved copy.
                VisibleWorksheet1 = xlWorkbookTemp.Worksheets["SIZING CALCULATION"];
                VisibleWorksheet2 = xlWorkbookTemp.Worksheets["SIZING CALCULATION 2"];

                VisibleWorksheet1.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                VisibleWorksheet2.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;



                xlWorksheetTemp = xlWorkbookTemp.Worksheets["3-Way regulation curve"];

                // The name in K2 is the temp file name up to its last underscore: "FC_12_3" gives
                // "FC_12". A name with no underscore makes LastIndexOf return -1, and Substring
                // then throws.
                string T2 = sTempFileName;
                ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["K2"].Value = T2.Substring(0, T2.LastIndexOf("_"));

                // The tag goes in D8 on the three-way layout (M8 on the regular one), and only
                // when it is non-empty; otherwise the template's own cell content is kept.
                if (lineItemBL.Tag != "")
                {
                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["D8"].Value = lineItemBL.Tag;
                }
            }
            else
            {
                // Regular sheets are filled on the "Reg. curve" worksheet.
                xlWorksheetTemp = xlWorkbookTemp.Worksheets["Reg. curve"]; 
            }


            if (xlWorksheetTemp != null)
            {
                // The chosen sheet is made visible and active because every cell write in this
                // method goes through Application.ActiveSheet rather than xlWorksheetTemp.
                xlWorksheetTemp.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                xlWorksheetTemp.Activate();
            }

            // Worksheet.SaveAs saves the whole workbook under sFullFileName and makes that the
            // workbook's file. The later Save therefore writes the filled cells to the .xls copy
            // and not to the template.
            xlWorksheetTemp.SaveAs(sFullFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {
                // The three-way layout was already filled before SaveAs; only the regular layout
                // gets the cells below.
                if (!BL.CPQ.LineItemBL.Is3WayValve)
                {
                    if (lineItemBL.Tag != "")
                    {
                        ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["M8"].Value = lineItemBL.Tag;
                    }

                    // A spec value is written only when the spec exists with a nonzero ValueId.
                    // ValueId 9999 writes the spec's Other text; any other id is resolved through
                    // CommonShared.GetString.
                    if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.Set_Point_Location] != null && lineItemBL.SpecSet[Shared.CommonShared.Attributes.Set_Point_Location].ValueId != 0)
                    {
                        if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.Set_Point_Location].ValueId == 9999)
                        {
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["C1"].Value = lineItemBL.SpecSet[Shared.CommonShared.Attributes.Set_Point_Location].Other;
                        }
                        else
                        {
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["C1"].Value = Shared.CommonShared.GetString(lineItemBL.SpecSet[Shared.CommonShared.Attributes.Set_Point_Location].ValueId);
                        }
                    }

                    // Same rule for C2, except that a listed value is written from ValueStr rather
                    // than through a GetString lookup.
                    if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.Downstream_Pressure_Location] != null && lineItemBL.SpecSet[Shared.CommonShared.Attributes.Downstream_Pressure_Location].ValueId != 0)
                    {
                        if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.Downstream_Pressure_Location].ValueId == 9999)
                        {
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["C2"].Value = lineItemBL.SpecSet[Shared.CommonShared.Attributes.Downstream_Pressure_Location].Other;
                        }
                        else
                        {
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["C2"].Value = lineItemBL.SpecSet[Shared.CommonShared.Attributes.Downstream_Pressure_Location].ValueStr;
                        }
                    }

                    // Maps the trim characteristic to a short label in B3: Linear gives LIN,
                    // EqualPercentage gives EQ%, and the modified equal-percentage and both
                    // modified-linear ids give Mod. EQ%. Any other id leaves B3 untouched.
                    if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic] != null && lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic].ValueId != 0)
                    {
                        if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic].ValueId == Convert.ToInt32(Shared.CommonShared.TrimCharacteristic.Linear))
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B3"].Value = "LIN";
                        else if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic].ValueId == Convert.ToInt32(Shared.CommonShared.TrimCharacteristic.EqualPercentage))
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B3"].Value = "EQ%";
                        else if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic].ValueId == Convert.ToInt32(Shared.CommonShared.TrimCharacteristic.ModifiedEqualPercentage) ||
                            lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic].ValueId == Convert.ToInt32(Shared.CommonShared.TrimCharacteristic.ModifiedLinear) ||
                            lineItemBL.SpecSet[Shared.CommonShared.Attributes.TrimCharacteristic].ValueId == Convert.ToInt32(Shared.CommonShared.TrimCharacteristic.ModifiedLinear2))
                            ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B3"].Value = "Mod. EQ%";
                    }

                    // rowval starts at 7 and advances for every service condition, existing or
                    // not, so condition index i always maps to row 7+i. For example, index 2
                    // writes B9 even when index 1 was skipped.
                    int rowval = 7;
                    for (int index = 0; index < lineItemBL.ServiceConditions.Count; index++)
                    {
                        if (lineItemBL.ServiceConditions[index].ServiceConditionExist)
                        {
                            // Gas, steam and multiphase follow the same Cv rules as other fluids.
                            // The fluid state is read from the collection's FluidDetails, not from
                            // the single condition.
                            if (lineItemBL.ServiceConditions.FluidDetails.FluidStateID == Convert.ToInt32(Shared.CommonShared.FluidTypes.MultiPhase) ||
                                lineItemBL.ServiceConditions.FluidDetails.FluidStateID == Convert.ToInt32(Shared.CommonShared.FluidTypes.Steam) ||
                                lineItemBL.ServiceConditions.FluidDetails.FluidStateID == Convert.ToInt32(Shared.CommonShared.FluidTypes.Gas))
                            {
                                // A Cv of -4444 or 0 writes 1 to the cell; any other Cv is written
                                // as the string from CommonBL.SetCvFormat.
                                if (lineItemBL.ServiceConditions[index].Cv == -4444)
                                {
                                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B" + rowval].Value = 1;
                                }
                                else if (lineItemBL.ServiceConditions[index].Cv == 0)
                                {
                                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B" + rowval].Value = 1;
                                }
                                else
                                {
                                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B" + rowval].Value = Convert.ToString(BL.CPQ.CommonBL.SetCvFormat(lineItemBL.ServiceConditions[index].Cv));
                                }
                            }
                            else
                            {
                                if (lineItemBL.ServiceConditions[index].Cv == -4444)
                                {
                                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B" + rowval].Value = 1;
                                }
                                else if (lineItemBL.ServiceConditions[index].Cv == 0)
                                {
                                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B" + rowval].Value = 1;
                                }
                                else
                                {
                                    ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["B" + rowval].Value = Convert.ToString(BL.CPQ.CommonBL.SetCvFormat(lineItemBL.ServiceConditions[index].Cv));
                                }
                            }
                        }
                        rowval++;
                    }

                    // C40 receives the noise limit text whenever the spec exists, even with a
                    // ValueId of 0, unlike the minimum-needed Cv in C42.
                    if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.NoiseLimit] != null)
                    {
                        ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["C40"].Value = lineItemBL.SpecSet[Shared.CommonShared.Attributes.NoiseLimit].ValueStr;
                    }

                    // T2 on the regular layout holds the same underscore-trimmed name as K2 on the
                    // three-way layout. The empty check skips an empty name, but a non-empty name
                    // without an underscore still throws here.
                    if (sTempFileName != "")
                    {
                        string T2 = sTempFileName;
                        ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["T2"].Value = T2.Substring(0, T2.LastIndexOf("_"));
                    }

                    if (lineItemBL.SpecSet[Shared.CommonShared.Attributes.MinmumNeededCv] != null && lineItemBL.SpecSet[Shared.CommonShared.Attributes.MinmumNeededCv].ValueId != 0)
                    {
                        ((dynamic)xlWorksheetTemp.Application.ActiveSheet).Range["C42"].Value = lineItemBL.SpecSet[Shared.CommonShared.Attributes.MinmumNeededCv].ValueStr;
                    }
                }

                // Save writes to the .xls set by SaveAs. Quit then ends the Excel instance the
                // caller passed in, so that instance is finished once this method returns.
                xlWorkbookTemp.Save();
                xlWorkbookTemp.Close();
                xlApp.Quit();
            }
            catch (Exception ex)
            {
                // On any failure the three COM references are released and the exception is
                // rethrown to the caller; xlApp is not quit on this path.
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(xlApp);
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlWorkbookTemp)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(xlWorkbookTemp);
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlWorksheetTemp)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(xlWorksheetTemp);
                throw ex;
            }
            return sFullFileName;
        }
    }
}
