/*
 * Adds an actuator to a new globe-valve line item sized for water, opens its actuator page and
 * picks a required torque or thrust by spec value id. It then reads the chosen size from the
 * page's text boxes after each calculation. Each test checks one size that fits and one
 * requirement beyond the largest size, where the size box empties and the no-size label fills.
 * Helpers here read boxes by field name and apply a safety factor; the rest come from
 * LineItemJobTests and OrificeAndActuatorJobTests.
 */
using System;
using System.Data;
using System.Linq;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;
using static Enterprise.Tests.AL.LineItems.OrificeAndActuatorJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// Both seeded actuator series sized on the actuator page of a new line item of the globe
    /// valve sized for water, from the required torque the user picks.
    /// </summary>
    [Collection("SqlServer")]
    public class ActuatorSizingJobTests
    {
        #region fields
        /// <summary>Required torques of the rack-and-pinion (1500 lbf.in) and of the spring-diaphragm (50 and 100 lbf).</summary>
        private const int RequiredTorque1500 = 70604;
        private const int RequiredThrust50 = 70623;
        private const int RequiredThrust100 = 70624;

        private readonly ProgramSession _program;
        #endregion

        public ActuatorSizingJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        private static string Text(Lineitems lineItem, string box)
        {
            return ProgramSession.Field<RadTextBox>(lineItem, box).Text;
        }

        private static void SafetyFactor(Lineitems lineItem, string factor)
        {
            ProgramSession.Field<RadTextBox>(lineItem, "radTxtSafetyFactor").Text = factor;
            // Setting Text doesn't run the box's Leave handler, so it is invoked directly as
            // leaving the box would.
            ProgramSession.Invoke(lineItem, "radTxtSafetyFactor_Leave", null, EventArgs.Empty);
        }

        private static string NoSizeLabel(Lineitems lineItem)
        {
            return ProgramSession.Field<RadLabel>(lineItem, "radLblNoActSizeAvail").Text;
        }
        #endregion

        [Fact]
        public void DoubleActing_SizedWithTheDefaultSafetyFactorThroughSetDefaults()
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
                    // RequiredTorque500 comes from OrificeAndActuatorJobTests; the spec is set
                    // under the RequiredTorque attribute for this actuator.
                    ChooseSpec(lineItem, DoubleActingActuator, (int)CommonShared.Attributes.RequiredTorque, RequiredTorque500);

                    // Calculate first; the two Set Default handlers then run, after which the
                    // safety factor box reads 1.
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
                    CommonAL.MainForm.radButtonSetDefaultAll_Click(null, EventArgs.Empty);

                    // Safety factor 1: 500 x (1 + 1) = 1000 lbf.in in the 30 psig band, where
                    // RP 200 gives 694 and RP 400 gives 1350.
                    Assert.Equal("1", Text(lineItem, "radTxtSafetyFactor"));
                    // Number parses the box; the last argument asks xUnit to compare to 6 decimal
                    // places.
                    Assert.Equal(1000, Number(Text(lineItem, "radTxtTotTorqueWSF")), 6);
                    // 1000 is above RP 200's 694 and within RP 400's 1350, so RP 400 is picked.
                    Assert.Equal("1350", Text(lineItem, "radTxtActTorque"));
                    Assert.Equal("RP 400", Text(lineItem, "radTxtActSize"));
                    Assert.Equal("", NoSizeLabel(lineItem));
                    RadPageView components = ProgramSession.Field<RadPageView>(lineItem, "rpvComponent");
                    // The component page whose Tag matches the actuator's id carries the series
                    // name.
                    Assert.Equal("Double-Acting Rack-and-Pinion Actuator RP", components.Pages.First(p => Convert.ToString(p.Tag) == Convert.ToString(DoubleActingActuator)).Text);

                    // 3000 lbf.in is more than the largest size gives at 30 psig.
                    ChooseSpec(lineItem, DoubleActingActuator, (int)CommonShared.Attributes.RequiredTorque, RequiredTorque1500);
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    Assert.Equal("", Text(lineItem, "radTxtActSize"));
                    Assert.StartsWith("No Actuator size is available", NoSizeLabel(lineItem));
                }
                finally
                {
                    // Closed in finally so the window doesn't stay docked for the next test.
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void SpringDiaphragm_SizedForTheRequiredThrustAndSafetyFactor()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // Called with no actuator argument, unlike the double-acting test; the spec is
                    // then chosen for SpringDiaphragmActuator.
                    AddActuator(lineItem);
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpActuator");
                    ChooseSpec(lineItem, SpringDiaphragmActuator, (int)CommonShared.Attributes.RequiredTorque, RequiredThrust50);

                    // With the default safety factor of 1, 50 x (1 + 1) = 100 lbf: Size 30's spring
                    // holds 138 at the seat. With 1.5, 150 lbf needs Size 40 (207).
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    Assert.Equal("Size 30", Text(lineItem, "radTxtActSize"));
                    SafetyFactor(lineItem, "1.5");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    // The required thrust box keeps 50; only the total scales: 50 × 2 × 1.5 = 150.
                    Assert.Equal("50", Text(lineItem, "radTxtReqTorque"));
                    Assert.Equal(150, Number(Text(lineItem, "radTxtTotTorqueWSF")), 6);
                    Assert.Equal("Size 40", Text(lineItem, "radTxtActSize"));
                    Assert.Equal("3-15 psig", Text(lineItem, "radTxtSRType"));
                    Assert.Equal("Yoke and linkage mounting kit", Text(lineItem, "radtxtActModel"));
                    Assert.Equal("", NoSizeLabel(lineItem));

                    // 100 x 2 x 2.0 = 400 lbf is more than Size 60 holds (315).
                    ChooseSpec(lineItem, SpringDiaphragmActuator, (int)CommonShared.Attributes.RequiredTorque, RequiredThrust100);
                    // Factor 2.0 changes only the total; the calculation after it finds no size.
                    SafetyFactor(lineItem, "2.0");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                    // The size box is emptied, not left at Size 40 from the previous calculation.
                    Assert.Equal("", Text(lineItem, "radTxtActSize"));
                    Assert.StartsWith("No Actuator size is available", NoSizeLabel(lineItem));
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }
    }
}
