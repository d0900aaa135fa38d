namespace AL.CPQ.Forms
{
    public partial class Lineitems
    {

        private void InitializeComponentPart11()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn29 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn30 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn31 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn32 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn33 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn34 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn35 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn36 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn37 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn38 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn39 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewHyperlinkColumn gridViewHyperlinkColumn3 = new Telerik.WinControls.UI.GridViewHyperlinkColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn41 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn42 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewHyperlinkColumn gridViewHyperlinkColumn4 = new Telerik.WinControls.UI.GridViewHyperlinkColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn43 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn44 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn45 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn46 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn47 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn48 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn49 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn50 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn51 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn52 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn53 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn54 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn55 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn56 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn57 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn58 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn59 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn60 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn61 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn62 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn63 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn64 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn65 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn66 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn67 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn68 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn69 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn70 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn71 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radLabel74.Text = "%";
            this.radLabel76.Location = new System.Drawing.Point(585, 95);
            this.radLabel76.Name = "radLabel76";
            this.radLabel76.Size = new System.Drawing.Size(114, 18);
            this.radLabel76.TabIndex = 50;
            this.radLabel76.Text = "Discounted Unit Price";
            this.radLabel75.Location = new System.Drawing.Point(418, 95);
            this.radLabel75.Name = "radLabel75";
            this.radLabel75.Size = new System.Drawing.Size(50, 18);
            this.radLabel75.TabIndex = 47;
            this.radLabel75.Text = "Discount";
            this.Txb_Discount.Location = new System.Drawing.Point(486, 94);
            this.Txb_Discount.MaxLength = 100;
            this.Txb_Discount.Name = "Txb_Discount";
            this.Txb_Discount.Size = new System.Drawing.Size(77, 20);
            this.Txb_Discount.TabIndex = 48;
            this.Txb_Discount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_Discount.TextChanged += new System.EventHandler(this.Txb_Discount_TextChanged);
            this.Txb_Discount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txb_Discount_KeyPress);
            // 
            // checkBox_currencyRounding
            // 
            this.checkBox_currencyRounding.AutoSize = true;
            this.checkBox_currencyRounding.Location = new System.Drawing.Point(208, 148);
            this.checkBox_currencyRounding.Name = "checkBox_currencyRounding";
            this.checkBox_currencyRounding.Size = new System.Drawing.Size(126, 17);
            this.checkBox_currencyRounding.TabIndex = 46;
            this.checkBox_currencyRounding.Text = "Currency Rounding";
            this.checkBox_currencyRounding.UseVisualStyleBackColor = true;
            this.checkBox_currencyRounding.CheckedChanged += new System.EventHandler(this.checkBox_currencyRounding_CheckedChanged);
            // 
            // radLabel70
            // 
            this.radLabel70.Location = new System.Drawing.Point(585, 122);
            this.radLabel70.Name = "radLabel70";
            this.radLabel70.Size = new System.Drawing.Size(80, 18);
            this.radLabel70.TabIndex = 15;
            this.radLabel70.Text = "Line Item Price";
            // 
            // txb_LineitemPrice
            // 
            this.txb_LineitemPrice.Enabled = false;
            this.txb_LineitemPrice.Location = new System.Drawing.Point(738, 120);
            this.txb_LineitemPrice.Name = "txb_LineitemPrice";
            this.txb_LineitemPrice.ReadOnly = true;
            this.txb_LineitemPrice.Size = new System.Drawing.Size(95, 20);
            this.txb_LineitemPrice.TabIndex = 16;
            this.txb_LineitemPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel61
            // 
            this.radLabel61.Location = new System.Drawing.Point(418, 122);
            this.radLabel61.Name = "radLabel61";
            this.radLabel61.Size = new System.Drawing.Size(49, 18);
            this.radLabel61.TabIndex = 45;
            this.radLabel61.Text = "Quantity";
            // 
            // radTxb_CostingQty
            // 
            this.radTxb_CostingQty.Enabled = false;
            this.radTxb_CostingQty.Location = new System.Drawing.Point(486, 122);
            this.radTxb_CostingQty.Name = "radTxb_CostingQty";
            this.radTxb_CostingQty.ReadOnly = true;
            this.radTxb_CostingQty.Size = new System.Drawing.Size(77, 20);
            this.radTxb_CostingQty.TabIndex = 44;
            this.radTxb_CostingQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radTxb_Currency
            // 
            this.radTxb_Currency.Enabled = false;
            this.radTxb_Currency.Location = new System.Drawing.Point(738, 145);
            this.radTxb_Currency.Name = "radTxb_Currency";
            this.radTxb_Currency.ReadOnly = true;
            this.radTxb_Currency.Size = new System.Drawing.Size(95, 20);
            this.radTxb_Currency.TabIndex = 43;
            this.radTxb_Currency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel59
            // 
            this.radLabel59.Location = new System.Drawing.Point(345, 147);
            this.radLabel59.Name = "radLabel59";
            this.radLabel59.Size = new System.Drawing.Size(126, 18);
            this.radLabel59.TabIndex = 42;
            this.radLabel59.Text = "Currency Exchange Rate";
            // 
            // radLabel60
            // 
            this.radLabel60.Location = new System.Drawing.Point(585, 145);
            this.radLabel60.Name = "radLabel60";
            this.radLabel60.Size = new System.Drawing.Size(51, 18);
            this.radLabel60.TabIndex = 39;
            this.radLabel60.Text = "Currency";
            // 
            // radDropDown_Currency
            // 
            this.radDropDown_Currency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDown_Currency.Location = new System.Drawing.Point(642, 145);
            this.radDropDown_Currency.Name = "radDropDown_Currency";
            this.radDropDown_Currency.Size = new System.Drawing.Size(70, 20);
            this.radDropDown_Currency.TabIndex = 40;
            this.radDropDown_Currency.SelectedValueChanged += new System.EventHandler(this.radDropDown_Currency_SelectedValueChanged);
            // 
            // lblCurrencySymbolforDropDown
            // 
            this.lblCurrencySymbolforDropDown.Location = new System.Drawing.Point(710, 146);
            this.lblCurrencySymbolforDropDown.Name = "lblCurrencySymbolforDropDown";
            this.lblCurrencySymbolforDropDown.Size = new System.Drawing.Size(2, 2);
            this.lblCurrencySymbolforDropDown.TabIndex = 0;
            // 
            // radTxb_CurrencyExchangeRate
            // 
            this.radTxb_CurrencyExchangeRate.Location = new System.Drawing.Point(486, 145);
            this.radTxb_CurrencyExchangeRate.MaxLength = 11;
            this.radTxb_CurrencyExchangeRate.Name = "radTxb_CurrencyExchangeRate";
            this.radTxb_CurrencyExchangeRate.ReadOnly = true;
            this.radTxb_CurrencyExchangeRate.ShortcutsEnabled = false;
            this.radTxb_CurrencyExchangeRate.Size = new System.Drawing.Size(77, 20);
            this.radTxb_CurrencyExchangeRate.TabIndex = 41;
            this.radTxb_CurrencyExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel27
            // 
            this.radLabel27.Location = new System.Drawing.Point(585, 27);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(138, 18);
            this.radLabel27.TabIndex = 38;
            this.radLabel27.Text = "Adder Total + Quote Total";
            // 
            // AdderQuateTotal
            // 
            this.AdderQuateTotal.Location = new System.Drawing.Point(738, 25);
            this.AdderQuateTotal.Name = "AdderQuateTotal";
            this.AdderQuateTotal.ReadOnly = true;
            this.AdderQuateTotal.Size = new System.Drawing.Size(95, 20);
            this.AdderQuateTotal.TabIndex = 37;
            this.AdderQuateTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AdderQuateTotal.TextChanged += new System.EventHandler(this.AdderQuateTotal_TextChanged);
            // 
            // radLabel26
            // 
            this.radLabel26.Location = new System.Drawing.Point(585, 4);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.Size = new System.Drawing.Size(65, 18);
            this.radLabel26.TabIndex = 35;
            this.radLabel26.Text = "Adder Total";
            // 
            // radtxtboxotherAdderTotalCosting
            // 
            this.radtxtboxotherAdderTotalCosting.Location = new System.Drawing.Point(738, 2);
            this.radtxtboxotherAdderTotalCosting.Name = "radtxtboxotherAdderTotalCosting";
            this.radtxtboxotherAdderTotalCosting.ReadOnly = true;
            this.radtxtboxotherAdderTotalCosting.Size = new System.Drawing.Size(95, 20);
            this.radtxtboxotherAdderTotalCosting.TabIndex = 36;
            this.radtxtboxotherAdderTotalCosting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.radtxtboxotherAdderTotalCosting.TextChanged += new System.EventHandler(this.radtxtboxotherAdderTotalCosting_TextChanged);
            // 
            // radLabel25
            // 
            this.radLabel25.Location = new System.Drawing.Point(563, 49);
            this.radLabel25.Margin = new System.Windows.Forms.Padding(0);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(15, 18);
            this.radLabel25.TabIndex = 34;
            this.radLabel25.Text = "%";
            // 
            // radLabel22
            // 
            this.radLabel22.Location = new System.Drawing.Point(585, 50);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(30, 18);
            this.radLabel22.TabIndex = 0;
            this.radLabel22.Text = "Price";
            // 
            // radLabel23
            // 
            this.radLabel23.Location = new System.Drawing.Point(585, 73);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(86, 18);
            this.radLabel23.TabIndex = 0;
            this.radLabel23.Text = "Price (rounded) ";
            // 
            // radLabel21
            // 
            this.radLabel21.Location = new System.Drawing.Point(418, 50);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(49, 18);
            this.radLabel21.TabIndex = 0;
            this.radLabel21.Text = "Mark-up";
            // 
            // Txb_Price
            // 
            this.Txb_Price.Enabled = false;
            this.Txb_Price.Location = new System.Drawing.Point(738, 48);
            this.Txb_Price.Name = "Txb_Price";
            this.Txb_Price.ReadOnly = true;
            this.Txb_Price.Size = new System.Drawing.Size(95, 20);
            this.Txb_Price.TabIndex = 14;
            this.Txb_Price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_Price.TextChanged += new System.EventHandler(this.Txb_Price_TextChanged);
            // 
            // Txb_PriceRounded
            // 
            this.Txb_PriceRounded.Enabled = false;
            this.Txb_PriceRounded.Location = new System.Drawing.Point(738, 71);
            this.Txb_PriceRounded.Name = "Txb_PriceRounded";
            this.Txb_PriceRounded.ReadOnly = true;
            this.Txb_PriceRounded.Size = new System.Drawing.Size(95, 20);
            this.Txb_PriceRounded.TabIndex = 14;
            this.Txb_PriceRounded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_PriceRounded.TextChanged += new System.EventHandler(this.Txb_PriceRounded_TextChanged);
            // 
            // Txb_MarkUp
            // 
            this.Txb_MarkUp.Location = new System.Drawing.Point(486, 49);
            this.Txb_MarkUp.MaxLength = 100;
            this.Txb_MarkUp.Name = "Txb_MarkUp";
            this.Txb_MarkUp.Size = new System.Drawing.Size(77, 20);
            this.Txb_MarkUp.TabIndex = 14;
            this.Txb_MarkUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_MarkUp.TextChanged += new System.EventHandler(this.Txb_MarkUp_TextChanged);
            this.Txb_MarkUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txb_MarkUp_KeyPress);
            // 
            // Txb_TotMachinFactor
            // 
            this.Txb_TotMachinFactor.Enabled = false;
            this.Txb_TotMachinFactor.Location = new System.Drawing.Point(20, 15);
            this.Txb_TotMachinFactor.Name = "Txb_TotMachinFactor";
            this.Txb_TotMachinFactor.ReadOnly = true;
            this.Txb_TotMachinFactor.Size = new System.Drawing.Size(83, 20);
            this.Txb_TotMachinFactor.TabIndex = 17;
            this.Txb_TotMachinFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_TotMachinFactor.Visible = false;
            // 
            // rgvLineItemCosting
            // 
            this.rgvLineItemCosting.BackColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.rgvLineItemCosting.EnableCustomGrouping = true;
            this.rgvLineItemCosting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgvLineItemCosting.ForeColor = System.Drawing.Color.Black;
            this.rgvLineItemCosting.Location = new System.Drawing.Point(0, 20);
            this.rgvLineItemCosting.Margin = new System.Windows.Forms.Padding(0);
            // 
            // rgvLineItemCosting
            // 
            this.rgvLineItemCosting.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.rgvLineItemCosting.MasterTemplate.AllowAddNewRow = false;
            this.rgvLineItemCosting.MasterTemplate.AllowDeleteRow = false;
            this.rgvLineItemCosting.MasterTemplate.AllowDragToGroup = false;
            this.rgvLineItemCosting.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn29.FieldName = "PartID";
            gridViewTextBoxColumn29.HeaderText = "PartId";
            gridViewTextBoxColumn29.IsVisible = false;
            gridViewTextBoxColumn29.Name = "PartId";
            gridViewTextBoxColumn30.FieldName = "ProductID";
            gridViewTextBoxColumn30.HeaderText = "ProductId";
            gridViewTextBoxColumn30.IsVisible = false;
            gridViewTextBoxColumn30.Name = "ProductId";
            gridViewTextBoxColumn31.FieldName = "ConfigID";
            gridViewTextBoxColumn31.HeaderText = "ConfigID";
            gridViewTextBoxColumn31.IsVisible = false;
            gridViewTextBoxColumn31.Name = "ConfigID";
            gridViewTextBoxColumn32.FieldName = "ParentChildInfo";
            gridViewTextBoxColumn32.HeaderText = "ParentChildInfo";
            gridViewTextBoxColumn32.IsVisible = false;
            gridViewTextBoxColumn32.Name = "ParentChildInfo";
            gridViewTextBoxColumn33.FieldName = "ParentId";
            gridViewTextBoxColumn33.HeaderText = "ParentId";
            gridViewTextBoxColumn33.IsVisible = false;
            gridViewTextBoxColumn33.Name = "ParentId";
            gridViewTextBoxColumn34.FieldName = "MachineList";
            gridViewTextBoxColumn34.HeaderText = "MachineList";
            gridViewTextBoxColumn34.IsVisible = false;
            gridViewTextBoxColumn34.Name = "MachineList";
            gridViewTextBoxColumn35.FieldName = "MaterialID";
            gridViewTextBoxColumn35.HeaderText = "MaterialID";
            gridViewTextBoxColumn35.IsVisible = false;
            gridViewTextBoxColumn35.Name = "MaterialID";
            gridViewTextBoxColumn36.FieldName = "UISequence";
            gridViewTextBoxColumn36.HeaderText = "UISeqnce";
            gridViewTextBoxColumn36.IsVisible = false;
            gridViewTextBoxColumn36.Name = "UISeqnce";
            gridViewTextBoxColumn37.FieldName = "PartName";
            gridViewTextBoxColumn37.HeaderText = "Part Name";
            gridViewTextBoxColumn37.Name = "Part Name";
            gridViewTextBoxColumn37.ReadOnly = true;
            gridViewTextBoxColumn37.Width = 200;
            gridViewTextBoxColumn38.FieldName = "PartNumber";
            gridViewTextBoxColumn38.HeaderText = "Part Number";
            gridViewTextBoxColumn38.IsVisible = false;
            gridViewTextBoxColumn38.Name = "PartNumber";
            gridViewTextBoxColumn38.ReadOnly = true;
            gridViewTextBoxColumn38.Width = 100;
            gridViewTextBoxColumn39.FieldName = "PurchsMfg";
            gridViewTextBoxColumn39.HeaderText = "Purchase/Mfg";
            gridViewTextBoxColumn39.IsVisible = false;
            gridViewTextBoxColumn39.Name = "Purchasing_Mfg";
            gridViewTextBoxColumn39.ReadOnly = true;
            gridViewTextBoxColumn39.Width = 105;
            gridViewHyperlinkColumn3.FieldName = "PCost";
            gridViewHyperlinkColumn3.HeaderText = "Purchasing";
            gridViewHyperlinkColumn3.HyperlinkOpenAction = Telerik.WinControls.UI.HyperlinkOpenAction.None;
            gridViewHyperlinkColumn3.HyperlinkOpenArea = Telerik.WinControls.UI.HyperlinkOpenArea.Text;
            gridViewHyperlinkColumn3.Name = "Purchasing";
            gridViewHyperlinkColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewHyperlinkColumn3.Width = 126;
            gridViewTextBoxColumn41.FieldName = "MachineHours";
            gridViewTextBoxColumn41.HeaderText = "Machine Hours";
            gridViewTextBoxColumn41.Name = "MachineHours";
            gridViewTextBoxColumn41.ReadOnly = true;
            gridViewTextBoxColumn41.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn41.Width = 120;
            gridViewTextBoxColumn42.FieldName = "MachineFactor";
            gridViewTextBoxColumn42.HeaderText = "Factor";
            gridViewTextBoxColumn42.IsVisible = false;
            gridViewTextBoxColumn42.Name = "MachiningFactor";
            gridViewTextBoxColumn42.ReadOnly = true;
            gridViewTextBoxColumn42.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn42.Width = 90;
            gridViewHyperlinkColumn4.FieldName = "MachineCost";
            gridViewHyperlinkColumn4.HeaderText = "Machine Cost";
            gridViewHyperlinkColumn4.HyperlinkOpenAction = Telerik.WinControls.UI.HyperlinkOpenAction.None;
            gridViewHyperlinkColumn4.HyperlinkOpenArea = Telerik.WinControls.UI.HyperlinkOpenArea.Text;
            gridViewHyperlinkColumn4.Name = "MachiningCost";
            gridViewHyperlinkColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewHyperlinkColumn4.Width = 120;
            gridViewTextBoxColumn43.FieldName = "TotalCost";
            gridViewTextBoxColumn43.FormatString = "{0:N2}";
            gridViewTextBoxColumn43.HeaderText = "Total Cost";
            gridViewTextBoxColumn43.Name = "TotalCost";
            gridViewTextBoxColumn43.ReadOnly = true;
            gridViewTextBoxColumn43.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn43.Width = 120;
            gridViewTextBoxColumn44.FieldName = "QuoteValue";
            gridViewTextBoxColumn44.FormatString = "{0:N2}";
            gridViewTextBoxColumn44.HeaderText = "Quote Value";
            gridViewTextBoxColumn44.Name = "QuoteValue";
            gridViewTextBoxColumn44.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn44.Width = 120;
            gridViewTextBoxColumn45.FieldName = "PartRate";
            gridViewTextBoxColumn45.HeaderText = "PartRate";
            gridViewTextBoxColumn45.IsVisible = false;
            gridViewTextBoxColumn45.Name = "PartRate";
            gridViewTextBoxColumn46.FieldName = "PartWeight";
            gridViewTextBoxColumn46.HeaderText = "PartWeight";
            gridViewTextBoxColumn46.IsVisible = false;
            gridViewTextBoxColumn46.Name = "PartWeight";
            gridViewTextBoxColumn47.FieldName = "Quantity";
            gridViewTextBoxColumn47.HeaderText = "Quantity";
            gridViewTextBoxColumn47.IsVisible = false;
            gridViewTextBoxColumn47.Name = "Quantity";
            gridViewTextBoxColumn48.FieldName = "Rate";
            gridViewTextBoxColumn48.HeaderText = "Rate";
            gridViewTextBoxColumn48.IsVisible = false;
            gridViewTextBoxColumn48.Name = "Rate";
            gridViewTextBoxColumn49.FieldName = "PartVolumn";
            gridViewTextBoxColumn49.HeaderText = "PartVolumn";
            gridViewTextBoxColumn49.IsVisible = false;
            gridViewTextBoxColumn49.Name = "PartVolumn";
            gridViewTextBoxColumn50.FieldName = "PartDensity";
            gridViewTextBoxColumn50.HeaderText = "PartDensity";
            gridViewTextBoxColumn50.IsVisible = false;
            gridViewTextBoxColumn50.Name = "PartDensity";
            gridViewTextBoxColumn51.FieldName = "AdjustmentFactor";
            gridViewTextBoxColumn51.HeaderText = "AdjustmentFactor";
            gridViewTextBoxColumn51.IsVisible = false;
            gridViewTextBoxColumn51.Name = "AdjustmentFactor";
            gridViewTextBoxColumn52.FieldName = "PurchasingCorrectionFactor";
            gridViewTextBoxColumn52.HeaderText = "PurchasingCorrectionFactor";
            gridViewTextBoxColumn52.IsVisible = false;
            gridViewTextBoxColumn52.Name = "PurchasingCorrectionFactor";
            gridViewTextBoxColumn53.FieldName = "ComponentType";
            gridViewTextBoxColumn53.HeaderText = "ComponentType";
            gridViewTextBoxColumn53.IsVisible = false;
            gridViewTextBoxColumn53.Name = "ComponentType";
            this.rgvLineItemCosting.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn29,
            gridViewTextBoxColumn30,
            gridViewTextBoxColumn31,
            gridViewTextBoxColumn32,
            gridViewTextBoxColumn33,
            gridViewTextBoxColumn34,
            gridViewTextBoxColumn35,
            gridViewTextBoxColumn36,
            gridViewTextBoxColumn37,
            gridViewTextBoxColumn38,
            gridViewTextBoxColumn39,
            gridViewHyperlinkColumn3,
            gridViewTextBoxColumn41,
            gridViewTextBoxColumn42,
            gridViewHyperlinkColumn4,
            gridViewTextBoxColumn43,
            gridViewTextBoxColumn44,
            gridViewTextBoxColumn45,
            gridViewTextBoxColumn46,
            gridViewTextBoxColumn47,
            gridViewTextBoxColumn48,
            gridViewTextBoxColumn49,
            gridViewTextBoxColumn50,
            gridViewTextBoxColumn51,
            gridViewTextBoxColumn52,
            gridViewTextBoxColumn53});
            this.rgvLineItemCosting.MasterTemplate.EnableCustomGrouping = true;
            this.rgvLineItemCosting.MasterTemplate.ShowFilteringRow = false;
            this.rgvLineItemCosting.MasterTemplate.ShowHeaderCellButtons = true;
            this.rgvLineItemCosting.Name = "rgvLineItemCosting";
            this.rgvLineItemCosting.ShowGroupPanel = false;
            this.rgvLineItemCosting.ShowHeaderCellButtons = true;
            this.rgvLineItemCosting.Size = new System.Drawing.Size(865, 172);
            this.rgvLineItemCosting.StandardTab = true;
            this.rgvLineItemCosting.TabIndex = 33;
            this.rgvLineItemCosting.Text = "radGridProjects";
            this.rgvLineItemCosting.ThemeName = "TelerikMetro";
            this.rgvLineItemCosting.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvLineItemCosting_CellFormatting);
            this.rgvLineItemCosting.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvLineItemCosting_ViewCellFormatting);
            this.rgvLineItemCosting.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemCosting_CellEditorInitialized);
            this.rgvLineItemCosting.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemCosting_CellClick);
            this.rgvLineItemCosting.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemCosting_CellValueChanged);
            this.rgvLineItemCosting.GroupSummaryEvaluate += new Telerik.WinControls.UI.GroupSummaryEvaluateEventHandler(this.rgvLineItemCosting_GroupSummaryEvaluate);
            this.rgvLineItemCosting.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvLineItemCosting_ContextMenuOpening);
            this.rgvLineItemCosting.CustomGrouping += new Telerik.WinControls.UI.GridViewCustomGroupingEventHandler(this.rgvLineItemCosting_CustomGrouping);
            this.rgvLineItemCosting.Click += new System.EventHandler(this.rgvLineItemCosting_Click);
            this.rgvLineItemCosting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rgvLineItemCosting_MouseClick);
            // 
            // documentContainer1
            // 
            this.documentContainer1.CausesValidation = false;
            this.documentContainer1.Controls.Add(this.documentTabStrip1);
            this.documentContainer1.Name = "documentContainer1";
            this.documentContainer1.Padding = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.documentContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentContainer1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 251);
            this.documentContainer1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.documentContainer1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -354);
            this.documentContainer1.SplitterWidth = 3;
            // 
            // documentTabStrip1
            // 
            this.documentTabStrip1.CanUpdateChildIndex = true;
            this.documentTabStrip1.CausesValidation = false;
            this.documentTabStrip1.Controls.Add(this.documentWindow1);
            this.documentTabStrip1.Controls.Add(this.documentWindow2);
            this.documentTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.documentTabStrip1.Name = "documentTabStrip1";
            // 
            // 
            // 
            this.documentTabStrip1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentTabStrip1.SelectedIndex = 0;
            this.documentTabStrip1.Size = new System.Drawing.Size(876, 261);
            this.documentTabStrip1.TabIndex = 0;
            this.documentTabStrip1.TabStop = false;
            this.documentTabStrip1.ThemeName = "ControlDefault";
            this.documentTabStrip1.SelectedIndexChanged += new System.EventHandler(this.documentTabStrip1_SelectedIndexChanged);
            // 
            // documentWindow2
            // 
            this.documentWindow2.Controls.Add(this.checkBox_TortazaRecomendSpare);
            this.documentWindow2.Controls.Add(this.radLabel72);
            this.documentWindow2.Controls.Add(this.txb_LineItemQty);
            this.documentWindow2.Controls.Add(this.radLabel71);
            this.documentWindow2.Controls.Add(this.grandTotalCurrencySymbol);
            this.documentWindow2.Controls.Add(this.txb_GrandTotal);
            this.documentWindow2.Controls.Add(this.radGridView_SparePart);
            this.documentWindow2.Location = new System.Drawing.Point(6, 29);
            this.documentWindow2.Name = "documentWindow2";
            this.documentWindow2.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            this.documentWindow2.Size = new System.Drawing.Size(854, 216);
            this.documentWindow2.Text = "Recommended Spare Part";
            // 
            // checkBox_TortazaRecomendSpare
            // 
            this.checkBox_TortazaRecomendSpare.AutoSize = true;
            this.checkBox_TortazaRecomendSpare.Location = new System.Drawing.Point(208, 0);
            this.checkBox_TortazaRecomendSpare.Name = "checkBox_TortazaRecomendSpare";
            this.checkBox_TortazaRecomendSpare.Size = new System.Drawing.Size(177, 17);
            this.checkBox_TortazaRecomendSpare.TabIndex = 50;
            this.checkBox_TortazaRecomendSpare.Text = "Tortaza Recommended Spares";
            this.checkBox_TortazaRecomendSpare.UseVisualStyleBackColor = true;
            this.checkBox_TortazaRecomendSpare.CheckedChanged += new System.EventHandler(this.checkBox_TortazaRecomendSpare_CheckedChanged);
            // 
            // radLabel72
            // 
            this.radLabel72.Location = new System.Drawing.Point(0, 0);
            this.radLabel72.Name = "radLabel72";
            this.radLabel72.Size = new System.Drawing.Size(98, 18);
            this.radLabel72.TabIndex = 49;
            this.radLabel72.Text = "Line Item Quantity";
            // 
            // txb_LineItemQty
            // 
            this.txb_LineItemQty.Enabled = false;
            this.txb_LineItemQty.Location = new System.Drawing.Point(114, 0);
            this.txb_LineItemQty.Name = "txb_LineItemQty";
            this.txb_LineItemQty.ReadOnly = true;
            this.txb_LineItemQty.Size = new System.Drawing.Size(77, 20);
            this.txb_LineItemQty.TabIndex = 48;
            this.txb_LineItemQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel71
            // 
            this.radLabel71.Location = new System.Drawing.Point(662, 476);
            this.radLabel71.Name = "radLabel71";
            this.radLabel71.Size = new System.Drawing.Size(65, 18);
            this.radLabel71.TabIndex = 46;
            this.radLabel71.Text = "Grand Total";
            // 
            // grandTotalCurrencySymbol
            // 
            this.grandTotalCurrencySymbol.Location = new System.Drawing.Point(725, 476);
            this.grandTotalCurrencySymbol.Name = "grandTotalCurrencySymbol";
            this.grandTotalCurrencySymbol.Size = new System.Drawing.Size(5, 18);
            this.grandTotalCurrencySymbol.TabIndex = 46;
            // 
            // txb_GrandTotal
            // 
            this.txb_GrandTotal.Enabled = false;
            this.txb_GrandTotal.Location = new System.Drawing.Point(750, 476);
            this.txb_GrandTotal.Name = "txb_GrandTotal";
            this.txb_GrandTotal.ReadOnly = true;
            this.txb_GrandTotal.Size = new System.Drawing.Size(95, 20);
            this.txb_GrandTotal.TabIndex = 47;
            this.txb_GrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radGridView_SparePart
            // 
            this.radGridView_SparePart.BackColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.radGridView_SparePart.EnableCustomGrouping = true;
            this.radGridView_SparePart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridView_SparePart.ForeColor = System.Drawing.Color.Black;
            this.radGridView_SparePart.Location = new System.Drawing.Point(0, 23);
            this.radGridView_SparePart.Margin = new System.Windows.Forms.Padding(0);
            this.radGridView_SparePart.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.radGridView_SparePart.MasterTemplate.AllowAddNewRow = false;
            this.radGridView_SparePart.MasterTemplate.AllowDeleteRow = false;
            this.radGridView_SparePart.MasterTemplate.AllowDragToGroup = false;
            this.radGridView_SparePart.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn54.FieldName = "SparePartItemNo";
            gridViewTextBoxColumn54.HeaderText = "Item No.";
            gridViewTextBoxColumn54.Name = "Sp_ItemNo";
            gridViewTextBoxColumn54.ReadOnly = true;
            gridViewTextBoxColumn54.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn54.Width = 70;
            gridViewTextBoxColumn55.FieldName = "SparePartDescription";
            gridViewTextBoxColumn55.HeaderText = "Description";
            gridViewTextBoxColumn55.Name = "Sp_Description";
            gridViewTextBoxColumn55.ReadOnly = true;
            gridViewTextBoxColumn55.Width = 115;
            gridViewTextBoxColumn56.FieldName = "SparePartsMaterial";
            gridViewTextBoxColumn56.HeaderText = "Material";
            gridViewTextBoxColumn56.Name = "Sp_Material";
            gridViewTextBoxColumn56.ReadOnly = true;
            gridViewTextBoxColumn56.Width = 160;
            gridViewTextBoxColumn57.FieldName = "SparePartsPartNumber";
            gridViewTextBoxColumn57.HeaderText = "Part Number";
            gridViewTextBoxColumn57.IsVisible = false;
            gridViewTextBoxColumn57.Name = "Sp_PartNumber";
            gridViewTextBoxColumn57.ReadOnly = true;
            gridViewTextBoxColumn57.Width = 100;
            gridViewTextBoxColumn58.FieldName = "SparePartsQty";
            gridViewTextBoxColumn58.HeaderText = "Qty";
            gridViewTextBoxColumn58.Name = "Sp_QTy";
            gridViewTextBoxColumn58.ReadOnly = true;
            gridViewTextBoxColumn58.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn59.FieldName = "QuateValues";
            gridViewTextBoxColumn59.FormatString = "{0:N2}";
            gridViewTextBoxColumn59.HeaderText = "Per Unit";
            gridViewTextBoxColumn59.IsVisible = false;
            gridViewTextBoxColumn59.Name = "QuateValues";
            gridViewTextBoxColumn59.Width = 75;
            gridViewTextBoxColumn60.FieldName = "SparePartsSpareComm";
            gridViewTextBoxColumn60.HeaderText = "Comm.";
            gridViewTextBoxColumn60.IsVisible = false;
            gridViewTextBoxColumn60.Name = "Sp_Rq_Com";
            gridViewTextBoxColumn60.ReadOnly = true;
            gridViewTextBoxColumn60.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn60.Width = 60;
            gridViewTextBoxColumn61.FieldName = "SparePartsSpare2y";
            gridViewTextBoxColumn61.HeaderText = "2Y";
            gridViewTextBoxColumn61.IsVisible = false;
            gridViewTextBoxColumn61.Name = "Sp_Rq_2y";
            gridViewTextBoxColumn61.ReadOnly = true;
            gridViewTextBoxColumn61.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn61.Width = 60;
            gridViewTextBoxColumn62.FieldName = "SparePartsSpare5y";
            gridViewTextBoxColumn62.HeaderText = "5Y";
            gridViewTextBoxColumn62.IsVisible = false;
            gridViewTextBoxColumn62.Name = "Sp_Rq_5y";
            gridViewTextBoxColumn62.ReadOnly = true;
            gridViewTextBoxColumn62.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn62.Width = 60;
            gridViewTextBoxColumn63.FieldName = "SparePartsQuateQty";
            gridViewTextBoxColumn63.HeaderText = "Qty";
            gridViewTextBoxColumn63.IsVisible = false;
            gridViewTextBoxColumn63.Name = "Quate_qty";
            gridViewTextBoxColumn63.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn64.FieldName = "SparePartsQuateComm";
            gridViewTextBoxColumn64.HeaderText = "Comm.";
            gridViewTextBoxColumn64.Name = "Quate_Comm";
            gridViewTextBoxColumn64.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn64.Width = 60;
            gridViewTextBoxColumn65.FieldName = "SparePartsQuate2y";
            gridViewTextBoxColumn65.HeaderText = "2Y";
            gridViewTextBoxColumn65.Name = "Quate_2y";
            gridViewTextBoxColumn65.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn66.FieldName = "SparePartsQuate5y";
            gridViewTextBoxColumn66.HeaderText = "5Y";
            gridViewTextBoxColumn66.Name = "Quate_5y";
            gridViewTextBoxColumn66.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn67.FieldName = "SparePartsPricePerUnit";
            gridViewTextBoxColumn67.FormatString = "{0:N2}";
            gridViewTextBoxColumn67.HeaderText = "Per Unit";
            gridViewTextBoxColumn67.Multiline = true;
            gridViewTextBoxColumn67.Name = "Sp_PricePerUnit";
            gridViewTextBoxColumn67.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn67.Width = 75;
            gridViewTextBoxColumn68.FieldName = "SparePartsPriceComm";
            gridViewTextBoxColumn68.FormatString = "{0:N2}";
            gridViewTextBoxColumn68.HeaderText = "Comm.";
            gridViewTextBoxColumn68.Name = "Sp_Price_Com";
            gridViewTextBoxColumn68.ReadOnly = true;
            gridViewTextBoxColumn68.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn68.Width = 70;
            gridViewTextBoxColumn69.FieldName = "SparePartsPrice2y";
            gridViewTextBoxColumn69.FormatString = "{0:N2}";
            gridViewTextBoxColumn69.HeaderText = "2Y";
            gridViewTextBoxColumn69.Name = "Sp_Price_2y";
            gridViewTextBoxColumn69.ReadOnly = true;
            gridViewTextBoxColumn69.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn69.Width = 70;
            gridViewTextBoxColumn70.FieldName = "SparePartsPrice5y";
            gridViewTextBoxColumn70.FormatString = "{0:N2}";
            gridViewTextBoxColumn70.HeaderText = "5Y";
            gridViewTextBoxColumn70.Name = "Sp_Price_5y";
            gridViewTextBoxColumn70.ReadOnly = true;
            gridViewTextBoxColumn70.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn70.Width = 70;
            gridViewTextBoxColumn71.FieldName = "SparePartsDeliveryTime";
            gridViewTextBoxColumn71.HeaderText = "Delivery Time";
            gridViewTextBoxColumn71.IsVisible = false;
            gridViewTextBoxColumn71.Name = "Sp_DeliveryTime";
            gridViewTextBoxColumn71.ReadOnly = true;
            gridViewTextBoxColumn71.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn71.Width = 90;
            this.radGridView_SparePart.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn54,
            gridViewTextBoxColumn55,
            gridViewTextBoxColumn56,
            gridViewTextBoxColumn57,
            gridViewTextBoxColumn58,
            gridViewTextBoxColumn59,
            gridViewTextBoxColumn60,
            gridViewTextBoxColumn61,
            gridViewTextBoxColumn62,
            gridViewTextBoxColumn63,
            gridViewTextBoxColumn64,
            gridViewTextBoxColumn65,
            gridViewTextBoxColumn66,
            gridViewTextBoxColumn67,
            gridViewTextBoxColumn68,
            gridViewTextBoxColumn69,
            gridViewTextBoxColumn70,
            gridViewTextBoxColumn71});
            this.radGridView_SparePart.MasterTemplate.EnableCustomGrouping = true;
            this.radGridView_SparePart.MasterTemplate.ShowFilteringRow = false;
            this.radGridView_SparePart.MasterTemplate.ShowHeaderCellButtons = true;
            this.radGridView_SparePart.Name = "radGridView_SparePart";
            this.radGridView_SparePart.ShowGroupPanel = false;
            this.radGridView_SparePart.ShowHeaderCellButtons = true;
            this.radGridView_SparePart.Size = new System.Drawing.Size(854, 444);
            this.radGridView_SparePart.StandardTab = true;
            this.radGridView_SparePart.TabIndex = 34;
            this.radGridView_SparePart.Text = "radGridProjects";
            this.radGridView_SparePart.ThemeName = "TelerikMetro";
            this.radGridView_SparePart.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridView_SparePart_CellFormatting);
            this.radGridView_SparePart.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridView_SparePart_ViewCellFormatting);
            this.radGridView_SparePart.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridView_SparePart_CellValueChanged);
            this.radGridView_SparePart.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridView_SparePart_ContextMenuOpening);
            this.radGridView_SparePart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radGridView_SparePart_MouseClick);
            // 
            // toolTabStrip1
            // 
            this.toolTabStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.toolTabStrip1.CanUpdateChildIndex = true;
            this.toolTabStrip1.Controls.Add(this.toolWindow1);
            this.toolTabStrip1.Location = new System.Drawing.Point(0, 264);
            this.toolTabStrip1.Name = "toolTabStrip1";
            // 
            // 
            // 
            this.toolTabStrip1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.toolTabStrip1.SelectedIndex = 0;
            this.toolTabStrip1.Size = new System.Drawing.Size(876, 348);
            this.toolTabStrip1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 348);
            this.toolTabStrip1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 148);
            this.toolTabStrip1.TabIndex = 1;
            this.toolTabStrip1.TabStop = false;
            this.toolTabStrip1.ThemeName = "ControlDefault";
            this.toolTabStrip1.VisibleChanged += new System.EventHandler(this.toolTabStrip1_VisibleChanged);
            // 
            // toolWindow1
            // 
            this.toolWindow1.BackColor = System.Drawing.Color.White;
            this.toolWindow1.Caption = null;
            this.toolWindow1.Controls.Add(this.tableLayoutPanel4);
            this.toolWindow1.Controls.Add(this.checkBox_AllDetails);
            this.toolWindow1.Controls.Add(this.radGridView_MachinHoursDetail);
            this.toolWindow1.Controls.Add(this.label43);
            this.toolWindow1.Controls.Add(this.label44);
            this.toolWindow1.ForeColor = System.Drawing.Color.Black;
            this.toolWindow1.Location = new System.Drawing.Point(4, 4);
            this.toolWindow1.Name = "toolWindow1";
            this.toolWindow1.PreviousDockState = Telerik.WinControls.UI.Docking.DockState.Docked;
            this.toolWindow1.Size = new System.Drawing.Size(868, 340);
            this.toolWindow1.Text = "Machine Details";
            this.toolWindow1.ToolCaptionButtons = Telerik.WinControls.UI.Docking.ToolStripCaptionButtons.AutoHide;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.lbl_AdjustmentFactor_val, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.label28, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Purchase_Mfg_val, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label22, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_PCost_Quantity, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.label27, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_PCost_PartName, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Density_val, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Volume_val, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.label31, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label30, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.label21, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.lbl_UroKg_text, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.label20, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.PDetails_PCost_Label, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.label24, 0, 10);
        }
    }
}
