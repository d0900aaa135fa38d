/*
 * Three jobs with two line items of one project open together. In the first, each item is given a
 * tag and item number, and the items are saved in the order chosen by firstSaved; each is then
 * reopened by its GUID to check its tag, item number, fluid, industry and process. In the second,
 * one item is closed with a pending change and the save prompt answered Yes, while the other is
 * closed with No; a database count then shows that only the first was saved. In the third, a
 * second item is built by hand from a LineItemBL with no maximum design pressure and docked beside
 * an ordinary one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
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
                    // With firstSaved 0 the order is index 0 then 1; with 1 it is 1 then 0. Each
                    // item is saved while the other is still open.
                    foreach (int i in new[] { firstSaved, 1 - firstSaved })
                    {
                        // Save acts on the active item, so each item is activated before it is
                        // saved.
                        Activate(lineItems[i]);
                        SaveFromTheRibbon();
                        // The message names the tag so that a failure shows which of the two was
                        // not saved.
                        Assert.True(CommonAL.MainForm.IsLISaved, tags[i] + " was not saved.");
                        guids[i] = lineItems[i].LineItemBL.LineItemGUID;
                    }
                }
                finally
                {
                    // Both items are closed in finally even if a save assertion fails.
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
                        // Fluid, industry and process are compared by selected value, converted
                        // from object, because reopening must restore the selections as saved.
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

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void OneOfTwoOpenLineItems_ClosedAndSaved_SavesItselfNotTheOther(int closed)
        {
            DataRow project = Project(_program);
            // Values from the closed index keep the cases apart: with closed 1 the tags are
            // FV-2311 and FV-2312.
            string[] tags = { "FV-23" + closed + "1", "FV-23" + closed + "2" };
            _program.Run(() =>
            {
                Lineitems[] lineItems = { CalculatedLineItem(project), CalculatedLineItem(project) };
                try
                {
                    for (int i = 0; i < 2; i++)
                    {
                        ProgramSession.Field<Control>(lineItems[i], "txtTag").Text = tags[i];
                        // String concatenation, not arithmetic: closed 1 and i 0 give "23" + "1" +
                        // "1" = "2311".
                        ProgramSession.Field<Control>(lineItems[i], "radTbItemNo").Text = "23" + closed + (i + 1);
                    }
                    // One tab closed with its close box after a change, and its prompt to save
                    // answered Yes.
                    Activate(lineItems[closed]);
                    // Setting IsValueChange by hand stands for the edit that makes closing ask
                    // whether to save.
                    CommonAL.MainForm.IsValueChange = true;
                    Close(lineItems[closed]);
                }
                finally
                {
                    // Any question from here on gets No, so the other item closes without saving.
                    _program.Answer = (text, buttons) => buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
                    Close(lineItems[1 - closed]);
                }
            });

            // Counts this project's rows that carry a tag, so the two tags are checked
            // independently.
            Func<string, int> saved = tag => Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE ProjectGUID = @Guid AND Tag = @Tag",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(project["ProjectGUID"])), new SqlParameter("@Tag", tag)));
            // One row for the item closed with Yes and none for the one closed with No.
            Assert.Equal(1, saved(tags[closed]));
            Assert.Equal(0, saved(tags[1 - closed]));
        }

        [Fact]
        public void ALineItemWithoutAMaximumDesignPressure_OpensBesideOneWithIt()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                // The first item takes the project's maximum design pressure of 150.
                Lineitems first = OpenNewLineItem(project);
                // Null until it is built, so finally closes it only if construction got that far.
                Lineitems second = null;
                try
                {
                    // The second is an item of a quote without a maximum design pressure.
                    LineItemBL lineItemBL = new LineItemBL(CommonShared.FormMode.New, Convert.ToInt32(project["ProjectID"]), CommonShared.LoginUserId, 0, 0,
                        Convert.ToInt32(project["ProjectRevNo"]), Convert.ToString(project["ProjectGUID"]), "");
                    // CommonShared.InvalidValue stands for a quote that has no maximum design
                    // pressure.
                    lineItemBL.DesignDataPressureMax = CommonShared.InvalidValue;
                    second = new Lineitems(lineItemBL);
                    second.Text = "New Line Item";
                    // Docked to the right as a document tab; Show and EnsureVisible then load the
                    // form and bring it into view beside the first item.
                    HostWindow window = CommonAL.MainForm.radDock1.DockControl(second, DockPosition.Right, DockType.Document);
                    second.Show();
                    window.EnsureVisible();

                    // The box must stay empty rather than showing the invalid value.
                    Assert.Equal(string.Empty, ProgramSession.Field<Control>(second, "txtMaxPress").Text);
                }
                finally
                {
                    if (second != null)
                    {
                        Close(second);
                    }
                    // The first item is closed last, after the second, whether or not the second
                    // was created.
                    Close(first);
                }
            });
        }
    }
}
