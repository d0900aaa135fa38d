/*
 * Handles the context-menu commands of the service conditions grid, where each grid column from
 * index 2 on holds one service condition and column 1 holds each row's unit text. Copy saves one
 * column into the shared stringArr map, keyed by grid row, with extra keys 28 to 40 for calculated
 * and manual companion values. Paste and Paste to all replay that saved data through
 * SetGridCell_ForPaste, which rewrites grid cells and the matching ServiceCondition model fields.
 * Clear and Clear all blank columns and reset per-condition state, and Clear all also reloads the
 * design limits from the project. Nothing is pasted until a Copy has filled stringArr.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI.Data;
using Shared;
using UserControl = System.Windows.Forms.UserControl;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Chooses a branch by comparing the clicked item's AccessibleName with the localized text
        /// of each command in the current language, so a branch runs only when the item's
        /// AccessibleName carries that same text. Grid column c maps to service condition c - 2 in
        /// LineItemBL.ServiceConditions; for example, column 4 is condition 2. After every branch,
        /// and for an item that matches none of them, CommonShared.MaxPD is reset to 0.
        /// </summary>
        private void rgvServiceConditions_menuItemClick(object sender, EventArgs e)
        {
            if (((RadItem)sender).AccessibleName == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)Messages.msgid.COPY_MENU_TEXT))
            {
                // The AppStarting cursor stays up while the copy is built and is set back to
                // Default at the end of this branch.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                // The source column is kept so a later Paste can read live model fields, such as
                // FluidStateID_Cond, from the same condition.
                columnindextoCopy = columnindexforMenu;
                // Clearing first means each Add below starts from an empty map, so keys left by an
                // earlier copy cannot collide with this one.
                stringArr.Clear();
                for (int i = 0; i < rgvServiceConditions.Rows.Count; i++)
                {

                    // A cell showing "..." is stored as the marker -44444 instead of a value, and
                    // none of its companion keys are stored; paste turns the marker back into a
                    // read-only "..." cell.
                    if (rgvServiceConditions.Rows[i].Cells[columnindextoCopy].Value != null && rgvServiceConditions.Rows[i].Cells[columnindextoCopy].Value.Equals("..."))
                        stringArr.Add(i, -44444);
                    else
                    {
                        // Values are read from the ServiceCondition model, not from the cell text,
                        // so each is stored as a number. Rows 7 to 16, except 14, also store
                        // companion values under keys 28 to 40, which SetGridCell_ForPaste reads
                        // back by the same numbers.
                        switch (i)
                        {
                            // Rows 17 to 27 store nothing, so a paste leaves those cells of the
                            // target column as they were.
                            case 17://Pipe Section
                            case 18://Pipe Thickness
                            case 19://SCH
                            case 20://End Cap
                            case 21://S40 Thickness
                            case 22://Actual Thickness
                            case 23://Cp
                            case 24://Gamma
                            case 25://NoiseMethod
                            case 26://Cref
                            case 27://Precorrection level
                                break;
                            // Under kConstantPressureCv, row 1 holds Cv instead of FlowRateGas,
                            // and row 0 below holds Cv instead of FlowRate, so both rows carry the
                            // same Cv.
                            case 1:
                                if (LineItemBL.ServiceConditions.calculationType == (int)Constant.CalculationProcedure.kConstantPressureCv)
                                    stringArr.Add(1, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Cv);
                                else
                                    stringArr.Add(1, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].FlowRateGas.value);
                                break;
                            case 0:
                                if (LineItemBL.ServiceConditions.calculationType == (int)Constant.CalculationProcedure.kConstantPressureCv)
                                    stringArr.Add(0, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Cv);
                                else
                                    stringArr.Add(0, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].FlowRate.value);
                                break;
                            case 2:
                                // Row 2 holds Cv instead of P1 only under
                                // kConstFlowVaporPressureCv, and row 3 holds Cv instead of P2 only
                                // under kPressureLossCalcCv, so which row stores Cv depends on the
                                // active calculation type.
                                if (LineItemBL.ServiceConditions.calculationType == (int)Constant.CalculationProcedure.kConstFlowVaporPressureCv)
                                    stringArr.Add(2, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Cv);
                                else
                                    stringArr.Add(2, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].P1.value);
                                break;
                            case 3:
                                if (LineItemBL.ServiceConditions.calculationType == (int)Constant.CalculationProcedure.kPressureLossCalcCv)
                                    stringArr.Add(3, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Cv);
                                else
                                    stringArr.Add(3, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].P2.value);
                                break;
                            case 4:
                                // Row 4 stores PD with no companion key; paste writes it back as a
                                // read-only cell.
                                stringArr.Add(4, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].PD.value);
                                break;
                            case 6:
                                stringArr.Add(6, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Temperature.value);  //Temp in Input Units from the grid.
                                break;
                            case 7:
                                stringArr.Add(7, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].PV.value);   //pVapour.value - to store that value row wise 
                                // Key 28 keeps PV_Calculated next to the entered PV so paste can
                                // restore both.
                                stringArr.Add(28, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].PV_Calculated.value);
                                break;
                            case 8:
                                stringArr.Add(8, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].InletDensity.value);   //density.value - to get back that value
                                // Key 29 keeps InletDensity_Calculated next to the entered value
                                // in key 8.
                                stringArr.Add(29, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].InletDensity_Calculated.value);
                                stringArr.Add(37, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].InletDensity_CalcManual.value);     //Check whether the Inlet Density property set for this service condition is manual or calculated.
                                break;
                            case 9:
                                stringArr.Add(9, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].MW);     //MW - to get back that value to the "...." row
                                // MW and its companions are plain numbers, not unit values, so no
                                // .value is taken.
                                stringArr.Add(30, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].MW_Calculated);
                                stringArr.Add(39, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].MW_CalcManual);     //Check whether the MW property set for this service condition is manual or calculated.
                                break;
                            case 10:
                                stringArr.Add(10, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Viscosity.value);   //viscosity.value - to get that value to that row.
                                // Key 31 keeps Viscosity_Calculated beside the entered viscosity.
                                stringArr.Add(31, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Viscosity_Calculated.value);
                                break;
                            case 11:
                                stringArr.Add(11, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Z);  //Z - to get that value.
                                // Like MW, Z and its companions are stored as plain numbers.
                                stringArr.Add(32, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Z_Calculated);
                                stringArr.Add(40, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].Z_CalcManual);     //Check whether the Z property set for this service condition is manual or calculated.
                                break;
                            case 12:
                                stringArr.Add(12, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].K);    //K - to get that value.
                                // Key 33 keeps K_Calculated; K has no manual flag key.
                                stringArr.Add(33, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].K_Calculated);
                                break;
                            case 13:
                                stringArr.Add(13, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].PC.value);   //pCritical.value - to get that value in that row.
                                // Key 34 keeps PC_Calculated beside the entered PC.
                                stringArr.Add(34, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].PC_Calculated.value);
                                break;
                            case 14:
                                // Row 14 stores ChokeDrop with no companion key; like PD, it is
                                // pasted as read-only.
                                stringArr.Add(14, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].ChokeDrop.value);
                                break;
                            case 15:
                                stringArr.Add(15, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].T2.value);
                                // Key 35 keeps T2_Calculated beside T2.
                                stringArr.Add(35, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].T2_Calculated.value);
                                break;
                            case 16:
                                stringArr.Add(16, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].OutletDensity.value);   //OutletDensity.value - to get that value.
                                // Keys 36 and 38 keep the calculated and manual outlet density
                                // values beside key 16.
                                stringArr.Add(36, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].OutletDensity_Calculated.value);
                                stringArr.Add(38, ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].OutletDensity_CalcManual.value);    //Check whether the OutletDensity property set for this service condition is manual or calculated.
                                break;
                        }
                    }

                }
                // After the row loop, the Fahrenheit temperature and the fluid state ID, cast to
                // int, are added under their own index keys. Paste itself copies FluidStateID_Cond
                // from the source condition's current model.
                stringArr.Add(IndexofTemperaturedegF, LineItemBL.ServiceConditions.temperatureDegF[columnindextoCopy - 2]);  //TemperaturedegF.value - To store that value.
                stringArr.Add(IndexofFluidState, (int)((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].FluidStateID_Cond);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else if (((RadItem)sender).AccessibleName == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)Messages.msgid.PASTE_MENU_TEXT))
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

                // Paste: the clicked column becomes the target, and the source stays whatever
                // column the last Copy recorded.
                columnindextoPaste = columnindexforMenu;
                // stringArr is empty until a Copy fills it; with nothing copied, this branch
                // changes nothing but the cursor.
                if (stringArr.Count > 0)
                {
                    ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoPaste - 2].FluidStateID_Cond = ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].FluidStateID_Cond;

                    // Every grid row is passed to SetGridCell_ForPaste; rows with no key in
                    // stringArr keep their cells unchanged.
                    for (int i = 0; i < rgvServiceConditions.Rows.Count; i++)
                    {
                        SetGridCell_ForPaste(i, columnindextoCopy, columnindextoPaste);
                    }
                    // Called with the source and target columns once every cell of the target has
                    // been written.
                    SetProperties_ForCopyPaste(columnindextoCopy, columnindextoPaste);
                    // IsCalculateClicked is true when rgvServiceConditions_ClearOutPuts runs here;
                    // Clear all runs that call with the flag false, so the flag's value at the
                    // call differs between branches.
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else if (((RadItem)sender).AccessibleName == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)Messages.msgid.PASTE_TO_ALL_MENU_TEXT))
            {
                // Paste to all writes the copied data into every condition column, including the
                // source column itself.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

                // With MaxServiceConditions of 3, for example, j runs over columns 2, 3 and 4,
                // that is, conditions 0, 1 and 2.
                if (stringArr.Count > 0)
                {
                    for (int j = 2; j < CommonShared.MaxServiceConditions + 2; j++)       //The columns from 3rd onwards will have the service conditions
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[j - 2].FluidStateID_Cond = ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindextoCopy - 2].FluidStateID_Cond;
                        // The target fluid state is set from the source before its rows are
                        // written, as in single Paste.
                        for (int i = 0; i < rgvServiceConditions.Rows.Count; i++)
                        {
                            SetGridCell_ForPaste(i, columnindextoCopy, j);
                        }
                        // Called once per target column, after that column's cells are written.
                        SetProperties_ForCopyPaste(columnindextoCopy, j);
                    }
                    // Outputs are cleared once after all columns, not once per column.
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                }
                // The refresh runs even when nothing was copied.
                rgvServiceConditions.MasterTemplate.Refresh();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            else if (((RadItem)sender).AccessibleName == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)Messages.msgid.CLEAR_MENU_TEXT))
            {
                // Clear: the clicked condition's fluid state falls back to the line item's
                // FluidDetails.FluidStateID.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

                ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindexforMenu - 2].FluidStateID_Cond = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                for (int i = 0; i < rgvServiceConditions.Rows.Count; i++)
                {
                    // Only non-empty cells are blanked, and "..." cells keep their marker. Rows 17
                    // to 27 are blanked here too, unlike Copy, which skips them.
                    if (rgvServiceConditions.Rows[i].Cells[columnindexforMenu].Value != null && Convert.ToString(rgvServiceConditions.Rows[i].Cells[columnindexforMenu].Value) != "")
                    {
                        if (!rgvServiceConditions.Rows[i].Cells[columnindexforMenu].Value.Equals("..."))
                        {
                            rgvServiceConditions.Rows[i].Cells[columnindexforMenu].Value = "";
                        }
                    }
                }
                // rgvServiceConditions_SetFluidStateDetails gets this column after its fluid state
                // and cells have been reset.
                rgvServiceConditions_SetFluidStateDetails(columnindexforMenu, true);

                // ClearGridProperties takes the grid column, while ClearNoiseProperties below
                // takes the condition index, column - 2.
                ClearGridProperties(columnindexforMenu);
                LineItemBL.IsCalculateClicked = true;
                // As in Paste, outputs are cleared with IsCalculateClicked set to true.
                rgvServiceConditions_ClearOutPuts();
                ClearNoiseProperties(columnindexforMenu - 2);

                // The Fahrenheit temperature kept for each condition is zeroed separately from the
                // grid cell.
                LineItemBL.ServiceConditions.temperatureDegF[columnindexforMenu - 2] = 0;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            else if (((RadItem)sender).AccessibleName == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)Messages.msgid.CLEAR_ALL_MENU_TEXT))
            {
                // Clear all repeats the Clear steps for each condition column, with these
                // differences: SetFluidStateDetails gets -1, outputs are cleared once after the
                // loop, and the design limits are then reloaded from the project.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

                for (int j = 2; j < CommonShared.MaxServiceConditions + 2; j++)       //The columns from 3rd onwards will have the service conditions
                {
                    ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[j - 2].FluidStateID_Cond = LineItemBL.ServiceConditions.FluidDetails.FluidStateID;
                    for (int i = 0; i < rgvServiceConditions.Rows.Count; i++)
                    {
                        if (rgvServiceConditions.Rows[i].Cells[j].Value != null && Convert.ToString(rgvServiceConditions.Rows[i].Cells[j].Value) != "")
                        {
                            if (!rgvServiceConditions.Rows[i].Cells[j].Value.Equals("..."))
                            {
                                rgvServiceConditions.Rows[i].Cells[j].Value = "";
                            }
                        }
                    }
                    // On each pass this gets -1 rather than the column j.
                    rgvServiceConditions_SetFluidStateDetails(-1, true);

                    ClearGridProperties(j);
                    ClearNoiseProperties(j - 2);

                    LineItemBL.ServiceConditions.temperatureDegF[j - 2] = 0;
                }


                // rgvServiceConditions_ClearOutPuts runs with IsCalculateClicked false, unlike in
                // the other branches, and the flag is set back to true right after.
                LineItemBL.IsCalculateClicked = false;
                rgvServiceConditions_ClearOutPuts();
                LineItemBL.IsCalculateClicked = true;

                // -777777.7777777 marks a design limit with no value. It is passed on unchanged
                // rather than unit-converted, and it shows as an empty text box below.
                if (LineItemBL.ProjectBL.MinDesignPressure == -777777.7777777)
                {
                    CommonShared.DesignMinPress = LineItemBL.DesignDataPressureMin = -777777.7777777;
                }
                else
                {
                    // Otherwise, the project's minimum design pressure is converted from its own
                    // unit to the line item's design pressure unit, and the chained assignment
                    // stores the same number in CommonShared.DesignMinPress and
                    // LineItemBL.DesignDataPressureMin.
                    CommonShared.DesignMinPress = LineItemBL.DesignDataPressureMin = UOMConversion.UnitConversion.ConvertPressure((double)LineItemBL.ProjectBL.MinDesignPressure, (long)LineItemBL.ProjectBL.MinDesignPressureUnit, (long)LineItemBL.DesignDataPressureUnit);
                }

                // Maximum pressure and both temperature limits follow the same pattern, each with
                // its own project unit and the line item's matching design unit.
                if (LineItemBL.ProjectBL.MaxDesignPressure == -777777.7777777)
                {
                    CommonShared.DesignMaxPress = LineItemBL.DesignDataPressureMax = -777777.7777777;
                }
                else
                {
                    // As with the minimum, CommonShared and LineItemBL get the same converted
                    // maximum pressure.
                    CommonShared.DesignMaxPress = LineItemBL.DesignDataPressureMax = UOMConversion.UnitConversion.ConvertPressure((double)LineItemBL.ProjectBL.MaxDesignPressure, (long)LineItemBL.ProjectBL.MaxDesignPressureUnit, (long)LineItemBL.DesignDataPressureUnit);
                }

                if (LineItemBL.ProjectBL.MinDesignTemperature == -777777.7777777)
                {
                    CommonShared.DesignMinTemp = LineItemBL.DesignDataTemperatureMin = -777777.7777777;
                }
                else
                {
                    // Temperatures go through ConvertTemperature rather than ConvertPressure, into
                    // DesignDataTemperatureUnit.
                    CommonShared.DesignMinTemp = LineItemBL.DesignDataTemperatureMin = UOMConversion.UnitConversion.ConvertTemperature((double)LineItemBL.ProjectBL.MinDesignTemperature, (long)LineItemBL.ProjectBL.MinDesignTemperatureUnit, (long)LineItemBL.DesignDataTemperatureUnit);
                }

                if (LineItemBL.ProjectBL.MaxDesignTemperature == -777777.7777777)
                {
                    CommonShared.DesignMaxTemp = LineItemBL.DesignDataTemperatureMax = -777777.7777777;
                }

                else
                {
                    CommonShared.DesignMaxTemp = LineItemBL.DesignDataTemperatureMax = UOMConversion.UnitConversion.ConvertTemperature((double)LineItemBL.ProjectBL.MaxDesignTemperature, (long)LineItemBL.ProjectBL.MaxDesignTemperatureUnit, (long)LineItemBL.DesignDataTemperatureUnit);
                }

                //Min Press
                if (LineItemBL.DesignDataPressureMin == -777777.7777777)
                    txtMinPress.Text = string.Empty;
                else
                    txtMinPress.Text = BL.CPQ.CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMin);

                //Max Press
                if (LineItemBL.DesignDataPressureMax == -777777.7777777)
                    txtMaxPress.Text = string.Empty;
                else
                    txtMaxPress.Text = BL.CPQ.CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMax);

                //Min temp
                if (LineItemBL.DesignDataTemperatureMin == -777777.7777777)
                    txtMinTemp.Text = string.Empty;
                else
                    txtMinTemp.Text = BL.CPQ.CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMin);

                // minTempDegF is refreshed only when the box has text, using the unit selected in
                // rddlDesignTempUnits; when the limit has no value, the previous minTempDegF is
                // kept. The number converted is the formatted text, so any rounding by
                // SetCommonFormatDesignData carries into minTempDegF.
                if (txtMinTemp.Text.Trim() != "")
                    LineItemBL.ServiceConditions.minTempDegF = UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(txtMinTemp.Text), Convert.ToInt32(rddlDesignTempUnits.SelectedValue), (long)TemperatureUOM._Fahrenheit);

                //Max temp
                if (LineItemBL.DesignDataTemperatureMax == -777777.7777777)
                    txtMaxTemp.Text = string.Empty;
                else
                    txtMaxTemp.Text = BL.CPQ.CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMax);

                // maxTempDegF follows the same rule as minTempDegF, from the formatted maximum
                // text.
                if (txtMaxTemp.Text.Trim() != "")
                    LineItemBL.ServiceConditions.maxTempDegF = UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(txtMaxTemp.Text), Convert.ToInt32(rddlDesignTempUnits.SelectedValue), (long)TemperatureUOM._Fahrenheit);

                // Redraws the grid so every blanked column shows at once.
                rgvServiceConditions.MasterTemplate.Refresh();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            else if (((RadItem)sender).AccessibleName == Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, (int)Messages.msgid.EDIT_NAME_MENU_TEXT))
            {
                //Logic for edit
                grpboxEditCondName.Visible = true;
                // The rename box is shown and focused for the clicked condition.
                grpboxEditCondName.Focus();
                // The name is only loaded here; this branch writes nothing back to the condition.
                txtEditCondName.Text = ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[columnindexforMenu - 2].CondName;

                //Disallow edit for 3Way
                if (LineItemBL.ServiceConditions.IsConverging3Way || LineItemBL.ServiceConditions.IsDiverting3Way)
                    txtEditCondName.Enabled = false;
                else
                    txtEditCondName.Enabled = true;
            }
            // this fix of MaxPD, initially set it to 0
            CommonShared.MaxPD = 0;
        }


        /// <summary>
        /// Writes one row of the copied data into the target column and, for rows whose model
        /// fields carry units or companion values, updates the target ServiceCondition. A row with
        /// no key leaves its cell untouched but still reaches the switch below. Unit values are
        /// rebuilt with the unit ID that GetUnitsID returns for that row's column 1 text, so they
        /// are pasted in the unit the grid currently shows for the row.
        /// </summary>
        private void SetGridCell_ForPaste(int iRow, int indextoCopy, int indextoPaste)
        {
            if (stringArr.ContainsKey(iRow))
            {
                // -44444 is the marker Copy wrote for a "..." cell, so the target shows "..."
                // again and is locked.
                if (stringArr[iRow] == -44444)
                {
                    rgvServiceConditions.Rows[iRow].Cells[indextoPaste].Value = "...";
                    rgvServiceConditions.Rows[iRow].Cells[indextoPaste].ReadOnly = true;
                }
                else
                {
                    // ReadOnly is cleared before the value is set, so a target cell that held
                    // "..." becomes editable when it receives a number.
                    rgvServiceConditions.Rows[iRow].Cells[indextoPaste].ReadOnly = false;
                    rgvServiceConditions.Rows[iRow].Cells[indextoPaste].Value = BL.CPQ.CommonBL.SetCommonFormat(stringArr[iRow]);
                }

                // make PD all ReadOnly after PD is calculated
                if ((iRow == (int)Constant.ServiceConditionRows.kPD) || (iRow == (int)Constant.ServiceConditionRows.kChokeDrop))
                {
                    // PD and ChokeDrop rows are forced read-only after either branch above, so
                    // even a pasted number in them cannot be edited.
                    rgvServiceConditions.Rows[iRow].Cells[indextoPaste].ReadOnly = true;
                }
            }

            // Only the rows listed here write model fields; each case rebuilds the entered value
            // together with its companion keys.
            switch (iRow)
            {
                case (int)Constant.ServiceConditionRows.kPV:
                    // The guard reads the target cell written just above. When the source row was
                    // "...", the target now shows "..." and the model is left alone, so key 28,
                    // which Copy stores only for rows that are not "...", is never read for it.
                    if (("" + rgvServiceConditions.Rows[(int)Constant.ServiceConditionRows.kPV].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].PV = new CommonShared.tUnitValue(stringArr[(int)Constant.ServiceConditionRows.kPV], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].PV_Calculated = new CommonShared.tUnitValue(stringArr[28], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kPC:
                    // Same guard for PC and its companion key 34; the row is addressed here as 13,
                    // while the case label uses kPC.
                    if (("" + rgvServiceConditions.Rows[13].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].PC = new CommonShared.tUnitValue(stringArr[13], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].PC_Calculated = new CommonShared.tUnitValue(stringArr[34], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kViscosity:
                    // Viscosity and key 31 use the unit text of row 10.
                    if (("" + rgvServiceConditions.Rows[10].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].Viscosity = new CommonShared.tUnitValue(stringArr[10], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].Viscosity_Calculated = new CommonShared.tUnitValue(stringArr[31], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kInletDensity:
                    // All three inlet density values, including the manual flag from key 37, are
                    // rebuilt as unit values in the row 8 unit.
                    if (("" + rgvServiceConditions.Rows[8].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].InletDensity = new CommonShared.tUnitValue(stringArr[8], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].InletDensity_Calculated = new CommonShared.tUnitValue(stringArr[29], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].InletDensity_CalcManual = new CommonShared.tUnitValue(stringArr[37], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kMW:
                    // MW, Z and K are plain numbers, so they are assigned straight from stringArr
                    // with no unit lookup.
                    if (("" + rgvServiceConditions.Rows[9].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].MW = stringArr[9];
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].MW_Calculated = stringArr[30];
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].MW_CalcManual = stringArr[39];
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kZ:
                    if (("" + rgvServiceConditions.Rows[11].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].Z = stringArr[11];
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].Z_Calculated = stringArr[32];
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].Z_CalcManual = stringArr[40];
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kK:
                    if (("" + rgvServiceConditions.Rows[12].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].K = stringArr[12];
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].K_Calculated = stringArr[33];
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kT2Temperature:
                    // T2 and T2_Calculated use the unit text of row 15, column 1.
                    if (("" + rgvServiceConditions.Rows[15].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].T2 = new Shared.CommonShared.tUnitValue(stringArr[15], (long)Shared.CommonShared.GetUnitsID(System.Convert.ToString(rgvServiceConditions.Rows[15].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].T2_Calculated = new Shared.CommonShared.tUnitValue(stringArr[35], (long)Shared.CommonShared.GetUnitsID(System.Convert.ToString(rgvServiceConditions.Rows[15].Cells[1].Value)));
                    }
                    break;
                case (int)Constant.ServiceConditionRows.kOutletDensity:
                    // Outlet density and key 36 use the row 16 unit; key 38, which Copy also
                    // stored, is not written back in this case.
                    if (("" + rgvServiceConditions.Rows[16].Cells[indextoPaste].Value).ToString() != "...")
                    {
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].OutletDensity = new CommonShared.tUnitValue(stringArr[16], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[16].Cells[1].Value)));
                        ((List<BL.CPQ.ServiceCondition>)LineItemBL.ServiceConditions)[indextoPaste - 2].OutletDensity_Calculated = new CommonShared.tUnitValue(stringArr[36], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[16].Cells[1].Value)));
                    }
                    break;
            }
        }
    }
}
