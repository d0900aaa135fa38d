/*
 * Works a water or air service on a new line item and reads each result in the unit its row shows,
 * using the helpers imported from LineItemJobTests. CalculateThreeWaterCases fills condition
 * columns 2 to 4 from the Flows and OutletPressures arrays at one inlet pressure, and the caller
 * clicks Calculate. The results are then checked against formulas worked from the same inputs.
 * RightClickHeader raises the grid view's protected mouse-up by reflection and captures the menu
 * from the ContextMenuOpening event. ChooseUnit runs the form's unit handler for the current row
 * before writing the new unit into the cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// A liquid service of several conditions on a new line item, read as the user reads it: each
    /// result under the unit its row shows.
    /// </summary>
    [Collection("SqlServer")]
    public class LiquidUnitsJobTests
    {
        #region fields
        /// <summary>Rows of the service conditions grid and their unit column.</summary>
        private const int VapourPressure = 7;
        private const int Viscosity = 10;
        private const int CriticalPressure = 13;
        private const int ChokedDrop = 14;
        private const int OutletTemperature = 15;
        private const int KineticEnergy = 20;
        /// <summary>
        /// Column 1 of each row holds its unit; the conditions start at column 2.
        /// </summary>
        private const int Units = 1;

        /// <summary>Rows of the cavitation grid (column 1 is the first condition).</summary>
        private const int ProcessSigma = 0;

        /// <summary>The three water cases: flow (US gpm), P1 and P2 (psia) at 68 F.</summary>
        private static readonly double[] Flows = { 220, 110, 300 };
        /// <summary>
        /// Paired by index with Flows: at a P1 of 145 psia, the drops are 58, 58 and 45 psi.
        /// </summary>
        private static readonly double[] OutletPressures = { 87, 87, 100 };
        /// <summary>
        /// Shared by all three cases.
        /// </summary>
        private const double InletPressure = 145;

        /// <summary>
        /// Opened by the constructor, which runs for each test.
        /// </summary>
        private readonly ProgramSession _program;
        #endregion

        public LiquidUnitsJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Water in three cases, entered in the grid without a viscosity.
        /// </summary>
        private static void CalculateThreeWaterCases(Lineitems lineItem)
        {
            ChooseFluid(lineItem, Water);
            // Case c goes into column FirstCondition + c, that is columns 2, 3 and 4.
            for (int c = 0; c < Flows.Length; c++)
            {
                // The doubles hold whole numbers, so ToString gives "220", "110" and "300".
                Enter(lineItem, FlowLiquid, FirstCondition + c, Flows[c].ToString());
                Enter(lineItem, P1, FirstCondition + c, InletPressure.ToString());
                Enter(lineItem, P2, FirstCondition + c, OutletPressures[c].ToString());
                // Calculate is not clicked here, so callers can change a cell before sizing.
                Enter(lineItem, Temperature, FirstCondition + c, "68");
            }
        }

        /// <summary>
        /// Right-clicks the header of a column of the service conditions grid, as the grid's view
        /// gets the click, and returns the menu that the line item fills for it.
        /// </summary>
        private static RadDropDownMenu RightClickHeader(Lineitems lineItem, int column)
        {
            RadGridView grid = ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions");
            // The grid's inner DataGridView, read from its "view" field, gets the mouse event.
            DataGridView view = ProgramSession.Field<DataGridView>(grid, "view");
            // Row index -1 is the column header row, so this is the header cell's rectangle.
            System.Drawing.Rectangle header = view.GetCellDisplayRectangle(column, -1, false);
            RadDropDownMenu menu = null;
            // Captures the menu that the event hands to the line item's handler; menu stays null
            // if the event is not raised.
            ContextMenuOpeningEventHandler opening = (s, e) => menu = e.ContextMenu;
            // The handler is attached only for this one click and removed right after, so later
            // clicks do not overwrite the result.
            grid.ContextMenuOpening += opening;
            // OnMouseUp is protected, so it is called by reflection with a right-button click 5
            // pixels inside the header.
            typeof(DataGridView).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Right, 1, header.X + 5, header.Y + 5, 0) });
            grid.ContextMenuOpening -= opening;
            return menu;
        }

        /// <summary>
        /// Picks another unit in the unit cell of a row of the service conditions grid, as the
        /// cell's unit list hands the choice on.
        /// </summary>
        private static void ChooseUnit(Lineitems lineItem, int row, string unit)
        {
            RadGridView grid = ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions");
            // The old unit is read before the cell changes, for the event arguments.
            string old = Convert.ToString(grid.Rows[row].Cells[Units].Value);
            // The handler gets no row in its arguments, so the row is made current before it runs.
            grid.CurrentRow = grid.Rows[row];
            ProgramSession.Invoke(lineItem, "rgvServiceConditions_UnitSelectedValueChanged", null, new ValueChangedEventArgs(unit, old));
            // The cell takes the new unit only after the handler has run.
            grid.Rows[row].Cells[Units].Value = unit;
        }

        [Fact]
        public void AnOutletPressureShownInAnotherUnit_SizesAndWarnsAsInTheInletUnit()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // Water from 100 to 60 psia at 70 F, well above its vapour pressure (0.36 psia).
                    ChooseFluid(lineItem, Water);
                    CalculateLiquidService(lineItem);
                    // Kept as text, so the later Cv must match it digit for digit.
                    string cv = Result(lineItem, Cv, FirstCondition);
                    Assert.False(CommonShared.IsFlashing);

                    // The same 60 psia shown as 0.414 MPa(a), while P1 stays in psia.
                    ChooseUnit(lineItem, P2, "MPa(a)");
                    // The precision of 3 rounds both sides to three places, so 0.4137 compares
                    // equal to 0.414.
                    Assert.Equal(0.414, Number(Result(lineItem, P2, FirstCondition)), 3);
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // The same Cv after the unit change shows that P2 is converted back into P1's
                    // unit for sizing.
                    Assert.Equal(cv, Result(lineItem, Cv, FirstCondition));
                    Assert.False(CommonShared.IsFlashing);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void ACaseCopiedToAnEmptyColumnByItsHeaderMenu_IsSizedAndClearedAgain()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    OrificeAndActuatorJobTests.OpenPage(lineItem, "rpvpSizing");
                    ChooseFluid(lineItem, Water);
                    CalculateLiquidService(lineItem);
                    // Column 4, the third condition column, which CalculateLiquidService leaves
                    // empty.
                    int empty = FirstCondition + 2;
                    // The row labels' column gets no menu.
                    Assert.Empty(RightClickHeader(lineItem, 0).Items);
                    // Each RightClickHeader builds a fresh menu; First throws if no item has that
                    // text.
                    RightClickHeader(lineItem, FirstCondition).Items.First(i => i.Text == "Copy").PerformClick();
                    RightClickHeader(lineItem, empty).Items.First(i => i.Text == "Paste").PerformClick();
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    foreach (int row in new[] { FlowLiquid, P1, P2, Temperature, Cv })
                    {
                        // Compared as the text the cells show.
                        Assert.Equal(Result(lineItem, row, FirstCondition), Result(lineItem, row, empty));
                    }
                    Assert.True(Number(Result(lineItem, Cv, empty)) > 0);

                    RightClickHeader(lineItem, empty).Items.First(i => i.Text == "Clear").PerformClick();
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // The joined text is "" only if all three cells are empty.
                    Assert.Equal("", Result(lineItem, FlowLiquid, empty) + Result(lineItem, P1, empty) + Result(lineItem, Cv, empty));
                    // Clearing column 4 leaves the first condition sized.
                    Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > 0);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void ThreeWaterCases_ShowEachResultInTheUnitOfItsRow()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    CalculateThreeWaterCases(lineItem);
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    Assert.Equal("ft/s", Result(lineItem, ValveOutletVelocity, Units));
                    Assert.Equal("psi", Result(lineItem, ChokedDrop, Units));
                    Assert.Equal("psia", Result(lineItem, VapourPressure, Units));
                    Assert.Equal("psia", Result(lineItem, CriticalPressure, Units));
                    Assert.Equal("kPa", Result(lineItem, KineticEnergy, Units));
                    // Column 0 holds the row's label.
                    Assert.StartsWith("Outlet Temperature", Result(lineItem, OutletTemperature, 0));
                    // The valve's outlet bore, in square inches.
                    double outletArea = lineItem.LineItemBL.ServiceConditions.valveOutletArea;
                    RadGridView cavitation = ProgramSession.Field<RadGridView>(lineItem, "rgvCavitation");
                    for (int c = 0; c < Flows.Length; c++)
                    {
                        int column = FirstCondition + c;
                        double pv = Number(Result(lineItem, VapourPressure, column));
                        double pc = Number(Result(lineItem, CriticalPressure, column));
                        // FL of case c, read from the business layer for the choked drop check.
                        double fl = lineItem.LineItemBL.ServiceConditions[c].FL;
                        // 58, 58 and 45 psi for the three cases.
                        double drop = InletPressure - OutletPressures[c];

                        Assert.True(Number(Result(lineItem, Viscosity, column)) > 0, "case " + (c + 1) + " has no viscosity");
                        // The outlet temperature shows the 68 F of the inlet.
                        Assert.Equal(68, Number(Result(lineItem, OutletTemperature, column)));
                        // Water at 68 F: about 0.34 psia, and 3200 psia at its critical point.
                        Assert.InRange(pv, 0.32, 0.36);
                        Assert.InRange(pc, 3190, 3210);
                        // 1 US gpm is 0.002228 ft3/s.
                        Assert.InRange(Number(Result(lineItem, ValveOutletVelocity, column)) / (Flows[c] * 0.002228 / (outletArea / 144)), 0.995, 1.005);
                        // FL^2 (P1 - FF Pv), FF = 0.96 - 0.28 sqrt(Pv / Pc).
                        Assert.InRange(Number(Result(lineItem, ChokedDrop, column)) / (fl * fl * (InletPressure - (0.96 - 0.28 * Math.Sqrt(pv / pc)) * pv)), 0.995, 1.005);
                        // At the trim the drop is turned into velocity head: 1 psi is 6.895 kPa.
                        Assert.InRange(Number(Result(lineItem, KineticEnergy, column)) / (drop * 6.895), 0.97, 1.03);
                        // Sigma is (P1 − Pv) / (P1 − P2). Case 1: (145 − 0.34) / 58 is about 2.49;
                        // case 3: 144.66 / 45 is about 3.21. The cavitation grid's column is one
                        // left of the service grid's.
                        Assert.InRange(Number(Convert.ToString(cavitation.Rows[ProcessSigma].Cells[column - 1].Value)) / ((InletPressure - pv) / drop), 0.995, 1.005);
                    }
                    Assert.Equal("Process Sigma", Convert.ToString(cavitation.Rows[ProcessSigma].Cells[0].Value));

                    // The hint of the noise cell under the mouse.
                    RadGridView grid = ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions");
                    DataGridView view = ProgramSession.Field<DataGridView>(grid, "view");
                    // Column 2, row 25; the rectangle is empty when that cell is scrolled out of
                    // view.
                    System.Drawing.Rectangle cell = view.GetCellDisplayRectangle(FirstCondition, Noise, false);
                    Assert.False(cell.IsEmpty, "the noise cell is not shown");
                    // Moves the mouse onto the noise cell through the protected OnMouseMove. The
                    // hint is not read back; the move must only raise no message, which the empty
                    // message list checks.
                    typeof(DataGridView).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.None, 0, cell.X + 2, cell.Y + 2, 0) });
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void AGasFlowWithoutItsTemperature_IsNotCarriedIntoAnotherUnit()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Air);
                    // Air's flow goes in the gas flow row, with no temperature entered.
                    Enter(lineItem, FlowGas, FirstCondition, "100000");
                    Enter(lineItem, P1, FirstCondition, "100");

                    // Without the temperature the flow can't be converted, so it is emptied
                    // rather than shown as 100000 Mscfh.
                    ChooseUnit(lineItem, FlowGas, "Mscfh");

                    // The flow cell is emptied and the business value set to 0.
                    Assert.Equal("", Result(lineItem, FlowGas, FirstCondition));
                    Assert.Equal(0, lineItem.LineItemBL.ServiceConditions[0].FlowRateGas.value);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Exactly one message, naming the values the conversion lacks.
            Assert.Equal(new[] { "Please enter a valid value for Temperature, Molecular Weight, Compressibility Factor (Z)" }, messages);
        }

        [Fact]
        public void ALiquidFlowWithoutItsDensity_IsNotCarriedIntoAnotherUnit()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // No fluid is picked, so the flow has no density to convert with.
                    Enter(lineItem, FlowLiquid, FirstCondition, "220");

                    // Without the density the flow can't be converted, so it is emptied rather
                    // than shown as 220 m3/h.
                    ChooseUnit(lineItem, FlowLiquid, "m3/h");

                    Assert.Equal("", Result(lineItem, FlowLiquid, FirstCondition));
                    // The business value is 0 along with the emptied cell.
                    Assert.Equal(0, lineItem.LineItemBL.ServiceConditions[0].FlowRate.value);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Exactly one message; its wording is not checked.
            Assert.Single(messages);
        }

        [Fact]
        public void ACaseWithoutItsInletPressure_IsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    CalculateThreeWaterCases(lineItem);
                    // Blanks P1 of case 2 (column 3) after all three cases were filled.
                    Enter(lineItem, P1, FirstCondition + 1, "");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // Case 1 is complete yet unsized too, so the missing P1 stops the sizing of
                    // both cases checked.
                    Assert.Equal("", Result(lineItem, Cv, FirstCondition));
                    Assert.Equal("", Result(lineItem, Cv, FirstCondition + 1));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Contains("Please ensure Inlet-P1 is not left empty.", messages);
        }

        [Fact]
        public void AnOutletPressureAboveTheInletPressure_IsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    Enter(lineItem, FlowLiquid, FirstCondition, "100");
                    Enter(lineItem, Temperature, FirstCondition, "68");
                    // A P1 of 1.5 psia under a P2 of 60 psia.
                    Enter(lineItem, P1, FirstCondition, "1.5");
                    Enter(lineItem, P2, FirstCondition, "60");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    Assert.Equal("", Result(lineItem, Cv, FirstCondition));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Calculate refuses the case with this message and leaves Cv empty.
            Assert.Contains("The outlet pressure must be below the inlet pressure.", messages);
        }
    }
}
