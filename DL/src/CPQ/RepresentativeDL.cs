/*
 * Maps the RepresentativeInfo table for one representative, keyed by an auto-incremented
 * RepresentativeID. New mode calls AddNew before setting the id filter; Edit mode sets the filter
 * and then calls GetData.
 */
using DL.Common;
using Shared;

namespace DL.CPQ
{
    public class RepresentativeDL : BaseDL
    {
        public RepresentativeDL(CommonShared.FormMode formMode, int RepresentativeID)
        {
            EstablishView(formMode);
            if (formMode == CommonShared.FormMode.New)
            {
                this.AddNew();
                this.WhereClause = "RepresentativeID =" + RepresentativeID;
            }
            else if (formMode == CommonShared.FormMode.Edit)
            {
                WhereClause = "RepresentativeID =" + RepresentativeID;
                this.GetData();
            }
        }
        /// <summary>
        /// formMode is not used; six columns are always registered.
        /// </summary>
        public override void EstablishView(CommonShared.FormMode formMode)
        {
            PrimaryTable = "RepresentativeInfo";
            this.fields.Add(new Field("RepresentativeID", CommonShared.FieldType.Number, true, true));
            this.fields.Add(new Field("RepresentativeName", CommonShared.FieldType.Text));
            this.fields.Add(new Field("RepresentativePhone", CommonShared.FieldType.Text));
            this.fields.Add(new Field("RepresentativeEmail", CommonShared.FieldType.Text));
            this.fields.Add(new Field("RepresentativeAddress", CommonShared.FieldType.Text));
            // The active flag here is named IsActive, where the customer, contact and end user
            // mappings use Active.
            this.fields.Add(new Field("IsActive", CommonShared.FieldType.Bit));
        }
    }
}
