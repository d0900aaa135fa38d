/*
 * Holds line item spare parts as a list; DeleteCosting removes a part from the list and then marks
 * its data row deleted.
 */
using System.Collections.Generic;

namespace BL.CPQ
{
    public class LineItemSpareParts : List<LineItemSparePart>
    {
        public void AddCosting(LineItemSparePart LineItemSparePart)
        {
            Add(LineItemSparePart);
        }

        public void DeleteCosting(LineItemSparePart LineItemSparePart)
        {
            Remove(LineItemSparePart);
            LineItemSparePart.DeleteRow();
        }
    }
}
