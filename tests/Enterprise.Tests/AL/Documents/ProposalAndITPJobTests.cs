/*
 * Drives the program's Record > Proposal and Record > ITP windows inside one program session on
 * the SQL Server fixture and checks what they produce. The two-line-item project is built once and
 * cached in static fields, so both tests share it while the fixture's server stays the same. Each
 * window is handled in a WhenOpen callback that is set up before the click that opens it, and
 * those callbacks nest as the windows open one another. The tests then check the generated PDF's
 * outline and page count, the ITP tables, and the messages that Run returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.Common;
using BL.CPQ;
using DL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.Documents
{
    /// <summary>
    /// Record > Proposal and Record > ITP on a project of two sized and saved line items: the
    /// proposal's line item section, and a plan created, modified and saved as a revision.
    /// </summary>
    [Collection("SqlServer")]
    public class ProposalAndITPJobTests
    {
        #region fields
        /// <summary>
        /// A fresh session is opened for each test instance, while the project below outlives
        /// instances.
        /// </summary>
        private readonly ProgramSession _program;
        /// <summary>
        /// The cached project row and the fixture server it was built on are static, so the second
        /// test reuses the line items the first one saved.
        /// </summary>
        private static DataRow _project;
        private static SqlServerFixture _projectServer;
        #endregion

        public ProposalAndITPJobTests(SqlServerFixture server)
        {
            // Prepare runs only once per process because of its flag; it puts the templates and
            // drawings that the proposal reads beside the program.
            _program = ProgramSession.Open(server);
            ProgramFolder.Prepare();
        }

        #region steps
        /// <summary>
        /// The project with FV-301 (100 gpm) and FV-302 (300 gpm) of water, each calculated in the
        /// line item window and saved with Home > Save > Save.
        /// </summary>
        private DataRow Project()
        {
            // The project is reused only when the server it was built on is the one this session
            // uses; a different server makes it rebuild.
            if (_project != null && _projectServer == _program.Server)
            {
                return _project;
            }
            // Fully qualified because this class's own parameterless Project() hides the imported
            // LineItemJobTests.Project of the same name.
            _project = global::Enterprise.Tests.AL.LineItems.LineItemJobTests.Project(_program);
            _projectServer = _program.Server;
            _program.Run(() =>
            {
                // Each entry is the tag, the liquid flow in gpm and the item number: FV-301 at 100
                // and item 1, FV-302 at 300 and item 2.
                foreach (string[] item in new[] { new[] { "FV-301", "100", "1" }, new[] { "FV-302", "300", "2" } })
                {
                    Lineitems lineItem = OpenNewLineItem(_project);
                    try
                    {
                        ChooseFluid(lineItem, Water);
                        Enter(lineItem, FlowLiquid, FirstCondition, item[1]);
                        Enter(lineItem, P1, FirstCondition, "100");
                        Enter(lineItem, P2, FirstCondition, "60");
                        Enter(lineItem, Temperature, FirstCondition, "70");
                        // Calculate sizes the valve from the conditions just entered (flow, P1
                        // 100, P2 60, 70 degrees); the tag and item number are typed only
                        // afterwards.
                        CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
                        ProgramSession.Field<Control>(lineItem, "txtTag").Text = item[0];
                        ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = item[2];
                        // Save is a drop-down menu item, so the click is rebuilt by hand: the
                        // menu's ClickedItem is set by reflection to the Save item, then the
                        // closing handler runs as if the mouse had closed the menu.
                        RadDropDownButtonElement save = ProgramSession.Field<RadDropDownButtonElement>(CommonAL.MainForm, "radDropDownButtonElement2");
                        typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(save.DropDownMenu, ProgramSession.Field<RadMenuItem>(CommonAL.MainForm, "radMenuItemSave"));
                        ProgramSession.Invoke(CommonAL.MainForm, "radDropDownButtonElement2_DropDownClosing", save, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse));
                        // The item number is passed as the assertion message, so a failure names
                        // the unsaved tag.
                        Assert.True(CommonAL.MainForm.IsLISaved, item[0] + " was not saved.");
                    }
                    finally
                    {
                        // Closed in finally so the next iteration, and OpenLineItem's Single
                        // check, never finds a line item window left open.
                        Close(lineItem);
                    }
                }
            });
            return _project;
        }

        /// <summary>
        /// Opens the saved line item of the tag from the Project Manager, as a double click on its
        /// row does, with the project's line items ticked.
        /// </summary>
        private Lineitems OpenLineItem(string tag)
        {
            // Project() is called here too, so the line items exist before the Project Manager
            // grid is read.
            ProjectJobTests.SelectProject(Convert.ToInt32(Project()["ProjectID"]));
            RadGridView rows = CommonAL.ProjectManager.radGridLineitems;
            // Column 0 is the tick box; every row is ticked, as the program acts on ticked line
            // items.
            foreach (GridViewRowInfo row in rows.Rows)
            {
                row.Cells[0].Value = true;
            }
            // First throws when no row carries the tag.
            rows.CurrentRow = rows.Rows.First(r => Convert.ToString(r.Cells["Tag"].Value) == tag);
            CommonAL.ProjectManager.OpenLineItem();
            // Single fails unless exactly one line item document window is open, which holds
            // because every caller closes its line item in finally.
            return CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>().Select(w => w.Content).OfType<Lineitems>().Single();
        }

        #endregion

        [Fact]
        public void Proposal_TwoLineItems_HoldsEachLineItemsDocumentsAfterTheCoverPage()
        {
            Project();
            // A new folder name for each run keeps earlier proposals out of the single-PDF check
            // below.
            string folder = Path.Combine(Path.GetTempPath(), "proposal_" + Guid.NewGuid().ToString("N"));
            List<string> tags = null;
            string[] offered = null;
            _program.Run(() =>
            {
                Lineitems lineItem = OpenLineItem("FV-301");
                try
                {
                    // The proposal is written under the profile's download path, so pointing it at
                    // the temp folder tells the test where to look.
                    CommonBL.ActiveProfile.ReportDownloadPath = folder;
                    // Record > Proposal: a tag-wise comment, the payment terms, validity and
                    // currency, and the line items' technical documents.
                    DocumentJobTests.WhenOpen<ProposalGeneration>(proposal =>
                    {
                        DocumentJobTests.WhenOpen<ProposalTagWiseComment>(comments =>
                        {
                            // The tags are read before the first row gets a comment and is saved,
                            // so they show which line items the comment window offered.
                            DataTable grid = (DataTable)ProgramSession.Field<RadGridView>(comments, "rgvTagWiseComment").DataSource;
                            tags = grid.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Tag No."])).ToList();
                            grid.Rows[0]["Comment"] = "Body and trim as per the data sheet.";
                            ProgramSession.Click(comments, "btnSave_Click");
                        });
                        // The payment-term items come first, then the validity items, in dropdown
                        // order; the assertion after Run expects three of each.
                        offered = new[] { "drpPaymenTerms", "drpvalidity" }.SelectMany(d => ProgramSession.Field<RadDropDownList>(proposal, d).Items.Select(i => i.Text)).ToArray();
                        // This click opens the tag-wise comment window whose callback is
                        // registered above.
                        ProgramSession.Click(proposal, "btnTagWiseComment_Click");
                        ProgramSession.Field<RadCheckBox>(proposal, "chkTagwiseComments").Checked = true;
                        RadTreeNodeCollection commercial = ProgramSession.Field<RadTreeView>(proposal, "radTreeCommercial").Nodes[0].Nodes;
                        foreach (string node in new[] { "Payment Terms", "Validity", "Currency" })
                        {
                            commercial[node].Checked = true;
                        }
                        RadTreeNodeCollection technical = ProgramSession.Field<RadTreeView>(proposal, "Rtreeviewtechnical").Nodes[0].Nodes;
                        foreach (string node in new[] { "Valve Spec Sheet", "CalculationSheet", "Drawings", "Valve Detailed Sizing Calcs" })
                        {
                            technical[node].Checked = true;
                        }
                        // Both generations run before Cancel closes the window.
                        ProgramSession.Click(proposal, "btnGenerateQuote_Click");
                        // Generated a second time in the same window, as a user may: the second
                        // proposal holds each line item once, as the first does.
                        ProgramSession.Click(proposal, "btnGenerateQuote_Click");
                        ProgramSession.Click(proposal, "btncancel_Click");
                    });
                    // This main-window button opens the proposal window that the callback above
                    // handles.
                    ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement9_Click");
                    DocumentJobTests.ThrowDialogError();
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // The first three texts are the payment terms and the last three the validity periods.
            Assert.Equal(new[] { "30 days net", "60 days net", "100% advance", "30 days", "60 days", "90 days" }, offered);
            // Only FV-301 reaches the comment grid, yet the PDF below holds both line items.
            Assert.Equal(new[] { "FV-301" }, tags);
            // Single fails unless the two generations left exactly one PDF in this run's PdfTemp
            // folder.
            string pdf = Directory.GetFiles(Path.Combine(folder, "Flotite", "PdfTemp"), "*.pdf").Single();
            // Import mode is enough to read the outline tree and the page count.
            PdfDocument proposalPdf = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            // The cover page (terms, validity, currency and the tag-wise comments; two pages, as
            // the template has two sections), then each ticked line item's spec sheet, sizing
            // calcs (its flow curve) and calculation sheet under its tag.
            Assert.Equal(new[] { "Cover Page", "Line Item", "Line Item" }, proposalPdf.Outlines.Select(o => o.Title).ToArray());
            // Each line item outline starts with its tag, followed by its three documents in this
            // order.
            Assert.Equal(new[] { "FV-301", "Valve Specsheet", "Valve Detailed Sizing Calcs", "CalculationSheet" }, proposalPdf.Outlines[1].Outlines.Select(o => o.Title).ToArray());
            Assert.Equal(new[] { "FV-302", "Valve Specsheet", "Valve Detailed Sizing Calcs", "CalculationSheet" }, proposalPdf.Outlines[2].Outlines.Select(o => o.Title).ToArray());
            // 14 pages: the two cover pages, leaving 12 for the two line items' documents.
            Assert.Equal(14, proposalPdf.PageCount);
        }

        [Fact]
        public void ITP_ModifiedAndSavedAsRevision_IsListedWithItsId()
        {
            Project();
            string modifyTitle = null;
            DataTable listed = null;
            List<string> page = null;
            List<string> messages = _program.Run(() =>
            {
                // The project must be current before the ITP window opens, since the plan is saved
                // against it.
                ProjectJobTests.SelectProject(Convert.ToInt32(Project()["ProjectID"]));
                // Record > ITP: New (a plan named, one line ticked, saved), then Modify on it: a
                // second line ticked and saved as a revision.
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    // The plan is named here; the CreateITPMain callback registered next handles
                    // the window that Add opens.
                    DocumentJobTests.WhenOpen<CreateITP>(create =>
                    {
                        ProgramSession.Field<RadTextBox>(create, "txtITPName").Text = "Inspection Plan";
                        DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                        {
                            ((ITP_DTLSet)ProgramSession.Field<RadGridView>(main, "rgvITPCategoryDetails").DataSource).First().CheckUnCheck = true;
                            // Save comes before Exit, which gives the first message, "ITP saved
                            // successfully."
                            ProgramSession.Click(main, "btnSave_Click_1");
                            ProgramSession.Click(main, "btnExit_Click_1");
                        });
                        ProgramSession.Click(create, "btnAdd_Click");
                    });
                    // New opens CreateITP, which runs the callback above and its nested one.
                    ProgramSession.Click(management, "btnNew_Click");
                    // Registered only after the New chain has finished, so this callback handles
                    // the window opened by Modify, not the one opened by Add.
                    DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                    {
                        // The title is kept because it shows the plan's name and proves Modify
                        // opened the saved plan.
                        modifyTitle = main.Text;
                        ((ITP_DTLSet)ProgramSession.Field<RadGridView>(main, "rgvITPCategoryDetails").DataSource).Last().CheckUnCheck = true;
                        // Save as revision gives revision 1 and the second message, "ITP revised
                        // successfully."
                        ProgramSession.Click(main, "btnSaveAsRevision_Click_1");
                        ProgramSession.Click(main, "btnExit_Click_1");
                    });
                    ProgramSession.Click(management, "btnModify_Click");
                    // The list is copied so it can still be read after Close disposes the window.
                    listed = management.ITPList.Copy();
                    ProgramSession.Click(management, "btnClose_Click");
                });
                // This main-window button opens the ITP management window.
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();

                // The line item's ITP page lists the project's plan.
                Lineitems lineItem = OpenLineItem("FV-301");
                try
                {
                    // Each row becomes "id/revision", for example "12/1", to compare with the id
                    // read from the database.
                    page = ProgramSession.Field<RadGridView>(lineItem, "rgvITPSelection").Rows
                        .Select(r => r.Cells["ITP_ID"].Value + "/" + r.Cells["ITP_RevisionNo"].Value).ToList();
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // MAX picks the newest plan of that name when the project holds more than one.
            int id = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT MAX(ITP_ID) FROM ITP_HDR WHERE Project_ID = @ID AND ITP_Name = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", Convert.ToInt32(Project()["ProjectID"])), new SqlParameter("@Name", "Inspection Plan")));
            Assert.True(id > 0);
            Assert.StartsWith("Modify ITP(ITP Ref:Inspection Plan", modifyTitle);
            Assert.Equal(new[] { "ITP saved successfully.", "ITP revised successfully." }, messages);
            // Revision 1 holds two ticked lines: the first line, ticked under New, and the last
            // one, added under Modify.
            Assert.Equal(2, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM ITP_DTL WHERE ITP_ID = @ID AND ITP_RevisionNo = 1 AND CheckUnCheck = 1",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", id))));
            // The management list shows the plan at its new revision, 1.
            Assert.Equal(new object[] { id, 1 }, new[] { listed.Rows[0]["ITP_ID"], listed.Rows[0]["ITP_RevisionNo"] });
            // The line item's ITP page lists only this plan, at revision 1.
            Assert.Equal(new[] { id + "/1" }, page);
        }
    }
}
