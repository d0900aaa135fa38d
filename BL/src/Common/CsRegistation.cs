/*
 * Collects machine and user details for product registration and keeps an activation key in the
 * current user's registry. SetUserInformation fills the public G_ fields: it reads LAN and
 * wireless MAC addresses from the network adapters, gets the OS name and version through
 * getOSInfo, reads the build version from app settings, and derives the activation key by
 * MD5-hashing the lower-cased email and DES-encrypting that hash. CreateRegKey stores a key with a
 * hashed status value, and getActivationKey reads it back in DES form. The registry helpers catch
 * every exception and return empty strings or false instead.
 */
using System;
using System.Net;
using Microsoft.Win32;
using System.ComponentModel;
using System.Net.NetworkInformation;
using Shared;
using System.Configuration;

namespace BL.Common
{
    public class CsRegistation
    {
        public string G_sRegisteredEmailID = string.Empty;
        public string G_activationKey = string.Empty;
        public string G_activationKeyForUser = string.Empty;
        public string G_opSystem = string.Empty;
        public string G_osVersion = string.Empty;
        public string G_macAddressLAN = string.Empty;
        public string G_macAddressWireless = string.Empty;
        public int G_recordID;
        public byte G_companyID;
        public DateTime G_dtRegDate;
        public int G_userID;
        public string G_appVersion = string.Empty;
        public string activationKey = string.Empty;
        public string Bios_serialno = string.Empty;
        public string Motherboard_serialno = string.Empty;
        private Boolean _success;


        /// <summary>
        /// Returns false with no network call when no interface is available. Otherwise it opens a
        /// stream to a fixed public web address, and any exception (name lookup failure, timeout,
        /// HTTP error) counts as offline. The stream is disposed at once, because only the ability
        /// to open it matters.
        /// </summary>
        public static bool IsConnectedtoInternet()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return false;
            }

            try
            {
                using (WebClient webClient = new WebClient())
                {
                    using (webClient.OpenRead("http://google.com"))
                        return true;
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Creates or opens the fixed subkey under HKEY_CURRENT_USER and writes the given key as
        /// Activate and an MD5 hash of "0" as Status. Registry failures are caught and ignored, so
        /// the caller cannot tell whether anything was written.
        /// </summary>
        public void CreateRegKey(string key)
        {
            RegistryKey rk = null;
            try
            {
                //Store Activation code instead of companyid
                rk = Registry.CurrentUser;
                rk = rk.CreateSubKey("SOFTWARE\\CPQ\\SizingAndSelectionSoftware\\KEY");
                rk.SetValue("Activate", key);
                rk.SetValue("Status", CommonShared.Encrypt_MD5("0", true));
            }
            catch { }

            finally
            {
                rk = null;
            }

        }

        /// <summary>
        /// Reads the Activate value that CreateRegKey wrote and returns it passed through
        /// encryptString_DES, not as stored. If the subkey or the value is missing, the read throws
        /// inside the try and the method returns an empty string.
        /// </summary>
        public string getActivationKey()
        {
            //Store Activation code instead of companyid
            string getActivationKey = string.Empty;
            RegistryKey rk = null;
            try
            {
                rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("SOFTWARE\\CPQ\\SizingAndSelectionSoftware\\KEY");
                getActivationKey = rk.GetValue("Activate").ToString();
                getActivationKey = CommonShared.encryptString_DES(getActivationKey);
            }
            catch
            {
            }

            finally
            {
                rk = null;
            }
            return getActivationKey;

        }


        /// <summary>
        /// Deletes the subkey at this path under HKEY_CURRENT_USER and returns true on success,
        /// also keeping the result in _success. Every exception is caught and reported as false,
        /// including a null path or a missing subkey (DeleteSubKey is told to throw in that case).
        /// </summary>
        public Boolean DeleteRegistrySubKey(string _key)
        {

            try
            {
                RegistryKey Delkey = Registry.CurrentUser.OpenSubKey(_key, true);

                if (_key != null)
                {

                    Registry.CurrentUser.DeleteSubKey(_key, true);
                    _success = true;
                }
                else
                {
                    _success = false;
                    throw new Exception("The SubKey provided doesn't exist. Please check your entry and try again.");

                }
            }
            catch (Exception ex)
            {
                _success = false;
            }
            return _success;
        }

        /// <summary>
        /// Fills the registration fields for one email. Adapters whose name contains "Local Area
        /// Connection" set G_macAddressLAN, and those named "Wireless Network Connection" or
        /// containing "Wi-Fi" set G_macAddressWireless, in each case only while the adapter is up.
        /// If several adapters match, the last one enumerated wins; if none match, the field keeps
        /// its earlier value.
        /// </summary>
        public void SetUserInformation(string sEmailID)
        {
            //fetching mac address-Start
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            string sTempMacAddrs = string.Empty;

            foreach (NetworkInterface adapter in nics)
            {
                IPInterfaceProperties adapterProperties = adapter.GetIPProperties();

                if (adapter.Name.ToString() == "Local Area Connection" || adapter.Name.ToString().Contains("Local Area Connection"))
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                        G_macAddressLAN = adapter.GetPhysicalAddress().ToString();
                }
                if (adapter.Name.ToString() == "Wireless Network Connection" || adapter.Name.ToString().Contains("Wi-Fi"))
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)
                        G_macAddressWireless = adapter.GetPhysicalAddress().ToString();
                }

            }

            //fetching mac address-End

            getOSInfo(out G_opSystem, out G_osVersion);
            G_companyID = 1;
            // The BuildVersion app setting must exist; if it is missing, ToString is called on
            // null and this line throws.
            G_appVersion = ConfigurationManager.AppSettings["BuildVersion"].ToString();
            sEmailID = sEmailID.ToLower();
            G_activationKey = Shared.CommonShared.Encrypt_MD5(sEmailID, true);
            // The user-facing key is the DES form of the MD5 hash, which is the same transform
            // getActivationKey and EncriptActivationKey apply.
            G_activationKeyForUser = Shared.CommonShared.encryptString_DES(G_activationKey);  
            G_dtRegDate = DateTime.Now.Date.Add(DateTime.Now.TimeOfDay);
        }

        /// <summary>
        /// Returns the physical address of the first enumerated adapter whose address string is
        /// non-empty. Adapters with an empty address leave sTempMacAddrs empty, so the search
        /// continues past them. The result is an empty string when no adapter has an address.
        /// </summary>
        protected internal string getMacAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            string sTempMacAddrs = string.Empty;

            foreach (NetworkInterface adapter in nics)
            {
                if (sTempMacAddrs == String.Empty)
                {
                    IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                    sTempMacAddrs = adapter.GetPhysicalAddress().ToString();
                }
            }

            return sTempMacAddrs;
        }

        /// <summary>
        /// Writes a header line with the host and domain name to the console, then visits each
        /// adapter.
        /// </summary>
        public static void DisplayTypeAndAddress()
        {
            IPGlobalProperties computerProperties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            Console.WriteLine("Interface information for {0}.{1}     ",
                    computerProperties.HostName, computerProperties.DomainName);


            foreach (NetworkInterface adapter in nics)
            {
                IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                string sDescription = adapter.Description;
                string.Concat("  Interface type .......................... : {0}", adapter.NetworkInterfaceType);
                string.Concat("  Physical Address ........................ : {0}",
                           adapter.GetPhysicalAddress().ToString());
            }
        }

        /// <summary>
        /// Takes the Windows product name from the LocalMachine CurrentVersion key and the version
        /// number from Environment.OSVersion. If either step fails, both outputs are reset to
        /// empty, so a caller never gets one without the other. The opened key is closed in
        /// finally.
        /// </summary>
        private void getOSInfo(out string getOSInfo_operatingSystem, out string getOSInfo_osVersion)
        {
            getOSInfo_operatingSystem = string.Empty;
            getOSInfo_osVersion = string.Empty;
            RegistryKey rk = null;
            try
            {
                rk = Registry.LocalMachine;
                rk = rk.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                getOSInfo_operatingSystem = rk.GetValue("ProductName").ToString();
                OperatingSystem osInfo = System.Environment.OSVersion;
                getOSInfo_osVersion = osInfo.Version.ToString();
            }
            catch
            {
                getOSInfo_operatingSystem = string.Empty;
                getOSInfo_osVersion = string.Empty;
            }
            finally
            {
                rk?.Close();
            }

        }

        /// <summary>
        /// Applies the same DES transform that produced G_activationKeyForUser to any key the
        /// caller supplies.
        /// </summary>
        public string EncriptActivationKey(string activateKey1)
        {
            string strEncriptKey = string.Empty;

            strEncriptKey = Shared.CommonShared.encryptString_DES(activateKey1);
            return strEncriptKey;

        }

    }
}
