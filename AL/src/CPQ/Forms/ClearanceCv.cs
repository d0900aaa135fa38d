/*
 * A modal form that shows clearance Cv data for one line item: two read-only boxes for the
 * necessary and rated rangeability, and a grid of Cv values. On load it runs three steps in order:
 * set gray backgrounds, fill the boxes and grid from the line item's ServiceConditions, then
 * recolor whatever is out of range. The caller must set LineItemBL before the form loads, because
 * all three steps read from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using AL.Common;
using AL.DraviNo;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public class ClearanceCv : ModalForm
    {
        #region Constructor
        /// <summary>
        /// Must be set before the form is shown; the Load handler uses it without a null check.
        /// </summary>
        public LineItemBL LineItemBL;
        public ClearanceCv()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// The order matters: HighLightControls overwrites the gray set by ControlsFormatting, and
        /// the grid colors are applied only after AssignData binds the rows.
        /// </summary>
        public void ClearanceCv_Load(object sender, EventArgs e)
        {

            ControlsFormatting();
            AssignData();
            HighLightControls();
        }


        #endregion

        #region  Functions

        /// <summary>
        /// Colors both the element fill and the inner text item; HighLightControls later repaints
        /// the same two layers.
        /// </summary>
        private void ControlsFormatting()
        {
            cslblNecRangeability.TextBoxElement.Fill.BackColor = Color.LightGray;
            cslblNecRangeability.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
            cslblRatedRangeability.TextBoxElement.Fill.BackColor = Color.LightGray;
            cslblRatedRangeability.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;

        }
        /// <summary>
        /// This method is use to  assign the value into the rangeability boxes and the grid 
        /// 
        /// </summary>
        private void AssignData()
        {
            cslblNecRangeability.Text = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions.clearance_NecRangeability);
            cslblRatedRangeability.Text = CommonBL.SetCommonFormat(LineItemBL.ServiceConditions.clearance_RatedRangeability);

            // The grid takes its columns and rows straight from this DataTable, so the column
            // formatting below depends on its layout.
            this.rgvClearanceCv.DataSource = LineItemBL.ServiceConditions.dtClearanceCvData_MinCv;
            rgvClearanceCv.Refresh();
            rgvClearanceCv.TableElement.TableHeaderHeight = 27;
            rgvClearanceCv.SelectionMode = GridViewSelectionMode.FullRowSelect;
            // Column 0 is 250 wide and centered; every other column is 80 wide and right-aligned.
            foreach (GridViewDataColumn column in rgvClearanceCv.Columns)
            {
                if (column.Index == 0)
                {
                    column.Width = 250;
                    column.TextAlignment = ContentAlignment.MiddleCenter;

                }
                else
                {
                    column.Width = 80;
                    if (column.Index == 0)
                    {
                        column.TextAlignment = ContentAlignment.MiddleCenter;
                    }
                    else
                    { column.TextAlignment = ContentAlignment.MiddleRight; }
                }
            }

            for (int i = 0; i < rgvClearanceCv.Rows.Count; i++)
            {
                rgvClearanceCv.Rows[i].IsSelected = false;
                for (int j = 1; j < rgvClearanceCv.Columns.Count; j++)
                {
                    rgvClearanceCv.Rows[i].Cells[j].IsSelected = false;
                    if (rgvClearanceCv.Rows[i].Cells[j].Value != null
                        && Convert.ToString(rgvClearanceCv.Rows[i].Cells[j].Value) != "---")
                    {

                        if (Convert.ToDouble(rgvClearanceCv.Rows[i].Cells[j].Value) > LineItemBL.ServiceConditions.minCV)
                            rgvClearanceCv.Rows[i].Cells[j].Style.ForeColor = Color.Red;
                        else
                            rgvClearanceCv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                    }
                    else
                        rgvClearanceCv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                }
            }
            rgvClearanceCv.Refresh(); 
    }
        /// <summary>
        /// This method is use to  HighLightControls 
        /// 
        /// </summary>
        private void HighLightControls()
        {
            // The rated box turns red only when rated is strictly below necessary; equal values
            // stay gray.
            if (LineItemBL.ServiceConditions.clearance_RatedRangeability < LineItemBL.ServiceConditions.clearance_NecRangeability)
            {
                cslblRatedRangeability.TextBoxElement.Fill.BackColor = Color.Red;
                cslblRatedRangeability.TextBoxElement.TextBoxItem.BackColor = Color.Red;
            }
            else
            {
                cslblRatedRangeability.TextBoxElement.Fill.BackColor = Color.LightGray;
                cslblRatedRangeability.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
            }
            // The necessary box turns orange above 25; exactly 25 stays gray.
            if (LineItemBL.ServiceConditions.clearance_NecRangeability > 25)
            {
                cslblNecRangeability.TextBoxElement.Fill.BackColor = Color.Orange;
                cslblNecRangeability.TextBoxElement.TextBoxItem.BackColor = Color.Orange;
            }
            else
            {
                cslblNecRangeability.TextBoxElement.Fill.BackColor = Color.LightGray;
                cslblNecRangeability.TextBoxElement.TextBoxItem.BackColor = Color.LightGray;
            }
            // Focus goes to the label, not to either read-only box.
            radlblNecRangeability.Focus();
        }



        /// <summary>
        /// Only header cells get Tahoma 8.25; data cells keep their default font.
        /// </summary>
        private void rgvClearanceCv_ViewCellFormatting(object sender, CellFormattingEventArgs e)

        {
            if (e.CellElement is GridHeaderCellElement)
            {
                e.CellElement.Font = new Font(new FontFamily("Tahoma"), 8.25f);
            }


        }
        #endregion

        private void rgvClearanceCv_CellFormatting(object sender, CellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Closes the form without changing LineItemBL.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private AL.DraviNo.CsTextbox cslblNecRangeability;
        private AL.DraviNo.CsTextbox cslblRatedRangeability;
        private Telerik.WinControls.UI.RadLabel radlblNecRangeability;
        private Telerik.WinControls.UI.RadGridView rgvClearanceCv;

        /// <summary>
        /// Disposes the designer components container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only grid with no adding, deleting, editing, sorting, reordering or
        /// resizing, and wires the Load handler that fills the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearanceCv));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cslblNecRangeability = new AL.DraviNo.CsTextbox();
            this.cslblRatedRangeability = new AL.DraviNo.CsTextbox();
            this.radlblNecRangeability = new Telerik.WinControls.UI.RadLabel();
            this.rgvClearanceCv = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cslblNecRangeability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cslblRatedRangeability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblNecRangeability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearanceCv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearanceCv.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radLabel1.Location = new System.Drawing.Point(419, 13);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(18, 19);
            this.radLabel1.TabIndex = 109;
            this.radLabel1.Text = " / ";
            // 
            // cslblNecRangeability
            // 
            this.cslblNecRangeability.DecimalAllowed = false;
            this.cslblNecRangeability.Location = new System.Drawing.Point(343, 12);
            this.cslblNecRangeability.MaxLength = 255;
            this.cslblNecRangeability.Name = "cslblNecRangeability";
            this.cslblNecRangeability.negativeSign = null;
            this.cslblNecRangeability.NumericEntry = true;
            this.cslblNecRangeability.ReadOnly = true;
            this.cslblNecRangeability.Size = new System.Drawing.Size(70, 20);
            this.cslblNecRangeability.TabIndex = 106;
            this.cslblNecRangeability.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cslblRatedRangeability
            // 
            this.cslblRatedRangeability.DecimalAllowed = false;
            this.cslblRatedRangeability.Location = new System.Drawing.Point(442, 12);
            this.cslblRatedRangeability.MaxLength = 255;
            this.cslblRatedRangeability.Name = "cslblRatedRangeability";
            this.cslblRatedRangeability.negativeSign = null;
            this.cslblRatedRangeability.NumericEntry = false;
            this.cslblRatedRangeability.ReadOnly = true;
            this.cslblRatedRangeability.Size = new System.Drawing.Size(70, 20);
            this.cslblRatedRangeability.TabIndex = 107;
            this.cslblRatedRangeability.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radlblNecRangeability
            // 
            this.radlblNecRangeability.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radlblNecRangeability.Location = new System.Drawing.Point(179, 13);
            this.radlblNecRangeability.Name = "radlblNecRangeability";
            this.radlblNecRangeability.Size = new System.Drawing.Size(166, 19);
            this.radlblNecRangeability.TabIndex = 108;
            this.radlblNecRangeability.Text = "Necessary Rangeability / max";
            // 
            // rgvClearanceCv
            // 
            this.rgvClearanceCv.Location = new System.Drawing.Point(-1, 43);
            this.rgvClearanceCv.MasterTemplate.AllowAddNewRow = false;
            this.rgvClearanceCv.MasterTemplate.AllowCellContextMenu = false;
            this.rgvClearanceCv.MasterTemplate.AllowColumnChooser = false;
            this.rgvClearanceCv.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvClearanceCv.MasterTemplate.AllowColumnReorder = false;
            this.rgvClearanceCv.MasterTemplate.AllowColumnResize = false;
            this.rgvClearanceCv.MasterTemplate.AllowDeleteRow = false;
            this.rgvClearanceCv.MasterTemplate.AllowDragToGroup = false;
            this.rgvClearanceCv.MasterTemplate.AllowEditRow = false;
            this.rgvClearanceCv.MasterTemplate.AllowRowResize = false;
            this.rgvClearanceCv.MasterTemplate.EnableSorting = false;
            this.rgvClearanceCv.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvClearanceCv.Name = "rgvClearanceCv";
            this.rgvClearanceCv.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.rgvClearanceCv.ReadOnly = true;
            this.rgvClearanceCv.RootElement.Enabled = true;
            this.rgvClearanceCv.ShowGroupPanel = false;
            this.rgvClearanceCv.ShowNoDataText = false;
            this.rgvClearanceCv.Size = new System.Drawing.Size(725, 81);
            this.rgvClearanceCv.TabIndex = 105;
            // 
            // ClearanceCv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 124);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.cslblNecRangeability);
            this.Controls.Add(this.cslblRatedRangeability);
            this.Controls.Add(this.radlblNecRangeability);
            this.Controls.Add(this.rgvClearanceCv);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearanceCv";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Controllable Cv";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ClearanceCv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cslblNecRangeability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cslblRatedRangeability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblNecRangeability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearanceCv.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvClearanceCv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
