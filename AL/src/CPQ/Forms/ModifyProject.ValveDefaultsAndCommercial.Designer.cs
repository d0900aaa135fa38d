namespace AL.CPQ.Forms
{
    partial class ModifyProject
    {
        
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyProject));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn2 = new Telerik.WinControls.UI.GridViewCommandColumn();
            this.radlblSpringSafetyFac.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblSpringSafetyFac.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblSpringSafetyFac.Size = new System.Drawing.Size(109, 20);
            this.radlblSpringSafetyFac.TabIndex = 31;
            this.radlblSpringSafetyFac.Text = "Spring Safety Factor ";
            this.radlblSpringSafetyFac.Visible = false;
            // 
            // csddlActMaterial
            // 
            this.csddlActMaterial.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlActMaterial.Location = new System.Drawing.Point(131, 34);
            this.csddlActMaterial.Name = "csddlActMaterial";
            this.csddlActMaterial.Size = new System.Drawing.Size(181, 20);
            this.csddlActMaterial.TabIndex = 105;
            this.csddlActMaterial.Text = "csDropDown1";
            this.csddlActMaterial.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlActMaterial_SelectedIndexChanged);
            // 
            // radlblActSafetyFac
            // 
            this.radlblActSafetyFac.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblActSafetyFac.Location = new System.Drawing.Point(5, 118);
            this.radlblActSafetyFac.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblActSafetyFac.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblActSafetyFac.Name = "radlblActSafetyFac";
            // 
            // 
            // 
            this.radlblActSafetyFac.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblActSafetyFac.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblActSafetyFac.Size = new System.Drawing.Size(120, 20);
            this.radlblActSafetyFac.TabIndex = 30;
            this.radlblActSafetyFac.Text = "Actuator Safety Factor ";
            // 
            // radGroupBoxValve
            // 
            this.radGroupBoxValve.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxValve.Controls.Add(this.csddlTrimChar);
            this.radGroupBoxValve.Controls.Add(this.radlblGasketMaterial);
            this.radGroupBoxValve.Controls.Add(this.radlblTrimChar);
            this.radGroupBoxValve.Controls.Add(this.radlblPackingMaterial);
            this.radGroupBoxValve.Controls.Add(this.csddlRetainerType);
            this.radGroupBoxValve.Controls.Add(this.radlblBodyMaterial);
            this.radGroupBoxValve.Controls.Add(this.radlblRetainerType);
            this.radGroupBoxValve.Controls.Add(this.csddlFlowDir);
            this.radGroupBoxValve.Controls.Add(this.radlblFlowDir);
            this.radGroupBoxValve.Controls.Add(this.csddlTrimType);
            this.radGroupBoxValve.Controls.Add(this.radlblTrimType);
            this.radGroupBoxValve.Controls.Add(this.csddlGasketMat);
            this.radGroupBoxValve.Controls.Add(this.csddlBodyStyle);
            this.radGroupBoxValve.Controls.Add(this.csddlPackingMat);
            this.radGroupBoxValve.Controls.Add(this.radlblBodyStyle);
            this.radGroupBoxValve.Controls.Add(this.csddlBodyMat);
            this.radGroupBoxValve.HeaderText = "Valve";
            this.radGroupBoxValve.Location = new System.Drawing.Point(12, 86);
            this.radGroupBoxValve.Name = "radGroupBoxValve";
            this.radGroupBoxValve.Size = new System.Drawing.Size(315, 295);
            this.radGroupBoxValve.TabIndex = 94;
            this.radGroupBoxValve.Text = "Valve";
            // 
            // csddlTrimChar
            // 
            this.csddlTrimChar.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlTrimChar.Location = new System.Drawing.Point(131, 230);
            this.csddlTrimChar.Name = "csddlTrimChar";
            this.csddlTrimChar.Size = new System.Drawing.Size(174, 20);
            this.csddlTrimChar.TabIndex = 102;
            this.csddlTrimChar.Text = "csDropDown1";
            this.csddlTrimChar.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlTrimChar_SelectedIndexChanged);
            // 
            // radlblGasketMaterial
            // 
            this.radlblGasketMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblGasketMaterial.Location = new System.Drawing.Point(5, 90);
            this.radlblGasketMaterial.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblGasketMaterial.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblGasketMaterial.Name = "radlblGasketMaterial";
            // 
            // 
            // 
            this.radlblGasketMaterial.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblGasketMaterial.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblGasketMaterial.Size = new System.Drawing.Size(105, 20);
            this.radlblGasketMaterial.TabIndex = 41;
            this.radlblGasketMaterial.Text = "Gaskets";
            // 
            // radlblTrimChar
            // 
            this.radlblTrimChar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblTrimChar.Location = new System.Drawing.Point(5, 230);
            this.radlblTrimChar.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblTrimChar.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblTrimChar.Name = "radlblTrimChar";
            // 
            // 
            // 
            this.radlblTrimChar.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblTrimChar.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblTrimChar.Size = new System.Drawing.Size(105, 20);
            this.radlblTrimChar.TabIndex = 45;
            this.radlblTrimChar.Text = "Trim Characteristic";
            // 
            // radlblPackingMaterial
            // 
            this.radlblPackingMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblPackingMaterial.Location = new System.Drawing.Point(5, 62);
            this.radlblPackingMaterial.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblPackingMaterial.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblPackingMaterial.Name = "radlblPackingMaterial";
            // 
            // 
            // 
            this.radlblPackingMaterial.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblPackingMaterial.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblPackingMaterial.Size = new System.Drawing.Size(105, 20);
            this.radlblPackingMaterial.TabIndex = 39;
            this.radlblPackingMaterial.Text = "Packing Material";
            // 
            // csddlRetainerType
            // 
            this.csddlRetainerType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlRetainerType.Location = new System.Drawing.Point(131, 202);
            this.csddlRetainerType.Name = "csddlRetainerType";
            this.csddlRetainerType.Size = new System.Drawing.Size(174, 20);
            this.csddlRetainerType.TabIndex = 101;
            this.csddlRetainerType.Text = "csDropDown1";
            this.csddlRetainerType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlRetainerType_SelectedIndexChanged);
            // 
            // radlblBodyMaterial
            // 
            this.radlblBodyMaterial.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblBodyMaterial.Location = new System.Drawing.Point(5, 34);
            this.radlblBodyMaterial.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblBodyMaterial.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblBodyMaterial.Name = "radlblBodyMaterial";
            // 
            // 
            // 
            this.radlblBodyMaterial.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblBodyMaterial.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblBodyMaterial.Size = new System.Drawing.Size(105, 20);
            this.radlblBodyMaterial.TabIndex = 37;
            this.radlblBodyMaterial.Text = "Body Material";
            // 
            // radlblRetainerType
            // 
            this.radlblRetainerType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblRetainerType.Location = new System.Drawing.Point(5, 202);
            this.radlblRetainerType.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblRetainerType.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblRetainerType.Name = "radlblRetainerType";
            // 
            // 
            // 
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
            this.csddlFlowDir.Size = new System.Drawing.Size(174, 20);
            this.csddlFlowDir.TabIndex = 100;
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
            // 
            // 
            // 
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
            this.csddlTrimType.Size = new System.Drawing.Size(174, 20);
            this.csddlTrimType.TabIndex = 99;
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
            // 
            // 
            // 
            this.radlblTrimType.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblTrimType.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblTrimType.Size = new System.Drawing.Size(105, 20);
            this.radlblTrimType.TabIndex = 39;
            this.radlblTrimType.Text = "Trim Type";
            // 
            // csddlGasketMat
            // 
            this.csddlGasketMat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlGasketMat.Location = new System.Drawing.Point(131, 90);
            this.csddlGasketMat.Name = "csddlGasketMat";
            this.csddlGasketMat.Size = new System.Drawing.Size(174, 20);
            this.csddlGasketMat.TabIndex = 97;
            this.csddlGasketMat.Text = "csDropDown1";
            this.csddlGasketMat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlGasketMat_SelectedIndexChanged);
            // 
            // csddlBodyStyle
            // 
            this.csddlBodyStyle.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlBodyStyle.Location = new System.Drawing.Point(131, 118);
            this.csddlBodyStyle.Name = "csddlBodyStyle";
            this.csddlBodyStyle.Size = new System.Drawing.Size(174, 20);
            this.csddlBodyStyle.TabIndex = 98;
            this.csddlBodyStyle.Text = "csDropDown1";
            this.csddlBodyStyle.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlBodyStyle_SelectedIndexChanged);
            // 
            // csddlPackingMat
            // 
            this.csddlPackingMat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlPackingMat.Location = new System.Drawing.Point(131, 62);
            this.csddlPackingMat.Name = "csddlPackingMat";
            this.csddlPackingMat.Size = new System.Drawing.Size(174, 20);
            this.csddlPackingMat.TabIndex = 96;
            this.csddlPackingMat.Text = "csDropDown1";
            this.csddlPackingMat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlPackingMat_SelectedIndexChanged);
            // 
            // radlblBodyStyle
            // 
            this.radlblBodyStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblBodyStyle.Location = new System.Drawing.Point(5, 118);
            this.radlblBodyStyle.MaximumSize = new System.Drawing.Size(120, 20);
            this.radlblBodyStyle.MinimumSize = new System.Drawing.Size(105, 20);
            this.radlblBodyStyle.Name = "radlblBodyStyle";
            // 
            // 
            // 
            this.radlblBodyStyle.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.radlblBodyStyle.RootElement.MinSize = new System.Drawing.Size(105, 20);
            this.radlblBodyStyle.Size = new System.Drawing.Size(105, 20);
            this.radlblBodyStyle.TabIndex = 37;
            this.radlblBodyStyle.Text = "Body Style";
            // 
            // csddlBodyMat
            // 
            this.csddlBodyMat.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlBodyMat.Location = new System.Drawing.Point(131, 34);
            this.csddlBodyMat.Name = "csddlBodyMat";
            this.csddlBodyMat.Size = new System.Drawing.Size(174, 20);
            this.csddlBodyMat.TabIndex = 95;
            this.csddlBodyMat.Text = "csDropDown1";
            this.csddlBodyMat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlBodyMat_SelectedIndexChanged);
            // 
            // ddlProfileName
            // 
            this.ddlProfileName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlProfileName.Location = new System.Drawing.Point(194, 3);
            this.ddlProfileName.Name = "ddlProfileName";
            this.ddlProfileName.Size = new System.Drawing.Size(155, 20);
            this.ddlProfileName.TabIndex = 3;
            this.ddlProfileName.Text = "Default Profile";
            this.ddlProfileName.Visible = false;
            this.ddlProfileName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlProfileName_SelectedIndexChanged);
            // 
            // lblProfileName
            // 
            this.lblProfileName.Location = new System.Drawing.Point(1, 3);
            this.lblProfileName.MaximumSize = new System.Drawing.Size(191, 20);
            this.lblProfileName.MinimumSize = new System.Drawing.Size(71, 20);
            this.lblProfileName.Name = "lblProfileName";
            // 
            // 
            // 
            this.lblProfileName.RootElement.MaxSize = new System.Drawing.Size(191, 20);
            this.lblProfileName.RootElement.MinSize = new System.Drawing.Size(71, 20);
            this.lblProfileName.Size = new System.Drawing.Size(183, 20);
            this.lblProfileName.TabIndex = 32;
            this.lblProfileName.Text = "Copy Values From User Preferences";
            this.lblProfileName.Visible = false;
            // 
            // radPageViewPricing
            // 
            this.radPageViewPricing.Controls.Add(this.rdgroupboxActuator);
            this.radPageViewPricing.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPricing.Name = "radPageViewPricing";
            this.radPageViewPricing.Size = new System.Drawing.Size(1337, 564);
            this.radPageViewPricing.Text = "Project Commercial";
            // 
            // rdgroupboxActuator
            // 
            this.rdgroupboxActuator.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rdgroupboxActuator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdgroupboxActuator.Controls.Add(this.radGroupBox9);
            this.rdgroupboxActuator.Controls.Add(this.radGroupBox8);
            this.rdgroupboxActuator.Controls.Add(this.radGroupBox1);
            this.rdgroupboxActuator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rdgroupboxActuator.HeaderText = "";
            this.rdgroupboxActuator.Location = new System.Drawing.Point(3, 3);
            this.rdgroupboxActuator.Name = "rdgroupboxActuator";
            this.rdgroupboxActuator.Size = new System.Drawing.Size(1331, 558);
            this.rdgroupboxActuator.TabIndex = 32;
            // 
            // radGroupBox9
            // 
            this.radGroupBox9.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox9.Controls.Add(this.rgvProjectAdder);
            this.radGroupBox9.HeaderText = "";
            this.radGroupBox9.Location = new System.Drawing.Point(7, 274);
            this.radGroupBox9.Name = "radGroupBox9";
            this.radGroupBox9.Size = new System.Drawing.Size(1306, 279);
            this.radGroupBox9.TabIndex = 60;
            // 
            // rgvProjectAdder
            // 
            this.rgvProjectAdder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rgvProjectAdder.Location = new System.Drawing.Point(6, 9);
            // 
            // rgvProjectAdder
            // 
            this.rgvProjectAdder.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.rgvProjectAdder.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn7.AllowFiltering = false;
            gridViewTextBoxColumn7.AllowGroup = false;
            gridViewTextBoxColumn7.AllowHide = false;
            gridViewTextBoxColumn7.AllowReorder = false;
            gridViewTextBoxColumn7.AllowResize = false;
            gridViewTextBoxColumn7.HeaderText = "Adder";
            gridViewTextBoxColumn7.Name = "Adder";
            gridViewTextBoxColumn7.Width = 700;
            gridViewDecimalColumn1.FieldName = "Position";
            gridViewDecimalColumn1.HeaderText = "Position";
            gridViewDecimalColumn1.Name = "Position";
            gridViewDecimalColumn1.Width = 80;
            gridViewDecimalColumn2.FieldName = "Qty";
            gridViewDecimalColumn2.HeaderText = "Quantity";
            gridViewDecimalColumn2.Name = "Quantity";
            gridViewDecimalColumn2.Width = 80;
            gridViewTextBoxColumn8.AllowFiltering = false;
            gridViewTextBoxColumn8.AllowGroup = false;
            gridViewTextBoxColumn8.AllowHide = false;
            gridViewTextBoxColumn8.AllowReorder = false;
            gridViewTextBoxColumn8.AllowResize = false;
            gridViewTextBoxColumn8.FieldName = "UnitPrice";
            gridViewTextBoxColumn8.HeaderText = "Price";
            gridViewTextBoxColumn8.Name = "UnitPrice";
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn9.FieldName = "AdderScreenSeq";
            gridViewTextBoxColumn9.HeaderText = "ScreenSeq";
            gridViewTextBoxColumn9.IsVisible = false;
            gridViewTextBoxColumn9.Name = "ScreenSeq";
            gridViewTextBoxColumn9.Width = 10;
            gridViewTextBoxColumn10.HeaderText = "Line Amount";
            gridViewTextBoxColumn10.IsVisible = false;
            gridViewTextBoxColumn10.Name = "LineAmount";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 120;
            gridViewCommandColumn2.Image = global::AL.Properties.Resources.Cross;
            gridViewCommandColumn2.ImageLayout = System.Windows.Forms.ImageLayout.Center;
            gridViewCommandColumn2.Name = "Delete";
            gridViewCommandColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCommandColumn2.Width = 20;
            this.rgvProjectAdder.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn7,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewCommandColumn2});
            this.rgvProjectAdder.MasterTemplate.EnableGrouping = false;
            this.rgvProjectAdder.Name = "rgvProjectAdder";
            this.rgvProjectAdder.Size = new System.Drawing.Size(997, 265);
            this.rgvProjectAdder.TabIndex = 58;
            this.rgvProjectAdder.Text = "radGridView1";
            this.rgvProjectAdder.ValueChanged += new System.EventHandler(this.rgvProjectAdder_ValueChanged);
            this.rgvProjectAdder.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvProjectAdder_CellValueChanged);
            this.rgvProjectAdder.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.rgvProjectAdder_CommandCellClick);
            // 
            // radGroupBox8
            // 
            this.radGroupBox8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox8.Controls.Add(this.radlblPurchasingFactor);
            this.radGroupBox8.Controls.Add(this.radtxtbxPurchasingFactor);
            this.radGroupBox8.HeaderText = "";
            this.radGroupBox8.Location = new System.Drawing.Point(7, 9);
            this.radGroupBox8.Name = "radGroupBox8";
            this.radGroupBox8.Size = new System.Drawing.Size(1306, 32);
            this.radGroupBox8.TabIndex = 59;
            // 
            // radlblPurchasingFactor
            // 
            this.radlblPurchasingFactor.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblPurchasingFactor.Location = new System.Drawing.Point(16, 6);
            this.radlblPurchasingFactor.Name = "radlblPurchasingFactor";
            this.radlblPurchasingFactor.Size = new System.Drawing.Size(150, 18);
            this.radlblPurchasingFactor.TabIndex = 45;
            this.radlblPurchasingFactor.Text = "Purchasing Correction Factor";
            // 
            // radtxtbxPurchasingFactor
            // 
            this.radtxtbxPurchasingFactor.Location = new System.Drawing.Point(187, 6);
            this.radtxtbxPurchasingFactor.MaxLength = 5;
            this.radtxtbxPurchasingFactor.Name = "radtxtbxPurchasingFactor";
            this.radtxtbxPurchasingFactor.Size = new System.Drawing.Size(155, 20);
            this.radtxtbxPurchasingFactor.TabIndex = 46;
            this.radtxtbxPurchasingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radtxtbxPurchasingFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radtxtbxPurchasingFactor_KeyPress);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radBtnEditCommData);
            this.radGroupBox1.Controls.Add(this.radLabel37);
            this.radGroupBox1.Controls.Add(this.radLabel41);
            this.radGroupBox1.Controls.Add(this.radddlDeliveryTerms);
            this.radGroupBox1.Controls.Add(this.radLabel40);
            this.radGroupBox1.Controls.Add(this.radddlPaymentCond);
            this.radGroupBox1.Controls.Add(this.radLabel39);
            this.radGroupBox1.Controls.Add(this.radddlDeliveryTime);
            this.radGroupBox1.Controls.Add(this.radLabel38);
            this.radGroupBox1.Controls.Add(this.radddlWarranty);
            this.radGroupBox1.Controls.Add(this.radddlBidValidity);
            this.radGroupBox1.HeaderText = "Commercial Offer Data";
            this.radGroupBox1.Location = new System.Drawing.Point(7, 47);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(1306, 220);
            this.radGroupBox1.TabIndex = 57;
            this.radGroupBox1.Text = "Commercial Offer Data";
            // 
            // radBtnEditCommData
            // 
            this.radBtnEditCommData.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.radBtnEditCommData.Image = ((System.Drawing.Image)(resources.GetObject("radBtnEditCommData.Image")));
            this.radBtnEditCommData.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radBtnEditCommData.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.radBtnEditCommData.Location = new System.Drawing.Point(728, 37);
            this.radBtnEditCommData.Name = "radBtnEditCommData";
            this.radBtnEditCommData.Size = new System.Drawing.Size(25, 25);
            this.radBtnEditCommData.TabIndex = 81;
            this.radBtnEditCommData.Click += new System.EventHandler(this.radBtnEditCommData_Click);
            // 
            // radLabel37
            // 
            this.radLabel37.Location = new System.Drawing.Point(16, 37);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(80, 18);
            this.radLabel37.TabIndex = 52;
            this.radLabel37.Text = "Delivery Terms";
            // 
            // radLabel41
            // 
            this.radLabel41.Location = new System.Drawing.Point(16, 184);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(62, 18);
            this.radLabel41.TabIndex = 56;
            this.radLabel41.Text = "Bid Validity";
            // 
            // radddlDeliveryTerms
            // 
            this.radddlDeliveryTerms.Location = new System.Drawing.Point(187, 37);
            this.radddlDeliveryTerms.Name = "radddlDeliveryTerms";
            this.radddlDeliveryTerms.Size = new System.Drawing.Size(521, 20);
            this.radddlDeliveryTerms.TabIndex = 47;
            // 
            // radLabel40
            // 
            this.radLabel40.Location = new System.Drawing.Point(16, 147);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(52, 18);
            this.radLabel40.TabIndex = 55;
            this.radLabel40.Text = "Warranty";
            // 
            // radddlPaymentCond
            // 
            this.radddlPaymentCond.Location = new System.Drawing.Point(186, 70);
            this.radddlPaymentCond.Name = "radddlPaymentCond";
            this.radddlPaymentCond.Size = new System.Drawing.Size(522, 20);
            this.radddlPaymentCond.TabIndex = 48;
            // 
            // radLabel39
            // 
            this.radLabel39.Location = new System.Drawing.Point(16, 107);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(74, 18);
            this.radLabel39.TabIndex = 54;
            this.radLabel39.Text = "Delivery Time";
            // 
            // radddlDeliveryTime
            // 
            this.radddlDeliveryTime.Location = new System.Drawing.Point(186, 107);
            this.radddlDeliveryTime.Name = "radddlDeliveryTime";
            this.radddlDeliveryTime.Size = new System.Drawing.Size(522, 20);
            this.radddlDeliveryTime.TabIndex = 49;
            // 
            // radLabel38
            // 
            this.radLabel38.Location = new System.Drawing.Point(16, 70);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(107, 18);
            this.radLabel38.TabIndex = 53;
            this.radLabel38.Text = "Payment Conditions";
            // 
            // radddlWarranty
            // 
            this.radddlWarranty.Location = new System.Drawing.Point(187, 147);
            this.radddlWarranty.Name = "radddlWarranty";
            this.radddlWarranty.Size = new System.Drawing.Size(521, 20);
            this.radddlWarranty.TabIndex = 50;
            // 
            // radddlBidValidity
            // 
            this.radddlBidValidity.Location = new System.Drawing.Point(187, 184);
            this.radddlBidValidity.Name = "radddlBidValidity";
            this.radddlBidValidity.Size = new System.Drawing.Size(521, 20);
            this.radddlBidValidity.TabIndex = 51;
            // 
            // radlblPONumber
            // 
            this.radlblPONumber.Location = new System.Drawing.Point(1108, 125);
            this.radlblPONumber.Name = "radlblPONumber";
            this.radlblPONumber.Size = new System.Drawing.Size(70, 18);
            this.radlblPONumber.TabIndex = 112;
            this.radlblPONumber.Text = "P.O. Number";
            // 
            // txtPONumber
            // 
            this.txtPONumber.Location = new System.Drawing.Point(1190, 125);
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Size = new System.Drawing.Size(155, 20);
            this.txtPONumber.TabIndex = 113;
            // 
            // radlblPODate
            // 
            this.radlblPODate.Location = new System.Drawing.Point(1107, 92);
            this.radlblPODate.Name = "radlblPODate";
            this.radlblPODate.Size = new System.Drawing.Size(53, 18);
            this.radlblPODate.TabIndex = 111;
            this.radlblPODate.Text = "P.O. Date";
            // 
            // radDTPPODate
            // 
            this.radDTPPODate.CustomFormat = "dd-MM-yyyy";
            this.radDTPPODate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.radDTPPODate.Location = new System.Drawing.Point(1190, 92);
            this.radDTPPODate.Name = "radDTPPODate";
            this.radDTPPODate.Size = new System.Drawing.Size(155, 20);
            this.radDTPPODate.TabIndex = 112;
            this.radDTPPODate.TabStop = false;
            this.radDTPPODate.Text = "05-09-2019";
            this.radDTPPODate.Value = new System.DateTime(2019, 9, 5, 0, 0, 0, 0);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radDTPPODate.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radDTPPODate.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.radDTPPODate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Text = "05-09-2019";
            ((Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.radDTPPODate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Enabled = false;
            // 
            // ModifyProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1358, 612);
            this.Controls.Add(this.radPanelModifyProject);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModifyProject";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "ModifyProject";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ModifyProject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxPricing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelModifyProject)).EndInit();
            this.radPanelModifyProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelProject1)).EndInit();
            this.radPanelProject1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageView_Project)).EndInit();
            this.radPageView_Project.ResumeLayout(false);
            this.ProjectInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelProject2)).EndInit();
            this.radPanelProject2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxPlantInfo)).EndInit();
            this.radGroupBoxPlantInfo.ResumeLayout(false);
            this.radGroupBoxPlantInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddIndustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelcountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlcountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelindustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTxtboxotherprocess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlIndustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxotherindustry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonRepresentativeDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlRepName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtRepPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxIndustryDetails)).EndInit();
            this.radGroupBoxIndustryDetails.ResumeLayout(false);
            this.radGroupBoxIndustryDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radddlEndUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddEndUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxEPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEPCContractor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEndUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxcustomerDetails)).EndInit();
            this.radGroupBoxcustomerDetails.ResumeLayout(false);
            this.radGroupBoxcustomerDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblcontactmailAst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csDropDownContactPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextCustPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxContPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxContEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxVATNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlCustName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlCustcountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxPincode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPincode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTextboxCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtboxcustaddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblcustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCustAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCustEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCustphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxProjectDetails)).EndInit();
            this.radGroupBoxProjectDetails.ResumeLayout(false);
            this.radGroupBoxProjectDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDrpProdType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDrpUserHandling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLblUsersHandling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlTypeofInquiry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTbLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTbQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csDropDownSubType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimeModifiedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker_createDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxModifedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimeStatusDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSddlQuoteStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTbRevisedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimeOfferRevDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblnquiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCreatedby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTbOfferRevNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radtxtCreatedby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlOfferType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxCustRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblofferAst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblofferNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerInquiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblQuotestatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTxtboxOfferNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csTxtboxInquiryNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblInquiryNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radddlCurrency)).EndInit();
        }

    }
}
