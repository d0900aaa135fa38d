/*
 * Maps a three-column unit table. Only Edit mode loads rows, and it sets a filter first; New and
 * Copy just register the fields.
 */
using DL.Common;
using static Shared.CommonShared;


namespace DL.CPQ
{
    public class UnitOfMeasuresDL : BaseDL
    {
        public override void EstablishView(FormMode formMode)
        {
            PrimaryTable = "UnitOfMeasure";
            fields.Add(new Field("UnitId", FieldType.Int, true));
            fields.Add(new Field("Unit", FieldType.Varchar));
            fields.Add(new Field("Category", FieldType.Varchar));
        }
        public UnitOfMeasuresDL(FormMode formMode)
        {
            EstablishView(formMode);//this method will set all table attribute required

            if (formMode == FormMode.New)
            {

            }
            else if (formMode == FormMode.Copy)
            {

            }
            else if (formMode == FormMode.Edit)
            {
                // The filter is a fixed literal that selects rows whose Category is Pressure, so
                // no constructor argument changes which units load.
                WhereClause = "Category ='" + "Pressure" + "'";
                GetData();
            }

        }
    }
}
