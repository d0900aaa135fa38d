using System;
using System.Data;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;
using static Enterprise.Tests.AL.LineItems.PricingAndSaveJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// Two new line items of one project open side by side in the main window, each calculated
    /// and saved with the Save command, then opened again from the Project Manager.
    /// </summary>
    [Collection("SqlServer")]
    public class TwoOpenLineItemsJobTests
    {
        private readonly ProgramSession _program;

        public TwoOpenLineItemsJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void TwoOpenLineItems_EachSavesAndReopensWithItsOwnTag(int firstSaved)
        {
            DataRow project = Project(_program);
            // Each order saves its own pair of items into the one project.
            string[] tags = { "FV-21" + firstSaved, "FV-22" + firstSaved };
            string[] items = { "2" + firstSaved + "1", "2" + firstSaved + "2" };
            string[] guids = new string[2];
            _program.Run(() =>
            {
                Lineitems[] lineItems = { CalculatedLineItem(project), CalculatedLineItem(project) };
                try
                {
                    for (int i = 0; i < 2; i++)
                    {
                        ProgramSession.Field<Control>(lineItems[i], "txtTag").Text = tags[i];
                        ProgramSession.Field<Control>(lineItems[i], "radTbItemNo").Text = items[i];
                    }
                    foreach (int i in new[] { firstSaved, 1 - firstSaved })
                    {
                        Activate(lineItems[i]);
                        SaveFromTheRibbon();
                        Assert.True(CommonAL.MainForm.IsLISaved, tags[i] + " was not saved.");
                        guids[i] = lineItems[i].LineItemBL.LineItemGUID;
                    }
                }
                finally
                {
                    Close(lineItems[0]);
                    Close(lineItems[1]);
                }
            });

            for (int i = 0; i < 2; i++)
            {
                _program.Run(() =>
                {
                    UseSeededProfile();
                    Lineitems lineItem = Reopen(project, guids[i]);
                    try
                    {
                        Assert.Equal(tags[i], ProgramSession.Field<Control>(lineItem, "txtTag").Text);
                        Assert.Equal(items[i], ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text);
                        Assert.Equal(Water, Convert.ToInt32(ProgramSession.Field<RadDropDownList>(lineItem, "ddlSinglePhaseFluid").SelectedValue));
                        Assert.Equal(55, Convert.ToInt32(ProgramSession.Field<RadDropDownList>(lineItem, "csddlIndustry").SelectedValue));
                        Assert.Equal(62, Convert.ToInt32(ProgramSession.Field<RadDropDownList>(lineItem, "csddlProcess").SelectedValue));
                    }
                    finally
                    {
                        Close(lineItem);
                    }
                });
            }
        }
    }
}
