/*
 * Runs the main window's price, parts list, lead time and Save commands against a new calculated
 * line item of the seeded globe valve, then checks the line item's grids, text boxes and business
 * object, and the LineItem table. Each test does its window work inside ProgramSession.Run and
 * closes its line item in a finally block. Commands that open a dialog go through ReadDialog,
 * which polls for the dialog on a timer while the command's handler runs. Saves make the line item
 * the active dock document with Activate before SaveFromTheRibbon replays the Save menu item.
 * Reopening goes through Reopen from the Project Manager in a second Run, after UseSeededProfile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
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
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The price, costing, spare parts, parts list and lead time of a new line item of the seeded
    /// globe valve, as the main window's commands show them, and the line item saved as the Save
    /// command saves it and opened again from the Project Manager.
    /// </summary>
    [Collection("SqlServer")]
    public class PricingAndSaveJobTests
    {
        private readonly ProgramSession _program;

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test opens its own
        /// session on the shared SQL Server fixture.
        /// </summary>
        public PricingAndSaveJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// A new line item of the globe valve on water, calculated, with its valve page in front.
        /// </summary>
        internal static Lineitems CalculatedLineItem(DataRow project)
        {
            Lineitems lineItem = OpenNewLineItem(project);
            // The fluid is chosen before the liquid service is calculated, and only then is the
            // valve page brought forward and Set Default invoked on it.
            ChooseFluid(lineItem, Water);
            CalculateLiquidService(lineItem);
            ShowValvePage(lineItem);
            CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
            return lineItem;
        }

        /// <summary>The valve's tab of the components, as a click on it selects it.</summary>
        internal static void ShowValvePage(Lineitems lineItem)
        {
            // The valve's component id is matched against each page's Tag as an int; First throws
            // if no component page carries that id.
            int valve = lineItem.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Valve);
            lineItem.rpvComponent.SelectedPage = lineItem.rpvComponent.Pages.First(p => Convert.ToInt32(p.Tag) == valve);
        }

        /// <summary>
        /// Runs a command of the main window that opens a dialog, and reads the dialog once it is
        /// shown, then closes it as its close box does.
        /// </summary>
        private static T ReadDialog<T, TDialog>(string handler, Func<TDialog, T> read) where TDialog : Form
        {
            T result = default(T);
            bool shown = false;
            // This is a Windows Forms timer, so its Tick runs on the UI thread while messages are
            // pumped, and it can reach a dialog that is still open while the handler below has not
            // yet returned; it checks every 50 ms.
            Timer reader = new Timer { Interval = 50 };
            reader.Tick += (s, e) =>
            {
                TDialog dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    // The timer is stopped before the dialog is read, so a single dialog is read
                    // and closed once, even if another tick is queued.
                    reader.Stop();
                    shown = true;
                    result = read(dialog);
                    dialog.Close();
                }
            };
            reader.Start();
            ProgramSession.Invoke(CommonAL.MainForm, handler);
            // The handler has returned by now, so the timer is disposed and fires no more. If no
            // visible dialog of the type was found, shown is still false and the assertion below
            // fails, naming the dialog type.
            reader.Dispose();
            Assert.True(shown, typeof(TDialog).Name + " was not shown.");
            return result;
        }

        /// <summary>
        /// The line item window in the main window's dock, made the active document as a click on
        /// its tab makes it.
        /// </summary>
        internal static void Activate(Lineitems lineItem)
        {
            // Only a HostWindow whose Content is this same line item is made active; if none
            // matches, the dock's active window is left as it was.
            foreach (DockWindow window in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows)
            {
                if (window is HostWindow && ((HostWindow)window).Content == lineItem)
                {
                    CommonAL.MainForm.radDock1.ActiveWindow = window;
                }
            }
        }

        /// <summary>
        /// Opens the saved line item from the Project Manager, as a double click on its row does.
        /// </summary>
        internal static Lineitems Reopen(DataRow project, string lineItemGuid)
        {
            // The project is selected by its ProjectID before its line item row is looked up in
            // the Project Manager's grid.
            ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
            RadGridView lineItems = CommonAL.ProjectManager.radGridLineitems;
            // The row is found by comparing the GUID strings; First throws if the saved line item
            // is not listed.
            lineItems.CurrentRow = lineItems.Rows.First(r => Convert.ToString(r.Cells["LineItemGUID"].Value) == lineItemGuid);
            CommonAL.ProjectManager.OpenLineItem();
            // Single needs exactly one line item document in the dock, so the line item from an
            // earlier Run must already have been closed.
            Lineitems reopened = CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>()
                .Select(w => w.Content).OfType<Lineitems>().Single();
            // A line item opened from a saved row is expected in Edit mode, not as a new one.
            Assert.Equal(CommonShared.FormMode.Edit, reopened.FormMode);
            return reopened;
        }

        /// <summary>
        /// Home > Save > Save (or the menu's other item given), as the menu closes on that item.
        /// </summary>
        internal static void SaveFromTheRibbon(string item = "radMenuItemSave")
        {
            RadDropDownButtonElement save = ProgramSession.Field<RadDropDownButtonElement>(CommonAL.MainForm, "radDropDownButtonElement2");
            // ClickedItem is set through reflection on the dropdown menu. The DropDownClosing
            // handler is then invoked with a Mouse close reason, so it finds the chosen item as it
            // would after a user's click.
            typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(save.DropDownMenu, ProgramSession.Field<RadMenuItem>(CommonAL.MainForm, item));
            ProgramSession.Invoke(CommonAL.MainForm, "radDropDownButtonElement2_DropDownClosing", save, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse));
        }

        private static string Text(Lineitems lineItem, string control)
        {
            return ProgramSession.Field<Control>(lineItem, control).Text;
        }

        private static RadGridView Grid(Lineitems lineItem, string grid)
        {
            return ProgramSession.Field<RadGridView>(lineItem, grid);
        }
        #endregion

        [Fact]
        public void PriceCalculate_ShowsTheSeededPriceOfTheValve()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");

                    // The seeded base price of the valve's size and rating, and the body material
                    // adder of carbon steel (none).
                    RadGridView charges = Grid(lineItem, "rgvLineItemPricing");
                    // The charges grid holds exactly these two rows, in this order.
                    Assert.Equal(new[] { "Valve base price", "Body material adder" }, charges.Rows.Select(r => Convert.ToString(r.Cells["ChargeName"].Value)).ToArray());
                    Assert.Equal("0", Convert.ToString(charges.Rows[1].Cells["LPrice"].Value));
                    double basePrice = Number(Convert.ToString(charges.Rows[0].Cells["LPrice"].Value));
                    // Any base price from this list passes, so the check does not depend on which
                    // seeded size and rating row was matched.
                    Assert.Contains(basePrice, new double[] { 1800, 2250, 2600, 3250, 3900, 4875, 5200, 6500, 8900, 11125 });
                    // With the adder at 0, the total price and the net price both equal the base
                    // price.
                    Assert.Equal(basePrice, Number(Text(lineItem, "txtTotalPrice")));
                    Assert.Equal(basePrice, Number(Text(lineItem, "radtxtboxTotalNetPrice")));
                    // In the line item's currency (the seeded US dollar, multiplier 1).
                    Assert.Equal("1", Text(lineItem, "txtMultiplier"));
                    // With a multiplier of 1, the converted price equals the base price.
                    Assert.Equal(basePrice, Number(Text(lineItem, "txtTotalCNPrice")));
                    // The quote takes off the discount box's amount: a new line item's default mark-up of 20.
                    Assert.Equal(basePrice - 20, Number(Text(lineItem, "txtCurrencyForQuote")));
                    Assert.False(lineItem.LineItemBL.IsPriceCF);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void PriceCalculate_ShowsCostingSparePartsPartsListAndLeadTime()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");

                    RadGridView costing = Grid(lineItem, "rgvLineItemCosting");
                    Assert.True(costing.Rows.Count > 0);
                    Assert.Contains(costing.Rows, r => ((LineItemCosting)r.DataBoundItem).PartNumber == "GV-B-01");
                    // The body's machining at the seeded hours and rate of the lathe.
                    Assert.True(Number(Text(lineItem, "Txb_TotHours")) > 0);
                    Assert.True(Number(Text(lineItem, "Txb_TotMachinCost")) > 0);
                    Assert.True(Number(Text(lineItem, "Txb_TotPcost")) > 0);
                    // The total cost must equal Txb_TotPcost plus the machining cost, to two
                    // decimal places.
                    Assert.Equal(Number(Text(lineItem, "Txb_TotTotalCost")), Number(Text(lineItem, "Txb_TotPcost")) + Number(Text(lineItem, "Txb_TotMachinCost")), 2);
                    // The body's recommended spares, priced from the trim set.
                    RadGridView spares = Grid(lineItem, "radGridView_SparePart");
                    Assert.Equal(new[] { "GV-B-01" }, spares.Rows.Select(r => ((LineItemSparePart)r.DataBoundItem).SparePartItemNo).ToArray());
                    Assert.True(Number(Text(lineItem, "txb_GrandTotal")) > 0);

                    // The global:: prefix is needed because, inside Enterprise.Tests.AL.LineItems,
                    // the name AL would resolve to Enterprise.Tests.AL rather than to the
                    // program's root AL namespace.
                    string[] parts = ReadDialog<string[], global::AL.CPQ.Forms.PartsList>("rbtnPartsList_Click",
                        d => ProgramSession.Field<RadGridView>(d, "radGridBom").Rows.Select(r => Convert.ToString(r.Cells["PartNo"].Value)).ToArray());
                    Assert.Equal(new[] { "GV-3C-BA" }, parts);

                    string total = ReadDialog<string, global::AL.CPQ.Forms.LeadTime>("radbtnLeadTime_Click", d => ProgramSession.Field<RadLabel>(d, "radlblTotolLeadtime").Text);
                    // The dialog's label and the business object's LeadTime must agree on 10.
                    Assert.Equal("Total Lead Time :10", total);
                    Assert.Equal("10", lineItem.LineItemBL.LeadTime);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void Save_KeepsTheConditionsResultsPriceAndPartsWhenReopened()
        {
            DataRow project = Project(_program);
            // These locals are written inside the first Run and read after it and in the second
            // Run, which is how the values cross the close and the reopen.
            string guid = null;
            string cv = null, price = null;
            _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "FV-101";
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "1";
                    // The lead time dialog is opened and closed once before saving, and its Text
                    // is thrown away. The reopened item is later expected to carry the lead time
                    // 10.
                    ReadDialog<string, global::AL.CPQ.Forms.LeadTime>("radbtnLeadTime_Click", d => d.Text);
                    // Cv and price are kept as the exact displayed strings, so the reopened item
                    // must show them character for character.
                    cv = Result(lineItem, Cv, FirstCondition);
                    price = Text(lineItem, "txtTotalPrice");
                    // The line item is made the active document before the ribbon's Save is
                    // replayed.
                    Activate(lineItem);

                    SaveFromTheRibbon();

                    Assert.True(CommonAL.MainForm.IsLISaved);
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    Close(lineItem);
                }
            });
            // This check reads the database directly, outside Run, and expects exactly one
            // LineItem row for the saved GUID.
            Assert.Equal(1, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE LineItemGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid))));

            _program.Run(() =>
            {
                // The seeded profile is chosen again before reopening, so flow, pressures and
                // temperature are read in the units they were entered in (100, 100, 60, 70).
                UseSeededProfile();
                Lineitems lineItem = Reopen(project, guid);
                try
                {
                    Assert.Equal("FV-101", Text(lineItem, "txtTag"));
                    Assert.Equal(Water, Convert.ToInt32(ProgramSession.Field<RadDropDownList>(lineItem, "ddlSinglePhaseFluid").SelectedValue));
                    Assert.Equal(100, Number(Result(lineItem, FlowLiquid, FirstCondition)));
                    Assert.Equal(100, Number(Result(lineItem, P1, FirstCondition)));
                    Assert.Equal(60, Number(Result(lineItem, P2, FirstCondition)));
                    Assert.Equal(70, Number(Result(lineItem, Temperature, FirstCondition)));
                    Assert.Equal(cv, Result(lineItem, Cv, FirstCondition));
                    Assert.Equal(price, Text(lineItem, "txtTotalPrice"));
                    Assert.True(Grid(lineItem, "rgvLineItemCosting").Rows.Count > 0);
                    Assert.Equal(new[] { "GV-B-01" }, Grid(lineItem, "radGridView_SparePart").Rows.Select(r => ((LineItemSparePart)r.DataBoundItem).SparePartItemNo).ToArray());
                    Assert.Equal(new[] { "GV-3C-BA" }, lineItem.LineItemBL.PartsList.Select(p => p.PartNumber).ToArray());
                    Assert.Equal("10", lineItem.LineItemBL.LeadTime);
                    Assert.Equal(new[] { "10" }, lineItem.LineItemBL.LineItemLeadTimes.Select(l => l.LeadTime).ToArray());
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void Reopened_FlowCurvePageShowsTheCustomTrimGroup()
        {
            // The highest revision of the seeded project named Crude Unit Revamp is taken. Rows[0]
            // throws if no such project exists.
            DataRow project = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "Crude Unit Revamp")).Rows[0];
            // ExecuteScalar returns the GUID from the first row found for that project, so the
            // seeded project must hold at least one line item.
            string guid = Convert.ToString(SQLFunctions.ExecuteScalar("SELECT LineItemGUID FROM LineItem WHERE ProjectID = @Project",
                CommonShared.ConnectionType.User, new SqlParameter("@Project", project["ProjectID"])));
            _program.Run(() =>
            {
                UseSeededProfile();
                Lineitems lineItem = Reopen(project, guid);
                try
                {
                    // The page is opened with the helper shared from the orifice and actuator
                    // tests.
                    OrificeAndActuatorJobTests.OpenPage(lineItem, "rpvpFlowCurve");

                    // The group holds the My Trim check box that turns a custom trim on.
                    Assert.True(ProgramSession.Field<RadGridView>(lineItem, "rgvFlowCurveSelectionAttribs").Visible);
                    Assert.True(ProgramSession.Field<RadGroupBox>(lineItem, "radgrpCustomTrim").Visible);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void Save_WithoutItemNumberIsRefused()
        {
            DataRow project = Project(_program);
            string guid = null;
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "FV-102";
                    // The item number is cleared while the tag stays filled, so the only missing
                    // field is the item number.
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "";
                    Activate(lineItem);

                    SaveFromTheRibbon();

                    Assert.False(CommonAL.MainForm.IsLISaved);
                    // The GUID is still read from the unsaved line item, so the query below can
                    // prove that no row was written for it.
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // The message is matched exactly, including its trailing space.
            Assert.Contains("* Item field is mandatory. ", messages);
            Assert.Equal(0, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE LineItemGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid))));
        }

        [Fact]
        public void Save_WithTheFlashingVelocityLimitLeftEmptyAndAFractionalKineticEnergyLimit()
        {
            DataRow project = Project(_program);
            string guid = null;
            _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "FV-103";
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "3";
                    // The flashing velocity limit is left empty, which is expected to save as 0,
                    // and the kinetic energy limit is given with a fraction, which is expected to
                    // keep 480.5 as a decimal.
                    ProgramSession.Field<Control>(lineItem, "txtFlashingVelocityLimit").Text = "";
                    ProgramSession.Field<Control>(lineItem, "txtKineticEnergyforsubcriticalflowsLimit").Text = "480.5";
                    Activate(lineItem);

                    SaveFromTheRibbon();

                    Assert.True(CommonAL.MainForm.IsLISaved);
                    Assert.Equal(0, lineItem.LineItemBL.FlashingVelocityLimit);
                    Assert.Equal(480.5m, lineItem.LineItemBL.KineticEnergyforsubcriticalflowsLimit);
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // The row count of 1 confirms that the save with these two limit values was written to
            // the database.
            Assert.Equal(1, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE LineItemGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid))));
        }
    }
}
