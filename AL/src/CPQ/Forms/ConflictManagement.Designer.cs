namespace AL.CPQ.Forms
{
    partial class ConflictManagement
    {
        private Telerik.WinControls.UI.RadGroupBox rgbClearConflict;
        private Telerik.WinControls.UI.RadGridView rgvClearConflictAttributeList;
        private Telerik.WinControls.UI.RadButton btnSetValues;
        private Telerik.WinControls.UI.RadButton btnClearConflict;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadButton btnCompare;
        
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConflictManagement));
            this.rgbClearConflict = new Telerik.WinControls.UI.RadGroupBox();
            this.rgvClearConflictAttributeList = new Telerik.WinControls.UI.RadGridView();
            this.btnSetValues = new Telerik.WinControls.UI.RadButton();
            this.btnClearConflict = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.btnCompare = new Telerik.WinControls.UI.RadButton();

            ((System.ComponentModel.ISupportInitialize)(this.rgbClearConflict)).BeginInit();
            this.rgbClearConflict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearConflictAttributeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearConflictAttributeList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearConflict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCompare)).BeginInit();
            
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
           
            this.rgbClearConflict.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbClearConflict.Controls.Add(this.rgvClearConflictAttributeList);
            this.rgbClearConflict.HeaderText = "";
            this.rgbClearConflict.Location = new System.Drawing.Point(4, 4);
            this.rgbClearConflict.Name = "rgbClearConflict";
            this.rgbClearConflict.Size = new System.Drawing.Size(582, 235);
            this.rgbClearConflict.TabIndex = 4;
            
            this.rgvClearConflictAttributeList.Location = new System.Drawing.Point(7, 9);
            this.rgvClearConflictAttributeList.MasterTemplate.AllowAddNewRow = false;
            this.rgvClearConflictAttributeList.MasterTemplate.AllowColumnReorder = false;
            this.rgvClearConflictAttributeList.MasterTemplate.AllowDragToGroup = false;
            this.rgvClearConflictAttributeList.MasterTemplate.AllowEditRow = false;
            this.rgvClearConflictAttributeList.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.FieldName = "Component";
            gridViewTextBoxColumn1.HeaderText = "Component";
            gridViewTextBoxColumn1.Name = "colComponent";
            gridViewTextBoxColumn1.Width = 136;
            gridViewTextBoxColumn2.AllowGroup = false;
            gridViewTextBoxColumn2.AllowHide = false;
            gridViewTextBoxColumn2.AllowReorder = false;
            gridViewTextBoxColumn2.AllowSort = false;
            gridViewTextBoxColumn2.FieldName = "Attribute";
            gridViewTextBoxColumn2.HeaderText = "Attribute";
            gridViewTextBoxColumn2.Name = "colAttribute";
            gridViewTextBoxColumn2.Width = 135;
            gridViewTextBoxColumn3.AllowGroup = false;
            gridViewTextBoxColumn3.AllowHide = false;
            gridViewTextBoxColumn3.AllowReorder = false;
            gridViewTextBoxColumn3.AllowSort = false;
            gridViewTextBoxColumn3.FieldName = "ExistingValue";
            gridViewTextBoxColumn3.HeaderText = "Existing Value";
            gridViewTextBoxColumn3.Name = "colExistingValue";
            gridViewTextBoxColumn3.Width = 136;
            gridViewTextBoxColumn4.AllowGroup = false;
            gridViewTextBoxColumn4.AllowHide = false;
            gridViewTextBoxColumn4.AllowReorder = false;
            gridViewTextBoxColumn4.AllowSort = false;
            gridViewTextBoxColumn4.FieldName = "PreferredValue";
            gridViewTextBoxColumn4.HeaderText = "Likely Value";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.Name = "colPreferredValue";
            gridViewTextBoxColumn4.Width = 136;
            gridViewTextBoxColumn5.FieldName = "IsUIAttribute";
            gridViewTextBoxColumn5.HeaderText = "IsUIAttribute";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "colIsUIAttribute";
            this.rgvClearConflictAttributeList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
            this.rgvClearConflictAttributeList.MasterTemplate.EnableFiltering = true;
            this.rgvClearConflictAttributeList.MasterTemplate.ShowRowHeaderColumn = false;

            this.rgvClearConflictAttributeList.Name = "rgvClearConflictAttributeList";
            this.rgvClearConflictAttributeList.ShowGroupPanel = false;
            this.rgvClearConflictAttributeList.Size = new System.Drawing.Size(570, 220);
            this.rgvClearConflictAttributeList.TabIndex = 0;
            this.rgvClearConflictAttributeList.Text = "rgvClearConflictAttributeList";
            this.rgvClearConflictAttributeList.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.rgvClearConflictAttributeList_DataBindingComplete);
            
            this.btnSetValues.Location = new System.Drawing.Point(233, 255);
            this.btnSetValues.Name = "btnSetValues";
            this.btnSetValues.Size = new System.Drawing.Size(196, 24);
            this.btnSetValues.TabIndex = 8;
            this.btnSetValues.Text = "Clear Conflict(s) && Set Value(s)";
            this.btnSetValues.Visible = false;
            this.btnSetValues.Click += new System.EventHandler(this.btnSetValues_Click);

            this.btnClearConflict.Location = new System.Drawing.Point(118, 255);
            this.btnClearConflict.Name = "btnClearConflict";
            this.btnClearConflict.Size = new System.Drawing.Size(94, 24);
            this.btnClearConflict.TabIndex = 7;
            this.btnClearConflict.Text = "Clear Conflict(s)";
            this.btnClearConflict.Visible = false;
            this.btnClearConflict.Click += new System.EventHandler(this.btnClearConflict_Click);
       
            this.btnClose.Location = new System.Drawing.Point(450, 255);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 24);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
 
            this.btnCompare.Location = new System.Drawing.Point(2, 255);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(110, 24);
            this.btnCompare.TabIndex = 9;
            this.btnCompare.Text = "Compare";
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 291);
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSetValues);
            this.Controls.Add(this.btnClearConflict);
            this.Controls.Add(this.rgbClearConflict);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConflictManagement";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conflict Management";
            this.Load += new System.EventHandler(this.ConflictManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rgbClearConflict)).EndInit();
            this.rgbClearConflict.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearConflictAttributeList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearConflictAttributeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearConflict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCompare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
