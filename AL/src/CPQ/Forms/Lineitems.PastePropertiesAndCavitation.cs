/*
 * Copies one service-conditions column onto another, switches between the P2 and pressure-drop
 * inputs, runs the valve-model drop-down in row 27, and handles editing, painting and hovering in
 * the cavitation grid. A paste reads the values already held in stringArr and writes them into
 * LineItemBL.ServiceConditions, taking each unit from column 1 of the matching grid row. The
 * grid's column index minus 2 gives the ServiceConditions entry throughout. The valve-model editor
 * depends on call order: rgvServiceConditions_EditorRequired stores the old cell text in
 * oldValValModel, and BindValveModel then uses it to restore the selection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls;
using AL.Common;
using ISAValveSizing_v01;
using Shared;
using BL.CPQ;
using SPLPDFMerger;
using System.Diagnostics.Eventing.Reader;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// stringArr must already hold the source column's values, one per grid row, with -44444
        /// marking an empty cell. columntoPaste must be 2 or more. Plain values are written first,
        /// then the *_Calculated and *_CalcManual copies, then the status fields; each step uses
        /// the same offset, so pasting grid column 5 writes ServiceConditions[3].
        /// </summary>
        private void SetProperties_ForCopyPaste(int columntocopy, int columntoPaste)
        {
            if (-44444 != stringArr[0])//To check if there's any value in the respective cell to copy to the cell you're pasting in. -44444 means cell is empty.
            {
                // In a CV calculation, rows 0 and 1 hold Cv rather than a flow rate, so the pasted
                // number goes to Cv with no unit.
                if (LineItemBL.ServiceConditions.calculationType == (int)Shared.CommonShared.CalculationType.CVCALCULATION)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Cv = stringArr[0];//Since in serice conditions, I have added 2 columns- Units, Parameters. so, copyindex(ColumnIndex) - 2 gives the actual index of arrayList(serviceconditions)
                }
                else
                {
                    // The unit ID is read from the target grid's own unit text in row 0, column 1,
                    // not from the source column.
                    LineItemBL.ServiceConditions[columntoPaste - 2].FlowRate = new Shared.CommonShared.tUnitValue(stringArr[0], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value)));
                }
            }
            // Under CV calculation this block writes Cv again, so when rows 0 and 1 are both
            // filled, row 1's value is the one kept.
            if (-44444 != stringArr[1])
            {
                if (LineItemBL.ServiceConditions.calculationType == (int)Shared.CommonShared.CalculationType.CVCALCULATION)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Cv = stringArr[1];
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].FlowRateGas = new Shared.CommonShared.tUnitValue(Convert.ToDouble(stringArr[1]), (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value)));
                }
            }
            // Rows 2 and 3, and then rows 14, 4 and 6, are copied without the -44444 check, so
            // they are written even when the source cell is empty.
            if (LineItemBL.ServiceConditions.calculationType == (int)Shared.CommonShared.CalculationType.P1CALCULATION)
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].Cv = stringArr[2];
            }
            else
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].P1 = new Shared.CommonShared.tUnitValue(Convert.ToDouble(stringArr[2]), (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value)));
            }

            // In a PV calculation, row 3 carries Cv instead of P2.
            if (LineItemBL.ServiceConditions.calculationType == (int)Shared.CommonShared.CalculationType.PVCALCULATION)
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].Cv = stringArr[3];
            }
            else
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].P2 = new Shared.CommonShared.tUnitValue(Convert.ToDouble(stringArr[3]), (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value)));

            }

            // ChokeDrop comes from slot 14, but it borrows row 2's unit, the P1 pressure unit,
            // because it has no unit row of its own.
            LineItemBL.ServiceConditions[columntoPaste - 2].ChokeDrop = new Shared.CommonShared.tUnitValue(Convert.ToDouble(stringArr[14]), (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value)));
            LineItemBL.ServiceConditions[columntoPaste - 2].PD = new Shared.CommonShared.tUnitValue(Convert.ToDouble(stringArr[4]), (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[4].Cells[1].Value)));
            LineItemBL.ServiceConditions[columntoPaste - 2].Temperature = new Shared.CommonShared.tUnitValue(Convert.ToDouble(stringArr[6]), (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)));

            // Two-phase properties are copied when either the line item's flag or the on-screen
            // check box says two-phase; both helpers receive the target column and false.
            if (LineItemBL.FluidDataTwoPhase || chkTwoPhase.Checked)
            {
                rgvServiceConditions_TwoPhaseLiquidFluidProperties(columntoPaste, false);
                rgvServiceConditions_TwoPhaseGasFluidProperties(columntoPaste, false);
            }
            // From here each optional property is copied only if the source cell held a value;
            // empty cells leave the target's existing value in place.
            if(-44444 != stringArr[7])
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].PV = new Shared.CommonShared.tUnitValue(stringArr[7], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
            }
            if (-44444 != stringArr[13])
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].PC = new Shared.CommonShared.tUnitValue(stringArr[13], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
            }
            if (-44444 != stringArr[8])//inlet density
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].InletDensity = new Shared.CommonShared.tUnitValue(stringArr[8], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
            }
            if (-44444 != stringArr[10])//viscosity
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].Viscosity = new Shared.CommonShared.tUnitValue(stringArr[10], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
            }
            if (-44444 != stringArr[9])
            {
                // MW, Z and K are stored as bare numbers, with no unit.
                LineItemBL.ServiceConditions[columntoPaste - 2].MW = stringArr[9];
            }
            if (-44444 != stringArr[11])
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].Z = stringArr[11];
            }
            if (-44444 != stringArr[12])
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].K = stringArr[12];
            }
            if (-44444 != stringArr[15])
            {
                // T2 takes the temperature unit from row 6, and OutletDensity takes the density
                // unit from row 8. The _Calculated copy of T2 further down reads its unit from row
                // 6 as well.
                LineItemBL.ServiceConditions[columntoPaste - 2].T2 = new Shared.CommonShared.tUnitValue(stringArr[15], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)));
            }
            if (-44444 != stringArr[16])
            {
                LineItemBL.ServiceConditions[columntoPaste - 2].OutletDensity = new Shared.CommonShared.tUnitValue(stringArr[16], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
            }
            // For each overridable property, the override flag is read on the target column. If it
            // is set, the target takes the source column's stored calculated value. Otherwise the
            // calculated value is rebuilt from the pasted number. For example, pasting column 3
            // onto column 4 with isPvOverriden set copies PV_Calculated from ServiceConditions[1]
            // to ServiceConditions[2].
            if ( -44444 != stringArr[7])
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isPvOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].PV_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].PV_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].PV_Calculated = new Shared.CommonShared.tUnitValue(stringArr[7], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value)));
                }
            }
            if (-44444 != stringArr[13])
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isPcOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].PC_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].PC_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].PC_Calculated = new Shared.CommonShared.tUnitValue(stringArr[13], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value)));
                }
            }
            if (-44444 != stringArr[8])//inlet density
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isDensityOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].InletDensity_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].InletDensity_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].InletDensity_Calculated = new Shared.CommonShared.tUnitValue(stringArr[8], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                }
                // When the target is not in manual-calculation mode, its manual density is reset
                // to 0 in row 8's unit, so no stale manual figure survives the paste.
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isInletDensityCalcManual)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].InletDensity_CalcManual = LineItemBL.ServiceConditions[columntocopy - 2].InletDensity_CalcManual;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].InletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0, (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                }
            }
            if (-44444 != stringArr[10])//viscosity
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isViscosityOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Viscosity_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].Viscosity_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Viscosity_Calculated = new Shared.CommonShared.tUnitValue(stringArr[10], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value)));
                }
            }
            if (-44444 != stringArr[9])
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isMWOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].MW_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].MW_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].MW_Calculated = stringArr[9];
                }
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isMWCalcManual)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].MW_CalcManual = LineItemBL.ServiceConditions[columntocopy - 2].MW_CalcManual;
                }
                else
                {
                    // MW and Z keep their manual values as bare numbers, so the reset here is a
                    // plain 0 rather than a tUnitValue.
                    LineItemBL.ServiceConditions[columntoPaste - 2].MW_CalcManual = 0;
                }
            }
            if (-44444 != stringArr[11])
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isZOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Z_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].Z_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Z_Calculated = stringArr[11];
                }
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isZCalcManual)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Z_CalcManual = LineItemBL.ServiceConditions[columntocopy - 2].Z_CalcManual;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].Z_CalcManual = 0;
                }
            }
            if (-44444 != stringArr[12])
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isKOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].K_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].K_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].K_Calculated = stringArr[12];
                }
            }

            if (-44444 != stringArr[15])
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isT2Overriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].T2_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].T2_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].T2_Calculated = new Shared.CommonShared.tUnitValue(stringArr[15], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value)));
                }
            }
            if (-44444 != stringArr[16])//Outlet density
            {
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isOutletDensityOverriden)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].OutletDensity_Calculated = LineItemBL.ServiceConditions[columntocopy - 2].OutletDensity_Calculated;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].OutletDensity_Calculated = new Shared.CommonShared.tUnitValue(stringArr[16], (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                }
                if (LineItemBL.ServiceConditions[columntoPaste - 2].isOutletDensityCalcManual)
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].OutletDensity_CalcManual = LineItemBL.ServiceConditions[columntocopy - 2].OutletDensity_CalcManual;
                }
                else
                {
                    LineItemBL.ServiceConditions[columntoPaste - 2].OutletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0, (long)Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value)));
                }
            }

            // The status fields are copied last: the failure flag, the vapor-pressure warning
            // slot, the temperature in °F and the fluid state. They come from fixed positions or
            // from the source entry, not from the grid rows.
            LineItemBL.ServiceConditions[columntoPaste - 2].ServiceCond_Fail = LineItemBL.ServiceConditions[columntocopy - 2].ServiceCond_Fail;
            CheckVpWaring[columntoPaste - 2] = CheckVpWaring[columntocopy - 2];
            LineItemBL.ServiceConditions.temperatureDegF[columntoPaste - 2] = stringArr[IndexofTemperaturedegF];
            // Convert.ToInt32 rounds the stored number to the nearest integer before it becomes
            // the fluid-state ID.
            LineItemBL.ServiceConditions[columntoPaste - 2].FluidStateID_Cond = Convert.ToInt32(stringArr[IndexofFluidState]);

        }

        #region "Value Changed events"
        /// <summary>
        /// Row 3 (P2) and row 4 (pressure drop) each carry a radio in column 0. Turning one on
        /// turns the other off, so only one of the two pressures is an input at a time. Events
        /// where the radio turns off are ignored, which stops the forced Off on the partner radio
        /// from reacting in turn.
        /// </summary>
        private void rgvServiceConditions_RadRadioToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rgvServiceConditions.CurrentCell != null && rgvServiceConditions.CurrentCell.RowIndex == 3)
            {
                if (((RadToggleButtonElement)sender).ToggleState == ToggleState.On)
                {
                    // IsP2Enable records the choice: 1 when P2 is the input and 0 when pressure
                    // drop is.
                    LineItemBL.IsP2Enable = 1;
                    GridCellElement c1 = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[4], rgvServiceConditions.Columns[0]);
                    // The partner cell's first child is switched off only if it is the expected
                    // radio. If the cell holds anything else, this branch still calls the row
                    // enable/disable helper.
                    if (c1.Children[0].Name == "RadRadio_PD")
                        ((RadToggleButtonElement)c1.Children[0]).ToggleState = ToggleState.Off;
                    rgvServiceConditions_EnableDisablePressureRow(3, 4);
                }
            }
            else if (rgvServiceConditions.CurrentCell != null && rgvServiceConditions.CurrentCell.RowIndex == 4)
            {
                if (((RadToggleButtonElement)sender).ToggleState == ToggleState.On)
                {
                    LineItemBL.IsP2Enable = 0;
                    GridCellElement c1 = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[3], rgvServiceConditions.Columns[0]);
                    if (c1.Children[0].Name == "RadRadio_P2")
                    {
                        ((RadToggleButtonElement)c1.Children[0]).ToggleState = ToggleState.Off;
                        // In the pressure-drop branch, the row helper runs only when the P2 radio
                        // was found and switched off.
                        rgvServiceConditions_EnableDisablePressureRow(4, 3);
                    }
                }
            }
        }
        private void rgvServiceConditions_EditorRequired(object sender, EditorRequiredEventArgs e)
        {
            // Row 27 is the valve-model row. Before the editor opens, its current text is saved so
            // that BindValveModel can select it again. An empty cell leaves oldValValModel as
            // string.Empty.
            if (rgvServiceConditions.CurrentRow.Index == 27)
            {
                oldValValModel = string.Empty;
                if (Convert.ToString(rgvServiceConditions.Rows[27].Cells[rgvServiceConditions.CurrentColumn.Index].Value) != string.Empty)
                {
                    oldValValModel = Convert.ToString(rgvServiceConditions.Rows[27].Cells[rgvServiceConditions.CurrentColumn.Index].Value);
                }
                e.EditorType = typeof(RadDropDownListEditor);
            }
        }
        private void rgvServiceConditions_ValveModelValueChanged(object sender, Telerik.WinControls.UI.Data.ValueChangedEventArgs e)
        {
            if (rgvServiceConditions.CurrentRow.Index == 27 && e.NewValue != null)
            {
                // The new ID is written to both the grid cell and the matching ServiceConditions
                // entry, using the same column-minus-2 offset. The cast requires e.NewValue to
                // hold an int.
                rgvServiceConditions.Rows[27].Cells[rgvServiceConditions.CurrentColumn.Index].Value = e.NewValue;

                LineItemBL.ServiceConditions[rgvServiceConditions.CurrentColumn.Index - 2].ValveModelID_Cond = (int)e.NewValue;
            }
        }

        #endregion
        /// <summary>
        /// Fills a drop-down editor with valve series. The list is built from a copy of
        /// ddlCValveSeries's table, with one entry renamed and four entries added. Chosen IDs get
        /// fixed ranks, the list is sorted by Rank, and the previous selection is restored.
        /// </summary>
        private void BindValveModel(Telerik.WinControls.UI.RadDropDownListEditor editor)
        {
            // checkBindUnit is true only while the list is being built, and is cleared on the
            // normal path at the end.
            checkBindUnit = true;
            RadDropDownListEditorElement listData = (RadDropDownListEditorElement)editor.EditorElement;
            DataTable valveSeriesDataTable = (DataTable)ddlCValveSeries.DataSource;
            // DataTable.Copy gives a separate table, so the renamed and added rows do not change
            // the main series drop-down's data source. The renaming assumes the source table has
            // at least six rows.
            DataTable cvSeriesDataTable = valveSeriesDataTable.Copy();
            cvSeriesDataTable.Rows[5]["Val"] = "GVLN I";
            DataRow dr1 = cvSeriesDataTable.NewRow();
            dr1["ID"] = 10012;
            dr1["Val"] = "GVLN II";
            cvSeriesDataTable.Rows.Add(dr1);
            dr1 = cvSeriesDataTable.NewRow();
            dr1["ID"] = 10014;
            dr1["Val"] = "GVLN III";
            cvSeriesDataTable.Rows.Add(dr1);
            dr1 = cvSeriesDataTable.NewRow();
            dr1["ID"] = 10015;
            dr1["Val"] = "GVLN IV";
            cvSeriesDataTable.Rows.Add(dr1);
            dr1 = cvSeriesDataTable.NewRow();
            dr1["ID"] = 201;
            dr1["Val"] = "GVLN V";
            cvSeriesDataTable.Rows.Add(dr1);
            // Only the listed IDs receive a rank from 1 to 11. Every other row keeps whatever Rank
            // the copied table gave it, and each appended row keeps the column's default, so those
            // rows sort according to those values.
            for (int i = 0; i < cvSeriesDataTable.Rows.Count; i++)
            {
                if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76667)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 1;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76668)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 2;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76669)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 3;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76671)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 4;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76672)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 5;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76673)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 6;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76674)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 7;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76666)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 8;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76665)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 9;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76664)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 10;
                }
                else if (Convert.ToInt32(cvSeriesDataTable.Rows[i]["ID"]) == 76663)
                {
                    cvSeriesDataTable.Rows[i]["Rank"] = 11;
                }
            }

            // DataView.ToTable returns a new table in the view's sort order, so the items are
            // added ascending by Rank.
            DataView v = cvSeriesDataTable.DefaultView;
            v.Sort = "Rank Asc";
            DataTable sortedDt = v.ToTable();
            for (int i = 0; i < sortedDt.Rows.Count; i++)
            {
                // The lookup by "VAL" matches the "Val" column because DataTable column lookup
                // ignores case when no exact match exists. The (int) cast requires the ID column
                // to hold int values.
                listData.Items.Add(new RadListDataItem(sortedDt.Rows[i]["VAL"].ToString(), (int)sortedDt.Rows[i]["ID"]));
            }
            // The handler is detached while the selection is set in code, so restoring the old
            // value does not write back to the cell or to ServiceConditions.
            listData.SelectedValueChanged -= rgvServiceConditions_ValveModelValueChanged;
            if (oldValValModel != string.Empty)
            {
                // If a previous text was captured, the item is found by that text. Otherwise the
                // selection follows the cell's current value.
                listData.SelectedIndex = listData.Items.IndexOf(oldValValModel);
            }
            else
            {
                listData.SelectedValue = rgvServiceConditions.CurrentCell.Value;
            }
            listData.SelectedValueChanged += rgvServiceConditions_ValveModelValueChanged;
            checkBindUnit = false;

        }
        /// <summary>
        /// Empty: a mouse-down on the cavitation grid has no effect beyond the control's default.
        /// </summary>
        private void rgvCavitation_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void rgvCavitation_CellClick(object sender, GridViewCellEventArgs e)
        {


        }

        /// <summary>
        /// Only text-box editors get the shared key-press and text-changed handlers from the
        /// service-conditions grid, so cavitation cells follow the same input rules. Each handler
        /// is removed before it is added, so re-initializing a reused editor never attaches it
        /// twice.
        /// </summary>
        private void rgvCavitation_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            RadTextBoxEditor editor = e.ActiveEditor as RadTextBoxEditor;
            if (editor != null)
            {
                // After the handlers are attached, the hosted text box is given a new, empty
                // ContextMenu, which replaces its default right-click menu.
                RadTextBoxEditorElement editorElement = (RadTextBoxEditorElement)editor.EditorElement;
                editorElement.TextBoxItem.HostedControl.KeyPress -= rgvServiceConditions_TextKeyPress;
                editorElement.TextBoxItem.HostedControl.KeyPress += rgvServiceConditions_TextKeyPress;
                editorElement.TextBoxItem.HostedControl.TextChanged -= rgvServiceConditions_TextChanged;
                editorElement.TextBoxItem.HostedControl.TextChanged += rgvServiceConditions_TextChanged;
                editorElement.TextBoxItem.HostedControl.MouseDown -= rgvCavitation_TextMouseDown;
                editorElement.TextBoxItem.HostedControl.MouseDown += rgvCavitation_TextMouseDown;
                ((RadTextBoxEditorElement)editor.EditorElement).TextBoxItem.HostedControl.ContextMenu = new System.Windows.Forms.ContextMenu();

            }
            ((RadTextBoxEditorElement)((RadTextBoxEditor)e.ActiveEditor).EditorElement).TextAlign = HorizontalAlignment.Right;
        }
        private void rgvCavitation_CellEndEdit(object sender, GridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// DrawFill with a solid gradient is needed for BackColor to show as a flat fill. Both
        /// branches set a color because cell elements are reused as the grid scrolls, and a reused
        /// element would otherwise keep its old color.
        /// </summary>
        private void rgvCavitation_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.DrawFill = true;
            e.CellElement.GradientStyle = GradientStyles.Solid;
            if (e.ColumnIndex == 0)
                e.CellElement.BackColor = System.Drawing.Color.LightGray;
            else
                e.CellElement.BackColor = System.Drawing.Color.White;
        }

        private void rgvCavitation_CellMouseMove(object sender, MouseEventArgs e)
        {
            // The sender is assumed to be a grid cell element, not the grid.
            GridCellElement cell1 = (GridCellElement)(sender);

            // Only cells that show a value update the stored position, so the fields keep the last
            // non-empty cell the pointer passed over.
            if (Convert.ToString(cell1.Value) != "" && cell1.Value != null)
            {
                grdcolIndexCav_MouseMove = cell1.ColumnIndex;
                grdrowIndexCav_MouseMove = cell1.RowIndex;
            }
        }

        /// <summary>
        /// Attached to the cavitation editor's text box in rgvCavitation_CellEditorInitialized; its
        /// body is empty.
        /// </summary>
        private void rgvCavitation_TextMouseDown(object sender, MouseEventArgs e)
        {

        }
    }
}
