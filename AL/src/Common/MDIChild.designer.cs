namespace AL.Common
{
    partial class MDIChild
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
            this.components = new System.ComponentModel.Container();
            this.radContextMenu1 = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.rmiDock = new Telerik.WinControls.UI.RadMenuItem();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radContextMenu1
            // 
            this.radContextMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.rmiDock});
            this.rmiDock.AccessibleDescription = "DOCK";
            this.rmiDock.AccessibleName = "DOCK";
            this.rmiDock.Name = "rmiDock";
            this.rmiDock.Text = "DOCK";
            this.rmiDock.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(12, 12);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(110, 24);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "closeallButThis";
            this.radButton1.Visible = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // MDIChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.KeyPreview = true;
            this.Name = "MDIChild";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "MDIChild";
            this.ThemeName = "VisualStudio2012Light";
            this.Load += new System.EventHandler(this.MDIChild_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MDIChild_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MDIChild_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadContextMenu radContextMenu1;
        private Telerik.WinControls.UI.RadMenuItem rmiDock;
        public Telerik.WinControls.UI.RadButton radButton1;
    }
}
