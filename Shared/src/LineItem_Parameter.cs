/*
 * Carries the identity of one line item revision and its project, plus an optional link to an ITP,
 * as plain get/set properties with a FormMode.
 */
using static Shared.CommonShared;

namespace Shared
{
    public class LineItem_Parameter
    {
        private FormMode _FormMode;
        private string _Project_GUID = string.Empty;
        private int _ProjectID;
        private int _Project_RevisionNo;
        private string _LineItemGUID = string.Empty;
        private int _LineItemID;
        private int _RevNo;
        private int _UserId;
        /// <summary>
        /// ITP_ID and ITP_RevisionNo are nullable, so null can mark a line item with no ITP, while
        /// ProjectID and LineItemID are plain ints that default to 0.
        /// </summary>
        private int? _ITP_ID;
        private int? _ITP_RevisionNo;
        /// <summary>
        /// _ITP_GUID has no initializer, unlike Project_GUID and LineItemGUID, so it starts null
        /// rather than empty, and any code reading it must allow for null.
        /// </summary>
        private string _ITP_GUID;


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
        public int ProjectID
        {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }
        public int Project_RevisionNo
        {
            get { return _Project_RevisionNo; }
            set { _Project_RevisionNo = value; }
        }
        public string LineItemGUID
        {
            get { return _LineItemGUID; }
            set { _LineItemGUID = value; }
        }
        public int LineItemID
        {
            get { return _LineItemID; }
            set { _LineItemID = value; }
        }
        public int RevNo
        {
            get { return _RevNo; }
            set { _RevNo = value; }
        }
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        public int? ITP_ID
        {
            get { return _ITP_ID; }
            set { _ITP_ID = value; }
        }
        public int? ITP_RevisionNo
        {
            get { return _ITP_RevisionNo; }
            set { _ITP_RevisionNo = value; }
        }

        public string ITP_GUID
        {
            get { return _ITP_GUID; }
            set { _ITP_GUID = value; }
        }
    }   
}
