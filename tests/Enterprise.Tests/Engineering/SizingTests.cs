using System;
using System.Data;
using System.Reflection;
using ISAValveSizing_v01;
using UOMConversion;
using Xunit;
using static ISAValveSizing_v01.Sizing_DataStructures;

namespace Enterprise.Tests.Engineering
{
    /// <summary>
    /// Valve sizing through 005's own classes, filled the way the business layer fills them.
    /// Each expected Cv is worked out here from the ISA-75.01 / IEC 60534-2-1 equation.
    /// </summary>
    public class SizingTests
    {
        private const double N1 = 0.865, N6 = 27.3;

        /// <summary>
        /// Gives every unit field of UnitConversion its own id, as the start-up does from the
        /// units table; bar a, MPa a, degC and K get the ids the business layer writes literally.
        /// </summary>
        internal static void AssignUnitIds()
        {
            long id = 1000;
            foreach (FieldInfo field in typeof(UnitConversion).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.FieldType == typeof(long) && field.Name.StartsWith("UOM_"))
                {
                    field.SetValue(null, id++);
                }
            }
            UnitConversion.UOM_BARA = 8;
            UnitConversion.UOM_MPAA = 12;
            UnitConversion.UOM_DEGC = 15;
            UnitConversion.UOM_DEGK = 16;
            clsGlobalVariables.GetclsGlobalVariablesInstance();
        }

        private static sizingDataFromUserInput Input(int fluidState)
        {
            AssignUnitIds();
            return new sizingDataFromUserInput
            {
                FluidState = fluidState,
                SizingMethodVersion = (int)SizingMethodVersion.V_2007,
                calculationType = (int)clsGlobalVariables.CalculationType.Cv,
                flowType = "Volume",
                valveLine = ".",
                fluidName = "Other",
                IsPreliminaryCalculation = true,
                PreliminaryFL = 0.9,
                percentOpenLimit = 100,
                valveSize = 4,
                inletPipeSize = 4,
                outletPipeSize = 4,
                pressureUnit = UnitConversion.UOM_BARA,
                vaporPressureUnit = UnitConversion.UOM_BARA,
                criticalPressureUnit = UnitConversion.UOM_BARA,
                temperatureUnit = UnitConversion.UOM_DEGC,
                velocityUnit = UnitConversion.UOM_MS,
                Stages = 1
            };
        }

        /// <summary>Water at 25 C: Q in m3/h, pressures in bar a.</summary>
        private static sizingParameters Water(double q, double p1, double p2)
        {
            return new sizingParameters
            {
                Q = q, QUnit = UnitConversion.UOM_M3PHR_LIQUID,
                P1 = p1, P2 = p2, Pv = 0.0317, Pc = 220.64, T1 = 25,
                Gf = 1.0, Viscosity = 0.89
            };
        }

        private static double Size(ref sizingDataFromUserInput input, ref sizingParameters p)
        {
            sizingParametersLiquidNoise liquidNoise = new sizingParametersLiquidNoise();
            sizingParametersGasNoise gasNoise = new sizingParametersGasNoise();
            new clsGetObjectsClass().Sizing_CommonFunctions_Instance().CalculateSizingParameters(ref input, ref p, ref liquidNoise, ref gasNoise);
            return p.Cv;
        }

        [Fact]
        public void LiquidCvFollowsTheTurbulentEquation()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Liquid);
            sizingParameters p = Water(100, 10, 6);

            double cv = Size(ref input, ref p);

            // C = Q / N1 * sqrt(Gf / dP)
            Assert.Equal(100 / N1 * Math.Sqrt(1.0 / 4), cv, 3);
            Assert.False(p.IsChoked);
            // The outlet temperature goes through the steam tables, T(P2, h(P2, T1)), back to T1.
            Assert.Equal(298.15, p.T2_StandardUnit, 6);
        }

        [Fact]
        public void ChokedLiquidIsSizedOnTheChokedDrop()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Liquid);
            sizingParameters p = Water(100, 10, 1);

            double cv = Size(ref input, ref p);

            // dP = 9 exceeds FL^2 (P1 - Ff Pv): C = Q / (N1 FL) * sqrt(Gf / (P1 - Ff Pv))
            double ff = 0.96 - 0.28 * Math.Sqrt(0.0317 / 220.64);
            Assert.True(p.IsChoked);
            Assert.Equal(100 / (N1 * 0.9) * Math.Sqrt(1.0 / (10 - ff * 0.0317)), cv, 3);
        }

        [Fact]
        public void ZeroFlowGivesZeroCv()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Liquid);
            sizingParameters p = Water(0, 10, 6);

            Assert.Equal(0.0, Size(ref input, ref p));
        }

        private static sizingParameters Air(double p1, double p2)
        {
            return new sizingParameters
            {
                W = 1000, WUnit = UnitConversion.UOM_KGPHR,
                P1 = p1, P2 = p2, T1 = 20, Mw = 28.97, k = 1.4, Z = 1
            };
        }

        /// <summary>Inlet density of an ideal gas in kg/m3 from bar a and degC.</summary>
        private static double Rho(double p1Bar, double tC, double mw)
        {
            return p1Bar * 1e5 * mw / (8314.0 * (tC + 273.15));
        }

        [Fact]
        public void GasCvFollowsTheExpansionFactorEquation()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Gas);
            sizingParameters p = Air(10, 7);

            double cv = Size(ref input, ref p);

            // x = 0.3, Fk = 1, xT = 0.75: Y = 1 - x / (3 Fk xT); C = W / (N6 Y sqrt(x P1 rho1))
            double x = 0.3, y = 1 - x / (3 * 0.75);
            double expected = 1000 / (N6 * y * Math.Sqrt(x * 10 * Rho(10, 20, 28.97)));
            Assert.InRange(cv, expected * 0.999, expected * 1.001);
            Assert.False(p.IsChoked);
        }

        [Fact]
        public void ChokedGasIsSizedAtFkXt()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Gas);
            sizingParameters p = Air(10, 2);

            double cv = Size(ref input, ref p);

            // x = 0.8 is past Fk xT = 0.75: sized with x = 0.75 and Y = 2/3
            double expected = 1000 / (N6 * (2.0 / 3) * Math.Sqrt(0.75 * 10 * Rho(10, 20, 28.97)));
            Assert.True(p.IsChoked);
            Assert.InRange(cv, expected * 0.999, expected * 1.001);
        }

        /// <summary>
        /// Cv of 9000 lb/h of liquid (Gf 1) and 1000 lb/h of gas (Gg 1) at 100 psia and 100 F,
        /// Pv 1 psia, xT 0.75, by the given two-phase method; Pc in the input's unit, bar a.
        /// </summary>
        private static double TwoPhaseCv(clsGlobalVariables.TwoPhaseCalculationMethod method, double p2, double pc)
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.TwoPhase);
            input.twoPhaseCalculationMethod = (int)method;
            input.pressureUnit = input.vaporPressureUnit = UnitConversion.UOM_PSIA;
            input.temperatureUnit = UnitConversion.UOM_DEGF;
            sizingParameters p = new sizingParameters
            {
                W = 9000, WUnit = UnitConversion.UOM_LBPHR,
                Q = 1000, QUnit = UnitConversion.UOM_LBPHR,
                P1 = 100, P2 = p2, T1 = 100, Pv = 1, Pc = pc,
                Gf = 1.0, Gg = 1.0, k = 1.4, Z = 1, Xt = 0.75,
                ValveInletDia_InStandardUnit = 100, ValveOutletDia_InStandardUnit = 100,
                InletPipeDia_InStandardUnit = 100, OutletPipeDia_InStandardUnit = 100
            };
            return Size(ref input, ref p);
        }

        [Fact]
        public void TwoPhaseCvFollowsTheMixedSpecificVolumeEquation()
        {
            double cv = TwoPhaseCv(clsGlobalVariables.TwoPhaseCalculationMethod.Custom, 80, 3200);

            // C = (W + Q) / 63.3 * sqrt((fg vg / Y^2 + fl vl) / dP), vg = T / (2.7 P1 Gg) ft3/lb,
            // vl = 1 / (62.4 Gf) ft3/lb, Y = 1 - x / (3 Fk xT), all in lb/h, psia and R.
            double x = 20.0 / 100, y = 1 - x / (3 * 0.75);
            double vg = (100 + 459.67) / (2.7 * 100), vl = 1 / 62.4;
            double expected = 10000 / 63.3 * Math.Sqrt((0.1 * vg / (y * y) + 0.9 * vl) / 20);
            Assert.InRange(cv, expected * 0.999, expected * 1.001);
        }

        [Fact]
        public void ChokedTwoPhaseIsSizedOnTheDropAtFkXt()
        {
            double cv = TwoPhaseCv(clsGlobalVariables.TwoPhaseCalculationMethod.Custom, 10, 3200);

            // x = 0.9 is past Fk xT = 0.75: sized with Y = 2/3 and the drop Fk xT P1 = 75 psi.
            double vg = (100 + 459.67) / (2.7 * 100), vl = 1 / 62.4;
            double expected = 10000 / 63.3 * Math.Sqrt((0.1 * vg / (4.0 / 9) + 0.9 * vl) / 75);
            Assert.InRange(cv, expected * 0.999, expected * 1.001);
        }

        [Fact]
        public void ManualTwoPhaseTakesTheCriticalPressureInItsOwnUnit()
        {
            double cv = TwoPhaseCv(clsGlobalVariables.TwoPhaseCalculationMethod.FlowControlManual, 80, 220.64);

            // Pc is 220.64 bar a, 3200 psia: the liquid takes root(Pv / Pc) (P1 - 0.96 Pv) = 1.75 psi,
            // the gas the whole 20 psi with Y = 1 - x / (3 Fk xT).
            double x = 20.0 / 100, y = 1 - x / (3 * 0.75);
            double vg = (100 + 459.67) / (2.7 * 100), vl = 1 / 62.4;
            double expected = 10000 / 63.3 * Math.Sqrt(0.1 * vg / (y * y * 20) + 0.9 * vl / 1.75);
            Assert.InRange(cv, expected * 0.999, expected * 1.001);
        }

        [Fact]
        public void CavitationIsFlaggedWhenTheProcessSigmaIsBelowTheValveSigma()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Liquid);
            input.dref_sigma = 3;
            input.p1pvref_sigma = 100;
            input.a_sigma = 0.28;
            sizingParameters p = Water(100, 10, 1);
            Size(ref input, ref p);
            p.SigmaMR = 2.0;
            p.P1_Inpsia = UnitConversion.ConvertPressure(10, UnitConversion.UOM_BARA, UnitConversion.UOM_PSIA);
            p.P2_Inpsia = UnitConversion.ConvertPressure(1, UnitConversion.UOM_BARA, UnitConversion.UOM_PSIA);

            new CalculateCavitation().Calculate_Cavitation(ref input, ref p);

            // Process sigma (P1 - Pv) / (P1 - P2) is about 1.1, under the valve's sigma.
            Assert.Equal((10 - 0.0317) / 9, p.ProcessSigma, 6);
            Assert.Equal((int)ValveStatus.CAVITATING, p.Status);
            Assert.Equal((10 - 0.0317) / 2.0, p.DeltaPIncipientCav, 6);
        }

        [Fact]
        public void LiquidVelocityIsFlowOverBoreArea()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Liquid);
            sizingParameters p = new sizingParameters
            {
                Q_InStandardUnit = 100, Gf = 1,
                InletPipeDia_MM = 102.3, OutletPipeDia_MM = 154.1, ValveSize_InMM = 100, OutletEndConnSize_MM = 100
            };

            new CalculateVelocity_Liquid().Calculate_Velocities(ref input, ref p);

            // v = Q / (pi d^2 / 4), Q in m3/s and d in m
            double valve = 100 / 3600.0 / (Math.PI * 0.1 * 0.1 / 4), inlet = 100 / 3600.0 / (Math.PI * 0.1023 * 0.1023 / 4);
            Assert.InRange(p.ValveVelocity, valve * 0.998, valve * 1.002);
            Assert.InRange(p.InletVelocity, inlet * 0.998, inlet * 1.002);
        }

        [Fact]
        public void LiquidNoiseUsesTheVenaContractaJetVelocity()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.Liquid);
            sizingParameters p = Water(100, 10, 6);
            Size(ref input, ref p);
            p.InletDensity = p.rho2 = 997;
            p.OutletPipeOD_InStandardUnit = 114.3;
            p.OutletPipeWallThickness_InStandardUnit = 6.02;
            sizingParametersLiquidNoise noise = new sizingParametersLiquidNoise();

            new CalculateNoise_Liquid().Calculate_Noise(ref input, ref p, ref noise);

            // Below incipient cavitation the jet velocity is Uvc = (1 / FL) sqrt(2 dP / rho), rho = Gf 1000.
            Assert.Equal(1 / 0.9 * Math.Sqrt(2 * 4e5 / (p.Gf * 1000)), noise.Uvc, 3);
            Assert.InRange(p.Noise, 30, 130);
        }

        [Fact]
        public void TwoPhaseLiquidDropIsCappedAtTheChokedDrop()
        {
            sizingDataFromUserInput input = Input((int)clsGlobalVariables.FluidState.TwoPhase);
            input.twoPhaseCalculationMethod = (int)clsGlobalVariables.TwoPhaseCalculationMethod.Custom_ExcelMethod;
            input.pressureUnit = input.vaporPressureUnit = UnitConversion.UOM_PSIA;
            input.temperatureUnit = UnitConversion.UOM_DEGF;
            sizingParameters p = new sizingParameters
            {
                W = 9990, WUnit = UnitConversion.UOM_LBPHR,
                Q = 10, QUnit = UnitConversion.UOM_LBPHR,
                P1 = 100, P2 = 10, T1 = 100, Pv = 1, Pc = 3200, Mw = 28.97,
                Gf = 1.0, Gg = 1.0, k = 1.4, Z = 1, Xt = 0.75,
                ValveInletDia_InStandardUnit = 100, ValveOutletDia_InStandardUnit = 100,
                InletPipeDia_InStandardUnit = 100, OutletPipeDia_InStandardUnit = 100
            };

            double cv = Size(ref input, ref p);

            // The 90 psi drop is past both limits: the gas takes Fk xT P1 = 75 psi with Y = 2/3,
            // the liquid FL^2 (P1 - 0.73 Pv) = 0.81 * 99.27 = 80.41 psi; vg = 10.73 T / (P1 Mw).
            double vg = 10.73 * (100 + 459.67) / (100 * 28.97), vl = 1 / 62.4;
            double expected = 10000 / 63.3 * Math.Sqrt(0.001 * vg / (4.0 / 9 * 75) + 0.999 * vl / 80.41);
            Assert.InRange(cv, expected * 0.999, expected * 1.001);
        }

        [Fact]
        public void VapourPressureOfALiquidIsThePvGivenInItsPressureUnit()
        {
            AssignUnitIds();
            double pv = 3.17, pc = 22064;

            new Sizing_CalculateThermoDynamicProperties().GetPv("Water", 1, UnitConversion.UOM_DEGC, UnitConversion.UOM_BARA, 1, 10, 25, ref pv, ref pc);

            // 3.17 kPa a, as the liquid method gives it: 0.0317 bar a.
            Assert.Equal(0.0317, pv, 6);
        }

        [Fact]
        public void GasDensityTakesItsCompressibilityFromTheGasCriticalPoint()
        {
            AssignUnitIds();
            double mw = 16.04, k = 1.31, pc = 4599, z = 0, rho1 = 0;

            // Methane, Tc 190.6 K and Pc 4599 kPa a, at 50 bar a and 20 C.
            new Sizing_CalculateThermoDynamicProperties().Get_GasProperties(1, "Methane", UnitConversion.UOM_DEGC, UnitConversion.UOM_BARA, 50, 20, ref mw, ref k, ref pc, 190.6, ref z, ref rho1);

            // Tr = 1.54 and Pr = 1.09 give Z near 0.91, and the density is the ideal one over Z.
            Assert.InRange(z, 0.90, 0.92);
            Assert.Equal(Rho(50, 20, 16.04) / z, rho1, 3);
        }
    }
}
