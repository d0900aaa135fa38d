using UOMConversion;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Unit conversion through 007's UnitConversion, as the sizing and the forms call it.
    /// </summary>
    public class UnitConversionTests
    {
        [Fact]
        public void TemperatureIsConvertedBetweenTwoUnits()
        {
            UnitConversion.UOM_DEGC = 7001;
            UnitConversion.UOM_DEGF = 7002;

            Assert.Equal(212.0, UnitConversion.ConvertTemperature(100, UnitConversion.UOM_DEGC, UnitConversion.UOM_DEGF), 9);
            Assert.Equal(100.0, UnitConversion.ConvertTemperature(212, UnitConversion.UOM_DEGF, UnitConversion.UOM_DEGC), 9);
        }

        [Fact]
        public void LengthInAnUnknownUnitGivesZero()
        {
            Assert.Equal(25.4, UnitConversion.ConvertLength(1, "in", "mm"), 2);
            Assert.Equal(0.0, UnitConversion.ConvertLength(1, "yd", "mm"));
        }
    }
}
