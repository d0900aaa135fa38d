/*
 * Holds ActuatorSizing wrappers as a list; DeleteRows drops one from the list, then deletes its
 * DataRow.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace BL.CPQ
{
    public class ActuatorSizings
        : List<ActuatorSizing>
    {

        public void AddRows(LineItemBL LineItemBL)
        { 
        }

        public void DeleteRows(ActuatorSizing ActuatorSizing)
        {
            Remove(ActuatorSizing);
            ActuatorSizing.DeleteRow();
        }
    }
}
