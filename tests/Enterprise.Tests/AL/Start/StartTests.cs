using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Start
{
    /// <summary>
    /// The start on databases of its own: a fresh copy of the seed, so that the Project Manager
    /// lists exactly the seeded projects.
    /// </summary>
    [CollectionDefinition("Start")]
    public class StartCollection : ICollectionFixture<SqlServerFixture>
    {
    }

    /// <summary>
    /// The test version's start: Program.Main opens the login, which checks the user against the
    /// seeded user table and opens the main form with the Project Manager. The program runs in an
    /// application domain of its own, because closing its main form ends the whole application
    /// (Application.Exit), which would also close the windows of the other tests.
    /// </summary>
    [Collection("Start")]
    public class StartTests
    {
        private readonly SqlServerFixture _server;

        public StartTests(SqlServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void TestVersionStartsAtLoginAndOpensTheProjectManager()
        {
            AppDomain domain = AppDomain.CreateDomain("Start", null, AppDomain.CurrentDomain.SetupInformation);
            StartRun run;
            try
            {
                StartRunner runner = (StartRunner)domain.CreateInstanceAndUnwrap(typeof(StartRunner).Assembly.FullName, typeof(StartRunner).FullName);
                run = runner.Run(_server.ReferenceConnectionString, _server.UserConnectionString);
            }
            finally
            {
                AppDomain.Unload(domain);
            }

            // A wrong password is refused with the login's message, and no one is signed in.
            Assert.Contains("Invalid user name or password.", run.RefusalText);
            Assert.False(run.MainFormAfterRefusal);
            Assert.Equal(0, run.UserIdAfterRefusal);

            // The seeded user signs in and the Project Manager lists the seeded projects.
            Assert.Equal(1, run.UserId);
            Assert.True(run.IsAdmin);
            List<string> seeded = SeededProjectNames();
            Assert.NotEmpty(seeded);
            Assert.Equal(seeded.OrderBy(n => n), run.Listed.OrderBy(n => n));
            Assert.True(run.Ended, "the program did not end after the main form closed");
            Assert.Null(run.Failure);
        }

        private List<string> SeededProjectNames()
        {
            using (SqlConnection connection = new SqlConnection(_server.UserConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT ProjectName FROM Project", connection))
            {
                DataTable projects = new DataTable();
                adapter.Fill(projects);
                return projects.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ProjectName"])).Distinct().ToList();
            }
        }
    }

    /// <summary>
    /// What the start showed, handed back from the program's application domain.
    /// </summary>
    [Serializable]
    public class StartRun
    {
        public string RefusalText;
        public bool MainFormAfterRefusal;
        public int UserIdAfterRefusal;
        public int UserId;
        public bool IsAdmin;
        public string[] Listed;
        public bool Ended;
        public string Failure;
    }

    /// <summary>
    /// Runs Program.Main of the test version on a thread of its own and drives the login as a user
    /// would; every wait is time-limited.
    /// </summary>
    public class StartRunner : MarshalByRefObject
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(90);

        public StartRun Run(string referenceConnectionString, string userConnectionString)
        {
            CommonShared.ConnectionString = referenceConnectionString;
            CommonShared.UserConnectionString = userConnectionString;
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            CommonShared.IsTestVersion = true;
            StartRun run = new StartRun();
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

            Login login = (Login)WaitFor(() => OpenForms().OfType<Login>().FirstOrDefault(f => f.Visible && f.IsHandleCreated));

            SignIn(login, "admin", "wrong");
            Form refusal = (Form)WaitFor(() => OpenForms().FirstOrDefault(f => !(f is Login) && f.Visible && f.IsHandleCreated && f.Text == CommonShared.AppTitle));
            run.RefusalText = MessageText(refusal);
            refusal.BeginInvoke((Action)refusal.Close);
            WaitFor(() => refusal.IsDisposed || !refusal.Visible ? (object)true : null);
            run.MainFormAfterRefusal = CommonAL.MainForm != null;
            run.UserIdAfterRefusal = CommonShared.LoginUserId;

            SignIn(login, "admin", "admin");
            MainForm mainForm = (MainForm)WaitFor(() => CommonAL.MainForm != null && CommonAL.MainForm.Visible && CommonAL.MainForm.IsHandleCreated && CommonAL.ProjectManager != null ? CommonAL.MainForm : null);
            run.UserId = CommonShared.LoginUserId;
            run.IsAdmin = CommonShared.IsAdmin;
            run.Listed = (string[])mainForm.Invoke((Func<string[]>)(() =>
                CommonAL.ProjectManager.radGridProjects.Rows.Select(r => Convert.ToString(r.Cells["ProjectName"].Value)).ToArray()));
            mainForm.BeginInvoke((Action)mainForm.Close);
            run.Ended = ui.Join(Timeout);
            run.Failure = failure?.ToString();
            return run;
        }

        /// <summary>
        /// Types the name and password into the login and clicks its Login button.
        /// </summary>
        private static void SignIn(Login login, string userName, string password)
        {
            login.BeginInvoke((Action)(() =>
            {
                Field<RadTextBox>(login, "txtUserName").Text = userName;
                Field<RadTextBox>(login, "txtPassword").Text = password;
                typeof(Login).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { login, EventArgs.Empty });
            }));
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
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

        /// <summary>
        /// The text that a message box shows: its own text fields, as it draws the text itself.
        /// </summary>
        private static string MessageText(Form messageBox)
        {
            IEnumerable<string> texts = messageBox.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(f => f.FieldType == typeof(string)).Select(f => Convert.ToString(f.GetValue(messageBox)));
            return string.Join("\n", texts.Concat(messageBox.Controls.Cast<Control>().Select(c => c.Text)));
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
            throw new TimeoutException("the program did not get there in time");
        }
    }
}
