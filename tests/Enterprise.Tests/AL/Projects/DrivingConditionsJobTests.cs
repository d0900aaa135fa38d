/*
 * Checks that the two driving-conditions check boxes come back as they were stored, with only the
 * second heading ticked, instead of falling back to the first. One job saves a preferences profile
 * with only the second box ticked and then switches between it and the default profile. The other
 * marks the lowest-numbered project for the second heading only, opens and saves it on the project
 * screen, and reads the row back. Both jobs read the boxes through Ticked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// Driving conditions that leave the first heading unticked, loaded over a first heading that
    /// is ticked: a profile picked in the preferences and a project opened for editing keep them
    /// as they were saved.
    /// </summary>
    [Collection("SqlServer")]
    public class DrivingConditionsJobTests
    {
        /// <summary>
        /// A new session for every job, since xUnit creates a new instance of the class for each
        /// test.
        /// </summary>
        private readonly ProgramSession _program;

        public DrivingConditionsJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Gives the Checked state of the first and then the second heading box, so a job can
        /// compare it with a two-element array such as { true, false }.
        /// </summary>
        private static bool[] Ticked(object form)
        {
            return new[] { "First", "Second" }.Select(n => ProgramSession.Field<RadCheckBox>(form, "radChkboxDrvCond" + n + "Heading").Checked).ToArray();
        }

        [Fact]
        public void Preferences_ProfileOfTheSecondHeadingPickedAfterTheDefault_TicksOnlyThatHeading()
        {
            _program.Run(() =>
            {
                using (UserPreferences preferences = new UserPreferences())
                {
                    // ShowInTaskbar is cleared before Show, so the form is shown without a taskbar
                    // button.
                    preferences.ShowInTaskbar = false;
                    preferences.Show();
                    // The profile selected when the form opens. Its id is kept so the job can
                    // switch back to it, and it must tick only the first heading.
                    int defaultProfile = Convert.ToInt32(ProgramSession.Field<RadDropDownList>(preferences, "ddlProfileName").SelectedValue);
                    Assert.Equal(new[] { true, false }, Ticked(preferences));
                    // Only the second heading is left ticked. The selection read straight after
                    // SaveProfileAs is kept as the new profile's id.
                    ProgramSession.Field<RadCheckBox>(preferences, "radChkboxDrvCondSecondHeading").Checked = true;
                    ProgramSession.Field<RadCheckBox>(preferences, "radChkboxDrvCondFirstHeading").Checked = false;
                    preferences.SaveProfileAs("Second Heading");
                    int secondProfile = Convert.ToInt32(ProgramSession.Field<RadDropDownList>(preferences, "ddlProfileName").SelectedValue);

                    // Switching to the default and then to the new profile makes the form load
                    // each profile's stored boxes: { true, false } for the default, { false, true
                    // } for the new one.
                    ProgramSession.Field<RadDropDownList>(preferences, "ddlProfileName").SelectedValue = defaultProfile;
                    Assert.Equal(new[] { true, false }, Ticked(preferences));
                    ProgramSession.Field<RadDropDownList>(preferences, "ddlProfileName").SelectedValue = secondProfile;
                    Assert.Equal(new[] { false, true }, Ticked(preferences));
                }
            });
        }

        [Fact]
        public void Project_OfTheSecondHeadingOpenedAndSaved_KeepsOnlyThatHeading()
        {
            // The lowest ProjectID is used, so the job needs at least one seeded project. Its
            // flags are set to the second heading only before the program opens it.
            int projectId = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT MIN(ProjectID) FROM Project", CommonShared.ConnectionType.User));
            SQLFunctions.ExecuteNonQuery("UPDATE Project SET IsDrivingConditionsFirst = 0, IsDrivingConditionsSecond = 1 WHERE ProjectID = @ID",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", projectId));
            // Run must give back no texts at all, so opening, saving and closing the project raise
            // no messages.
            Assert.Empty(_program.Run(() =>
            {
                // The boxes must already show the stored flags when the project opens, before
                // anything is changed.
                ModifyProject opened = SeededProjectJobTests.OpenFromProjectManager(projectId);
                Assert.Equal(new[] { false, true }, Ticked(opened));
                // Saved first and then closed through CloseWithoutSaving, which clears NeedSaving
                // so the close asks nothing.
                opened.Save();
                ProjectJobTests.CloseWithoutSaving(opened);
            }));
            // The row read after the run must still hold 0 and 1. This shows the save wrote back
            // the boxes as loaded, not a default.
            DataRow saved = SQLFunctions.GetDataTable("SELECT IsDrivingConditionsFirst, IsDrivingConditionsSecond FROM Project WHERE ProjectID = @ID",
                CommonShared.ConnectionType.User, new SqlParameter("@ID", projectId)).Rows[0];
            Assert.Equal(new[] { false, true }, new[] { Convert.ToBoolean(saved[0]), Convert.ToBoolean(saved[1]) });
        }
    }
}
