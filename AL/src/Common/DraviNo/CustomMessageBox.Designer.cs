namespace AL.Common.DraviNo
{
    partial class CustomMessageBox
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            this.btnButton1 = new Telerik.WinControls.UI.RadButton();
            this.btnButton2 = new Telerik.WinControls.UI.RadButton();
            this.btnButton3 = new Telerik.WinControls.UI.RadButton();
            this.btnButton4 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(20, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(440, 60);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "";
            this.lblMessage.TextWrap = true;
            this.lblMessage.AutoSize = false;
            // 
            // btnButton1
            // 
            this.btnButton1.Location = new System.Drawing.Point(20, 90);
            this.btnButton1.Name = "btnButton1";
            this.btnButton1.Size = new System.Drawing.Size(105, 24);
            this.btnButton1.TabIndex = 1;
            this.btnButton1.Text = "";
            this.btnButton1.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // btnButton2
            // 
            this.btnButton2.Location = new System.Drawing.Point(132, 90);
            this.btnButton2.Name = "btnButton2";
            this.btnButton2.Size = new System.Drawing.Size(105, 24);
            this.btnButton2.TabIndex = 2;
            this.btnButton2.Text = "";
            this.btnButton2.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // btnButton3
            // 
            this.btnButton3.Location = new System.Drawing.Point(244, 90);
            this.btnButton3.Name = "btnButton3";
            this.btnButton3.Size = new System.Drawing.Size(105, 24);
            this.btnButton3.TabIndex = 3;
            this.btnButton3.Text = "";
            this.btnButton3.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // btnButton4
            // 
            this.btnButton4.Location = new System.Drawing.Point(356, 90);
            this.btnButton4.Name = "btnButton4";
            this.btnButton4.Size = new System.Drawing.Size(105, 24);
            this.btnButton4.TabIndex = 4;
            this.btnButton4.Text = "";
            this.btnButton4.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // CustomMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 130);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnButton1);
            this.Controls.Add(this.btnButton2);
            this.Controls.Add(this.btnButton3);
            this.Controls.Add(this.btnButton4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMessageBox";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.ThemeName = "VisualStudio2012Light";
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblMessage;
        private Telerik.WinControls.UI.RadButton btnButton1;
        private Telerik.WinControls.UI.RadButton btnButton2;
        private Telerik.WinControls.UI.RadButton btnButton3;
        private Telerik.WinControls.UI.RadButton btnButton4;
    }
}
