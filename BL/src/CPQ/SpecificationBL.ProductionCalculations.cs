/*
 * Builds a flow curve spreadsheet for the current line item from an Excel template and saves it in
 * the selected folder as an .xls file named after sTempFileName. It first deletes any earlier .xls
 * and .pdf at that path. If the .pdf is locked it shows a message and returns the .pdf path
 * without building anything. The template and worksheet depend on the control valve component and
 * its production type, and the cells are filled from the class's SpecSet, Tag and
 * ServiceConditions state. The Excel application passed in is quit and its COM reference released
 * before the method returns, so a caller cannot reuse it afterwards.
 */
using System;
using System.Data;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.IO;
using DL;
using Telerik.WinControls;
using Shared;
using UOMConversion;
using BL.Common;
using System.Windows;
using System.Runtime.InteropServices;

namespace BL.CPQ
{
    public partial class LineItemBL : BaseBL,ILineItemBL
    {
        //Create spec sheet for Flow Curve
        public string FlowCurveSheetOperation(string sTempFileName, string SelectedFilePath, Excel.Application xlApp, string DocNo)
        {
            // A topmost, centered form is made to own the message box, so the message shows in
            // front of other windows rather than behind them.
            System.Windows.Forms.Form myForm = new System.Windows.Forms.Form { TopMost = true };
            myForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            
            DataTable dtDocumentDetail = new DataTable();
            string strFile = string.Empty;
            // For example, SelectedFilePath "C:\Out" and sTempFileName "AB_1" give
            // "C:\Out\AB_1.xls"; the .pdf checks below use the same folder and base name.
            strFile = SelectedFilePath + @"\" + sTempFileName + ".xls";
            if (System.IO.File.Exists(strFile))
            {
                // Removing the old workbook means the SaveAs further down writes a new file
                // instead of finding one already at that path.
                System.IO.File.Delete(strFile);
            }
            //Delete PDF file if is exists.
            if (System.IO.File.Exists(SelectedFilePath + @"\" + sTempFileName + ".pdf"))
            {
                //check whether the PDF file is locked.
                if (IsFileLocked(SelectedFilePath + @"\" + sTempFileName + ".pdf"))
                {
                    RadMessageBox.Show(myForm, CommonShared.Translate("The " + (" Flow Curve Sheet(pdf) for" + ItemNumber + " at " + SelectedFilePath + @"\" + sTempFileName + ".pdf") + " and try again."), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    // The early return hands back the .pdf path rather than strFile, and the old
                    // .pdf is left in place.
                    return SelectedFilePath + @"\" + sTempFileName + ".pdf";
                }
                System.IO.File.Delete(SelectedFilePath + @"\" + sTempFileName + ".pdf");
            }
            try
            {
                Type TypeApp = typeof(Excel.Application);

                if (TypeApp != null)
                {
                   string   stemplate = string.Empty;
                    // Only a three-way valve component whose production type is ONE_PRODUCTION
                    // gets the 3-way calculation template. Every other combination, including a
                    // missing production type, uses FlowCurveSheet.xls. Is3WayValve is class
                    // state, and it decides later in this method which cells are filled.
                    int  iComponentId = GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ControlValve));

                    if (iComponentId == Convert.ToInt32(CommonShared.ValveModels.ThreeWayValves))
                    {
                        if (SpecSet[CommonShared.Attributes.ProductionType] != null && SpecSet[CommonShared.Attributes.ProductionType].ValueId == (int)CommonShared.ProductionType.ONE_PRODUCTION)
                        {
                            stemplate = System.Windows.Forms.Application.StartupPath + @"\SpecSheetTemplates\3WayValveModel_CalculationSheet.xls";
                            Is3WayValve = true;
                        }
                        else
                        {
                            stemplate = System.Windows.Forms.Application.StartupPath + @"\SpecSheetTemplates\FlowCurveSheet.xls";
                            Is3WayValve = false;
                        }
                    }
                    else
                    {
                        stemplate = System.Windows.Forms.Application.StartupPath + @"\SpecSheetTemplates\FlowCurveSheet.xls";
                        Is3WayValve = false;
                    }

                    // The template is opened from the SpecSheetTemplates folder under the
                    // application's startup path. The SaveAs below then redirects the workbook to
                    // strFile, so the template file itself is not changed by the later Save.
                    Excel.Workbook wsbworkbook = xlApp.Workbooks.Open(stemplate);
                    Excel.Worksheet _Sheet;

                    if (Is3WayValve)
                    {
                        _Sheet = wsbworkbook.Worksheets["3-Way regulation curve"];
                        var name = sTempFileName;
                        // The cell gets the temp name up to its last underscore: "AB_CD_3" becomes
                        // "AB_CD". A name with no underscore makes LastIndexOf return -1, and
                        // Substring then throws.
                        _Sheet.Application.ActiveSheet.Range("K2").Value = name.Substring(0, name.LastIndexOf("_"));

                        if (Tag != "")
                        {
                            _Sheet.Application.ActiveSheet.Range("D8").Value = Tag;
                        }
                    }
                    else
                    {
                        _Sheet = wsbworkbook.Worksheets["Reg. curve"];
                    }

                    if (_Sheet != null)
                    {
                        _Sheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
                        _Sheet.Activate();
                    }
                    // After SaveAs the open workbook is bound to strFile. That is why the cell
                    // values written next, and the Save at the end, land in the output file.
                    _Sheet.SaveAs(strFile);
                    //Save Specification sheet values in excel limited rows and columns.
                    try
                    {
                            // The 3-way sheet is filled only with the name and tag before SaveAs;
                            // all the cells below apply to the "Reg. curve" sheet alone.
                            if (!Is3WayValve)
                            {
                                #region Basic Info
                                if (Tag != "")
                                {
                                    _Sheet.Application.ActiveSheet.Range("M8").Value = Tag;
                                }

                                #endregion

                                #region Canvas

                                if (SpecSet[CommonShared.Attributes.ValveSeries] != null && SpecSet[CommonShared.Attributes.ValveSeries].ValueId != 0)
                                {
                                    if (SpecSet[CommonShared.Attributes.ValveSeries].ValueId == 9999)
                                    {
                                        // A ValueId of 9999 writes the free text from Other; any
                                        // other non-zero id is turned into text by
                                        // CommonShared.GetString. A zero id or a missing attribute
                                        // leaves C1 as it is in the template.
                                        _Sheet.Application.ActiveSheet.Range("C1").Value = SpecSet[CommonShared.Attributes.ValveSeries].Other;
                                    }
                                    else
                                    {
                                        _Sheet.Application.ActiveSheet.Range("C1").Value = CommonShared.GetString(SpecSet[CommonShared.Attributes.ValveSeries].ValueId);
                                    }
                                }
                                if (SpecSet[CommonShared.Attributes.Application] != null && SpecSet[CommonShared.Attributes.Application].ValueId != 0)
                                {
                                    if (SpecSet[CommonShared.Attributes.Application].ValueId == 9999)
                                    {
                                        // Here the non-9999 case writes ValueStr directly instead
                                        // of looking up the id.
                                        _Sheet.Application.ActiveSheet.Range("C2").Value = SpecSet[CommonShared.Attributes.Application].Other;
                                    }
                                    else
                                    {
                                        _Sheet.Application.ActiveSheet.Range("C2").Value = SpecSet[CommonShared.Attributes.Application].ValueStr;
                                    }
                                }
                                if (SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages] != null && SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages].ValueId != 0)
                                {
                                    // The trim characteristic becomes a short label in B3.
                                    // Modified equal percentage, fully open equal and fast opening
                                    // all share "Mod. EQ%". Any other id leaves B3 unchanged.
                                    if (SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.LinearTrim))
                                    {
                                        _Sheet.Application.ActiveSheet.Range("B3").Value = "LIN";
                                    }
                                    else if (SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.Equalpercentage))
                                    {
                                        _Sheet.Application.ActiveSheet.Range("B3").Value = "EQ%";
                                    }
                                    else if (SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.ModifiedEqualpercentage) || SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.FullyOpenEqual) || SpecSet[CommonShared.Attributes.CavitationLimitStagesorStages].ValueId == Convert.ToInt32(CommonShared.TrimCharacteristic.FastOpening))
                                    {
                                        _Sheet.Application.ActiveSheet.Range("B3").Value = "Mod. EQ%";
                                    }
                                }
                                // Condition i goes to row 7 + i, so the third condition (i = 2)
                                // fills B9. handle advances even when a condition does not exist,
                                // so each condition keeps its own fixed row and absent ones leave
                                // a blank cell.
                                int handle = 7;
                                for (int i = 0; i < ServiceConditions.Count; i++)
                                {
                                    if (ServiceConditions[i].ServiceConditionExist)
                                    {
                                        // The fluid state is read once from the collection's
                                        // FluidDetails, not per condition. Both branches write the
                                        // same values: a Cv of -4444 or 0 becomes 1, and any other
                                        // Cv is formatted by CommonBL.SetCvFormat.
                                        if (ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.State.Gas || ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.State.TwoPhaseLiquidGasSteamMixtures || ServiceConditions.FluidDetails.FluidStateID == (int)CommonShared.State.VaporSteam)
                                        {
                                            if (ServiceConditions[i].Cv == -4444)
                                            {
                                                _Sheet.Application.ActiveSheet.Range("B" + handle).Value = 1;
                                            }
                                            else if (ServiceConditions[i].Cv == 0)
                                            {
                                                _Sheet.Application.ActiveSheet.Range("B" + handle).Value = 1;
                                            }
                                            else
                                            {
                                                _Sheet.Application.ActiveSheet.Range("B" + handle).Value = CommonBL.SetCvFormat(ServiceConditions[i].Cv);
                                            }
                                        }
                                        else
                                        {
                                            if (ServiceConditions[i].Cv == -4444)
                                            {
                                                _Sheet.Application.ActiveSheet.Range("B" + handle).Value = 1;
                                            }
                                            else if (ServiceConditions[i].Cv == 0)
                                            {
                                                _Sheet.Application.ActiveSheet.Range("B" + handle).Value = 1;
                                            }
                                            else
                                            {
                                                _Sheet.Application.ActiveSheet.Range("B" + handle).Value = CommonBL.SetCvFormat(ServiceConditions[i].Cv);
                                            }
                                        }
                                    }
                                    handle = handle + 1;
                                }
                                if (SpecSet[CommonShared.Attributes.Comments] != null)
                                {
                                    // Comments are written whenever the attribute exists, even
                                    // when its ValueStr is empty.
                                    _Sheet.Application.ActiveSheet.Range("C40").Value = SpecSet[CommonShared.Attributes.Comments].ValueStr;
                                }
                                //T2 - Filename
                                if (sTempFileName != "")
                                {
                                    var name = sTempFileName;
                                    // T2 gets the same underscore-trimmed name that the 3-way
                                    // sheet puts in K2.
                                    _Sheet.Application.ActiveSheet.Range("T2").Value = name.Substring(0, name.LastIndexOf("_"));
                                }
                                //Excel Number
                                if (SpecSet[CommonShared.Attributes.ExcelNumber] != null && SpecSet[CommonShared.Attributes.ExcelNumber].ValueId != 0)
                                {
                                    // The Excel number is written only when its ValueId is
                                    // non-zero, and it is ValueStr that goes into C42.
                                    _Sheet.Application.ActiveSheet.Range("C42").Value = SpecSet[CommonShared.Attributes.ExcelNumber].ValueStr;
                                }
                                #endregion

                            }

                        // Save writes the filled cells to strFile (bound by SaveAs). Close and
                        // Quit then end the Excel session that the caller passed in.
                        wsbworkbook.Save();
                        wsbworkbook.Close();

                        xlApp.Quit();
                    }
                    catch (Exception ex)
                    {
                        // On failure each COM reference is released and the locals are cleared.
                        // The repeated collect-and-wait passes let released wrappers finalize so
                        // the Excel process can exit. The exception is then thrown again to the
                        // outer handler.
                        if (Marshal.IsComObject(_Sheet)) Marshal.ReleaseComObject(_Sheet);
                        if (Marshal.IsComObject(xlApp)) Marshal.ReleaseComObject(xlApp);
                        if (Marshal.IsComObject(wsbworkbook)) Marshal.ReleaseComObject(wsbworkbook);                      

                        if (wsbworkbook != null)
                        {
                            wsbworkbook = null;
                        }

                        if (xlApp != null)
                        {
                            xlApp.Quit();
                            xlApp = null;
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        throw ex;
                    }
                    finally
                    {
                        // The finally block runs after success and also after the catch above. It
                        // releases the sheet, application and workbook references so no wrapper
                        // keeps Excel alive.
                        if (Marshal.IsComObject(_Sheet)) Marshal.ReleaseComObject(_Sheet);
                        if (Marshal.IsComObject(xlApp)) Marshal.ReleaseComObject(xlApp);
                        if (Marshal.IsComObject(wsbworkbook)) Marshal.ReleaseComObject(wsbworkbook);

                        if (wsbworkbook != null)
                        {
                            wsbworkbook = null;
                        }

                        GC.Collect();
                    }
                }
            }
            catch (Exception)
            {
                // The bare throw passes the exception on with its original stack trace; only the
                // finally block below runs on the way out.
                throw;
            }
            finally
            {
                // The table is disposed whether the method returns normally or throws.
                dtDocumentDetail.Dispose();
            }
            if (xlApp != null)
            {
                // xlApp is a by-value parameter, so clearing it changes only this method's copy.
                // The caller's variable still refers to the application that was quit and released
                // above.
                xlApp = null;
            }
            // On success the caller gets the .xls path. The .pdf path comes back only from the
            // locked-file case near the top.
            return strFile;

        }
    }
}
