/*
 * Shows the lead times of a line item in a read-only grid, adds them up, and stores the total on
 * the line item it was given. Load runs the lead-time engine on the item's lead-time set headers
 * and spec set, then binds the item's lead-time rows. The total is shown in a label placed inside
 * the grid and stored in LeadTime.
 */
using System;
using System.Windows.Forms;
using AL.Common;
using BL.CPQ;
using Shared;
using static Shared.CommonShared;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Read-only dialog that lists the line item's lead times and writes the total back to
    /// LineItemBL.LeadTime on load.
    /// </summary>
    public class LeadTime : ModalForm
    {
        /// <summary>
        /// The line item passed in by the caller; this form reads its rows and writes its LeadTime.
        /// </summary>
        private LineItemBL LineItemBL;
        private System.ComponentModel.IContainer components;
        private RadGridView radGridLeadTime;
        private RadLabel radlblTotolLeadtime;

        #region FormEvents
        public LeadTime(LineItemBL LeadTimelineitemBL)
        {
            LineItemBL = LeadTimelineitemBL;
            InitializeComponent();
        }

        void LeadTime_Load(object sender, EventArgs e)
        {
            // The engine runs before the grid is bound and before the total is computed.
            BL.Common.LeadTimeEngine.GetLeadTime(LineItemBL.arrLeadTimeSetHdr, LineItemBL.SpecSet);
            radGridLeadTime.DataSource = LineItemBL.LineItemLeadTimes;

            // A total of 0 shows the unknown text instead, but LeadTime is still stored as "0".
            if (TotolLeadTime() != 0)
            {
                // Each call to TotolLeadTime scans the rows again, and this method makes up to
                // three calls.
                radlblTotolLeadtime.Text = "Total Lead Time :" + TotolLeadTime();
            }
            else
            {
                // The unknown text here is the same resource text that marks an unknown row in the
                // grid.
                radlblTotolLeadtime.Text = "Total Lead Time :" + CommonShared.GetString(50038);
            }

            LineItemBL.LeadTime = TotolLeadTime().ToString();
        }
        #endregion
        /// <summary>
        /// Adds the largest stocking time to the last manufacturing time. For example, stocking 4
        /// and 6 plus manufacturing 3 gives 9 weeks.
        /// </summary>
        private int TotolLeadTime()
        {
            // i holds the largest stocking time seen so far; f holds the time of the most recent
            // manufacturing row.
            int i = 0;
            int f = 0;
            for (int c = 0; c < LineItemBL.LineItemLeadTimes.Count; c++)
            {
                if (LineItemBL.LineItemLeadTimes[c].LeadTimeType == (int) LeadTimeType.Stocking)
                {
                    // An unknown entry zeroes its own part and stops the scan, so later rows are
                    // skipped and the other part keeps its value so far.
                    if (LineItemBL.LineItemLeadTimes[c].LeadTime == CommonShared.GetString(50038))
                    {
                        i = 0;
                        break;
                    }

                    // Non-numeric text other than the unknown text makes Convert.ToInt32 throw.
                    if (i < Convert.ToInt32(LineItemBL.LineItemLeadTimes[c].LeadTime))
                    {
                        // pick max value
                        i = 0;
                        i = Convert.ToInt32(LineItemBL.LineItemLeadTimes[c].LeadTime);
                    }
                }
                else if (LineItemBL.LineItemLeadTimes[c].LeadTimeType == (int)LeadTimeType.Manufacturing)
                {
                    if (LineItemBL.LineItemLeadTimes[c].LeadTime == CommonShared.GetString(50038))
                    {
                        f = 0;
                        // For example, a stocking 5 followed by an unknown manufacturing row stops
                        // the scan and returns 5.
                        break;
                    }
                    // Each manufacturing row overwrites f, so only the last one counts, while
                    // stocking keeps the maximum. Rows of other types are skipped.
                    f = Convert.ToInt32(LineItemBL.LineItemLeadTimes[c].LeadTime);
                }
            }

            return f + i;
        }

        private void radGridLeadTime_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // With all items removed, the grid shows no context menu.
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

        private void InitializeComponent()
        {
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeadTime));
            this.radGridLeadTime = new RadGridView();
            this.radlblTotolLeadtime = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridLeadTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridLeadTime.MasterTemplate)).BeginInit();
            this.radGridLeadTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTotolLeadtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridLeadTime
            // 
            this.radGridLeadTime.Controls.Add(this.radlblTotolLeadtime);
            this.radGridLeadTime.Dock = DockStyle.Fill;
            this.radGridLeadTime.Location = new System.Drawing.Point(0, 0);
            // 
            // radGridLeadTime
            // 
            this.radGridLeadTime.MasterTemplate.AllowAddNewRow = false;
            this.radGridLeadTime.MasterTemplate.AllowDeleteRow = false;
            this.radGridLeadTime.MasterTemplate.AllowDragToGroup = false;
            this.radGridLeadTime.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.FieldName = "ProductID";
            gridViewTextBoxColumn1.HeaderText = "Product ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "ProductID";
            gridViewTextBoxColumn2.FieldName = "ProductName";
            gridViewTextBoxColumn2.HeaderText = "Product Name";
            gridViewTextBoxColumn2.Name = "ProductName";
            gridViewTextBoxColumn2.Width = 100;
            gridViewTextBoxColumn3.FieldName = "LeadTimeDesc";
            gridViewTextBoxColumn3.HeaderText = "Lead Time Description";
            gridViewTextBoxColumn3.Name = "LeadTimeDesc";
            gridViewTextBoxColumn3.Width = 200;
            gridViewTextBoxColumn4.FieldName = "LeadTime";
            gridViewTextBoxColumn4.HeaderText = "Lead Time (Weeks)";
            gridViewTextBoxColumn4.Name = "LeadTime";
            gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn4.Width = 200;
            gridViewTextBoxColumn5.FieldName = "LeadTimeTypeName";
            gridViewTextBoxColumn5.HeaderText = "Lead Time Type ";
            gridViewTextBoxColumn5.Name = "LeadTimeType";
            gridViewTextBoxColumn5.Width = 200;
            this.radGridLeadTime.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
            this.radGridLeadTime.Name = "radGridLeadTime";
            this.radGridLeadTime.Size = new System.Drawing.Size(720, 587);
            this.radGridLeadTime.TabIndex = 0;
            this.radGridLeadTime.ContextMenuOpening += new ContextMenuOpeningEventHandler(this.radGridLeadTime_ContextMenuOpening);
            // 
            // radlblTotolLeadtime
            // 
            this.radlblTotolLeadtime.Location = new System.Drawing.Point(12, 557);
            this.radlblTotolLeadtime.Name = "radlblTotolLeadtime";
            this.radlblTotolLeadtime.Size = new System.Drawing.Size(91, 18);
            this.radlblTotolLeadtime.TabIndex = 1;
            this.radlblTotolLeadtime.Text = "Total Lead Time :";
            // 
            // LeadTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 239, 242);
            this.ClientSize = new System.Drawing.Size(720, 587);
            this.Controls.Add(this.radGridLeadTime);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeadTime";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lead Time";
            this.Load += new EventHandler(this.LeadTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridLeadTime.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridLeadTime)).EndInit();
            this.radGridLeadTime.ResumeLayout(false);
            this.radGridLeadTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTotolLeadtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
