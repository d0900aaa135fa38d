using AL.Common;
namespace AL.CPQ.Forms
{
    public partial class Lineitems
    {
        #region Component Designer generated code
        private void InitializeComponentPart8()
        {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lineitems));
		//    
		// radTxtPortSize_SRV
		// 
		this.radTxtPortSize_SRV.AutoCompleteDisplayMember = null;
		this.radTxtPortSize_SRV.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.radTxtPortSize_SRV.Location = new System.Drawing.Point(705, 25);
		this.radTxtPortSize_SRV.Name = "radTxtPortSize_SRV";
		this.radTxtPortSize_SRV.NullText = "Port Size";
		this.radTxtPortSize_SRV.Size = new System.Drawing.Size(137, 20);
		this.radTxtPortSize_SRV.TabIndex = 22;
		this.radTxtPortSize_SRV.TabStop = false;
		this.radTxtPortSize_SRV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTxtPortSize_SRV_KeyPress);
		// 
		// radLabel32
		// 
		this.radLabel32.Location = new System.Drawing.Point(8, 58);
		this.radLabel32.Name = "radLabel32";
		this.radLabel32.Size = new System.Drawing.Size(65, 18);
		this.radLabel32.TabIndex = 136;
		this.radLabel32.Text = "Flow Action";
		// 
		// radLabel34
		// 
		this.radLabel34.Location = new System.Drawing.Point(607, 58);
		this.radLabel34.Name = "radLabel34";
		this.radLabel34.Size = new System.Drawing.Size(54, 18);
		this.radLabel34.TabIndex = 134;
		this.radLabel34.Text = "Balancing";
		// 
		// radLabel35
		// 
		this.radLabel35.Location = new System.Drawing.Point(319, 58);
		this.radLabel35.Name = "radLabel35";
		this.radLabel35.Size = new System.Drawing.Size(98, 18);
		this.radLabel35.TabIndex = 133;
		this.radLabel35.Text = "Valve Stroke (mm)";
        this.radLabel36.Location = new System.Drawing.Point(607, 25);
        this.radLabel36.Name = "radLabel36";
        this.radLabel36.Size = new System.Drawing.Size(50, 18);
        this.radLabel36.TabIndex = 132;
        this.radLabel36.Text = "Port Size";
        // 
        // radLabel37
        // 
        this.radLabel37.Location = new System.Drawing.Point(319, 25);
        this.radLabel37.Name = "radLabel37";
        this.radLabel37.Size = new System.Drawing.Size(67, 18);
        this.radLabel37.TabIndex = 131;
        this.radLabel37.Text = "Rating Class";
        // 
        // radLabel38
        // 
        this.radLabel38.Location = new System.Drawing.Point(8, 25);
        this.radLabel38.Name = "radLabel38";
        this.radLabel38.Size = new System.Drawing.Size(56, 18);
        this.radLabel38.TabIndex = 130;
        this.radLabel38.Text = "Valve Size";

        // 
        // radGroup_SRVInputs
        // 
        this.radGroup_SRVInputs.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radGroup_SRVInputs.Controls.Add(this.radBtnControlRangeInfo);
        this.radGroup_SRVInputs.Controls.Add(this.label23);
        this.radGroup_SRVInputs.Controls.Add(this.radTxtAreaSensing_SRV);
        this.radGroup_SRVInputs.Controls.Add(this.radLabel30);
        this.radGroup_SRVInputs.Controls.Add(this.radLabel29);
        this.radGroup_SRVInputs.Controls.Add(this.csSpecActuatorModel_SRV);
        this.radGroup_SRVInputs.Controls.Add(this.csUnitValueSetPressure);
        this.radGroup_SRVInputs.Controls.Add(this.radLabel28);
        this.radGroup_SRVInputs.HeaderText = "Inputs";
        this.radGroup_SRVInputs.Location = new System.Drawing.Point(0, 132);
        this.radGroup_SRVInputs.Name = "radGroup_SRVInputs";
        this.radGroup_SRVInputs.Size = new System.Drawing.Size(874, 66);
        this.radGroup_SRVInputs.TabIndex = 142;
        this.radGroup_SRVInputs.Text = "Inputs";
        // 
        // radBtnControlRangeInfo
        // 
        this.radBtnControlRangeInfo.Image = ((System.Drawing.Image)(resources.GetObject("radBtnControlRangeInfo.Image")));
        this.radBtnControlRangeInfo.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.radBtnControlRangeInfo.Location = new System.Drawing.Point(572, 32);
        this.radBtnControlRangeInfo.Name = "radBtnControlRangeInfo";
        this.radBtnControlRangeInfo.Size = new System.Drawing.Size(22, 20);
        this.radBtnControlRangeInfo.TabIndex = 179;
        this.radBtnControlRangeInfo.Click += new System.EventHandler(this.radBtnControlRangeInfo_Click);
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(845, 39);
        this.label23.MinimumSize = new System.Drawing.Size(0, 20);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(25, 20);
        this.label23.TabIndex = 178;
        this.label23.Text = "cm²";
        // 
        // radTxtAreaSensing_SRV
        // 
        this.radTxtAreaSensing_SRV.AutoCompleteDisplayMember = null;
        this.radTxtAreaSensing_SRV.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.radTxtAreaSensing_SRV.Location = new System.Drawing.Point(705, 32);
        this.radTxtAreaSensing_SRV.MaxLength = 5;
        this.radTxtAreaSensing_SRV.Name = "radTxtAreaSensing_SRV";
        this.radTxtAreaSensing_SRV.NullText = "";
        this.radTxtAreaSensing_SRV.Size = new System.Drawing.Size(137, 20);
        this.radTxtAreaSensing_SRV.TabIndex = 154;
        this.radTxtAreaSensing_SRV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTxtAreaSensing_SRV_KeyPress);
        // 
        // radLabel30
        // 
        this.radLabel30.Location = new System.Drawing.Point(611, 32);
        this.radLabel30.Name = "radLabel30";
        this.radLabel30.Size = new System.Drawing.Size(71, 18);
        this.radLabel30.TabIndex = 153;
        this.radLabel30.Text = "Sensing Area";
        // 
        // radLabel29
        // 
        this.radLabel29.Location = new System.Drawing.Point(14, 32);
        this.radLabel29.Name = "radLabel29";
        this.radLabel29.Size = new System.Drawing.Size(84, 18);
        this.radLabel29.TabIndex = 152;
        this.radLabel29.Text = "Actuator Model";
        // 
        // csSpecActuatorModel_SRV
        // 
        this.csSpecActuatorModel_SRV.AttributeId = 0;
        this.csSpecActuatorModel_SRV.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.csSpecActuatorModel_SRV.HideInvalidValues = false;
        this.csSpecActuatorModel_SRV.Location = new System.Drawing.Point(429, 32);
        this.csSpecActuatorModel_SRV.Name = "csSpecActuatorModel_SRV";
        this.csSpecActuatorModel_SRV.ProductId = 0;
        this.csSpecActuatorModel_SRV.Size = new System.Drawing.Size(137, 20);
        this.csSpecActuatorModel_SRV.Spec = null;
        this.csSpecActuatorModel_SRV.TabIndex = 151;
        this.csSpecActuatorModel_SRV.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csSpecActuatorModel_SRV_SelectedIndexChanged);
        // 
        // csUnitValueSetPressure
        // 
        this.csUnitValueSetPressure.Location = new System.Drawing.Point(108, 25);
        this.csUnitValueSetPressure.Name = "csUnitValueSetPressure";
        this.csUnitValueSetPressure.Size = new System.Drawing.Size(178, 28);
        this.csUnitValueSetPressure.TabIndex = 134;
        this.csUnitValueSetPressure.UnitType = Shared.CommonShared.UnitType.Pressure;
        // 
        // radLabel28
        // 
        this.radLabel28.Location = new System.Drawing.Point(8, 32);
        this.radLabel28.Name = "radLabel28";
        this.radLabel28.Size = new System.Drawing.Size(67, 18);
        this.radLabel28.TabIndex = 133;
        this.radLabel28.Text = "Set Pressure";

        //
        // rpvpOrifice
        //
        this.rpvpOrifice.Controls.Add(this.rgvOrificeDetails);
        this.rpvpOrifice.Controls.Add(this.grpPlateSelection);
        this.rpvpOrifice.Controls.Add(this.pctOrifice);
        this.rpvpOrifice.Location = new System.Drawing.Point(10, 37);
        this.rpvpOrifice.Name = "rpvpOrifice";
        this.rpvpOrifice.Size = new System.Drawing.Size(876, 612);
        this.rpvpOrifice.Tag = "Orifice";
        this.rpvpOrifice.Text = "Orifice";
        // 
        // rgvOrificeDetails
        // 
        this.rgvOrificeDetails.AutoScroll = true;
        this.rgvOrificeDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
        this.rgvOrificeDetails.EnableHotTracking = false;
        this.rgvOrificeDetails.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.rgvOrificeDetails.ForeColor = System.Drawing.Color.Black;
        this.rgvOrificeDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.rgvOrificeDetails.Location = new System.Drawing.Point(0, 283);
        this.rgvOrificeDetails.MasterTemplate.AllowAddNewRow = false;
        this.rgvOrificeDetails.MasterTemplate.AllowCellContextMenu = false;
        this.rgvOrificeDetails.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.rgvOrificeDetails.MasterTemplate.AllowColumnReorder = false;
        this.rgvOrificeDetails.MasterTemplate.AllowDeleteRow = false;
        this.rgvOrificeDetails.MasterTemplate.EnableGrouping = false;
        this.rgvOrificeDetails.MasterTemplate.EnableSorting = false;
        this.rgvOrificeDetails.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
        this.rgvOrificeDetails.MasterTemplate.ShowRowHeaderColumn = false;
        this.rgvOrificeDetails.Name = "rgvOrificeDetails";
        this.rgvOrificeDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.rgvOrificeDetails.ShowGroupPanel = false;
        this.rgvOrificeDetails.ShowNoDataText = false;
        this.rgvOrificeDetails.Size = new System.Drawing.Size(868, 291);
        this.rgvOrificeDetails.TabIndex = 39;
        this.rgvOrificeDetails.Text = "rgvOrificeDetails";
        this.rgvOrificeDetails.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvOrificeDetails_CellFormatting);
        this.rgvOrificeDetails.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvOrificeDetails_CellEndEdit);
        // 
        // grpPlateSelection
        // 
        this.grpPlateSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.grpPlateSelection.Controls.Add(this.btnRemovePlate);
        this.grpPlateSelection.Controls.Add(this.btnCalculatePlate);
        this.grpPlateSelection.Controls.Add(this.rgvOrificeResults);
        this.grpPlateSelection.Controls.Add(this.radLabel73);
        this.grpPlateSelection.Controls.Add(this.ddlPlate1Size);
        this.grpPlateSelection.Controls.Add(this.ddlPlate2Size);
        this.grpPlateSelection.Controls.Add(this.ddlPlate3Size);
        this.grpPlateSelection.Controls.Add(this.ddlPlate4Size);
        this.grpPlateSelection.Controls.Add(this.ddlPlate1Cv);
        this.grpPlateSelection.Controls.Add(this.ddlPlate2Cv);
        this.grpPlateSelection.Controls.Add(this.ddlPlate3Cv);
        this.grpPlateSelection.Controls.Add(this.ddlPlate4Cv);
        this.grpPlateSelection.Controls.Add(this.lblPlateSize);
        this.grpPlateSelection.Controls.Add(this.lblPlate1);
        this.grpPlateSelection.Controls.Add(this.lblPlate2);
        this.grpPlateSelection.Controls.Add(this.lblPlate3);
        this.grpPlateSelection.Controls.Add(this.lblPlate4);
        this.grpPlateSelection.Controls.Add(this.ddlNoOfPlates);
        this.grpPlateSelection.Controls.Add(this.lblNoOfPlates);
        this.grpPlateSelection.HeaderText = "";
        this.grpPlateSelection.Location = new System.Drawing.Point(332, 0);
        this.grpPlateSelection.Name = "grpPlateSelection";
        this.grpPlateSelection.Size = new System.Drawing.Size(537, 280);
        this.grpPlateSelection.TabIndex = 37;
        // 
        // btnRemovePlate
        // 
        this.btnRemovePlate.Location = new System.Drawing.Point(437, 40);
        this.btnRemovePlate.Name = "btnRemovePlate";
        this.btnRemovePlate.Size = new System.Drawing.Size(89, 30);
        this.btnRemovePlate.TabIndex = 7;
        this.btnRemovePlate.Text = "Remove Plates";
        this.btnRemovePlate.Click += new System.EventHandler(this.btnRemovePlate_Click);
        // 
        // btnCalculatePlate
        // 
        this.btnCalculatePlate.Location = new System.Drawing.Point(437, 6);
        this.btnCalculatePlate.Name = "btnCalculatePlate";
        this.btnCalculatePlate.Size = new System.Drawing.Size(89, 30);
        this.btnCalculatePlate.TabIndex = 6;
        this.btnCalculatePlate.Text = "Calculate";
        this.btnCalculatePlate.Click += new System.EventHandler(this.btnCalculatePlate_Click);
        // 
        // rgvOrificeResults
        // 
        this.rgvOrificeResults.Location = new System.Drawing.Point(8, 83);
        this.rgvOrificeResults.MasterTemplate.AllowAddNewRow = false;
        this.rgvOrificeResults.MasterTemplate.AllowCellContextMenu = false;
        this.rgvOrificeResults.MasterTemplate.AllowColumnChooser = false;
        this.rgvOrificeResults.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.rgvOrificeResults.MasterTemplate.AllowColumnReorder = false;
        this.rgvOrificeResults.MasterTemplate.AllowColumnResize = false;
        this.rgvOrificeResults.MasterTemplate.AllowDeleteRow = false;
        this.rgvOrificeResults.MasterTemplate.AllowDragToGroup = false;
        this.rgvOrificeResults.MasterTemplate.AllowEditRow = false;
        this.rgvOrificeResults.MasterTemplate.AllowRowResize = false;
        this.rgvOrificeResults.MasterTemplate.EnableSorting = false;
        this.rgvOrificeResults.MasterTemplate.ShowRowHeaderColumn = false;
        this.rgvOrificeResults.Name = "rgvOrificeResults";
        this.rgvOrificeResults.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.rgvOrificeResults.ReadOnly = true;
        this.rgvOrificeResults.RootElement.Enabled = true;
        this.rgvOrificeResults.ShowGroupPanel = false;
        this.rgvOrificeResults.ShowNoDataText = false;
        this.rgvOrificeResults.Size = new System.Drawing.Size(524, 192);
        this.rgvOrificeResults.TabIndex = 107;
        // 
        // radLabel73
        // 
        this.radLabel73.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.radLabel73.Location = new System.Drawing.Point(93, 48);
        this.radLabel73.MaximumSize = new System.Drawing.Size(0, 20);
        this.radLabel73.MinimumSize = new System.Drawing.Size(0, 20);
        this.radLabel73.Name = "radLabel73";
        this.radLabel73.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.radLabel73.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.radLabel73.Size = new System.Drawing.Size(0, 20);
        this.radLabel73.TabIndex = 111;
        this.radLabel73.Text = "Cv :";

        // ddlPlate1Size
        // 
        this.ddlPlate1Size.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate1Size.Location = new System.Drawing.Point(120, 27);
        this.ddlPlate1Size.Name = "ddlPlate1Size";
        this.ddlPlate1Size.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate1Size.TabIndex = 1;
        this.ddlPlate1Size.Text = "1";
        this.ddlPlate1Size.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate1Size_SelectedIndexChanged);
        // 
        // ddlPlate2Size
        // 
        this.ddlPlate2Size.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate2Size.Location = new System.Drawing.Point(198, 27);
        this.ddlPlate2Size.Name = "ddlPlate2Size";
        this.ddlPlate2Size.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate2Size.TabIndex = 1;
        this.ddlPlate2Size.Text = "1";
        this.ddlPlate2Size.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate2Size_SelectedIndexChanged);
        // 
        // ddlPlate3Size
        // 
        this.ddlPlate3Size.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate3Size.Location = new System.Drawing.Point(276, 27);
        this.ddlPlate3Size.Name = "ddlPlate3Size";
        this.ddlPlate3Size.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate3Size.TabIndex = 1;
        this.ddlPlate3Size.Text = "1";
        this.ddlPlate3Size.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate3Size_SelectedIndexChanged);
        // 
        // ddlPlate4Size
        // 
        this.ddlPlate4Size.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate4Size.Location = new System.Drawing.Point(354, 27);
        this.ddlPlate4Size.Name = "ddlPlate4Size";
        this.ddlPlate4Size.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate4Size.TabIndex = 1;
        this.ddlPlate4Size.Text = "1";
        this.ddlPlate4Size.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate4Size_SelectedIndexChanged);
        // 
        // ddlPlate1Cv
        // 
        this.ddlPlate1Cv.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate1Cv.Location = new System.Drawing.Point(120, 49);
        this.ddlPlate1Cv.Name = "ddlPlate1Cv";
        this.ddlPlate1Cv.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate1Cv.TabIndex = 1;
        this.ddlPlate1Cv.Text = "1";
        this.ddlPlate1Cv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlPlate1Cv_KeyPress);
        this.ddlPlate1Cv.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate1Cv_SelectedIndexChanged);
        this.ddlPlate1Cv.TextChanged += new System.EventHandler(this.ddlPlate1Cv_TextChanged);
        // 
        // ddlPlate2Cv
        // 
        this.ddlPlate2Cv.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate2Cv.Location = new System.Drawing.Point(198, 49);
        this.ddlPlate2Cv.Name = "ddlPlate2Cv";
        this.ddlPlate2Cv.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate2Cv.TabIndex = 1;
        this.ddlPlate2Cv.Text = "1";
        this.ddlPlate2Cv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlPlate2Cv_KeyPress);
        this.ddlPlate2Cv.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate2Cv_SelectedIndexChanged);
        this.ddlPlate2Cv.TextChanged += new System.EventHandler(this.ddlPlate2Cv_TextChanged);
        // 
        // ddlPlate3Cv
        // 
        this.ddlPlate3Cv.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate3Cv.Location = new System.Drawing.Point(276, 49);
        this.ddlPlate3Cv.Name = "ddlPlate3Cv";
        this.ddlPlate3Cv.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate3Cv.TabIndex = 1;
        this.ddlPlate3Cv.Text = "1";
        this.ddlPlate3Cv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlPlate3Cv_KeyPress);
        this.ddlPlate3Cv.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate3Cv_SelectedIndexChanged);
        this.ddlPlate3Cv.TextChanged += new System.EventHandler(this.ddlPlate3Cv_TextChanged);
        // 
        // ddlPlate4Cv
        // 
        this.ddlPlate4Cv.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlPlate4Cv.Location = new System.Drawing.Point(354, 49);
        this.ddlPlate4Cv.Name = "ddlPlate4Cv";
        this.ddlPlate4Cv.Size = new System.Drawing.Size(75, 20);
        this.ddlPlate4Cv.TabIndex = 1;
        this.ddlPlate4Cv.Text = "1";
        this.ddlPlate4Cv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlPlate4Cv_KeyPress);
        this.ddlPlate4Cv.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPlate4Cv_SelectedIndexChanged);
        this.ddlPlate4Cv.TextChanged += new System.EventHandler(this.ddlPlate4Cv_TextChanged);
        // 
        // lblPlateSize
        // 
        this.lblPlateSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPlateSize.Location = new System.Drawing.Point(85, 25);
        this.lblPlateSize.MaximumSize = new System.Drawing.Size(0, 20);
        this.lblPlateSize.MinimumSize = new System.Drawing.Size(0, 20);
        this.lblPlateSize.Name = "lblPlateSize";
        this.lblPlateSize.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.lblPlateSize.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.lblPlateSize.Size = new System.Drawing.Size(0, 20);
        this.lblPlateSize.TabIndex = 110;
        this.lblPlateSize.Text = "Size :";
        // 
        // lblPlate1
        // 
        this.lblPlate1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPlate1.Location = new System.Drawing.Point(136, 6);
        this.lblPlate1.MaximumSize = new System.Drawing.Size(0, 20);
        this.lblPlate1.MinimumSize = new System.Drawing.Size(0, 20);
        this.lblPlate1.Name = "lblPlate1";
        this.lblPlate1.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.lblPlate1.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.lblPlate1.Size = new System.Drawing.Size(0, 20);
        this.lblPlate1.TabIndex = 110;
        this.lblPlate1.Text = "Plate 1";
        // 
        // lblPlate2
        // 
        this.lblPlate2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPlate2.Location = new System.Drawing.Point(214, 6);
        this.lblPlate2.MaximumSize = new System.Drawing.Size(0, 20);
        this.lblPlate2.MinimumSize = new System.Drawing.Size(0, 20);
        this.lblPlate2.Name = "lblPlate2";
        this.lblPlate2.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.lblPlate2.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.lblPlate2.Size = new System.Drawing.Size(0, 20);
        this.lblPlate2.TabIndex = 110;
        this.lblPlate2.Text = "Plate 2";
        // 
        // lblPlate3
        // 
        this.lblPlate3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPlate3.Location = new System.Drawing.Point(292, 6);
        this.lblPlate3.MaximumSize = new System.Drawing.Size(0, 20);
        this.lblPlate3.MinimumSize = new System.Drawing.Size(0, 20);
        this.lblPlate3.Name = "lblPlate3";
        this.lblPlate3.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.lblPlate3.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.lblPlate3.Size = new System.Drawing.Size(0, 20);
        this.lblPlate3.TabIndex = 110;
        this.lblPlate3.Text = "Plate 3";
        // 
        // lblPlate4
        // 
        this.lblPlate4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPlate4.Location = new System.Drawing.Point(370, 6);
        this.lblPlate4.MaximumSize = new System.Drawing.Size(0, 20);
        this.lblPlate4.MinimumSize = new System.Drawing.Size(0, 20);
        this.lblPlate4.Name = "lblPlate4";
        this.lblPlate4.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.lblPlate4.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.lblPlate4.Size = new System.Drawing.Size(0, 20);
        this.lblPlate4.TabIndex = 110;
        this.lblPlate4.Text = "Plate 4";
        // 
        // ddlNoOfPlates
        // 
        this.ddlNoOfPlates.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.ddlNoOfPlates.Location = new System.Drawing.Point(16, 27);
        this.ddlNoOfPlates.Name = "ddlNoOfPlates";
        this.ddlNoOfPlates.Size = new System.Drawing.Size(55, 20);
        this.ddlNoOfPlates.TabIndex = 2;
        this.ddlNoOfPlates.Text = "1";
        this.ddlNoOfPlates.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlNoOfPlates_SelectedIndexChanged);
        // 
        // lblNoOfPlates
        // 
        this.lblNoOfPlates.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNoOfPlates.Location = new System.Drawing.Point(6, 6);
        this.lblNoOfPlates.MaximumSize = new System.Drawing.Size(0, 20);
        this.lblNoOfPlates.MinimumSize = new System.Drawing.Size(0, 20);
        this.lblNoOfPlates.Name = "lblNoOfPlates";
        this.lblNoOfPlates.RootElement.MaxSize = new System.Drawing.Size(0, 20);
        this.lblNoOfPlates.RootElement.MinSize = new System.Drawing.Size(0, 20);
        this.lblNoOfPlates.Size = new System.Drawing.Size(0, 20);
        this.lblNoOfPlates.TabIndex = 50;
        this.lblNoOfPlates.Text = "No. of Plates :";
        // 
        // pctOrifice
        // 
        this.pctOrifice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.pctOrifice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pctOrifice.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pctOrifice.ErrorImage")));
        this.pctOrifice.Image = ((System.Drawing.Image)(resources.GetObject("pctOrifice.Image")));
        this.pctOrifice.Location = new System.Drawing.Point(0, 6);
        this.pctOrifice.Name = "pctOrifice";
        this.pctOrifice.Size = new System.Drawing.Size(328, 272);
        this.pctOrifice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pctOrifice.TabIndex = 23;
        this.pctOrifice.TabStop = false;

        // 
        // rpvpNoise
        // 
        this.rpvpNoise.Controls.Add(this.radPageView3);
        this.rpvpNoise.Location = new System.Drawing.Point(10, 37);
        this.rpvpNoise.Name = "rpvpNoise";
        this.rpvpNoise.Size = new System.Drawing.Size(876, 612);
        this.rpvpNoise.Tag = "Noise";
        this.rpvpNoise.Text = "Noise";
        // 
        // radPageView3
        // 
        this.radPageView3.Controls.Add(this.rpvpNoiseDetails);
        this.radPageView3.Controls.Add(this.rpvpLpifi);
        this.radPageView3.Controls.Add(this.rpvpEtaSfi);
        this.radPageView3.Controls.Add(this.rpvpGxfi);
        this.radPageView3.Controls.Add(this.rpvpGyfi);
        this.radPageView3.Controls.Add(this.rpvpTLfi);
        this.radPageView3.Controls.Add(this.rpvpLpe1mfi);
        this.radPageView3.Controls.Add(this.rpvpLpiRfi);
        this.radPageView3.Controls.Add(this.rpvpLpiSfi);
        this.radPageView3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPageView3.Location = new System.Drawing.Point(0, 0);
        this.radPageView3.Name = "radPageView3";
        this.radPageView3.SelectedPage = this.rpvpLpiSfi;
        this.radPageView3.Size = new System.Drawing.Size(876, 612);
        this.radPageView3.TabIndex = 0;
        this.radPageView3.Text = "radPageView3";
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView3.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
        // 
        // rpvpNoiseDetails
        // 
        this.rpvpNoiseDetails.Controls.Add(this.rpvNoise_Selection);
        this.rpvpNoiseDetails.Location = new System.Drawing.Point(10, 37);
        this.rpvpNoiseDetails.Name = "rpvpNoiseDetails";
        this.rpvpNoiseDetails.Size = new System.Drawing.Size(917, 564);
        this.rpvpNoiseDetails.Text = "Noise Details";
        // 
        // rpvNoise_Selection
        // 
        this.rpvNoise_Selection.Controls.Add(this.rpvpGasNoise);
        this.rpvNoise_Selection.Controls.Add(this.rpvpLiquidNoise);
        this.rpvNoise_Selection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rpvNoise_Selection.Location = new System.Drawing.Point(0, 0);
        this.rpvNoise_Selection.Name = "rpvNoise_Selection";
        this.rpvNoise_Selection.SelectedPage = this.rpvpGasNoise;
        this.rpvNoise_Selection.Size = new System.Drawing.Size(917, 564);
        this.rpvNoise_Selection.TabIndex = 0;
        this.rpvNoise_Selection.Text = "radPageView4";
        this.rpvNoise_Selection.SelectedPageChanged += new System.EventHandler(this.rpvNoise_Selection_SelectedPageChanged);
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvNoise_Selection.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvNoise_Selection.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Bottom;
        ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvNoise_Selection.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Auto;
        // 
        // rpvpGasNoise
        // 
        this.rpvpGasNoise.Controls.Add(this.rgvGasNoise);
        this.rpvpGasNoise.Location = new System.Drawing.Point(10, 10);
        this.rpvpGasNoise.Name = "rpvpGasNoise";
        this.rpvpGasNoise.Size = new System.Drawing.Size(896, 516);
        this.rpvpGasNoise.Text = "Gas";
        // 
        // rgvGasNoise
        // 
        this.rgvGasNoise.AutoScroll = true;
        this.rgvGasNoise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
        this.rgvGasNoise.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rgvGasNoise.EnableHotTracking = false;
        this.rgvGasNoise.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.rgvGasNoise.ForeColor = System.Drawing.Color.Black;
        this.rgvGasNoise.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.rgvGasNoise.Location = new System.Drawing.Point(0, 0);
        this.rgvGasNoise.MasterTemplate.AllowAddNewRow = false;
        this.rgvGasNoise.MasterTemplate.AllowCellContextMenu = false;
        this.rgvGasNoise.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.rgvGasNoise.MasterTemplate.AllowColumnReorder = false;
        this.rgvGasNoise.MasterTemplate.AllowDeleteRow = false;
        this.rgvGasNoise.MasterTemplate.EnableGrouping = false;
        this.rgvGasNoise.MasterTemplate.EnableSorting = false;
        this.rgvGasNoise.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
        this.rgvGasNoise.MasterTemplate.ShowRowHeaderColumn = false;
        this.rgvGasNoise.Name = "rgvGasNoise";
        this.rgvGasNoise.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.rgvGasNoise.ShowGroupPanel = false;
        this.rgvGasNoise.ShowNoDataText = false;
        this.rgvGasNoise.Size = new System.Drawing.Size(896, 516);
        this.rgvGasNoise.TabIndex = 10;
        this.rgvGasNoise.Text = "radGridView6";
        this.rgvGasNoise.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvGasNoise_CellFormatting);
        // 
        // rpvpLiquidNoise
        // 
        this.rpvpLiquidNoise.Controls.Add(this.rgvLiquidNoise);
        this.rpvpLiquidNoise.Location = new System.Drawing.Point(10, 10);
        this.rpvpLiquidNoise.Name = "rpvpLiquidNoise";
        this.rpvpLiquidNoise.Size = new System.Drawing.Size(729, 516);
        this.rpvpLiquidNoise.Text = "Liquid";
        // 
        // rgvLiquidNoise
        // 
        this.rgvLiquidNoise.AutoScroll = true;
        this.rgvLiquidNoise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
        this.rgvLiquidNoise.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rgvLiquidNoise.EnableHotTracking = false;
        this.rgvLiquidNoise.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.rgvLiquidNoise.ForeColor = System.Drawing.Color.Black;
        this.rgvLiquidNoise.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.rgvLiquidNoise.Location = new System.Drawing.Point(0, 0);
        this.rgvLiquidNoise.MasterTemplate.AllowAddNewRow = false;
        this.rgvLiquidNoise.MasterTemplate.AllowCellContextMenu = false;
        this.rgvLiquidNoise.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.rgvLiquidNoise.MasterTemplate.AllowColumnReorder = false;
        this.rgvLiquidNoise.MasterTemplate.AllowDeleteRow = false;
        this.rgvLiquidNoise.MasterTemplate.EnableGrouping = false;
        this.rgvLiquidNoise.MasterTemplate.EnableSorting = false;
        this.rgvLiquidNoise.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
        this.rgvLiquidNoise.MasterTemplate.ShowRowHeaderColumn = false;
        this.rgvLiquidNoise.Name = "rgvLiquidNoise";
        this.rgvLiquidNoise.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.rgvLiquidNoise.ShowGroupPanel = false;
        this.rgvLiquidNoise.ShowNoDataText = false;
        this.rgvLiquidNoise.Size = new System.Drawing.Size(729, 516);
        this.rgvLiquidNoise.TabIndex = 11;
        this.rgvLiquidNoise.Text = "radGridView6";
        this.rgvLiquidNoise.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvLiquidNoise_CellFormatting);

        // 
        // rpvpLpifi
        // 
        this.rpvpLpifi.Controls.Add(this.radPanelLpi);
        this.rpvpLpifi.Location = new System.Drawing.Point(10, 37);
        this.rpvpLpifi.Name = "rpvpLpifi";
        this.rpvpLpifi.Size = new System.Drawing.Size(917, 564);
        this.rpvpLpifi.Text = "Lpi(fi)";
        // 
        // radPanelLpi
        // 
        this.radPanelLpi.AutoScroll = true;
        this.radPanelLpi.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelLpi.Location = new System.Drawing.Point(0, 0);
        this.radPanelLpi.Name = "radPanelLpi";
        this.radPanelLpi.Size = new System.Drawing.Size(917, 564);
        this.radPanelLpi.TabIndex = 0;
        // 
        // rpvpEtaSfi
        // 
        this.rpvpEtaSfi.Controls.Add(this.radPanelEtas);
        this.rpvpEtaSfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpEtaSfi.Name = "rpvpEtaSfi";
        this.rpvpEtaSfi.Size = new System.Drawing.Size(917, 564);
        this.rpvpEtaSfi.Text = "EtaS(fi)";
        // 
        // radPanelEtas
        // 
        this.radPanelEtas.AutoScroll = true;
        this.radPanelEtas.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelEtas.Location = new System.Drawing.Point(0, 0);
        this.radPanelEtas.Name = "radPanelEtas";
        this.radPanelEtas.Size = new System.Drawing.Size(917, 564);
        this.radPanelEtas.TabIndex = 1;
        // 
        // rpvpGxfi
        // 
        this.rpvpGxfi.Controls.Add(this.radPanelGx);
        this.rpvpGxfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpGxfi.Name = "rpvpGxfi";
        this.rpvpGxfi.Size = new System.Drawing.Size(917, 564);
        this.rpvpGxfi.Text = "Gx(fi)";
        // 
        // radPanelGx
        // 
        this.radPanelGx.AutoScroll = true;
        this.radPanelGx.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelGx.Location = new System.Drawing.Point(0, 0);
        this.radPanelGx.Name = "radPanelGx";
        this.radPanelGx.Size = new System.Drawing.Size(917, 564);
        this.radPanelGx.TabIndex = 1;
        // 
        // rpvpGyfi
        // 
        this.rpvpGyfi.Controls.Add(this.radPanelGy);
        this.rpvpGyfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpGyfi.Name = "rpvpGyfi";
        this.rpvpGyfi.Size = new System.Drawing.Size(917, 564);
        this.rpvpGyfi.Text = "Gy(fi)";
        // 
        // radPanelGy
        // 
        this.radPanelGy.AutoScroll = true;
        this.radPanelGy.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelGy.Location = new System.Drawing.Point(0, 0);
        this.radPanelGy.Name = "radPanelGy";
        this.radPanelGy.Size = new System.Drawing.Size(917, 564);
        this.radPanelGy.TabIndex = 1;
        // 
        // rpvpTLfi
        // 
        this.rpvpTLfi.Controls.Add(this.radPanelTL);
        this.rpvpTLfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpTLfi.Name = "rpvpTLfi";
        this.rpvpTLfi.Size = new System.Drawing.Size(917, 564);
        this.rpvpTLfi.Text = "TL(fi)";
        // 
        // radPanelTL
        // 
        this.radPanelTL.AutoScroll = true;
        this.radPanelTL.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelTL.Location = new System.Drawing.Point(0, 0);
        this.radPanelTL.Name = "radPanelTL";
        this.radPanelTL.Size = new System.Drawing.Size(917, 564);
        this.radPanelTL.TabIndex = 1;
        // 
        // rpvpLpe1mfi
        // 
        this.rpvpLpe1mfi.Controls.Add(this.radPanelLpe1m);
        this.rpvpLpe1mfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpLpe1mfi.Name = "rpvpLpe1mfi";
        this.rpvpLpe1mfi.Size = new System.Drawing.Size(917, 564);
        this.rpvpLpe1mfi.Text = "Lpe1m(fi)";
        // 
        // radPanelLpe1m
        // 
        this.radPanelLpe1m.AutoScroll = true;
        this.radPanelLpe1m.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelLpe1m.Location = new System.Drawing.Point(0, 0);
        this.radPanelLpe1m.Name = "radPanelLpe1m";
        this.radPanelLpe1m.Size = new System.Drawing.Size(917, 564);
        this.radPanelLpe1m.TabIndex = 1;
        // 
        // rpvpLpiRfi
        // 
        this.rpvpLpiRfi.Controls.Add(this.radPanelLpiR);
        this.rpvpLpiRfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpLpiRfi.Name = "rpvpLpiRfi";
        this.rpvpLpiRfi.Size = new System.Drawing.Size(917, 564);
        this.rpvpLpiRfi.Text = "LpiR(fi)";
        // 
        // radPanelLpiR
        // 
        this.radPanelLpiR.AutoScroll = true;
        this.radPanelLpiR.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelLpiR.Location = new System.Drawing.Point(0, 0);
        this.radPanelLpiR.Name = "radPanelLpiR";
        this.radPanelLpiR.Size = new System.Drawing.Size(917, 564);
        this.radPanelLpiR.TabIndex = 1;
        // 
        // rpvpLpiSfi
        // 
        this.rpvpLpiSfi.Controls.Add(this.radPanelLpiS);
        this.rpvpLpiSfi.Location = new System.Drawing.Point(10, 37);
        this.rpvpLpiSfi.Name = "rpvpLpiSfi";
        this.rpvpLpiSfi.Size = new System.Drawing.Size(855, 564);
        this.rpvpLpiSfi.Text = "LpiS(fi)";
        // 
        // radPanelLpiS
        // 
        this.radPanelLpiS.AutoScroll = true;
        this.radPanelLpiS.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radPanelLpiS.Location = new System.Drawing.Point(0, 0);
        this.radPanelLpiS.Name = "radPanelLpiS";
        this.radPanelLpiS.Size = new System.Drawing.Size(855, 564);
        this.radPanelLpiS.TabIndex = 1;

        // 
        // rpvpCavitation
        // 
        this.rpvpCavitation.Controls.Add(this.rgvCavitation);
        this.rpvpCavitation.Location = new System.Drawing.Point(10, 37);
        this.rpvpCavitation.Name = "rpvpCavitation";
        this.rpvpCavitation.Size = new System.Drawing.Size(876, 612);
        this.rpvpCavitation.Tag = "Cavitation";
        this.rpvpCavitation.Text = "Cavitation";
        // 
        // rgvCavitation
        // 
        this.rgvCavitation.AutoScroll = true;
        this.rgvCavitation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
        this.rgvCavitation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rgvCavitation.EnableHotTracking = false;
        this.rgvCavitation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.rgvCavitation.ForeColor = System.Drawing.Color.Black;
        this.rgvCavitation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.rgvCavitation.Location = new System.Drawing.Point(0, 0);
        this.rgvCavitation.MasterTemplate.AllowAddNewRow = false;
        this.rgvCavitation.MasterTemplate.AllowCellContextMenu = false;
        this.rgvCavitation.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.rgvCavitation.MasterTemplate.AllowColumnReorder = false;
        this.rgvCavitation.MasterTemplate.AllowDeleteRow = false;
        this.rgvCavitation.MasterTemplate.EnableGrouping = false;
        this.rgvCavitation.MasterTemplate.EnableSorting = false;
        this.rgvCavitation.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
        this.rgvCavitation.MasterTemplate.ShowRowHeaderColumn = false;
        this.rgvCavitation.Name = "rgvCavitation";
        this.rgvCavitation.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.rgvCavitation.ShowGroupPanel = false;
        this.rgvCavitation.ShowNoDataText = false;
        this.rgvCavitation.Size = new System.Drawing.Size(876, 612);
        this.rgvCavitation.TabIndex = 11;
        this.rgvCavitation.Text = "radGridView6";
        this.rgvCavitation.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvCavitation_CellFormatting);

        // 
        // rpvpFlowCurve
        // 
        this.rpvpFlowCurve.Controls.Add(this.radSplitContainerFlowcurve);
        this.rpvpFlowCurve.Location = new System.Drawing.Point(10, 37);
        this.rpvpFlowCurve.Name = "rpvpFlowCurve";
        this.rpvpFlowCurve.Size = new System.Drawing.Size(876, 612);
        this.rpvpFlowCurve.Tag = "FlowCurve";
        this.rpvpFlowCurve.Text = "Flow Curve";
        // 
        // radSplitContainerFlowcurve
        // 
        this.radSplitContainerFlowcurve.Controls.Add(this.splitPanel5);
        this.radSplitContainerFlowcurve.Controls.Add(this.splitPanel6);
        this.radSplitContainerFlowcurve.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radSplitContainerFlowcurve.Location = new System.Drawing.Point(0, 0);
        this.radSplitContainerFlowcurve.Name = "radSplitContainerFlowcurve";
        this.radSplitContainerFlowcurve.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.radSplitContainerFlowcurve.Size = new System.Drawing.Size(876, 612);
        this.radSplitContainerFlowcurve.SplitterWidth = 4;
        this.radSplitContainerFlowcurve.TabIndex = 0;
        this.radSplitContainerFlowcurve.TabStop = false;
        this.radSplitContainerFlowcurve.Text = "radSplitContainer4";
        // 
        // splitPanel5
        // 
        this.splitPanel5.Controls.Add(this.radgrpCustomTrim);
        this.splitPanel5.Controls.Add(this.rgv_condLabel_Point);
        this.splitPanel5.Controls.Add(this.rgvFlowCurveSelectionAttribs);
        this.splitPanel5.Controls.Add(this.lblFlowCurveInfo);
        this.splitPanel5.Location = new System.Drawing.Point(0, 0);
        this.splitPanel5.Name = "splitPanel5";
        this.splitPanel5.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel5.Size = new System.Drawing.Size(292, 612);
        this.splitPanel5.SizeInfo.AbsoluteSize = new System.Drawing.Size(292, 200);
        this.splitPanel5.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.1192308F, 0F);
        this.splitPanel5.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        this.splitPanel5.SizeInfo.SplitterCorrection = new System.Drawing.Size(-112, 0);
        this.splitPanel5.TabIndex = 0;
        this.splitPanel5.TabStop = false;
        this.splitPanel5.Text = "splitPanel5";
        // 
        // radgrpCustomTrim
        // 
        this.radgrpCustomTrim.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.radgrpCustomTrim.Controls.Add(this.chkCustomPctOpen);
        this.radgrpCustomTrim.Controls.Add(this.btnFlowCurvePlotCv);
        this.radgrpCustomTrim.Controls.Add(this.btnFlowCurveAccept);
        this.radgrpCustomTrim.Controls.Add(this.txtFlowCurveCustomCv);
        this.radgrpCustomTrim.Controls.Add(this.txtFlowCurveCustomPctOpen);
        this.radgrpCustomTrim.Controls.Add(this.lblFlowCurveCustomPctOpen);
        this.radgrpCustomTrim.Controls.Add(this.lblFlowCurveCustomCv);
        this.radgrpCustomTrim.HeaderText = "";
        this.radgrpCustomTrim.Location = new System.Drawing.Point(9, 416);
        this.radgrpCustomTrim.Name = "radgrpCustomTrim";
        this.radgrpCustomTrim.Size = new System.Drawing.Size(260, 75);
        this.radgrpCustomTrim.TabIndex = 54;
        // 
        // chkCustomPctOpen
        // 
        this.chkCustomPctOpen.Location = new System.Drawing.Point(4, 3);
        this.chkCustomPctOpen.Name = "chkCustomPctOpen";
        this.chkCustomPctOpen.Size = new System.Drawing.Size(84, 18);
        this.chkCustomPctOpen.TabIndex = 59;
        this.chkCustomPctOpen.Text = "Custom Trim";
        this.chkCustomPctOpen.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkCustomPctOpen_ToggleStateChanged);
        // 
        // btnFlowCurvePlotCv
        // 
        this.btnFlowCurvePlotCv.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        }
        #endregion
    }
}
