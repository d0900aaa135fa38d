/*
 * Sets layout and event handlers for pipe, service-condition and actuator torque controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Telerik.WinControls.UI;

using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        private void InitializeComponentPart6()
        {
            //
            // txtwallThickOut
            //
            (this.txtwallThickOut).TextChanged += new EventHandler(this.txtOtherPipeSizeIn_TextChanged);
            (this.txtwallThickOut).KeyPress += new KeyPressEventHandler(this.txtwallThickIn_KeyPress);
            (this.txtwallThickOut).Leave += new EventHandler(this.txtwallThickOut_Leave);
            //
            // txtOtherPipeSizeIn
            //
            (this.txtOtherPipeSizeIn).Enabled = false;
            (this.txtOtherPipeSizeIn).Location = new System.Drawing.Point(162, 33);
            (this.txtOtherPipeSizeIn).Name = "txtOtherPipeSizeIn";
            (this.txtOtherPipeSizeIn).Size = new System.Drawing.Size(55, 20);
            (this.txtOtherPipeSizeIn).TabIndex = 9;
            (this.txtOtherPipeSizeIn).TextChanged += new EventHandler(this.txtOtherPipeSizeIn_TextChanged);
            (this.txtOtherPipeSizeIn).KeyPress += new KeyPressEventHandler(this.txtOtherPipeSizeIn_KeyPress);
            (this.txtOtherPipeSizeIn).Leave += new EventHandler(this.txtOtherPipeSizeIn_Leave);
            //
            // txtODOut
            //
            (this.txtODOut).Location = new System.Drawing.Point(106, 116);
            (this.txtODOut).Name = "txtODOut";
            (this.txtODOut).ReadOnly = true;
            (this.txtODOut).Size = new System.Drawing.Size(55, 20);
            (this.txtODOut).TabIndex = 14;
            (this.txtODOut).TextChanged += new EventHandler(this.txtOtherPipeSizeIn_TextChanged);
            (this.txtODOut).KeyPress += new KeyPressEventHandler(this.txtODIn_KeyPress);
            (this.txtODOut).Leave += new EventHandler(this.txtODOut_Leave);
            //
            // txtwallThickIn
            //
            (this.txtwallThickIn).Location = new System.Drawing.Point(49, 137);
            (this.txtwallThickIn).Name = "txtwallThickIn";
            (this.txtwallThickIn).ReadOnly = true;
            (this.txtwallThickIn).Size = new System.Drawing.Size(55, 20);
            (this.txtwallThickIn).TabIndex = 15;
            (this.txtwallThickIn).TextChanged += new EventHandler(this.txtOtherPipeSizeIn_TextChanged);
            (this.txtwallThickIn).KeyPress += new KeyPressEventHandler(this.txtwallThickIn_KeyPress);
            (this.txtwallThickIn).Leave += new EventHandler(this.txtwallThickIn_Leave);
            //
            // txtODIn
            //
            (this.txtODIn).Location = new System.Drawing.Point(49, 116);
            (this.txtODIn).Name = "txtODIn";
            (this.txtODIn).ReadOnly = true;
            (this.txtODIn).Size = new System.Drawing.Size(55, 20);
            (this.txtODIn).TabIndex = 13;
            (this.txtODIn).TextChanged += new EventHandler(this.txtOtherPipeSizeIn_TextChanged);
            (this.txtODIn).KeyPress += new KeyPressEventHandler(this.txtODIn_KeyPress);
            (this.txtODIn).Leave += new EventHandler(this.txtODIn_Leave);
            //
            // LblPipeSch
            //
            (this.LblPipeSch).Location = new System.Drawing.Point(4, 96);
            (this.LblPipeSch).Name = "LblPipeSch";
            (this.LblPipeSch).Size = new System.Drawing.Size(26, 18);
            (this.LblPipeSch).TabIndex = 17;
            (this.LblPipeSch).Text = "Sch.";
            //
            // LblPipeOD
            //
            (this.LblPipeOD).Location = new System.Drawing.Point(4, 117);
            (this.LblPipeOD).Name = "LblPipeOD";
            (this.LblPipeOD).Size = new System.Drawing.Size(28, 18);
            (this.LblPipeOD).TabIndex = 3;
            (this.LblPipeOD).Text = "O.D.";
            //
            // LblPipeWallthck
            //
            (this.LblPipeWallthck).Location = new System.Drawing.Point(4, 138);
            (this.LblPipeWallthck).Name = "LblPipeWallthck";
            (this.LblPipeWallthck).Size = new System.Drawing.Size(39, 18);
            (this.LblPipeWallthck).TabIndex = 2;
            (this.LblPipeWallthck).Text = "Wall T.";
            //
            // LblPipeSize
            //
            (this.LblPipeSize).Location = new System.Drawing.Point(4, 33);
            (this.LblPipeSize).Name = "LblPipeSize";
            (this.LblPipeSize).Size = new System.Drawing.Size(39, 18);
            (this.LblPipeSize).TabIndex = 16;
            (this.LblPipeSize).Text = "Size In";
            //
            // ddlSchOut
            //
            ddlSchOut.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            (this.ddlSchOut).Location = new System.Drawing.Point(106, 95);
            (this.ddlSchOut).Name = "ddlSchOut";
            (this.ddlSchOut).Size = new System.Drawing.Size(55, 20);
            (this.ddlSchOut).TabIndex = 12;
            (this.ddlSchOut).Text = "40";
            ddlSchOut.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlSchOut_SelectedIndexChanged);
            (this.ddlSchOut).TextChanged += new EventHandler(this.ddlSchOut_TextChanged);
            //
            // ddlSchIn
            //
            ddlSchIn.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            (this.ddlSchIn).Location = new System.Drawing.Point(49, 95);
            (this.ddlSchIn).Name = "ddlSchIn";
            (this.ddlSchIn).Size = new System.Drawing.Size(55, 20);
            (this.ddlSchIn).TabIndex = 11;
            (this.ddlSchIn).Text = "40";
            ddlSchIn.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlSchIn_SelectedIndexChanged);
            (this.ddlSchIn).TextChanged += new EventHandler(this.ddlSchIn_TextChanged);
            //
            // lblPipeOut
            //
            (this.lblPipeOut).Location = new System.Drawing.Point(122, 79);
            (this.lblPipeOut).Name = "lblPipeOut";
            (this.lblPipeOut).Size = new System.Drawing.Size(25, 18);
            (this.lblPipeOut).TabIndex = 2;
            (this.lblPipeOut).Text = "Out";
            //
            // lblPipeIn
            //
            (this.lblPipeIn).Location = new System.Drawing.Point(70, 79);
            (this.lblPipeIn).Name = "lblPipeIn";
            (this.lblPipeIn).Size = new System.Drawing.Size(16, 18);
            (this.lblPipeIn).TabIndex = 1;
            (this.lblPipeIn).Text = "In";
            //
            // lblWallUnit
            //
            (this.lblWallUnit).Location = new System.Drawing.Point(164, 158);
            (this.lblWallUnit).Name = "lblWallUnit";
            (this.lblWallUnit).Size = new System.Drawing.Size(27, 18);
            (this.lblWallUnit).TabIndex = 21;
            (this.lblWallUnit).Text = "inch";
            //
            // ddlPipeDataUnit
            //
            ddlPipeDataUnit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            (this.ddlPipeDataUnit).Location = new System.Drawing.Point(162, 10);
            (this.ddlPipeDataUnit).Name = "ddlPipeDataUnit";
            (this.ddlPipeDataUnit).Size = new System.Drawing.Size(54, 20);
            (this.ddlPipeDataUnit).TabIndex = 18;
            (this.ddlPipeDataUnit).Text = "inch";
            ddlPipeDataUnit.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPipeDataUnit_SelectedIndexChanged);
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlPipeDataUnit.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0) as Telerik.WinControls.UI.RadDropDownListElement)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(1) as Telerik.WinControls.Primitives.FillPrimitive)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2) as Telerik.WinControls.UI.StackLayoutElement)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0) as Telerik.WinControls.UI.RadDropDownListEditableAreaElement)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.RadItem)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0) as Telerik.WinControls.UI.RadDropDownTextBoxElement)).Text = "inch";
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0) as Telerik.WinControls.UI.RadDropDownTextBoxElement)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0) as Telerik.WinControls.UI.RadDropDownTextBoxElement)).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0).GetChildAt(0) as Telerik.WinControls.UI.RadTextBoxItem)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            (this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0).GetChildAt(1) as Telerik.WinControls.Primitives.FillPrimitive).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.RadElement)(this.ddlPipeDataUnit.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(0).GetChildAt(1) as Telerik.WinControls.Primitives.FillPrimitive)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // radSplitContainer3
            //
            (this.radSplitContainer3).Dock = System.Windows.Forms.DockStyle.Fill;
            (this.radSplitContainer3).Location = new System.Drawing.Point(0, 0);
            (this.radSplitContainer3).Name = "radSplitContainer3";
            this.radSplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            (this.radSplitContainer3).Size = new System.Drawing.Size(224, 594);
            this.radSplitContainer3.SplitterWidth = 4;
            (this.radSplitContainer3).TabIndex = 0;
            (this.radSplitContainer3).TabStop = false;
            (this.radSplitContainer3).Text = "radSplitContainer3";
            //
            // splitPanel4
            // 
            (this.splitPanel4).Controls.Add(this.rgvServiceConditions);
            (this.splitPanel4).Location = new System.Drawing.Point(228, 0);
            (this.splitPanel4).Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(25, 25);
            (this.splitPanel4).Size = new System.Drawing.Size(648, 594);
            this.splitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2117117F, 0F);
            this.splitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(157, 0);
            (this.splitPanel4).TabIndex = 1;
            (this.splitPanel4).TabStop = false;
            (this.splitPanel4).Text = "splitPanel4";
            // 
            // rgvServiceConditions
            // 
            (this.rgvServiceConditions).AutoScroll = true;
            (this.rgvServiceConditions).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(249)))));
            (this.rgvServiceConditions).Controls.Add(this.grpboxEditCondName);
            (this.rgvServiceConditions).Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgvServiceConditions.EnableHotTracking = false;
            (this.rgvServiceConditions).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            (this.rgvServiceConditions).ForeColor = System.Drawing.Color.Black;
            (this.rgvServiceConditions).ImeMode = System.Windows.Forms.ImeMode.NoControl;
            (this.rgvServiceConditions).Location = new System.Drawing.Point(0, 0);
            this.rgvServiceConditions.MasterTemplate.AllowAddNewRow = false;
            this.rgvServiceConditions.MasterTemplate.AllowCellContextMenu = false;
            this.rgvServiceConditions.MasterTemplate.AllowColumnReorder = false;
            this.rgvServiceConditions.MasterTemplate.AllowDeleteRow = false;
            this.rgvServiceConditions.MasterTemplate.AllowRowResize = false;
            this.rgvServiceConditions.MasterTemplate.EnableGrouping = false;
            this.rgvServiceConditions.MasterTemplate.EnableSorting = false;
            this.rgvServiceConditions.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.rgvServiceConditions.MasterTemplate.ShowRowHeaderColumn = false;
            (this.rgvServiceConditions).Name = "rgvServiceConditions";
            (this.rgvServiceConditions).RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rgvServiceConditions.ShowGroupPanel = false;
            this.rgvServiceConditions.ShowNoDataText = false;
            (this.rgvServiceConditions).Size = new System.Drawing.Size(648, 594);
            (this.rgvServiceConditions).TabIndex = 9;
            (this.rgvServiceConditions).Text = "rgvServiceConditions";
            this.rgvServiceConditions.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvServiceConditions_CellFormatting);
            this.rgvServiceConditions.EditorRequired += new Telerik.WinControls.UI.EditorRequiredEventHandler(this.rgvServiceConditions_EditorRequired);
            this.rgvServiceConditions.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.rgvServiceConditions_CellBeginEdit);
            this.rgvServiceConditions.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvServiceConditions_CellEditorInitialized);
            this.rgvServiceConditions.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvServiceConditions_CellEndEdit);
            this.rgvServiceConditions.CurrentCellChanged += new Telerik.WinControls.UI.CurrentCellChangedEventHandler(this.rgvServiceConditions_CurrentCellChanged);
            this.rgvServiceConditions.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvServiceConditions_CellClick);
            this.rgvServiceConditions.CellMouseMove += new Telerik.WinControls.UI.CellMouseMoveEventHandler(this.rgvServiceConditions_CellMouseMove);
            this.rgvServiceConditions.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvServiceConditions_ContextMenuOpening);
            // 
            // grpboxEditCondName
            // 
            (this.grpboxEditCondName).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            (this.grpboxEditCondName).BackColor = System.Drawing.Color.White;
            (this.grpboxEditCondName).Controls.Add(this.btneditCondName_OK);
            (this.grpboxEditCondName).Controls.Add(this.txtEditCondName);
            this.grpboxEditCondName.HeaderText = "Edit Condition Name";
            (this.grpboxEditCondName).Location = new System.Drawing.Point(259, 140);
            (this.grpboxEditCondName).Name = "grpboxEditCondName";
            (this.grpboxEditCondName).Size = new System.Drawing.Size(191, 86);
            (this.grpboxEditCondName).TabIndex = 0;
            (this.grpboxEditCondName).Text = "Edit Condition Name";
            (this.grpboxEditCondName).Visible = false;
            // 
            // btneditCondName_OK
            // 
            (this.btneditCondName_OK).Location = new System.Drawing.Point(68, 58);
            (this.btneditCondName_OK).Name = "btneditCondName_OK";
            (this.btneditCondName_OK).Size = new System.Drawing.Size(47, 24);
            (this.btneditCondName_OK).TabIndex = 20;
            (this.btneditCondName_OK).Text = "OK";
            (this.btneditCondName_OK).Click += new System.EventHandler(this.btneditCondName_OK_Click);
            //
            // txtEditCondName
            //
            (this.txtEditCondName).Location = new System.Drawing.Point(29, 32);
            this.txtEditCondName.MaxLength = 9;
            (this.txtEditCondName).Name = "txtEditCondName";
            (this.txtEditCondName).Size = new System.Drawing.Size(137, 20);
            (this.txtEditCondName).TabIndex = 19;
            //
            // rpvpActuator
            //
            (this.rpvpActuator).Controls.Add((this.radSplitContainer5));
            (this.rpvpActuator).Controls.Add((this.EmptyPanel));
            (this.rpvpActuator).Location = new System.Drawing.Point(10, 37);
            (this.rpvpActuator).Name = "rpvpActuator";
            (this.rpvpActuator).Size = new System.Drawing.Size(876, 612);
            (this.rpvpActuator).Tag = "Actuator";
            (this.rpvpActuator).Text = "Actuator";
            //
            // radSplitContainer5
            //
            (this.radSplitContainer5).Controls.Add(this.splitPanel8);
            (this.radSplitContainer5).Dock = System.Windows.Forms.DockStyle.Fill;
            (this.radSplitContainer5).Location = new System.Drawing.Point(0, 0);
            (this.radSplitContainer5).Name = "radSplitContainer5";
            this.radSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer5.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer5.RootElement.MinSize = new System.Drawing.Size(200, 200);
            (this.radSplitContainer5).Size = new System.Drawing.Size(876, 612);
            this.radSplitContainer5.SizeInfo.MinimumSize = new System.Drawing.Size(200, 200);
            this.radSplitContainer5.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.radSplitContainer5.SplitterWidth = 4;
            (this.radSplitContainer5).TabIndex = 0;
            (this.radSplitContainer5).TabStop = false;
            (this.radSplitContainer5).Text = "radSplitContainer5";
            // 
            // splitPanel8
            // 
            (this.splitPanel8).Controls.Add(this.rdgroupboxActuator);
            (this.splitPanel8).Location = new System.Drawing.Point(0, 0);
            (this.splitPanel8).Name = "splitPanel8";
            this.splitPanel8.RootElement.MinSize = new System.Drawing.Size(25, 25);
            (this.splitPanel8).Size = new System.Drawing.Size(876, 612);
            this.splitPanel8.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 231);
            this.splitPanel8.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1200658F);
            this.splitPanel8.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel8.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 102);
            (this.splitPanel8).TabIndex = 0;
            (this.splitPanel8).TabStop = false;
            (this.splitPanel8).Text = "splitPanel8";
            // 
            // rdgroupboxActuator
            // 
            (this.rdgroupboxActuator).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            (this.rdgroupboxActuator).Controls.Add(this.radGrpActTorqDetails);
            (this.rdgroupboxActuator).Controls.Add(this.radGrpActSelection);
            (this.rdgroupboxActuator).Dock = System.Windows.Forms.DockStyle.Fill;
            (this.rdgroupboxActuator).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rdgroupboxActuator.HeaderText = "";
            (this.rdgroupboxActuator).Location = new System.Drawing.Point(0, 0);
            (this.rdgroupboxActuator).Name = "rdgroupboxActuator";
            (this.rdgroupboxActuator).Size = new System.Drawing.Size(876, 612);
            (this.rdgroupboxActuator).TabIndex = 31;
            // 
            // radGrpActTorqDetails
            // 
            (this.radGrpActTorqDetails).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            (this.radGrpActTorqDetails).Controls.Add(this.PnlReqTorq);
            (this.radGrpActTorqDetails).Controls.Add(this.PnlAirSupply_1);
            (this.radGrpActTorqDetails).Controls.Add(this.radDrpShutOffUnit);
            (this.radGrpActTorqDetails).Controls.Add(this.radTbValveSeries);
            (this.radGrpActTorqDetails).Controls.Add(this.radTbValveSize);
            (this.radGrpActTorqDetails).Controls.Add(this.txtShutOff);
            (this.radGrpActTorqDetails).Controls.Add(this.radLabel5);
            (this.radGrpActTorqDetails).Controls.Add(this.radLblValveRating);
            (this.radGrpActTorqDetails).Controls.Add(this.radLblValveSize);
            this.radGrpActTorqDetails.HeaderText = "Required Torque Information";
            (this.radGrpActTorqDetails).Location = new System.Drawing.Point(4, 5);
            (this.radGrpActTorqDetails).Name = "radGrpActTorqDetails";
            (this.radGrpActTorqDetails).Size = new System.Drawing.Size(867, 370);
            (this.radGrpActTorqDetails).TabIndex = 141;
            (this.radGrpActTorqDetails).Text = "Required Torque Information";
            this.PnlReqTorq.Controls.Add(this.txtTotalTorque);
            this.PnlReqTorq.Controls.Add(this.lblTotalTorque);
            this.PnlReqTorq.Controls.Add(this.drpApplicationFactor);
            this.PnlReqTorq.Controls.Add(this.lblApplicationFactor);
            this.PnlReqTorq.Controls.Add(this.drpFrequencyFactor);
            this.PnlReqTorq.Controls.Add(this.lblFrequencyFactor);
            this.PnlReqTorq.Controls.Add(this.radLblTotUnitTorq);
            this.PnlReqTorq.Controls.Add(this.radLblReqUnitTorq);
            this.PnlReqTorq.Controls.Add(this.radTxtReqTorque);
            this.PnlReqTorq.Controls.Add(this.radLabel14);
            this.PnlReqTorq.Controls.Add(this.radLblSafetyF);
            this.PnlReqTorq.Controls.Add(this.radTxtSafetyFactor);
            this.PnlReqTorq.Controls.Add(this.radTxtTotTorqueWSF);
            this.PnlReqTorq.Controls.Add(this.radLblTotTorq);
            //
            //Panel for Req Torq
            //
            PnlReqTorq.Location = new Point(1, 186);
            PnlReqTorq.Name = "PnlReqTorq";
            PnlReqTorq.Size = new System.Drawing.Size(450, 179);
            PnlReqTorq.TabIndex = 155;
            //
            //txtTotalTorque
            //
            this.txtTotalTorque.Location = new System.Drawing.Point(184, 89);
            this.txtTotalTorque.MaxLength = 5;
            this.txtTotalTorque.Name = "txtTotalTorque";
            this.txtTotalTorque.Size = new System.Drawing.Size(77, 20);
            this.txtTotalTorque.TabIndex = 162;
            // 
            // lblTotalTorque
            // 
            this.lblTotalTorque.Location = new System.Drawing.Point(14, 91);
            this.lblTotalTorque.Name = "lblTotalTorque";
            this.lblTotalTorque.Size = new System.Drawing.Size(70, 18);
            this.lblTotalTorque.TabIndex = 161;
            this.lblTotalTorque.Text = "Total Torque";
            //
            //Drop Down APPLICATION Factor
            //
            drpApplicationFactor.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpApplicationFactor.Location = new System.Drawing.Point(183, 61);
            this.drpApplicationFactor.Name = "drpApplicationFactor";
            ((Telerik.WinControls.RadElement)(this.drpApplicationFactor.RootElement)).StretchVertically = true;
            this.drpApplicationFactor.Size = new System.Drawing.Size(254, 20);
            this.drpApplicationFactor.TabIndex = 161;
            this.drpApplicationFactor.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.drpApplicationFactor_SelectedIndexChanged);
            //
            // Drop Down Frequency Factor
            //
            drpFrequencyFactor.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.drpFrequencyFactor.Location = new System.Drawing.Point(183, 33);
            
            this.drpFrequencyFactor.Name = "drpFrequencyFactor";
            ((Telerik.WinControls.RadElement)this.drpFrequencyFactor.RootElement).StretchVertically = true;
            this.drpFrequencyFactor.Size = new System.Drawing.Size(254, 20);
            this.drpFrequencyFactor.TabIndex = 160;
            this.drpFrequencyFactor.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.drpFrequencyFactor_SelectedIndexChanged);
            //
            // lblApplicationFactor
            //
            this.lblApplicationFactor.Location = new System.Drawing.Point(14, 63);
            this.lblApplicationFactor.Name = "lblApplicationFactor";
            this.lblApplicationFactor.Size = new System.Drawing.Size(97, 18);
            this.lblApplicationFactor.TabIndex = 160;
            this.lblApplicationFactor.Text = "Application Factor";
            //
            // lblFrequencyFactor
            //
            this.lblFrequencyFactor.Location = new System.Drawing.Point(14, 35);
            this.lblFrequencyFactor.Name = "lblFrequencyFactor";
            this.lblFrequencyFactor.Size = new System.Drawing.Size(92, 18);
            this.lblFrequencyFactor.TabIndex = 159;
            this.lblFrequencyFactor.Text = "Frequency Factor";
            // 
            // radLblTotUnitTorq
            // 
            this.radLblTotUnitTorq.Location = new System.Drawing.Point(268, 147);
            this.radLblTotUnitTorq.Name = "radLblTotUnitTorq";
            this.radLblTotUnitTorq.Size = new System.Drawing.Size(33, 18);
            this.radLblTotUnitTorq.TabIndex = 155;
            this.radLblTotUnitTorq.Text = "lbf-in";
            //
            // radLblReqUnitTorq
            // 
            this.radLblReqUnitTorq.Location = new System.Drawing.Point(268, 7);
            this.radLblReqUnitTorq.Name = "radLblReqUnitTorq";
            this.radLblReqUnitTorq.Size = new System.Drawing.Size(33, 18);
            this.radLblReqUnitTorq.TabIndex = 158;
            this.radLblReqUnitTorq.Text = "lbf-in";
            //
            // radTxtReqTorque
            // 
            this.radTxtReqTorque.Enabled = false;
            this.radTxtReqTorque.Location = new System.Drawing.Point(184, 5);
            this.radTxtReqTorque.MaxLength = 7;
            this.radTxtReqTorque.Name = "radTxtReqTorque";
            this.radTxtReqTorque.Size = new System.Drawing.Size(77, 20);
            this.radTxtReqTorque.TabIndex = 156;
            //
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(14, 7);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(90, 18);
            this.radLabel14.TabIndex = 157;
            this.radLabel14.Text = "Required Torque";
            //
            // radLblSafetyF
            // 
            this.radLblSafetyF.Location = new System.Drawing.Point(14, 119);
            this.radLblSafetyF.Name = "radLblSafetyF";
            this.radLblSafetyF.Size = new System.Drawing.Size(71, 18);
            this.radLblSafetyF.TabIndex = 153;
            this.radLblSafetyF.Text = "Safety Factor";
            //
            // radTxtSafetyFactor
            // 
            this.radTxtSafetyFactor.Location = new System.Drawing.Point(184, 117);
            this.radTxtSafetyFactor.MaxLength = 5;
            this.radTxtSafetyFactor.Name = "radTxtSafetyFactor";
            this.radTxtSafetyFactor.Size = new System.Drawing.Size(77, 20);
            this.radTxtSafetyFactor.TabIndex = 154;
            this.radTxtSafetyFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextbox_KeyPress);
            this.radTxtSafetyFactor.Leave += new System.EventHandler(this.radTxtSafetyFactor_Leave);
            //
            // radTxtTotTorqueWSF
            // 
            this.radTxtTotTorqueWSF.Enabled = false;
            this.radTxtTotTorqueWSF.Location = new System.Drawing.Point(184, 145);
            this.radTxtTotTorqueWSF.Name = "radTxtTotTorqueWSF";
            this.radTxtTotTorqueWSF.Size = new System.Drawing.Size(77, 20);
            this.radTxtTotTorqueWSF.TabIndex = 151;
            //
            // radLblTotTorq
            // 
            this.radLblTotTorq.Location = new System.Drawing.Point(14, 147);
            this.radLblTotTorq.Name = "radLblTotTorq";
            this.radLblTotTorq.Size = new System.Drawing.Size(109, 18);
            this.radLblTotTorq.TabIndex = 152;
            this.radLblTotTorq.Text = "Total Torque with SF";
            this.PnlAirSupply_1.Controls.Add(this.radLabel16);
            this.PnlAirSupply_1.Controls.Add(this.radLabel17);
            this.PnlAirSupply_1.Controls.Add(this.radTxtEquiAirSupply);
            this.PnlAirSupply_1.Controls.Add(this.radLabel4);
            this.PnlAirSupply_1.Controls.Add(this.radLabel1);
            this.PnlAirSupply_1.Controls.Add(this.radLabel13);
            this.PnlAirSupply_1.Controls.Add(this.txtAvailableAirSupplyMax);
            this.PnlAirSupply_1.Controls.Add(this.rddlAvailableAirSupply);
            this.PnlAirSupply_1.Controls.Add(this.txtAvailableAirSupplyMin);
            //
            //Panel for AIR SUPPLY 
            //
            PnlAirSupply_1.Location = new System.Drawing.Point(1,107);
            PnlAirSupply_1.Name = "PnlAirSupply_1";
            PnlAirSupply_1.Size = new System.Drawing.Size(450, 76);
            PnlAirSupply_1.TabIndex = 154;
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(267, 54);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(27, 18);
            this.radLabel16.TabIndex = 162;
            this.radLabel16.Text = "psig";
            // 
            // radLabel17
            // 
            this.radLabel17.Location = new System.Drawing.Point(13, 52);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(160, 18);
            this.radLabel17.TabIndex = 161;
            this.radLabel17.Text = "Equivalent Available Air Supply";
            // 
            // radTxtEquiAirSupply
            // 
            this.radTxtEquiAirSupply.Enabled = false;
            this.radTxtEquiAirSupply.Location = new System.Drawing.Point(183, 52);
            this.radTxtEquiAirSupply.Name = "radTxtEquiAirSupply";
            this.radTxtEquiAirSupply.Size = new System.Drawing.Size(77, 20);
            this.radTxtEquiAirSupply.TabIndex = 160;
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(285, 4);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(27, 18);
            this.radLabel4.TabIndex = 158;
            this.radLabel4.Text = "Max";
            //
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(13, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(105, 18);
            this.radLabel1.TabIndex = 157;
            this.radLabel1.Text = "Available Air Supply";
            //
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(213, 4);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(25, 18);
            this.radLabel13.TabIndex = 159;
            this.radLabel13.Text = "Min";
            // 
            // txtAvailableAirSupplyMax
            // 
            this.txtAvailableAirSupplyMax.Location = new System.Drawing.Point(264, 24);
            this.txtAvailableAirSupplyMax.Name = "txtAvailableAirSupplyMax";
            this.txtAvailableAirSupplyMax.Size = new System.Drawing.Size(77, 20);
            this.txtAvailableAirSupplyMax.TabIndex = 155;
            this.txtAvailableAirSupplyMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextbox_KeyPress);
            this.txtAvailableAirSupplyMax.Leave += new System.EventHandler(this.txtAvailableAirSupplyMax_Leave);
            //
            // rddlAvailableAirSupply
            // 
            this.rddlAvailableAirSupply.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.rddlAvailableAirSupply.Location = new System.Drawing.Point(345, 24);
            this.rddlAvailableAirSupply.Name = "rddlAvailableAirSupply";
            ((Telerik.WinControls.RadElement)(this.rddlAvailableAirSupply.RootElement)).StretchVertically = true;
            this.rddlAvailableAirSupply.Size = new System.Drawing.Size(92, 20);
            this.rddlAvailableAirSupply.TabIndex = 156;
            this.rddlAvailableAirSupply.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.rddlAvailableAirSupply_SelectedIndexChanged);
            this.rddlAvailableAirSupply.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.rddlAvailableAirSupply_SelectedIndexChanging);
            // 
            // txtAvailableAirSupplyMin
            // 
            this.txtAvailableAirSupplyMin.Location = new System.Drawing.Point(183, 24);
            this.txtAvailableAirSupplyMin.Name = "txtAvailableAirSupplyMin";
            this.txtAvailableAirSupplyMin.Size = new System.Drawing.Size(77, 20);
            this.txtAvailableAirSupplyMin.TabIndex = 154;
            this.txtAvailableAirSupplyMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextbox_KeyPress);
            this.txtAvailableAirSupplyMin.Leave += new System.EventHandler(this.txtAvailableAirSupplyMin_Leave);


            // Drop Down SHUT-OFF (Unit)
            //
            radDrpShutOffUnit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDrpShutOffUnit.Enabled = false;
            this.radDrpShutOffUnit.Location = new System.Drawing.Point(265, 84);
            this.radDrpShutOffUnit.Name = "radDrpShutOffUnit";
            ((Telerik.WinControls.RadElement)(this.radDrpShutOffUnit.RootElement)).StretchVertically = true;
            this.radDrpShutOffUnit.Size = new System.Drawing.Size(77, 20);
            this.radDrpShutOffUnit.TabIndex = 136;
            this.radDrpShutOffUnit.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDrpShutOffUnit_SelectedIndexChanged);
            this.radDrpShutOffUnit.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.radDrpShutOffUnit_SelectedIndexChanging);

            // VALVE SERIES TEXTBOX
            //
            this.radTbValveSeries.Enabled = false;
            this.radTbValveSeries.Location = new System.Drawing.Point(184, 28);
            this.radTbValveSeries.Name = "radTbValveSeries";
            this.radTbValveSeries.Size = new System.Drawing.Size(158, 20);
            this.radTbValveSeries.TabIndex = 149;
            // VALVE SIZE TEXTBOX
            //
            this.radTbValveSize.Enabled = false;
            this.radTbValveSize.Location = new System.Drawing.Point(184, 56);
            this.radTbValveSize.Name = "radTbValveSize";
            this.radTbValveSize.Size = new System.Drawing.Size(158, 20);
            this.radTbValveSize.TabIndex = 148;

            // 
            // SHUT OFF TEXTBOX
            // 
            this.txtShutOff.Enabled = false;
            this.txtShutOff.Location = new System.Drawing.Point(184, 84);
            this.txtShutOff.MaxLength = 7;
            this.txtShutOff.Name = "txtShutOff";
            this.txtShutOff.Size = new System.Drawing.Size(77, 20);
            this.txtShutOff.TabIndex = 130;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(14, 86);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(49, 18);
            this.radLabel5.TabIndex = 131;
            this.radLabel5.Text = "Shut-Off";
            // 
            // radLblValveRating
            // 
            this.radLblValveRating.Location = new System.Drawing.Point(14, 30);
            this.radLblValveRating.Name = "radLblValveRating";
            this.radLblValveRating.Size = new System.Drawing.Size(66, 18);
            this.radLblValveRating.TabIndex = 131;
            this.radLblValveRating.Text = "Valve Series";
            //
            // radLblValveSize
            // 
            this.radLblValveSize.Location = new System.Drawing.Point(14, 58);
            this.radLblValveSize.Name = "radLblValveSize";
            this.radLblValveSize.Size = new System.Drawing.Size(56, 18);
            this.radLblValveSize.TabIndex = 130;
            this.radLblValveSize.Text = "Valve Size";
            // 
            // radGrpActSelection 
            // 
            (this.radGrpActSelection).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            (this.radGrpActSelection).Controls.Add(this.radLabel19);
            (this.radGrpActSelection).Controls.Add(this.radLabel18);
            (this.radGrpActSelection).Controls.Add(this.txtRPETCSafetyFactor);
            (this.radGrpActSelection).Controls.Add(this.txtRPBTCSafetyFactor);
            (this.radGrpActSelection).Controls.Add(this.txtRPETOSafetyFactor);
            (this.radGrpActSelection).Controls.Add(this.txtRPBTOSafetyFactor);
            (this.radGrpActSelection).Controls.Add(this.lblRPSafetyFactor);
            (this.radGrpActSelection).Controls.Add(this.txtRPETCAvailActTorque);
            (this.radGrpActSelection).Controls.Add(this.lblRPAvailableActTorque);
            (this.radGrpActSelection).Controls.Add(this.txtRPBTCAvailActTorque);
            (this.radGrpActSelection).Controls.Add(this.lblRPETCAvlTrq);
            (this.radGrpActSelection).Controls.Add(this.txtRPETOAvailActTorque);
            (this.radGrpActSelection).Controls.Add(this.lblRPBTCAvlTrq);
            (this.radGrpActSelection).Controls.Add(this.txtRPBTOAvailActTorque);
            (this.radGrpActSelection).Controls.Add(this.lblRPETOAvlTrq);
            (this.radGrpActSelection).Controls.Add(this.lblRPBTOAvlTqr);
            (this.radGrpActSelection).Controls.Add(this.txtRPETCReqTorqueWithSF);
            (this.radGrpActSelection).Controls.Add(this.lblRPETC);
            (this.radGrpActSelection).Controls.Add(this.txtRPBTCReqTorqueWithSF);
            (this.radGrpActSelection).Controls.Add(this.lblRPBTC);
            (this.radGrpActSelection).Controls.Add(this.txtRPETOReqTorqueWithSF);
            (this.radGrpActSelection).Controls.Add(this.lblRPETO);
            (this.radGrpActSelection).Controls.Add(this.txtRPBTOReqTorqueWithSF);
            (this.radGrpActSelection).Controls.Add(this.lblRPBTO);
            (this.radGrpActSelection).Controls.Add(this.lblRPValveTorque);
            (this.radGrpActSelection).Controls.Add(this.radlblSpringEnd);
            (this.radGrpActSelection).Controls.Add(this.radTxtSRType);
            (this.radGrpActSelection).Controls.Add(this.radlblAirEnd);
            (this.radGrpActSelection).Controls.Add(this.radtxtSpringEnd);
            (this.radGrpActSelection).Controls.Add(this.radtxtAirEnd);
            (this.radGrpActSelection).Controls.Add(this.radLabel7);
            (this.radGrpActSelection).Controls.Add(this.radtxtActModel);
            (this.radGrpActSelection).Controls.Add(this.radLblSRStrokNm);
            (this.radGrpActSelection).Controls.Add(this.radLblNoActSizeAvail);
            (this.radGrpActSelection).Controls.Add(this.radLblSRTorqNm);
            (this.radGrpActSelection).Controls.Add(this.radlblSprStok90Deg);
            (this.radGrpActSelection).Controls.Add(this.radlbl90DegrActTorq);
            (this.radGrpActSelection).Controls.Add(this.radlblSprStok0Deg);
            (this.radGrpActSelection).Controls.Add(this.radTxtSRStrok90Deg);
            (this.radGrpActSelection).Controls.Add(this.radlbl0DegrActTorq);
            (this.radGrpActSelection).Controls.Add(this.radTxtSRStrok0Deg);
            (this.radGrpActSelection).Controls.Add(this.radTxtActTorq90degree);
            (this.radGrpActSelection).Controls.Add(this.radLblSRStrok);
            (this.radGrpActSelection).Controls.Add(this.radTxtActTorq0degree);
            (this.radGrpActSelection).Controls.Add(this.radLblSRTorq);
            (this.radGrpActSelection).Controls.Add(this.radLblSRtype);
            (this.radGrpActSelection).Controls.Add(this.radLblActTorqueNm);
            (this.radGrpActSelection).Controls.Add(this.radTxtActTorque);
            (this.radGrpActSelection).Controls.Add(this.radLblDATorq);
            (this.radGrpActSelection).Controls.Add(this.radLblActSize);
            (this.radGrpActSelection).Controls.Add(this.radTxtActSize);
            this.radGrpActSelection.HeaderText = "Actuator Selection";
            (this.radGrpActSelection).Location = new System.Drawing.Point(4, 381);
            (this.radGrpActSelection).Name = "radGrpActSelection";
            (this.radGrpActSelection).Size = new System.Drawing.Size(867, 208);
            (this.radGrpActSelection).TabIndex = 140;
            (this.radGrpActSelection).Text = "Actuator Selection";
            // 
            // radLabel19
            // 
            (this.radLabel19).Location = new System.Drawing.Point(695, 34);
            (this.radLabel19).Name = "radLabel19";
            (this.radLabel19).Size = new System.Drawing.Size(33, 18);
            (this.radLabel19).TabIndex = 181;
            (this.radLabel19).Text = "lbf-in";
            // 
            // radLabel18
            // 
            (this.radLabel18).Location = new System.Drawing.Point(547, 34);
            (this.radLabel18).Name = "radLabel18";
            (this.radLabel18).Size = new System.Drawing.Size(33, 18);
            (this.radLabel18).TabIndex = 180;
            (this.radLabel18).Text = "lbf-in";
            // 
            // txtRPETCSafetyFactor
            // 
            (this.txtRPETCSafetyFactor).Location = new System.Drawing.Point(778, 145);
            (this.txtRPETCSafetyFactor).Name = "txtRPETCSafetyFactor";
            (this.txtRPETCSafetyFactor).Size = new System.Drawing.Size(59, 20);
            (this.txtRPETCSafetyFactor).TabIndex = 179;
            // 
            // txtRPBTCSafetyFactor
            // 
            (this.txtRPBTCSafetyFactor).Location = new System.Drawing.Point(778, 115);
            (this.txtRPBTCSafetyFactor).Name = "txtRPBTCSafetyFactor";
            (this.txtRPBTCSafetyFactor).Size = new System.Drawing.Size(59, 20);
            (this.txtRPBTCSafetyFactor).TabIndex = 178;
            // 
            // txtRPETOSafetyFactor
            // 
            (this.txtRPETOSafetyFactor).Location = new System.Drawing.Point(778, 85);
            (this.txtRPETOSafetyFactor).Name = "txtRPETOSafetyFactor";
            (this.txtRPETOSafetyFactor).Size = new System.Drawing.Size(59, 20);
            (this.txtRPETOSafetyFactor).TabIndex = 177;
            // 
            // txtRPBTOSafetyFactor
            // 
            (this.txtRPBTOSafetyFactor).Location = new System.Drawing.Point(778, 55);
            (this.txtRPBTOSafetyFactor).Name = "txtRPBTOSafetyFactor";
            (this.txtRPBTOSafetyFactor).Size = new System.Drawing.Size(59, 20);
            (this.txtRPBTOSafetyFactor).TabIndex = 176;
            // 
            // lblRPSafetyFactor
            // 
            (this.lblRPSafetyFactor).Location = new System.Drawing.Point(778, 14);
            (this.lblRPSafetyFactor).Name = "lblRPSafetyFactor";
            (this.lblRPSafetyFactor).Size = new System.Drawing.Size(66, 18);
            (this.lblRPSafetyFactor).TabIndex = 175;
            (this.lblRPSafetyFactor).Text = "Available SF";
            // 
            // txtRPETCAvailActTorque
            // 
            (this.txtRPETCAvailActTorque).Location = new System.Drawing.Point(685, 145);
            (this.txtRPETCAvailActTorque).Name = "txtRPETCAvailActTorque";
            (this.txtRPETCAvailActTorque).Size = new System.Drawing.Size(59, 20);
            (this.txtRPETCAvailActTorque).TabIndex = 174;
            // 
            // lblRPAvailableActTorque
            // 
            (this.lblRPAvailableActTorque).Location = new System.Drawing.Point(673, 14);
            (this.lblRPAvailableActTorque).Name = "lblRPAvailableActTorque";
            (this.lblRPAvailableActTorque).Size = new System.Drawing.Size(88, 18);
            (this.lblRPAvailableActTorque).TabIndex = 165;
            (this.lblRPAvailableActTorque).Text = "Actuator Torque";
            // 
            // txtRPBTCAvailActTorque
            // 
            (this.txtRPBTCAvailActTorque).Location = new System.Drawing.Point(685, 115);
            (this.txtRPBTCAvailActTorque).Name = "txtRPBTCAvailActTorque";
            (this.txtRPBTCAvailActTorque).Size = new System.Drawing.Size(59, 20);
            (this.txtRPBTCAvailActTorque).TabIndex = 173;
            // 
            // lblRPETCAvlTrq
            // 
            (this.lblRPETCAvlTrq).Location = new System.Drawing.Point(598, 147);
            (this.lblRPETCAvlTrq).Name = "lblRPETCAvlTrq";
            (this.lblRPETCAvlTrq).Size = new System.Drawing.Size(27, 18);
            (this.lblRPETCAvlTrq).TabIndex = 166;
            (this.lblRPETCAvlTrq).Text = "BTO";
            // 
            // txtRPETOAvailActTorque
            // 
            (this.txtRPETOAvailActTorque).Location = new System.Drawing.Point(685, 85);
            (this.txtRPETOAvailActTorque).Name = "txtRPETOAvailActTorque";
            (this.txtRPETOAvailActTorque).Size = new System.Drawing.Size(59, 20);
            (this.txtRPETOAvailActTorque).TabIndex = 172;
            // 
            // lblRPBTCAvlTrq
            // 
            (this.lblRPBTCAvlTrq).Location = new System.Drawing.Point(598, 117);
            (this.lblRPBTCAvlTrq).Name = "lblRPBTCAvlTrq";
            (this.lblRPBTCAvlTrq).Size = new System.Drawing.Size(27, 18);
            (this.lblRPBTCAvlTrq).TabIndex = 166;
            (this.lblRPBTCAvlTrq).Text = "BTO";
            // 
            // txtRPBTOAvailActTorque
            // 
            (this.txtRPBTOAvailActTorque).Location = new System.Drawing.Point(685, 55);
            (this.txtRPBTOAvailActTorque).Name = "txtRPBTOAvailActTorque";
            (this.txtRPBTOAvailActTorque).Size = new System.Drawing.Size(59, 20);
            (this.txtRPBTOAvailActTorque).TabIndex = 171;
            // 
            // lblRPETOAvlTrq
            // 
            (this.lblRPETOAvlTrq).Location = new System.Drawing.Point(598, 87);
            (this.lblRPETOAvlTrq).Name = "lblRPETOAvlTrq";
            (this.lblRPETOAvlTrq).Size = new System.Drawing.Size(27, 18);
            (this.lblRPETOAvlTrq).TabIndex = 166;
            (this.lblRPETOAvlTrq).Text = "BTO";
            // 
            // lblRPBTOAvlTqr
            // 
            (this.lblRPBTOAvlTqr).Location = new System.Drawing.Point(598, 57);
            (this.lblRPBTOAvlTqr).Name = "lblRPBTOAvlTqr";
            (this.lblRPBTOAvlTqr).Size = new System.Drawing.Size(27, 18);
            (this.lblRPBTOAvlTqr).TabIndex = 166;
            (this.lblRPBTOAvlTqr).Text = "BTO";
            // 
            // txtRPETCReqTorqueWithSF
            // 
            (this.txtRPETCReqTorqueWithSF).Location = new System.Drawing.Point(537, 145);
            (this.txtRPETCReqTorqueWithSF).Name = "txtRPETCReqTorqueWithSF";
            (this.txtRPETCReqTorqueWithSF).Size = new System.Drawing.Size(59, 20);
            (this.txtRPETCReqTorqueWithSF).TabIndex = 170;
            // 
            // lblRPETC
            // 
            (this.lblRPETC).Location = new System.Drawing.Point(503, 147);
            (this.lblRPETC).Name = "lblRPETC";
            (this.lblRPETC).Size = new System.Drawing.Size(25, 18);
            (this.lblRPETC).TabIndex = 171;
            (this.lblRPETC).Text = "ETC";
            // 
            // txtRPBTCReqTorqueWithSF
            // 
            (this.txtRPBTCReqTorqueWithSF).Location = new System.Drawing.Point(536, 115);
            (this.txtRPBTCReqTorqueWithSF).Name = "txtRPBTCReqTorqueWithSF";
            (this.txtRPBTCReqTorqueWithSF).Size = new System.Drawing.Size(59, 20);
            (this.txtRPBTCReqTorqueWithSF).TabIndex = 168;
            // 
            // lblRPBTC
            // 
            (this.lblRPBTC).Location = new System.Drawing.Point(503, 117);
            (this.lblRPBTC).Name = "lblRPBTC";
            (this.lblRPBTC).Size = new System.Drawing.Size(26, 18);
            (this.lblRPBTC).TabIndex = 169;
            (this.lblRPBTC).Text = "BTC";
            // 
            // txtRPETOReqTorqueWithSF
            // 
            (this.txtRPETOReqTorqueWithSF).Location = new System.Drawing.Point(536, 85);
            (this.txtRPETOReqTorqueWithSF).Name = "txtRPETOReqTorqueWithSF";
            (this.txtRPETOReqTorqueWithSF).Size = new System.Drawing.Size(59, 20);
            (this.txtRPETOReqTorqueWithSF).TabIndex = 166;
            // 
            // lblRPETO
            // 
            (this.lblRPETO).Location = new System.Drawing.Point(503, 87);
            (this.lblRPETO).Name = "lblRPETO";
            (this.lblRPETO).Size = new System.Drawing.Size(26, 18);
            (this.lblRPETO).TabIndex = 167;
        }

    }
}
