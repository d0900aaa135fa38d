/*
 * Maps per-user, per-profile personalization rows for product attributes, each with grid and
 * summary sequence numbers and flags. The constructor registers the fields, stores the mode and
 * sets a filter. Unlike UserPreferencesDL, it never calls AddNew or GetData, so no rows are read
 * during construction.
 */
using static Shared.CommonShared;
using DL.Common;

namespace DL.CPQ
{
    public class UserPreferences_PersonalizationDL : BaseDL
    {
        public override void EstablishView(FormMode formMode)
        {
            PrimaryTable = "UserPreference_Pesonalization_Custom";
            this.formMode = formMode;

            // UserId and ProfileId both take a true flag and then a false flag, while the other
            // columns pass only a name and a type.
            fields.Add(new Field("UserId", FieldType.Int, true, false));
            fields.Add(new Field("ProfileId", FieldType.Int, true, false));
            fields.Add(new Field("ProductTypeId", FieldType.Int));
            fields.Add(new Field("AttributeId", FieldType.Int));
            fields.Add(new Field("ScrSeqForGrid", FieldType.Int));
            fields.Add(new Field("ScrSeqForSummary", FieldType.Int));
            fields.Add(new Field("IsSummary", FieldType.Bool));
            fields.Add(new Field("IsForGrid", FieldType.Bool));
            fields.Add(new Field("IsApply", FieldType.Bool));
            
        }
        /// <summary>
        /// New sets no filter; Copy filters by UserID with profileid, Edit by UserID with
        /// ActiveUserProfileId, and Unknown by profile id alone.
        /// </summary>
        public UserPreferences_PersonalizationDL(int ActiveUserProfileId, int UserID, FormMode formMode, int profileid)
        {
            EstablishView(formMode);//this method will set all table attribute required

            if (formMode == FormMode.New)
            {
            }
            else if (formMode == FormMode.Copy)
            {
                WhereClause = "UserID =" + UserID + "AND ProfileID =" + profileid;
            }
            else if (formMode == FormMode.Edit)
            {
                WhereClause = "UserId =" + UserID + "AND ProfileId =" + ActiveUserProfileId;
            }
            else if (formMode == FormMode.Unknown)
            {
                WhereClause = "ProfileId =" + ActiveUserProfileId;
            }
        }
    }
}
