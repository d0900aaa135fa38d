/*
 * Sets layout, read-only and visibility flags, grid columns and event handlers for the pricing and
 * costing panels, discount controls and totals text boxes.
 */
using System;
using System.Timers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using AL.Common;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Microsoft.Reporting.WinForms;
using BL;
using System.Drawing.Printing;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Data;
using ISAValveSizing_v01;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : AL.Common.MDIChild
    {
        /// <summary>
        /// Every control field it touches must already be constructed, because setting a property
        /// through a null reference throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart10()
        {
            ((System.Windows.Forms.Control)this.radtxtboxTotalUnitPrice).Size = new System.Drawing.Size(104, 20);
            ((System.Windows.Forms.Control)this.radtxtboxTotalUnitPrice).TabIndex = 6;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.radtxtboxTotalUnitPrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ((System.Windows.Forms.Control)this.radtxtboxTotalUnitPrice).Visible = false;
            ((System.Windows.Forms.Control)this.radlblTotalunitPrice).Location = new System.Drawing.Point(45, 2);
            ((System.Windows.Forms.Control)this.radlblTotalunitPrice).Name = "radlblTotalunitPrice";
            ((System.Windows.Forms.Control)this.radlblTotalunitPrice).Size = new System.Drawing.Size(82, 18);
            ((System.Windows.Forms.Control)this.radlblTotalunitPrice).TabIndex = 8;
            ((System.Windows.Forms.Control)this.radlblTotalunitPrice).Text = "Total Unit Price";
            ((System.Windows.Forms.Control)this.radlblTotalunitPrice).Visible = false;
            ((System.Windows.Forms.Control)this.radPanel17).Controls.Add(this.radlblAdderTotal);
            ((System.Windows.Forms.Control)this.radPanel17).Controls.Add(this.radtxtboxotherAdderTotal);
            ((System.Windows.Forms.Control)this.radPanel17).Location = new System.Drawing.Point(3, 362);
            ((System.Windows.Forms.Control)this.radPanel17).Name = "radPanel17";
            ((System.Windows.Forms.Control)this.radPanel17).Size = new System.Drawing.Size(850, 24);
            ((System.Windows.Forms.Control)this.radPanel17).TabIndex = 30;
            // 
            // radlblAdderTotal
            // 
            ((System.Windows.Forms.Control)this.radlblAdderTotal).Location = new System.Drawing.Point(634, 2);
            ((System.Windows.Forms.Control)this.radlblAdderTotal).Name = "radlblAdderTotal";
            ((System.Windows.Forms.Control)this.radlblAdderTotal).Size = new System.Drawing.Size(96, 18);
            ((System.Windows.Forms.Control)this.radlblAdderTotal).TabIndex = 0;
            ((System.Windows.Forms.Control)this.radlblAdderTotal).Text = "Other Adder Total";
            ((System.Windows.Forms.Control)this.radtxtboxotherAdderTotal).Location = new System.Drawing.Point(745, 2);
            ((System.Windows.Forms.Control)this.radtxtboxotherAdderTotal).Name = "radtxtboxotherAdderTotal";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.radtxtboxotherAdderTotal).ReadOnly = true;
            ((System.Windows.Forms.Control)this.radtxtboxotherAdderTotal).Size = new System.Drawing.Size(73, 20);
            ((System.Windows.Forms.Control)this.radtxtboxotherAdderTotal).TabIndex = 14;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.radtxtboxotherAdderTotal).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ((System.Windows.Forms.Control)this.radPanel18).Controls.Add(this.lblCurrancyDisUniPri);
            ((System.Windows.Forms.Control)this.radPanel18).Controls.Add(this.txtDiscountedUnitPrice);
            ((System.Windows.Forms.Control)this.radPanel18).Controls.Add(this.disUnitPrice);
            ((System.Windows.Forms.Control)this.radPanel18).Location = new System.Drawing.Point(3, 462);
            ((System.Windows.Forms.Control)this.radPanel18).Name = "radPanel18";
            ((System.Windows.Forms.Control)this.radPanel18).Size = new System.Drawing.Size(850, 24);
            ((System.Windows.Forms.Control)this.radPanel18).TabIndex = 29;
            // 
            // lblCurrancyDisUniPri
            // 
            ((System.Windows.Forms.Control)this.lblCurrancyDisUniPri).Location = new System.Drawing.Point(818, 2);
            ((System.Windows.Forms.Control)this.lblCurrancyDisUniPri).Name = "lblCurrancyDisUniPri";
            ((System.Windows.Forms.Control)this.lblCurrancyDisUniPri).Size = new System.Drawing.Size(24, 18);
            ((System.Windows.Forms.Control)this.lblCurrancyDisUniPri).TabIndex = 23;
            ((System.Windows.Forms.Control)this.lblCurrancyDisUniPri).Text = "INR";
            // 
            // txtDiscountedUnitPrice
            // 
            ((System.Windows.Forms.Control)this.txtDiscountedUnitPrice).Location = new System.Drawing.Point(745, 2);
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscountedUnitPrice).MaxLength = 11;
            ((System.Windows.Forms.Control)this.txtDiscountedUnitPrice).Name = "txtDiscountedUnitPrice";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscountedUnitPrice).ReadOnly = true;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscountedUnitPrice).ShortcutsEnabled = false;
            ((System.Windows.Forms.Control)this.txtDiscountedUnitPrice).Size = new System.Drawing.Size(73, 20);
            ((System.Windows.Forms.Control)this.txtDiscountedUnitPrice).TabIndex = 17;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscountedUnitPrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscountedUnitPrice.TextChanged += new EventHandler(this.txtDiscountedUnitPrice_TextChanged);
            // 
            // disUnitPrice
            // 
            ((System.Windows.Forms.Control)this.disUnitPrice).Location = new System.Drawing.Point(616, 3);
            ((System.Windows.Forms.Control)this.disUnitPrice).Name = "disUnitPrice";
            ((System.Windows.Forms.Control)this.disUnitPrice).Size = new System.Drawing.Size(114, 18);
            ((System.Windows.Forms.Control)this.disUnitPrice).TabIndex = 16;
            ((System.Windows.Forms.Control)this.disUnitPrice).Text = "Discounted Unit Price";
            ((System.Windows.Forms.Control)this.rgvLineItemAdderPricing).Enabled = false;
            ((System.Windows.Forms.Control)this.rgvLineItemAdderPricing).Location = new System.Drawing.Point(3, 247);
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderPricing.MasterTemplate).AddNewRowPosition = ((Telerik.WinControls.UI.SystemRowPosition)(Telerik.WinControls.UI.SystemRowPosition.Bottom));
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderPricing.MasterTemplate).AllowDeleteRow = false;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn1).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).HeaderText = "Adder";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).Name = "Adder";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn1).Width = 410;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn2).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).HeaderText = "CN Price";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).Name = "CNPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn2).Width = 80;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn3).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).HeaderText = "Component Level Disc";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).Name = "ComponentLevelDiscount";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn3).Width = 150;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn4).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).HeaderText = "Deducted Amt";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).Name = "DeductedAmt";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn4).Width = 90;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn5).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).HeaderText = "Net Price";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).Name = "NetPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn5).Width = 80;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn6).HeaderText = "ScreenSeq";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn6).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn6).Name = "ScreenSeq";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn6).Width = 10;
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn1).ImageLayout = System.Windows.Forms.ImageLayout.Center;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn1).Name = "Delete";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn1).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn1).Width = 20;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderPricing.MasterTemplate).Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewCommandColumn1});
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderPricing.MasterTemplate).EnableGrouping = false;
            ((System.Windows.Forms.Control)this.rgvLineItemAdderPricing).Name = "rgvLineItemAdderPricing";
            ((System.Windows.Forms.Control)this.rgvLineItemAdderPricing).Size = new System.Drawing.Size(850, 115);
            ((System.Windows.Forms.Control)this.rgvLineItemAdderPricing).TabIndex = 28;
            ((System.Windows.Forms.Control)this.rgvLineItemAdderPricing).Text = "rgvLineItemAdderPricing";
            this.rgvLineItemAdderPricing.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.rgvLineItemAdderPricing_CellBeginEdit);
            this.rgvLineItemAdderPricing.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellEditorInitialized);
            this.rgvLineItemAdderPricing.CellEndEdit += new GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellEndEdit);
            this.rgvLineItemAdderPricing.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellClick);
            this.rgvLineItemAdderPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderPricing_CellValueChanged);
            this.rgvLineItemAdderPricing.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.rgvLineItemAdderPricing_CommandCellClick);
            this.rgvLineItemAdderPricing.Click += new System.EventHandler(this.rgvLineItemAdderPricing_Click);
            this.rgvLineItemAdderPricing.Leave += new System.EventHandler(this.rgvLineItemAdderPricing_Leave);
            // 
            // txtTotalLPrice
            // 
            ((System.Windows.Forms.Control)this.txtTotalLPrice).Location = new System.Drawing.Point(348, 224);
            ((System.Windows.Forms.Control)this.txtTotalLPrice).Name = "txtTotalLPrice";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtTotalLPrice).ReadOnly = true;
            ((System.Windows.Forms.Control)this.txtTotalLPrice).Size = new System.Drawing.Size(80, 20);
            ((System.Windows.Forms.Control)this.txtTotalLPrice).TabIndex = 26;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtTotalLPrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalCNPrice
            // 
            ((System.Windows.Forms.Control)this.txtTotalCNPrice).Location = new System.Drawing.Point(432, 224);
            ((System.Windows.Forms.Control)this.txtTotalCNPrice).Name = "txtTotalCNPrice";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtTotalCNPrice).ReadOnly = true;
            ((System.Windows.Forms.Control)this.txtTotalCNPrice).Size = new System.Drawing.Size(80, 20);
            ((System.Windows.Forms.Control)this.txtTotalCNPrice).TabIndex = 27;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtTotalCNPrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalPrice
            // 
            ((System.Windows.Forms.Control)this.txtTotalPrice).Location = new System.Drawing.Point(748, 224);
            ((System.Windows.Forms.Control)this.txtTotalPrice).Name = "txtTotalPrice";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtTotalPrice).ReadOnly = true;
            ((System.Windows.Forms.Control)this.txtTotalPrice).Size = new System.Drawing.Size(80, 20);
            ((System.Windows.Forms.Control)this.txtTotalPrice).TabIndex = 25;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtTotalPrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rgvLineItemPricing
            // 
            ((Telerik.WinControls.RadControl)this.rgvLineItemPricing).EnableGestures = false;
            this.rgvLineItemPricing.EnableHotTracking = false;
            ((System.Windows.Forms.Control)this.rgvLineItemPricing).Location = new System.Drawing.Point(3, 57);
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AllowAddNewRow = false;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AllowCellContextMenu = false;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AllowColumnReorder = false;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AllowDeleteRow = false;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AllowRowResize = false;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AutoGenerateColumns = false;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).AutoSizeColumnsMode = ((Telerik.WinControls.UI.GridViewAutoSizeColumnsMode)(Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn7).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).FieldName = "ProductName";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).HeaderText = "Product";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).Name = "ProductName";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn7).Width = 70;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn8).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).FieldName = "ChargeName";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).HeaderText = "Charge Description";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).Name = "ChargeName";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn8).Width = 260;
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn1).FieldName = "PriceLock";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn1).HeaderText = "PriceLock";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn1).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn1).Name = "PriceLock";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn1).Width = 78;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn9).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).FieldName = "LPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).HeaderText = "List Price";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).Name = "LPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn9).Width = 80;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn10).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).FieldName = "CNPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).HeaderText = "CN Price";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).Name = "CNPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn10).Width = 80;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn11).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).HeaderText = "Component Level Disc";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).Name = "ComponentLevelDiscount";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn11).Width = 150;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn12).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn12).HeaderText = "Deducted Amt";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn12).Name = "DeductedAmt";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn12).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn12).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn12).Width = 90;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn13).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).FieldName = "NetPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).HeaderText = "Net Price";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).Name = "NetPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn13).Width = 80;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn14).FieldName = "IsPriceCF";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn14).HeaderText = "IsPriceCF";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn14).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn14).Name = "IsPriceCF";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn14).Width = 5;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn15).FieldName = "ChargeId";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn15).HeaderText = "Charge ID";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn15).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn15).Name = "ChargeId";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn15).Width = 5;
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn2).FieldName = "IsPriceRNF";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn2).HeaderText = "IsPriceRNF";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn2).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn2).Name = "IsPriceRNF";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCheckBoxColumn2).Width = 31;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn16).FieldName = "IsCNCFOveride";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn16).HeaderText = "IsCNCFOveride";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn16).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn16).Name = "IsCNCFOveride";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn16).Width = 31;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewCheckBoxColumn2,
            gridViewTextBoxColumn16});
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemPricing.MasterTemplate).EnableGrouping = false;
            ((System.Windows.Forms.Control)this.rgvLineItemPricing).Name = "rgvLineItemPricing";
            ((System.Windows.Forms.Control)this.rgvLineItemPricing).Size = new System.Drawing.Size(850, 165);
            this.rgvLineItemPricing.StandardTab = true;
            ((System.Windows.Forms.Control)this.rgvLineItemPricing).TabIndex = 22;
            this.rgvLineItemPricing.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvLineItemPricing_CellFormatting);
            this.rgvLineItemPricing.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellEditorInitialized);
            this.rgvLineItemPricing.CellEndEdit += new GridViewCellEventHandler(this.rgvLineItemPricing_CellEndEdit);
            this.rgvLineItemPricing.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemPricing_CellValueChanged);
            this.rgvLineItemPricing.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvLineItemPricing_ContextMenuOpening);
            // 
            // lblTotalPrice
            // 
            ((System.Windows.Forms.Control)this.lblTotalPrice).Location = new System.Drawing.Point(287, 224);
            ((System.Windows.Forms.Control)this.lblTotalPrice).Name = "lblTotalPrice";
            ((System.Windows.Forms.Control)this.lblTotalPrice).Size = new System.Drawing.Size(58, 18);
            ((System.Windows.Forms.Control)this.lblTotalPrice).TabIndex = 24;
            ((System.Windows.Forms.Control)this.lblTotalPrice).Text = "Total Price";
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.lblItemQty);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.txtItemQty);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.rcbSalesPrice);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.txtSalePrice);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.lblDiscountType);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.ddlDiscountType);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.radddlDisAppOn);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.radlblDisAppOn);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.rcbDiscount);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.lblMultiplier);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.txtDiscount);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Controls.Add(this.txtMultiplier);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)this.rpnlCurrency).Name = "rpnlCurrency";
            ((System.Windows.Forms.Control)this.rpnlCurrency).Size = new System.Drawing.Size(850, 48);
            ((System.Windows.Forms.Control)this.rpnlCurrency).TabIndex = 23;
            // 
            // lblItemQty
            // 
            ((System.Windows.Forms.Control)this.lblItemQty).Location = new System.Drawing.Point(137, 4);
            ((System.Windows.Forms.Control)this.lblItemQty).Name = "lblItemQty";
            ((System.Windows.Forms.Control)this.lblItemQty).Size = new System.Drawing.Size(52, 18);
            ((System.Windows.Forms.Control)this.lblItemQty).TabIndex = 21;
            ((System.Windows.Forms.Control)this.lblItemQty).Text = "Item Qty.";
            // 
            // txtItemQty
            // 
            ((System.Windows.Forms.Control)this.txtItemQty).Location = new System.Drawing.Point(136, 22);
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtItemQty).MaxLength = 11;
            ((System.Windows.Forms.Control)this.txtItemQty).Name = "txtItemQty";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtItemQty).ReadOnly = true;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtItemQty).ShortcutsEnabled = false;
            ((System.Windows.Forms.Control)this.txtItemQty).Size = new System.Drawing.Size(104, 20);
            ((System.Windows.Forms.Control)this.txtItemQty).TabIndex = 20;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtItemQty).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rcbSalesPrice
            // 
            ((System.Windows.Forms.Control)this.rcbSalesPrice).Location = new System.Drawing.Point(725, 4);
            ((System.Windows.Forms.Control)this.rcbSalesPrice).Name = "rcbSalesPrice";
            ((System.Windows.Forms.Control)this.rcbSalesPrice).Size = new System.Drawing.Size(73, 18);
            ((System.Windows.Forms.Control)this.rcbSalesPrice).TabIndex = 13;
            ((System.Windows.Forms.Control)this.rcbSalesPrice).Text = "Sales Price";
            ((Telerik.WinControls.UI.RadToggleButton)this.rcbSalesPrice).ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rcbSalesPrice_ToggleStateChanged);
            this.rcbSalesPrice.Click += new System.EventHandler(this.rcbSalesPrice_Click);
            // 
            // txtSalePrice
            // 
            ((System.Windows.Forms.Control)this.txtSalePrice).Enabled = false;
            ((System.Windows.Forms.Control)this.txtSalePrice).Location = new System.Drawing.Point(724, 22);
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtSalePrice).MaxLength = 11;
            ((System.Windows.Forms.Control)this.txtSalePrice).Name = "txtSalePrice";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtSalePrice).ShortcutsEnabled = false;
            ((System.Windows.Forms.Control)this.txtSalePrice).Size = new System.Drawing.Size(100, 20);
            ((System.Windows.Forms.Control)this.txtSalePrice).TabIndex = 9;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtSalePrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSalePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSalePrice_KeyDown);
            this.txtSalePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSalePrice_KeyPress);
            this.txtSalePrice.Leave += new System.EventHandler(this.txtSalePrice_Leave);
            // 
            // lblDiscountType
            // 
            ((System.Windows.Forms.Control)this.lblDiscountType).Location = new System.Drawing.Point(409, 4);
            ((System.Windows.Forms.Control)this.lblDiscountType).Name = "lblDiscountType";
            ((System.Windows.Forms.Control)this.lblDiscountType).Size = new System.Drawing.Size(77, 18);
            ((System.Windows.Forms.Control)this.lblDiscountType).TabIndex = 1;
            ((System.Windows.Forms.Control)this.lblDiscountType).Text = "Discount Type";
            // 
            // ddlDiscountType
            // 
            this.ddlDiscountType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((System.Windows.Forms.Control)this.ddlDiscountType).Enabled = false;
            ((System.Windows.Forms.Control)this.ddlDiscountType).Location = new System.Drawing.Point(409, 22);
            ((System.Windows.Forms.Control)this.ddlDiscountType).Name = "ddlDiscountType";
            ((System.Windows.Forms.Control)this.ddlDiscountType).Size = new System.Drawing.Size(122, 20);
            ((System.Windows.Forms.Control)this.ddlDiscountType).TabIndex = 4;
            this.ddlDiscountType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlDiscountType_SelectedIndexChanged);
            this.ddlDiscountType.SelectedValueChanged += new System.EventHandler(this.ddlDiscountType_SelectedValueChanged);
            // 
            // radddlDisAppOn
            // 
            this.radddlDisAppOn.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((System.Windows.Forms.Control)this.radddlDisAppOn).Enabled = false;
            ((System.Windows.Forms.Control)this.radddlDisAppOn).Location = new System.Drawing.Point(566, 22);
            ((System.Windows.Forms.Control)this.radddlDisAppOn).Name = "radddlDisAppOn";
            ((System.Windows.Forms.Control)this.radddlDisAppOn).Size = new System.Drawing.Size(122, 20);
            ((System.Windows.Forms.Control)this.radddlDisAppOn).TabIndex = 15;
            this.radddlDisAppOn.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radddlDisAppOn_SelectedIndexChanged);
            // 
            // radlblDisAppOn
            // 
            ((System.Windows.Forms.Control)this.radlblDisAppOn).Location = new System.Drawing.Point(564, 4);
            ((System.Windows.Forms.Control)this.radlblDisAppOn).Name = "radlblDisAppOn";
            ((System.Windows.Forms.Control)this.radlblDisAppOn).Size = new System.Drawing.Size(124, 18);
            ((System.Windows.Forms.Control)this.radlblDisAppOn).TabIndex = 14;
            ((System.Windows.Forms.Control)this.radlblDisAppOn).Text = "Discount Applicable On";
            // 
            // rcbDiscount
            // 
            ((System.Windows.Forms.Control)this.rcbDiscount).Location = new System.Drawing.Point(275, 4);
            ((System.Windows.Forms.Control)this.rcbDiscount).Name = "rcbDiscount";
            ((System.Windows.Forms.Control)this.rcbDiscount).Size = new System.Drawing.Size(64, 18);
            ((System.Windows.Forms.Control)this.rcbDiscount).TabIndex = 12;
            ((System.Windows.Forms.Control)this.rcbDiscount).Text = "Discount";
            ((Telerik.WinControls.UI.RadToggleButton)this.rcbDiscount).ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rcbDiscount_ToggleStateChanged);
            // 
            // lblMultiplier
            // 
            ((System.Windows.Forms.Control)this.lblMultiplier).Location = new System.Drawing.Point(19, 4);
            ((System.Windows.Forms.Control)this.lblMultiplier).Name = "lblMultiplier";
            ((System.Windows.Forms.Control)this.lblMultiplier).Size = new System.Drawing.Size(73, 18);
            ((System.Windows.Forms.Control)this.lblMultiplier).TabIndex = 8;
            ((System.Windows.Forms.Control)this.lblMultiplier).Text = "CN Multiplier";
            // 
            // txtDiscount
            // 
            ((System.Windows.Forms.Control)this.txtDiscount).Enabled = false;
            ((System.Windows.Forms.Control)this.txtDiscount).Location = new System.Drawing.Point(275, 22);
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscount).MaxLength = 11;
            ((System.Windows.Forms.Control)this.txtDiscount).Name = "txtDiscount";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscount).ShortcutsEnabled = false;
            ((System.Windows.Forms.Control)this.txtDiscount).Size = new System.Drawing.Size(100, 20);
            ((System.Windows.Forms.Control)this.txtDiscount).TabIndex = 7;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtDiscount).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtDiscount_TextChanged);
            this.txtDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscount_KeyDown);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            this.txtDiscount.Leave += new System.EventHandler(this.txtDiscount_Leave);
            // 
            // txtMultiplier
            // 
            ((System.Windows.Forms.Control)this.txtMultiplier).Enabled = false;
            ((System.Windows.Forms.Control)this.txtMultiplier).Location = new System.Drawing.Point(19, 22);
            ((System.Windows.Forms.Control)this.txtMultiplier).Name = "txtMultiplier";
            ((System.Windows.Forms.Control)this.txtMultiplier).Size = new System.Drawing.Size(83, 20);
            ((System.Windows.Forms.Control)this.txtMultiplier).TabIndex = 6;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.txtMultiplier).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ((System.Windows.Forms.Control)this.rpvpCosting).Controls.Add(this.radDock1);
            ((System.Windows.Forms.Control)this.rpvpCosting).Location = new System.Drawing.Point(10, 37);
            ((System.Windows.Forms.Control)this.rpvpCosting).Name = "rpvpCosting";
            ((System.Windows.Forms.Control)this.rpvpCosting).Size = new System.Drawing.Size(876, 612);
            ((System.Windows.Forms.Control)this.rpvpCosting).Text = "Costing";
            ((System.Windows.Forms.Control)this.rpvpCosting).Tag = "Costing";
            this.radDock1.ActiveWindow = this.documentWindow1;
            ((Telerik.WinControls.RadControl)this.radDock1).CausesValidation = false;
            ((System.Windows.Forms.Control)this.radDock1).Controls.Add(this.documentContainer1);
            ((System.Windows.Forms.Control)this.radDock1).Controls.Add(this.toolTabStrip1);
            ((System.Windows.Forms.Control)this.radDock1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((Telerik.WinControls.UI.RadSplitContainer)this.radDock1).IsCleanUpTarget = true;
            ((System.Windows.Forms.Control)this.radDock1).Location = new System.Drawing.Point(0, 0);
            this.radDock1.MainDocumentContainer = this.documentContainer1;
            ((System.Windows.Forms.Control)this.radDock1).Name = "radDock1";
            ((Telerik.WinControls.UI.RadSplitContainer)this.radDock1).Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radDock1.Padding = new System.Windows.Forms.Padding(0);
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.RadControl)this.radDock1).RootElement).MinSize = new System.Drawing.Size(25, 25);
            Telerik.WinControls.UI.Docking.AutoHideGroup autoHideGroup1 = new Telerik.WinControls.UI.Docking.AutoHideGroup();
            autoHideGroup1.Windows.Add(this.dockWindowPlaceholder1);
            this.radDock1.SerializableAutoHideContainer.BottomAutoHideGroups.Add(autoHideGroup1);
            ((System.Windows.Forms.Control)this.radDock1).Size = new System.Drawing.Size(876, 612);
            ((Telerik.WinControls.UI.RadSplitContainer)this.radDock1).SplitterWidth = 3;
            ((System.Windows.Forms.Control)this.radDock1).TabIndex = 34;
            ((System.Windows.Forms.Control)this.radDock1).TabStop = false;
            ((System.Windows.Forms.Control)this.radDock1).Text = "radDock1";
            ((Telerik.WinControls.RadControl)this.radDock1).ThemeName = "ControlDefault";
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.lblCurrencySymbol);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.checkBox_ShowPartNumber);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.checkBox_ShowZeroPrice);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.rgvLineItemAdderCosting);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.radPanel1);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.checkBox1);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.radPanel4);
            ((System.Windows.Forms.Control)this.documentWindow1).Controls.Add(this.rgvLineItemCosting);
            ((Telerik.WinControls.UI.TabPanel)this.documentWindow1).Location = new System.Drawing.Point(4, 4);
            ((Telerik.WinControls.UI.Docking.DockWindow)this.documentWindow1).Name = "documentWindow1";
            ((Telerik.WinControls.UI.Docking.DockWindow)this.documentWindow1).PreviousDockState = Telerik.WinControls.UI.Docking.DockState.TabbedDocument;
            ((Telerik.WinControls.UI.TabPanel)this.documentWindow1).Size = new System.Drawing.Size(868, 253);
            ((System.Windows.Forms.Control)this.documentWindow1).Text = "Costing Detail";
            // 
            // lblCurrencySymbol
            // 
            ((System.Windows.Forms.Control)this.lblCurrencySymbol).Location = new System.Drawing.Point(377, 0);
            ((System.Windows.Forms.Control)this.lblCurrencySymbol).Name = "lblCurrencySymbol";
            ((System.Windows.Forms.Control)this.lblCurrencySymbol).Size = new System.Drawing.Size(2, 2);
            ((System.Windows.Forms.Control)this.lblCurrencySymbol).TabIndex = 39;
            // 
            // checkBox_ShowPartNumber
            // 
            this.checkBox_ShowPartNumber.AutoSize = true;
            this.checkBox_ShowPartNumber.Location = new System.Drawing.Point(239, 0);
            this.checkBox_ShowPartNumber.Name = "checkBox_ShowPartNumber";
            this.checkBox_ShowPartNumber.Size = new System.Drawing.Size(122, 17);
            this.checkBox_ShowPartNumber.TabIndex = 38;
            this.checkBox_ShowPartNumber.Text = "Show Part Number";
            this.checkBox_ShowPartNumber.UseVisualStyleBackColor = true;
            this.checkBox_ShowPartNumber.CheckedChanged += new System.EventHandler(this.checkBox_ShowPartNumber_CheckedChanged);
            // 
            // checkBox_ShowZeroPrice
            // 
            this.checkBox_ShowZeroPrice.AutoSize = true;
            this.checkBox_ShowZeroPrice.Location = new System.Drawing.Point(120, 0);
            this.checkBox_ShowZeroPrice.Name = "checkBox_ShowZeroPrice";
            this.checkBox_ShowZeroPrice.Size = new System.Drawing.Size(113, 17);
            this.checkBox_ShowZeroPrice.TabIndex = 37;
            this.checkBox_ShowZeroPrice.Text = "Show Zero Prices";
            this.checkBox_ShowZeroPrice.UseVisualStyleBackColor = true;
            this.checkBox_ShowZeroPrice.CheckedChanged += new System.EventHandler(this.checkBox_ShowZeroPrice_CheckedChanged);
            // 
            // rgvLineItemAdderCosting
            // 
            ((System.Windows.Forms.Control)this.rgvLineItemAdderCosting).Location = new System.Drawing.Point(0, 221);
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderCosting.MasterTemplate).AddNewRowPosition = ((Telerik.WinControls.UI.SystemRowPosition)(Telerik.WinControls.UI.SystemRowPosition.Bottom));
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderCosting.MasterTemplate).AllowDeleteRow = false;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn17).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).HeaderText = "Adder";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).Name = "Adder";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn17).Width = 700;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn18).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).HeaderText = "CN Price";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).Name = "CNPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn18).Width = 80;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn19).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).HeaderText = "Deducted Amt";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).Name = "DeductedAmt";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).ReadOnly = true;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn19).Width = 90;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewDataColumn)gridViewTextBoxColumn20).AllowFiltering = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).AllowGroup = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).AllowHide = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).AllowReorder = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).AllowResize = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).HeaderText = "Price ()";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).Name = "NetPrice";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn20).Width = 100;
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn21 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn21).HeaderText = "ScreenSeq";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn21).IsVisible = false;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn21).Name = "ScreenSeq";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewTextBoxColumn21).Width = 10;
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn2 = new Telerik.WinControls.UI.GridViewCommandColumn();
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn2).ImageLayout = System.Windows.Forms.ImageLayout.Center;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn2).Name = "Delete";
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn2).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.UI.GridViewColumn)gridViewCommandColumn2).Width = 20;
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderCosting.MasterTemplate).Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn17,
            gridViewTextBoxColumn18,
            gridViewTextBoxColumn19,
            gridViewTextBoxColumn20,
            gridViewTextBoxColumn21,
            gridViewCommandColumn2});
            ((Telerik.WinControls.UI.GridViewTemplate)this.rgvLineItemAdderCosting.MasterTemplate).EnableGrouping = false;
            ((System.Windows.Forms.Control)this.rgvLineItemAdderCosting).Name = "rgvLineItemAdderCosting";
            ((System.Windows.Forms.Control)this.rgvLineItemAdderCosting).Size = new System.Drawing.Size(865, 111);
            ((System.Windows.Forms.Control)this.rgvLineItemAdderCosting).TabIndex = 36;
            ((System.Windows.Forms.Control)this.rgvLineItemAdderCosting).Text = "radGridView1";
            this.rgvLineItemAdderCosting.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.rgvLineItemAdderCosting_CellBeginEdit);
            this.rgvLineItemAdderCosting.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderCosting_CellEditorInitialized);
            this.rgvLineItemAdderCosting.CellEndEdit += new GridViewCellEventHandler(this.rgvLineItemAdderCosting_CellEndEdit);
            this.rgvLineItemAdderCosting.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderCosting_CellClick);
            this.rgvLineItemAdderCosting.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvLineItemAdderCosting_CellValueChanged);
            this.rgvLineItemAdderCosting.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.rgvLineItemAdderCosting_CommandCellClick);
            this.rgvLineItemAdderCosting.Click += new System.EventHandler(this.rgvLineItemAdderCosting_Click);
            this.rgvLineItemAdderCosting.Leave += new System.EventHandler(this.rgvLineItemAdderCosting_Leave);
            ((System.Windows.Forms.Control)this.radPanel1).Controls.Add(this.Txb_TotPcost);
            ((System.Windows.Forms.Control)this.radPanel1).Controls.Add(this.Txb_TotHours);
            ((System.Windows.Forms.Control)this.radPanel1).Controls.Add(this.Txb_TotMachinCost);
            ((System.Windows.Forms.Control)this.radPanel1).Controls.Add(this.Txb_TotQuatVal);
            ((System.Windows.Forms.Control)this.radPanel1).Controls.Add(this.Txb_TotTotalCost);
            ((System.Windows.Forms.Control)this.radPanel1).Controls.Add(this.radLabel24);
            ((System.Windows.Forms.Control)this.radPanel1).Location = new System.Drawing.Point(0, 193);
            ((System.Windows.Forms.Control)this.radPanel1).Name = "radPanel1";
            ((System.Windows.Forms.Control)this.radPanel1).Size = new System.Drawing.Size(865, 27);
            ((System.Windows.Forms.Control)this.radPanel1).TabIndex = 35;
            // 
            // Txb_TotPcost
            // 
            ((System.Windows.Forms.Control)this.Txb_TotPcost).Enabled = false;
            ((System.Windows.Forms.Control)this.Txb_TotPcost).Font = new System.Drawing.Font("Segoe UI", 9F);
            ((System.Windows.Forms.Control)this.Txb_TotPcost).Location = new System.Drawing.Point(248, 3);
            ((System.Windows.Forms.Control)this.Txb_TotPcost).Name = "Txb_TotPcost";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotPcost).ReadOnly = true;
            ((System.Windows.Forms.Control)this.Txb_TotPcost).Size = new System.Drawing.Size(118, 21);
            ((System.Windows.Forms.Control)this.Txb_TotPcost).TabIndex = 15;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotPcost).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Txb_TotHours
            // 
            ((System.Windows.Forms.Control)this.Txb_TotHours).Enabled = false;
            ((System.Windows.Forms.Control)this.Txb_TotHours).Font = new System.Drawing.Font("Segoe UI", 9F);
            ((System.Windows.Forms.Control)this.Txb_TotHours).Location = new System.Drawing.Point(367, 3);
            ((System.Windows.Forms.Control)this.Txb_TotHours).Name = "Txb_TotHours";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotHours).ReadOnly = true;
            ((System.Windows.Forms.Control)this.Txb_TotHours).Size = new System.Drawing.Size(118, 21);
            ((System.Windows.Forms.Control)this.Txb_TotHours).TabIndex = 16;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotHours).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_TotHours.Click += new System.EventHandler(this.Txb_TotHours_Click);
            // 
            // Txb_TotMachinCost
            // 
            ((System.Windows.Forms.Control)this.Txb_TotMachinCost).Enabled = false;
            ((System.Windows.Forms.Control)this.Txb_TotMachinCost).Font = new System.Drawing.Font("Segoe UI", 9F);
            ((System.Windows.Forms.Control)this.Txb_TotMachinCost).Location = new System.Drawing.Point(486, 3);
            ((System.Windows.Forms.Control)this.Txb_TotMachinCost).Name = "Txb_TotMachinCost";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotMachinCost).ReadOnly = true;
            ((System.Windows.Forms.Control)this.Txb_TotMachinCost).Size = new System.Drawing.Size(118, 21);
            ((System.Windows.Forms.Control)this.Txb_TotMachinCost).TabIndex = 16;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotMachinCost).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Txb_TotQuatVal
            // 
            ((System.Windows.Forms.Control)this.Txb_TotQuatVal).Enabled = false;
            ((System.Windows.Forms.Control)this.Txb_TotQuatVal).Font = new System.Drawing.Font("Segoe UI", 9F);
            ((System.Windows.Forms.Control)this.Txb_TotQuatVal).Location = new System.Drawing.Point(724, 3);
            ((System.Windows.Forms.Control)this.Txb_TotQuatVal).Name = "Txb_TotQuatVal";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotQuatVal).ReadOnly = true;
            ((System.Windows.Forms.Control)this.Txb_TotQuatVal).Size = new System.Drawing.Size(118, 21);
            ((System.Windows.Forms.Control)this.Txb_TotQuatVal).TabIndex = 17;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotQuatVal).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_TotQuatVal.TextChanged += new System.EventHandler(this.Txb_TotQuatVal_TextChanged);
            // 
            // Txb_TotTotalCost
            // 
            ((System.Windows.Forms.Control)this.Txb_TotTotalCost).Enabled = false;
            ((System.Windows.Forms.Control)this.Txb_TotTotalCost).Font = new System.Drawing.Font("Segoe UI", 9F);
            ((System.Windows.Forms.Control)this.Txb_TotTotalCost).Location = new System.Drawing.Point(605, 3);
            ((System.Windows.Forms.Control)this.Txb_TotTotalCost).Name = "Txb_TotTotalCost";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotTotalCost).ReadOnly = true;
            ((System.Windows.Forms.Control)this.Txb_TotTotalCost).Size = new System.Drawing.Size(118, 21);
            ((System.Windows.Forms.Control)this.Txb_TotTotalCost).TabIndex = 16;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_TotTotalCost).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radLabel24
            // 
            ((System.Windows.Forms.Control)this.radLabel24).Location = new System.Drawing.Point(20, 4);
            ((System.Windows.Forms.Control)this.radLabel24).Name = "radLabel24";
            ((System.Windows.Forms.Control)this.radLabel24).Size = new System.Drawing.Size(41, 18);
            ((System.Windows.Forms.Control)this.radLabel24).TabIndex = 18;
            ((System.Windows.Forms.Control)this.radLabel24).Text = "Total ()";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(4, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 17);
            this.checkBox1.TabIndex = 34;
            this.checkBox1.Text = "Show Breakup";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.Txb_DiscountedPrice);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel74);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel76);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel75);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.Txb_Discount);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.checkBox_currencyRounding);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel70);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.txb_LineitemPrice);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel61);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radTxb_CostingQty);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radTxb_Currency);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel59);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel60);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radDropDown_Currency);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.lblCurrencySymbolforDropDown);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radTxb_CurrencyExchangeRate);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel27);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.AdderQuateTotal);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel26);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radtxtboxotherAdderTotalCosting);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel25);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel22);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel23);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.radLabel21);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.Txb_Price);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.Txb_PriceRounded);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.Txb_MarkUp);
            ((System.Windows.Forms.Control)this.radPanel4).Controls.Add(this.Txb_TotMachinFactor);
            ((System.Windows.Forms.Control)this.radPanel4).Location = new System.Drawing.Point(0, 335);
            ((System.Windows.Forms.Control)this.radPanel4).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)this.radPanel4).Name = "radPanel4";
            ((System.Windows.Forms.Control)this.radPanel4).Size = new System.Drawing.Size(865, 173);
            ((System.Windows.Forms.Control)this.radPanel4).TabIndex = 32;
            // 
            // Txb_DiscountedPrice
            // 
            ((System.Windows.Forms.Control)this.Txb_DiscountedPrice).Enabled = false;
            ((System.Windows.Forms.Control)this.Txb_DiscountedPrice).Location = new System.Drawing.Point(738, 95);
            ((System.Windows.Forms.Control)this.Txb_DiscountedPrice).Name = "Txb_DiscountedPrice";
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_DiscountedPrice).ReadOnly = true;
            ((System.Windows.Forms.Control)this.Txb_DiscountedPrice).Size = new System.Drawing.Size(95, 20);
            ((System.Windows.Forms.Control)this.Txb_DiscountedPrice).TabIndex = 51;
            ((Telerik.WinControls.UI.RadTextBoxBase)this.Txb_DiscountedPrice).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txb_DiscountedPrice.TextChanged += new System.EventHandler(this.Txb_DiscountedPrice_TextChanged);
            // 
            // radLabel74
            // 
            ((System.Windows.Forms.Control)this.radLabel74).Location = new System.Drawing.Point(563, 94);
            ((System.Windows.Forms.Control)this.radLabel74).Margin = new System.Windows.Forms.Padding(0);
            ((System.Windows.Forms.Control)this.radLabel74).Name = "radLabel74";
            ((System.Windows.Forms.Control)this.radLabel74).Size = new System.Drawing.Size(15, 18);
            ((System.Windows.Forms.Control)this.radLabel74).TabIndex = 49;
        }
    }
}
