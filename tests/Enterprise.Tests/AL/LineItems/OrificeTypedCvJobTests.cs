using System;
using System.Collections.Generic;
using System.Data;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;
using static Enterprise.Tests.AL.LineItems.OrificeAndActuatorJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// A Cv typed under the Other entry of a plate's Cv list on the orifice page of a new line
    /// item of the seeded globe valve.
    /// </summary>
    [Collection("SqlServer")]
    public class OrificeTypedCvJobTests
    {
        #region fields
        /// <summary>One plate on the orifice page (the string id of "1"), a 4 in plate size.</summary>
        private const int OnePlate = 31021;
        private const int FourInchPlate = 10012;

        /// <summary>Rows of the orifice details grid; its column 2 is plate 1 of the first condition.</summary>
        private const int OrificeDeltaP = 2;
        private const int OrificeDensity = 4;
        private const int PlateColumn = 2;

        private readonly ProgramSession _program;
        #endregion

        public OrificeTypedCvJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void OrificePlate_CvTypedUnderOtherSizesThePlate()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpOrifice");
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlNoOfPlates").SelectedValue = OnePlate;
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Size").SelectedValue = FourInchPlate;
                    RadDropDownList plateCv = ProgramSession.Field<RadDropDownList>(lineItem, "ddlPlate1Cv");
                    plateCv.SelectedIndex = plateCv.Items.IndexOf("Other");

                    // Other with no Cv typed is refused.
                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");
                    Assert.Equal(0, lineItem.LineItemBL.IsOrificePlateAccepted);

                    plateCv.Text = "35";
                    ProgramSession.Click(lineItem, "btnCalculatePlate_Click");

                    // 100 gpm through the typed Cv of 35: dP = Gf (100 / 35)^2 psi.
                    RadGridView plates = ProgramSession.Field<RadGridView>(lineItem, "rgvOrificeDetails");
                    double gf = Number(Convert.ToString(plates.Rows[OrificeDensity].Cells[PlateColumn].Value)) / 1000;
                    Assert.Equal(gf * Math.Pow(100 / 35.0, 2), Number(Convert.ToString(plates.Rows[OrificeDeltaP].Cells[PlateColumn].Value)), 2);
                    Assert.Equal(35, lineItem.LineItemBL.Orifice_Plate1CvValue);
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Equal(new[] { "Please enter Valid Cv for Plate 1." }, messages);
        }
    }
}
