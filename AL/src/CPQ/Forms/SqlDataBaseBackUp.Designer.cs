namespace AL.CPQ.Forms
{
    partial class SqlDataBaseBackUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlDataBaseBackUp));
            this.lbldbname = new Telerik.WinControls.UI.RadLabel();
            this.ddldbname = new Telerik.WinControls.UI.RadDropDownList();
            this.btnbackup = new Telerik.WinControls.UI.RadButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.rdLblNote = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lbldbname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddldbname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnbackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdLblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lbldbname
            // 
            this.lbldbname.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lbldbname.Location = new System.Drawing.Point(87, 96);
            this.lbldbname.Name = "lbldbname";
            this.lbldbname.Size = new System.Drawing.Size(93, 19);
            this.lbldbname.TabIndex = 0;
            this.lbldbname.Text = "Database Name";
            // 
            // ddldbname
            // 
            this.ddldbname.AutoSize = false;
            this.ddldbname.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddldbname.Location = new System.Drawing.Point(188, 88);
            this.ddldbname.Name = "ddldbname";
            this.ddldbname.Size = new System.Drawing.Size(157, 34);
            this.ddldbname.TabIndex = 1;
            // 
            // btnbackup
            // 
            this.btnbackup.Location = new System.Drawing.Point(188, 162);
            this.btnbackup.Name = "btnbackup";
            this.btnbackup.Size = new System.Drawing.Size(111, 35);
            this.btnbackup.TabIndex = 2;
            this.btnbackup.Text = "Take BackUp";
            this.btnbackup.Click += new System.EventHandler(this.btnbackup_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // rdLblNote
            // 
            this.rdLblNote.ForeColor = System.Drawing.Color.Red;
            this.rdLblNote.Location = new System.Drawing.Point(16, 268);
            this.rdLblNote.Name = "rdLblNote";
            this.rdLblNote.Size = new System.Drawing.Size(418, 18);
            this.rdLblNote.TabIndex = 3;
            this.rdLblNote.Text = "Note  : 'AlneRen' is Transaction Database and 'AlneRenRef' is Reference Database";
            // 
            // SqlDataBaseBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 303);
            this.Controls.Add(this.rdLblNote);
            this.Controls.Add(this.btnbackup);
            this.Controls.Add(this.ddldbname);
            this.Controls.Add(this.lbldbname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqlDataBaseBackUp";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataBase BackUp";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.SqlDataBaseBackUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lbldbname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddldbname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnbackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdLblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lbldbname;
        private Telerik.WinControls.UI.RadDropDownList ddldbname;
        private Telerik.WinControls.UI.RadButton btnbackup;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Telerik.WinControls.UI.RadLabel rdLblNote;
    }
}
