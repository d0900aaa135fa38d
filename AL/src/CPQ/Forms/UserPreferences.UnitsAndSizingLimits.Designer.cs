
namespace AL.CPQ.Forms
{
    partial class UserPreferences
    { 
        private void InitializeComponentPart2()
        {

            this.ddlUnitSystem.Name = "ddlUnitSystem";
            this.ddlUnitSystem.RootElement.Click += new System.EventHandler(this.TextBoxComponent_TextChanged);
            this.ddlUnitSystem.Size = new System.Drawing.Size(157, 20);
            this.ddlUnitSystem.TabIndex = 10;
            this.ddlUnitSystem.Text = "System International ";
            this.ddlUnitSystem.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlUnitSystem_SelectedIndexChanged);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.lblGasFlowRate);
            this.radGroupBox3.Controls.Add(this.lblLiquidFLowRate);
            this.radGroupBox3.Controls.Add(this.ddlGasFlowRate);
            this.radGroupBox3.Controls.Add(this.ddlLiquidFLowRate);
            this.radGroupBox3.HeaderText = "";
            this.radGroupBox3.Location = new System.Drawing.Point(6, 56);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(791, 63);
            this.radGroupBox3.TabIndex = 11;
            // 
            // lblGasFlowRate
            // 
            this.lblGasFlowRate.AutoScroll = true;
            this.lblGasFlowRate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGasFlowRate.Location = new System.Drawing.Point(151, 21);
            this.lblGasFlowRate.MaximumSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.MinimumSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.Name = "lblGasFlowRate";
            this.lblGasFlowRate.RootElement.MaxSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.RootElement.MinSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.Size = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.TabIndex = 51;
            this.lblGasFlowRate.Text = "Gas Flow Rate";
            // 
            // lblLiquidFLowRate
            // 
            this.lblLiquidFLowRate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLiquidFLowRate.Location = new System.Drawing.Point(475, 21);
            this.lblLiquidFLowRate.MaximumSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.MinimumSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.Name = "lblLiquidFLowRate";
            this.lblLiquidFLowRate.RootElement.MaxSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.RootElement.MinSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.Size = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.TabIndex = 26;
            this.lblLiquidFLowRate.Text = "Liquid Flow Rate";
            // 
            // ddlGasFlowRate
            // 
            this.ddlGasFlowRate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlGasFlowRate.Location = new System.Drawing.Point(273, 21);
            this.ddlGasFlowRate.Name = "ddlGasFlowRate";
            this.ddlGasFlowRate.Size = new System.Drawing.Size(157, 20);
            this.ddlGasFlowRate.TabIndex = 1;
            this.ddlGasFlowRate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlGasFlowRate_SelectedIndexChanged);
            // 
            // ddlLiquidFLowRate
            // 
            this.ddlLiquidFLowRate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlLiquidFLowRate.Location = new System.Drawing.Point(609, 21);
            this.ddlLiquidFLowRate.Name = "ddlLiquidFLowRate";
            this.ddlLiquidFLowRate.Size = new System.Drawing.Size(157, 20);
            this.ddlLiquidFLowRate.TabIndex = 2;
            this.ddlLiquidFLowRate.PopupOpened += new System.EventHandler(this.ddlLiquidFLowRate_PopupOpened);
            this.ddlLiquidFLowRate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidFLowRate_SelectedIndexChanged);
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.lblKPa);
            this.radGroupBox5.Controls.Add(this.ddlDensity);
            this.radGroupBox5.Controls.Add(this.lbldensity);
            this.radGroupBox5.Controls.Add(this.lblKineticEnergy);
            this.radGroupBox5.Controls.Add(this.ddlPressure);
            this.radGroupBox5.Controls.Add(this.lblPressure);
            this.radGroupBox5.Controls.Add(this.ddlVelocity);
            this.radGroupBox5.Controls.Add(this.lblVelocity);
            this.radGroupBox5.Controls.Add(this.lblViscosity);
            this.radGroupBox5.Controls.Add(this.ddlTemperature);
            this.radGroupBox5.Controls.Add(this.ddlViscocity);
            this.radGroupBox5.Controls.Add(this.lblTemperature);
            this.radGroupBox5.HeaderText = "";
            this.radGroupBox5.Location = new System.Drawing.Point(6, 125);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(791, 128);
            this.radGroupBox5.TabIndex = 12;
            // 
            // lblKPa
            // 
            this.lblKPa.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKPa.Location = new System.Drawing.Point(273, 79);
            this.lblKPa.MaximumSize = new System.Drawing.Size(52, 20);
            this.lblKPa.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblKPa.Name = "lblKPa";
            this.lblKPa.RootElement.MaxSize = new System.Drawing.Size(52, 20);
            this.lblKPa.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblKPa.Size = new System.Drawing.Size(40, 20);
            this.lblKPa.TabIndex = 110;
            this.lblKPa.Text = "KPa";
            this.lblKPa.Visible = false;
            // 
            // ddlDensity
            // 
            this.ddlDensity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDensity.Location = new System.Drawing.Point(609, 79);
            this.ddlDensity.Name = "ddlDensity";
            this.ddlDensity.Size = new System.Drawing.Size(157, 20);
            this.ddlDensity.TabIndex = 5;
            // 
            // lbldensity
            // 
            this.lbldensity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbldensity.Location = new System.Drawing.Point(475, 79);
            this.lbldensity.MaximumSize = new System.Drawing.Size(70, 20);
            this.lbldensity.MinimumSize = new System.Drawing.Size(70, 20);
            this.lbldensity.Name = "lbldensity";
            this.lbldensity.RootElement.MaxSize = new System.Drawing.Size(70, 20);
            this.lbldensity.RootElement.MinSize = new System.Drawing.Size(70, 20);
            this.lbldensity.Size = new System.Drawing.Size(70, 20);
            this.lbldensity.TabIndex = 50;
            this.lbldensity.Text = "Density";
            // 
            // lblKineticEnergy
            // 
            this.lblKineticEnergy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKineticEnergy.Location = new System.Drawing.Point(151, 79);
            this.lblKineticEnergy.MaximumSize = new System.Drawing.Size(120, 20);
            this.lblKineticEnergy.MinimumSize = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.Name = "lblKineticEnergy";
            this.lblKineticEnergy.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.lblKineticEnergy.RootElement.MinSize = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.Size = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.TabIndex = 49;
            this.lblKineticEnergy.Text = "Kinetic Energy";
            this.lblKineticEnergy.Visible = false;
            // 
            // ddlPressure
            // 
            this.ddlPressure.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPressure.Location = new System.Drawing.Point(273, 23);
            this.ddlPressure.Name = "ddlPressure";
            this.ddlPressure.RootElement.StretchVertically = true;
            this.ddlPressure.Size = new System.Drawing.Size(157, 20);
            this.ddlPressure.TabIndex = 1;
            this.ddlPressure.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressure_SelectedIndexChanged);
            // 
            // lblPressure
            // 
            this.lblPressure.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPressure.Location = new System.Drawing.Point(151, 23);
            this.lblPressure.MaximumSize = new System.Drawing.Size(48, 20);
            this.lblPressure.MinimumSize = new System.Drawing.Size(48, 20);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.RootElement.MaxSize = new System.Drawing.Size(48, 20);
            this.lblPressure.RootElement.MinSize = new System.Drawing.Size(48, 20);
            this.lblPressure.Size = new System.Drawing.Size(48, 20);
            this.lblPressure.TabIndex = 47;
            this.lblPressure.Text = "Pressure";
            // 
            // ddlVelocity
            // 
            this.ddlVelocity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlVelocity.Location = new System.Drawing.Point(609, 51);
            this.ddlVelocity.Name = "ddlVelocity";
            this.ddlVelocity.Size = new System.Drawing.Size(157, 20);
            this.ddlVelocity.TabIndex = 4;
            this.ddlVelocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlVelocity_SelectedIndexChanged);
            // 
            // lblVelocity
            // 
            this.lblVelocity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblVelocity.Location = new System.Drawing.Point(475, 49);
            this.lblVelocity.MaximumSize = new System.Drawing.Size(100, 20);
            this.lblVelocity.MinimumSize = new System.Drawing.Size(46, 20);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.RootElement.MaxSize = new System.Drawing.Size(100, 20);
            this.lblVelocity.RootElement.MinSize = new System.Drawing.Size(46, 20);
            this.lblVelocity.Size = new System.Drawing.Size(79, 20);
            this.lblVelocity.TabIndex = 45;
            this.lblVelocity.Text = "Liquid Velocity";
            // 
            // lblViscosity
            // 
            this.lblViscosity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblViscosity.Location = new System.Drawing.Point(475, 21);
            this.lblViscosity.MaximumSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.MinimumSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.Name = "lblViscosity";
            this.lblViscosity.RootElement.MaxSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.RootElement.MinSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.Size = new System.Drawing.Size(50, 20);
            this.lblViscosity.TabIndex = 43;
            this.lblViscosity.Text = "Viscosity";
            // 
            // ddlTemperature
            // 
            this.ddlTemperature.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlTemperature.Location = new System.Drawing.Point(273, 51);
            this.ddlTemperature.Name = "ddlTemperature";
            this.ddlTemperature.Size = new System.Drawing.Size(157, 20);
            this.ddlTemperature.TabIndex = 2;
            this.ddlTemperature.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
            // 
            // ddlViscocity
            // 
            this.ddlViscocity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlViscocity.Location = new System.Drawing.Point(609, 23);
            this.ddlViscocity.Name = "ddlViscocity";
            this.ddlViscocity.Size = new System.Drawing.Size(157, 20);
            this.ddlViscocity.TabIndex = 3;
            this.ddlViscocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlViscocity_SelectedIndexChanged);
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTemperature.Location = new System.Drawing.Point(151, 51);
            this.lblTemperature.MaximumSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.MinimumSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.RootElement.MaxSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.RootElement.MinSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.Size = new System.Drawing.Size(70, 20);
            this.lblTemperature.TabIndex = 41;
            this.lblTemperature.Text = "Temperature";
            // 
            // radPageGlobalSizingParam
            // 
            this.radPageGlobalSizingParam.Controls.Add(this.radGroupBox7);
            this.radPageGlobalSizingParam.Location = new System.Drawing.Point(305, 4);
            this.radPageGlobalSizingParam.Name = "radPageGlobalSizingParam";
            this.radPageGlobalSizingParam.Size = new System.Drawing.Size(843, 402);
            this.radPageGlobalSizingParam.Text = "Global Sizing Parameters";
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox7.Controls.Add(this.ddlCavitatingVelocityUOM);
            this.radGroupBox7.Controls.Add(this.label1);
            this.radGroupBox7.Controls.Add(this.lblGasVelocity);
            this.radGroupBox7.Controls.Add(this.lblLiquidVelocity);
            this.radGroupBox7.Controls.Add(this.ddlFlashingVelocityUOM);
            this.radGroupBox7.Controls.Add(this.lblMach);
            this.radGroupBox7.Controls.Add(this.lblKineticEnergyforcriticalflowsUOM);
            this.radGroupBox7.Controls.Add(this.lblKineticEnergyforsubcriticalflowsUOM);
            this.radGroupBox7.Controls.Add(this.lblAdditionalAttenuationUOM);
            this.radGroupBox7.Controls.Add(this.lblMaximumAllowableNoiseUOM);
            this.radGroupBox7.Controls.Add(this.lblMaximumAllowableNoise);
            this.radGroupBox7.Controls.Add(this.txtAdditionalAttenuation);
            this.radGroupBox7.Controls.Add(this.lblAdditionalAttenuation);
            this.radGroupBox7.Controls.Add(this.ddlLiquidVelocityUOM);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforcriticalflowsTolerance);
            this.radGroupBox7.Controls.Add(this.lblKineticEnergyforsubcriticalflows);
            this.radGroupBox7.Controls.Add(this.lblKineticEnergyforcriticalflows);
            this.radGroupBox7.Controls.Add(this.lblMaxVelocityflashingfluids);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforsubcriticalflowsLimit);
            this.radGroupBox7.Controls.Add(this.txtFlashingVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforsubcriticalflowsTolerance);
            this.radGroupBox7.Controls.Add(this.txtFlashingVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforcriticalflowsLimit);
            this.radGroupBox7.Controls.Add(this.lblVelocityToleranceflashingfluids);
            this.radGroupBox7.Controls.Add(this.lblFlashingVelocity);
            this.radGroupBox7.Controls.Add(this.txtLiquidVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.txtGasVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.radchkboxReducedTrimSize);
            this.radGroupBox7.Controls.Add(this.radGroupBoxopenlinear);
            this.radGroupBox7.Controls.Add(this.txtGasVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtLiquidVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtCavitatingVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtCavitatingVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.txtMaximumAllowableNoise);
            this.radGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox7.HeaderText = "Global Sizing Parameters";
            this.radGroupBox7.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Size = new System.Drawing.Size(843, 402);
            this.radGroupBox7.TabIndex = 0;
            this.radGroupBox7.Text = "Global Sizing Parameters";
            // 
            // ddlCavitatingVelocityUOM
            // 
            this.ddlCavitatingVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCavitatingVelocityUOM.Location = new System.Drawing.Point(483, 179);
            this.ddlCavitatingVelocityUOM.Name = "ddlCavitatingVelocityUOM";
            this.ddlCavitatingVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlCavitatingVelocityUOM.TabIndex = 109;
            this.ddlCavitatingVelocityUOM.Text = "m/sec";
            this.ddlCavitatingVelocityUOM.Visible = false;
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);
            this.ddlCavitatingVelocityUOM.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanging);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 179);
            this.label1.MaximumSize = new System.Drawing.Size(0, 20);
            this.label1.MinimumSize = new System.Drawing.Size(0, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 108;
            this.label1.Text = "Cavitating Velocity";
            this.label1.Visible = false;
            // 
            // lblGasVelocity
            // 
            this.lblGasVelocity.AutoSize = true;
            this.lblGasVelocity.Location = new System.Drawing.Point(21, 149);
            this.lblGasVelocity.MaximumSize = new System.Drawing.Size(0, 20);
            this.lblGasVelocity.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblGasVelocity.Name = "lblGasVelocity";
            this.lblGasVelocity.Size = new System.Drawing.Size(68, 20);
            this.lblGasVelocity.TabIndex = 107;
            this.lblGasVelocity.Text = "Gas Velocity";
            // 
            // lblLiquidVelocity
            // 
            this.lblLiquidVelocity.AutoSize = true;
            this.lblLiquidVelocity.Location = new System.Drawing.Point(21, 87);
            this.lblLiquidVelocity.MaximumSize = new System.Drawing.Size(0, 20);
            this.lblLiquidVelocity.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblLiquidVelocity.Name = "lblLiquidVelocity";
            this.lblLiquidVelocity.Size = new System.Drawing.Size(81, 20);
            this.lblLiquidVelocity.TabIndex = 106;
            this.lblLiquidVelocity.Text = "Liquid Velocity";
            // 
            // ddlFlashingVelocityUOM
            // 
            this.ddlFlashingVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFlashingVelocityUOM.Enabled = false;
            this.ddlFlashingVelocityUOM.Location = new System.Drawing.Point(483, 118);
            this.ddlFlashingVelocityUOM.Name = "ddlFlashingVelocityUOM";
            this.ddlFlashingVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlFlashingVelocityUOM.TabIndex = 13;
            this.ddlFlashingVelocityUOM.Text = "m/sec";
            this.ddlFlashingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFlashingVelocityUOM_SelectedIndexChanged);
            this.ddlFlashingVelocityUOM.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddlFlashingVelocityUOM_SelectedIndexChanging);
            // 
            // lblMach
            // 
            this.lblMach.AutoSize = true;
            this.lblMach.Location = new System.Drawing.Point(483, 150);
            this.lblMach.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMach.Name = "lblMach";
            this.lblMach.Size = new System.Drawing.Size(35, 20);
            this.lblMach.TabIndex = 105;
            this.lblMach.Text = "Mach";
            // 
            // lblKineticEnergyforcriticalflowsUOM
            // 
            this.lblKineticEnergyforcriticalflowsUOM.AutoSize = true;
            this.lblKineticEnergyforcriticalflowsUOM.Location = new System.Drawing.Point(483, 306);
            this.lblKineticEnergyforcriticalflowsUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforcriticalflowsUOM.Name = "lblKineticEnergyforcriticalflowsUOM";
            this.lblKineticEnergyforcriticalflowsUOM.Size = new System.Drawing.Size(25, 20);
            this.lblKineticEnergyforcriticalflowsUOM.TabIndex = 102;
            this.lblKineticEnergyforcriticalflowsUOM.Text = "kPa";
            this.lblKineticEnergyforcriticalflowsUOM.Visible = false;
            // 
            // lblKineticEnergyforsubcriticalflowsUOM
            // 
            this.lblKineticEnergyforsubcriticalflowsUOM.AutoSize = true;
            this.lblKineticEnergyforsubcriticalflowsUOM.Location = new System.Drawing.Point(483, 275);
            this.lblKineticEnergyforsubcriticalflowsUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforsubcriticalflowsUOM.Name = "lblKineticEnergyforsubcriticalflowsUOM";
            this.lblKineticEnergyforsubcriticalflowsUOM.Size = new System.Drawing.Size(25, 20);
            this.lblKineticEnergyforsubcriticalflowsUOM.TabIndex = 101;
            this.lblKineticEnergyforsubcriticalflowsUOM.Text = "kPa";
            this.lblKineticEnergyforsubcriticalflowsUOM.Visible = false;
            // 
            // lblAdditionalAttenuationUOM
            // 
            this.lblAdditionalAttenuationUOM.AutoSize = true;
            this.lblAdditionalAttenuationUOM.Location = new System.Drawing.Point(888, 120);
            this.lblAdditionalAttenuationUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblAdditionalAttenuationUOM.Name = "lblAdditionalAttenuationUOM";
            this.lblAdditionalAttenuationUOM.Size = new System.Drawing.Size(27, 20);
            this.lblAdditionalAttenuationUOM.TabIndex = 100;
            this.lblAdditionalAttenuationUOM.Text = "dBA";
            this.lblAdditionalAttenuationUOM.Visible = false;
            // 
            // lblMaximumAllowableNoiseUOM
            // 
            this.lblMaximumAllowableNoiseUOM.AutoSize = true;
            this.lblMaximumAllowableNoiseUOM.Location = new System.Drawing.Point(888, 88);
            this.lblMaximumAllowableNoiseUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMaximumAllowableNoiseUOM.Name = "lblMaximumAllowableNoiseUOM";
            this.lblMaximumAllowableNoiseUOM.Size = new System.Drawing.Size(27, 20);
            this.lblMaximumAllowableNoiseUOM.TabIndex = 99;
            this.lblMaximumAllowableNoiseUOM.Text = "dBA";
            // 
            // lblMaximumAllowableNoise
            // 
            this.lblMaximumAllowableNoise.AutoSize = true;
            this.lblMaximumAllowableNoise.Location = new System.Drawing.Point(613, 87);
            this.lblMaximumAllowableNoise.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMaximumAllowableNoise.Name = "lblMaximumAllowableNoise";
            this.lblMaximumAllowableNoise.Size = new System.Drawing.Size(114, 20);
            this.lblMaximumAllowableNoise.TabIndex = 98;
            this.lblMaximumAllowableNoise.Text = "Max Allowable Noise";
            // 
            // txtAdditionalAttenuation
            // 
            this.txtAdditionalAttenuation.Location = new System.Drawing.Point(772, 118);
            this.txtAdditionalAttenuation.MaxLength = 10;
            this.txtAdditionalAttenuation.Name = "txtAdditionalAttenuation";
            this.txtAdditionalAttenuation.Size = new System.Drawing.Size(110, 20);
            this.txtAdditionalAttenuation.TabIndex = 18;
            this.txtAdditionalAttenuation.Text = "0";
            this.txtAdditionalAttenuation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdditionalAttenuation.Visible = false;
            this.txtAdditionalAttenuation.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtAdditionalAttenuation.TextChanged += new System.EventHandler(this.txtAdditionalAttenuation_TextChanged);
            this.txtAdditionalAttenuation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress);
            // 
            // lblAdditionalAttenuation
            // 
            this.lblAdditionalAttenuation.AutoSize = true;
            this.lblAdditionalAttenuation.Location = new System.Drawing.Point(613, 118);
            this.lblAdditionalAttenuation.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblAdditionalAttenuation.Name = "lblAdditionalAttenuation";
            this.lblAdditionalAttenuation.Size = new System.Drawing.Size(126, 20);
            this.lblAdditionalAttenuation.TabIndex = 95;
            this.lblAdditionalAttenuation.Text = "Additional Attenuation";
            this.lblAdditionalAttenuation.Visible = false;
            // 
            // ddlLiquidVelocityUOM
            // 
            this.ddlLiquidVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlLiquidVelocityUOM.Location = new System.Drawing.Point(483, 87);
            this.ddlLiquidVelocityUOM.Name = "ddlLiquidVelocityUOM";
            this.ddlLiquidVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlLiquidVelocityUOM.TabIndex = 11;
            this.ddlLiquidVelocityUOM.Text = "m/sec";
            this.ddlLiquidVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidVelocityUOM_SelectedIndexChanged);
            this.ddlLiquidVelocityUOM.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddlLiquidVelocityUOM_SelectedIndexChanging);
            // 
            // txtKineticEnergyforcriticalflowsTolerance
            // 
            this.txtKineticEnergyforcriticalflowsTolerance.Location = new System.Drawing.Point(356, 304);
            this.txtKineticEnergyforcriticalflowsTolerance.MaxLength = 10;
            this.txtKineticEnergyforcriticalflowsTolerance.Name = "txtKineticEnergyforcriticalflowsTolerance";
            this.txtKineticEnergyforcriticalflowsTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforcriticalflowsTolerance.TabIndex = 76;
            this.txtKineticEnergyforcriticalflowsTolerance.TabStop = false;
            this.txtKineticEnergyforcriticalflowsTolerance.Text = "303";
            this.txtKineticEnergyforcriticalflowsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforcriticalflowsTolerance.Visible = false;
            // 
            // lblKineticEnergyforsubcriticalflows
            // 
            this.lblKineticEnergyforsubcriticalflows.AutoSize = true;
            this.lblKineticEnergyforsubcriticalflows.Location = new System.Drawing.Point(21, 273);
            this.lblKineticEnergyforsubcriticalflows.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforsubcriticalflows.Name = "lblKineticEnergyforsubcriticalflows";
            this.lblKineticEnergyforsubcriticalflows.Size = new System.Drawing.Size(183, 20);
            this.lblKineticEnergyforsubcriticalflows.TabIndex = 79;
            this.lblKineticEnergyforsubcriticalflows.Text = "Kinetic Energy for subcritical flows";
            this.lblKineticEnergyforsubcriticalflows.Visible = false;
            // 
            // lblKineticEnergyforcriticalflows
            // 
            this.lblKineticEnergyforcriticalflows.AutoSize = true;
            this.lblKineticEnergyforcriticalflows.Location = new System.Drawing.Point(21, 304);
            this.lblKineticEnergyforcriticalflows.MaximumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforcriticalflows.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforcriticalflows.Name = "lblKineticEnergyforcriticalflows";
            this.lblKineticEnergyforcriticalflows.Size = new System.Drawing.Size(164, 20);
            this.lblKineticEnergyforcriticalflows.TabIndex = 77;
            this.lblKineticEnergyforcriticalflows.Text = "Kinetic Energy for critical flows";
            this.lblKineticEnergyforcriticalflows.Visible = false;
            // 
            // lblMaxVelocityflashingfluids
            // 
            this.lblMaxVelocityflashingfluids.AutoSize = true;
            this.lblMaxVelocityflashingfluids.Location = new System.Drawing.Point(264, 55);
            this.lblMaxVelocityflashingfluids.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMaxVelocityflashingfluids.Name = "lblMaxVelocityflashingfluids";
            this.lblMaxVelocityflashingfluids.Size = new System.Drawing.Size(31, 20);
            this.lblMaxVelocityflashingfluids.TabIndex = 76;
            this.lblMaxVelocityflashingfluids.Text = "Limit";
            // 
            // txtKineticEnergyforsubcriticalflowsLimit
            // 
            this.txtKineticEnergyforsubcriticalflowsLimit.Location = new System.Drawing.Point(223, 273);
            this.txtKineticEnergyforsubcriticalflowsLimit.MaxLength = 10;
            this.txtKineticEnergyforsubcriticalflowsLimit.Name = "txtKineticEnergyforsubcriticalflowsLimit";
            this.txtKineticEnergyforsubcriticalflowsLimit.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforsubcriticalflowsLimit.TabIndex = 15;
            this.txtKineticEnergyforsubcriticalflowsLimit.Text = "480";
            this.txtKineticEnergyforsubcriticalflowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforsubcriticalflowsLimit.Visible = false;
            this.txtKineticEnergyforsubcriticalflowsLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtKineticEnergyforsubcriticalflowsLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtKineticEnergyforsubcriticalflowsLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress);
            // 
            // txtFlashingVelocityTolerance
            // 
            this.txtFlashingVelocityTolerance.Location = new System.Drawing.Point(356, 118);
            this.txtFlashingVelocityTolerance.MaxLength = 10;
            this.txtFlashingVelocityTolerance.Name = "txtFlashingVelocityTolerance";
            this.txtFlashingVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtFlashingVelocityTolerance.TabIndex = 51;
            this.txtFlashingVelocityTolerance.TabStop = false;
            this.txtFlashingVelocityTolerance.Text = "110";
            this.txtFlashingVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKineticEnergyforsubcriticalflowsTolerance
            // 
            this.txtKineticEnergyforsubcriticalflowsTolerance.Location = new System.Drawing.Point(356, 273);
            this.txtKineticEnergyforsubcriticalflowsTolerance.MaxLength = 10;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Name = "txtKineticEnergyforsubcriticalflowsTolerance";
            this.txtKineticEnergyforsubcriticalflowsTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforsubcriticalflowsTolerance.TabIndex = 52;
            this.txtKineticEnergyforsubcriticalflowsTolerance.TabStop = false;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Text = "528";
            this.txtKineticEnergyforsubcriticalflowsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Visible = false;
            // 
            // txtFlashingVelocityLimit
            // 
            this.txtFlashingVelocityLimit.Location = new System.Drawing.Point(223, 118);
            this.txtFlashingVelocityLimit.MaxLength = 10;
            this.txtFlashingVelocityLimit.Name = "txtFlashingVelocityLimit";
            this.txtFlashingVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtFlashingVelocityLimit.TabIndex = 12;
            this.txtFlashingVelocityLimit.Text = "100";
            this.txtFlashingVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFlashingVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtFlashingVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtFlashingVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumLiquidVelocity_KeyPress);
            // 
            // txtKineticEnergyforcriticalflowsLimit
            // 
            this.txtKineticEnergyforcriticalflowsLimit.Location = new System.Drawing.Point(223, 304);
            this.txtKineticEnergyforcriticalflowsLimit.MaxLength = 10;
            this.txtKineticEnergyforcriticalflowsLimit.Name = "txtKineticEnergyforcriticalflowsLimit";
            this.txtKineticEnergyforcriticalflowsLimit.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforcriticalflowsLimit.TabIndex = 16;
            this.txtKineticEnergyforcriticalflowsLimit.Text = "275 ";
            this.txtKineticEnergyforcriticalflowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforcriticalflowsLimit.Visible = false;
            this.txtKineticEnergyforcriticalflowsLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtKineticEnergyforcriticalflowsLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtKineticEnergyforcriticalflowsLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress);
            // 
            // lblVelocityToleranceflashingfluids
            // 
            this.lblVelocityToleranceflashingfluids.AutoSize = true;
            this.lblVelocityToleranceflashingfluids.Location = new System.Drawing.Point(387, 55);
            this.lblVelocityToleranceflashingfluids.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblVelocityToleranceflashingfluids.Name = "lblVelocityToleranceflashingfluids";
            this.lblVelocityToleranceflashingfluids.Size = new System.Drawing.Size(59, 20);
            this.lblVelocityToleranceflashingfluids.TabIndex = 73;
            this.lblVelocityToleranceflashingfluids.Text = "Tolerance ";
            // 
            // lblFlashingVelocity
            // 
            this.lblFlashingVelocity.AutoSize = true;
            this.lblFlashingVelocity.Location = new System.Drawing.Point(21, 118);
            this.lblFlashingVelocity.MaximumSize = new System.Drawing.Size(0, 20);
            this.lblFlashingVelocity.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblFlashingVelocity.Name = "lblFlashingVelocity";
            this.lblFlashingVelocity.Size = new System.Drawing.Size(93, 20);
            this.lblFlashingVelocity.TabIndex = 72;
            this.lblFlashingVelocity.Text = "Flashing Velocity";
            // 
            // txtLiquidVelocityTolerance
            // 
            this.txtLiquidVelocityTolerance.Location = new System.Drawing.Point(356, 87);
            this.txtLiquidVelocityTolerance.MaxLength = 10;
            this.txtLiquidVelocityTolerance.Name = "txtLiquidVelocityTolerance";
            this.txtLiquidVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtLiquidVelocityTolerance.TabIndex = 50;
            this.txtLiquidVelocityTolerance.TabStop = false;
            this.txtLiquidVelocityTolerance.Text = "6.6 ";
            this.txtLiquidVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGasVelocityTolerance
            // 
            this.txtGasVelocityTolerance.AcceptsTab = true;
            this.txtGasVelocityTolerance.Location = new System.Drawing.Point(356, 149);
            this.txtGasVelocityTolerance.MaxLength = 10;
            this.txtGasVelocityTolerance.Name = "txtGasVelocityTolerance";
            this.txtGasVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtGasVelocityTolerance.TabIndex = 64;
            this.txtGasVelocityTolerance.TabStop = false;
            this.txtGasVelocityTolerance.Text = "0.33";
            this.txtGasVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGasVelocityTolerance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxComponent_KeyPress);
            // 
            // radchkboxReducedTrimSize
            // 
            this.radchkboxReducedTrimSize.Location = new System.Drawing.Point(24, 344);
            this.radchkboxReducedTrimSize.MaximumSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.MinimumSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.Name = "radchkboxReducedTrimSize";
            this.radchkboxReducedTrimSize.RootElement.MaxSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.RootElement.MinSize = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.Size = new System.Drawing.Size(270, 20);
            this.radchkboxReducedTrimSize.TabIndex = 23;
            this.radchkboxReducedTrimSize.Text = "Size to Reduced Trim";
            this.radchkboxReducedTrimSize.Visible = false;
            // 
            // radGroupBoxopenlinear
            // 
            this.radGroupBoxopenlinear.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxopenlinear.Controls.Add(this.rdbt80);
            this.radGroupBoxopenlinear.Controls.Add(this.rdbt90);
            this.radGroupBoxopenlinear.Controls.Add(this.rdbt100);
            this.radGroupBoxopenlinear.HeaderText = "% Open ";
            this.radGroupBoxopenlinear.Location = new System.Drawing.Point(24, 214);
            this.radGroupBoxopenlinear.Name = "radGroupBoxopenlinear";
            this.radGroupBoxopenlinear.Size = new System.Drawing.Size(215, 53);
            this.radGroupBoxopenlinear.TabIndex = 19;
            this.radGroupBoxopenlinear.TabStop = false;
            this.radGroupBoxopenlinear.Text = "% Open ";
            // 
            // rdbt80
            // 
            this.rdbt80.Location = new System.Drawing.Point(13, 21);
            this.rdbt80.Name = "rdbt80";
            this.rdbt80.Size = new System.Drawing.Size(42, 18);
            this.rdbt80.TabIndex = 20;
            this.rdbt80.TabStop = true;
            this.rdbt80.Text = "80%";
            // 
            // rdbt90
            // 
            this.rdbt90.Location = new System.Drawing.Point(80, 21);
            this.rdbt90.Name = "rdbt90";
            this.rdbt90.Size = new System.Drawing.Size(42, 18);
            this.rdbt90.TabIndex = 21;
            this.rdbt90.TabStop = true;
            this.rdbt90.Text = "90%";
            // 
            // rdbt100
            // 
            this.rdbt100.Location = new System.Drawing.Point(146, 21);
            this.rdbt100.Name = "rdbt100";
            this.rdbt100.Size = new System.Drawing.Size(48, 18);
            this.rdbt100.TabIndex = 22;
            this.rdbt100.TabStop = true;
            this.rdbt100.Text = "100%";
            // 
            // txtGasVelocityLimit
            // 
            this.txtGasVelocityLimit.Location = new System.Drawing.Point(223, 149);
            this.txtGasVelocityLimit.MaxLength = 10;
            this.txtGasVelocityLimit.Name = "txtGasVelocityLimit";
            this.txtGasVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtGasVelocityLimit.TabIndex = 14;
            this.txtGasVelocityLimit.Text = "0.3";
            this.txtGasVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGasVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtGasVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtGasVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxComponent_KeyPress);
            // 
            // txtLiquidVelocityLimit
            // 
            this.txtLiquidVelocityLimit.Location = new System.Drawing.Point(223, 87);
            this.txtLiquidVelocityLimit.MaxLength = 10;
            this.txtLiquidVelocityLimit.Name = "txtLiquidVelocityLimit";
            this.txtLiquidVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtLiquidVelocityLimit.TabIndex = 10;
            this.txtLiquidVelocityLimit.Text = "6";
            this.txtLiquidVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLiquidVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtLiquidVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtLiquidVelocityLimit.Click += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtLiquidVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumLiquidVelocity_KeyPress);
            // 
            // txtCavitatingVelocityLimit
            // 
            this.txtCavitatingVelocityLimit.Location = new System.Drawing.Point(223, 179);
            this.txtCavitatingVelocityLimit.MaxLength = 10;
            this.txtCavitatingVelocityLimit.Name = "txtCavitatingVelocityLimit";
            this.txtCavitatingVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtCavitatingVelocityLimit.TabIndex = 10;
            this.txtCavitatingVelocityLimit.Text = "6";
            this.txtCavitatingVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCavitatingVelocityLimit.Visible = false;
            this.txtCavitatingVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtCavitatingVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtCavitatingVelocityLimit.Click += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtCavitatingVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumLiquidVelocity_KeyPress);
            // 
            // txtCavitatingVelocityTolerance
            // 
            this.txtCavitatingVelocityTolerance.Location = new System.Drawing.Point(356, 179);
            this.txtCavitatingVelocityTolerance.MaxLength = 10;
            this.txtCavitatingVelocityTolerance.Name = "txtCavitatingVelocityTolerance";
            this.txtCavitatingVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtCavitatingVelocityTolerance.TabIndex = 50;
            this.txtCavitatingVelocityTolerance.TabStop = false;
            this.txtCavitatingVelocityTolerance.Text = "6.6 ";
            this.txtCavitatingVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCavitatingVelocityTolerance.Visible = false;
            // 
            // txtMaximumAllowableNoise
            // 
            this.txtMaximumAllowableNoise.Location = new System.Drawing.Point(772, 87);
            this.txtMaximumAllowableNoise.MaxLength = 10;
            this.txtMaximumAllowableNoise.Name = "txtMaximumAllowableNoise";
            this.txtMaximumAllowableNoise.Size = new System.Drawing.Size(110, 20);
            this.txtMaximumAllowableNoise.TabIndex = 17;
            this.txtMaximumAllowableNoise.Text = "85";
            this.txtMaximumAllowableNoise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaximumAllowableNoise.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtMaximumAllowableNoise.TextChanged += new System.EventHandler(this.txtMaximumAllowableNoise_TextChanged);
            this.txtMaximumAllowableNoise.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress);
            // 
            // radPageViewProcessData
            // 
            this.radPageViewProcessData.Controls.Add(this.radGroupBoxRenameServiceConditions);
            this.radPageViewProcessData.Location = new System.Drawing.Point(305, 4);
            this.radPageViewProcessData.Name = "radPageViewProcessData";
            this.radPageViewProcessData.Size = new System.Drawing.Size(843, 402);
            this.radPageViewProcessData.Text = "Process Data";
            // 
            // radGroupBoxRenameServiceConditions
            // 
            this.radGroupBoxRenameServiceConditions.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radGroupBox14);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txttenthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtninthheading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtboxEighthheading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtSeventhheading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtSixthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondFifthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondFourthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondThirdHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondSecondHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radChkboxDrvCondFirstHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.radlblDrivingcond);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblFluid);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.ddlFluid);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMaxDesignTemperature);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMaxDesignPressure);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblMaxDesignTemperature);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMinDesignTemperature);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.csUnitValueMinDesignPressure);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtThirdHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtFifthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtFourthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtSecondHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.txtFirstHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblMinDesignTemperature);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblThirdHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblMinDesignPressure);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblMaxDesignPressure);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblSecondHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblFirstHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblFifthHeading);
            this.radGroupBoxRenameServiceConditions.Controls.Add(this.lblFourthHeading);
            this.radGroupBoxRenameServiceConditions.HeaderText = "Process Data";
            this.radGroupBoxRenameServiceConditions.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxRenameServiceConditions.Name = "radGroupBoxRenameServiceConditions";
            this.radGroupBoxRenameServiceConditions.Size = new System.Drawing.Size(799, 387);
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
            this.radGroupBox14.Location = new System.Drawing.Point(411, 229);
            this.radGroupBox14.Name = "radGroupBox14";
            this.radGroupBox14.Size = new System.Drawing.Size(318, 104);
            this.radGroupBox14.TabIndex = 65;
            this.radGroupBox14.Text = "Ambient Temperature";
            // 
            // csUnitValueAmbientMax
            // 
            this.csUnitValueAmbientMax.Location = new System.Drawing.Point(88, 62);
            this.csUnitValueAmbientMax.Name = "csUnitValueAmbientMax";
        }

    }
}
