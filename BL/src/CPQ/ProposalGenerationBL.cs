/*
 * Holds settings and identifiers for proposal generation as a plain property bag: each public
 * property reads and writes one backing field, with no validation or computed values. Two flags,
 * bProposalOrderHandlingComments and bProposalAttachDocumentDetails, are backed by static fields,
 * so every instance in the process shares their values. All the other properties belong to the
 * instance. Callers fill the properties before passing the object on; unset strings stay null,
 * unset integers stay 0 and unset booleans stay false.
 */
namespace BL.CPQ
{
    public class ProposalGenerationBL
    {
        /// <summary>
        /// Static backing field: there is one value for the whole process, not one per object, so
        /// setting it through any instance changes what every other instance reads, including
        /// instances created later.
        /// </summary>
        static bool _bProposalOrderHandlingComments;
        /// <summary>
        /// Although this property is declared per instance, get and set both go to the shared
        /// static field, so two objects can never hold different values.
        /// </summary>
        public bool bProposalOrderHandlingComments
        {
            get { return ProposalGenerationBL._bProposalOrderHandlingComments; }
            set { ProposalGenerationBL._bProposalOrderHandlingComments = value; }
        }
        /// <summary>
        /// Shared static field like _bProposalOrderHandlingComments; it keeps its last assigned
        /// value across all instances until it is set again.
        /// </summary>
        static bool _bProposalAttachDocumentDetails;
        public bool bProposalAttachDocumentDetails
        {
            get { return ProposalGenerationBL._bProposalAttachDocumentDetails; }
            set { ProposalGenerationBL._bProposalAttachDocumentDetails = value; }
        }

        /// <summary>
        /// Per-instance string fields from here on start as null, not empty, until a caller assigns
        /// them.
        /// </summary>
        string _OrderComments;
        public string OrderComments
        {
            get { return _OrderComments; }
            set { _OrderComments = value; }
        }
       
        string _AttachDocumentDetails;
        public string AttachDocumentDetails
        {
            get { return _AttachDocumentDetails; }
            set { _AttachDocumentDetails = value; }
        }
        string _PlaceDate;
        public string PlaceDate
        {
            get { return _PlaceDate; }
            set { _PlaceDate = value; }
        }
        private string _UserName;
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        /// <summary>
        /// Backing field for Lang_ID; the property name differs from the field name, so search for
        /// both when tracing uses.
        /// </summary>
        private int _LangId;
        public int Lang_ID
        {
            get { return _LangId; }
            set { _LangId = value; }
        }
        /// <summary>
        /// Integer identifiers like this one default to 0 when never set, and callers cannot tell
        /// that apart from an explicit 0.
        /// </summary>
        int _TagId;
        public int TagId
        {
            get { return _TagId; }
            set { _TagId = value; }
        }

        int _SiteId;
        public int SiteId
        {
            get { return _SiteId; }
            set { _SiteId = value; }
        }
        string _TagNo;
        public string TagNo
        {
            get { return _TagNo; }
            set { _TagNo = value; }
        }
        string _TagComment;
        public string TagComment
        {
            get { return _TagComment; }
            set { _TagComment = value; }
        }
        int _DefaultOption;
        public int DefaultOption
        {
            get { return _DefaultOption; }
            set { _DefaultOption = value; }
        }
        int _HeaderId;
        public int HeaderId
        {
            get { return _HeaderId; }
            set { _HeaderId = value; }
        }
        string _HeaderLogo;
        public string HeaderLogo
        {
            get { return _HeaderLogo; }
            set { _HeaderLogo = value; }
        }
        string _WaterMark;
        public string WaterMark
        {
            get { return _WaterMark; }
            set { _WaterMark = value; }
        }
        string _HeaderOption;

        public string HeaderOption
        {
            get { return _HeaderOption; }
            set { _HeaderOption = value; }
        }
        string _FooterData;

        public string FooterData
        {
            get { return _FooterData; }
            set { _FooterData = value; }
        }
        string _FilePath;
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }
        int _IsCheck;
        public int IsCheck
        {
            get { return _IsCheck; }
            set { _IsCheck = value; }
        }

        /// <summary>
        /// itemnum and revnum are plain instance values with no checks, so negative numbers are
        /// stored as given.
        /// </summary>
        private int _itemnum;
        public int itemnum
        {
            get { return _itemnum; }
            set { _itemnum = value; }
        }

        private int _revnum;
        public int revnum
        {
            get { return _revnum; }
            set { _revnum = value; }
        }
        int _EntityOptionId;
        public int EntityOptionId
        {
            get { return _EntityOptionId; }
            set { _EntityOptionId = value; }
        }
        int _EntitySequenceId;
        public int EntitySequenceId
        {
            get { return _EntitySequenceId; }
            set { _EntitySequenceId = value; }
        }
        int _NodeId;
        public int NodeId
        {
            get { return _NodeId; }
            set { _NodeId = value; }
        }
        int _NodeOrder;
        public int NodeOrder
        {
            get { return _NodeOrder; }
            set { _NodeOrder = value; }
        }
        int _EntityOrder;
        public int EntityOrder
        {
            get { return _EntityOrder; }
            set { _EntityOrder = value; }
        }
        /// <summary>
        /// The property is spelled exactly like its field, SyatemgenFlag; renaming it would change
        /// the public member that callers use.
        /// </summary>
        int _SyatemgenFlag;
        public int SyatemgenFlag
        {
            get { return _SyatemgenFlag; }
            set { _SyatemgenFlag = value; }
        }
        private int _ProposalEntityId;
        public int ProposalEntityId
        {
            get { return _ProposalEntityId; }
            set { _ProposalEntityId = value; }
        }

        private string _ProposalEntity;
        public string ProposalEntity
        {
            get { return _ProposalEntity; }
            set { _ProposalEntity = value; }
        }
        private int _SetAsDefault;
        public int SetAsDefault
        {
            get { return _SetAsDefault; }
            set { _SetAsDefault = value; }
        }

        private int _ProposalEntitySerialNo;
        public int ProposalEntitySerialNo
        {
            get { return _ProposalEntitySerialNo; }
            set { _ProposalEntitySerialNo = value; }
        }

        private string _EntityOption;
        public string EntityOption
        {
            get { return _EntityOption; }
            set { _EntityOption = value; }
        }

        private string _EntityDescription;
        public string EntityDescription
        {
            get { return _EntityDescription; }
            set { _EntityDescription = value; }
        }

        /// <summary>
        /// UpdateFlag starts false on each new instance, and nothing in this class sets it.
        /// </summary>
        private bool _UpdateFlag;
        public bool UpdateFlag
        {
            get { return _UpdateFlag; }
            set { _UpdateFlag = value; }
        }

        /// <summary>
        /// custid and projid are lowercase fields behind the Custid and Projid properties; both
        /// default to 0.
        /// </summary>
        private int custid;

        public int Custid
        {
            get { return custid; }
            set { custid = value; }
        }
        private int projid;

        public int Projid
        {
            get { return projid; }
            set { projid = value; }
        }

    }
}
