/*
 * Shows, in a Telerik form, the volume tank value stored in a line item's spec set. The
 * constructor keeps the line item, and InitializeComponent builds the controls and wires the Load
 * handler. On load, the stored spec and its value id are pushed into the option list while
 * spec-out rules are suppressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Shared;
using DL;
using Telerik.WinControls;
using BL.Common;
using AL.Common.DraviNo;
using SPLPDFMerger;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Read-only view of a line item's volume tank choice. Every input control is disabled, so the
    /// form only shows values.
    /// </summary>
    public class VolumeTank : Telerik.WinControls.UI.RadForm
    {
        #region Members
        /// <summary>
        /// Set once by the constructor; the Load handler reads its SpecSet and toggles its
        /// SupperessSpecoutRule flag.
        /// </summary>
        private BL.CPQ.LineItemBL LineItemBL;
        /// <summary>
        /// Value id of the stored volume tank choice. It stays 0 when the spec set has no volume
        /// tank entry.
        /// </summary>
        private int Valueid;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblVolumeTankUnit;
        private Telerik.WinControls.UI.RadLabel lblVolumetankDrp;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox txtF;
        private Telerik.WinControls.UI.RadTextBox txtInitialP;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBox txtVM;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel lblF;
        private Telerik.WinControls.UI.RadTextBox txtAu;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadTextBox txtAl;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private AL.Common.DraviNo.CsSpecOptionList csVolumeTank2;
        private Telerik.WinControls.UI.RadTextBox txtRequiredVt;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps the line item whose spec set is read when the form loads.
        /// </summary>
        public VolumeTank(BL.CPQ.LineItemBL pLineItemBL)
        {
            LineItemBL = pLineItemBL;

            // LineItemBL is assigned first, although the Load handler that reads it is only wired
            // here and runs later, when the form is shown.
            InitializeComponent();
        }
        #endregion

        private void VolumeTank_Load(object sender, EventArgs e)
        {
            // Spec-out rules are paused while the stored choice is loaded into the list, and
            // turned back on after the selection is set.
            LineItemBL.SupperessSpecoutRule = true;
            // With no volume tank spec, Valueid keeps 0 and the list below is given a null spec.
            if (LineItemBL.SpecSet[CommonShared.Attributes.VolumeTank] != null)
            {
                Valueid = Convert.ToInt32(LineItemBL.SpecSet[CommonShared.Attributes.VolumeTank].ValueId);
            }

            csVolumeTank2.Spec = LineItemBL.SpecSet[CommonShared.Attributes.VolumeTank];
            // Spec is assigned before the selection, so the value id is applied to a list that
            // already holds the stored spec; with no volume tank spec, both are null and 0.
            csVolumeTank2.SelectedValue = Valueid;
            LineItemBL.SupperessSpecoutRule = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns csVolumeTank2, which was constructed with it; the other
                // controls are freed by the base form through its Controls collection.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's BeginInit/EndInit pair and the SuspendLayout/ResumeLayout pair bracket
        /// the property settings so they take effect together. Controls are added to the form only
        /// after they are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VolumeTank));
            this.lblVolumeTankUnit = new Telerik.WinControls.UI.RadLabel();
            this.lblVolumetankDrp = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtF = new Telerik.WinControls.UI.RadTextBox();
            this.txtInitialP = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtVM = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.lblF = new Telerik.WinControls.UI.RadLabel();
            this.txtAu = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.txtAl = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.txtRequiredVt = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.csVolumeTank2 = new AL.Common.DraviNo.CsSpecOptionList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblVolumeTankUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVolumetankDrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInitialP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequiredVt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csVolumeTank2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVolumeTankUnit
            // 
            this.lblVolumeTankUnit.Enabled = false;
            this.lblVolumeTankUnit.Location = new System.Drawing.Point(223, 24);
            this.lblVolumeTankUnit.Name = "lblVolumeTankUnit";
            this.lblVolumeTankUnit.Size = new System.Drawing.Size(22, 18);
            this.lblVolumeTankUnit.TabIndex = 951;
            this.lblVolumeTankUnit.Text = "Gal";
            // 
            // lblVolumetankDrp
            // 
            this.lblVolumetankDrp.Location = new System.Drawing.Point(22, 21);
            this.lblVolumetankDrp.Name = "lblVolumetankDrp";
            this.lblVolumetankDrp.Size = new System.Drawing.Size(75, 18);
            this.lblVolumetankDrp.TabIndex = 950;
            this.lblVolumetankDrp.Text = "Volume Tank ";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(22, 71);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(43, 18);
            this.radLabel1.TabIndex = 956;
            this.radLabel1.Text = "Initial P";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(22, 96);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(95, 18);
            this.radLabel3.TabIndex = 958;
            this.radLabel3.Text = "Actuator Force (F)";
            // 
            // txtF
            // 
            this.txtF.Enabled = false;
            this.txtF.Location = new System.Drawing.Point(138, 96);
            this.txtF.Name = "txtF";
            this.txtF.Size = new System.Drawing.Size(79, 20);
            this.txtF.TabIndex = 959;
            this.txtF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtInitialP
            // 
            this.txtInitialP.Enabled = false;
            this.txtInitialP.Location = new System.Drawing.Point(138, 71);
            this.txtInitialP.Name = "txtInitialP";
            this.txtInitialP.Size = new System.Drawing.Size(79, 20);
            this.txtInitialP.TabIndex = 960;
            this.txtInitialP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel5
            // 
            this.radLabel5.Enabled = false;
            this.radLabel5.Location = new System.Drawing.Point(223, 74);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(27, 18);
            this.radLabel5.TabIndex = 956;
            this.radLabel5.Text = "psig";
            // 
            // radLabel4
            // 
            this.radLabel4.Enabled = false;
            this.radLabel4.Location = new System.Drawing.Point(223, 50);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(15, 18);
            this.radLabel4.TabIndex = 963;
            this.radLabel4.Text = "in";
            // 
            // txtVM
            // 
            this.txtVM.Enabled = false;
            this.txtVM.Location = new System.Drawing.Point(138, 46);
            this.txtVM.Name = "txtVM";
            this.txtVM.Size = new System.Drawing.Size(79, 20);
            this.txtVM.TabIndex = 965;
            this.txtVM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(22, 46);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(23, 18);
            this.radLabel7.TabIndex = 964;
            this.radLabel7.Text = "VM";
            // 
            // lblF
            // 
            this.lblF.Enabled = false;
            this.lblF.Location = new System.Drawing.Point(223, 100);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(20, 18);
            this.lblF.TabIndex = 966;
            this.lblF.Text = "Na";
            // 
            // txtAu
            // 
            this.txtAu.Enabled = false;
            this.txtAu.Location = new System.Drawing.Point(138, 121);
            this.txtAu.Name = "txtAu";
            this.txtAu.Size = new System.Drawing.Size(79, 20);
            this.txtAu.TabIndex = 969;
            this.txtAu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(22, 121);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(21, 18);
            this.radLabel9.TabIndex = 968;
            this.radLabel9.Text = "AU";
            // 
            // txtAl
            // 
            this.txtAl.Enabled = false;
            this.txtAl.Location = new System.Drawing.Point(138, 146);
            this.txtAl.Name = "txtAl";
            this.txtAl.Size = new System.Drawing.Size(79, 20);
            this.txtAl.TabIndex = 972;
            this.txtAl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(22, 146);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(19, 18);
            this.radLabel11.TabIndex = 971;
            this.radLabel11.Text = "AL";
            // 
            // txtRequiredVt
            // 
            this.txtRequiredVt.Enabled = false;
            this.txtRequiredVt.Location = new System.Drawing.Point(138, 173);
            this.txtRequiredVt.Name = "txtRequiredVt";
            this.txtRequiredVt.Size = new System.Drawing.Size(79, 20);
            this.txtRequiredVt.TabIndex = 977;
            this.txtRequiredVt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(22, 173);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(67, 18);
            this.radLabel10.TabIndex = 976;
            this.radLabel10.Text = "Required VT";
            // 
            // csVolumeTank2
            // 
            this.csVolumeTank2.AttributeId = 0;
            this.csVolumeTank2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csVolumeTank2.Enabled = false;
            this.csVolumeTank2.HideInvalidValues = false;
            this.csVolumeTank2.Location = new System.Drawing.Point(138, 21);
            this.csVolumeTank2.Name = "csVolumeTank2";
            this.csVolumeTank2.ProductId = 0;
            this.csVolumeTank2.Size = new System.Drawing.Size(79, 20);
            this.csVolumeTank2.Spec = null;
            this.csVolumeTank2.TabIndex = 973;
            // 
            // VolumeTank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 208);
            this.Controls.Add(this.txtRequiredVt);
            this.Controls.Add(this.radLabel10);
            this.Controls.Add(this.csVolumeTank2);
            this.Controls.Add(this.txtAl);
            this.Controls.Add(this.radLabel11);
            this.Controls.Add(this.txtAu);
            this.Controls.Add(this.radLabel9);
            this.Controls.Add(this.lblF);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.txtVM);
            this.Controls.Add(this.radLabel7);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.txtInitialP);
            this.Controls.Add(this.txtF);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.lblVolumeTankUnit);
            this.Controls.Add(this.lblVolumetankDrp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "VolumeTank";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "VolumeTank";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.VolumeTank_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblVolumeTankUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVolumetankDrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInitialP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRequiredVt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csVolumeTank2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
