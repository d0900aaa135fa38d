using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.CPQ;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.Documents
{
    /// <summary>
    /// The print dialog's items that make a document of their own, for two sized line items
    /// printed from the line item window and from the Project Manager: Tag Description without
    /// the Specification Sheet, and the Drawing as PDF and as the drawing file.
    /// </summary>
    [Collection("SqlServer")]
    public class PrintFormJobTests
    {
        #region fields
        /// <summary>Items of the print dialog: Tag Description (Excel, PDF), Drawing (PDF, DWG).</summary>
        private const int TagDescriptionExcel = 7;
        private const int TagDescriptionPdf = 8;
        private const int DrawingPdf = 13;
        private const int DrawingDwg = 14;

        private readonly ProgramSession _program;
        #endregion

        public PrintFormJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
            ProgramFolder.Prepare();
        }

        #region steps
        /// <summary>
        /// Works the print dialog that the next step opens: Print with nothing ticked, then the
        /// items ticked and Print; stored gets the folder that the dialog named.
        /// </summary>
        private static void WhenPrintOpens(int[] items, Action<string> stored)
        {
            DocumentJobTests.WhenOpen<PrintForm>(print =>
            {
                ProgramSession.Click(print, "csbtnPrint_Click");
                foreach (int item in items)
                {
                    print.radLVPrintReport.Items[item].CheckState = ToggleState.On;
                }
                ProgramSession.Click(print, "csbtnPrint_Click");
                stored(ProgramSession.Field<string>(print, "SelectedFilePath"));
                print.Close();
            });
        }

        /// <summary>
        /// A new line item of the globe valve on water, sized for 100 gpm from 100 to 60 psia at
        /// 70 F, given its tag and item, and printed into the folder from the line item window
        /// (which saves it first) with the items ticked; the folder that the documents were stored at.
        /// </summary>
        private static string PrintNewLineItem(DataRow project, string tag, string item, string folder, int[] items)
        {
            Lineitems lineItem = OpenNewLineItem(project);
            try
            {
                ChooseFluid(lineItem, Water);
                CalculateLiquidService(lineItem);
                ProgramSession.Field<Control>(lineItem, "txtTag").Text = tag;
                ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = item;
                CommonAL.MainForm.radDock1.ActiveWindow = CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>().First(w => w.Content == lineItem);
                CommonBL.ActiveProfile.ReportDownloadPath = folder;
                string stored = null;
                WhenPrintOpens(items, output => stored = output);
                ProgramSession.Invoke(CommonAL.MainForm, "radbtnSCompPrint_Click");
                DocumentJobTests.ThrowDialogError();
                return stored;
            }
            finally
            {
                Close(lineItem);
            }
        }
        #endregion

        [Fact]
        public void TagDescriptionAlone_FromTheLineItemWindow_WritesEachLineItemsTagDescription()
        {
            DataRow project = Project(_program);
            string folder = Path.Combine(Path.GetTempPath(), "tagprint_" + Guid.NewGuid().ToString("N"));
            string[] output = new string[2];
            List<string> messages = _program.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    output[i] = PrintNewLineItem(project, "FV-30" + (i + 1), "T" + (i + 1), folder, new[] { TagDescriptionExcel, TagDescriptionPdf });
                }
            });
            // Print with nothing ticked is refused.
            Assert.Contains("Select atleast one document.", messages);
            for (int i = 0; i < 2; i++)
            {
                string name = "_T" + (i + 1) + "_R0_";
                Assert.Single(Directory.GetFiles(Path.Combine(output[i], "Excel"), "DBGU*" + name + "*.xlsx"));
                Assert.Single(Directory.GetFiles(Path.Combine(output[i], "Docs"), "DBGU*" + name + "*.pdf"));
                // The spec sheet was not ticked, so none is made.
                Assert.Empty(Directory.GetFiles(output[i], "DBDU*", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void Drawing_FromTheLineItemWindowAndTheProjectManager_WritesEachLineItemsDrawingFile()
        {
            DataRow project = Project(_program);
            string[] items = { "D1", "D2" };
            string[] output = new string[3];
            List<string> messages = _program.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    output[i] = PrintNewLineItem(project, "FV-4" + items[i], items[i], Path.Combine(Path.GetTempPath(), "drawing_" + Guid.NewGuid().ToString("N")), new[] { DrawingDwg });
                }
                // Both line items ticked in the Project Manager, both drawing items in its print.
                ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
                foreach (GridViewRowInfo row in CommonAL.ProjectManager.radGridLineitems.Rows)
                {
                    row.Cells[0].Value = items.Any(item => Convert.ToString(row.Cells["Tag"].Value) == "FV-4" + item);
                }
                CommonBL.ActiveProfile.ReportDownloadPath = Path.Combine(Path.GetTempPath(), "drawings_" + Guid.NewGuid().ToString("N"));
                WhenPrintOpens(new[] { DrawingPdf, DrawingDwg }, folder => output[2] = folder);
                ProgramSession.Invoke(CommonAL.MainForm, "radbtnPrint_Click");
                DocumentJobTests.ThrowDialogError();
            });
            // The drawing report runs to its end; the report viewer's stand-in renders no PDF.
            Assert.Contains("Documents are stored at " + output[2], messages);
            byte[] figure = File.ReadAllBytes(Path.Combine(Application.StartupPath, "CPQ", "Drawings", "GV_3.png"));
            for (int i = 0; i < 2; i++)
            {
                // The figure that the Drawing page shows, under the drawing's document name.
                Assert.Equal(figure, File.ReadAllBytes(Assert.Single(Directory.GetFiles(output[i], "DBSU*_" + items[i] + "_R0_*.png"))));
                Assert.Single(Directory.GetFiles(output[2], "DBSU*_" + items[i] + "_R0_*.png"));
            }
        }
    }
}
