/*
 * Sizes and saves two line items of a project through the line item window, then prints both from
 * the Project Manager. It then opens the generated Excel workbooks with ClosedXML to check the
 * cells that hold tag, conditions and Cv. The print dialog is modal, so a Windows Forms timer
 * started just before the Print call finds and drives it from inside that call. Everything the UI
 * gives back is gathered inside _program.Run, and the file checks run afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.CPQ;
using ClosedXML.Excel;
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
    /// Record > Print of two sized and saved line items, the second with two conditions: the spec
    /// sheet and the calculation sheet of each carry that line item's tag, conditions and Cv in the
    /// template's cells.
    /// </summary>
    [Collection("SqlServer")]
    public class SpecSheetJobTests
    {
        private readonly ProgramSession _program;

        public SpecSheetJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
            ProgramFolder.Prepare();
        }

        /// <summary>
        /// A new line item of the globe valve on water, sized for one condition per flow (gpm, from
        /// 100 to 60 psia at 70 F), given its tag and item and saved as Home > Save saves it; the
        /// Cv of each condition.
        /// </summary>
        private static string[] SaveSizedLineItem(DataRow project, string tag, string item, params string[] flows)
        {
            Lineitems lineItem = OpenNewLineItem(project);
            try
            {
                ChooseFluid(lineItem, Water);
                for (int c = 0; c < flows.Length; c++)
                {
                    // Condition c gets flows[c]; FV-302's call below passes 300 and 200, filling
                    // the first two condition columns.
                    Enter(lineItem, FlowLiquid, FirstCondition + c, flows[c]);
                    Enter(lineItem, P1, FirstCondition + c, "100");
                    Enter(lineItem, P2, FirstCondition + c, "60");
                    Enter(lineItem, Temperature, FirstCondition + c, "70");
                }
                CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                ProgramSession.Field<Control>(lineItem, "txtTag").Text = tag;
                ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = item;
                // Save is triggered from the main form's menu, so the line item's own window is
                // made active first.
                CommonAL.MainForm.radDock1.ActiveWindow = CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>().First(w => w.Content == lineItem);
                RadDropDownButtonElement save = ProgramSession.Field<RadDropDownButtonElement>(CommonAL.MainForm, "radDropDownButtonElement2");
                typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(save.DropDownMenu, ProgramSession.Field<RadMenuItem>(CommonAL.MainForm, "radMenuItemSave"));
                ProgramSession.Invoke(CommonAL.MainForm, "radDropDownButtonElement2_DropDownClosing", save, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse));
                Assert.True(CommonAL.MainForm.IsLISaved);
                // Cv is read while the window is still open; the finally block closes it only
                // after this array is built.
                return flows.Select((f, c) => Result(lineItem, Cv, FirstCondition + c)).ToArray();
            }
            finally
            {
                Close(lineItem);
            }
        }

        [Fact]
        public void Print_TwoSizedLineItems_EachSpecAndCalculationSheetShowsItsTagConditionsAndCv()
        {
            DataRow project = Project(_program);
            string folder = Path.Combine(Path.GetTempPath(), "specsheet_" + Guid.NewGuid().ToString("N"));
            string[] tags = { "FV-301", "FV-302" };
            string[] flows = { "100", "300" };
            string[][] cvs = new string[2][];
            string output = null;
            List<string> messages = _program.Run(() =>
            {
                cvs[0] = SaveSizedLineItem(project, tags[0], "1", flows[0]);
                // FV-302 has two conditions, 300 and 200 gpm; only the first flow goes into
                // flows[1].
                cvs[1] = SaveSizedLineItem(project, tags[1], "2", flows[1], "200");
                ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
                // Print with no line item ticked is refused.
                ProgramSession.Invoke(CommonAL.MainForm, "radbtnPrint_Click");

                foreach (GridViewRowInfo row in CommonAL.ProjectManager.radGridLineitems.Rows)
                {
                    row.Cells[0].Value = true;
                }
                CommonBL.ActiveProfile.ReportDownloadPath = folder;
                // The print dialog, modal: Select All and the tag descriptions, then Print and close.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    PrintForm print = Application.OpenForms.OfType<PrintForm>().FirstOrDefault(f => f.Visible);
                    if (print != null)
                    {
                        // Disposed first, so the tick won't fire again while the dialog is being
                        // driven and closed.
                        timer.Dispose();
                        foreach (int item in new[] { 9, 7, 8 })
                        {
                            print.radLVPrintReport.Items[item].CheckState = ToggleState.On;
                        }
                        ProgramSession.Click(print, "csbtnPrint_Click");
                        // The folder the dialog wrote to; the Excel and Docs subfolders are
                        // searched under it.
                        output = ProgramSession.Field<string>(print, "SelectedFilePath");
                        print.Close();
                    }
                };
                timer.Start();
                ProgramSession.Invoke(CommonAL.MainForm, "radbtnPrint_Click");
            });
            Assert.Contains("Select atleast one lineitem.", messages);
            // On failure the collected messages are shown, since output stays null when no dialog
            // was handled.
            Assert.True(output != null, "The print dialog did not print: " + string.Join(" | ", messages));

            for (int i = 0; i < 2; i++)
            {
                // The same pressures and temperature make Cv proportional to flow: 300 / 100 ×
                // 15.79 = 47.37.
                Assert.Equal(i == 0 ? "15.79" : "47.37", cvs[i][0]);
                // For i = 0 this is "_1_R0_", matching the item number "1" given to FV-301.
                string name = "_" + (i + 1) + "_R0_";
                // Each document that the dialog's items make, in Excel and in PDF.
                foreach (string document in new[] { "DBDU", "DBCU", "DBFU", "DBGU" })
                {
                    // Single: each document prefix must yield exactly one Excel file and one PDF
                    // per line item.
                    Assert.Single(Directory.GetFiles(Path.Combine(output, "Excel"), document + "*" + name + "*"));
                    Assert.Single(Directory.GetFiles(Path.Combine(output, "Docs"), document + "*" + name + "*.pdf"));
                }
                using (XLWorkbook spec = new XLWorkbook(Directory.GetFiles(Path.Combine(output, "Excel"), "DBDU*" + name + "*")[0]))
                {
                    IXLWorksheet sheet = spec.Worksheet(1);
                    // The first condition column, K, plus the unit in P14, each compared as a
                    // string.
                    Assert.Equal(new[] { tags[i], "Water", flows[i], "US gpm", "100", "60", "70", cvs[i][0] },
                        new[] { "K5", "K12", "K14", "P14", "K16", "K17", "K19", "K25" }.Select(c => sheet.Cell(c).GetString()));
                    // FV-302's second condition in the next column.
                    Assert.Equal(i == 0 ? new[] { "", "", "", "", "" } : new[] { "Case 2", "200", "100", "60", cvs[i][1] },
                        new[] { "L11", "L14", "L16", "L17", "L25" }.Select(c => sheet.Cell(c).GetString()));
                    Assert.Equal("Carbon Steel WCB", sheet.Cell("AC8").GetString());
                }
                // The DBCU workbook carries the same values in column D, without the fluid and
                // unit.
                using (XLWorkbook calc = new XLWorkbook(Directory.GetFiles(Path.Combine(output, "Excel"), "DBCU*" + name + "*")[0]))
                {
                    IXLWorksheet sheet = calc.Worksheet(1);
                    Assert.Equal(new[] { tags[i], flows[i], "100", "60", "70", cvs[i][0] },
                        new[] { "D5", "D11", "D13", "D14", "D16", "D19" }.Select(c => sheet.Cell(c).GetString()));
                }
            }
        }
    }
}
