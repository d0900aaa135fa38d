using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using AL.Common.DraviNo;
using DL.Common;
using Enterprise.Tests.AL.LineItems;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The unit systems as a user switches them: admin's profile switched to Metric in User
    /// Preference and saved gives a new project in metric units, whose water line item calculates,
    /// saves and reopens in them; a seeded project's unit system switched on the project screen
    /// and back gives each system's units.
    /// </summary>
    [Collection("SqlServer")]
    public class UnitSystemJobTests
    {
        #region fields
        /// <summary>The seeded unit systems.</summary>
        private const int USCustomary = 300;
        private const int Metric = 301;

        /// <summary>The density row of the service conditions grid, and its unit column.</summary>
        private const int Density = 8;
        private const int Units = 1;

        /// <summary>The unit lists of the project and preference screens: gas and liquid flow, pressure, temperature, density, velocity.</summary>
        private static readonly string[] UnitLists = { "ddlGasFlowRate", "ddlLiquidFLowRate", "ddlPressure", "ddlTemperature", "ddlDensity", "ddlVelocity" };

        private readonly ProgramSession _program;
        #endregion

        public UnitSystemJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// Water in the first condition of the line item, calculated; its required Cv as shown.
        /// </summary>
        private static string CalculateWater(Lineitems lineItem, string flow, string p1, string p2, string temperature)
        {
            ChooseFluid(lineItem, Water);
            Enter(lineItem, FlowLiquid, FirstCondition, flow);
            Enter(lineItem, P1, FirstCondition, p1);
            Enter(lineItem, P2, FirstCondition, p2);
            Enter(lineItem, Temperature, FirstCondition, temperature);
            CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
            return Result(lineItem, Cv, FirstCondition);
        }

        /// <summary>The units that the screen's unit lists show.</summary>
        private static string[] ShownUnits(Form form)
        {
            return UnitLists.Select(list => ProgramSession.Field<RadDropDownList>(form, list).Text).ToArray();
        }

        /// <summary>The units of the line item's flow, P1, temperature, density and valve outlet velocity rows.</summary>
        private static string[] RowUnits(Lineitems lineItem)
        {
            return new[] { FlowLiquid, P1, Temperature, Density, ValveOutletVelocity }.Select(row => Result(lineItem, row, Units)).ToArray();
        }

        private static DataRow SavedProject(string name)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", name)).Rows[0];
        }
        #endregion

        [Fact]
        public void MetricProfile_GivesAProjectWhoseWaterLineItemCalculatesSavesAndReopensInMetric()
        {
            // The same service in US units on a seeded project: 50 m3/h is 220.144 US gpm, 10 and
            // 7 bar g are 159.734 and 116.222 psia, 20 C is 68 F.
            string usCv = null;
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(SavedProject("Crude Unit Revamp"));
                try
                {
                    usCv = CalculateWater(lineItem, "220.144", "159.734", "116.222", "68");
                }
                finally
                {
                    Close(lineItem);
                }

                using (UserPreferences preferences = new UserPreferences())
                {
                    preferences.ShowInTaskbar = false;
                    preferences.Show();
                    RadDropDownList unitSystem = ProgramSession.Field<RadDropDownList>(preferences, "ddlUnitSystem");
                    Assert.Equal(new[] { "US Customary", "Metric" }, unitSystem.Items.Select(item => item.Text).ToArray());
                    unitSystem.SelectedValue = Metric;
                    Assert.Equal(new[] { "Nm3/h", "m3/h", "bar(g)", "°C", "kg/m3", "m/s" }, ShownUnits(preferences));
                    // 10 bar g is within the valve's rating.
                    ProgramSession.Field<CsUnitValueInput1>(preferences, "csUnitValueMaxDesignPressure").TextBoxComponent.Text = "10";
                    ProgramSession.Click(preferences, "btnSave_Click");
                }
            });
            DataRow project = ProjectJobTests.SaveNewProject(_program, "Metric Quote");
            Assert.Equal(new[] { Metric, 23, 183, 9, 15, 191, 153 },
                new[] { "UnitSystem", "GasFlowRateUnit", "LiquidFlowRateUnit", "PressureUnit", "TemperatureUnit", "DensityUnit", "VelocityUnit" }
                    .Select(column => Convert.ToInt32(project[column])).ToArray());

            string[] metricUnits = { "m3/h", "bar(g)", "°C", "kg/m3", "m/s" };
            string guid = null, cv = null;
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    // The profile's company and its site.
                    Assert.Equal("Valve Company", ProgramSession.Field<RadDropDownList>(lineItem, "csddlCompanyName").Text);
                    Assert.Equal("Main Plant", ProgramSession.Field<RadDropDownList>(lineItem, "csddlManufacturingsite").Text);
                    cv = CalculateWater(lineItem, "50", "10", "7", "20");
                    Assert.InRange(Number(cv) / Number(usCv), 0.99, 1.01);
                    Assert.Equal(metricUnits, RowUnits(lineItem));
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "FV-M01";
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    Assert.True(CommonAL.MainForm.IsLISaved);
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    Close(lineItem);
                }
            });

            _program.Run(() =>
            {
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    Assert.Equal(metricUnits, RowUnits(lineItem));
                    Assert.Equal(50, Number(Result(lineItem, FlowLiquid, FirstCondition)));
                    Assert.Equal(cv, Result(lineItem, Cv, FirstCondition));
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void ProjectScreen_UnitSystemSwitchedAndBack_GivesEachSystemsUnits()
        {
            _program.Run(() =>
            {
                ModifyProject project = ProjectJobTests.OpenProject(SavedProject("Boiler Feed Water"));
                try
                {
                    RadDropDownList unitSystem = ProgramSession.Field<RadDropDownList>(project, "ddlUnitSystem");
                    Assert.Equal("US Customary", unitSystem.Text);
                    unitSystem.SelectedValue = Metric;
                    Assert.Equal(new[] { "Nm3/h", "m3/h", "bar(g)", "°C", "kg/m3", "m/s" }, ShownUnits(project));
                    unitSystem.SelectedValue = USCustomary;
                    Assert.Equal(new[] { "scfh", "US gpm", "psig", "°F", "lb/ft3", "ft/s" }, ShownUnits(project));
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });
            DataRow saved = SavedProject("Boiler Feed Water");
            Assert.Equal(new[] { USCustomary, 21, 18, 4, 14, 324, 152 },
                new[] { "UnitSystem", "GasFlowRateUnit", "LiquidFlowRateUnit", "PressureUnit", "TemperatureUnit", "DensityUnit", "VelocityUnit" }
                    .Select(column => Convert.ToInt32(saved[column])).ToArray());
        }
    }
}
