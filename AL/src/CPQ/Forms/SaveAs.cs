/*
 * Dialog that collects a new profile name. Ok checks the trimmed name against the current login
 * user's profiles; if the name is new and not empty, it stores it in UserPreferences.ProfileName
 * and closes. Cancel closes the dialog and sets iscancelProfile.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using BL.CPQ;
using Shared;
using BL.Common;
using BL;
using DL;
using Telerik.WinControls.UI.Data;
using System.Timers;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Primitives;
using System.Windows.Forms.DataVisualization.Charting;

namespace AL.CPQ.Forms
{
    /*Interface screen forms*/
    public partial class SaveAs :RadForm
    {
        /// <summary>
        /// Set only by Cancel; closing through Ok or the window's close box leaves it false.
        /// </summary>
        public bool iscancelProfile=false;
        #region Constructor
        public SaveAs()
        {
            InitializeComponent();
        }
        #endregion

        private void btnsaveOk_Click(object sender, EventArgs e)
        {
            int val = 0;
            // Single quotes are doubled before the lookup; a result of 0 means the user has no
            // profile by that name.
            val = BL.CPQ.CommonBL.ProfileExistOrNot(txtprofileName.Text.Trim().ToString().Replace("'", "''"), CommonShared.LoginUserId);
            if (val == 0)
            {
                if (txtprofileName.Text != "")
                {
                    // The untrimmed text is stored, so surrounding spaces are kept.
                    UserPreferences.ProfileName = txtprofileName.Text;
                }
                else
                {
                    RadMessageBox.Show("*Profile name is mandatory.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
            }
            else
            {
                RadMessageBox.Show("Profile name already exist. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                txtprofileName.Text = "";
                return;
            }
            this.Close();

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            iscancelProfile = true;
            this.Close();
            txtprofileName.Text = string.Empty;
           

        }
    }
}
