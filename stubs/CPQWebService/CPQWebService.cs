// Stand-in for the registration, licence, privilege and version web service proxy: it makes no network call and refuses every request.
using System.Data;

namespace AL.AlneRenWebService
{
    /// <summary>
    /// The licence server cannot be reached from here, so every call answers as a server that
    /// knows no user and grants nothing: no registration, no privilege, no connection details,
    /// no connect date and no version data. Each call sets its success output to 0 and its error
    /// code output to <see cref="RefusedErrorCode"/>.
    /// </summary>
    public class CPQWebService
    {
        #region Constants
        /// <summary>
        /// Error code handed back with every refusal.
        /// </summary>
        public const int RefusedErrorCode = -1;
        #endregion

        #region Properties
        /// <summary>
        /// Credentials sent with each call; they are kept but grant nothing.
        /// </summary>
        public AuthHeader AuthHeaderValue { get; set; }
        #endregion

        #region Registration
        /// <summary>
        /// No user is registered: always false, with no uses counted.
        /// </summary>
        public bool CheckUserRegisteredAlready(string sEmailId, string sCompany, out int iTotalUses, out int iErrorMsgcode)
        {
            iTotalUses = 0;
            iErrorMsgcode = RefusedErrorCode;
            return false;
        }

        /// <summary>
        /// No user is known, so no connect date is recorded: always false.
        /// </summary>
        public bool UpdateLastServerConnectDate(string sEmailId, string sCompany, out int iSuccess, out int iErrorMsgcode)
        {
            iSuccess = 0;
            iErrorMsgcode = RefusedErrorCode;
            return false;
        }

        /// <summary>
        /// No user is known: always an empty name, with no records.
        /// </summary>
        public string GetUserName(string sEmailId, string sCompany, out int iRecordsCount, out int iSuccess)
        {
            iRecordsCount = 0;
            iSuccess = 0;
            return string.Empty;
        }

        /// <summary>
        /// No user details are handed out: always null.
        /// </summary>
        public DataTable GetUserDetails(string sEmailId, int iUserId, string sCompany, out int iSuccess, out int iErrorMsgcode)
        {
            iSuccess = 0;
            iErrorMsgcode = RefusedErrorCode;
            return null;
        }
        #endregion

        #region Licence and privileges
        /// <summary>
        /// No privilege is granted: always null, with no records.
        /// </summary>
        public DataTable getUserPrivileges(string sEmailId, string sCompany, out int iTotalRecords, out int iSuccess)
        {
            iTotalRecords = 0;
            iSuccess = 0;
            return null;
        }

        /// <summary>
        /// No connection details are handed out: always null.
        /// </summary>
        public DataTable GetDBConnectionDetails(out int iSuccess, out int iErrorMsgcode)
        {
            iSuccess = 0;
            iErrorMsgcode = RefusedErrorCode;
            return null;
        }

        /// <summary>
        /// No next connect date is granted: always an empty string, which callers read as "not
        /// connected".
        /// </summary>
        public string getNextConnectDate(out int iSuccess, out int iErrorMsgcode)
        {
            iSuccess = 0;
            iErrorMsgcode = RefusedErrorCode;
            return string.Empty;
        }
        #endregion

        #region Version
        /// <summary>
        /// No build or release data is handed out: always null.
        /// </summary>
        public DataTable GetCompatibilityCheckData(out int iSuccess, out int iErrorMsgcode)
        {
            iSuccess = 0;
            iErrorMsgcode = RefusedErrorCode;
            return null;
        }
        #endregion
    }
}
