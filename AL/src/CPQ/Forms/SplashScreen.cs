/*
 * Runs the desktop application's startup sequence behind a borderless splash window. When the form
 * is first shown, SplashScreen_Shown either loads reference data and opens MainForm directly in
 * the test build, or opens the database connections, reads encrypted launch parameters and sends
 * the user to registration, license activation or login, asking a web service first when the
 * machine is online. Results pass on through static state in CommonShared and CommonAL, such as
 * the login user id, the network connection details and the network-version flag.
 * SplashScreen_Activated separately exits when another process with the same name is already
 * running.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AL.CPQ.Forms;
using BL.CPQ;
using System.Diagnostics;
using AL.AlneRenWebService;
using BL.Common;
using System.Globalization;
using Shared;
using System.Data.SqlClient;
using System.Configuration;
using Telerik.WinControls;
namespace AL.CPQ.Forms
{
    public partial class SplashScreen : AL.Common.ModalForm
    {
        string sFirstRun = string.Empty;
        string status = string.Empty;
        /// <summary>
        /// Receive the status and error-code outputs of the web-service calls in
        /// SplashScreen_Shown; each call overwrites the values left by the one before.
        /// </summary>
        private int iSuccess;
        private int iErrorMsgcode;
        /// <summary>
        /// Holds the compatibility data from CommonAL.GetCompatibilityCheckData; only row 0 is
        /// read, for BuildNo, ReleaseType and DownLoadLink.
        /// </summary>
        DataTable dtVersionUpdate;
        CsRegistation CsRegistation = new CsRegistation();
        /// <summary>
        /// Fixed en-US culture used to parse the stored dd-MM-yyyy dates, so the parse does not
        /// depend on the machine's regional settings.
        /// </summary>
        CultureInfo cInfo = new CultureInfo("en-US");
        /// <summary>
        /// Set from the decrypted ULID parameter only on the online path of the load route; on
        /// every other path it keeps its initial value, which sends the returning-user path
        /// straight to Login.
        /// </summary>
        string RegisterEmailId = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public SplashScreen()
        {
            InitializeComponent();
            // Loads the theme package from a Custom_Theme folder under the startup path and makes
            // it the application-wide Telerik theme, before the Shown handler opens any startup
            // dialog.
            Telerik.WinControls.ThemeResolutionService.LoadPackageFile(Application.StartupPath + ".\\Custom_Theme\\TelerikMetroRedExtended.tssp");
            Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = "TelerikMetroRedExtended";
        }

        /// <summary>
        /// Wired to Load but empty; the startup work runs in SplashScreen_Shown, which fires after
        /// the form is first displayed, so the splash image is already on screen while data loads.
        /// </summary>
        private void SplashScreen_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the server's user details into the local preference store. An empty table does
        /// nothing; otherwise only row 0 is read.
        /// </summary>
        private void SetUserDetails_Preference(DataTable dt_userinfo)
        {
            if (dt_userinfo.Rows.Count > 0)
            {
                // Order matters: LoginUserId, taken from the first row of the lookup by EmailID,
                // must be set before LoadActivePreferenceOfUser reads it, and both ids are then
                // passed to UpdateUserPreference along with the current region's display name.
                Shared.CommonShared.LoginUserId = Convert.ToInt32(CommonBL.GetUserId(dt_userinfo.Rows[0]["EmailID"].ToString()).Rows[0]["UserId"]);
                Shared.CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(Shared.CommonShared.LoginUserId);
                CommonBL.UpdateUserPreference(dt_userinfo.Rows[0]["Company"].ToString(), dt_userinfo.Rows[0]["PhoneNo"].ToString(),
                    dt_userinfo.Rows[0]["EmailID"].ToString(), System.Globalization.RegionInfo.CurrentRegion.DisplayName
                    , Shared.CommonShared.LoginUserId, Shared.CommonShared.ActiveUserProfileId);
            }
        }

        /// <summary>
        /// Loads the signed-in user's profile and the reference tables that the main form reads.
        /// </summary>
        public static void LoadUserData()
        {
            // Used by the test-build path instead of the licensing route, so it sets the version
            // and title itself, values the non-test path gets from its own calls.
            CommonBL.loadActiveProfile();
            CommonShared.AppVersion = CommonAL.GetApplicationVersion();
            CommonAL.AppTitle = Shared.CommonShared.AppTitle;
            CommonBL.LoadAllunits();
            CommonBL.LoadAllFluids();
            CommonBL.LoadProductTable();
            CommonBL.LoadAttributes();
            CommonBL.LoadAllPTRules();
            CommonBL.LoadAllInterpolationRules();
            CommonBL.GetFullCostingData();
            CommonBL.GetFullCvData();
            CommonBL.GetProductMaster();
            CommonBL.GetPipeData();
            CommonBL.GetValveOutletArea();
            CommonBL.convertValveSizeToMM();
            CommonBL.GetActuatorAppRefData();
        }

        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            // Runs before the test/non-test split, so both paths have the unit ids assigned.
            CommonShared.AssignUOMIDsTODll();           
                if (CommonShared.IsTestVersion)
                {
                    // The test build skips connections, registration and licensing; the splash is
                    // hidden, not closed, once MainForm is created.
                    LoadUserData();
                    CommonAL.MainForm = new MainForm();
                    this.Hide();
                    CommonAL.MainForm.Show();
                    return;
                }
                else
                {
                    DataTable dt = new DataTable();
                    // Three connections are built from separate connection strings and stored
                    // statically. Any exception from CommonBL.OpenConnection is caught without
                    // being inspected, shown as a server-not-found message, and ends the UI
                    // thread.
                    Shared.CommonShared.AppConnection = new SqlConnection(Shared.CommonShared.ConnectionString);
                    Shared.CommonShared.UserConnection = new SqlConnection(Shared.CommonShared.UserConnectionString);
                    Shared.CommonShared.ServerConnection = new SqlConnection(Shared.CommonShared.ServerConnectionString);
                    try
                    {
                        CommonBL.OpenConnection();
                    }
                    catch
                    {
                        RadMessageBox.Show("The server was not found or was not accessible. Please contact system administrator.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        Application.ExitThread();
                        return;
                    }

                    Shared.CommonShared.AppVersion = CommonAL.GetApplicationVersion();
                    // LoadAllStrings runs before the CommonShared.GetString lookups used by the
                    // clock and offline messages below, and LoadAllAppData comes before the
                    // dtAppData checks.
                    CommonBL.LoadAllStrings();
                    CommonBL.LoadAllAppData();
                    CommonBL.LoadAllunits();
                    CommonBL.LoadAllFluids();
                    CommonBL.LoadProductTable();
                    Login.GetApplicationVersion();
                    // A null or empty dtAppData falls to the two else branches at the end, both of
                    // which open Registration.
                    if (Shared.CommonShared.dtAppData != null)
                    {
                        if (Shared.CommonShared.dtAppData.Rows.Count > 0)
                        {
                            // Every parameter is read the same way: the enum value's integer is
                            // turned into a string and encrypted to form the lookup key,
                            // GetParamValue returns the stored value, and Decrypt_MD5 followed by
                            // Convert.ToInt32 turns it back into a number. Here the number is cast
                            // to AppFlag to choose the launch route.
                            Shared.CommonShared.AppFlag sAppLaunchFlag = (Shared.CommonShared.AppFlag) Convert.ToInt32(Shared.CommonShared.Decrypt_MD5
                                (CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.LAUNCHAPP), true)), true));

                            Shared.CommonShared.LoginUserId = Convert.ToInt32(Shared.CommonShared.Decrypt_MD5
                                (CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.LOGINUSERID), true)), true));
                            // A flag of -1 hides the splash, opens Registration and ends the
                            // handler.
                            if ((int)sAppLaunchFlag == -1)
                            {
                                this.Hide();
                                using (Registration o = new Registration())
                                {
                                    o.ShowDialog();
                                }

                                return;
                            }
                            else if (sAppLaunchFlag == Shared.CommonShared.AppFlag._0LICENSEEXPIRED)
                            {
                                // When the activation dialog closes, the handler reaches its end
                                // with nothing else run, so MainForm and Login are not opened from
                                // here.
                                using (ActivationForm frmActivation = new ActivationForm())
                                {
                                    frmActivation.ShowDialog();
                                }
                            }
                            else if (sAppLaunchFlag == Shared.CommonShared.AppFlag._1LOAD)
                            {
                                // Load route: online it re-checks registration with the web
                                // service, offline it applies the clock counter and the 15-day
                                // server-contact limit; both paths then apply privileges and open
                                // Login or ChangePassword.
                                string sLastLoginDate = string.Empty;
                                string sLoginDate = string.Empty;

                                int iTotalUses = -1;

                                // Both the internet check and the database check must pass; if
                                // either fails, the offline branch runs instead.
                                if (BL.Common.CsRegistation.IsConnectedtoInternet() && CommonAL.isDBaseConnected())
                                {
                                    CPQWebService o = CommonAL.GetWebServiceInstance();
                                    RegisterEmailId = Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.ULID), true)), true);
                                    int iUserID = Convert.ToInt32(Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.USERID), true)), true));
                                    if (o.CheckUserRegisteredAlready(Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.ULID), true)), true),
                                        Shared.CommonShared.CustomerCompany, out iTotalUses, out iErrorMsgcode))
                                    {
                                        // For a registered user, the server's last-connect date is
                                        // updated and the local SERVERCONNECTDATE is set to today,
                                        // which is the date the offline branch measures its 15-day
                                        // window from.
                                        o.UpdateLastServerConnectDate(Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.ULID), true)), true)
                                            , Shared.CommonShared.CustomerCompany, out iSuccess, out iErrorMsgcode);
                                        CommonBL.insertAppData(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.SERVERCONNECTDATE), true),
                                            Shared.CommonShared.Encrypt_MD5(Convert.ToString(System.DateTime.Now.ToString("dd-MM-yyyy")), true));
                                        sLastLoginDate = Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.LOGINDATE), true)), true);

                                        // A stored clock counter of 3 or more ends the app, with
                                        // string 4122 shown and each '?' in it turned into a line
                                        // break. For example, a counter of 2 continues and a
                                        // counter of 3 exits. The offline branch repeats the same
                                        // check.
                                        if (Convert.ToInt32(Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.CLOCKCOUNTER), true)), true)) >= 3)
                                        {
                                            RadMessageBox.Show(Shared.CommonShared.GetString(4122).Replace('?', '\n'), "Clock Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                            Application.ExitThread();
                                            return;
                                        }
                                        //getting the previlages of the users and updating it into the app data
                                        int total_user_recs = -1;
                                        int iSendSuccess = -1;
                                        DataTable dt_users_prev = o.getUserPrivileges(Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.ULID), true)), true),
                                            Shared.CommonShared.CustomerCompany, out total_user_recs, out iSendSuccess);
                                        string sUploadedDate = Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.ULID), true)), true);
                                        // All local privileges are cleared before the server list
                                        // is applied, so any privilege the web service does not
                                        // return ends up false.
                                        CommonBL.setAllUserPrevilagesToFalse();
                                        if (dt_users_prev != null && dt_users_prev.Rows.Count > 0)
                                        {
                                            for (int col = 0; col < dt_users_prev.Rows.Count; col++)
                                            {
                                                if (dt_users_prev.Rows[col]["PrivilegesId"] != null)
                                                {
                                                    // Each returned row sets its PrivilegesId, with its
                                                    // Privileges name, to allowed.
                                                    CommonBL.UpdateUserPrevilages(Convert.ToInt32(dt_users_prev.Rows[col]["PrivilegesId"]), dt_users_prev.Rows[col]["Privileges"].ToString(), true);
                                                }
                                            }
                                            // Network connection details are fetched only when at
                                            // least one privilege row came back; otherwise dt
                                            // stays the empty table created above. Either way it
                                            // becomes CommonShared.dtNetworkConnectionDetails
                                            // further down.
                                            dt = o.GetDBConnectionDetails(out iSuccess, out iErrorMsgcode);
                                        }
                                        DataTable dt_userinfo = o.GetUserDetails(RegisterEmailId,
                                            iUserID, Shared.CommonShared.CustomerCompany, out iSuccess, out iErrorMsgcode);
                                        // SetUserDetails_Preference does nothing if the server
                                        // returned no user rows.
                                        SetUserDetails_Preference(dt_userinfo);
                                    }
                                    else
                                    {
                                        int iRecordsCount = -1;
                                        int iSendSuccess = -1;
                                        // Not registered: an empty user name from the server
                                        // clears the stored login settings, AppVisited among them,
                                        // and restarts registration; any other name is treated as
                                        // an inactive user and the app exits.
                                        string resUserName = o.GetUserName(RegisterEmailId, Shared.CommonShared.CustomerCompany, out iRecordsCount, out iSendSuccess);
                                        if (resUserName == "")
                                        {
                                            Shared.CommonShared.DeleteSetting("User_Name");
                                            Shared.CommonShared.DeleteSetting("Password");
                                            Shared.CommonShared.DeleteSetting("RememberFlag");
                                            Shared.CommonShared.DeleteSetting("AppVisited");
                                            Shared.CommonShared.DeleteSetting("LastExportedFile");
                                            Shared.CommonShared.DeleteSetting("LastImportedFile");
                                            this.Hide();
                                            using (Registration o1 = new Registration())
                                            {
                                                o1.ShowDialog();
                                            }
                                            return;
                                        }
                                        else
                                        {
                                            this.Hide();
                                            RadMessageBox.Show("User is inactive.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                            Application.ExitThread();
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // Offline branch: RegisterEmailId is not read here, and dt
                                    // stays empty.
                                    sLastLoginDate = Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.LOGINDATE), true)), true);
                                    if (Convert.ToInt32(Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.CLOCKCOUNTER), true)), true)) >= 3)
                                    {
                                        RadMessageBox.Show(Shared.CommonShared.GetString(4122).Replace('?', '\n'), "Clock Error", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                        Application.ExitThread();
                                        return;
                                    }
                                    sLoginDate = Shared.CommonShared.Decrypt_MD5(CommonBL.GetParamValue(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.SERVERCONNECTDATE), true)), true);
                                    // SERVERCONNECTDATE parses to midnight of that day and is
                                    // compared with the current time 15 days back. A date exactly
                                    // 15 days ago counts as expired; a date 14 days ago does not.
                                    // When it has expired, OFFLINEDATE is recorded as today.
                                    if (System.DateTime.ParseExact(sLoginDate, "dd-MM-yyyy", cInfo) <= System.DateTime.Now.AddDays(-15))
                                    {
                                        CommonBL.insertAppData(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.OFFLINEDATE), true),
                                                Shared.CommonShared.Encrypt_MD5(Convert.ToString(System.DateTime.Now.ToString("dd-MM-yyyy")), true));
                                        // Internet is checked again because this branch also runs
                                        // when only the database check failed. With internet the
                                        // handler continues; without it the app exits with string
                                        // 4123.
                                        if (!BL.Common.CsRegistation.IsConnectedtoInternet())
                                        {
                                            RadMessageBox.Show(Shared.CommonShared.GetString(4123), Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                            Application.ExitThread();
                                            return;
                                        }
                                    }

                                }
                                // The online and offline paths meet here. The privileges read back
                                // locally drive the network flag and the block check.
                                CommonBL.GetUserPrevilages();
                                // This can only turn IsNetworkVersion off: a true value stays true
                                // only when PREV_NETWORK_VERSION is allowed, and a false value is
                                // never changed.
                                if (CommonShared.IsNetworkVersion) CommonShared.IsNetworkVersion = CommonBL.IsPrevilageAllowed(Convert.ToInt32(Shared.CommonShared.UserPrevilages.PREV_NETWORK_VERSION));
                                CommonShared.dtNetworkConnectionDetails = dt;
                                // A user with the blocked privilege is stopped here, after
                                // privileges load and before any login dialog.
                                if (CommonBL.IsPrevilageAllowed(Convert.ToInt32(Shared.CommonShared.UserPrevilages.PREV_USER_BLOCKED)))
                                {
                                    this.Hide();
                                    RadMessageBox.Show("You have been restricted to use this Application. Please contact Administrator.", Shared.CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    Application.ExitThread();
                                    return;
                                }
                                else
                                {
                                    // Until the AppVisited setting is "1", the user goes straight
                                    // to ChangePassword or Login, with no version check and no
                                    // LOGINDATE update.
                                    if (Shared.CommonShared.GetSetting("AppVisited") != "1")
                                    {
                                        this.Hide();
                                        DataTable dt_pwd = CommonBL.GetUserPwd(RegisterEmailId);
                                        if (dt_pwd.Rows.Count > 0)
                                        {
                                            // An empty first cell in the user's password row opens
                                            // ChangePassword for that email; a filled cell or no
                                            // row opens Login.
                                            if (dt_pwd.Rows[0][0].ToString() == "")
                                            {
                                                using (ChangePassword frmChngPwd = new ChangePassword(RegisterEmailId))
                                                {
                                                    frmChngPwd.ShowDialog();
                                                }
                                            }
                                            else
                                            {
                                                using (Login frmLogin = new Login())
                                                {
                                                    frmLogin.ShowDialog();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            using (Login frmLogin = new Login())
                                            {
                                                // Pending window messages are processed before the
                                                // modal Login opens; only this branch does so.
                                                Application.DoEvents();
                                                frmLogin.ShowDialog();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (BL.Common.CsRegistation.IsConnectedtoInternet() && CommonAL.isDBaseConnected())
                                        {
                                            // The update check runs only when both the internet
                                            // and database checks pass, so an offline start goes
                                            // straight to the login dialogs.
                                            dtVersionUpdate = CommonAL.GetCompatibilityCheckData();
                                            if (dtVersionUpdate != null && dtVersionUpdate.Rows.Count > 0)
                                            {
                                                // Only a BuildNo that differs, as trimmed text, from
                                                // the BuildVersion app setting is looked at further.
                                                if (dtVersionUpdate.Rows[0]["BuildNo"].ToString().ToUpper().Trim() != ConfigurationManager.AppSettings["BuildVersion"].ToString().Trim())
                                                {
                                                    if (dtVersionUpdate.Rows[0]["ReleaseType"].ToString().ToUpper().Trim() == Convert.ToString(Shared.CommonShared.ReleaseType.STABLE).ToUpper().Trim())
                                                    {
                                                        // A stable release that checkApplicationVersion
                                                        // accepts cannot be skipped: once the UpdateVersion
                                                        // dialog closes, the app exits. The same check is
                                                        // called again to supply the dialog's second
                                                        // argument.
                                                        if (CommonAL.checkApplicationVersion(dtVersionUpdate.Rows[0]["BuildNo"].ToString()))
                                                        {
                                                            UpdateVersion onUpdate = new UpdateVersion(Convert.ToString(Shared.CommonShared.ReleaseType.STABLE), CommonAL.checkApplicationVersion(dtVersionUpdate.Rows[0]["BuildNo"].ToString()), dtVersionUpdate.Rows[0]["DownLoadLink"].ToString());
                                                            onUpdate.ShowDialog();
                                                            Application.ExitThread();
                                                            return;
                                                        }
                                                    }
                                                    else if (dtVersionUpdate.Rows[0]["ReleaseType"].ToString().ToUpper().Trim() == Convert.ToString(Shared.CommonShared.ReleaseType.BETA).ToUpper().Trim())
                                                    {
                                                        // A beta release is offered the same way, but after
                                                        // its dialog closes, startup continues to the login
                                                        // step.
                                                        if (CommonAL.checkApplicationVersion(dtVersionUpdate.Rows[0]["BuildNo"].ToString()))
                                                        {
                                                            UpdateVersion onUpdate = new UpdateVersion(Convert.ToString(Shared.CommonShared.ReleaseType.BETA), CommonAL.checkApplicationVersion(dtVersionUpdate.Rows[0]["BuildNo"].ToString()), dtVersionUpdate.Rows[0]["DownLoadLink"].ToString());
                                                            onUpdate.ShowDialog();
                                                        }
                                                    }

                                                }
                                            }

                                        }
                                        // LOGINDATE is refreshed to today only on this
                                        // returning-user path, after any update dialog and before
                                        // the login dialogs.
                                        CommonBL.insertAppData(Shared.CommonShared.Encrypt_MD5(Convert.ToString((int)Shared.CommonShared.AppDataParamName.LOGINDATE), true), Shared.CommonShared.Encrypt_MD5(Convert.ToString(System.DateTime.Now.ToString("dd-MM-yyyy")), true));
                                        // With a registered email, the password check below picks
                                        // ChangePassword or Login; with no email, Login opens
                                        // directly.
                                        if (RegisterEmailId != "")
                                        {
                                            this.Hide();
                                            DataTable dt_pwd = CommonBL.GetUserPwd(RegisterEmailId);
                                            if (dt_pwd.Rows.Count > 0)
                                            {
                                                if (dt_pwd.Rows[0][0].ToString() == "")
                                                {
                                                    using (ChangePassword frmChngPwd = new ChangePassword(RegisterEmailId))
                                                    {
                                                        frmChngPwd.ShowDialog();
                                                    }
                                                }
                                                else
                                                {
                                                    using (Login frmLogin = new Login())
                                                    {
                                                        frmLogin.ShowDialog();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                using (Login frmLogin = new Login())
                                                {
                                                    frmLogin.ShowDialog();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            this.Hide();
                                            using (Login frmLogin = new Login())
                                            {
                                                frmLogin.ShowDialog();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // dtAppData exists but has no rows: the user is sent to Registration.
                            this.Hide();
                            using (Registration o = new Registration())
                            {
                                o.ShowDialog();
                            }
                            return;
                        }
                    }
                    else
                    {
                        // dtAppData is null: the user is sent to Registration.
                        this.Hide();
                        using (Registration o = new Registration())
                        {
                            o.ShowDialog();
                        }
                    }
                }
        }

        private void SplashScreen_Activated(object sender, EventArgs e)
        {
            // Exits this copy when another process with the same name is already running. For
            // example, two running copies give a count of 2, and the later one to be activated
            // exits. The check runs on every activation, not just the first.
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            string procName = currentProcess.ProcessName;
            if (System.Diagnostics.Process.GetProcessesByName(procName).Length > 1)
            {
                // The process handle is released, then both the current thread's message loop and
                // the application are told to exit.
                currentProcess.Dispose();
                Application.ExitThread();
                Application.Exit();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the styles the base form builds and ORs in extended-style bit 0x80,
                // leaving the existing bits unchanged.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless 1050x289 window centred on screen, kept off the taskbar,
        /// with a stretched background image, and with the Activated, Load and Shown handlers
        /// wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1050, 289);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.None;
            this.Name = "SplashScreen";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.ThemeName = "Office2010Silver";
            this.Activated += new System.EventHandler(this.SplashScreen_Activated);
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton radButton1;
    }
}
