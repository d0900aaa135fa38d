namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart12()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn190 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn191 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn203 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn204 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn205 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn206 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn207 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewHyperlinkColumn gridViewHyperlinkColumn4 = new Telerik.WinControls.UI.GridViewHyperlinkColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn5 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn208 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn209 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn210 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn211 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn212 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn213 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn6 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn214 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn215 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.tableLayoutPanel4.Controls.Add(this.lbl_purchsingDetail_CostPCF, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.lbl_material_val, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.lbl_weight_val, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.lbl_UroKg_val, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.lbl_PCF_val, 1, 10);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Uro_val, 1, 8);
            this.tableLayoutPanel4.Controls.Add(this.lbl_PCost_val, 1, 11);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(9, 35);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 12;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(397, 242);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // lbl_AdjustmentFactor_val
            // 
            this.lbl_AdjustmentFactor_val.AutoSize = true;
            this.lbl_AdjustmentFactor_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AdjustmentFactor_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AdjustmentFactor_val.Location = new System.Drawing.Point(201, 180);
            this.lbl_AdjustmentFactor_val.Name = "lbl_AdjustmentFactor_val";
            this.lbl_AdjustmentFactor_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_AdjustmentFactor_val.TabIndex = 14;
            this.lbl_AdjustmentFactor_val.Text = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(3, 180);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(192, 20);
            this.label28.TabIndex = 14;
            this.label28.Text = "Adjustment Factor";
            // 
            // lbl_Purchase_Mfg_val
            // 
            this.lbl_Purchase_Mfg_val.AutoSize = true;
            this.lbl_Purchase_Mfg_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Purchase_Mfg_val.Location = new System.Drawing.Point(201, 20);
            this.lbl_Purchase_Mfg_val.Name = "lbl_Purchase_Mfg_val";
            this.lbl_Purchase_Mfg_val.Size = new System.Drawing.Size(14, 13);
            this.lbl_Purchase_Mfg_val.TabIndex = 15;
            this.lbl_Purchase_Mfg_val.Text = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(3, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 13);
            this.label22.TabIndex = 15;
            this.label22.Text = "Purchase/Mfg";
            // 
            // lbl_PCost_Quantity
            // 
            this.lbl_PCost_Quantity.AutoSize = true;
            this.lbl_PCost_Quantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PCost_Quantity.Location = new System.Drawing.Point(201, 60);
            this.lbl_PCost_Quantity.Name = "lbl_PCost_Quantity";
            this.lbl_PCost_Quantity.Size = new System.Drawing.Size(14, 13);
            this.lbl_PCost_Quantity.TabIndex = 16;
            this.lbl_PCost_Quantity.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(3, 60);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(55, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Quantity";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(3, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 13);
            this.label26.TabIndex = 9;
            this.label26.Text = "Part Name";
            // 
            // lbl_PCost_PartName
            // 
            this.lbl_PCost_PartName.AutoSize = true;
            this.lbl_PCost_PartName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PCost_PartName.Location = new System.Drawing.Point(201, 0);
            this.lbl_PCost_PartName.Name = "lbl_PCost_PartName";
            this.lbl_PCost_PartName.Size = new System.Drawing.Size(14, 13);
            this.lbl_PCost_PartName.TabIndex = 15;
            this.lbl_PCost_PartName.Text = "0";
            // 
            // lbl_Density_val
            // 
            this.lbl_Density_val.AutoSize = true;
            this.lbl_Density_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Density_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Density_val.Location = new System.Drawing.Point(201, 100);
            this.lbl_Density_val.Name = "lbl_Density_val";
            this.lbl_Density_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_Density_val.TabIndex = 11;
            this.lbl_Density_val.Text = "0";
            // 
            // lbl_Volume_val
            // 
            this.lbl_Volume_val.AutoSize = true;
            this.lbl_Volume_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Volume_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Volume_val.Location = new System.Drawing.Point(201, 80);
            this.lbl_Volume_val.Name = "lbl_Volume_val";
            this.lbl_Volume_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_Volume_val.TabIndex = 11;
            this.lbl_Volume_val.Text = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(3, 80);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(192, 20);
            this.label31.TabIndex = 11;
            this.label31.Text = "Volume (dm³)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(3, 100);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(192, 20);
            this.label30.TabIndex = 11;
            this.label30.Text = "Density (kg/dm³)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(3, 120);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "Weight (kg)";
            // 
            // lbl_UroKg_text
            // 
            this.lbl_UroKg_text.AutoSize = true;
            this.lbl_UroKg_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_UroKg_text.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UroKg_text.Location = new System.Drawing.Point(3, 140);
            this.lbl_UroKg_text.Name = "lbl_UroKg_text";
            this.lbl_UroKg_text.Size = new System.Drawing.Size(192, 20);
            this.lbl_UroKg_text.TabIndex = 11;
            this.lbl_UroKg_text.Text = "Rate (/kg)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(192, 20);
            this.label20.TabIndex = 9;
            this.label20.Text = "Material";
            // 
            // PDetails_PCost_Label
            // 
            this.PDetails_PCost_Label.AutoSize = true;
            this.PDetails_PCost_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PDetails_PCost_Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PDetails_PCost_Label.Location = new System.Drawing.Point(3, 160);
            this.PDetails_PCost_Label.Name = "PDetails_PCost_Label";
            this.PDetails_PCost_Label.Size = new System.Drawing.Size(192, 20);
            this.PDetails_PCost_Label.TabIndex = 12;
            this.PDetails_PCost_Label.Text = "Purchasing Cost ()";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(3, 200);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(175, 13);
            this.label24.TabIndex = 13;
            this.label24.Text = "Purchasing Correction Factor ";
            // 
            // lbl_purchsingDetail_CostPCF
            // 
            this.lbl_purchsingDetail_CostPCF.AutoSize = true;
            this.lbl_purchsingDetail_CostPCF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_purchsingDetail_CostPCF.Location = new System.Drawing.Point(3, 220);
            this.lbl_purchsingDetail_CostPCF.Name = "lbl_purchsingDetail_CostPCF";
            this.lbl_purchsingDetail_CostPCF.Size = new System.Drawing.Size(72, 13);
            this.lbl_purchsingDetail_CostPCF.TabIndex = 14;
            this.lbl_purchsingDetail_CostPCF.Text = "Cost + PCF";
            // 
            // lbl_material_val
            // 
            this.lbl_material_val.AutoSize = true;
            this.lbl_material_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_material_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_material_val.Location = new System.Drawing.Point(201, 40);
            this.lbl_material_val.Name = "lbl_material_val";
            this.lbl_material_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_material_val.TabIndex = 15;
            this.lbl_material_val.Text = "0";
            // 
            // lbl_weight_val
            // 
            this.lbl_weight_val.AutoSize = true;
            this.lbl_weight_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_weight_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_weight_val.Location = new System.Drawing.Point(201, 120);
            this.lbl_weight_val.Name = "lbl_weight_val";
            this.lbl_weight_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_weight_val.TabIndex = 16;
            this.lbl_weight_val.Text = "0";
            // 
            // lbl_UroKg_val
            // 
            this.lbl_UroKg_val.AutoSize = true;
            this.lbl_UroKg_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_UroKg_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UroKg_val.Location = new System.Drawing.Point(201, 140);
            this.lbl_UroKg_val.Name = "lbl_UroKg_val";
            this.lbl_UroKg_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_UroKg_val.TabIndex = 17;
            this.lbl_UroKg_val.Text = "0";
            // 
            // lbl_PCF_val
            // 
            this.lbl_PCF_val.AutoSize = true;
            this.lbl_PCF_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PCF_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PCF_val.Location = new System.Drawing.Point(201, 200);
            this.lbl_PCF_val.Name = "lbl_PCF_val";
            this.lbl_PCF_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_PCF_val.TabIndex = 18;
            this.lbl_PCF_val.Text = "0";
            // 
            // lbl_Uro_val
            // 
            this.lbl_Uro_val.AutoSize = true;
            this.lbl_Uro_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Uro_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Uro_val.Location = new System.Drawing.Point(201, 160);
            this.lbl_Uro_val.Name = "lbl_Uro_val";
            this.lbl_Uro_val.Size = new System.Drawing.Size(193, 20);
            this.lbl_Uro_val.TabIndex = 19;
            this.lbl_Uro_val.Text = "0";
            // 
            // lbl_PCost_val
            // 
            this.lbl_PCost_val.AutoSize = true;
            this.lbl_PCost_val.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PCost_val.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PCost_val.Location = new System.Drawing.Point(201, 220);
            this.lbl_PCost_val.Name = "lbl_PCost_val";
            this.lbl_PCost_val.Size = new System.Drawing.Size(193, 22);
            this.lbl_PCost_val.TabIndex = 20;
            this.lbl_PCost_val.Text = "0";
            // 
            // checkBox_AllDetails
            // 
            this.checkBox_AllDetails.AutoSize = true;
            this.checkBox_AllDetails.Location = new System.Drawing.Point(617, 3);
            this.checkBox_AllDetails.Name = "checkBox_AllDetails";
            this.checkBox_AllDetails.Size = new System.Drawing.Size(151, 17);
            this.checkBox_AllDetails.TabIndex = 35;
            this.checkBox_AllDetails.Text = "Show All Machine Detail";
            this.checkBox_AllDetails.UseVisualStyleBackColor = true;
            this.checkBox_AllDetails.CheckedChanged += new System.EventHandler(this.checkBox_AllDetails_CheckedChanged);
            // 
            // radGridView_MachinHoursDetail
            // 
            this.radGridView_MachinHoursDetail.BackColor = System.Drawing.Color.Black;
            this.radGridView_MachinHoursDetail.EnableCustomGrouping = true;
            this.radGridView_MachinHoursDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridView_MachinHoursDetail.ForeColor = System.Drawing.Color.Black;
            this.radGridView_MachinHoursDetail.Location = new System.Drawing.Point(430, 35);
            this.radGridView_MachinHoursDetail.Margin = new System.Windows.Forms.Padding(0);
            // 
            // radGridView_MachinHoursDetail
            // 
            this.radGridView_MachinHoursDetail.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.radGridView_MachinHoursDetail.MasterTemplate.AllowAddNewRow = false;
            this.radGridView_MachinHoursDetail.MasterTemplate.AllowDeleteRow = false;
            this.radGridView_MachinHoursDetail.MasterTemplate.AllowDragToGroup = false;
            this.radGridView_MachinHoursDetail.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn190.HeaderText = "Name";
            gridViewTextBoxColumn190.Name = "Name";
            gridViewTextBoxColumn190.Width = 130;
            gridViewTextBoxColumn191.HeaderText = "Hours";
            gridViewTextBoxColumn191.Name = "Hours";
            gridViewTextBoxColumn191.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn191.Width = 67;
            gridViewTextBoxColumn203.HeaderText = "Rate";
            gridViewTextBoxColumn203.Name = "Rate";
            gridViewTextBoxColumn203.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn203.Width = 67;
            gridViewTextBoxColumn204.HeaderText = "Factor";
            gridViewTextBoxColumn204.Name = "Factor";
            gridViewTextBoxColumn204.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn204.Width = 67;
            gridViewTextBoxColumn205.HeaderText = "Cost";
            gridViewTextBoxColumn205.Name = "Cost";
            gridViewTextBoxColumn205.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn205.Width = 67;
            this.radGridView_MachinHoursDetail.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn190,
            gridViewTextBoxColumn191,
            gridViewTextBoxColumn203,
            gridViewTextBoxColumn204,
            gridViewTextBoxColumn205});
            this.radGridView_MachinHoursDetail.MasterTemplate.EnableCustomGrouping = true;
            this.radGridView_MachinHoursDetail.MasterTemplate.ShowFilteringRow = false;
            this.radGridView_MachinHoursDetail.MasterTemplate.ShowHeaderCellButtons = true;
            this.radGridView_MachinHoursDetail.Name = "radGridView_MachinHoursDetail";
            this.radGridView_MachinHoursDetail.ShowGroupPanel = false;
            this.radGridView_MachinHoursDetail.ShowHeaderCellButtons = true;
            this.radGridView_MachinHoursDetail.Size = new System.Drawing.Size(435, 250);
            this.radGridView_MachinHoursDetail.StandardTab = true;
            this.radGridView_MachinHoursDetail.TabIndex = 34;
            this.radGridView_MachinHoursDetail.Text = "radGridProjects";
            this.radGridView_MachinHoursDetail.ThemeName = "TelerikMetro";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(191, 18);
            this.label43.TabIndex = 3;
            this.label43.Text = "Purchasing Cost Detail";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(432, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(179, 18);
            this.label44.TabIndex = 4;
            this.label44.Text = "Machine Hours Detail";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radSplitContainer1);
            this.splitPanel2.Location = new System.Drawing.Point(901, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(246, 642);
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(246, 660);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.1085859F, 0F);
            this.splitPanel2.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-348, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.spltPnlSpecSet);
            this.radSplitContainer1.Controls.Add(this.spltPnlPricing);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(246, 642);
            this.radSplitContainer1.SplitterWidth = 4;
            this.radSplitContainer1.TabIndex = 0;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            // 
            // spltPnlSpecSet
            // 
            this.spltPnlSpecSet.Controls.Add(this.ddlCPositionerSeries);
            this.spltPnlSpecSet.Controls.Add(this.ddlCActuatorSeries);
            this.spltPnlSpecSet.Controls.Add(this.CheckBox_ShowAllParts);
            this.spltPnlSpecSet.Controls.Add(this.rgvSpecSet);
            this.spltPnlSpecSet.Controls.Add(this.ddlCValveType);
            this.spltPnlSpecSet.Controls.Add(this.ddlCActuatorType);
            this.spltPnlSpecSet.Controls.Add(this.rpvComponent);
            this.spltPnlSpecSet.Controls.Add(this.ddlCValveSeries);
            this.spltPnlSpecSet.Location = new System.Drawing.Point(0, 0);
            this.spltPnlSpecSet.Name = "spltPnlSpecSet";
            this.spltPnlSpecSet.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spltPnlSpecSet.Size = new System.Drawing.Size(246, 591);
            this.spltPnlSpecSet.SizeInfo.AbsoluteSize = new System.Drawing.Size(480, 591);
            this.spltPnlSpecSet.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.spltPnlSpecSet.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 103);
            this.spltPnlSpecSet.TabIndex = 0;
            this.spltPnlSpecSet.TabStop = false;
            this.spltPnlSpecSet.Text = "spltPnlSpecSet";
            this.spltPnlSpecSet.Resize += new System.EventHandler(this.spltPnlSpecSet_Resize);
            // 
            // ddlCPositionerSeries
            // 
            this.ddlCPositionerSeries.AutoCompleteDisplayMember = "VAL";
            this.ddlCPositionerSeries.AutoCompleteValueMember = "ID";
            this.ddlCPositionerSeries.DisplayMember = "VAL";
            this.ddlCPositionerSeries.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCPositionerSeries.Location = new System.Drawing.Point(86, 318);
            this.ddlCPositionerSeries.Name = "ddlCPositionerSeries";
            this.ddlCPositionerSeries.Size = new System.Drawing.Size(147, 20);
            this.ddlCPositionerSeries.TabIndex = 19;
            this.ddlCPositionerSeries.Text = "ddlCPositionerSeries";
            this.ddlCPositionerSeries.ValueMember = "ID";
            this.ddlCPositionerSeries.Visible = false;
            this.ddlCPositionerSeries.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCPositionerSeries_SelectedIndexChanged);
            this.ddlCPositionerSeries.SelectedValueChanged += new System.EventHandler(this.ddlCPositionerSeries_SelectedValueChanged);
            // 
            // ddlCActuatorSeries
            // 
            this.ddlCActuatorSeries.AutoCompleteDisplayMember = "VAL";
            this.ddlCActuatorSeries.AutoCompleteValueMember = "ID";
            this.ddlCActuatorSeries.DisplayMember = "VAL";
            this.ddlCActuatorSeries.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCActuatorSeries.Location = new System.Drawing.Point(86, 292);
            this.ddlCActuatorSeries.Name = "ddlCActuatorSeries";
            this.ddlCActuatorSeries.Size = new System.Drawing.Size(147, 20);
            this.ddlCActuatorSeries.TabIndex = 18;
            this.ddlCActuatorSeries.Text = "ddlCActuatorSeries";
            this.ddlCActuatorSeries.ValueMember = "ID";
            this.ddlCActuatorSeries.Visible = false;
            this.ddlCActuatorSeries.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCActuatorSeries_SelectedIndexChanged);
            this.ddlCActuatorSeries.SelectedValueChanged += new System.EventHandler(this.ddlCActuatorSeries_SelectedValueChanged);
            // 
            // CheckBox_ShowAllParts
            // 
            this.CheckBox_ShowAllParts.EnableKineticScrolling = true;
            this.CheckBox_ShowAllParts.Location = new System.Drawing.Point(3, 96);
            // 
            // CheckBox_ShowAllParts
            // 
            this.CheckBox_ShowAllParts.MasterTemplate.AllowAddNewRow = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowColumnReorder = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowColumnResize = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowDeleteRow = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowDragToGroup = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AllowRowResize = false;
            this.CheckBox_ShowAllParts.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn206.AllowSort = false;
            gridViewTextBoxColumn206.FieldName = "Type";
            gridViewTextBoxColumn206.HeaderText = "Type";
            gridViewTextBoxColumn206.Name = "colType";
            gridViewTextBoxColumn206.ReadOnly = true;
            gridViewTextBoxColumn206.Width = 180;
            gridViewComboBoxColumn4.AllowSort = false;
            gridViewComboBoxColumn4.DisplayMember = "VAL";
            gridViewComboBoxColumn4.FieldName = "VAL";
            gridViewComboBoxColumn4.HeaderText = "Component";
            gridViewComboBoxColumn4.Name = "colComponent";
            gridViewComboBoxColumn4.ValueMember = "ID";
            gridViewComboBoxColumn4.Width = 240;
            gridViewTextBoxColumn207.AllowSort = false;
            gridViewTextBoxColumn207.FieldName = "RowFor";
            gridViewTextBoxColumn207.HeaderText = "colRowFor";
            gridViewTextBoxColumn207.IsVisible = false;
            gridViewTextBoxColumn207.Name = "colRowFor";
            gridViewTextBoxColumn207.ReadOnly = true;
            this.CheckBox_ShowAllParts.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn206,
            gridViewComboBoxColumn4,
            gridViewTextBoxColumn207});
            this.CheckBox_ShowAllParts.MasterTemplate.EnableGrouping = false;
            this.CheckBox_ShowAllParts.MasterTemplate.EnableSorting = false;
            this.CheckBox_ShowAllParts.MasterTemplate.ShowRowHeaderColumn = false;
            this.CheckBox_ShowAllParts.Name = "CheckBox_ShowAllParts";
            this.CheckBox_ShowAllParts.ShowGroupPanel = false;
            this.CheckBox_ShowAllParts.ShowNoDataText = false;
            this.CheckBox_ShowAllParts.Size = new System.Drawing.Size(477, 66);
            this.CheckBox_ShowAllParts.TabIndex = 10;
            this.CheckBox_ShowAllParts.Text = "radGridView6";
            this.CheckBox_ShowAllParts.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvDefaultComponents_CellEditorInitialized);
            this.CheckBox_ShowAllParts.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvDefaultComponents_CellClick);
            // 
            // rgvSpecSet
            // 
            this.rgvSpecSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.rgvSpecSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgvSpecSet.EnableCustomGrouping = true;
            this.rgvSpecSet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rgvSpecSet.ForeColor = System.Drawing.Color.Black;
            this.rgvSpecSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rgvSpecSet.Location = new System.Drawing.Point(0, 32);
            this.rgvSpecSet.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            // 
            // rgvSpecSet
            // 
            this.rgvSpecSet.MasterTemplate.AllowAddNewRow = false;
            this.rgvSpecSet.MasterTemplate.AllowColumnReorder = false;
            this.rgvSpecSet.MasterTemplate.AllowDeleteRow = false;
            gridViewHyperlinkColumn4.EnableExpressionEditor = false;
            gridViewHyperlinkColumn4.FieldName = "AttribStr";
            gridViewHyperlinkColumn4.HeaderText = "Attribute";
            gridViewHyperlinkColumn4.HyperlinkOpenAction = Telerik.WinControls.UI.HyperlinkOpenAction.None;
            gridViewHyperlinkColumn4.HyperlinkOpenArea = Telerik.WinControls.UI.HyperlinkOpenArea.Text;
            gridViewHyperlinkColumn4.Name = "colAttribute";
            gridViewHyperlinkColumn4.Width = 170;
            gridViewComboBoxColumn5.DisplayMember = "ValueStr";
            gridViewComboBoxColumn5.EnableExpressionEditor = false;
            gridViewComboBoxColumn5.FieldName = "ValueStr";
            gridViewComboBoxColumn5.HeaderText = "Value";
            gridViewComboBoxColumn5.Name = "colAttValue";
            gridViewComboBoxColumn5.ValueMember = "ValueId";
            gridViewComboBoxColumn5.Width = 230;
            gridViewDecimalColumn3.DecimalPlaces = 0;
            gridViewDecimalColumn3.EnableExpressionEditor = false;
            gridViewDecimalColumn3.FieldName = "SpecRevNo";
            gridViewDecimalColumn3.HeaderText = "Rev #";
            gridViewDecimalColumn3.IsVisible = false;
            gridViewDecimalColumn3.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            gridViewDecimalColumn3.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridViewDecimalColumn3.Name = "colRevision";
            gridViewTextBoxColumn208.EnableExpressionEditor = false;
            gridViewTextBoxColumn208.FieldName = "GroupNameID";
            gridViewTextBoxColumn208.HeaderText = "GroupNameID";
            gridViewTextBoxColumn208.IsVisible = false;
            gridViewTextBoxColumn208.Name = "GroupNameID";
            this.rgvSpecSet.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewHyperlinkColumn4,
            gridViewComboBoxColumn5,
            gridViewDecimalColumn3,
            gridViewTextBoxColumn208});
            this.rgvSpecSet.MasterTemplate.EnableCustomGrouping = true;
            this.rgvSpecSet.MasterTemplate.EnableSorting = false;
            this.rgvSpecSet.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvSpecSet.MaximumSize = new System.Drawing.Size(480, 0);
            this.rgvSpecSet.Name = "rgvSpecSet";
            this.rgvSpecSet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgvSpecSet.RootElement.MaxSize = new System.Drawing.Size(480, 0);
            this.rgvSpecSet.ShowGroupPanel = false;
            this.rgvSpecSet.ShowNoDataText = false;
            this.rgvSpecSet.Size = new System.Drawing.Size(246, 559);
            this.rgvSpecSet.TabIndex = 9;
            this.rgvSpecSet.Text = "rgvSpecSet";
            this.rgvSpecSet.ThemeName = "Windows8";
            this.rgvSpecSet.UseScrollbarsInHierarchy = true;
            this.rgvSpecSet.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.rgvSpecSet_RowFormatting);
            this.rgvSpecSet.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvSpecSet_CellFormatting);
            this.rgvSpecSet.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvSpecSet_CellEditorInitialized);
            this.rgvSpecSet.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvSpecSet_CellEndEdit);
            this.rgvSpecSet.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvSpecSet_CellClick);
            this.rgvSpecSet.GroupSummaryEvaluate += new Telerik.WinControls.UI.GroupSummaryEvaluateEventHandler(this.rgvSpecSet_GroupSummaryEvaluate);
            this.rgvSpecSet.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.rgvSpecSet_DataBindingComplete);
            this.rgvSpecSet.CustomGrouping += new Telerik.WinControls.UI.GridViewCustomGroupingEventHandler(this.rgvSpecSet_CustomGrouping);
            this.rgvSpecSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rgvSpecSet_KeyDown);
            this.rgvSpecSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rgvSpecSet_MouseDown);
            this.rgvSpecSet.Resize += new System.EventHandler(this.rgvSpecSet_Resize);
            // 
            // ddlCValveType
            // 
            this.ddlCValveType.AutoCompleteDisplayMember = "VAL";
            this.ddlCValveType.AutoCompleteValueMember = "ID";
            this.ddlCValveType.DisplayMember = "VAL";
            this.ddlCValveType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCValveType.Location = new System.Drawing.Point(86, 188);
            this.ddlCValveType.Name = "ddlCValveType";
            this.ddlCValveType.Size = new System.Drawing.Size(147, 20);
            this.ddlCValveType.TabIndex = 15;
            this.ddlCValveType.Text = "ddlCValveType";
            this.ddlCValveType.ValueMember = "ID";
            this.ddlCValveType.Visible = false;
            this.ddlCValveType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCValveType_SelectedIndexChanged);
            this.ddlCValveType.SelectedValueChanged += new System.EventHandler(this.ddlCValveType_SelectedValueChanged);
            // 
            // ddlCActuatorType
            // 
            this.ddlCActuatorType.AutoCompleteDisplayMember = "VAL";
            this.ddlCActuatorType.AutoCompleteValueMember = "ID";
            this.ddlCActuatorType.DisplayMember = "VAL";
            this.ddlCActuatorType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCActuatorType.Location = new System.Drawing.Point(86, 258);
            this.ddlCActuatorType.Name = "ddlCActuatorType";
            this.ddlCActuatorType.Size = new System.Drawing.Size(147, 20);
            this.ddlCActuatorType.TabIndex = 17;
            this.ddlCActuatorType.Text = "ddlCActuatorType";
            this.ddlCActuatorType.ValueMember = "ID";
            this.ddlCActuatorType.Visible = false;
            this.ddlCActuatorType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCActuatorType_SelectedIndexChanged);
            this.ddlCActuatorType.SelectedValueChanged += new System.EventHandler(this.ddlCActuatorType_SelectedValueChanged);
            // 
            // rpvComponent
            // 
            this.rpvComponent.Controls.Add(this.rpvpDefault);
            this.rpvComponent.Dock = System.Windows.Forms.DockStyle.Top;
            this.rpvComponent.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rpvComponent.Location = new System.Drawing.Point(0, 0);
            this.rpvComponent.Name = "rpvComponent";
            this.rpvComponent.SelectedPage = this.rpvpDefault;
            this.rpvComponent.Size = new System.Drawing.Size(246, 32);
            this.rpvComponent.TabIndex = 8;
            this.rpvComponent.Text = "rpvComponent";
            this.rpvComponent.ThemeName = "VisualStudio2012Light";
            this.rpvComponent.NewPageRequested += new System.EventHandler(this.rpvComponent_NewPageRequested);
            this.rpvComponent.PageRemoving += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.rpvComponent_PageRemoving);
            this.rpvComponent.SelectedPageChanged += new System.EventHandler(this.rpvComponent_SelectedPageChanged);
            this.rpvComponent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rpvComponent_MouseClick);
            this.rpvComponent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.rpvComponent_MouseDoubleClick);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvComponent.GetChildAt(0))).NewItemVisibility = Telerik.WinControls.UI.StripViewNewItemVisibility.Front;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvComponent.GetChildAt(0))).ShowItemCloseButton = true;
            ((Telerik.WinControls.UI.RadPageViewStripButtonElement)(this.rpvComponent.GetChildAt(0).GetChildAt(0).GetChildAt(1).GetChildAt(0))).Enabled = false;
            ((Telerik.WinControls.UI.RadPageViewStripButtonElement)(this.rpvComponent.GetChildAt(0).GetChildAt(0).GetChildAt(1).GetChildAt(1))).Enabled = false;
            ((Telerik.WinControls.UI.RadPageViewStripButtonElement)(this.rpvComponent.GetChildAt(0).GetChildAt(0).GetChildAt(1).GetChildAt(3))).Enabled = true;
            ((Telerik.WinControls.UI.RadPageViewStripButtonElement)(this.rpvComponent.GetChildAt(0).GetChildAt(0).GetChildAt(1).GetChildAt(3))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // rpvpDefault
            // 
            this.rpvpDefault.Location = new System.Drawing.Point(10, 37);
            this.rpvpDefault.Name = "rpvpDefault";
            this.rpvpDefault.Size = new System.Drawing.Size(225, 0);
            this.rpvpDefault.Tag = "0";
            this.rpvpDefault.Text = "Components";
            // 
            // ddlCValveSeries
            // 
            this.ddlCValveSeries.AutoCompleteDisplayMember = "VAL";
            this.ddlCValveSeries.AutoCompleteValueMember = "ID";
            this.ddlCValveSeries.DisplayMember = "VAL";
            this.ddlCValveSeries.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCValveSeries.Location = new System.Drawing.Point(86, 222);
            this.ddlCValveSeries.Name = "ddlCValveSeries";
            this.ddlCValveSeries.Size = new System.Drawing.Size(147, 20);
            this.ddlCValveSeries.TabIndex = 16;
            this.ddlCValveSeries.Text = "ddlCValveSeries";
            this.ddlCValveSeries.ValueMember = "ID";
            this.ddlCValveSeries.Visible = false;
            this.ddlCValveSeries.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCValveSeries_SelectedIndexChanged);
            this.ddlCValveSeries.SelectedValueChanged += new System.EventHandler(this.ddlCValveSeries_SelectedValueChanged);
            // 
            // spltPnlPricing
            // 
            this.spltPnlPricing.Controls.Add(this.rgbPricing);
            this.spltPnlPricing.Location = new System.Drawing.Point(0, 595);
            this.spltPnlPricing.Name = "spltPnlPricing";
            this.spltPnlPricing.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spltPnlPricing.Size = new System.Drawing.Size(246, 47);
            this.spltPnlPricing.SizeInfo.AbsoluteSize = new System.Drawing.Size(220, 294);
            this.spltPnlPricing.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2168675F);
            this.spltPnlPricing.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -103);
            this.spltPnlPricing.TabIndex = 1;
            this.spltPnlPricing.TabStop = false;
            this.spltPnlPricing.Text = "spltPnlPricing";
            this.spltPnlPricing.Visible = false;
            // 
            // rgbPricing
            // 
            this.rgbPricing.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbPricing.AutoSize = true;
            this.rgbPricing.Controls.Add(this.rgvPricing);
            this.rgbPricing.HeaderText = "Total Price";
            this.rgbPricing.Location = new System.Drawing.Point(7, 172);
            this.rgbPricing.Name = "rgbPricing";
            this.rgbPricing.Padding = new System.Windows.Forms.Padding(2, 25, 2, 2);
            this.rgbPricing.Size = new System.Drawing.Size(46, 36);
            this.rgbPricing.TabIndex = 11;
            this.rgbPricing.Text = "Total Price";
            this.rgbPricing.Visible = false;
            // 
            // rgvPricing
            // 
            this.rgvPricing.AutoScroll = true;
            this.rgvPricing.AutoSize = true;
            this.rgvPricing.Location = new System.Drawing.Point(2, 25);
            // 
            // rgvPricing
            // 
            this.rgvPricing.MasterTemplate.AllowAddNewRow = false;
            this.rgvPricing.MasterTemplate.AllowColumnReorder = false;
            this.rgvPricing.MasterTemplate.AllowColumnResize = false;
            this.rgvPricing.MasterTemplate.AllowDeleteRow = false;
            this.rgvPricing.MasterTemplate.AllowRowReorder = true;
            this.rgvPricing.MasterTemplate.AllowRowResize = false;
            this.rgvPricing.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn210.FieldName = "ChargeName";
            gridViewTextBoxColumn210.HeaderText = "Charge";
            gridViewTextBoxColumn210.Name = "Charge";
            gridViewTextBoxColumn210.ReadOnly = true;
            gridViewTextBoxColumn210.Width = 300;
            gridViewTextBoxColumn211.FieldName = "LPrice";
            gridViewTextBoxColumn211.HeaderText = "Price";
            gridViewTextBoxColumn211.Name = "LPrice";
            gridViewTextBoxColumn211.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn211.Width = 105;
            gridViewTextBoxColumn212.FieldName = "IsPriceCF";
            gridViewTextBoxColumn212.HeaderText = "IsPriceCF";
            gridViewTextBoxColumn212.IsVisible = false;
            gridViewTextBoxColumn212.Name = "IsPriceCF";
            gridViewTextBoxColumn213.FieldName = "ChargeId";
            gridViewTextBoxColumn213.HeaderText = "Charge Id";
            gridViewTextBoxColumn213.IsVisible = false;
            gridViewTextBoxColumn213.Name = "ChargeId";
            this.rgvPricing.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn210,
            gridViewTextBoxColumn211,
            gridViewTextBoxColumn212,
            gridViewTextBoxColumn213});
            this.rgvPricing.MasterTemplate.EnableGrouping = false;
            this.rgvPricing.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvPricing.Name = "rgvPricing";
            this.rgvPricing.ShowGroupPanel = false;
            this.rgvPricing.Size = new System.Drawing.Size(406, 30);
            this.rgvPricing.TabIndex = 0;
            this.rgvPricing.Text = "rgvPricing";
            this.rgvPricing.Visible = false;
            this.rgvPricing.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvPricing_CellFormatting);
            this.rgvPricing.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.rgvPricing_CellBeginEdit);
            this.rgvPricing.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvPricing_CellEndEdit);
            // 
            // GroupBoxPricing
            // 
            this.GroupBoxPricing.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.GroupBoxPricing.Controls.Add(this.rgvPricingGrid);
            this.GroupBoxPricing.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxPricing.HeaderText = "Pricing";
            this.GroupBoxPricing.Location = new System.Drawing.Point(703, 538);
            this.GroupBoxPricing.MaximumSize = new System.Drawing.Size(500, 450);
            this.GroupBoxPricing.Name = "GroupBoxPricing";
            this.GroupBoxPricing.RootElement.MaxSize = new System.Drawing.Size(500, 450);
            this.GroupBoxPricing.Size = new System.Drawing.Size(485, 132);
            this.GroupBoxPricing.TabIndex = 913;
            this.GroupBoxPricing.Text = "Pricing";
            this.GroupBoxPricing.ThemeName = "Windows8";
            // 
            // rgvPricingGrid
            // 
            this.rgvPricingGrid.AutoScroll = true;
            this.rgvPricingGrid.AutoSize = true;
            this.rgvPricingGrid.ForeColor = System.Drawing.Color.Black;
            this.rgvPricingGrid.Location = new System.Drawing.Point(6, 20);
            // 
            // rgvPricingGrid
            // 
            this.rgvPricingGrid.MasterTemplate.AllowAddNewRow = false;
            this.rgvPricingGrid.MasterTemplate.AllowColumnReorder = false;
            this.rgvPricingGrid.MasterTemplate.AllowDeleteRow = false;
            this.rgvPricingGrid.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn214.AllowFiltering = false;
            gridViewTextBoxColumn214.AllowGroup = false;
            gridViewTextBoxColumn214.AllowHide = false;
            gridViewTextBoxColumn214.AllowReorder = false;
            gridViewTextBoxColumn214.FieldName = "ChargeName";
            gridViewTextBoxColumn214.HeaderText = "Charge";
            gridViewTextBoxColumn214.Name = "ChargeName";
            gridViewTextBoxColumn214.Width = 180;
            gridViewComboBoxColumn6.AllowFiltering = false;
            gridViewComboBoxColumn6.AllowGroup = false;
            gridViewComboBoxColumn6.AllowHide = false;
            gridViewComboBoxColumn6.AllowReorder = false;
            gridViewComboBoxColumn6.DisplayMember = "Price";
            gridViewComboBoxColumn6.FieldName = "Price";
            gridViewComboBoxColumn6.HeaderText = "Price";
            gridViewComboBoxColumn6.Name = "Price";
            gridViewComboBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewComboBoxColumn6.Width = 80;
            gridViewTextBoxColumn215.AllowFiltering = false;
            gridViewTextBoxColumn215.AllowGroup = false;
            gridViewTextBoxColumn215.AllowHide = false;
            gridViewTextBoxColumn215.AllowReorder = false;
            gridViewTextBoxColumn215.FieldName = "LeadTime";
            gridViewTextBoxColumn215.HeaderText = "Lead Time in Weeks";
            gridViewTextBoxColumn215.Name = "LeadTime";
            gridViewTextBoxColumn215.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn215.Width = 120;
            gridViewTextBoxColumn209.AllowFiltering = false;
            gridViewTextBoxColumn209.AllowGroup = false;
            gridViewTextBoxColumn209.AllowHide = false;
            gridViewTextBoxColumn209.AllowReorder = false;
            gridViewTextBoxColumn209.FieldName = "LeadTimeType";
            gridViewTextBoxColumn209.HeaderText = "Lead Time Type";
            gridViewTextBoxColumn209.Name = "LeadTimeType";
            gridViewTextBoxColumn209.Width = 85;
            this.rgvPricingGrid.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn214,
            gridViewComboBoxColumn6,
            gridViewTextBoxColumn215,
            gridViewTextBoxColumn209});
            this.rgvPricingGrid.MasterTemplate.EnableGrouping = false;
            this.rgvPricingGrid.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvPricingGrid.MaximumSize = new System.Drawing.Size(500, 100);
            this.rgvPricingGrid.Name = "rgvPricingGrid";
            this.rgvPricingGrid.ReadOnly = true;
            this.rgvPricingGrid.RootElement.MaxSize = new System.Drawing.Size(500, 100);
            this.rgvPricingGrid.ShowGroupPanel = false;
            this.rgvPricingGrid.ShowNoDataText = false;
            this.rgvPricingGrid.Size = new System.Drawing.Size(464, 30);
            this.rgvPricingGrid.TabIndex = 904;
            this.rgvPricingGrid.Text = "grdPricing";
            this.rgvPricingGrid.ThemeName = "Windows8";
            // 
            // Lineitems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 642);
            this.Controls.Add(this.rscActuator);
            this.Controls.Add(this.GroupBoxPricing);
            this.Name = "Lineitems";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Line Item";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.Lineitems_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Lineitems_KeyDown);
            this.Leave += new System.EventHandler(this.Lineitems_Leave);
            this.Resize += new System.EventHandler(this.Lineitems_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvSizingDetails)).EndInit();

        }

        #endregion
    }
}
