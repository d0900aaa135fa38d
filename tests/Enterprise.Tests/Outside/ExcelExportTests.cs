using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using ClosedXML.Excel;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Enterprise.Tests.Outside
{
    /// <summary>
    /// The export on databases of its own: a fresh copy of the seed, so that the exported lists
    /// hold exactly the seeded projects and line items.
    /// </summary>
    [CollectionDefinition("ExcelExport")]
    public class ExcelExportCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    /// <summary>
    /// Export All > Project Manager as the user picks it in the main window: the two lists are
    /// written to the workbook that the save dialog names, one sheet each. The program runs in an
    /// application domain of its own, as in the start test, so that its sign-in and connections
    /// leave the other tests' untouched.
    /// </summary>
    [Collection("ExcelExport")]
    public class ExcelExportTests : IDisposable
    {
        private readonly SqlServerFixture _server;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N"));

        public ExcelExportTests(SqlServerFixture server)
        {
            _server = server;
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ProjectManagerListIsExportedToAWorkbookWithTheSeededRows()
        {
            ExportRun run = RunProgram();
            Assert.True(run.Failure == null, run.Failure);

            // The save is confirmed, and the file is a workbook that ClosedXML reads.
            string file = Path.Combine(_folder, "Project Manager.xlsx");
            Assert.Equal(new[] { "File exported successfully." }, run.ExportMessages);
            // The menu's closing is handled once again after the export, so the next pick runs one
            // export.
            Assert.Equal(1, run.ExportAllHandlers);
            Assert.True(File.Exists(file), "no workbook was written: " + string.Join(" | ", run.ExportMessages));
            using (XLWorkbook book = new XLWorkbook(file))
            {
                // Each added sheet goes before the active one: the line items first, then the
                // projects, then the new workbook's own sheet.
                Assert.Equal(new[] { "LineItem's", "Project Manager", "Sheet1" }, book.Worksheets.Select(s => s.Name).ToArray());

                DataTable projects = UserTable("SELECT * FROM Project ORDER BY ProjectID, ProjectRevNo");
                Assert.Equal(new[] { "Crude Unit Revamp", "Boiler Feed Water" }, projects.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ProjectName"])).ToArray());

                // The project sheet: the grid's columns in bold, one row per seeded project.
                IXLWorksheet projectSheet = book.Worksheet("Project Manager");
                List<string> header = Header(projectSheet);
                Assert.Equal(run.ProjectColumns.Where(c => !c.Contains("_ID")), header);
                Assert.Contains("ProjectName", header);
                Assert.Contains("Enq.No.", header);
                Assert.True(projectSheet.Cell(1, 1).Style.Font.Bold);
                Assert.Equal(projects.Rows.Count + 1, projectSheet.LastRowUsed().RowNumber());
                Dictionary<string, string> exported = Rows(projectSheet, header).ToDictionary(r => r["ProjectName"], r => r["Enq.No."]);
                foreach (DataRow project in projects.Rows)
                {
                    Assert.Equal(Convert.ToString(project["InquiryNo"]), exported[Convert.ToString(project["ProjectName"])]);
                }

                // The line item sheet: the project's enquiry and name before the grid's columns,
                // one row per seeded line item.
                DataTable lineItems = UserTable("SELECT * FROM LineItem ORDER BY ProjectID, LineItemID, RevNo");
                Assert.Equal(2, lineItems.Rows.Count);
                IXLWorksheet lineItemSheet = book.Worksheet("LineItem's");
                List<string> lineItemHeader = Header(lineItemSheet);
                Assert.Equal(new[] { "InquiryNo", "ProjectName" }.Concat(run.LineItemColumns).Where(c => !c.Contains("_ID")), lineItemHeader);
                Assert.True(lineItemSheet.Cell(1, 1).Style.Font.Bold);
                List<Dictionary<string, string>> rows = Rows(lineItemSheet, lineItemHeader);
                Assert.Equal(lineItems.Rows.Count, rows.Count);
                for (int i = 0; i < rows.Count; i++)
                {
                    DataRow lineItem = lineItems.Rows[i];
                    DataRow project = projects.Rows.Cast<DataRow>().First(p => Convert.ToString(p["ProjectGUID"]) == Convert.ToString(lineItem["ProjectGUID"]));
                    Assert.Equal(Convert.ToString(project["InquiryNo"]), rows[i]["InquiryNo"]);
                    Assert.Equal(Convert.ToString(project["ProjectName"]), rows[i]["ProjectName"]);
                    Assert.Equal(Convert.ToString(lineItem["Tag"]), rows[i]["Tag"]);
                    Assert.Equal(Convert.ToString(lineItem["ItemNumber"]), rows[i]["LineitemDescription"]);
                    Assert.Equal(Convert.ToString(lineItem["RevNo"]), rows[i]["LineItemDisplayRevNo"]);
                    Assert.Equal(Convert.ToString(lineItem["Quantity"]), rows[i]["Quantity_Info"]);
                }
                Assert.Equal(new[] { "FV-101", "PV-102" }, rows.Select(r => r["Tag"]).ToArray());
            }

            // A file that can't be written and an empty list are refused with the export's
            // messages, and nothing is written.
            Assert.Contains("Excel file could not be saved! Check filepath.", run.UnwritableError);
            Assert.False(File.Exists(run.UnwritablePath));
            Assert.Contains("Null or empty input table!", run.EmptyError);
        }

        #region helpers
        private ExportRun RunProgram()
        {
            AppDomain domain = AppDomain.CreateDomain("ExcelExport", null, AppDomain.CurrentDomain.SetupInformation);
            ExportRun run = null;
            try
            {
                ExportRunner runner = (ExportRunner)domain.CreateInstanceAndUnwrap(typeof(ExportRunner).Assembly.FullName, typeof(ExportRunner).FullName);
                run = runner.Run(_server.ReferenceConnectionString, _server.UserConnectionString, _folder);
                return run;
            }
            finally
            {
                // The unload waits for the program's thread: a program that did not end stays
                // loaded (its thread is a background one) rather than the test waiting for it.
                if (run == null || run.ProgramEnded)
                {
                    Thread unload = new Thread(() =>
                    {
                        try
                        {
                            AppDomain.Unload(domain);
                        }
                        catch (CannotUnloadAppDomainException)
                        {
                            // Left loaded until the test run ends.
                        }
                    });
                    unload.IsBackground = true;
                    unload.Start();
                    unload.Join(ExportRunner.Timeout);
                }
            }
        }

        private DataTable UserTable(string query)
        {
            using (SqlConnection connection = new SqlConnection(_server.UserConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(query, connection))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        private static List<string> Header(IXLWorksheet sheet)
        {
            return sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
        }

        private static List<Dictionary<string, string>> Rows(IXLWorksheet sheet, List<string> header)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            for (int row = 2; row <= sheet.LastRowUsed().RowNumber(); row++)
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                for (int column = 0; column < header.Count; column++)
                {
                    values[header[column]] = sheet.Cell(row, column + 1).GetString();
                }
                rows.Add(values);
            }
            return rows;
        }
        #endregion
    }

    /// <summary>
    /// What the export showed, handed back from the program's application domain.
    /// </summary>
    [Serializable]
    public class ExportRun
    {
        public string[] ProjectColumns;
        public string[] LineItemColumns;
        public string[] ExportMessages;
        public int ExportAllHandlers;
        public string UnwritablePath;
        public string UnwritableError;
        public string EmptyError;
        public string Failure;
        public bool ProgramEnded;
    }

    /// <summary>
    /// Starts the test version, signs in as the seeded user and picks Export All > Project
    /// Manager, answering the save dialog and the message boxes as a user would. Every wait is
    /// time-limited, and a program that is still busy when one runs out is ended from its own
    /// thread: its windows closed and its message loops left.
    /// </summary>
    public class ExportRunner : MarshalByRefObject
    {
        internal static readonly TimeSpan Timeout = TimeSpan.FromSeconds(120);
        private const string Exported = "File exported successfully.";
        private readonly List<string> _messages = new List<string>();
        private readonly List<string> _shown = new List<string>();
        private string _fileToPick;
        private Form _pickedIn;
        private volatile bool _ending;
        private Form _programWindow;

        public ExportRun Run(string referenceConnectionString, string userConnectionString, string folder)
        {
            CommonShared.ConnectionString = referenceConnectionString;
            CommonShared.UserConnectionString = userConnectionString;
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            CommonShared.IsTestVersion = true;
            ExportRun run = new ExportRun();
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    typeof(Login).Assembly.EntryPoint.Invoke(null, null);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();

            MainForm mainForm = null;
            try
            {
                // The dialogs are answered from the first window on, sign-in included.
                Login login = (Login)WaitFor(() => OpenForms().OfType<Login>().FirstOrDefault(f => f.Visible && f.IsHandleCreated));
                _programWindow = login;
                login.Invoke((Action)(() =>
                {
                    System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
                    answerer.Tick += (s, e) => AnswerDialogs();
                    answerer.Start();
                }));
                login.BeginInvoke((Action)(() =>
                {
                    Field<RadTextBox>(login, "txtUserName").Text = "admin";
                    Field<RadTextBox>(login, "txtPassword").Text = "admin";
                    typeof(Login).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { login, EventArgs.Empty });
                }));
                mainForm = (MainForm)WaitFor(() => CommonAL.MainForm != null && CommonAL.MainForm.Visible && CommonAL.MainForm.IsHandleCreated && CommonAL.ProjectManager != null ? CommonAL.MainForm : null);
                _programWindow = mainForm;
                mainForm.Invoke((Action)(() =>
                {
                    run.ProjectColumns = VisibleColumns(CommonAL.ProjectManager.radGridProjects).Where(c => !(c is GridViewCheckBoxColumn) && !(c is GridViewImageColumn)).Select(c => c.Name).ToArray();
                    run.LineItemColumns = VisibleColumns(CommonAL.ProjectManager.radGridLineitems).Where(c => c.Name != "chkboxlineitem").Select(c => c.Name).ToArray();
                }));

                // Export All > Project Manager, saved under the name that the dialog suggests.
                _fileToPick = Path.Combine(folder, "Project Manager.xlsx");
                RadDropDownButtonElement exportAll = Field<RadDropDownButtonElement>(mainForm, "rbtnExportAll");
                typeof(RadDropDownMenu).GetProperty("ClickedItem").SetValue(exportAll.DropDownMenu, Field<RadMenuItem>(mainForm, "radMenuItemProjectManager"));
                run.ExportMessages = OnProgramThread(() => Method(mainForm, "rbtnExportAll_DropDownClosing")
                    .Invoke(mainForm, new object[] { exportAll, new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse) }));
                run.ExportAllHandlers = ((Delegate)typeof(RadDropDownButtonElement).GetField("DropDownClosing", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(exportAll)).GetInvocationList().Length;

                // The same lists to a folder that does not exist, and an empty list.
                run.UnwritablePath = Path.Combine(folder, "missing", "Project Manager.xlsx");
                run.UnwritableError = ExportError(mainForm, run.UnwritablePath, false);
                run.EmptyError = ExportError(mainForm, Path.Combine(folder, "Empty.xlsx"), true);
            }
            catch (Exception ex)
            {
                run.Failure = ex.ToString();
            }

            // The main window's close ends the program as the user's would; a program that is
            // stuck, or does not end so, is ended from its thread.
            if (run.Failure == null)
            {
                Post(mainForm.Close);
                if (!ui.Join(Timeout))
                {
                    run.Failure = "the program did not end after the main form closed";
                }
            }
            if (ui.IsAlive)
            {
                EndProgram();
            }
            run.ProgramEnded = ui.Join(Timeout);
            if (!run.ProgramEnded)
            {
                run.Failure = (run.Failure == null ? "" : run.Failure + " | ") + "the program did not end when its windows were closed";
            }
            lock (_messages)
            {
                string[] unexpected = _shown.Where(t => t != Exported).ToArray();
                if (unexpected.Length > 0)
                {
                    run.Failure = "the program showed: " + string.Join(" | ", unexpected) + (run.Failure == null ? "" : " | " + run.Failure);
                }
            }
            run.Failure = run.Failure ?? failure?.ToString();
            return run;
        }

        /// <summary>
        /// The message of the export's failure, writing the Project Manager lists (or an empty
        /// table) to the path with a new Excel.
        /// </summary>
        private string ExportError(MainForm mainForm, string path, bool empty)
        {
            string error = null;
            OnProgramThread(() =>
            {
                DataTable projects = empty ? new DataTable() : (DataTable)Method(mainForm, "BindProjectDataTablesToExport").Invoke(mainForm, null);
                DataTable lineItems = (DataTable)Method(mainForm, "BindLineItemDataTableToExport").Invoke(mainForm, null);
                try
                {
                    Method(mainForm, "ExportToExcel").Invoke(mainForm, new object[] { projects, lineItems, path, "Project Manager", "LineItem's", new Excel.Application() });
                }
                catch (TargetInvocationException ex)
                {
                    error = ex.InnerException.Message;
                }
            });
            return error;
        }

        /// <summary>
        /// Runs the action on the program's thread and returns the texts of the message boxes it
        /// showed.
        /// </summary>
        private string[] OnProgramThread(Action action)
        {
            lock (_messages)
            {
                _messages.Clear();
            }
            Exception error = null;
            IAsyncResult result = _programWindow.BeginInvoke((Action)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }));
            if (!result.AsyncWaitHandle.WaitOne(Timeout))
            {
                throw new TimeoutException("the export did not finish: " + string.Join(" | ", Messages()) + " (open: "
                    + string.Join(", ", OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "'")) + ")");
            }
            _programWindow.EndInvoke(result);
            if (error != null)
            {
                throw new InvalidOperationException("the export failed: " + string.Join(" | ", Messages()), error);
            }
            return Messages();
        }

        private string[] Messages()
        {
            lock (_messages)
            {
                return _messages.ToArray();
            }
        }

        /// <summary>
        /// Answers the open message boxes with OK and the save dialog with the file to pick, on
        /// the program's thread; while the program is being ended, closes every window instead.
        /// </summary>
        private void AnswerDialogs()
        {
            foreach (Form form in OpenForms().Where(f => f.Visible && f != _pickedIn))
            {
                if (form is Telerik.WinControls.RadMessageBoxForm || form.GetType().Name == "MessageBoxForm" || form is ThreadExceptionDialog)
                {
                    // The stand-in's message box holds its text in "radlabel1", the runtime's own
                    // in msgbox_text; the box is closed, and a text other than the export's
                    // confirmation fails the test.
                    string text = form.Controls.Find("radlabel1", true).Select(c => c.Text).FirstOrDefault()
                        ?? Convert.ToString(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form))
                        ?? string.Join(" ", AllControls(form).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)));
                    lock (_messages)
                    {
                        _messages.Add(text);
                        _shown.Add(text);
                    }
                    form.DialogResult = form is ThreadExceptionDialog ? DialogResult.Cancel : DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm" && form.GetType().DeclaringType == typeof(CommonDialog))
                {
                    if (_fileToPick == null || _ending)
                    {
                        form.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    // The dialog opens in the folder it remembers from its last use, else in the
                    // desktop, and refuses a file while that folder does not exist: the user goes
                    // to the file's folder first.
                    List<Control> controls = AllControls(form).ToList();
                    Control folderView = controls.FirstOrDefault(c => c.GetType().Name == "MWFFileView");
                    folderView?.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) })
                        ?.Invoke(folderView, new object[] { null, Path.GetDirectoryName(_fileToPick) });
                    controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = _fileToPick;
                    _fileToPick = null;
                    Button save = controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save");

                    // Clicked after this tick, so that a message box the click opens is answered
                    // by the next ones; a dialog still open after the click is then cancelled.
                    _pickedIn = form;
                    form.BeginInvoke((Action)(() =>
                    {
                        save.PerformClick();
                        _pickedIn = null;
                    }));
                }
                else if (_ending)
                {
                    if (form.Modal)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        form.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Ends a program that is stuck: from its thread, every window is closed (a dialog
        /// cancelled) and its message loops are left; the answering timer goes on closing the
        /// windows that open meanwhile.
        /// </summary>
        private void EndProgram()
        {
            _ending = true;
            Post(() =>
            {
                AnswerDialogs();
                Application.ExitThread();
                Application.Exit();
            });
        }

        private void Post(Action action)
        {
            try
            {
                _programWindow?.BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
                // The window is gone: the program's thread has already left its loop.
            }
        }

        private static IEnumerable<GridViewColumn> VisibleColumns(RadGridView grid)
        {
            return grid.Columns.Cast<GridViewColumn>().Where(c => c.IsVisible);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static MethodInfo Method(object form, string name)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static List<Form> OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToList();
            }
            catch (InvalidOperationException)
            {
                return new List<Form>();
            }
        }

        private static object WaitFor(Func<object> probe)
        {
            DateTime end = DateTime.Now + Timeout;
            while (DateTime.Now < end)
            {
                object found = probe();
                if (found != null)
                {
                    return found;
                }
                Thread.Sleep(200);
            }
            throw new TimeoutException("the program did not get there in time: " + string.Join(" | ", OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "'")));
        }
    }
}
