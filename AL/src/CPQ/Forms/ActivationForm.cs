/*
 * Reads the stored registered e-mail when the form loads. On Activate it checks the internet and
 * database connections, then asks the web service whether that e-mail is still registered for
 * CommonShared.CustomerCompany. Only a confirmed user leads to the two app-data writes (LAUNCHAPP
 * and the server-connect date). Every way out, renewed or not, ends in FormClosed, which exits the
 * whole application, so the renewed state is only read on the next start.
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
    /// Shown when the licence has expired: the registration server must confirm the registered
    /// user again before the program may start (LAUNCHAPP back to load). Without it the program
    /// ends when the form closes.
    /// </summary>
    public partial class ActivationForm : AL.Common.ModalForm
    {
        /// <summary>
        /// Both are filled as out values by CheckUserRegisteredAlready; only iErrorMsgcode is ever
        /// shown, inside the refusal message.
        /// </summary>
        private int iTotalUses;
        private int iErrorMsgcode;

        #region Constructor
        public ActivationForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void ActivationForm_Load(object sender, EventArgs e)
        {
            // The key is the ULID enum number as text passed through Encrypt_MD5, and the stored
            // value comes back through Decrypt_MD5; since the box is read-only, this is exactly
            // the e-mail sent to the server.
            txtEmail.Text = CommonShared.Decrypt_MD5(CommonBL.GetParamValue(CommonShared.Encrypt_MD5(Convert.ToString((int)CommonShared.AppDataParamName.ULID), true)), true);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Either check failing stops here, before any web service instance is created or any
            // app data is written.
            if (!CsRegistation.IsConnectedtoInternet() || !CommonAL.isDBaseConnected())
            {
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblStatus.Text = "Activation refused: the registration server did not accept the connection.";
                RadMessageBox.Show(lblStatus.Text, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            CPQWebService o = CommonAL.GetWebServiceInstance();
            if (!o.CheckUserRegisteredAlready(txtEmail.Text, CommonShared.CustomerCompany, out iTotalUses, out iErrorMsgcode))
            {
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblStatus.Text = "Activation refused: the licence of " + txtEmail.Text + " was not renewed (error " + iErrorMsgcode + ").";
                RadMessageBox.Show(lblStatus.Text, CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // Keys and values are both stored through Encrypt_MD5, the same way Load builds its
            // key; the connect date is today's local date in dd-MM-yyyy form.
            CommonBL.insertAppData(CommonShared.Encrypt_MD5(Convert.ToString((int)CommonShared.AppDataParamName.LAUNCHAPP), true),
                CommonShared.Encrypt_MD5(Convert.ToString((int)CommonShared.AppFlag._1LOAD), true));
            CommonBL.insertAppData(CommonShared.Encrypt_MD5(Convert.ToString((int)CommonShared.AppDataParamName.SERVERCONNECTDATE), true),
                CommonShared.Encrypt_MD5(DateTime.Now.ToString("dd-MM-yyyy"), true));
            RadMessageBox.Show("The licence has been renewed. Please start the program again.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The program cannot go on with an expired licence: it starts again once renewed.
        /// </summary>
        private void ActivationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #endregion
    }
}
