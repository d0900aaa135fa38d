/*
 * Holds a project's ID, revision number, GUID and name as plain get/set properties; both strings
 * start null and the ints start at 0.
 */
using static Shared.CommonShared;

namespace Shared
{
    public class MaxProjectInfo
    {
        private int _Project_ID;
        /// <summary>
        /// Project_RevisionNo is stored as given; this class does not itself pick a maximum
        /// revision or compare revisions.
        /// </summary>
        private int _Project_RevisionNo;
        private string _Project_GUID;
        private string _Project_Name;

        public int Project_ID
        {
            get { return _Project_ID; }
            set { _Project_ID = value; }
        }
        public int Project_RevisionNo
        {
            get { return _Project_RevisionNo; }
            set { _Project_RevisionNo = value; }
        }
        public string Project_GUID
        {
            get { return _Project_GUID; }
            set { _Project_GUID = value; }
        }
        public string Project_Name
        {
            get { return _Project_Name; }
            set { _Project_Name = value; }
        }
    }
}
