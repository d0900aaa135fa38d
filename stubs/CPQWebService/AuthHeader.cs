// Stand-in for the SOAP header class of the registration and licence web service proxy.
namespace AL.AlneRenWebService
{
    /// <summary>
    /// Credentials that the caller hands to the service with each call.
    /// </summary>
    public class AuthHeader
    {
        #region Properties
        /// <summary>
        /// User name of the service account.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password of the service account.
        /// </summary>
        public string Password { get; set; }
        #endregion
    }
}
