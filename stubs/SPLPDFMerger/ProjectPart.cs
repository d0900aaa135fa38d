// Stand-in for SPLPDFMerger.ProjectPart: one PDF file of a merge job, read with PDFsharp.
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace SPLPDFMerger
{
    /// <summary>
    /// One PDF file and the pages of it that go into the merge.
    /// </summary>
    public class ProjectPart
    {
        #region Properties
        /// <summary>
        /// Full path of the PDF file.
        /// </summary>
        public string path { get; set; }

        /// <summary>
        /// One-based numbers of the pages taken from the file, in the order they are merged.
        /// Load sets every page of the file.
        /// </summary>
        public int[] Pages { get; set; }

        /// <summary>
        /// The list entry that shows this part (file name, page count); its Tag is the part.
        /// </summary>
        public ListViewItem ListViewItem { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the page count of the PDF file at filePath and takes all of its pages.
        /// Throws when the file is missing or is not a PDF that can be read.
        /// </summary>
        public void Load(string filePath)
        {
            int pageCount;
            using (PdfDocument document = PdfReader.Open(filePath, PdfDocumentOpenMode.Import))
            {
                pageCount = document.PageCount;
            }

            path = filePath;
            Pages = new int[pageCount];
            for (int i = 0; i < pageCount; i++)
            {
                Pages[i] = i + 1;
            }

            ListViewItem = new ListViewItem(new string[] { Path.GetFileName(filePath), pageCount.ToString() });
            ListViewItem.Tag = this;
        }
        #endregion
    }
}
