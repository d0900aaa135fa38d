/*
 * Saves a new project through ProjectJobTests.SaveNewProject. Its callback records the valve and
 * actuator lists and their defaults, then switches the actuator to the HM product. The saved row's
 * Valves and Actuator columns are checked, and the project is reopened to see that both lists show
 * what was saved.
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
    /// The project screen's default valve and actuator: the lists name the products, a new
    /// project takes the profile's globe valve and spring-diaphragm actuator, and a project saved
    /// with the rack-and-pinion actuator shows it when it is opened again.
    /// </summary>
    [Collection("SqlServer")]
    public class DefaultProductJobTests
    {
        private readonly ProgramSession _program;

        public DefaultProductJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void DefaultActuator_SavedAsRackAndPinion_ReopensAsRackAndPinion()
        {
            // Assigned inside the callback and checked after SaveNewProject returns.
            string[] valves = null, actuators = null;
            string valve = null, actuator = null;
            DataRow saved = ProjectJobTests.SaveNewProject(_program, "Rack and Pinion Quote", project =>
            {
                RadDropDownList valveList = ProgramSession.Field<RadDropDownList>(project, "csddlValve");
                RadDropDownList actuatorList = ProgramSession.Field<RadDropDownList>(project, "csddlActuator");
                valves = valveList.Items.Select(i => i.Text).ToArray();
                actuators = actuatorList.Items.Select(i => i.Text).ToArray();
                valve = valveList.Text;
                actuator = actuatorList.Text;
                // Selects by product value; the list then shows the rack-and-pinion text checked
                // on reopen.
                actuatorList.SelectedValue = (int)CommonShared.Product.HM;
            });
            Assert.Equal(new[] { "Globe Control Valve GV", "CAST 2", "G", "CRYO" }, valves);
            Assert.Equal(new[] { "Spring-Diaphragm Actuator SD", "Double-Acting Rack-and-Pinion Actuator RP" }, actuators);
            Assert.Equal("Globe Control Valve GV", valve);
            Assert.Equal("Spring-Diaphragm Actuator SD", actuator);
            // The saved row stores the valve as the CAST product value and the actuator as HM.
            Assert.Equal((int)CommonShared.Product.CAST, Convert.ToInt32(saved["Valves"]));
            Assert.Equal((int)CommonShared.Product.HM, Convert.ToInt32(saved["Actuator"]));

            _program.Run(() =>
            {
                // Opened from the saved row and closed without saving, so the check does not
                // change the project.
                ModifyProject project = ProjectJobTests.OpenProject(saved);
                try
                {
                    Assert.Equal("Globe Control Valve GV", ProgramSession.Field<RadDropDownList>(project, "csddlValve").Text);
                    Assert.Equal("Double-Acting Rack-and-Pinion Actuator RP", ProgramSession.Field<RadDropDownList>(project, "csddlActuator").Text);
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });
        }
    }
}
