/*
 * Read-only dialog that, on load, runs the parts-list engine over the given line item's part-set
 * headers and spec set, then shows that line item's PartsList in a grid.
 */
using System;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    public class PartsList : ModalForm
    {
        #region Properties
        private LineItemBL LineItemBL;
        #endregion

        private System.ComponentModel.IContainer components;
        private RadGridView radGridBom;

        #region FormEvents
        public PartsList(LineItemBL blineitemBL)
        {
            // Stored before InitializeComponent wires BOM_Load, since the load handler reads it.
            LineItemBL = blineitemBL;
            InitializeComponent();
        }


        void BOM_Load(object sender, EventArgs e)
        {
            BL.Common.PartsListEngine.GetPartsList(LineItemBL.arrPartSetHdr, LineItemBL.SpecSet);
            // Bound after the engine call, so the grid shows PartsList as that call leaves it.
            radGridBom.DataSource = LineItemBL.PartsList; 
        }
        #endregion

        private void radGridBom_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Emptying the items means right-clicking the grid shows no menu entries.
            e.ContextMenu.Items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only these six FieldName-bound columns appear; ProductID,
        /// PartID and chargeType stay hidden.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartsList));
            this.radGridBom = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridBom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridBom.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridBom
            // 
            this.radGridBom.Dock = DockStyle.Fill;
            this.radGridBom.Location = new System.Drawing.Point(0, 0);
            // 
            // radGridBom
            // 
            this.radGridBom.MasterTemplate.AllowAddNewRow = false;
            this.radGridBom.MasterTemplate.AllowDeleteRow = false;
            this.radGridBom.MasterTemplate.AllowDragToGroup = false;
            this.radGridBom.MasterTemplate.AllowEditRow = false;
            this.radGridBom.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.FieldName = "ProductID";
            gridViewTextBoxColumn1.HeaderText = "Productid";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "Productid";
            gridViewTextBoxColumn2.FieldName = "ProductName";
            gridViewTextBoxColumn2.HeaderText = "Product Name";
            gridViewTextBoxColumn2.Name = "ProductName";
            gridViewTextBoxColumn2.Width = 200;
            gridViewTextBoxColumn3.FieldName = "PartID";
            gridViewTextBoxColumn3.HeaderText = "PartID";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "Partid";
            gridViewTextBoxColumn4.FieldName = "PartName";
            gridViewTextBoxColumn4.HeaderText = "Part Description";
            gridViewTextBoxColumn4.Name = "PartDesc";
            gridViewTextBoxColumn4.Width = 250;
            gridViewTextBoxColumn5.FieldName = "PartNumber";
            gridViewTextBoxColumn5.HeaderText = "Part Number";
            gridViewTextBoxColumn5.Name = "PartNo";
            gridViewTextBoxColumn5.Width = 200;
            gridViewTextBoxColumn6.FieldName = "chargeType";
            gridViewTextBoxColumn6.HeaderText = "ChargeType";
            gridViewTextBoxColumn6.IsVisible = false;
            gridViewTextBoxColumn6.Name = "chargetype";
            this.radGridBom.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
            this.radGridBom.Name = "radGridBom";
            this.radGridBom.Size = new System.Drawing.Size(670, 587);
            this.radGridBom.TabIndex = 0;
            this.radGridBom.ContextMenuOpening += new ContextMenuOpeningEventHandler(this.radGridBom_ContextMenuOpening);
            // 
            // PartsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 587);
            this.Controls.Add(this.radGridBom);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartsList";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parts List";
            this.Load += new EventHandler(this.BOM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridBom.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridBom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
