namespace AL.CPQ.Forms
{
    partial class CopyData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyData));
            this.radGrpBoxExport = new Telerik.WinControls.UI.RadGroupBox();
            this.radbtnbrowse = new Telerik.WinControls.UI.RadButton();
            this.radtxtboxFilename = new Telerik.WinControls.UI.RadTextBox();
            this.radbtnExportClose = new Telerik.WinControls.UI.RadButton();
            this.radbtnExport = new Telerik.WinControls.UI.RadButton();
            this.radlblExportFilename = new Telerik.WinControls.UI.RadLabel();
            this.radtxtboxProject = new Telerik.WinControls.UI.RadTextBox();
            this.radlblProject = new Telerik.WinControls.UI.RadLabel();
            this.radGrpBoxImport = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radGridViewCopyProjectsList = new Telerik.WinControls.UI.RadGridView();
            this.radlblImportItem = new Telerik.WinControls.UI.RadLabel();
            this.rbtnClose = new Telerik.WinControls.UI.RadButton();
            this.radbtnCopy = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGrpBoxExport)).BeginInit();
            this.radGrpBoxExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnbrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxFilename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnExportClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblExportFilename)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGrpBoxImport)).BeginInit();
            this.radGrpBoxImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCopyProjectsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCopyProjectsList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblImportItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGrpBoxExport
            // 
            this.radGrpBoxExport.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGrpBoxExport.Controls.Add(this.radbtnbrowse);
            this.radGrpBoxExport.Controls.Add(this.radtxtboxFilename);
            this.radGrpBoxExport.Controls.Add(this.radbtnExportClose);
            this.radGrpBoxExport.Controls.Add(this.radbtnExport);
            this.radGrpBoxExport.Controls.Add(this.radlblExportFilename);
            this.radGrpBoxExport.Controls.Add(this.radtxtboxProject);
            this.radGrpBoxExport.Controls.Add(this.radlblProject);
            this.radGrpBoxExport.HeaderText = "Export";
            this.radGrpBoxExport.Location = new System.Drawing.Point(1, 12);
            this.radGrpBoxExport.Name = "radGrpBoxExport";
            this.radGrpBoxExport.Size = new System.Drawing.Size(457, 339);
            this.radGrpBoxExport.TabIndex = 0;
            this.radGrpBoxExport.Text = "Export";
            // 
            // radbtnbrowse
            // 
            this.radbtnbrowse.Location = new System.Drawing.Point(358, 92);
            this.radbtnbrowse.Name = "radbtnbrowse";
            this.radbtnbrowse.Size = new System.Drawing.Size(33, 20);
            this.radbtnbrowse.TabIndex = 10;
            this.radbtnbrowse.Text = "....";
            // 
            // radtxtboxFilename
            // 
            this.radtxtboxFilename.Location = new System.Drawing.Point(113, 92);
            this.radtxtboxFilename.MaxLength = 255;
            this.radtxtboxFilename.Name = "radtxtboxFilename";
            this.radtxtboxFilename.Size = new System.Drawing.Size(243, 20);
            this.radtxtboxFilename.TabIndex = 9;
            // 
            // radbtnExportClose
            // 
            this.radbtnExportClose.Location = new System.Drawing.Point(347, 143);
            this.radbtnExportClose.Name = "radbtnExportClose";
            this.radbtnExportClose.Size = new System.Drawing.Size(87, 24);
            this.radbtnExportClose.TabIndex = 6;
            this.radbtnExportClose.Text = "Close";
            // 
            // radbtnExport
            // 
            this.radbtnExport.Location = new System.Drawing.Point(254, 143);
            this.radbtnExport.Name = "radbtnExport";
            this.radbtnExport.Size = new System.Drawing.Size(87, 24);
            this.radbtnExport.TabIndex = 5;
            this.radbtnExport.Text = "Export";
            // 
            // radlblExportFilename
            // 
            this.radlblExportFilename.Location = new System.Drawing.Point(15, 92);
            this.radlblExportFilename.Name = "radlblExportFilename";
            this.radlblExportFilename.Size = new System.Drawing.Size(56, 18);
            this.radlblExportFilename.TabIndex = 2;
            this.radlblExportFilename.Text = "File Name";
            // 
            // radtxtboxProject
            // 
            this.radtxtboxProject.Location = new System.Drawing.Point(113, 43);
            this.radtxtboxProject.MaxLength = 255;
            this.radtxtboxProject.Name = "radtxtboxProject";
            this.radtxtboxProject.ReadOnly = true;
            this.radtxtboxProject.Size = new System.Drawing.Size(278, 20);
            this.radtxtboxProject.TabIndex = 1;
            // 
            // radlblProject
            // 
            this.radlblProject.Location = new System.Drawing.Point(15, 43);
            this.radlblProject.Name = "radlblProject";
            this.radlblProject.Size = new System.Drawing.Size(41, 18);
            this.radlblProject.TabIndex = 0;
            this.radlblProject.Text = "Project";
            // 
            // radGrpBoxImport
            // 
            this.radGrpBoxImport.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGrpBoxImport.Controls.Add(this.radLabel1);
            this.radGrpBoxImport.Controls.Add(this.radGridViewCopyProjectsList);
            this.radGrpBoxImport.Controls.Add(this.radlblImportItem);
            this.radGrpBoxImport.Controls.Add(this.rbtnClose);
            this.radGrpBoxImport.Controls.Add(this.radbtnCopy);
            this.radGrpBoxImport.HeaderText = "";
            this.radGrpBoxImport.Location = new System.Drawing.Point(1, 12);
            this.radGrpBoxImport.Name = "radGrpBoxImport";
            this.radGrpBoxImport.Size = new System.Drawing.Size(779, 339);
            this.radGrpBoxImport.TabIndex = 1;
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.Red;
            this.radLabel1.Location = new System.Drawing.Point(113, 285);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(200, 18);
            this.radLabel1.TabIndex = 13;
            this.radLabel1.Text = "*LI's can be copied to only one project.";
            // 
            // radGridViewCopyProjectsList
            // 
            this.radGridViewCopyProjectsList.Location = new System.Drawing.Point(113, 22);
            this.radGridViewCopyProjectsList.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewCopyProjectsList.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewCopyProjectsList.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewCopyProjectsList.MasterTemplate.EnableGrouping = false;
            this.radGridViewCopyProjectsList.Name = "radGridViewCopyProjectsList";
            this.radGridViewCopyProjectsList.Size = new System.Drawing.Size(565, 257);
            this.radGridViewCopyProjectsList.TabIndex = 12;
            this.radGridViewCopyProjectsList.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.radGridViewCopyProjectsList_ValueChanging);
            // 
            // radlblImportItem
            // 
            this.radlblImportItem.Location = new System.Drawing.Point(15, 22);
            this.radlblImportItem.Name = "radlblImportItem";
            this.radlblImportItem.Size = new System.Drawing.Size(61, 18);
            this.radlblImportItem.TabIndex = 7;
            this.radlblImportItem.Text = "Project List";
            // 
            // rbtnClose
            // 
            this.rbtnClose.Location = new System.Drawing.Point(587, 304);
            this.rbtnClose.Name = "rbtnClose";
            this.rbtnClose.Size = new System.Drawing.Size(90, 24);
            this.rbtnClose.TabIndex = 6;
            this.rbtnClose.Text = "Close";
            this.rbtnClose.Click += new System.EventHandler(this.rbtnClose_Click);
            // 
            // radbtnCopy
            // 
            this.radbtnCopy.Location = new System.Drawing.Point(472, 304);
            this.radbtnCopy.Name = "radbtnCopy";
            this.radbtnCopy.Size = new System.Drawing.Size(90, 24);
            this.radbtnCopy.TabIndex = 5;
            this.radbtnCopy.Text = "Copy";
            this.radbtnCopy.Click += new System.EventHandler(this.radbtnCopy_Click);
            // 
            // CopyData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 374);
            this.Controls.Add(this.radGrpBoxImport);
            this.Controls.Add(this.radGrpBoxExport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyData";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy LI to other Projects";
            this.Load += new System.EventHandler(this.CopyData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGrpBoxExport)).EndInit();
            this.radGrpBoxExport.ResumeLayout(false);
            this.radGrpBoxExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnbrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxFilename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnExportClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblExportFilename)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGrpBoxImport)).EndInit();
            this.radGrpBoxImport.ResumeLayout(false);
            this.radGrpBoxImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCopyProjectsList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCopyProjectsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblImportItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radbtnCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGroupBox radGrpBoxExport;
        private Telerik.WinControls.UI.RadButton radbtnExportClose;
        private Telerik.WinControls.UI.RadButton radbtnExport;
        private Telerik.WinControls.UI.RadTextBox radtxtboxProject;
        private Telerik.WinControls.UI.RadLabel radlblProject;
        private Telerik.WinControls.UI.RadButton radbtnbrowse;
        private Telerik.WinControls.UI.RadTextBox radtxtboxFilename;
        private Telerik.WinControls.UI.RadLabel radlblImportItem;
        private Telerik.WinControls.UI.RadGroupBox radGrpBoxImport;
        private Telerik.WinControls.UI.RadGridView radGridViewCopyProjectsList;
        private Telerik.WinControls.UI.RadButton rbtnClose;
        private Telerik.WinControls.UI.RadButton radbtnCopy;
        private Telerik.WinControls.UI.RadLabel radlblExportFilename;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}
