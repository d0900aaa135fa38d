/*
 * Maps the EndUserInfo table for one end user, keyed by an auto-incremented EndUserId. New calls
 * AddNew and then sets the id filter; Edit sets the filter and then calls GetData.
 */
using DL.Common;
using Shared;

namespace DL.CPQ
{
    public class EndUserDL : BaseDL
    {
        public EndUserDL(CommonShared.FormMode formMode, int EndUserId)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                this.AddNew();
                this.WhereClause = "EndUserId =" + EndUserId;
            }
            else if (formMode == CommonShared.FormMode.Edit)
            {
                WhereClause = "EndUserId =" + EndUserId;
                this.GetData();
            }
        }
        /// <summary>
        /// The form mode passed in is ignored; the column list is fixed.
        /// </summary>
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "EndUserInfo";
            this.fields.Add(new Field("EndUserId", CommonShared.FieldType.Number, true, true));
            this.fields.Add(new Field("EndUserName", CommonShared.FieldType.Text));
            this.fields.Add(new Field("EndUserAddress", CommonShared.FieldType.Text));
            this.fields.Add(new Field("EndUserPhone", CommonShared.FieldType.Text));
            this.fields.Add(new Field("EndUserEmail", CommonShared.FieldType.Text));
            this.fields.Add(new Field("VATNO", CommonShared.FieldType.Text));
            this.fields.Add(new Field("City", CommonShared.FieldType.Text));
            this.fields.Add(new Field("Pincode", CommonShared.FieldType.Text));
            // Country is a Number column while City and Pincode are Text, matching the customer
            // mapping.
            this.fields.Add(new Field("Country", CommonShared.FieldType.Number));
            this.fields.Add(new Field("Active", CommonShared.FieldType.Bit));

        }
    }
}
