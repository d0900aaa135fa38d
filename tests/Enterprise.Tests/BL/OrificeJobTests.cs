/*
 * Builds one liquid service condition with a chain of identical restriction plates and checks how
 * ServiceConditions.CalculateSizing splits the pressure drop between the plates and the valve.
 * NewOrificeConditions fills the condition and pipe data, then sizes the per-slot orifice arrays
 * to plates + 1, with slot 0 for the valve and each later slot for one plate, taking Cv, FL, hole
 * diameter and hole count from a row of the cached plate table. The two tests check the plate
 * pressures and the valve Cv sized on the remaining drop, and the warning raised when the plates
 * alone need more than P1.
 */
using System;
using System.Data;
using System.Linq;
using BL.CPQ;
using DL.CPQ;
using Enterprise.Tests.Database;
using Shared;
using UOMConversion;
using Xunit;

namespace Enterprise.Tests.BL
{
    /// <summary>
    /// Restriction orifice plates downstream of the valve, calculated through
    /// ServiceConditions.CalculateSizing with the plate arrays set the way the line item form's
    /// orifice page sets them from the seeded plate table.
    /// </summary>
    [Collection("SqlServer")]
    public class OrificeJobTests
    {
        /// <summary>
        /// 0.865 is the IEC 60534 N1 for Cv with flow in m3/h and pressure in bar; it also converts
        /// Cv to Kv below.
        /// </summary>
        private const double N1 = 0.865;

        public OrificeJobTests(SqlServerFixture server)
        {
            BusinessLayerDatabase.Open(server);
        }

        /// <summary>
        /// One water condition (100 m3/h, 20 to 5 bar a) of a 4 in valve in 4 in pipe, and the
        /// given number of plates of one seeded plate size, each with the Cv of the given column.
        /// </summary>
        private static ServiceConditions NewOrificeConditions(int plateSizeId, string cvColumn, int plates, out DataRow plate)
        {
            LineItemConditionsDL rows = new LineItemConditionsDL(CommonShared.FormMode.New);
            ServiceConditions conditions = new ServiceConditions();
            // rows.AddNew supplies the new data row that the condition's values are stored in.
            ServiceCondition water = new ServiceCondition(rows.AddNew(), null);
            water.CondNumber = 0;
            water.FluidStateID_Cond = (int)CPQFluidState.Liquid;
            water.FlowRate = new CommonShared.tUnitValue(100, UnitConversion.UOM_M3PHR_LIQUID);
            water.P1 = new CommonShared.tUnitValue(20, UnitConversion.UOM_BARA);
            water.P2 = new CommonShared.tUnitValue(5, UnitConversion.UOM_BARA);
            // PD is given explicitly as P1 - P2: 20 - 5 = 15 bar.
            water.PD = new CommonShared.tUnitValue(15, UnitConversion.UOM_BARA);
            water.Temperature = new CommonShared.tUnitValue(25, UnitConversion.UOM_DEGC);
            water.PV = new CommonShared.tUnitValue(0.0317, UnitConversion.UOM_BARA);
            water.PC = new CommonShared.tUnitValue(220.64, UnitConversion.UOM_BARA);
            water.InletDensity = new CommonShared.tUnitValue(997, UnitConversion.UOM_KGM3);
            water.SpecificGravity = 1.0;
            water.Viscosity = new CommonShared.tUnitValue(0.89, UnitConversion.UOM_CP);
            conditions.Add(water);
            conditions.FluidDetails.FluidStateID = (int)CPQFluidState.Liquid;
            conditions.calculationType = 8006;
            conditions.valveSize = 4;
            conditions.ratedCV = 120;
            conditions.inletPipeSize = conditions.outletPipeSize = 4;
            conditions.inletPipeOD = conditions.outletPipeOD = 4.5;
            conditions.inletPipeWallThickness = conditions.outletPipeWallThickness = 0.237;
            // Bore area of the 4.026 in schedule 40 pipe: π/4 × 4.026² ≈ 12.73 in².
            conditions.pipeInletArea = conditions.pipeOutletArea = conditions.valveOutletArea = Math.PI / 4 * 4.026 * 4.026;
            conditions.limitPercentOpen = 100;
            conditions.defaultPreliminaryFL = 0.9;
            conditions.LiquidVelocityTolerence = 10;

            // As the orifice page's SetOrificeCount: slot 0 the valve, slots 1..N the plates.
            plate = CommonShared.dtFlowCoefficients_PlateCV.Select("Sizemm_ID = " + plateSizeId).First();
            conditions.CVSelected_Orifice = new double[plates + 1];
            conditions.KVSelected_Orifice = new double[plates + 1];
            conditions.FLSelected_Orifice = new double[plates + 1];
            conditions.PlateSizeMM_Orifice = new double[plates + 1];
            conditions.PlateSizeID_Orifice = new double[plates + 1];
            // Slot 0 carries the valve's rated Cv of 120; its Kv and plate size id stay 0.
            conditions.CVSelected_Orifice[0] = conditions.ratedCV;
            // The hole count is one value shared by all plates, not a per-slot array.
            conditions.Orifice_HoleCount = Convert.ToInt32(plate["NoOfHoles"]);
            for (int n = 0; n <= plates; n++)
            {
                // FL and hole diameter are copied into slot 0 as well; only the Cv, Kv and size id
                // are restricted to plate slots.
                conditions.FLSelected_Orifice[n] = Convert.ToDouble(plate["FL"]);
                conditions.PlateSizeMM_Orifice[n] = Convert.ToDouble(plate["HoleDia"]);
                if (n > 0)
                {
                    conditions.CVSelected_Orifice[n] = Convert.ToDouble(plate[cvColumn]);
                    // Kv = 0.865 × Cv; for example, Cv 10 gives Kv 8.65.
                    conditions.KVSelected_Orifice[n] = conditions.CVSelected_Orifice[n] * N1;
                    conditions.PlateSizeID_Orifice[n] = plateSizeId;
                }
            }
            // The flag is set only after every array is filled.
            conditions.IsOrificeCalculation = true;
            return conditions;
        }

        [Fact]
        public void TwoPlatesTakeTheirDropAndTheValveIsSizedOnTheRest()
        {
            DataRow plate;
            // Two plates of one seeded size, each taking its Cv from the CV1 column.
            ServiceConditions conditions = NewOrificeConditions(10013, "CV1", 2, out plate);

            conditions.CalculateSizing();

            ServiceCondition water = conditions[0];
            Assert.False(water.ServiceCond_Fail, water.Warning);
            Assert.Equal(string.Empty, conditions.OrificeCalcP1GreaterWarning);
            // Each plate, not choked: dP = Gf (Q / (N1 C))^2 in bar; 1 bar = 100 kPa.
            double plateCv = Convert.ToDouble(plate["CV1"]);
            // For example, a plate Cv of 50 would give (100 / 43.25)² = 5.35 bar, or 535 kPa.
            double plateDropKpa = Math.Pow(100 / (N1 * plateCv), 2) * 100;
            // Plates are numbered from the valve toward the outlet: the last plate, slot 2,
            // discharges at P2 = 500 kPa.
            Assert.Equal(500, water.P2_Kpa_Orifice[2], 3);
            Assert.Equal(500 + plateDropKpa, water.P1_Kpa_Orifice[2], 1);
            // Slot 1's outlet is slot 2's inlet, so the pressures chain upstream one plate drop at
            // a time.
            Assert.Equal(water.P1_Kpa_Orifice[2], water.P2_Kpa_Orifice[1], 6);
            Assert.Equal(500 + 2 * plateDropKpa, water.P1_Kpa_Orifice[1], 1);
            Assert.Equal(plateCv, water.Cv_ISA_Orifice[1], 2);
            Assert.Equal(Convert.ToDouble(plate["FL"]), water.FL_Orifice[1], 6);
            Assert.True(water.PlateSPL_Orifice[1] > 0);
            // The valve takes the rest of the 15 bar: C = Q / N1 * sqrt(Gf / dP).
            double valveDropBar = 15 - 2 * plateDropKpa / 100;
            Assert.Equal(100 / N1 * Math.Sqrt(1.0 / valveDropBar), water.Cv, 1);
            // The condition's own P2 stays at the 5 bar a it was given.
            Assert.Equal(5, water.P2.value);
        }

        [Fact]
        public void PlatesThatNeedMoreThanP1AreReported()
        {
            DataRow plate;
            // One plate of a small seeded size, taking its Cv from the CV4 column.
            ServiceConditions conditions = NewOrificeConditions(10008, "CV4", 1, out plate);

            conditions.CalculateSizing();

            ServiceCondition water = conditions[0];
            // 100 m3/h through Cv 1.25 needs (100 / (N1 1.25))^2 bar, far above P1.
            Assert.Contains("P1", conditions.OrificeCalcP1GreaterWarning);
            // 100 / (0.865 × 1.25) ≈ 92.5, squared ≈ 8550 bar, far above the 2000 kPa (20 bar a)
            // inlet.
            Assert.True(water.P1_Kpa_Orifice[1] > 2000);
            Assert.False(water.ServiceCond_Fail, water.Warning);
            // The valve is left unsized with Cv 0, yet the condition is not marked failed; the
            // problem shows only in OrificeCalcP1GreaterWarning.
            Assert.Equal(0, water.Cv);
        }
    }
}
