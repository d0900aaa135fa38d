/*
 * Builds its grid and Close button in code and fills the grid once, in the constructor, from the
 * line item passed in. The order matters: BindControlRange sets the grid's DataSource, so the grid
 * must be created first. Every value becomes text in a two-column Item/Value table. The set
 * pressure and both control-range bounds get a unit suffix, while the loads carry a fixed kgf
 * label in their item names. Nothing rebinds the table later, so changes made to the sizing after
 * the form opens are not shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;
using UOMConversion;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Shows the control range of the self-regulating valve's actuator as it was last sized: the
    /// spring and its loads, the sensing area, the set pressure and the range of pressures the
    /// spring can control.
    /// </summary>
    public partial class ActuatorInfo : Common.ModalForm
    {
        #region Private Variables

        /// <summary>
        /// Read only while binding; null, or a line item without sizings, gives a grid with columns
        /// but no rows.
        /// </summary>
        private readonly LineItemBL lineItemBL;
        private RadGridView rgvControlRange;
        private RadButton btnClose;

        #endregion

        #region Constructor

        public ActuatorInfo(LineItemBL pLineItemBL)
        {
            lineItemBL = pLineItemBL;
            InitializeActuatorInfo();
            BindControlRange();
        }

        #endregion

        #region Private Methods

        private void InitializeActuatorInfo()
        {
            this.rgvControlRange = new RadGridView();
            this.btnClose = new RadButton();
            this.SuspendLayout();

            this.rgvControlRange.Dock = DockStyle.Fill;
            this.rgvControlRange.Name = "rgvControlRange";
            this.rgvControlRange.ReadOnly = true;
            this.rgvControlRange.AllowAddNewRow = false;
            this.rgvControlRange.ShowGroupPanel = false;
            this.rgvControlRange.EnableGrouping = false;

            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            // The grid is added before the button so that it sits at the front of the z-order;
            // WinForms docks from the back forward, so the bottom-docked button takes its strip
            // first and the Fill grid takes only what is left.
            this.Controls.Add(this.rgvControlRange);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Name = "ActuatorInfo";
            this.Text = "Control Range";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row per value of the first actuator sizing of the line item; with no sizing the
        /// grid stays empty.
        /// </summary>
        private void BindControlRange()
        {
            DataTable dtRange = new DataTable();
            dtRange.Columns.Add("Item", typeof(string));
            dtRange.Columns.Add("Value", typeof(string));

            if (lineItemBL != null && lineItemBL.ActuatorSizings != null && lineItemBL.ActuatorSizings.Count > 0)
            {
                ActuatorSizing sizing = lineItemBL.ActuatorSizings[0];
                // A unit above zero becomes a leading space plus the absolute-pressure name from
                // GetAbsolutePressure; zero or below leaves the three pressure rows with bare
                // numbers.
                string pressureUnit = sizing.SetPressureUnit > 0 ? " " + UnitConversion.GetAbsolutePressure(sizing.SetPressureUnit) : string.Empty;
                dtRange.Rows.Add("Spring", Convert.ToString(sizing.Spring));
                dtRange.Rows.Add("Load 1 (kgf)", Convert.ToString(sizing.Load_1));
                dtRange.Rows.Add("Load 2 (kgf)", Convert.ToString(sizing.Load_2));
                dtRange.Rows.Add("Sensing Area", Convert.ToString(sizing.SensingArea));
                dtRange.Rows.Add("Set Pressure", Convert.ToString(sizing.SetPressure) + pressureUnit);
                dtRange.Rows.Add("Min Control Range", Convert.ToString(sizing.MinControlRange) + pressureUnit);
                dtRange.Rows.Add("Max Control Range", Convert.ToString(sizing.MaxControlRange) + pressureUnit);
                // P_all gets no unit suffix, unlike the set pressure and the control-range rows.
                dtRange.Rows.Add("Allowable Pressure", Convert.ToString(sizing.P_all));
            }
            rgvControlRange.DataSource = dtRange;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
