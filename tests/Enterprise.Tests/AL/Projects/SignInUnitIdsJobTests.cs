using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using UOMConversion;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The unit ids that the sign-in hands to the conversion library: a seeded project switched to
    /// Metric on Project Preferences right after signing in, before any line item is opened, keeps
    /// its velocity limits.
    /// </summary>
    [Collection("SqlServer")]
    public class SignInUnitIdsJobTests
    {
        private readonly ProgramSession _program;

        public SignInUnitIdsJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void SignIn_ThenMetricOnProjectPreferences_KeepsTheVelocityLimits()
        {
            // The main window that the Login form opens ends its program when it closes, so the
            // program runs in an application domain of its own, on the session's databases.
            AppDomain domain = AppDomain.CreateDomain("SignInUnitIds", null, AppDomain.CurrentDomain.SetupInformation);
            string[] limits;
            try
            {
                SignInUnitIdsRunner runner = (SignInUnitIdsRunner)domain.CreateInstanceAndUnwrap(typeof(SignInUnitIdsRunner).Assembly.FullName, typeof(SignInUnitIdsRunner).FullName);
                limits = runner.SwitchToMetric(_program.Server.ReferenceConnectionString, _program.Server.UserConnectionString);
            }
            finally
            {
                AppDomain.Unload(domain);
            }

            // Boiler Feed Water's liquid and cavitating 30 ft/s are 9.144 m/s on the switched screen
            // and once reopened.
            Assert.Equal(new[] { "9.14 m/s, 9.14 m/s", "9.14 m/s, 9.14 m/s" }, limits);
        }
    }

    /// <summary>
    /// Signs admin in at the Login form with no unit ids assigned, as the program starts, and
    /// switches Boiler Feed Water to Metric on Project Preferences and saves it.
    /// </summary>
    public class SignInUnitIdsRunner : MarshalByRefObject
    {
        /// <summary>The seeded Metric unit system.</summary>
        private const int Metric = 301;

        /// <summary>
        /// The liquid and cavitating velocity limits and their units, as the switched screen shows
        /// them and as the saved project reopens.
        /// </summary>
        public string[] SwitchToMetric(string referenceConnectionString, string userConnectionString)
        {
            CommonShared.ConnectionString = referenceConnectionString;
            CommonShared.UserConnectionString = userConnectionString;
            CommonShared.AppConnection = new SqlConnection(referenceConnectionString);
            CommonShared.UserConnection = new SqlConnection(userConnectionString);
            string[] limits = new string[2];
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    // The conversion library's unit ids as the sign-in finds them at the start:
                    // none assigned, whatever another test of the run assigned.
                    foreach (FieldInfo unitId in typeof(UnitConversion).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name.StartsWith("UOM_")))
                    {
                        unitId.SetValue(null, 0L);
                    }
                    Login login = new Login();
                    login.Show();
                    ProgramSession.Field<RadTextBox>(login, "txtUserName").Text = "admin";
                    ProgramSession.Field<RadTextBox>(login, "txtPassword").Text = "admin";
                    ProgramSession.Click(login, "btnLogin_Click");

                    ModifyProject project = ProjectJobTests.OpenProject(BoilerFeedWater());
                    ProgramSession.Field<RadDropDownList>(project, "ddlUnitSystem").SelectedValue = Metric;
                    limits[0] = VelocityLimits(project);
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                    ProjectJobTests.CloseWithoutSaving(project);

                    project = ProjectJobTests.OpenProject(BoilerFeedWater());
                    limits[1] = VelocityLimits(project);
                    ProjectJobTests.CloseWithoutSaving(project);
                    CommonAL.MainForm.Close();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!ui.Join(TimeSpan.FromMinutes(3)))
            {
                throw new TimeoutException("The program did not finish.");
            }
            if (failure != null)
            {
                throw new InvalidOperationException(failure.ToString());
            }
            return limits;
        }

        internal static DataRow BoilerFeedWater()
        {
            return SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "Boiler Feed Water")).Rows[0];
        }

        private static string VelocityLimits(ModifyProject project)
        {
            return Math.Round(Convert.ToDouble(ProgramSession.Field<RadTextBox>(project, "txtLiquidVelocityLimit").Text), 2)
                + " " + ProgramSession.Field<RadDropDownList>(project, "ddlLiquidVelocityUOM").Text
                + ", " + Math.Round(Convert.ToDouble(ProgramSession.Field<RadTextBox>(project, "txtCavitatingVelocityLimit").Text), 2)
                + " " + ProgramSession.Field<RadDropDownList>(project, "ddlCavitatingVelocityUOM").Text;
        }
    }
}
