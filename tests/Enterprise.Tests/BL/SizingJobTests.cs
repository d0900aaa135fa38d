using System;
using System.Data;
using BL.CPQ;
using DL.CPQ;
using Enterprise.Tests.Database;
using Shared;
using UOMConversion;
using Xunit;

namespace Enterprise.Tests.BL
{
    /// <summary>
    /// Sizing of a line item's service conditions through ServiceConditions.CalculateSizing, with
    /// the inputs set the way the line item form and LineItemBL.ReCalculate set them, on condition
    /// rows of the user database.
    /// </summary>
    [Collection("SqlServer")]
    public class SizingJobTests
    {
        private const double N1 = 0.865;

        public SizingJobTests(SqlServerFixture server)
        {
            BusinessLayerDatabase.Open(server);
        }

        /// <summary>
        /// Two condition rows of a new line item, as LineItemBL adds them, with a 4 in valve in 4 in
        /// pipe.
        /// </summary>
        private static ServiceConditions NewConditions(int fluidState)
        {
            LineItemConditionsDL rows = new LineItemConditionsDL(CommonShared.FormMode.New);
            ServiceConditions conditions = new ServiceConditions();
            for (int i = 0; i < 2; i++)
            {
                ServiceCondition condition = new ServiceCondition(rows.AddNew(), null);
                condition.CondNumber = i;
                condition.FluidStateID_Cond = fluidState;
                conditions.Add(condition);
            }
            conditions.FluidDetails.FluidStateID = fluidState;
            conditions.calculationType = 8006;
            conditions.valveSize = 4;
            conditions.inletPipeSize = conditions.outletPipeSize = 4;
            // Schedule 40: 4.5 in outside, 0.237 in wall, 4.026 in bore.
            conditions.inletPipeOD = conditions.outletPipeOD = 4.5;
            conditions.inletPipeWallThickness = conditions.outletPipeWallThickness = 0.237;
            conditions.pipeInletArea = conditions.pipeOutletArea = conditions.valveOutletArea = Math.PI / 4 * 4.026 * 4.026;
            conditions.limitPercentOpen = 100;
            conditions.defaultPreliminaryFL = 0.9;
            conditions.LiquidVelocityTolerence = conditions.GasVelocityTolerence = conditions.FlashingVelocityTolerence = 10;
            return conditions;
        }

        /// <summary>Water at 25 C in bar a, m3/h and cP.</summary>
        private static void SetWater(ServiceCondition condition, double flow, double p1, double p2)
        {
            condition.FlowRate = new CommonShared.tUnitValue(flow, UnitConversion.UOM_M3PHR_LIQUID);
            condition.P1 = new CommonShared.tUnitValue(p1, UnitConversion.UOM_BARA);
            condition.P2 = new CommonShared.tUnitValue(p2, UnitConversion.UOM_BARA);
            condition.PD = new CommonShared.tUnitValue(p1 - p2, UnitConversion.UOM_BARA);
            condition.Temperature = new CommonShared.tUnitValue(25, UnitConversion.UOM_DEGC);
            condition.PV = condition.PV_Calculated = new CommonShared.tUnitValue(0.0317, UnitConversion.UOM_BARA);
            condition.PC = condition.PC_Calculated = new CommonShared.tUnitValue(220.64, UnitConversion.UOM_BARA);
            condition.InletDensity = new CommonShared.tUnitValue(997, UnitConversion.UOM_KGM3);
            condition.SpecificGravity = 1.0;
            condition.Viscosity = new CommonShared.tUnitValue(0.89, UnitConversion.UOM_CP);
        }

        [Fact]
        public void LiquidConditionIsSizedOnTheValveLineCurves()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);
            conditions.ReferenceNum_FlowCoefficient = 9;
            conditions.LineNum_FlowCoefficient = 1;
            SetWater(conditions[0], 100, 10, 6);

            conditions.CalculateSizing();

            ServiceCondition sized = conditions[0];
            Assert.False(sized.ServiceCond_Fail, sized.Warning);
            // Not choked (dP 4 bar is below FL^2 (P1 - Ff Pv)): C = Q / N1 * sqrt(Gf / dP).
            Assert.Equal(100 / N1 * Math.Sqrt(1.0 / 4), sized.Cv, 1);
            // Line 9's Cv curve has 48 at 40 % and 72 at 50 % open.
            Assert.InRange(sized.PercentOpen.value, 40, 50);
            Assert.Equal(0.86, sized.FL, 3);
            // The second condition holds no values and is left alone.
            Assert.Equal(0, conditions[1].Cv);
        }

        [Fact]
        public void LiquidConditionGetsItsVelocityCavitationAndNoise()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);
            SetWater(conditions[0], 100, 10, 6);

            conditions.CalculateSizing();

            ServiceCondition sized = conditions[0];
            Assert.False(sized.ServiceCond_Fail, sized.Warning);
            // 100 m3/h through a 4.026 in (0.0082 m2) bore is about 3.4 m/s.
            Assert.InRange(sized.VelocityPipeInlet.value, 3.0, 3.8);
            Assert.Equal(UnitConversion.UOM_MS, sized.VelocityPipeInlet.uomId);
            // Cavitation index (P1 - Pv) / (P1 - P2).
            Assert.Equal((10 - 0.0317) / 4, sized.CavIndex, 3);
            Assert.True(sized.Noise.value > 0);
            Assert.Equal(UnitConversion.UOM_DBA, sized.Noise.uomId);
        }

        [Fact]
        public void LiquidBelowItsVapourPressureIsCavitating()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);
            SetWater(conditions[0], 100, 10, 1);

            conditions.CalculateSizing();

            // A 9 bar drop from 10 bar exceeds the sigma limit 0.67 FL^2.
            Assert.Equal(8, conditions[0].Status);
        }

        [Fact]
        public void GasConditionIsSizedWithTheExpansionFactor()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Gas);
            ServiceCondition air = conditions[0];
            air.FlowRateGas = new CommonShared.tUnitValue(1000, UnitConversion.UOM_KGPHR);
            air.P1 = new CommonShared.tUnitValue(10, UnitConversion.UOM_BARA);
            air.P2 = new CommonShared.tUnitValue(7, UnitConversion.UOM_BARA);
            air.Temperature = new CommonShared.tUnitValue(20, UnitConversion.UOM_DEGC);
            air.MW = 28.97;
            air.K = 1.4;
            air.Z = 1;

            conditions.CalculateSizing();

            Assert.False(air.ServiceCond_Fail, air.Warning);
            // x = 0.3, Fk = 1, xT = 0.75: Y = 1 - x / (3 Fk xT); C = W / (N6 Y sqrt(x P1 rho1)).
            double rho = 10e5 * 28.97 / (8314.0 * 293.15);
            double y = 1 - 0.3 / (3 * 0.75);
            double expected = 1000 / (27.3 * y * Math.Sqrt(0.3 * 10 * rho));
            Assert.InRange(air.Cv, expected * 0.99, expected * 1.01);
            Assert.Equal(y, air.ExpFactor_Y, 3);
            // 1000 kg/h through the 4.026 in bore at the outlet density after an isentropic
            // expansion to P2.
            double t2 = 293.15 * Math.Pow(0.7, 0.4 / 1.4);
            double rho2 = 7e5 * 28.97 / (8314.0 * t2);
            double velocity = 1000 / 3600.0 / rho2 / (Math.PI / 4 * Math.Pow(4.026 * 0.0254, 2));
            Assert.InRange(air.VelocityPipeOutlet.value, velocity * 0.95, velocity * 1.05);
            // The aerodynamic noise is taken in the outlet pipe's 4.026 in bore.
            Assert.Equal(4.026 * 0.0254, air.Di, 4);
            Assert.InRange(air.Noise.value, 50, 110);
        }

        [Fact]
        public void FlowIsSolvedForAGivenCv()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);
            SetWater(conditions[0], 0, 10, 6);
            conditions[0].Temperature = new CommonShared.tUnitValue(25, UnitConversion.UOM_DEGC);
            conditions[0].Cv = 100 / N1 * Math.Sqrt(1.0 / 4);
            conditions.calculationType = 9028;

            conditions.CalculateSizing();

            Assert.InRange(conditions[0].FlowRate.value, 99, 101);
        }

        [Fact]
        public void CvCurveOfAnUnknownValveLineIsEmpty()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);

            Assert.Equal(0, conditions.GetCvData(0, 1, 999, 8006, 0).Rows.Count);
            Assert.Equal(400, Convert.ToDouble(conditions.GetCvData(0, 1, 9, 8006, 0).Rows[0]["PO100"]));
        }

        [Fact]
        public void InletPressureIsSolvedForAGivenCvAndMassFlow()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);
            SetWater(conditions[0], 0, 0, 6);
            // 7000 kg/h of a liquid of relative density 0.7 is 10 m3/h.
            conditions[0].FlowRate = new CommonShared.tUnitValue(7000, UnitConversion.UOM_KGPHR);
            conditions[0].SpecificGravity = 0.7;
            conditions[0].InletDensity = new CommonShared.tUnitValue(700, UnitConversion.UOM_KGM3);
            conditions[0].Cv = 10 / N1 * Math.Sqrt(0.7 / 4);
            conditions.calculationType = 4117;

            conditions.CalculateSizing();

            // C = Q / N1 * sqrt(Gf / dP) gives dP = 4 bar over P2 = 6 bar a.
            Assert.InRange(conditions[0].P1.value, 9.95, 10.05);
        }

        [Fact]
        public void ChokedLiquidInAReducedValveIsSizedOnTheInletFittingsFLp()
        {
            ServiceConditions conditions = NewConditions((int)CPQFluidState.Liquid);
            conditions.valveSize = 2;
            SetWater(conditions[0], 100, 10, 1);

            conditions.CalculateSizing();

            ServiceCondition sized = conditions[0];
            Assert.False(sized.ServiceCond_Fail, sized.Warning);
            // A 2 in valve in 4 in pipe: FLP = FL / sqrt(1 + FL^2 / N2 * (K1 + KB1) * (C / d^2)^2)
            // with the inlet reducer's K1 + KB1 only, and C = Q / (N1 FLP) * sqrt(Gf / (P1 - Ff Pv)).
            double d = 2 * 25.4, ratio = 2.0 / 4, k1 = 0.5 * Math.Pow(1 - ratio * ratio, 2) + 1 - Math.Pow(ratio, 4);
            double ff = 0.96 - 0.28 * Math.Sqrt(0.0317 / 220.64), flp = 0.9, cv = 0;
            for (int i = 0; i < 50; i++)
            {
                cv = 100 / (N1 * flp) * Math.Sqrt(1.0 / (10 - ff * 0.0317));
                flp = 0.9 / Math.Sqrt(1 + 0.81 / 0.00214 * k1 * Math.Pow(cv / (d * d), 2));
            }
            Assert.Equal(flp, sized.Flp, 2);
            Assert.InRange(sized.Cv, cv * 0.995, cv * 1.005);
        }

        [Fact]
        public void FlowCharacteristicTableTakesItsPercentCvFromTheLinearCurve()
        {
            DataRow linear = CommonShared.dtFlowCoefficients_CV.NewRow();
            linear["CoeffID"] = (int)CommonShared.Attributes.LINEARCV;
            for (int po = 10; po <= 100; po += 10)
            {
                linear["PO" + po] = po;
            }
            CommonShared.dtFlowCoefficients_CV.Rows.Add(linear);
            try
            {
                LineItemBL item = new LineItemBL(CommonShared.FormMode.New, 1, 1, 0, 0, 0, "5d0c6a3e-1f0b-4c7a-9a51-2b1f0e6a0001", string.Empty);
                item.ServiceConditions.FluidDetails.FluidStateID = (int)CommonShared.FluidType.LIQUID;

                Assert.Equal(50f, item.Flowcurve_Bind10To100PctData().Rows[4]["% Cv"]);
            }
            finally
            {
                CommonShared.dtFlowCoefficients_CV.Rows.Remove(linear);
            }
        }
    }
}
