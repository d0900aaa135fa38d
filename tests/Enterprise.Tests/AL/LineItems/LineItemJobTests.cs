/*
 * Drives a line item form the way the main window does, with helpers that the other line item job
 * classes import through using static. Project saves one project per SqlServerFixture through
 * ProjectBL and reads it back. OpenNewLineItem docks a Lineitems form for that project with the
 * valve picked. Enter and ChooseFluid set the grid and the fluid list, the main form's Calculate
 * handler sizes the conditions, and Result and Number read the grid back. UseSeededProfile and
 * RestoreProfile share the single _profileBefore slot, so each switch must be undone by
 * RestoreProfile before the next one; OpenNewLineItem and Close form such a pair. Each test works
 * inside ProgramSession.Run, whose returned message list some tests check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.CPQ;
using DL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The line item document as a user works it: a new line item of a project on the seeded globe
    /// valve, its service conditions entered in the grid and calculated, and the pages that follow
    /// from the calculation.
    /// </summary>
    [Collection("SqlServer")]
    public class LineItemJobTests
    {
        #region fields
        /// <summary>The seeded globe valve (product 60001) and the seeded fluids.</summary>
        internal const int GlobeValve = 60001;
        /// <summary>
        /// Picked in the valve type list before GlobeValve is picked in the series list.
        /// </summary>
        internal const int ValveType = 50002;
        /// <summary>
        /// Fluid ids of the seeded library, passed to ChooseFluid as the fluid list's
        /// SelectedValue.
        /// </summary>
        internal const int Water = 3001;
        internal const int Air = 3002;
        /// <summary>A liquid of the user's fluid library.</summary>
        internal const int EthyleneGlycol = 10001;

        /// <summary>
        /// Set by the constructor, which runs for each test, so every test opens its own session on
        /// the shared server.
        /// </summary>
        private readonly ProgramSession _program;
        /// <summary>
        /// Static, so one saved project serves every test and every class that calls Project on the
        /// same server.
        /// </summary>
        private static DataRow _project;
        /// <summary>
        /// The server _project was saved on; a different fixture means fresh databases, so Project
        /// saves the project again there.
        /// </summary>
        private static SqlServerFixture _projectServer;
        /// <summary>
        /// Holds the profile id from before the last UseSeededProfile; a second call before
        /// RestoreProfile overwrites it.
        /// </summary>
        private static int _profileBefore;
        #endregion

        /// <summary>
        /// The SqlServerFixture is the one shared by the SqlServer collection this class joins.
        /// </summary>
        public LineItemJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region the main window's steps
        /// <summary>
        /// A saved project for the line items, created once in each session's databases as the
        /// project screen saves one.
        /// </summary>
        internal static DataRow Project(ProgramSession program)
        {
            // Saves the project on the first call, and again only when the session's server
            // differs from the one the cached row came from.
            if (_project == null || _projectServer != program.Server)
            {
                // The save runs inside the session's Run so the business layer works against that
                // session's databases.
                program.Run(() =>
                {
                    // Loads the seeded profile first, so the velocity units copied from
                    // CommonBL.ActiveProfile below are that profile's.
                    UseSeededProfile();
                    ProjectBL project = new ProjectBL(CommonShared.FormMode.New, CommonShared.LoginUserId, 0, 0, string.Empty);
                    project.ProjectName = "Line Item Quote";
                    // The project screen requires the industry and process of the quote, and
                    // writes every other field of its pages, blank or zero when left empty.
                    project.Industry = 55;
                    project.Process = 62;
                    project.ProjectDate = DateTime.Today;
                    project.InquiryDate = DateTime.Today;
                    project.MaxDesignTemperature = 100;
                    project.MaxDesignPressure = 150;
                    project.CompanyName = (int)CommonShared.CompanyName.JALRIVAN;
                    project.Manufacutringsite = (int)CommonShared.ManufacturingSite.Bramelix;
                    project.PurchasingCorrectionFactor = 1.15m;
                    // The velocity units the project screen takes from the profile.
                    project.LiquidVelocityUOM = CommonBL.ActiveProfile.LiquidVelocityUOM;
                    project.CavitatingVelocityUOM = CommonBL.ActiveProfile.CavitatingVelocityUOM;
                    // The new project's single row. Every column still DBNull that is neither
                    // read-only nor auto-increment is filled by type: a DateTime gets today, a
                    // string "", a bool false, and any other type 0 through Convert.ChangeType (an
                    // int column gets 0, a decimal column 0m).
                    DataRow row = project.BaseDL.GetRow(0);
                    foreach (DataColumn column in row.Table.Columns)
                    {
                        if (row[column] == DBNull.Value && !column.ReadOnly && !column.AutoIncrement)
                        {
                            row[column] = column.DataType == typeof(DateTime) ? (object)DateTime.Today
                                : column.DataType == typeof(string) ? (object)string.Empty
                                : column.DataType == typeof(bool) ? (object)false
                                : Convert.ChangeType(0, column.DataType);
                        }
                    }
                    // Restores the profile only after Save.
                    project.Save();
                    RestoreProfile();
                });
                // Reads the row back from the database, so it carries the ProjectID, ProjectRevNo
                // and ProjectGUID that OpenNewLineItem passes to LineItemBL. When several rows
                // share the name, Rows[0] is the one with the highest ProjectRevNo.
                DataTable rows = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                    CommonShared.ConnectionType.User, new SqlParameter("@Name", "Line Item Quote"));
                // Fails here, rather than at a missing row later, when nothing of that name was
                // found.
                Assert.True(rows.Rows.Count > 0, "The project was not saved.");
                _project = rows.Rows[0];
                // Recorded only after the row is found, so a failed lookup leaves the cache to be
                // filled on the next call.
                _projectServer = program.Server;
            }
            return _project;
        }

        /// <summary>
        /// Opens a new line item of the project in the main window's dock, as Record > New > Line
        /// Item does, and picks the globe valve on its default page.
        /// </summary>
        internal static Lineitems OpenNewLineItem(DataRow project)
        {
            // Paired with the RestoreProfile in Close, so the form is built and worked under the
            // seeded profile.
            UseSeededProfile();
            // The line item's business object is bound to the project by its ID, revision number
            // and GUID.
            Lineitems lineItem = new Lineitems(new LineItemBL(CommonShared.FormMode.New, Convert.ToInt32(project["ProjectID"]), CommonShared.LoginUserId, 0, 0,
                Convert.ToInt32(project["ProjectRevNo"]), Convert.ToString(project["ProjectGUID"]), ""));
            lineItem.Text = "New Line Item";
            // The flag is on only while DockControl runs and off for every later step.
            lineItem.LineItemBL.IsCalledFromCreateNewLineItem = true;
            HostWindow window = CommonAL.MainForm.radDock1.DockControl(lineItem, DockPosition.Right, DockType.Document);
            lineItem.LineItemBL.IsCalledFromCreateNewLineItem = false;
            // The form is shown and its window made visible before the lists are set, so the picks
            // below reach a live form.
            lineItem.Show();
            window.EnsureVisible();
            // Setting SelectedValue raises the list's change handling as a user's pick would; the
            // type is set first, then the series.
            ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveType").SelectedValue = ValveType;
            ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveSeries").SelectedValue = GlobeValve;
            return lineItem;
        }

        /// <summary>
        /// Takes the line item out of the dock without saving it.
        /// </summary>
        internal static void Close(Lineitems lineItem)
        {
            // Searches the dock's document windows for the HostWindow that holds this form, closes
            // the first match and stops there.
            foreach (DockWindow window in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows)
            {
                if (window is HostWindow && ((HostWindow)window).Content == lineItem)
                {
                    window.Close();
                    break;
                }
            }
            // The form is disposed even when no window was found, and the profile from before
            // OpenNewLineItem is put back.
            lineItem.Dispose();
            RestoreProfile();
        }

        /// <summary>
        /// The quote and its line items are worked in admin's seeded profile (its units and
        /// limits), whatever profile another job made active; RestoreProfile puts that one back.
        /// </summary>
        internal static void UseSeededProfile()
        {
            // Saves the active profile id for RestoreProfile.
            _profileBefore = CommonShared.ActiveUserProfileId;
            // The lowest ProfileID of the logged-in user is taken as the seeded profile. With no
            // profile row, MIN gives DBNull and Convert.ToInt32 throws.
            CommonShared.ActiveUserProfileId = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT MIN(ProfileID) FROM UserPreference WHERE UserID = @User",
                CommonShared.ConnectionType.User, new SqlParameter("@User", CommonShared.LoginUserId)));
            // Reloads CommonBL.ActiveProfile for the id just set; setting the id alone leaves the
            // old profile loaded.
            CommonBL.loadActiveProfile();
        }

        internal static void RestoreProfile()
        {
            // Restores the id saved by the last UseSeededProfile and reloads it.
            CommonShared.ActiveUserProfileId = _profileBefore;
            CommonBL.loadActiveProfile();
        }

        /// <summary>
        /// Types one value into the service conditions grid, as the grid's editor hands it on.
        /// </summary>
        internal static void Enter(Lineitems lineItem, int row, int column, object value)
        {
            // The form's service conditions grid, fetched by its field name.
            RadGridView grid = ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions");
            // Writing Value does not raise the grid's CellEndEdit event. The form's handler is
            // therefore called by name below with the same row and column, so it checks and stores
            // the value as it would after typing.
            grid.Rows[row].Cells[column].Value = value;
            ProgramSession.Invoke(lineItem, "rgvServiceConditions_CellEndEdit", grid, new GridViewCellEventArgs(grid.Rows[row], grid.Columns[column], null));
        }

        /// <summary>
        /// Picks a fluid of the library in the fluid list above the grid.
        /// </summary>
        internal static void ChooseFluid(Lineitems lineItem, int fluid)
        {
            // The id is set as SelectedValue, so only a fluid present in the list's data is
            // picked.
            ProgramSession.Field<RadDropDownList>(lineItem, "ddlSinglePhaseFluid").SelectedValue = fluid;
        }

        /// <summary>
        /// Enters the first condition of a liquid service (100 gpm from 100 to 60 psia at 70 F) in
        /// the grid and clicks Calculate.
        /// </summary>
        internal static void CalculateLiquidService(Lineitems lineItem)
        {
            Enter(lineItem, FlowLiquid, FirstCondition, "100");
            Enter(lineItem, P1, FirstCondition, "100");
            Enter(lineItem, P2, FirstCondition, "60");
            Enter(lineItem, Temperature, FirstCondition, "70");
            // Calculate runs through the main form's click handler with a null sender.
            CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Convert.ToString turns a null cell into "", so an unsized or empty cell reads as "".
        /// </summary>
        internal static string Result(Lineitems lineItem, int row, int column)
        {
            return Convert.ToString(ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions").Rows[row].Cells[column].Value);
        }

        /// <summary>
        /// Strips '*' and spaces from both ends, so "*31.1 " reads as 31.1. A '&lt;' is not
        /// stripped, so the caller removes it first. Any other text fails the test and quotes the
        /// cell.
        /// </summary>
        internal static double Number(string text)
        {
            double value;
            Assert.True(double.TryParse(text.Trim('*', ' '), out value), "not a number: '" + text + "'");
            return value;
        }
        #endregion

        #region rows of the service conditions grid (column 2 is the first condition)
        /// <summary>
        /// Indexes into the grid's rows. Column 0 holds the row label (and the radio of some rows),
        /// column 1 the unit, and columns 2 onward the conditions in turn.
        /// </summary>
        internal const int FlowLiquid = 0;
        internal const int FlowGas = 1;
        internal const int P1 = 2;
        internal const int P2 = 3;
        internal const int PressureDrop = 4;
        internal const int Temperature = 6;
        internal const int Cv = 18;
        internal const int PercentOpen = 19;
        internal const int ValveOutletVelocity = 21;
        internal const int MachValveOutlet = 23;
        internal const int Noise = 25;
        internal const int FirstCondition = 2;
        #endregion

        [Fact]
        public void LiquidService_CalculateGivesCvOpeningNoiseAndVelocity()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // Checks that the series pick reached the business layer as the valve
                    // component.
                    Assert.Equal(GlobeValve, lineItem.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Valve));
                    ChooseFluid(lineItem, Water);
                    CalculateLiquidService(lineItem);

                    Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > 0);
                    // InRange includes both bounds, so the next assert separately rules out
                    // exactly 100.
                    Assert.InRange(Number(Result(lineItem, PercentOpen, FirstCondition)), 0.001, 100);
                    Assert.True(Number(Result(lineItem, PercentOpen, FirstCondition)) < 100, "no valve size was picked from the Cv table");
                    // The noise may be shown as an upper bound with a leading '<', which is
                    // removed before parsing.
                    Assert.True(Number(Result(lineItem, Noise, FirstCondition).TrimStart('<')) > 0);
                    Assert.True(Number(Result(lineItem, ValveOutletVelocity, FirstCondition)) > 0);
                    RadGridView cavitation = ProgramSession.Field<RadGridView>(lineItem, "rgvCavitation");
                    // The cavitation grid has no unit column, so the first condition sits one
                    // column to the left (column 1).
                    Assert.NotEqual("", Convert.ToString(cavitation.Rows[0].Cells[FirstCondition - 1].Value));
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void GasService_CalculateGivesCvOpeningNoiseAndVelocity()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Air);
                    // A gas flow goes in row 1, not in the liquid flow row.
                    Enter(lineItem, FlowGas, FirstCondition, "100000");
                    Enter(lineItem, P1, FirstCondition, "100");
                    Enter(lineItem, P2, FirstCondition, "60");
                    Enter(lineItem, Temperature, FirstCondition, "70");

                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > 0);
                    Assert.InRange(Number(Result(lineItem, PercentOpen, FirstCondition)), 0.001, 100);
                    Assert.True(Number(Result(lineItem, Noise, FirstCondition)) > 0);
                    // A gas's outlet velocity is given as a Mach number.
                    Assert.True(Number(Result(lineItem, MachValveOutlet, FirstCondition)) > 0);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void Calculate_WithoutFlowIsRefused()
        {
            DataRow project = Project(_program);
            // The messages Run returns are checked after the form is closed.
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    Enter(lineItem, P1, FirstCondition, "100");
                    Enter(lineItem, P2, FirstCondition, "60");
                    Enter(lineItem, Temperature, FirstCondition, "70");

                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // An empty Cv cell means the condition was not sized.
                    Assert.Equal("", Result(lineItem, Cv, FirstCondition));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Only the wording around the field name is checked, so any field named as empty
            // passes.
            Assert.Contains(messages, m => m.StartsWith("Please ensure ") && m.EndsWith(" is not left empty."));
        }

        [Fact]
        public void WaterAboveItsBoilingPoint_IsRefusedALiquidFlow()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    Enter(lineItem, FlowLiquid, FirstCondition, "100");
                    // Water boils at about 11.5 psia at 200 F, so at 5 psia it is steam and is
                    // sized on a gas flow.
                    Enter(lineItem, P1, FirstCondition, "5");
                    Enter(lineItem, P2, FirstCondition, "2");
                    Enter(lineItem, Temperature, FirstCondition, "200");

                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // A liquid flow was entered but no gas flow, so Calculate refuses and leaves
                    // Cv empty.
                    Assert.Equal("", Result(lineItem, Cv, FirstCondition));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Calculate asks for the gas flow, not the liquid flow that was typed.
            Assert.Contains("Please ensure Gas Flow is not left empty.", messages);
        }

        [Fact]
        public void NewLineItemOfAnEarlierProject_ShowsTheProjectsDate()
        {
            // Set inside Run and checked after it, once the form has been closed.
            DateTime projectDate = DateTime.MinValue, shown = DateTime.MinValue;
            _program.Run(() =>
            {
                // A seeded project, dated before today.
                DataRow project = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                    CommonShared.ConnectionType.User, new SqlParameter("@Name", "Crude Unit Revamp")).Rows[0];
                // Only the date part is compared, against the picker's .Date.
                projectDate = Convert.ToDateTime(project["ProjectDate"]).Date;
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // The picker holds the date of the new line item.
                    shown = ProgramSession.Field<RadDateTimePicker>(lineItem, "DateProject").Value;
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // A project dated before today tells the project's date apart from a default of today.
            Assert.True(projectDate < DateTime.Today);
            Assert.Equal(projectDate, shown.Date);
        }

        [Fact]
        public void AnotherFluidPicked_CalculateSizesTheFlowsTheGridShows()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    CalculateLiquidService(lineItem);
                    // Water's Cv, kept to compare with the glycol's.
                    double water = Number(Result(lineItem, Cv, FirstCondition));

                    // Nothing is typed again: the grid still shows the flow, pressures and temperature.
                    ChooseFluid(lineItem, EthyleneGlycol);
                    // Calculate runs again on the values still in the grid, with the new fluid.
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // The flow cell still holds the "100" entered for water.
                    Assert.Equal("100", Result(lineItem, FlowLiquid, FirstCondition));
                    // The denser glycol needs a larger Cv for the same flow.
                    Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > water);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void DifferentialPressureAboveTheInletPressure_IsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    // The user picks the PD radio of the grid, so the outlet pressure follows
                    // from the inlet pressure and the drop.
                    RadGridView grid = ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions");
                    // The PD row and column 0 are made current before the radio in that cell is
                    // switched on.
                    grid.CurrentRow = grid.Rows[PressureDrop];
                    grid.CurrentColumn = grid.Columns[0];
                    ((RadToggleButtonElement)grid.TableElement.GetCellElement(grid.Rows[PressureDrop], grid.Columns[0]).Children[0]).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    Enter(lineItem, FlowLiquid, FirstCondition, "100");
                    Enter(lineItem, P1, FirstCondition, "100");
                    Enter(lineItem, Temperature, FirstCondition, "70");

                    // A drop of 150 psi from 100 psia would leave -50 psia.
                    Enter(lineItem, PressureDrop, FirstCondition, "150");

                    // The refused drop leaves P2 empty and marks condition 0 as failed in the
                    // business layer.
                    Assert.Equal("", Result(lineItem, P2, FirstCondition));
                    Assert.True(lineItem.LineItemBL.ServiceConditions[0].ServiceCond_Fail);

                    // The refused drop left no outlet pressure, so Calculate asks for it again
                    // and the condition is not sized.
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    // Not sized, since Calculate finds the drop empty.
                    Assert.Equal("", Result(lineItem, Cv, FirstCondition));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Exactly these two messages, in this order: the refusal raised while the drop was
            // entered, then Calculate's request for the drop, not for the outlet pressure.
            Assert.Equal(new[] { "Inlet pressure can not be less than or equal to differential pressure.", "Please ensure Pressure Drop is not left empty." }, messages);
        }

        [Fact]
        public void NegativeQuantity_IsTakenAsOne()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // Taken as a plain Control, since only its Text is used.
                    Control quantity = ProgramSession.Field<Control>(lineItem, "txtQuantity");
                    quantity.Text = "3";
                    // The Leave handler is called with no arguments.
                    ProgramSession.Invoke(lineItem, "txtQuantity_Leave");
                    // The tag info grid holds one row per unit of quantity: 3 gives 3 rows.
                    Assert.Equal(3, ProgramSession.Field<RadGridView>(lineItem, "rgvTagInfo").RowCount);

                    // A pasted negative quantity.
                    quantity.Text = "-2";
                    ProgramSession.Invoke(lineItem, "txtQuantity_Leave");

                    // After Leave, -2 is replaced by "1" and the tag info grid shrinks to one row.
                    Assert.Equal("1", quantity.Text);
                    Assert.Equal(1, ProgramSession.Field<RadGridView>(lineItem, "rgvTagInfo").RowCount);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void ADigitTypedAfterPastedText_IsRefusedInTheQuantity()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    RadTextBox quantity = ProgramSession.Field<RadTextBox>(lineItem, "txtQuantity");
                    // Text pasted into the quantity passes its key check.
                    quantity.Text = "two";
                    // Puts the caret after the text, where the typed '5' would land.
                    quantity.SelectionStart = quantity.Text.Length;
                    KeyPressEventArgs key = new KeyPressEventArgs('5');
                    // The form's KeyPress handler is given the '5' as the user's key press.
                    ProgramSession.Invoke(lineItem, "txtQuantity_KeyPress_1", quantity, key);

                    // Handled set to true means the key is refused and not typed.
                    Assert.True(key.Handled);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void RightClickOnAServiceConditionCell_OpensNoHeaderMenu()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    RadGridView grid = ProgramSession.Field<RadGridView>(lineItem, "rgvServiceConditions");
                    // A data cell element, not a header, with an empty menu for the handler to
                    // fill.
                    ContextMenuOpeningEventArgs menu = new ContextMenuOpeningEventArgs(new GridDataCellElement(), new RadDropDownMenu());
                    ProgramSession.Invoke(lineItem, "rgvServiceConditions_ContextMenuOpening", grid, menu);

                    // The handler left the menu without items for a data cell.
                    Assert.Empty(menu.ContextMenu.Items);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }
    }
}
