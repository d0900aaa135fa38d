using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The Manage tab's App Users and DB Backup, run from their ribbon buttons: a user added and
    /// signing in at the Login form, and the reference database backed up to a file the user names.
    /// </summary>
    [Collection("SqlServer")]
    public class ManageJobTests : IDisposable
    {
        private readonly ProgramSession _program;

        public ManageJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Each job leaves the main window taking input again, as its user finds it afterwards.
        /// </summary>
        public void Dispose()
        {
            Assert.Empty(_program.DisabledWindows());
        }

        /// <summary>
        /// Works the dialog of type T that the ribbon button opens, on the program's thread, then
        /// clicks the button.
        /// </summary>
        private static void FromRibbon<T>(string handler, Action<T> action) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    try
                    {
                        action(dialog);
                    }
                    finally
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            ProgramSession.Click(CommonAL.MainForm, handler);
        }

        [Fact]
        public void AppUsers_AddedUserSignsInWithItsChangedPassword_AndCannotOnceDeleted()
        {
            List<string> messages = _program.Run(() => FromRibbon<UserPreferences>("radbuttonNewUser_Click", users =>
            {
                ProgramSession.Field<RadTextBoxControl>(users, "txtuserLastName").Text = "Jane Roe";
                ProgramSession.Field<RadTextBoxControl>(users, "txtUserName").Text = "jroe";
                ProgramSession.Field<RadTextBoxControl>(users, "txtPassword").Text = "first";
                ProgramSession.Click(users, "btnSave_Click");
                ProgramSession.Field<RadTextBoxControl>(users, "txtPassword").Text = "second";
                ProgramSession.Click(users, "btnSave_Click");
            }));
            Assert.Equal(new[] { "User saved successfully.", "User saved successfully." }, messages.ToArray());
            int userId = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT UserID FROM UserInfo WHERE UserName = 'jroe' AND Name = 'Jane Roe'", CommonShared.ConnectionType.User));

            Assert.Equal(new SignInRun { UserId = userId, Messages = new string[0] }, SignIn(_program, "jroe", "second"));

            messages = _program.Run(() => FromRibbon<UserPreferences>("radbuttonNewUser_Click", users =>
            {
                ProgramSession.Field<RadDropDownList>(users, "ddlProfileName").SelectedValue = userId;
                ProgramSession.Click(users, "btnDelete_Click");
            }));
            Assert.Equal(new[] { "Do you want to delete the selected user?" }, messages.ToArray());
            Assert.Equal(new SignInRun { UserId = 0, Messages = new[] { "Invalid user name or password." } }, SignIn(_program, "jroe", "second"));
        }

        [Fact]
        public void DBBackup_BacksTheReferenceDatabaseUpToTheFileNamed()
        {
            string file = Path.Combine(_program.Server.DataFolder, "AlneRenRef.bak");
            _program.FileToPick = file;
            List<string> messages = _program.Run(() => FromRibbon<SqlDataBaseBackUp>("radBtnDBbackup_Click", backup =>
            {
                ProgramSession.Field<RadDropDownList>(backup, "ddldbname").SelectedValue = SqlServerFixture.ReferenceDatabase;
                ProgramSession.Click(backup, "btnbackup_Click");
            }));
            Assert.Equal(new[] { "Backup done Successfully !" }, messages.ToArray());
            Assert.True(new FileInfo(file).Length > 0, file);
        }

        /// <summary>
        /// Signs in at the Login form of a program started in an application domain of its own
        /// (its main window, once open, ends that program when it closes) on the session's databases,
        /// and runs the given step, if any, in the main window that opens.
        /// </summary>
        internal static SignInRun SignIn(ProgramSession program, string userName, string password, Func<string[]> inMainWindow = null)
        {
            AppDomain domain = AppDomain.CreateDomain("SignIn", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                SignInRunner runner = (SignInRunner)domain.CreateInstanceAndUnwrap(typeof(SignInRunner).Assembly.FullName, typeof(SignInRunner).FullName);
                return runner.SignIn(program.Server.ReferenceConnectionString, program.Server.UserConnectionString, userName, password, inMainWindow);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }

    /// <summary>
    /// Who the Login form signed in (0 for no one) and the messages it showed.
    /// </summary>
    [Serializable]
    public class SignInRun
    {
        public int UserId;
        public string[] Messages;
        /// <summary>What the step run in the main window read there.</summary>
        public string[] Shown;

        public override bool Equals(object obj)
        {
            SignInRun run = obj as SignInRun;
            return run != null && run.UserId == UserId && run.Messages.SequenceEqual(Messages);
        }

        public override int GetHashCode()
        {
            return UserId;
        }

        public override string ToString()
        {
            return UserId + ": " + string.Join(" | ", Messages);
        }
    }

    /// <summary>
    /// Types the name and password into a Login form and clicks Login, answering its message boxes.
    /// </summary>
    public class SignInRunner : MarshalByRefObject
    {
        public SignInRun SignIn(string referenceConnectionString, string userConnectionString, string userName, string password, Func<string[]> inMainWindow)
        {
            CommonShared.ConnectionString = referenceConnectionString;
            CommonShared.UserConnectionString = userConnectionString;
            CommonShared.AppConnection = new SqlConnection(referenceConnectionString);
            CommonShared.UserConnection = new SqlConnection(userConnectionString);
            SignInRun run = new SignInRun();
            List<string> messages = new List<string>();
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    // A fault of the main window that the sign-in opens fails the test.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += (s, e) => failure = failure ?? e.Exception;
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "RadMessageBoxForm" && f.Visible).ToArray())
                        {
                            messages.Add(box.Controls.Find("radlabel1", true).First().Text);
                            box.DialogResult = DialogResult.OK;
                        }
                    };
                    answer.Start();
                    Login login = new Login();
                    login.Show();
                    ProgramSession.Field<RadTextBox>(login, "txtUserName").Text = userName;
                    ProgramSession.Field<RadTextBox>(login, "txtPassword").Text = password;
                    ProgramSession.Click(login, "btnLogin_Click");
                    run.UserId = CommonShared.LoginUserId;
                    run.Shown = inMainWindow?.Invoke();
                    CommonAL.MainForm?.Close();
                    login.Close();
                    answer.Dispose();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null)
            {
                throw new InvalidOperationException(failure.ToString());
            }
            run.Messages = messages.ToArray();
            return run;
        }
    }
}
