using System;
using System.Data;
using System.Data.SqlClient;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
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
        /// <summary>The seeded Metric unit system.</summary>
        private const int Metric = 301;

        private readonly ProgramSession _program;

        public SignInUnitIdsJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void SignIn_ThenMetricOnProjectPreferences_KeepsTheVelocityLimits()
        {
            // The program of its own application domain starts with no unit ids assigned, whatever
            // another test of the run assigned in this one.
            SignInRun run = ManageJobTests.SignIn(_program, "admin", "admin", SwitchToMetric);

            // Boiler Feed Water's liquid and cavitating 30 ft/s are 9.144 m/s on the switched screen
            // and once reopened.
            Assert.Equal(new[] { "9.14 m/s, 9.14 m/s", "9.14 m/s, 9.14 m/s" }, run.Shown);
        }

        internal static DataRow BoilerFeedWater()
        {
            return SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "Boiler Feed Water")).Rows[0];
        }

        /// <summary>
        /// Switches Boiler Feed Water to Metric on Project Preferences and saves it; the liquid and
        /// cavitating velocity limits with their units, as the switched screen shows them and as the
        /// saved project reopens.
        /// </summary>
        private static string[] SwitchToMetric()
        {
            string[] limits = new string[2];
            ModifyProject project = ProjectJobTests.OpenProject(BoilerFeedWater());
            ProgramSession.Field<RadDropDownList>(project, "ddlUnitSystem").SelectedValue = Metric;
            limits[0] = VelocityLimits(project);
            project.Save();
            Assert.True(CommonShared.IsProjectSave);
            ProjectJobTests.CloseWithoutSaving(project);

            project = ProjectJobTests.OpenProject(BoilerFeedWater());
            limits[1] = VelocityLimits(project);
            ProjectJobTests.CloseWithoutSaving(project);
            return limits;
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
