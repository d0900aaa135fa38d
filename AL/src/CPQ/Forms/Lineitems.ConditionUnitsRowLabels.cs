/*
 * Fills the units column (column 1) of the service-conditions grid, sets which of its cells can be
 * edited, and writes caption text into column 0 of the gas-noise and liquid-noise grids.
 * rgvServiceConditions_SetUOMValues first copies each stored unit from
 * LineItemBL.ServiceConditions[0] into a fixed row. Then, for a new form during load or for any
 * tested row left blank, it puts in the line item's default unit and rebuilds the matching
 * tUnitValue, so the grid and the model carry the same unit id.
 * rgvServiceConditions_SetUOMReadOnly locks or unlocks unit and value cells, and swaps the P2 row
 * and row 4 according to IsP2Enable. Every method addresses rows by hard-coded index, so the
 * grids' row order must match these positions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;

using BL.Common;

using Telerik.WinControls.UI;
using Shared;
using System.Drawing;
using Telerik.WinControls.UI.Data;
using RuleEngine;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Runs in two passes. The first pass writes unit text for every row from the stored
        /// service condition, or writes a localized string or a blank. The second pass is a series
        /// of guarded blocks. Each block replaces a unit with the line item's default and rewrites
        /// the model field to match. The second pass tests cells the first pass has just written,
        /// so the two passes must stay in this order.
        /// </summary>
        void rgvServiceConditions_SetUOMValues()
        {
            // Row 1 holds the gas flow rate and row 0 the liquid flow rate. The assignment order
            // does not matter, because each line targets a different row.
            rgvServiceConditions.Rows[1].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].FlowRateGas.uomId);
            rgvServiceConditions.Rows[0].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].FlowRate.uomId);
            rgvServiceConditions.Rows[2].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P1.uomId);
            rgvServiceConditions.Rows[3].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P2.uomId);
            // Rows 4, 14 and 5 all take their unit from P1's uomId. Rows 4 and 14 show the text
            // that GetAbsolutePressure returns for that id instead of P1's own unit text.
            rgvServiceConditions.Rows[4].Cells[1].Value = UOMConversion.UnitConversion.GetAbsolutePressure(LineItemBL.ServiceConditions[0].P1.uomId);//pdrops
            rgvServiceConditions.Rows[6].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].Temperature.uomId);
            rgvServiceConditions.Rows[7].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].PV.uomId);//Vapour Pressure
            // Rows 16 and 8 both start with the inlet density unit. The outlet-density block below
            // may replace row 16 with the default density unit.
            rgvServiceConditions.Rows[16].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].InletDensity.uomId);
            rgvServiceConditions.Rows[8].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].InletDensity.uomId);
            // Rows 9, 23, 24 and 25 get fixed localized strings for the current language instead
            // of a unit looked up from a stored uomId.
            rgvServiceConditions.Rows[9].Cells[1].Value = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 198);
            rgvServiceConditions.Rows[10].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].Viscosity.uomId);
            // Rows 11, 12, 17, 18, 19, 26 and 27 get empty unit text, which matches the unitless
            // quantities named in the inline comments.
            rgvServiceConditions.Rows[11].Cells[1].Value = "";//Molecular Weight
            rgvServiceConditions.Rows[12].Cells[1].Value = "";//Specific heat Ratio

            //special calc output
            rgvServiceConditions.Rows[13].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].PC.uomId);//Critical pressure
            rgvServiceConditions.Rows[14].Cells[1].Value = UOMConversion.UnitConversion.GetAbsolutePressure(LineItemBL.ServiceConditions[0].P1.uomId);//Choked Pdrop
            rgvServiceConditions.Rows[15].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].Temperature.uomId);//Outlet Temperature
            rgvServiceConditions.Rows[17].Cells[1].Value = "";//Ratio of spec heat
            rgvServiceConditions.Rows[18].Cells[1].Value = "";//Expansion Factor Y
            rgvServiceConditions.Rows[19].Cells[1].Value = "";//Percenet Open
            // Row 20 does not depend on any service-condition field. It always shows the
            // absolute-pressure text for the fixed id 10.
            rgvServiceConditions.Rows[20].Cells[1].Value = UOMConversion.UnitConversion.GetAbsolutePressure(10);
            // Row 5 is set last from P1's unit. The P1 block below overwrites it together with row
            // 2.
            rgvServiceConditions.Rows[5].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P1.uomId);

            rgvServiceConditions.Rows[21].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);//Seat Velocity
            rgvServiceConditions.Rows[22].Cells[1].Value = Shared.CommonShared.GetUnits(LineItemBL.ServiceConditions[0].VelocityValveOutlet.uomId);//Seat Velocity
            rgvServiceConditions.Rows[23].Cells[1].Value = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 197);//Mach Number
            rgvServiceConditions.Rows[24].Cells[1].Value = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 197);//Mach Number
            rgvServiceConditions.Rows[25].Cells[1].Value = Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 50);//Relative Volume
            rgvServiceConditions.Rows[26].Cells[1].Value = "";//Aerodynamic Noise Level -->  UOM to ''
            rgvServiceConditions.Rows[27].Cells[1].Value = "";//Hydrodynamic Noise Level -->    UOM to ''

            // Each guard has the same form. It is true for a new form while ISLoad is set, or when
            // the first pass left the cell blank, for example when GetUnits returned empty text
            // for the stored uomId. The block keeps the existing value and passes it unchanged
            // with the default unit id. A flow rate of 100 with some stored unit therefore becomes
            // 100 tagged with LiquidFlowRateUnit.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[0].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.LiquidFlowRateUnit);
                LineItemBL.ServiceConditions[0].FlowRate = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRate.value, (long)LineItemBL.LiquidFlowRateUnit);

            }

            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[1].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.GasFlowRateUnit);
                LineItemBL.ServiceConditions[0].FlowRateGas = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].FlowRateGas.value, (long)LineItemBL.GasFlowRateUnit);
            }

            // One check on row 2 drives both pressure rows 2 and 5, and both fields P1 and
            // P1_Diffuser, so the inlet and diffuser pressures share the default pressure unit.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[2].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.PressureUnit);
                rgvServiceConditions.Rows[5].Cells[1].Value = Shared.CommonShared.GetUnits((long)this.LineItemBL.PressureUnit);
                LineItemBL.ServiceConditions[0].P1 = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].P1.value, (long)LineItemBL.PressureUnit);
                LineItemBL.ServiceConditions[0].P1_Diffuser = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].P1_Diffuser.value, (long)LineItemBL.PressureUnit);
            }

            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[3].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.PressureUnit);
                LineItemBL.ServiceConditions[0].P2 = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].P2.value, (long)LineItemBL.PressureUnit);
            }

            // The choked pressure-drop row shows absolute-pressure text derived from PressureUnit.
            // ChokeDrop itself stores PressureUnit unchanged.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[14].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[14].Cells[1].Value = UOMConversion.UnitConversion.GetAbsolutePressure((long)LineItemBL.PressureUnit);
                LineItemBL.ServiceConditions[0].ChokeDrop = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].ChokeDrop.value, (long)LineItemBL.PressureUnit);
            }

            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[6].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.TemperatureUnit);
                LineItemBL.ServiceConditions[0].Temperature = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].Temperature.value, (long)LineItemBL.TemperatureUnit);
            }

            // This guard tests row 6 (temperature), not row 15. The outlet temperature row, T2 and
            // T2_Calculated are therefore reset under the same trigger as the inlet temperature.
            // T2_Calculated is seeded from T2.value.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[15].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.TemperatureUnit);
                LineItemBL.ServiceConditions[0].T2 = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].T2.value, (long)LineItemBL.TemperatureUnit);
                LineItemBL.ServiceConditions[0].T2_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].T2.value, (long)LineItemBL.TemperatureUnit);
            }

            // Vapour pressure first maps PressureUnit through GetAbsolutePressureID and then uses
            // that id for both the display text and the stored unit. PV_Calculated and PV receive
            // the same PV.value, so their order does not matter.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[7].Cells[1].Value = Shared.CommonShared.GetUnits(UOMConversion.UnitConversion.GetAbsolutePressureID((long)LineItemBL.PressureUnit));
                LineItemBL.ServiceConditions[0].PV_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PV.value, UOMConversion.UnitConversion.GetAbsolutePressureID((long)LineItemBL.PressureUnit));
                LineItemBL.ServiceConditions[0].PV = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PV.value, UOMConversion.UnitConversion.GetAbsolutePressureID((long)LineItemBL.PressureUnit));
            }

            // PC and PC_Calculated each keep their own value, and only their unit ids are
            // replaced.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[13].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.PressureUnit);
                LineItemBL.ServiceConditions[0].PC = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PC.value, (long)LineItemBL.PressureUnit);
                LineItemBL.ServiceConditions[0].PC_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PC_Calculated.value, (long)LineItemBL.PressureUnit);
            }

            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[19].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[19].Cells[1].Value = "";
                LineItemBL.ServiceConditions[0].PercentOpen = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].PercentOpen.value, (long)LineItemBL.PercentOpenUnit);
            }

            // Viscosity_Calculated is seeded from Viscosity.value, not from its own previous
            // value.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[10].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.ViscosityUnit);
                LineItemBL.ServiceConditions[0].Viscosity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].Viscosity.value, (long)LineItemBL.ViscosityUnit);
                LineItemBL.ServiceConditions[0].Viscosity_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].Viscosity.value, (long)LineItemBL.ViscosityUnit);
            }

            // Here the model fields are updated before the grid cell. Either order gives the same
            // result, because the grid text is built from DensityUnit and not read back from the
            // model.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value) == string.Empty)
            {
                LineItemBL.ServiceConditions[0].InletDensity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].InletDensity.value, (long)LineItemBL.DensityUnit);
                LineItemBL.ServiceConditions[0].InletDensity_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].InletDensity.value, (long)LineItemBL.DensityUnit);
                rgvServiceConditions.Rows[8].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.DensityUnit);

            }

            // This block is keyed on row 8 like the block above it. The outlet density fields and
            // row 16 are therefore reset together with the inlet density.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value) == string.Empty)
            {
                LineItemBL.ServiceConditions[0].OutletDensity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].OutletDensity.value, (long)LineItemBL.DensityUnit);
                LineItemBL.ServiceConditions[0].OutletDensity_Calculated = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].OutletDensity.value, (long)LineItemBL.DensityUnit);
                rgvServiceConditions.Rows[16].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.DensityUnit);

            }

            // The row 22 check drives both velocity rows (21 and 22) and both velocity fields,
            // pipe outlet and valve outlet.
            if ((FormMode == Shared.CommonShared.FormMode.NEW && ISLoad) || Convert.ToString(rgvServiceConditions.Rows[22].Cells[1].Value) == string.Empty)
            {
                rgvServiceConditions.Rows[22].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.VelocityUnit);
                rgvServiceConditions.Rows[21].Cells[1].Value = Shared.CommonShared.GetUnits((long)LineItemBL.VelocityUnit);
                LineItemBL.ServiceConditions[0].VelocityPipeOutlet = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].VelocityPipeOutlet.value, (long)LineItemBL.VelocityUnit);
                LineItemBL.ServiceConditions[0].VelocityValveOutlet = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[0].VelocityValveOutlet.value, (long)LineItemBL.VelocityUnit);

            }
        }

        /// <summary>
        /// Works in three steps: per-row locks on the unit column, a pass over the value columns
        /// driven by the DisableOutputRows enum, and a valve-based rule for row 19's unit cell.
        /// Rows 22 and 21 are each assigned twice. After these lines, row 22's unit cell is
        /// read-only and row 21's is editable.
        /// </summary>
        void rgvServiceConditions_SetUOMReadOnly()
        {
            rgvServiceConditions.Rows[3].Cells[1].ReadOnly = false;
            rgvServiceConditions.Rows[4].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[25].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[14].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[18].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[19].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[17].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[9].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[11].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[12].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[21].Cells[1].ReadOnly = false;
            rgvServiceConditions.Rows[15].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[16].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[20].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[24].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[23].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[22].Cells[1].ReadOnly = false;
            rgvServiceConditions.Rows[26].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[27].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[5].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[22].Cells[1].ReadOnly = true;
            rgvServiceConditions.Rows[21].Cells[1].ReadOnly = false;
            // Holds the list index that GetComponentIdOfCompType returns. That index is used
            // directly to index Components.
            int indexOFComponent;
            // The Count check prevents indexing into an empty component list. The null check then
            // skips a slot that has no component.
            if (LineItemBL.Components.Count > 0)
            {
                indexOFComponent = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.Valve));
                if (LineItemBL.Components[indexOFComponent] != null)
                {
                    // Only a valve whose ParentProductID equals 802 gets an editable unit cell in
                    // row 19. Any other valve leaves that cell read-only.
                    if (LineItemBL.Components[indexOFComponent].ParentProductID == 802)
                        rgvServiceConditions.Rows[19].Cells[1].ReadOnly = false;
                    else
                        rgvServiceConditions.Rows[19].Cells[1].ReadOnly = true;
                }
            }
            // Visits every DisableOutputRows value. For each one it loops over value columns 2
            // through MaxServiceConditions + 1, for example columns 2, 3 and 4 when
            // MaxServiceConditions is 3, and skips column index 19. Each enum value names the row
            // it locks. The value 4 is different: it picks between row 3 (P2) and row 4 instead of
            // locking row 4.
            foreach (DisableOutputRows enumElement in Enum.GetValues(typeof(DisableOutputRows)))
            {
                for (int columnIndex = 2; columnIndex < Shared.CommonShared.MaxServiceConditions + 2; columnIndex++)
                {
                    if (columnIndex != 19)
                    {
                        if ((int)enumElement == 4)
                        {
                            // When IsP2Enable is 0, the value cells for P2 are locked and row 4
                            // becomes editable. Any other value reverses this, so exactly one of
                            // the pair accepts input in each column.
                            if (LineItemBL.IsP2Enable == 0)
                            {
                                rgvServiceConditions.Rows[3].Cells[columnIndex].ReadOnly = true;
                                rgvServiceConditions.Rows[4].Cells[columnIndex].ReadOnly = false;
                            }
                            else
                            {
                                rgvServiceConditions.Rows[3].Cells[columnIndex].ReadOnly = false;
                                rgvServiceConditions.Rows[4].Cells[columnIndex].ReadOnly = true;
                            }
                        }
                        else
                            rgvServiceConditions.Rows[(int)enumElement].Cells[columnIndex].ReadOnly = true;
                    }
                }
            }

            // Repeats the valve check from before the loop. The loop only touches columns 2 and
            // up, so row 19's unit cell ends as this block sets it.
            if (LineItemBL.Components.Count > 0)
            {
                indexOFComponent = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.Valve));
                if (LineItemBL.Components[indexOFComponent] != null)
                {
                    if (LineItemBL.Components[indexOFComponent].ParentProductID == 802)
                        rgvServiceConditions.Rows[19].Cells[1].ReadOnly = false;
                    else
                        rgvServiceConditions.Rows[19].Cells[1].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Toggles a pair of rows across every column from 2 up to the grid's actual column count.
        /// SetUOMReadOnly instead bounds the loop by MaxServiceConditions. The enabled row becomes
        /// editable with a white background, and the other becomes read-only with an AntiqueWhite
        /// background. If both indexes are equal, that row ends read-only, because the disable step
        /// runs second in each iteration.
        /// </summary>
        void rgvServiceConditions_EnableDisablePressureRow(int RowIndexToEnable, int RowIndexToDisable)
        {
            for (int columnIndex = 2; columnIndex < rgvServiceConditions.Columns.Count; columnIndex++)
            {
                rgvServiceConditions.Rows[RowIndexToEnable].Cells[columnIndex].ReadOnly = false;
                rgvServiceConditions.Rows[RowIndexToEnable].Cells[columnIndex].Style.BackColor = Color.White;
                rgvServiceConditions.Rows[RowIndexToDisable].Cells[columnIndex].ReadOnly = true;
                rgvServiceConditions.Rows[RowIndexToDisable].Cells[columnIndex].Style.BackColor = Color.AntiqueWhite;
            }
            // Redraws the grid so that the new back colors and read-only states show at once.
            rgvServiceConditions.Refresh();
        }

        /// <summary>
        /// Writes localized captions into column 0 of the gas-noise grid by string id, using the
        /// one-argument GetString overload. The grid needs at least 43 rows (0 through 42). Several
        /// ids are also used by rgvLiquidNoise_SetRowLabels: 1143, 1123, 1128, 1133, 1130, 1171 and
        /// 4073. Changing one of those strings changes both grids.
        /// </summary>
        void rgvGasNoise_SetRowLabels()
        {
            // Only row 0's caption is lowercased. ToLower uses the current culture.
            rgvGasNoise.Rows[0].Cells[0].Value = Shared.CommonShared.GetString(1142).ToLower();
            rgvGasNoise.Rows[1].Cells[0].Value = Shared.CommonShared.GetString(1143);
            rgvGasNoise.Rows[2].Cells[0].Value = Shared.CommonShared.GetString(1144);
            rgvGasNoise.Rows[3].Cells[0].Value = Shared.CommonShared.GetString(1145);
            rgvGasNoise.Rows[4].Cells[0].Value = Shared.CommonShared.GetString(4014);
            rgvGasNoise.Rows[5].Cells[0].Value = Shared.CommonShared.GetString(1146);
            rgvGasNoise.Rows[7].Cells[0].Value = Shared.CommonShared.GetString(1148);
            // Rows 7 and 6 are assigned out of order. Each line targets a different row, so the
            // order has no effect.
            rgvGasNoise.Rows[6].Cells[0].Value = Shared.CommonShared.GetString(1147);
            rgvGasNoise.Rows[8].Cells[0].Value = Shared.CommonShared.GetString(1149);
            rgvGasNoise.Rows[9].Cells[0].Value = Shared.CommonShared.GetString(1123);
            rgvGasNoise.Rows[10].Cells[0].Value = Shared.CommonShared.GetString(1151);
            rgvGasNoise.Rows[11].Cells[0].Value = Shared.CommonShared.GetString(1152);

            rgvGasNoise.Rows[12].Cells[0].Value = Shared.CommonShared.GetString(1153);
            rgvGasNoise.Rows[13].Cells[0].Value = Shared.CommonShared.GetString(1154);
            rgvGasNoise.Rows[14].Cells[0].Value = Shared.CommonShared.GetString(1155);
            rgvGasNoise.Rows[15].Cells[0].Value = Shared.CommonShared.GetString(1156);
            rgvGasNoise.Rows[16].Cells[0].Value = Shared.CommonShared.GetString(1157);
            rgvGasNoise.Rows[17].Cells[0].Value = Shared.CommonShared.GetString(1158);
            rgvGasNoise.Rows[18].Cells[0].Value = Shared.CommonShared.GetString(1159);


            // Rows 19 through 22 reuse ids from the 1120–1134 range that the liquid-noise grid
            // also uses, along with 4093.
            rgvGasNoise.Rows[19].Cells[0].Value = Shared.CommonShared.GetString(1128);
            rgvGasNoise.Rows[20].Cells[0].Value = Shared.CommonShared.GetString(4093);
            rgvGasNoise.Rows[21].Cells[0].Value = Shared.CommonShared.GetString(1133);
            rgvGasNoise.Rows[22].Cells[0].Value = Shared.CommonShared.GetString(1130);

            rgvGasNoise.Rows[23].Cells[0].Value = Shared.CommonShared.GetString(1163);
            rgvGasNoise.Rows[24].Cells[0].Value = Shared.CommonShared.GetString(1164);
            rgvGasNoise.Rows[25].Cells[0].Value = Shared.CommonShared.GetString(1180);
            rgvGasNoise.Rows[26].Cells[0].Value = Shared.CommonShared.GetString(1166);
            rgvGasNoise.Rows[27].Cells[0].Value = Shared.CommonShared.GetString(1167);
            rgvGasNoise.Rows[28].Cells[0].Value = Shared.CommonShared.GetString(4101);
            rgvGasNoise.Rows[29].Cells[0].Value = Shared.CommonShared.GetString(1168);
            rgvGasNoise.Rows[30].Cells[0].Value = Shared.CommonShared.GetString(1169);
            rgvGasNoise.Rows[31].Cells[0].Value = Shared.CommonShared.GetString(1170);
            rgvGasNoise.Rows[32].Cells[0].Value = Shared.CommonShared.GetString(1171);
            rgvGasNoise.Rows[33].Cells[0].Value = Shared.CommonShared.GetString(1172);
            rgvGasNoise.Rows[34].Cells[0].Value = Shared.CommonShared.GetString(1173);
            rgvGasNoise.Rows[35].Cells[0].Value = Shared.CommonShared.GetString(1174);
            rgvGasNoise.Rows[36].Cells[0].Value = Shared.CommonShared.GetString(1175);
            rgvGasNoise.Rows[37].Cells[0].Value = Shared.CommonShared.GetString(1176);
            rgvGasNoise.Rows[38].Cells[0].Value = Shared.CommonShared.GetString(1177);
            rgvGasNoise.Rows[39].Cells[0].Value = Shared.CommonShared.GetString(1178);
            rgvGasNoise.Rows[40].Cells[0].Value = Shared.CommonShared.GetString(1141);

            // The last two gas-noise rows use ids from the 4000 range. 4073 is also the last
            // caption in the liquid-noise grid.
            rgvGasNoise.Rows[41].Cells[0].Value = Shared.CommonShared.GetString(4114);
            rgvGasNoise.Rows[42].Cells[0].Value = Shared.CommonShared.GetString(4073);

        }

        /// <summary>
        /// Fills column 0 of the liquid-noise grid in the same way as the gas-noise labels. It
        /// needs at least 25 rows (0 through 24). Row 0 here shares id 1143 with gas-noise row 1
        /// but is not lowercased.
        /// </summary>
        void rgvLiquidNoise_SetRowLabels()
        {
            rgvLiquidNoise.Rows[0].Cells[0].Value = Shared.CommonShared.GetString(1143);
            rgvLiquidNoise.Rows[1].Cells[0].Value = Shared.CommonShared.GetString(1120);
            rgvLiquidNoise.Rows[2].Cells[0].Value = Shared.CommonShared.GetString(1121);
            rgvLiquidNoise.Rows[3].Cells[0].Value = Shared.CommonShared.GetString(1122);
            rgvLiquidNoise.Rows[4].Cells[0].Value = Shared.CommonShared.GetString(1123);
            rgvLiquidNoise.Rows[5].Cells[0].Value = Shared.CommonShared.GetString(1124);
            rgvLiquidNoise.Rows[6].Cells[0].Value = Shared.CommonShared.GetString(4055);
            rgvLiquidNoise.Rows[7].Cells[0].Value = Shared.CommonShared.GetString(1125);
            rgvLiquidNoise.Rows[8].Cells[0].Value = Shared.CommonShared.GetString(1126);
            rgvLiquidNoise.Rows[9].Cells[0].Value = Shared.CommonShared.GetString(1127);
            rgvLiquidNoise.Rows[10].Cells[0].Value = Shared.CommonShared.GetString(1128);
            rgvLiquidNoise.Rows[11].Cells[0].Value = Shared.CommonShared.GetString(1129);
            rgvLiquidNoise.Rows[12].Cells[0].Value = Shared.CommonShared.GetString(1130);
            rgvLiquidNoise.Rows[13].Cells[0].Value = Shared.CommonShared.GetString(1131);
            rgvLiquidNoise.Rows[14].Cells[0].Value = Shared.CommonShared.GetString(1132);
            rgvLiquidNoise.Rows[15].Cells[0].Value = Shared.CommonShared.GetString(1133);
            rgvLiquidNoise.Rows[16].Cells[0].Value = Shared.CommonShared.GetString(1134);

            // From row 17 on, the ids jump out of the 1120–1134 sequence, starting with 1171,
            // which the gas-noise grid uses for row 32.
            rgvLiquidNoise.Rows[17].Cells[0].Value = Shared.CommonShared.GetString(1171);
            rgvLiquidNoise.Rows[18].Cells[0].Value = Shared.CommonShared.GetString(1137);
            rgvLiquidNoise.Rows[19].Cells[0].Value = Shared.CommonShared.GetString(1138);
            rgvLiquidNoise.Rows[20].Cells[0].Value = Shared.CommonShared.GetString(1139);
            rgvLiquidNoise.Rows[21].Cells[0].Value = Shared.CommonShared.GetString(1140);
            rgvLiquidNoise.Rows[22].Cells[0].Value = Shared.CommonShared.GetString(1179);
            rgvLiquidNoise.Rows[23].Cells[0].Value = Shared.CommonShared.GetString(4031);
            rgvLiquidNoise.Rows[24].Cells[0].Value = Shared.CommonShared.GetString(4073);

        }
    }
}
