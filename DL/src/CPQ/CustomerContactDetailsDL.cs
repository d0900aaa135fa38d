/*
 * Maps the CustomerContactDetails table for one contact record, with CustContactId as the
 * auto-incremented key. New mode calls AddNew and filters on the contact id only. Edit mode
 * filters on both customer and contact ids before calling GetData. Any other mode does neither.
 */
using DL.Common;
using Shared;

namespace DL.CPQ
{
    public class CustomerContactDetailsDL : BaseDL
    {
        public CustomerContactDetailsDL(CommonShared.FormMode formMode, int CustomerID, int CustContactId)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                this.AddNew();
                this.WhereClause = "CustContactId =" + CustContactId;
            }
            else if (formMode == CommonShared.FormMode.Edit)
            {
                WhereClause = "CustomerID =" + CustomerID + "and CustContactId = " + CustContactId;
                this.GetData();
            }
        }
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "CustomerContactDetails";
            // The Field constructor accepts the auto-increment flag here only because this key is
            // a Number.
            this.fields.Add(new Field("CustContactId", CommonShared.FieldType.Number, true, true));
            this.fields.Add(new Field("CustomerId", CommonShared.FieldType.Number));
            this.fields.Add(new Field("ContactPersonName", CommonShared.FieldType.Text));
            this.fields.Add(new Field("ContactLastName", CommonShared.FieldType.Text));
            this.fields.Add(new Field("ContactEmail", CommonShared.FieldType.Text));
            this.fields.Add(new Field("ContactPhone", CommonShared.FieldType.Text));
            this.fields.Add(new Field("Active", CommonShared.FieldType.Bit));

        }
    }
}
