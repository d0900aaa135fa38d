/*
 * Shows a dialog built entirely from the three constructor arguments: Load picks the message and
 * link text, clicking the link opens the stored link, and OK only closes the form.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Tells the user that the server has a newer build and where to download it. A stable
    /// release replaces this version (the program ends after the form); a beta release is
    /// offered only.
    /// </summary>
    public partial class UpdateVersion : AL.Common.ModalForm
    {
        private string sReleaseType = string.Empty;
        private bool bNewUpdate;
        private string sDownloadLink = string.Empty;

        #region Constructor
        public UpdateVersion(string ReleaseType, bool IsNewUpdate, string DownloadLink)
        {
            InitializeComponent();
            sReleaseType = ReleaseType;
            bNewUpdate = IsNewUpdate;
            sDownloadLink = DownloadLink;
        }
        #endregion

        #region Events

        private void UpdateVersion_Load(object sender, EventArgs e)
        {
            // With no update, the release type and link are ignored and the link is hidden.
            if (!bNewUpdate)
            {
                lblMessage.Text = "This version of the program is up to date.";
                lnkDownload.Visible = false;
                return;
            }
            // Compared upper-cased and trimmed against the STABLE name, so " stable" matches; any
            // other value, empty included, gets the beta message.
            if (sReleaseType.ToUpper().Trim() == Convert.ToString(CommonShared.ReleaseType.STABLE).ToUpper())
            {
                lblMessage.Text = "A new version of the program is available, and this version can no longer be used. Please download and install the new version from:";
            }
            else
            {
                lblMessage.Text = "A new beta version of the program is available. You can download it from:";
            }
            lnkDownload.Text = sDownloadLink;
        }

        private void lnkDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty link makes the click do nothing; otherwise Process.Start is given the link
            // string as is.
            if (sDownloadLink != string.Empty)
            {
                System.Diagnostics.Process.Start(sDownloadLink);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
