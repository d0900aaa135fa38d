namespace AL.CPQ.Forms
{
    partial class UserPreferences
    {
        private void InitializeComponentPart3()
        {
        // 
        // csUnitValueAmbientMax
        // 
        this.csUnitValueAmbientMax.Size = new System.Drawing.Size(196, 28);
        this.csUnitValueAmbientMax.TabIndex = 29;
        this.csUnitValueAmbientMax.UnitType = Shared.CommonShared.UnitType.Temperature;
        // 
        // csUnitValueAmbientMinimum
        // 
        this.csUnitValueAmbientMinimum.Location = new System.Drawing.Point(88, 30);
        this.csUnitValueAmbientMinimum.Name = "csUnitValueAmbientMinimum";
        this.csUnitValueAmbientMinimum.Size = new System.Drawing.Size(196, 28);
        this.csUnitValueAmbientMinimum.TabIndex = 28;
        this.csUnitValueAmbientMinimum.UnitType = Shared.CommonShared.UnitType.Temperature;
        // 
        // radlblAmbientMax
        // 
        this.radlblAmbientMax.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblAmbientMax.Location = new System.Drawing.Point(5, 62);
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
        this.radlblAmbientMin.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblAmbientMin.Location = new System.Drawing.Point(5, 38);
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
        // txttenthHeading
        // 
        this.txttenthHeading.Location = new System.Drawing.Point(0, 0);
        this.txttenthHeading.Name = "txttenthHeading";
        this.txttenthHeading.Size = new System.Drawing.Size(125, 20);
        this.txttenthHeading.TabIndex = 66;
        this.txttenthHeading.Visible = false;
        // 
        // txtninthheading
        // 
        this.txtninthheading.Location = new System.Drawing.Point(0, 0);
        this.txtninthheading.Name = "txtninthheading";
        this.txtninthheading.Size = new System.Drawing.Size(125, 20);
        this.txtninthheading.TabIndex = 67;
        this.txtninthheading.Visible = false;
        // 
        // txtboxEighthheading
        // 
        this.txtboxEighthheading.Location = new System.Drawing.Point(0, 0);
        this.txtboxEighthheading.Name = "txtboxEighthheading";
        this.txtboxEighthheading.Size = new System.Drawing.Size(125, 20);
        this.txtboxEighthheading.TabIndex = 68;
        this.txtboxEighthheading.Visible = false;
        // 
        // txtSeventhheading
        // 
        this.txtSeventhheading.Location = new System.Drawing.Point(0, 0);
        this.txtSeventhheading.Name = "txtSeventhheading";
        this.txtSeventhheading.Size = new System.Drawing.Size(125, 20);
        this.txtSeventhheading.TabIndex = 69;
        this.txtSeventhheading.Visible = false;
        // 
        // txtSixthHeading
        // 
        this.txtSixthHeading.Location = new System.Drawing.Point(0, 0);
        this.txtSixthHeading.Name = "txtSixthHeading";
        this.txtSixthHeading.Size = new System.Drawing.Size(125, 20);
        this.txtSixthHeading.TabIndex = 70;
        this.txtSixthHeading.Visible = false;
        // 
        // radChkboxDrvCondFifthHeading
        // 
        this.radChkboxDrvCondFifthHeading.Location = new System.Drawing.Point(58, 175);
        this.radChkboxDrvCondFifthHeading.Name = "radChkboxDrvCondFifthHeading";
        this.radChkboxDrvCondFifthHeading.Size = new System.Drawing.Size(15, 15);
        this.radChkboxDrvCondFifthHeading.TabIndex = 48;
        this.radChkboxDrvCondFifthHeading.Visible = false;
        this.radChkboxDrvCondFifthHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondFifthHeading_ToggleStateChanged);
        // 
        // radChkboxDrvCondFourthHeading
        // 
        this.radChkboxDrvCondFourthHeading.Location = new System.Drawing.Point(58, 147);
        this.radChkboxDrvCondFourthHeading.Name = "radChkboxDrvCondFourthHeading";
        this.radChkboxDrvCondFourthHeading.Size = new System.Drawing.Size(15, 15);
        this.radChkboxDrvCondFourthHeading.TabIndex = 48;
        this.radChkboxDrvCondFourthHeading.Visible = false;
        this.radChkboxDrvCondFourthHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondFourthHeading_ToggleStateChanged);
        // 
        // radChkboxDrvCondThirdHeading
        // 
        this.radChkboxDrvCondThirdHeading.Location = new System.Drawing.Point(58, 119);
        this.radChkboxDrvCondThirdHeading.Name = "radChkboxDrvCondThirdHeading";
        this.radChkboxDrvCondThirdHeading.Size = new System.Drawing.Size(15, 15);
        this.radChkboxDrvCondThirdHeading.TabIndex = 48;
        this.radChkboxDrvCondThirdHeading.Visible = false;
        this.radChkboxDrvCondThirdHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondThirdHeading_ToggleStateChanged);
        // 
        // radChkboxDrvCondSecondHeading
        // 
        this.radChkboxDrvCondSecondHeading.Location = new System.Drawing.Point(58, 89);
        this.radChkboxDrvCondSecondHeading.Name = "radChkboxDrvCondSecondHeading";
        this.radChkboxDrvCondSecondHeading.Size = new System.Drawing.Size(15, 15);
        this.radChkboxDrvCondSecondHeading.TabIndex = 48;
        this.radChkboxDrvCondSecondHeading.Visible = false;
        this.radChkboxDrvCondSecondHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondSecondHeading_ToggleStateChanged);
        // 
        // radChkboxDrvCondFirstHeading
        // 
        this.radChkboxDrvCondFirstHeading.Location = new System.Drawing.Point(58, 63);
        this.radChkboxDrvCondFirstHeading.Name = "radChkboxDrvCondFirstHeading";
        this.radChkboxDrvCondFirstHeading.Size = new System.Drawing.Size(15, 15);
        this.radChkboxDrvCondFirstHeading.TabIndex = 47;
        this.radChkboxDrvCondFirstHeading.Visible = false;
        this.radChkboxDrvCondFirstHeading.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radChkboxDrvCondFirstHeading_ToggleStateChanged);
        // 
        // radlblDrivingcond
        // 
        this.radlblDrivingcond.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.radlblDrivingcond.Location = new System.Drawing.Point(37, 21);
        this.radlblDrivingcond.MaximumSize = new System.Drawing.Size(75, 0);
        this.radlblDrivingcond.MinimumSize = new System.Drawing.Size(0, 40);
        this.radlblDrivingcond.Name = "radlblDrivingcond";
        this.radlblDrivingcond.RootElement.MaxSize = new System.Drawing.Size(75, 0);
        this.radlblDrivingcond.RootElement.MinSize = new System.Drawing.Size(0, 40);
        this.radlblDrivingcond.Size = new System.Drawing.Size(73, 40);
        this.radlblDrivingcond.TabIndex = 36;
        this.radlblDrivingcond.Text = "Driving Condition(s)";
        this.radlblDrivingcond.Visible = false;
        // 
        // lblFluid
        // 
        this.lblFluid.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblFluid.Location = new System.Drawing.Point(411, 61);
        this.lblFluid.MaximumSize = new System.Drawing.Size(30, 20);
        this.lblFluid.MinimumSize = new System.Drawing.Size(30, 20);
        this.lblFluid.Name = "lblFluid";
        this.lblFluid.RootElement.MaxSize = new System.Drawing.Size(30, 20);
        this.lblFluid.RootElement.MinSize = new System.Drawing.Size(30, 20);
        this.lblFluid.Size = new System.Drawing.Size(30, 20);
        this.lblFluid.TabIndex = 16;
        this.lblFluid.Text = "Fluid";
        // 
        // ddlFluid
        // 
        this.ddlFluid.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlFluid.Location = new System.Drawing.Point(558, 61);
        this.ddlFluid.Name = "ddlFluid";
        this.ddlFluid.Size = new System.Drawing.Size(171, 20);
        this.ddlFluid.TabIndex = 23;
        this.ddlFluid.PopupOpened += new System.EventHandler(this.ddlFluid_PopupOpened);
        this.ddlFluid.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFluid_SelectedIndexChanged);
        // 
        // csUnitValueMaxDesignTemperature
        // 
        this.csUnitValueMaxDesignTemperature.Location = new System.Drawing.Point(555, 173);
        this.csUnitValueMaxDesignTemperature.Name = "csUnitValueMaxDesignTemperature";
        this.csUnitValueMaxDesignTemperature.Size = new System.Drawing.Size(238, 28);
        this.csUnitValueMaxDesignTemperature.TabIndex = 27;
        this.csUnitValueMaxDesignTemperature.UnitType = Shared.CommonShared.UnitType.Temperature;
        this.csUnitValueMaxDesignTemperature.Leave += new System.EventHandler(this.csUnitValueMaxDesignTemperature_Leave);
        // 
        // csUnitValueMaxDesignPressure
        // 
        this.csUnitValueMaxDesignPressure.Location = new System.Drawing.Point(555, 117);
        this.csUnitValueMaxDesignPressure.Name = "csUnitValueMaxDesignPressure";
        this.csUnitValueMaxDesignPressure.Size = new System.Drawing.Size(238, 28);
        this.csUnitValueMaxDesignPressure.TabIndex = 25;
        this.csUnitValueMaxDesignPressure.UnitType = Shared.CommonShared.UnitType.Pressure;
        this.csUnitValueMaxDesignPressure.Leave += new System.EventHandler(this.csUnitValueMaxDesignPressure_Leave);
        // 
        // lblMaxDesignTemperature
        // 
        this.lblMaxDesignTemperature.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblMaxDesignTemperature.Location = new System.Drawing.Point(411, 173);
        this.lblMaxDesignTemperature.MaximumSize = new System.Drawing.Size(132, 20);
        this.lblMaxDesignTemperature.MinimumSize = new System.Drawing.Size(132, 20);
        this.lblMaxDesignTemperature.Name = "lblMaxDesignTemperature";
        this.lblMaxDesignTemperature.RootElement.MaxSize = new System.Drawing.Size(132, 20);
        this.lblMaxDesignTemperature.RootElement.MinSize = new System.Drawing.Size(132, 20);
            this.lblMaxDesignTemperature.Size = new System.Drawing.Size(132, 20);
        this.lblMaxDesignTemperature.TabIndex = 28;
        this.lblMaxDesignTemperature.Text = "Max Design Temperature";
        // 
        // csUnitValueMinDesignTemperature
        // 
        this.csUnitValueMinDesignTemperature.Location = new System.Drawing.Point(555, 145);
        this.csUnitValueMinDesignTemperature.Name = "csUnitValueMinDesignTemperature";
        this.csUnitValueMinDesignTemperature.Size = new System.Drawing.Size(238, 28);
        this.csUnitValueMinDesignTemperature.TabIndex = 26;
        this.csUnitValueMinDesignTemperature.UnitType = Shared.CommonShared.UnitType.Temperature;
        this.csUnitValueMinDesignTemperature.Leave += new System.EventHandler(this.csUnitValueMinDesignTemperature_Leave);
        // 
        // csUnitValueMinDesignPressure
        // 
        this.csUnitValueMinDesignPressure.Location = new System.Drawing.Point(555, 89);
        this.csUnitValueMinDesignPressure.Name = "csUnitValueMinDesignPressure";
        this.csUnitValueMinDesignPressure.Size = new System.Drawing.Size(238, 28);
        this.csUnitValueMinDesignPressure.TabIndex = 24;
        this.csUnitValueMinDesignPressure.UnitType = Shared.CommonShared.UnitType.Pressure;
        this.csUnitValueMinDesignPressure.Leave += new System.EventHandler(this.csUnitValueMinDesignPressure_Leave);
        // 
        // txtThirdHeading
        // 
        this.txtThirdHeading.Location = new System.Drawing.Point(209, 117);
        this.txtThirdHeading.MaxLength = 9;
        this.txtThirdHeading.Name = "txtThirdHeading";
        this.txtThirdHeading.Size = new System.Drawing.Size(173, 20);
        this.txtThirdHeading.TabIndex = 15;
        // 
        // txtFifthHeading
        // 
        this.txtFifthHeading.Location = new System.Drawing.Point(209, 173);
        this.txtFifthHeading.MaxLength = 9;
        this.txtFifthHeading.Name = "txtFifthHeading";
        this.txtFifthHeading.Size = new System.Drawing.Size(173, 20);
        this.txtFifthHeading.TabIndex = 17;
        // 
        // txtFourthHeading
        // 
        this.txtFourthHeading.Location = new System.Drawing.Point(209, 145);
        this.txtFourthHeading.MaxLength = 9;
        this.txtFourthHeading.Name = "txtFourthHeading";
        this.txtFourthHeading.Size = new System.Drawing.Size(173, 20);
        this.txtFourthHeading.TabIndex = 16;
        // 
        // txtSecondHeading
        // 
        this.txtSecondHeading.Location = new System.Drawing.Point(209, 89);
        this.txtSecondHeading.MaxLength = 9;
        this.txtSecondHeading.Name = "txtSecondHeading";
        this.txtSecondHeading.Size = new System.Drawing.Size(173, 20);
        this.txtSecondHeading.TabIndex = 14;
        // 
        // txtFirstHeading
        // 
        this.txtFirstHeading.Location = new System.Drawing.Point(209, 61);
        this.txtFirstHeading.MaxLength = 9;
        this.txtFirstHeading.Name = "txtFirstHeading";
        this.txtFirstHeading.Size = new System.Drawing.Size(173, 20);
        this.txtFirstHeading.TabIndex = 13;
        // 
        // lblMinDesignTemperature
        // 
        this.lblMinDesignTemperature.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblMinDesignTemperature.Location = new System.Drawing.Point(411, 145);
        this.lblMinDesignTemperature.MaximumSize = new System.Drawing.Size(130, 20);
        this.lblMinDesignTemperature.MinimumSize = new System.Drawing.Size(130, 20);
        this.lblMinDesignTemperature.Name = "lblMinDesignTemperature";
        this.lblMinDesignTemperature.RootElement.MaxSize = new System.Drawing.Size(130, 20);
        this.lblMinDesignTemperature.RootElement.MinSize = new System.Drawing.Size(130, 20);
        this.lblMinDesignTemperature.Size = new System.Drawing.Size(130, 20);
        this.lblMinDesignTemperature.TabIndex = 27;
        this.lblMinDesignTemperature.Text = "Min Design Temperature";
        // 
        // lblThirdHeading
        // 
        this.lblThirdHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblThirdHeading.Location = new System.Drawing.Point(109, 117);
        this.lblThirdHeading.MaximumSize = new System.Drawing.Size(77, 20);
        this.lblThirdHeading.MinimumSize = new System.Drawing.Size(77, 20);
        this.lblThirdHeading.Name = "lblThirdHeading";
        this.lblThirdHeading.RootElement.MaxSize = new System.Drawing.Size(77, 20);
        this.lblThirdHeading.RootElement.MinSize = new System.Drawing.Size(77, 20);
        this.lblThirdHeading.Size = new System.Drawing.Size(77, 20);
        this.lblThirdHeading.TabIndex = 35;
        this.lblThirdHeading.Text = "Third Heading";
        // 
        // lblMinDesignPressure
        // 
        this.lblMinDesignPressure.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblMinDesignPressure.Location = new System.Drawing.Point(411, 89);
        this.lblMinDesignPressure.MaximumSize = new System.Drawing.Size(108, 20);
        this.lblMinDesignPressure.MinimumSize = new System.Drawing.Size(108, 20);
        this.lblMinDesignPressure.Name = "lblMinDesignPressure";
        this.lblMinDesignPressure.RootElement.MaxSize = new System.Drawing.Size(108, 20);
        this.lblMinDesignPressure.RootElement.MinSize = new System.Drawing.Size(108, 20);
        this.lblMinDesignPressure.Size = new System.Drawing.Size(108, 20);
        this.lblMinDesignPressure.TabIndex = 28;
        this.lblMinDesignPressure.Text = "Min Design Pressure";
        // 
        // lblMaxDesignPressure
        // 
        this.lblMaxDesignPressure.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblMaxDesignPressure.Location = new System.Drawing.Point(411, 117);
        this.lblMaxDesignPressure.MaximumSize = new System.Drawing.Size(110, 20);
        this.lblMaxDesignPressure.MinimumSize = new System.Drawing.Size(110, 20);
        this.lblMaxDesignPressure.Name = "lblMaxDesignPressure";
        this.lblMaxDesignPressure.RootElement.MaxSize = new System.Drawing.Size(110, 20);
        this.lblMaxDesignPressure.RootElement.MinSize = new System.Drawing.Size(110, 20);
        this.lblMaxDesignPressure.Size = new System.Drawing.Size(110, 20);
        this.lblMaxDesignPressure.TabIndex = 29;
        this.lblMaxDesignPressure.Text = "Max Design Pressure";
        // 
        // lblSecondHeading
        // 
        this.lblSecondHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblSecondHeading.Location = new System.Drawing.Point(109, 89);
        this.lblSecondHeading.MaximumSize = new System.Drawing.Size(88, 20);
        this.lblSecondHeading.MinimumSize = new System.Drawing.Size(88, 20);
        this.lblSecondHeading.Name = "lblSecondHeading";
        this.lblSecondHeading.RootElement.MaxSize = new System.Drawing.Size(88, 20);
        this.lblSecondHeading.RootElement.MinSize = new System.Drawing.Size(88, 20);
        this.lblSecondHeading.Size = new System.Drawing.Size(88, 20);
        this.lblSecondHeading.TabIndex = 25;
        this.lblSecondHeading.Text = "Second Heading";
        // 
        // lblFirstHeading
        // 
        this.lblFirstHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblFirstHeading.Location = new System.Drawing.Point(109, 61);
        this.lblFirstHeading.MaximumSize = new System.Drawing.Size(72, 20);
        this.lblFirstHeading.MinimumSize = new System.Drawing.Size(72, 20);
        this.lblFirstHeading.Name = "lblFirstHeading";
        this.lblFirstHeading.RootElement.MaxSize = new System.Drawing.Size(72, 20);
        this.lblFirstHeading.RootElement.MinSize = new System.Drawing.Size(72, 20);
        this.lblFirstHeading.Size = new System.Drawing.Size(72, 20);
        this.lblFirstHeading.TabIndex = 23;
        this.lblFirstHeading.Text = "First Heading";
        // 
        // lblFifthHeading
        // 
        this.lblFifthHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblFifthHeading.Location = new System.Drawing.Point(109, 173);
        this.lblFifthHeading.MaximumSize = new System.Drawing.Size(74, 20);
        this.lblFifthHeading.MinimumSize = new System.Drawing.Size(74, 20);
        this.lblFifthHeading.Name = "lblFifthHeading";
        this.lblFifthHeading.RootElement.MaxSize = new System.Drawing.Size(74, 20);
        this.lblFifthHeading.RootElement.MinSize = new System.Drawing.Size(74, 20);
        this.lblFifthHeading.Size = new System.Drawing.Size(74, 20);
        this.lblFifthHeading.TabIndex = 21;
        this.lblFifthHeading.Text = "Fifth Heading";
        // 
        // lblFourthHeading
        // 
        this.lblFourthHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblFourthHeading.Location = new System.Drawing.Point(109, 145);
        this.lblFourthHeading.MaximumSize = new System.Drawing.Size(84, 20);
        this.lblFourthHeading.MinimumSize = new System.Drawing.Size(84, 20);
        this.lblFourthHeading.Name = "lblFourthHeading";
        this.lblFourthHeading.RootElement.MaxSize = new System.Drawing.Size(84, 20);
        this.lblFourthHeading.RootElement.MinSize = new System.Drawing.Size(84, 20);
        this.lblFourthHeading.Size = new System.Drawing.Size(84, 20);
        this.lblFourthHeading.TabIndex = 19;
        this.lblFourthHeading.Text = "Fourth Heading";
        // 
        // radPageViewActuation
        // 
        this.radPageViewActuation.Controls.Add(this.radGroupBox6);
        this.radPageViewActuation.Location = new System.Drawing.Point(205, 4);
        this.radPageViewActuation.Name = "radPageViewActuation";
        this.radPageViewActuation.Size = new System.Drawing.Size(943, 402);
        this.radPageViewActuation.Text = "Valve and Actuation";
        // 
        // radGroupBox6
        // 
        this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox6.Controls.Add(this.radlblValve);
        this.radGroupBox6.Controls.Add(this.radlblActuator);
        this.radGroupBox6.Controls.Add(this.csddlValve);
        this.radGroupBox6.Controls.Add(this.csddlActuator);
        this.radGroupBox6.Controls.Add(this.radGroupBoxAct);
        this.radGroupBox6.Controls.Add(this.radGroupBoxValve);
        this.radGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radGroupBox6.HeaderText = "Valve and Actuation";
        this.radGroupBox6.Location = new System.Drawing.Point(0, 0);
        this.radGroupBox6.Name = "radGroupBox6";
        this.radGroupBox6.Size = new System.Drawing.Size(943, 402);
        this.radGroupBox6.TabIndex = 0;
        this.radGroupBox6.Text = "Valve and Actuation";
        // 
        // radlblValve
        // 
        this.radlblValve.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblValve.Location = new System.Drawing.Point(25, 32);
        this.radlblValve.MaximumSize = new System.Drawing.Size(80, 20);
        this.radlblValve.MinimumSize = new System.Drawing.Size(80, 20);
        this.radlblValve.Name = "radlblValve";
        this.radlblValve.RootElement.MaxSize = new System.Drawing.Size(80, 20);
        this.radlblValve.RootElement.MinSize = new System.Drawing.Size(80, 20);
        this.radlblValve.Size = new System.Drawing.Size(80, 20);
        this.radlblValve.TabIndex = 64;
        this.radlblValve.Text = "Valve";
        // 
        // radlblActuator
        // 
        this.radlblActuator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblActuator.Location = new System.Drawing.Point(402, 32);
        this.radlblActuator.MaximumSize = new System.Drawing.Size(80, 20);
        this.radlblActuator.MinimumSize = new System.Drawing.Size(80, 20);
        this.radlblActuator.Name = "radlblActuator";
        this.radlblActuator.RootElement.MaxSize = new System.Drawing.Size(80, 20);
        this.radlblActuator.RootElement.MinSize = new System.Drawing.Size(80, 20);
        this.radlblActuator.Size = new System.Drawing.Size(80, 20);
        this.radlblActuator.TabIndex = 66;
        this.radlblActuator.Text = "Actuator";
        // 
        // csddlValve
        // 
        this.csddlValve.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlValve.Location = new System.Drawing.Point(151, 32);
        this.csddlValve.Name = "csddlValve";
        this.csddlValve.Size = new System.Drawing.Size(182, 20);
        this.csddlValve.TabIndex = 65;
        this.csddlValve.Text = "csDropDown1";
        this.csddlValve.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlValve_SelectedIndexChanged);
        this.csddlValve.SelectedValueChanged += new System.EventHandler(this.csddlValve_SelectedValueChanged);
        // 
        // csddlActuator
        // 
        this.csddlActuator.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlActuator.Location = new System.Drawing.Point(528, 32);
        this.csddlActuator.Name = "csddlActuator";
        this.csddlActuator.Size = new System.Drawing.Size(182, 20);
        this.csddlActuator.TabIndex = 67;
        this.csddlActuator.Text = "csDropDown1";
        this.csddlActuator.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlActuator_SelectedIndexChanged);
        this.csddlActuator.SelectedValueChanged += new System.EventHandler(this.csddlActuator_SelectedValueChanged);
        // 
        // radGroupBoxAct
        // 
        this.radGroupBoxAct.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBoxAct.Controls.Add(this.radtxtboxSpringSafetyFactor);
        this.radGroupBoxAct.Controls.Add(this.radtxtboxActSafetyFactor);
        this.radGroupBoxAct.Controls.Add(this.radlblActMaterial);
        this.radGroupBoxAct.Controls.Add(this.lblFaildirection);
        this.radGroupBoxAct.Controls.Add(this.ddlFailPosition);
        this.radGroupBoxAct.Controls.Add(this.lblAvailableAirSupply);
        this.radGroupBoxAct.Controls.Add(this.radlblSpringSafetyFac);
        this.radGroupBoxAct.Controls.Add(this.csUnitValueAvailableAirSupply);
        this.radGroupBoxAct.Controls.Add(this.radlblActSafetyFac);
        this.radGroupBoxAct.Controls.Add(this.csddlActMaterial);
        this.radGroupBoxAct.HeaderText = "Actuation";
        this.radGroupBoxAct.Location = new System.Drawing.Point(397, 80);
        this.radGroupBoxAct.Name = "radGroupBoxAct";
        this.radGroupBoxAct.Size = new System.Drawing.Size(337, 294);
        this.radGroupBoxAct.TabIndex = 63;
        this.radGroupBoxAct.Text = "Actuation";
        // 
        // radtxtboxSpringSafetyFactor
        // 
        this.radtxtboxSpringSafetyFactor.Location = new System.Drawing.Point(131, 146);
        this.radtxtboxSpringSafetyFactor.MaxLength = 8;
        this.radtxtboxSpringSafetyFactor.Name = "radtxtboxSpringSafetyFactor";
        this.radtxtboxSpringSafetyFactor.Size = new System.Drawing.Size(182, 20);
        this.radtxtboxSpringSafetyFactor.TabIndex = 12;
        this.radtxtboxSpringSafetyFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.radtxtboxSpringSafetyFactor.Visible = false;
        this.radtxtboxSpringSafetyFactor.TextChanged += new System.EventHandler(this.radtxtboxSpringSafetyFactor_TextChanged_1);
        this.radtxtboxSpringSafetyFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radtxtboxActSafetyFactor_KeyPress_1);
        // 
        // radtxtboxActSafetyFactor
        // 
        this.radtxtboxActSafetyFactor.Location = new System.Drawing.Point(131, 118);
        this.radtxtboxActSafetyFactor.MaxLength = 8;
        this.radtxtboxActSafetyFactor.Name = "radtxtboxActSafetyFactor";
        this.radtxtboxActSafetyFactor.Size = new System.Drawing.Size(182, 20);
        this.radtxtboxActSafetyFactor.TabIndex = 11;
        this.radtxtboxActSafetyFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.radtxtboxActSafetyFactor.TextChanged += new System.EventHandler(this.radtxtboxActSafetyFactor_TextChanged_1);
        this.radtxtboxActSafetyFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radtxtboxActSafetyFactor_KeyPress_1);
        // 
        // radlblActMaterial
        // 
        this.radlblActMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblActMaterial.Location = new System.Drawing.Point(5, 34);
        this.radlblActMaterial.MaximumSize = new System.Drawing.Size(98, 20);
        this.radlblActMaterial.MinimumSize = new System.Drawing.Size(88, 20);
        this.radlblActMaterial.Name = "radlblActMaterial";
        this.radlblActMaterial.RootElement.MaxSize = new System.Drawing.Size(98, 20);
        this.radlblActMaterial.RootElement.MinSize = new System.Drawing.Size(88, 20);
            this.radlblActMaterial.Size = new System.Drawing.Size(93, 20);
        this.radlblActMaterial.TabIndex = 27;
        this.radlblActMaterial.Text = "Actuator Material";
        // 
        // lblFaildirection
        // 
        this.lblFaildirection.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.lblFaildirection.Location = new System.Drawing.Point(5, 62);
        this.lblFaildirection.MaximumSize = new System.Drawing.Size(70, 20);
        this.lblFaildirection.MinimumSize = new System.Drawing.Size(66, 20);
        this.lblFaildirection.Name = "lblFaildirection";
        this.lblFaildirection.RootElement.MaxSize = new System.Drawing.Size(70, 20);
        this.lblFaildirection.RootElement.MinSize = new System.Drawing.Size(66, 20);
        this.lblFaildirection.Size = new System.Drawing.Size(70, 20);
        this.lblFaildirection.TabIndex = 21;
        this.lblFaildirection.Text = "Fail Direction";
        // 
        // ddlFailPosition
        // 
        this.ddlFailPosition.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlFailPosition.Location = new System.Drawing.Point(131, 62);
        this.ddlFailPosition.Name = "ddlFailPosition";
        this.ddlFailPosition.Size = new System.Drawing.Size(182, 20);
        this.ddlFailPosition.TabIndex = 10;
        this.ddlFailPosition.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFailPosition_SelectedIndexChanged);
        // 
        // lblAvailableAirSupply
        // 
        this.lblAvailableAirSupply.Font = new System.Drawing.Font("Segoe UI", 8.25F);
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
        // radlblSpringSafetyFac
        // 
        this.radlblSpringSafetyFac.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblSpringSafetyFac.Location = new System.Drawing.Point(5, 146);
        this.radlblSpringSafetyFac.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblSpringSafetyFac.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblSpringSafetyFac.Name = "radlblSpringSafetyFac";
        this.radlblSpringSafetyFac.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblSpringSafetyFac.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblSpringSafetyFac.Size = new System.Drawing.Size(109, 20);
        this.radlblSpringSafetyFac.TabIndex = 26;
        this.radlblSpringSafetyFac.Text = "Spring Safety Factor ";
        this.radlblSpringSafetyFac.Visible = false;
        // 
        // csUnitValueAvailableAirSupply
        // 
        this.csUnitValueAvailableAirSupply.Location = new System.Drawing.Point(128, 86);
        this.csUnitValueAvailableAirSupply.Name = "csUnitValueAvailableAirSupply";
        this.csUnitValueAvailableAirSupply.Size = new System.Drawing.Size(182, 28);
        this.csUnitValueAvailableAirSupply.TabIndex = 13;
        this.csUnitValueAvailableAirSupply.UnitType = Shared.CommonShared.UnitType.Pressure;
        // 
        // radlblActSafetyFac
        // 
        this.radlblActSafetyFac.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblActSafetyFac.Location = new System.Drawing.Point(5, 118);
        this.radlblActSafetyFac.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblActSafetyFac.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblActSafetyFac.Name = "radlblActSafetyFac";
        this.radlblActSafetyFac.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblActSafetyFac.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblActSafetyFac.Size = new System.Drawing.Size(120, 20);
        this.radlblActSafetyFac.TabIndex = 24;
        this.radlblActSafetyFac.Text = "Actuator Safety Factor ";
        // 
        // csddlActMaterial
        // 
        this.csddlActMaterial.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlActMaterial.Location = new System.Drawing.Point(131, 34);
        this.csddlActMaterial.Name = "csddlActMaterial";
        this.csddlActMaterial.Size = new System.Drawing.Size(182, 20);
        this.csddlActMaterial.TabIndex = 28;
        this.csddlActMaterial.Text = "csDropDown1";
        this.csddlActMaterial.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlActMaterial_SelectedIndexChanged);
        // 
        // radGroupBoxValve
        // 
        this.radGroupBoxValve.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBoxValve.Controls.Add(this.csddlTrimChar);
        this.radGroupBoxValve.Controls.Add(this.radlblTrimChar);
        this.radGroupBoxValve.Controls.Add(this.csddlRetainerType);
        this.radGroupBoxValve.Controls.Add(this.radlblRetainerType);
        this.radGroupBoxValve.Controls.Add(this.csddlFlowDir);
        this.radGroupBoxValve.Controls.Add(this.radlblFlowDir);
        this.radGroupBoxValve.Controls.Add(this.csddlTrimType);
        this.radGroupBoxValve.Controls.Add(this.radlblTrimType);
        this.radGroupBoxValve.Controls.Add(this.csddlBodyStyle);
        this.radGroupBoxValve.Controls.Add(this.radlblBodyStyle);
        this.radGroupBoxValve.Controls.Add(this.radlblBodyMaterial);
        this.radGroupBoxValve.Controls.Add(this.radlblGasketMaterial);
        this.radGroupBoxValve.Controls.Add(this.csddlBodyMat);
        this.radGroupBoxValve.Controls.Add(this.radlblPackingMaterial);
        this.radGroupBoxValve.Controls.Add(this.csddlPackingMat);
        this.radGroupBoxValve.Controls.Add(this.csddlGasketMat);
        this.radGroupBoxValve.HeaderText = "Valve";
        this.radGroupBoxValve.Location = new System.Drawing.Point(20, 80);
        this.radGroupBoxValve.Name = "radGroupBoxValve";
        this.radGroupBoxValve.Size = new System.Drawing.Size(344, 294);
        this.radGroupBoxValve.TabIndex = 37;
        this.radGroupBoxValve.Text = "Valve";
        // 
        // csddlTrimChar
        // 
        this.csddlTrimChar.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlTrimChar.Location = new System.Drawing.Point(131, 230);
        this.csddlTrimChar.Name = "csddlTrimChar";
        this.csddlTrimChar.Size = new System.Drawing.Size(182, 20);
        this.csddlTrimChar.TabIndex = 46;
        this.csddlTrimChar.Text = "csDropDown1";
        this.csddlTrimChar.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlTrimChar_SelectedIndexChanged);
        // 
        // radlblTrimChar
        // 
        this.radlblTrimChar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblTrimChar.Location = new System.Drawing.Point(5, 230);
        this.radlblTrimChar.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblTrimChar.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblTrimChar.Name = "radlblTrimChar";
        this.radlblTrimChar.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblTrimChar.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblTrimChar.Size = new System.Drawing.Size(105, 20);
        this.radlblTrimChar.TabIndex = 45;
        this.radlblTrimChar.Text = "Trim Characteristic";
        // 
        // csddlRetainerType
        // 
        this.csddlRetainerType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlRetainerType.Location = new System.Drawing.Point(131, 202);
        this.csddlRetainerType.Name = "csddlRetainerType";
        this.csddlRetainerType.Size = new System.Drawing.Size(182, 20);
        this.csddlRetainerType.TabIndex = 44;
        this.csddlRetainerType.Text = "csDropDown1";
        this.csddlRetainerType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlRetainerType_SelectedIndexChanged);
        // 
        // radlblRetainerType
        // 
        this.radlblRetainerType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblRetainerType.Location = new System.Drawing.Point(5, 202);
        this.radlblRetainerType.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblRetainerType.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblRetainerType.Name = "radlblRetainerType";
        this.radlblRetainerType.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblRetainerType.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblRetainerType.Size = new System.Drawing.Size(105, 20);
        this.radlblRetainerType.TabIndex = 43;
        this.radlblRetainerType.Text = "Retainer Type";
        // 
        // csddlFlowDir
        // 
        this.csddlFlowDir.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlFlowDir.Location = new System.Drawing.Point(131, 174);
        this.csddlFlowDir.Name = "csddlFlowDir";
        this.csddlFlowDir.Size = new System.Drawing.Size(182, 20);
        this.csddlFlowDir.TabIndex = 42;
        this.csddlFlowDir.Text = "csDropDown1";
        this.csddlFlowDir.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlFlowDir_SelectedIndexChanged);
        // 
        // radlblFlowDir
        // 
        this.radlblFlowDir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblFlowDir.Location = new System.Drawing.Point(5, 174);
        this.radlblFlowDir.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblFlowDir.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblFlowDir.Name = "radlblFlowDir";
        this.radlblFlowDir.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblFlowDir.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblFlowDir.Size = new System.Drawing.Size(105, 20);
        this.radlblFlowDir.TabIndex = 41;
        this.radlblFlowDir.Text = "Flow Direction";
        // 
        // csddlTrimType
        // 
        this.csddlTrimType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlTrimType.Location = new System.Drawing.Point(131, 146);
        this.csddlTrimType.Name = "csddlTrimType";
        this.csddlTrimType.Size = new System.Drawing.Size(182, 20);
        this.csddlTrimType.TabIndex = 40;
        this.csddlTrimType.Text = "csDropDown1";
        this.csddlTrimType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlTrimType_SelectedIndexChanged);
        // 
        // radlblTrimType
        // 
        this.radlblTrimType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblTrimType.Location = new System.Drawing.Point(5, 146);
        this.radlblTrimType.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblTrimType.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblTrimType.Name = "radlblTrimType";
        this.radlblTrimType.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblTrimType.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblTrimType.Size = new System.Drawing.Size(105, 20);
        this.radlblTrimType.TabIndex = 39;
        this.radlblTrimType.Text = "Trim Type";
        // 
        // csddlBodyStyle
        // 
        this.csddlBodyStyle.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlBodyStyle.Location = new System.Drawing.Point(131, 118);
        this.csddlBodyStyle.Name = "csddlBodyStyle";
        this.csddlBodyStyle.Size = new System.Drawing.Size(182, 20);
        this.csddlBodyStyle.TabIndex = 38;
        this.csddlBodyStyle.Text = "csDropDown1";
        this.csddlBodyStyle.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlBodyStyle_SelectedIndexChanged);
        // 
        // radlblBodyStyle
        // 
        this.radlblBodyStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblBodyStyle.Location = new System.Drawing.Point(5, 118);
        this.radlblBodyStyle.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblBodyStyle.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblBodyStyle.Name = "radlblBodyStyle";
        this.radlblBodyStyle.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblBodyStyle.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblBodyStyle.Size = new System.Drawing.Size(105, 20);
        this.radlblBodyStyle.TabIndex = 37;
        this.radlblBodyStyle.Text = "Body Style";
        // 
        // radlblBodyMaterial
        // 
        this.radlblBodyMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblBodyMaterial.Location = new System.Drawing.Point(5, 34);
        this.radlblBodyMaterial.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblBodyMaterial.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblBodyMaterial.Name = "radlblBodyMaterial";
        this.radlblBodyMaterial.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblBodyMaterial.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblBodyMaterial.Size = new System.Drawing.Size(105, 20);
        this.radlblBodyMaterial.TabIndex = 31;
        this.radlblBodyMaterial.Text = "Body Material";
        // 
        // radlblGasketMaterial
        // 
        this.radlblGasketMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblGasketMaterial.Location = new System.Drawing.Point(5, 90);
        this.radlblGasketMaterial.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblGasketMaterial.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblGasketMaterial.Name = "radlblGasketMaterial";
        this.radlblGasketMaterial.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblGasketMaterial.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblGasketMaterial.Size = new System.Drawing.Size(105, 20);
        this.radlblGasketMaterial.TabIndex = 35;
        this.radlblGasketMaterial.Text = "Gaskets";
        // 
        // csddlBodyMat
        // 
        this.csddlBodyMat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlBodyMat.Location = new System.Drawing.Point(131, 34);
        this.csddlBodyMat.Name = "csddlBodyMat";
        this.csddlBodyMat.Size = new System.Drawing.Size(182, 20);
        this.csddlBodyMat.TabIndex = 32;
        this.csddlBodyMat.Text = "csDropDown1";
        this.csddlBodyMat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlBodyMat_SelectedIndexChanged);
        // 
        // radlblPackingMaterial
        // 
        this.radlblPackingMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.radlblPackingMaterial.Location = new System.Drawing.Point(5, 62);
        this.radlblPackingMaterial.MaximumSize = new System.Drawing.Size(120, 20);
        this.radlblPackingMaterial.MinimumSize = new System.Drawing.Size(105, 20);
        this.radlblPackingMaterial.Name = "radlblPackingMaterial";
        this.radlblPackingMaterial.RootElement.MaxSize = new System.Drawing.Size(120, 20);
        this.radlblPackingMaterial.RootElement.MinSize = new System.Drawing.Size(105, 20);
        this.radlblPackingMaterial.Size = new System.Drawing.Size(105, 20);
        this.radlblPackingMaterial.TabIndex = 33;
        this.radlblPackingMaterial.Text = "Packing Material";
        // 
        // csddlPackingMat
        // 
        this.csddlPackingMat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlPackingMat.Location = new System.Drawing.Point(131, 62);
        this.csddlPackingMat.Name = "csddlPackingMat";
        this.csddlPackingMat.Size = new System.Drawing.Size(182, 20);
        this.csddlPackingMat.TabIndex = 34;
        this.csddlPackingMat.Text = "csDropDown1";
        this.csddlPackingMat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlPackingMat_SelectedIndexChanged);
        // 
        // csddlGasketMat
        // 
        this.csddlGasketMat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csddlGasketMat.Location = new System.Drawing.Point(131, 90);
        this.csddlGasketMat.Name = "csddlGasketMat";
        this.csddlGasketMat.Size = new System.Drawing.Size(182, 20);
        this.csddlGasketMat.TabIndex = 36;
        this.csddlGasketMat.Text = "csDropDown1";
        this.csddlGasketMat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlGasketMat_SelectedIndexChanged);
        // 
        // radPagePersonalization
        // 
        this.radPagePersonalization.Controls.Add(this.radGroupBox12);
        this.radPagePersonalization.Location = new System.Drawing.Point(205, 4);
        this.radPagePersonalization.Name = "radPagePersonalization";
        this.radPagePersonalization.Size = new System.Drawing.Size(943, 402);
        this.radPagePersonalization.Text = "Personalization";
        // 
        // radGroupBox12
        // 
        this.radGroupBox12.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroupBox12.Controls.Add(this.radbtnRemoveAll);
        this.radGroupBox12.Controls.Add(this.radbtnRemove);
        }
    }
}
