using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BL.Common;
using BL.CPQ;
using Shared;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The orifice plate and actuator pages of a new line item on the seeded globe valve, worked
    /// as a user works them once the valve is calculated.
    /// </summary>
    [Collection("SqlServer")]
    public class OrificeAndActuatorJobTests
    {
        #region fields
        /// <summary>One plate on the orifice page (the string id of "1"), a 4 in plate size.</summary>
        private const int OnePlate = 31021;
        private const int FourInchPlate = 10012;

        /// <summary>The 4 in size of the seeded valve.</summary>
        private const int FourInchValve = 70004;

        /// <summary>The seeded linear actuator family and its spring-diaphragm actuator.</summary>
        private const int LinearActuator = 40018;
        internal const int SpringDiaphragmActuator = 60002;

        /// <summary>The seeded double-acting rack-and-pinion actuator and its 500 lbf.in required torque.</summary>
        internal const int DoubleActingActuator = 60003;
        internal const int RequiredTorque500 = 70602;

        /// <summary>Rows of the orifice details grid (column 2 is plate 1 of the first condition).</summary>
        private const int OrificeP1 = 0;
        private const int OrificeP2 = 1;
        private const int OrificeDeltaP = 2;
        private const int OrificeDensity = 4;
        private const int OrificeFlowCondition = 19;
        private const int PlateColumn = 2;

        private readonly ProgramSession _program;
        #endregion

        public OrificeAndActuatorJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// Picks a value of one attribute in the spec grid's value dropdown, as a user picks the
        /// valve size: the cell's editor opens, its selection changes and the edit ends.
        /// </summary>
        internal static void ChooseSpec(Lineitems lineItem, int product, int attribute, int value)
        {
            RadPageView components = ProgramSession.Field<RadPageView>(lineItem, "rpvComponent");
            components.SelectedPage = components.Pages.First(p => Convert.ToString(p.Tag) == Convert.ToString(product));
            RadGridView specs = ProgramSession.Field<RadGridView>(lineItem, "rgvSpecSet");
            specs.CurrentRow = specs.Rows.First(r => r.DataBoundItem is Spec && ((Spec)r.DataBoundItem).AttribId == attribute);
            specs.CurrentColumn = specs.Columns["colAttValue"];
            specs.BeginEdit();
            Assert.True(specs.ActiveEditor is RadDropDownListEditor, "The value cell did not open.");
            ((RadDropDownListEditor)specs.ActiveEditor).EditorElement.SelectedValue = value;
            specs.EndEdit();
            Assert.Equal(value, ((Spec)specs.CurrentRow.DataBoundItem).ValueId);
        }

        /// <summary>
        /// Water, 100 flow from 100 to 60 at 70 in the seeded profile's units, calculated, and the
        /// 4 in valve size picked for the Cv found.
        /// </summary>
        internal static void CalculateWaterService(Lineitems lineItem)
        {
            ChooseFluid(lineItem, Water);
            CalculateLiquidService(lineItem);
            ChooseSpec(lineItem, GlobeValve, (int)CommonShared.Attributes.ValveSize, FourInchValve);
        }

        /// <summary>
        /// Adds a seeded actuator series (the spring-diaphragm one unless told) to the line item
        /// from the actuator lists of the default page, as the valve is added.
        /// </summary>
        internal static void AddActuator(Lineitems lineItem, int series = SpringDiaphragmActuator)
        {
            ProgramSession.Field<RadDropDownList>(lineItem, "ddlCActuatorType").SelectedValue = LinearActuator;
            ProgramSession.Field<RadDropDownList>(lineItem, "ddlCActuatorSeries").SelectedValue = series;
            Assert.Equal(series, lineItem.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Actuator));
        }

        internal static void OpenPage(Lineitems lineItem, string page)
        {
            RadPageView pages = ProgramSession.Field<RadPageView>(lineItem, "rpvLineItem");
            pages.SelectedPage = ProgramSession.Field<RadPageViewPage>(lineItem, page);
        }

        private static string Orifice(Lineitems lineItem, int row, int column)
        {
            return Convert.ToString(ProgramSession.Field<RadGridView>(lineItem, "rgvOrificeDetails").Rows[row].Cells[column].Value);
        }
        #endregion

        [Fact]
        public void OrificePlate_CalculateGivesThePlatesPressures()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    CalculateWaterService(lineItem);
                    double cvWithoutPlate = Number(Result(lineItem, Cv, FirstCondition));
                    OpenPage(lineItem, "rpvpOrifice");
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlNoOfPlates").SelectedValue = OnePlate;
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Size").SelectedValue = FourInchPlate;
                    RadDropDownList plateCv = ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Cv");
                    plateCv.SelectedIndex = plateCv.Items.IndexOf("40");

                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");

                    // The plate takes its drop ahead of the outlet pressure: not choked,
                    // dP = Gf (Q / Cv)^2 in psi with Q in gpm, Gf the density over water's.
                    double p1 = Number(Orifice(lineItem, OrificeP1, PlateColumn));
                    double deltaP = Number(Orifice(lineItem, OrificeDeltaP, PlateColumn));
                    double density = Number(Orifice(lineItem, OrificeDensity, PlateColumn));
                    Assert.Equal(60, Number(Orifice(lineItem, OrificeP2, PlateColumn)), 3);
                    Assert.Equal(density / 1000 * Math.Pow(100 / 40.0, 2), deltaP, 2);
                    Assert.Equal(60 + deltaP, p1, 2);
                    Assert.Equal("Subcritical", Orifice(lineItem, OrificeFlowCondition, PlateColumn));
                    // The valve is sized again on what the plate leaves of the drop.
                    Assert.True(Number(Result(lineItem, Cv, FirstCondition)) > cvWithoutPlate);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void OrificePlate_WithoutAPlateCountIsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpOrifice");

                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");

                    Assert.Equal(0, lineItem.LineItemBL.IsOrificePlateAccepted);
                    Assert.Equal(0, ProgramSession.Field<RadGridView>(lineItem, "rgvOrificeDetails").Rows.Count);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Contains("Please select valid No. of Plates", messages);
        }

        [Fact]
        public void Actuator_CalculatedWithTheValveGetsTheDefaultAirSupplyAndTheSmallestSize()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    AddActuator(lineItem);
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpActuator");
                    // The user changes the safety factor twice, calculating after each change.
                    foreach (string safetyFactor in new[] { "1.25", "1.5" })
                    {
                        ProgramSession.Field<RadTextBox>(lineItem, "radTxtSafetyFactor").Text = safetyFactor;
                        ProgramSession.Invoke(lineItem, "radTxtSafetyFactor_Leave", null, EventArgs.Empty);
                        CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    }

                    // Calculate gives the seeded spring-diaphragm actuator the default minimum air supply of 30 psig; no
                    // required torque is picked, so sizing takes 1 with the factors, and the
                    // smallest size covers it.
                    Assert.Equal(4, Convert.ToInt32(ProgramSession.Field<RadDropDownList>(lineItem, "rddlAvailableAirSupply").SelectedValue));
                    Assert.Equal("1.5", ProgramSession.Field<RadTextBox>(lineItem, "radTxtSafetyFactor").Text);
                    Assert.Equal("30", ProgramSession.Field<RadTextBox>(lineItem, "txtAvailableAirSupplyMin").Text);
                    Assert.Equal("30", ProgramSession.Field<RadTextBox>(lineItem, "radTxtEquiAirSupply").Text);
                    Assert.Equal("Size 30", ProgramSession.Field<RadTextBox>(lineItem, "radTxtActSize").Text);
                    Assert.Equal("", ProgramSession.Field<RadLabel>(lineItem, "radLblNoActSizeAvail").Text);
                    Assert.True(ProgramSession.Field<RadGroupBox>(lineItem, "radGrpActSelection").Visible);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void Actuator_DoubleActing_CalculateChoosesTheSizeForTheRequiredTorque()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    AddActuator(lineItem, DoubleActingActuator);
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpActuator");
                    // On the actuator page the user gives the safety factor, the valve's required
                    // torque and 60 psig as the least air supply, and calculates again.
                    ProgramSession.Field<RadTextBox>(lineItem, "radTxtSafetyFactor").Text = "1.25";
                    ProgramSession.Invoke(lineItem, "radTxtSafetyFactor_Leave", null, EventArgs.Empty);
                    ChooseSpec(lineItem, DoubleActingActuator, (int)CommonShared.Attributes.RequiredTorque, RequiredTorque500);
                    ProgramSession.Field<RadTextBox>(lineItem, "txtAvailableAirSupplyMin").Text = "60";

                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // 500 lbf.in times the clean-liquid and modulating factors (1 + 1) and the
                    // safety factor of 1.25 is 1250; 60 psig falls in the 60 psig catalogue band,
                    // where RP 100 gives 675 and RP 200 gives 1388 lbf.in: RP 200 is the smallest
                    // size that covers it.
                    Assert.Equal("500", ProgramSession.Field<RadTextBox>(lineItem, "radTxtReqTorque").Text);
                    Assert.Equal(1250, Number(ProgramSession.Field<RadTextBox>(lineItem, "radTxtTotTorqueWSF").Text), 6);
                    Assert.Equal("60", ProgramSession.Field<RadTextBox>(lineItem, "radTxtEquiAirSupply").Text);
                    Assert.Equal("1388", ProgramSession.Field<RadTextBox>(lineItem, "radTxtActTorque").Text);
                    Assert.Equal("RP 200", ProgramSession.Field<RadTextBox>(lineItem, "radTxtActSize").Text);
                    Assert.Equal("Yoke and linkage mounting kit", ProgramSession.Field<RadTextBox>(lineItem, "radtxtActModel").Text);
                    Assert.Equal("", ProgramSession.Field<RadLabel>(lineItem, "radLblNoActSizeAvail").Text);
                    Assert.Equal("RP 200", lineItem.LineItemBL.SpecSet[CommonShared.Attributes.ActuatorSize].ValueStr);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void Actuator_PageWithoutAServiceConditionIsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    AddActuator(lineItem);

                    OpenPage(lineItem, "rpvpActuator");

                    Assert.False(ProgramSession.Field<RadGroupBox>(lineItem, "radGrpActSelection").Visible);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Contains("Please add service condition to perform Actuator Calculations !", messages);
        }
    }
}
