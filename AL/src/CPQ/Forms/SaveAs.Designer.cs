namespace AL.CPQ.Forms
{
    partial class SaveAs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAs));
            this.radlblprofilenameAsterisk = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnsaveOk = new Telerik.WinControls.UI.RadButton();
            this.txtprofileName = new Telerik.WinControls.UI.RadTextBox();
            this.lblprofilename = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radlblprofilenameAsterisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsaveOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtprofileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblprofilename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radlblprofilenameAsterisk
            // 
            this.radlblprofilenameAsterisk.ForeColor = System.Drawing.Color.Red;
            this.radlblprofilenameAsterisk.Location = new System.Drawing.Point(84, 3);
            this.radlblprofilenameAsterisk.Name = "radlblprofilenameAsterisk";
            this.radlblprofilenameAsterisk.Size = new System.Drawing.Size(11, 18);
            this.radlblprofilenameAsterisk.TabIndex = 9;
            this.radlblprofilenameAsterisk.Text = "*";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(199, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnsaveOk
            // 
            this.btnsaveOk.Location = new System.Drawing.Point(122, 47);
            this.btnsaveOk.Name = "btnsaveOk";
            this.btnsaveOk.Size = new System.Drawing.Size(62, 24);
            this.btnsaveOk.TabIndex = 7;
            this.btnsaveOk.Text = "Ok";
            this.btnsaveOk.Click += new System.EventHandler(this.btnsaveOk_Click);
            // 
            // txtprofileName
            // 
            this.txtprofileName.Location = new System.Drawing.Point(95, 7);
            this.txtprofileName.MaxLength = 50;
            this.txtprofileName.Name = "txtprofileName";
            this.txtprofileName.Size = new System.Drawing.Size(166, 20);
            this.txtprofileName.TabIndex = 6;
            // 
            // lblprofilename
            // 
            this.lblprofilename.Location = new System.Drawing.Point(7, 9);
            this.lblprofilename.Name = "lblprofilename";
            this.lblprofilename.Size = new System.Drawing.Size(71, 18);
            this.lblprofilename.TabIndex = 5;
            this.lblprofilename.Text = "Profile Name";
            // 
            // SaveAs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(288, 83);
            this.Controls.Add(this.radlblprofilenameAsterisk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnsaveOk);
            this.Controls.Add(this.txtprofileName);
            this.Controls.Add(this.lblprofilename);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAs";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save As";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.radlblprofilenameAsterisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnsaveOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtprofileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblprofilename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radlblprofilenameAsterisk;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnsaveOk;
        private Telerik.WinControls.UI.RadTextBox txtprofileName;
        private Telerik.WinControls.UI.RadLabel lblprofilename;
    }
}
