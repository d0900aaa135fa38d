/*
 * Implements a Telerik WinForms dialog that fills a drop-down with users when it is built and
 * clears locks for the chosen user. One button releases that user's locks and project lock. The
 * other first marks the user inactive through SetActiveUser and then releases the same locks. Each
 * handler reads the selected UserID as an integer and shows a success message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Shared;

namespace AL.CPQ.Forms
{
    public class ReleaseLocks : RadForm
    {
        private System.ComponentModel.IContainer components;
        private RadDropDownList radDrpAllUsers;
        private System.Windows.Forms.Label lblUsers;
        private RadButton btnReleaseLock;
        private RadButton radbtnReleaseUserLogin;
        public ReleaseLocks()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because radDrpAllUsers does not exist until then.
            this.BindAllUsers();
            
        }
        private void BindAllUsers()
        {
            this.radDrpAllUsers.DataSource = BL.CPQ.CommonBL.GetAllUsers();
            // The handlers read this UserID through SelectedValue, while the list shows Name.
            this.radDrpAllUsers.ValueMember = "UserID";
            this.radDrpAllUsers.DisplayMember = "Name";
        }
        private void btnReleaseLock_Click(object sender, EventArgs e)
        {
            // A null SelectedValue passes through Convert.ToInt32 as 0.
            BL.CPQ.CommonBL.ReleaseLocks(Convert.ToInt32(this.radDrpAllUsers.SelectedValue));
            BL.CPQ.CommonBL.ReleaseProjectLock(Convert.ToInt32(this.radDrpAllUsers.SelectedValue));
            RadMessageBox.Show("Locks are released successfully !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        private void radbtnReleaseUserLogin_Click(object sender, EventArgs e)
        {
            // Runs the same release steps as btnReleaseLock_Click, after first setting the user
            // inactive.
            BL.CPQ.CommonBL.SetActiveUser(Convert.ToInt32(this.radDrpAllUsers.SelectedValue), false);
            BL.CPQ.CommonBL.ReleaseLocks(Convert.ToInt32(this.radDrpAllUsers.SelectedValue));
            BL.CPQ.CommonBL.ReleaseProjectLock(Convert.ToInt32(this.radDrpAllUsers.SelectedValue));
            RadMessageBox.Show("User login released successfully !", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AL.CPQ.Forms.ReleaseLocks));
            this.radDrpAllUsers = new Telerik.WinControls.UI.RadDropDownList();
            this.lblUsers = new System.Windows.Forms.Label();
            this.btnReleaseLock = new Telerik.WinControls.UI.RadButton();
            this.radbtnReleaseUserLogin = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radDrpAllUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReleaseLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnReleaseUserLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radDrpAllUsers
            // 
            this.radDrpAllUsers.AutoSize = false;
            this.radDrpAllUsers.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDrpAllUsers.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.radDrpAllUsers.Location = new System.Drawing.Point(251, 60);
            this.radDrpAllUsers.Name = "radDrpAllUsers";
            this.radDrpAllUsers.Size = new System.Drawing.Size(228, 31);
            this.radDrpAllUsers.TabIndex = 36;
            // 
            // lblUsers
            // 
            this.lblUsers.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblUsers.Location = new System.Drawing.Point(152, 69);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(87, 22);
            this.lblUsers.TabIndex = 44;
            this.lblUsers.Text = "Select User";
            // 
            // btnReleaseLock
            // 
            this.btnReleaseLock.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnReleaseLock.Location = new System.Drawing.Point(79, 167);
            this.btnReleaseLock.Name = "btnReleaseLock";
            this.btnReleaseLock.Size = new System.Drawing.Size(165, 41);
            this.btnReleaseLock.TabIndex = 65;
            this.btnReleaseLock.Text = "Release Lock";
            this.btnReleaseLock.ThemeName = "TelerikMetroBlue";
            this.btnReleaseLock.Click += new System.EventHandler(this.btnReleaseLock_Click);
            // 
            // radbtnReleaseUserLogin
            // 
            this.radbtnReleaseUserLogin.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radbtnReleaseUserLogin.Location = new System.Drawing.Point(314, 167);
            this.radbtnReleaseUserLogin.Name = "radbtnReleaseUserLogin";
            this.radbtnReleaseUserLogin.Size = new System.Drawing.Size(165, 41);
            this.radbtnReleaseUserLogin.TabIndex = 66;
            this.radbtnReleaseUserLogin.Text = "Release User Login";
            this.radbtnReleaseUserLogin.ThemeName = "TelerikMetroBlue";
            this.radbtnReleaseUserLogin.Click += new System.EventHandler(this.radbtnReleaseUserLogin_Click);
            // 
            // ReleaseLocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(587, 271);
            this.Controls.Add(this.radbtnReleaseUserLogin);
            this.Controls.Add(this.btnReleaseLock);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.radDrpAllUsers);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReleaseLocks";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Release Locks";
            this.ThemeName = "TelerikMetroBlue";
            ((System.ComponentModel.ISupportInitialize)(this.radDrpAllUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReleaseLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnReleaseUserLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }



    }
}
