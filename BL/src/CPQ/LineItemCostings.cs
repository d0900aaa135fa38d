/*
 * Holds line item costings as a list; deleting one removes it from the list and then calls the
 * costing's DeleteRow.
 */
using System.Collections.Generic;

namespace BL.CPQ
{
    public class LineItemCostings : List<LineItemCosting>
    {
        public void AddCosting(LineItemCosting LineItemCosting)
        {
            Add(LineItemCosting);
        }

        public void DeleteCosting(LineItemCosting LineItemCosting)
        {
            Remove(LineItemCosting);
            LineItemCosting.DeleteRow();
        }
    }
}
