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
    /// The test version's start: Program.Main opens the login, which checks the user against the
    /// seeded user table and opens the main form with the Project Manager.
    /// </summary>
    [Collection("SqlServer")]
    public class StartTests
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(90);
        private readonly SqlServerFixture _server;

        public StartTests(SqlServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void TestVersionStartsAtLoginAndOpensTheProjectManager()
        {
            CommonShared.ConnectionString = _server.ReferenceConnectionString;
            CommonShared.UserConnectionString = _server.UserConnectionString;
            CommonShared.AppConnection = new SqlConnection(CommonShared.ConnectionString);
            CommonShared.UserConnection = new SqlConnection(CommonShared.UserConnectionString);
            CommonShared.LoginUserId = 0;
            CommonAL.MainForm = null;
            CommonShared.IsTestVersion = true;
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
            try
            {
                Login login = (Login)WaitFor(() => OpenForms().OfType<Login>().FirstOrDefault(f => f.Visible));

                // A wrong password is refused with the login's message, and the login stays.
                SignIn(login, "admin", "wrong");
                Form refusal = (Form)WaitFor(() => OpenForms().FirstOrDefault(f => !(f is Login) && f.Visible && f.Text == CommonShared.AppTitle));
                Assert.Contains("Invalid user name or password.", MessageText(refusal));
                refusal.BeginInvoke((Action)refusal.Close);
                WaitFor(() => refusal.IsDisposed || !refusal.Visible ? (object)true : null);
                Assert.Null(CommonAL.MainForm);
                Assert.Equal(0, CommonShared.LoginUserId);

                // The seeded user signs in and the Project Manager lists the seeded projects.
                SignIn(login, "admin", "admin");
                MainForm mainForm = (MainForm)WaitFor(() => CommonAL.MainForm != null && CommonAL.MainForm.Visible && CommonAL.ProjectManager != null ? CommonAL.MainForm : null);
                Assert.Equal(1, CommonShared.LoginUserId);
                Assert.True(CommonShared.IsAdmin);
                List<string> listed = (List<string>)mainForm.Invoke((Func<List<string>>)(() =>
                    CommonAL.ProjectManager.radGridProjects.Rows.Select(r => Convert.ToString(r.Cells["ProjectName"].Value)).ToList()));
                List<string> seeded = SeededProjectNames().ToList();
                Assert.NotEmpty(seeded);
                Assert.Equal(seeded.OrderBy(n => n), listed.OrderBy(n => n));
                mainForm.BeginInvoke((Action)mainForm.Close);
                Assert.True(ui.Join(Timeout), "the program did not end after the main form closed");
                Assert.Null(failure);
            }
            finally
            {
                CommonShared.IsTestVersion = false;
                CommonAL.MainForm = null;
                CommonAL.ProjectManager = null;
            }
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

        private IEnumerable<string> SeededProjectNames()
        {
            using (SqlConnection connection = new SqlConnection(_server.UserConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT ProjectName FROM Project", connection))
            {
                DataTable projects = new DataTable();
                adapter.Fill(projects);
                return projects.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ProjectName"])).Distinct().ToList();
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
            throw new TimeoutException("the program did not get there in time");
        }
    }
}
