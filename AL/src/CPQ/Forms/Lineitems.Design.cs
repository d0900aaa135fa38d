/*
 * Sets positions, sizes, grid options, columns and event handlers for controls on the flow curve,
 * ITP, drawing and pricing pages.
 */
using System;
using AL.Common;
using Telerik.WinControls.Data;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls;

namespace AL.CPQ.Forms
{
	public partial class Lineitems : MDIChild
	{
		/// <summary>
		/// The three ITP grids turn off AutoGenerateColumns, so binding adds no columns and only
		/// those added here show.
		/// </summary>
		private void InitializeComponentPart9()
		{
			btnFlowCurvePlotCv.Location = new System.Drawing.Point(202, 25);
			btnFlowCurvePlotCv.Name = "btnFlowCurvePlotCv";
			btnFlowCurvePlotCv.Size = new System.Drawing.Size(50, 22);
			btnFlowCurvePlotCv.TabIndex = 57;
			btnFlowCurvePlotCv.Text = "Plot Cv";
			btnFlowCurvePlotCv.ThemeName = "Breeze";
			btnFlowCurvePlotCv.Click += new System.EventHandler(this.btnFlowCurvePlotCv_Click);

			btnFlowCurveAccept.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			btnFlowCurveAccept.Location = new System.Drawing.Point(202, 49);
			btnFlowCurveAccept.Name = "btnFlowCurveAccept";
			btnFlowCurveAccept.Size = new System.Drawing.Size(110, 22);
			btnFlowCurveAccept.TabIndex = 58;
			btnFlowCurveAccept.Text = "Accept %Open data";
			btnFlowCurveAccept.ThemeName = "Breeze";

			// 
			// txtFlowCurveCustomCv
			// 
			txtFlowCurveCustomCv.Location = new System.Drawing.Point(128, 49);
			txtFlowCurveCustomCv.Name = "txtFlowCurveCustomCv";
			txtFlowCurveCustomCv.Size = new System.Drawing.Size(72, 20);
			txtFlowCurveCustomCv.TabIndex = 56;
			txtFlowCurveCustomCv.TextAlign = HorizontalAlignment.Right;
			txtFlowCurveCustomCv.TextChanged += new System.EventHandler(this.txtFlowCurveCustomCv_TextChanged);
			txtFlowCurveCustomCv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowCurveCustomCv_KeyPress);
			// 
			// txtFlowCurveCustomPctOpen
			// 
			txtFlowCurveCustomPctOpen.Location = new System.Drawing.Point(128, 25);
			txtFlowCurveCustomPctOpen.Name = "txtFlowCurveCustomPctOpen";
			txtFlowCurveCustomPctOpen.Size = new System.Drawing.Size(72, 20);
			txtFlowCurveCustomPctOpen.TabIndex = 55;
			txtFlowCurveCustomPctOpen.TextAlign = HorizontalAlignment.Right;
			txtFlowCurveCustomPctOpen.TextChanged += new System.EventHandler(this.txtFlowCurveCustomPctOpen_TextChanged);
			txtFlowCurveCustomPctOpen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlowCurveCustomPctOpen_KeyPress);
			// 
			// lblFlowCurveCustomPctOpen
			// 
			lblFlowCurveCustomPctOpen.Location = new System.Drawing.Point(20, 25);
			lblFlowCurveCustomPctOpen.Name = "lblFlowCurveCustomPctOpen";
			lblFlowCurveCustomPctOpen.Size = new System.Drawing.Size(103, 18);
			lblFlowCurveCustomPctOpen.TabIndex = 54;
			lblFlowCurveCustomPctOpen.Text = "Custom % Opening";
			// 
			// lblFlowCurveCustomCv
			// 
			lblFlowCurveCustomCv.Location = new System.Drawing.Point(21, 49);
			lblFlowCurveCustomCv.Name = "lblFlowCurveCustomCv";
			lblFlowCurveCustomCv.Size = new System.Drawing.Size(60, 18);
			lblFlowCurveCustomCv.TabIndex = 53;
			lblFlowCurveCustomCv.Text = "Custom Cv";
			// 
			// rgv_condLabel_Point
			// 
			rgv_condLabel_Point.AutoScroll = true;
			rgv_condLabel_Point.BackColor = System.Drawing.Color.White;
			rgv_condLabel_Point.EnableHotTracking = false;
			rgv_condLabel_Point.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			rgv_condLabel_Point.ForeColor = System.Drawing.Color.Black;
			rgv_condLabel_Point.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			rgv_condLabel_Point.Location = new System.Drawing.Point(9, 259);
			rgv_condLabel_Point.MasterTemplate.AllowAddNewRow = false;
			rgv_condLabel_Point.MasterTemplate.AllowCellContextMenu = false;
			rgv_condLabel_Point.MasterTemplate.AllowColumnChooser = false;
			rgv_condLabel_Point.MasterTemplate.AllowColumnHeaderContextMenu = false;
			rgv_condLabel_Point.MasterTemplate.AllowColumnReorder = false;
			rgv_condLabel_Point.MasterTemplate.AllowColumnResize = false;
			rgv_condLabel_Point.MasterTemplate.AllowDragToGroup = false;
			rgv_condLabel_Point.MasterTemplate.AllowRowResize = false;
			rgv_condLabel_Point.MasterTemplate.EnableGrouping = false;
			rgv_condLabel_Point.MasterTemplate.EnableSorting = false;
			rgv_condLabel_Point.MasterTemplate.HorizontalScrollState = ScrollState.AlwaysHide;
			rgv_condLabel_Point.MasterTemplate.ShowColumnHeaders = false;
			rgv_condLabel_Point.MasterTemplate.ShowFilteringRow = false;
			rgv_condLabel_Point.MasterTemplate.ShowRowHeaderColumn = false;
			rgv_condLabel_Point.Name = "rgv_condLabel_Point";
			rgv_condLabel_Point.ReadOnly = true;
			rgv_condLabel_Point.RightToLeft = System.Windows.Forms.RightToLeft.No;
			rgv_condLabel_Point.ShowGroupPanel = false;
			rgv_condLabel_Point.ShowNoDataText = false;
			rgv_condLabel_Point.Size = new System.Drawing.Size(196, 150);
			rgv_condLabel_Point.TabIndex = 46;
			// 
			// rgvFlowCurveSelectionAttribs
			// 
			rgvFlowCurveSelectionAttribs.BackColor = System.Drawing.Color.White;
			rgvFlowCurveSelectionAttribs.EnableHotTracking = false;
			rgvFlowCurveSelectionAttribs.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			rgvFlowCurveSelectionAttribs.ForeColor = System.Drawing.Color.Black;
			rgvFlowCurveSelectionAttribs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			rgvFlowCurveSelectionAttribs.Location = new System.Drawing.Point(9, 33);
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowAddNewRow = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowCellContextMenu = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowColumnChooser = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowColumnHeaderContextMenu = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowColumnReorder = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowColumnResize = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowDeleteRow = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowDragToGroup = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.AllowRowResize = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.EnableGrouping = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.EnableSorting = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.HorizontalScrollState = ScrollState.AlwaysHide;
			rgvFlowCurveSelectionAttribs.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
			rgvFlowCurveSelectionAttribs.MasterTemplate.ShowColumnHeaders = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.ShowFilteringRow = false;
			rgvFlowCurveSelectionAttribs.MasterTemplate.ShowRowHeaderColumn = false;
			rgvFlowCurveSelectionAttribs.Name = "rgvFlowCurveSelectionAttribs";
			rgvFlowCurveSelectionAttribs.NewRowEnterKeyMode = Telerik.WinControls.UI.RadGridViewNewRowEnterKeyMode.None;
			rgvFlowCurveSelectionAttribs.ReadOnly = true;
			rgvFlowCurveSelectionAttribs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			rgvFlowCurveSelectionAttribs.ShowGroupPanel = false;
			rgvFlowCurveSelectionAttribs.Size = new System.Drawing.Size(196, 220);
			rgvFlowCurveSelectionAttribs.TabIndex = 45;
			rgvFlowCurveSelectionAttribs.Text = "radGridView4";
			// 
			// lblFlowCurveInfo
			// 
			lblFlowCurveInfo.AutoSize = true;
			lblFlowCurveInfo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			lblFlowCurveInfo.Location = new System.Drawing.Point(9, 11);
			lblFlowCurveInfo.Name = "lblFlowCurveInfo";
			lblFlowCurveInfo.Size = new System.Drawing.Size(167, 19);
			lblFlowCurveInfo.TabIndex = 35;
			lblFlowCurveInfo.Text = "Flow Curve Information";
			// 
			// splitPanel6
			// 
			splitPanel6.Controls.Add(this.rgvFlowCurvePctOpen);
			splitPanel6.Controls.Add(this.radChartView1);
			splitPanel6.Location = new System.Drawing.Point(296, 0);
			splitPanel6.Name = "splitPanel6";
			splitPanel6.RootElement.MinSize = new System.Drawing.Size(25, 25);
			splitPanel6.Size = new System.Drawing.Size(580, 612);
			splitPanel6.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.006033182F, 0F);
			splitPanel6.SizeInfo.SplitterCorrection = new System.Drawing.Size(112, 0);
			splitPanel6.TabIndex = 1;
			splitPanel6.TabStop = false;
			splitPanel6.Text = "splitPanel6";
			// 
			// rgvFlowCurvePctOpen
			// 
			rgvFlowCurvePctOpen.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			rgvFlowCurvePctOpen.EnableHotTracking = false;
			rgvFlowCurvePctOpen.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			rgvFlowCurvePctOpen.ForeColor = System.Drawing.Color.Black;
			rgvFlowCurvePctOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			rgvFlowCurvePctOpen.Location = new System.Drawing.Point(10, 500);
			rgvFlowCurvePctOpen.MasterTemplate.AllowAddNewRow = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowCellContextMenu = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowColumnChooser = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowColumnHeaderContextMenu = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowColumnReorder = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowColumnResize = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowDeleteRow = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowDragToGroup = false;
			rgvFlowCurvePctOpen.MasterTemplate.AllowRowResize = false;
			rgvFlowCurvePctOpen.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			rgvFlowCurvePctOpen.MasterTemplate.EnableGrouping = false;
			rgvFlowCurvePctOpen.MasterTemplate.EnableSorting = false;
			rgvFlowCurvePctOpen.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
			rgvFlowCurvePctOpen.MasterTemplate.SelectLastAddedRow = false;
			rgvFlowCurvePctOpen.MasterTemplate.ShowFilteringRow = false;
			rgvFlowCurvePctOpen.MasterTemplate.ShowRowHeaderColumn = false;
			rgvFlowCurvePctOpen.Name = "rgvFlowCurvePctOpen";
			rgvFlowCurvePctOpen.NewRowEnterKeyMode = RadGridViewNewRowEnterKeyMode.None;
			rgvFlowCurvePctOpen.ReadOnly = true;
			rgvFlowCurvePctOpen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			rgvFlowCurvePctOpen.ShowGroupPanel = false;
			rgvFlowCurvePctOpen.Size = new System.Drawing.Size(516, 100);
			rgvFlowCurvePctOpen.TabIndex = 44;
			rgvFlowCurvePctOpen.Text = "radGridView1";
			rgvFlowCurvePctOpen.CellEditorInitialized += new GridViewCellEventHandler(rgvFlowCurvePctOpen_CellEditorInitialized);
			rgvFlowCurvePctOpen.CellEndEdit += new GridViewCellEventHandler(rgvFlowCurvePctOpen_CellEndEdit);
			rgvFlowCurvePctOpen.ContextMenuOpening += new ContextMenuOpeningEventHandler(rgvFlowCurve_ContextMenuOpening);
			rgvFlowCurvePctOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(rgvFlowCurvePctOpen_MouseDown);

			var chartArea1 = new CartesianArea();
			chartArea1.GridDesign.DrawVerticalFills = false;
			chartArea1.ShowGrid = true;

			// 
			// radChartView1
			// 
			radChartView1.AreaDesign = chartArea1;
			radChartView1.Location = new System.Drawing.Point(10, 11);
			radChartView1.Name = "radChartView1";
			radChartView1.ShowPanZoom = true;
			radChartView1.ShowTitle = true;
			radChartView1.Size = new System.Drawing.Size(480, 480);
			radChartView1.TabIndex = 15;
			radChartView1.Text = "radChartView1";
			radChartView1.ContextMenuOpening += new ChartViewContextMenuOpeningEventHandler(radChartView1_ContextMenuOpening);
			// 
			// rpvpITP
			// 
			rpvpITP.Controls.Add(gbITPDetails);
			rpvpITP.Controls.Add(gbSurveillanceAgencyDetails);
			rpvpITP.Controls.Add(gbITPSelection);
			rpvpITP.Location = new System.Drawing.Point(10, 37);
			rpvpITP.Name = "rpvpITP";
			rpvpITP.Size = new System.Drawing.Size(876, 612);
			rpvpITP.Tag = "ITP";
			rpvpITP.Text = "ITP";
			// 
			// gbITPDetails
			// 
			gbITPDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			gbITPDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			gbITPDetails.Controls.Add(this.rgvITPDetails);
			gbITPDetails.HeaderText = "ITP Details";
			gbITPDetails.Location = new System.Drawing.Point(-4, 183);
			gbITPDetails.Name = "gbITPDetails";
			gbITPDetails.Size = new System.Drawing.Size(880, 425);
			gbITPDetails.TabIndex = 13;
			gbITPDetails.Text = "ITP Details";
			// 
			// rgvITPDetails
			// 
			rgvITPDetails.AutoSizeRows = true;
			rgvITPDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			rgvITPDetails.EnableFastScrolling = true;
			rgvITPDetails.Location = new System.Drawing.Point(2, 18);

			GridViewTextBoxColumn gridViewTextBoxColumn25 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn25.HeaderText = "ITP_ID";
			gridViewTextBoxColumn25.IsVisible = false;
			gridViewTextBoxColumn25.Name = "ITP_ID";
			GridViewTextBoxColumn gridViewTextBoxColumn26 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn26.HeaderText = "Category";
			gridViewTextBoxColumn26.IsPinned = true;
			gridViewTextBoxColumn26.Name = "Category_Desc";
			gridViewTextBoxColumn26.PinPosition = Telerik.WinControls.UI.PinnedColumnPosition.Left;
			gridViewTextBoxColumn26.Width = 200;
			GridViewTextBoxColumn gridViewTextBoxColumn27 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn27.HeaderText = "Item";
			gridViewTextBoxColumn27.IsPinned = true;
			gridViewTextBoxColumn27.Name = "Item_Desc";
			gridViewTextBoxColumn27.PinPosition = Telerik.WinControls.UI.PinnedColumnPosition.Left;
			gridViewTextBoxColumn27.Width = 230;
			GridViewTextBoxColumn gridViewTextBoxColumn28 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn28.HeaderText = "Sub Item";
			gridViewTextBoxColumn28.Name = "SubItem_Desc";
			gridViewTextBoxColumn28.Width = 200;
			GridViewTextBoxColumn gridViewTextBoxColumn29 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn29.HeaderText = "Quality Control & Mfg. Activity";
			gridViewTextBoxColumn29.Name = "Quality_Plan_Desc";
			gridViewTextBoxColumn29.Width = 250;
			GridViewTextBoxColumn gridViewTextBoxColumn30 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn30.HeaderText = "Extent of Inspection (%)";
			gridViewTextBoxColumn30.Name = "Extent_Of_Inspection";
			gridViewTextBoxColumn30.Width = 180;
			GridViewTextBoxColumn gridViewTextBoxColumn31 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn31.HeaderText = "Additional Notes";
			gridViewTextBoxColumn31.Name = "Additional_Notes";
			gridViewTextBoxColumn31.Width = 200;
			GridViewTextBoxColumn gridViewTextBoxColumn32 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn32.HeaderText = "Standards";
			gridViewTextBoxColumn32.Name = "Standards";
			gridViewTextBoxColumn32.Width = 120;
			GridViewTextBoxColumn gridViewTextBoxColumn33 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn33.HeaderText = "Acceptance Criteria";
			gridViewTextBoxColumn33.Name = "Acceptance_Criterias";
			gridViewTextBoxColumn33.Width = 150;
			GridViewTextBoxColumn gridViewTextBoxColumn34 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn34.HeaderText = "Verifying Documents";
			gridViewTextBoxColumn34.Name = "Verifying_Documents";
			gridViewTextBoxColumn34.Width = 150;
			GridViewTextBoxColumn gridViewTextBoxColumn35 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn35.HeaderText = "Agency 1";
			gridViewTextBoxColumn35.Name = "Agency1";
			gridViewTextBoxColumn35.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn36 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn36.HeaderText = "Agency 2";
			gridViewTextBoxColumn36.Name = "Agency2";
			gridViewTextBoxColumn36.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn37 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn37.HeaderText = "Agency 3";
			gridViewTextBoxColumn37.Name = "Agency3";
			gridViewTextBoxColumn37.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn38 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn38.HeaderText = "Agency 4";
			gridViewTextBoxColumn38.Name = "Agency4";
			gridViewTextBoxColumn38.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn39 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn39.HeaderText = "Procedure Reference";
			gridViewTextBoxColumn39.Name = "Procedure_Reference";
			gridViewTextBoxColumn39.Width = 200;
			rgvITPDetails.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn25,
            gridViewTextBoxColumn26,
            gridViewTextBoxColumn27,
            gridViewTextBoxColumn28,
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
            gridViewTextBoxColumn39});
			// The columns that the ITP page binds by name (BindGridColumnFieldName, BindITPList).
			rgvITPDetails.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
			new GridViewTextBoxColumn { Name = "ITP_GUID", HeaderText = "ITP_GUID", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_ActivityName_ProcessMapping_GUID", HeaderText = "Activity", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Hold_Witness_Point_ProcessMapping_GUID", HeaderText = "Hold/Witness Point", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Responsibility_ProcessMapping_GUID", HeaderText = "Responsibility", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Acceptance_Document_ProcessMapping_GUID", HeaderText = "Acceptance Document", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Order_No", HeaderText = "Order No", Width = 60 },
			new GridViewTextBoxColumn { Name = "ITP_Row_No", HeaderText = "Row No", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Application_No", HeaderText = "Application No", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Activity_Comments", HeaderText = "Activity", Width = 200 },
			new GridViewTextBoxColumn { Name = "Notes", HeaderText = "Notes", Width = 150 },
			new GridViewTextBoxColumn { Name = "Is_External_Comment", HeaderText = "External Comment", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ITP_Hold_Witness_Point_ID", HeaderText = "Hold/Witness Point", Width = 100 },
			new GridViewTextBoxColumn { Name = "ITP_Responsibility_ID", HeaderText = "Responsibility", Width = 100 },
			new GridViewTextBoxColumn { Name = "Acceptance_Document_ID", HeaderText = "Acceptance Document", Width = 120 },
			new GridViewTextBoxColumn { Name = "Terms_Documents_ID", HeaderText = "Terms Documents", Width = 120 },
			new GridViewTextBoxColumn { Name = "ITP_ISA_Agency_1", HeaderText = "Agency 1", Width = 80 },
			new GridViewTextBoxColumn { Name = "ITP_ISA_Agency_2", HeaderText = "Agency 2", Width = 80 },
			new GridViewTextBoxColumn { Name = "ITP_ISA_Agency_3", HeaderText = "Agency 3", Width = 80 },
			new GridViewTextBoxColumn { Name = "ITP_ISA_Agency_4", HeaderText = "Agency 4", Width = 80 }});
			rgvITPDetails.MasterTemplate.AllowAddNewRow = false;
			rgvITPDetails.MasterTemplate.AllowCellContextMenu = false;
			rgvITPDetails.MasterTemplate.AllowColumnChooser = false;
			rgvITPDetails.MasterTemplate.AllowColumnHeaderContextMenu = false;
			rgvITPDetails.MasterTemplate.AllowDeleteRow = false;
			rgvITPDetails.MasterTemplate.AllowDragToGroup = false;
			rgvITPDetails.MasterTemplate.AllowEditRow = false;
			rgvITPDetails.MasterTemplate.AllowRowResize = false;
			rgvITPDetails.MasterTemplate.AutoGenerateColumns = false;
			rgvITPDetails.Name = "rgvITPDetails";
			rgvITPDetails.ShowGroupPanel = false;
			rgvITPDetails.Size = new System.Drawing.Size(876, 405);
			rgvITPDetails.TabIndex = 0;
			rgvITPDetails.Text = "ITP Details";
			rgvITPDetails.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.rgvITPDetails_CellFormatting);
			rgvITPDetails.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(rgvITPDetails_ContextMenuOpening);
			rgvITPDetails.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(rgvITPDetails_DataBindingComplete);
			// 
			// gbSurveillanceAgencyDetails
			// 
			gbSurveillanceAgencyDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			gbSurveillanceAgencyDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			gbSurveillanceAgencyDetails.Controls.Add(this.rgvSurveillanceAgencyDetails);
			gbSurveillanceAgencyDetails.HeaderText = "Surveillance Agency Details";
			gbSurveillanceAgencyDetails.Location = new System.Drawing.Point(467, 4);
			gbSurveillanceAgencyDetails.Name = "gbSurveillanceAgencyDetails";
			gbSurveillanceAgencyDetails.Size = new System.Drawing.Size(414, 179);
			gbSurveillanceAgencyDetails.TabIndex = 12;
			gbSurveillanceAgencyDetails.Text = "Surveillance Agency Details";
			// 
			// rgvSurveillanceAgencyDetails
			// 
			rgvSurveillanceAgencyDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			rgvSurveillanceAgencyDetails.Location = new System.Drawing.Point(5, 22);
			GridViewTextBoxColumn gridViewTextBoxColumn40 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn40.AllowResize = false;
			gridViewTextBoxColumn40.HeaderText = "Agency";
			gridViewTextBoxColumn40.Name = "Surveillance_Name";
			gridViewTextBoxColumn40.Width = 150;
			GridViewTextBoxColumn gridViewTextBoxColumn41 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn41.AllowResize = false;
			gridViewTextBoxColumn41.HeaderText = "Organization";
			gridViewTextBoxColumn41.Name = "Surveillance_Organization";
			gridViewTextBoxColumn41.Width = 130;
			GridViewTextBoxColumn gridViewTextBoxColumn42 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn42.AllowResize = false;
			gridViewTextBoxColumn42.HeaderText = "Contact Details";
			gridViewTextBoxColumn42.Name = "Surveillance_ContactDetails";
			gridViewTextBoxColumn42.Width = 180;
			GridViewTextBoxColumn gridViewTextBoxColumn43 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn43.AllowResize = false;
			gridViewTextBoxColumn43.HeaderText = "Notification";
			gridViewTextBoxColumn43.Name = "Surveillance_Notification";
			gridViewTextBoxColumn43.Width = 130;
			rgvSurveillanceAgencyDetails.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn40,
            gridViewTextBoxColumn41,
            gridViewTextBoxColumn42,
            gridViewTextBoxColumn43});
			// The columns that the ITP page binds by name (BindGridColumnFieldName, BindITPList).
			rgvSurveillanceAgencyDetails.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
			new GridViewTextBoxColumn { Name = "ITP_Agency_ID", HeaderText = "Agency ID", IsVisible = false },
			new GridViewTextBoxColumn { Name = "Surveillance_Agency", HeaderText = "Surveillance Agency", Width = 150 },
			new GridViewTextBoxColumn { Name = "Created_Date_Time", HeaderText = "Created On", IsVisible = false },
			new GridViewTextBoxColumn { Name = "Modified_Date_Time", HeaderText = "Modified On", IsVisible = false }});
			rgvSurveillanceAgencyDetails.MasterTemplate.AllowAddNewRow = false;
			rgvSurveillanceAgencyDetails.MasterTemplate.AllowDeleteRow = false;
			rgvSurveillanceAgencyDetails.MasterTemplate.AllowDragToGroup = false;
			rgvSurveillanceAgencyDetails.MasterTemplate.AllowEditRow = false;
			rgvSurveillanceAgencyDetails.MasterTemplate.AllowRowResize = false;
			rgvSurveillanceAgencyDetails.MasterTemplate.AutoGenerateColumns = false;
			rgvSurveillanceAgencyDetails.Name = "rgvSurveillanceAgencyDetails";
			rgvSurveillanceAgencyDetails.ShowGroupPanel = false;
			rgvSurveillanceAgencyDetails.Size = new System.Drawing.Size(408, 152);
			rgvSurveillanceAgencyDetails.TabIndex = 0;
			rgvSurveillanceAgencyDetails.Text = "Surveillance Agency Details";
			rgvSurveillanceAgencyDetails.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(rgvSurveillanceAgencyDetails_CellFormatting);
			// 
			// gbITPSelection
			// 
			gbITPSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			gbITPSelection.Controls.Add(this.rgvITPSelection);
			gbITPSelection.HeaderText = "ITP";
			gbITPSelection.Location = new System.Drawing.Point(-5, 4);
			gbITPSelection.Name = "gbITPSelection";
			gbITPSelection.Size = new System.Drawing.Size(470, 179);
			gbITPSelection.TabIndex = 11;
			gbITPSelection.Text = "ITP";
			// 
			// rgvITPSelection
			// 
			rgvITPSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			rgvITPSelection.Location = new System.Drawing.Point(6, 23);

			GridViewTextBoxColumn gridViewTextBoxColumn44 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn44.HeaderText = "Ref.";
			gridViewTextBoxColumn44.IsVisible = false;
			gridViewTextBoxColumn44.Name = "ITP_ID";
			GridViewTextBoxColumn gridViewTextBoxColumn45 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn45.HeaderText = "Name";
			gridViewTextBoxColumn45.Name = "ITP_Name";
			gridViewTextBoxColumn45.Width = 150;
			GridViewTextBoxColumn gridViewTextBoxColumn46 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn46.AllowResize = false;
			gridViewTextBoxColumn46.HeaderText = "Description";
			gridViewTextBoxColumn46.IsVisible = false;
			gridViewTextBoxColumn46.Name = "ITP_Description";
			gridViewTextBoxColumn46.Width = 150;
			GridViewTextBoxColumn gridViewTextBoxColumn47 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn47.AllowResize = false;
			gridViewTextBoxColumn47.HeaderText = "Type";
			gridViewTextBoxColumn47.Name = "Type";
			gridViewTextBoxColumn47.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn48 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn48.AllowResize = false;
			gridViewTextBoxColumn48.HeaderText = "Applicable To";
			gridViewTextBoxColumn48.Name = "ITP_Applicable_To";
			gridViewTextBoxColumn48.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn49 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn49.HeaderText = "Revision";
			gridViewTextBoxColumn49.Name = "ITP_RevisionNo";
			gridViewTextBoxColumn49.Width = 80;
			GridViewTextBoxColumn gridViewTextBoxColumn50 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn50.AllowResize = false;
			gridViewTextBoxColumn50.HeaderText = "Created By User ID ";
			gridViewTextBoxColumn50.IsVisible = false;
			gridViewTextBoxColumn50.Name = "Created_By";
			gridViewTextBoxColumn50.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn51 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn51.HeaderText = "Modified By User ID";
			gridViewTextBoxColumn51.IsVisible = false;
			gridViewTextBoxColumn51.Name = "Modified_By";
			GridViewTextBoxColumn gridViewTextBoxColumn52 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn52.FieldName = "Created_by_UserName";
			gridViewTextBoxColumn52.HeaderText = "Created_by";
			gridViewTextBoxColumn52.Name = "Created_by_UserName";
			gridViewTextBoxColumn52.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn53 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn53.HeaderText = "Modified By";
			gridViewTextBoxColumn53.Name = "Modified_By_UserName";
			gridViewTextBoxColumn53.Width = 100;
			GridViewTextBoxColumn gridViewTextBoxColumn54 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn54.FieldName = "ITP_GUID";
			gridViewTextBoxColumn54.HeaderText = "ITP_GUID";
			gridViewTextBoxColumn54.IsVisible = false;
			gridViewTextBoxColumn54.Name = "ITP_GUID";
			rgvITPSelection.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn44,
            gridViewTextBoxColumn45,
            gridViewTextBoxColumn46,
            gridViewTextBoxColumn47,
            gridViewTextBoxColumn48,
            gridViewTextBoxColumn49,
            gridViewTextBoxColumn50,
            gridViewTextBoxColumn51,
            gridViewTextBoxColumn52,
            gridViewTextBoxColumn53,
            gridViewTextBoxColumn54});
			// The columns that the ITP page binds by name (BindGridColumnFieldName, BindITPList).
			rgvITPSelection.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
			new GridViewTextBoxColumn { Name = "ITP_Title", HeaderText = "Title", Width = 150 },
			new GridViewTextBoxColumn { Name = "Created_Date_Time", HeaderText = "Created On", Width = 100 },
			new GridViewTextBoxColumn { Name = "Is_Used_in_Purcahse_Text", HeaderText = "Used in Purchase", Width = 100 },
			new GridViewTextBoxColumn { Name = "Is_Used_in_Proposal_Text", HeaderText = "Used in Proposal", Width = 100 },
			new GridViewTextBoxColumn { Name = "CreatedBy_UserName", HeaderText = "Created By", IsVisible = false },
			new GridViewTextBoxColumn { Name = "ModifiedBy_UserName", HeaderText = "Modified By", IsVisible = false }});
			rgvITPSelection.MasterTemplate.AllowAddNewRow = false;
			rgvITPSelection.MasterTemplate.AllowCellContextMenu = false;
			rgvITPSelection.MasterTemplate.AllowColumnHeaderContextMenu = false;
			rgvITPSelection.MasterTemplate.AllowDeleteRow = false;
			rgvITPSelection.MasterTemplate.AllowDragToGroup = false;
			rgvITPSelection.MasterTemplate.AllowEditRow = false;
			rgvITPSelection.MasterTemplate.AllowRowResize = false;
			rgvITPSelection.MasterTemplate.AutoGenerateColumns = false;
			rgvITPSelection.Name = "rgvITPSelection";
			rgvITPSelection.ShowGroupPanel = false;
			rgvITPSelection.Size = new System.Drawing.Size(459, 150);
			rgvITPSelection.TabIndex = 5;
			rgvITPSelection.Text = "ITP Selection";
			rgvITPSelection.SelectionChanged += new EventHandler(rgvITPSelection_SelectionChanged);
			// 
			// rpvpDrawing
			// 
			rpvpDrawing.BackColor = System.Drawing.Color.White;
			rpvpDrawing.Controls.Add(radPanel2);
			rpvpDrawing.Controls.Add(lblDimDataRNF);
			rpvpDrawing.Controls.Add(lblDrawingRNF);
			rpvpDrawing.Controls.Add(FlowDirectionPictureBox);
			rpvpDrawing.Controls.Add(rgvDimension);
			rpvpDrawing.Controls.Add(lblNoDimensionFound);
			rpvpDrawing.Location = new System.Drawing.Point(10, 37);
			rpvpDrawing.Name = "rpvpDrawing";
			rpvpDrawing.Size = new System.Drawing.Size(876, 612);
			rpvpDrawing.Tag = "Drawing";
			rpvpDrawing.Text = "Drawing";
			// 
			// radPanel2
			// 
			radPanel2.AutoScroll = true;
			radPanel2.Controls.Add(pictureBoxDrawing);
			radPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			radPanel2.Location = new System.Drawing.Point(0, 0);
			radPanel2.Name = "radPanel2";
			radPanel2.Size = new System.Drawing.Size(876, 612);
			radPanel2.TabIndex = 51;
			// 
			// pictureBoxDrawing
			// 
			pictureBoxDrawing.Location = new System.Drawing.Point(2, 3);
			pictureBoxDrawing.Name = "pictureBoxDrawing";
			pictureBoxDrawing.Size = new System.Drawing.Size(862, 606);
			pictureBoxDrawing.SizeMode = PictureBoxSizeMode.AutoSize;
			pictureBoxDrawing.TabIndex = 0;
			pictureBoxDrawing.TabStop = false;
			// 
			// lblDimDataRNF
			// 
			lblDimDataRNF.BackColor = System.Drawing.Color.Transparent;
			lblDimDataRNF.Location = new System.Drawing.Point(292, 250);
			lblDimDataRNF.Name = "lblDimDataRNF";
			lblDimDataRNF.Size = new System.Drawing.Size(116, 18);
			lblDimDataRNF.TabIndex = 50;
			lblDimDataRNF.Text = "Dimenstion not found";
			lblDimDataRNF.Visible = false;
			// 
			// lblDrawingRNF
			// 
			lblDrawingRNF.BackColor = System.Drawing.Color.Transparent;
			lblDrawingRNF.Location = new System.Drawing.Point(292, 236);
			lblDrawingRNF.Name = "lblDrawingRNF";
			lblDrawingRNF.Size = new System.Drawing.Size(101, 18);
			lblDrawingRNF.TabIndex = 49;
			lblDrawingRNF.Text = "Drawing not found";
			lblDrawingRNF.Visible = false;
			// 
			// FlowDirectionPictureBox
			// 
			FlowDirectionPictureBox.Location = new System.Drawing.Point(433, 408);
			FlowDirectionPictureBox.Name = "FlowDirectionPictureBox";
			FlowDirectionPictureBox.Size = new System.Drawing.Size(45, 45);
			FlowDirectionPictureBox.TabIndex = 46;
			FlowDirectionPictureBox.TabStop = false;
			FlowDirectionPictureBox.Visible = false;
			// 
			// rgvDimension
			// 
			rgvDimension.BackColor = System.Drawing.Color.White;
			rgvDimension.EnableHotTracking = false;
			rgvDimension.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			rgvDimension.ForeColor = System.Drawing.Color.Black;
			rgvDimension.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			rgvDimension.Location = new System.Drawing.Point(103, 459);
			rgvDimension.MasterTemplate.AllowAddNewRow = false;
			rgvDimension.MasterTemplate.AllowCellContextMenu = false;
			rgvDimension.MasterTemplate.AllowColumnChooser = false;
			rgvDimension.MasterTemplate.AllowColumnHeaderContextMenu = false;
			rgvDimension.MasterTemplate.AllowColumnReorder = false;
			rgvDimension.MasterTemplate.AllowColumnResize = false;
			rgvDimension.MasterTemplate.AllowDeleteRow = false;
			rgvDimension.MasterTemplate.AllowDragToGroup = false;
			rgvDimension.MasterTemplate.AllowRowResize = false;
			rgvDimension.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
			rgvDimension.MasterTemplate.EnableGrouping = false;
			rgvDimension.MasterTemplate.EnableSorting = false;
			rgvDimension.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
			rgvDimension.MasterTemplate.SelectLastAddedRow = false;
			rgvDimension.MasterTemplate.ShowColumnHeaders = false;
			rgvDimension.MasterTemplate.ShowFilteringRow = false;
			rgvDimension.MasterTemplate.ShowRowHeaderColumn = false;
			rgvDimension.Name = "rgvDimension";
			rgvDimension.NewRowEnterKeyMode = Telerik.WinControls.UI.RadGridViewNewRowEnterKeyMode.None;
			rgvDimension.ReadOnly = true;
			rgvDimension.RightToLeft = System.Windows.Forms.RightToLeft.No;
			rgvDimension.ShowGroupPanel = false;
			rgvDimension.Size = new System.Drawing.Size(530, 64);
			rgvDimension.TabIndex = 45;
			rgvDimension.Text = "radGridView1";
			rgvDimension.Visible = false;
			rgvDimension.CellFormatting += new CellFormattingEventHandler(rgvDimension_CellFormatting);
			// 
			// lblNoDimensionFound
			// 
			lblNoDimensionFound.AutoSize = true;
			lblNoDimensionFound.Font = new System.Drawing.Font("Arial", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			lblNoDimensionFound.Location = new System.Drawing.Point(284, 188);
			lblNoDimensionFound.Name = "lblNoDimensionFound";
			lblNoDimensionFound.Size = new System.Drawing.Size(124, 45);
			lblNoDimensionFound.TabIndex = 1;
			lblNoDimensionFound.Text = "label1";
			lblNoDimensionFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblNoDimensionFound.Visible = false;
			// 
			// rpvpPricing
			// 
			rpvpPricing.Controls.Add(rcbShowZeroPrices);
			rpvpPricing.Controls.Add(radPanel15);
			rpvpPricing.Controls.Add(radPanel11);
			rpvpPricing.Controls.Add(radPanel16);
			rpvpPricing.Controls.Add(radPanel17);
			rpvpPricing.Controls.Add(radPanel18);
			rpvpPricing.Controls.Add(rgvLineItemAdderPricing);
			rpvpPricing.Controls.Add(txtTotalLPrice);
			rpvpPricing.Controls.Add(txtTotalCNPrice);
			rpvpPricing.Controls.Add(txtTotalPrice);
			rpvpPricing.Controls.Add(rgvLineItemPricing);
			rpvpPricing.Controls.Add(lblTotalPrice);
			rpvpPricing.Controls.Add(rpnlCurrency);
			rpvpPricing.Enabled = false;
			rpvpPricing.Location = new System.Drawing.Point(10, 37);
			rpvpPricing.Name = "rpvpPricing";
			rpvpPricing.Size = new System.Drawing.Size(876, 612);
			rpvpPricing.Tag = "Pricing";
			rpvpPricing.Text = "Pricing";
			// 
			// rcbShowZeroPrices
			// 
			rcbShowZeroPrices.Location = new System.Drawing.Point(9, 226);
			rcbShowZeroPrices.Name = "rcbShowZeroPrices";
			rcbShowZeroPrices.Size = new System.Drawing.Size(106, 18);
			rcbShowZeroPrices.TabIndex = 34;
			rcbShowZeroPrices.Text = "Show Zero Prices";
			rcbShowZeroPrices.ToggleStateChanged += new StateChangedEventHandler(rcbShowZeroPrices_ToggleStateChanged);
			// 
			// radPanel15
			// 
			radPanel15.Controls.Add(lblCurrancyDisAmt);
			radPanel15.Controls.Add(radtxtboxDisAmt);
			radPanel15.Controls.Add(radlblDisAmt);
			radPanel15.Location = new System.Drawing.Point(3, 437);
			radPanel15.Name = "radPanel15";
			radPanel15.Size = new System.Drawing.Size(850, 24);
			radPanel15.TabIndex = 33;
			// 
			// lblCurrancyDisAmt
			// 
			lblCurrancyDisAmt.Location = new System.Drawing.Point(818, 2);
			lblCurrancyDisAmt.Name = "lblCurrancyDisAmt";
			lblCurrancyDisAmt.Size = new System.Drawing.Size(24, 18);
			lblCurrancyDisAmt.TabIndex = 23;
			lblCurrancyDisAmt.Text = "INR";
			// 
			// radtxtboxDisAmt
			// 
			radtxtboxDisAmt.Location = new System.Drawing.Point(745, 2);
			radtxtboxDisAmt.MaxLength = 11;
			radtxtboxDisAmt.Name = "radtxtboxDisAmt";
			radtxtboxDisAmt.ReadOnly = true;
			radtxtboxDisAmt.ShortcutsEnabled = false;
			radtxtboxDisAmt.Size = new System.Drawing.Size(73, 20);
			radtxtboxDisAmt.TabIndex = 18;
			radtxtboxDisAmt.TextAlign = HorizontalAlignment.Right;
			// 
			// radlblDisAmt
			// 
			radlblDisAmt.Location = new System.Drawing.Point(636, 3);
			radlblDisAmt.Name = "radlblDisAmt";
			radlblDisAmt.Size = new System.Drawing.Size(94, 18);
			radlblDisAmt.TabIndex = 1;
			radlblDisAmt.Text = "Discount Amount";
			// 
			// radPanel11
			// 
			radPanel11.Controls.Add(lblCurrancyCFQ);
			radPanel11.Controls.Add(lblCurrencyExchangRate);
			radPanel11.Controls.Add(lblCurrencyForQuote);
			radPanel11.Controls.Add(lblCurrency);
			radPanel11.Controls.Add(txtCurrencyForQuote);
			radPanel11.Controls.Add(ddlCurrency);
			radPanel11.Controls.Add(txtCurrencyExchangRate);
			radPanel11.Location = new System.Drawing.Point(3, 412);
			radPanel11.Name = "radPanel11";
			radPanel11.Size = new System.Drawing.Size(850, 24);
			radPanel11.TabIndex = 32;
			// 
			// lblCurrancyCFQ
			// 
			lblCurrancyCFQ.Location = new System.Drawing.Point(818, 2);
			lblCurrancyCFQ.Name = "lblCurrancyCFQ";
			lblCurrancyCFQ.Size = new System.Drawing.Size(24, 18);
			lblCurrancyCFQ.TabIndex = 22;
			lblCurrancyCFQ.Text = "INR";
			// 
			// lblCurrencyExchangRate
			// 
			lblCurrencyExchangRate.Location = new System.Drawing.Point(192, 4);
			lblCurrencyExchangRate.Name = "lblCurrencyExchangRate";
			lblCurrencyExchangRate.Size = new System.Drawing.Size(126, 18);
			lblCurrencyExchangRate.TabIndex = 21;
			lblCurrencyExchangRate.Text = "Currency Exchange Rate";
			// 
			// lblCurrencyForQuote
			// 
			lblCurrencyForQuote.Location = new System.Drawing.Point(626, 2);
			lblCurrencyForQuote.Name = "lblCurrencyForQuote";
			lblCurrencyForQuote.Size = new System.Drawing.Size(104, 18);
			lblCurrencyForQuote.TabIndex = 17;
			lblCurrencyForQuote.Text = "Currency For Quote";
			// 
			// lblCurrency
			// 
			lblCurrency.Location = new System.Drawing.Point(19, 4);
			lblCurrency.Name = "lblCurrency";
			lblCurrency.Size = new System.Drawing.Size(51, 18);
			lblCurrency.TabIndex = 0;
			lblCurrency.Text = "Currency";
			// 
			// txtCurrencyForQuote
			// 
			txtCurrencyForQuote.Location = new System.Drawing.Point(745, 2);
			txtCurrencyForQuote.MaxLength = 11;
			txtCurrencyForQuote.Name = "txtCurrencyForQuote";
			txtCurrencyForQuote.ReadOnly = true;
			txtCurrencyForQuote.ShortcutsEnabled = false;
			txtCurrencyForQuote.Size = new System.Drawing.Size(73, 20);
			txtCurrencyForQuote.TabIndex = 9;
			txtCurrencyForQuote.TextAlign = HorizontalAlignment.Right;
			// 
			// ddlCurrency
			// 
			ddlCurrency.DropDownStyle = RadDropDownStyle.DropDownList;
			ddlCurrency.Location = new System.Drawing.Point(76, 2);
			ddlCurrency.Name = "ddlCurrency";
			ddlCurrency.Size = new System.Drawing.Size(98, 20);
			ddlCurrency.TabIndex = 3;
			ddlCurrency.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCurrency_SelectedIndexChanged);
			this.ddlCurrency.SelectedValueChanged += new EventHandler(ddlCurrency_SelectedValueChanged);
			// 
			// txtCurrencyExchangRate
			// 
			txtCurrencyExchangRate.Location = new System.Drawing.Point(323, 2);
			txtCurrencyExchangRate.MaxLength = 11;
			txtCurrencyExchangRate.Name = "txtCurrencyExchangRate";
			txtCurrencyExchangRate.ReadOnly = true;
			txtCurrencyExchangRate.ShortcutsEnabled = false;
			txtCurrencyExchangRate.Size = new System.Drawing.Size(80, 20);
			txtCurrencyExchangRate.TabIndex = 20;
			txtCurrencyExchangRate.TextAlign = HorizontalAlignment.Right;
			// 
			// radPanel16
			// 
			radPanel16.Controls.Add(radlbltotalNetPrice);
			radPanel16.Controls.Add(radtxtboxTotalNetPrice);
			radPanel16.Controls.Add(radtxtboxTotalUnitPrice);
			radPanel16.Controls.Add(radlblTotalunitPrice);
			radPanel16.Location = new System.Drawing.Point(3, 387);
			radPanel16.Name = "radPanel16";
			radPanel16.Size = new System.Drawing.Size(850, 24);
			radPanel16.TabIndex = 31;
			// 
			// radlbltotalNetPrice
			// 
			radlbltotalNetPrice.Location = new System.Drawing.Point(650, 3);
			radlbltotalNetPrice.Name = "radlbltotalNetPrice";
			radlbltotalNetPrice.Size = new System.Drawing.Size(80, 18);
			radlbltotalNetPrice.TabIndex = 17;
			radlbltotalNetPrice.Text = "Total Net Price";
			// 
			// radtxtboxTotalNetPrice
			// 
			radtxtboxTotalNetPrice.Location = new System.Drawing.Point(745, 2);
			radtxtboxTotalNetPrice.MaxLength = 11;
			radtxtboxTotalNetPrice.Name = "radtxtboxTotalNetPrice";
			radtxtboxTotalNetPrice.ReadOnly = true;
			radtxtboxTotalNetPrice.ShortcutsEnabled = false;
			radtxtboxTotalNetPrice.Size = new System.Drawing.Size(73, 20);
			radtxtboxTotalNetPrice.TabIndex = 9;
			radtxtboxTotalNetPrice.TextAlign = HorizontalAlignment.Right;
			// 
			// radtxtboxTotalUnitPrice
			// 
			radtxtboxTotalUnitPrice.Enabled = false;
			radtxtboxTotalUnitPrice.Location = new System.Drawing.Point(140, 2);
			radtxtboxTotalUnitPrice.Name = "radtxtboxTotalUnitPrice";
		}
	}
}
