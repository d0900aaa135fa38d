using System;
using BL.CPQ;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.BL
{
    /// <summary>
    /// Actuator sizing through the force methods of LineItemBL: seat area, flow and seating
    /// forces, packing friction from the reference database, the closing force needed and the
    /// spring's available closing force.
    /// </summary>
    [Collection("SqlServer")]
    public class ActuatorJobTests
    {
        private const double KgfToKN = 9.807 / 1000;

        public ActuatorJobTests(SqlServerFixture server)
        {
            BusinessLayerDatabase.Open(server);
        }

        /// <summary>A line item opened for editing, which holds the sizing methods.</summary>
        private static LineItemBL OpenLineItem()
        {
            return new LineItemBL(CommonShared.FormMode.Edit, 0, 1, 0, 0, 0, string.Empty, string.Empty);
        }

        [Fact]
        public void SpringClosesAnUnbalancedValveAgainstItsShutOffPressure()
        {
            LineItemBL item = OpenLineItem();

            // 50 mm seat, 16 mm stem, 10 bar shut-off, flow to open, class IV, PTFE packing, class 150.
            double seatArea = item.CalculateArea(50);
            double stemArea = item.CalculateArea(16);
            double flowForce = item.CalculateFlowForce(seatArea, stemArea, item.CalculateCageArea(), 10, 0, (int)CommonShared.FlowAction.FlowToOpen);
            double seatingForce = item.CalculateSeatingForce(50, (int)CommonShared.ShutOffClass.ClassIV);
            double packingForce = item.GetPackingDetails("16", 70023, (int)CommonShared.PressureRating.Class150);
            double needed = item.CalculateNeededClosingForce(flowForce, seatingForce, packingForce, 1.25);
            // Springs of 1.4 to 2.8 kgf/cm2 on a 1000 cm2 diaphragm, air to open.
            double available = item.CalculateAvailableClosingForce(0, 4, 2.8, 1.4, 1000);

            Assert.Equal(19.635, seatArea, 3);
            Assert.Equal(19.635 * 10.2 * KgfToKN, flowForce, 3);
            Assert.Equal(50 * Math.PI * 0.6 * KgfToKN, seatingForce, 4);
            Assert.Equal(0.3, packingForce, 6);
            Assert.Equal(-(flowForce + seatingForce + packingForce) * 1.25, needed, 6);
            Assert.Equal(-1.4 * 1000 * KgfToKN, available, 6);
            Assert.True(item.isClosingForce(available, needed));
            // A 100 cm2 diaphragm is too small for the same valve.
            Assert.False(item.isClosingForce(item.CalculateAvailableClosingForce(0, 4, 2.8, 1.4, 100), needed));
        }

        [Fact]
        public void PackingWithoutAFrictionRowAddsNoForce()
        {
            LineItemBL item = OpenLineItem();

            Assert.Equal(0, item.GetPackingDetails("99", 70023, (int)CommonShared.PressureRating.Class300));
        }
    }
}
