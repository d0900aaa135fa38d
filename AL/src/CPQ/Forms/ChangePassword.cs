using System;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Sets the password of the registered user on the first start, when UserInfo holds none,
    /// and then opens the login.
    /// </summary>
    public partial class ChangePassword : AL.Common.ModalForm
    {
        private string sUserName = string.Empty;

        /// <summary>
        /// Set once the password is saved and the login has taken over.
        /// </summary>
        private bool bPasswordChanged;

        #region Constructor
        public ChangePassword(string UserName)
        {
            InitializeComponent();
            sUserName = UserName;
        }
        #endregion

        #region Events

        private void ChangePassword_Load(object sender, EventArgs e)
        {
            txtUserName.Text = sUserName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtNewPassword.Text == string.Empty)
            {
                RadMessageBox.Show("Please enter the new password.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                txtNewPassword.Focus();
                return;
            }
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                RadMessageBox.Show("The new password and the confirmation do not match.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                txtConfirmPassword.Text = string.Empty;
                txtConfirmPassword.Focus();
                return;
            }

            CommonBL.UpdateUserInfo(sUserName, txtNewPassword.Text);
            RadMessageBox.Show("The password has been changed.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
            bPasswordChanged = true;
            this.Hide();
            using (Login frmLogin = new Login())
            {
                frmLogin.ShowDialog();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Without a password the user cannot sign in, so closing the form ends the program.
        /// </summary>
        private void ChangePassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!bPasswordChanged)
            {
                Application.Exit();
            }
        }

        #endregion
    }
}
