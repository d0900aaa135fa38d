// Stand-in for SPLPDFMerger.PdfSplitterMerger: copies chosen pages of PDF streams into one PDF, through PDFsharp.
using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace SPLPDFMerger
{
    /// <summary>
    /// Collects pages from several PDF streams, in the order they are added, and writes them as
    /// one PDF to the output stream on Finish. The output stream stays open and owned by the
    /// caller.
    /// </summary>
    public class PdfSplitterMerger
    {
        #region Variables
        private readonly Stream output;
        private readonly PdfDocument document;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts a merge that is written to output.
        /// </summary>
        public PdfSplitterMerger(Stream output)
        {
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            this.output = output;
            document = new PdfDocument();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends the given one-based pages of the PDF in input. All pages are copied before
        /// this returns, so the caller may close input right after.
        /// </summary>
        public void Add(Stream input, int[] pages)
        {
            using (PdfDocument source = PdfReader.Open(input, PdfDocumentOpenMode.Import))
            {
                foreach (int page in pages)
                {
                    document.AddPage(source.Pages[page - 1]);
                }
            }
        }

        /// <summary>
        /// Writes the merged document to the output stream.
        /// </summary>
        public void Finish()
        {
            document.Save(output, false);
            output.Flush();
        }
        #endregion
    }
}
