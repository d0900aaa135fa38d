/*
 * Sets position, size, default text, visibility and event handlers for the form's velocity-limit,
 * process-data and valve-actuation controls.
 */
using System;
using AL.Common;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using Microsoft.Win32;
using System.Diagnostics;
using DL;
using BL;
using System.Net.Mail;
using Shared;
using static Shared.CommonShared;
using System.Data.OleDb;

namespace AL.CPQ.Forms
{
    public partial class ModifyProject : MDIChild
    {
        /// <summary>
        /// Only sets properties and nests controls, so every field it touches must already be
        /// constructed, or the first assignment throws.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // txtKineticEnergyforsubcriticalflowsLimit
            // 
            this.txtKineticEnergyforsubcriticalflowsLimit.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforsubcriticalflowsLimit.TabIndex = 17;
            this.txtKineticEnergyforsubcriticalflowsLimit.Text = "480";
            this.txtKineticEnergyforsubcriticalflowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforsubcriticalflowsLimit.Visible = false;
            this.txtKineticEnergyforsubcriticalflowsLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtKineticEnergyforsubcriticalflowsLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtKineticEnergyforsubcriticalflowsLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress_1);
            // 
            // txtKineticEnergyforsubcriticalflowsTolerance
            // 
            this.txtKineticEnergyforsubcriticalflowsTolerance.Location = new System.Drawing.Point(335, 367);
            this.txtKineticEnergyforsubcriticalflowsTolerance.MaxLength = 10;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Name = "txtKineticEnergyforsubcriticalflowsTolerance";
            this.txtKineticEnergyforsubcriticalflowsTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforsubcriticalflowsTolerance.TabIndex = 138;
            this.txtKineticEnergyforsubcriticalflowsTolerance.TabStop = false;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Text = "528";
            this.txtKineticEnergyforsubcriticalflowsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Visible = false;
            // txtKineticEnergyforcriticalflowsLimit
            // 
            this.txtKineticEnergyforcriticalflowsLimit.Location = new System.Drawing.Point(207, 341);
            this.txtKineticEnergyforcriticalflowsLimit.MaxLength = 10;
            this.txtKineticEnergyforcriticalflowsLimit.Name = "txtKineticEnergyforcriticalflowsLimit";
            this.txtKineticEnergyforcriticalflowsLimit.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforcriticalflowsLimit.TabIndex = 18;
            this.txtKineticEnergyforcriticalflowsLimit.Text = "275 ";
            this.txtKineticEnergyforcriticalflowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforcriticalflowsLimit.Visible = false;
            this.txtKineticEnergyforcriticalflowsLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtKineticEnergyforcriticalflowsLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtKineticEnergyforcriticalflowsLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress_1);
            //
            // txtFlashingVelocityTolerance
            // 
            this.txtFlashingVelocityTolerance.Location = new System.Drawing.Point(335, 131);
            this.txtFlashingVelocityTolerance.MaxLength = 10;
            this.txtFlashingVelocityTolerance.Name = "txtFlashingVelocityTolerance";
            this.txtFlashingVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtFlashingVelocityTolerance.TabIndex = 127;
            this.txtFlashingVelocityTolerance.TabStop = false;
            this.txtFlashingVelocityTolerance.Text = "110";
            this.txtFlashingVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFlashingVelocityLimit
            // 
            this.txtFlashingVelocityLimit.Location = new System.Drawing.Point(207, 131);
            this.txtFlashingVelocityLimit.MaxLength = 10;
            this.txtFlashingVelocityLimit.Name = "txtFlashingVelocityLimit";
            this.txtFlashingVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtFlashingVelocityLimit.TabIndex = 14;
            this.txtFlashingVelocityLimit.Text = "100";
            this.txtFlashingVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFlashingVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtFlashingVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtFlashingVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumLiquidVelocity_KeyPress);
            //
            // txtLiquidVelocityTolerance
            //
            this.txtLiquidVelocityTolerance.Location = new System.Drawing.Point(335, 91);
            this.txtLiquidVelocityTolerance.MaxLength = 10;
            this.txtLiquidVelocityTolerance.Name = "txtLiquidVelocityTolerance";
            this.txtLiquidVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtLiquidVelocityTolerance.TabIndex = 126;
            this.txtLiquidVelocityTolerance.TabStop = false;
            this.txtLiquidVelocityTolerance.Text = "6.6 ";
            this.txtLiquidVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGasVelocityTolerance
            // 
            this.txtGasVelocityTolerance.AcceptsTab = true;
            this.txtGasVelocityTolerance.Location = new System.Drawing.Point(335, 171);
            this.txtGasVelocityTolerance.MaxLength = 10;
            this.txtGasVelocityTolerance.Name = "txtGasVelocityTolerance";
            this.txtGasVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtGasVelocityTolerance.TabIndex = 128;
            this.txtGasVelocityTolerance.TabStop = false;
            this.txtGasVelocityTolerance.Text = "0.33";
            this.txtGasVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGasVelocityLimit
            // 
            this.txtGasVelocityLimit.Location = new System.Drawing.Point(207, 171);
            this.txtGasVelocityLimit.MaxLength = 10;
            this.txtGasVelocityLimit.Name = "txtGasVelocityLimit";
            this.txtGasVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtGasVelocityLimit.TabIndex = 16;
            this.txtGasVelocityLimit.Text = "0.3";
            this.txtGasVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGasVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtGasVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtGasVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxComponent_KeyPress);
            // 
            // radLabel11
            // 
            this.radLabel11.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel11.Location = new System.Drawing.Point(14, 171);
            this.radLabel11.MaximumSize = new System.Drawing.Size(150, 20);
            this.radLabel11.MinimumSize = new System.Drawing.Size(120, 20);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.RootElement.MaxSize = new System.Drawing.Size(150, 20);
            this.radLabel11.RootElement.MinSize = new System.Drawing.Size(120, 20);
            this.radLabel11.Size = new System.Drawing.Size(120, 20);
            this.radLabel11.TabIndex = 124;
            this.radLabel11.Text = "Gas Velocity";
            // 
            // txtLiquidVelocityLimit
            // 
            this.txtLiquidVelocityLimit.Location = new System.Drawing.Point(207, 91);
            this.txtLiquidVelocityLimit.MaxLength = 10;
            this.txtLiquidVelocityLimit.Name = "txtLiquidVelocityLimit";
            this.txtLiquidVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtLiquidVelocityLimit.TabIndex = 12;
            this.txtLiquidVelocityLimit.Text = "6";
            this.txtLiquidVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLiquidVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtLiquidVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtLiquidVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumLiquidVelocity_KeyPress);
            // 
            // txtMaximumAllowableNoise
            // 
            this.txtMaximumAllowableNoise.Location = new System.Drawing.Point(718, 91);
            this.txtMaximumAllowableNoise.MaxLength = 10;
            this.txtMaximumAllowableNoise.Name = "txtMaximumAllowableNoise";
            this.txtMaximumAllowableNoise.Size = new System.Drawing.Size(110, 20);
            this.txtMaximumAllowableNoise.TabIndex = 19;
            this.txtMaximumAllowableNoise.Text = "85";
            this.txtMaximumAllowableNoise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximumAllowableNoise.TextChanged += new System.EventHandler(this.txtMaximumAllowableNoise_TextChanged);
            this.txtMaximumAllowableNoise.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress_1);
            // 
            // lblMaximumLiquidVelocity
            // 
            this.lblMaximumLiquidVelocity.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.lblMaximumLiquidVelocity.Location = new System.Drawing.Point(14, 91);
            this.lblMaximumLiquidVelocity.MaximumSize = new System.Drawing.Size(132, 20);
            this.lblMaximumLiquidVelocity.MinimumSize = new System.Drawing.Size(132, 20);
            this.lblMaximumLiquidVelocity.Name = "lblMaximumLiquidVelocity";
            this.lblMaximumLiquidVelocity.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.lblMaximumLiquidVelocity.RootElement.MinSize = new System.Drawing.Size(132, 20);
            this.lblMaximumLiquidVelocity.Size = new System.Drawing.Size(132, 20);
            this.lblMaximumLiquidVelocity.TabIndex = 119;
            this.lblMaximumLiquidVelocity.Text = "Liquid Velocity";
            // 
            // radchkboxReducedTrimSize
            // 
            this.radchkboxReducedTrimSize.Location = new System.Drawing.Point(541, 367);
            this.radchkboxReducedTrimSize.MaximumSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.MinimumSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.Name = "radchkboxReducedTrimSize";
            this.radchkboxReducedTrimSize.RootElement.MaxSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.RootElement.MinSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.Size = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.TabIndex = 25;
            this.radchkboxReducedTrimSize.Text = "Size to Reduced Trim";
            this.radchkboxReducedTrimSize.Visible = false;
            // 
            // radGroupBox10
            // 
            this.radGroupBox10.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox10.Controls.Add(this.rdbtn80);
            this.radGroupBox10.Controls.Add(this.rdbtn100);
            this.radGroupBox10.Controls.Add(this.rdbtn90);
            this.radGroupBox10.HeaderText = "% Open";
            this.radGroupBox10.Location = new System.Drawing.Point(14, 250);
            this.radGroupBox10.Name = "radGroupBox10";
            this.radGroupBox10.Size = new System.Drawing.Size(301, 78);
            this.radGroupBox10.TabIndex = 21;
            this.radGroupBox10.Text = "% Open";
            // 
            // rdbtn80
            // 
            this.rdbtn80.Location = new System.Drawing.Point(46, 34);
            this.rdbtn80.Name = "rdbtn80";
            this.rdbtn80.Size = new System.Drawing.Size(42, 18);
            this.rdbtn80.TabIndex = 22;
            this.rdbtn80.Text = "80%";
            // 
            // rdbtn100
            // 
            this.rdbtn100.Location = new System.Drawing.Point(164, 34);
            this.rdbtn100.Name = "rdbtn100";
            this.rdbtn100.Size = new System.Drawing.Size(48, 18);
            this.rdbtn100.TabIndex = 24;
            this.rdbtn100.Text = "100%";
            // 
            // rdbtn90
            // 
            this.rdbtn90.Location = new System.Drawing.Point(105, 34);
            this.rdbtn90.Name = "rdbtn90";
            this.rdbtn90.Size = new System.Drawing.Size(42, 18);
            this.rdbtn90.TabIndex = 23;
            this.rdbtn90.Text = "90%";
            // 
            // radPageViewProcessData
            // 
            this.radPageViewProcessData.Controls.Add(this.radGroupBoxRenameServiceConditions);
            this.radPageViewProcessData.Location = new System.Drawing.Point(305, 4);
            this.radPageViewProcessData.Name = "radPageViewProcessData";
            this.radPageViewProcessData.Size = new System.Drawing.Size(883, 412);
            this.radPageViewProcessData.Text = "Process Data";
            // 
            // radGroupBoxRenameServiceConditions
            // 
            this.radGroupBoxRenameServiceConditions.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radGroupBox14);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondFifthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondFourthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondThirdHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondSecondHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondFirstHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radlblDrivingcond);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel6);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.ddlFluid);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMaxDesignTemperature);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMaxDesignPressure);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMinDesignTemperature);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMinDesignPressure);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtCond3);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtCond5);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtCond4);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtCond2);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtCond1);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel10);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel9);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel12);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel7);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel8);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel2);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel3);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel4);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radLabel5);
            this.radGroupBoxRenameServiceConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxRenameServiceConditions.HeaderText = "Process Data";
            this.radGroupBoxRenameServiceConditions.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxRenameServiceConditions.Name = "radGroupBoxRenameServiceConditions";
            this.radGroupBoxRenameServiceConditions.Size = new System.Drawing.Size(883, 412);
            this.radGroupBoxRenameServiceConditions.TabIndex = 0;
            this.radGroupBoxRenameServiceConditions.Text = "Process Data";
            // 
            // radGroupBox14
            // 
            this.radGroupBox14.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox14.Controls.Add(this.csUnitValueAmbientMax);
            this.radGroupBox14.Controls.Add(this.csUnitValueAmbientMinimum);
            this.radGroupBox14.Controls.Add(this.radlblAmbientMax);
            this.radGroupBox14.Controls.Add(this.radlblAmbientMin);
            this.radGroupBox14.Controls.Add(this.radTextBox1);
            this.radGroupBox14.Controls.Add(this.radTextBox2);
            this.radGroupBox14.HeaderText = "Ambient Temperature";
            this.radGroupBox14.Location = new System.Drawing.Point(470, 290);
            this.radGroupBox14.Name = "radGroupBox14";
            this.radGroupBox14.Size = new System.Drawing.Size(319, 112);
            this.radGroupBox14.TabIndex = 25;
            this.radGroupBox14.Text = "Ambient Temperature";
            // 
            // csUnitValueAmbientMax
            // 
            this.csUnitValueAmbientMax.Location = new System.Drawing.Point(102, 62);
            this.csUnitValueAmbientMax.Name = "csUnitValueAmbientMax";
            this.csUnitValueAmbientMax.Size = new System.Drawing.Size(196, 28);
            this.csUnitValueAmbientMax.TabIndex = 27;
            this.csUnitValueAmbientMax.UnitType = Shared.CommonShared.UnitType.Temperature;
            this.csUnitValueAmbientMax.Leave += new System.EventHandler(this.csUnitValueAmbientMax_Leave);
            // 
            // csUnitValueAmbientMinimum
            // 
            this.csUnitValueAmbientMinimum.Location = new System.Drawing.Point(102, 26);
            this.csUnitValueAmbientMinimum.Name = "csUnitValueAmbientMinimum";
            this.csUnitValueAmbientMinimum.Size = new System.Drawing.Size(196, 28);
            this.csUnitValueAmbientMinimum.TabIndex = 26;
            this.csUnitValueAmbientMinimum.UnitType = Shared.CommonShared.UnitType.Temperature;
            this.csUnitValueAmbientMinimum.Leave += new System.EventHandler(this.csUnitValueAmbientMinimum_Leave);
            // 
            // radlblAmbientMax
            // 
            this.radlblAmbientMax.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radlblAmbientMax.Location = new System.Drawing.Point(9, 62);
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
            this.radlblAmbientMin.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radlblAmbientMin.Location = new System.Drawing.Point(9, 30);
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
            // radChkboxDrvCondFifthHeading
            // 
            this.radChkboxDrvCondFifthHeading.Location = new System.Drawing.Point(52, 207);
            this.radChkboxDrvCondFifthHeading.Name = "radChkboxDrvCondFifthHeading";
            this.radChkboxDrvCondFifthHeading.Size = new System.Drawing.Size(15, 15);
            this.radChkboxDrvCondFifthHeading.TabIndex = 54;
            this.radChkboxDrvCondFifthHeading.Visible = false;
            this.radChkboxDrvCondFifthHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondFifthHeading_ToggleStateChanged);
            // 
            // radChkboxDrvCondFourthHeading
            // 
            this.radChkboxDrvCondFourthHeading.Location = new System.Drawing.Point(52, 172);
            this.radChkboxDrvCondFourthHeading.Name = "radChkboxDrvCondFourthHeading";
            this.radChkboxDrvCondFourthHeading.Size = new System.Drawing.Size(15, 15);
            this.radChkboxDrvCondFourthHeading.TabIndex = 52;
            this.radChkboxDrvCondFourthHeading.Visible = false;
            this.radChkboxDrvCondFourthHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondFourthHeading_ToggleStateChanged);
            // 
            // radChkboxDrvCondThirdHeading
            // 
            this.radChkboxDrvCondThirdHeading.Location = new System.Drawing.Point(52, 135);
            this.radChkboxDrvCondThirdHeading.Name = "radChkboxDrvCondThirdHeading";
            this.radChkboxDrvCondThirdHeading.Size = new System.Drawing.Size(15, 15);
            this.radChkboxDrvCondThirdHeading.TabIndex = 50;
            this.radChkboxDrvCondThirdHeading.Visible = false;
            this.radChkboxDrvCondThirdHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondThirdHeading_ToggleStateChanged);
            // 
            // radChkboxDrvCondSecondHeading
            // 
            this.radChkboxDrvCondSecondHeading.Location = new System.Drawing.Point(52, 100);
            this.radChkboxDrvCondSecondHeading.Name = "radChkboxDrvCondSecondHeading";
            this.radChkboxDrvCondSecondHeading.Size = new System.Drawing.Size(15, 15);
            this.radChkboxDrvCondSecondHeading.TabIndex = 48;
            this.radChkboxDrvCondSecondHeading.Visible = false;
            this.radChkboxDrvCondSecondHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondSecondHeading_ToggleStateChanged);
            // 
            // radChkboxDrvCondFirstHeading
            // 
            this.radChkboxDrvCondFirstHeading.Location = new System.Drawing.Point(52, 67);
            this.radChkboxDrvCondFirstHeading.Name = "radChkboxDrvCondFirstHeading";
            this.radChkboxDrvCondFirstHeading.Size = new System.Drawing.Size(15, 15);
            this.radChkboxDrvCondFirstHeading.TabIndex = 46;
            this.radChkboxDrvCondFirstHeading.Visible = false;
            this.radChkboxDrvCondFirstHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondFirstHeading_ToggleStateChanged);
            // 
            // radlblDrivingcond
            // 
            this.radlblDrivingcond.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radlblDrivingcond.Location = new System.Drawing.Point(27, 21);
            this.radlblDrivingcond.MaximumSize = new System.Drawing.Size(75, 0);
            this.radlblDrivingcond.MinimumSize = new System.Drawing.Size(40, 40);
            this.radlblDrivingcond.Name = "radlblDrivingcond";
            this.radlblDrivingcond.RootElement.MaxSize = new System.Drawing.Size(75, 0);
            this.radlblDrivingcond.RootElement.MinSize = new System.Drawing.Size(40, 40);
            this.radlblDrivingcond.Size = new System.Drawing.Size(73, 40);
            this.radlblDrivingcond.TabIndex = 49;
            this.radlblDrivingcond.Text = "Driving Condition(s)";
            this.radlblDrivingcond.Visible = false;
            //
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel6.Location = new System.Drawing.Point(470, 67);
            this.radLabel6.MaximumSize = new System.Drawing.Size(30, 20);
            this.radLabel6.MinimumSize = new System.Drawing.Size(30, 20);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.RootElement.MaxSize = new System.Drawing.Size(30, 20);
            this.radLabel6.RootElement.MinSize = new System.Drawing.Size(30, 20);
            this.radLabel6.Size = new System.Drawing.Size(30, 20);
            this.radLabel6.TabIndex = 16;
            this.radLabel6.Text = "Fluid";
            // 
            // ddlFluid
            // 
            this.ddlFluid.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFluid.Location = new System.Drawing.Point(614, 67);
            this.ddlFluid.Name = "ddlFluid";
            this.ddlFluid.Size = new System.Drawing.Size(155, 20);
            this.ddlFluid.TabIndex = 20;
            this.ddlFluid.PopupOpened += new System.EventHandler(this.ddlFluid_PopupOpened);
            this.ddlFluid.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFluid_SelectedIndexChanged);
            // 
            // csUnitValueMaxDesignTemperature
            // 
            this.csUnitValueMaxDesignTemperature.Location = new System.Drawing.Point(611, 203);
            this.csUnitValueMaxDesignTemperature.Name = "csUnitValueMaxDesignTemperature";
            this.csUnitValueMaxDesignTemperature.Size = new System.Drawing.Size(180, 28);
            this.csUnitValueMaxDesignTemperature.TabIndex = 24;
            this.csUnitValueMaxDesignTemperature.UnitType = Shared.CommonShared.UnitType.Temperature;
            this.csUnitValueMaxDesignTemperature.Leave += new System.EventHandler(this.csUnitValueMaxDesignTemperature_Leave);
            // 
            // csUnitValueMaxDesignPressure
            // 
            this.csUnitValueMaxDesignPressure.Location = new System.Drawing.Point(611, 131);
            this.csUnitValueMaxDesignPressure.Name = "csUnitValueMaxDesignPressure";
            this.csUnitValueMaxDesignPressure.Size = new System.Drawing.Size(180, 28);
            this.csUnitValueMaxDesignPressure.TabIndex = 22;
            this.csUnitValueMaxDesignPressure.UnitType = Shared.CommonShared.UnitType.Pressure;
            this.csUnitValueMaxDesignPressure.Leave += new System.EventHandler(this.csUnitValueMaxDesignPressure_Leave);
            // 
            // csUnitValueMinDesignTemperature
            // 
            this.csUnitValueMinDesignTemperature.Location = new System.Drawing.Point(611, 168);
            this.csUnitValueMinDesignTemperature.Name = "csUnitValueMinDesignTemperature";
            this.csUnitValueMinDesignTemperature.Size = new System.Drawing.Size(180, 28);
            this.csUnitValueMinDesignTemperature.TabIndex = 23;
            this.csUnitValueMinDesignTemperature.UnitType = Shared.CommonShared.UnitType.Temperature;
            this.csUnitValueMinDesignTemperature.Leave += new System.EventHandler(this.csUnitValueMinDesignTemperature_Leave);
            // 
            // csUnitValueMinDesignPressure
            // 
            this.csUnitValueMinDesignPressure.Location = new System.Drawing.Point(611, 96);
            this.csUnitValueMinDesignPressure.Name = "csUnitValueMinDesignPressure";
            this.csUnitValueMinDesignPressure.Size = new System.Drawing.Size(180, 28);
            this.csUnitValueMinDesignPressure.TabIndex = 21;
            this.csUnitValueMinDesignPressure.UnitType = Shared.CommonShared.UnitType.Pressure;
            this.csUnitValueMinDesignPressure.Leave += new System.EventHandler(this.csUnitValueMinDesignPressure_Leave);
            // 
            // txtCond3
            // 
            this.txtCond3.Location = new System.Drawing.Point(200, 135);
            this.txtCond3.MaxLength = 9;
            this.txtCond3.Name = "txtCond3";
            this.txtCond3.Size = new System.Drawing.Size(155, 20);
            this.txtCond3.TabIndex = 12;
            // 
            // txtCond5
            // 
            this.txtCond5.Location = new System.Drawing.Point(200, 207);
            this.txtCond5.MaxLength = 9;
            this.txtCond5.Name = "txtCond5";
            this.txtCond5.Size = new System.Drawing.Size(155, 20);
            this.txtCond5.TabIndex = 14;
            // 
            // txtCond4
            // 
            this.txtCond4.Location = new System.Drawing.Point(200, 172);
            this.txtCond4.MaxLength = 9;
            this.txtCond4.Name = "txtCond4";
            this.txtCond4.Size = new System.Drawing.Size(155, 20);
            this.txtCond4.TabIndex = 13;
            // 
            // txtCond2
            // 
            this.txtCond2.Location = new System.Drawing.Point(200, 100);
            this.txtCond2.MaxLength = 9;
            this.txtCond2.Name = "txtCond2";
            this.txtCond2.Size = new System.Drawing.Size(155, 20);
            this.txtCond2.TabIndex = 11;
            // 
            // txtCond1
            // 
            this.txtCond1.Location = new System.Drawing.Point(200, 67);
            this.txtCond1.MaxLength = 9;
            this.txtCond1.Name = "txtCond1";
            this.txtCond1.Size = new System.Drawing.Size(155, 20);
            this.txtCond1.TabIndex = 10;
            // 
            // radLabel10
            // 
            this.radLabel10.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel10.Location = new System.Drawing.Point(470, 207);
            this.radLabel10.MaximumSize = new System.Drawing.Size(132, 20);
            this.radLabel10.MinimumSize = new System.Drawing.Size(132, 20);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.radLabel10.RootElement.MinSize = new System.Drawing.Size(132, 20);
            this.radLabel10.Size = new System.Drawing.Size(132, 20);
            this.radLabel10.TabIndex = 28;
            this.radLabel10.Text = "Max Design Temperature";
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel9.Location = new System.Drawing.Point(470, 172);
            this.radLabel9.MaximumSize = new System.Drawing.Size(130, 20);
            this.radLabel9.MinimumSize = new System.Drawing.Size(130, 20);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.RootElement.MaxSize = new System.Drawing.Size(130, 20);
            this.radLabel9.RootElement.MinSize = new System.Drawing.Size(130, 20);
            this.radLabel9.Size = new System.Drawing.Size(130, 20);
            this.radLabel9.TabIndex = 27;
            this.radLabel9.Text = "Min Design Temperature";
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel12.Location = new System.Drawing.Point(87, 135);
            this.radLabel12.MaximumSize = new System.Drawing.Size(77, 20);
            this.radLabel12.MinimumSize = new System.Drawing.Size(77, 20);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.RootElement.MaxSize = new System.Drawing.Size(77, 20);
            this.radLabel12.RootElement.MinSize = new System.Drawing.Size(77, 20);
            this.radLabel12.Size = new System.Drawing.Size(77, 20);
            this.radLabel12.TabIndex = 35;
            this.radLabel12.Text = "Third Heading";
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel7.Location = new System.Drawing.Point(470, 100);
            this.radLabel7.MaximumSize = new System.Drawing.Size(108, 20);
            this.radLabel7.MinimumSize = new System.Drawing.Size(108, 20);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.RootElement.MaxSize = new System.Drawing.Size(108, 20);
            this.radLabel7.RootElement.MinSize = new System.Drawing.Size(108, 20);
            this.radLabel7.Size = new System.Drawing.Size(108, 20);
            this.radLabel7.TabIndex = 28;
            this.radLabel7.Text = "Min Design Pressure";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel8.Location = new System.Drawing.Point(470, 135);
            this.radLabel8.MaximumSize = new System.Drawing.Size(110, 20);
            this.radLabel8.MinimumSize = new System.Drawing.Size(110, 20);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.RootElement.MaxSize = new System.Drawing.Size(110, 20);
            this.radLabel8.RootElement.MinSize = new System.Drawing.Size(110, 20);
            this.radLabel8.Size = new System.Drawing.Size(110, 20);
            this.radLabel8.TabIndex = 29;
            this.radLabel8.Text = "Max Design Pressure";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel2.Location = new System.Drawing.Point(87, 207);
            this.radLabel2.MaximumSize = new System.Drawing.Size(74, 20);
            this.radLabel2.MinimumSize = new System.Drawing.Size(74, 20);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RootElement.MaxSize = new System.Drawing.Size(74, 20);
            this.radLabel2.RootElement.MinSize = new System.Drawing.Size(74, 20);
            this.radLabel2.Size = new System.Drawing.Size(74, 20);
            this.radLabel2.TabIndex = 25;
            this.radLabel2.Text = "Fifth Heading";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel3.Location = new System.Drawing.Point(87, 172);
            this.radLabel3.MaximumSize = new System.Drawing.Size(84, 20);
            this.radLabel3.MinimumSize = new System.Drawing.Size(84, 20);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.RootElement.MaxSize = new System.Drawing.Size(84, 20);
            this.radLabel3.RootElement.MinSize = new System.Drawing.Size(84, 20);
            this.radLabel3.Size = new System.Drawing.Size(84, 20);
            this.radLabel3.TabIndex = 23;
            this.radLabel3.Text = "Fourth Heading";
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel4.Location = new System.Drawing.Point(87, 100);
            this.radLabel4.MaximumSize = new System.Drawing.Size(88, 20);
            this.radLabel4.MinimumSize = new System.Drawing.Size(88, 20);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.RootElement.MaxSize = new System.Drawing.Size(88, 20);
            this.radLabel4.RootElement.MinSize = new System.Drawing.Size(88, 20);
            this.radLabel4.Size = new System.Drawing.Size(88, 20);
            this.radLabel4.TabIndex = 21;
            this.radLabel4.Text = "Second Heading";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radLabel5.Location = new System.Drawing.Point(87, 67);
            this.radLabel5.MaximumSize = new System.Drawing.Size(72, 20);
            this.radLabel5.MinimumSize = new System.Drawing.Size(72, 20);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.RootElement.MaxSize = new System.Drawing.Size(72, 20);
            this.radLabel5.RootElement.MinSize = new System.Drawing.Size(72, 20);
            this.radLabel5.Size = new System.Drawing.Size(72, 20);
            this.radLabel5.TabIndex = 19;
            this.radLabel5.Text = "First Heading";
            // 
            // radPageViewActuation
            // 
            this.radPageViewActuation.Controls.Add(this.radGroupBox6);
            this.radPageViewActuation.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radPageViewActuation.Location = new System.Drawing.Point(305, 4);
            this.radPageViewActuation.Name = "radPageViewActuation";
            this.radPageViewActuation.Size = new System.Drawing.Size(883, 412);
            this.radPageViewActuation.Text = "Valve and Actuation";
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox6.Controls.Add(this.radlblActuator);
            this.radGroupBox6.Controls.Add(this.radlblValve);
            this.radGroupBox6.Controls.Add(this.csddlActuator);
            this.radGroupBox6.Controls.Add(this.csddlValve);
            this.radGroupBox6.Controls.Add(this.radGroupBoxAct);
            this.radGroupBox6.Controls.Add(this.radGroupBoxValve);
            this.radGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox6.HeaderText = "Valve and Actuation";
            this.radGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Size = new System.Drawing.Size(883, 412);
            this.radGroupBox6.TabIndex = 0;
            this.radGroupBox6.Text = "Valve and Actuation";
            // 
            // radlblActuator
            // 
            this.radlblActuator.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radlblActuator.Location = new System.Drawing.Point(367, 38);
            this.radlblActuator.MaximumSize = new System.Drawing.Size(80, 20);
            this.radlblActuator.MinimumSize = new System.Drawing.Size(80, 20);
            this.radlblActuator.Name = "radlblActuator";
            this.radlblActuator.RootElement.MaxSize = new System.Drawing.Size(80, 20);
            this.radlblActuator.RootElement.MinSize = new System.Drawing.Size(80, 20);
            this.radlblActuator.Size = new System.Drawing.Size(80, 20);
            this.radlblActuator.TabIndex = 73;
            this.radlblActuator.Text = "Actuator";
            // 
            // radlblValve
            // 
            this.radlblValve.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radlblValve.Location = new System.Drawing.Point(17, 38);
            this.radlblValve.MaximumSize = new System.Drawing.Size(80, 20);
            this.radlblValve.MinimumSize = new System.Drawing.Size(80, 20);
            this.radlblValve.Name = "radlblValve";
            this.radlblValve.RootElement.MaxSize = new System.Drawing.Size(80, 20);
            this.radlblValve.RootElement.MinSize = new System.Drawing.Size(80, 20);
            this.radlblValve.Size = new System.Drawing.Size(80, 20);
            this.radlblValve.TabIndex = 71;
            this.radlblValve.Text = "Valve";
            // 
            // csddlActuator
            // 
            this.csddlActuator.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlActuator.Location = new System.Drawing.Point(493, 38);
            this.csddlActuator.Name = "csddlActuator";
            this.csddlActuator.Size = new System.Drawing.Size(174, 20);
            this.csddlActuator.TabIndex = 103;
            this.csddlActuator.Text = "csDropDown1";
            this.csddlActuator.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlActuator_SelectedIndexChanged);
            this.csddlActuator.SelectedValueChanged += new System.EventHandler(this.csddlActuator_SelectedValueChanged);
            // 
            // csddlValve
            // 
            this.csddlValve.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlValve.Location = new System.Drawing.Point(143, 38);
            this.csddlValve.Name = "csddlValve";
            this.csddlValve.Size = new System.Drawing.Size(174, 20);
            this.csddlValve.TabIndex = 93;
            this.csddlValve.Text = "csDropDown1";
            this.csddlValve.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlValve_SelectedIndexChanged);
            this.csddlValve.SelectedValueChanged += new System.EventHandler(this.csddlValve_SelectedValueChanged);
            // 
            // radGroupBoxAct
            // 
            this.radGroupBoxAct.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxAct.Controls.Add(this.radlblActMaterial);
            this.radGroupBoxAct.Controls.Add(this.lblFailDirection);
            this.radGroupBoxAct.Controls.Add(this.ddlFailPosition);
            this.radGroupBoxAct.Controls.Add(this.radtxtboxSpringSafetyFactor);
            this.radGroupBoxAct.Controls.Add(this.lblAvailableAirSupply);
            this.radGroupBoxAct.Controls.Add(this.radtxtboxActSafetyFactor);
            this.radGroupBoxAct.Controls.Add(this.csUnitValueAvailableAirSupply);
            this.radGroupBoxAct.Controls.Add(this.radlblSpringSafetyFac);
            this.radGroupBoxAct.Controls.Add(this.csddlActMaterial);
            this.radGroupBoxAct.Controls.Add(this.radlblActSafetyFac);
            this.radGroupBoxAct.HeaderText = "Actuation";
            this.radGroupBoxAct.Location = new System.Drawing.Point(362, 86);
            this.radGroupBoxAct.Name = "radGroupBoxAct";
            this.radGroupBoxAct.Size = new System.Drawing.Size(347, 295);
            this.radGroupBoxAct.TabIndex = 104;
            this.radGroupBoxAct.Text = "Actuation";
            // 
            // radlblActMaterial
            // 
            this.radlblActMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radlblActMaterial.Location = new System.Drawing.Point(5, 34);
            this.radlblActMaterial.MaximumSize = new System.Drawing.Size(98, 20);
            this.radlblActMaterial.MinimumSize = new System.Drawing.Size(88, 20);
            this.radlblActMaterial.Name = "radlblActMaterial";
            this.radlblActMaterial.RootElement.MaxSize = new System.Drawing.Size(98, 20);
            this.radlblActMaterial.RootElement.MinSize = new System.Drawing.Size(88, 20);
            this.radlblActMaterial.Size = new System.Drawing.Size(93, 20);
            this.radlblActMaterial.TabIndex = 32;
            this.radlblActMaterial.Text = "Actuator Material";
            // 
            // lblFailDirection
            // 
            this.lblFailDirection.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.lblFailDirection.Location = new System.Drawing.Point(5, 62);
            this.lblFailDirection.MaximumSize = new System.Drawing.Size(70, 20);
            this.lblFailDirection.MinimumSize = new System.Drawing.Size(66, 20);
            this.lblFailDirection.Name = "lblFailDirection";
            this.lblFailDirection.RootElement.MaxSize = new System.Drawing.Size(70, 20);
            this.lblFailDirection.RootElement.MinSize = new System.Drawing.Size(66, 20);
            this.lblFailDirection.Size = new System.Drawing.Size(70, 20);
            this.lblFailDirection.TabIndex = 21;
            this.lblFailDirection.Text = "Fail Direction";
            // 
            // ddlFailPosition
            // 
            this.ddlFailPosition.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFailPosition.Location = new System.Drawing.Point(131, 62);
            this.ddlFailPosition.Name = "ddlFailPosition";
            this.ddlFailPosition.Size = new System.Drawing.Size(181, 20);
            this.ddlFailPosition.TabIndex = 106;
            this.ddlFailPosition.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFailPosition_SelectedIndexChanged);
            // 
            // radtxtboxSpringSafetyFactor
            // 
            this.radtxtboxSpringSafetyFactor.Location = new System.Drawing.Point(131, 146);
            this.radtxtboxSpringSafetyFactor.MaxLength = 8;
            this.radtxtboxSpringSafetyFactor.Name = "radtxtboxSpringSafetyFactor";
            this.radtxtboxSpringSafetyFactor.Size = new System.Drawing.Size(181, 20);
            this.radtxtboxSpringSafetyFactor.TabIndex = 109;
            this.radtxtboxSpringSafetyFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radtxtboxSpringSafetyFactor.Visible = false;
            this.radtxtboxSpringSafetyFactor.TextChanged += new System.EventHandler(this.radtxtboxSpringSafetyFactor_TextChanged);
            this.radtxtboxSpringSafetyFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radtxtboxActSafetyFactor_KeyPress);
            // 
            // lblAvailableAirSupply
            // 
            this.lblAvailableAirSupply.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.lblAvailableAirSupply.Location = new System.Drawing.Point(5, 90);
            this.lblAvailableAirSupply.MaximumSize = new System.Drawing.Size(105, 20);
            this.lblAvailableAirSupply.MinimumSize = new System.Drawing.Size(105, 20);
            this.lblAvailableAirSupply.Name = "lblAvailableAirSupply";
            this.lblAvailableAirSupply.RootElement.MaxSize = new System.Drawing.Size(105, 20);
            this.lblAvailableAirSupply.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.lblAvailableAirSupply.Size = new System.Drawing.Size(105, 20);
            this.lblAvailableAirSupply.TabIndex = 23;
            this.lblAvailableAirSupply.Text = "Available Air Supply";
            // 
            // radtxtboxActSafetyFactor
            // 
            this.radtxtboxActSafetyFactor.Location = new System.Drawing.Point(131, 118);
            this.radtxtboxActSafetyFactor.MaxLength = 8;
            this.radtxtboxActSafetyFactor.Name = "radtxtboxActSafetyFactor";
            this.radtxtboxActSafetyFactor.Size = new System.Drawing.Size(181, 20);
            this.radtxtboxActSafetyFactor.TabIndex = 108;
            this.radtxtboxActSafetyFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radtxtboxActSafetyFactor.TextChanged += new System.EventHandler(this.radtxtboxActSafetyFactor_TextChanged);
            this.radtxtboxActSafetyFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radtxtboxActSafetyFactor_KeyPress);
            // 
            // csUnitValueAvailableAirSupply
            // 
            this.csUnitValueAvailableAirSupply.Location = new System.Drawing.Point(128, 86);
            this.csUnitValueAvailableAirSupply.Name = "csUnitValueAvailableAirSupply";
            this.csUnitValueAvailableAirSupply.Size = new System.Drawing.Size(193, 28);
            this.csUnitValueAvailableAirSupply.TabIndex = 107;
            this.csUnitValueAvailableAirSupply.UnitType = Shared.CommonShared.UnitType.Pressure;
            // 
            // radlblSpringSafetyFac
            // 
            this.radlblSpringSafetyFac.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.radlblSpringSafetyFac.Location = new System.Drawing.Point(5, 146);
            this.radlblSpringSafetyFac.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblSpringSafetyFac.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblSpringSafetyFac.Name = "radlblSpringSafetyFac";
        }
    }
}
