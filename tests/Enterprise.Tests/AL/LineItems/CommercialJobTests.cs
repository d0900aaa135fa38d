using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.Common;
using Enterprise.Tests.AL.Documents;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The commercial side of a new line item of the seeded globe valve sized for water: the
    /// main window's Set / Clear Defaults, the percentage discount on the pricing data and the
    /// drawing page that Refresh Drawing fills.
    /// </summary>
    [Collection("SqlServer")]
    public class CommercialJobTests
    {
        #region fields
        /// <summary>The valve's size, rating, trim type and leakage class, and two of their options.</summary>
        private const int ValveSize = 30002;
        private const int Rating = 30059;
        private const int TrimType = 30157;
        private const int LeakageClass = 30080;
        private const int ClassV = 70021;
        private const int FourInchValve = 70004;

        private readonly ProgramSession _program;
        #endregion

        public CommercialJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// A new line item of the globe valve on water, calculated, with its valve page in front.
        /// </summary>
        internal static Lineitems SizedLineItem(DataRow project)
        {
            Lineitems lineItem = OpenNewLineItem(project);
            ChooseFluid(lineItem, Water);
            CalculateLiquidService(lineItem);
            lineItem.rpvComponent.SelectedPage = lineItem.rpvComponent.Pages.First(p => Convert.ToInt32(p.Tag) == GlobeValve);
            return lineItem;
        }

        /// <summary>
        /// Picks an option in an attribute's value cell of the specification grid; the cell stays
        /// in front, its editor open, as the main window's buttons leave it.
        /// </summary>
        private static void Pick(Lineitems lineItem, int attribute, int option)
        {
            RadGridView specs = lineItem.rgvSpecSet;
            specs.CurrentRow = specs.Rows.First(r => ((Spec)r.DataBoundItem).AttribId == attribute);
            specs.CurrentColumn = specs.Columns["colAttValue"];
            specs.BeginEdit();
            ((RadDropDownListEditor)specs.ActiveEditor).EditorElement.SelectedValue = option;
        }

        private static int Value(Lineitems lineItem, int attribute)
        {
            return lineItem.LineItemBL.SpecSet.Cast<Spec>().First(s => s.ProductId == GlobeValve && s.AttribId == attribute).ValueId;
        }

        private static string Text(Lineitems lineItem, string control)
        {
            return ProgramSession.Field<Control>(lineItem, control).Text;
        }

        /// <summary>Types a discount into the pricing data and leaves the box.</summary>
        private static void Discount(Lineitems lineItem, string percent)
        {
            ProgramSession.Field<Control>(lineItem, "txtDiscount").Text = percent;
            ProgramSession.Invoke(lineItem, "txtDiscount_Leave");
        }

        /// <summary>The drawing page's dimension in inches under the given heading.</summary>
        private static string Dimension(Lineitems lineItem, string heading)
        {
            RadGridView dimensions = ProgramSession.Field<RadGridView>(lineItem, "rgvDimension");
            int column = dimensions.Rows[0].Cells.Select(c => Convert.ToString(c.Value)).ToList().IndexOf(heading);
            return Convert.ToString(dimensions.Rows[1].Cells[column].Value);
        }

        /// <summary>
        /// Types an adder into a new row of an adder grid: first its name, then its price in the
        /// given column, as the grid hands each cell on.
        /// </summary>
        private static void EnterAdder(Lineitems lineItem, string grid, string name, string priceColumn, decimal price)
        {
            GridViewRowInfo row = ProgramSession.Field<RadGridView>(lineItem, grid).Rows.Add();
            row.Cells["Adder"].Value = name;
            row.Cells[priceColumn].Value = price;
        }

        /// <summary>The numbers that link the line item's adders to their grid rows.</summary>
        private static List<int> ScreenSeqs(Lineitems lineItem)
        {
            return lineItem.LineItemBL.LineItemAdderPricings.Select(a => a.AdderPricingScrSeq).ToList();
        }
        #endregion

        [Fact]
        public void ClearDefaults_ClearsTheDefaultedValuesAndKeepsThePickedOne()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = SizedLineItem(project);
                try
                {
                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
                    Assert.NotEqual(0, Value(lineItem, Rating));
                    Assert.NotEqual(0, Value(lineItem, TrimType));
                    Pick(lineItem, LeakageClass, ClassV);

                    CommonAL.MainForm.radButtonClearDefault_Click(null, EventArgs.Empty);

                    Assert.Equal(0, Value(lineItem, Rating));
                    Assert.Equal(0, Value(lineItem, TrimType));
                    Assert.Equal(ClassV, Value(lineItem, LeakageClass));
                    // The size that Calculate chose is no default.
                    Assert.NotEqual(0, Value(lineItem, ValveSize));

                    // Set Defaults All fills them again, the value cell still in front.
                    CommonAL.MainForm.radButtonSetDefaultAll_Click(null, EventArgs.Empty);
                    Assert.NotEqual(0, Value(lineItem, Rating));
                    Assert.Equal(ClassV, Value(lineItem, LeakageClass));
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void PercentageDiscount_LowersTheNetPriceAndHundredIsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = SizedLineItem(project);
                try
                {
                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");
                    double price = Number(Text(lineItem, "txtTotalPrice"));
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlDiscountType").SelectedValue = CommonShared.DiscountTypes.PERCENTAGE;
                    Assert.NotEqual("", Text(lineItem, "radddlDisAppOn"));

                    Discount(lineItem, "10");
                    Assert.Equal(price * 0.9, Number(Text(lineItem, "txtTotalPrice")), 2);
                    Assert.Equal(price * 0.9, Number(Text(lineItem, "radtxtboxTotalNetPrice")), 2);

                    Discount(lineItem, "100");
                    Assert.Equal("", Text(lineItem, "txtDiscount"));
                    Assert.Equal(price, Number(Text(lineItem, "txtTotalPrice")), 2);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Equal(new[] { "Discount percentage can not be 100." }, messages);
        }

        [Fact]
        public void AdderPrice_IsCountedOnceInTheAdderTotal()
        {
            List<string> messages = Priced(Project(_program), lineItem =>
            {
                Assert.Equal("3900", Text(lineItem, "txtTotalPrice"));

                EnterAdder(lineItem, "rgvLineItemAdderPricing", "Tag plate", "CNPrice", 200m);

                Assert.Equal(200, Number(Text(lineItem, "radtxtboxotherAdderTotal")));
                Assert.Equal(4100, Number(Text(lineItem, "radtxtboxTotalUnitPrice")));
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void AdderPriceChanged_ReplacesItsEntryUnderTheSameNumber()
        {
            Priced(Project(_program), lineItem =>
            {
                EnterAdder(lineItem, "rgvLineItemAdderPricing", "Tag plate", "CNPrice", 200m);
                List<int> numbers = ScreenSeqs(lineItem);

                ProgramSession.Field<RadGridView>(lineItem, "rgvLineItemAdderPricing").Rows[0].Cells["CNPrice"].Value = 250m;

                Assert.Equal(numbers, ScreenSeqs(lineItem));
                Assert.Equal("250", lineItem.LineItemBL.LineItemAdderPricings[0].AdderCNPrice);
            });
        }

        [Fact]
        public void AdderNamedTwice_IsPricedOnce()
        {
            Priced(Project(_program), lineItem =>
            {
                // An adder of the costing page named, then renamed before its price is typed.
                GridViewRowInfo costingAdder = ProgramSession.Field<RadGridView>(lineItem, "rgvLineItemAdderCosting").Rows.Add();
                costingAdder.Cells["Adder"].Value = "Tag";
                costingAdder.Cells["Adder"].Value = "Tag plate";

                EnterAdder(lineItem, "rgvLineItemAdderPricing", "Paint", "CNPrice", 200m);

                Assert.Equal(new[] { "Paint" }, lineItem.LineItemBL.LineItemAdderPricings.Select(a => a.Adder));
            });
        }

        [Fact]
        public void AddersEnteredAfterAnEdit_EachGetTheirOwnNumber()
        {
            List<string> messages = Priced(Project(_program), lineItem =>
            {
                RadGridView costing = ProgramSession.Field<RadGridView>(lineItem, "rgvLineItemAdderCosting");
                EnterAdder(lineItem, "rgvLineItemAdderCosting", "Tag plate", "NetPrice", 100m);
                EnterAdder(lineItem, "rgvLineItemAdderCosting", "Paint", "NetPrice", 50m);
                Assert.Equal(new[] { 1, 2 }, ScreenSeqs(lineItem));

                // The first adder's price edited, then an adder entered on the pricing page.
                costing.Rows.First(r => Convert.ToString(r.Cells["Adder"].Value) == "Tag plate").Cells["NetPrice"].Value = 120m;
                EnterAdder(lineItem, "rgvLineItemAdderPricing", "Gasket set", "CNPrice", 40m);
                Assert.Equal(3, ScreenSeqs(lineItem).Distinct().Count());

                // The second adder's price edited, then an adder entered on the costing page.
                costing.Rows.First(r => Convert.ToString(r.Cells["Adder"].Value) == "Paint").Cells["NetPrice"].Value = 60m;
                EnterAdder(lineItem, "rgvLineItemAdderCosting", "Test report", "NetPrice", 30m);

                Assert.Equal(4, ScreenSeqs(lineItem).Distinct().Count());
                Assert.Equal(4, lineItem.LineItemBL.LineItemAdderPricings.Count);
            });

            Assert.Empty(messages);
        }

        /// <summary>
        /// Runs step on a sized line item with its defaults set and its price calculated, then
        /// closes the line item; returns the messages shown.
        /// </summary>
        private List<string> Priced(DataRow project, Action<Lineitems> step)
        {
            return _program.Run(() =>
            {
                Lineitems lineItem = SizedLineItem(project);
                try
                {
                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");
                    step(lineItem);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void RefreshDrawing_ShowsTheFigureAndDimensionsOfTheValveSize()
        {
            ProgramFolder.Prepare();
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = SizedLineItem(project);
                try
                {
                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);

                    // The sized 3 in valve, then the 4 in picked: each size its own figure,
                    // dimensions and price.
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnRefreshDrawing_Click");
                    Assert.Equal("GV_3.png", lineItem.LineItemBL.FigureNum);
                    Assert.NotNull(lineItem.pictureBoxDrawing.Image);
                    Assert.Equal("11.75", Dimension(lineItem, "A"));
                    Assert.Equal("3900", Text(lineItem, "txtTotalPrice"));

                    Pick(lineItem, ValveSize, FourInchValve);
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnRefreshDrawing_Click");
                    Assert.Equal("GV_4.png", lineItem.LineItemBL.FigureNum);
                    Assert.Equal("13.88", Dimension(lineItem, "A"));
                    Assert.Equal("5200", Text(lineItem, "txtTotalPrice"));
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

    }
}
