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
    }
}
