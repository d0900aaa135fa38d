/*
 * UnitOfMeasuresBL adds a unit ID and unit name pair to BaseBL, held in two plain fields with no
 * checks.
 */
using Shared;

namespace BL.CPQ
{
    public class UnitOfMeasuresBL : BL.Common.BaseBL
    {
        private int unitid;
        private string unit;

        public int UnitID
        {
            get { return unitid; }
            set { unitid = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

    }
}
