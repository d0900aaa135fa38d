/*
 * Carries one ITP link row as a mutable parameter object: its IDs, descriptive text, ten Location
 * flags, rank, status flags and a FormMode. Every property is a plain get/set over its own field,
 * so no property validates, derives or changes another. Unlike ITP_Parameter, no string field here
 * has an initializer, so every string starts null.
 */
using static Shared.CommonShared;

namespace Shared
{
    public class ITP_Link_Parameter
    {
        /// <summary>
        /// FormMode starts at the enum's zero value, and no constructor sets it, so it stays there
        /// unless a caller assigns it.
        /// </summary>
        private FormMode _FormMode;
        private int _ITP_Link_ID;
        /// <summary>
        /// Category_ID, Item_ID and SubItem_ID are independent ints; nothing here checks that a
        /// sub-item belongs to its item or that any ID is non-zero.
        /// </summary>
        private int _Category_ID;
        private int _Item_ID;
        private int _SubItem_ID;
        private int _Quality_Plan_ID;
        /// <summary>
        /// Standards, Acceptance_Criterias and Verifying_Documents are free strings kept beside the
        /// single ID fields and their DESC strings; nothing here keeps the plural text and the
        /// ID-based pairs consistent.
        /// </summary>
        private string _Standards;
        private string _Acceptance_Criterias;
        private string _Verifying_Documents;
        /// <summary>
        /// ScrSeq and Rank are plain ints with no ordering logic in this class.
        /// </summary>
        private int _ScrSeq;
        /// <summary>
        /// The ten Location flags are separate fields rather than an array, so code that loops over
        /// them must name each one; all start false.
        /// </summary>
        private bool _Location1;
        private bool _Location2;
        private bool _Location3;
        private bool _Location4;
        private bool _Location5;
        private bool _Location6;
        private bool _Location7;
        private bool _Location8;
        private bool _Location9;
        private bool _Location10;

        /// <summary>
        /// Item_Desc and SubItem_Desc sit beside Item_ID and SubItem_ID, but neither is looked up
        /// or refreshed when an ID changes.
        /// </summary>
        private string _Item_Desc;
        private int _Rank;
        private bool _User_Defined;
        private string _SubItem_Desc;
        private int _Standard_ID;
        private string _STANDARD_DESC;
        /// <summary>
        /// IsActive and User_Defined start false, so an object built without setting them reads as
        /// inactive and not user-defined.
        /// </summary>
        private bool _IsActive;
        private int _Acceptance_Criteria_ID;
        private string _Acceptance_Criteria_DESC;
        private int _Verifying_Document_ID;
        private string _Verifying_Document_DESC;


        public FormMode FormMode
        {
            get { return _FormMode; }
            set { _FormMode = value; }
        }
        public int ITP_Link_ID
        {
            get { return _ITP_Link_ID; }
            set { _ITP_Link_ID = value; }
        }
        public int Category_ID
        {
            get { return _Category_ID; }
            set { _Category_ID = value; }
        }
        public int Item_ID
        {
            get { return _Item_ID; }
            set { _Item_ID = value; }
        }
        public int SubItem_ID
        {
            get { return _SubItem_ID; }
            set { _SubItem_ID = value; }
        }
        public int Quality_Plan_ID
        {
            get { return _Quality_Plan_ID; }
            set { _Quality_Plan_ID = value; }
        }
        public string Standards
        {
            get { return _Standards; }
            set { _Standards = value; }
        }
        public string Acceptance_Criterias
        {
            get { return _Acceptance_Criterias; }
            set { _Acceptance_Criterias = value; }
        }
        public string Verifying_Documents
        {
            get { return _Verifying_Documents; }
            set { _Verifying_Documents = value; }
        }
        public int ScrSeq
        {
            get { return _ScrSeq; }
            set { _ScrSeq = value; }
        }
        public bool Location1
        {
            get { return _Location1; }
            set { _Location1 = value; }
        }
        public bool Location2
        {
            get { return _Location2; }
            set { _Location2 = value; }
        }
        public bool Location3
        {
            get { return _Location3; }
            set { _Location3 = value; }
        }
        public bool Location4
        {
            get { return _Location4; }
            set { _Location4 = value; }
        }
        public bool Location5
        {
            get { return _Location5; }
            set { _Location5 = value; }
        }
        public bool Location6
        {
            get { return _Location6; }
            set { _Location6 = value; }
        }
        public bool Location7
        {
            get { return _Location7; }
            set { _Location7 = value; }
        }
        public bool Location8
        {
            get { return _Location8; }
            set { _Location8 = value; }
        }
        public bool Location9
        {
            get { return _Location9; }
            set { _Location9 = value; }
        }
        public bool Location10
        {
            get { return _Location10; }
            set { _Location10 = value; }
        }

        public bool User_Defined
        {
            get { return _User_Defined; }
            set { _User_Defined = value; }
        }
        public string Item_Desc
        {
            get { return _Item_Desc; }
            set { _Item_Desc = value; }
        }
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        public string SubItem_Desc
        {
            get { return _SubItem_Desc; }
            set { _SubItem_Desc = value; }
        }
        public int Standard_ID
        {
            get { return _Standard_ID; }
            set { _Standard_ID = value; }
        }
        /// <summary>
        /// STANDARD_DESC is written in upper case while its sibling properties are not, so any
        /// mapping by name must match that spelling exactly.
        /// </summary>
        public string STANDARD_DESC
        {
            get { return _STANDARD_DESC; }
            set { _STANDARD_DESC = value; }
        }
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        public int Acceptance_Criteria_ID
        {
            get { return _Acceptance_Criteria_ID; }
            set { _Acceptance_Criteria_ID = value; }
        }
        public string Acceptance_Criteria_DESC
        {
            get { return _Acceptance_Criteria_DESC; }
            set { _Acceptance_Criteria_DESC = value; }
        }
        public int Verifying_Document_ID
        {
            get { return _Verifying_Document_ID; }
            set { _Verifying_Document_ID = value; }
        }
        public string Verifying_Document_DESC
        {
            get { return _Verifying_Document_DESC; }
            set { _Verifying_Document_DESC = value; }
        }

    }
}
