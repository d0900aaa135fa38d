/*
 * Binds a data-layer object to a table the caller names, with ID, Details and Sequence columns,
 * and prepares it by form mode. New calls AddNew and then sets the ID filter, Edit sets the ID
 * filter and calls GetData, and Wizard orders by Sequence and calls GetData with no ID filter.
 */
using DL.Common;
using Shared;

namespace DL.CPQ
{
    public class CommercialOptionManagerDL : BaseDL
    {
        public string TableName = string.Empty;
        public CommercialOptionManagerDL(CommonShared.FormMode formMode, int Id, string Tablename)
        {
            // TableName must be assigned before EstablishView, because EstablishView copies it
            // into PrimaryTable; in the other order PrimaryTable would get the empty default.
            TableName = Tablename;
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                this.AddNew();
                this.WhereClause = "ID=" + Id;
            }
            else if (formMode == CommonShared.FormMode.Edit)
            {
                WhereClause = "ID=" + Id;
                this.GetData();
            }
            else if (formMode == CommonShared.FormMode.Wizard)
            {
                OrderByClause = "Sequence";
                this.GetData();
            }
        }
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = TableName;
            this.fields.Add(new Field("ID", CommonShared.FieldType.Number, true, true));
            this.fields.Add(new Field("Details", CommonShared.FieldType.Text));
            this.fields.Add(new Field("Sequence", CommonShared.FieldType.Number));
        }
    }
}
