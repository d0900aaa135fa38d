/*
 * Carries one quality plan's ID, description, rank and user-defined flag, plus a FormMode, as
 * plain get/set properties with no validation.
 */
using static Shared.CommonShared;

namespace Shared
{
    public class ITPQualityPlan_Parameter
    {
        private FormMode _FormMode;
        /// <summary>
        /// Only the description starts as string.Empty; the ints, the bool and FormMode start at
        /// their default values.
        /// </summary>
        private string _Quality_Plan_Desc = string.Empty;
        private int _Quality_Plan_ID;
        private int _Rank;
        private bool _User_Defined;

        public FormMode FormMode
        {
            get { return _FormMode; }
            set { _FormMode = value; }
        }
        public string Quality_Plan_Desc
        {
            get { return _Quality_Plan_Desc; }
            set { _Quality_Plan_Desc = value; }
        }
        public int Quality_Plan_ID
        {
            get { return _Quality_Plan_ID; }
            set { _Quality_Plan_ID = value; }
        }
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        public bool User_Defined
        {
            get { return _User_Defined; }
            set { _User_Defined = value; }
        }
    }
}
