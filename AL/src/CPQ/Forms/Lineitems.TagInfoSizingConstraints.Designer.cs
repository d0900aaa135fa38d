namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
		void InitializeComponentPart4()
		{		
			// 
            // radDateModifiedDate
            // 
            radDateModifiedDate.CalendarSize = new System.Drawing.Size(250, 150);
            radDateModifiedDate.CustomFormat = "dd-MM-yyyy hh:mm tt";
            radDateModifiedDate.Enabled = false;
            radDateModifiedDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            radDateModifiedDate.Location = new System.Drawing.Point(102, 101);
            radDateModifiedDate.Name = "radDateModifiedDate";
            radDateModifiedDate.ReadOnly = true;
            radDateModifiedDate.Size = new System.Drawing.Size(168, 20);
            radDateModifiedDate.TabIndex = 100;
            radDateModifiedDate.TabStop = false;
            radDateModifiedDate.Text = "01-10-2020 08:28 AM";
            radDateModifiedDate.Value = new System.DateTime(2020, 10, 1, 8, 28, 0, 0);
            ((Telerik.WinControls.UI.RadDateTimePickerElement)(this.radDateModifiedDate.GetChildAt(0))).CalendarSize = new System.Drawing.Size(250, 150);
            ((Telerik.WinControls.UI.RadMaskedEditBoxElement)(radDateModifiedDate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Text = "01-10-2020 08:28 AM";
            radDateModifiedDate.GetChildAt(0).GetChildAt(2).GetChildAt(1).Enabled = false;
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(3, 102);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(91, 18);
            this.radLabel10.TabIndex = 99;
            this.radLabel10.Text = "Last Modify Date";
            // 
            // radtxtModifiedBy
            // 
            this.radtxtModifiedBy.IsReadOnly = true;
            this.radtxtModifiedBy.Location = new System.Drawing.Point(102, 74);
            this.radtxtModifiedBy.MaxLength = 50;
            this.radtxtModifiedBy.Name = "radtxtModifiedBy";
            this.radtxtModifiedBy.Size = new System.Drawing.Size(168, 20);
            this.radtxtModifiedBy.TabIndex = 98;
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(140, 211);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(44, 18);
            this.radLabel8.TabIndex = 96;
            this.radLabel8.Text = "PID No.";
            this.radLabel8.Visible = false;
            // 
            // DateProject
            // 
            this.DateProject.CalendarSize = new System.Drawing.Size(250, 150);
            this.DateProject.CustomFormat = "dd-MM-yyyy";
            this.DateProject.Enabled = false;
            this.DateProject.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateProject.Location = new System.Drawing.Point(75, 187);
            this.DateProject.Name = "DateProject";
            this.DateProject.ReadOnly = true;
            this.DateProject.Size = new System.Drawing.Size(168, 20);
            this.DateProject.TabIndex = 98;
            this.DateProject.TabStop = false;
            this.DateProject.Text = "01-10-2020";
            this.DateProject.Value = new System.DateTime(2020, 10, 1, 0, 0, 0, 0);
            this.DateProject.Visible = false;
            ((Telerik.WinControls.UI.RadDateTimePickerElement)(this.DateProject.GetChildAt(0))).CalendarSize = new System.Drawing.Size(250, 150);
            ((Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.DateProject.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Text = "01-10-2020";
            this.DateProject.GetChildAt(0).GetChildAt(2).GetChildAt(1).Enabled = false;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(3, 74);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(89, 18);
            this.radLabel9.TabIndex = 97;
            this.radLabel9.Text = "Last Modified By";
            // 
            // DateCreation
            // 
            this.DateCreation.CalendarSize = new System.Drawing.Size(250, 150);
            this.DateCreation.CustomFormat = "dd-MM-yyyy hh:mm tt";
            this.DateCreation.Enabled = false;
            this.DateCreation.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateCreation.Location = new System.Drawing.Point(102, 47);
            this.DateCreation.Name = "DateCreation";
            this.DateCreation.Size = new System.Drawing.Size(168, 20);
            this.DateCreation.TabIndex = 97;
            this.DateCreation.TabStop = false;
            this.DateCreation.Text = "01-10-2020 08:28 AM";
            this.DateCreation.Value = new System.DateTime(2020, 10, 1, 8, 28, 0, 0);
            ((Telerik.WinControls.UI.RadDateTimePickerElement)(this.DateCreation.GetChildAt(0))).CalendarSize = new System.Drawing.Size(250, 150);
            ((Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.DateCreation.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Text = "01-10-2020 08:28 AM";
            this.DateCreation.GetChildAt(0).GetChildAt(2).GetChildAt(1).Enabled = false;
            // 
            // radLabel87
            // 
            this.radLabel87.Location = new System.Drawing.Point(3, 47);
            this.radLabel87.Name = "radLabel87";
            this.radLabel87.Size = new System.Drawing.Size(72, 18);
            this.radLabel87.TabIndex = 5;
            this.radLabel87.Text = "Created Date";
            // 
            // txtPreparedBy
            // 
            this.txtPreparedBy.IsReadOnly = true;
            this.txtPreparedBy.Location = new System.Drawing.Point(102, 18);
            this.txtPreparedBy.MaxLength = 50;
            this.txtPreparedBy.Name = "txtPreparedBy";
            this.txtPreparedBy.Size = new System.Drawing.Size(168, 20);
            this.txtPreparedBy.TabIndex = 90;
            this.txtPreparedBy.Leave += new System.EventHandler(this.txtProductDescription_Leave);
            // 
            // radLabel89
            // 
            this.radLabel89.Location = new System.Drawing.Point(4, 191);
            this.radLabel89.Name = "radLabel89";
            this.radLabel89.Size = new System.Drawing.Size(67, 18);
            this.radLabel89.TabIndex = 3;
            this.radLabel89.Text = "Project Date";
            this.radLabel89.Visible = false;
            // 
            // radLabel88
            // 
            this.radLabel88.Location = new System.Drawing.Point(4, 211);
            this.radLabel88.Name = "radLabel88";
            this.radLabel88.Size = new System.Drawing.Size(47, 18);
            this.radLabel88.TabIndex = 4;
            this.radLabel88.Text = "Line No.";
            this.radLabel88.Visible = false;
            // 
            // radLabel68
            // 
            this.radLabel68.Location = new System.Drawing.Point(3, 18);
            this.radLabel68.Name = "radLabel68";
            this.radLabel68.Size = new System.Drawing.Size(60, 18);
            this.radLabel68.TabIndex = 6;
            this.radLabel68.Text = "Created By";
            // 
            // txtLineNo
            // 
            this.txtLineNo.Location = new System.Drawing.Point(69, 209);
            this.txtLineNo.MaxLength = 50;
            this.txtLineNo.Name = "txtLineNo";
            this.txtLineNo.Size = new System.Drawing.Size(65, 20);
            this.txtLineNo.TabIndex = 91;
            this.txtLineNo.Visible = false;
            this.txtLineNo.Leave += new System.EventHandler(this.txtProductDescription_Leave);
            // 
            // radGroupBox9
            // 
            this.radGroupBox9.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox9.Controls.Add(this.rgvTagInfo);
            this.radGroupBox9.HeaderText = "";
            this.radGroupBox9.Location = new System.Drawing.Point(309, 38);
            this.radGroupBox9.Name = "radGroupBox9";
            this.radGroupBox9.Size = new System.Drawing.Size(565, 132);
            this.radGroupBox9.TabIndex = 84;
            // 
            // rgvTagInfo
            // 
            this.rgvTagInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.rgvTagInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgvTagInfo.EnableHotTracking = false;
            this.rgvTagInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rgvTagInfo.ForeColor = System.Drawing.Color.Black;
            this.rgvTagInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgvTagInfo.Location = new System.Drawing.Point(2, 18);
            // 
            // rgvTagInfo
            // 
            this.rgvTagInfo.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.rgvTagInfo.MasterTemplate.AllowAddNewRow = false;
            this.rgvTagInfo.MasterTemplate.AllowColumnReorder = false;
            this.rgvTagInfo.MasterTemplate.AllowDeleteRow = false;
            this.rgvTagInfo.MasterTemplate.AllowDragToGroup = false;
            this.rgvTagInfo.MasterTemplate.AllowRowReorder = true;
            this.rgvTagInfo.MasterTemplate.AllowRowResize = false;
            this.rgvTagInfo.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.rgvTagInfo.MasterTemplate.ChildViewTabsPosition = Telerik.WinControls.UI.TabPositions.Left;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1.FieldName = "TagNumber";
            gridViewTextBoxColumn1.HeaderText = "Tag No";
            gridViewTextBoxColumn1.MinWidth = 80;
            gridViewTextBoxColumn1.Name = "TagNumber";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.FieldName = "TagDesc";
            gridViewTextBoxColumn2.HeaderText = "Description";
            gridViewTextBoxColumn2.MaxLength = 255;
            gridViewTextBoxColumn2.MinWidth = 460;
            gridViewTextBoxColumn2.Name = "Description";
            gridViewTextBoxColumn2.Width = 461;
            gridViewTextBoxColumn3.FieldName = "SerialNo";
            gridViewTextBoxColumn3.HeaderText = "SerialNo";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "SerialNo";
            this.rgvTagInfo.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.rgvTagInfo.MasterTemplate.EnableGrouping = false;
            this.rgvTagInfo.MasterTemplate.EnableSorting = false;
            this.rgvTagInfo.Name = "rgvTagInfo";
            this.rgvTagInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgvTagInfo.ShowGroupPanel = false;
            this.rgvTagInfo.Size = new System.Drawing.Size(561, 112);
            this.rgvTagInfo.TabIndex = 85;
            this.rgvTagInfo.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvTagInfo_ContextMenuOpening);
            // 
            // radGroupBox10
            // 
            this.radGroupBox10.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox10.Controls.Add(this.txtQuantity);
            this.radGroupBox10.Controls.Add(this.txtNotes);
            this.radGroupBox10.Controls.Add(this.txtProductDescription);
            this.radGroupBox10.Controls.Add(this.radLabel91);
            this.radGroupBox10.Controls.Add(this.radLabel92);
            this.radGroupBox10.Controls.Add(this.radLabel93);
            this.radGroupBox10.HeaderText = "";
            this.radGroupBox10.Location = new System.Drawing.Point(1, 38);
            this.radGroupBox10.Name = "radGroupBox10";
            this.radGroupBox10.Size = new System.Drawing.Size(305, 132);
            this.radGroupBox10.TabIndex = 80;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(122, 53);
            this.txtQuantity.MaxLength = 5;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(168, 20);
            this.txtQuantity.TabIndex = 82;
            this.txtQuantity.Text = "1";
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            this.txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuantity_KeyPress_1);
            this.txtQuantity.Leave += new System.EventHandler(this.txtQuantity_Leave);
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Location = new System.Drawing.Point(122, 78);
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(168, 48);
            this.txtNotes.TabIndex = 83;
            this.txtNotes.Leave += new System.EventHandler(this.txtProductDescription_Leave);
            // 
            // txtProductDescription
            // 
            this.txtProductDescription.Location = new System.Drawing.Point(122, 29);
            this.txtProductDescription.MaxLength = 255;
            this.txtProductDescription.Name = "txtProductDescription";
            this.txtProductDescription.Size = new System.Drawing.Size(168, 20);
            this.txtProductDescription.TabIndex = 81;
            this.txtProductDescription.Leave += new System.EventHandler(this.txtProductDescription_Leave);
            // 
            // radLabel91
            // 
            this.radLabel91.Location = new System.Drawing.Point(4, 29);
            this.radLabel91.Name = "radLabel91";
            this.radLabel91.Size = new System.Drawing.Size(105, 18);
            this.radLabel91.TabIndex = 1;
            this.radLabel91.Text = "Product Description";
            // 
            // radLabel92
            // 
            this.radLabel92.Location = new System.Drawing.Point(4, 78);
            this.radLabel92.Name = "radLabel92";
            this.radLabel92.Size = new System.Drawing.Size(36, 18);
            this.radLabel92.TabIndex = 1;
            this.radLabel92.Text = "Notes";
            // 
            // radLabel93
            // 
            this.radLabel93.Location = new System.Drawing.Point(4, 53);
            this.radLabel93.Name = "radLabel93";
            this.radLabel93.Size = new System.Drawing.Size(49, 18);
            this.radLabel93.TabIndex = 1;
            this.radLabel93.Text = "Quantity";
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(371, 9);
            this.txtTag.MaxLength = 255;
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(168, 20);
            this.txtTag.TabIndex = 2;
            this.txtTag.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.txtTag_ToolTipTextNeeded);
            this.txtTag.TextChanged += new System.EventHandler(this.txtTag_TextChanged);
            this.txtTag.Leave += new System.EventHandler(this.txtProductDescription_Leave);
            // 
            // lblTag
            // 
            this.lblTag.Location = new System.Drawing.Point(309, 10);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(25, 18);
            this.lblTag.TabIndex = 78;
            this.lblTag.Text = "Tag";
            // 
            // radLabel94
            // 
            this.radLabel94.Location = new System.Drawing.Point(-3, 9);
            this.radLabel94.Name = "radLabel94";
            this.radLabel94.Size = new System.Drawing.Size(52, 18);
            this.radLabel94.TabIndex = 76;
            this.radLabel94.Text = "Item No :";
            // 
            // rpvpSizingConstraints
            // 
            this.rpvpSizingConstraints.Controls.Add(this.radGroupBox11);
            this.rpvpSizingConstraints.Location = new System.Drawing.Point(10, 37);
            this.rpvpSizingConstraints.Name = "rpvpSizingConstraints";
            this.rpvpSizingConstraints.Size = new System.Drawing.Size(876, 612);
            this.rpvpSizingConstraints.Tag = "SizingConstraints";
            this.rpvpSizingConstraints.Text = "Line Item Preferences";
            // 
            // radGroupBox11
            // 
            this.radGroupBox11.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox11.Controls.Add(this.radPanel12);
            this.radGroupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox11.HeaderText = "";
            this.radGroupBox11.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox11.Name = "radGroupBox11";
            this.radGroupBox11.Size = new System.Drawing.Size(876, 612);
            this.radGroupBox11.TabIndex = 37;
            // 
            // radPanel12
            // 
            this.radPanel12.Controls.Add(this.ddlCavitatingVelocityUOM);
            this.radPanel12.Controls.Add(this.radgrpGasSizingk);
            this.radPanel12.Controls.Add(this.txtCavitatingVelocityTolerance);
            this.radPanel12.Controls.Add(this.lblKineticEnergy);
            this.radPanel12.Controls.Add(this.txtCavitatingVelocityLimit);
            this.radPanel12.Controls.Add(this.lblKPa);
            this.radPanel12.Controls.Add(this.radLabel78);
            this.radPanel12.Controls.Add(this.lblTolerance);
            this.radPanel12.Controls.Add(this.lblLimit);
            this.radPanel12.Controls.Add(this.lblKineticEnergyforcriticalflows);
            this.radPanel12.Controls.Add(this.lblAdditionalAttenuation);
            this.radPanel12.Controls.Add(this.lblKineticEnergyforsubcriticalflows);
            this.radPanel12.Controls.Add(this.lblFlashingVelocity);
            this.radPanel12.Controls.Add(this.ddlDensity);
            this.radPanel12.Controls.Add(this.lbldensity);
            this.radPanel12.Controls.Add(this.lblAdditionalAttenuationUOM);
            this.radPanel12.Controls.Add(this.lblMaximumAllowableNoiseUOM);
            this.radPanel12.Controls.Add(this.lblMach);
            this.radPanel12.Controls.Add(this.lblKineticEnergyforcriticalflowsUOM);
            this.radPanel12.Controls.Add(this.lblKineticEnergyforsubcriticalflowsUOM);
            this.radPanel12.Controls.Add(this.txtadditinalAttenuation);
            this.radPanel12.Controls.Add(this.ddlFlashingVelocityUOM);
            this.radPanel12.Controls.Add(this.ddlLiquidVelocityUOM);
            this.radPanel12.Controls.Add(this.txtLiquidVelocityTolerance);
            this.radPanel12.Controls.Add(this.txtKineticEnergyforcriticalflowsTolerance);
            this.radPanel12.Controls.Add(this.txtKineticEnergyforsubcriticalflowsLimit);
            this.radPanel12.Controls.Add(this.txtKineticEnergyforsubcriticalflowsTolerance);
            this.radPanel12.Controls.Add(this.txtKineticEnergyforcriticalflowsLimit);
            this.radPanel12.Controls.Add(this.txtFlashingVelocityTolerance);
            this.radPanel12.Controls.Add(this.txtFlashingVelocityLimit);
            this.radPanel12.Controls.Add(this.txtGasVelocityTolerance);
            this.radPanel12.Controls.Add(this.radGroupBox15);
            this.radPanel12.Controls.Add(this.txtThirdHeading);
            this.radPanel12.Controls.Add(this.txtFifthHeading);
            this.radPanel12.Controls.Add(this.txtFourthHeading);
            this.radPanel12.Controls.Add(this.txtSecondHeading);
            this.radPanel12.Controls.Add(this.txtFirstHeading);
            this.radPanel12.Controls.Add(this.txtLiquidVelocityLimit);
            this.radPanel12.Controls.Add(this.txtMaxNoiseDBA);
            this.radPanel12.Controls.Add(this.lblThirdHeading);
            this.radPanel12.Controls.Add(this.lblSecondHeading);
            this.radPanel12.Controls.Add(this.lblFirstHeading);
            this.radPanel12.Controls.Add(this.lblFifthHeading);
            this.radPanel12.Controls.Add(this.lblFourthHeading);
            this.radPanel12.Controls.Add(this.rlblMaxAllowablenoise);
            this.radPanel12.Controls.Add(this.radchkboxReducedTrimSize);
            this.radPanel12.Controls.Add(this.txtGasVelocityLimit);
            this.radPanel12.Controls.Add(this.rlblliquidvelocity);
            this.radPanel12.Controls.Add(this.rlblmaxgasvelocity);
            this.radPanel12.Controls.Add(this.radgrpPctOpen);
            this.radPanel12.Location = new System.Drawing.Point(0, 0);
            this.radPanel12.Name = "radPanel12";
            this.radPanel12.Size = new System.Drawing.Size(938, 579);
            this.radPanel12.TabIndex = 78;
            // 
            // ddlCavitatingVelocityUOM
            // 
            this.ddlCavitatingVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCavitatingVelocityUOM.Location = new System.Drawing.Point(791, 318);
            this.ddlCavitatingVelocityUOM.Name = "ddlCavitatingVelocityUOM";
            this.ddlCavitatingVelocityUOM.RootElement.StretchVertically = true;
            this.ddlCavitatingVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlCavitatingVelocityUOM.TabIndex = 141;
            this.ddlCavitatingVelocityUOM.Text = "m/sec";
            this.ddlCavitatingVelocityUOM.Visible = false;
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);
            // 
            // radgrpGasSizingk
            // 
            this.radgrpGasSizingk.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radgrpGasSizingk.Controls.Add(this.rbIdealGas);
            this.radgrpGasSizingk.Controls.Add(this.rbRealGas);
            this.radgrpGasSizingk.HeaderText = "Valve Sizing Gas";
            this.radgrpGasSizingk.Location = new System.Drawing.Point(54, 416);
            this.radgrpGasSizingk.Name = "radgrpGasSizingk";
            this.radgrpGasSizingk.Size = new System.Drawing.Size(281, 50);
            this.radgrpGasSizingk.TabIndex = 189;
            this.radgrpGasSizingk.Text = "Valve Sizing Gas";
            this.radgrpGasSizingk.Visible = false;
            // 
            // rbIdealGas
            // 
            this.rbIdealGas.Location = new System.Drawing.Point(159, 21);
            this.rbIdealGas.Name = "rbIdealGas";
            this.rbIdealGas.RootElement.StretchHorizontally = true;
            this.rbIdealGas.RootElement.StretchVertically = true;
            this.rbIdealGas.Size = new System.Drawing.Size(114, 18);
            this.rbIdealGas.TabIndex = 38;
            this.rbIdealGas.Text = "Ideal Gas";
            this.rbIdealGas.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbIdealGas_ToggleStateChanged);
            // 
            // rbRealGas
            // 
            this.rbRealGas.Location = new System.Drawing.Point(46, 21);
            this.rbRealGas.Name = "rbRealGas";
            this.rbRealGas.RootElement.StretchHorizontally = true;
            this.rbRealGas.RootElement.StretchVertically = true;
            this.rbRealGas.Size = new System.Drawing.Size(94, 18);
            this.rbRealGas.TabIndex = 37;
            this.rbRealGas.TabStop = true;
            this.rbRealGas.Text = "Real Gas";
            this.rbRealGas.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbRealGas.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbRealGas_ToggleStateChanged);
            // 
            // txtCavitatingVelocityTolerance
            // 
            this.txtCavitatingVelocityTolerance.Location = new System.Drawing.Point(665, 318);
            this.txtCavitatingVelocityTolerance.MaxLength = 10;
            this.txtCavitatingVelocityTolerance.Name = "txtCavitatingVelocityTolerance";
            this.txtCavitatingVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtCavitatingVelocityTolerance.TabIndex = 143;
            this.txtCavitatingVelocityTolerance.TabStop = false;
            this.txtCavitatingVelocityTolerance.Text = "6.6 ";
            this.txtCavitatingVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCavitatingVelocityTolerance.Visible = false;
            // 
            // lblKineticEnergy
            // 
            this.lblKineticEnergy.Location = new System.Drawing.Point(348, 290);
            this.lblKineticEnergy.MaximumSize = new System.Drawing.Size(120, 20);
            this.lblKineticEnergy.MinimumSize = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.Name = "lblKineticEnergy";
            this.lblKineticEnergy.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.lblKineticEnergy.RootElement.MinSize = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.Size = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.TabIndex = 188;
            this.lblKineticEnergy.Text = "Kinetic Energy";
            this.lblKineticEnergy.Visible = false;
            // 
            // txtCavitatingVelocityLimit
            // 
            this.txtCavitatingVelocityLimit.Location = new System.Drawing.Point(541, 318);
            this.txtCavitatingVelocityLimit.Name = "txtCavitatingVelocityLimit";
            this.txtCavitatingVelocityLimit.Size = new System.Drawing.Size(111, 20);
            this.txtCavitatingVelocityLimit.TabIndex = 140;
            this.txtCavitatingVelocityLimit.Text = "6";
            this.txtCavitatingVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCavitatingVelocityLimit.Visible = false;
            this.txtCavitatingVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtCavitatingVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtCavitatingVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxVelocity_KeyPress);
            // 
            // lblKPa
            // 
            this.lblKPa.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKPa.Location = new System.Drawing.Point(541, 318);
            this.lblKPa.MaximumSize = new System.Drawing.Size(52, 20);
            this.lblKPa.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblKPa.Name = "lblKPa";
            this.lblKPa.RootElement.MaxSize = new System.Drawing.Size(52, 20);
            this.lblKPa.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblKPa.Size = new System.Drawing.Size(40, 20);
            this.lblKPa.TabIndex = 187;
            this.lblKPa.Text = "KPa";
            this.lblKPa.Visible = false;
            // 
            // radLabel78
            // 
            this.radLabel78.Location = new System.Drawing.Point(348, 318);
            this.radLabel78.MaximumSize = new System.Drawing.Size(0, 20);
            this.radLabel78.MinimumSize = new System.Drawing.Size(0, 20);
            this.radLabel78.Name = "radLabel78";
            this.radLabel78.RootElement.MaxSize = new System.Drawing.Size(0, 20);
            this.radLabel78.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.radLabel78.Size = new System.Drawing.Size(0, 20);
            this.radLabel78.TabIndex = 142;
            this.radLabel78.Text = "Cavitating Velocity";
            this.radLabel78.Visible = false;
            // 
            // lblTolerance
            // 
            this.lblTolerance.Location = new System.Drawing.Point(693, 47);
            this.lblTolerance.MaximumSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.MinimumSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.RootElement.MaxSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.RootElement.MinSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.Size = new System.Drawing.Size(60, 20);
            this.lblTolerance.TabIndex = 184;
            this.lblTolerance.Text = "Tolerance ";
            // 
            // lblLimit
            // 
            this.lblLimit.Location = new System.Drawing.Point(574, 47);
            this.lblLimit.MaximumSize = new System.Drawing.Size(60, 20);
            this.lblLimit.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.RootElement.MaxSize = new System.Drawing.Size(60, 20);
            this.lblLimit.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblLimit.Size = new System.Drawing.Size(40, 20);
            this.lblLimit.TabIndex = 186;
            this.lblLimit.Text = "Limit";
            // 
            // lblKineticEnergyforcriticalflows
            // 
            this.lblKineticEnergyforcriticalflows.Location = new System.Drawing.Point(348, 236);
            this.lblKineticEnergyforcriticalflows.MaximumSize = new System.Drawing.Size(200, 20);
            this.lblKineticEnergyforcriticalflows.MinimumSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.Name = "lblKineticEnergyforcriticalflows";
            this.lblKineticEnergyforcriticalflows.RootElement.MaxSize = new System.Drawing.Size(200, 20);
            this.lblKineticEnergyforcriticalflows.RootElement.MinSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.Size = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.TabIndex = 185;
            this.lblKineticEnergyforcriticalflows.Text = "Kinetic Energy for critical flows";
            this.lblKineticEnergyforcriticalflows.Visible = false;
            // 
            // lblAdditionalAttenuation
            // 
            this.lblAdditionalAttenuation.Location = new System.Drawing.Point(348, 263);
            this.lblAdditionalAttenuation.MaximumSize = new System.Drawing.Size(132, 20);
            this.lblAdditionalAttenuation.MinimumSize = new System.Drawing.Size(130, 20);
            this.lblAdditionalAttenuation.Name = "lblAdditionalAttenuation";
            this.lblAdditionalAttenuation.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.lblAdditionalAttenuation.RootElement.MinSize = new System.Drawing.Size(130, 20);
            this.lblAdditionalAttenuation.Size = new System.Drawing.Size(130, 20);
            this.lblAdditionalAttenuation.TabIndex = 182;
            this.lblAdditionalAttenuation.Text = "Additional Attenuation";
            this.lblAdditionalAttenuation.Visible = false;
            // 
            // lblKineticEnergyforsubcriticalflows
            // 
            this.lblKineticEnergyforsubcriticalflows.Location = new System.Drawing.Point(348, 211);
            this.lblKineticEnergyforsubcriticalflows.MaximumSize = new System.Drawing.Size(220, 20);
            this.lblKineticEnergyforsubcriticalflows.MinimumSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.Name = "lblKineticEnergyforsubcriticalflows";
            this.lblKineticEnergyforsubcriticalflows.RootElement.MaxSize = new System.Drawing.Size(220, 20);
            this.lblKineticEnergyforsubcriticalflows.RootElement.MinSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.Size = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.TabIndex = 181;
            this.lblKineticEnergyforsubcriticalflows.Text = "Kinetic Energy for subcritical flows";
            this.lblKineticEnergyforsubcriticalflows.Visible = false;
            // 
            // lblFlashingVelocity
            // 
            this.lblFlashingVelocity.Location = new System.Drawing.Point(348, 100);
            this.lblFlashingVelocity.MaximumSize = new System.Drawing.Size(132, 20);
            this.lblFlashingVelocity.MinimumSize = new System.Drawing.Size(110, 20);
            this.lblFlashingVelocity.Name = "lblFlashingVelocity";
            this.lblFlashingVelocity.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.lblFlashingVelocity.RootElement.MinSize = new System.Drawing.Size(110, 20);
            this.lblFlashingVelocity.Size = new System.Drawing.Size(110, 20);
            this.lblFlashingVelocity.TabIndex = 180;
            this.lblFlashingVelocity.Text = "Flashing Velocity";
            // 
            // ddlDensity
            // 
            this.ddlDensity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDensity.Location = new System.Drawing.Point(541, 185);
            this.ddlDensity.Name = "ddlDensity";
            this.ddlDensity.Size = new System.Drawing.Size(111, 20);
            this.ddlDensity.TabIndex = 35;
            this.ddlDensity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlDensity_SelectedIndexChanged);
            // 
            // lbldensity
            // 
            this.lbldensity.Location = new System.Drawing.Point(348, 185);
            this.lbldensity.MaximumSize = new System.Drawing.Size(70, 20);
            this.lbldensity.MinimumSize = new System.Drawing.Size(70, 20);
            this.lbldensity.Name = "lbldensity";
            this.lbldensity.RootElement.MaxSize = new System.Drawing.Size(70, 20);
            this.lbldensity.RootElement.MinSize = new System.Drawing.Size(70, 20);
            this.lbldensity.Size = new System.Drawing.Size(70, 20);
            this.lbldensity.TabIndex = 178;
            this.lbldensity.Text = "Density";
            // 
            // lblAdditionalAttenuationUOM
            // 
            this.lblAdditionalAttenuationUOM.AutoSize = true;
            this.lblAdditionalAttenuationUOM.Location = new System.Drawing.Point(662, 265);
            this.lblAdditionalAttenuationUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblAdditionalAttenuationUOM.Name = "lblAdditionalAttenuationUOM";
            this.lblAdditionalAttenuationUOM.Size = new System.Drawing.Size(27, 20);
            this.lblAdditionalAttenuationUOM.TabIndex = 177;
            this.lblAdditionalAttenuationUOM.Text = "dBA";
            this.lblAdditionalAttenuationUOM.Visible = false;
            // 
            // lblMaximumAllowableNoiseUOM
            // 
            this.lblMaximumAllowableNoiseUOM.AutoSize = true;
            this.lblMaximumAllowableNoiseUOM.Location = new System.Drawing.Point(662, 157);
            this.lblMaximumAllowableNoiseUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMaximumAllowableNoiseUOM.Name = "lblMaximumAllowableNoiseUOM";
            this.lblMaximumAllowableNoiseUOM.Size = new System.Drawing.Size(27, 20);
            this.lblMaximumAllowableNoiseUOM.TabIndex = 176;
            this.lblMaximumAllowableNoiseUOM.Text = "dBA";
            // 
            // lblMach
            // 
            this.lblMach.AutoSize = true;
            this.lblMach.Location = new System.Drawing.Point(791, 130);
            this.lblMach.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMach.Name = "lblMach";
            this.lblMach.Size = new System.Drawing.Size(35, 20);
            this.lblMach.TabIndex = 175;
            this.lblMach.Text = "Mach";
            // 
            // lblKineticEnergyforcriticalflowsUOM
            // 
            this.lblKineticEnergyforcriticalflowsUOM.AutoSize = true;
            this.lblKineticEnergyforcriticalflowsUOM.Location = new System.Drawing.Point(791, 239);
            this.lblKineticEnergyforcriticalflowsUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforcriticalflowsUOM.Name = "lblKineticEnergyforcriticalflowsUOM";
            this.lblKineticEnergyforcriticalflowsUOM.Size = new System.Drawing.Size(25, 20);
            this.lblKineticEnergyforcriticalflowsUOM.TabIndex = 174;
            this.lblKineticEnergyforcriticalflowsUOM.Text = "kPa";
            this.lblKineticEnergyforcriticalflowsUOM.Visible = false;
            // 
            // lblKineticEnergyforsubcriticalflowsUOM
            // 
            this.lblKineticEnergyforsubcriticalflowsUOM.AutoSize = true;
            this.lblKineticEnergyforsubcriticalflowsUOM.Location = new System.Drawing.Point(791, 213);
            this.lblKineticEnergyforsubcriticalflowsUOM.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblKineticEnergyforsubcriticalflowsUOM.Name = "lblKineticEnergyforsubcriticalflowsUOM";
            this.lblKineticEnergyforsubcriticalflowsUOM.Size = new System.Drawing.Size(25, 20);
            this.lblKineticEnergyforsubcriticalflowsUOM.TabIndex = 173;
            this.lblKineticEnergyforsubcriticalflowsUOM.Text = "kPa";
            this.lblKineticEnergyforsubcriticalflowsUOM.Visible = false;
            // 
            // txtadditinalAttenuation
            // 
            this.txtadditinalAttenuation.Location = new System.Drawing.Point(541, 263);
            this.txtadditinalAttenuation.MaxLength = 10;
            this.txtadditinalAttenuation.Name = "txtadditinalAttenuation";
            this.txtadditinalAttenuation.Size = new System.Drawing.Size(111, 20);
            this.txtadditinalAttenuation.TabIndex = 34;
            this.txtadditinalAttenuation.Text = "0";
            this.txtadditinalAttenuation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtadditinalAttenuation.Visible = false;
            this.txtadditinalAttenuation.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtadditinalAttenuation.TextChanged += new System.EventHandler(this.txtadditinalAttenuation_TextChanged);
            this.txtadditinalAttenuation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadditinalAttenuation_KeyPress);
            this.txtadditinalAttenuation.Leave += new System.EventHandler(this.txtadditinalAttenuation_Leave);
            // 
            // ddlFlashingVelocityUOM
            // 
            this.ddlFlashingVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFlashingVelocityUOM.Location = new System.Drawing.Point(791, 101);
            this.ddlFlashingVelocityUOM.Name = "ddlFlashingVelocityUOM";
            this.ddlFlashingVelocityUOM.RootElement.StretchVertically = true;
            this.ddlFlashingVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlFlashingVelocityUOM.TabIndex = 29;
            this.ddlFlashingVelocityUOM.Text = "m/sec";
            this.ddlFlashingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFlashingVelocityUOM_SelectedIndexChanged);
            // 
            // ddlLiquidVelocityUOM
            // 
            this.ddlLiquidVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlLiquidVelocityUOM.Location = new System.Drawing.Point(791, 74);
            this.ddlLiquidVelocityUOM.Name = "ddlLiquidVelocityUOM";
            this.ddlLiquidVelocityUOM.RootElement.StretchVertically = true;
            this.ddlLiquidVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlLiquidVelocityUOM.TabIndex = 27;
            this.ddlLiquidVelocityUOM.Text = "m/sec";
            this.ddlLiquidVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidVelocityUOM_SelectedIndexChanged);
            // 
            // txtLiquidVelocityTolerance
            // 
            this.txtLiquidVelocityTolerance.Location = new System.Drawing.Point(665, 74);
            this.txtLiquidVelocityTolerance.MaxLength = 10;
            this.txtLiquidVelocityTolerance.Name = "txtLiquidVelocityTolerance";
            this.txtLiquidVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtLiquidVelocityTolerance.TabIndex = 139;
            this.txtLiquidVelocityTolerance.TabStop = false;
            this.txtLiquidVelocityTolerance.Text = "6.6 ";
            this.txtLiquidVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKineticEnergyforcriticalflowsTolerance
            // 
            this.txtKineticEnergyforcriticalflowsTolerance.Location = new System.Drawing.Point(665, 237);
            this.txtKineticEnergyforcriticalflowsTolerance.MaxLength = 10;
            this.txtKineticEnergyforcriticalflowsTolerance.Name = "txtKineticEnergyforcriticalflowsTolerance";
            this.txtKineticEnergyforcriticalflowsTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforcriticalflowsTolerance.TabIndex = 153;
            this.txtKineticEnergyforcriticalflowsTolerance.TabStop = false;
            this.txtKineticEnergyforcriticalflowsTolerance.Text = "303";
            this.txtKineticEnergyforcriticalflowsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforcriticalflowsTolerance.Visible = false;
            // 
            // txtKineticEnergyforsubcriticalflowsLimit
            // 
            this.txtKineticEnergyforsubcriticalflowsLimit.Location = new System.Drawing.Point(541, 211);
            this.txtKineticEnergyforsubcriticalflowsLimit.MaxLength = 10;
            this.txtKineticEnergyforsubcriticalflowsLimit.Name = "txtKineticEnergyforsubcriticalflowsLimit";
            this.txtKineticEnergyforsubcriticalflowsLimit.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforsubcriticalflowsLimit.TabIndex = 31;
            this.txtKineticEnergyforsubcriticalflowsLimit.Text = "480";
            this.txtKineticEnergyforsubcriticalflowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforsubcriticalflowsLimit.Visible = false;
            this.txtKineticEnergyforsubcriticalflowsLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtKineticEnergyforsubcriticalflowsLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtKineticEnergyforsubcriticalflowsLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadditinalAttenuation_KeyPress);
            // 
            // txtKineticEnergyforsubcriticalflowsTolerance
            // 
            this.txtKineticEnergyforsubcriticalflowsTolerance.Location = new System.Drawing.Point(665, 211);
            this.txtKineticEnergyforsubcriticalflowsTolerance.MaxLength = 10;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Name = "txtKineticEnergyforsubcriticalflowsTolerance";
            this.txtKineticEnergyforsubcriticalflowsTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforsubcriticalflowsTolerance.TabIndex = 151;
            this.txtKineticEnergyforsubcriticalflowsTolerance.TabStop = false;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Text = "528";
            this.txtKineticEnergyforsubcriticalflowsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforsubcriticalflowsTolerance.Visible = false;
            // 
            // txtKineticEnergyforcriticalflowsLimit
            // 
            this.txtKineticEnergyforcriticalflowsLimit.Location = new System.Drawing.Point(541, 237);
            this.txtKineticEnergyforcriticalflowsLimit.MaxLength = 10;
            this.txtKineticEnergyforcriticalflowsLimit.Name = "txtKineticEnergyforcriticalflowsLimit";
            this.txtKineticEnergyforcriticalflowsLimit.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforcriticalflowsLimit.TabIndex = 32;
            this.txtKineticEnergyforcriticalflowsLimit.Text = "275 ";
            this.txtKineticEnergyforcriticalflowsLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforcriticalflowsLimit.Visible = false;
            this.txtKineticEnergyforcriticalflowsLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtKineticEnergyforcriticalflowsLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtKineticEnergyforcriticalflowsLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadditinalAttenuation_KeyPress);
            // 
            // txtFlashingVelocityTolerance
            // 
            this.txtFlashingVelocityTolerance.Location = new System.Drawing.Point(665, 101);
            this.txtFlashingVelocityTolerance.MaxLength = 10;
            this.txtFlashingVelocityTolerance.Name = "txtFlashingVelocityTolerance";
            this.txtFlashingVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtFlashingVelocityTolerance.TabIndex = 140;
            this.txtFlashingVelocityTolerance.TabStop = false;
            this.txtFlashingVelocityTolerance.Text = "110";
            this.txtFlashingVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFlashingVelocityLimit
            // 
            this.txtFlashingVelocityLimit.Location = new System.Drawing.Point(541, 101);
            this.txtFlashingVelocityLimit.MaxLength = 10;
            this.txtFlashingVelocityLimit.Name = "txtFlashingVelocityLimit";
            this.txtFlashingVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtFlashingVelocityLimit.TabIndex = 28;
            this.txtFlashingVelocityLimit.Text = "100";
            this.txtFlashingVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFlashingVelocityLimit.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtFlashingVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtFlashingVelocityLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxVelocity_KeyPress);
            // 
            // txtGasVelocityTolerance
            // 
            this.txtGasVelocityTolerance.AcceptsTab = true;
            this.txtGasVelocityTolerance.Location = new System.Drawing.Point(665, 128);
            this.txtGasVelocityTolerance.MaxLength = 10;
            this.txtGasVelocityTolerance.Name = "txtGasVelocityTolerance";
            this.txtGasVelocityTolerance.Size = new System.Drawing.Size(110, 20);
        }
    }
}
