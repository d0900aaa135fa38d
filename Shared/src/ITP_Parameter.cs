/*
 * Carries the identity of one ITP within a project as plain get/set properties: the project GUID,
 * ID and revision, the ITP GUID, ID and revision, and user, type, customer, region and audit IDs,
 * plus a FormMode. No property validates or derives anything.
 */
using static Shared.CommonShared;

namespace Shared
{
    public class ITP_Parameter
    {
        private FormMode _FormMode;
        /// <summary>
        /// The two GUID strings are initialised to string.Empty; every int field starts at 0 and
        /// FormMode starts at its zero value.
        /// </summary>
        private string _Project_GUID = string.Empty;
        private int _Project_RevisionNo;

        /// <summary>
        /// ITP_GUID and ITP_ID are stored separately, and nothing here checks that they name the
        /// same ITP; the same holds for Project_GUID and Project_ID.
        /// </summary>
        private string _ITP_GUID = string.Empty;
        private int _ITP_ID;
        private int _ITP_RevisionNo;
        private int _Project_ID;
        private int _UserID;
        private int _ITP_For_ID;
        private int _TypeID;
        private int _CustomerID;
        private int _RegionID;
        /// <summary>
        /// Created_By and Modified_By are plain ints with no timestamp and no automatic update;
        /// Modified_By changes only when a caller sets it.
        /// </summary>
        private int _Created_By;
        private int _Modified_By;


        public FormMode FormMode
        {
            get { return _FormMode; }
            set { _FormMode = value; }
        }
        public string Project_GUID
        {
            get { return _Project_GUID; }
            set { _Project_GUID = value; }
        }
        public int Project_RevisionNo
        {
            get { return _Project_RevisionNo; }
            set { _Project_RevisionNo = value; }
        }
        public string ITP_GUID
        {
            get { return _ITP_GUID; }
            set { _ITP_GUID = value; }
        }
        public int ITP_ID
        {
            get { return _ITP_ID; }
            set { _ITP_ID = value; }
        }
        public int ITP_RevisionNo
        {
            get { return _ITP_RevisionNo; }
            set { _ITP_RevisionNo = value; }
        }
        public int Project_ID
        {
            get { return _Project_ID; }
            set { _Project_ID = value; }
        }
        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public int TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }
        public int CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; }
        }
        public int RegionID
        {
            get { return _RegionID; }
            set { _RegionID = value; }
        }
        public int ITP_For_ID
        {
            get { return _ITP_For_ID; }
            set { _ITP_For_ID = value; }
        }
        public int Created_By
        {
            get { return _Created_By; }
            set { _Created_By = value; }
        }
        public int Modified_By
        {
            get { return _Modified_By; }
            set { _Modified_By = value; }
        }
    }
}
