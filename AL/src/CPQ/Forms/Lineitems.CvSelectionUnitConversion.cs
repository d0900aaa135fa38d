/*
 * Serves the line item form's service condition and trim/Cv screens. It resets per-condition noise
 * values, runs a calculation before showing the shared trim/Cv selection dialog, and after an OK
 * applies the result back to the spec-set grid and the percent-open radio buttons. It also
 * transposes a DataTable, fills unit drop-downs from the shared units table, and converts values
 * across a service condition grid row when a unit changes. BindUnits and ConvertUnits share
 * OldValue: BindUnits records the cell's unit before the user picks a new one, and ConvertUnits
 * then converts from that unit to the one now in the cell. Flow rates are converted separately
 * through each condition's inlet density, then retagged with the new unit.
 */
namespace AL.CPQ.Forms
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using AL.Common;
    using BL.CPQ;
    using Shared;
    using Telerik.WinControls;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.UI;
    using UOMConversion;
    using System.Linq;

    #endregion Using directives

    public partial class Lineitems : MDIChild
    {
        // Documentation 3.12

        private void ClearNoiseGraphProperties(int gridColIndex)
        {
            // gridColIndex is used directly as the index into ServiceConditions, with no offset,
            // so only that one service condition's noise values are reset.
            LineItemBL.ServiceConditions[gridColIndex].ServiceCondNameForNoise = string.Empty;

            // The numbered fields form one series per prefix. Each is zeroed so that no value from
            // an earlier calculation remains on this condition.
            LineItemBL.ServiceConditions[gridColIndex].LpiFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiFi9 = 0;

            LineItemBL.ServiceConditions[gridColIndex].EtaSFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].EtaSFi9 = 0;

            LineItemBL.ServiceConditions[gridColIndex].GxFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GxFi9 = 0;

            LineItemBL.ServiceConditions[gridColIndex].GyFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].GyFi9 = 0;

            LineItemBL.ServiceConditions[gridColIndex].TLFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].TLFi9 = 0;

            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].Lpe1mFi8 = 0;

            LineItemBL.ServiceConditions[gridColIndex].LpiRFi9 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiRFi9 = 0;

            LineItemBL.ServiceConditions[gridColIndex].LpiSFi1 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi2 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi3 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi4 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi5 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi6 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi7 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi8 = 0;
            LineItemBL.ServiceConditions[gridColIndex].LpiSFi9 = 0;
        }

        public void ShowCvSelectionScreen()
        {
            // The wait cursor covers only the Calculate call and is restored before the modal
            // dialog opens.
            Cursor.Current = Cursors.WaitCursor;

            // The selected spec-set row is remembered so it can be reselected after the dialog.
            // When no row is current it defaults to 0.
            this.idx_rgvSpecSet = 0;
            if (this.rgvSpecSet.CurrentRow != null)
            {
                this.idx_rgvSpecSet = this.rgvSpecSet.CurrentRow.Index;
            }

            // This flag, like IsCalledFromTrimCvUI below, is raised only for the duration of this
            // Calculate call and lowered straight after it.
            this.avoidDefaultPreferenceSel = true;

            LineItemBL.IsCalledFromTrimCvUI = true;
            Calculate();
            LineItemBL.IsCalledFromTrimCvUI = false;

            this.avoidDefaultPreferenceSel = false;

            Cursor.Current = Cursors.Default;

            // The shared flag is cleared before the dialog opens, so a true value read afterwards
            // can only have been set while this dialog was showing.
            CommonAL.CheckTrimCvOK = false;

            // One dialog instance is created on first use and reused on later calls. Its
            // LineItemBL is reassigned every time so the dialog works on this form's line item.
            if (CommonAL.CVSelection == null)
                CommonAL.CVSelection = new CVSelection();

            CommonAL.CVSelection.LineItemBL = LineItemBL;
            // ShowDialog is modal, so everything below runs only after the user closes the dialog.
            CommonAL.CVSelection.ShowDialog();

            // Gets the valve model id
            int lValveModelID = LineItemBL.GetComponentIdOfCompType((Int32)CommonShared.ProductType.Valve);
            // A result of -1 leaves valveModelID at its previous value.
            if (lValveModelID != -1)
                LineItemBL.ServiceConditions.valveModelID = lValveModelID;

            // The radio buttons are synced from limitPercentOpen whether or not the dialog was
            // confirmed.
            SetPercentOpenFromTrimCv();

            // To disable the model selection if user selected trim/Cv , aced type. To Release old model due to which ratio trim and trim type changes,no update happens to ascii
            if (CommonAL.CheckTrimCvOK)
            {              
                LineItemBL.IsCalculateClicked = true;
                // Outputs are cleared because they were computed for the previous trim/Cv choice.
                rgvServiceConditions_ClearOutPuts();
                // Release selected model, if trim/Cv ,trim type changed
                if (LineItemBL.Components.Count > 0 && LineItemBL.Components[LineItemBL.SpecSet[(CommonShared.Attributes)61268].ValueId] != null)
                {
                    // The component is found through the value id of a spec-set attribute. It is
                    // cleared using the three listed statuses and then reset to its defaults.
                    LineItemBL.Components[LineItemBL.SpecSet[(CommonShared.Attributes)61268].ValueId].Clear(new CommonShared.SpecStatus[] { CommonShared.SpecStatus.ReadOnly, CommonShared.SpecStatus.Visible, CommonShared.SpecStatus.Unknown });
                    LineItemBL.Components[LineItemBL.SpecSet[(CommonShared.Attributes)61268].ValueId].SetDefault(true);
                }
                
                // The saved row index is checked against the current row count, because the grid
                // may hold fewer rows after the model is released.
                if (rgvSpecSet.DataSource != null && idx_rgvSpecSet < rgvSpecSet.Rows.Count && rgvSpecSet.Rows[idx_rgvSpecSet] != null)
                {
                    rgvSpecSet.CurrentRow = rgvSpecSet.Rows[idx_rgvSpecSet];
                    SetGridCurrentRowEnsureVisible();
                }
                // A full refresh repaints the grid so it shows the cleared and defaulted values.
                rgvSpecSet.MasterTemplate.Refresh(null);
            }           
        }

        private void SetPercentOpenFromTrimCv()
        {
            // The limit is compared against 100, 90 and 80. A value matching none of them leaves
            // the radio buttons unchanged.
            if (LineItemBL.ServiceConditions.limitPercentOpen == 100)
            {
                rbpercentopen100.IsChecked = true;
            }

            if (LineItemBL.ServiceConditions.limitPercentOpen == 90)
            {
                rbpercentopen90.IsChecked = true;
            }
            if (LineItemBL.ServiceConditions.limitPercentOpen == 80)
            {
                rbpercentopen80.IsChecked = true;
            }
        }

        /// <summary>
        /// Each input column becomes an output row. Output column 0 holds the input column names,
        /// and the remaining output columns hold one input row each. For example, an input with
        /// columns A and B and three rows gives output columns A, "0", "1" and "2", with the rows
        /// [A, a0, a1, a2] and [B, b0, b1, b2].
        /// </summary>
        private System.Data.DataTable GenerateTransposedTable(System.Data.DataTable inputTable)
        {
            System.Data.DataTable outputTable = new System.Data.DataTable();
            // Add columns by looping rows
            // Header row's first column is same as in inputTable
            outputTable.Columns.Add(inputTable.Columns[0].ColumnName.ToString());
            // Header row's second column onwards, 'inputTable's first column taken
            int i = 0;
            foreach (System.Data.DataRow inRow in inputTable.Rows)
            {
                // Added columns are named by zero-based input row number, so the column for input
                // row 3 is named "3".
                string newColName = System.Convert.ToString(i++);
                outputTable.Columns.Add(newColName);
            }

            // Add rows by looping columns        
            for (int col = 0;col <= inputTable.Columns.Count - 1;col++)
            {
                System.Data.DataRow newRow = outputTable.NewRow();//New row for outputdatatable
                newRow[0] = inputTable.Columns[col].ColumnName.ToString();//0th item wil be inputrow's columnname              
                for (int rCount = 0;rCount <= inputTable.Rows.Count - 1;rCount++)//Now concentrate on each input row
                {
                    // Every cell is copied as text, and a DBNull value becomes an empty string, so
                    // the output table holds strings only.
                    string colValue = inputTable.Rows[rCount][col].ToString();
                    // The offset of 1 is needed because output column 0 holds the input column
                    // name.
                    newRow[rCount + 1] = colValue;//i th cell will be icell's value 
                }
                outputTable.Rows.Add(newRow);//Add the row
            }

            return outputTable;

        }
        #region private Methods
        /// <summary>
        /// Used to get units depend upon category and SI or US units
        /// </summary>
        /// <returns>list of units</returns>
        private List<string> getUnit(CommonShared.UnitType unittype, int systemType)
        {
            // When the shared units table is null, an empty list is returned, which leaves the
            // drop-down with no items.
            List<string> tempUnits = new List<string>();
            if (CommonShared.dtunits != null)
            {
                // The category is matched by the enum's text form. Two unit ids are excluded, and
                // the rows are sorted by DisplayOrder, which sets the order in the drop-down.
                DataRow[] keyRows = CommonShared.dtunits.Select(" Category= '" + unittype + "' AND UnitId<>197 AND UnitId<>72850  ", " DisplayOrder ASC");
                for (int i = 0;i < keyRows.Length;i++)
                {
                    if (keyRows[i]["UnitId"] != null)
                    {
                        // Each unit id is turned into its trimmed display text, so the list holds
                        // labels rather than ids.
                        tempUnits.Add(CommonShared.GetString(Convert.ToInt32(keyRows[i]["UnitId"])).Trim());
                    }
                }
            }
            return tempUnits;
        }

        /// <summary>
        /// Used to Bind the unit drop down list 
        /// </summary>
        private void BindUnits(CommonShared.UnitType unittype, RadDropDownListEditor editor, int systemType)
        {
            // checkBindUnit is true only while the list is being filled and selected.
            checkBindUnit = true;
            RadDropDownListEditorElement dropDownListElement = (RadDropDownListEditorElement)editor.EditorElement;
            dropDownListElement.DataSource = getUnit(unittype, systemType);

            // The unit shown before the user picks a new one is kept as OldValue. ConvertUnits
            // later converts from it.
            OldValue = Convert.ToString(rgvServiceConditions.CurrentCell.Value);
            // The handler is detached while the selection is set in code, so this assignment does
            // not count as a user change. Removing it before adding it back also keeps the handler
            // from being attached twice when the same editor is bound again.
            dropDownListElement.SelectedValueChanged -= rgvServiceConditions_UnitSelectedValueChanged;
            dropDownListElement.SelectedValue = rgvServiceConditions.CurrentCell.Value;
            dropDownListElement.SelectedValueChanged += rgvServiceConditions_UnitSelectedValueChanged;
            checkBindUnit = false;

        }

        /// <summary>
        /// Used to Convert all the Service Condition Values 
        /// For the nRow  
        /// </summary>

        private void ConvertUnits(int RowIndex)
        {
            // Converted so that TCV values stay within the range defined in the DB.
            int k = 0;
            // Value columns start at grid index 2, so service condition i is read from column i +
            // 2. For example, condition 0 is in column 2.
            for (int i = 0;i < CommonShared.MaxServiceConditions;i++)
            {
                k = i + 2;

                // Empty cells and cells holding the "..." placeholder are skipped and left
                // unchanged.
                if (rgvServiceConditions.Rows[RowIndex].Cells[k].Value != null &&
                    !Convert.ToString(rgvServiceConditions.Rows[RowIndex].Cells[k].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[RowIndex].Cells[k].Value).Equals("..."))
                {
                    Double tempValue = Convert.ToDouble(rgvServiceConditions.Rows[RowIndex].Cells[k].Value);
                    // The source unit is OldValue, captured in BindUnits, and the target unit is
                    // the one now in the current cell. Every value in the row goes through
                    // ConvertPressure.
                    tempValue = UOMConversion.UnitConversion.ConvertPressure(tempValue, CommonShared.GetUnitsID(OldValue), CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.CurrentCell.Value)));
                    rgvServiceConditions.Rows[RowIndex].Cells[k].Value = tempValue;
                }
            }

        }


        /// <summary>
        /// This is used to convert flow rate untis if fluid density is changed
        /// </summary>
        private void LiquidFlowRateConversion(long eNewValue, long eOldValue)
        {
            int tempSCIndex = 0;
            // Grid row 0 holds the flow rates. Column SCloop maps to service condition SCloop - 2,
            // so column 2 is condition 0.
            for (int SCloop = 2;SCloop < CommonShared.MaxServiceConditions + 2;SCloop++)
            {
                tempSCIndex = SCloop - 2;
                if (rgvServiceConditions.Rows[0].Cells[SCloop].Value != null && !Convert.ToString(rgvServiceConditions.Rows[0].Cells[SCloop].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[0].Cells[SCloop].Value).Equals("..."))
                {
                    // Row 8 must hold a value for this service condition before a conversion is
                    // tried. Otherwise the user gets a message naming row 8's label and the flow
                    // rate, which cannot be converted, is emptied.
                    if (rgvServiceConditions.Rows[8].Cells[SCloop].Value == null || Convert.ToString(rgvServiceConditions.Rows[8].Cells[SCloop].Value).Equals("") || Convert.ToString(rgvServiceConditions.Rows[8].Cells[SCloop].Value).Equals("..."))
                    {
                        //show message for specific service condition...
                        RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15001) + " " + rgvServiceConditions.Rows[8].Cells[0].Value, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        rgvServiceConditions.Rows[0].Cells[SCloop].Value = "";
                        // A flow rate that was rejected is stored as zero in the new unit,
                        // matching the emptied cell.
                        LineItemBL.ServiceConditions[tempSCIndex].FlowRate = new CommonShared.tUnitValue(0, eNewValue);
                    }
                    else if (LineItemBL.ServiceConditions[tempSCIndex].InletDensity.value == 0)
                    {
                        //show message for specific service condition...
                        RadMessageBox.Show(CommonShared.GetString(CommonShared.CurrentLanguage, 15002) + " " + rgvServiceConditions.Rows[8].Cells[0].Value, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        rgvServiceConditions.Rows[0].Cells[SCloop].Value = "";
                        LineItemBL.ServiceConditions[tempSCIndex].FlowRate = new CommonShared.tUnitValue(0, eNewValue);
                    }
                    else
                    {
                        //calculate previous flow rate value to m3/hr, and convert from m3/hr to new selected unit
                        double densityVal = UOMConversion.UnitConversion.convertDensity((LineItemBL.ServiceConditions[tempSCIndex].InletDensity.value == 0 ? 0 : LineItemBL.ServiceConditions[tempSCIndex].InletDensity.value), LineItemBL.ServiceConditions[0].InletDensity.uomId, 191);
                        // For two-phase fluid the liquid-phase density is used instead. A
                        // non-positive result is replaced by 1, so the conversion never receives a
                        // zero or negative density on this path.
                        if (LineItemBL.FluidDataTwoPhase == true)
                        {
                            densityVal = UOMConversion.UnitConversion.convertDensity((LineItemBL.ServiceConditions[tempSCIndex].InletDensityLiq_TwoPhase.value == 0 ? 0 : LineItemBL.ServiceConditions[tempSCIndex].InletDensityLiq_TwoPhase.value), LineItemBL.ServiceConditions[0].InletDensity.uomId, 191);
                            if (densityVal <= 0)
                            {
                                densityVal = 1;
                            }
                        }

                        // The stored value is converted from the old unit to the new one and
                        // tagged with the new unit.
                        LineItemBL.ServiceConditions[tempSCIndex].FlowRate = new CommonShared.tUnitValue(UOMConversion.UnitConversion.ConvertFlowRate(LineItemBL.ServiceConditions[tempSCIndex].FlowRate.value, eOldValue, eNewValue, densityVal), eNewValue);
                        // The grid shows the converted value in the common number format, while
                        // the unformatted value stays in the service condition.
                        rgvServiceConditions.Rows[0].Cells[SCloop].Value = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[tempSCIndex].FlowRate.value);
                    }
                }
                // Runs for every service condition, including those skipped above, so each
                // FlowRate ends up tagged with the new unit; a flow that could not be converted
                // was emptied above. A blank column keeps its old number under the new unit.
                LineItemBL.ServiceConditions[tempSCIndex].FlowRate = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[tempSCIndex].FlowRate.value, eNewValue);
            }

            // Condition 0 is retagged again after the loop, so it carries the new unit even when
            // the loop does not run.
            LineItemBL.ServiceConditions[0].FlowRate = new CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRate.value, eNewValue);
        }

        #endregion
        // End 3.12
    }
}
