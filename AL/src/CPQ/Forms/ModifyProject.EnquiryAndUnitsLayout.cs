/*
 * Sets up part of the ModifyProject form's layout: enquiry header fields, then the Project
 * Preferences page of unit drop-downs and sizing-limit boxes, attaching their change handlers.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Common;
using System.Drawing.Printing;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.IO.Compression;
using Telerik.WinControls.Enumerations;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Microsoft.Reporting.WinForms;
using MessageBox = System.Windows.Forms.MessageBox;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;


namespace AL.CPQ.Forms
{
    public partial class ModifyProject : AL.Common.MDIChild
    {
        /// <summary>
        /// The date-picker lines reach inner elements by child index, so a different element tree
        /// would make those casts throw.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.radlblofferAst.ForeColor = System.Drawing.Color.Red;
            this.radlblofferAst.Location = new System.Drawing.Point(56, 201);
            this.radlblofferAst.Name = "radlblofferAst";
            this.radlblofferAst.Size = new System.Drawing.Size(2, 2);
            this.radlblofferAst.TabIndex = 39;
            // 
            // radlblofferNO
            // 
            this.radlblofferNO.Location = new System.Drawing.Point(272, 126);
            this.radlblofferNO.Name = "radlblofferNO";
            this.radlblofferNO.Size = new System.Drawing.Size(50, 18);
            this.radlblofferNO.TabIndex = 37;
            this.radlblofferNO.Text = "Offer No";
            // 
            // radDateTimePickerInquiryDate
            // 
            this.radDateTimePickerInquiryDate.CustomFormat = "dd-MM-yyyy";
            this.radDateTimePickerInquiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.radDateTimePickerInquiryDate.Location = new System.Drawing.Point(94, 91);
            this.radDateTimePickerInquiryDate.Name = "radDateTimePickerInquiryDate";
            this.radDateTimePickerInquiryDate.Size = new System.Drawing.Size(155, 20);
            this.radDateTimePickerInquiryDate.TabIndex = 3;
            this.radDateTimePickerInquiryDate.TabStop = false;
            this.radDateTimePickerInquiryDate.Text = "05-09-2019";
            this.radDateTimePickerInquiryDate.Value = new System.DateTime(2019, 9, 5, 0, 0, 0, 0);
            this.radDateTimePickerInquiryDate.ValueChanged += new System.EventHandler(this.radDateTimePickerInquiryDate_ValueChanged);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radDateTimePickerInquiryDate.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.RadElement)(Telerik.WinControls.Primitives.TextPrimitive)(this.radDateTimePickerInquiryDate.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.RadItem)(Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.radDateTimePickerInquiryDate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Text = "05-09-2019";
            ((Telerik.WinControls.RadElement)(Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.radDateTimePickerInquiryDate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Enabled = false;
            // 
            // radlblDueDate
            // 
            this.radlblDueDate.Location = new System.Drawing.Point(3, 92);
            this.radlblDueDate.Name = "radlblDueDate";
            this.radlblDueDate.Size = new System.Drawing.Size(70, 18);
            this.radlblDueDate.TabIndex = 35;
            this.radlblDueDate.Text = "Enquiry Date";
            // 
            // radlblQuotestatus
            // 
            this.radlblQuotestatus.Location = new System.Drawing.Point(545, 126);
            this.radlblQuotestatus.Name = "radlblQuotestatus";
            this.radlblQuotestatus.Size = new System.Drawing.Size(71, 18);
            this.radlblQuotestatus.TabIndex = 11;
            this.radlblQuotestatus.Text = "Quote Status";
            // 
            // csTxtboxOfferNo
            // 
            this.csTxtboxOfferNo.DecimalAllowed = false;
            this.csTxtboxOfferNo.Location = new System.Drawing.Point(371, 125);
            this.csTxtboxOfferNo.MaxLength = 255;
            this.csTxtboxOfferNo.Name = "csTxtboxOfferNo";
            this.csTxtboxOfferNo.negativeSign = null;
            this.csTxtboxOfferNo.NumericEntry = false;
            this.csTxtboxOfferNo.Size = new System.Drawing.Size(155, 20);
            this.csTxtboxOfferNo.TabIndex = 9;
            // 
            // csTxtboxInquiryNo
            // 
            this.csTxtboxInquiryNo.DecimalAllowed = false;
            this.csTxtboxInquiryNo.Enabled = false;
            this.csTxtboxInquiryNo.Location = new System.Drawing.Point(371, 23);
            this.csTxtboxInquiryNo.MaxLength = 255;
            this.csTxtboxInquiryNo.Name = "csTxtboxInquiryNo";
            this.csTxtboxInquiryNo.negativeSign = null;
            this.csTxtboxInquiryNo.NumericEntry = false;
            this.csTxtboxInquiryNo.Size = new System.Drawing.Size(155, 20);
            this.csTxtboxInquiryNo.TabIndex = 6;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(545, 198);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(51, 18);
            this.radLabel1.TabIndex = 10;
            this.radLabel1.Text = "Currency";
            // 
            // radlblInquiryNo
            // 
            this.radlblInquiryNo.Location = new System.Drawing.Point(272, 24);
            this.radlblInquiryNo.Name = "radlblInquiryNo";
            this.radlblInquiryNo.Size = new System.Drawing.Size(44, 18);
            this.radlblInquiryNo.TabIndex = 33;
            this.radlblInquiryNo.Text = "AlneRen";
            // 
            // radddlCurrency
            // 
            this.radddlCurrency.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radddlCurrency.Location = new System.Drawing.Point(665, 197);
            this.radddlCurrency.Name = "radddlCurrency";
            this.radddlCurrency.RootElement.StretchVertically = true;
            this.radddlCurrency.Size = new System.Drawing.Size(155, 20);
            this.radddlCurrency.TabIndex = 15;
            this.radddlCurrency.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radddlCurrency_SelectedIndexChanged);
            // 
            // radlblproject
            // 
            this.radlblproject.Location = new System.Drawing.Point(3, 24);
            this.radlblproject.Name = "radlblproject";
            this.radlblproject.Size = new System.Drawing.Size(74, 18);
            this.radlblproject.TabIndex = 2;
            this.radlblproject.Text = "Project Name";
            // 
            // radlblsubmissinDate
            // 
            this.radlblsubmissinDate.Location = new System.Drawing.Point(545, 92);
            this.radlblsubmissinDate.Name = "radlblsubmissinDate";
            this.radlblsubmissinDate.Size = new System.Drawing.Size(90, 18);
            this.radlblsubmissinDate.TabIndex = 5;
            this.radlblsubmissinDate.Text = "Submission Date";
            // 
            // radDateTimePickerSubmissionDate
            // 
            this.radDateTimePickerSubmissionDate.CustomFormat = "dd-MM-yyyy";
            this.radDateTimePickerSubmissionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.radDateTimePickerSubmissionDate.Location = new System.Drawing.Point(665, 91);
            this.radDateTimePickerSubmissionDate.Name = "radDateTimePickerSubmissionDate";
            this.radDateTimePickerSubmissionDate.Size = new System.Drawing.Size(155, 20);
            this.radDateTimePickerSubmissionDate.TabIndex = 13;
            this.radDateTimePickerSubmissionDate.TabStop = false;
            this.radDateTimePickerSubmissionDate.Text = "05-09-2019";
            this.radDateTimePickerSubmissionDate.Value = new System.DateTime(2019, 9, 5, 0, 0, 0, 0);
            this.radDateTimePickerSubmissionDate.Click += new System.EventHandler(this.radDateTimePickerSubmissionDate_Click);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radDateTimePickerSubmissionDate.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.RadElement)(Telerik.WinControls.Primitives.TextPrimitive)(this.radDateTimePickerSubmissionDate.GetChildAt(0).GetChildAt(2).GetChildAt(0).GetChildAt(1).GetChildAt(0).GetChildAt(0))).Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.RadItem)(Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.radDateTimePickerSubmissionDate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Text = "05-09-2019";
            ((Telerik.WinControls.RadElement)(Telerik.WinControls.UI.RadMaskedEditBoxElement)(this.radDateTimePickerSubmissionDate.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Enabled = false;
            // 
            // radTxtproject
            // 
            this.radTxtproject.EnableTheming = false;
            this.radTxtproject.Location = new System.Drawing.Point(94, 23);
            this.radTxtproject.MaxLength = 1000;
            this.radTxtproject.Name = "radTxtproject";
            this.radTxtproject.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radTxtproject.Size = new System.Drawing.Size(155, 20);
            this.radTxtproject.TabIndex = 1;
            this.radTxtproject.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.radTxtproject_ToolTipTextNeeded);
            this.radTxtproject.TextChanged += new System.EventHandler(this.radTxtproject_TextChanged);
            this.radTxtproject.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTxtproject_KeyPress);
            // 
            // radBtnCreateFolder
            // 
            this.radBtnCreateFolder.Location = new System.Drawing.Point(1106, 89);
            this.radBtnCreateFolder.Name = "radBtnCreateFolder";
            this.radBtnCreateFolder.Size = new System.Drawing.Size(180, 45);
            this.radBtnCreateFolder.TabIndex = 110;
            this.radBtnCreateFolder.Text = "Create Folder Tree Structure";
            this.radBtnCreateFolder.Visible = false;
            this.radBtnCreateFolder.Click += new System.EventHandler(this.radBtnCreateFolder_Click);
            this.ProjectPreferences.Controls.Add(this.radPageView2);
            this.ProjectPreferences.Controls.Add(this.ddlProfileName);
            this.ProjectPreferences.Controls.Add(this.lblProfileName);
            this.ProjectPreferences.Location = new System.Drawing.Point(10, 37);
            this.ProjectPreferences.Name = "ProjectPreferences";
            this.ProjectPreferences.Size = new System.Drawing.Size(1337, 564);
            this.ProjectPreferences.Text = "Project Preferences";
            // 
            // radPageView2
            // 
            this.radPageView2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radPageView2.Controls.Add(this.radPageEngineeringUnits);
            this.radPageView2.Controls.Add(this.radPageGlobalSizingParam);
            this.radPageView2.Controls.Add(this.radPageViewProcessData);
            this.radPageView2.Controls.Add(this.radPageViewActuation);
            this.radPageView2.Location = new System.Drawing.Point(0, 27);
            this.radPageView2.Name = "radPageView2";
            this.radPageView2.Padding = new System.Windows.Forms.Padding(1);
            this.radPageView2.SelectedPage = this.radPageViewProcessData;
            this.radPageView2.Size = new System.Drawing.Size(1192, 420);
            this.radPageView2.TabIndex = 31;
            this.radPageView2.Text = "radPageView2";
            this.radPageView2.ViewMode = Telerik.WinControls.UI.PageViewMode.Backstage;
            // 
            // radPageEngineeringUnits
            // 
            this.radPageEngineeringUnits.Controls.Add(this.radGroupBox5);
            this.radPageEngineeringUnits.Controls.Add(this.radGroupBox4);
            this.radPageEngineeringUnits.Location = new System.Drawing.Point(305, 4);
            this.radPageEngineeringUnits.Name = "radPageEngineeringUnits";
            this.radPageEngineeringUnits.Size = new System.Drawing.Size(883, 412);
            this.radPageEngineeringUnits.Text = "Engineering Units";
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Controls.Add(this.lblKPa);
            this.radGroupBox5.Controls.Add(this.ddlDensity);
            this.radGroupBox5.Controls.Add(this.lbldensity);
            this.radGroupBox5.Controls.Add(this.lblKineticEnergy);
            this.radGroupBox5.Controls.Add(this.ddlPressure);
            this.radGroupBox5.Controls.Add(this.lblPressure);
            this.radGroupBox5.Controls.Add(this.ddlVelocity);
            this.radGroupBox5.Controls.Add(this.lblVelocity);
            this.radGroupBox5.Controls.Add(this.lblViscosity);
            this.radGroupBox5.Controls.Add(this.ddlTemperature);
            this.radGroupBox5.Controls.Add(this.ddlViscocity);
            this.radGroupBox5.Controls.Add(this.lblTemperature);
            this.radGroupBox5.HeaderText = "";
            this.radGroupBox5.Location = new System.Drawing.Point(5, 192);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Size = new System.Drawing.Size(873, 120);
            this.radGroupBox5.TabIndex = 13;
            // 
            // lblKPa
            // 
            this.lblKPa.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKPa.Location = new System.Drawing.Point(176, 89);
            this.lblKPa.MaximumSize = new System.Drawing.Size(52, 20);
            this.lblKPa.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblKPa.Name = "lblKPa";
            this.lblKPa.RootElement.MaxSize = new System.Drawing.Size(52, 20);
            this.lblKPa.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblKPa.Size = new System.Drawing.Size(40, 20);
            this.lblKPa.TabIndex = 109;
            this.lblKPa.Text = "KPa";
            this.lblKPa.Visible = false;
            // 
            // ddlDensity
            // 
            this.ddlDensity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDensity.Location = new System.Drawing.Point(524, 89);
            this.ddlDensity.Name = "ddlDensity";
            this.ddlDensity.Size = new System.Drawing.Size(157, 20);
            this.ddlDensity.TabIndex = 18;
            this.ddlDensity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlDensity_SelectedIndexChanged);
            // 
            // lbldensity
            // 
            this.lbldensity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbldensity.Location = new System.Drawing.Point(404, 89);
            this.lbldensity.MaximumSize = new System.Drawing.Size(70, 20);
            this.lbldensity.MinimumSize = new System.Drawing.Size(70, 20);
            this.lbldensity.Name = "lbldensity";
            this.lbldensity.RootElement.MaxSize = new System.Drawing.Size(70, 20);
            this.lbldensity.RootElement.MinSize = new System.Drawing.Size(70, 20);
            this.lbldensity.Size = new System.Drawing.Size(70, 20);
            this.lbldensity.TabIndex = 52;
            this.lbldensity.Text = "Density";
            // 
            // lblKineticEnergy
            // 
            this.lblKineticEnergy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKineticEnergy.Location = new System.Drawing.Point(75, 89);
            this.lblKineticEnergy.MaximumSize = new System.Drawing.Size(120, 20);
            this.lblKineticEnergy.MinimumSize = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.Name = "lblKineticEnergy";
            this.lblKineticEnergy.RootElement.MaxSize = new System.Drawing.Size(120, 20);
            this.lblKineticEnergy.RootElement.MinSize = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.Size = new System.Drawing.Size(100, 20);
            this.lblKineticEnergy.TabIndex = 51;
            this.lblKineticEnergy.Text = "Kinetic Energy";
            this.lblKineticEnergy.Visible = false;
            // 
            // ddlPressure
            // 
            this.ddlPressure.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlPressure.Location = new System.Drawing.Point(176, 19);
            this.ddlPressure.Name = "ddlPressure";
            this.ddlPressure.Size = new System.Drawing.Size(155, 20);
            this.ddlPressure.TabIndex = 14;
            this.ddlPressure.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlPressure_SelectedIndexChanged);
            // 
            // lblPressure
            // 
            this.lblPressure.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPressure.Location = new System.Drawing.Point(75, 19);
            this.lblPressure.MaximumSize = new System.Drawing.Size(48, 20);
            this.lblPressure.MinimumSize = new System.Drawing.Size(48, 20);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.RootElement.MaxSize = new System.Drawing.Size(48, 20);
            this.lblPressure.RootElement.MinSize = new System.Drawing.Size(48, 20);
            this.lblPressure.Size = new System.Drawing.Size(48, 20);
            this.lblPressure.TabIndex = 47;
            this.lblPressure.Text = "Pressure";
            // 
            // ddlVelocity
            // 
            this.ddlVelocity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlVelocity.Location = new System.Drawing.Point(524, 56);
            this.ddlVelocity.Name = "ddlVelocity";
            this.ddlVelocity.Size = new System.Drawing.Size(155, 20);
            this.ddlVelocity.TabIndex = 17;
            this.ddlVelocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlVelocity_SelectedIndexChanged);
            // 
            // lblVelocity
            // 
            this.lblVelocity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblVelocity.Location = new System.Drawing.Point(404, 56);
            this.lblVelocity.MaximumSize = new System.Drawing.Size(46, 20);
            this.lblVelocity.MinimumSize = new System.Drawing.Size(86, 20);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.RootElement.MaxSize = new System.Drawing.Size(46, 20);
            this.lblVelocity.RootElement.MinSize = new System.Drawing.Size(86, 20);
            this.lblVelocity.Size = new System.Drawing.Size(86, 20);
            this.lblVelocity.TabIndex = 45;
            this.lblVelocity.Text = "Liquid Velocity";
            // 
            // lblViscosity
            // 
            this.lblViscosity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblViscosity.Location = new System.Drawing.Point(404, 19);
            this.lblViscosity.MaximumSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.MinimumSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.Name = "lblViscosity";
            this.lblViscosity.RootElement.MaxSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.RootElement.MinSize = new System.Drawing.Size(50, 20);
            this.lblViscosity.Size = new System.Drawing.Size(50, 20);
            this.lblViscosity.TabIndex = 43;
            this.lblViscosity.Text = "Viscosity";
            // 
            // ddlTemperature
            // 
            this.ddlTemperature.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlTemperature.Location = new System.Drawing.Point(176, 56);
            this.ddlTemperature.Name = "ddlTemperature";
            this.ddlTemperature.Size = new System.Drawing.Size(155, 20);
            this.ddlTemperature.TabIndex = 15;
            this.ddlTemperature.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlTemperature_SelectedIndexChanged);
            // 
            // ddlViscocity
            // 
            this.ddlViscocity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlViscocity.Location = new System.Drawing.Point(524, 19);
            this.ddlViscocity.Name = "ddlViscocity";
            this.ddlViscocity.Size = new System.Drawing.Size(155, 20);
            this.ddlViscocity.TabIndex = 16;
            this.ddlViscocity.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlViscocity_SelectedIndexChanged);
            // 
            // lblTemperature
            // 
            this.lblTemperature.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTemperature.Location = new System.Drawing.Point(75, 56);
            this.lblTemperature.MaximumSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.MinimumSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.RootElement.MaxSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.RootElement.MinSize = new System.Drawing.Size(70, 20);
            this.lblTemperature.Size = new System.Drawing.Size(70, 20);
            this.lblTemperature.TabIndex = 41;
            this.lblTemperature.Text = "Temperature";
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.radlblUnitSystem);
            this.radGroupBox4.Controls.Add(this.ddlUnitSystem);
            this.radGroupBox4.Controls.Add(this.radGroupBox3);
            this.radGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox4.HeaderText = "Engineering Units";
            this.radGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Size = new System.Drawing.Size(883, 412);
            this.radGroupBox4.TabIndex = 0;
            this.radGroupBox4.Text = "Engineering Units";
            // 
            // radlblUnitSystem
            // 
            this.radlblUnitSystem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radlblUnitSystem.Location = new System.Drawing.Point(79, 31);
            this.radlblUnitSystem.MaximumSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.MinimumSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.Name = "radlblUnitSystem";
            this.radlblUnitSystem.RootElement.MaxSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.RootElement.MinSize = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.Size = new System.Drawing.Size(76, 20);
            this.radlblUnitSystem.TabIndex = 56;
            this.radlblUnitSystem.Text = "Unit System";
            // 
            // ddlUnitSystem
            // 
            this.ddlUnitSystem.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlUnitSystem.Location = new System.Drawing.Point(181, 31);
            this.ddlUnitSystem.Name = "ddlUnitSystem";
            this.ddlUnitSystem.Size = new System.Drawing.Size(155, 20);
            this.ddlUnitSystem.TabIndex = 10;
            this.ddlUnitSystem.Text = "csDropDown1";
            this.ddlUnitSystem.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlUnitSystem_SelectedIndexChanged);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.lblGasFlowRate);
            this.radGroupBox3.Controls.Add(this.ddlGasFlowRate);
            this.radGroupBox3.Controls.Add(this.lblLiquidFLowRate);
            this.radGroupBox3.Controls.Add(this.ddlLiquidFLowRate);
            this.radGroupBox3.HeaderText = "";
            this.radGroupBox3.Location = new System.Drawing.Point(5, 90);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(873, 63);
            this.radGroupBox3.TabIndex = 11;
            // 
            // lblGasFlowRate
            // 
            this.lblGasFlowRate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblGasFlowRate.Location = new System.Drawing.Point(75, 21);
            this.lblGasFlowRate.MaximumSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.MinimumSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.Name = "lblGasFlowRate";
            this.lblGasFlowRate.RootElement.MaxSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.RootElement.MinSize = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.Size = new System.Drawing.Size(76, 20);
            this.lblGasFlowRate.TabIndex = 51;
            this.lblGasFlowRate.Text = "Gas Flow Rate";
            // 
            // ddlGasFlowRate
            // 
            this.ddlGasFlowRate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlGasFlowRate.Location = new System.Drawing.Point(176, 21);
            this.ddlGasFlowRate.Name = "ddlGasFlowRate";
            this.ddlGasFlowRate.Size = new System.Drawing.Size(155, 20);
            this.ddlGasFlowRate.TabIndex = 11;
            this.ddlGasFlowRate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlGasFlowRate_SelectedIndexChanged);
            // 
            // lblLiquidFLowRate
            // 
            this.lblLiquidFLowRate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLiquidFLowRate.Location = new System.Drawing.Point(404, 21);
            this.lblLiquidFLowRate.MaximumSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.MinimumSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.Name = "lblLiquidFLowRate";
            this.lblLiquidFLowRate.RootElement.MaxSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.RootElement.MinSize = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.Size = new System.Drawing.Size(88, 20);
            this.lblLiquidFLowRate.TabIndex = 26;
            this.lblLiquidFLowRate.Text = "Liquid Flow Rate";
            // 
            // ddlLiquidFLowRate
            // 
            this.ddlLiquidFLowRate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlLiquidFLowRate.Location = new System.Drawing.Point(524, 21);
            this.ddlLiquidFLowRate.Name = "ddlLiquidFLowRate";
            this.ddlLiquidFLowRate.Size = new System.Drawing.Size(155, 20);
            this.ddlLiquidFLowRate.TabIndex = 12;
            this.ddlLiquidFLowRate.PopupOpened += new System.EventHandler(this.ddlLiquidFLowRate_PopupOpened);
            this.ddlLiquidFLowRate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidFLowRate_SelectedIndexChanged);
            // 
            // radPageGlobalSizingParam
            // 
            this.radPageGlobalSizingParam.Controls.Add(this.radGroupBox7);
            this.radPageGlobalSizingParam.Location = new System.Drawing.Point(305, 4);
            this.radPageGlobalSizingParam.Name = "radPageGlobalSizingParam";
            this.radPageGlobalSizingParam.Size = new System.Drawing.Size(883, 412);
            this.radPageGlobalSizingParam.Text = "Global Sizing Parameters";
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox7.Controls.Add(this.radLabel42);
            this.radGroupBox7.Controls.Add(this.ddlCavitatingVelocityUOM);
            this.radGroupBox7.Controls.Add(this.label1);
            this.radGroupBox7.Controls.Add(this.txtCavitatingVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtCavitatingVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.lbldBA2);
            this.radGroupBox7.Controls.Add(this.lbldBA1);
            this.radGroupBox7.Controls.Add(this.lblKPa2);
            this.radGroupBox7.Controls.Add(this.lblKPa1);
            this.radGroupBox7.Controls.Add(this.radLabel35);
            this.radGroupBox7.Controls.Add(this.lblTolerance);
            this.radGroupBox7.Controls.Add(this.lblLimit);
            this.radGroupBox7.Controls.Add(this.lblKineticEnergyforcriticalflows);
            this.radGroupBox7.Controls.Add(this.radLabel33);
            this.radGroupBox7.Controls.Add(this.radLabel34);
            this.radGroupBox7.Controls.Add(this.lblKineticEnergyforsubcriticalflows);
            this.radGroupBox7.Controls.Add(this.lblFlashingVelocity);
            this.radGroupBox7.Controls.Add(this.txtAdditionalAttenuation);
            this.radGroupBox7.Controls.Add(this.ddlFlashingVelocityUOM);
            this.radGroupBox7.Controls.Add(this.ddlLiquidVelocityUOM);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforcriticalflowsTolerance);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforsubcriticalflowsLimit);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforsubcriticalflowsTolerance);
            this.radGroupBox7.Controls.Add(this.txtKineticEnergyforcriticalflowsLimit);
            this.radGroupBox7.Controls.Add(this.txtFlashingVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.txtFlashingVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtLiquidVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.txtGasVelocityTolerance);
            this.radGroupBox7.Controls.Add(this.txtGasVelocityLimit);
            this.radGroupBox7.Controls.Add(this.radLabel11);
            this.radGroupBox7.Controls.Add(this.txtLiquidVelocityLimit);
            this.radGroupBox7.Controls.Add(this.txtMaximumAllowableNoise);
            this.radGroupBox7.Controls.Add(this.lblMaximumLiquidVelocity);
            this.radGroupBox7.Controls.Add(this.radchkboxReducedTrimSize);
            this.radGroupBox7.Controls.Add(this.radGroupBox10);
            this.radGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBox7.HeaderText = "Global Sizing Parameters";
            this.radGroupBox7.Location = new System.Drawing.Point(0, 0);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Size = new System.Drawing.Size(883, 412);
            this.radGroupBox7.TabIndex = 0;
            this.radGroupBox7.Text = "Global Sizing Parameters";
            // 
            // radLabel42
            // 
            this.radLabel42.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel42.Location = new System.Drawing.Point(14, 211);
            this.radLabel42.MaximumSize = new System.Drawing.Size(150, 20);
            this.radLabel42.MinimumSize = new System.Drawing.Size(120, 20);
            this.radLabel42.Name = "radLabel42";
            this.radLabel42.RootElement.MaxSize = new System.Drawing.Size(150, 20);
            this.radLabel42.RootElement.MinSize = new System.Drawing.Size(120, 20);
            this.radLabel42.Size = new System.Drawing.Size(120, 20);
            this.radLabel42.TabIndex = 175;
            this.radLabel42.Text = "Cavitating Velocity";
            this.radLabel42.Visible = false;
            // 
            // ddlCavitatingVelocityUOM
            // 
            this.ddlCavitatingVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCavitatingVelocityUOM.Location = new System.Drawing.Point(463, 211);
            this.ddlCavitatingVelocityUOM.Name = "ddlCavitatingVelocityUOM";
            this.ddlCavitatingVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlCavitatingVelocityUOM.TabIndex = 174;
            this.ddlCavitatingVelocityUOM.Text = "m/sec";
            this.ddlCavitatingVelocityUOM.Visible = false;
            this.ddlCavitatingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanged);
            this.ddlCavitatingVelocityUOM.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddlCavitatingVelocityUOM_SelectedIndexChanging);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 215);
            this.label1.MaximumSize = new System.Drawing.Size(0, 20);
            this.label1.MinimumSize = new System.Drawing.Size(0, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 173;
            this.label1.Text = "Cavitating Velocity";
            this.label1.Visible = false;
            // 
            // txtCavitatingVelocityLimit
            // 
            this.txtCavitatingVelocityLimit.Location = new System.Drawing.Point(207, 211);
            this.txtCavitatingVelocityLimit.MaxLength = 10;
            this.txtCavitatingVelocityLimit.Name = "txtCavitatingVelocityLimit";
            this.txtCavitatingVelocityLimit.Size = new System.Drawing.Size(110, 20);
            this.txtCavitatingVelocityLimit.TabIndex = 171;
            this.txtCavitatingVelocityLimit.Text = "6";
            this.txtCavitatingVelocityLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCavitatingVelocityLimit.Visible = false;
            this.txtCavitatingVelocityLimit.TextChanging += new TextChangingEventHandler(this.txtLiquidVelocityLimit_TextChanging);
            this.txtCavitatingVelocityLimit.TextChanged += new System.EventHandler(this.TextBoxValue_TextChanged);
            this.txtCavitatingVelocityLimit.KeyPress +=new KeyPressEventHandler(txtMaximumLiquidVelocity_KeyPress);
            // 
            // txtCavitatingVelocityTolerance
            // 
            this.txtCavitatingVelocityTolerance.Location = new System.Drawing.Point(335, 211);
            this.txtCavitatingVelocityTolerance.MaxLength = 10;
            this.txtCavitatingVelocityTolerance.Name = "txtCavitatingVelocityTolerance";
            this.txtCavitatingVelocityTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtCavitatingVelocityTolerance.TabIndex = 172;
            this.txtCavitatingVelocityTolerance.TabStop = false;
            this.txtCavitatingVelocityTolerance.Text = "6.6 ";
            this.txtCavitatingVelocityTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCavitatingVelocityTolerance.Visible = false;
            // 
            // lbldBA2
            // 
            this.lbldBA2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbldBA2.Location = new System.Drawing.Point(834, 131);
            this.lbldBA2.MaximumSize = new System.Drawing.Size(35, 25);
            this.lbldBA2.MinimumSize = new System.Drawing.Size(30, 20);
            this.lbldBA2.Name = "lbldBA2";
            this.lbldBA2.RootElement.MaxSize = new System.Drawing.Size(35, 25);
            this.lbldBA2.RootElement.MinSize = new System.Drawing.Size(30, 20);
            this.lbldBA2.Size = new System.Drawing.Size(30, 20);
            this.lbldBA2.TabIndex = 168;
            this.lbldBA2.Text = "dBA";
            this.lbldBA2.Visible = false;
            // 
            // lbldBA1
            // 
            this.lbldBA1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbldBA1.Location = new System.Drawing.Point(834, 91);
            this.lbldBA1.MaximumSize = new System.Drawing.Size(35, 25);
            this.lbldBA1.MinimumSize = new System.Drawing.Size(30, 20);
            this.lbldBA1.Name = "lbldBA1";
            this.lbldBA1.RootElement.MaxSize = new System.Drawing.Size(35, 25);
            this.lbldBA1.RootElement.MinSize = new System.Drawing.Size(30, 20);
            this.lbldBA1.Size = new System.Drawing.Size(30, 20);
            this.lbldBA1.TabIndex = 170;
            this.lbldBA1.Text = "dBA";
            // 
            // lblKPa2
            // 
            this.lblKPa2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKPa2.Location = new System.Drawing.Point(463, 341);
            this.lblKPa2.MaximumSize = new System.Drawing.Size(52, 20);
            this.lblKPa2.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblKPa2.Name = "lblKPa2";
            this.lblKPa2.RootElement.MaxSize = new System.Drawing.Size(52, 20);
            this.lblKPa2.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblKPa2.Size = new System.Drawing.Size(40, 20);
            this.lblKPa2.TabIndex = 169;
            this.lblKPa2.Text = "kPa";
            this.lblKPa2.Visible = false;
            // 
            // lblKPa1
            // 
            this.lblKPa1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKPa1.Location = new System.Drawing.Point(463, 367);
            this.lblKPa1.MaximumSize = new System.Drawing.Size(52, 20);
            this.lblKPa1.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblKPa1.Name = "lblKPa1";
            this.lblKPa1.RootElement.MaxSize = new System.Drawing.Size(52, 20);
            this.lblKPa1.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblKPa1.Size = new System.Drawing.Size(40, 20);
            this.lblKPa1.TabIndex = 167;
            this.lblKPa1.Text = "kPa";
            this.lblKPa1.Visible = false;
            // 
            // radLabel35
            // 
            this.radLabel35.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel35.Location = new System.Drawing.Point(463, 171);
            this.radLabel35.MaximumSize = new System.Drawing.Size(52, 20);
            this.radLabel35.MinimumSize = new System.Drawing.Size(40, 20);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.RootElement.MaxSize = new System.Drawing.Size(52, 20);
            this.radLabel35.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.radLabel35.Size = new System.Drawing.Size(40, 20);
            this.radLabel35.TabIndex = 166;
            this.radLabel35.Text = "Mach";
            // 
            // lblTolerance
            // 
            this.lblTolerance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTolerance.Location = new System.Drawing.Point(357, 59);
            this.lblTolerance.MaximumSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.MinimumSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.RootElement.MaxSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.RootElement.MinSize = new System.Drawing.Size(60, 20);
            this.lblTolerance.Size = new System.Drawing.Size(60, 20);
            this.lblTolerance.TabIndex = 163;
            this.lblTolerance.Text = "Tolerance ";
            // 
            // lblLimit
            // 
            this.lblLimit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLimit.Location = new System.Drawing.Point(241, 59);
            this.lblLimit.MaximumSize = new System.Drawing.Size(40, 20);
            this.lblLimit.MinimumSize = new System.Drawing.Size(40, 20);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.RootElement.MaxSize = new System.Drawing.Size(40, 20);
            this.lblLimit.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.lblLimit.Size = new System.Drawing.Size(40, 20);
            this.lblLimit.TabIndex = 165;
            this.lblLimit.Text = "Limit";
            // 
            // lblKineticEnergyforcriticalflows
            // 
            this.lblKineticEnergyforcriticalflows.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKineticEnergyforcriticalflows.Location = new System.Drawing.Point(14, 341);
            this.lblKineticEnergyforcriticalflows.MaximumSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.MinimumSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.Name = "lblKineticEnergyforcriticalflows";
            this.lblKineticEnergyforcriticalflows.RootElement.MaxSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.RootElement.MinSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.Size = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforcriticalflows.TabIndex = 164;
            this.lblKineticEnergyforcriticalflows.Text = "Kinetic Energy for critical flows";
            this.lblKineticEnergyforcriticalflows.Visible = false;
            // 
            // radLabel33
            // 
            this.radLabel33.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel33.Location = new System.Drawing.Point(570, 131);
            this.radLabel33.MaximumSize = new System.Drawing.Size(132, 20);
            this.radLabel33.MinimumSize = new System.Drawing.Size(130, 20);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.radLabel33.RootElement.MinSize = new System.Drawing.Size(130, 20);
            this.radLabel33.Size = new System.Drawing.Size(130, 20);
            this.radLabel33.TabIndex = 161;
            this.radLabel33.Text = "Additional Attenuation";
            this.radLabel33.Visible = false;
            // 
            // radLabel34
            // 
            this.radLabel34.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel34.Location = new System.Drawing.Point(570, 91);
            this.radLabel34.MaximumSize = new System.Drawing.Size(132, 20);
            this.radLabel34.MinimumSize = new System.Drawing.Size(120, 20);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.radLabel34.RootElement.MinSize = new System.Drawing.Size(120, 20);
            this.radLabel34.Size = new System.Drawing.Size(120, 20);
            this.radLabel34.TabIndex = 162;
            this.radLabel34.Text = "Max Allowable Noise";
            // 
            // lblKineticEnergyforsubcriticalflows
            // 
            this.lblKineticEnergyforsubcriticalflows.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblKineticEnergyforsubcriticalflows.Location = new System.Drawing.Point(14, 367);
            this.lblKineticEnergyforsubcriticalflows.MaximumSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.MinimumSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.Name = "lblKineticEnergyforsubcriticalflows";
            this.lblKineticEnergyforsubcriticalflows.RootElement.MaxSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.RootElement.MinSize = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.Size = new System.Drawing.Size(180, 20);
            this.lblKineticEnergyforsubcriticalflows.TabIndex = 160;
            this.lblKineticEnergyforsubcriticalflows.Text = "Kinetic Energy for subcritical flows";
            this.lblKineticEnergyforsubcriticalflows.Visible = false;
            // 
            // lblFlashingVelocity
            // 
            this.lblFlashingVelocity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFlashingVelocity.Location = new System.Drawing.Point(14, 131);
            this.lblFlashingVelocity.MaximumSize = new System.Drawing.Size(132, 20);
            this.lblFlashingVelocity.MinimumSize = new System.Drawing.Size(110, 20);
            this.lblFlashingVelocity.Name = "lblFlashingVelocity";
            this.lblFlashingVelocity.RootElement.MaxSize = new System.Drawing.Size(132, 20);
            this.lblFlashingVelocity.RootElement.MinSize = new System.Drawing.Size(110, 20);
            this.lblFlashingVelocity.Size = new System.Drawing.Size(110, 20);
            this.lblFlashingVelocity.TabIndex = 159;
            this.lblFlashingVelocity.Text = "Flashing Velocity";
            // 
            // txtAdditionalAttenuation
            // 
            this.txtAdditionalAttenuation.Location = new System.Drawing.Point(718, 131);
            this.txtAdditionalAttenuation.MaxLength = 10;
            this.txtAdditionalAttenuation.Name = "txtAdditionalAttenuation";
            this.txtAdditionalAttenuation.Size = new System.Drawing.Size(110, 20);
            this.txtAdditionalAttenuation.TabIndex = 20;
            this.txtAdditionalAttenuation.Text = "0\r\n";
            this.txtAdditionalAttenuation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdditionalAttenuation.Visible = false;
            this.txtAdditionalAttenuation.TextChanged += new System.EventHandler(this.txtAdditionalAttenuation_TextChanged);
            this.txtAdditionalAttenuation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumAllowableNoise_KeyPress_1);
            // 
            // ddlFlashingVelocityUOM
            // 
            this.ddlFlashingVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlFlashingVelocityUOM.Enabled = false;
            this.ddlFlashingVelocityUOM.Location = new System.Drawing.Point(463, 131);
            this.ddlFlashingVelocityUOM.Name = "ddlFlashingVelocityUOM";
            this.ddlFlashingVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlFlashingVelocityUOM.TabIndex = 15;
            this.ddlFlashingVelocityUOM.Text = "m/sec";
            this.ddlFlashingVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlFlashingVelocityUOM_SelectedIndexChanged);
            // 
            // ddlLiquidVelocityUOM
            // 
            this.ddlLiquidVelocityUOM.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlLiquidVelocityUOM.Location = new System.Drawing.Point(463, 91);
            this.ddlLiquidVelocityUOM.Name = "ddlLiquidVelocityUOM";
            this.ddlLiquidVelocityUOM.Size = new System.Drawing.Size(67, 20);
            this.ddlLiquidVelocityUOM.TabIndex = 13;
            this.ddlLiquidVelocityUOM.Text = "m/sec";
            this.ddlLiquidVelocityUOM.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlLiquidVelocityUOM_SelectedIndexChanged);
            // 
            // txtKineticEnergyforcriticalflowsTolerance
            // 
            this.txtKineticEnergyforcriticalflowsTolerance.Location = new System.Drawing.Point(335, 341);
            this.txtKineticEnergyforcriticalflowsTolerance.MaxLength = 10;
            this.txtKineticEnergyforcriticalflowsTolerance.Name = "txtKineticEnergyforcriticalflowsTolerance";
            this.txtKineticEnergyforcriticalflowsTolerance.Size = new System.Drawing.Size(110, 20);
            this.txtKineticEnergyforcriticalflowsTolerance.TabIndex = 140;
            this.txtKineticEnergyforcriticalflowsTolerance.TabStop = false;
            this.txtKineticEnergyforcriticalflowsTolerance.Text = "303";
            this.txtKineticEnergyforcriticalflowsTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKineticEnergyforcriticalflowsTolerance.Visible = false;
            // 
            // txtKineticEnergyforsubcriticalflowsLimit
            // 
            this.txtKineticEnergyforsubcriticalflowsLimit.Location = new System.Drawing.Point(207, 367);
            this.txtKineticEnergyforsubcriticalflowsLimit.MaxLength = 10;
            this.txtKineticEnergyforsubcriticalflowsLimit.Name = "txtKineticEnergyforsubcriticalflowsLimit";
        }
    }
}
