using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Signs a user of the UserInfo table in and opens the main form. The name and password are
    /// checked by CommonBL.LoadLoginDetails; with "Remember me" ticked they are kept in the user's
    /// settings for the next start.
    /// </summary>
    public partial class Login : AL.Common.ModalForm
    {
        /// <summary>
        /// Set once the user is signed in and the main form is open.
        /// </summary>
        private bool bLoggedIn;

        #region Constructor
        public Login()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// The program's version as the number that DBReleaseInfo keeps (major, minor and build
        /// in groups of three digits): version 1.0.7 gives 1000007.
        /// </summary>
        public static int GetApplicationVersion()
        {
            Version AppVersion = typeof(Login).Assembly.GetName().Version;
            return AppVersion.Major * 1000000 + AppVersion.Minor * 1000 + Math.Max(AppVersion.Build, 0);
        }

        /// <summary>
        /// Opens the connections when no one has opened them yet (the splash screen does it on a
        /// normal start). Returns false, after telling the user, when the server cannot be reached.
        /// </summary>
        private bool OpenConnection()
        {
            if (CommonShared.AppConnection != null && CommonShared.AppConnection.State == ConnectionState.Open)
            {
                return true;
            }
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            try
            {
                CommonBL.OpenConnection();
            }
            catch
            {
                RadMessageBox.Show("The server was not found or was not accessible. Please contact system administrator.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }
            CommonShared.AppVersion = CommonAL.GetApplicationVersion();
            CommonBL.LoadAllStrings();
            return true;
        }

        /// <summary>
        /// Keeps or forgets the name and password for the next start.
        /// </summary>
        private void SaveRememberedUser()
        {
            if (chkRememberMe.Checked)
            {
                CommonShared.SetSetting("User_Name", txtUserName.Text.Trim());
                CommonShared.SetSetting("Password", CommonShared.Encrypt_MD5(txtPassword.Text, true));
                CommonShared.SetSetting("RememberFlag", "1");
            }
            else
            {
                CommonShared.DeleteSetting("User_Name");
                CommonShared.DeleteSetting("Password");
                CommonShared.DeleteSetting("RememberFlag");
            }
        }

        /// <summary>
        /// Loads what the main form needs for the signed-in user and shows it, as the splash
        /// screen does for the test version.
        /// </summary>
        private void OpenMainForm()
        {
            CommonShared.AssignUOMIDsTODll();
            SplashScreen.LoadUserData();
            CommonAL.MainForm = new MainForm();
            bLoggedIn = true;
            this.Hide();
            CommonAL.MainForm.Show();
        }

        #endregion

        #region Events

        private void Login_Load(object sender, EventArgs e)
        {
            lblVersion.Text = "Version " + CommonAL.GetApplicationVersion();
            if (!OpenConnection())
            {
                Application.ExitThread();
                return;
            }
            if (CommonShared.GetSetting("RememberFlag") == "1")
            {
                txtUserName.Text = CommonShared.GetSetting("User_Name");
                txtPassword.Text = CommonShared.Decrypt_MD5(CommonShared.GetSetting("Password"), true);
                chkRememberMe.Checked = true;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string sUserName = txtUserName.Text.Trim();
            if (sUserName == string.Empty || txtPassword.Text == string.Empty)
            {
                RadMessageBox.Show("Please enter the user name and the password.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            int iUserId = CommonBL.LoadLoginDetails(sUserName, txtPassword.Text);
            if (iUserId == 0)
            {
                RadMessageBox.Show("Invalid user name or password.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
                return;
            }

            // In the network version the users share one database, and a user who is marked
            // active is signed in on another computer.
            if (CommonShared.IsNetworkVersion && CommonBL.IsUserActive(iUserId))
            {
                RadMessageBox.Show("This user is already logged in on another computer.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            CommonShared.LoginUserId = iUserId;
            CommonShared.UserName = sUserName;
            CommonShared.ShortName = Convert.ToString(CommonBL.GetUserId(sUserName).Rows[0]["ShortName"]);
            CommonShared.IsAdmin = CommonBL.GetIsAdmin(iUserId);
            CommonShared.IsNetworkEnabled = CommonShared.IsNetworkVersion;
            CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(iUserId);
            CommonBL.SetActiveUser(iUserId, true);
            SaveRememberedUser();
            CommonShared.SetSetting("AppVisited", "1");
            OpenMainForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The program ends when the form is closed without signing in, since no other window is
        /// left to the user.
        /// </summary>
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!bLoggedIn)
            {
                Application.Exit();
            }
        }

        #endregion
    }
}
