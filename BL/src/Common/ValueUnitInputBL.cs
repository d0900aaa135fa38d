/*
 * Holds one unit option as plain get/set properties: the unit text shown, its value, what it
 * applies to, a unit-of-measure number and an ordering number, with no logic of its own.
 */
namespace BL.Common
{
    public class ValueUnitInputBL : BaseBL
    {
        private string unitsFor;
        private string unitsDisplay;
        private string unitsValue;
        private int uom;
        private int orderId;

        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        public int Uom
        {
            get { return uom; }
            set { uom = value; }
        }

        public string UnitsDisplay
        {
            get { return unitsDisplay; }
            set { unitsDisplay = value; }
        }

        public string UnitsValue
        {
            get { return unitsValue; }
            set { unitsValue = value; }
        }

        public string UnitsFor
        {
            get { return unitsFor; }
            set { unitsFor = value; }
        }
    }
}
