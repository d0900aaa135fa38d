/*
 * Saves a new project with the offer type set to Repeat through ProjectJobTests.SaveNewProject,
 * recording the drop-down's item texts in the pick step. It then checks the stored OfferType and
 * reopens the project in a second run to see that the box shows Repeat. The reopened project is
 * closed in finally, so a failing assert still takes it out of the dock.
 */
using System;
using System.Data;
using System.Linq;
using AL.CPQ.Forms;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The project screen's Offer Type: its list names New and Repeat, and a project saved as
    /// Repeat shows Repeat when it is opened again.
    /// </summary>
    [Collection("SqlServer")]
    public class OfferTypeJobTests
    {
        private readonly ProgramSession _program;

        public OfferTypeJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void OfferType_SavedAsRepeat_ReopensAsRepeat()
        {
            string[] listed = null;
            DataRow saved = ProjectJobTests.SaveNewProject(_program, "Cooling Water Repeat Order", project =>
            {
                RadDropDownList offerType = ProgramSession.Field<RadDropDownList>(project, "csddlOfferType");
                // The item texts are copied out inside the run and checked after it.
                listed = offerType.Items.Select(i => i.Text).ToArray();
                // The enum's number is given as a string. The saved OfferType column is then
                // compared with the same number.
                offerType.SelectedValue = Convert.ToString((int)CommonShared.ProjType.Repeat);
            });
            Assert.Equal(new[] { "New", "Repeat" }, listed);
            Assert.Equal((int)CommonShared.ProjType.Repeat, Convert.ToInt32(saved["OfferType"]));

            _program.Run(() =>
            {
                ModifyProject project = ProjectJobTests.OpenProject(saved);
                try
                {
                    // Text, not the value, is read, so the check is on what the box shows after
                    // reopening.
                    Assert.Equal("Repeat", ProgramSession.Field<RadDropDownList>(project, "csddlOfferType").Text);
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });
        }
    }
}
