/*
 * Runs the registration dialog. When the dialog is shown, it checks that both the internet and the
 * database can be reached. A click on Register validates the input, asks the web service whether
 * the e-mail address is already registered for the company, and only then writes the encrypted
 * AppSettings entries and the registry key. Every way of closing the form, whether after success,
 * Cancel or the window's close box, ends the application through the FormClosed handler, so the
 * user must start the program again.
 */
using System;
using System.Windows.Forms;
using AL.AlneRenWebService;
using BL.Common;
using BL.CPQ;
using Shared;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Registers this copy of the program: the e-mail address must be known to the registration
    /// server, which then allows the start (LAUNCHAPP) and keeps the user's e-mail (ULID) in the
    /// AppSettings table. Without the server's consent nothing is written and the program ends
    /// when the form closes.
    /// </summary>
    public partial class Registration : AL.Common.ModalForm
    {
        /// <summary>
        /// Both fields are filled as out parameters by CheckUserRegisteredAlready; iErrorMsgcode
        /// goes into the refusal text shown to the user.
        /// </summary>
        private int iTotalUses;
        private int iErrorMsgcode;

        #region Constructor
        public Registration()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// True when the registration server can be reached and accepts the connection.
        /// </summary>
        private bool IsServerAvailable()
        {
            // Both checks must return true; because of short-circuiting, isDBaseConnected is not
            // called when the internet check fails.
            return CsRegistation.IsConnectedtoInternet() && CommonAL.isDBaseConnected();
        }

        /// <summary>
        /// Shows why the registration did not go through.
        /// </summary>
        private void ShowRefused(string sReason)
        {
            lblStatus.ForeColor = System.Drawing.Color.Red;
            lblStatus.Text = "Registration refused: " + sReason;
        }

        /// <summary>
        /// Stores an AppSettings value under its parameter name, both encrypted as the splash
        /// screen reads them.
        /// </summary>
        private static void SaveAppData(CommonShared.AppDataParamName ParamName, string sValue)
        {
            // The key is the enum's numeric value turned into text, not its name, and both key and
            // value pass through Encrypt_MD5 with the same true flag so that the reader can match
            // them.
            CommonBL.insertAppData(CommonShared.Encrypt_MD5(Convert.ToString((int)ParamName), true), CommonShared.Encrypt_MD5(sValue, true));
        }

        #endregion

        #region Events

        private void Registration_Shown(object sender, EventArgs e)
        {
            lblStatus.Text = "Contacting the registration server...";
            // Lets the label repaint before the connectivity checks block the UI thread.
            Application.DoEvents();
            if (IsServerAvailable())
            {
                lblStatus.Text = "Please enter your details and click Register.";
            }
            else
            {
                // Register stays available after this message, and a click repeats the check
                // before contacting the web service.
                ShowRefused("the registration server did not accept the connection.");
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string sEmailId = txtEmail.Text.Trim().ToLower();
            if (txtName.Text.Trim() == string.Empty || txtCompany.Text.Trim() == string.Empty || sEmailId == string.Empty)
            {
                RadMessageBox.Show("Please enter the name, the company and the e-mail address.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            // The only format check is the presence of '@', so "a@" passes.
            if (!sEmailId.Contains("@"))
            {
                RadMessageBox.Show("Please enter a valid e-mail address.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                txtEmail.Focus();
                return;
            }

            CsRegistation oRegistration = new CsRegistation();
            oRegistration.SetUserInformation(sEmailId);
            // Set before the server check because CheckUserRegisteredAlready reads it; it stays
            // set even when the registration is refused.
            CommonShared.CustomerCompany = txtCompany.Text.Trim();

            if (!IsServerAvailable())
            {
                ShowRefused("the registration server did not accept the connection.");
                RadMessageBox.Show(lblStatus.Text, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            CPQWebService o = CommonAL.GetWebServiceInstance();
            if (!o.CheckUserRegisteredAlready(sEmailId, CommonShared.CustomerCompany, out iTotalUses, out iErrorMsgcode))
            {
                ShowRefused("the registration server does not know " + sEmailId + " (error " + iErrorMsgcode + ").");
                RadMessageBox.Show(lblStatus.Text, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // Reached only after the web service accepts the address; the two dates are today's in
            // dd-MM-yyyy form, and the counter starts at "0".
            SaveAppData(CommonShared.AppDataParamName.ULID, sEmailId);
            SaveAppData(CommonShared.AppDataParamName.SERVERCONNECTDATE, DateTime.Now.ToString("dd-MM-yyyy"));
            SaveAppData(CommonShared.AppDataParamName.LOGINDATE, DateTime.Now.ToString("dd-MM-yyyy"));
            SaveAppData(CommonShared.AppDataParamName.CLOCKCOUNTER, "0");
            SaveAppData(CommonShared.AppDataParamName.LAUNCHAPP, Convert.ToString((int)CommonShared.AppFlag._1LOAD));
            // Uses the activation key held by the same CsRegistation instance that received the
            // e-mail through SetUserInformation.
            oRegistration.CreateRegKey(oRegistration.G_activationKey);
            RadMessageBox.Show("The registration is complete. Please start the program again.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
            // Closing raises FormClosed, which exits the application.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The program cannot go on from here: it starts again once registered.
        /// </summary>
        private void Registration_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, so Cancel and success alike end the program.
            Application.Exit();
        }

        #endregion
    }
}
