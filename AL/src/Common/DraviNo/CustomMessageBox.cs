using System;
using Telerik.WinControls.UI;

namespace AL.Common.DraviNo
{
    /// <summary>
    /// Message box with up to four buttons of the caller's own captions. DialogueResult holds the
    /// caption of the button that closed it, or an empty string when it was closed otherwise.
    /// A button with an empty caption is not shown.
    /// </summary>
    public partial class CustomMessageBox : AL.Common.ModalForm
    {
        private string sDialogueResult = string.Empty;

        #region Constructor
        public CustomMessageBox(string Message, string Button1, string Button2, string Button3, string Button4)
        {
            InitializeComponent();
            this.Text = Shared.CommonShared.AppTitle;
            lblMessage.Text = Message;
            SetButton(btnButton1, Button1);
            SetButton(btnButton2, Button2);
            SetButton(btnButton3, Button3);
            SetButton(btnButton4, Button4);
        }
        #endregion

        /// <summary>
        /// Caption of the button that was clicked; empty until one is.
        /// </summary>
        public string DialogueResult
        {
            get
            {
                return sDialogueResult;
            }
        }

        private static void SetButton(RadButton button, string Caption)
        {
            button.Text = Caption ?? string.Empty;
            button.Visible = button.Text != string.Empty;
        }

        private void btnButton_Click(object sender, EventArgs e)
        {
            sDialogueResult = ((RadButton)sender).Text;
            this.Close();
        }
    }
}
