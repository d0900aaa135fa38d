using UOMConversion;
using Xunit;

namespace Enterprise.Tests.Engineering
{
    /// <summary>
    /// Unit conversion through 007 as the sizing and the line item call it, with the unit ids
    /// the start-up hands over.
    /// </summary>
    public class UnitConversionJobTests
    {
        [Fact]
        public void PressureIsConvertedThroughBarAbsolute()
        {
            SizingTests.AssignUnitIds();

            // 1 bar = 100000 Pa / 6894.757 Pa per psi
            Assert.Equal(10 * 100000 / 6894.757, UnitConversion.ConvertPressure(10, UnitConversion.UOM_BARA, UnitConversion.UOM_PSIA), 2);
            Assert.Equal(1.0, UnitConversion.ConvertPressure(10, (long)UnitConversion.UnitCategoryType.Bara, UnitConversion.UOM_MPAA), 9);
        }

        [Fact]
        public void AMissingUnitIsReadAsBarOrGivesZero()
        {
            SizingTests.AssignUnitIds();

            // A pressure unit that is not known is taken as bar a; a travel unit gives 0.
            Assert.Equal(10.0, UnitConversion.ConvertPressure(10, UnitConversion.UOM_BARA, -1));
            Assert.Equal(0.0, UnitConversion.ConvertEstTravel(50, UnitConversion.UOM_PERCENT, -1, (int)Precision.DisplayPrecision));
        }

        [Fact]
        public void TravelInPercentIsShownInDegreesOfAFullStroke()
        {
            SizingTests.AssignUnitIds();

            Assert.Equal(45.0, UnitConversion.ConvertEstTravel(50, UnitConversion.UOM_PERCENT, UnitConversion.UOM_DEGREE, (int)Precision.DisplayPrecision), 9);
        }

        [Fact]
        public void GasFlowInCubicCentimetresOrStandardCubicMetresGivesItsMass()
        {
            SizingTests.AssignUnitIds();

            // 1 000 000 cm3/h = 1 m3/h, and 1000 cm3/s = 3.6 m3/h, of a gas at 2 kg/m3 (Z = 1).
            Assert.Equal(2.0, UnitConversion.convertGasFlowRateToKgh(1000000, UnitConversion.UOM_CM3PHR_LIQUID, 2.0, 293.15, 2.0265, 1), 9);
            Assert.Equal(7.2, UnitConversion.convertGasFlowRateToKgh(1000, UnitConversion.UOM_CM3PS_LIQUID, 2.0, 293.15, 2.0265, 1), 9);
            // 10 std m3/h at 1.2 kg/m3 is 12 kg/h, and back.
            Assert.Equal(12.0, UnitConversion.ConvertFlowRate(10, UnitConversion.UOM_STDM3PHR_GAS, UnitConversion.UOM_KGPHR, 1.2), 9);
            // 1000 ft3/h = 1000 / 35.3147 m3/h
            Assert.Equal(1000 / 35.3147, UnitConversion.convertFlowRatetoM3H(1, UnitConversion.UOM_1000SCFH_GAS), 9);
        }

        [Fact]
        public void GaugeAndAbsolutePressuresAreShownInPsig()
        {
            SizingTests.AssignUnitIds();

            // The air supply is compared in psig: 0 gauge is 0 psig, 1 atm is 14.696 psi.
            Assert.Equal(0.0, UnitConversion.ConvertPressureToPSIG(0, UnitConversion.UOM_PAG), 6);
            Assert.Equal(0.0, UnitConversion.ConvertPressureToPSIG(0, UnitConversion.UOM_ATMG), 3);
            Assert.Equal(14.696, UnitConversion.ConvertPressureToPSIG(1, UnitConversion.UOM_ATMG), 3);
            Assert.Equal(14.5038, UnitConversion.ConvertPressureToPSIG(1000, UnitConversion.UOM_MBARG), 6);
            Assert.Equal(0.0, UnitConversion.ConvertPressureToPSIG(1013.25, UnitConversion.UOM_MBARA), 2);
            Assert.Equal(0.0, UnitConversion.ConvertPressureFromPSIG(0, UnitConversion.UOM_PAG), 6);
            Assert.Equal(1.0, UnitConversion.ConvertPressureFromPSIG(0, UnitConversion.UOM_ATM), 3);
            Assert.Equal(1.0, UnitConversion.ConvertPressureFromPSIG(14.69595, UnitConversion.UOM_ATMG), 6);
            Assert.Equal(1.01325, UnitConversion.ConvertPressureAbsolute(1, UnitConversion.UOM_ATMG, UnitConversion.UOM_BARG), 9);
        }
    }
}
