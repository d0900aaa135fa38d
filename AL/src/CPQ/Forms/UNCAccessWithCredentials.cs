using System;
using System.Runtime.InteropServices;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Connects to a network share (UNC path) with a given user and password for as long as the
    /// object lives; Dispose drops the connection again. LastError holds the Win32 error code of
    /// the last attempt (0 on success, 1219 when the share is already connected under other
    /// credentials).
    /// </summary>
    public class UNCAccessWithCredentials : IDisposable
    {
        #region Win32

        private const int RESOURCETYPE_DISK = 0x00000001;
        private const int CONNECT_TEMPORARY = 0x00000004;
        private const int ERROR_NOT_SUPPORTED = 50;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(ref NETRESOURCE netResource, string password, string userName, int flags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);

        #endregion Win32

        #region Fields

        private string _UNCPath = string.Empty;
        private bool _Connected = false;
        private int _LastError = 0;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Win32 error code of the last connect or disconnect; 0 when it succeeded.
        /// </summary>
        public int LastError
        {
            get { return _LastError; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Connects to the share with the given credentials. An empty domain passes the user name
        /// as it is; otherwise the user is given as DOMAIN\user. Returns true when the connection
        /// is made; where the system has no network-share service, LastError is 50 (not supported).
        /// </summary>
        public bool NetUseWithCredentials(string UNCPath, string User, string Domain, string Password)
        {
            _UNCPath = UNCPath;
            NETRESOURCE resource = new NETRESOURCE();
            resource.dwType = RESOURCETYPE_DISK;
            resource.lpRemoteName = UNCPath;
            string userName = string.IsNullOrEmpty(Domain) ? User : Domain + @"\" + User;
            try
            {
                _LastError = WNetAddConnection2(ref resource, Password, userName, CONNECT_TEMPORARY);
            }
            catch (DllNotFoundException)
            {
                _LastError = ERROR_NOT_SUPPORTED;
            }
            catch (EntryPointNotFoundException)
            {
                _LastError = ERROR_NOT_SUPPORTED;
            }
            _Connected = (_LastError == 0);
            return _Connected;
        }

        /// <summary>
        /// Drops the connection made by NetUseWithCredentials, if there is one.
        /// </summary>
        public bool NetUseDelete()
        {
            if (!_Connected)
            {
                return true;
            }
            try
            {
                _LastError = WNetCancelConnection2(_UNCPath, 0, true);
            }
            catch (DllNotFoundException)
            {
                _LastError = ERROR_NOT_SUPPORTED;
            }
            _Connected = false;
            return _LastError == 0;
        }

        public void Dispose()
        {
            NetUseDelete();
            GC.SuppressFinalize(this);
        }

        #endregion Methods
    }
}
