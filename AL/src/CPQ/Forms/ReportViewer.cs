/*
 * Shows line-item reports in an embedded local report viewer and saves them to disk. The caller
 * builds the form with the business objects, a report type and the chosen report names, and
 * GetArrayList keeps only the recognised names. For each report, a Show method loads an RDLC file
 * from under the startup folder, binds its named data sources and sets the Watermark parameter
 * through SetWatermarkImage. CreatePDFFile then renders whatever report is loaded and resets the
 * viewer, so every export needs a fresh Show call first. DownloadDrawingFile copies a drawing file
 * straight across without using the viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using BL.Common;
using BL.CPQ;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Data;

using BL;
using DL;
using Shared;

namespace AL.CPQ.Forms
{
    public class ReportViewer : AL.Common.ModalForm
    {
        /// <summary>
        /// The last data source built by each Show method is kept here; the viewer's DataSources
        /// collection is cleared and rebuilt on every call.
        /// </summary>
        private ReportDataSource rdSpecSheetDataSource;
        private ReportDataSource rdFlowCurveDataSource;
        private ReportDataSource rdDetailInfoDataSource;
        private ReportDataSource rdNoiseDetail;

        private CommonShared.ReportTypes ReportTypes;
        private List<BaseBL> BaseBLList;
        private List<string> SelectedReports;

        /// <summary>
        /// Set and applied only by SetWatermarkImage. ShowSpecSheet applies it a second time after
        /// that call.
        /// </summary>
        ReportParameter rpWatermark = null;

        private IContainer components = null;
        private Microsoft.Reporting.WinForms.ReportViewer CPQReportViewer;

        private string deviceInfo = string.Empty;
        private string PDFPrinter = string.Empty;

        /// <summary>
        /// Filled by GetArrayList from SelectedReports; it is cleared first, so repeated calls do
        /// not pile up entries.
        /// </summary>
        public ArrayList listPreferences = new ArrayList();

        /// <summary>
        /// Worked out once, when the form is built: a 14-digit timestamp plus ".pdf". The "hh"
        /// specifier gives the hour in 12-hour form.
        /// </summary>
        private string SelectedFileName = DateTime.Now.ToString("yyyyMMddhhmmss").Replace("/", "") + ".pdf";

        public ReportViewer(List<BaseBL> pBaseBL, CommonShared.ReportTypes pReportType, List<string> pSelectedReports)
        {
            InitializeComponent();
            this.BaseBLList = pBaseBL;
            this.ReportTypes = pReportType;
            this.SelectedReports = pSelectedReports;
        }

        /// <summary>
        /// Reset replaces the viewer's LocalReport, so export visibility, local mode and external
        /// images are all set after it, on the new instance.
        /// </summary>
        private void ReportViewer_Load(object sender, EventArgs e)
        {
            CPQReportViewer.RefreshReport();
            CPQReportViewer.LocalReport.DataSources.Clear();
            CPQReportViewer.Reset();
            CPQReportViewer.ShowExportButton = false;
            CPQReportViewer.ProcessingMode = ProcessingMode.Local;
            CPQReportViewer.LocalReport.EnableExternalImages = true;
            CPQReportViewer.LocalReport.DataSources.Clear();
            CPQReportViewer.RefreshReport();
        }

        /// <summary>
        /// This method creates PDF file from selected viewer. It ill file selected pdf file from selected location.
        /// </summary>
        /// <param name="sTempFileName"></param>
        /// <param name="SelectedFilePath"></param>
        public void CreatePDFFile(string sTempFileName, string SelectedFilePath)
        {
            Warning[] warnings = null;
            string[] streamids = null;
            string mimeType = null;
            string encoding = null;
            string filenameExtension = null;

            //Set the print media type as A4           
            deviceInfo = "  <DeviceInfo>" +
               "  <OutputFormat>PDF</OutputFormat>" +
               "  <PageWidth>8.27in</PageWidth>" +
               "  <PageHeight>11.69in</PageHeight>" +
               "  <MarginTop>0.1in</MarginTop>" +
               "  <MarginLeft>0.1in</MarginLeft>" +
               "  <MarginRight>0.0in</MarginRight>" +
               "  <MarginBottom>0.0in</MarginBottom>" +
               "</DeviceInfo>";

            //Generate the File
            byte[] bytes = null;

            FileStream fs = null;
            // Any failure while rendering or writing is passed on to the caller after the viewer
            // has been cleaned up.
            try
            {
                // Renders the report currently loaded by a Show method. The device info sets an A4
                // page (8.27 × 11.69 in) with margins only on the top and left.
                bytes = CPQReportViewer.LocalReport.Render("PDF", deviceInfo,
                    out mimeType,
                    out encoding,
                    out filenameExtension,
                    out streamids,
                    out warnings);

                // The path is built by plain concatenation: SelectedFilePath "C:\Out" and
                // sTempFileName "Q1" give "C:\Out\Q1.pdf". A trailing backslash on the folder
                // would double the separator.
                string path = SelectedFilePath + @"\" + sTempFileName + ".pdf";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                // Any file already at this path was deleted just above, and FileMode.Create would
                // truncate it anyway.
                fs = new FileStream(path, FileMode.Create);
                fs.Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            { throw; }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                // Runs on success and on failure alike. The loaded report is disposed and the
                // viewer reset, so a Show method must reload a report before the next render.
                CPQReportViewer.LocalReport.Dispose();
                CPQReportViewer.Reset();

                if (streamids != null)
                {
                    Array.Clear(streamids, 0, streamids.Length);
                }
                if (warnings != null)
                {
                    Array.Clear(warnings, 0, warnings.Length);
                }
                if (bytes != null)
                {
                    Array.Clear(bytes, 0, bytes.Length);
                    Array.Resize(ref bytes, 0);
                }

                streamids = null;
                warnings = null;
                mimeType = null;
                encoding = null;
                filenameExtension = null;
                bytes = null;
                // deviceInfo is rebuilt at the start of every call, so nulling it here does not
                // affect the next export.
                deviceInfo = null;
            }
        }

        /// <summary>
        /// Collects the checked report names.
        /// </summary>
        public void GetArrayList()
        {
            // Keeps the chosen names that match one of the fourteen cases, in their original
            // order, duplicates included. Null or unknown names match no case and are dropped.
            // SelectedReports itself must not be null, or the foreach throws.
            listPreferences.Clear();
            foreach (var item in SelectedReports)
            {
                switch (Convert.ToString(item))
                {
                    case "SpecSheet":
                        listPreferences.Add(item);
                        break;
                    case "ExcelSpecSheet":
                        listPreferences.Add(item);
                        break;
                    case "CalculationSheet":
                        listPreferences.Add(item);
                        break;
                    case "ExcelCalculationSheet":
                        listPreferences.Add(item);
                        break;
                    case "DetailInformation":
                        listPreferences.Add(item);
                        break;
                    case "NoiseDetails":
                        listPreferences.Add(item);
                        break;
                    case "CavitationDetails":
                        listPreferences.Add(item);
                        break;
                    case "DetailMiscellaneousInfor":
                        listPreferences.Add(item);
                        break;
                    case "FlowCurve_Excel":
                        listPreferences.Add(item);
                        break;
                    case "FlowCurve_PDF":
                        listPreferences.Add(item);
                        break;
                    case "TagReportPDF":
                        listPreferences.Add(item);
                        break;
                    case "TagReportExcel":
                        listPreferences.Add(item);
                        break;
                    case "DrawingPDF":
                        listPreferences.Add(item);
                        break;
                    case "DrawingExcel":
                        listPreferences.Add(item);
                        break;
                }
            }
        }

        public void ShowSpecSheet(DataTable dtSpec, int LineItemStatus)
        {
            CPQReportViewer.LocalReport.EnableExternalImages = true;
            // ReportPath is assigned before SetWatermarkImage because the Watermark parameter is
            // checked against the loaded report definition.
            CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\SpecficationSheet.rdlc";

            CPQReportViewer.LocalReport.DataSources.Clear();
            // "DataSet2" must match the dataset name declared in SpecficationSheet.rdlc.
            rdSpecSheetDataSource = new ReportDataSource("DataSet2", dtSpec);
            SetWatermarkImage(LineItemStatus);
            CPQReportViewer.LocalReport.SetParameters(rpWatermark);

            CPQReportViewer.LocalReport.DataSources.Add(rdSpecSheetDataSource);
            CPQReportViewer.RefreshReport();
        }

        public void ShowDetailInformation(DataTable dtDetailInfo, DataTable dtflowCurve, DataTable dtLineItem, int LineItemStatus)
        {

            CPQReportViewer.LocalReport.EnableExternalImages = true;
            CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\DetailInformation.rdlc";


            CPQReportViewer.LocalReport.DataSources.Clear();
            rdDetailInfoDataSource = new ReportDataSource("DSDetailInfo", dtDetailInfo);
            SetWatermarkImage(LineItemStatus);

            CPQReportViewer.LocalReport.DataSources.Add(rdDetailInfoDataSource);

            if (dtLineItem != null && dtLineItem.Rows.Count > 0)
            {
                // The line item's id is taken from the first column of its first row and used as
                // the filter key.
                int LineItemId = Convert.ToInt32(dtLineItem.Rows[0][0]);
                // The id is compared as text: an id of 42 gives the filter "UniqueID='42'".
                // dtflowCurve must not be null whenever dtLineItem has rows.
                DataRow[] fltrDR = dtflowCurve.Select("UniqueID='" + LineItemId + "'");
                if (fltrDR.Length > 0)
                {
                    rdFlowCurveDataSource = new ReportDataSource("FlowCurve", dtflowCurve.Select("UniqueID='" + LineItemId + "'").CopyToDataTable());
                    CPQReportViewer.LocalReport.DataSources.Add(rdFlowCurveDataSource);
                }
                else
                {
                    // With no matching flow-curve rows, a "FlowCurve" source is still registered
                    // with an empty value, so the report always finds a source under that name.
                    rdFlowCurveDataSource = new ReportDataSource("FlowCurve", "");
                    CPQReportViewer.LocalReport.DataSources.Add(rdFlowCurveDataSource);
                }
            }
            else
            {
                // Taken when there is no line item, or it has no rows; dtflowCurve is not read on
                // this path.
                rdFlowCurveDataSource = new ReportDataSource("FlowCurve", "");
                CPQReportViewer.LocalReport.DataSources.Add(rdFlowCurveDataSource);
            }
            CPQReportViewer.RefreshReport();
        }

        public void ShowNoiseDetail(DataTable dtNoise, int LineItemStatus, int type)
        {
            CPQReportViewer.LocalReport.EnableExternalImages = true;
            // With a null or empty table, ReportPath is left at whatever report was loaded before.
            if (dtNoise != null && dtNoise.Rows.Count > 0)
            {
                // The template depends on the first row's FluidState together with type. For 8001,
                // NoiseLiquidDetails is used when type is also 8001 and NoiseDetails otherwise.
                // For 8002, NoiseDetails is used when type is also 8002 and NoiseLiquidDetails
                // otherwise.
                if (Convert.ToInt32(dtNoise.Rows[0]["FluidState"]) == 8001)
                {
                    if (type == 8001)
                    {
                        CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\NoiseLiquidDetails.rdlc";
                    }
                    else
                    {
                        CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\NoiseDetails.rdlc";
                    }
                }
                else if (Convert.ToInt32(dtNoise.Rows[0]["FluidState"]) == 8002)
                {
                    if (type == 8002)
                    {
                        CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\NoiseDetails.rdlc";
                    }
                    else
                    {
                        CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\NoiseLiquidDetails.rdlc";
                    }
                }
                else
                {
                    // Any other FluidState empties the table, so NoiseLiquidDetails is rendered
                    // with no rows.
                    dtNoise.Rows.Clear();
                    CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\NoiseLiquidDetails.rdlc";
                }
            }
            CPQReportViewer.LocalReport.DataSources.Clear();
            rdNoiseDetail = new ReportDataSource("DSNoiseDetail", dtNoise);
            SetWatermarkImage(LineItemStatus);

            CPQReportViewer.LocalReport.DataSources.Add(rdNoiseDetail);
            CPQReportViewer.RefreshReport();
        }

        /// <summary>
        /// Copies the line item's drawing file (CPQ\Drawings\ + its figure, as the Drawing page
        /// shows it) into SelectedFilePath as sTempFileName with the drawing's extension. A line
        /// item without a drawing gives no file.
        /// </summary>
        public void DownloadDrawingFile(BaseBL BaseBL, string sTempFileName, string SelectedFilePath)
        {
            // Throws InvalidCastException unless BaseBL is a LineItemBL. GetDrawingData runs
            // before FigureNum is read, since the file name is taken from it.
            LineItemBL lineItemBL = (LineItemBL)BaseBL;
            lineItemBL.GetDrawingData();
            // FigureNum is used as the file name under CPQ\Drawings. Its extension, if any, is
            // reused for the copy.
            string drawing = Application.StartupPath + @"\CPQ\Drawings\" + lineItemBL.FigureNum;
            if (File.Exists(drawing))
            {
                // The last argument, true, lets the copy overwrite an existing file of the same
                // name.
                File.Copy(drawing, SelectedFilePath + @"\" + sTempFileName + Path.GetExtension(drawing), true);
            }
        }

        /// <summary>
        /// Loads the line item's drawing report (its drawing, title block and dimensions); the
        /// caller saves it with CreatePDFFile.
        /// </summary>
        public void ShowDrawing(BaseBL BaseBL, string sTempFileName, string SelectedFilePath)
        {
            CPQReportViewer.LocalReport.EnableExternalImages = true;
            CPQReportViewer.LocalReport.ReportPath = Application.StartupPath + @"\CPQ\Reports\RDLC\Drawing.rdlc";
            CPQReportViewer.LocalReport.DataSources.Clear();
            // The data comes from BaseBL.Print for DrawingReport, bound as "DSDrawing". No
            // watermark parameter is set for this report.
            CPQReportViewer.LocalReport.DataSources.Add(new ReportDataSource("DSDrawing", BaseBL.Print(CommonShared.ReportTypes.DrawingReport)));
            CPQReportViewer.RefreshReport();
        }

        public void SetWatermarkImage(int LineItemStatus)
        {
            // A test build always gets the test watermark, whatever the status. Otherwise only
            // Draft status gets the draft image. The images live under Drawings, not CPQ\Drawings.
            if (CommonShared.IsTestVersion)
            {
                rpWatermark = new ReportParameter("Watermark", Application.StartupPath + @"\Drawings\Test_Version_Watermark.png");
            }
            else if (!CommonShared.IsTestVersion && LineItemStatus == (int)CommonShared.LineitemStatus.Draft)
            {
                rpWatermark = new ReportParameter("Watermark", Application.StartupPath + @"\Drawings\Draft_Version_Watermark.png");
            }
            else
            {
                rpWatermark = new ReportParameter("Watermark", string.Empty);
            }
            // When neither watermark applies, the parameter is set to an empty path.
            CPQReportViewer.LocalReport.SetParameters(rpWatermark);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill the form, estimates the page count rather than counting every
        /// page, and wires ReportViewer_Load to the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
            this.CPQReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CPQReportViewer
            // 
            this.CPQReportViewer.Dock = DockStyle.Fill;
            this.CPQReportViewer.Location = new Point(0, 0);
            this.CPQReportViewer.Name = "CPQReportViewer";
            this.CPQReportViewer.PageCountMode = PageCountMode.Estimate;
            this.CPQReportViewer.ServerReport.BearerToken = null;
            this.CPQReportViewer.Size = new Size(819, 694);
            this.CPQReportViewer.TabIndex = 0;
            // 
            // ReportViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(819, 694);
            this.Controls.Add(this.CPQReportViewer);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportViewer";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SpecSheet";
            this.ThemeName = "ControlDefault";
            this.Load += new EventHandler(this.ReportViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
