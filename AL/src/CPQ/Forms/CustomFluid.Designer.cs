namespace AL.CPQ.Forms
{
    partial class CustomFluid
    {
        private System.ComponentModel.IContainer components = null;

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
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomFluid));
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.RadPanelTreeview = new Telerik.WinControls.UI.RadPanel();
            this.radCvGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.ddlMolecularWeight = new AL.Common.DraviNo.CsDropDown();
            this.ddlSimilarToFluid = new Telerik.WinControls.UI.RadDropDownList();
            this.chkSimilarTo = new System.Windows.Forms.CheckBox();
            this.ddlPressurePV = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlViscosity = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlDensity = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlTemperatureRef = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlTemperatureTC = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlPressurePC = new Telerik.WinControls.UI.RadDropDownList();
            this.chkAddtoLibrary = new System.Windows.Forms.CheckBox();
            this.ddlOtherFluid = new Telerik.WinControls.UI.RadDropDownList();
            this.cstxtCpbyCv = new AL.DraviNo.CsTextbox();
            this.cstxtRefTemp = new AL.DraviNo.CsTextbox();
            this.radlblRefTemp = new Telerik.WinControls.UI.RadLabel();
            this.cstxtViscosity = new AL.DraviNo.CsTextbox();
            this.radlblViscosity = new Telerik.WinControls.UI.RadLabel();
            this.cstxtDensity = new AL.DraviNo.CsTextbox();
            this.radlblDensity = new Telerik.WinControls.UI.RadLabel();
            this.cstxtPC = new AL.DraviNo.CsTextbox();
            this.cstxtMW = new AL.DraviNo.CsTextbox();
            this.cstxtEqE = new AL.DraviNo.CsTextbox();
            this.radlblPvEqE = new Telerik.WinControls.UI.RadLabel();
            this.cstxtEqD = new AL.DraviNo.CsTextbox();
            this.radlblPvEqD = new Telerik.WinControls.UI.RadLabel();
            this.cstxtEqC = new AL.DraviNo.CsTextbox();
            this.radlblPvEqC = new Telerik.WinControls.UI.RadLabel();
            this.cstxtEqB = new AL.DraviNo.CsTextbox();
            this.radlblPvEqB = new Telerik.WinControls.UI.RadLabel();
            this.radlblPvEqValues = new Telerik.WinControls.UI.RadLabel();
            this.csddlPvEqType = new AL.Common.DraviNo.CsDropDown();
            this.csddlFluidState = new AL.Common.DraviNo.CsDropDown();
            this.radlblMW = new Telerik.WinControls.UI.RadLabel();
            this.cstxtEqA = new AL.DraviNo.CsTextbox();
            this.radlblPvEqA = new Telerik.WinControls.UI.RadLabel();
            this.cstxtTCCompressibility = new AL.DraviNo.CsTextbox();
            this.radlblPvEqTypeCpCv = new Telerik.WinControls.UI.RadLabel();
            this.radlbFluidName = new Telerik.WinControls.UI.RadLabel();
            this.radlblTCCompressibility = new Telerik.WinControls.UI.RadLabel();
            this.radlblPC = new Telerik.WinControls.UI.RadLabel();
            this.radlblFluidState = new Telerik.WinControls.UI.RadLabel();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnDelete = new Telerik.WinControls.UI.RadButton();
            this.lblNote = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelTreeview)).BeginInit();
            this.RadPanelTreeview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCvGroupBox)).BeginInit();
            this.radCvGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMolecularWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSimilarToFluid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPressurePV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlViscosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTemperatureRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTemperatureTC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPressurePC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOtherFluid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtCpbyCv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtRefTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRefTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtViscosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblViscosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtMW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlPvEqType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlFluidState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblMW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtTCCompressibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqTypeCpCv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlbFluidName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTCCompressibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblFluidState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(443, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeName = "Breeze";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(347, 240);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 28);
            this.btnOk.TabIndex = 23;
            this.btnOk.Text = "OK";
            this.btnOk.ThemeName = "Breeze";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // RadPanelTreeview
            // 
            this.RadPanelTreeview.Controls.Add(this.radCvGroupBox);
            this.RadPanelTreeview.Location = new System.Drawing.Point(0, 4);
            this.RadPanelTreeview.Name = "RadPanelTreeview";
            this.RadPanelTreeview.Size = new System.Drawing.Size(536, 230);
            this.RadPanelTreeview.TabIndex = 101;
            this.RadPanelTreeview.ThemeName = "Windows8";
            // 
            // radCvGroupBox
            // 
            this.radCvGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radCvGroupBox.Controls.Add(this.ddlMolecularWeight);
            this.radCvGroupBox.Controls.Add(this.ddlSimilarToFluid);
            this.radCvGroupBox.Controls.Add(this.chkSimilarTo);
            this.radCvGroupBox.Controls.Add(this.ddlPressurePV);
            this.radCvGroupBox.Controls.Add(this.ddlViscosity);
            this.radCvGroupBox.Controls.Add(this.ddlDensity);
            this.radCvGroupBox.Controls.Add(this.ddlTemperatureRef);
            this.radCvGroupBox.Controls.Add(this.ddlTemperatureTC);
            this.radCvGroupBox.Controls.Add(this.ddlPressurePC);
            this.radCvGroupBox.Controls.Add(this.chkAddtoLibrary);
            this.radCvGroupBox.Controls.Add(this.ddlOtherFluid);
            this.radCvGroupBox.Controls.Add(this.cstxtCpbyCv);
            this.radCvGroupBox.Controls.Add(this.cstxtRefTemp);
            this.radCvGroupBox.Controls.Add(this.radlblRefTemp);
            this.radCvGroupBox.Controls.Add(this.cstxtViscosity);
            this.radCvGroupBox.Controls.Add(this.radlblViscosity);
            this.radCvGroupBox.Controls.Add(this.cstxtDensity);
            this.radCvGroupBox.Controls.Add(this.radlblDensity);
            this.radCvGroupBox.Controls.Add(this.cstxtPC);
            this.radCvGroupBox.Controls.Add(this.cstxtMW);
            this.radCvGroupBox.Controls.Add(this.cstxtEqE);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqE);
            this.radCvGroupBox.Controls.Add(this.cstxtEqD);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqD);
            this.radCvGroupBox.Controls.Add(this.cstxtEqC);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqC);
            this.radCvGroupBox.Controls.Add(this.cstxtEqB);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqB);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqValues);
            this.radCvGroupBox.Controls.Add(this.csddlPvEqType);
            this.radCvGroupBox.Controls.Add(this.csddlFluidState);
            this.radCvGroupBox.Controls.Add(this.radlblMW);
            this.radCvGroupBox.Controls.Add(this.cstxtEqA);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqA);
            this.radCvGroupBox.Controls.Add(this.cstxtTCCompressibility);
            this.radCvGroupBox.Controls.Add(this.radlblPvEqTypeCpCv);
            this.radCvGroupBox.Controls.Add(this.radlbFluidName);
            this.radCvGroupBox.Controls.Add(this.radlblTCCompressibility);
            this.radCvGroupBox.Controls.Add(this.radlblPC);
            this.radCvGroupBox.Controls.Add(this.radlblFluidState);
            this.radCvGroupBox.HeaderText = "";
            this.radCvGroupBox.Location = new System.Drawing.Point(4, 5);
            this.radCvGroupBox.Name = "radCvGroupBox";
            this.radCvGroupBox.Size = new System.Drawing.Size(529, 220);
            this.radCvGroupBox.TabIndex = 100;
            // 
            // ddlMolecularWeight
            // 
            this.ddlMolecularWeight.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlMolecularWeight.Enabled = false;
            radListDataItem1.Tag = "Kg/K-mol";
            radListDataItem1.Text = "Kg/K-mol";
            radListDataItem1.TextWrap = true;
            this.ddlMolecularWeight.Items.Add(radListDataItem1);
            this.ddlMolecularWeight.Location = new System.Drawing.Point(129, 145);
            this.ddlMolecularWeight.Name = "ddlMolecularWeight";
            this.ddlMolecularWeight.Size = new System.Drawing.Size(79, 20);
            this.ddlMolecularWeight.TabIndex = 74;
            // 
            // ddlSimilarToFluid
            // 
            this.ddlSimilarToFluid.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddlSimilarToFluid.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlSimilarToFluid.Location = new System.Drawing.Point(129, 77);
            this.ddlSimilarToFluid.MaxLength = 28;
            this.ddlSimilarToFluid.Name = "ddlSimilarToFluid";
            this.ddlSimilarToFluid.RootElement.StretchVertically = true;
            this.ddlSimilarToFluid.Size = new System.Drawing.Size(153, 20);
            this.ddlSimilarToFluid.TabIndex = 4;
            this.ddlSimilarToFluid.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlSimilarToFluid_SelectedIndexChanged);
            // 
            // chkSimilarTo
            // 
            this.chkSimilarTo.AutoSize = true;
            this.chkSimilarTo.Location = new System.Drawing.Point(17, 79);
            this.chkSimilarTo.Name = "chkSimilarTo";
            this.chkSimilarTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkSimilarTo.Size = new System.Drawing.Size(75, 17);
            this.chkSimilarTo.TabIndex = 3;
            this.chkSimilarTo.Text = "Similar To";
            this.chkSimilarTo.UseVisualStyleBackColor = true;
            this.chkSimilarTo.CheckedChanged += new System.EventHandler(this.chkSimilarTo_CheckedChanged);
            // 
            // ddlPressurePV
            // 
            this.ddlPressurePV.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPressurePV.Location = new System.Drawing.Point(129, 168);
            this.ddlPressurePV.Name = "ddlPressurePV";
            this.ddlPressurePV.RootElement.StretchVertically = true;
            this.ddlPressurePV.Size = new System.Drawing.Size(79, 20);
            this.ddlPressurePV.TabIndex = 10;
            this.ddlPressurePV.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressurePV_SelectedIndexChanged);
            // 
            // ddlViscosity
            // 
            this.ddlViscosity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlViscosity.Location = new System.Drawing.Point(378, 77);
            this.ddlViscosity.Name = "ddlViscosity";
            this.ddlViscosity.RootElement.StretchVertically = true;
            this.ddlViscosity.Size = new System.Drawing.Size(63, 20);
            this.ddlViscosity.TabIndex = 16;
            this.ddlViscosity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlViscosity_SelectedIndexChanged);
            // 
            // ddlDensity
            // 
            this.ddlDensity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDensity.Location = new System.Drawing.Point(378, 54);
            this.ddlDensity.Name = "ddlDensity";
            this.ddlDensity.RootElement.StretchVertically = true;
            this.ddlDensity.Size = new System.Drawing.Size(63, 20);
            this.ddlDensity.TabIndex = 14;
            this.ddlDensity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlDensity_SelectedIndexChanged);
            // 
            // ddlTemperatureRef
            // 
            this.ddlTemperatureRef.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlTemperatureRef.Location = new System.Drawing.Point(129, 191);
            this.ddlTemperatureRef.Name = "ddlTemperatureRef";
            this.ddlTemperatureRef.RootElement.StretchVertically = true;
            this.ddlTemperatureRef.Size = new System.Drawing.Size(79, 20);
            this.ddlTemperatureRef.TabIndex = 12;
            this.ddlTemperatureRef.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperatureRef_SelectedIndexChanged);
            // 
            // ddlTemperatureTC
            // 
            this.ddlTemperatureTC.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlTemperatureTC.Location = new System.Drawing.Point(129, 122);
            this.ddlTemperatureTC.Name = "ddlTemperatureTC";
            this.ddlTemperatureTC.RootElement.StretchVertically = true;
            this.ddlTemperatureTC.Size = new System.Drawing.Size(79, 20);
            this.ddlTemperatureTC.TabIndex = 7;
            this.ddlTemperatureTC.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperatureTC_SelectedIndexChanged);
            // 
            // ddlPressurePC
            // 
            this.ddlPressurePC.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPressurePC.Location = new System.Drawing.Point(129, 99);
            this.ddlPressurePC.Name = "ddlPressurePC";
            this.ddlPressurePC.RootElement.StretchVertically = true;
            this.ddlPressurePC.Size = new System.Drawing.Size(79, 20);
            this.ddlPressurePC.TabIndex = 5;
            this.ddlPressurePC.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressurePC_SelectedIndexChanged);
            // 
            // chkAddtoLibrary
            // 
            this.chkAddtoLibrary.AutoSize = true;
            this.chkAddtoLibrary.Location = new System.Drawing.Point(17, 8);
            this.chkAddtoLibrary.Name = "chkAddtoLibrary";
            this.chkAddtoLibrary.Size = new System.Drawing.Size(98, 17);
            this.chkAddtoLibrary.TabIndex = 0;
            this.chkAddtoLibrary.Text = "Add to Library";
            this.chkAddtoLibrary.UseVisualStyleBackColor = true;
            this.chkAddtoLibrary.CheckedChanged += new System.EventHandler(this.chkAddtoLibrary_CheckedChanged);
            // 
            // ddlOtherFluid
            // 
            this.ddlOtherFluid.Location = new System.Drawing.Point(129, 54);
            this.ddlOtherFluid.MaxLength = 28;
            this.ddlOtherFluid.Name = "ddlOtherFluid";
            this.ddlOtherFluid.RootElement.StretchVertically = true;
            this.ddlOtherFluid.Size = new System.Drawing.Size(153, 20);
            this.ddlOtherFluid.TabIndex = 2;
            this.ddlOtherFluid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ddlOtherFluid_KeyPress);
            this.ddlOtherFluid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ddlOtherFluid_KeyDown);
            this.ddlOtherFluid.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlOtherFluid_SelectedIndexChanged);
            // 
            // cstxtCpbyCv
            // 
            this.cstxtCpbyCv.DecimalAllowed = false;
            this.cstxtCpbyCv.Location = new System.Drawing.Point(211, 168);
            this.cstxtCpbyCv.MaxLength = 255;
            this.cstxtCpbyCv.Name = "cstxtCpbyCv";
            this.cstxtCpbyCv.negativeSign = null;
            this.cstxtCpbyCv.NumericEntry = false;
            this.cstxtCpbyCv.Size = new System.Drawing.Size(70, 20);
            this.cstxtCpbyCv.TabIndex = 11;
            this.cstxtCpbyCv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtCpbyCv.Visible = false;
            this.cstxtCpbyCv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // cstxtRefTemp
            // 
            this.cstxtRefTemp.DecimalAllowed = false;
            this.cstxtRefTemp.Location = new System.Drawing.Point(211, 191);
            this.cstxtRefTemp.MaxLength = 255;
            this.cstxtRefTemp.Name = "cstxtRefTemp";
            this.cstxtRefTemp.negativeSign = null;
            this.cstxtRefTemp.NumericEntry = false;
            this.cstxtRefTemp.Size = new System.Drawing.Size(70, 20);
            this.cstxtRefTemp.TabIndex = 13;
            this.cstxtRefTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtRefTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblRefTemp
            // 
            this.radlblRefTemp.Location = new System.Drawing.Point(17, 192);
            this.radlblRefTemp.Name = "radlblRefTemp";
            this.radlblRefTemp.Size = new System.Drawing.Size(92, 18);
            this.radlblRefTemp.TabIndex = 62;
            this.radlblRefTemp.Text = "Ref. Temperature";
            // 
            // cstxtViscosity
            // 
            this.cstxtViscosity.DecimalAllowed = false;
            this.cstxtViscosity.Location = new System.Drawing.Point(443, 77);
            this.cstxtViscosity.MaxLength = 255;
            this.cstxtViscosity.Name = "cstxtViscosity";
            this.cstxtViscosity.negativeSign = null;
            this.cstxtViscosity.NumericEntry = false;
            this.cstxtViscosity.Size = new System.Drawing.Size(70, 20);
            this.cstxtViscosity.TabIndex = 17;
            this.cstxtViscosity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtViscosity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblViscosity
            // 
            this.radlblViscosity.Location = new System.Drawing.Point(305, 78);
            this.radlblViscosity.Name = "radlblViscosity";
            this.radlblViscosity.Size = new System.Drawing.Size(50, 18);
            this.radlblViscosity.TabIndex = 60;
            this.radlblViscosity.Text = "Viscosity";
            // 
            // cstxtDensity
            // 
            this.cstxtDensity.DecimalAllowed = false;
            this.cstxtDensity.Location = new System.Drawing.Point(443, 54);
            this.cstxtDensity.MaxLength = 255;
            this.cstxtDensity.Name = "cstxtDensity";
            this.cstxtDensity.negativeSign = null;
            this.cstxtDensity.NumericEntry = false;
            this.cstxtDensity.Size = new System.Drawing.Size(70, 20);
            this.cstxtDensity.TabIndex = 15;
            this.cstxtDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtDensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblDensity
            // 
            this.radlblDensity.Location = new System.Drawing.Point(305, 54);
            this.radlblDensity.Name = "radlblDensity";
            this.radlblDensity.Size = new System.Drawing.Size(43, 18);
            this.radlblDensity.TabIndex = 58;
            this.radlblDensity.Text = "Density";
            // 
            // cstxtPC
            // 
            this.cstxtPC.DecimalAllowed = false;
            this.cstxtPC.Location = new System.Drawing.Point(211, 99);
            this.cstxtPC.MaxLength = 255;
            this.cstxtPC.Name = "cstxtPC";
            this.cstxtPC.negativeSign = null;
            this.cstxtPC.NumericEntry = true;
            this.cstxtPC.Size = new System.Drawing.Size(70, 20);
            this.cstxtPC.TabIndex = 6;
            this.cstxtPC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtPC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // cstxtMW
            // 
            this.cstxtMW.DecimalAllowed = false;
            this.cstxtMW.Location = new System.Drawing.Point(211, 145);
            this.cstxtMW.MaxLength = 255;
            this.cstxtMW.Name = "cstxtMW";
            this.cstxtMW.negativeSign = null;
            this.cstxtMW.NumericEntry = true;
            this.cstxtMW.Size = new System.Drawing.Size(70, 20);
            this.cstxtMW.TabIndex = 9;
            this.cstxtMW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtMW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // cstxtEqE
            // 
            this.cstxtEqE.DecimalAllowed = false;
            this.cstxtEqE.Location = new System.Drawing.Point(443, 191);
            this.cstxtEqE.MaxLength = 6;
            this.cstxtEqE.Name = "cstxtEqE";
            this.cstxtEqE.negativeSign = null;
            this.cstxtEqE.NumericEntry = true;
            this.cstxtEqE.Size = new System.Drawing.Size(70, 20);
            this.cstxtEqE.TabIndex = 22;
            this.cstxtEqE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtEqE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblPvEqE
            // 
            this.radlblPvEqE.Location = new System.Drawing.Point(411, 193);
            this.radlblPvEqE.Name = "radlblPvEqE";
            this.radlblPvEqE.Size = new System.Drawing.Size(27, 18);
            this.radlblPvEqE.TabIndex = 56;
            this.radlblPvEqE.Text = "Eq E";
            // 
            // cstxtEqD
            // 
            this.cstxtEqD.DecimalAllowed = false;
            this.cstxtEqD.Location = new System.Drawing.Point(443, 168);
            this.cstxtEqD.MaxLength = 6;
            this.cstxtEqD.Name = "cstxtEqD";
            this.cstxtEqD.negativeSign = null;
            this.cstxtEqD.NumericEntry = true;
            this.cstxtEqD.Size = new System.Drawing.Size(70, 20);
            this.cstxtEqD.TabIndex = 21;
            this.cstxtEqD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtEqD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblPvEqD
            // 
            this.radlblPvEqD.Location = new System.Drawing.Point(411, 170);
            this.radlblPvEqD.Name = "radlblPvEqD";
            this.radlblPvEqD.Size = new System.Drawing.Size(30, 18);
            this.radlblPvEqD.TabIndex = 54;
            this.radlblPvEqD.Text = "Eq D";
            // 
            // cstxtEqC
            // 
            this.cstxtEqC.DecimalAllowed = false;
            this.cstxtEqC.Location = new System.Drawing.Point(443, 145);
            this.cstxtEqC.MaxLength = 6;
            this.cstxtEqC.Name = "cstxtEqC";
            this.cstxtEqC.negativeSign = null;
            this.cstxtEqC.NumericEntry = true;
            this.cstxtEqC.Size = new System.Drawing.Size(70, 20);
            this.cstxtEqC.TabIndex = 20;
            this.cstxtEqC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtEqC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblPvEqC
            // 
            this.radlblPvEqC.Location = new System.Drawing.Point(411, 147);
            this.radlblPvEqC.Name = "radlblPvEqC";
            this.radlblPvEqC.Size = new System.Drawing.Size(29, 18);
            this.radlblPvEqC.TabIndex = 52;
            this.radlblPvEqC.Text = "Eq C";
            // 
            // cstxtEqB
            // 
            this.cstxtEqB.DecimalAllowed = false;
            this.cstxtEqB.Location = new System.Drawing.Point(443, 122);
            this.cstxtEqB.MaxLength = 6;
            this.cstxtEqB.Name = "cstxtEqB";
            this.cstxtEqB.negativeSign = null;
            this.cstxtEqB.NumericEntry = true;
            this.cstxtEqB.Size = new System.Drawing.Size(70, 20);
            this.cstxtEqB.TabIndex = 19;
            this.cstxtEqB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtEqB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblPvEqB
            // 
            this.radlblPvEqB.Location = new System.Drawing.Point(411, 124);
            this.radlblPvEqB.Name = "radlblPvEqB";
            this.radlblPvEqB.Size = new System.Drawing.Size(28, 18);
            this.radlblPvEqB.TabIndex = 50;
            this.radlblPvEqB.Text = "Eq B";
            // 
            // radlblPvEqValues
            // 
            this.radlblPvEqValues.Location = new System.Drawing.Point(305, 101);
            this.radlblPvEqValues.Name = "radlblPvEqValues";
            this.radlblPvEqValues.Size = new System.Drawing.Size(101, 18);
            this.radlblPvEqValues.TabIndex = 49;
            this.radlblPvEqValues.Text = "Pv Equation Values";
            // 
            // csddlPvEqType
            // 
            this.csddlPvEqType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlPvEqType.Location = new System.Drawing.Point(211, 169);
            this.csddlPvEqType.Name = "csddlPvEqType";
            this.csddlPvEqType.Size = new System.Drawing.Size(70, 20);
            this.csddlPvEqType.TabIndex = 6;
            this.csddlPvEqType.Text = "India";
            // 
            // csddlFluidState
            // 
            this.csddlFluidState.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csddlFluidState.Location = new System.Drawing.Point(129, 31);
            this.csddlFluidState.Name = "csddlFluidState";
            this.csddlFluidState.Size = new System.Drawing.Size(63, 20);
            this.csddlFluidState.TabIndex = 1;
            this.csddlFluidState.Text = "India";
            this.csddlFluidState.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.csddlFluidState_SelectedIndexChanged);
            // 
            // radlblMW
            // 
            this.radlblMW.Location = new System.Drawing.Point(17, 146);
            this.radlblMW.Name = "radlblMW";
            this.radlblMW.Size = new System.Drawing.Size(95, 18);
            this.radlblMW.TabIndex = 46;
            this.radlblMW.Text = "Molecular Weight";
            // 
            // cstxtEqA
            // 
            this.cstxtEqA.DecimalAllowed = false;
            this.cstxtEqA.Location = new System.Drawing.Point(443, 99);
            this.cstxtEqA.MaxLength = 6;
            this.cstxtEqA.Name = "cstxtEqA";
            this.cstxtEqA.negativeSign = null;
            this.cstxtEqA.NumericEntry = true;
            this.cstxtEqA.Size = new System.Drawing.Size(70, 20);
            this.cstxtEqA.TabIndex = 18;
            this.cstxtEqA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtEqA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblPvEqA
            // 
            this.radlblPvEqA.Location = new System.Drawing.Point(411, 101);
            this.radlblPvEqA.Name = "radlblPvEqA";
            this.radlblPvEqA.Size = new System.Drawing.Size(29, 18);
            this.radlblPvEqA.TabIndex = 41;
            this.radlblPvEqA.Text = "Eq A";
            // 
            // cstxtTCCompressibility
            // 
            this.cstxtTCCompressibility.DecimalAllowed = false;
            this.cstxtTCCompressibility.Location = new System.Drawing.Point(211, 122);
            this.cstxtTCCompressibility.MaxLength = 255;
            this.cstxtTCCompressibility.Name = "cstxtTCCompressibility";
            this.cstxtTCCompressibility.negativeSign = null;
            this.cstxtTCCompressibility.NumericEntry = true;
            this.cstxtTCCompressibility.Size = new System.Drawing.Size(70, 20);
            this.cstxtTCCompressibility.TabIndex = 8;
            this.cstxtTCCompressibility.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cstxtTCCompressibility.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cstxt_KeyPress);
            // 
            // radlblPvEqTypeCpCv
            // 
            this.radlblPvEqTypeCpCv.Location = new System.Drawing.Point(17, 169);
            this.radlblPvEqTypeCpCv.Name = "radlblPvEqTypeCpCv";
            this.radlblPvEqTypeCpCv.Size = new System.Drawing.Size(92, 18);
            this.radlblPvEqTypeCpCv.TabIndex = 39;
            this.radlblPvEqTypeCpCv.Text = "Pv Equation Type";
            // 
            // radlbFluidName
            // 
            this.radlbFluidName.Location = new System.Drawing.Point(17, 54);
            this.radlbFluidName.Name = "radlbFluidName";
            this.radlbFluidName.Size = new System.Drawing.Size(63, 18);
            this.radlbFluidName.TabIndex = 31;
            this.radlbFluidName.Text = "Fluid Name";
            // 
            // radlblTCCompressibility
            // 
            this.radlblTCCompressibility.Location = new System.Drawing.Point(17, 123);
            this.radlblTCCompressibility.Name = "radlblTCCompressibility";
            this.radlblTCCompressibility.Size = new System.Drawing.Size(74, 18);
            this.radlblTCCompressibility.TabIndex = 33;
            this.radlblTCCompressibility.Text = "Critical Temp.";
            // 
            // radlblPC
            // 
            this.radlblPC.Location = new System.Drawing.Point(17, 100);
            this.radlblPC.Name = "radlblPC";
            this.radlblPC.Size = new System.Drawing.Size(85, 18);
            this.radlblPC.TabIndex = 34;
            this.radlblPC.Text = "Critical Pressure";
            // 
            // radlblFluidState
            // 
            this.radlblFluidState.Location = new System.Drawing.Point(17, 31);
            this.radlblFluidState.Name = "radlblFluidState";
            this.radlblFluidState.Size = new System.Drawing.Size(59, 18);
            this.radlblFluidState.TabIndex = 32;
            this.radlblFluidState.Text = "Fluid State";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSave.Location = new System.Drawing.Point(5, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save to Library";
            this.btnSave.ThemeName = "Breeze";
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDelete.Location = new System.Drawing.Point(251, 240);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.TabIndex = 25;
            this.btnDelete.Text = "Delete";
            this.btnDelete.ThemeName = "Breeze";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = false;
            this.lblNote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblNote.ForeColor = System.Drawing.Color.Maroon;
            this.lblNote.Location = new System.Drawing.Point(6, 270);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(506, 55);
            this.lblNote.TabIndex = 102;
            this.lblNote.Text = resources.GetString("lblNote.Text");
            this.lblNote.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CustomFluid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 324);
            this.ControlBox = false;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.RadPanelTreeview);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomFluid";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Fluid";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.CustomFluid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanelTreeview)).EndInit();
            this.RadPanelTreeview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCvGroupBox)).EndInit();
            this.radCvGroupBox.ResumeLayout(false);
            this.radCvGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMolecularWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSimilarToFluid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPressurePV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlViscosity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTemperatureRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlTemperatureTC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPressurePC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlOtherFluid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtCpbyCv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtRefTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblRefTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtViscosity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblViscosity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtMW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlPvEqType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csddlFluidState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblMW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtEqA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstxtTCCompressibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPvEqTypeCpCv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlbFluidName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblTCCompressibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radlblFluidState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        private Telerik.WinControls.UI.RadPanel RadPanelTreeview;
        private Telerik.WinControls.UI.RadGroupBox radCvGroupBox;
        private AL.DraviNo.CsTextbox cstxtMW;
        private AL.DraviNo.CsTextbox cstxtEqE;
        private Telerik.WinControls.UI.RadLabel radlblPvEqE;
        private AL.DraviNo.CsTextbox cstxtEqD;
        private Telerik.WinControls.UI.RadLabel radlblPvEqD;
        private AL.DraviNo.CsTextbox cstxtEqC;
        private Telerik.WinControls.UI.RadLabel radlblPvEqC;
        private AL.DraviNo.CsTextbox cstxtEqB;
        private Telerik.WinControls.UI.RadLabel radlblPvEqB;
        private Telerik.WinControls.UI.RadLabel radlblPvEqValues;
        private AL.Common.DraviNo.CsDropDown csddlPvEqType;
        private AL.Common.DraviNo.CsDropDown csddlFluidState;
        private Telerik.WinControls.UI.RadLabel radlblMW;
        private AL.DraviNo.CsTextbox cstxtEqA;
        private Telerik.WinControls.UI.RadLabel radlblPvEqA;
        private AL.DraviNo.CsTextbox cstxtTCCompressibility;
        private Telerik.WinControls.UI.RadLabel radlblPvEqTypeCpCv;
        private Telerik.WinControls.UI.RadLabel radlbFluidName;
        private Telerik.WinControls.UI.RadLabel radlblTCCompressibility;
        private Telerik.WinControls.UI.RadLabel radlblPC;
        private Telerik.WinControls.UI.RadLabel radlblFluidState;
        private AL.DraviNo.CsTextbox cstxtPC;
        private AL.DraviNo.CsTextbox cstxtRefTemp;
        private Telerik.WinControls.UI.RadLabel radlblRefTemp;
        private AL.DraviNo.CsTextbox cstxtViscosity;
        private Telerik.WinControls.UI.RadLabel radlblViscosity;
        private AL.DraviNo.CsTextbox cstxtDensity;
        private Telerik.WinControls.UI.RadLabel radlblDensity;
        private AL.DraviNo.CsTextbox cstxtCpbyCv;
        private Telerik.WinControls.UI.RadDropDownList ddlOtherFluid;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadButton btnDelete;
        private System.Windows.Forms.CheckBox chkAddtoLibrary;
        private Telerik.WinControls.UI.RadDropDownList ddlViscosity;
        private Telerik.WinControls.UI.RadDropDownList ddlDensity;
        private Telerik.WinControls.UI.RadDropDownList ddlTemperatureRef;
        private Telerik.WinControls.UI.RadDropDownList ddlTemperatureTC;
        private Telerik.WinControls.UI.RadDropDownList ddlPressurePC;
        private Telerik.WinControls.UI.RadDropDownList ddlPressurePV;
        private Telerik.WinControls.UI.RadLabel lblNote;
        private Telerik.WinControls.UI.RadDropDownList ddlSimilarToFluid;
        private System.Windows.Forms.CheckBox chkSimilarTo;
        private AL.Common.DraviNo.CsDropDown ddlMolecularWeight;
    }
}
