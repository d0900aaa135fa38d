using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using AL.Common;
using Shared;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using System.Drawing.Printing;
using Telerik.WinControls.UI.Docking;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// This will provide the functionality for the control valve line item.
    /// </summary>
    public partial class Lineitems
    {
        private void InitializeComponentPart5()
        {

            this.txtGasVelocityTolerance.TabIndex = 141;
            this.txtGasVelocityTolerance.TabStop = false;
            this.txtGasVelocityTolerance.Text = "0.33";
            this.txtGasVelocityTolerance.TextAlign = HorizontalAlignment.Right;

            //
            // radGroupBox15
            //
            this.radGroupBox15.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox15.Controls.Add(this.csUnitValueAmbientMax);
            this.radGroupBox15.Controls.Add(this.csUnitValueAmbientMinimum);
            this.radGroupBox15.Controls.Add(this.radlblAmbientMax);
            this.radGroupBox15.Controls.Add(this.radlblAmbientMin);
            this.radGroupBox15.Controls.Add(this.radTextBox1);
            this.radGroupBox15.Controls.Add(this.radTextBox2);
            this.radGroupBox15.HeaderText = "Ambient Temperature";
            this.radGroupBox15.Location = new System.Drawing.Point(541, 364);
            this.radGroupBox15.Name = "radGroupBox15";
            this.radGroupBox15.Size = new System.Drawing.Size(290, 104);
            this.radGroupBox15.TabIndex = 40;
            this.radGroupBox15.Text = "Ambient Temperature";

            this.csUnitValueAmbientMax.Location = new System.Drawing.Point(68, 63);
            this.csUnitValueAmbientMax.Name = "csUnitValueAmbientMax";
            this.csUnitValueAmbientMax.Size = new System.Drawing.Size(196, 28);
            this.csUnitValueAmbientMax.TabIndex = 42;
            this.csUnitValueAmbientMax.UnitType = Shared.CommonShared.UnitType.TEMPERATURE;
            this.csUnitValueAmbientMax.Leave += new System.EventHandler(this.csUnitValueAmbientMax_Leave);

            this.csUnitValueAmbientMinimum.Location = new System.Drawing.Point(68, 23);
            this.csUnitValueAmbientMinimum.Name = "csUnitValueAmbientMinimum";
            this.csUnitValueAmbientMinimum.Size = new System.Drawing.Size(196, 28);
            this.csUnitValueAmbientMinimum.TabIndex = 41;
            this.csUnitValueAmbientMinimum.UnitType = Shared.CommonShared.UnitType.TEMPERATURE;
            this.csUnitValueAmbientMinimum.Leave += new System.EventHandler(this.csUnitValueAmbientMinimum_Leave);

            // 
            // radlblAmbientMax
            // 
            this.radlblAmbientMax.Location = new System.Drawing.Point(3, 67);
            this.radlblAmbientMax.MaximumSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMax.MinimumSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMax.Name = "radlblAmbientMax";
            this.radlblAmbientMax.RootElement.MaxSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMax.RootElement.MinSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMax.Size = new System.Drawing.Size(76, 20);
            this.radlblAmbientMax.TabIndex = 63;
            this.radlblAmbientMax.Text = "Maximum";

            // 
            // radlblAmbientMin
            // 
            this.radlblAmbientMin.Location = new System.Drawing.Point(3, 27);
            this.radlblAmbientMin.MaximumSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMin.MinimumSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMin.Name = "radlblAmbientMin";
            this.radlblAmbientMin.RootElement.MaxSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMin.RootElement.MinSize = new System.Drawing.Size(76, 20);
            this.radlblAmbientMin.Size = new System.Drawing.Size(76, 20);
            this.radlblAmbientMin.TabIndex = 62;
            this.radlblAmbientMin.Text = "Minimum";

            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(406, 73);
            this.radTextBox1.MaxLength = 5;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(110, 20);
            this.radTextBox1.TabIndex = 31;
            this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radTextBox1.Visible = false;

            // 
            // radTextBox2
            // 
            this.radTextBox2.Location = new System.Drawing.Point(406, 45);
            this.radTextBox2.MaxLength = 5;
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.Size = new System.Drawing.Size(110, 20);
            this.radTextBox2.TabIndex = 30;
            this.radTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radTextBox2.Visible = false;

            //
            // txtThirdHeading
            //
            this.txtThirdHeading.Location = new System.Drawing.Point(154, 128);
            this.txtThirdHeading.MaxLength = 9;
            this.txtThirdHeading.Name = "txtThirdHeading";
            this.txtThirdHeading.Size = new System.Drawing.Size(173, 20);
            this.txtThirdHeading.TabIndex = 9;
            this.txtThirdHeading.Leave += new System.EventHandler(this.txtThirdHeading_Leave);
            //
            // txtFifthHeading
            //
            this.txtFifthHeading.Location = new System.Drawing.Point(154, 182);
            this.txtFifthHeading.MaxLength = 9;
            this.txtFifthHeading.Name = "txtFifthHeading";
            this.txtFifthHeading.Size = new System.Drawing.Size(173, 20);
            this.txtFifthHeading.TabIndex = 13;
            this.txtFifthHeading.Leave += new System.EventHandler(this.txtFifthHeading_Leave);
            //
            // txtFourthHeading
            //
            this.txtFourthHeading.Location = new System.Drawing.Point(154, 155);
            this.txtFourthHeading.MaxLength = 9;
            this.txtFourthHeading.Name = "txtFourthHeading";
            this.txtFourthHeading.Size = new System.Drawing.Size(173, 20);
            this.txtFourthHeading.TabIndex = 11;
            this.txtFourthHeading.Leave += new System.EventHandler(this.txtFourthHeading_Leave);
            //
            // txtSecondHeading
            //
            this.txtSecondHeading.Location = new System.Drawing.Point(154, 101);
            this.txtSecondHeading.MaxLength = 9;
            this.txtSecondHeading.Name = "txtSecondHeading";
            this.txtSecondHeading.Size = new System.Drawing.Size(173, 20);
            this.txtSecondHeading.TabIndex = 7;
            this.txtSecondHeading.Leave += new System.EventHandler(this.txtSecondHeading_Leave);
            //
            // txtFirstHeading
            //
            this.txtFirstHeading.Location = new System.Drawing.Point(154, 74);
            this.txtFirstHeading.MaxLength = 9;
            this.txtFirstHeading.Name = "txtFirstHeading";
            this.txtFirstHeading.Size = new System.Drawing.Size(173, 20);
            this.txtFirstHeading.TabIndex = 5;
            this.txtFirstHeading.Leave += new System.EventHandler(this.txtFirstHeading_Leave);

            //
            // txtLiquidVelocityLimit
            //
            this.txtLiquidVelocityLimit.Location = new System.Drawing.Point(541, 74);
            this.txtLiquidVelocityLimit.Name = "txtLiquidVelocityLimit";
            this.txtLiquidVelocityLimit.Size = new System.Drawing.Size(111, 20);
            this.txtLiquidVelocityLimit.TabIndex = 26;
            this.txtLiquidVelocityLimit.Text = "6";
            this.txtLiquidVelocityLimit.TextAlign = HorizontalAlignment.Right;
            this.txtLiquidVelocityLimit.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtLiquidVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtLiquidVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxVelocity_KeyPress);
            //
            // txtMaxNoiseDBA
            //
            this.txtMaxNoiseDBA.Location = new System.Drawing.Point(541, 155);
            this.txtMaxNoiseDBA.Name = "txtMaxNoiseDBA";
            this.txtMaxNoiseDBA.Size = new System.Drawing.Size(111, 20);
            this.txtMaxNoiseDBA.TabIndex = 33;
            this.txtMaxNoiseDBA.Text = "85";
            this.txtMaxNoiseDBA.TextAlign = HorizontalAlignment.Right;
            this.txtMaxNoiseDBA.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtMaxNoiseDBA.TextChanged += new System.EventHandler(this.txtMaxNoiseDBA_TextChanged);
            this.txtMaxNoiseDBA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadditinalAttenuation_KeyPress);
            this.txtMaxNoiseDBA.Leave += new System.EventHandler(this.txtMaxNoiseDBA_Leave);
            //
            // lblThirdHeading
            //
            this.lblThirdHeading.Location = new System.Drawing.Point(54, 128);
            this.lblThirdHeading.MaximumSize = new System.Drawing.Size(100, 20);
            this.lblThirdHeading.MinimumSize = new System.Drawing.Size(77, 20);
            this.lblThirdHeading.Name = "lblThirdHeading";
            this.lblThirdHeading.RootElement.MaxSize = new System.Drawing.Size(100, 20);
            this.lblThirdHeading.RootElement.MinSize = new System.Drawing.Size(77, 20);
            this.lblThirdHeading.Size = new System.Drawing.Size(77, 20);
            this.lblThirdHeading.TabIndex = 87;
            this.lblThirdHeading.Text = "Third Heading";

            //
            // lblSecondHeading
            //
            this.lblSecondHeading.Location = new System.Drawing.Point(54, 101);
            this.lblSecondHeading.MaximumSize = new System.Drawing.Size(100, 20);
            this.lblSecondHeading.MinimumSize = new System.Drawing.Size(88, 20);
            this.lblSecondHeading.Name = "lblSecondHeading";
            this.lblSecondHeading.RootElement.MaxSize = new System.Drawing.Size(100, 20);
            this.lblSecondHeading.RootElement.MinSize = new System.Drawing.Size(88, 20);
            this.lblSecondHeading.Size = new System.Drawing.Size(88, 20);
            this.lblSecondHeading.TabIndex = 86;
            this.lblSecondHeading.Text = "Second Heading";

            //
            // lblFirstHeading
            //
            this.lblFirstHeading.Location = new System.Drawing.Point(54, 74);
            this.lblFirstHeading.MaximumSize = new System.Drawing.Size(90, 20);
            this.lblFirstHeading.MinimumSize = new System.Drawing.Size(72, 20);
            this.lblFirstHeading.Name = "lblFirstHeading";
            this.lblFirstHeading.RootElement.MaxSize = new System.Drawing.Size(90, 20);
            this.lblFirstHeading.RootElement.MinSize = new System.Drawing.Size(72, 20);
            this.lblFirstHeading.Size = new System.Drawing.Size(72, 20);
            this.lblFirstHeading.TabIndex = 85;
            this.lblFirstHeading.Text = "First Heading";

            //
            // lblFifthHeading
            //
            this.lblFifthHeading.Location = new System.Drawing.Point(54, 182);
            this.lblFifthHeading.MaximumSize = new System.Drawing.Size(100, 20);
            this.lblFifthHeading.MinimumSize = new System.Drawing.Size(74, 20);
            this.lblFifthHeading.Name = "lblFifthHeading";
            this.lblFifthHeading.RootElement.MaxSize = new System.Drawing.Size(100, 20);
            this.lblFifthHeading.RootElement.MinSize = new System.Drawing.Size(74, 20);
            this.lblFifthHeading.Size = new System.Drawing.Size(74, 20);
            this.lblFifthHeading.TabIndex = 84;
            this.lblFifthHeading.Text = "Fifth Heading";

            //
            // lblFourthHeading
            //
            this.lblFourthHeading.Location = new System.Drawing.Point(54, 155);
            this.lblFourthHeading.MaximumSize = new System.Drawing.Size(120, 20);
            this.lblFourthHeading.MinimumSize = new System.Drawing.Size(84, 20);
            this.lblFourthHeading.Name = "lblFourthHeading";
            this.lblFourthHeading.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.lblFourthHeading.RootElement.MinSize = new System.Drawing.Size(84, 20);
            this.lblFourthHeading.Size = new System.Drawing.Size(84, 20);
            this.lblFourthHeading.TabIndex = 83;
            this.lblFourthHeading.Text = "Fourth Heading";

            //
            // rlblMaxAllowablenoise
            //
            this.rlblMaxAllowablenoise.Location = new System.Drawing.Point(348, 155);
            this.rlblMaxAllowablenoise.MaximumSize = new System.Drawing.Size(0, 20);
            this.rlblMaxAllowablenoise.MinimumSize = new System.Drawing.Size(0, 20);
            this.rlblMaxAllowablenoise.Name = "rlblMaxAllowablenoise";
            this.rlblMaxAllowablenoise.RootElement.MaxSize = new System.Drawing.Size(0, 20);
            this.rlblMaxAllowablenoise.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.rlblMaxAllowablenoise.Size = new System.Drawing.Size(0, 20);
            this.rlblMaxAllowablenoise.TabIndex = 47;
            this.rlblMaxAllowablenoise.Text = "Maximum Allowable Noise";

            //
            // radchkboxReducedTrimSize
            //
            this.radchkboxReducedTrimSize.Location = new System.Drawing.Point(57, 333);
            this.radchkboxReducedTrimSize.MaximumSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.MinimumSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.Name = "radchkboxReducedTrimSize";
            this.radchkboxReducedTrimSize.RootElement.MaxSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.RootElement.MinSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.RootElement.StretchHorizontally = true;
            this.radchkboxReducedTrimSize.RootElement.StretchVertically = true;
            this.radchkboxReducedTrimSize.Size = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.TabIndex = 43;
            this.radchkboxReducedTrimSize.Text = "Size to Reduced Trim";
            this.radchkboxReducedTrimSize.Visible = false;
            this.radchkboxReducedTrimSize.ToggleStateChanged += new StateChangedEventHandler(this.radchkboxReducedTrimSize_ToggleStateChanged);

            //
            // txtGasVelocityLimit
            //
            this.txtGasVelocityLimit.Location = new System.Drawing.Point(541, 128);
            this.txtGasVelocityLimit.Name = "txtGasVelocityLimit";
            this.txtGasVelocityLimit.Size = new System.Drawing.Size(111, 20);
            this.txtGasVelocityLimit.TabIndex = 30;
            this.txtGasVelocityLimit.Text = "0.3";
            this.txtGasVelocityLimit.TextAlign = HorizontalAlignment.Right;
            this.txtGasVelocityLimit.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtGasVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtGasVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxGasVelocity_KeyPress);

            //
            // rlblliquidvelocity
            //
            this.rlblliquidvelocity.Location = new System.Drawing.Point(348, 74);
            this.rlblliquidvelocity.MaximumSize = new System.Drawing.Size(0, 20);
            this.rlblliquidvelocity.MinimumSize = new System.Drawing.Size(0, 20);
            this.rlblliquidvelocity.Name = "rlblliquidvelocity";
            this.rlblliquidvelocity.RootElement.MaxSize = new System.Drawing.Size(0, 20);
            this.rlblliquidvelocity.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.rlblliquidvelocity.Size = new System.Drawing.Size(0, 20);
            this.rlblliquidvelocity.TabIndex = 49;
            this.rlblliquidvelocity.Text = "Liquid Velocity";

            //
            // rlblmaxgasvelocity
            //
            this.rlblmaxgasvelocity.Location = new System.Drawing.Point(348, 128);
            this.rlblmaxgasvelocity.MaximumSize = new System.Drawing.Size(0, 20);
            this.rlblmaxgasvelocity.MinimumSize = new System.Drawing.Size(0, 20);
            this.rlblmaxgasvelocity.Name = "rlblmaxgasvelocity";
            this.rlblmaxgasvelocity.RootElement.MaxSize = new System.Drawing.Size(0, 20);
            this.rlblmaxgasvelocity.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.rlblmaxgasvelocity.Size = new System.Drawing.Size(0, 20);
            this.rlblmaxgasvelocity.TabIndex = 50;
            this.rlblmaxgasvelocity.Text = "Gas Velocity";
            //
            // radgrpPctOpen
            //
            this.radgrpPctOpen.AccessibleRole = AccessibleRole.Grouping;
            this.radgrpPctOpen.Controls.Add(this.rbpercentopen100);
            this.radgrpPctOpen.Controls.Add(this.rbpercentopen90);
            this.radgrpPctOpen.Controls.Add(this.rbpercentopen80);
            this.radgrpPctOpen.HeaderText = "% Open";
            this.radgrpPctOpen.Location = new System.Drawing.Point(54, 364);
            this.radgrpPctOpen.Name = "radgrpPctOpen";
            this.radgrpPctOpen.Size = new System.Drawing.Size(281, 46);
            this.radgrpPctOpen.TabIndex = 36;
            this.radgrpPctOpen.Text = "% Open";
            //
            // rbpercentopen100
            //
            this.rbpercentopen100.Location = new System.Drawing.Point(183, 20);
            this.rbpercentopen100.Name = "rbpercentopen100";
            this.rbpercentopen100.RootElement.StretchHorizontally = true;
            this.rbpercentopen100.RootElement.StretchVertically = true;
            this.rbpercentopen100.Size = new System.Drawing.Size(66, 18);
            this.rbpercentopen100.TabIndex = 39;
            this.rbpercentopen100.Text = "100%";
            this.rbpercentopen100.ToggleStateChanged += new StateChangedEventHandler(this.rbpercentopen100_ToggleStateChanged);
            //
            // rbpercentopen90
            //
            this.rbpercentopen90.Location = new System.Drawing.Point(112, 20);
            this.rbpercentopen90.Name = "rbpercentopen90";
            this.rbpercentopen90.RootElement.StretchHorizontally = true;
            this.rbpercentopen90.RootElement.StretchVertically = true;
            this.rbpercentopen90.Size = new System.Drawing.Size(65, 18);
            this.rbpercentopen90.TabIndex = 38;
            this.rbpercentopen90.Text = "90%";
            this.rbpercentopen90.ToggleStateChanged += new StateChangedEventHandler(this.rbpercentopen90_ToggleStateChanged);
            //
            // rbpercentopen80
            //
            this.rbpercentopen80.Location = new System.Drawing.Point(46, 20);
            this.rbpercentopen80.Name = "rbpercentopen80";
            this.rbpercentopen80.RootElement.StretchHorizontally = true;
            this.rbpercentopen80.RootElement.StretchVertically = true;
            this.rbpercentopen80.Size = new System.Drawing.Size(60, 18);
            this.rbpercentopen80.TabIndex = 37;
            this.rbpercentopen80.Text = "80%";
            this.rbpercentopen80.ToggleStateChanged += new StateChangedEventHandler(this.rbpercentopen80_ToggleStateChanged);
            //
            // rpvpSizing
            //
            this.rpvpSizing.Controls.Add(this.radSplitContainer2);
            this.rpvpSizing.Location = new System.Drawing.Point(10, 37);
            this.rpvpSizing.Name = "rpvpSizing";
            this.rpvpSizing.Size = new System.Drawing.Size(876, 594);
            this.rpvpSizing.Tag = "Sizing";
            this.rpvpSizing.Text = "Sizing";
            //
            // radSplitContainer2
            //
            this.radSplitContainer2.Controls.Add(this.splitPanel3);
            this.radSplitContainer2.Controls.Add(this.splitPanel4);

            this.radSplitContainer2.Dock = DockStyle.Fill;
            this.radSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer2.Name = "radSplitContainer2";

            this.radSplitContainer2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer2.Size = new System.Drawing.Size(876, 594);
            this.radSplitContainer2.SplitterWidth = 4;
            this.radSplitContainer2.TabIndex = 0;
            this.radSplitContainer2.TabStop = false;
            this.radSplitContainer2.Text = "radSplitContainer2";
            //
            // splitPanel3
            //
            this.splitPanel3.Controls.Add(this.radGrpFluidData);
            this.splitPanel3.Controls.Add(this.radGrpDesignData);
            this.splitPanel3.Controls.Add(this.radGrpCalculationType);
            this.splitPanel3.Controls.Add(this.radGrpMinControllableCv);
            this.splitPanel3.Controls.Add(this.radGrpPipeData);
            this.splitPanel3.Controls.Add(this.radSplitContainer3);

            this.splitPanel3.Location = new System.Drawing.Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.AutoSize = false;
            this.splitPanel3.RootElement.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel3.RootElement.ScaleTransform = new System.Drawing.SizeF(1F, 1F);
            this.splitPanel3.RootElement.StretchHorizontally = false;
            this.splitPanel3.RootElement.StretchVertically = false;
            this.splitPanel3.Size = new System.Drawing.Size(224, 594);
            this.splitPanel3.SizeInfo.AbsoluteSize = new System.Drawing.Size(224, 612);
            this.splitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2117117F, 0F);
            this.splitPanel3.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            this.splitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(-157, 0);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            //
            // radGrpFluidData
            //
            this.radGrpFluidData.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpFluidData.Controls.Add(this.ddlSinglePhaseFluid);
            this.radGrpFluidData.Controls.Add(this.ddlGasFluid);
            this.radGrpFluidData.Controls.Add(this.ddlLiquidFluid);
            this.radGrpFluidData.Controls.Add(this.chkTwoPhase);
            this.radGrpFluidData.Controls.Add(this.radbtnOtherFluid);
            this.radGrpFluidData.Controls.Add(this.lblGasFluid);
            this.radGrpFluidData.Controls.Add(this.lblLiquidFluid);
            this.radGrpFluidData.HeaderText = "Fluid(s) Data";
            this.radGrpFluidData.Location = new System.Drawing.Point(0, 5);
            this.radGrpFluidData.Name = "radGrpFluidData";
            this.radGrpFluidData.Size = new System.Drawing.Size(220, 119);
            this.radGrpFluidData.TabIndex = 1;
            this.radGrpFluidData.Text = "Fluid(s) Data";
            //
            // ddlSinglePhaseFluid
            //
            this.ddlSinglePhaseFluid.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlSinglePhaseFluid.Location = new System.Drawing.Point(5, 61);
            this.ddlSinglePhaseFluid.Name = "ddlSinglePhaseFluid";
            this.ddlSinglePhaseFluid.RootElement.StretchVertically = true;
            this.ddlSinglePhaseFluid.Size = new System.Drawing.Size(192, 20);
            this.ddlSinglePhaseFluid.TabIndex = 5;
            this.ddlSinglePhaseFluid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlSinglePhaseFluid_KeyPress);
            this.ddlSinglePhaseFluid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddlSinglePhaseFluid_KeyDown);
            this.ddlSinglePhaseFluid.SelectedIndexChanged += new PositionChangedEventHandler(this.ddlSinglePhaseFluid_SelectedIndexChanged);
            this.ddlSinglePhaseFluid.Leave += new System.EventHandler(this.ddlSinglePhaseFluid_Leave);
            //
            // ddlGasFluid
            //
            this.ddlGasFluid.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlGasFluid.Location = new System.Drawing.Point(47, 87);
            this.ddlGasFluid.MaxLength = 30;
            this.ddlGasFluid.Name = "ddlGasFluid";
            this.ddlGasFluid.RootElement.StretchVertically = true;
            this.ddlGasFluid.Size = new System.Drawing.Size(150, 20);
            this.ddlGasFluid.TabIndex = 4;
            this.ddlGasFluid.Visible = false;
            this.ddlGasFluid.SelectedIndexChanged += new PositionChangedEventHandler(this.ddlGasFluid_SelectedIndexChanged);
            this.ddlGasFluid.Leave += new System.EventHandler(this.ddlGasFluid_Leave);
            //
            // ddlLiquidFluid
            //
            this.ddlLiquidFluid.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlLiquidFluid.Location = new System.Drawing.Point(47, 56);
            this.ddlLiquidFluid.MaxLength = 30;
            this.ddlLiquidFluid.Name = "ddlLiquidFluid";
            this.ddlLiquidFluid.RootElement.StretchVertically = true;
            this.ddlLiquidFluid.Size = new System.Drawing.Size(150, 20);
            this.ddlLiquidFluid.TabIndex = 3;
            this.ddlLiquidFluid.Visible = false;
            this.ddlLiquidFluid.SelectedIndexChanged += new PositionChangedEventHandler(this.ddlLiquidFluid_SelectedIndexChanged);
            this.ddlLiquidFluid.Leave += new System.EventHandler(this.ddlLiquidFluid_Leave);
            //
            // chkTwoPhase
            //
            this.chkTwoPhase.Location = new System.Drawing.Point(5, 29);
            this.chkTwoPhase.Name = "chkTwoPhase";
            this.chkTwoPhase.Size = new System.Drawing.Size(73, 18);
            this.chkTwoPhase.TabIndex = 2;
            this.chkTwoPhase.Text = "Two Phase";
            this.chkTwoPhase.ToggleStateChanged += new StateChangedEventHandler(this.chkTwoPhase_ToggleStateChanged);
            //
            // radbtnOtherFluid
            //
            this.radbtnOtherFluid.Location = new System.Drawing.Point(117, 29);
            this.radbtnOtherFluid.Name = "radbtnOtherFluid";
            this.radbtnOtherFluid.Size = new System.Drawing.Size(80, 22);
            this.radbtnOtherFluid.TabIndex = 21;
            this.radbtnOtherFluid.Text = "Custom Fluid";
            this.radbtnOtherFluid.Click += new System.EventHandler(this.radbtnOtherFluid_Click);
            //
            // lblGasFluid
            //
            this.lblGasFluid.Location = new System.Drawing.Point(5, 87);
            this.lblGasFluid.Name = "lblGasFluid";
            this.lblGasFluid.Size = new System.Drawing.Size(25, 18);
            this.lblGasFluid.TabIndex = 4;
            this.lblGasFluid.Text = "Gas";
            this.lblGasFluid.Visible = false;
            //
            // lblLiquidFluid
            //
            this.lblLiquidFluid.Location = new System.Drawing.Point(5, 56);
            this.lblLiquidFluid.Name = "lblLiquidFluid";
            this.lblLiquidFluid.Size = new System.Drawing.Size(37, 18);
            this.lblLiquidFluid.TabIndex = 3;
            this.lblLiquidFluid.Text = "Liquid";
            this.lblLiquidFluid.Visible = false;
            //
            // radGrpDesignData
            //
            this.radGrpDesignData.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpDesignData.Controls.Add(this.txtMaxPress);
            this.radGrpDesignData.Controls.Add(this.txtMinTemp);
            this.radGrpDesignData.Controls.Add(this.txtMaxTemp);
            this.radGrpDesignData.Controls.Add(this.txtMinPress);
            this.radGrpDesignData.Controls.Add(this.lblTemp);
            this.radGrpDesignData.Controls.Add(this.lblPressure);
            this.radGrpDesignData.Controls.Add(this.rddlDesignTempUnits);
            this.radGrpDesignData.Controls.Add(this.rddlDesignPressUnits);
            this.radGrpDesignData.Controls.Add(this.lblesignMax);
            this.radGrpDesignData.Controls.Add(this.lblesignMin);
            this.radGrpDesignData.Controls.Add(this.lblesignUnit);
            this.radGrpDesignData.HeaderText = "Design Data";
            this.radGrpDesignData.Location = new System.Drawing.Point(0, 315);
            this.radGrpDesignData.Name = "radGrpDesignData";
            this.radGrpDesignData.Size = new System.Drawing.Size(220, 122);
            this.radGrpDesignData.TabIndex = 17;
            this.radGrpDesignData.Text = "Design Data";
            //
            // txtMaxPress
            //
            this.txtMaxPress.Location = new System.Drawing.Point(45, 93);
            this.txtMaxPress.Name = "txtMaxPress";
            this.txtMaxPress.Size = new System.Drawing.Size(84, 20);
            this.txtMaxPress.TabIndex = 22;
            this.txtMaxPress.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtMaxPress.TextChanged += new System.EventHandler(this.txtMaxPress_TextChanged);
            this.txtMaxPress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinPress_KeyPress);
            this.txtMaxPress.Leave += new System.EventHandler(this.txtMaxPress_Leave);
            //
            // txtMinTemp
            //
            this.txtMinTemp.Location = new System.Drawing.Point(132, 69);
            this.txtMinTemp.Name = "txtMinTemp";
            this.txtMinTemp.Size = new System.Drawing.Size(62, 20);
            this.txtMinTemp.TabIndex = 21;
            this.txtMinTemp.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtMinTemp.TextChanged += new System.EventHandler(this.txtMinTemp_TextChanged);
            this.txtMinTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinPress_KeyPress);
            this.txtMinTemp.Leave += new System.EventHandler(this.txtMinTemp_Leave);
            //
            // txtMaxTemp
            //
            this.txtMaxTemp.Location = new System.Drawing.Point(132, 93);
            this.txtMaxTemp.Name = "txtMaxTemp";
            this.txtMaxTemp.Size = new System.Drawing.Size(62, 20);
            this.txtMaxTemp.TabIndex = 23;
            this.txtMaxTemp.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtMaxTemp.TextChanged += new System.EventHandler(this.txtMaxTemp_TextChanged);
            this.txtMaxTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinPress_KeyPress);
            this.txtMaxTemp.Leave += new System.EventHandler(this.txtMaxTemp_Leave);
            //
            // txtMinPress
            //
            this.txtMinPress.Location = new System.Drawing.Point(45, 69);
            this.txtMinPress.Name = "txtMinPress";
            this.txtMinPress.Size = new System.Drawing.Size(84, 20);
            this.txtMinPress.TabIndex = 20;
            this.txtMinPress.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtMinPress.TextChanged += new System.EventHandler(this.txtMinPress_TextChanged);
            this.txtMinPress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinPress_KeyPress);
            this.txtMinPress.Leave += new System.EventHandler(this.txtMinPress_Leave);
            //
            // lblTemp
            //
            this.lblTemp.Location = new System.Drawing.Point(141, 22);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(37, 18);
            this.lblTemp.TabIndex = 21;
            this.lblTemp.Text = "Temp.";
            //
            // lblPressure
            //
            this.lblPressure.Location = new System.Drawing.Point(69, 22);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.Size = new System.Drawing.Size(34, 18);
            this.lblPressure.TabIndex = 20;
            this.lblPressure.Text = "Press.";
            //
            // rddlDesignTempUnits
            //
            this.rddlDesignTempUnits.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rddlDesignTempUnits.Location = new System.Drawing.Point(132, 45);
            this.rddlDesignTempUnits.Name = "rddlDesignTempUnits";
            this.rddlDesignTempUnits.RootElement.StretchVertically = true;
            this.rddlDesignTempUnits.Size = new System.Drawing.Size(62, 20);
            this.rddlDesignTempUnits.TabIndex = 19;
            this.rddlDesignTempUnits.SelectedIndexChanged += new PositionChangedEventHandler(this.rddlDesignTempUnits_SelectedIndexChanged);
            //
            // rddlDesignPressUnits
            //
            this.rddlDesignPressUnits.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rddlDesignPressUnits.Location = new System.Drawing.Point(45, 45);
            this.rddlDesignPressUnits.Name = "rddlDesignPressUnits";
            this.rddlDesignPressUnits.RootElement.StretchVertically = true;
            this.rddlDesignPressUnits.Size = new System.Drawing.Size(84, 20);
            this.rddlDesignPressUnits.TabIndex = 18;
            this.rddlDesignPressUnits.SelectedIndexChanged += new PositionChangedEventHandler(this.rddlDesignPressUnits_SelectedIndexChanged);
            //
            // lblesignMax
            //
            this.lblesignMax.Location = new System.Drawing.Point(5, 94);
            this.lblesignMax.Name = "lblesignMax";
            this.lblesignMax.Size = new System.Drawing.Size(27, 18);
            this.lblesignMax.TabIndex = 5;
            this.lblesignMax.Text = "Max";
            //
            // lblesignMin
            //
            this.lblesignMin.Location = new System.Drawing.Point(5, 70);
            this.lblesignMin.Name = "lblesignMin";
            this.lblesignMin.Size = new System.Drawing.Size(25, 18);
            this.lblesignMin.TabIndex = 4;
            this.lblesignMin.Text = "Min";
            //
            // lblesignUnit
            //
            this.lblesignUnit.Location = new System.Drawing.Point(5, 46);
            this.lblesignUnit.Name = "lblesignUnit";
            this.lblesignUnit.Size = new System.Drawing.Size(27, 18);
            this.lblesignUnit.TabIndex = 3;
            this.lblesignUnit.Text = "Unit";
            //
            // radGrpCalculationType
            //
            this.radGrpCalculationType.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpCalculationType.Controls.Add(this.radLabel6);
            this.radGrpCalculationType.Controls.Add(this.ddlCalculationType);
            this.radGrpCalculationType.Controls.Add(this.chkSpecialTrim);
            this.radGrpCalculationType.HeaderText = "Calculate";
            this.radGrpCalculationType.Location = new System.Drawing.Point(0, 439);
            this.radGrpCalculationType.Name = "radGrpCalculationType";
            this.radGrpCalculationType.Size = new System.Drawing.Size(220, 80);
            this.radGrpCalculationType.TabIndex = 17;
            this.radGrpCalculationType.Text = "Calculate";
            //
            // radLabel6
            //
            this.radLabel6.Location = new System.Drawing.Point(5, 18);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(89, 18);
            this.radLabel6.TabIndex = 30;
            this.radLabel6.Text = "Calculation Type";
            //
            // ddlCalculationType
            //
            this.ddlCalculationType.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlCalculationType.Location = new System.Drawing.Point(105, 16);
            this.ddlCalculationType.Name = "ddlCalculationType";
            this.ddlCalculationType.RootElement.StretchVertically = true;
            this.ddlCalculationType.Size = new System.Drawing.Size(55, 20);
            this.ddlCalculationType.TabIndex = 29;
            this.ddlCalculationType.Text = "Cv";
            this.ddlCalculationType.SelectedIndexChanged += new PositionChangedEventHandler(this.ddlCalculationType_SelectedIndexChanged);
            //
            // chkSpecialTrim
            //
            this.chkSpecialTrim.Location = new System.Drawing.Point(24, 42);
            this.chkSpecialTrim.Name = "chkSpecialTrim";
            this.chkSpecialTrim.Size = new System.Drawing.Size(123, 18);
            this.chkSpecialTrim.TabIndex = 28;
            this.chkSpecialTrim.Text = "Size For Special Trim";
            this.chkSpecialTrim.Visible = false;
            this.chkSpecialTrim.ToggleStateChanged += new StateChangedEventHandler(this.chkSpecialTrim_ToggleStateChanged);
            //
            // radGrpMinControllableCv
            //
            this.radGrpMinControllableCv.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpMinControllableCv.Controls.Add(this.txtRR);
            this.radGrpMinControllableCv.Controls.Add(this.txtRN);
            this.radGrpMinControllableCv.Controls.Add(this.radLabel12);
            this.radGrpMinControllableCv.Controls.Add(this.radLabel15);
            this.radGrpMinControllableCv.Controls.Add(this.radbtnClearanceCv);
            this.radGrpMinControllableCv.HeaderText = "Controllable Cv";
            this.radGrpMinControllableCv.Location = new System.Drawing.Point(0, 521);
            this.radGrpMinControllableCv.Name = "radGrpMinControllableCv";
            this.radGrpMinControllableCv.Size = new System.Drawing.Size(220, 51);
            this.radGrpMinControllableCv.TabIndex = 17;
            this.radGrpMinControllableCv.Text = "Controllable Cv";
            this.radGrpMinControllableCv.Visible = false;
            //
            // txtRR
            //
            this.txtRR.Location = new System.Drawing.Point(122, 24);
            this.txtRR.Name = "txtRR";
            this.txtRR.Size = new System.Drawing.Size(54, 20);
            this.txtRR.TabIndex = 26;
            //
            // txtRN
            //
            this.txtRN.Location = new System.Drawing.Point(35, 24);
            this.txtRN.Name = "txtRN";
            this.txtRN.Size = new System.Drawing.Size(54, 20);
            this.txtRN.TabIndex = 25;
            //
            // radLabel12
            //
            this.radLabel12.Location = new System.Drawing.Point(95, 26);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(20, 18);
            this.radLabel12.TabIndex = 24;
            this.radLabel12.Text = "RR";
            //
            // radLabel15
            //
            this.radLabel15.Location = new System.Drawing.Point(9, 24);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(21, 18);
            this.radLabel15.TabIndex = 23;
            this.radLabel15.Text = "RN";
            //
            // radbtnClearanceCv
            //
            this.radbtnClearanceCv.Location = new System.Drawing.Point(182, 24);
            this.radbtnClearanceCv.Name = "radbtnClearanceCv";
            this.radbtnClearanceCv.Size = new System.Drawing.Size(30, 22);
            this.radbtnClearanceCv.TabIndex = 26;
            this.radbtnClearanceCv.Text = "...";
            this.radbtnClearanceCv.Click += new System.EventHandler(this.radbtnClearanceCv_Click);
            //
            // radGrpPipeData
            //
            this.radGrpPipeData.AccessibleRole = AccessibleRole.Grouping;
            this.radGrpPipeData.Controls.Add(this.lblODUnit);
            this.radGrpPipeData.Controls.Add(this.ddlSizeOut);
            this.radGrpPipeData.Controls.Add(this.ddlSizeIn);
            this.radGrpPipeData.Controls.Add(this.radLabel11);
            this.radGrpPipeData.Controls.Add(this.txtIDOut);
            this.radGrpPipeData.Controls.Add(this.txtIDIn);
            this.radGrpPipeData.Controls.Add(this.LblPipeID);
            this.radGrpPipeData.Controls.Add(this.lblIDUnit);
            this.radGrpPipeData.Controls.Add(this.txtOtherPipeSizeOut);
            this.radGrpPipeData.Controls.Add(this.txtwallThickOut);
            this.radGrpPipeData.Controls.Add(this.txtOtherPipeSizeIn);
            this.radGrpPipeData.Controls.Add(this.txtODOut);
            this.radGrpPipeData.Controls.Add(this.txtwallThickIn);
            this.radGrpPipeData.Controls.Add(this.txtODIn);
            this.radGrpPipeData.Controls.Add(this.LblPipeSch);
            this.radGrpPipeData.Controls.Add(this.LblPipeOD);
            this.radGrpPipeData.Controls.Add(this.LblPipeWallthck);
            this.radGrpPipeData.Controls.Add(this.LblPipeSize);
            this.radGrpPipeData.Controls.Add(this.ddlSchOut);
            this.radGrpPipeData.Controls.Add(this.ddlSchIn);
            this.radGrpPipeData.Controls.Add(this.lblPipeOut);
            this.radGrpPipeData.Controls.Add(this.lblPipeIn);
            this.radGrpPipeData.Controls.Add(this.lblWallUnit);
            this.radGrpPipeData.Controls.Add(this.ddlPipeDataUnit);
            this.radGrpPipeData.HeaderText = "Pipe Data";
            this.radGrpPipeData.Location = new System.Drawing.Point(0, 128);
            this.radGrpPipeData.Name = "radGrpPipeData";
            this.radGrpPipeData.Size = new System.Drawing.Size(220, 183);
            this.radGrpPipeData.TabIndex = 6;
            this.radGrpPipeData.Text = "Pipe Data";
            //
            // lblODUnit
            //
            this.lblODUnit.Location = new System.Drawing.Point(164, 118);
            this.lblODUnit.Name = "lblODUnit";
            this.lblODUnit.Size = new System.Drawing.Size(27, 18);
            this.lblODUnit.TabIndex = 27;
            this.lblODUnit.Text = "inch";
            //
            // ddlSizeOut
            //
            this.ddlSizeOut.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlSizeOut.Location = new System.Drawing.Point(56, 55);
            this.ddlSizeOut.Name = "ddlSizeOut";
            this.ddlSizeOut.Size = new System.Drawing.Size(104, 20);
            this.ddlSizeOut.TabIndex = 8;
            this.ddlSizeOut.Text = "         1";
            this.ddlSizeOut.SelectedIndexChanged += new PositionChangedEventHandler(this.ddlSizeOut_SelectedIndexChanged);
            this.ddlSizeOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ddlSizeOut_MouseDown);
            //
            // ddlSizeIn
            //
            this.ddlSizeIn.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlSizeIn.Location = new System.Drawing.Point(56, 33);
            this.ddlSizeIn.Name = "ddlSizeIn";
            this.ddlSizeIn.Size = new System.Drawing.Size(104, 20);
            this.ddlSizeIn.TabIndex = 7;
            this.ddlSizeIn.Text = "1";
            this.ddlSizeIn.SelectedIndexChanged += new PositionChangedEventHandler(this.ddlSizeIn_SelectedIndexChanged);
            this.ddlSizeIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ddlSizeIn_MouseDown);
            //
            // radLabel11
            //
            this.radLabel11.Location = new System.Drawing.Point(4, 57);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(48, 18);
            this.radLabel11.TabIndex = 26;
            this.radLabel11.Text = "Size Out";
            //
            // txtIDOut
            //
            this.txtIDOut.Location = new System.Drawing.Point(106, 158);
            this.txtIDOut.Name = "txtIDOut";
            this.txtIDOut.ReadOnly = true;
            this.txtIDOut.Size = new System.Drawing.Size(55, 20);
            this.txtIDOut.TabIndex = 24;
            //
            // txtIDIn
            //
            this.txtIDIn.Location = new System.Drawing.Point(49, 158);
            this.txtIDIn.Name = "txtIDIn";
            this.txtIDIn.ReadOnly = true;
            this.txtIDIn.Size = new System.Drawing.Size(55, 20);
            this.txtIDIn.TabIndex = 23;
            //
            // LblPipeID
            //
            this.LblPipeID.Location = new System.Drawing.Point(4, 158);
            this.LblPipeID.Name = "LblPipeID";
            this.LblPipeID.Size = new System.Drawing.Size(22, 18);
            this.LblPipeID.TabIndex = 22;
            this.LblPipeID.Text = "I.D.";
            //
            // lblIDUnit
            //
            this.lblIDUnit.Location = new System.Drawing.Point(164, 138);
            this.lblIDUnit.Name = "lblIDUnit";
            this.lblIDUnit.Size = new System.Drawing.Size(27, 18);
            this.lblIDUnit.TabIndex = 25;
            this.lblIDUnit.Text = "inch";
            //
            // txtOtherPipeSizeOut
            //
            this.txtOtherPipeSizeOut.Enabled = false;
            this.txtOtherPipeSizeOut.Location = new System.Drawing.Point(162, 54);
            this.txtOtherPipeSizeOut.Name = "txtOtherPipeSizeOut";
            this.txtOtherPipeSizeOut.Size = new System.Drawing.Size(55, 20);
            this.txtOtherPipeSizeOut.TabIndex = 10;
            this.txtOtherPipeSizeOut.TextChanged += new System.EventHandler(this.txtOtherPipeSizeIn_TextChanged);
            this.txtOtherPipeSizeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtherPipeSizeIn_KeyPress);
            this.txtOtherPipeSizeOut.Leave += new System.EventHandler(this.txtOtherPipeSizeOut_Leave);
            //
            // txtwallThickOut
            //
            this.txtwallThickOut.Location = new System.Drawing.Point(106, 137);
            this.txtwallThickOut.Name = "txtwallThickOut";
            this.txtwallThickOut.ReadOnly = true;
            this.txtwallThickOut.Size = new System.Drawing.Size(55, 20);
            this.txtwallThickOut.TabIndex = 16;
        }
    }
}
