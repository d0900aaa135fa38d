using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AL.CPQ.Forms;
using AL.Common.DraviNo;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The design pressure of a seeded project switched to Metric on the project screen: 150 psig
    /// becomes 10.342 bar(g), so a new globe valve line item of the project opens as on the US
    /// project, with the same valid options and no warning.
    /// </summary>
    [Collection("SqlServer")]
    public class MetricDesignPressureJobTests
    {
        /// <summary>The seeded Metric unit system.</summary>
        private const int Metric = 301;

        private readonly ProgramSession _program;

        public MetricDesignPressureJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// A new line item of the project on the globe valve, checked by the form as it checks a
        /// component added; the valid options of each of the valve's attributes.
        /// </summary>
        private static string[] ValidOptions(DataRow project)
        {
            Lineitems lineItem = OpenNewLineItem(project);
            try
            {
                lineItem.CheckValidSpecoptions();
                return lineItem.LineItemBL.Components.Where(c => c.ProductId == GlobeValve).SelectMany(c => c.ComponentSpecSet)
                    .Select(spec => spec.AttribId + ": " + string.Join(",", spec.SpecOptionSet.Where(option => option.isValid).Select(option => option.ValueId)))
                    .ToArray();
            }
            finally
            {
                Close(lineItem);
            }
        }

        [Fact]
        public void MetricProject_NewGlobeValveLineItem_OpensAsOnTheUSProject()
        {
            string[] usOptions = null, metricOptions = null;
            List<string> usMessages = _program.Run(() => usOptions = ValidOptions(SignInUnitIdsJobTests.BoilerFeedWater()));

            _program.Run(() =>
            {
                ModifyProject project = ProjectJobTests.OpenProject(SignInUnitIdsJobTests.BoilerFeedWater());
                try
                {
                    ProgramSession.Field<RadDropDownList>(project, "ddlUnitSystem").SelectedValue = Metric;
                    CsUnitValueInput1 maxDesignPressure = ProgramSession.Field<CsUnitValueInput1>(project, "csUnitValueMaxDesignPressure");
                    Assert.Equal("10.342 bar(g)", maxDesignPressure.TextBoxComponent.Text + " " + maxDesignPressure.DropDownComponent.Text);
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    ProjectJobTests.CloseWithoutSaving(project);
                }
            });
            List<string> metricMessages = _program.Run(() => metricOptions = ValidOptions(SignInUnitIdsJobTests.BoilerFeedWater()));

            Assert.Empty(usMessages);
            Assert.Empty(metricMessages);
            Assert.Equal(usOptions, metricOptions);
        }
    }
}
