/*
 * Maps the CustomerInfo table for one customer, keyed by an auto-incremented CustomerID. New mode
 * calls AddNew and then sets the filter to the given id. Edit mode sets the same filter and then
 * calls GetData. Any other form mode sets no filter and loads nothing.
 */
using DL.Common;
using Shared;

namespace DL.CPQ
{
    public class CustomerDL : BaseDL
    {
        public CustomerDL(CommonShared.FormMode formMode, int CustomerID)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                this.AddNew();
                this.WhereClause = "CustomerID =" + CustomerID;
            }
            else if (formMode == CommonShared.FormMode.Edit)
            {
                // The filter is assigned before GetData is called, the order every Edit branch in
                // these data classes keeps.
                WhereClause = "CustomerID =" + CustomerID;
                this.GetData();
            }
        }
        /// <summary>
        /// formMode is not read here; every mode gets the same sixteen columns.
        /// </summary>
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "CustomerInfo";
            this.fields.Add(new Field("CustomerID", CommonShared.FieldType.Number, true, true));
            this.fields.Add(new Field("Customer", CommonShared.FieldType.Text));
            this.fields.Add(new Field("ShortName", CommonShared.FieldType.Text));
            this.fields.Add(new Field("CustomerAddress", CommonShared.FieldType.Text));
            this.fields.Add(new Field("CustomerEmail", CommonShared.FieldType.Text));
            this.fields.Add(new Field("VATNo", CommonShared.FieldType.Text));
            this.fields.Add(new Field("CustomerPhone", CommonShared.FieldType.Text));
            this.fields.Add(new Field("City", CommonShared.FieldType.Text));
            this.fields.Add(new Field("Pincode", CommonShared.FieldType.Text));
            // Country is stored as a Number, unlike the other address columns, which are Text.
            this.fields.Add(new Field("Country", CommonShared.FieldType.Number));
            this.fields.Add(new Field("Active", CommonShared.FieldType.Bit));
            this.fields.Add(new Field("DeliveryTerms", CommonShared.FieldType.Text));
            this.fields.Add(new Field("PaymentConditions", CommonShared.FieldType.Text));
            this.fields.Add(new Field("DeliveryTime", CommonShared.FieldType.Text));
            this.fields.Add(new Field("Warranty", CommonShared.FieldType.Text));
            this.fields.Add(new Field("BidValidity", CommonShared.FieldType.Text));


        }
    }
}
