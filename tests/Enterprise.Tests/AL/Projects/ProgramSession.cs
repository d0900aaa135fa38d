using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.CPQ;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI.Docking;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The program as a signed-in user has it: the connections to a stand-in of its own open, the
    /// cached tables loaded, admin signed in as the Login form does, and the main window running
    /// on a thread of its own. Each test class that opens the session finds freshly seeded
    /// databases, changed only by its own jobs. Message boxes and file dialogs that the forms
    /// open are answered from that thread, and their texts kept for the tests to check.
    /// </summary>
    internal sealed class ProgramSession
    {
        #region fields
        private static readonly object OpenLock = new object();
        private static ProgramSession _session;
        private static Exception _failure;
        private static SqlServerFixture _failedFor;
        private readonly List<string> _messages = new List<string>();
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private readonly SqlServerFixture _shared;
        private Thread _uiThread;
        private Form _host;
        private Exception _uiError;
        private string _testClass;
        #endregion

        #region properties
        /// <summary>The program's own stand-in, that it is connected to.</summary>
        public SqlServerFixture Server { get; private set; }

        /// <summary>The answer given to each message box, from its text and buttons; Yes or OK when unset.</summary>
        public Func<string, MessageBoxButtons, DialogResult> Answer { get; set; }

        /// <summary>The file that the next open or save dialog picks; a dialog is cancelled while it is null.</summary>
        public string FileToPick { get; set; }
        #endregion

        #region start
        /// <summary>
        /// The session of this stand-in, started at its first use; on freshly seeded databases
        /// when the test class that opens it (its source file) is another than the last one.
        /// </summary>
        public static ProgramSession Open(SqlServerFixture server, [CallerFilePath] string testClass = "")
        {
            lock (OpenLock)
            {
                if (_failure != null && _failedFor == server)
                {
                    throw new InvalidOperationException("The program did not start.", _failure);
                }
                if (_session == null || _session._shared != server)
                {
                    try
                    {
                        _session = new ProgramSession(server);
                        _session._testClass = testClass;
                    }
                    catch (Exception ex)
                    {
                        _failure = ex;
                        _failedFor = server;
                        throw;
                    }
                }
                if (_session._testClass != testClass)
                {
                    _session.Reseed();
                    _session._testClass = testClass;
                }
                _session.EnsureConnected();
                return _session;
            }
        }

        private ProgramSession(SqlServerFixture shared)
        {
            // The other test classes of the collection write their own rows into the shared
            // stand-in (rows no form writes); the program runs on databases of its own.
            _shared = shared;
            Server = new SqlServerFixture();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Server.Dispose();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Server.Dispose();
            // The tests' domain unloads as the test host ends, and the unload finalizes every object left
            // in it. Before that, the program's loop is ended and the unload waits for its thread (at most
            // a minute), so as not to finalize the program's objects while that thread still uses them.
            EventHandler close = (s, e) =>
            {
                if (_host != null && _host.IsHandleCreated)
                {
                    _host.BeginInvoke(new MethodInvoker(Application.ExitThread));
                    _uiThread.Join(TimeSpan.FromMinutes(1));
                }
            };
            AppDomain.CurrentDomain.DomainUnload += close;
            AppDomain.CurrentDomain.ProcessExit += close;
            // A dialog without a folder of its own opens on the desktop, which a user's account has.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            SignIn();

            Exception startError = null;
            ManualResetEvent started = new ManualResetEvent(false);
            _uiThread = new Thread(() =>
            {
                try
                {
                    // A fault that the program leaves unhandled on its thread fails the running
                    // test instead of ending the thread.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += (s, e) => _uiError = e.Exception;
                    Application.EnableVisualStyles();
                    _host = new Form { ShowInTaskbar = false, Opacity = 0 };
                    _host.Show();
                    System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
                    answerer.Tick += (s, e) => AnswerDialogs();
                    answerer.Start();
                    CommonAL.MainForm = new MainForm();
                    CommonAL.MainForm.Show();
                }
                catch (Exception ex)
                {
                    startError = ex;
                }
                started.Set();
                Application.Run();
            });
            _uiThread.IsBackground = true;
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();
            started.WaitOne(TimeSpan.FromMinutes(2));
            if (startError == null)
            {
                // The main window's dock loads the Project Manager once the loop runs.
                IAsyncResult loaded = _host.BeginInvoke(new MethodInvoker(() => { }));
                loaded.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2));
                startError = _uiError;
            }
            if (startError != null)
            {
                throw new InvalidOperationException("The main window did not open.", startError);
            }
        }

        /// <summary>
        /// Connects to the session's stand-in, loads the cached tables as the splash screen does
        /// and signs admin in as the Login form does.
        /// </summary>
        private void SignIn()
        {
            Connect();
            // The file dialogs open in the session's folder, as after a last import and export
            // there (a folder of an earlier stand-in is gone).
            CommonShared.SetSetting("LastImportedFile", Server.DataFolder);
            CommonShared.SetSetting("LastExportedFile", Server.DataFolder);
            CommonShared.AssignUOMIDsTODll();
            CommonBL.LoadAllStrings();

            int userId = CommonBL.LoadLoginDetails("admin", "admin");
            Assert(userId != 0, "admin could not sign in");
            CommonShared.LoginUserId = userId;
            CommonShared.UserName = "admin";
            CommonShared.IsAdmin = CommonBL.GetIsAdmin(userId);
            CommonShared.ActiveUserProfileId = CommonBL.LoadActivePreferenceOfUser(userId);
            // What the sign-in loads before the main window opens.
            SplashScreen.LoadUserData();
        }

        /// <summary>
        /// Moves the program onto a new stand-in with freshly seeded databases, signs in again and
        /// lists the projects there, so that one test class's rows don't meet the next one's jobs.
        /// </summary>
        private void Reseed()
        {
            SqlServerFixture used = Server;
            Server = new SqlServerFixture();
            SignIn();
            used.Dispose();
            // The documents left open belong to the databases before: closed, nothing saved.
            Answer = (text, buttons) => buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
            Run(() =>
            {
                foreach (DockWindow window in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows)
                {
                    Control content = (window as HostWindow)?.Content;
                    if (content != null && content != CommonAL.ProjectManager)
                    {
                        CommonAL.MainForm.radDock1.ActiveWindow = window;
                        CommonAL.MainForm.radDock1.CloseWindow(window, true);
                        content.Dispose();
                    }
                }
                CommonAL.ProjectManager.Refreshgrid();
            });
        }

        /// <summary>
        /// Points the program's connections at its own stand-in and opens them, as its start does.
        /// </summary>
        private void Connect()
        {
            CommonShared.ConnectionString = Server.ReferenceConnectionString + ";Pooling=false";
            CommonShared.UserConnectionString = Server.UserConnectionString + ";Pooling=false";
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            CommonBL.OpenConnection();
        }

        /// <summary>
        /// Connects again when another test class has pointed the program's connections elsewhere
        /// or closed them.
        /// </summary>
        private void EnsureConnected()
        {
            if (CommonShared.UserConnectionString != Server.UserConnectionString + ";Pooling=false"
                || CommonShared.UserConnection != global::DL.Common.SQLFunctions.Userconnection
                || CommonShared.AppConnection != global::DL.Common.SQLFunctions.connection
                || CommonShared.UserConnection.State != System.Data.ConnectionState.Open)
            {
                Connect();
            }
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new InvalidOperationException(message);
            }
        }
        #endregion

        #region running on the program's thread
        /// <summary>
        /// Runs the action on the program's thread and returns the texts of the message boxes it
        /// showed; an exception it throws is thrown here.
        /// </summary>
        public List<string> Run(Action action)
        {
            lock (_messages)
            {
                _messages.Clear();
            }
            EnsureConnected();
            _uiError = null;
            Exception error = null;
            IAsyncResult result = _host.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    action();
                }
                catch (TargetInvocationException ex)
                {
                    error = ex.InnerException;
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }));
            if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(3)))
            {
                string open = string.Join(", ", Application.OpenForms.Cast<Form>().ToArray().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                throw new TimeoutException("The program did not finish: " + string.Join(" | ", Messages()) + " (open: " + open + ")");
            }
            _host.EndInvoke(result);
            error = error ?? _uiError;
            if (error != null)
            {
                throw new InvalidOperationException("The program failed: " + error.Message + " | " + string.Join(" | ", Messages()), error);
            }
            Answer = null;
            FileToPick = null;
            return Messages();
        }

        /// <summary>
        /// The windows that keep a user from the main window once a job has ended: each open
        /// window that is disabled and each dialog left open; empty when the main window and the
        /// Project Manager in its dock take input again.
        /// </summary>
        public List<string> DisabledWindows()
        {
            List<string> windows = null;
            Run(() => windows = Application.OpenForms.Cast<Form>().ToArray()
                .Where(f => f != _host && f.Visible && (!f.Enabled || f.Modal))
                .Select(f => f.GetType().Name + (f.Modal ? " (dialog left open)" : " (disabled)"))
                .ToList());
            return windows;
        }

        private List<string> Messages()
        {
            lock (_messages)
            {
                return _messages.ToList();
            }
        }

        /// <summary>
        /// Answers the message boxes and file dialogs that are open, as a user clicking them.
        /// </summary>
        private void AnswerDialogs()
        {
            _answered.RemoveWhere(f => f.IsDisposed || !f.Visible);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                string typeName = form.GetType().Name;
                if (_answered.Contains(form))
                {
                    continue;
                }
                if (typeName == "MessageBoxForm")
                {
                    string text = Convert.ToString(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form));
                    object buttons = form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    MessageBoxButtons kind = buttons is MessageBoxButtons ? (MessageBoxButtons)buttons : MessageBoxButtons.OK;
                    lock (_messages)
                    {
                        _messages.Add(text);
                    }
                    DialogResult answer = Answer != null ? Answer(text, kind) : DialogResult.None;
                    if (answer == DialogResult.None)
                    {
                        answer = (kind == MessageBoxButtons.YesNo || kind == MessageBoxButtons.YesNoCancel) ? DialogResult.Yes : DialogResult.OK;
                    }
                    form.DialogResult = answer;
                }
                else if (typeName == "RadMessageBoxForm" && form.Visible)
                {
                    // The Telerik message box: its text is in the label "radlabel1", its buttons give its kind.
                    string text = Convert.ToString(form.Controls.Find("radlabel1", true).FirstOrDefault()?.Text);
                    List<DialogResult> results = AllControls(form).OfType<Button>().Select(b => b.DialogResult).ToList();
                    MessageBoxButtons kind = results.Contains(DialogResult.Yes) ? (results.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                        : results.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
                    lock (_messages)
                    {
                        _messages.Add(text);
                    }
                    DialogResult answer = Answer != null ? Answer(text, kind) : DialogResult.None;
                    if (answer == DialogResult.None)
                    {
                        answer = (kind == MessageBoxButtons.YesNo || kind == MessageBoxButtons.YesNoCancel) ? DialogResult.Yes : DialogResult.OK;
                    }
                    form.DialogResult = answer;
                }
                else if (typeName == "DialogForm" && form.GetType().DeclaringType == typeof(CommonDialog))
                {
                    if (FileToPick == null)
                    {
                        form.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    List<Control> controls = AllControls(form).ToList();
                    ComboBox fileName = controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox));
                    fileName.Text = FileToPick;
                    Button accept = controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save");
                    // Clicked after this tick, once: the dialog may open a message box of its own.
                    _answered.Add(form);
                    form.BeginInvoke(new MethodInvoker(accept.PerformClick));
                }
            }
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
        #endregion

        #region reaching into a form
        /// <summary>A control or field of a form, by its name.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(form);
                }
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Sets a field of a form, by its name.</summary>
        public static void SetField(object form, string name, object value)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    field.SetValue(form, value);
                    return;
                }
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Runs a handler of a form as its control raises it (sender null, empty arguments).</summary>
        public static object Invoke(object form, string handler, params object[] arguments)
        {
            for (Type type = form.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == handler && (arguments.Length == 0 ? m.GetParameters().Length <= 2 : m.GetParameters().Length == arguments.Length));
                if (method != null)
                {
                    object[] values = arguments;
                    if (arguments.Length == 0 && method.GetParameters().Length == 2)
                    {
                        values = new object[] { null, EventArgs.Empty };
                    }
                    return method.Invoke(form, values);
                }
            }
            throw new MissingMethodException(form.GetType().Name, handler);
        }

        /// <summary>Runs a handler that the form raises for a click (sender null, empty arguments).</summary>
        public static void Click(object form, string handler)
        {
            Invoke(form, handler);
        }
        #endregion
    }
}
