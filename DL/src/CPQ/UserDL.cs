/*
 * Maps a two-column user table. In every mode, construction only registers the table name and
 * fields and loads no rows.
 */
using static Shared.CommonShared;
using DL.Common;
namespace DL.CPQ
{
   public class UserDL:BaseDL
    {
        public override void EstablishView(FormMode formMode)
        {
            PrimaryTable = "UserInfo";
            fields.Add(new Field("UserID", FieldType.Int, true, true));
            fields.Add(new Field("UserName", FieldType.Varchar, false, false));
        }
        public UserDL(FormMode formMode)//to create
        {
            EstablishView(formMode);
        }
    }
}
