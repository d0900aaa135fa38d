/*
 * Maps a two-column reference table and loads its rows only when constructed in Edit mode, while
 * New and Copy just register the table and fields. Any exception thrown during this is caught and
 * discarded, so nothing propagates out of the constructor body.
 */
using System;
using static Shared.CommonShared;
using DL.Common;
namespace DL.CPQ
{
    public class FluidDL : BaseDL
    {
        public override void EstablishView(FormMode formMode)
        {
            PrimaryTable = "Fluid_Ref";
            fields.Add(new Field("FluidID", FieldType.Int, true));
            fields.Add(new Field("FluidName", FieldType.Varchar));
        }
        public FluidDL(FormMode formMode)//to create
        {
            try
            {
                EstablishView(formMode);
                if (formMode == FormMode.New)
                {

                }
                else if (formMode == FormMode.Copy)
                {

                }
                else if (formMode == FormMode.Edit)
                {
                    GetData();
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
