/*
 * Handles the end of an edit in the service-conditions grid. In this grid each row holds one
 * quantity, column 1 holds that row's unit text, and each column from 2 on maps to
 * LineItemBL.ServiceConditions[column - 2]. The edited cell is first tidied, then a switch on the
 * row copies the typed number and its unit into the matching model field; a real change sets
 * IsCalculateClicked and clears computed outputs. Later blocks then work on the same column,
 * unless an early return ends the handler: deriving PD or P2, checking fluid state, reconciling
 * gas density, MW and Z overrides, mirroring P1 or P2 across paired three-way columns, and
 * clearing results when a required cell is blank. The form fields bClearDensity, bClearMW,
 * bClearZ, CheckVpWaring and checkServiceCond_Valid carry state between calls.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.RichTextBox.Model;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
	public partial class Lineitems : AL.Common.MDIChild
	{
		/// <summary>
		/// Runs after any cell edit in rgvServiceConditions. Throughout, the model entry for the
		/// edited column is ServiceConditions[e.ColumnIndex - 2], so column 2 is entry 0 and column
		/// 3 is entry 1. Columns 0 and 1 are not value columns. The handler reads the unit of each
		/// quantity by passing the text in that row's column 1 to GetUnitsID.
		/// </summary>
		private void rgvServiceConditions_CellEndEdit(object sender, GridViewCellEventArgs e)
		{
			// These three hold the old MW, Z and inlet density, formatted through SetCommonFormat.
			// They are captured inside the MW, Z and Density cases before the model is
			// overwritten. They stay 0.0 when their case is not the one taken. The override block
			// further down compares them with the new cell values, so it recalculates a dependent
			// quantity only when the edited value really changed.
			double previousMw = 0.0;
			double previousZ = 0.0;
			double previousDensity = 0.0;
			// Set first, before any column or row check, so it is true after every end-edit
			// whatever the outcome.
			EndeditExecuted = true;
			// Only value columns are parsed into the model. Edits in the label or unit columns
			// skip the switch entirely.
			if (e.ColumnIndex >= 2)
			{
				if (rgvServiceConditions.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
				{
					if (rgvServiceConditions.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(".") || rgvServiceConditions.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals("-") || rgvServiceConditions.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(","))
					{
						rgvServiceConditions.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
					}
					// The key-press filter is detached only when the cell has a value. An edit
					// that leaves the cell null keeps the handler attached to txtGrd.
					txtGrd.KeyPress -= rgvServiceConditions_TextKeyPress;
				}
				// Each case reads a fixed grid row. FlowRateLiq reads row 0, FlowRateGas row 1, P1
				// row 2, P2 row 3, PD row 4, Temperature row 6, PV row 7, Density row 8, MW row 9,
				// Viscosity row 10, Z row 11, K row 12, PC row 13, ChokeDrop row 14, T2 row 15 and
				// OutletDensity row 16. The later blocks use the same numbers.
				switch ((gridRowIndex)e.RowIndex)
				{
				case gridRowIndex.FlowRateLiq:
				{
					// The unit id comes from the row's unit text in column 1 and is stored in the
					// form field unitId_FromGridView. Every case in this switch overwrites that
					// field before using it.
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[0].Cells[1].Value));
					// Null, empty and the "..." placeholder all count as no value. Each of them
					// sends the flow rate to the else branch, where it is stored as zero.
					if (rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value.Equals(""))
					{
						// The stored value and the typed value are both passed through
						// SetCommonFormat before comparing. A value equal to the current one in
						// that common form does nothing: no model write, no flag and no output
						// clearing.
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRate.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value)))
						{
							// With calculation type 9028 the number typed in the flow row is
							// stored as Cv and the flow rate itself is zeroed. With any other type
							// it is stored as the flow rate.
							if (LineItemBL.ServiceConditions.calculationType == 9028)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].Cv = Convert.ToDouble(rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRate = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
							}
							else
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRate = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							// Any accepted change marks the line item for recalculation and clears
							// results shown from the last calculation. Without this, outputs from
							// old inputs would stay visible.
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// A blank or placeholder cell resets the flow rate to zero in the row's
						// current unit. It does not clear outputs.
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRate = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.FlowRateGas:
				{
					// This is the gas counterpart of the liquid flow case. It uses row 1, the
					// FlowRateGas field, and the same 9028 rule that moves the typed number into
					// Cv.
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[1].Cells[1].Value));
					if (rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRateGas.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value)))
						{
							if (LineItemBL.ServiceConditions.calculationType == 9028)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].Cv = Convert.ToDouble(rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRateGas = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
							}
							else
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRateGas = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].FlowRateGas = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.P1:
				{
					// With calculation type 4117 the unit is taken from the first model entry's P1
					// unit instead of the grid's unit text. The same type later stores the typed
					// P1 number as Cv.
					if (LineItemBL.ServiceConditions.calculationType == 4117)
					{
						unitId_FromGridView = (int)LineItemBL.ServiceConditions[0].P1.uomId;
					}
					else
					{
						unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value));
					}
					if (rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value)))
						{
							// Under type 4117 the P1 cell carries Cv: the number goes to Cv and P1
							// is zeroed in the chosen unit. Other types store it as the inlet
							// pressure.
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].Cv = Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1 = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
							}
							else
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1 = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1 = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.P2:
				{
					// This mirrors the P1 case with calculation type 4118. For that type the unit
					// comes from the first entry's P2 unit, the typed P2 number becomes Cv, and P2
					// is zeroed.
					if (LineItemBL.ServiceConditions.calculationType == 4118)
					{
						unitId_FromGridView = (int)LineItemBL.ServiceConditions[0].P2.uomId;
					}
					else
					{
						unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value));
					}
					if (rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value)))
						{
							if (LineItemBL.ServiceConditions.calculationType == 4118)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].Cv = Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2 = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
							}
							else
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2 = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2 = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.PD:
				{
					// PD takes its unit from row 2, the P1 unit text, not from its own row 4. The
					// pressure drop is therefore stored in the inlet pressure's unit, which
					// matches the P2 − P1 derivation further down.
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value));
					if (rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PD.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].PD = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].PD = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.ChokeDrop:
				{
					// ChokeDrop is a plain numeric input with its unit from row 14. It has no Cv
					// or calculated-copy handling.
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[14].Cells[1].Value));
					if (rgvServiceConditions.Rows[14].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[14].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[14].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].ChokeDrop.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[14].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].ChokeDrop = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[14].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].ChokeDrop = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.Temperature:
				{
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[6].Cells[1].Value));
					if (rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value.Equals(""))
					{
						// A typed zero is always re-stored, even when it matches the current
						// value. This refreshes temperatureDegF for a zero entry, which the plain
						// change test would skip.
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].Temperature.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value)) || Convert.ToDouble(rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value) == 0.0)
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].Temperature = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							// Besides the value in the grid's unit, a copy converted to unit id 14
							// is kept per column in temperatureDegF.
							LineItemBL.ServiceConditions.temperatureDegF[e.ColumnIndex - 2] = UOMConversion.UnitConversion.ConvertTemperature(Convert.ToDouble(rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value), unitId_FromGridView, 14L);
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].Temperature = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.PV:
				{
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[7].Cells[1].Value));
					if (rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							// A non-zero vapor pressure clears this column's failure flag and its
							// warning flag in CheckVpWaring before the check against P1 runs. A
							// zero vapor pressure leaves both flags as they were.
							if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.value != 0.0)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail = false;
								CheckVpWaring[e.ColumnIndex - 2] = false;
								// The check against P1 runs only when calculation type is not 4117
								// and the column's P1 and temperature cells both hold real values,
								// not blank and not "...".
								if (LineItemBL.ServiceConditions.calculationType != 4117 && rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value).Equals("...") && rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value).Equals("..."))
								{
									// PV is converted into P1's unit for the comparison. P1 is
									// converted into PV's unit for the value that may replace PV.
									// Both conversions use the model's stored unit ids.
									double vaporPressureInInletUnits = UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.value, LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.uomId, LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1.uomId);
									double inletPressureInVaporUnits = UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1.value, LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1.uomId, LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.uomId);
									// The two sides are compared after formatting with
									// SetCommonFormat. For example, with P1 = 5 and PV = 6 in the
									// same unit, 5 < 6, so the message is shown and PV is replaced
									// by 5.
									if (Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1.value)) < Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(vaporPressureInInletUnits)))
									{
										RadMessageBox.Show("Enter Vapor Pressure less than equal to the Inlet-P1 pressure.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
										if (LineItemBL.ServiceConditions.calculationType == 4117)
										{
											LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV_Calculated = new Shared.CommonShared.tUnitValue(inletPressureInVaporUnits, LineItemBL.ServiceConditions[0].PV.uomId);
										}
										// The replacement PV is P1 expressed in PV units. It is
										// tagged with the first entry's PV unit and written to
										// both PV and PV_Calculated. The formatted value is then
										// written back to row 7 so the grid shows it.
										LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV = new Shared.CommonShared.tUnitValue(inletPressureInVaporUnits, LineItemBL.ServiceConditions[0].PV.uomId);
										LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV_Calculated = new Shared.CommonShared.tUnitValue(inletPressureInVaporUnits, LineItemBL.ServiceConditions[0].PV.uomId);
										rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.value);
									}
								}
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// A blank vapor pressure zeroes both the entered value and its calculated
						// copy.
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV_Calculated = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.PC:
				{
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[13].Cells[1].Value));
					if (rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PC.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].PC = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							// Under calculation type 4117 each entered value is also copied into
							// its _Calculated field. The same rule applies in the Density,
							// Viscosity, MW, Z, K, OutletDensity and T2 cases below.
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].PC_Calculated = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// Clearing PC zeroes both PC and PC_Calculated. The next calculation then
						// starts without either value.
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].PC = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].PC_Calculated = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.Density:
				{
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value));
					if (rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value.Equals(""))
					{
						// The old inlet density is recorded before the model changes. The override
						// block compares it against the new cell value.
						previousDensity = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity.value));
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity_Calculated = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// When the density cell is blanked and a manually calculated density was
						// in use, the model's density falls back to InletDensity_Calculated. The
						// manual value is then zeroed in every case, so this fallback happens
						// once.
						if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity_CalcManual.value > 0.0)
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity = LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity_Calculated;
						}
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].InletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.Viscosity:
				{
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[10].Cells[1].Value));
					if (rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].Viscosity.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].Viscosity = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].Viscosity_Calculated = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// Unlike density, MW and Z, a blank viscosity has no fallback: both the
						// entered and calculated values become zero.
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].Viscosity = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].Viscosity_Calculated = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.MW:
				{
					if (rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value.Equals(""))
					{
						// The old MW, formatted, is captured for the change test in the override
						// block further down.
						previousMw = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW));
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW = Convert.ToDouble(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW_Calculated = Convert.ToDouble(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// This uses the same fallback as density. If MW_CalcManual is positive, MW
						// is restored from MW_Calculated. MW_CalcManual is then zeroed.
						if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW_CalcManual > 0.0)
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW = LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW_Calculated;
						}
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].MW_CalcManual = 0.0;
					}
					break;
				}
				case gridRowIndex.Z:
				{
					if (rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value.Equals(""))
					{
						// The old Z is captured here for the override block's change test.
						previousZ = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z));
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z = Convert.ToDouble(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z_Calculated = Convert.ToDouble(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// A blank Z reverts to Z_Calculated only when a positive manual Z was set.
						// Z_CalcManual is then reset to zero.
						if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z_CalcManual > 0.0)
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z = LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z_Calculated;
						}
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].Z_CalcManual = 0.0;
					}
					break;
				}
				case gridRowIndex.K:
				{
					if (rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].K) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].K = Convert.ToDouble(rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].K_Calculated = Convert.ToDouble(rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// K has no unit, and a blank K simply zeroes both K and K_Calculated.
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].K = 0.0;
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].K_Calculated = 0.0;
					}
					break;
				}
				case gridRowIndex.OutletDensity:
				{
					// Outlet density reads its unit from row 8, the inlet density's unit text,
					// while its value comes from row 16.
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[8].Cells[1].Value));
					if (rgvServiceConditions.Rows[16].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[16].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[16].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[16].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[16].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity_Calculated = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[16].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						// This uses the same blank-cell fallback as inlet density, applied to the
						// outlet fields.
						if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity_CalcManual.value > 0.0)
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity = LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity_Calculated;
						}
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].OutletDensity_CalcManual = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
				case gridRowIndex.T2:
					// T2 reads its unit from row 15 and follows the common pattern: store on real
					// change, mirror to T2_Calculated under type 4117, and zero both when blank.
					unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[15].Cells[1].Value));
					if (rgvServiceConditions.Rows[15].Cells[e.ColumnIndex].Value != null && !rgvServiceConditions.Rows[15].Cells[e.ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[15].Cells[e.ColumnIndex].Value.Equals(""))
					{
						if (BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].T2.value) != BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[15].Cells[e.ColumnIndex].Value)))
						{
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].T2 = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[15].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							if (LineItemBL.ServiceConditions.calculationType == 4117)
							{
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].T2_Calculated = new Shared.CommonShared.tUnitValue(Convert.ToDouble(rgvServiceConditions.Rows[15].Cells[e.ColumnIndex].Value), unitId_FromGridView);
							}
							LineItemBL.IsCalculateClicked = true;
							rgvServiceConditions_ClearOutPuts();
						}
					}
					else
					{
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].T2 = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].T2_Calculated = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
					}
					break;
				}
			}
			// The pressure-pair logic runs only for calculation types 0, 8006 and 9028. It depends
			// on a radio element inside the cell at row 3, column 0. If that element is not
			// present, for example because the cell element is not realised, nothing here runs.
			if (LineItemBL.ServiceConditions.calculationType == 0 || LineItemBL.ServiceConditions.calculationType == 8006 || LineItemBL.ServiceConditions.calculationType == 9028)
			{
				GridCellElement cellElement = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[3], rgvServiceConditions.Columns[0]);
				if (cellElement != null && ((RadElement)(object)cellElement).Children[0].Name == "RadRadio_P2")
				{
					// Toggle on means P2 is the entered pressure and PD is derived. This applies
					// only when the edit was on row 2 (P1) or row 3 (P2).
					if (((RadToggleButtonElement)((RadElement)(object)cellElement).Children[0]).ToggleState == ToggleState.On)
					{
						if ((e.RowIndex == 2 || e.RowIndex == 3) && e.ColumnIndex >= 2)
						{
							unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value));
							int unitID = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value));
							if (rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value).Equals("...") && rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value).Equals("..."))
							{
								// Both pressures are converted to unit id 8 so they can be
								// compared in one unit whatever units the user chose. If outlet is
								// not below inlet, the column is flagged as failed and no PD is
								// derived.
								double inletPressureBara = UOMConversion.UnitConversion.ConvertPressureBar(Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value), unitId_FromGridView, 8L);
								double outletPressureBara = UOMConversion.UnitConversion.ConvertPressureBar(Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value), unitID, 8L);
								if (outletPressureBara >= inletPressureBara)
								{
									RadMessageBox.Show(Shared.CommonShared.GetString(Shared.CommonShared.CurrentLanguage, 15004), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
									LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail = true;
									CheckVpWaring[e.ColumnIndex - 2] = true;
									// Besides the per-column flags, the form-wide
									// checkServiceCond_Valid is set and
									// IsCalledFromCalculateButton is cleared.
									checkServiceCond_Valid = true;
									LineItemBL.IsCalledFromCalculateButton = false;
								}
								else
								{
									double inletPressure = Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value);
									double outletPressure = Convert.ToDouble(rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value);
									// PD = P1 − P2, with P2 converted into P1's unit using the
									// first entry's unit ids. For example, P1 = 10 and P2 = 4 in
									// the same unit give PD = 6. That value is stored in the P1
									// unit and shown in row 4.
									double outletPressureInInletUnits = UOMConversion.UnitConversion.ConvertPressure(outletPressure, LineItemBL.ServiceConditions[0].P2.uomId, LineItemBL.ServiceConditions[0].P1.uomId);
									LineItemBL.ServiceConditions[e.ColumnIndex - 2].PD = new Shared.CommonShared.tUnitValue(inletPressure - outletPressureInInletUnits, unitId_FromGridView);
									rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PD.value);
									LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail = false;
									CheckVpWaring[e.ColumnIndex - 2] = false;
									checkServiceCond_Valid = false;
								}
							}
							else
							{
								// If either pressure is missing, PD is zeroed and row 4 is
								// blanked, so a stale drop is not left behind.
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].PD = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
								rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value = "";
							}
						}
					}
					else if (((RadToggleButtonElement)((RadElement)(object)cellElement).Children[0]).ToggleState == ToggleState.Off && (e.RowIndex == 2 || e.RowIndex == 4) && e.ColumnIndex >= 2)
					{
						// Toggle off means PD is entered and P2 is derived. This branch handles
						// edits to row 2 (P1) or row 4 (PD).
						unitId_FromGridView = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[2].Cells[1].Value));
						int unitID2 = Shared.CommonShared.GetUnitsID(Convert.ToString(rgvServiceConditions.Rows[3].Cells[1].Value));
						if (rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value).Equals("...") && rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value != null && !Convert.ToString(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value).Equals("") && !Convert.ToString(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value).Equals("..."))
						{
							// A negative PD, or a PD not below P1, is rejected and flags the column as failed.
							if (Convert.ToDouble(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value) < 0.0 || Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value) <= Convert.ToDouble(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value))
							{
								// For example, P1 = 5 with PD = 5 fails because P1 <= PD. PD = −1
								// fails because it is negative. Either case sets the same failure
								// flags as the P2 check above.
								RadMessageBox.Show("Inlet pressure can not be less than or equal to differential pressure.", Shared.CommonShared.AppTitle);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail = true;
								CheckVpWaring[e.ColumnIndex - 2] = true;
								checkServiceCond_Valid = true;
								LineItemBL.IsCalledFromCalculateButton = false;
							}
							else
							{
								// P2 = P1 − PD in the grid's P1 unit. It is then converted to the
								// unit shown for row 3. For example, P1 = 10 and PD = 3 give 7,
								// which is stored in P2's unit and written to row 3.
								double computedOutletPressure = Convert.ToDouble(rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value) - Convert.ToDouble(rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value);
								double outletPressureConverted = UOMConversion.UnitConversion.ConvertPressure(computedOutletPressure, unitId_FromGridView, unitID2);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2 = new Shared.CommonShared.tUnitValue(outletPressureConverted, unitID2);
								rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2.value);
								LineItemBL.ServiceConditions[e.ColumnIndex - 2].ServiceCond_Fail = false;
								CheckVpWaring[e.ColumnIndex - 2] = false;
								checkServiceCond_Valid = false;
							}
						}
						else
						{
							// With P1 or PD missing, P2 is zeroed and its cell blanked. The stored
							// unit here is the P1 unit id, not P2's.
							LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2 = new Shared.CommonShared.tUnitValue(0.0, unitId_FromGridView);
							rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value = "";
						}
					}
				}
			}
			if (e.ColumnIndex >= 2 && e.ColumnIndex >= 2)
			{
				// A change to P1, P2, temperature or T2 re-runs FluidStateCheck for the column.
				// That can change FluidStateID_Cond, which the override block below depends on.
				if (e.RowIndex == 2 || e.RowIndex == 3 || e.RowIndex == 6)
				{
					FluidStateCheck(e.ColumnIndex);
				}
				if (e.RowIndex == 15)
				{
					FluidStateCheck(e.ColumnIndex);
				}
				bool isVaporAboveOutlet = false;
				// Both pressures are taken to bara with UOM_BARA. For example, PV = 3 bara and P2
				// = 2 bara make the label read "Outlet Density" in the prompts below.
				double p2Bara = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2.value, LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2.uomId, UOMConversion.UnitConversion.UOM_BARA);
				double pvBara = UOMConversion.UnitConversion.ConvertPressure(LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.value, LineItemBL.ServiceConditions[e.ColumnIndex - 2].PV.uomId, UOMConversion.UnitConversion.UOM_BARA);
				if (pvBara > p2Bara)
				{
					isVaporAboveOutlet = true;
				}
				string densityLabel = "Inlet Density";
				if (isVaporAboveOutlet)
				{
					densityLabel = "Outlet Density";
				}
				// The density, MW and Z override rules apply only when the column's fluid state id
				// is 8002 and the edit did not come from a right mouse click. EnterKeyMode is set
				// to None here and is not restored in this handler.
				if (LineItemBL.ServiceConditions[e.ColumnIndex - 2].FluidStateID_Cond == 8002 && !CheckRightMouseClick_rgvServiceConditions)
				{
					AL.Common.DraviNo.CustomMessageBox customMessageBox = null;
					rgvServiceConditions.EnterKeyMode = RadGridViewEnterKeyMode.None;
					// A prompt appears when the edited row's own value is the only one of density,
					// MW and Z marked as overridden. The user must then choose which of the other
					// two to clear.
					if (e.RowIndex == 8 && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden)
					{
						customMessageBox = new AL.Common.DraviNo.CustomMessageBox("Inlet Density has been overridden. Please clear either Gas M.W or Comp.factor(Z).", "Clear MW", "Clear Z", "Cancel", "");
						customMessageBox.ShowDialog();
					}
					else if (e.RowIndex == 9 && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden)
					{
						customMessageBox = new AL.Common.DraviNo.CustomMessageBox("MW has been overridden. Please clear either " + densityLabel + " or Comp.factor(Z).", "Clear Density", "Clear Z", "Cancel", "");
						customMessageBox.ShowDialog();
					}
					else if (e.RowIndex == 11 && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden)
					{
						customMessageBox = new AL.Common.DraviNo.CustomMessageBox("Gas Z has been overridden. Please clear either " + densityLabel + " or Gas M.W.", "Clear Density", "Clear MW", "Cancel", "");
						customMessageBox.ShowDialog();
					}
					if (customMessageBox != null)
					{
						// DialogueResult is compared with the button captions passed to
						// CustomMessageBox. The chosen row is made current and selected, its cell
						// in the edited column is blanked, and the matching clear flag is set for
						// later edits.
						if (customMessageBox.DialogueResult == "Clear Density")
						{
							bClearDensity = true;
							rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].RowInfo.IsCurrent = true;
							rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].RowInfo.IsSelected = true;
							rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value = "";
						}
						else if (customMessageBox.DialogueResult == "Clear MW")
						{
							bClearMW = true;
							rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].RowInfo.IsCurrent = true;
							rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].RowInfo.IsSelected = true;
							rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value = "";
						}
						else if (customMessageBox.DialogueResult == "Clear Z")
						{
							bClearZ = true;
							rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].RowInfo.IsCurrent = true;
							rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].RowInfo.IsSelected = true;
							rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value = "";
						}
						else if (customMessageBox.DialogueResult == "Cancel")
						{
							// Cancel drops all pending clear flags and reselects the edited row.
							// If the cell still holds a value, the model value is reset from its
							// _Calculated field and redisplayed. This uses the column of the
							// grid's current cell rather than e.ColumnIndex.
							bClearDensity = false;
							bClearMW = false;
							bClearZ = false;
							if (e.RowIndex == 8)
							{
								rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].RowInfo.IsSelected = true;
								rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].RowInfo.IsCurrent = true;
								if (rgvServiceConditions.Rows[8].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value != null && !rgvServiceConditions.Rows[8].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[8].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value.Equals(""))
								{
									LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].InletDensity = new Shared.CommonShared.tUnitValue(LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].InletDensity_Calculated.value, LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].InletDensity_Calculated.uomId);
									rgvServiceConditions.Rows[8].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].InletDensity.value);
								}
							}
							else if (e.RowIndex == 9)
							{
								rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].RowInfo.IsSelected = true;
								rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].RowInfo.IsCurrent = true;
								if (rgvServiceConditions.Rows[9].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value != null && !rgvServiceConditions.Rows[9].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[9].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value.Equals(""))
								{
									LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].MW = Convert.ToDouble(LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].MW_Calculated);
									rgvServiceConditions.Rows[9].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].MW);
								}
							}
							else if (e.RowIndex == 11)
							{
								rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].RowInfo.IsSelected = true;
								rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].RowInfo.IsCurrent = true;
								if (rgvServiceConditions.Rows[11].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value != null && !rgvServiceConditions.Rows[11].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value.Equals("...") && !rgvServiceConditions.Rows[11].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value.Equals(""))
								{
									LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].Z = Convert.ToDouble(LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].Z_Calculated);
									rgvServiceConditions.Rows[11].Cells[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex].Value = BL.CPQ.CommonBL.SetCommonFormat(LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].Z);
								}
							}
						}
					}
					// While a density clear is pending and its cell is still empty, the handler
					// returns at once if MW or Z is not overridden. That skips the recalculation
					// steps, the right-click flag reset and the output clearing below.
					if (bClearDensity)
					{
						if (rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value.Equals("...") || rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value.Equals(""))
						{
							if (!LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isMWOverriden || !LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isZOverriden)
							{
								return;
							}
						}
					}
					// This is the same early return for a pending Z clear. It is taken unless both
					// MW and density are overridden.
					if (bClearZ)
					{
						if (rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value.Equals("...") || rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value.Equals(""))
						{
							if (!LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isMWOverriden || !LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isDensityOverriden)
							{
								return;
							}
						}
					}
					// This is the same early return for a pending MW clear. It is taken unless
					// both density and Z are overridden.
					if (bClearMW)
					{
						if (rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value.Equals("...") || rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value.Equals(""))
						{
							if (!LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isDensityOverriden || !LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isZOverriden)
							{
								return;
							}
						}
					}
					// Once the cleared density cell gets a value again, the quantity that is still
					// free is recalculated. Z is recalculated when MW is overridden, and MW when Z
					// is overridden. The density clear flag then drops.
					if ((e.RowIndex == 8 || e.RowIndex == 16) && bClearDensity && Convert.ToString(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value) != "")
					{
						if (LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isMWOverriden)
						{
							SetZ_InletDensityMwOverridden(e.ColumnIndex);
							bClearZ = false;
						}
						if (LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isZOverriden)
						{
							SetMw_InletDensityZOverridden(e.ColumnIndex);
							bClearMW = false;
						}
						bClearDensity = false;
					}
					else if (e.RowIndex == 9 && bClearMW && Convert.ToString(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value) != "")
					{
						if (LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isDensityOverriden)
						{
							SetZ_InletDensityMwOverridden(e.ColumnIndex);
						}
						bClearZ = false;
						if (LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isZOverriden)
						{
							SetInletDensity_MwZOverridden(e.ColumnIndex);
							bClearDensity = false;
						}
						bClearMW = false;
					}
					else if (e.RowIndex == 11 && bClearZ && Convert.ToString(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value) != "")
					{
						if (LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isDensityOverriden)
						{
							SetMw_InletDensityZOverridden(e.ColumnIndex);
						}
						bClearMW = false;
						if (LineItemBL.ServiceConditions[((GridCellElement)rgvServiceConditions.CurrentCell).ColumnIndex - 2].isMWOverriden)
						{
							SetInletDensity_MwZOverridden(e.ColumnIndex);
							bClearDensity = false;
						}
						bClearZ = false;
					}
					// Whenever MW and density both have values and Z is not overridden, an edit to
					// either one recomputes Z. For example, typing a new MW with density present
					// calls SetZ_InletDensityMwOverridden.
					if ((e.RowIndex == 9 || e.RowIndex == 8) && Convert.ToString(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value) != "" && Convert.ToString(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value) != "" && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden)
					{
						SetZ_InletDensityMwOverridden(e.ColumnIndex);
						bClearZ = false;
					}
					// Likewise, with Z and density both filled and MW not overridden, an edit to Z
					// or density recomputes MW.
					if ((e.RowIndex == 11 || e.RowIndex == 8) && Convert.ToString(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value) != "" && Convert.ToString(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value) != "" && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden)
					{
						SetMw_InletDensityZOverridden(e.ColumnIndex);
						bClearMW = false;
					}
					// When density and MW are overridden and Z is not, a density edit recomputes Z
					// only if the formatted new density differs from previousDensity.
					if (e.RowIndex == 8 && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden)
					{
						if (rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value != null && Convert.ToString(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value) != string.Empty)
						{
							// Same-value edits are ignored by comparing against the value captured
							// before the model was updated. Re-entering 1.2 over 1.2 triggers
							// nothing.
							double newDensity = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value)));
							if (previousDensity != newDensity)
							{
								SetZ_InletDensityMwOverridden(e.ColumnIndex);
								bClearZ = false;
							}
						}
					}
					else if (e.RowIndex == 8 && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden && LineItemBL.ServiceConditions[e.ColumnIndex - 2].isZOverriden && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isMWOverriden)
					{
						if (rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value != null && Convert.ToString(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value) != string.Empty)
						{
							double newDensity = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value)));
							if (previousDensity != newDensity)
							{
								SetMw_InletDensityZOverridden(e.ColumnIndex);
								bClearMW = false;
							}
						}
					}
					else if ((e.RowIndex == 9 || e.RowIndex == 11) && !LineItemBL.ServiceConditions[e.ColumnIndex - 2].isDensityOverriden && rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value != null && Convert.ToString(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value) != string.Empty && rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value != null && Convert.ToString(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value) != string.Empty)
					{
						double newMw = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value)));
						double newZ = Convert.ToDouble(BL.CPQ.CommonBL.SetCommonFormat(Convert.ToDouble(rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value)));
						if ((e.RowIndex == 9 && previousMw != newMw) || (e.RowIndex == 11 && previousZ != newZ))
						{
							SetInletDensity_MwZOverridden(e.ColumnIndex);
						}
					}
				}
				// The right-click marker is cleared here, so it affects only the single end-edit
				// that follows the click.
				CheckRightMouseClick_rgvServiceConditions = false;
			}
			// Three-way columns come in pairs. An odd column above 2 copies from the even column
			// to its left. For example, column 5 gives remainder 1 from DivRem, so it takes its
			// value from column 4, which is model entry 2 copied into entry 3.
			if (e.ColumnIndex > 2)
			{
				int remainder = 0;
				Math.DivRem(e.ColumnIndex, 2, out remainder);
				if (remainder == 1)
				{
					// Converging valves share the outlet pressure, so row 3 and P2 are copied.
					// Diverting valves share the inlet, so row 2 and P1 are copied. The model
					// value is copied as well as the cell text.
					if (LineItemBL.ServiceConditions.IsConverging3Way)
					{
						rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value = rgvServiceConditions.Rows[3].Cells[e.ColumnIndex - 1].Value;
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].P2 = LineItemBL.ServiceConditions[e.ColumnIndex - 2 - 1].P2;
					}
					else if (LineItemBL.ServiceConditions.IsDiverting3Way)
					{
						rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value = rgvServiceConditions.Rows[2].Cells[e.ColumnIndex - 1].Value;
						LineItemBL.ServiceConditions[e.ColumnIndex - 2].P1 = LineItemBL.ServiceConditions[e.ColumnIndex - 2 - 1].P1;
					}
				}
			}
			// If any required input cell in the edited column is null or empty, the outputs for
			// that column are cleared. The required rows are flow, pressures, temperature, PV, PC,
			// viscosity, density, MW, K and Z. Rows 5, 14, 15 and 16 are not part of this check.
			if (rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[0].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[1].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[2].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[3].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[4].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[6].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[7].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[13].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[10].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[8].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[9].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[12].Cells[e.ColumnIndex].Value.Equals("") || rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value == null || rgvServiceConditions.Rows[11].Cells[e.ColumnIndex].Value.Equals(""))
			{
				// Column 1 is excluded. The clear routines take the grid column, while the noise
				// graph clear takes the model index, column − 2.
				if (e.ColumnIndex != 1)
				{
					rgvServiceConditions_ClearOutPutForCondition(e.ColumnIndex);
					rgvGasNoise_Clear(e.ColumnIndex);
					rgvLiquidNoise_Clear(e.ColumnIndex);
					ClearNoiseGraphProperties(e.ColumnIndex - 2);
				}
			}
		}
	}
}
