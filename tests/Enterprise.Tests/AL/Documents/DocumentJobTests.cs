/*
 * Drives the program's document and preference forms end to end against a SQL Server database,
 * checking the files they write, the rows they save and the messages they show when they refuse
 * input. Each test runs its form code through _program.Run on the program's thread, then reads
 * back folders, PDF page counts or database rows. A project and two line items are saved once, on
 * first use, and cached in static fields, so later tests in the class reuse them. Modal dialogs
 * are worked by registering a WhenOpen handler before the step that shows them, then calling
 * ThrowDialogError once that step returns.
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
using PdfSharp.Pdf.IO;
using Shared;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Documents
{
    /// <summary>
    /// The jobs of the Record and Manage ribbons that make documents and settings: documents
    /// printed for line items, a proposal generated, an ITP created for a project, a preference
    /// profile saved and applied; and the refusals those jobs give.
    /// </summary>
    [Collection("SqlServer")]
    public class DocumentJobTests : IDisposable
    {
        #region fields
        /// <summary>
        /// Template number passed to Components.AddUsingTemplate for each line item; Project() sets
        /// the industry and process this template is kept for.
        /// </summary>
        private const int GlobeValve = 60001;
        /// <summary>
        /// A new session per test, because xUnit builds the class afresh for each test; the static
        /// fields below outlive it.
        /// </summary>
        private readonly ProgramSession _program;
        /// <summary>
        /// Static, so the project saved by the first test that needs it is reused by every later
        /// test in the class; null until Project() runs.
        /// </summary>
        private static DataRow _project;
        /// <summary>
        /// Filled once by LineItems(); ProposalLineItem adds further line items to the same project
        /// without touching this list.
        /// </summary>
        private static List<LineItemBL> _lineItems;
        /// <summary>
        /// Set by WhenOpen's tick handler when a worked dialog fails, and read and cleared by
        /// ThrowDialogError.
        /// </summary>
        private static Exception _dialogError;
        #endregion

        /// <summary>
        /// Tests in the SqlServer collection share this fixture and are not run in parallel with
        /// each other.
        /// </summary>
        public DocumentJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
            ProgramFolder.Prepare();
        }

        /// <summary>
        /// Each job leaves the main window taking input again, as its user finds it afterwards.
        /// </summary>
        public void Dispose()
        {
            // xUnit calls this after every test, so a test that leaves a window disabled fails
            // here even when its own asserts passed.
            Assert.Empty(_program.DisabledWindows());
        }

        #region the main window's steps
        /// <summary>
        /// A saved project of admin (the quote header the Project Manager lists), saved once from
        /// the project screen as the project tests save a new one.
        /// </summary>
        private DataRow Project()
        {
            // The project screen is filled and saved only on the first call; the callback sets the
            // two drop-downs before SaveNewProject saves.
            if (_project == null)
            {
                _project = ProjectJobTests.SaveNewProject(_program, "Document Quote", project =>
                {
                    // The industry and process that the globe valve's template is kept for.
                    ProgramSession.Field<Control>(project, "CSddlIndustry").Text = "General Industries";
                    ProgramSession.Field<Control>(project, "CSddlProcess").Text = "Aerospace";
                });
            }
            // Later calls return the cached row without touching the database.
            return _project;
        }

        /// <summary>
        /// Two saved line items of the project on the globe valve, saved once as the line item
        /// screen saves them.
        /// </summary>
        private List<LineItemBL> LineItems()
        {
            if (_lineItems != null)
            {
                return _lineItems;
            }
            // Ensures _project is set, because the constructor calls below read its ID, revision
            // and GUID.
            Project();
            // The rule and costing tables that the program loads before a line item is opened.
            CommonBL.LoadAllPTRules();
            CommonBL.LoadAllInterpolationRules();
            CommonBL.GetFullCostingData();
            CommonBL.GetProductMaster();
            CommonBL.GetPipeData();
            List<int> saved = new List<int>();
            for (int i = 0; i < 2; i++)
            {
                // Two passes give the item numbers "10" and "20": (0 + 1) * 10 and (1 + 1) * 10.
                string itemNumber = Convert.ToString((i + 1) * 10);
                // A new tag with the globe valve series added as the line item screen adds it.
                _program.Run(() =>
                {
                    // A new-mode line item: the two zeros sit where the edit-mode call below
                    // passes the row's LineItemID and RevNo, and the empty string where it passes
                    // the LineItemGUID.
                    LineItemBL lineItemBL = new LineItemBL(CommonShared.FormMode.New, Convert.ToInt32(_project["ProjectID"]), CommonShared.LoginUserId, 0, 0,
                        Convert.ToInt32(_project["ProjectRevNo"]), Convert.ToString(_project["ProjectGUID"]), "");
                    CommonBL.GetFullCostingDataProjectdt(lineItemBL.ProjectBL.ProjectDate);
                    lineItemBL.Components.AddUsingTemplate(lineItemBL, GlobeValve);
                    // The item number is mandatory on the line item screen.
                    lineItemBL.ItemNumber = itemNumber;
                    lineItemBL.LastModifiedBy = CommonBL.GetUserFullName(CommonShared.LoginUserId);
                    lineItemBL.Save();
                    // The new IDs are kept so that rows other tests save for this project, such as
                    // ProposalLineItem's, are filtered out below.
                    saved.Add(lineItemBL.LineItemID);
                });
            }
            // Read back from the table rather than trusting the objects in memory, so the assert
            // proves the saves reached the database.
            DataTable rows = SQLFunctions.GetDataTable("SELECT * FROM LineItem WHERE ProjectID = @ID ORDER BY LineItemID",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", Convert.ToInt32(_project["ProjectID"])));
            List<DataRow> savedRows = rows.Rows.Cast<DataRow>().Where(r => saved.Contains(Convert.ToInt32(r["LineItemID"]))).ToList();
            // A save that did not reach the table leaves fewer than two matching rows and stops
            // the test here.
            Assert.True(savedRows.Count == 2, "The line items were not saved.");
            // Each row is reopened in edit mode with its own user, revision and GUID; these are
            // the objects the print job is given.
            _lineItems = savedRows.Select(r => new LineItemBL(CommonShared.FormMode.Edit, Convert.ToInt32(r["ProjectID"]), Convert.ToInt32(r["UserID"]),
                Convert.ToInt32(r["LineItemID"]), Convert.ToInt32(r["RevNo"]), Convert.ToInt32(_project["ProjectRevNo"]), Convert.ToString(_project["ProjectGUID"]), Convert.ToString(r["LineItemGUID"]))).ToList();
            return _lineItems;
        }

        /// <summary>
        /// One saved line item of the project, saved as the line item screen's Save saves a new
        /// tag (the proposal needs no sizing).
        /// </summary>
        private LineItemBL ProposalLineItem()
        {
            Project();
            // Assigned inside the lambda on the program's thread and returned only after Run comes
            // back.
            LineItemBL lineItemBL = null;
            _program.Run(() =>
            {
                lineItemBL = new LineItemBL(CommonShared.FormMode.New, Convert.ToInt32(_project["ProjectID"]), CommonShared.LoginUserId, 0, 0,
                    Convert.ToInt32(_project["ProjectRevNo"]), Convert.ToString(_project["ProjectGUID"]), "");
                // Not cached: every call saves one more line item under the shared project, with
                // no template added.
                lineItemBL.Save();
            });
            return lineItemBL;
        }

        /// <summary>
        /// Opens a form of the job on the program's thread, as its ribbon button does.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            // Show is modeless, so it returns at once and the test can call the form's handlers
            // directly; the form is kept out of the taskbar.
            form.ShowInTaskbar = false;
            form.Show();
            return form;
        }

        /// <summary>
        /// Works a modal dialog that the next step opens: the first open form of type T is handed
        /// to the action, on the program's thread, while the step waits for it. A failure closes
        /// the dialog and is thrown by ThrowDialogError.
        /// </summary>
        internal static void WhenOpen<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer raises Tick on the thread's message loop, which a modal
            // ShowDialog keeps pumping, so the handler reaches the dialog while the step that
            // showed it is still blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form built but not yet shown is passed over;
                // with several, the first in Application.OpenForms is taken.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Stopped and disposed before the action, so each registration works one
                    // dialog once; a WhenOpen nested in the action starts a fresh timer for the
                    // next dialog.
                    timer.Stop();
                    timer.Dispose();
                    try
                    {
                        // Any handler the action registers with WhenOpen must come before the
                        // click that shows its dialog, because that click blocks until the dialog
                        // closes.
                        action(dialog);
                    }
                    catch (Exception ex)
                    {
                        // The dialog is closed so that the step that opened it returns.
                        _dialogError = _dialogError ?? ex;
                        // The ?? above keeps the first failure, so an outer dialog failing
                        // afterwards does not hide the nested one that failed first.
                        dialog.Close();
                    }
                }
            };
            // The timer starts here, so WhenOpen has to be called before the blocking step, not
            // after it returns.
            timer.Start();
        }

        /// <summary>
        /// Throws the failure of a dialog worked by WhenOpen, if there was one.
        /// </summary>
        internal static void ThrowDialogError()
        {
            // Read and cleared together, so one failure is thrown once and does not fail a later
            // test through the shared static.
            Exception error = _dialogError;
            _dialogError = null;
            if (error != null)
            {
                // The original is kept as the inner exception, with its own stack trace.
                throw new InvalidOperationException("A dialog failed: " + error.Message, error);
            }
        }
        #endregion

        #region print documents
        [Fact]
        public void PrintDocument_TwoLineItems_WritesExcelFilesAndOneMergedPdf()
        {
            List<LineItemBL> lineItems = LineItems();
            // A fresh folder per run, so files from earlier runs cannot satisfy the counts below.
            string folder = Path.Combine(Path.GetTempPath(), "print_" + Guid.NewGuid().ToString("N"));
            // The print job writes under the active profile's download path; the setting stays on
            // that shared profile after this test.
            CommonBL.ActiveProfile.ReportDownloadPath = folder;
            string outputFolder = null;
            string merged = null;
            _program.Run(() =>
            {
                using (PrintDocument print = Open(new PrintDocument(lineItems.Cast<BaseBL>().ToList())))
                {
                    // Spec Sheet and Tag Description, as Excel and as PDF.
                    foreach (int item in new[] { 1, 2, 7, 8 })
                    {
                        // Zero-based positions in the list view's Items.
                        print.radLVPrintReport.Items[item].CheckState = ToggleState.On;
                    }
                    // Calls the private click handler directly, as a click on Print would.
                    ProgramSession.Click(print, "csbtnPrint_Click");
                    // Both read before the using block disposes the form; the private
                    // SelectedFileName holds the merged PDF's file name, joined to Docs below.
                    outputFolder = print.OutputFolder;
                    merged = ProgramSession.Field<string>(print, "SelectedFileName");
                }
            });

            string excel = Path.Combine(outputFolder, "Excel");
            string docs = Path.Combine(outputFolder, "Docs");
            // A spec sheet and a tag description for each line item, and the workbook that combines them.
            Assert.Equal(2, Directory.GetFiles(excel, "DBDU*.xlsx").Length);
            Assert.Equal(2, Directory.GetFiles(excel, "DBGU*.xlsx").Length);
            // The combined workbook carries the project's name, "Document Quote", given by
            // Project().
            Assert.Single(Directory.GetFiles(excel, "Document Quote_*.xlsx"));
            Assert.True(File.Exists(Path.Combine(docs, merged)), "No merged PDF in " + docs);
            // Four pages: two line items, each with a spec sheet and a tag description as PDF, one
            // page each.
            Assert.Equal(4, PdfReader.Open(Path.Combine(docs, merged), PdfDocumentOpenMode.Import).PageCount);
            // Workbooks are expected only in the Excel folder, none beside the PDFs.
            Assert.Empty(Directory.GetFiles(docs, "*.xlsx"));
        }

        [Fact]
        public void PrintForm_NothingChecked_AsksForADocument()
        {
            // Run returns the messages the program showed during the lambda; the asserts search
            // them.
            List<string> messages = _program.Run(() =>
            {
                // Built but not opened with Open, because ShowDialog below shows it modally.
                using (PrintForm print = new PrintForm(new List<BaseBL>()))
                {
                    // Modal, as the Print command opens it: Print with nothing checked, then Cancel.
                    WhenOpen<PrintForm>(dialog =>
                    {
                        // Print with nothing checked gives the refusal; Cancel then closes the
                        // dialog so ShowDialog returns.
                        ProgramSession.Click(dialog, "csbtnPrint_Click");
                        ProgramSession.Click(dialog, "csbtnCancel_Click");
                    });
                    // Blocks until the handler's Cancel, or a failure in it, closes the dialog.
                    print.ShowDialog();
                    ThrowDialogError();
                }
            });
            // Matched exactly as the program writes it, spelling included.
            Assert.Contains("Select atleast one document.", messages);
            // The refusal leaves the main window usable.
            Assert.Empty(_program.DisabledWindows());
        }
        #endregion

        #region proposal
        [Fact]
        public void ProposalGeneration_TagwiseComments_GeneratesTheProposalPdf()
        {
            // A fresh line item per proposal test, saved without a template.
            LineItemBL lineItemBL = ProposalLineItem();
            // Unique, so its existence below shows that this run generated something.
            string folder = Path.Combine(Path.GetTempPath(), "proposal_" + Guid.NewGuid().ToString("N"));
            CommonBL.ActiveProfile.ReportDownloadPath = folder;
            List<string> messages = _program.Run(() =>
            {
                // The comments are saved first, because the proposal below is asked to include
                // tag-wise comments.
                using (ProposalTagWiseComment comments = Open(new ProposalTagWiseComment(lineItemBL)))
                {
                    // The grid's source is a DataTable; a row added to it shows in the grid as if
                    // typed, with the tag and its comment as the first two columns.
                    DataTable rows = (DataTable)ProgramSession.Field<RadGridView>(comments, "rgvTagWiseComment").DataSource;
                    rows.Rows.Add("TAG-101", "Body and trim as per the data sheet.");
                    ProgramSession.Click(comments, "btnSave_Click");
                }
                using (ProposalGeneration proposal = Open(new ProposalGeneration(lineItemBL)))
                {
                    // The only content asked for; with no box checked, Generate reports no data,
                    // as the last proposal test shows.
                    ProgramSession.Field<RadCheckBox>(proposal, "chkTagwiseComments").Checked = true;
                    ProgramSession.Click(proposal, "btnGenerateQuote_Click");
                }
            });
            // The messages go into the failure text, so a refusal shows why nothing was made.
            Assert.True(Directory.Exists(folder), "No proposal was made: " + string.Join(" | ", messages));
            string[] pdfs = Directory.GetFiles(folder, "*.pdf", SearchOption.AllDirectories);
            Assert.True(pdfs.Length > 0, "No proposal PDF: " + string.Join(" | ", messages));
            // The largest page count must be positive, so at least one PDF opens and has a page.
            Assert.True(pdfs.Max(f => PdfReader.Open(f, PdfDocumentOpenMode.Import).PageCount) > 0);
        }

        [Fact]
        public void ProposalGeneration_BrowsedFileGoneBeforeGenerate_SaysItIsLeftOut()
        {
            LineItemBL lineItemBL = ProposalLineItem();
            string folder = Path.Combine(Path.GetTempPath(), "proposal_" + Guid.NewGuid().ToString("N"));
            CommonBL.ActiveProfile.ReportDownloadPath = folder;
            // An approved vendors list browsed in and then moved away before Generate.
            string gone = Path.Combine(Path.GetTempPath(), "vendors_" + Guid.NewGuid().ToString("N") + ".pdf");
            List<string> messages = _program.Run(() =>
            {
                using (ProposalTagWiseComment comments = Open(new ProposalTagWiseComment(lineItemBL)))
                {
                    DataTable rows = (DataTable)ProgramSession.Field<RadGridView>(comments, "rgvTagWiseComment").DataSource;
                    rows.Rows.Add("TAG-102", "Body and trim as per the data sheet.");
                    ProgramSession.Click(comments, "btnSave_Click");
                }
                using (ProposalGeneration proposal = Open(new ProposalGeneration(lineItemBL)))
                {
                    ProgramSession.Field<RadCheckBox>(proposal, "chkTagwiseComments").Checked = true;
                    // Set directly, as browsing would fill it, with a path that is never created.
                    ProgramSession.Field<RadTextBox>(proposal, "txtApprovedVendors").Text = gone;
                    ProgramSession.Click(proposal, "btnGenerateQuote_Click");
                }
            });
            // The heading, the missing path and a line break must match one shown message as a
            // whole.
            Assert.Contains("Following files are not included in the proposal" + Environment.NewLine + gone + Environment.NewLine, messages);
        }

        [Fact]
        public void ProposalGeneration_NothingChecked_SaysThereIsNoData()
        {
            LineItemBL lineItemBL = ProposalLineItem();
            List<string> messages = _program.Run(() =>
            {
                using (ProposalGeneration proposal = Open(new ProposalGeneration(lineItemBL)))
                {
                    ProgramSession.Click(proposal, "btnGenerateQuote_Click");
                }
            });
            Assert.Contains("No Data for Proposal Generation.", messages);
        }
        #endregion

        #region ITP
        [Fact]
        public void ITPManagement_NewITP_IsSavedForTheProject()
        {
            // Needed for _project; the ITP is saved against its ID, revision and GUID.
            Project();
            MaxProjectInfo projectInfo = new MaxProjectInfo();
            projectInfo.Project_ID = Convert.ToInt32(_project["ProjectID"]);
            projectInfo.Project_RevisionNo = Convert.ToInt32(_project["ProjectRevNo"]);
            projectInfo.Project_GUID = Convert.ToString(_project["ProjectGUID"]);
            // Written by the ITPManagement handler, then compared with the database count after
            // Run.
            int listed = 0;
            _program.Run(() =>
            {
                using (ITPManagement itpManagement = new ITPManagement(projectInfo))
                {
                    // Modal, as the ITP command opens it: New, the plan named, added, saved and
                    // left, then Close.
                    WhenOpen<ITPManagement>(dialog =>
                    {
                        // Registered before New is clicked below, because that click blocks while
                        // CreateITP is open.
                        WhenOpen<CreateITP>(createITP =>
                        {
                            ProgramSession.Field<RadTextBox>(createITP, "txtITPName").Text = "Inspection Plan";
                            ProgramSession.Field<RadTextBox>(createITP, "txtITPDescription").Text = "Plan of the document quote";
                            // Registered before Add is clicked, for the same reason one level
                            // deeper.
                            WhenOpen<CreateITPMain>(createITPMain =>
                            {
                                // The grid's source is an ITP_DTLSet; checking its first row gives
                                // the plan one category detail to save.
                                ITP_DTLSet details = (ITP_DTLSet)ProgramSession.Field<RadGridView>(createITPMain, "rgvITPCategoryDetails").DataSource;
                                details.First().CheckUnCheck = true;
                                // Save, then Exit, so that the blocked Add click can return.
                                ProgramSession.Click(createITPMain, "btnSave_Click_1");
                                ProgramSession.Click(createITPMain, "btnExit_Click_1");
                            });
                            ProgramSession.Click(createITP, "btnAdd_Click");
                        });
                        ProgramSession.Click(dialog, "btnNew_Click");
                        // Read after New returns, so the list includes the plan just made.
                        listed = dialog.ITPList.Rows.Count;
                        ProgramSession.Click(dialog, "btnClose_Click");
                    });
                    itpManagement.ShowDialog();
                    // Throws the first failure from any of the three nested handlers.
                    ThrowDialogError();
                }
            });
            int saved = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM ITP_HDR WHERE Project_ID = @ID",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", projectInfo.Project_ID)));
            Assert.True(saved > 0, "No ITP was saved for the project.");
            // The list must show every saved plan: one row in ITP_HDR and one listed passes; two
            // rows and one listed fails.
            Assert.Equal(saved, listed);
            // Once the plan is made, the main window takes input again.
            Assert.Empty(_program.DisabledWindows());
        }

        [Fact]
        public void ITPManagement_ModifyWithoutASelection_AsksForAnITP()
        {
            MaxProjectInfo projectInfo = new MaxProjectInfo();
            // An ID of -1 leaves nothing to list, so nothing is selected when Modify is clicked.
            projectInfo.Project_ID = -1;
            List<string> messages = _program.Run(() =>
            {
                using (ITPManagement itpManagement = Open(new ITPManagement(projectInfo)))
                {
                    ProgramSession.Click(itpManagement, "btnModify_Click");
                }
            });
            Assert.Contains("Please select an ITP.", messages);
        }
        #endregion

        #region user preferences
        [Fact]
        public void UserPreferences_ProfileSavedAsAndApplied_BecomesTheActiveProfile()
        {
            // Six hex digits of a new GUID keep the profile name unique between runs.
            string name = "Profile " + Guid.NewGuid().ToString("N").Substring(0, 6);
            const int DefaultProfile = 1;
            // String values, because the asserts compare SelectedValue with them by object
            // equality.
            string project = Convert.ToString((int)CommonShared.ProjType.Project), projectRequest = Convert.ToString((int)CommonShared.ProjType.ProjectRequest);
            List<object> shownTypes = new List<object>();
            _program.Run(() =>
            {
                using (UserPreferences preferences = Open(new UserPreferences()))
                {
                    // The seeded Default profile of admin shows its project type, Project; it is saved
                    // with Project and the new profile with Project Request, and each shows its own when picked.
                    RadDropDownList profiles = ProgramSession.Field<RadDropDownList>(preferences, "ddlProfileName");
                    RadDropDownList projType = ProgramSession.Field<RadDropDownList>(preferences, "csddlProjType");
                    // Default's type is recorded before anything is changed.
                    profiles.SelectedValue = DefaultProfile;
                    shownTypes.Add(projType.SelectedValue);
                    // Saving Default with Project fixes what it shows when picked again later.
                    projType.SelectedValue = project;
                    ProgramSession.Click(preferences, "btnSave_Click");
                    projType.SelectedValue = projectRequest;
                    ProgramSession.Field<RadTextBoxControl>(preferences, "txtCheckedBy").Text = "Checker";
                    // Registered before Save As is clicked, since that click shows SaveAs modally.
                    WhenOpen<SaveAs>(saveAs =>
                    {
                        ProgramSession.Field<RadTextBox>(saveAs, "txtprofileName").Text = name;
                        ProgramSession.Click(saveAs, "btnsaveOk_Click");
                    });
                    ProgramSession.Click(preferences, "btnSaveAs_Click");
                    // A failure in the SaveAs handler stops the test here, before the profiles are
                    // switched.
                    ThrowDialogError();
                    // After Save As the list selects the new profile, whose ID is kept here.
                    int saved = Convert.ToInt32(profiles.SelectedValue);
                    profiles.SelectedValue = DefaultProfile;
                    shownTypes.Add(projType.SelectedValue);
                    profiles.SelectedValue = saved;
                    shownTypes.Add(projType.SelectedValue);
                    // Apply makes the new profile active, which the last assert checks.
                    ProgramSession.Click(preferences, "btnApply_Click");
                }
            });
            // Default before the change, Default after it, then the new profile.
            Assert.Equal(new object[] { project, project, projectRequest }, shownTypes.ToArray());
            DataTable profile = SQLFunctions.GetDataTable("SELECT ProfileID, ActiveProfile, CheckedBy, ManufacturingCompanyName, Manufacutringsite FROM UserPreference WHERE ProfileName = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", name));
            Assert.Equal(1, profile.Rows.Count);
            Assert.True(Convert.ToBoolean(profile.Rows[0]["ActiveProfile"]));
            Assert.Equal("Checker", Convert.ToString(profile.Rows[0]["CheckedBy"]));
            // The profile's company with the site that the line item lists for it.
            Assert.Equal(new[] { (int)CommonShared.CompanyName.JALRIVAN, 1 }, new[] { Convert.ToInt32(profile.Rows[0]["ManufacturingCompanyName"]), Convert.ToInt32(profile.Rows[0]["Manufacutringsite"]) });
            Assert.Equal(Convert.ToInt32(profile.Rows[0]["ProfileID"]), CommonShared.ActiveUserProfileId);
        }

        [Fact]
        public void UserPreferences_DeleteTheActiveProfile_IsRefused()
        {
            // Kept so the row's survival can be checked after the refused delete.
            int active = CommonShared.ActiveUserProfileId;
            List<string> messages = _program.Run(() =>
            {
                using (UserPreferences preferences = Open(new UserPreferences()))
                {
                    ProgramSession.Click(preferences, "btnDelete_Click");
                }
            });
            Assert.Contains("The active profile cannot be deleted.", messages);
            Assert.Equal(1, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM UserPreference WHERE ProfileID = @ID",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", active))));
        }

        [Fact]
        public void UserPreferences_AmbientMinimumLeftAsMinusAndCommaSeparator_IsCleared()
        {
            string left = null;
            _program.Run(() =>
            {
                // Saved so the finally block can restore it; the lambda runs on the program's
                // thread, which later tests use too.
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                using (UserPreferences preferences = Open(new UserPreferences()))
                {
                    try
                    {
                        // A user whose culture writes decimals with a comma types "-," and leaves the field.
                        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                        RadTextBox minimum = ProgramSession.Field<global::AL.Common.DraviNo.CsUnitValueInput1>(preferences, "csUnitValueAmbientMinimum").TextBoxComponent;
                        ProgramSession.Field<global::AL.Common.DraviNo.CsUnitValueInput1>(preferences, "csUnitValueAmbientMax").TextBoxComponent.Text = "40";
                        // Under de-DE the comma is the decimal separator, so "-," is a sign and a
                        // separator with no digits.
                        minimum.Text = "-,";
                        // Calls the Leave handler directly, as moving focus away would.
                        ProgramSession.Click(preferences, "csUnitValueAmbientMinimum_Leave");
                        left = minimum.Text;
                    }
                    finally
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                    }
                }
            });
            // An empty box means the incomplete number was cleared on leaving.
            Assert.Equal(string.Empty, left);
        }

        [Fact]
        public void UserPreferences_SelectPicked_SaveAsksForAProfile()
        {
            List<string> messages = _program.Run(() =>
            {
                using (UserPreferences preferences = Open(new UserPreferences()))
                {
                    // Index 0 is the first entry, the Select item of the test's name, not a saved
                    // profile.
                    ProgramSession.Field<RadDropDownList>(preferences, "ddlProfileName").SelectedIndex = 0;
                    ProgramSession.Click(preferences, "btnSave_Click");
                }
            });
            Assert.Contains("Please select a profile.", messages);
        }
        #endregion
    }
}
