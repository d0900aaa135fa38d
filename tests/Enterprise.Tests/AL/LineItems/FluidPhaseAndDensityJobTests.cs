using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The fluid of a new globe valve line item as the calculation hands it on: its phase to the
    /// specification, where the seeded rule picks the leakage class of a gas service, and its
    /// density and viscosity from the fluid library to the sizing.
    /// </summary>
    [Collection("SqlServer")]
    public class FluidPhaseAndDensityJobTests
    {
        #region fields
        /// <summary>The valve's fluid phase (the fluid states liquid and gas) and leakage class V.</summary>
        private const int FluidPhase = 30026;
        private const int Liquid = 8001;
        private const int Gas = 8002;
        private const int LeakageClass = 30080;
        private const int ClassV = 70021;

        /// <summary>Rows of the service conditions grid and their unit column.</summary>
        private const int Density = 8;
        private const int Viscosity = 10;
        private const int Units = 1;

        private readonly ProgramSession _program;
        #endregion

        public FluidPhaseAndDensityJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        private static int SpecValue(Lineitems lineItem, int attribute)
        {
            return lineItem.LineItemBL.SpecSet.Cast<Spec>().First(s => s.ProductId == GlobeValve && s.AttribId == attribute).ValueId;
        }

        [Fact]
        public void AirService_TakesLeakageClassVByTheRule_AndWaterDoesNot()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems air = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(air, Air);
                    Enter(air, FlowGas, FirstCondition, "100000");
                    Enter(air, P1, FirstCondition, "100");
                    Enter(air, P2, FirstCondition, "60");
                    Enter(air, Temperature, FirstCondition, "70");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    Assert.Equal(Gas, SpecValue(air, FluidPhase));
                    Assert.Equal(ClassV, SpecValue(air, LeakageClass));
                }
                finally
                {
                    Close(air);
                }

                Lineitems water = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(water, Water);
                    CalculateLiquidService(water);

                    Assert.Equal(Liquid, SpecValue(water, FluidPhase));
                    Assert.NotEqual(ClassV, SpecValue(water, LeakageClass));
                }
                finally
                {
                    Close(water);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void WaterAt60F_ShowsItsDensityAndSizesToItsCv()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    ChooseFluid(lineItem, Water);
                    Enter(lineItem, FlowLiquid, FirstCondition, "220");
                    Enter(lineItem, P1, FirstCondition, "164.7");
                    Enter(lineItem, P2, FirstCondition, "114.7");
                    Enter(lineItem, Temperature, FirstCondition, "60");
                    CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);

                    // Water at 60 F: 62.4 lb/ft3 and about 1.1 cP; 220 US gpm across 50 psi takes
                    // Cv = 220 sqrt(1 / 50) = 31.1.
                    Assert.Equal("lb/ft3", Result(lineItem, Density, Units));
                    Assert.Equal(62.4, Math.Round(Number(Result(lineItem, Density, FirstCondition)), 1));
                    Assert.InRange(Number(Result(lineItem, Viscosity, FirstCondition)), 1.01, 1.23);
                    Assert.InRange(Number(Result(lineItem, Cv, FirstCondition)), 30.8, 31.4);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }
    }
}
