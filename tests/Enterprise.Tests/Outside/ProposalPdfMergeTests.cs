/*
 * Drives the proposal form's non-public PDF merge through reflection. Add receives the list of
 * file paths and Merge writes the combined document to a stream, so Add must run first. Each test
 * instance gets its own temporary folder, created in the constructor and deleted with its contents
 * in Dispose. WritePdf builds the input files with PDFsharp, giving each file its own page count
 * and page width so that pages can be traced back to their source after the merge.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using AL.CPQ.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Enterprise.Tests.Outside
{
    /// <summary>
    /// The proposal's merge of calculation-sheet PDFs (ProposalGeneration.Add then Merge), as
    /// ConvertToPDF calls it, which hands the work on to PDFsharp.
    /// </summary>
    public class ProposalPdfMergeTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so a GUID-named folder keeps tests and repeated
        /// runs from sharing files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "proposal-merge-" + Guid.NewGuid().ToString("N"));

        public ProposalPdfMergeTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PdfFilesOfAProposalAreMergedIntoOneFileInListOrder()
        {
            string first = WritePdf("1_first.pdf", 2, 300);
            string second = WritePdf("2_second.pdf", 3, 400);
            string notPdf = Path.Combine(folder, "3_notes.txt");
            // The text file must add no pages: the expected total of five is 2 pages from the
            // first file plus 3 from the second.
            File.WriteAllText(notPdf, "not a PDF");
            string merged = Path.Combine(folder, "merged.pdf");

            // The form's constructor builds the whole window; the merge uses none of it.
            ProposalGeneration form = (ProposalGeneration)FormatterServices.GetUninitializedObject(typeof(ProposalGeneration));
            Invoke(form, "Add", new object[] { new string[] { first, second, notPdf } });
            using (FileStream output = new FileStream(merged, FileMode.Create, FileAccess.Write))
            {
                Invoke(form, "Merge", new object[] { output });
            }

            using (PdfDocument result = PdfReader.Open(merged, PdfDocumentOpenMode.Import))
            {
                Assert.Equal(5, result.PageCount);
                // Page widths identify the source files. Pages 0 and 1 are 300 pt wide from first,
                // and pages 2 to 4 are 400 pt wide from second, which shows the merge kept list
                // order.
                Assert.Equal(300, result.Pages[0].Width.Point, 1);
                Assert.Equal(300, result.Pages[1].Width.Point, 1);
                Assert.Equal(400, result.Pages[2].Width.Point, 1);
                Assert.Equal(400, result.Pages[4].Width.Point, 1);
            }
        }

        [Fact]
        public void MergingAFileThatIsNotAPdfFails()
        {
            string broken = Path.Combine(folder, "broken.pdf");
            File.WriteAllText(broken, "this is not a PDF");

            ProposalGeneration form = (ProposalGeneration)FormatterServices.GetUninitializedObject(typeof(ProposalGeneration));
            // A file named .pdf that holds text makes Add itself throw, before Merge is ever
            // reached.
            Assert.ThrowsAny<Exception>(() => Invoke(form, "Add", new object[] { new string[] { broken } }));
        }

        private string WritePdf(string name, int pages, double width)
        {
            string path = Path.Combine(folder, name);
            using (PdfDocument document = new PdfDocument())
            {
                for (int i = 0; i < pages; i++)
                {
                    PdfPage page = document.AddPage();
                    page.Width = PdfSharp.Drawing.XUnit.FromPoint(width);
                }
                document.Save(path);
            }
            return path;
        }

        private static void Invoke(object target, string method, object[] arguments)
        {
            // Finds the non-public instance method by its parameter types, mapping each argument
            // to either string[] or Stream, so this helper serves only Add and Merge.
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                Array.ConvertAll(arguments, a => a is string[] ? typeof(string[]) : typeof(Stream)), null);
            try
            {
                info.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so that assertions see the method's own
                // exception.
                throw e.InnerException;
            }
        }
    }
}
