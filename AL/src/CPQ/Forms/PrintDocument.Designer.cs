using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BL.CPQ;
using BL.Common;
using AL.DraviNo;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using AL.Common;
using Excel = Microsoft.Office.Interop.Excel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace AL.CPQ.Forms
{
    public partial class PrintDocument : AL.Common.ModalForm
    {
        /// <summary>
        /// Public so other code can use the same documents subfolder name; the other two names stay
        /// private to this form.
        /// </summary>
        public static string DocFolderName = "Docs";
        static string NativeFolderName = "Excel";
        static string ProcessingLabel = "Processing... ";

        /// <summary>
        /// Notes, Excel0/1 and Pdf0/1 are status labels stacked under the list; the last five list
        /// items start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewDataItemGroup radListViewGroup1 = new Telerik.WinControls.UI.ListViewDataItemGroup();
            ListViewDataItemGroup radListViewGroup2 = new Telerik.WinControls.UI.ListViewDataItemGroup();
            ListViewDataItemGroup radListViewGroup3 = new Telerik.WinControls.UI.ListViewDataItemGroup();
            ListViewDataItem radListViewDataItem1 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem2 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem3 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem4 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem5 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem6 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem7 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem8 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem9 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem10 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem11 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem12 = new Telerik.WinControls.UI.ListViewDataItem(null);
            ListViewDataItem radListViewDataItem13 = new Telerik.WinControls.UI.ListViewDataItem(null);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AL.CPQ.Forms.PrintDocument));
            this.csbtnCancel = new AL.DraviNo.CsButton();
            this.csbtnPrint = new AL.DraviNo.CsButton();
            this.radLVPrintReport = new Telerik.WinControls.UI.RadListView();
            this.label1 = new System.Windows.Forms.Label();
            this.csbtnPreview = new AL.DraviNo.CsButton();
            this.Pdf1 = new System.Windows.Forms.Label();
            this.Pdf0 = new System.Windows.Forms.Label();
            this.Excel1 = new System.Windows.Forms.Label();
            this.Excel0 = new System.Windows.Forms.Label();
            this.Notes = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLVPrintReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
    
            this.SuspendLayout();
          
            // 
            // csbtnCancel
            // 
            this.csbtnCancel.Location = new System.Drawing.Point(268, 514);
            this.csbtnCancel.Name = "csbtnCancel";
            this.csbtnCancel.Size = new System.Drawing.Size(82, 25);
            this.csbtnCancel.StringCode = 17006;
            this.csbtnCancel.TabIndex = 2;
            this.csbtnCancel.Text = "stringCode :17006";
            this.csbtnCancel.UseVisualStyleBackColor = true;
            this.csbtnCancel.Click += new System.EventHandler(this.csbtnCancel_Click);
            // 
            // csbtnPrint
            // 
            this.csbtnPrint.Location = new System.Drawing.Point(1, 514);
            this.csbtnPrint.Name = "csbtnPrint";
            this.csbtnPrint.Size = new System.Drawing.Size(82, 25);
            this.csbtnPrint.StringCode = 9092;
            this.csbtnPrint.TabIndex = 1;
            this.csbtnPrint.Text = "stringCode :9092";
            this.csbtnPrint.UseVisualStyleBackColor = true;
            this.csbtnPrint.Click += new System.EventHandler(this.csbtnPrint_Click);
            // 
            // radLVPrintReport
            // 
            this.radLVPrintReport.AllowColumnResize = false;
            this.radLVPrintReport.AllowEdit = false;
            this.radLVPrintReport.AllowRemove = false;
            this.radLVPrintReport.EnableCustomGrouping = true;
            this.radLVPrintReport.EnableGrouping = true;
            radListViewGroup1.Text = "Select All";
            radListViewGroup2.Text = "Excel";
            radListViewGroup3.Text = "PDF";
            this.radLVPrintReport.Groups.AddRange(new Telerik.WinControls.UI.ListViewDataItemGroup[] {
            radListViewGroup1,
            radListViewGroup2,
            radListViewGroup3});
            radListViewDataItem1.Group = radListViewGroup1;
            radListViewDataItem1.Text = "Select All";
            radListViewDataItem2.Group = radListViewGroup2;
            radListViewDataItem2.Text = "Spec Sheet";
            radListViewDataItem3.Group = radListViewGroup3;
            radListViewDataItem3.Text = "Spec Sheet";
            radListViewDataItem4.Group = radListViewGroup2;
            radListViewDataItem4.Text = "Calculation Sheet & Flow Curve";
            radListViewDataItem5.Group = radListViewGroup3;
            radListViewDataItem5.Text = "Calculation Sheet & Flow Curve";
            radListViewDataItem6.Group = radListViewGroup2;
            radListViewDataItem6.Text = "Actuator Sizing";
            radListViewDataItem7.Group = radListViewGroup3;
            radListViewDataItem7.Text = "Actuator Sizing";
            radListViewDataItem8.Enabled = false;
            radListViewDataItem8.Group = radListViewGroup2;
            radListViewDataItem8.Text = "Tag Description";
            radListViewDataItem9.Enabled = false;
            radListViewDataItem9.Group = radListViewGroup3;
            radListViewDataItem9.Text = "Tag Description";
            radListViewDataItem10.Enabled = false;
            radListViewDataItem10.Group = radListViewGroup2;
            radListViewDataItem10.Text = "Customer Notes";
            radListViewDataItem11.Enabled = false;
            radListViewDataItem11.Group = radListViewGroup3;
            radListViewDataItem11.Text = "Customer Notes";
            radListViewDataItem12.Enabled = false;
            radListViewDataItem12.Group = radListViewGroup2;
            radListViewDataItem12.Text = "Engineering Notes";
            radListViewDataItem13.Enabled = false;
            radListViewDataItem13.Group = radListViewGroup3;
            radListViewDataItem13.Text = "Engineering Notes";
            this.radLVPrintReport.Items.AddRange(new Telerik.WinControls.UI.ListViewDataItem[] {
            radListViewDataItem1,
            radListViewDataItem2,
            radListViewDataItem3,
            radListViewDataItem4,
            radListViewDataItem5,
            radListViewDataItem6,
            radListViewDataItem7,
            radListViewDataItem8,
            radListViewDataItem9,
            radListViewDataItem10,
            radListViewDataItem11,
            radListViewDataItem12,
            radListViewDataItem13});
            this.radLVPrintReport.ItemSpacing = 4;
            this.radLVPrintReport.Location = new System.Drawing.Point(1, 1);
            this.radLVPrintReport.Name = "radLVPrintReport";
            this.radLVPrintReport.ShowCheckBoxes = true;
            this.radLVPrintReport.ShowGroups = true;
            this.radLVPrintReport.Size = new System.Drawing.Size(349, 393);
            this.radLVPrintReport.TabIndex = 4;
            this.radLVPrintReport.Text = "radListView1";
            this.radLVPrintReport.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.radLVPrintReport.SelectedItemChanged += new System.EventHandler(this.radLVPrintReport_SelectedItemChanged);
            this.radLVPrintReport.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radLVPrintReport_ItemCheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(12, 498);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "Processing..";
            this.label1.UseMnemonic = false;
            this.label1.Visible = false;
            // 
            // csbtnPreview
            // 
            this.csbtnPreview.Location = new System.Drawing.Point(133, 514);
            this.csbtnPreview.Name = "csbtnPreview";
            this.csbtnPreview.Size = new System.Drawing.Size(82, 25);
            this.csbtnPreview.StringCode = 9105;
            this.csbtnPreview.TabIndex = 6;
            this.csbtnPreview.Text = "stringCode :9105";
            this.csbtnPreview.UseVisualStyleBackColor = true;
            this.csbtnPreview.Click += new System.EventHandler(this.csbtnPreview_Click);
            // 
            // Pdf1
            // 
            this.Pdf1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pdf1.ForeColor = System.Drawing.Color.Blue;
            this.Pdf1.Location = new System.Drawing.Point(2, 477);
            this.Pdf1.Name = "Pdf1";
            this.Pdf1.Size = new System.Drawing.Size(1000, 12);
            this.Pdf1.TabIndex = 21;
            this.Pdf1.Text = "Processing..";
            this.Pdf1.UseMnemonic = false;
            // 
            // Pdf0
            // 
            this.Pdf0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pdf0.ForeColor = System.Drawing.Color.Blue;
            this.Pdf0.Location = new System.Drawing.Point(2, 460);
            this.Pdf0.Name = "Pdf0";
            this.Pdf0.Size = new System.Drawing.Size(1000, 12);
            this.Pdf0.TabIndex = 20;
            this.Pdf0.Text = "Processing..";
            this.Pdf0.UseMnemonic = false;
            // 
            // Excel1
            // 
            this.Excel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Excel1.ForeColor = System.Drawing.Color.Blue;
            this.Excel1.Location = new System.Drawing.Point(1, 433);
            this.Excel1.Name = "Excel1";
            this.Excel1.Size = new System.Drawing.Size(1000, 12);
            this.Excel1.TabIndex = 19;
            this.Excel1.Text = "Processing..";
            this.Excel1.UseMnemonic = false;
            // 
            // Excel0
            // 
            this.Excel0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Excel0.ForeColor = System.Drawing.Color.Blue;
            this.Excel0.Location = new System.Drawing.Point(1, 417);
            this.Excel0.Name = "Excel0";
            this.Excel0.Size = new System.Drawing.Size(1000, 12);
            this.Excel0.TabIndex = 18;
            this.Excel0.Text = "Processing..";
            this.Excel0.UseMnemonic = false;
            // 
            // Notes
            // 
            this.Notes.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Notes.ForeColor = System.Drawing.Color.Blue;
            this.Notes.Location = new System.Drawing.Point(0, 397);
            this.Notes.Name = "Notes";
            this.Notes.Size = new System.Drawing.Size(1000, 12);
            this.Notes.TabIndex = 17;
            this.Notes.Text = "Processing..";
            this.Notes.UseMnemonic = false;
            // 
            // PrintDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 542);
            this.Controls.Add(this.Pdf1);
            this.Controls.Add(this.Pdf0);
            this.Controls.Add(this.Excel1);
            this.Controls.Add(this.Excel0);
            this.Controls.Add(this.Notes);
            this.Controls.Add(this.csbtnPreview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radLVPrintReport);
            this.Controls.Add(this.csbtnCancel);
            this.Controls.Add(this.csbtnPrint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDocument";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.PrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLVPrintReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
