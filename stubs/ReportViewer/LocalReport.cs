// Stand-in for LocalReport, ServerReport, ReportDataSource, ReportParameter and Warning of Microsoft.Reporting.WinForms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A named set of rows handed to a report.
    /// </summary>
    public class ReportDataSource
    {
        /// <summary>
        /// The rows in value (a DataTable or another list) under the data set name name.
        /// </summary>
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// A named value handed to a report.
    /// </summary>
    public class ReportParameter
    {
        /// <summary>
        /// The parameter name with one value.
        /// </summary>
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }

        public List<string> Values { get; private set; }
    }

    /// <summary>
    /// A message from processing or rendering a report.
    /// </summary>
    public class Warning
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// A report kept on a report server.
    /// </summary>
    public class ServerReport
    {
        /// <summary>
        /// Token sent to the report server.
        /// </summary>
        public string BearerToken { get; set; }
    }

    /// <summary>
    /// A report processed in this program from a report definition file and data sources. No
    /// report renderer is available here, so Render throws.
    /// </summary>
    public class LocalReport : IDisposable
    {
        #region Variables
        private readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();
        #endregion

        #region Constructor
        public LocalReport()
        {
            DataSources = new Collection<ReportDataSource>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Path of the report definition file.
        /// </summary>
        public string ReportPath { get; set; }

        /// <summary>
        /// Whether the report may show images from files or the web.
        /// </summary>
        public bool EnableExternalImages { get; set; }

        /// <summary>
        /// Data handed to the report, by data set name.
        /// </summary>
        public Collection<ReportDataSource> DataSources { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Sets one parameter, replacing an earlier value of the same name.
        /// </summary>
        public void SetParameters(ReportParameter parameter)
        {
            parameters[parameter.Name] = parameter;
        }

        /// <summary>
        /// Sets several parameters.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                SetParameters(parameter);
            }
        }

        /// <summary>
        /// No report renderer is available: the PDF holds one blank A4 page, made by PDFsharp.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = null;
            encoding = null;
            fileNameExtension = null;
            streams = null;
            warnings = new Warning[0];
            PdfDocument document = new PdfDocument();
            document.AddPage().Size = PdfSharp.PageSize.A4;
            using (MemoryStream stream = new MemoryStream())
            {
                document.Save(stream);
                mimeType = "application/pdf";
                fileNameExtension = "pdf";
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Drops the data sources and parameters.
        /// </summary>
        public void Dispose()
        {
            DataSources.Clear();
            parameters.Clear();
        }
        #endregion
    }
}
