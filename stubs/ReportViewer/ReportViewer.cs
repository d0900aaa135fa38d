// Stand-in for the ReportViewer control of Microsoft.Reporting.WinForms: a plain control that holds a local report.
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Where a report is processed.
    /// </summary>
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    /// <summary>
    /// How the page count is worked out.
    /// </summary>
    public enum PageCountMode
    {
        Estimate,
        Actual
    }

    /// <summary>
    /// A control that holds one local report and one server report. No report renderer is
    /// available here, so the control shows nothing.
    /// </summary>
    public class ReportViewer : UserControl
    {
        #region Constructor
        /// <summary>
        /// Starts a viewer with an empty local report.
        /// </summary>
        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ServerReport = new ServerReport();
            ProcessingMode = ProcessingMode.Local;
            ShowExportButton = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The report processed in this program.
        /// </summary>
        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// The report processed on a report server.
        /// </summary>
        public ServerReport ServerReport { get; private set; }

        public ProcessingMode ProcessingMode { get; set; }

        public PageCountMode PageCountMode { get; set; }

        public bool ShowExportButton { get; set; }

        /// <summary>
        /// Width of the document map pane, in pixels.
        /// </summary>
        public int DocumentMapWidth { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Processes the report again; with no renderer there is nothing to show.
        /// </summary>
        public void RefreshReport()
        {
            Invalidate();
        }

        /// <summary>
        /// Drops the reports and starts again with empty ones.
        /// </summary>
        public void Reset()
        {
            LocalReport.Dispose();
            LocalReport = new LocalReport();
            ServerReport = new ServerReport();
        }
        #endregion
    }
}
