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
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;
using static Enterprise.Tests.AL.LineItems.OrificeAndActuatorJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// A two-phase service, a service of several conditions with an orifice plate, and a Cv typed
    /// under the Other entry of a plate's Cv list, on a new line item of the seeded globe valve.
    /// </summary>
    [Collection("SqlServer")]
    public class TwoPhaseAndOrificeJobTests
    {
        #region fields
        /// <summary>Rows of the service conditions grid: the gas's molecular weight, the viscosity.</summary>
        private const int MolecularWeight = 9;
        private const int Viscosity = 10;

        /// <summary>One plate on the orifice page (the string id of "1"), a 4 in plate size.</summary>
        private const int OnePlate = 31021;
        private const int FourInchPlate = 10012;

        /// <summary>Rows of the orifice details grid; its column 2 is plate 1 of the first condition.</summary>
        private const int OrificeDeltaP = 2;
        private const int OrificeDensity = 4;
        private const int PlateColumn = 2;

        /// <summary>The window messages of a key typed: key down, its character, key up.</summary>
        private const int KeyDown = 0x100;
        private const int Character = 0x102;
        private const int KeyUp = 0x101;

        private readonly ProgramSession _program;
        #endregion

        public TwoPhaseAndOrificeJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// Marks the text of a list's edit box and types the keys over it, each arriving at the box
        /// as a user's key does: key down, the character, key up.
        /// </summary>
        private static void TypeKeys(RadDropDownList list, string keys)
        {
            ComboBox box = list.Controls.OfType<ComboBox>().Single();
            MethodInfo windowProcedure = typeof(ComboBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            box.SelectAll();
            foreach (char key in keys)
            {
                foreach (int message in new[] { KeyDown, Character, KeyUp })
                {
                    int code = message == Character ? key : char.ToUpperInvariant(key);
                    windowProcedure.Invoke(box, new object[] { Message.Create(box.Handle, message, (IntPtr)code, IntPtr.Zero) });
                }
            }
        }
        #endregion

        [Fact]
        public void TwoPhase_WaterAndAirAreSizedTogether()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ProgramSession.Field<RadCheckBox>(lineItem, "chkTwoPhase").Checked = true;
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlLiquidFluid").SelectedValue = Water;
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlGasFluid").SelectedValue = Air;
                    Assert.True(lineItem.LineItemBL.FluidDataTwoPhase);
                    Enter(lineItem, FlowLiquid, FirstCondition, "220");
                    Enter(lineItem, P1, FirstCondition, "145");
                    Enter(lineItem, P2, FirstCondition, "87");
                    Enter(lineItem, Temperature, FirstCondition, "68");
                    // The air's properties are worked out for the condition.
                    Assert.InRange(Number(Result(lineItem, MolecularWeight, FirstCondition)), 28.9, 29);

                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    Assert.Equal("", Result(lineItem, Cv, FirstCondition));
                    Enter(lineItem, FlowGas, FirstCondition, "100000");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // 110,000 lb/h of liquid and 7,650 lb/h of air at 145 psia (1.35 ft3/lb)
                    // across 58 psi: Cv = (W + Q) / 63.3 * root((xq v / Y^2 + xw vL) / dP) = 93.
                    Assert.Equal(93, Number(Result(lineItem, Cv, FirstCondition)), 0);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // Calculate refuses a two-phase condition without its gas flow.
            Assert.Equal(new[] { "Please ensure Gas Flow is not left empty." }, messages);
        }

        [Fact]
        public void OrificePlate_ThreeNamedConditionsAreCalculated()
        {
            DataRow project = Project(_program);
            string[] headings = { "First", "Second", "Third" };
            string[] names = { "Max", "Norm", "Min" };
            string[] flows = { "220", "110", "300" };
            string[] outlets = { "87", "87", "100" };
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    for (int i = 0; i < flows.Length; i++)
                    {
                        // Each condition is named by its heading box above the grid.
                        ProgramSession.Field<RadTextBoxControl>(lineItem, "txt" + headings[i] + "Heading").Text = names[i];
                        ProgramSession.Invoke(lineItem, "txt" + headings[i] + "Heading_Leave", null, EventArgs.Empty);
                        Enter(lineItem, FlowLiquid, FirstCondition + i, flows[i]);
                        Enter(lineItem, P1, FirstCondition + i, "145");
                        Enter(lineItem, P2, FirstCondition + i, outlets[i]);
                        Enter(lineItem, Temperature, FirstCondition + i, "68");
                        // The user gives each case's viscosity.
                        Enter(lineItem, Viscosity, FirstCondition + i, "1");
                    }
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    RadPageView pages = ProgramSession.Field<RadPageView>(lineItem, "rpvLineItem");
                    pages.SelectedPage = ProgramSession.Field<RadPageViewPage>(lineItem, "rpvpOrifice");
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlNoOfPlates").SelectedValue = OnePlate;
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Size").SelectedValue = FourInchPlate;
                    RadDropDownList plateCv = ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Cv");
                    plateCv.SelectedIndex = plateCv.Items.IndexOf("40");

                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");

                    // Each condition has its column under its name; the plate takes dP = Gf (Q / 40)^2
                    // psi of each flow (32.33, 8.08 and 60.12 psi with the fluid library's 1069 kg/m3).
                    RadGridView plates = ProgramSession.Field<RadGridView>(lineItem, "rgvOrificeDetails");
                    for (int i = 0; i < flows.Length; i++)
                    {
                        Assert.Equal("Plate-1-" + names[i], plates.Columns[PlateColumn + i].Name);
                        double gf = Number(Convert.ToString(plates.Rows[OrificeDensity].Cells[PlateColumn + i].Value)) / 1000;
                        Assert.Equal(gf * Math.Pow(Number(flows[i]) / 40, 2), Number(Convert.ToString(plates.Rows[OrificeDeltaP].Cells[PlateColumn + i].Value)), 0.01);
                    }
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void OrificePlate_CvTypedUnderOtherSizesThePlate()
        {
            DataRow project = Project(_program);
            string guid = null;
            double deltaP = 0;
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpOrifice");
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlNoOfPlates").SelectedValue = OnePlate;
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Size").SelectedValue = FourInchPlate;
                    RadDropDownList plateCv = ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Cv");
                    plateCv.SelectedIndex = plateCv.Items.IndexOf("Other");

                    // Other with no Cv typed is refused.
                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");
                    Assert.Equal(0, lineItem.LineItemBL.IsOrificePlateAccepted);

                    // Typed over the selected "Other": an eighth digit and a letter are refused.
                    TypeKeys(plateCv, "12345678a");
                    Assert.Equal("1234567", plateCv.Text);
                    TypeKeys(plateCv, "35");
                    Assert.Equal("35", plateCv.Text);
                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");

                    // 100 gpm through the typed Cv of 35: dP = Gf (100 / 35)^2 psi.
                    RadGridView plates = ProgramSession.Field<RadGridView>(lineItem, "rgvOrificeDetails");
                    double gf = Number(Convert.ToString(plates.Rows[OrificeDensity].Cells[PlateColumn].Value)) / 1000;
                    deltaP = Number(Convert.ToString(plates.Rows[OrificeDeltaP].Cells[PlateColumn].Value));
                    Assert.Equal(gf * Math.Pow(100 / 35.0, 2), deltaP, 2);
                    Assert.Equal(35, lineItem.LineItemBL.Orifice_Plate1CvValue);

                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "1";
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    Assert.True(CommonAL.MainForm.IsLISaved);
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Equal(new[] { "Please enter Valid Cv for Plate 1." }, messages);

            // Reopened, the typed Cv stands under Other in the editable box and sizes the plate again.
            _program.Run(() =>
            {
                UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    OpenPage(lineItem, "rpvpOrifice");
                    RadDropDownList plateCv = ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Cv");
                    Assert.Equal("Other", plateCv.SelectedItem?.Text);
                    Assert.Equal(RadDropDownStyle.DropDown, plateCv.DropDownStyle);
                    Assert.Equal("35", plateCv.Text);
                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");
                    RadGridView plates = ProgramSession.Field<RadGridView>(lineItem, "rgvOrificeDetails");
                    Assert.Equal(deltaP, Number(Convert.ToString(plates.Rows[OrificeDeltaP].Cells[PlateColumn].Value)), 3);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }
    }
}
